/*
 * Shows the helicopter, starts dragging the wing 3.5 seconds later, and wingAttached forwards
 * completion to the listeners of onWingAttached.
 */
using System.Collections;
using UnityEngine;

namespace UWingAttach
{
    public class AttachWithHelicopterController : MonoBehaviour
    {
        public Attach1ItemController wingAttachScript;
        public GameObject helicopter;
        public CustomizeEvent onWingAttached;

        void Start()
        {

        }

        public void startWingAttach()
        {
            StartCoroutine(startWingAttachDelay());
        }
        IEnumerator startWingAttachDelay()
        {
            helicopter.SetActive(true);
            yield return new WaitForSeconds(3.5f);
            wingAttachScript.startDragging();
        }
        public void wingAttached()
        {
            onWingAttached.Invoke();
        }
    }
}
