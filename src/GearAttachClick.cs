/*
 * Swaps the sprite to changeS on press and back to origonalS on release, unless the parent's
 * Attach1ItemController reports completeStatus, in which case the pressed sprite stays.
 */
using UnityEngine;

public class GearAttachClick : MonoBehaviour
{
    public Sprite origonalS;
    public Sprite changeS;

    // Start is called before the first frame update
    void Start()
    {        
    }

    private void OnMouseDown() {
        gameObject.GetComponent<SpriteRenderer>().sprite = changeS;
    }

    private void OnMouseUp() {
        if(!transform.parent.gameObject.GetComponent<Attach1ItemController>().completeStatus) {
            gameObject.GetComponent<SpriteRenderer>().sprite = origonalS;
        }
        
    }
}
