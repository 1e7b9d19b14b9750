/*
 * Drives the solder or drill tool over a set of holes in two phases. First the tool is dragged
 * with the mouse. When it is released while isStayed is set, it becomes ready and snaps onto the
 * collided hole's solderPos. Holding the mouse then runs holeAnim, which widens that hole and
 * fills the progress bar every 0.2 s until the hole reaches its target size. The tool then returns
 * to rest, and the next release resets the drag state for another hole. Once every hole is done,
 * onSolded fires, and with destroyAfterComplete the tool leaves and is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SolderHoleDrag : MonoBehaviour
{
    public enum SoundType { NONE, BURNING, DRILL }
    /// <summary>
    /// Chooses the looping sound played while holing; NONE plays none.
    /// </summary>
    public SoundType playSound = SoundType.NONE;
    [HideInInspector]
    public bool canDragItem = true;
    [HideInInspector]
    public Vector3 initPos;
    [HideInInspector]
    public Vector3 initScale;
    [HideInInspector]
    public Quaternion initRotation;
    [HideInInspector]
    public GameObject collidedObj;
    public GameObject redLayer;
    public GameObject hand;
    public GameObject progressBar;
    public GameObject[] holes;
    [HideInInspector]
    public bool isStayed;
    [HideInInspector]
    public bool isReadyToHole;
    public bool destroyAfterComplete;
    public float hollingSpeed = 0.01f;
    public CustomizeEvent showTuttorial;
    public CustomizeEvent onMouseDown;
    public CustomizeEvent onMouseUp;
    public CustomizeEvent onSolderOnPos;
    public CustomizeEvent onSolded;
    // to reset holedraging values
    private bool isResetValueFunCall = false;
    /// <summary>
    /// True while the mouse is held on a ready tool; holeAnim loops only while it is set.
    /// </summary>
    private bool isRunningAnim = false;
    /// <summary>
    /// Counts holeAnim starts so that an older coroutine stops once a newer one begins; without it,
    /// a quick release and press could leave two loops widening the same hole.
    /// </summary>
    private int holeAnimRun = 0;
    private Vector3 twFrom = Vector3.zero;
    // To controll initializing
    private FProgressBar.ProgressBarController progressBarScript;
    private SoundController soundController;

    // Use this for initialization
    void Start ()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        twFrom = gameObject.GetComponent<TweenPosition>().from;
        // The appear tween's end is the rest position that every return tween goes back to.
        initPos = gameObject.GetComponent<TweenPosition>().to;
        initRotation = gameObject.transform.rotation;
        initScale = gameObject.transform.localScale;
        StartCoroutine(appearingSound());
        //passing progress bar controller
        progressBarScript = progressBar.GetComponent<FProgressBar.ProgressBarController>();
	}
    IEnumerator appearingSound()
    {
        yield return new WaitForSeconds(gameObject.GetComponent<TweenPosition>().duration / 2);
        showTuttorial.Invoke();
        soundController.itemAppearSound();
    }

    IEnumerator setInitValues()
    {
        yield return new WaitForSeconds(1.01f);         // because of tweenposition duration time 1
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }

    public void resetValues()
    {
        canDragItem = true;
        isStayed = false;
        isReadyToHole = false;
        progressBarScript.setValue(0);
    }
    /// <summary>
    /// Restores the dragging phase after a hole is finished, with the progress bar back at 0.
    /// </summary>
    public void resetValuesForNextHole()
    {
        canDragItem = true;
        isReadyToHole = false;
        isStayed = false;
        progressBarScript.setValue(0);
    }

    private void OnMouseDrag()
    {
        if (canDragItem)
        {
            //Following the mouse movement
            Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // z is pinned 2 below the rest z instead of following the mouse depth.
            transform.position = new Vector3(worldPos.x, worldPos.y, initPos.z - 2);
        }
    }

    IEnumerator holeAnim()          //playing hole anim
    {
        int run = ++holeAnimRun;
        while (isRunningAnim && run == holeAnimRun)
        {
            yield return new WaitForSeconds(0.2f);
            // The run number is checked again after the wait because a new press may have begun
            // during it; a hole already marked done is skipped.
            if (run == holeAnimRun && collidedObj != null && !collidedObj.GetComponent<SolderHoleInfo>().status)
            {
                Vector3 tmpPos = collidedObj.GetComponent<SolderHoleInfo>().hole.transform.localScale;
                float increase = collidedObj.GetComponent<SolderHoleInfo>().increaseRate;
                // Example: with increaseRate 0.1 and a hole starting at scale 0, x and y reach 0.5
                // after five steps, one second of holding; z is left unchanged.
                collidedObj.GetComponent<SolderHoleInfo>().hole.transform.localScale = new Vector3(tmpPos.x + increase, tmpPos.y + increase, tmpPos.z);
                progressBarScript.increaseValue(collidedObj.GetComponent<SolderHoleInfo>().increaseProg);
                // The hole counts as done once its x scale reaches the x scale of holePos, the
                // size that SolderHoleInfo divides into steps.
                if (collidedObj.GetComponent<SolderHoleInfo>().hole.transform.localScale.x >= collidedObj.GetComponent<SolderHoleInfo>().holePos.transform.localScale.x)
                {
                    collidedObj.GetComponent<SolderHoleInfo>().status = true;
                    // MoveTowards moves at most solderMoveSpeed toward solderIHPos, so this is a
                    // small nudge before the tweens take over.
                    gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, collidedObj.GetComponent<SolderHoleInfo>().solderIHPos.transform.position, collidedObj.GetComponent<SolderHoleInfo>().solderMoveSpeed);      //To move to hole inner
                    TweenPosition.Begin(gameObject, 0.3f, initPos);
                    TweenRotation.Begin(gameObject, 0.3f, initRotation);
                    TweenScale.Begin(gameObject, 0.3f, initScale);
                    // The drag state is reset on the next release rather than here; if canDragItem
                    // were set now, the still-held press would start dragging the tool.
                    isResetValueFunCall = true;
                    soundController.pauseLoopEffectSound();
                    soundController.oneTaskCompleteSound();
                    yield return new WaitForSeconds(0.3f);
                    //to check entire work completed.
                    if (isAllHoleComplete())
                    {
                        onSolded.Invoke();
                        progressBar.SetActive(false);
                        hand.SetActive(false);
                        // With destroyAfterComplete, the tool tweens back to its tween start and
                        // each hole's helper objects are destroyed; 0.3 s later the hand and this
                        // object are destroyed.
                        if (destroyAfterComplete)
                        {
                            TweenPosition.Begin(gameObject, 0.3f, twFrom);
                            for (int i = 0; i < holes.Length; i++)
                            {
                                holes[i].GetComponent<SolderHoleInfo>().destroyUnecessoryObjs();
                            }
                            yield return new WaitForSeconds(0.3f);
                            Destroy(hand);
                            Destroy(gameObject);
                        }
                    }
                    // Clearing collidedObj stops further widening; the loop keeps waking while the
                    // mouse is held but does nothing.
                    collidedObj = null;
                }
            }
        }
    }
    
    private void OnMouseDown()
    {
        onMouseDown.Invoke();
        // Ready means the tool sits on a hole, so pressing starts holing; otherwise, the pointers
        // of unfinished holes are shown as drag targets.
        if (isReadyToHole)
        {
            progressBar.SetActive(true);
            isRunningAnim = true;
            StartCoroutine(holeAnim());
            playSoundEffect();
        }
        else
        {
            colliderHolesState(true);
        }
        hand.SetActive(false);
        redLayer.SetActive(true);
        if (gameObject.GetComponent<TweenTransform>() != null)
        {
            gameObject.GetComponent<TweenTransform>().enabled = true;
        }
        if (canDragItem)
        {
            soundController.itemPickSound();
        }
    }
    // To play sound effect
    public void playSoundEffect()
    {
        switch (playSound)
        {
            case SoundType.BURNING:
                soundController.burningSound();
                break;
            case SoundType.DRILL:
                soundController.drillSound();
                break;
        }
    }

    //back to initstate without completing a task 
    private void OnMouseUp()
    {
        onMouseUp.Invoke();
        colliderHolesState(false);
        progressBar.SetActive(false);
        redLayer.SetActive(false);
        if (isRunningAnim)
        {
            // Clearing the flag ends holeAnim at its next check.
            isRunningAnim = false;
        }
        if (gameObject.GetComponent<TweenTransform>() != null)
        {
            gameObject.GetComponent<TweenTransform>().enabled = false;
        }
        // A release falls into one of three cases. Not ready and isStayed set locks the tool onto
        // the hole. Not ready elsewhere sends it back to rest. Ready with an unfinished hole shows
        // the hand hint again.
        if (!isReadyToHole)
        {
            if (isStayed)
            {
                canDragItem = false;
                progressBarScript.setValue(0.01f);
                onSolderOnPos.Invoke();
                isReadyToHole = true;
                if (collidedObj != null)
                {
                    TweenTransform.Begin(gameObject, 0.2f, collidedObj.GetComponent<SolderHoleInfo>().solderPos.transform);
                    // The TweenTransform used for the 0.2 s snap is removed once the snap ends.
                    Destroy(gameObject.GetComponent<TweenTransform>(), 0.2f);
                    Vector3 pos = collidedObj.GetComponent<SolderHoleInfo>().solderPos.transform.localPosition;
                    // The hand hint moves to the solder position in x and y, keeps its own z, and
                    // shows after 0.5 s.
                    hand.transform.localPosition = new Vector3(pos.x, pos.y, hand.transform.localPosition.z);
                    StartCoroutine(enableHand());
                }
            }
            else if (canDragItem)
            {
                TweenPosition.Begin(gameObject, 0.1f, initPos);
                TweenRotation.Begin(gameObject, 0.1f, initRotation);
            }
        }
        else if (collidedObj != null && !collidedObj.GetComponent<SolderHoleInfo>().status)
        {
            hand.SetActive(true);
        }
        //To rest holeDrag values
        if (isResetValueFunCall)
        {
            isResetValueFunCall = false;
            resetValuesForNextHole();
        }
        soundController.pauseLoopEffectSound();
    }
    IEnumerator enableHand()
    {
        yield return new WaitForSeconds(0.5f);
        hand.SetActive(true);
    }
    void colliderHolesState(bool status)    //set hole collider state
    {
        for (int i = 0; i < holes.Length; i++)
        {
            if (!holes[i].GetComponent<SolderHoleInfo>().status)
            {
                holes[i].GetComponent<SolderHoleInfo>().pointer.SetActive(status);
                holes[i].GetComponent<SolderHoleInfo>().holePos.SetActive(true);
            }
        }
    }
    //Check weather all holes are complted or not
    bool isAllHoleComplete()        
    {
        // An empty holes array counts as all complete.
        for (int  i = 0; i < holes.Length; i++)
        {
            if(!holes[i].GetComponent<SolderHoleInfo>().status)
            {
                return false;
            }
        }
        return true;
    }
}
