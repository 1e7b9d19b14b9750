/*
 * Acts as the trigger collider of the screw-driving tool. Entering an object tagged screw stores
 * it, starts the driver sound and raises onAnimPlay. Update then watches that screw until its
 * local y matches the y of its TweenTransform target. At that point taskComplete marks the screw,
 * asks ScrewToolDrag on toolDrag to check for full completion and plays the star particles at the
 * screw. Leaving the trigger, or the drag script's mouse release, clears the sound flag and pauses
 * the looping sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScrewToolCollide : MonoBehaviour
{
    public GameObject toolDrag;
    [HideInInspector]
    public GameObject collidedObj = null;
    public bool canSoundPlay = true;
    public CustomizeEvent onAnimPlay;
    public CustomizeEvent onAnimPause;
    private SoundController soundController;

    // Use this for initialization
    void Start ()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
    }
    void Update()
    {
        if (collidedObj != null)
        {
            Vector3 initPos = collidedObj.transform.localPosition;
            Vector3 twToPos = collidedObj.GetComponent<TweenTransform>().to.localPosition;
            // Comparing truncated values counts the screw as arrived within a small tolerance; the
            // screw must carry a TweenTransform.
            if (fixValue(initPos.y, 4) == fixValue(twToPos.y, 4))
            {
                taskComplete(collidedObj);
                // Cleared so Update cannot complete the same screw twice.
                collidedObj = null;
            }
        }
    }
    float fixValue(float num, int digits)    //round upto 4 values
    {
        // Formats to six decimals and keeps the first digits characters, counting the sign and the
        // point. For example, 1.234567 becomes 1.23 and -0.5 stays -0.5, so this truncates rather
        // than rounds.
        string tmp = num.ToString("F6");
        char[] subChar = tmp.ToCharArray(0, Mathf.Min(digits, tmp.Length));
        tmp = string.Empty;
        for (int i = 0; i < subChar.Length; i++)
        {
            tmp = tmp + subChar[i].ToString();
        }
        return float.Parse(tmp);
    }

    private void OnTriggerEnter(Collider other) // Hole Inner area
    {
        if (other.gameObject.tag == "screw")
        {
            canSoundPlay = true;
            collidedObj = other.gameObject;
            soundController.screwDriverSound();
            StartCoroutine(playSound(4.464f));
            onAnimPlay.Invoke();
        }
    }
    void OnTriggerExit(Collider other) // Hole Inner area
    {
        if (other.gameObject.tag == "screw")
        {
            onAnimPause.Invoke();
            collidedObj = null;
            onTriggerExitFunctionality();
        }
    }
    public void onTriggerExitFunctionality()
    {
        canSoundPlay = false;
        soundController.pauseLoopEffectSound();
    }
    IEnumerator playSound(float duration)
    {
        while (canSoundPlay)
        {
            yield return new WaitForSeconds(duration);
        }
    }
    public void taskComplete(GameObject thisScrew)
    {
        onTriggerExitFunctionality();
        thisScrew.GetComponent<ScrewInfo>().isScrewed = true;
        toolDrag.GetComponent<ScrewToolDrag>().checkAndEnableTic();
        ScrewToolDrag tmpScript = toolDrag.GetComponent<ScrewToolDrag>();
        tmpScript.particalStars.transform.position = thisScrew.transform.position;
        tmpScript.particalStars.Play();
        onAnimPause.Invoke();
    }
}
