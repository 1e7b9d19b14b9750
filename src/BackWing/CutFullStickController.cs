/*
 * Cuts a full stick into pieces and has the player place them. startCutting drops the falling
 * stick. stickFalled puts the real stick where it landed and shows the cutter and the first guide
 * line. stickPieceCutted branches on stickScript.currentCuttingNo, which also indexes the stick's
 * parallel arrays of lines, cutter targets, top positions and hands. The dustbin callbacks move
 * that index to the next cut and retarget the cutter. After the last cut the pieces are dragged
 * into place, left first and then right. rightStickOnPos raises onStickTaskComplete.
 */
using System.Collections;
using UnityEngine;
using StickCut4Box;
using BackWing;

namespace BackWing
{
	public class CutFullStickController : MonoBehaviour 
	{
		public TuttorialsController tuttorialsScript;
		public GameObject fallingStick;
		public GameObject stick;
		public GameObject cutter;
		public CustomizeEvent onStickTaskComplete;
		private StickController stickScript;
		private SoundController soundController;



		void Start () 
		{
			// Needs an object tagged "Sounds" that carries a SoundController, or this lookup
			// throws when the scene starts.
			soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();
			stickScript = stick.GetComponent<StickController> ();
		}


		public void startCutting()
		{
			fallingStick.SetActive (true);
		}


		public void stickFalled()
		{
			// The position is copied before activation, so the real stick appears exactly where
			// the falling stick stopped.
			stick.transform.localPosition = fallingStick.GetComponent<FallingStickController> ().stick.transform.localPosition;
			stick.SetActive (true);
			cutter.SetActive (true);
			// Shows only the guide line for the current cut. Later lines are shown by the dustbin
			// callbacks.
			stickScript.lines[stickScript.currentCuttingNo].SetActive (true);

			StartCoroutine (stickFalledDelay ());
		}


		IEnumerator stickFalledDelay()
		{
			yield return new WaitForSeconds (1.5f);

			tuttorialsScript.enableRCStickCutTuttorial ();
		}		


		public void cutterOnPos()
		{
			tuttorialsScript.disableAllTuttorials ();
		}


		public void stickPieceCutted()
		{
			soundController.oneTaskCompleteSound ();

			// The cut order is 0, then 2, then 1; the index is set by the dustbin callbacks. Cut 0
			// drops the right corner and cut 2 the left corner. Cut 1 frees the right stick piece.
			// Any other index only plays the sound.
			if (stickScript.currentCuttingNo == 0)
				StartCoroutine (stickPiece1CuttedDelay ());
			else if (stickScript.currentCuttingNo == 2)
				StartCoroutine (stickPiece2CuttedDelay ());
			else if (stickScript.currentCuttingNo == 1)
				StartCoroutine (stickPiece3CuttedDelay ());
		}


		IEnumerator stickPiece3CuttedDelay()
		{
			tuttorialsScript.disableAllTuttorials ();

			stickScript.cuttedStickRight.GetComponent<TweenRotation> ().enabled = true;
			stickScript.cuttedStickRight.GetComponent<TweenPosition> ().enabled = true;

			// Waits exactly the position tween's duration, so the spin is stopped the moment the
			// piece lands.
			yield return new WaitForSeconds (stickScript.cuttedStickRight.GetComponent<TweenPosition> ().duration);

			stickScript.cuttedStickRight.GetComponent<TweenRotation> ().enabled = false;
			// The cutter plays its exit first. It is destroyed half a second later, once no cuts
			// remain.
			cutter.GetComponent<CutterDrag> ().disappearFromScreen ();

			yield return new WaitForSeconds (0.5f);

			Destroy (cutter);
			yield return new WaitForSeconds (1f);

			// The left piece becomes draggable first. setInitValues records where it lies now as
			// its return position.
			stickScript.cuttedStickLeft.GetComponent<BoxCollider2D> ().enabled = true;
			stickScript.cuttedStickLeft.GetComponent<StickDrag> ().setInitValues ();

			tuttorialsScript.enableLSDragTuttorial ();
		}


		IEnumerator stickPiece2CuttedDelay()
		{
			tuttorialsScript.disableAllTuttorials ();

			stickScript.cornerLeft.GetComponent<TweenRotation> ().enabled = true;
			stickScript.cornerLeft.GetComponent<TweenPosition> ().enabled = true;

			yield return new WaitForSeconds (stickScript.cornerLeft.GetComponent<TweenPosition> ().duration);

			stickScript.cornerLeft.GetComponent<TweenRotation> ().enabled = false;

			yield return new WaitForSeconds (0.5f);

			// After the corner piece settles, the dustbin task for the left corner starts. Its
			// completion arrives through lCDustbinTaskComplete.
			stickScript.dustbinScriptCL.startDustbinTasks ();
		}


		IEnumerator stickPiece1CuttedDelay()
		{
			stickScript.cornerRight.GetComponent<TweenRotation> ().enabled = true;
			stickScript.cornerRight.GetComponent<TweenPosition> ().enabled = true;

			yield return new WaitForSeconds (stickScript.cornerRight.GetComponent<TweenPosition> ().duration);

			stickScript.cornerRight.GetComponent<TweenRotation> ().enabled = false;

			yield return new WaitForSeconds (0.5f);

			stickScript.dustbinScriptCR.startDustbinTasks ();
		}


		public void rCDustbinTaskComplete()
		{
			StartCoroutine (rCDustbinTaskCompleteDelay ());
		}


		IEnumerator rCDustbinTaskCompleteDelay()
		{
			// The index is set before the wait, so every array read below uses 2. For example,
			// lines[2] and cutterPoses[2].
			stickScript.currentCuttingNo = 2;

			yield return new WaitForSeconds (1f);

			stickScript.lines [stickScript.currentCuttingNo].SetActive (true);
			CutterDrag tmpCutterDrag = cutter.GetComponent<CutterDrag> ();
			// The cutter is reset, then given the target, top position, hand hint and line mask of
			// the new cut. All come from the same index so they match.
			tmpCutterDrag.resetCutterPos ();
			tmpCutterDrag.targetPosObj = stickScript.cutterPoses [stickScript.currentCuttingNo];
			tmpCutterDrag.cutterPosTop = stickScript.cutterPosesTop [stickScript.currentCuttingNo];
			tmpCutterDrag.hand = stickScript.handCutter [stickScript.currentCuttingNo];
			tmpCutterDrag.lineMask = stickScript.lines [stickScript.currentCuttingNo];

			tuttorialsScript.enableLCStickCutTuttorial ();
		}


		public void lCDustbinTaskComplete()
		{
			StartCoroutine (lCDustbinTaskCompleteDelay ());
		}


		IEnumerator lCDustbinTaskCompleteDelay()
		{
			// Index 1 is the final cut. It is handled by stickPiece3CuttedDelay.
			stickScript.currentCuttingNo = 1;

			yield return new WaitForSeconds (1f);

			stickScript.lines[stickScript.currentCuttingNo].SetActive (true);
			CutterDrag tmpCutterDrag = cutter.GetComponent<CutterDrag> ();
			tmpCutterDrag.resetCutterPos ();
			tmpCutterDrag.targetPosObj = stickScript.cutterPoses [stickScript.currentCuttingNo];
			tmpCutterDrag.cutterPosTop = stickScript.cutterPosesTop [stickScript.currentCuttingNo];
			tmpCutterDrag.hand = stickScript.handCutter [stickScript.currentCuttingNo];
			tmpCutterDrag.lineMask = stickScript.lines [stickScript.currentCuttingNo];

			tuttorialsScript.enableCStickCutTuttorial ();
		}


		public void rightStickOnPos()
		{
			StartCoroutine (rightStickOnPosDelay ());
		}


		IEnumerator rightStickOnPosDelay()
		{
			tuttorialsScript.disableAllTuttorials ();

			yield return new WaitForSeconds (1f);

			onStickTaskComplete.Invoke ();
		}


		public void leftStickOnPos()
		{
			StartCoroutine (leftStickOnPosDelay ());
		}


		IEnumerator leftStickOnPosDelay()
		{
			tuttorialsScript.disableAllTuttorials ();

			yield return new WaitForSeconds (1f);

			// The right piece becomes draggable only after the left one is placed, which enforces
			// the left-then-right order.
			stickScript.cuttedStickRight.GetComponent<BoxCollider2D> ().enabled = true;
			stickScript.cuttedStickRight.GetComponent<StickDrag> ().setInitValues ();

			tuttorialsScript.enableRSDragTuttorial ();
		}
	}
}
