/*
 * Chains the wire stage. The green wire is attached first, the red wire starts one second after
 * greenWireConnected, and the next scene loads one second after redWireConnected. Both completion
 * methods act on every call without checking any state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MotorWireAttachController : MonoBehaviour
{
    public GameplayController gameplayScript;
    public WireAttachController greenWireAttachScript;
    public WireAttachController redWireAttachScript;


    // Use this for initialization
    void Start ()
    {
    }

    //Starting wire attach task
    public void startWireAttach()
    {
        greenWireAttachScript.startWireAttach();
    }

    // when green completed
    public void greenWireConnected()
    {
        StartCoroutine(greenWireConnectedDelay());
    }
    IEnumerator greenWireConnectedDelay()
    {
        yield return new WaitForSeconds(1);
        redWireAttachScript.startWireAttach();
    }

    //when red completed
    public void redWireConnected()
    {
        StartCoroutine(redWireConnectedDelay());
    }
    IEnumerator redWireConnectedDelay()
    {
        yield return new WaitForSeconds(1);
        gameplayScript.loadStickCut4BoxScene();
    }
}
