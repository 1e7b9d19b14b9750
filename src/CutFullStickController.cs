/*
 * Runs three cuts on a single stick and then two drag steps. `startCutting` activates the
 * falling-stick object. `stickFalled` places the real stick where the falling one landed, then
 * shows it with the cutter and the first guide line. Cuts follow `stickScript.currentCuttingNo` in
 * the order 0, 2, 1. Index 0 sends the right corner to its dustbin, and `rCDustbinTaskComplete`
 * moves to 2. Index 2 sends the left corner, and `lCDustbinTaskComplete` moves to 1. Index 1
 * releases the right cut stick and removes the cutter. The player then drags the right piece and
 * then the left piece into place, and `onStickTaskComplete` is raised at the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

	public class CutFullStickController : MonoBehaviour {

		public StickCut4Box.TuttorialsController tuttorialsScript;

		public GameObject fallingStick;
		public GameObject stick;
		public GameObject cutter;

		private StickCut4Box.StickController stickScript;

		public CustomizeEvent onStickTaskComplete;

		private SoundController soundController;

		void Start () {
			soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController>();
			stickScript = stick.GetComponent<StickCut4Box.StickController> ();
		}


		public void startCutting(){
			fallingStick.SetActive (true);
		}

		public void stickFalled(){

			// Must be read before `FallingStickController` restores its own stick's pose, which it
			// does 0.01 s after raising `onStickFall`.
			stick.transform.localPosition = fallingStick.GetComponent<FallingStickController>().stick.transform.localPosition;
			stick.SetActive (true);
			cutter.SetActive (true);
			stickScript.lines[stickScript.currentCuttingNo].SetActive (true);
			StartCoroutine (stickFalledDelay ());

		}

		/// <summary>
		/// The first cut tutorial appears 1.5 s after the stick is revealed.
		/// </summary>
		IEnumerator stickFalledDelay(){
			yield return new WaitForSeconds (1.5f);
			tuttorialsScript.enableRCSCutTuttorial ();
		}

		/// <summary>
		/// Maps the cut index to the tutorial to hide: 0 is the right corner (RCS), 2 the left
		/// corner (LCS), 1 the center (CS); any other value hides nothing.
		/// </summary>
		public void cutterOnPos(){

			if (stickScript.currentCuttingNo == 0) {
			
				tuttorialsScript.disableRCSCutTuttorial ();

			} else if (stickScript.currentCuttingNo == 2) {
			
				tuttorialsScript.disableLCSCutTuttorial ();

			} else if (stickScript.currentCuttingNo == 1) {

				tuttorialsScript.disableCSCutTuttorial ();

			}
		}

		public void stickPieceCutted(){

			soundController.oneTaskCompleteSound ();

			// Method numbers follow cut order, not the index: index 0 runs piece 1, index 2 runs
			// piece 2, index 1 runs piece 3.
			if (stickScript.currentCuttingNo == 0) {
				StartCoroutine (stickPiece1CuttedDelay ());
			} else if (stickScript.currentCuttingNo == 2) {
				StartCoroutine (stickPiece2CuttedDelay ());
			} else if (stickScript.currentCuttingNo == 1) {
				StartCoroutine (stickPiece3CuttedDelay ());
			}
		}

		/// <summary>
		/// Final cut. The right piece tweens away and its rotation stops on landing; the cutter
		/// leaves and is destroyed 0.5 s later. One second after that, the piece's collider is
		/// enabled and `setInitValues` records its resting pose, so a missed drop tweens back to
		/// that spot.
		/// </summary>
		IEnumerator stickPiece3CuttedDelay(){
			tuttorialsScript.disableCSCutTuttorial ();

			stickScript.cuttedStickRight.GetComponent<TweenRotation>().enabled = true;
			stickScript.cuttedStickRight.GetComponent<TweenPosition>().enabled = true;
			yield return new WaitForSeconds (stickScript.cuttedStickRight.GetComponent<TweenPosition>().duration);
			stickScript.cuttedStickRight.GetComponent<TweenRotation>().enabled = false;
			cutter.GetComponent<CutterDrag>().disappearFromScreen();
			yield return new WaitForSeconds(0.5f);
			Destroy (cutter);
			yield return new WaitForSeconds(1);
			stickScript.cuttedStickRight.GetComponent<BoxCollider2D>().enabled = true;
			stickScript.cuttedStickRight.GetComponent<StickDrag>().setInitValues();
			tuttorialsScript.enableRCDragTuttorial ();
		}

		IEnumerator stickPiece2CuttedDelay(){
			tuttorialsScript.disableRCSCutTuttorial ();
			stickScript.cornerLeft.GetComponent<TweenRotation>().enabled = true;
			stickScript.cornerLeft.GetComponent<TweenPosition>().enabled = true;
			yield return new WaitForSeconds (stickScript.cornerLeft.GetComponent<TweenPosition>().duration);
			stickScript.cornerLeft.GetComponent<TweenRotation>().enabled = false;
			yield return new WaitForSeconds(0.5f);
			stickScript.dustbinScriptCL.startDustbinTasks ();
		}

		/// <summary>
		/// First cut (index 0): the right corner tweens away, rotation stops when the position
		/// tween ends, and after 0.5 s its dustbin task starts.
		/// </summary>
		IEnumerator stickPiece1CuttedDelay(){
			stickScript.cornerRight.GetComponent<TweenRotation>().enabled = true;
			stickScript.cornerRight.GetComponent<TweenPosition>().enabled = true;
			yield return new WaitForSeconds (stickScript.cornerRight.GetComponent<TweenPosition>().duration);
			stickScript.cornerRight.GetComponent<TweenRotation>().enabled = false;
			yield return new WaitForSeconds(0.5f);
			stickScript.dustbinScriptCR.startDustbinTasks ();
		}

		public void rCDustbinTaskComplete(){
			StartCoroutine (rCDustbinTaskCompleteDelay ());
		}

		IEnumerator rCDustbinTaskCompleteDelay(){
			// The index is assigned rather than incremented because cuts run in the order 0, 2, 1.
			stickScript.currentCuttingNo = 2;
			yield return new WaitForSeconds (1);
			stickScript.lines[stickScript.currentCuttingNo].SetActive (true);
			// Re-arms the same cutter for the new index, the same way the combined-stick
			// controller does between its cuts.
			CutterDrag tmpCutterDrag = cutter.GetComponent<CutterDrag>();
			tmpCutterDrag.resetCutterPos ();
			tmpCutterDrag.targetPosObj = stickScript.cutterPoses [stickScript.currentCuttingNo];
			tmpCutterDrag.cutterPosTop = stickScript.cutterPosesTop [stickScript.currentCuttingNo];
			tmpCutterDrag.hand = stickScript.handCutter [stickScript.currentCuttingNo];
			tmpCutterDrag.lineMask = stickScript.lines [stickScript.currentCuttingNo];

			tuttorialsScript.enableLCSCutTuttorial ();
		}


		public void lCDustbinTaskComplete(){

			StartCoroutine (lCDustbinTaskCompleteDelay ());
		}

		IEnumerator lCDustbinTaskCompleteDelay(){
			// Index 1 is the third and last cut; finishing it leads to `stickPiece3CuttedDelay`.
			stickScript.currentCuttingNo = 1;
			yield return new WaitForSeconds (1);
			stickScript.lines[stickScript.currentCuttingNo].SetActive (true);
			CutterDrag tmpCutterDrag = cutter.GetComponent<CutterDrag>();
			tmpCutterDrag.resetCutterPos ();
			tmpCutterDrag.targetPosObj = stickScript.cutterPoses [stickScript.currentCuttingNo];
			tmpCutterDrag.cutterPosTop = stickScript.cutterPosesTop [stickScript.currentCuttingNo];
			tmpCutterDrag.hand = stickScript.handCutter [stickScript.currentCuttingNo];
			tmpCutterDrag.lineMask = stickScript.lines [stickScript.currentCuttingNo];

			tuttorialsScript.enableCSCutTuttorial ();
		}

		public void rightStickOnPos(){
			StartCoroutine (rightStickOnPosDelay());
		}

		/// <summary>
		/// Once the right piece is placed, the left piece is enabled for dragging from its current
		/// pose.
		/// </summary>
		IEnumerator rightStickOnPosDelay(){
			tuttorialsScript.disableRCDragTuttorial ();
			yield return new WaitForSeconds(1);
			stickScript.cuttedStickLeft.GetComponent<BoxCollider2D>().enabled = true;
			stickScript.cuttedStickLeft.GetComponent<StickDrag>().setInitValues();
			tuttorialsScript.enableLCDragTuttorial ();
		}

		public void leftStickOnPos(){
			StartCoroutine (leftStickOnPosDelay());
		}

		/// <summary>
		/// The second drag ends the stick task one second after the left piece is placed.
		/// </summary>
		IEnumerator leftStickOnPosDelay(){
			tuttorialsScript.disableLCDragTuttorial ();
			yield return new WaitForSeconds(1);
			onStickTaskComplete.Invoke ();
		}

	}
