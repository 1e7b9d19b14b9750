/*
 * Switches the three wire-stage hint objects: each enable method activates one of them, and
 * disableAllTuttorials deactivates all three together.
 */
using UnityEngine;

namespace MotorWireAttach
{
    public class TuttorialsController : MonoBehaviour
    {
        public GameObject redWire;
        public GameObject greenWire;
        public GameObject solder;
        // Use this for initialization
        void Start()
        {

        }
        public void enableRedWireTuttorial()
        {
            redWire.SetActive(true);
        }
        public void enableGreenWireTuttorial()
        {
            greenWire.SetActive(true);
        }
        public void enableSolderTuttorial()
        {
            solder.SetActive(true);
        }

        /// <summary>
        /// Hides every hint, whether or not it was shown.
        /// </summary>
        public void disableAllTuttorials()
        {
            redWire.SetActive(false);
            greenWire.SetActive(false);
            solder.SetActive(false);
        }
    }
}
