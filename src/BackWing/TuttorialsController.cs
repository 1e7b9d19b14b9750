/*
 * Holds one hint object per step of the back-wing build. Each enable method activates a single
 * hint and leaves the others as they are. Hiding is done only by disableAllTuttorials, which
 * deactivates all fourteen hints at once. A caller switching hints therefore disables first or
 * accepts that two hints show together.
 */
using UnityEngine;

namespace BackWing
{
	public class TuttorialsController : MonoBehaviour 
	{
		public GameObject rCStickCut;
		public GameObject lCStickCut;
		public GameObject cStickCut;
		public GameObject cSDustbin;

		public GameObject rSDrag;
		public GameObject lSDrag;

		public GameObject drillDrag;

		public GameObject uWGlue;
		public GameObject lWGlue;
		public GameObject uWDrag;
		public GameObject lWDrag;

		public GameObject motorGlue;
		public GameObject motorDrag;

		public GameObject wingDrag;


		void Start () 
		{
			
		}


		/// <summary>
		/// Activates only this hint. Any hint already visible stays on until disableAllTuttorials
		/// runs.
		/// </summary>
		public void enableRCStickCutTuttorial()
		{
			rCStickCut.SetActive (true);
		}


		public void enableLCStickCutTuttorial()
		{
			lCStickCut.SetActive (true);
		}


		public void enableCStickCutTuttorial()
		{
			cStickCut.SetActive (true);
		}


		public void enableCSDustbinTuttorial()
		{
			cSDustbin.SetActive (true);
		}


		public void enableRSDragTuttorial()
		{
			rSDrag.SetActive (true);
		}


		public void enableLSDragTuttorial()
		{
			lSDrag.SetActive (true);
		}


		public void enableDrillDragTuttorial()
		{
			drillDrag.SetActive (true);
		}


		public void enableUWGlueTuttorial()
		{
			uWGlue.SetActive (true);
		}


		public void enableLWGlueTuttorial()
		{
			lWGlue.SetActive (true);
		}


		public void enableUWDragTuttorial()
		{
			uWDrag.SetActive (true);
		}


		public void enableLWDragTuttorial()
		{
			lWDrag.SetActive (true);
		}


		public void enableMotorGlueTuttorial()
		{
			motorGlue.SetActive (true);
		}


		public void enableMotorDragTuttorial()
		{
			motorDrag.SetActive (true);
		}


		public void enableWingDragTuttorial()
		{
			wingDrag.SetActive (true);
		}


		/// <summary>
		/// Touches all fourteen fields in order. Each must be assigned, or the call throws at the
		/// missing one and the hints after it stay visible.
		/// </summary>
		public void disableAllTuttorials()
		{
			rCStickCut.SetActive (false);
			lCStickCut.SetActive (false);
			cStickCut.SetActive (false);
			cSDustbin.SetActive (false);

			rSDrag.SetActive (false);
			lSDrag.SetActive (false);

			drillDrag.SetActive (false);

			uWGlue.SetActive (false);
			lWGlue.SetActive (false);
			uWDrag.SetActive (false);
			lWDrag.SetActive (false);

			motorGlue.SetActive (false);
			motorDrag.SetActive (false);

			wingDrag.SetActive (false);
		}
	}
}
