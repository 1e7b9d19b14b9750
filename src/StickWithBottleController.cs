/*
 * Runs the stick-with-bottle task as a chain of callbacks: cut the stick, drag the right and left
 * pieces, glue the bottom, place the full stick, glue the top, place the upper stick, then hand
 * off to the bottle attachment. Each public placed or applied method starts a coroutine that waits
 * about a second and then starts the next sub-controller, so the steps must finish in that order.
 * The testing flags let startStickWBottle skip the cutting or jump straight to the bottle stage.
 */
using System.Collections;
using UnityEngine;
using StickWithBottle;

public class StickWithBottleController : MonoBehaviour
{
    public GameplayController gameplayScript;

    public CutStickController cutStickScript;
    public Attach1ItemController rightStickScript;
    public Attach1ItemController leftStickScript;
    public Attach1ItemController fullStickPlaceScript;
    public Attach1ItemController upperStickScript;
    public GlueApplyOnStickController bottomGlueScript;
    public GlueApplyOnStickController topGlueScript;
    public AttachSWBottleController attachSWBScript;
    public GameObject clock;

    /// <summary>
    /// These flags are read only in startStickWBottle; startAttachBWBottle takes priority when both
    /// are set.
    /// </summary>
    [Header("For Testing")]
    public bool skipCutting;
    public bool startAttachBWBottle;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void startStickWBottle()
    {
        if (!startAttachBWBottle)
        {
            if (!skipCutting) cutStickScript.startCutting();
            else
            {
                // With cutting skipped, the right stick is snapped to its target and the upper
                // stick to the left stick's target pose, so the scene starts as if both side
                // sticks were already placed before the bottom glue.
                bottomGlueScript.startGlueTask();

                rightStickScript.dragItem.transform.localPosition = rightStickScript.dragItem.GetComponent<StickDrag>().targetPosObj.transform.localPosition;
                rightStickScript.dragItem.SetActive(true);
                upperStickScript.dragItem.transform.localPosition = leftStickScript.dragItem.GetComponent<StickDrag>().targetPosObj.transform.localPosition;
                upperStickScript.dragItem.transform.localRotation = leftStickScript.dragItem.GetComponent<StickDrag>().targetPosObj.transform.localRotation;
                upperStickScript.dragItem.SetActive(true);
            }
        }
        else
        {
            // Removes the stick and glue sub-task objects before starting the bottle stage, as
            // upperStickPlacedDelay does at the end of the normal flow.
            Destroy(cutStickScript.transform.gameObject);
            Destroy(rightStickScript.transform.gameObject);
            Destroy(leftStickScript.transform.gameObject);
            Destroy(fullStickPlaceScript.transform.gameObject);
            Destroy(upperStickScript.transform.gameObject);
            Destroy(bottomGlueScript.transform.gameObject);
            Destroy(topGlueScript.transform.gameObject);
            attachSWBScript.startAttachingBottle();
        }
    }

    public void stickCutComplete()
    {
        // The draggable side sticks appear where the cut pieces lie; dragging of the right stick
        // begins one second later.
        rightStickScript.dragItem.transform.localPosition = cutStickScript.stickRight.transform.localPosition;
        leftStickScript.dragItem.transform.localPosition = cutStickScript.stickLeft.transform.localPosition;
        rightStickScript.dragItem.SetActive(true);
        leftStickScript.dragItem.SetActive(true);
        StartCoroutine(stickCutCompleteDelay());
    }
    IEnumerator stickCutCompleteDelay()
    {
        yield return new WaitForSeconds(1f);
        rightStickScript.startDragging();
    }

    public void rightStickPlaced()
    {
        StartCoroutine(rightStickPlacedDelay());
    }
    IEnumerator rightStickPlacedDelay()
    {
        yield return new WaitForSeconds(1f);
        leftStickScript.startDragging();

    }

    public void leftStickPlaced()
    {
        StartCoroutine(leftStickPlacedDelay());
    }
    IEnumerator leftStickPlacedDelay()
    {
        // The upper stick takes the left stick's target position and rotation before the left
        // stick object is destroyed; the bottom glue task starts one second later.
        upperStickScript.dragItem.transform.localPosition = leftStickScript.dragItem.GetComponent<StickDrag>().targetPosObj.transform.localPosition;
        upperStickScript.dragItem.transform.localRotation = leftStickScript.dragItem.GetComponent<StickDrag>().targetPosObj.transform.localRotation;
        upperStickScript.dragItem.SetActive(true);
        Destroy(leftStickScript.transform.gameObject);
        yield return new WaitForSeconds(1f);
        bottomGlueScript.startGlueTask();


    }

    public void stick1GlueApplied()
    {
        StartCoroutine(stick1GlueAppliedDelay());
    }
    IEnumerator stick1GlueAppliedDelay()
    {
        yield return new WaitForSeconds(1f);
        fullStickPlaceScript.startDragging();
        yield return new WaitForSeconds(1f);
        fullStickPlaceScript.dragItem.GetComponent<Animator>().enabled = false;
    }

    public void fullStickPlaced()
    {
        StartCoroutine(fullStickPlacedDelay());
    }
    IEnumerator fullStickPlacedDelay()
    {
        yield return new WaitForSeconds(1f);
        topGlueScript.startGlueTask();
    }

    public void fullStickGlueApplied()
    {
        StartCoroutine(fullStickGlueAppliedDelay());
    }
    IEnumerator fullStickGlueAppliedDelay()
    {
        yield return new WaitForSeconds(1f);
        upperStickScript.startDragging();
        // The upper stick's BoxCollider2D is switched on only at this step, after the top glue has
        // been applied.
        upperStickScript.dragItem.GetComponent<BoxCollider2D>().enabled = true;
    }

    public void upperStickPlaced()
    {
        StartCoroutine(upperStickPlacedDelay());
    }
    IEnumerator upperStickPlacedDelay()
    {
        // Timeline after the upper stick lands: the clock appears at 0.5 s, the screen-change
        // animation at 15.5 s, and at 15.9 s the remaining objects are destroyed and bottle
        // attachment starts. The left stick is not in this list because leftStickPlacedDelay
        // already destroyed it.
        yield return new WaitForSeconds(.5f);
        clock.SetActive(true);
        yield return new WaitForSeconds(15f);
        gameplayScript.screenChangeAnim.SetActive(true);
        yield return new WaitForSeconds(.4f);
        Destroy(rightStickScript.transform.gameObject);
        Destroy(fullStickPlaceScript.transform.gameObject);
        Destroy(upperStickScript.transform.gameObject);
        Destroy(bottomGlueScript.transform.gameObject);
        Destroy(topGlueScript.transform.gameObject);
        attachSWBScript.startAttachingBottle();
    }

    public void changeScene()
    {
        gameplayScript.loadBackWingScene();
    }
}
