/*
 * Runs a plugin test screen whose buttons forward to the ads manager's singleton. Ad state
 * callbacks show a status label for three seconds. A finished rewarded video adds 100 to a coin
 * total saved in PlayerPrefs and shown in a text field. Handlers are added in OnEnable and removed
 * in OnDisable, so the static events never call into a disabled screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AllPluginsDemo : MonoBehaviour {

    public Text TotalCoins;
    public Text _bannerCallbackTxt;
    public Text _interstitialcallbackTxt;
    public Text _IncentiveCallbackTxt;
    private Coroutine bannerHideCR, interstitialHideCR;
    // Use this for initialization
    void Start ()
    {
        // Reads the saved total, 0 on first run, and adding it to an empty string turns the int
        // into text.
        TotalCoins.text = string.Empty+PlayerPrefs.GetInt("totalcoins",0);
        _bannerCallbackTxt.gameObject.SetActive(false);
        _interstitialcallbackTxt.gameObject.SetActive(false);
        _IncentiveCallbackTxt.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        GVAdsManager.onBannerCallback -= GVAdsManager_onBannerCallback;
        GVAdsManager.onInterstitialCallback -= GVAdsManager_onInterstitialCallback;
    }

    void OnEnable()
    {
        GVAdsManager.onBannerCallback += GVAdsManager_onBannerCallback;
        GVAdsManager.onInterstitialCallback += GVAdsManager_onInterstitialCallback;
    }



    private void GVAdsManager_onBannerCallback(string adState, string adTag)
    {
        _bannerCallbackTxt.gameObject.SetActive(true);
        _bannerCallbackTxt.text = "Banner Ad State " + adState;
        // A new state stops the label's running timer, so it shows for three seconds of its own.
        if (bannerHideCR != null) StopCoroutine(bannerHideCR);
        bannerHideCR = StartCoroutine("hideTxtLabelCR",_bannerCallbackTxt);
    }

    private void GVAdsManager_onInterstitialCallback(string adState, string adTag)
    {
        _interstitialcallbackTxt.gameObject.SetActive(true);
        _interstitialcallbackTxt.text = "Interstitial Ad State " + adState;
        if (interstitialHideCR != null) StopCoroutine(interstitialHideCR);
        interstitialHideCR = StartCoroutine("hideTxtLabelCR",_interstitialcallbackTxt);
    }

    // Update is called once per frame
    void Update ()
    {

    }

    public void ShowBanner()
    {
        GVAdsManager.instance.ShowBanner();
    }

    public void HideBannerAd()
    {
        GVAdsManager.instance.HideBanner();
    }

    public void showInterstitial()
    {
        GVAdsManager.instance.ShowInterstitial();
    }

    public void showRewardedVideo()
    {
        GVAdsManager.instance.ShowRewardedVideo((string network, string callback) =>
        {
            Debug.Log("You got 100 coins reward");
            // With no default a missing key reads as 0, so the first reward stores 100, and a
            // saved 250 becomes 350.
            int coins = PlayerPrefs.GetInt("totalcoins");
            coins += 100;
            PlayerPrefs.SetInt("totalcoins",coins);
            TotalCoins.text = string.Empty+coins;
        });
    }

    public void showMediationTestSuit()
    {
        GVAdsManager.instance.TestSuite();
    }

    public void LogEventButtonclicked()
    {
        GVAnalyticsManager.instance.LogEvent("PlayBtnClicked");
    }


    /// <summary>
    /// Waits three seconds of scaled game time, then hides whichever label it was given.
    /// </summary>
    IEnumerator hideTxtLabelCR(Text lbl)
    {
        yield return new WaitForSeconds(3f);
        lbl.gameObject.SetActive(false);
    }

}
