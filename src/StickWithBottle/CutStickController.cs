/*
 * Runs a stick cut. startCutting shows the full stick, then the cutter, then the cut tutorial, one
 * second apart. stickCutted swaps the full stick for two halves, sends the cutter off, raises
 * onTaskComplete and destroys this controller's object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace StickWithBottle
{
    public class CutStickController : MonoBehaviour
    {
        public TuttorialsController tuttorialsScript;
        public GameObject fullStick, stickLeft, stickRight, cutter;
        public CustomizeEvent onTaskComplete;

        // Start is called before the first frame update
        void Start()
        {

        }

        public void startCutting()
        {
            StartCoroutine(startCuttingDelay());
        }

        IEnumerator startCuttingDelay()
        {
            yield return new WaitForSeconds(1);
            fullStick.SetActive(true);
            yield return new WaitForSeconds(1);
            // Turning the Animator off one second after the stick appears leaves the stick where
            // that animation put it.
            fullStick.GetComponent<Animator>().enabled = false;
            cutter.SetActive(true);
            yield return new WaitForSeconds(1);
            tuttorialsScript.enableStickCutTuttorial();
        }

        public void stickCutted()
        {
            StartCoroutine(stickCuttedDelay());
        }

        IEnumerator stickCuttedDelay()
        {
            fullStick.SetActive(false);
            stickLeft.SetActive(true);
            stickRight.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            cutter.GetComponent<CutterDrag>().disappearFromScreen();
            yield return new WaitForSeconds(0.5f);
            // The left half's rotation tween is stopped before the event, 0.7 s after the cut.
            stickLeft.GetComponent<TweenRotation>().enabled = false;
            onTaskComplete.Invoke();
            Destroy(this.gameObject);
        }
    }
}
