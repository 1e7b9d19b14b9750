/*
 * Runs the bottle-attach sequence as a chain of callbacks and timed coroutines. The bottle
 * appears, the box is dragged in and slid inside, glue is applied to it, and the sticks are
 * dragged on. A 15.5 s clock wait follows, then the bottle is removed and the strip step begins.
 * stripsConnected adds a second clock wait before raising onTaskComplete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace StickWithBottle
{
    public class AttachSWBottleController : MonoBehaviour
    {
        public Attach1ItemController boxAttachScript, sticksAttachScript;
        public BottleStripsConnectConnector bottlesStripScript;
        public GlueApplyOnStickController glueOnBoxScript;
        public GameObject bottle, boxPosInside, clock;
        public CustomizeEvent onTaskComplete;
        [Header("For Testing")]
        public bool skipBoxAttach;

        // Start is called before the first frame update
        void Start()
        {

        }

        public void startAttachingBottle()
        {
            if (!skipBoxAttach)
            {
                StartCoroutine(startAttachingBottleDelay());
            }
            else
            {
                Destroy(bottle);
                bottlesStripScript.startBottleStrip();
                // The stick is placed on its target and its entry TweenPosition is turned off, so
                // it appears already attached instead of sliding in.
                sticksAttachScript.dragItem.transform.localPosition = sticksAttachScript.dragItem.GetComponent<StickDrag>().targetPosObj.transform.localPosition;
                sticksAttachScript.dragItem.GetComponent<TweenPosition>().enabled = false;
                sticksAttachScript.dragItem.SetActive(true);
            }
        }

        IEnumerator startAttachingBottleDelay()
        {
            yield return new WaitForSeconds(1);
            bottle.SetActive(true);
            // The box drag starts 4.5 s after the call: 1 s before the bottle shows, plus 3.5 s
            // after.
            yield return new WaitForSeconds(3.5f);
            boxAttachScript.startDragging();
        }

        public void boxOnPos()
        {
            StartCoroutine(boxOnPosDelay());
        }

        IEnumerator boxOnPosDelay()
        {
            yield return new WaitForSeconds(0.3f);
            // The box slides inside over 0.7 s, and the glue starts 1.5 s later, after the slide
            // has ended.
            TweenPosition.Begin(boxAttachScript.dragItem, 0.7f, boxPosInside.transform.localPosition);
            yield return new WaitForSeconds(1.5f);
            glueOnBoxScript.startGlueTask();
        }

        public void glueAppliedOnBox()
        {
            StartCoroutine(glueAppliedOnBoxDelay());
        }

        IEnumerator glueAppliedOnBoxDelay()
        {
            yield return new WaitForSeconds(1);
            sticksAttachScript.startDragging();
        }

        public void sticksAttachedWBox()
        {
            StartCoroutine(sticksAttachedWBoxDelay());
        }

        IEnumerator sticksAttachedWBoxDelay()
        {
            clock.SetActive(true);
            yield return new WaitForSeconds(15.5f);
            // This destroys this controller's bottle; the strip step activates its own bottle
            // reference.
            Destroy(bottle);
            bottlesStripScript.startBottleStrip();
        }

        public void stripsConnected()
        {
            StartCoroutine(stripsConnectedDelay());
        }

        IEnumerator stripsConnectedDelay()
        {
            clock.SetActive(true);
            yield return new WaitForSeconds(15.5f);
            onTaskComplete.Invoke();
        }
    }
}
