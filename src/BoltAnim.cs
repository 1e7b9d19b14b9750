/*
 * Turns the bolt object on in startAnim and off in stopAnim.
 */
using UnityEngine;

public class BoltAnim : MonoBehaviour {

	public GameObject bolt;

	void Start () {
	}

	public void startAnim () {
		bolt.SetActive (true);
	}

	public void stopAnim () {
		bolt.SetActive (false);
	}

}
