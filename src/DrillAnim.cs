/*
 * Spins the drill by enabling its rotation tween. It does so only when a SolderHoleDrag is present
 * and reports isReadyToHole. stopAnim disables the tween, and a missing tween makes either call do
 * nothing.
 */
using UnityEngine;
using FProgressBar;
using BackWing;
using StickCut4Box;


public class DrillAnim : MonoBehaviour 
{
	void Start () 
	{
		
	}


	public void startAnim()
	{
		if (gameObject.GetComponent<SolderHoleDrag> () != null) {
			if (gameObject.GetComponent<SolderHoleDrag> ().isReadyToHole) {
				if (gameObject.GetComponent<TweenRotation> () != null) {
					gameObject.GetComponent<TweenRotation> ().enabled = true;
				}
			}
		}
	}


	public void stopAnim()
	{
		if (gameObject.GetComponent<TweenRotation> () != null) {
			gameObject.GetComponent<TweenRotation> ().enabled = false;
		}
	}
}
