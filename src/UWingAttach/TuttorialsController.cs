/*
 * Holds twelve hint objects, one per crafting step, and switches each on through its own public
 * method, while one further method switches them all off together. Each enable method activates
 * only its own object and leaves the others as they are, so earlier hints stay visible until
 * disableAllTuttorials runs.
 */
namespace UWingAttach
{
	using UnityEngine;

	public class TuttorialsController : MonoBehaviour {

		/// <summary>
		/// Every one of these fields must be assigned in the Inspector, because an empty one makes
		/// its enable method and disableAllTuttorials throw.
		/// </summary>
		public GameObject capHole;
		public GameObject capDrag;
		public GameObject rCSCut;
		public GameObject lCSCut;
		public GameObject sCDustbin;
		public GameObject s1Drag;
		public GameObject s2Drag;
		public GameObject capDragBack;
		public GameObject s1DragBack;
		public GameObject s2DragBack;
		public GameObject capGlue;
		public GameObject uWingDrag;
		// Use this for initialization
		void Start () {
		}

		public void enableCapHoleTuttorial()
		{
			capHole.SetActive (true);
		}

		public void enableCapDragTuttorial()
		{
			capDrag.SetActive (true);
		}

		public void enableRCSCutTuttorial()
		{
			rCSCut.SetActive (true);
		}

		public void enableLCSCutTuttorial()
		{
			lCSCut.SetActive (true);
		}

		public void enableSCDustbinTuttorial()
		{
			sCDustbin.SetActive (true);
		}

		public void enableS1DragTuttorial()
		{
			s1Drag.SetActive (true);
		}

		public void enableS2DragTuttorial()
		{
			s2Drag.SetActive (true);
		}

		public void enableCapDragBackTuttorial()
		{
			capDragBack.SetActive (true);
		}
      
		public void enableS1DragBackTuttorial()
		{
			s1DragBack.SetActive (true);
		}

		public void enableS2DragBackTuttorial()
		{
			s2DragBack.SetActive (true);
		}

		public void enableCapGlueTuttorial()
		{
			capGlue.SetActive (true);
		}

		public void enableUWingDragTuttorial()
		{
			uWingDrag.SetActive (true);
		}

		/// <summary>
		/// Turns off all twelve hints in one call, including ones never shown, since
		/// SetActive(false) on an inactive object changes nothing.
		/// </summary>
		public void disableAllTuttorials()
		{
			capHole.SetActive (false);
			capDrag.SetActive (false);
			rCSCut.SetActive (false);
			lCSCut.SetActive (false);
			sCDustbin.SetActive (false);
			s1Drag.SetActive (false);
			s2Drag.SetActive (false);
			capDragBack.SetActive (false);
			s1DragBack.SetActive (false);
			s2DragBack.SetActive (false);
			capGlue.SetActive (false);
			uWingDrag.SetActive (false);
		}
	}
}
