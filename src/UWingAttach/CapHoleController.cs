/*
 * Runs the cap-hole step: show the cap, play the appear sound, start the soldering, then after
 * holeComplete remove the cap, start the cap drag, and report completion through
 * onCapHoleComplete.
 */
using System.Collections;
using UnityEngine;

namespace UWingAttach
{
    public class CapHoleController : MonoBehaviour
    {
        public HoleWithSolderController holeWithSolderScript;
        public Attach1ItemController capDragScript;
        public GameObject cap;
        public CustomizeEvent onCapHoleComplete;

        private SoundController soundController;

        void Start()
        {
            // Needs an object tagged "Sounds" carrying a SoundController; without it this line
            // throws.
            soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        }

        public void startCapHole()
        {
            StartCoroutine(startCapHoleDelay());
        }

        IEnumerator startCapHoleDelay()
        {
            cap.SetActive(true);
            // The sound plays 1.5 s after the cap appears, and soldering starts 1.5 s after that.
            yield return new WaitForSeconds(1.5f);
            soundController.itemAppearSound();
            yield return new WaitForSeconds(1.5f);
            holeWithSolderScript.startSolderHole();
        }

        public void holeComplete()
        {
            StartCoroutine(holeCompleteDelay());
        }

        IEnumerator holeCompleteDelay()
        {
            yield return new WaitForSeconds(1);
            Destroy(cap);
            capDragScript.startDragging();
        }
        public void capDragComplete()
        {
            onCapHoleComplete.Invoke();
        }

    }
}
