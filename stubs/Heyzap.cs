// Stand-in for the Heyzap ads SDK, an ad service that is not rebuilt here. It serves no ads: it
// keeps which ads are loaded, prints one line per action, and reports the display states that the
// SDK reports. Start with no publisher ID leaves the SDK unstarted. Close() is a stand-in-only
// member that plays the player's closing of the ad on screen.
using System;

namespace Heyzap
{
    public class HeyzapAds
    {
        internal static bool started;
        internal static bool autoFetch;

        public static void Start(string publisherID, int options)
        {
            started = !string.IsNullOrEmpty(publisherID);
            // Option 1 turns automatic fetching off.
            autoFetch = (options & 1) == 0;
            Console.WriteLine(started ? "Heyzap: started with " + publisherID : "Heyzap: no publisher ID, not started");
        }
        public static void ShowMediationTestSuite()
        {
            Console.WriteLine("Heyzap: mediation test suite");
        }
    }

    public class HZBannerShowOptions
    {
        public string Position;
    }

    public class HZBannerAd
    {
        public delegate void AdDisplayListener(string state, string tag);
        static AdDisplayListener listener;

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            HZBannerAd.listener = listener;
        }
        public static void ShowWithOptions(HZBannerShowOptions options)
        {
            Console.WriteLine("Heyzap: banner at " + options.Position);
            if (listener != null) listener(HeyzapAds.started ? "loaded" : "error", "default");
        }
        public static void Hide()
        {
            Console.WriteLine("Heyzap: banner hidden");
        }
    }

    /// <summary>
    /// What the interstitial, rewarded and video ads share: whether one is loaded, whether it is on
    /// screen, and the listener that hears its states. Each kind keeps its own through T.
    /// </summary>
    public class HZFullScreenAd<T>
    {
        static bool available;
        static bool showing;
        internal static Action<string> report = state => { };

        public static void Fetch()
        {
            available = true;
            Console.WriteLine("Heyzap: " + typeof(T).Name + " fetched");
        }
        public static bool IsAvailable()
        {
            return available;
        }
        public static void Show()
        {
            if (!available)
            {
                Console.WriteLine("Heyzap: no " + typeof(T).Name + " loaded");
                report("failed");
                return;
            }
            available = HeyzapAds.autoFetch;
            showing = true;
            Console.WriteLine("Heyzap: " + typeof(T).Name + " shown");
            report("show");
        }
        internal static bool Dismiss()
        {
            if (!showing) return false;
            showing = false;
            Console.WriteLine("Heyzap: " + typeof(T).Name + " closed");
            return true;
        }
    }

    public class HZInterstitialAd : HZFullScreenAd<HZInterstitialAd>
    {
        public delegate void AdDisplayListener(string state, string tag);

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            report = state => listener(state, "default");
        }
        public static void Close()
        {
            if (Dismiss()) report("hide");
        }
    }

    public class HZIncentivizedAd : HZFullScreenAd<HZIncentivizedAd>
    {
        public delegate void AdDisplayListener(string state, string tag);

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            report = state => listener(state, "default");
        }
        public static void Close(bool complete)
        {
            if (!Dismiss()) return;
            report(complete ? "incentivized_result_complete" : "incentivized_result_incomplete");
            report("hide");
        }
    }

    public class HZVideoAd : HZFullScreenAd<HZVideoAd>
    {
    }
}
