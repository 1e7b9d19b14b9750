/*
 * Attaches the built stands to the helicopter and adds the battery. The helicopter tweens in, then
 * the back and front stands are dragged into place and a 15.5 s clock wait follows. The battery is
 * shown and the cell dragged, glue is applied, and the battery is released for dragging. After a
 * second clock wait onTaskComplete fires.
 */
using UnityEngine;
using System.Collections;
using FDragAndDrop;
using StickWithBottle;

namespace PipeCutting {

	public class StandWithHelicopterController : MonoBehaviour {

		public Attach1ItemController backStandScript;
		public Attach1ItemController frontStandScript;
		public Attach1ItemController attachBatteryScript;
		public Attach1ItemController attachCellScript;
			public GlueApplyOnStickController glueOnBatteryScript;
		public GameObject helicopter;
		public GameObject clock;
		public CustomizeEvent onTaskComplete;

		void Start () {
		}

		public void startAttachStand () {
			StartCoroutine (startAttachStandDelay ());
		}

		IEnumerator startAttachStandDelay () {
			helicopter.SetActive (true);
			// Waits for the helicopter's tween duration plus 0.5 s, so the back stand's drag
			// begins after the helicopter has arrived.
			yield return new WaitForSeconds (helicopter.GetComponent<TweenPosition> ().duration + 0.5f);
			backStandScript.startDragging ();
		}

		public void backStandOnPos () {
			StartCoroutine (backStandOnPosDelay ());
		}

		IEnumerator backStandOnPosDelay () {
			yield return new WaitForSeconds (1f);
			frontStandScript.startDragging ();
		}

		public void frontStandOnPos () {
			StartCoroutine (frontStandOnPosDelay ());
		}

		IEnumerator frontStandOnPosDelay () {
			clock.SetActive (true);
			yield return new WaitForSeconds (15.5f);
			attachBatteryScript.dragItem.SetActive (true);
			yield return new WaitForSeconds (attachBatteryScript.dragItem.GetComponent<TweenPosition> ().duration + 0.5f);
			attachCellScript.startDragging ();
		}

		public void cellOnPos () {
			StartCoroutine (cellOnPosDelay ());
		}

		IEnumerator cellOnPosDelay () {
			yield return new WaitForSeconds (1f);
			glueOnBatteryScript.startGlueTask ();
		}

		public void glueApplied () {
			StartCoroutine (glueAppliedDelay ());
		}

		IEnumerator glueAppliedDelay () {
			yield return new WaitForSeconds (1f);
			// The battery's collider is enabled only after the glue step, so it cannot be dragged
			// earlier.
			attachBatteryScript.dragItem.GetComponent<BoxCollider2D> ().enabled = true;
			attachBatteryScript.showTuttorial.Invoke ();
		}

		public void batteryOnPos () {
			StartCoroutine (batteryOnPosDelay ());
		}

		IEnumerator batteryOnPosDelay () {
			// The clock is shown for 15.5 s before the whole task is reported complete.
			yield return new WaitForSeconds (0.5f);
			clock.SetActive (true);
			yield return new WaitForSeconds (15.5f);
			onTaskComplete.Invoke ();
		}
	}
}
