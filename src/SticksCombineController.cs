/*
 * Runs the stick-combining step. startSticksCutting shows every stick along with the landscape
 * drag tutorial, and check3SticksPlaced brings in the glue gun once the placed sticks are done.
 * glueApplied plays a ten-second glue pass and hands over to SpreadGluController.
 * spreadGlueComplete unlocks the last stick, and placing it starts a fifteen-second clock before
 * onSticksCombined.
 */
using DarkTonic.MasterAudio;
using StickCut4Box;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SticksCombineController : MonoBehaviour
{
    public TuttorialsController tuttorialsScript;
    public SpreadGluController spreadGlueScript;
    public GameObject clock, glueGun, glueMask;
    public GameObject[] sticks;
    SoundController soundController;
    public CustomizeEvent onSticksCombined;

    // Start is called before the first frame update
    void Start()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
    }

    public void startSticksCutting()
    {
        tuttorialsScript.enableLandscapeSDragTuttorial();
        for (int i = 0; i < sticks.Length; i++)
        {
            sticks[i].SetActive(true);
        }
    }

    public void check3SticksPlaced()
    {
        StartCoroutine(check3SticksPlacedDelay());
    }

    IEnumerator check3SticksPlacedDelay()
    {
        yield return new WaitForSeconds(0.1f);
        bool chk = true;
        // Checks every stick except the last; a stick counts as placed once it no longer has a
        // BoxCollider2D.
        for (int i = 0; i < (sticks.Length - 1); i++)
        {
            if (sticks[i].GetComponent<BoxCollider2D>() != null)
            {
                chk = false;
            }
        }
        if (chk)
        {
            tuttorialsScript.disableLandscapeSDragTuttorial();
            yield return new WaitForSeconds(1);
            glueGun.SetActive(true);
            tuttorialsScript.enableGlueGunDragTuttorial();
        }
    }

    public void glueApplied()
    {
        StartCoroutine(glueAppliedDelay());
    }

    IEnumerator glueAppliedDelay()
    {
        soundController.glueApplySound();
        glueGun.GetComponent<GunDrag>().gunDrop.SetActive(true);
        // Moves the gun to a fixed position over the same ten seconds the code waits, while the
        // mask's scale tween runs.
        TweenPosition.Begin(glueGun, 10, new Vector3(1.19f, 3.98f, -1));
        glueMask.GetComponent<TweenScale>().enabled = true;
        yield return new WaitForSeconds(10);
        soundController.pauseLoopEffectSound();
        glueGun.GetComponent<GunDrag>().gunDrop.SetActive(false);
        // The gun returns to its rest pose, then slides out to its entry start point before being
        // destroyed.
        TweenPosition.Begin(glueGun, 0.5f, glueGun.GetComponent<GunDrag>().initPos);
        yield return new WaitForSeconds(0.5f);
        TweenPosition.Begin(glueGun, 0.5f, glueGun.GetComponent<GunDrag>().twFrom);
        spreadGlueScript.startSpreading();
        yield return new WaitForSeconds(0.5f);
        Destroy(glueGun);
    }

    public void glueGunOnPos()
    {
        tuttorialsScript.disableGlueGunDragTuttorial();
        glueGun.GetComponent<GunDrag>().canDragItem = false;
    }

    public void spreadGlueComplete()
    {
        tuttorialsScript.enablePortraitSDragTuttorial();
        // The last stick's collider is enabled only here, after spreading is complete.
        sticks[sticks.Length - 1].GetComponent<BoxCollider2D>().enabled = true;
    }

    public void stick4OnPos()
    {
        StartCoroutine(stick4OnPosDelay());
    }

    IEnumerator stick4OnPosDelay()
    {
        tuttorialsScript.disablePortraitSDragTuttorial();
        yield return new WaitForSeconds(0.5f);
        clock.SetActive(true);
        yield return new WaitForSeconds(15);
        onSticksCombined.Invoke();
    }

}
