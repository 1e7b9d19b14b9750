/*
 * Shows and hides six tutorial hint objects through matched enable and disable methods, each only
 * setting one object's active state. Start is empty, so nothing appears unless other code or a UI
 * event calls these methods.
 */
using UnityEngine;

namespace CutBottle {
	public class TuttorialsController : MonoBehaviour {

		/// <summary>
		/// Each reference must be assigned before its matching method is called, or SetActive fails
		/// on a missing object.
		/// </summary>
		public GameObject capCut;
		public GameObject capDustbin;
        public GameObject bottomCut;
        public GameObject bottomDustbin;
        public GameObject stripCut;
        public GameObject stripDustbin;

		void Start() {

		}

		public void enableCapCutTuttorial() {
			capCut.SetActive(true);
		}
		public void disableCapCutTuttorial() {
			capCut.SetActive(false);
		}

		public void enableCapDustbinTuttorial() {
			capDustbin.SetActive(true);
		}
		public void disableCapDustbinTuttorial() {
			capDustbin.SetActive(false);
		}


		public void enableBottomCutTuttorial() {
			bottomCut.SetActive(true);
		}
		public void disableBottomCutTuttorial() {
			bottomCut.SetActive(false);
		}

		public void enableBottomDustbinTuttorial() {
			bottomDustbin.SetActive(true);
		}
		public void disableBottomDustbinTuttorial() {
			bottomDustbin.SetActive(false);
		}

		public void enableStripCutTuttorial() {
			stripCut.SetActive(true);
		}
		public void disableStripCutTuttorial() {
			stripCut.SetActive(false);
		}

		public void enableStripDustbinTuttorial() {
			stripDustbin.SetActive(true);
		}
		public void disableStripDustbinTuttorial() {
			stripDustbin.SetActive(false);
		}

	}
}
