/*
 * Shows and hides the hint objects for the stick-and-bottle steps. Each enable method turns on
 * exactly one hint object, and disableAllTuttorials turns all thirteen off. Enabling one hint does
 * not hide any other, so a caller that wants only one hint visible has to call
 * disableAllTuttorials first.
 */
using UnityEngine;

namespace StickWithBottle
{
    public class TuttorialsController : MonoBehaviour
    {
        /// <summary>
        /// Each field is a scene object assigned in the Inspector; an unassigned field makes its
        /// enable method, and disableAllTuttorials, throw a NullReferenceException.
        /// </summary>
        public GameObject stickCut, rightStickDrag, leftStickDrag, bottomGlue, fullStickDrag, upperGlue, upperStickDrag, stickBoxDrag, glueBox, sBundleDrag, glueSBundle, rSDrag, lSDrag;
        // Start is called before the first frame update
        void Start()
        {

        }

        public void enableStickCutTuttorial()
        {
            stickCut.SetActive(true);
        }

        public void enableRightStickDragTuttorial()
        {
            rightStickDrag.SetActive(true);
        }

        public void enableLeftStickDragTuttorial()
        {
            leftStickDrag.SetActive(true);
        }

        public void enableBottomGlueTuttorial()
        {
            bottomGlue.SetActive(true);
        }

        public void enableFullStickDragTuttorial()
        {
            fullStickDrag.SetActive(true);
        }

        public void enableUpperGlueTuttorial()
        {
            upperGlue.SetActive(true);
        }

        public void enableUpperStickDragTuttorial()
        {
            upperStickDrag.SetActive(true);
        }

        public void enableStickBoxDragTuttorial()
        {
            stickBoxDrag.SetActive(true);
        }

        public void enableGlueBoxTuttorial()
        {
            glueBox.SetActive(true);
        }

        public void enableSBundleDragTuttorial()
        {
            sBundleDrag.SetActive(true);
        }

        public void enableGlueSBundleTuttorial()
        {
            glueSBundle.SetActive(true);
        }

        public void enableRSDragTuttorial()
        {
            rSDrag.SetActive(true);
        }

        public void enableLSDragTuttorial()
        {
            lSDrag.SetActive(true);
        }

        /// <summary>
        /// Deactivates the hints in declaration order with no null checks, so an unassigned field
        /// stops the method there and every hint after it keeps its current state.
        /// </summary>
        public void disableAllTuttorials()
        {
            stickCut.SetActive(false);
            rightStickDrag.SetActive(false);
            leftStickDrag.SetActive(false);
            bottomGlue.SetActive(false);
            fullStickDrag.SetActive(false);
            upperGlue.SetActive(false);
            upperStickDrag.SetActive(false);
            stickBoxDrag.SetActive(false);
            glueBox.SetActive(false);
            sBundleDrag.SetActive(false);
            glueSBundle.SetActive(false);
            rSDrag.SetActive(false);
            lSDrag.SetActive(false);
        }
    }
}
