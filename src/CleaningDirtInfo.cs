/*
 * Per-spot data read by the cleaning tool: the spot's arrow, a type matched against the tool's
 * own, an index, and a dust level that cleaning raises to 1.
 */
using UnityEngine;

public class CleaningDirtInfo : MonoBehaviour {

	public GameObject arrow;
	public int dirtType = -1;
	public int dirtIndex = -1;
	public float dust = 1f;

	void Start () {
	}

}
