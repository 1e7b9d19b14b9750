/*
 * Sets the main camera's orthographic size once at start, so that a 1334x750 layout keeps its full
 * width on narrower screens.
 */
using UnityEngine;

public class ScalableCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
		float designedWidth = 1334;
		float designedHeight = 750;
		int pixelPerUnit = 35;
		float designedAspectRatio = designedWidth / designedHeight;
		float currentAspectRatio = (float)Screen.width / Screen.height;

		// At 1334:750 or wider, the size is 750/4/35 ≈ 5.36. On a 4:3 screen, 1.779/1.333 ≈ 1.33,
		// which gives about 7.15.
		if (currentAspectRatio >= designedAspectRatio) {
			Camera.main.orthographicSize = designedHeight / 4f / pixelPerUnit;
		} else {
			float aspectScale = designedAspectRatio / currentAspectRatio;
			Camera.main.orthographicSize = designedHeight / 4f / pixelPerUnit * aspectScale;

		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
