/*
 * Shows the splash scene for one second, then a coroutine started in Start loads the scene named
 * "MainMenu".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(changeScene());
	}
    IEnumerator changeScene() {
        yield return new WaitForSeconds(1.0f);
        SceneManager.LoadScene("MainMenu");
    }    
}
