/*
 * Runs a four-cut sequence on a combined-stick object, stepping
 * `combinedSticksScript.currentCuttingNo` from 0 to 3. `Start` activates the cutter and, half a
 * second later, shows the first guide line and its tutorial. `onCutterOnPos` hides every box-cut
 * tutorial. `onCutted` sends the current piece to its dustbin. `onDustbinTaskComplete` advances
 * the index and points the same cutter at the next line's objects. After the step at index 3, the
 * cutter tweens off screen, is destroyed, and `onCuttingComplete` is raised.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

	public class CutCombinedSticksController : MonoBehaviour {

		public StickCut4Box.CombinedSticksController combinedSticksScript;
		
		public StickCut4Box.TuttorialsController tuttorialsScript;
		public GameObject cutter;
		public CustomizeEvent onCuttingComplete;

		/// <summary>
		/// Cached in `Start` and used only for `disappearFromScreen`; per-step retargeting fetches
		/// the `CutterDrag` component again.
		/// </summary>
		private CutterDrag cutterScript;
		private SoundController soundController;

		void Start () {
			soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController>();
			cutterScript = cutter.GetComponent<CutterDrag>();
			startCutting ();
		}


		public void startCutting(){
			cutter.SetActive (true);
			StartCoroutine (startCuttingDelay());
		}

		/// <summary>
		/// The index is read after the half-second wait, so the line shown is whichever step is
		/// current at that moment.
		/// </summary>
		IEnumerator startCuttingDelay(){
			yield return new WaitForSeconds (0.5f);
			tuttorialsScript.enableBoxRUCutTuttorial ();
			combinedSticksScript.lines [combinedSticksScript.currentCuttingNo].SetActive (true);
		}

		public void onCutterOnPos(){
			tuttorialsScript.disableBoxRUCutTuttorial ();
			tuttorialsScript.disableBoxLUCutTuttorial ();
			tuttorialsScript.disableBoxRDCutTuttorial ();
			tuttorialsScript.disableBoxLDCutTuttorial ();

		}

		public void onCutted(){
			soundController.oneTaskCompleteSound ();
			// Only indices 0 to 3 animate a piece; any higher value plays the sound but skips the
			// rest.
			if(	combinedSticksScript.currentCuttingNo<4){
				StartCoroutine (onCuttedDelay ());
			}
		}

		IEnumerator onCuttedDelay(){
			combinedSticksScript.pieces[combinedSticksScript.currentCuttingNo].GetComponent<TweenRotation>().enabled = true;
			combinedSticksScript.pieces[combinedSticksScript.currentCuttingNo].GetComponent<TweenPosition>().enabled = true;
			// Waits exactly the position tween's duration so rotation stops as the piece lands,
			// then pauses 0.5 s before starting that piece's dustbin.
			yield return new WaitForSeconds (combinedSticksScript.pieces[combinedSticksScript.currentCuttingNo].GetComponent<TweenPosition>().duration);
			combinedSticksScript.pieces[combinedSticksScript.currentCuttingNo].GetComponent<TweenRotation>().enabled = false;
			yield return new WaitForSeconds (0.5f);
			combinedSticksScript.dustbines [combinedSticksScript.currentCuttingNo].startDustbinTasks ();
		}

		public void onDustbinTaskComplete(){
			if(	combinedSticksScript.currentCuttingNo<4){
				StartCoroutine (onDustbinTaskCompleteDelay ());
			}
		}

		IEnumerator onDustbinTaskCompleteDelay(){
			if(	combinedSticksScript.currentCuttingNo<3){
				combinedSticksScript.currentCuttingNo++;
				yield return new WaitForSeconds (1);
				combinedSticksScript.lines [combinedSticksScript.currentCuttingNo].SetActive (true);
				CutterDrag tmpCutterDrag = cutter.GetComponent<CutterDrag>();
				// `resetCutterPos` clears the completed and seated flags so the cutter accepts a
				// new drag; its target, top point, hand and line mask are then swapped to the new
				// index's entries.
				tmpCutterDrag.resetCutterPos ();
				tmpCutterDrag.targetPosObj = combinedSticksScript.cutterPoses [combinedSticksScript.currentCuttingNo];
				tmpCutterDrag.cutterPosTop = combinedSticksScript.cutterPosesTop [combinedSticksScript.currentCuttingNo];
				tmpCutterDrag.hand = combinedSticksScript.handCutter [combinedSticksScript.currentCuttingNo];
				tmpCutterDrag.lineMask = combinedSticksScript.lines [combinedSticksScript.currentCuttingNo];

				// No case for 0 is needed, since the index has already been incremented here; the
				// first step's tutorial comes from `startCuttingDelay`.
				switch(combinedSticksScript.currentCuttingNo){
					case 1:
						tuttorialsScript.enableBoxLUCutTuttorial();
					break;
					case 2:
						tuttorialsScript.enableBoxRDCutTuttorial();
					break;
					case 3:
						tuttorialsScript.enableBoxLDCutTuttorial();
					break;
				}
			}else{
				// `disappearFromScreen` tweens for 0.5 s, so the 1 s wait lets it finish before
				// the cutter is destroyed.
				cutterScript.disappearFromScreen();
				yield return new WaitForSeconds(1);
				Destroy (cutter);
				onCuttingComplete.Invoke ();
			}
		}

	}
