/*
 * Runs one screw sub-task. After a one-second delay the screw is dragged into place, then the
 * placement object is replaced by the fixed screw and a screw-driver drag object. When the driver
 * work is done, the task reports completion and removes the driver. MainMotorAttachController
 * holds two instances, one per screw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScrewAttachController : MonoBehaviour
{
    
    public Attach1ItemController screwPlace;
    public MainMotorAttach.TuttorialsController tuttorialsScript;
    public GameObject screw;
    public GameObject screwDriverDrag;
    public CustomizeEvent onTaskComplete;
    // Use this for initialization
    void Start ()
    {

	}
    //started tasks
	public void startScrewTask()
    {
        StartCoroutine(startScrewTaskDelay());
    }
    IEnumerator startScrewTaskDelay()
    {
        yield return new WaitForSeconds(1);
        screwPlace.startDragging();
    }

    //when screw is placed fully
    public void screwPlaceComplete()
    {
        StartCoroutine(screwPlaceCompleteDelay());
    }
    IEnumerator screwPlaceCompleteDelay()
    {
        yield return new WaitForSeconds(1);
        // Destroys the whole object that carries screwPlace, so startScrewTask cannot run again
        // afterwards.
        Destroy(screwPlace.transform.gameObject);
        screw.SetActive(true);
        screwDriverDrag.SetActive(true);
        yield return new WaitForSeconds(1);
        tuttorialsScript.enableScrewDriverTuttorial();
    }

    //all screws placed
    public void screwDriverTaskComplete()
    {
        StartCoroutine(screwDriverTaskCompleteDelay());
    }

    IEnumerator screwDriverTaskCompleteDelay()
    {
        // Hints are hidden at once; the completion event fires one second later.
        tuttorialsScript.disableAllTuttorials();
        yield return new WaitForSeconds(1);
        onTaskComplete.Invoke();
        Destroy(screwDriverDrag);
        
    }
}
