/*
 * Holds scene references for stick cutting (dustbin controllers, corner and cut-stick objects,
 * line, cutter-position and hand arrays) plus a cutting counter; it has no behavior.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

namespace StickCut4Box
{
    public class StickController : MonoBehaviour
    {
        public DustbinController dustbinScriptCR;
        public DustbinController dustbinScriptCL;
        public GameObject cornerLeft, cuttedStickLeft, cuttedStickRight, cornerRight;
        public GameObject[] lines, cutterPoses, cutterPosesTop, handCutter;
        public int currentCuttingNo = 0;

        // Start is called before the first frame update
        void Start()
        {

        }
    }
}
