/*
 * Shows both wing pieces and starts the drill hole task. holeComplete forwards completion to
 * onHoleComplete listeners.
 */
using UnityEngine;

namespace BackWing
{
	public class StickHoleController : MonoBehaviour 
	{
		public HoleWithSolderController holeWithDrill;
		public GameObject uWing;
		public GameObject dWing;
		public CustomizeEvent onHoleComplete;


		void Start () 
		{
			
		}


		public void startWingHole ()
		{
			uWing.SetActive (true);
			dWing.SetActive (true);

			holeWithDrill.startSolderHole ();
		}


		public void holeComplete ()
		{
			onHoleComplete.Invoke ();
		}
	}
}
