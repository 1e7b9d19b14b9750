/*
 * Starts the bottle cutting: the full bottle appears and animates, then gives way to the cap cut.
 * Each completion callback starts the next cutter after one second, in the order cap, bottom,
 * strip. The cap and bottom objects are destroyed right after their successor starts. Finishing
 * the strip loads the motor wire scene.
 */
using System.Collections;
using UnityEngine;
using BackWing;

public class CutBottleController : MonoBehaviour
{
	public GameplayController gameplayScript;
	public GameObject capCutObj;
	public GameObject bottomCutObj;
	public GameObject stripCutObj;
	public GameObject bottleFull;
	public Sprite withoutCap;
	CutBWCutterController capCutScript;
	CutBWCutterController bottomCutScript;
	CutBWCutterController stripCutScript;

	void Start () 
	{
		capCutScript = capCutObj.GetComponent<CutBWCutterController> ();
		bottomCutScript = bottomCutObj.GetComponent<CutBWCutterController> ();
		stripCutScript = stripCutObj.GetComponent<CutBWCutterController> ();
	}


	public void startBottleCutting()
	{
		StartCoroutine (startBottleCuttingDelay ());
	}


	IEnumerator startBottleCuttingDelay()
	{
		yield return new WaitForSeconds (1f);

		gameplayScript.soundController.bottleDragSound ();
		bottleFull.SetActive (true);

		yield return new WaitForSeconds (2f);

		// Disabling the Animator after 2 s freezes the bottle in its current pose. It is hidden
		// half a second later.
		bottleFull.GetComponent<Animator> ().enabled = false;

		yield return new WaitForSeconds (0.5f);

		bottleFull.SetActive (false);

		capCutScript.startCuttingTask ();
	}


	public void capCutComplete()
	{
		StartCoroutine (capCutCompleteDelay ());
	}


	IEnumerator capCutCompleteDelay()
	{
		yield return new WaitForSeconds (1f);

		bottomCutScript.startCuttingTask ();

		// Destroyed only after the bottom cut has started, so both are never missing at once.
		Destroy (capCutObj);
	}


	public void bottomCutComplete()
	{
		StartCoroutine (bottomCutCompleteDelay ());
	}


	IEnumerator bottomCutCompleteDelay()
	{
		yield return new WaitForSeconds (1f);

		stripCutScript.startCuttingTask ();

		Destroy (bottomCutObj);
	}


	public void stripCutComplete()
	{
		StartCoroutine (stripCutCompleteDelay ());
	}


	IEnumerator stripCutCompleteDelay()
	{
		yield return new WaitForSeconds (1f);

		gameplayScript.loadMotorWireAttachScene();
	}
}
