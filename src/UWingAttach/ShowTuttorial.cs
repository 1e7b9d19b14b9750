/*
 * Exposes two public methods that each fire a configured CustomizeEvent, one for showing the
 * tutorial and one for closing it.
 */
namespace UWingAttach
{
	using UnityEngine;

	public class ShowTuttorial : MonoBehaviour
	{
		public CustomizeEvent showTuttorial;

		public CustomizeEvent closeTuttorial;
		// Use this for initialization
		void Start ()
		{
			
		}

		public void showTuttorials()
		{
			showTuttorial.Invoke ();
		}

		public void closeTuttorials()
		{
			closeTuttorial.Invoke ();
		}
	}
}
