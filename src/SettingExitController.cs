/*
 * Drives the settings, exit and reset panels and saves the music and sound toggles in PlayerPrefs
 * under "Music" and "Sound", where 1 means on and a missing key reads as on. Start must run before
 * any button handler, because it finds the SoundController on the object tagged "Sounds" and
 * restores the icons and background music from the saved values. Opening settings or exit shows an
 * interstitial before the panel appears.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingExitController : MonoBehaviour
{
    public GameObject settingPanel, exitPanel, resetPanel, musicImg, soundImg;
    public Sprite musicOn, musicOff, soundOn, soundOff;
    /// <summary>
    /// Stays null until Start runs, and the music and sound handlers depend on it.
    /// </summary>
    SoundController soundController;
   
    void Start()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();

       
        if (PlayerPrefs.GetInt("Music", 1) == 0)
        {
            // Only the off sprites are overridden, so the on state shows the Image's own sprite.
            musicImg.GetComponent<Image>().overrideSprite = musicOff;
            soundController.pauseBGSound();
        }
        else
        {
            soundController.playBGMainMenu();
        }
        if (PlayerPrefs.GetInt("Sound", 1) == 0)
        {
            soundImg.GetComponent<Image>().overrideSprite = soundOff;
        }
    }

    public void openSettings()
    {
       
        GVAdsManager.instance.ShowInterstitial();
        settingPanel.SetActive(true);
    }
    public void closeSettings()
    {
        settingPanel.SetActive(false);
    }
    public void musicBtnClick()
    {
        // The saved value drives the toggle, not the icon: 1 switches music off, and any other
        // stored value switches it on.
        if (PlayerPrefs.GetInt("Music", 1) == 1)
        {
            musicImg.GetComponent<Image>().overrideSprite = musicOff;
            soundController.pauseBGSound();
            PlayerPrefs.SetInt("Music", 0);
        }
        else
        {
            musicImg.GetComponent<Image>().overrideSprite = musicOn;
            PlayerPrefs.SetInt("Music", 1);
            soundController.playBGMainMenu();
        }
        soundController.normalBtnSound();
    }
    public void soundBtnClick()
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            soundImg.GetComponent<Image>().overrideSprite = soundOff;
            // This handler only saves the flag and swaps the icon; it makes no audio call.
            PlayerPrefs.SetInt("Sound", 0);
        }
        else
        {
            soundImg.GetComponent<Image>().overrideSprite = soundOn;
            PlayerPrefs.SetInt("Sound", 1);
        }
        soundController.normalBtnSound();
    }
    public void openExit()
    {
      
        GVAdsManager.instance.ShowInterstitial();
        exitPanel.SetActive(true);
    }
    public void exitOk()
    {
        exitPanel.SetActive(false);
        Application.Quit();
    }
    public void exitCancel()
    {
        exitPanel.SetActive(false);
    }

    public void openResetPanel()
    {
        resetPanel.SetActive(true);
    }
    public void resetYes()
    {
        // Writes -1 instead of deleting keys, so the Music and Sound choices survive a reset.
        PlayerPrefs.SetInt("GameState", -1);
        resetPanel.SetActive(false);
    }
    public void resetNo()
    {
        resetPanel.SetActive(false);
    }
}
