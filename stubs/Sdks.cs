// Stand-ins for the ad SDK (Heyzap), the analytics SDKs (Flurry through Analytics, GameAnalytics)
// and the push SDK (OneSignal). They show nothing and reach no network: they print what they are
// asked and call back the listeners that the scripts registered, with plain state words.
using System;
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        /// <summary>
        /// The publisher id and the options are ignored here.
        /// </summary>
        public static void Start(string publisherId, int options) => Engine.Print("[ads] start");
        public static void ShowMediationTestSuite() => Engine.Print("[ads] mediation test suite");
    }

    public class HZBannerShowOptions
    {
        public string Position;
    }

    public static class HZBannerAd
    {
        public delegate void AdDisplayListener(string state, string tag);
        static AdDisplayListener listener;
        public static void SetDisplayListener(AdDisplayListener l) => listener = l;

        public static void ShowWithOptions(HZBannerShowOptions options)
        {
            Engine.Print("[ads] banner shown at the " + options.Position);
            listener?.Invoke("show", "default");
        }

        public static void Hide()
        {
            Engine.Print("[ads] banner hidden");
            listener?.Invoke("hide", "default");
        }
    }

    public static class HZInterstitialAd
    {
        public delegate void AdDisplayListener(string state, string tag);
        static AdDisplayListener listener;
        public static void SetDisplayListener(AdDisplayListener l) => listener = l;

        public static void Show()
        {
            Engine.Print("[ads] interstitial shown");
            listener?.Invoke("show", "default");
        }

        public static void ChartboostShowForLocation(string location)
        {
            Engine.Print("[ads] Chartboost interstitial shown for " + location);
            listener?.Invoke("show", location);
        }
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);
        static AdDisplayListener listener;
        public static void SetDisplayListener(AdDisplayListener l) => listener = l;
        /// <summary>
        /// Always true here, while the real SDK reports whether a rewarded video has been fetched
        /// and is ready.
        /// </summary>
        public static bool IsAvailable() => true;

        /// <summary>
        /// Both callbacks fire synchronously within Show, one after the other, while the real SDK
        /// sends them later, as the video opens and completes.
        /// </summary>
        public static void Show()
        {
            Engine.Print("[ads] rewarded video shown and watched to the end");
            listener?.Invoke("show", "default");
            listener?.Invoke("incentivized_result_complete", "default");
        }
    }
}

namespace Analytics
{
    public enum LogLevel { None, All }

    public interface IAnalytics
    {
        void SetLogLevel(LogLevel level);
        void StartSession(string iosApiKey, string androidApiKey);
        void LogEvent(string eventName);
    }

    public class MonoSingleton<T> where T : new()
    {
        static T instance;
        public static T Instance => instance ??= new T();
    }

    public class Flurry : IAnalytics
    {
        /// <summary>
        /// Empty here, so the level has no effect.
        /// </summary>
        public void SetLogLevel(LogLevel level) { }
        public void StartSession(string iosApiKey, string androidApiKey) => Engine.Print("[analytics] Flurry session started");
        public void LogEvent(string eventName) => Engine.Print("[analytics] Flurry event " + eventName);
    }
}

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewDesignEvent(string eventName) => Engine.Print("[analytics] GameAnalytics design event " + eventName);
    }
}

public class OSNotificationOpenedResult { }

public static class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public static OSInFocusDisplayOption inFocusDisplayType;

    public static Builder StartInit(string appId, string googleProjectNumber) => new Builder { appId = appId };

    public class Builder
    {
        internal string appId;
        Action<OSNotificationOpenedResult> opened;

        /// <summary>
        /// The handler is stored but never called in this stub.
        /// </summary>
        public Builder HandleNotificationOpened(Action<OSNotificationOpenedResult> handler) { opened = handler; return this; }

        public void EndInit() => Engine.Print("[push] OneSignal initialised for app " + appId);
    }
}

// The scripts import these two namespaces and use nothing from them; a namespace exists in a
// library only through a type, so each holds one empty internal class.
namespace DarkTonic.MasterAudio { internal static class Empty { } }

namespace FDragAndDrop { internal static class Empty { } }
