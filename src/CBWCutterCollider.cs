/*
 * On leaving a line block, the cutter's trigger accepts it only if its cutNo equals cutThisLine.
 * It then plays a sound, advances the expected number and destroys the block. Last, it updates
 * progress and checks for completion. Blocks must be crossed in number order.
 */
using UnityEngine;
using FProgressBar;


public class CBWCutterCollider : MonoBehaviour 
{
	public CutBWCutterController cutBWCutterScript;
	public int cutThisLine;
	private SoundController soundController;


	void Start () 
	{
		soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();
	}



	void OnTriggerEnter2D (Collider2D other)
	{
		
	}


	void OnTriggerExit2D (Collider2D other)
	{
		if (cutBWCutterScript.isBlockInLine (other.gameObject) && other.gameObject.GetComponent<CBWLineCut>().cutNo == cutThisLine) {
			soundController.cutterSound ();
			cutThisLine++;

			Destroy (other.gameObject);
			cutBWCutterScript.setProgressBarValue ();

			cutBWCutterScript.checkAndStartDustbinTasks ();
		}
	}
}
