/*
 * Runs one cut along a line made of block children. Start numbers the blocks 0 to n-1 in hierarchy
 * order and counts them. startCuttingTask shows the line, cutter and pieces and resets the
 * progress bar. As the cutter collider removes each block, it calls setProgressBarValue and then
 * checkAndStartDustbinTasks. When no blocks remain, the cutter is locked, the cut piece is
 * animated and the dustbin task starts. taskComplete and dustbinTaskStart only forward to their
 * events.
 */
using System;
using System.Collections;
using UnityEngine;
using FProgressBar;
using BackWing;


public class CutBWCutterController : MonoBehaviour
{
	public DustbinController dustbinScript;
	public GameObject progressBar;
	public GameObject cutter;
	public GameObject cuttedPiece;
	public GameObject otherCuttedPiece;
	public GameObject lines;
	public ParticleSystem particalStars;
	[HideInInspector]
	public int totalLineBlocks;
	public Vector3 cuttedItemAnimPos;
	public CustomizeEvent onStartTask;
	public CustomizeEvent onItemCutted;
	public CustomizeEvent onDustbinStart;
	public CustomizeEvent onTaskComplete;
	private ProgressBarController progressBarScript;
	private SoundController soundController;
	public bool hideCutterAfterComplete = true;


	void Start () 
	{
		soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();
		progressBarScript = progressBar.GetComponent<ProgressBarController> ();

		foreach (Transform tmpBlock in lines.transform)
		{
			// Numbering follows child order, so the hierarchy order of the blocks is the order
			// they must be cut in.
			tmpBlock.GetComponent<CBWLineCut> ().cutNo = totalLineBlocks;
			totalLineBlocks++;
		}
	}


	public void startCuttingTask()
	{
		onStartTask.Invoke ();
		lines.SetActive (true);
		cutter.SetActive (true);

		progressBarScript.resetProgressBar ();

		cuttedPiece.SetActive (true);
		otherCuttedPiece.SetActive (true);
	}


	public void showProgressBar()
	{
		progressBar.SetActive (true);
	}


	public void hideProgressBar()
	{
		progressBar.SetActive (false);
	}


	public bool isBlockInLine(GameObject tmpBlock)
	{
		foreach (Transform tmpLine in lines.transform)
		{
			if (tmpBlock.Equals (tmpLine.gameObject)) {
				return true;
			}
		}

		return false;
	}


	public int remainingLineBlocks()
	{
		int counter = 0;

		foreach (Transform tmpLine in lines.transform)
		{
			counter += 1;
		}

		// Subtracts one because a block destroyed this frame is still a child until the frame
		// ends. This matches the count only when called in the same frame as that Destroy.
		return counter - 1;
	}


	public void setProgressBarValue()
	{
		// With 5 blocks, after the first cut 5 children remain. That gives 4 remaining, so the bar
		// is set to 1 - 4/5 = 0.2. After the fifth cut it gives 0 remaining, so the bar reads 1.
		progressBarScript.setValue (1f - remainingLineBlocks () / (float)totalLineBlocks);
	}


	public void checkAndStartDustbinTasks()
	{
		if (remainingLineBlocks() <= 0) {
			if (particalStars != null) {
				particalStars.transform.localPosition = lines.transform.localPosition;
				particalStars.Play ();
			}
			// Locks the cutter and returns it. It leaves the screen only if
			// hideCutterAfterComplete is set.
			cutter.GetComponent<CBWCutter> ().setBackCutterAfterComplete (hideCutterAfterComplete);
			StartCoroutine (checkAndStartDustbinTasksDelay ());

			soundController.oneTaskCompleteSound ();
			onItemCutted.Invoke ();
		}
	}


	IEnumerator checkAndStartDustbinTasksDelay()
	{
		cuttedPiece.GetComponent<TweenRotation> ().enabled = true;
		TweenPosition.Begin (cuttedPiece, 0.5f, cuttedItemAnimPos);

		yield return new WaitForSeconds (0.5f);

		cuttedPiece.GetComponent<TweenRotation> ().enabled = false;
		// The spin is stopped and the rotation reset, so the piece enters the dustbin step
		// upright.
		cuttedPiece.transform.localRotation = Quaternion.Euler (new Vector3(0,0,0));

		yield return new WaitForSeconds (0.5f);

		dustbinScript.startDustbinTasks ();
	}


	public void taskComplete()
	{
		soundController.oneTaskCompleteSound ();
		onTaskComplete.Invoke ();
	}


	public void dustbinTaskStart()
	{
		onDustbinStart.Invoke ();
	}
}
