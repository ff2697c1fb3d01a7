/*
 * Static fields that the game fills in before connecting ads, with getters that read them at call
 * time. A change made after Connect therefore shows up at the next read, which the square
 * frequency test relies on. The ad getters read through ad, so it must be assigned before any of
 * them runs.
 */
using Telretor.Platform;

namespace Telretor
{
    /// <summary>
    /// What the game sets before Ad.Connect. Ad reads it only through the Get methods.
    /// </summary>
    public class Settings
    {
        public enum Vendor { HEYZAP }
        public enum Publisher { TELBETOR }

        /// <summary>
        /// An unset enum field holds 0, which here is HEYZAP and TELBETOR, each the only member of
        /// its enum.
        /// </summary>
        public static Vendor vendor;
        public static Publisher publisher;
        /// <summary>
        /// A null or empty ID leaves Heyzap unstarted, and a banner shown then reports false.
        /// </summary>
        public static string heyzapID;
        public static Ad.Settings ad;

        public static Vendor GetVendor()
        {
            return vendor;
        }
        public static Publisher GetPublisher()
        {
            return publisher;
        }
        public static string GetHeyzapID()
        {
            return heyzapID;
        }

        public static Ad.DisplaySettings GetPromotionDisplay()
        {
            return ad.promotion.display;
        }
        public static Ad.BannerDisplaySettings GetBannerDisplay()
        {
            return ad.banner.display;
        }
        public static Ad.DisplaySettings GetSquareDisplay()
        {
            return ad.square.display;
        }
        public static int GetSquareFrequency()
        {
            return ad.square.frequency;
        }

        public static Ad.InterstitialDisplaySettings GetInterstitialDisplay()
        {
            return ad.interstitial.display;
        }
        public static int GetInterstitialFrequency()
        {
            return ad.interstitial.frequency;
        }
        public static Ad.FetchSettings GetInterstitialFetch()
        {
            return ad.interstitial.fetch;
        }

        public static Ad.DisplaySettings GetIncentivizedDisplay()
        {
            return ad.incentivized.display;
        }
        public static Ad.FetchSettings GetIncentivizedFetch()
        {
            return ad.incentivized.fetch;
        }

        public static Ad.DisplaySettings GetVideoDisplay()
        {
            return ad.video.display;
        }
        public static Ad.FetchSettings GetVideoFetch()
        {
            return ad.video.fetch;
        }
    }
}
