/*
 * Acts as the trigger collider of a screw-removal tool. While it overlaps an unfinished object
 * tagged screw, it turns and shrinks that screw every physics step until the rotation falls in a
 * target range. It then marks the screw done and asks ScrewBackToolDrag on toolDrag to check
 * whether every screw is finished. Entering and leaving raise the play and pause events.
 * canSoundPlay is cleared on exit and also by the drag script on mouse release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScrewBackToolCollide : MonoBehaviour
{
    public GameObject toolDrag;
    public bool canSoundPlay = true;
    public int reducingAngle = 2;
    public CustomizeEvent onAnimPlay;
    public CustomizeEvent onAnimPause;

    // Use this for initialization
    void Start ()
    {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "screw")
        {
            canSoundPlay = true;
            StartCoroutine(playSound(4.464f));
            onAnimPlay.Invoke();
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "screw")
        {
            onAnimPause.Invoke();
            onTriggerExitFunctionality();
        }
    }
    public void onTriggerExitFunctionality()
    {
            canSoundPlay = false;
    }
    IEnumerator playSound(float duration)
    {
        while (canSoundPlay)
        {
            yield return new WaitForSeconds(duration);
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "screw")
        {
            if (!other.gameObject.GetComponent<ScrewInfo>().isScrewed)
            {
                Quaternion screwRot = other.gameObject.transform.localRotation;
                //Reduce screw size and rotation while connecting
                other.gameObject.transform.Rotate(0, 0, screwRot.z - reducingAngle);
                Vector3 screwScale = other.gameObject.transform.localScale;
                // Each axis loses 0.005 per step, so a screw at scale 1 reaches 0.95 after ten
                // steps.
                other.gameObject.transform.localScale = new Vector3(screwScale.x - 0.005f, screwScale.y - 0.005f, screwScale.z - 0.005f);
                screwRot = other.gameObject.transform.localRotation;
                //to check fully destroying the screw
                if (screwRot.z >= 0 && screwRot.z <= 0.5f)
                {
                    // Clears the sound flag, and marking the screw makes later stays skip it.
                    onTriggerExitFunctionality();
                    other.gameObject.GetComponent<ScrewInfo>().isScrewed = true;
                    toolDrag.GetComponent<ScrewBackToolDrag>().checkAndEnableTic();
                    ScrewBackToolDrag tmpScript = toolDrag.GetComponent<ScrewBackToolDrag>();
                    //Playing particle effect at screw Place
                    tmpScript.particalStars.transform.position = other.gameObject.transform.position;
                    tmpScript.particalStars.Play();
                    onAnimPause.Invoke();
                }
            }
        }
    }
}
