/*
 * Runs the final helicopter screen. On the first press of the on/off button, startHelicopter plays
 * sounds, swaps the button's sprite, disables the button and the hand hint, and enables tweens on
 * the helicopter and both wings. startFlying enables the flight animator and rotation, then shows
 * the home button after 40 seconds. startHeliFly does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeliFlyController : MonoBehaviour
{

    public GameObject helicopter;
	public GameObject onOfbtn;
    public GameObject backWing;
    public GameObject upperWing;
    public GameObject wingCap;
    public GameObject homeBtn;
    public GameObject hand;
	public Sprite btnOn;
    private SoundController soundController;


    // Start is called before the first frame update
    void Start()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
    }

    public void startHeliFly() {
        
    }

    public void startHelicopter() {
		// The button's enabled flag acts as a once-only guard, since it is turned off below.
		if (onOfbtn.GetComponent<UnityEngine.UI.Button>().enabled) {
            soundController.normalBtnSound();
            soundController.heliFlyingSound();
            onOfbtn.GetComponent<UnityEngine.UI.Image>().sprite = btnOn;
            onOfbtn.GetComponent<UnityEngine.UI.Button>().enabled = false;
            hand.SetActive(false);
            helicopter.GetComponent<TweenScale>().enabled = true;
			backWing.GetComponent<TweenRotation>().enabled = true;
			upperWing.GetComponent<TweenScale>().enabled = true;
        }
    }
    
    public void startFlying() {
		helicopter.GetComponent<Animator>().enabled = true;
        helicopter.GetComponent<TweenRotation>().enabled = true;
        StartCoroutine(startFlyingDelay());
    }
    IEnumerator startFlyingDelay() {
        yield return new WaitForSeconds(40f);
        homeBtn.SetActive(true);
    }

}
