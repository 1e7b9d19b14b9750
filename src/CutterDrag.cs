/*
 * Draggable cutter with a two-release interaction. `Start` records the tween's `from` point, then
 * after `setInitValuesAfter` seconds stores its resting transform and enables its collider; the
 * appear sound plays at half that delay. A release while overlapping `targetPosObj` (tracked in
 * `isStayed` by trigger events) snaps onto the target, locks dragging and raises `onCutterOnPos`;
 * any other release tweens back home. The next release runs `cutStick`, which raises `onCutted`
 * when done. `resetCutterPos` re-arms the cutter for another cut.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

	public class CutterDrag : MonoBehaviour {

		[HideInInspector]
		public Vector3 initPos;

		[HideInInspector]
		public Vector3 initScale;

		[HideInInspector]
		public Quaternion initRotation;

		public GameObject targetPosObj;
		public GameObject cutterPosTop;
		public GameObject lineMask;
		public GameObject hand;

		[HideInInspector]
		public bool canApplyGlu;
		[HideInInspector]
		public bool isStayed;

		public CustomizeEvent onMouseDown;
		public CustomizeEvent onMouseUp;
		public CustomizeEvent onCutterOnPos;
		public CustomizeEvent onCutted;

		[HideInInspector]
		public bool canDragItem = true;

		/// <summary>
		/// `twFrom` is the off-screen destination later used by `disappearFromScreen`.
		/// </summary>
		private Vector3 twFrom;
		private Vector3 twTo;

		private bool isTaskCompleted;
		private bool canPlaySound;

		private SoundController soundController;

		public float setInitValuesAfter = 2.02f;

		public bool playSoundWithInit = true;


		void Start () {
			soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController>();
			twFrom = gameObject.GetComponent<TweenPosition> ().from;
			twTo = gameObject.GetComponent<TweenPosition> ().to;
			StartCoroutine (appearingSound ());
			StartCoroutine (setInitValues());
		}

		IEnumerator appearingSound(){
			yield return new WaitForSeconds (setInitValuesAfter/2);
			if (playSoundWithInit) {
				soundController.itemAppearSound ();
			}
		}

		/// <summary>
		/// With the default 2.02 s, the sound plays at 1.01 s and the rest pose is taken at 2.02 s.
		/// </summary>
		IEnumerator setInitValues(){
			yield return new WaitForSeconds (setInitValuesAfter);
			initPos = gameObject.transform.localPosition;
			initRotation = gameObject.transform.rotation;
			initScale = gameObject.transform.localScale;
			gameObject.GetComponent<BoxCollider2D> ().enabled = true;
		}

		//-------------------------------------
		public void disappearFromScreen(){
			TweenPosition.Begin (gameObject, 0.5f, twFrom);
		}

		public void resetCutterPos(){
			isTaskCompleted = false;
			canDragItem = true;
			canApplyGlu = false;
			isStayed = false;
		}

		void OnMouseDrag(){
			if (!isTaskCompleted) {
				if (canDragItem) {
					Vector3 objPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
					// Keeps the dragged cutter at depth `initPos.z - 2`.
					transform.position = new Vector3 (objPos.x, objPos.y, initPos.z - 2);
				}
			}
		}

		void OnMouseDown(){
			if (!isTaskCompleted) {
				soundController.itemPickSound ();
				// The hint hand hides on every press and is shown again by `enableHand` 0.5 s
				// after seating.
				hand.SetActive (false);
				if (canDragItem) {
					targetPosObj.SetActive (true);
				}
			
				onMouseDown.Invoke ();
			}
		}

		void OnMouseUp(){
			if (!isTaskCompleted) {
				targetPosObj.SetActive (false);
				onMouseUp.Invoke ();
				// `canApplyGlu` marks the cutter as seated on its target; a release while seated
				// starts the cut, and `isTaskCompleted` then blocks all input until
				// `resetCutterPos`.
				if (!canApplyGlu) {
					if (isStayed) {
						canApplyGlu = true;
						canDragItem = false;
						onCutterOnPos.Invoke ();
						TweenTransform.Begin (gameObject, 0.2f, targetPosObj.transform);
						StartCoroutine (enableHand());
					} else {
						if (canDragItem) {
							TweenPosition.Begin (gameObject, 0.1f, initPos);
							TweenRotation.Begin (gameObject, 0.1f, initRotation);
						}
					}
				} else {
					canApplyGlu = false;
					isTaskCompleted = true;
					StartCoroutine (cutStick());
				}
			}
		}

		/// <summary>
		/// Over the same 2 s the cutter moves to `cutterPosTop` and the line mask's y scale shrinks
		/// to 0, so the line vanishes along the cut. A 0.3 s return home follows before `onCutted`.
		/// </summary>
		IEnumerator cutStick(){
			gameObject.GetComponent<Animator>().enabled = true;
			canPlaySound = true;
			StartCoroutine (cuttingSound ());
			TweenPosition.Begin (gameObject, 2, cutterPosTop.transform.position, true);
			TweenScale.Begin (lineMask, 2, new Vector3(lineMask.transform.localScale.x, 0, lineMask.transform.localScale.z));
			yield return new WaitForSeconds (2);
			canPlaySound = false;
			gameObject.GetComponent<Animator>().enabled = false;
			TweenPosition.Begin (gameObject,  0.3f, initPos, false);
			TweenScale.Begin (gameObject, 0.3f, initScale);
			TweenRotation.Begin (gameObject, 0.3f, initRotation);
			yield return new WaitForSeconds (0.3f);
			onCutted.Invoke ();
		}

		/// <summary>
		/// `canPlaySound` is checked only on entry, so both cutter sounds play, at 0.4 s and 1.4 s
		/// into the 2 s cut.
		/// </summary>
		IEnumerator cuttingSound(){
			if(canPlaySound){
				yield return new WaitForSeconds (0.4f);
				soundController.cutterSound ();
				yield return new WaitForSeconds (1f);
				soundController.cutterSound ();
			}
		}

		IEnumerator enableHand(){
			yield return new WaitForSeconds (0.5f);
			hand.SetActive (true);
		}

		//-------------------------------------
		void OnTriggerEnter2D(Collider2D other){
			// Only overlap with the current target changes `isStayed`; other colliders are
			// ignored.
			if (targetPosObj != null) {
				if (targetPosObj.Equals (other.gameObject)) {
					isStayed = true;
				}
			}
		}


		void OnTriggerExit2D(Collider2D other){
			if (targetPosObj != null) {
				if (targetPosObj.Equals (other.gameObject)) {
					isStayed = false;
				}
			}
		}
	}
