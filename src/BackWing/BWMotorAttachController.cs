/*
 * Drives motor attachment as a chain of timed steps. startMotorAttach shows the helicopter, plays
 * its entry tween, reveals the motor, and starts the glue task 4 s later. glueApllied makes the
 * motor draggable. motorAttached shows the clock, waits 16 s and starts the wing drag.
 * wingAttached moves the helicopter aside and starts the black cap drag. blackCapOnPos moves it
 * back and raises onWingAttached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using StickWithBottle;

namespace BackWing
{
	public class BWMotorAttachController : MonoBehaviour
	{
		public Attach1ItemController motorAttachScript;
		public Attach1ItemController wingAttachScript;
		public Attach1ItemController blackCapAttachScript;
		public GlueApplyOnStickController glueMotorScript;
		public GameObject helicopter;
		public GameObject clock;
		public CustomizeEvent onWingAttached;


		void Start () 
		{
			
		}


		public void startMotorAttach ()
		{
			StartCoroutine (startMotorAttachDelay ());
		}


		IEnumerator startMotorAttachDelay()
		{
			helicopter.SetActive (true);

			yield return new WaitForSeconds (1f);

			// Enabling the component plays the position tween set up on the helicopter in the
			// inspector.
			helicopter.GetComponent<TweenPosition>().enabled = true;

			yield return new WaitForSeconds (1f);

			motorAttachScript.dragItem.SetActive (true);

			yield return new WaitForSeconds (4f);

			glueMotorScript.startGlueTask ();
		}


		public void glueApllied ()
		{
			motorAttachScript.startDragging ();

			// The collider lets the motor take mouse input, and setInitValues records its current
			// spot as the position it returns to.
			motorAttachScript.dragItem.GetComponent<BoxCollider2D> ().enabled = true;
			motorAttachScript.dragItem.GetComponent<StickDrag> ().setInitValues ();
			motorAttachScript.showTuttorial.Invoke ();
		}


		public void motorAttached()
		{
			StartCoroutine (motorAttachedDelay ());
		}


		IEnumerator motorAttachedDelay ()
		{
			yield return new WaitForSeconds (0.5f);

			clock.SetActive (true);

			yield return new WaitForSeconds (16f);

			wingAttachScript.startDragging ();
		}


		public void wingAttached()
		{
			StartCoroutine (wingAttachedDelay ());
		}


		IEnumerator wingAttachedDelay ()
		{
			yield return new WaitForSeconds (1f);

			// Moves the helicopter over 2 s to (5, 0, -0.5). The following 2 s wait lets the cap
			// drag start only after the move ends.
			TweenPosition.Begin (helicopter, 2f, new Vector3(5f, 0f, -0.5f));

			yield return new WaitForSeconds (2f);

			blackCapAttachScript.startDragging ();
		}


		public void blackCapOnPos()
		{
			StartCoroutine (blackCapOnPosDelay ());
		}


		IEnumerator blackCapOnPosDelay()
		{
			yield return new WaitForSeconds (1f);

			// Returns the helicopter to x = 0 over 1 s before completion is raised.
			TweenPosition.Begin (helicopter, 1f, new Vector3(0f, 0f, -0.5f));

			yield return new WaitForSeconds (1f);

			onWingAttached.Invoke ();
		}
	}
}
