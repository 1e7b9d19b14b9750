/*
 * Attaches the upper and lower wings in sequence. After the helicopter back appears, the upper
 * side is glued and then the upper wing is dragged on. The clock then runs 15.5 s. Next
 * forFlipHelicopter is tweened to Y scale -1. The lower side is glued and the lower wing dragged.
 * The clock runs again, forFlipBackHelicopter gets the same scale tween, and onWingAttached is
 * raised. Each step waits for a callback from its glue or attach controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using StickWithBottle;

namespace BackWing
{
	public class BackWingAttachController : MonoBehaviour 
	{
		public GlueApplyOnStickController glueApplyUSScript;
		public GlueApplyOnStickController glueApplyLSScript;
		public Attach1ItemController uWAttachScript;
		public Attach1ItemController lWAttachScript;
		public GameObject helicopterBack;
		public GameObject forFlipHelicopter;
		public GameObject forFlipBackHelicopter;
		public GameObject clock;
		public CustomizeEvent onWingAttached;


		void Start () 
		{
			
		}


		public void startWingAttach ()
		{
			StartCoroutine (startWingAttachDelay ());
		}


		IEnumerator startWingAttachDelay()
		{
			yield return new WaitForSeconds (1f);

			helicopterBack.SetActive (true);

			yield return new WaitForSeconds (2.5f);

			glueApplyUSScript.startGlueTask ();
		}


		public void upperSGlueApllied ()
		{
			StartCoroutine (upperSGlueAplliedDelay ());
		}


		IEnumerator upperSGlueAplliedDelay ()
		{
			yield return new WaitForSeconds (1f);

			uWAttachScript.startDragging ();
		}


		public void upperWingAttached()
		{
			StartCoroutine (upperWingAttachedDelay ());
		}


		IEnumerator upperWingAttachedDelay ()
		{
			yield return new WaitForSeconds (0.5f);

			clock.SetActive (true);

			yield return new WaitForSeconds (15.5f);

			// The flip sets Y scale to -1 over 0.6 s. Lower-side gluing starts 2 s later, after
			// the flip is done.
			TweenScale.Begin (forFlipHelicopter, 0.6f, new Vector3(1f, -1f, 1f));

			yield return new WaitForSeconds (2f);

			glueApplyLSScript.startGlueTask ();
		}



		public void lowerSGlueApllied ()
		{
			StartCoroutine (lowerSGlueAplliedDelay ());
		}


		IEnumerator lowerSGlueAplliedDelay ()
		{
			yield return new WaitForSeconds (1f);

			lWAttachScript.startDragging ();
		}


		public void lowerWingAttached()
		{
			StartCoroutine (lowerWingAttachedDelay ());
		}


		IEnumerator lowerWingAttachedDelay ()
		{
			yield return new WaitForSeconds (0.5f);

			clock.SetActive (true);

			yield return new WaitForSeconds (15.5f);

			// The flip back tweens a separate object to Y scale -1 instead of reversing the first
			// tween.
			TweenScale.Begin (forFlipBackHelicopter, 0.6f, new Vector3(1f, -1f, 1f));

			yield return new WaitForSeconds (1f);

			onWingAttached.Invoke ();
		}
	}
}
