/*
 * Runs the back-wing build as four stages in a fixed order: stick cutting, wing hole, wing attach
 * and motor attach. Each stage is a separate component. startBackWing begins stick cutting after
 * one second. The testing flags instead destroy the objects of skipped stages and start the first
 * stage that isn't skipped. Each completion method destroys the finished stage's object and starts
 * the next stage. The first two transitions show screenChangeAnim first. changeScene loads the
 * upper-wing scene after one second.
 */
using System;
using System.Collections;
using UnityEngine;
using StickCut4Box;
using StickWithBottle;


/// <summary>
/// Serializable and parameterless, so inspector-wired callbacks can be stored on the controllers
/// that expose it.
/// </summary>
[System.Serializable]
public class CustomizeEvent : UnityEngine.Events.UnityEvent { }

public class BackWingController : MonoBehaviour
{
	public GameplayController gameplayScript;
	public BackWing.CutFullStickController cutFullStickScript;
	public BackWing.StickHoleController stickHoleScirpt;
	public BackWing.BackWingAttachController backWingAttachScript;
	public BackWing.BWMotorAttachController motorAttachScript;
	public GameObject screenChangeAnim;


	[Header ("For Testing")]
	public bool skipStickCutting;
	public bool skipHole;
	public bool skipBWingAttach;


	void Start () 
	{
		
	}


	public void startBackWing()
	{
		// The flags nest: a later flag is read only when every earlier one is set. For example,
		// skipStickCutting true and skipHole false starts the hole stage whatever skipBWingAttach
		// holds.
		if (!skipStickCutting)
			StartCoroutine (startBackWingDelay ());
		else {
			if (!skipHole) {
				Destroy(cutFullStickScript.transform.gameObject);
				stickHoleScirpt.startWingHole();
			}
			else {
				if (!skipBWingAttach) {
					Destroy(cutFullStickScript.transform.gameObject);
					Destroy(stickHoleScirpt.transform.gameObject);
					backWingAttachScript.startWingAttach();
				}
				else {
					Destroy(cutFullStickScript.transform.gameObject);
					Destroy(stickHoleScirpt.transform.gameObject);
					Destroy(backWingAttachScript.transform.gameObject);
					motorAttachScript.startMotorAttach();
				}
			}
		}
	}


	IEnumerator startBackWingDelay()
	{
		yield return new WaitForSeconds (1f);

		cutFullStickScript.startCutting ();
	}


	public void stickCuttingComplete()
	{
		StartCoroutine (stickCuttingCompleteDelay ());
	}


	IEnumerator stickCuttingCompleteDelay()
	{
		screenChangeAnim.SetActive (true);
		// The 0.4 s wait lets the transition animation run before the cutting object is destroyed
		// and the hole stage appears.
		yield return new WaitForSeconds (0.4f);

		Destroy (cutFullStickScript.transform.gameObject);
		stickHoleScirpt.startWingHole ();
	}


	public void holeComplete()
	{
		StartCoroutine (holeCompleteDelay ());
	}


	IEnumerator holeCompleteDelay()
	{
		screenChangeAnim.SetActive (true);
		yield return new WaitForSeconds (0.4f);

		Destroy (stickHoleScirpt.transform.gameObject);

		// A further half second passes after the hole object is destroyed before wing attaching
		// starts.
		yield return new WaitForSeconds (0.5f);

		backWingAttachScript.startWingAttach ();
	}


	public void wingAttachComplete()
	{
		Destroy (backWingAttachScript.transform.gameObject);
		motorAttachScript.startMotorAttach ();
	}


	public void changeScene()
	{
		StartCoroutine (changeSceneDelay ());
	}


	IEnumerator changeSceneDelay()
	{
		yield return new WaitForSeconds (1f);

		gameplayScript.loadUpperWingAttachScene ();
	}
}
