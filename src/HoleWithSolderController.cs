/*
 * Starts the soldering task by firing onTaskStart, showing the solder and activating every hole
 * listed on its SolderHoleDrag. solderTaskComplete only fires onTaskComplete.
 */
using UnityEngine;

public class HoleWithSolderController : MonoBehaviour {

	public GameObject solder;
    public CustomizeEvent onTaskStart;
    public CustomizeEvent onTaskComplete;

    void Start() {

    }

    public void startSolderHole() {
		onTaskStart.Invoke();
		solder.SetActive(true);
        for (int i = 0; i < solder.GetComponent<SolderHoleDrag>().holes.Length; i++) {
            solder.GetComponent<SolderHoleDrag>().holes[i].SetActive(true);
        }
    }

    public void solderTaskComplete() {
        onTaskComplete.Invoke();
    }
}
