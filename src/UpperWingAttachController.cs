/*
 * Drives the upper-wing crafting sequence as a chain: each public method named for a finished step
 * starts a coroutine that waits and then starts the next step's controller. The order is cap hole,
 * first stick cut, second stick cut, cap dragged back, glue, upper stick drag, lower stick drag, a
 * timed adjust tween, and attaching to the helicopter, after which the gameplay controller loads
 * the pipe cutting scene. Objects from finished steps are destroyed along the way, so these
 * methods must be called in this order. Two testing flags let startUpperWingAttach jump ahead by
 * placing skipped parts directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using StickWithBottle;
using StickCut4Box;
using UWingAttach;
public class UpperWingAttachController : MonoBehaviour
{

	public GameplayController gameplayScript;
	public CapHoleController capHoleScript;
	public UWingAttach.CutFullStickController cutFullStick1Script;
	public UWingAttach.CutFullStickController cutFullStick2Script;
	public Attach1ItemController capBackScript;
	public GlueApplyOnStickController glueOnCap;
	public Attach1ItemController upperSDrag;
	public Attach1ItemController lowerSDrag;
	public AttachWithHelicopterController attachWHeliScript;
	public GameObject uWingAdjust;

	[Header("For Testing")]
	public bool skipCapHole;
	public bool skipSticksCutting;

	// Use this for initialization
	void Start ()
	{
		
	}

	public void startUpperWingAttach()
	{
		// With both flags off, the sequence begins at the cap hole after a one-second wait.
		if (!skipCapHole) {
			StartCoroutine (startUpperWingAttachDelay ());
		} else {
			if (!skipSticksCutting) {
				// Skipping only the cap hole snaps the cap to its drag target, makes it visible
				// and starts cutting the first stick at once.
				capHoleScript.capDragScript.dragItem.transform.localPosition = capHoleScript.capDragScript.dragItem.GetComponent<StickDrag> ().targetPosObj.transform.localPosition;
				capHoleScript.capDragScript.dragItem.SetActive (true);
				cutFullStick1Script.startCutting ();
			} else {
				// Skipping the cutting as well places both combined sticks at their targets with
				// their corner pieces hidden, destroys the cap hole object, and sets the cap back
				// with its BoxCollider2D off before going straight to gluing.
				cutFullStick1Script.combinedStick.transform.localPosition = cutFullStick1Script.combinedStick.GetComponent<StickDrag> ().targetPosObj.transform.localPosition;
				cutFullStick1Script.stick.GetComponent<StickController> ().cornerLeft.SetActive (false);
				cutFullStick1Script.stick.GetComponent<StickController> ().cornerRight.SetActive (false);
				cutFullStick1Script.stick.SetActive (true);

				cutFullStick2Script.combinedStick.transform.localPosition = cutFullStick2Script.combinedStick.GetComponent<StickDrag> ().targetPosObj.transform.localPosition;
				cutFullStick2Script.stick.GetComponent<StickController> ().cornerLeft.SetActive (false);
				cutFullStick2Script.stick.GetComponent<StickController> ().cornerRight.SetActive (false);
				cutFullStick2Script.stick.SetActive (true);
				Destroy (capHoleScript.transform.gameObject);
				capBackScript.dragItem.GetComponent<BoxCollider2D> ().enabled = false;
				capBackScript.dragItem.transform.localPosition = capBackScript.dragItem.GetComponent<StickDrag> ().targetPosObj.transform.localPosition;
				capBackScript.dragItem.SetActive (true);
				glueOnCap.startGlueTask ();
			}
		}
	}

	IEnumerator startUpperWingAttachDelay()
	{
		yield return new WaitForSeconds (1f);
		capHoleScript.startCapHole ();
	}

	public void capHoleComplete()
	{
		StartCoroutine (capHoleCompleteDelay ());
	}

	IEnumerator capHoleCompleteDelay()
	{
		yield return new WaitForSeconds (1f);
		cutFullStick1Script.startCutting ();
	}

	public void stick1CutComplete()
	{
		StartCoroutine (stick1CutCompleteDelay ());
	}
	IEnumerator stick1CutCompleteDelay()
	{
		yield return new WaitForSeconds (1f);
		cutFullStick2Script.startCutting ();
	}

	public void stick2CutComplete()
	{
		StartCoroutine (stick2CutCompleteDelay ());
	}

	IEnumerator stick2CutCompleteDelay()
	{
		yield return new WaitForSeconds (1f);
		// In the normal sequence, the cap hole object is destroyed here, just before the cap is
		// dragged back.
		Destroy (capHoleScript.transform.gameObject);
		capBackScript.startDragging ();
	}

	public void capPlacedBack()
	{
		StartCoroutine (capPlacedBackDelay ());
	}

	IEnumerator capPlacedBackDelay()
	{
		yield return new WaitForSeconds (1f);
		glueOnCap.startGlueTask ();
	}

	public void glueApplied()
	{
		StartCoroutine (glueAppliedDelay ());
	}

	IEnumerator glueAppliedDelay()
	{
		yield return new WaitForSeconds (1f);
		upperSDrag.startDragging ();
		Destroy (cutFullStick2Script.transform.gameObject);
	}

	public void upperSDragBack()
	{
		StartCoroutine (upperSDragBackDelay ());
	}

	IEnumerator upperSDragBackDelay()
	{
		yield return new WaitForSeconds (1f);
		Destroy (cutFullStick1Script.transform.gameObject);
		lowerSDrag.startDragging ();
	}

	public void lowerSDragBack()
	{
		StartCoroutine (lowerSDragBackDelay ());
	}

	IEnumerator lowerSDragBackDelay()
	{
		// The clock appears before the 15.5-second wait, then the adjust tween runs for its own
		// duration, and only after that is uWingAdjust destroyed and the helicopter attach
		// started.
		gameplayScript.clock.SetActive (true);
		yield return new WaitForSeconds (15.5f);
		uWingAdjust.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (uWingAdjust.GetComponent<TweenPosition> ().duration);
		Destroy (uWingAdjust);
		attachWHeliScript.startWingAttach ();
	}

	public void wingAttached()
	{
		StartCoroutine (wingAttachedDelay ());
	}

	IEnumerator wingAttachedDelay()
	{
		yield return new WaitForSeconds (1f);
		gameplayScript.loadPipeCuttingScene ();
	}

}
