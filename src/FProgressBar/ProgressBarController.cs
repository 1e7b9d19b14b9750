/*
 * Shows progress by scaling a fill Transform along x only, so its local x scale is the stored
 * value. Every setter writes x clamped to 0..1 with y and z set to 1, and getValue reads x back.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FProgressBar
{
    public class ProgressBarController : MonoBehaviour
    {
        /// 
        /// Content fill Mask Image
        /// 
        [Tooltip("This is transform is of the content fill, which progresses or triggers functionality as desired according to the value of the progress bar")]
        public Transform fillMask;
        void Start()
        {

        }
        /// 
        /// Reset the Progress Bar's fillMask to zero
        /// 
        public void resetProgressBar()
        {
            fillMask.localScale = new Vector3(0f, 1f, 1f);
        }
        /// 
        /// Sets the value of the fillMask, usually normalized value between 0 and 1
        /// 
        /// normalized value between 0 and 1
        public void setValue(float value)
        {
            // Values are clamped: -0.5 gives 0, 0.4 gives 0.4, and 1.7 gives 1.
            if(value<=0f)
                fillMask.localScale = new Vector3(0f, 1f, 1f);
            else if(value<=1f)
                fillMask.localScale = new Vector3(value, 1f, 1f);
            else
            fillMask.localScale = new Vector3(1f, 1f, 1f);
        }
        /// 
        /// Increase the value by certain amount
        /// 
        /// amount to be increase
        public void increaseValue(float value){
             // Adds to the current x scale, so a negative amount lowers the fill: 0.8 plus 0.5
             // clamps to 1, and 0.2 minus 0.3 clamps to 0.
             if(fillMask.localScale.x+value<=0f)
                fillMask.localScale = new Vector3(0f, 1f, 1f);
            else if(fillMask.localScale.x+value<=1f)
                fillMask.localScale = new Vector3(fillMask.localScale.x + value, 1f, 1f);
            else
            fillMask.localScale = new Vector3(1f, 1f, 1f);
        }
        /// <summary>
        /// Returns the raw x scale, which stays within 0..1 only while nothing else rescales
        /// fillMask.
        /// </summary>
        public float getValue(){
            return fillMask.localScale.x;
        }
    }
}
