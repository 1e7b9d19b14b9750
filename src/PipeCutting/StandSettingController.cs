/*
 * Builds one stand step by step, with each callback starting the next after a short delay. The
 * pipe is either cut first through cutFullPipeScript, or, when skipPipeCutting is set, the attach
 * stage starts at once. The chain then runs right glue, right stick, left glue and left stick, a
 * 15.5 s clock wait, and upper right and left glue. Finally the stand slides away and
 * onStandCreated fires.
 */
using UnityEngine;
using System.Collections;
using FDragAndDrop;
using StickWithBottle;

namespace PipeCutting {

	public class StandSettingController : MonoBehaviour {

		public CutFullPipeController cutFullPipeScript;
		public Attach1ItemController rightSAttachScript;
		public Attach1ItemController leftSAttachScript;
		public Attach1ItemController pipeFLeftScript;
		public Attach1ItemController pipeFRightScript;
		public GlueApplyOnStickController glueOnRSScript;
		public GlueApplyOnStickController glueOnLSScript;
		public GlueApplyOnStickController glueOnRUSScript;
		public GlueApplyOnStickController glueOnLUSScript;
		public GameObject pipeFRPos;
		public GameObject clock;
		public CustomizeEvent onStandCreated;
		[Header ("For Testing")]
		public bool skipPipeCutting;

		private SoundController soundController;

		void Start () {
			soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();
		}
			
		public void startStandMaking () {
			if (!skipPipeCutting) {
				cutFullPipeScript.startCutting ();
			} else {
				pipeAttachTaskStart ();
			}
		}

		public void pipeCutted () {
			StartCoroutine (pipeCuttedDelay ());
		}

		IEnumerator pipeCuttedDelay () {
			yield return new WaitForSeconds (0.5f);
			pipeAttachTaskStart ();
		}

		void pipeAttachTaskStart () {
			// Destroys the cutting controller's GameObject, so cutFullPipeScript is no longer
			// usable after this point.
			Destroy (cutFullPipeScript.transform.gameObject);
			rightSAttachScript.dragItem.SetActive (true);
			leftSAttachScript.dragItem.SetActive (true);
			StartCoroutine (pipeAttachTaskStartDelay ());
		}

		/// <summary>
		/// The left pipe is only shown, while the right one goes through startDragging, so it alone
		/// fires onStart and its tutorial. The wait is the left pipe's tween duration plus 0.5 s; a
		/// 1 s tween gives 1.5 s.
		/// </summary>
		IEnumerator pipeAttachTaskStartDelay () {
			yield return new WaitForSeconds (0.5f);
			pipeFLeftScript.dragItem.SetActive (true);
			yield return new WaitForSeconds (pipeFLeftScript.dragItem.GetComponent<TweenPosition> ().duration + 0.5f);
			pipeFRightScript.startDragging ();
		}

		public void pipeFROnPos () {
			StartCoroutine (pipeFROnPosDelay ());
		}

		/// <summary>
		/// After the right pipe is dropped, it is tweened to pipeFRPos over 0.5 s, and the right
		/// glue task starts 1 s after that.
		/// </summary>
		IEnumerator pipeFROnPosDelay () {
			yield return new WaitForSeconds (0.2f);
			TweenPosition.Begin (pipeFRightScript.dragItem, 0.5f, pipeFRPos.transform.localPosition);
			yield return new WaitForSeconds (1f);
			glueOnRSScript.startGlueTask ();
		}

		public void glueRightApplied () {
			// The right stick becomes draggable only once glue is on its side; its tutorial
			// follows 0.2 s later. The left side below works the same way.
			rightSAttachScript.dragItem.GetComponent<BoxCollider2D> ().enabled = true;
			rightSAttachScript.dragItem.GetComponent<StickDrag> ().setInitValues ();
			StartCoroutine (glueRightAppliedDelay ());
		}

		IEnumerator glueRightAppliedDelay () {
			yield return new WaitForSeconds (0.2f);
			rightSAttachScript.showTuttorial.Invoke ();
		}

		public void rightStickAttached () {
			StartCoroutine (rightStickAttachedDelay ());
		}

		IEnumerator rightStickAttachedDelay () {
			yield return new WaitForSeconds (1f);
			glueOnLSScript.startGlueTask ();
		}

		public void glueLeftApplied () {
			leftSAttachScript.dragItem.GetComponent<BoxCollider2D> ().enabled = true;
			leftSAttachScript.dragItem.GetComponent<StickDrag> ().setInitValues ();
			StartCoroutine (glueLeftAppliedDelay ());
		}

		IEnumerator glueLeftAppliedDelay () {
			yield return new WaitForSeconds (0.2f);
			leftSAttachScript.showTuttorial.Invoke ();
		}

		public void leftStickAttached () {
			StartCoroutine (leftStickAttachedDelay ());
		}

		/// <summary>
		/// The clock runs for 15.5 s before the stand's own TweenPosition plays, and the upper
		/// right glue starts after that tween's duration.
		/// </summary>
		IEnumerator leftStickAttachedDelay () {
			yield return new WaitForSeconds (0.5f);
			clock.SetActive (true);
			yield return new WaitForSeconds (15.5f);
			gameObject.GetComponent<TweenPosition> ().enabled = true;
			yield return new WaitForSeconds (gameObject.GetComponent<TweenPosition> ().duration);
			glueOnRUSScript.startGlueTask ();
		}

		public void glueRUApplied () {
			StartCoroutine (glueRUAppliedDelay ());
		}

		IEnumerator glueRUAppliedDelay () {
			yield return new WaitForSeconds (1f);
			glueOnLUSScript.startGlueTask ();
		}

		public void glueLUApplied () {
			StartCoroutine (glueLUAppliedDelay ());
		}

		IEnumerator glueLUAppliedDelay () {
			yield return new WaitForSeconds (2f);
			// Slides the stand to local x = 13 over 3 s, keeping y and z, and fires onStandCreated
			// once the slide ends.
			TweenPosition.Begin (gameObject, 3f, new Vector3 (13f, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z));
			soundController.oneTaskCompleteSound ();
			yield return new WaitForSeconds (3f);
			onStandCreated.Invoke ();
		}
	}
}
