/*
 * A draggable cutter for the line-cutting task. Start caches the from and to points of the entry
 * tween. After setInitValuesAfter seconds it records its resting pose and can enable its own
 * collider. Pressing shows the progress bar and turns on the cutting collider. Dragging moves the
 * cutter under the mouse. Releasing hides the bar and snaps the cutter back. Once
 * setBackCutterAfterComplete runs, dragging and snapping back stop for good.
 */
using System.Collections;
using UnityEngine;


public class CBWCutter : MonoBehaviour 
{
	public CutBWCutterController cutBWCutterScript;
	[HideInInspector]
	public Vector3 initPos;
	[HideInInspector]
	public Quaternion initRotation;
	public GameObject cutterCollider;
	public bool enableColliderWithInitValues;
	public CustomizeEvent onMouseDown;
	public CustomizeEvent onMouseUp;
	public float setInitValuesAfter = 2.01f;
	[HideInInspector]
	public bool canDragItem = true;
	private Vector3 fromPos;
	private Vector3 toPos;
	private bool isCompleteTask;
	private SoundController soundController;


	void Start () 
	{
		soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();

		fromPos = gameObject.GetComponent<TweenPosition> ().from;
		toPos = gameObject.GetComponent<TweenPosition> ().to;
		StartCoroutine (setInitValuesDelay ());

		StartCoroutine (playSoundAppear ());
	}


	IEnumerator playSoundAppear()
	{
		// Plays the appear sound halfway through the entry tween. With a 1 s tween that is after
		// 0.5 s.
		yield return new WaitForSeconds (gameObject.GetComponent<TweenPosition> ().duration / 2f);

		soundController.itemAppearSound ();
	}


	IEnumerator setInitValuesDelay()
	{
		yield return new WaitForSeconds (setInitValuesAfter);

		setInitValues ();

		// Only when the flag is set does the cutter become clickable here, after its rest pose is
		// known.
		if (enableColliderWithInitValues) {
			gameObject.GetComponent<BoxCollider2D> ().enabled = true;
		}
	}


	public void setInitValues()
	{
		initPos = gameObject.transform.localPosition;
		initRotation = gameObject.transform.rotation;
	}


	void OnMouseDrag()
	{
		if (!isCompleteTask && canDragItem) {
			// Only x and y of the world point are used. The cutter keeps its own z, so its depth
			// never changes while dragging.
			Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint);

			transform.position = new Vector3 (curPosition.x, curPosition.y, gameObject.transform.position.z);
		}
	}


	void OnMouseDown ()
	{
		if (!isCompleteTask) {
			onMouseDown.Invoke ();

			soundController.itemPickSound ();

			cutBWCutterScript.showProgressBar ();
			cutterCollider.SetActive (true);
			// The cutter's own collider is off while held and comes back on mouse up, leaving the
			// separate cutting collider to touch the line.
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		}
	}


	void OnMouseUp()
	{
		onMouseUp.Invoke ();

		cutBWCutterScript.hideProgressBar ();
		cutterCollider.SetActive (false);
		gameObject.GetComponent<BoxCollider2D> ().enabled = true;

		// After completion, release no longer tweens the cutter to its rest pose.
		if (!isCompleteTask) {
			setBackCutterPos ();
		}
	}


	public void setBackCutterPos()
	{
		// Both tweens take 0.1 s and return to the pose recorded by setInitValues.
		TweenPosition.Begin (gameObject, 0.1f, initPos);
		TweenRotation.Begin (gameObject, 0.1f, initRotation);
	}


	public void setBackCutterAfterComplete(bool hideFromScreen)
	{
		isCompleteTask = true;
		canDragItem = false;

		setBackCutterPos ();

		if (hideFromScreen)
			StartCoroutine (setBackCutterAfterCompleteDelay ());
	}


	IEnumerator setBackCutterAfterCompleteDelay()
	{
		// Waits for the 0.1 s snap back to finish, then slides to the entry tween's starting point
		// over 0.2 s.
		yield return new WaitForSeconds (0.1f);

		TweenPosition.Begin (transform.gameObject, 0.2f, fromPos);
	}
}
