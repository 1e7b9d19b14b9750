/*
 * Runs the motor-attach stage as a chain of timed steps: solder hole, motor placement, gear drag,
 * bottle slide-in, left screw, right screw, then the next scene. Each public completion method
 * starts a coroutine that waits a fixed delay and then starts the next sub-task on another
 * controller. The stage therefore moves on only when each step reports back through these methods.
 * The bottle's TweenPosition is shared by the slide-in and the slide-out, and its duration sets
 * the wait after each.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainMotorAttachController : MonoBehaviour
{
    /// <summary>
    /// With skipHoling set, startMotorAttach goes straight to motor placement; with both flags set
    /// it jumps to the gear completion step.
    /// </summary>
    [Header("For Testing")]
    public bool skipHoling = false;
    public bool skipMotorPlace = false;
    public GameplayController gameplayScript;
    public MainMotorAttach.TuttorialsController tuttorialScript;
    public HoleWithSolderController holeWSController;
    public MotorPlacementController motorPlacementScript;
    public ScrewAttachController screwAttach1Script;
    public ScrewAttachController screwAttach2Script;
    public GameObject gearAttached;
    public GameObject gearPlacePos;
    public GameObject bottleWithElements;

    // Use this for initialization
    void Start ()
    {

    }

    //Motor attach tasks started
    public void startMotorAttach()
    {
        if (!skipHoling)
        {
            StartCoroutine(startMotorAttachDelay());
        }
        else if (!skipMotorPlace)
        {
            motorPlacementScript.startMotorPlace();
        }
        else
        {
            StartCoroutine(gearPlaceCompleteDelay());
        }
    }
    /// <summary>
    /// Waits 1 s and starts the solder-hole task, then shows its hint one second later, 2 s after
    /// startMotorAttach.
    /// </summary>
    IEnumerator startMotorAttachDelay()
    {
        yield return new WaitForSeconds(1);
        holeWSController.startSolderHole();
        yield return new WaitForSeconds(1);
        tuttorialScript.enableSolderHoleTuttorial();
    }

    //solderHole complete
    public void solderHoleComplete()
    {
        StartCoroutine(solderHoleCompleteDelay());
    }
    IEnumerator solderHoleCompleteDelay()
    {
        yield return new WaitForSeconds(1f);

        motorPlacementScript.startMotorPlace();
    }

    // motor attach completed
    public void motorAttached()
    {
        StartCoroutine(motorAttachedDelay());
    }
    IEnumerator motorAttachedDelay()
    {
        yield return new WaitForSeconds(1);
        gearAttached.GetComponent<Attach1ItemController>().startDragging();
    }

    //gear place complete
    public void gearPlaceComplete()
    {
        StartCoroutine(gearPlaceCompleteDelay());
    }

    /// <summary>
    /// The gear's drag item moves onto gearPlacePos in 0.2 s, and the bottle tween is enabled 1 s
    /// later. The first screw task waits for the full bottle duration, so with a 0.5 s duration it
    /// starts at 0.2 + 1 + 0.5 = 1.7 s.
    /// </summary>
    IEnumerator gearPlaceCompleteDelay()
    {
        yield return new WaitForSeconds(0.2f);
        TweenTransform.Begin(gearAttached.GetComponent<Attach1ItemController>().dragItem, 0.2f, gearPlacePos.transform);
        yield return new WaitForSeconds(1);
        bottleWithElements.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(bottleWithElements.GetComponent<TweenPosition>().duration);
        screwAttach1Script.startScrewTask();
    }

    //store screw place complete
    public void leftScrewPlaced()
    {
        StartCoroutine(leftScrewPlacedDelay());
    }
    IEnumerator leftScrewPlacedDelay()
    {
        yield return new WaitForSeconds(1f);
        screwAttach2Script.startScrewTask();
    }

    //scrawDriver Complete
    public void rightScrewPlaced()
    {
        StartCoroutine(rightScrewPlacedDelay());
    }
    IEnumerator rightScrewPlacedDelay()
    {
        // Tweens the bottle back to its TweenPosition from position over the same duration,
        // reversing the slide-in; the scene loads one second after that move ends.
        TweenPosition.Begin(bottleWithElements, bottleWithElements.GetComponent<TweenPosition>().duration, bottleWithElements.GetComponent<TweenPosition>().from);
        //Load stick with motor scene after all complete
        yield return new WaitForSeconds(bottleWithElements.GetComponent<TweenPosition>().duration+1);
        gameplayScript.loadStickWithMotorScene();
    }
}
