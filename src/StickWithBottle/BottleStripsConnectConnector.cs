/*
 * Runs the strip step. startBottleStrip shows the bottle and starts the glue one second later, and
 * finishing the glue starts the right strip drag. One second after the right strip lands, the left
 * strip drag begins, and the left strip landing raises onStripsConnected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace StickWithBottle
{
    public class BottleStripsConnectConnector : MonoBehaviour
    {
        public GlueApplyOnStickController glueOnStripScript;
        public Attach1ItemController rightStripScript, leftStripScript;
        public GameObject bottle;
        public CustomizeEvent onStripsConnected;

        // Start is called before the first frame update
        void Start()
        {

        }

        public void startBottleStrip()
        {
            bottle.SetActive(true);
            StartCoroutine(startBottleStripDelay());
        }

        IEnumerator startBottleStripDelay()
        {
            yield return new WaitForSeconds(1);
            glueOnStripScript.startGlueTask();
        }

        public void glueApplied()
        {
            StartCoroutine(glueAppliedDelay());
        }

        IEnumerator glueAppliedDelay()
        {
            yield return new WaitForSeconds(1);
            // The left strip is not started here; it waits for rightStripOnPos, so the strips are
            // placed one after the other.
            rightStripScript.startDragging();
        }

        public void rightStripOnPos()
        {
            StartCoroutine(rightStripOnPosDelay());
        }

        IEnumerator rightStripOnPosDelay()
        {
            yield return new WaitForSeconds(1);
            leftStripScript.startDragging();
        }

        public void leftStripOnPos()
        {
            onStripsConnected.Invoke();
        }
    }
}
