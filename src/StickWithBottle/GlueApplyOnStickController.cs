/*
 * Drives one glue application with a GunDrag gun. startGlueTask shows the gun and raises
 * showTuttorial halfway through its entry tween. glueGunOnPos locks dragging, and glueApplied
 * plays the glue line before removing the gun.
 */
using DarkTonic.MasterAudio;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace StickWithBottle
{
    public class GlueApplyOnStickController : MonoBehaviour
    {
        public GameObject glueGun, glueGunPos2, glueMask;
        public CustomizeEvent showTuttorial, onTaskComplete;
        SoundController soundController;

        // Start is called before the first frame update
        void Start()
        {
            soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        }

        public void startGlueTask()
        {
            glueGun.SetActive(true);
            StartCoroutine(startGlueTaskDelay());
        }

        IEnumerator startGlueTaskDelay()
        {
            yield return new WaitForSeconds(glueGun.GetComponent<TweenPosition>().duration/2);
            showTuttorial.Invoke();
        }

        public void glueGunOnPos()
        {
            glueGun.GetComponent<GunDrag>().canDragItem = false;
        }

        public void glueApplied()
        {
            StartCoroutine(glueAppliedDelay());
        }

        IEnumerator glueAppliedDelay()
        {
            glueGun.GetComponent<GunDrag>().gunDrop.SetActive(true);
            glueMask.SetActive(true);
            // The gun moves to glueGunPos2 over the mask's TweenScale duration, so it travels with
            // the growing glue line and arrives as the line finishes.
            TweenPosition.Begin(glueGun, glueMask.GetComponent<TweenScale>().duration, glueGunPos2.transform.localPosition);
            soundController.glueApplySound();
            yield return new WaitForSeconds(glueMask.GetComponent<TweenScale>().duration);
            soundController.pauseLoopEffectSound();
            glueGun.GetComponent<GunDrag>().disappearFromScreen();
            glueGun.GetComponent<GunDrag>().gunDrop.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            // onTaskComplete fires 0.5 s after the gun starts leaving; cleanup waits another
            // second.
            onTaskComplete.Invoke();
            yield return new WaitForSeconds(1f);
            // The target and hand are read through the GunDrag component before the gun itself is
            // destroyed.
            Destroy(glueGun.GetComponent<GunDrag>().targetPosObj);
            Destroy(glueGun.GetComponent<GunDrag>().hand);
            Destroy(glueGun);
            Destroy(glueGunPos2);
        }
    }
}
