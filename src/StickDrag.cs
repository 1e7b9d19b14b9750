/*
 * Draggable stick piece that snaps to `targetPosObj`. `Start` plays the appear sound at half
 * `setInitValuesAfter` and records the rest pose at the full delay, optionally enabling the
 * collider. A press shows the target. A release while overlapping it (tracked in `isStayed` by
 * triggers) raises `onStickOnPos`, tweens onto the target, removes colliders and the rigidbody,
 * and plays stars and a completion sound. Any other release tweens back to the rest pose.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

	public class StickDrag : MonoBehaviour {

		[HideInInspector]
		public Vector3 initPos;
		[HideInInspector]
		public Quaternion initRotation;

		public GameObject targetPosObj;
		public ParticleSystem particalStars;
		[HideInInspector]
		public bool isStayed;
		/// <summary>
		/// When false, the collider is left for another script to enable, as
		/// `CutFullStickController` does for the cut pieces.
		/// </summary>
		public bool enableColliderWithInitValues;
		public bool usePosition;

		public CustomizeEvent onMouseDown;
		public CustomizeEvent onMouseUp;
		public CustomizeEvent onStickOnPos;

		private SoundController soundController;

		public float setInitValuesAfter = 2.01f;
		[HideInInspector]
		public bool canDragItem = true;

		public bool playAppearingSound = true;

		// Use this for initialization
		void Start () {
			soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController>();
			StartCoroutine (appearingSound ());
			StartCoroutine (setInitValuesDelay());
		}

		IEnumerator appearingSound(){
			yield return new WaitForSeconds (setInitValuesAfter/2);
			if (playAppearingSound) {
				soundController.itemAppearSound ();
			}
		}

		IEnumerator setInitValuesDelay(){
			yield return new WaitForSeconds (setInitValuesAfter);
			setInitValues ();
			if (enableColliderWithInitValues) {
				gameObject.GetComponent<BoxCollider2D> ().enabled = true;
			}
		}

		/// <summary>
		/// Public so a controller can record a new rest pose after moving the piece.
		/// </summary>
		public void setInitValues(){
			initPos = gameObject.transform.localPosition;
			initRotation = gameObject.transform.rotation;
		}

		//--------------------------------------
		void OnMouseDrag(){
			if (canDragItem) {
				Vector3 objPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

				// With `usePosition` the current z is kept; otherwise the piece is drawn at
				// `initPos.z - 2`.
				if (!usePosition) {
					transform.position = new Vector3 (objPos.x, objPos.y, initPos.z - 2);
				} else {
					transform.position = new Vector3 (objPos.x, objPos.y, gameObject.transform.position.z);
				}
			}
		}


		void OnMouseDown(){
			soundController.itemPickSound ();
			targetPosObj.SetActive (true);
			onMouseDown.Invoke ();
		}

		void OnMouseUp(){
			targetPosObj.SetActive (false);
			onMouseUp.Invoke ();
			if (isStayed) {
				onStickOnPos.Invoke ();

				TweenTransform.Begin (gameObject, 0.2f, targetPosObj.transform);
				// Removing its own collider stops further mouse and trigger events, so a placed
				// piece cannot be picked up again; the target's collider is removed too.
				Destroy (gameObject.GetComponent<BoxCollider2D>());
				Destroy (gameObject.GetComponent<Rigidbody2D>());
				Destroy (targetPosObj.GetComponent<BoxCollider2D>());
				if (particalStars != null) {
					particalStars.transform.localPosition = gameObject.transform.localPosition;
					particalStars.Play ();
				}
				soundController.oneTaskCompleteSound ();
			} else {
				// A missed drop returns to the recorded pose over 0.1 s, provided dragging is
				// allowed.
				if (canDragItem) {
					TweenPosition.Begin (gameObject, 0.1f, initPos);
					TweenRotation.Begin (gameObject, 0.1f, initRotation);
				}
			}
		}

		//-------------------------------------
		void OnTriggerEnter2D(Collider2D other){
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
