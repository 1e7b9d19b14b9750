/*
 * Parallel arrays indexed by `currentCuttingNo`, which `CutCombinedSticksController` reads and
 * advances from 0 to 3.
 */
using UnityEngine;

namespace StickCut4Box{
	public class CombinedSticksController : MonoBehaviour {

		public DustbinController[] dustbines;
		public GameObject[] pieces;
		public GameObject[] lines;
		public GameObject[] cutterPoses;
		public GameObject[] cutterPosesTop;
		public GameObject[] handCutter;
		public int currentCuttingNo;

		// Use this for initialization
		void Start () {
		
		}
	}
}
