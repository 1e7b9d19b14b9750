/*
 * Plays the game's background music and effects through several AudioSources, and keeps them alive
 * across scene loads. Each play method reads a PlayerPrefs flag ("Music" for background, "Sound"
 * for effects), where a missing key counts as 1 so audio starts enabled. It then assigns a clip to
 * one source and calls Play. Effects share sources by kind, so a new clip on a source cuts off
 * that source's current sound, while sounds on different sources overlap.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
    public AudioClip bgMainMenu, burning, drill, glueApply, heliFlying, itemAppear, normalBtn, playBtn, screenTap, smallAppear, stickFall, bottleDrag, screwDriver, clockTicking;
    public AudioClip[] cutter, itemPick, oneTaskComplete, sceneChange;
    /// <summary>
    /// Assigned in the inspector; giving background, success, loop and item-appear sounds their own
    /// sources lets them play alongside the short effects.
    /// </summary>
    public AudioSource audioSourceBG, audioSourceSuccess, audioSourceLoopEffects, audioSourceItemAppear;
    /// <summary>
    /// Fetched from this GameObject in Start and shared by the short one-shot effects, so those
    /// methods need Start to have run first.
    /// </summary>
    private AudioSource audioSource;

	// Use this for initialization
	void Start () {
        // Keeps this object and its sources when another scene loads, so music carries on between
        // scenes.
        DontDestroyOnLoad(this.gameObject);
        audioSource = gameObject.GetComponent<AudioSource>();
	}
    /// <summary>
    /// Pauses skip the settings check, so they still stop audio after the player turns it off.
    /// </summary>
    public void pauseBGSound() {
        audioSourceBG.Pause();
    }
    public void pauseLoopEffectSound() {
        audioSourceLoopEffects.Pause();
    }
    public void resumeBGSound() {
        if (PlayerPrefs.GetInt("Music", 1) == 1) {
            audioSourceBG.Play();
        }
    }
    /// <summary>
    /// The value is not saved to PlayerPrefs, and Unity clamps it to the 0 to 1 range.
    /// </summary>
    public void setBGVolume(float volume) {
        audioSourceBG.volume = volume;
    }
    public void playBGMainMenu() {
        if (PlayerPrefs.GetInt("Music", 1) == 1) {
            audioSourceBG.clip = bgMainMenu;
            audioSourceBG.Play();
        }
    }
    public void normalBtnSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSource.clip = normalBtn;
            audioSource.Play();
        }
    }
    public void burningSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            // Loop effects share audioSourceLoopEffects, so starting drill while burning plays
            // stops burning, and pauseLoopEffectSound halts whichever one is current.
            audioSourceLoopEffects.clip = burning;
            audioSourceLoopEffects.Play();
        }
    }
    public void drillSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSourceLoopEffects.clip = drill;
            audioSourceLoopEffects.Play();
        }
    }
    public void glueApplySound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSourceLoopEffects.clip = glueApply;
            audioSourceLoopEffects.Play();
        }
    }
    public void heliFlyingSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSourceLoopEffects.clip = heliFlying;
            audioSourceLoopEffects.Play();
        }
    }
    public void screwDriverSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSourceLoopEffects.clip = screwDriver;
            audioSourceLoopEffects.Play();
        }
    }
    public void clockTickingSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSourceLoopEffects.clip = clockTicking;            
            audioSourceLoopEffects.Play();
        }        
    }
    public void itemAppearSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSourceItemAppear.clip = itemAppear;
            audioSourceItemAppear.Play();
        }
    }
    public void playBtnSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSource.clip = playBtn;
            audioSource.Play();
        }
    }
    public void screenTapSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSource.clip = screenTap;
            audioSource.Play();
        }
    }
    public void smallAppearSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSource.clip = smallAppear;
            audioSource.Play();
        }
    }
    public void stickFallSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSource.clip = stickFall;
            audioSource.Play();
        }
    }
    public void bottleDragSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSource.clip = bottleDrag;
            audioSource.Play();
        }
    }
    public void cutterSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            // The integer overload of Random.Range excludes its upper bound, so with three clips
            // it returns 0, 1 or 2; the array needs at least one clip.
            audioSource.clip = cutter[Random.Range(0, cutter.Length)];
            audioSource.Play();
        }
    }
    public void itemPickSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSource.clip = itemPick[Random.Range(0, itemPick.Length)];
            audioSource.Play();
        }
    }
    public void oneTaskCompleteSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            // Shared with sceneChangeSound, so a scene-change sound replaces a task-complete sound
            // that is still playing.
            audioSourceSuccess.clip = oneTaskComplete[Random.Range(0, oneTaskComplete.Length)];
            audioSourceSuccess.Play();
        }
    }
    public void sceneChangeSound() {
        if (PlayerPrefs.GetInt("Sound", 1) == 1) {
            audioSourceSuccess.clip = sceneChange[Random.Range(0, sceneChange.Length)];
            audioSourceSuccess.Play();
        }
    }
}
