/*
 * Holds one hole's settings and objects for SolderHoleDrag, with status marking the hole as
 * finished, and removes its helper objects on request.
 */
using UnityEngine;

public class SolderHoleInfo : MonoBehaviour {

    public GameObject hole;
    public GameObject holePos;
    public GameObject solderPos;
    public GameObject solderIHPos;
    public GameObject pointer;
    public int noOfScalingIterations = 10;
    public float increaseRate;
    public float increaseProg;
    public float solderMoveSpeed = 0.001f;
    public bool status = false;

    // Use this for initialization
    void Start ()
    {
        //preparing values
        increaseRate = holePos.transform.localScale.x / noOfScalingIterations;
        // Example: a holePos x scale of 2 with 10 iterations gives increaseRate 0.2 and
        // increaseProg 0.1, so ten steps add 2 to the hole's scale and 1 to the progress bar.
        increaseProg = 1f / noOfScalingIterations;
    }
	
    public void destroyUnecessoryObjs()
    {
        Destroy(holePos);
        Destroy(solderPos);
        Destroy(solderIHPos);
        Destroy(pointer);
    }
}
