/*
 * Each time it is enabled, waits 0.1 s plus `disableAfter` seconds, raises `onStickFall`, then
 * restores the stick's recorded local position and rotation and deactivates itself, so the next
 * activation starts from the same pose.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

	public class FallingStickController : MonoBehaviour {

		[HideInInspector]
		public Vector3 initPos;
		[HideInInspector]
		public Quaternion initRotation;

		public GameObject stick;
		public CustomizeEvent onStickFall;
		private SoundController soundController;

		public float disableAfter = 3f;

		void Start () {
			soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController>();
			setInitValues ();
		}

		void OnEnable(){
			StartCoroutine (afterStickFall());
		}
		//-------------------------------------
		public void setInitValues(){
			initPos = stick.transform.localPosition;
			initRotation = stick.transform.rotation;
		}

		/// <summary>
		/// `OnEnable` precedes `Start` on first activation, but `Start` records the pose long
		/// before these waits end.
		/// </summary>
		IEnumerator afterStickFall(){
			yield return new WaitForSeconds (0.1f);
			yield return new WaitForSeconds (disableAfter);
			onStickFall.Invoke ();
			yield return new WaitForSeconds (0.01f);
			stick.transform.localPosition = initPos;
			stick.transform.rotation = initRotation;
			gameObject.SetActive (false);
		}

	}
