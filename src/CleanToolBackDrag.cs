/*
 * Lets the player drag a cleaning tool over a set of dirt sprites and tracks overall progress.
 * Pressing plays the pick sound and shows the progress bar, the arrows of active dirts and the
 * tool's collider, hiding its button. Releasing hides these again and tweens the tool back to its
 * resting point. CleanToolBackCollide calls setProgressBarValue and checkAndEnableTic during
 * cleaning. Once every dirt is nearly opaque, the tool locks, shows the tic, slides off screen and
 * fires onToolTaskComplete.
 */
using UnityEngine;
using System.Collections;
using FProgressBar;

public class CleanToolBackDrag : MonoBehaviour {

	[HideInInspector]
	public Vector3 initPos;
	[HideInInspector]
	public Vector3 initPosFrom;
	[HideInInspector]
	public bool canDrag = true;
	public GameObject toolCollider;
	public GameObject toolButton;
	public GameObject tic;
	public GameObject[] dirts;
	public GameObject[] dirtArrows;
	public GameObject progressBar;
	public ParticleSystem particalStars;
	public bool destroyAfterComplete;
	public CustomizeEvent onToolTaskComplete;

	private ProgressBarController progressBarScript;
	private SoundController soundController;

	void Start () {
		soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();

		progressBarScript = progressBar.GetComponent<ProgressBarController> ();

		StartCoroutine (setInitPos ());
	}

	/// <summary>
	/// Reads the tween's endpoints after a 0.01 s wait: to becomes the resting point used on
	/// mouse-up, and from becomes the off-screen target used by disappearFromScreen.
	/// </summary>
	IEnumerator setInitPos () {
		yield return new WaitForSeconds (0.01f);
		initPos = gameObject.GetComponent<TweenPosition> ().to;
		initPosFrom = gameObject.GetComponent<TweenPosition> ().from;
	}

	public void disappearFromScreen () {
		TweenPosition.Begin (gameObject, 0.5f, initPosFrom);
	}

	/// <summary>
	/// Follows the pointer in world space but keeps the tool's own z.
	/// </summary>
	void OnMouseDrag () {
		if (canDrag) {
			Vector3 tmpMousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			this.transform.position = new Vector3(tmpMousePosition.x, tmpMousePosition.y, this.transform.position.z);
		}
	}

	void OnMouseUp () {
		progressBar.SetActive(false);
		mouseUpFunctionalities ();
		toolCollider.GetComponent<CleanToolBackCollide> ().onTriggerExitFunctionality ();
	}

	public void mouseUpFunctionalities () {
		// dirtArrows is indexed up to dirts.Length, so it needs at least as many entries as dirts.
		for (int i = 0; i < dirts.Length; i++) {
			dirtArrows [i].SetActive (false);
		}
		// After completion canDrag is false, so the tool is not sent back to rest and the
		// off-screen tween is left to run.
		if (canDrag) {
			TweenPosition.Begin (gameObject, 0.1f, initPos);
		}
		showTool (false);
	}

	void OnMouseDown () {
		soundController.itemPickSound ();
		progressBar.SetActive(true);
		setProgressBarValue ();
		for (int i = 0; i < dirts.Length; i++) {
			if (dirts [i].activeSelf == true) {
				dirtArrows [i].SetActive (true);
			}
		}
		showTool (true);
	}

	/// <summary>
	/// Progress is the mean dust across all dirts; for example, dust values of 1, 0.5 and 0 give
	/// 1.5 / 3 = 0.5.
	/// </summary>
	public void setProgressBarValue () {
		float total = 0f;
		for (int i = 0; i < dirts.Length; i++) {
			total += dirts [i].GetComponent<CleaningDirtInfo> ().dust ;
		}
		progressBarScript.setValue(total / dirts.Length);
	}

	public void showTool (bool stat) {
		toolButton.SetActive (!stat);
		toolCollider.SetActive (stat);
	}

	public void checkAndEnableTic () {
		bool isDirtFull = true;
		for (int i = 0; i < dirts.Length; i++) {
			// A single dirt at alpha 0.95 or below keeps the task open; an empty dirts array
			// counts as complete.
			if (dirts [i].GetComponent<SpriteRenderer> ().color.a <= 0.95f) {
				isDirtFull = false;
			}
		}

		if (isDirtFull) {
			soundController.oneTaskCompleteSound ();
			tic.SetActive (true);
			// Disabling the collider and canDrag stops further pointer events and dragging on the
			// finished tool.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			canDrag = false;
			mouseUpFunctionalities ();
			StartCoroutine (checkAndEnableTicDelay ());
			toolCollider.GetComponent<CleanToolBackCollide> ().onTriggerExitFunctionality ();
			onToolTaskComplete.Invoke ();
		}
	}

	IEnumerator checkAndEnableTicDelay () {
		disappearFromScreen ();
		progressBar.SetActive(false);
		yield return new WaitForSeconds (0.5f);
		// The progress bar and the tool are destroyed only when destroyAfterComplete is set, and
		// only after the 0.5 s slide-off tween.
		if (destroyAfterComplete) {
			Destroy (progressBar);
			Destroy (this.gameObject);
		}
	}
}
