/*
 * Records whether a screw has been driven in, a flag that the screw tool scripts read and set. It
 * also switches the screw's TweenTransform on or off when one is attached, and does nothing
 * otherwise.
 */
using UnityEngine;

public class ScrewInfo : MonoBehaviour
{
    public bool isScrewed = false;
	// Use this for initialization
	void Start ()
    {
        
	}
    public void stopAnim()
    {
        if (gameObject.GetComponent<TweenTransform>() != null)
        {
            gameObject.GetComponent<TweenTransform>().enabled = false;
        }
    }
    public void playAnim()
    {
        if (gameObject.GetComponent<TweenTransform>() != null)
        {
            gameObject.GetComponent<TweenTransform>().enabled = true;
        }
    }
}
