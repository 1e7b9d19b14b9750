// The scenes as their scene files would hold them (shared/SCENES.md): Splash, MainMenu, Gameplay
// with its nine screens, AllPluginsDemo and Tools, each registered by name.
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Host.Start looks scene names up in this table, so a scene must be registered here before it
    /// can be started.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["Splash"] = Splash;
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["Gameplay"] = Gameplay;
        Engine.scenes["AllPluginsDemo"] = AllPluginsDemo;
        Engine.scenes["Tools"] = Tools;
    }

    /// <summary>The objects that the Splash scene keeps through later scenes.</summary>
    public static void Persistent()
    {
        var sounds = Obj("Sounds");
        sounds.tag = "Sounds";
        var sc = sounds.Add<SoundController>();
        sounds.Add<AudioSource>();
        sc.audioSourceBG = Obj("BG", sounds).Add<AudioSource>();
        sc.audioSourceSuccess = Obj("Success", sounds).Add<AudioSource>();
        sc.audioSourceLoopEffects = Obj("LoopEffects", sounds).Add<AudioSource>();
        sc.audioSourceItemAppear = Obj("ItemAppear", sounds).Add<AudioSource>();
        // Every public AudioClip field gets a clip named after the field. Every AudioClip[] field
        // gets an array of one clip with the field's name, except "cutter", which gets three.
        foreach (var f in typeof(SoundController).GetFields())
        {
            if (f.FieldType == typeof(AudioClip)) f.SetValue(sc, new AudioClip(f.Name));
            if (f.FieldType == typeof(AudioClip[]))
            {
                // For "cutter", n is 3 and the clips are named cutter1, cutter2 and cutter3. Any
                // other array holds a single clip named plainly after its field.
                int n = f.Name == "cutter" ? 3 : 1;
                var clips = new AudioClip[n];
                for (int i = 0; i < n; i++) clips[i] = new AudioClip(n == 1 ? f.Name : f.Name + (i + 1));
                f.SetValue(sc, clips);
            }
        }
        var ads = Obj("GVAdsManager").Add<GVAdsManager>();
        // The ads manager starts with a bottom banner that is shown, and with the test suite
        // turned off.
        ads.bannerPosition = GVAdsManager.AdMobBannerPosition.BOTTOM;
        ads.showBannerAd = true;
        ads.onTestSuit = false;
        Obj("GVAnalyticsManager").Add<GVAnalyticsManager>();
        Obj("OneSignalInitialize").Add<OneSignalInitialize>();
    }

    static void Splash()
    {
        // Splash builds its screen and camera and then the persistent objects, which is why
        // Host.Start passes no Persistent for this scene.
        Obj("SplashScreen").Add<SplashScreen>();
        Build.Camera();
        Persistent();
    }

    static void MainMenu()
    {
        Build.Camera();
        var menu = Obj("MainMenu").Add<MainMenuController>();
        var se = Obj("SettingExit").Add<SettingExitController>();
        var canvas = Obj("Canvas");
        // Both panels start hidden. The reset panel sits inside the settings panel, so it stays
        // hidden whenever that panel is.
        se.settingPanel = Obj("SettingPanel", canvas, 0, 0, false);
        se.exitPanel = Obj("ExitPanel", canvas, 0, 0, false);
        se.resetPanel = Obj("ResetPanel", se.settingPanel, 0, 0, false);
        se.musicOn = new Sprite("musicOn"); se.musicOff = new Sprite("musicOff");
        se.soundOn = new Sprite("soundOn"); se.soundOff = new Sprite("soundOff");
        Button("Play", canvas, menu.playBtnClick);
        // The panel actions run before normalBtnSound, following the listener order in
        // Build.Button.
        Button("Settings", canvas, se.openSettings, menu.normalBtnSound);
        Button("Exit", canvas, se.openExit, menu.normalBtnSound);
        Button("Close", se.settingPanel, se.closeSettings, menu.normalBtnSound);
        // Button returns the GameObject, which is kept on SettingExitController and given an Image
        // starting on the "on" sprite; Look prints this sprite name beside the button.
        se.musicImg = Button("Music", se.settingPanel, se.musicBtnClick);
        se.musicImg.Add<Image>().sprite = se.musicOn;
        se.soundImg = Button("Sound", se.settingPanel, se.soundBtnClick);
        se.soundImg.Add<Image>().sprite = se.soundOn;
        Button("Reset", se.settingPanel, se.openResetPanel, menu.normalBtnSound);
        Button("Yes", se.resetPanel, se.resetYes, menu.normalBtnSound);
        Button("No", se.resetPanel, se.resetNo, menu.normalBtnSound);
        Button("OK", se.exitPanel, se.exitOk, menu.normalBtnSound);
        Button("Cancel", se.exitPanel, se.exitCancel, menu.normalBtnSound);
    }

    static void Gameplay()
    {
        Build.Camera();
        var gc = Obj("Gameplay").Add<GameplayController>();
        gc.screenLoad = GameplayController.ScreenLoad.NONE;
        gc.screenChangeAnim = Obj("ScreenChangeAnim", gc.gameObject, 0, 0, false);
        // Both ScreenChangeAnim objects start inactive: the transition is set to disable after 0.5
        // seconds, and the clock after 15.
        gc.screenChangeAnim.Add<ScreenChangeAnim>().disableAfter = 0.5f;
        gc.clock = Obj("Clock", gc.gameObject, 0, 0, false);
        gc.clock.Add<ScreenChangeAnim>().disableAfter = 15f;
        // Each of the nine screens is built under its own inactive root, a child of the Gameplay
        // object, and the builder returns that root to be stored on the controller.
        gc.cutBottle = CutBottleScreen(gc, Obj("CutBottle", gc.gameObject, 0, 0, false));
        gc.motorWireAttach = MotorWireAttachScreen(gc, Obj("MotorWireAttach", gc.gameObject, 0, 0, false));
        gc.stickCut4Box = StickCut4BoxScreen(gc, Obj("StickCut4Box", gc.gameObject, 0, 0, false));
        gc.mainMotorAttach = MainMotorAttachScreen(gc, Obj("MainMotorAttach", gc.gameObject, 0, 0, false));
        gc.stickWithBottle = StickWithBottleScreen(gc, Obj("StickWithBottle", gc.gameObject, 0, 0, false));
        gc.backWing = BackWingScreen(gc, Obj("BackWing", gc.gameObject, 0, 0, false));
        gc.upperWingAttach = UpperWingAttachScreen(gc, Obj("UpperWingAttach", gc.gameObject, 0, 0, false));
        gc.pipeCutting = PipeCuttingScreen(gc, Obj("PipeCutting", gc.gameObject, 0, 0, false));
        gc.heliFly = HeliFlyScreen(gc, Obj("HeliFly", gc.gameObject, 0, 0, false));
        // The Back button is a direct child of Gameplay, so it stays outside every screen root.
        Button("Back", gc.gameObject, gc.backBtnClick);
    }
}
