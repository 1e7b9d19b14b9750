/*
 * Keeps one analytics object alive across scene loads, starts a Flurry session with full logging
 * and the per-platform keys in Awake, and reports the launch in Start. LogEvent sends one event
 * name to both Flurry and GameAnalytics, and other scripts reach it through the static instance.
 */
using UnityEngine;

using System;


using System.Diagnostics;



public class GVAnalyticsManager : MonoBehaviour
{
    public static GVAnalyticsManager instance;

    [Header("Flurry Settings")]
    [SerializeField]
    private string FlurryiOSApiKey = string.Empty;
    [SerializeField]
    private string FlurryAndroidApiKey = string.Empty;
    void Awake()
    {

        // The first instance to wake claims the static slot and survives scene loads, while a
        // later copy is destroyed so the reference stays on the original.
        if (!instance)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }


        //Flurry Analytics
        Analytics.IAnalytics flurry = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
        flurry.SetLogLevel(Analytics.LogLevel.All);
        flurry.StartSession(FlurryiOSApiKey, FlurryAndroidApiKey);
    }


    // Use this for initialization
    void Start()
    {
        LogEvent("GameLaunch");
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("GameLaunch");
    }

    /// <summary>
    /// Conditional strips every call to this method from non-editor builds, so the check costs
    /// nothing on devices.
    /// </summary>
    [Conditional("UNITY_EDITOR")]
    private void Assert(bool condition, string message, UnityEngine.Object context)
    {
        if (condition) return;
        UnityEngine.Debug.LogError(message, context);
    }

    [Conditional("UNITY_EDITOR")]
    private void AssertNotNull(object target, string message, UnityEngine.Object context)
    {
    }

    public void LogEvent(string EventName)
    {
        Analytics.IAnalytics flurry = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
        flurry.LogEvent(EventName);

        //GameAnalytics
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(EventName);
    }
}
