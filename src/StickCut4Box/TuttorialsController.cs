/*
 * Shows and hides tutorial objects. Each of the fourteen fields has an enable method and a disable
 * method that only call SetActive on it, without checking its current state, so calling enable
 * twice leaves the object active. The methods are public and take no parameters, so other
 * controllers call them directly; SticksCombineController does this for the landscape drag, glue
 * gun drag and portrait drag tutorials.
 */
using UnityEngine;

namespace StickCut4Box
{
    public class TuttorialsController : MonoBehaviour
    {
        /// <summary>
        /// One object per tutorial step. Each must be assigned, because the toggles dereference
        /// these fields without a null check.
        /// </summary>
        public GameObject rCSDustbin, rCSCut, lCSCut, cSCut, rCDrag, lCDrag,
            landscapeSDrag, portraitSDrag, glueGunDrag,
            boxRUCut, boxLUCut, boxRDCut, boxLDCut, boxCutDustbin;

        // Start is called before the first frame update
        void Start()
        {

        }

        public void enableRCSDustbinTuttorial()
        {
            rCSDustbin.SetActive(true);
        }

        public void disableRCSDustbinTuttorial()
        {
            rCSDustbin.SetActive(false);
        }

        public void enableRCSCutTuttorial()
        {
            rCSCut.SetActive(true);
        }

        public void disableRCSCutTuttorial()
        {
            rCSCut.SetActive(false);
        }

        public void enableLCSCutTuttorial()
        {
            lCSCut.SetActive(true);
        }

        public void disableLCSCutTuttorial()
        {
            lCSCut.SetActive(false);
        }

        public void enableCSCutTuttorial()
        {
            cSCut.SetActive(true);
        }

        public void disableCSCutTuttorial()
        {
            cSCut.SetActive(false);
        }

        public void enableRCDragTuttorial()
        {
            rCDrag.SetActive(true);
        }

        public void disableRCDragTuttorial()
        {
            rCDrag.SetActive(false);
        }

        public void enableLCDragTuttorial()
        {
            lCDrag.SetActive(true);
        }

        public void disableLCDragTuttorial()
        {
            lCDrag.SetActive(false);
        }

        /// <summary>
        /// Turned on when the sticks appear, and off once every stick but the last is placed.
        /// </summary>
        public void enableLandscapeSDragTuttorial()
        {
            landscapeSDrag.SetActive(true);
        }

        public void disableLandscapeSDragTuttorial()
        {
            landscapeSDrag.SetActive(false);
        }

        /// <summary>
        /// Turned on after glue spreading finishes, and off when the last stick reaches its place.
        /// </summary>
        public void enablePortraitSDragTuttorial()
        {
            portraitSDrag.SetActive(true);
        }

        public void disablePortraitSDragTuttorial()
        {
            portraitSDrag.SetActive(false);
        }

        /// <summary>
        /// Turned on with the glue gun, and off when the gun snaps onto its target.
        /// </summary>
        public void enableGlueGunDragTuttorial()
        {
            glueGunDrag.SetActive(true);
        }

        public void disableGlueGunDragTuttorial()
        {
            glueGunDrag.SetActive(false);
        }

        public void enableBoxRUCutTuttorial()
        {
            boxRUCut.SetActive(true);
        }

        public void disableBoxRUCutTuttorial()
        {
            boxRUCut.SetActive(false);
        }

        public void enableBoxLUCutTuttorial()
        {
            boxLUCut.SetActive(true);
        }

        public void disableBoxLUCutTuttorial()
        {
            boxLUCut.SetActive(false);
        }

        public void enableBoxRDCutTuttorial()
        {
            boxRDCut.SetActive(true);
        }

        public void disableBoxRDCutTuttorial()
        {
            boxRDCut.SetActive(false);
        }

        public void enableBoxLDCutTuttorial()
        {
            boxLDCut.SetActive(true);
        }

        public void disableBoxLDCutTuttorial()
        {
            boxLDCut.SetActive(false);
        }

        public void enableBoxCutDustbinTuttorial()
        {
            boxCutDustbin.SetActive(true);
        }

        public void disableBoxCutDustbinTuttorial()
        {
            boxCutDustbin.SetActive(false);
        }
    }
}
