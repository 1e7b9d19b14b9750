/*
 * Holds five hint objects for the motor-attach stage and switches them on one at a time through
 * separate enable methods, while disableAllTuttorials switches every one of them off together.
 * ScrewAttachController calls the screw-driver enable method and the disable-all method.
 */
using UnityEngine;

namespace MainMotorAttach
{
    public class TuttorialsController : MonoBehaviour
    {
        public GameObject solderHole;
        public GameObject motorDrag;
        public GameObject gearDrag;
        public GameObject screwDrag;
        public GameObject screwDriver;

        // Use this for initialization
        void Start()
        {

        }
        public void enableSolderHoleTuttorial()
        {
            solderHole.SetActive(true);
        }
        public void enableMotorDragTuttorial()
        {
            motorDrag.SetActive(true);
        }
        public void enableGearDragTuttorial()
        {
            gearDrag.SetActive(true);
        }
        public void enableScrewDragTuttorial()
        {
            screwDrag.SetActive(true);
        }
        public void enableScrewDriverTuttorial()
        {
            screwDriver.SetActive(true);
        }
        /// <summary>
        /// Deactivates all five whether or not they were shown, so every field must be assigned or
        /// the call throws partway through.
        /// </summary>
        public void disableAllTuttorials()
        {
            solderHole.SetActive(false);
            motorDrag.SetActive(false);
            gearDrag.SetActive(false);
            screwDrag.SetActive(false);
            screwDriver.SetActive(false);
        }
    }
}
