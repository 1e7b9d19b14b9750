/*
 * Lets the player spread glue by dragging. Pressing the boundary area enables targetPosObj's
 * collider, and dragging moves dragCollider to the pointer. Each time dragCollider enters or
 * leaves targetPosObj, the shared progress bar advances. Once progress reaches 0.3 the target
 * stretches vertically to match it, and the first time it reaches 1 SpreadGluController plays the
 * completion effects, raises onTaskComplete and destroys itself a second later. BoundaryCollider
 * and DragCollider reach all shared state through spreadGluScript.
 */
using DarkTonic.MasterAudio;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoundaryCollider : MonoBehaviour
{
    public SpreadGluController spreadGluScript;
    SoundController soundController;

    // Start is called before the first frame update
    void Start()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
    }

    void OnMouseDrag()
    {
        Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Moves the separate drag collider, not this boundary object, so the boundary stays put as
        // the press area.
        spreadGluScript.dragCollider.transform.position = new Vector3(mousePos2D.x, mousePos2D.y, spreadGluScript.dragCollider.transform.localPosition.z);
    }

    private void OnMouseDown()
    {
        soundController.glueApplySound();
        // The target collider is on only while the press lasts, so dragCollider can score only
        // during a press.
        spreadGluScript.targetPosObj.GetComponent<BoxCollider2D>().enabled = true;
    }

    private void OnMouseUp()
    {
        soundController.pauseLoopEffectSound();
        spreadGluScript.targetPosObj.GetComponent<BoxCollider2D>().enabled = false;
    }
}

public class DragCollider : MonoBehaviour
{
    public SpreadGluController spreadGluScript;

    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (spreadGluScript.targetPosObj != null && spreadGluScript.targetPosObj.Equals(other.gameObject))
        {
            doFunctionality();
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (spreadGluScript.targetPosObj != null && spreadGluScript.targetPosObj.Equals(other.gameObject))
        {
            doFunctionality();
        }
    }

    /// <summary>
    /// Runs on both entering and leaving the target, so one full pass across it advances progress
    /// twice.
    /// </summary>
    void doFunctionality()
    {
        // This value is remembered so that taskComplete fires only on the step that first crosses
        // 1, not on every later crossing.
        bool wasFull = spreadGluScript.progressBarScript.getValue() >= 1;
        spreadGluScript.progressBarScript.increaseValue(spreadGluScript.increaseScale);
        if (spreadGluScript.progressBarScript.getValue() >= 0.3f)
        {
            spreadGluScript.hand.SetActive(false);
            // The target's y scale is set to the progress value, so 0.45 gives a y scale of 0.45,
            // while x and z keep their values.
            spreadGluScript.targetPosObj.transform.localScale = new Vector3(spreadGluScript.targetPosObj.transform.localScale.x, spreadGluScript.progressBarScript.getValue(), spreadGluScript.targetPosObj.transform.localScale.z);
        }
        if (!wasFull && spreadGluScript.progressBarScript.getValue() >= 1)
        {
            spreadGluScript.taskComplete();
        }
    }
}

public class SpreadGluController : MonoBehaviour
{
    [HideInInspector]
    public FProgressBar.ProgressBarController progressBarScript;
    public GameObject progressBar, hand, targetPosObj, dragCollider, boundaryCollider;
    public ParticleSystem particalStars;
    public CustomizeEvent onTaskComplete;
    /// <summary>
    /// The amount passed to increaseValue on each target crossing.
    /// </summary>
    public float increaseScale = 0.02f;
    SoundController soundController;

    // Start is called before the first frame update
    void Start()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        progressBarScript = progressBar.GetComponent<FProgressBar.ProgressBarController>();
    }

    public void startSpreading()
    {
        hand.SetActive(true);
        dragCollider.GetComponent<BoxCollider2D>().enabled = true;
        boundaryCollider.GetComponent<BoxCollider2D>().enabled = true;
        StartCoroutine(enableProgressbar());
    }

    IEnumerator enableProgressbar()
    {
        yield return new WaitForSeconds(1);
        progressBar.SetActive(true);
    }

    public void taskComplete()
    {
        soundController.pauseLoopEffectSound();
        soundController.oneTaskCompleteSound();
        particalStars.transform.localPosition = targetPosObj.transform.localPosition;
        particalStars.Play();
        onTaskComplete.Invoke();
        // Destroys this controller's object one second later, leaving time for the stars to play.
        Destroy(this.gameObject, 1);
    }

}
