/*
 * Drives a sequence of nine build screens within one scene. On Start it reads the saved step from
 * the PlayerPrefs key GameState, maps it to a ScreenLoad value, and shows that screen after
 * destroying every earlier screen's object. During play, each loadXScene method records the new
 * step in gameState, logs an analytics event, sometimes shows an interstitial ad, and runs a
 * coroutine. That coroutine shows a transition overlay, destroys the previous screen, activates
 * and starts the next one, then hides the overlay. gameState is written to PlayerPrefs only by the
 * back and home buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameplayController : MonoBehaviour {

    /// <summary>
    /// Saved step numbers 1 to 8 map in order onto MOTORWIREATTACH_SCREEN through HELIFLY_SCREEN.
    /// NONE and CUTBOTTLE_SCREEN both end up on the bottle cutting screen.
    /// </summary>
    public enum ScreenLoad {NONE, CUTBOTTLE_SCREEN, MOTORWIREATTACH_SCREEN, STICKCUT4BOX_SCREEN, MAINMOTORATTACH_SCREEN, 
        STICKWITHBOTTLE_SCREEN, BACKWING_SCREEN, UPPERWINGATTACH_SCREEN, PIPECUTTING_SCREEN, HELIFLY_SCREEN};
    /// <summary>
    /// The transition overlay that each load coroutine keeps active for about 0.65 s.
    /// </summary>
    public GameObject screenChangeAnim;
    public GameObject clock;
	public GameObject cutBottle;
    public GameObject motorWireAttach;
    public GameObject stickCut4Box;
    public GameObject mainMotorAttach;
    public GameObject stickWithBottle;
    public GameObject backWing;
	public GameObject upperWingAttach;
    public GameObject pipeCutting;
    public GameObject heliFly;

    [Header("For Testing")]
    public ScreenLoad screenLoad;
    [HideInInspector]
    public SoundController soundController;
    /// <summary>
    /// The current step number in PlayerPrefs terms: -1 before Start, then the saved value, then
    /// whatever each loadXScene call sets.
    /// </summary>
    public int gameState = -1;

    void Start () {        
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        soundController.setBGVolume(0.3f);
        GVAnalyticsManager.instance.LogEvent("Gameplay-Scene-Load");
        // Order matters: screenLoad must come from the save before loadThisScreen switches on it.
        setGameStateScreen();
        loadThisScreen();
    }

    public void setGameStateScreen() {
        // A missing key reads as 0. The values 0 and -1, and anything outside 1 to 8, fall to
        // default and keep the inspector screenLoad, so with NONE the game starts at bottle
        // cutting.
        gameState = PlayerPrefs.GetInt("GameState", 0);
        switch (PlayerPrefs.GetInt("GameState", 0)) {
            case 1: {
                    screenLoad = ScreenLoad.MOTORWIREATTACH_SCREEN;
                }
                break;
            case 2: {
                    screenLoad = ScreenLoad.STICKCUT4BOX_SCREEN;
                }
                break;
            case 3: {
                    screenLoad = ScreenLoad.MAINMOTORATTACH_SCREEN;
                }
                break;
            case 4: {
                    screenLoad = ScreenLoad.STICKWITHBOTTLE_SCREEN;
                }
                break;
            case 5: {
                    screenLoad = ScreenLoad.BACKWING_SCREEN;
                }
                break;
            case 6: {
                    screenLoad = ScreenLoad.UPPERWINGATTACH_SCREEN;
                }
                break;
            case 7: {
                    screenLoad = ScreenLoad.PIPECUTTING_SCREEN;
                }
                break;
            case 8: {
                    screenLoad = ScreenLoad.HELIFLY_SCREEN;
                }
                break;
            default: {

                }
                break;
        }
    }

    private void loadThisScreen() {
        // Each case hides every screen, then destroys all screens before the target in build
        // order, leaving later ones inactive for the loadXScene coroutines to show. Example: saved
        // step 3 destroys motorWireAttach, cutBottle and stickCut4Box, then starts
        // mainMotorAttach.
        switch (screenLoad) {
            case ScreenLoad.CUTBOTTLE_SCREEN: {
                    disableAllScene();
                    cutBottle.SetActive(true);
                    cutBottle.GetComponent<CutBottleController>().startBottleCutting();
                }
                break;
            case ScreenLoad.MOTORWIREATTACH_SCREEN: {
                    disableAllScene();
                    motorWireAttach.SetActive(true);
                    motorWireAttach.GetComponent<MotorWireAttachController>().startWireAttach();
                }
                break;
            case ScreenLoad.STICKCUT4BOX_SCREEN: {
                    disableAllScene();
                    // Resuming at step 2 removes the same two screens that the live transitions
                    // into step 2 would already have destroyed.
                    Destroy(motorWireAttach);
                    Destroy(cutBottle);
                    stickCut4Box.SetActive(true);
                    stickCut4Box.GetComponent<StickCut4BoxController>().startStickCutting();
                }
                break;
            case ScreenLoad.MAINMOTORATTACH_SCREEN: {
                    disableAllScene();
                    Destroy(motorWireAttach);
                    Destroy(cutBottle);
                    Destroy(stickCut4Box);
                    mainMotorAttach.SetActive(true);
                    mainMotorAttach.GetComponent<MainMotorAttachController>().startMotorAttach();
                }
                break;
            case ScreenLoad.STICKWITHBOTTLE_SCREEN: {
                    disableAllScene();
                    Destroy(motorWireAttach);
                    Destroy(cutBottle);
                    Destroy(stickCut4Box);
                    Destroy(mainMotorAttach);
                    stickWithBottle.SetActive(true);
                    stickWithBottle.GetComponent<StickWithBottleController>().startStickWBottle();
                }
                break;
            case ScreenLoad.BACKWING_SCREEN: {
                    disableAllScene();
                    Destroy(motorWireAttach);
                    Destroy(cutBottle);
                    Destroy(stickCut4Box);
                    Destroy(mainMotorAttach);
                    Destroy(stickWithBottle);
                    backWing.SetActive(true);
                    backWing.GetComponent<BackWingController>().startBackWing();
                }
                break;
            case ScreenLoad.UPPERWINGATTACH_SCREEN: {
                    disableAllScene();
                    Destroy(motorWireAttach);
                    Destroy(cutBottle);
                    Destroy(stickCut4Box);
                    Destroy(mainMotorAttach);
                    Destroy(stickWithBottle);
                    Destroy(backWing);
                    upperWingAttach.SetActive(true);
                    upperWingAttach.GetComponent<UpperWingAttachController>().startUpperWingAttach();
                }
                break;
            case ScreenLoad.PIPECUTTING_SCREEN: {
                    disableAllScene();
                    Destroy(motorWireAttach);
                    Destroy(cutBottle);
                    Destroy(stickCut4Box);
                    Destroy(mainMotorAttach);
                    Destroy(stickWithBottle);
                    Destroy(backWing);
                    Destroy(upperWingAttach);
                    pipeCutting.SetActive(true);
                    pipeCutting.GetComponent<PipeCuttingController>().startPipeCutting();
                }
                break;
            // The last step destroys all eight earlier screens.
            case ScreenLoad.HELIFLY_SCREEN: {
                    disableAllScene();
                    Destroy(motorWireAttach);
                    Destroy(cutBottle);
                    Destroy(stickCut4Box);
                    Destroy(mainMotorAttach);
                    Destroy(stickWithBottle);
                    Destroy(backWing);
                    Destroy(upperWingAttach);
                    Destroy(pipeCutting);
                    heliFly.SetActive(true);
                    heliFly.GetComponent<HeliFlyController>().startHeliFly();
                }
                break;
            // NONE and any unlisted value land here and start from bottle cutting, as
            // CUTBOTTLE_SCREEN does.
            default: {
                    disableAllScene();
                    cutBottle.SetActive(true);
                    cutBottle.GetComponent<CutBottleController>().startBottleCutting();
                }
                break;
        }
    }

    /// <summary>
    /// The null checks matter because destroyed Unity objects compare equal to null, and earlier
    /// cases or coroutines may already have destroyed these screens.
    /// </summary>
    private void disableAllScene() {
        if (cutBottle != null) {
            cutBottle.SetActive(false);
        }
        if (stickCut4Box != null) {
            stickCut4Box.SetActive(false);
        }
        if (motorWireAttach != null) {
            motorWireAttach.SetActive(false);
        }
        if (mainMotorAttach != null) {
            mainMotorAttach.SetActive(false);
        }
        if (stickWithBottle != null) {
            stickWithBottle.SetActive(false);
        }
        if (backWing != null) {
            backWing.SetActive(false);
        }
        if(upperWingAttach != null) {
            upperWingAttach.SetActive(false);
        }
        if (pipeCutting != null) {
            pipeCutting.SetActive(false);
        }
        if(heliFly != null) {
            heliFly.SetActive(false);
        }
    }

    /// <summary>
    /// Moves to step 2, stick cutting. This is one of four transitions that also show an
    /// interstitial ad; the others go to steps 4, 6 and 8.
    /// </summary>
    public void loadStickCut4BoxScene() {
        gameState = 2; 
        GVAnalyticsManager.instance.LogEvent("StickCut4Box-Scene-Load");
        GVAdsManager.instance.ShowInterstitial();
        StartCoroutine(loadStickCut4BoxSceneDelay());
    }
    /// <summary>
    /// Every load coroutine follows this pattern. The overlay turns on and the sound plays. After
    /// 0.4 s the outgoing screen is destroyed and the next is activated and started. After 0.25 s
    /// more the overlay turns off, so the swap happens while the overlay is active.
    /// </summary>
    IEnumerator loadStickCut4BoxSceneDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        // The only outgoing screen here is motor wire attach, because cutBottle was destroyed by
        // the step 1 transition.
        Destroy(motorWireAttach);
        stickCut4Box.SetActive(true);
        stickCut4Box.GetComponent<StickCut4BoxController>().startStickCutting();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    /// <summary>
    /// Step 1. No ad is shown on this transition, nor on those to steps 3, 5 and 7.
    /// </summary>
    public void loadMotorWireAttachScene() {
        gameState = 1;
        GVAnalyticsManager.instance.LogEvent("MotorWireAttach-Scene-Load");
        StartCoroutine(MotorWireAttachDelay());
    }
    IEnumerator MotorWireAttachDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        // The first transition removes the bottle cutting screen.
        Destroy(cutBottle);
        motorWireAttach.SetActive(true);
        motorWireAttach.GetComponent<MotorWireAttachController>().startWireAttach();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    public void loadMainMotorAttachScene() {
        gameState = 3;
        GVAnalyticsManager.instance.LogEvent("MainMotorAttach-Scene-Load");
        StartCoroutine(loadMainMotorAttachSceneDelay());
    }
    IEnumerator loadMainMotorAttachSceneDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        Destroy(stickCut4Box);
        mainMotorAttach.SetActive(true);
        mainMotorAttach.GetComponent<MainMotorAttachController>().startMotorAttach();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    public void loadStickWithMotorScene() {
        gameState = 4;
        GVAnalyticsManager.instance.LogEvent("StickWithMotor-Scene-Load");
        GVAdsManager.instance.ShowInterstitial();
        StartCoroutine(loadStickWithMotorSceneDelay());
    }
    IEnumerator loadStickWithMotorSceneDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        // Only the immediate predecessor is destroyed; each earlier transition has already removed
        // its own predecessor.
        Destroy(mainMotorAttach);
        stickWithBottle.SetActive(true);
        stickWithBottle.GetComponent<StickWithBottleController>().startStickWBottle();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    public void loadBackWingScene() {
        gameState = 5;
        GVAnalyticsManager.instance.LogEvent("BackWing-Scene-Load");
        StartCoroutine(loadBackWingSceneDelay());
    }
    IEnumerator loadBackWingSceneDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        Destroy(stickWithBottle);
        backWing.SetActive(true);
        backWing.GetComponent<BackWingController>().startBackWing();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    public void loadUpperWingAttachScene() {
        gameState = 6;
        GVAnalyticsManager.instance.LogEvent("UpperWingAttach-Scene-Load");
        GVAdsManager.instance.ShowInterstitial();
        StartCoroutine(loadUpperWingAttachSceneDelay());
    }
    IEnumerator loadUpperWingAttachSceneDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        Destroy(backWing);
        upperWingAttach.SetActive(true);
        upperWingAttach.GetComponent<UpperWingAttachController>().startUpperWingAttach();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    public void loadPipeCuttingScene() {
        gameState = 7;
        GVAnalyticsManager.instance.LogEvent("PipeCutting-Scene-Load");
        StartCoroutine(loadPipeCuttingSceneDelay());
    }
    IEnumerator loadPipeCuttingSceneDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        Destroy(upperWingAttach);
        pipeCutting.SetActive(true);
        pipeCutting.GetComponent<PipeCuttingController>().startPipeCutting();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    public void loadHeliFlyScene() {
        // Step 8 is the final step, and this class has no load method after it.
        gameState = 8;
        GVAnalyticsManager.instance.LogEvent("HelicopeterFlying-Scene-Load");
        GVAdsManager.instance.ShowInterstitial();
        StartCoroutine(loadHeliFlySceneDelay());
    }
    IEnumerator loadHeliFlySceneDelay() {
        screenChangeAnim.SetActive(true);
        soundController.sceneChangeSound();
        yield return new WaitForSeconds(0.4f);
        Destroy(pipeCutting);
        heliFly.SetActive(true);
        heliFly.GetComponent<HeliFlyController>().startHeliFly();
        yield return new WaitForSeconds(0.25f);
        screenChangeAnim.SetActive(false);
    }

    public void backBtnClick() {
        // Saves the current step so that the next gameplay load resumes at this screen through
        // setGameStateScreen.
        PlayerPrefs.SetInt("GameState", gameState);
        loadMainMenu();
    }

    public void homeBtnClick() {
        // -1 falls to the default branch on the next load, so with the inspector screenLoad at
        // NONE, play restarts from bottle cutting.
        PlayerPrefs.SetInt("GameState", -1);
        loadMainMenu();
    }

    /// <summary>
    /// Shared by both buttons after they store GameState. It plays the button sound and pauses the
    /// looping effect before loading MainMenu.
    /// </summary>
    public void loadMainMenu() {
        soundController.normalBtnSound();
		soundController.pauseLoopEffectSound();
        SceneManager.LoadScene("MainMenu");
    }

}
