/*
 * Makes the screw-removal tool draggable with the mouse. Pressing shows the tool's collider and
 * hides its button, dragging moves it in x and y, and releasing sends it back to rest and clears
 * the collider's sound flag. ScrewBackToolCollide calls checkAndEnableTic after each screw, and
 * once all screws are done the tool locks and raises onToolTaskComplete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScrewBackToolDrag : MonoBehaviour
{
    public bool canDrag = true;
    public Vector3 initPos;
    public GameObject toolCollider;
    public GameObject toolButton;
    public GameObject[] screws;
    public ParticleSystem particalStars;
    public CustomizeEvent onToolTaskComplete;

    // Use this for initialization
    void Start ()
    {
        StartCoroutine(setInitPos());
	}
    
    IEnumerator setInitPos()
    {
        yield return new WaitForSeconds(0.01f);
        // The rest position is captured 0.01 s after Start, not in Start itself.
        initPos = gameObject.transform.localPosition;
    }

    private void OnMouseDrag()
    {
        if (canDrag)
        {
            Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector3(worldPos.x, worldPos.y, transform.position.z);
        }
    }
    
    private void OnMouseUp()
    {
        mouseUpFunctionalities();
        toolCollider.GetComponent<ScrewBackToolCollide>().onTriggerExitFunctionality();
    }
    public void mouseUpFunctionalities()
    {
        if (canDrag)
        {
            TweenPosition.Begin(gameObject, 0.1f, initPos);
        }
        showTool(false);
    }
    private void OnMouseDown()
    {
        showTool(true);
    }
    public void showTool(bool stat)
    {
        toolButton.SetActive(!stat);
        toolCollider.SetActive(stat);
    }

    //If all screws placed publish all complete event
    public void checkAndEnableTic()
    {
        // Stays true only if every screw has isScrewed set; an empty screws array passes at once.
        bool anyDragOnProcess = true;
        for (int i = 0; i < screws.Length; i++)
        {
            if (!screws[i].GetComponent<ScrewInfo>().isScrewed)
            {
                anyDragOnProcess = false;
            }
        }
        if (anyDragOnProcess)
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            canDrag = false;
            // canDrag is already false here, so this call only hides the collider, and the next
            // line does the return tween instead.
            mouseUpFunctionalities();
            TweenPosition.Begin(gameObject, 0.1f, initPos);
            onToolTaskComplete.Invoke();
        }
    }
}
