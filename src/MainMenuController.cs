/*
 * Starts the menu's background sound and analytics on load, and on play logs the click, shows an
 * interstitial ad, pauses looping effects and loads the Gameplay scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuController : MonoBehaviour {

	private SoundController soundController;

	// Use this for initialization
	void Start () {
		// Needs an object tagged Sounds that holds a SoundController, or Start throws and every
		// button handler here fails.
		soundController = GameObject.FindGameObjectWithTag ("Sounds").GetComponent<SoundController> ();
		soundController.setBGVolume (0.5f);
		soundController.heliFlyingSound ();
		GVAnalyticsManager.instance.LogEvent ("MainMenu-Scene-Load");
	}

	public void playBtnClick()
	{
		GVAnalyticsManager.instance.LogEvent ("Play-Btn-Click");
		GVAdsManager.instance.ShowInterstitial ();
		soundController.pauseLoopEffectSound ();
		soundController.playBtnSound ();
		SceneManager.LoadScene ("Gameplay");
	}

	public void normalBtnSound()
	{
		soundController.normalBtnSound ();
	}
}
