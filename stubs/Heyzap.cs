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
    /// One kind of full-screen ad: whether one is loaded, whether it is on screen, and its listener.
    /// </summary>
    internal class FullScreen
    {
        public string name;
        public bool available;
        public bool showing;
        public Action<string> report = state => { };

        public void Fetch()
        {
            available = true;
            Console.WriteLine("Heyzap: " + name + " fetched");
        }
        public void Show()
        {
            if (!available)
            {
                Console.WriteLine("Heyzap: no " + name + " loaded");
                report("failed");
                return;
            }
            available = HeyzapAds.autoFetch;
            showing = true;
            Console.WriteLine("Heyzap: " + name + " shown");
            report("show");
        }
        public bool Close()
        {
            if (!showing) return false;
            showing = false;
            Console.WriteLine("Heyzap: " + name + " closed");
            return true;
        }
    }

    public class HZInterstitialAd
    {
        public delegate void AdDisplayListener(string state, string tag);
        static FullScreen ad = new FullScreen { name = "interstitial" };

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            ad.report = state => listener(state, "default");
        }
        public static void Fetch()
        {
            ad.Fetch();
        }
        public static bool IsAvailable()
        {
            return ad.available;
        }
        public static void Show()
        {
            ad.Show();
        }
        public static void Close()
        {
            if (ad.Close()) ad.report("hide");
        }
    }

    public class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);
        static FullScreen ad = new FullScreen { name = "rewarded ad" };

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            ad.report = state => listener(state, "default");
        }
        public static void Fetch()
        {
            ad.Fetch();
        }
        public static bool IsAvailable()
        {
            return ad.available;
        }
        public static void Show()
        {
            ad.Show();
        }
        public static void Close(bool complete)
        {
            if (!ad.Close()) return;
            ad.report(complete ? "incentivized_result_complete" : "incentivized_result_incomplete");
            ad.report("hide");
        }
    }

    public class HZVideoAd
    {
        static FullScreen ad = new FullScreen { name = "video" };

        public static void Fetch()
        {
            ad.Fetch();
        }
        public static bool IsAvailable()
        {
            return ad.available;
        }
        public static void Show()
        {
            ad.Show();
        }
    }
}
