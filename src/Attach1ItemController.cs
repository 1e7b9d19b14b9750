/*
 * Runs one drag-to-attach step. startDragging fires onStart, shows the drag item and clears
 * completeStatus, then fires showTuttorial once half of the item's TweenPosition duration has
 * passed, or at once if it has none. dragTaskComplete sets completeStatus and fires onComplete.
 */
using UnityEngine;
using System.Collections;
using FDragAndDrop;

public class Attach1ItemController : MonoBehaviour {

	public GameObject dragItem;
	[HideInInspector]
	public bool completeStatus;
	public CustomizeEvent onStart;
	public CustomizeEvent showTuttorial;
	public CustomizeEvent onComplete;

	void Start () {
	}

	public void startDragging () {
		onStart.Invoke();
		dragItem.SetActive (true);
		completeStatus = false;
		StartCoroutine (startDraggingDelay ());
	}

	IEnumerator startDraggingDelay () {
		if (dragItem.GetComponent<TweenPosition> () != null) {
			yield return new WaitForSeconds (dragItem.GetComponent<TweenPosition> ().duration / 2);
		}
		showTuttorial.Invoke ();
	}

	public void dragTaskComplete () {
		completeStatus = true;
		onComplete.Invoke ();
	}

}
