/*
 * Makes the screw-driving tool draggable with the mouse and finishes the tool task once every
 * screw is done. The tool's TweenPosition supplies its start and rest positions. Pressing swaps
 * the tool button for the collider object and turns it to -180 degrees, while releasing reverses
 * that and returns the tool to rest. ScrewToolCollide calls checkAndEnableTic after each screw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScrewToolDrag : MonoBehaviour
{
    [HideInInspector]
    public bool canDrag = true;
    [HideInInspector]
    public Vector3 initPosFrom;
    [HideInInspector]
    public Vector3 initPos;
    public GameObject toolCollider;
    public GameObject toolButton;
    public GameObject[] screws;
    public ParticleSystem particalStars;
    public bool destroyAfterComplete = false;
    public CustomizeEvent onToolTaskComplete;
    private SoundController soundController;

    // Use this for initialization
    void Start ()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        // from is where the appear tween starts and to is where it ends; to serves as the rest
        // position for every return.
        initPosFrom = gameObject.GetComponent<TweenPosition>().from;
        initPos = gameObject.GetComponent<TweenPosition>().to;
        StartCoroutine(appearingSound());
    }
    IEnumerator appearingSound()
    {
        // The appear sound plays halfway through the appear tween.
        yield return new WaitForSeconds(gameObject.GetComponent<TweenPosition>().duration / 2);
        soundController.itemAppearSound();
    }
    public void resetPos()
    {
        // When set, this only moves the tool back to its tween start 0.3 s later; nothing is
        // destroyed here.
        if (destroyAfterComplete)
        {
            StartCoroutine(resetPosDelay());
        }
    }
    IEnumerator resetPosDelay()
    {
        yield return new WaitForSeconds(0.3f);
        TweenPosition.Begin(gameObject, 0.3f, initPosFrom);
    }

    IEnumerator setInitPos()
    {
        yield return new WaitForSeconds(0.01f);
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
        // showTool(false) has just deactivated the collider object, so its sound state is cleared
        // here by a direct call.
        toolCollider.GetComponent<ScrewToolCollide>().onTriggerExitFunctionality();
    }
    public void mouseUpFunctionalities()
    {
        if(canDrag)
        {
            TweenPosition.Begin(gameObject, 0.1f, initPos);
        }
        showTool(false);
    }
    private void OnMouseDown()
    {
        soundController.itemPickSound();
        showTool(true);
    }
    public void showTool(bool stat)
    {
        toolButton.SetActive(!stat);
        toolCollider.SetActive(stat);
        if (stat)
        {
            TweenRotation.Begin(toolCollider, 0.3f, Quaternion.Euler(new Vector3(0, 0, -180)));
        }
        else
        {
            TweenRotation.Begin(toolCollider, 0.3f, Quaternion.Euler(new Vector3(0, 0, 0)));
        }
    }

    //If all screws placed publish all complete event
    public void checkAndEnableTic()
    {
        // Stays true only when every screw is marked done; an empty array counts as complete.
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
            soundController.oneTaskCompleteSound();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            canDrag = false;
            // canDrag is false by now, so this call only hides the collider. The 0.3 s tween below
            // returns the tool to rest before resetPos may move it further.
            mouseUpFunctionalities();
            TweenPosition.Begin(gameObject, 0.3f, initPos);
            resetPos();
            onToolTaskComplete.Invoke();
        }
    }
}
