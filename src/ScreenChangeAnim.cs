/*
 * Each time it is enabled, starts the ticking sound, stops looped effects after `disableAfter`
 * seconds, and deactivates itself, so it can be replayed by reactivation.
 */
using UnityEngine;
using System.Collections;

public class ScreenChangeAnim : MonoBehaviour {

	private SoundController soundController;
	public float disableAfter = 0.5f;

	void Start () {
		soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController>();
	}

	void OnEnable() {
		StartCoroutine (disableObj());
	}

	IEnumerator disableObj() {
		// On first activation `OnEnable` runs before `Start`; this short wait lets `Start` fill
		// `soundController` first.
		yield return new WaitForSeconds (0.01f);
		soundController.clockTickingSound ();
		yield return new WaitForSeconds (disableAfter);
		soundController.pauseLoopEffectSound ();
		gameObject.SetActive (false);
	}

}
