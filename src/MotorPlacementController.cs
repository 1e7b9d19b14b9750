/*
 * Runs the motor placement sub-task in three calls that must come in order. startMotorPlace shows
 * the appearing motor, motorAppeared swaps it for a draggable motor behind a bottle mask, and
 * motorAttachComplete shows the placed motor 0.3 s later and destroys the drag objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MotorPlacementController : MonoBehaviour
{
    public GameObject motorAppear;
    public GameObject bottleMask;
    public GameObject attachMotor;
    public GameObject motorPlaced;
    public CustomizeEvent onTaskStart;
    public CustomizeEvent onTaskComplete;

    // Use this for initialization
    void Start ()
    {

	}

    //Initializing motor attach tasks
    public void startMotorPlace()
    {
        onTaskStart.Invoke();
        motorAppear.SetActive(true);
    }

    //placing attach1Item on correct position
    public void motorAppeared()
    {
        // motorAppear is destroyed here, so startMotorPlace cannot run again after this call.
        Destroy(motorAppear);
        bottleMask.SetActive(true);
        attachMotor.SetActive(true);
        attachMotor.GetComponent<Attach1ItemController>().startDragging();
    }

    //motor placed complete
    public void motorAttachComplete()
    {
        StartCoroutine(motorAttachCompleteDelay());
    }

    IEnumerator motorAttachCompleteDelay()
    {
       yield return new WaitForSeconds(0.3f);
       onTaskComplete.Invoke();
       motorPlaced.SetActive(true);
       Destroy(bottleMask);
       Destroy(attachMotor);
    }
}
