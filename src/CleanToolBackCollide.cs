/*
 * Handles contact between a cleaning tool's collider and dirt spots whose CleaningDirtInfo
 * dirtType matches the tool's own. On entry it records the spot, fires onAnimPlay and starts the
 * burning sound along with a waiting coroutine chosen by type. On exit, or through
 * onTriggerExitFunctionality, it pauses the looping sound and clears canSoundPlay. While the
 * contact lasts it raises the spot's dust and sprite alpha on each trigger-stay call and refreshes
 * the owning CleanToolBackDrag's progress bar, finishing the spot when dust reaches 1.
 */
using UnityEngine;
using System.Collections;

public class CleanToolBackCollide : MonoBehaviour {

	public GameObject toolDrag;
	public GameObject collidedObj;
	/// <summary>
	/// Amounts added on each OnTriggerStay call: this one to dust, the next to the sprite alpha. A
	/// spot starting at dust 0 needs 1 / 0.0025 = 400 stay calls to reach 1.
	/// </summary>
	public float reduceOpacityValue = 0.0025f;
	public float reduceOpacityValueExt = 0.0005f;
	public bool canSoundPlay = true;
	public CustomizeEvent onAnimPlay;
	public CustomizeEvent onAnimPause;

	private CleaningDirtInfo cleaningInfoScript;
	private SoundController soundController;

	void Start () {
		soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();

		cleaningInfoScript = gameObject.GetComponent<CleaningDirtInfo> ();
	}

	void OnTriggerEnter (Collider other) {
		CleaningDirtInfo otherCleaningInfoScript = other.gameObject.GetComponent<CleaningDirtInfo> ();
		if (otherCleaningInfoScript != null) {
			// Only spots with the same dirtType as this tool react; spots of any other type are
			// ignored.
			if (otherCleaningInfoScript.dirtType == cleaningInfoScript.dirtType) {
				canSoundPlay = true;
				collidedObj = other.gameObject;
				onAnimPlay.Invoke ();
				soundController.burningSound ();
				// Types without a case here, anything but 1, 3, 4 and 7, still get the burning
				// sound but no waiting coroutine.
				switch (cleaningInfoScript.dirtType) {
					case 1:
						StartCoroutine (playSound (cleaningInfoScript.dirtType, 7.968f));
						break;
					case 4:
						StartCoroutine (playSound (cleaningInfoScript.dirtType, 1.959f));
						break;
					case 3:
						StartCoroutine (playSound (cleaningInfoScript.dirtType, 1.175f));
						break;
					case 7:
						StartCoroutine (playSound (cleaningInfoScript.dirtType, 11.183f));
						break;
				}
			}
		}
	}

	void OnTriggerExit (Collider other) {
		CleaningDirtInfo otherCleaningInfoScript = other.gameObject.GetComponent<CleaningDirtInfo> ();
		if (otherCleaningInfoScript != null) {
			if (otherCleaningInfoScript.dirtType == cleaningInfoScript.dirtType) {
				soundController.pauseLoopEffectSound ();
				onAnimPause.Invoke ();
				onTriggerExitFunctionality ();
			}
		}
	}

	/// <summary>
	/// Called on trigger exit, and by CleanToolBackDrag on mouse-up and on completion. Clearing
	/// canSoundPlay lets a running playSound loop end the next time it wakes.
	/// </summary>
	public void onTriggerExitFunctionality () {
				canSoundPlay = false;
				soundController.pauseLoopEffectSound ();
	}

	/// <summary>
	/// Each case only waits in steps of duration while canSoundPlay is true, so the coroutine ends
	/// only once that flag is cleared.
	/// </summary>
	IEnumerator playSound (int type, float duration) {
		switch (type) {
			case 1:
				while (canSoundPlay) {
					yield return new WaitForSeconds (duration);
				}
			break;
			case 4:
				while (canSoundPlay) {
					yield return new WaitForSeconds (duration);
				}
			break;
			case 3:
				while (canSoundPlay) {
					yield return new WaitForSeconds (duration);
				}
			break;
			case 7:
				while (canSoundPlay) {
					yield return new WaitForSeconds (duration);
				}
			break;
		}
	}

	void OnTriggerStay (Collider other) {
		CleaningDirtInfo otherCleaningInfoScript = other.gameObject.GetComponent<CleaningDirtInfo> ();
		if (otherCleaningInfoScript != null) {
			if (otherCleaningInfoScript.dirtType == cleaningInfoScript.dirtType) {
				// Dust can pass 1 by up to one step, for example 0.999 + 0.0025 = 1.0015, and the
				// >= check below still catches it.
				otherCleaningInfoScript.dust += reduceOpacityValue;
				Color tmpColor = other.gameObject.GetComponent<SpriteRenderer> ().color;
				other.gameObject.GetComponent<SpriteRenderer> ().color = new Color (tmpColor.r, tmpColor.g, tmpColor.b, tmpColor.a + reduceOpacityValueExt);

				// Finishing a spot forces its alpha to 1 before checkAndEnableTic runs; that check
				// counts a spot as done only when its alpha is above 0.95. Disabling the
				// BoxCollider stops any further trigger calls from this spot.
				if (otherCleaningInfoScript.dust >= 1f) {
					onAnimPause.Invoke ();
					otherCleaningInfoScript.arrow.SetActive (false);
					other.gameObject.GetComponent<SpriteRenderer> ().color = new Color (tmpColor.r, tmpColor.g, tmpColor.b, 1f);
					other.gameObject.GetComponent<BoxCollider> ().enabled = false;
					toolDrag.GetComponent<CleanToolBackDrag> ().checkAndEnableTic ();
					toolDrag.GetComponent<CleanToolBackDrag> ().setProgressBarValue ();

					//particle System
					CleanToolBackDrag tmpCleaningDrag = toolDrag.GetComponent<CleanToolBackDrag> ();
					tmpCleaningDrag.particalStars.transform.position = other.gameObject.transform.position;
					tmpCleaningDrag.particalStars.Play ();
				} else {
					toolDrag.GetComponent<CleanToolBackDrag> ().setProgressBarValue ();
				}
			}
		}
	}
}
