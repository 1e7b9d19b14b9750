/*
 * Chains the whole pipe-cutting stage: the first stand, the second stand, then attaching them to
 * the helicopter, and finally loading the helicopter flight scene through gameplayScript. One
 * second after each stand reports completion, its GameObject is destroyed and the next step
 * starts.
 */
using UnityEngine;
using System.Collections;
using PipeCutting;

public class PipeCuttingController : MonoBehaviour {

	public GameplayController gameplayScript;
	public StandSettingController standSettingScript;
	public StandSettingController standSetting2Script;
	public StandWithHelicopterController standWHeliScript;
	[Header ("For Testing")]
	public bool skipStandMaking;

	void Start () {
	}
	
	public void startPipeCutting () {
		// With skipStandMaking set, both stand objects are destroyed and the helicopter step
		// starts at once, skipping the 1 s delay.
		if (!skipStandMaking) {
			StartCoroutine (startPipeCuttingDelay ());
		} else {
			Destroy (standSettingScript.transform.gameObject);
			Destroy (standSetting2Script.transform.gameObject);
			standWHeliScript.startAttachStand ();
		}
	}

	IEnumerator startPipeCuttingDelay () {
		yield return new WaitForSeconds (1f);
		standSettingScript.startStandMaking ();
	}

	public void stand1Complete () {
		StartCoroutine (stand1CompleteDelay ());
	}

	IEnumerator stand1CompleteDelay () {
		yield return new WaitForSeconds (1f);
		Destroy (standSettingScript.transform.gameObject);
		standSetting2Script.startStandMaking ();
	}

	public void stand2Complete () {
		StartCoroutine (stand2CompleteDelay ());
	}

	IEnumerator stand2CompleteDelay () {
		yield return new WaitForSeconds (1f);
		Destroy (standSetting2Script.transform.gameObject);
		standWHeliScript.startAttachStand ();
	}

	public void standAttached () {
		StartCoroutine (standAttachedDelay ());
	}

	/// <summary>
	/// Plays the completion sound, runs the helicopter holder's position and scale tweens, and
	/// loads the flight scene after the scale tween's duration.
	/// </summary>
	IEnumerator standAttachedDelay () {
		gameplayScript.soundController.oneTaskCompleteSound ();
		standWHeliScript.transform.gameObject.GetComponent<TweenPosition> ().enabled = true;
		standWHeliScript.transform.gameObject.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (standWHeliScript.transform.gameObject.GetComponent<TweenScale> ().duration);
		gameplayScript.loadHeliFlyScene();
	}
}
