/*
 * Sequences the stick-cutting scene: the first stick is cut, then the second, and then a screen
 * transition leads into the stick-combining step. After combining, the combined sticks are shown,
 * and sceneComplete loads the motor-attach scene. Each step starts from a public callback that
 * destroys the finished step's object before activating the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StickCut4BoxController : MonoBehaviour
{
    public GameplayController gameplayScript;
    
    public GameObject screenChangeAnim;
    public GameObject cutFullStick1, cutFullStick2, cuttedSticks,
        stick1, stick2, sticksCombine, cutCombinedSticks;
    [Header("For Testing")]
    public bool skipCutting;
    public bool skipCombining;
    CutFullStickController cutFullStick1Script, cutFullStick2Script;
    SticksCombineController sticksCombineScript;

    // Start is called before the first frame update
    void Start()
    {
        cutFullStick1Script = cutFullStick1.GetComponent<CutFullStickController>();
        cutFullStick2Script = cutFullStick2.GetComponent<CutFullStickController>();
        sticksCombineScript = sticksCombine.GetComponent<SticksCombineController>();
    }

    public void startStickCutting()
    {
        if (!skipCutting)
        {
            StartCoroutine(startStickCuttingDelay());
        }
        else
        {
            if (!skipCombining)
            {
                sticksCombineScript.startSticksCutting();
            }
            else
            {
                sticksCombineComplete();
            }
        }
        
    }

    IEnumerator startStickCuttingDelay()
    {
        yield return new WaitForSeconds(1);
        cutFullStick1Script.startCutting();
    }

    public void stick1Cutted()
    {
        Destroy(cutFullStick1);
        stick1.SetActive(true);
        // The second stick is started only from here, after the first is cut.
        cutFullStick2Script.startCutting();
    }

    public void stick2Cutted()
    {
        Destroy(cutFullStick2);
        stick2.SetActive(true);
        StartCoroutine(stick2CuttedDelay());
    }

    IEnumerator stick2CuttedDelay()
    {
        yield return new WaitForSeconds(1);
        screenChangeAnim.SetActive(true);
        // The transition gets 0.25 s to cover the screen before the cut sticks are removed.
        yield return new WaitForSeconds(0.25f);
        Destroy(cuttedSticks);
        sticksCombineScript.startSticksCutting();
    }

    public void sticksCombineComplete()
    {
        Destroy(sticksCombine);
        cutCombinedSticks.SetActive(true);
    }

    public void sceneComplete()
    {
        gameplayScript.loadMainMotorAttachScene();
    }
}
