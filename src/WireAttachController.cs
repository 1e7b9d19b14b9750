/*
 * Sequences attaching a wire and then soldering it. The wire drag starts after 1 s; once the wire
 * is attached, the soldering tool appears after 1 s and its tutorial 0.5 s later. Finishing the
 * solder hides all tutorials and fires onWireAttachComplete.
 */
using UnityEngine;
using System.Collections;
using MotorWireAttach;

public class WireAttachController : MonoBehaviour {

	public TuttorialsController tuttorialsScript;
	public Attach1ItemController wireAttach;
	public GameObject solderDrag;
	public CustomizeEvent onWireAttachComplete;

	void Start () {
	}
	
	public void startWireAttach () {
		StartCoroutine (startWireAttachDelay ());
	}

	IEnumerator startWireAttachDelay () {
		yield return new WaitForSeconds (1f);
		wireAttach.startDragging ();
	}

	public void wireAttached () {
		StartCoroutine (wireAttachedDelay ());
	}
	
	IEnumerator wireAttachedDelay () {
		yield return new WaitForSeconds (1f);
		solderDrag.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		tuttorialsScript.enableSolderTuttorial ();
	}

	public void solderTaskComplete () {
		tuttorialsScript.disableAllTuttorials ();
		onWireAttachComplete.Invoke ();
	}
}
