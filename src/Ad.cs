/*
 * Decides, per game phase and per ad kind, whether to fetch, show or hide an ad, and routes each
 * request to the ad vendor or publisher chosen by Telretor.Settings. OnMenu, OnGame and OnFinish
 * read the display settings and the shared counters, then call the public Show, Hide, Fetch and
 * Available. Those dispatch by Ad.Type to private per-kind methods, which switch on vendor or
 * publisher; when no vendor or publisher case matches, they make no call and report unavailable.
 * Callbacks passed to Show are parked in actions and completed once by the Heyzap display
 * listeners that Connect registers. Interstitial and incentivized display events also stop and
 * restart Unity's time scale.
 */
using System;
using UnityEngine;

using HeyzapAds = Heyzap.HeyzapAds;
using HeyzapBannerAd = Heyzap.HZBannerAd;
using HeyzapBannerOptions = Heyzap.HZBannerShowOptions;
using HeyzapInterstitialAd = Heyzap.HZInterstitialAd;
using HeyzapIncentivizedAd = Heyzap.HZIncentivizedAd;
using HeyzapVideoAd = Heyzap.HZVideoAd;

namespace Telretor.Platform 
{
    /// <summary>
    /// Every member is static, so counters, actions and the listener fields are shared by all
    /// callers for the life of the app domain.
    /// </summary>
    public class Ad 
    {
        /// <summary>
        /// NONE matches no case anywhere, so Show, Hide and Fetch do nothing for it and Available
        /// returns false. MEDIATIONS is never fetched and always reports available; showing it
        /// opens the Heyzap mediation test suite.
        /// </summary>
        public enum Type 
        { 
            NONE,
            
            MEDIATIONS,
            
            PROMOTION, 
            SQUARE, 
            BANNER, 
            
            INTERSTITIAL, 
            INCENTIVIZED, 
            VIDEO 
        }

        [System.Serializable]
        public struct InterstitialSettings 
        {
            public InterstitialDisplaySettings display;
            public FetchSettings fetch;
            /// <summary>
            /// Range only limits the Inspector slider to 1 through 10; it does not clamp values
            /// assigned from code.
            /// </summary>
            [UnityEngine.Range(1, 10)]
            public int frequency;
        }
        [System.Serializable]
        public struct IncentivizedSettings 
        {
            public DisplaySettings display;
            public FetchSettings fetch;
        }
        [System.Serializable]
        public struct VideoSettings 
        {
            public DisplaySettings display;
            public FetchSettings fetch;
        }

        [System.Serializable]
        public struct BannerSettings 
        {
            public BannerDisplaySettings display;
        }
        [System.Serializable]
        public struct PromotionSettings 
        {
            public DisplaySettings display;
        }
        [System.Serializable]
        public struct SquareSettings 
        {
            public DisplaySettings display;

            [UnityEngine.Range(1, 10)]
            public int frequency;
        }

        /// <summary>
        /// Groups the per-kind settings so Unity can serialize and edit them as one field.
        /// </summary>
        [System.Serializable]
        public struct Settings 
        {
            public InterstitialSettings interstitial;
            public IncentivizedSettings incentivized;
            public VideoSettings video;

            public BannerSettings banner;
            public PromotionSettings promotion;
            public SquareSettings square;
        }
        
        public enum DisplaySettings { NONE, DISPLAY }
        /// <summary>
        /// In this class STATIC, STATIC_GAME and STATIC_FINISH pick the phase (menu, game or round
        /// end) whose handler shows the banner, and only while counters.banner is 0. DYNAMIC and
        /// STATIC_TUTORIAL trigger no show here.
        /// </summary>
        public enum BannerDisplaySettings { NONE, STATIC, STATIC_GAME, STATIC_FINISH, STATIC_TUTORIAL, DYNAMIC }
        /// <summary>
        /// STATIC and DYNAMIC both show an interstitial every frequency finishes; DYNAMIC also
        /// restarts that count when an incentivized ad completes.
        /// </summary>
        public enum InterstitialDisplaySettings { NONE, STATIC, DYNAMIC }
        /// <summary>
        /// For interstitial and incentivized, FETCH requests the next ad right after a success; for
        /// video, it requests one ad once, at Connect.
        /// </summary>
        public enum FetchSettings { NONE, FETCH }
        
        /// <summary>
        /// interstitial and square count finished rounds since their last show and are zeroed just
        /// before a show. banner counts ShowBanner calls and is reset only by Connect, which leaves
        /// square alone.
        /// </summary>
        public static Counters counters;
        public struct Counters
        {
            public int interstitial;
            public int banner;
            public int square;
        }
        /// <summary>
        /// Holds at most one pending callback per kind. A new Show of that kind overwrites it
        /// without calling the old one; the success and error handlers call it once and then null
        /// it, so a repeated event cannot call it twice.
        /// </summary>
        public static Actions actions;
        public struct Actions
        {
            public Action<bool> banner;
            public Action<bool> interstitial;
            public Action<bool> incentivized;
        }

        /// <summary>
        /// Adapt the Heyzap listener signature to the state-only handlers below; the tag argument
        /// is dropped.
        /// </summary>
        static HeyzapBannerAd.AdDisplayListener adBannerListener = (state, tag) => BannerDisplayListener(state);
        static HeyzapInterstitialAd.AdDisplayListener adInterstitialListener = (state, tag) => InterstitialDisplayListener(state);
        static HeyzapIncentivizedAd.AdDisplayListener adIncentivizedListener = (state, tag) => IncentivizedDisplayListener(state);

        /// <summary>
        /// Runs when the menu opens. When promotion display is on, it fetches and then shows the
        /// promotion in the same call. With STATIC banner display, it shows the banner only if no
        /// banner has been requested since Connect.
        /// </summary>
        public static void OnMenu(Action<bool> action = null)
        {
            Ad.DisplaySettings promotion = Telretor.Settings.GetPromotionDisplay();
            switch (promotion)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    Ad.Fetch(Ad.Type.PROMOTION);
                    Ad.Show(Ad.Type.PROMOTION);
                    break;
            }
            
            Ad.BannerDisplaySettings banner = Telretor.Settings.GetBannerDisplay();
            switch (banner)
            {
                case Ad.BannerDisplaySettings.NONE:
                    break;
                case Ad.BannerDisplaySettings.DYNAMIC:
                    break;
                case Ad.BannerDisplaySettings.STATIC:
                    // ShowBanner increments counters.banner, so this shows once per Connect; later
                    // visits to the menu make no new banner request.
                    if (Ad.counters.banner == 0) Ad.Show(Ad.Type.BANNER);
                    break;
                case Ad.BannerDisplaySettings.STATIC_GAME:
                    break;
                case Ad.BannerDisplaySettings.STATIC_FINISH:
                    break;
                case Ad.BannerDisplaySettings.STATIC_TUTORIAL:
                    break;
            }
        }
        /// <summary>
        /// Runs when play starts. It hides the promotion that OnMenu showed and, with STATIC_GAME,
        /// requests the banner once per Connect.
        /// </summary>
        public static void OnGame(Action<bool> action = null)
        {
            Ad.DisplaySettings promotion = Telretor.Settings.GetPromotionDisplay();
            switch (promotion)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    Ad.Hide(Ad.Type.PROMOTION);
                    break;
            }
            
            Ad.BannerDisplaySettings banner = Telretor.Settings.GetBannerDisplay();
            switch (banner)
            {
                case Ad.BannerDisplaySettings.NONE:
                    break;
                case Ad.BannerDisplaySettings.DYNAMIC:
                    break;
                case Ad.BannerDisplaySettings.STATIC:
                    break;
                case Ad.BannerDisplaySettings.STATIC_GAME:
                    if (Ad.counters.banner == 0) Ad.Show(Ad.Type.BANNER);
                    break;
                case Ad.BannerDisplaySettings.STATIC_FINISH:
                    break;
                case Ad.BannerDisplaySettings.STATIC_TUTORIAL:
                    break;
            }
        }
        /// <summary>
        /// Runs when a round ends. The interstitial branch answers action with false right away
        /// when no interstitial is shown; otherwise it answers later with the result from the
        /// interstitial listener.
        /// </summary>
        public static void OnFinish(Action<bool> action = null)
        {
            // Counting before the checks makes frequency N fire on the Nth finish. With N = 2, the
            // counter reads 1 after the first round and 2 after the second, which shows.
            Ad.counters.interstitial ++;
            Ad.counters.square ++;
            
            Ad.DisplaySettings promotion = Telretor.Settings.GetPromotionDisplay();
            switch (promotion)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    break;
            }
            
            Ad.DisplaySettings square = Telretor.Settings.GetSquareDisplay();
            switch (square)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    // Prefetches one round early. With frequency 3 the fetch runs when the counter
                    // reaches 2, and the show can happen at 3. If no square is available then, the
                    // counter keeps rising, the fetch runs again each round until one is, and the
                    // square shows on the first later round that has one.
                    if (Ad.counters.square >= Telretor.Settings.GetSquareFrequency() - 1 && !Ad.Available(Ad.Type.SQUARE)) Ad.Fetch(Ad.Type.SQUARE);
                    if (Ad.counters.square >= Telretor.Settings.GetSquareFrequency() && Ad.Available(Ad.Type.SQUARE)) 
                    { 
                        Ad.counters.square = 0; 
                        // Passes fixed coordinates to the square show. This path still goes
                        // through ShowSquare, which rechecks the square display setting.
                        Ad.Show(Ad.Type.SQUARE, 3, 8.4);
                    }
                    break;
            }
            

            Ad.BannerDisplaySettings banner = Telretor.Settings.GetBannerDisplay();
            switch (banner)
            {
                case Ad.BannerDisplaySettings.NONE:
                    break;
                case Ad.BannerDisplaySettings.DYNAMIC:
                    break;
                case Ad.BannerDisplaySettings.STATIC:
                    break;
                case Ad.BannerDisplaySettings.STATIC_GAME:
                    break;
                case Ad.BannerDisplaySettings.STATIC_FINISH:
                    // Same once-per-Connect rule as the other static banner modes, applied here at
                    // round end.
                    if (Ad.counters.banner == 0) Ad.Show(Ad.Type.BANNER);
                    break;
                case Ad.BannerDisplaySettings.STATIC_TUTORIAL:
                    break;
            }
            
            Ad.InterstitialDisplaySettings interstitial = Telretor.Settings.GetInterstitialDisplay();
            switch (interstitial)
            {
                // With interstitials off the callback still runs, with false, so a caller waiting
                // on it still gets an answer.
                case Ad.InterstitialDisplaySettings.NONE: 
                    if (action != null) action(false); 
                    break;
                case Ad.InterstitialDisplaySettings.DYNAMIC:
                case Ad.InterstitialDisplaySettings.STATIC: 
                    // Example with frequency 3: finishes 1 and 2 answer false. At 3, an available
                    // ad resets the counter and shows. An unavailable one answers false and leaves
                    // the counter at 3, so the check repeats at 4, 5 and so on until an ad is
                    // ready.
                    if (Ad.counters.interstitial >= Telretor.Settings.GetInterstitialFrequency())
                    {
                        if (Ad.Available(Ad.Type.INTERSTITIAL))
                        {
                            // The reset comes before Show, so a show that later reports failed
                            // still restarts the count from 0.
                            Ad.counters.interstitial = 0;
                            // The wrapper becomes actions.interstitial, so a callback is stored
                            // even when action is null; the null check happens only when the
                            // listener fires.
                            Ad.Show(Ad.Type.INTERSTITIAL, (state) => { if (action != null) action(state); });
                        }
                        else { if (action != null) action(false); }
                    }
                    else { if (action != null) action(false); }
                    break;
            }
        }

        /// <summary>
        /// Completes the pending banner callback once, with true; called when the banner reports
        /// loaded and from Connect.
        /// </summary>
        private static void OnBannerSuccess()
        {
            if (actions.banner != null) 
            {
                actions.banner(true);
                actions.banner = null;
            }
        }
        private static void OnBannerError()
        {
            if (actions.banner != null) 
            {
                actions.banner(false);
                actions.banner = null;
            }
        }

        /// <summary>
        /// Called when an incentivized ad completes and from Connect. The settings-driven work runs
        /// before the callback, so a refetch is already requested by the time the caller hears
        /// true.
        /// </summary>
        private static void OnIncentivizedSuccess()
        {
            Ad.InterstitialDisplaySettings interstitial = Telretor.Settings.GetInterstitialDisplay();
            switch (interstitial)
            {
                case Ad.InterstitialDisplaySettings.NONE:
                    break;
                case Ad.InterstitialDisplaySettings.DYNAMIC:
                    // Example with frequency 3: after two finishes the counter is 2. A completed
                    // incentivized ad zeroes it, so the next interstitial needs three more
                    // finishes.
                    Ad.counters.interstitial = 0;
                    break;
                case Ad.InterstitialDisplaySettings.STATIC:
                    break;
            }
            
            Ad.DisplaySettings incentivized = Telretor.Settings.GetIncentivizedDisplay();
            switch (incentivized)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    Ad.FetchSettings fetch = Telretor.Settings.GetIncentivizedFetch();
                    switch (fetch)
                    {
                        case Ad.FetchSettings.NONE:
                            break;
                        case Ad.FetchSettings.FETCH:
                            Ad.Fetch(Ad.Type.INCENTIVIZED);
                            break;
                    }
                    break;
            }
            
            // Completes and clears the callback last, after the counter reset and refetch above.
            if (actions.incentivized != null) 
            {
                actions.incentivized(true);
                actions.incentivized = null;
            }
        }
        private static void OnIncentivizedError()
        {
            if (actions.incentivized != null) 
            {
                actions.incentivized(false);
                actions.incentivized = null;
            }
        }

        /// <summary>
        /// Called from Connect and on both the show and hide events of one interstitial. With
        /// FETCH, a fetch is requested each time, but the callback fires only on the first call
        /// because it is then cleared.
        /// </summary>
        private static void OnInterstitialSuccess()
        {
            if (actions.interstitial != null) 
            {
                actions.interstitial(true);
                actions.interstitial = null;
            }
            

            Ad.InterstitialDisplaySettings interstitial = Telretor.Settings.GetInterstitialDisplay();
            switch (interstitial)
            {
                case Ad.InterstitialDisplaySettings.NONE:
                    break;
                case Ad.InterstitialDisplaySettings.STATIC:
                case Ad.InterstitialDisplaySettings.DYNAMIC:
                    Ad.FetchSettings fetch = Telretor.Settings.GetInterstitialFetch();
                    switch (fetch)
                    {
                        case Ad.FetchSettings.NONE:
                            break;
                        case Ad.FetchSettings.FETCH:
                            Ad.Fetch(Ad.Type.INTERSTITIAL);
                            break;
                    }
                    break;
            }
        }
        private static void OnInterstitialError()
        {
            if (actions.interstitial != null) 
            {
                actions.interstitial(false);
                actions.interstitial = null;
            }
        }

        /// <summary>
        /// A time scale of 0 freezes everything driven by scaled time, such as Time.deltaTime
        /// motion and FixedUpdate physics, while the ad covers the game.
        /// </summary>
        private static void OnPause(bool audio = false)
        {
            Time.timeScale = 0.0f;
            
            if (audio) 
            {
                
            }
        }
        /// <summary>
        /// Sets the scale to 1 rather than restoring an earlier value, so any other scale the game
        /// had set is replaced.
        /// </summary>
        private static void OnResume(bool audio = false)
        {
            Time.timeScale = 1.0f;

            if (audio) 
            {
                
            }
        }
        
        /// <summary>
        /// Sets up the vendor and primes the ad pipeline; the display listeners that complete
        /// stored callbacks are registered only here.
        /// </summary>
        public static void Connect()
        {
            // Zeroes the interstitial round count and the banner request count, so each static
            // banner mode can show again; counters.square keeps its value.
            Ad.counters.interstitial = 0;
            Ad.counters.banner = 0;

            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    // Starts Heyzap with the configured ID before the listeners are set.
                    HeyzapAds.Start(Telretor.Settings.GetHeyzapID(), 1);
                    HeyzapBannerAd.SetDisplayListener(adBannerListener);
                    HeyzapInterstitialAd.SetDisplayListener(adInterstitialListener);
                    HeyzapIncentivizedAd.SetDisplayListener(adIncentivizedListener);
                    break;
            }
            
            
            // Reuses the success handlers to request the first interstitial and incentivized
            // fetches when their display and fetch settings allow it. Any callback stored before
            // this point is answered with true.
            Ad.OnInterstitialSuccess();
            Ad.OnIncentivizedSuccess();
            Ad.OnBannerSuccess();
            
            // Video is fetched only here, once per Connect; nothing in this class refetches it
            // after a show.
            Ad.DisplaySettings video = Telretor.Settings.GetVideoDisplay();
            switch (video)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    Ad.FetchSettings fetch = Telretor.Settings.GetVideoFetch();
                    switch (fetch)
                    {
                        case Ad.FetchSettings.NONE:
                            break;
                        case Ad.FetchSettings.FETCH:
                            Ad.Fetch(Ad.Type.VIDEO);
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Only banner, interstitial and incentivized pass action on. Every other kind drops it, so
        /// a callback given with them is never called.
        /// </summary>
        public static void Show(Ad.Type type, Action<bool> action = null)
        {
            switch (type)
            {
                case Ad.Type.MEDIATIONS:
                    Ad.ShowMediations();
                    break;
                case Ad.Type.PROMOTION:
                    Ad.ShowPromotion();
                    break;
                case Ad.Type.SQUARE:
                    Ad.ShowSquare();
                    break;
                case Ad.Type.BANNER:
                    Ad.ShowBanner(action);
                    break;
                case Ad.Type.INTERSTITIAL:
                    Ad.ShowInterstitial(action);
                    break;
                case Ad.Type.INCENTIVIZED:
                    Ad.ShowIncentivized(action);
                    break;
                case Ad.Type.VIDEO:
                    Ad.ShowVideo();
                    break;
            }
        }
        /// <summary>
        /// Only SQUARE has a positioned show; any other type does nothing.
        /// </summary>
        public static void Show(Ad.Type type, double x, double y)
        {
            switch (type)
            {
                case Ad.Type.SQUARE:
                    Ad.ShowSquare(x, y);
                    break;
            }
        }
        /// <summary>
        /// Only promotion, square and banner lead to an actual hide call; the other kinds end in an
        /// empty vendor case.
        /// </summary>
        public static void Hide(Ad.Type type)
        {
            switch (type)
            {
                case Ad.Type.MEDIATIONS:
                    Ad.HideMediations();
                    break;
                case Ad.Type.PROMOTION:
                    Ad.HidePromotion();
                    break;
                case Ad.Type.SQUARE:
                    Ad.HideSquare();
                    break;
                case Ad.Type.BANNER:
                    Ad.HideBanner();
                    break;
                case Ad.Type.INTERSTITIAL:
                    Ad.HideInterstitial();
                    break;
                case Ad.Type.INCENTIVIZED:
                    Ad.HideIncentivized();
                    break;
                case Ad.Type.VIDEO:
                    Ad.HideVideo();
                    break;
            }
        }
        /// <summary>
        /// MEDIATIONS and NONE match no case, and BANNER reaches a vendor case that makes no call,
        /// so fetching them does nothing.
        /// </summary>
        public static void Fetch(Ad.Type type)
        {
            switch (type)
            {
                case Ad.Type.PROMOTION:
                    Ad.FetchPromotion();
                    break;
                case Ad.Type.SQUARE:
                    Ad.FetchSquare();
                    break;
                case Ad.Type.BANNER:
                    Ad.FetchBanner();
                    break;
                case Ad.Type.INTERSTITIAL:
                    Ad.FetchInterstitial();
                    break;
                case Ad.Type.INCENTIVIZED:
                    Ad.FetchIncentivized();
                    break;
                case Ad.Type.VIDEO:
                    Ad.FetchVideo();
                    break;
            }
        }
        
        /// <summary>
        /// Returns false for NONE and whenever no vendor or publisher case matches. BANNER reads
        /// true whenever the vendor is Heyzap, whether or not a banner has loaded.
        /// </summary>
        public static bool Available(Ad.Type type)
        {
            switch (type)
            {
                case Ad.Type.MEDIATIONS:
                    return true;
                case Ad.Type.PROMOTION:
                    return Ad.IsPromotionAvailable();
                case Ad.Type.SQUARE:
                    return Ad.IsSquareAvailable();
                case Ad.Type.BANNER:
                    return Ad.IsBannerAvailable();
                case Ad.Type.INTERSTITIAL:
                    return Ad.IsInterstitialAvailable();
                case Ad.Type.INCENTIVIZED:
                    return Ad.IsIncentivizedAvailable();
                case Ad.Type.VIDEO:
                    return Ad.IsVideoAvailable();
            }
            return false;
        }
        
        private static void ShowMediations()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapAds.ShowMediationTestSuite();
                    break;
            }
        }
        
        /// <summary>
        /// Shows whatever the publisher has without rechecking the promotion display setting;
        /// OnMenu makes that check before calling.
        /// </summary>
        private static void ShowPromotion()
        {
            switch (Telretor.Settings.GetPublisher())
            {
                case Telretor.Settings.Publisher.TELBETOR:
                    Telbetor.ShowPromotion();
                    break;
            }
        }
        /// <summary>
        /// Rechecks the square display setting, so Show(SQUARE) does nothing when it is NONE. Calls
        /// that come through the Type-only Show arrive with x and y at 0.
        /// </summary>
        private static void ShowSquare(double x = 0, double y = 0)
        {
            Ad.DisplaySettings square = Telretor.Settings.GetSquareDisplay();
            switch (square)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    switch (Telretor.Settings.GetPublisher())
                    {
                        case Telretor.Settings.Publisher.TELBETOR:
                            Telbetor.ShowSquare(x, y);
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// The counter rises on the request, not on a loaded banner. A banner that errors, or a
        /// vendor that matches no case, still blocks the static modes until Connect.
        /// </summary>
        private static void ShowBanner(Action<bool> action)
        {
            Ad.counters.banner ++;
            // Stored before the vendor call so that the loaded or error event, whenever it
            // arrives, finds this callback.
            actions.banner = action;

            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapBannerAd.ShowWithOptions(new HeyzapBannerOptions
                    {
                        Position = "bottom"
                    });
                    break;
            }
        }
        /// <summary>
        /// Replaces any pending interstitial callback without answering it, then asks the vendor to
        /// show.
        /// </summary>
        private static void ShowInterstitial(Action<bool> action)
        {
            actions.interstitial = action;

            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapInterstitialAd.Show();
                    break;
            }
        }
        private static void ShowIncentivized(Action<bool> action)
        {
            actions.incentivized = action;

            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapIncentivizedAd.Show();
                    break;
            }
        }
        /// <summary>
        /// Takes no callback, so video results are not reported back through actions.
        /// </summary>
        private static void ShowVideo()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapVideoAd.Show();
                    break;
            }
        }

        private static void HideMediations()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    break;
            }
        }
        
        private static void HidePromotion()
        {
            switch (Telretor.Settings.GetPublisher())
            {
                case Telretor.Settings.Publisher.TELBETOR:
                    Telbetor.HidePromotion();
                    break;
            }
        }
        private static void HideSquare()
        {
            switch (Telretor.Settings.GetPublisher())
            {
                case Telretor.Settings.Publisher.TELBETOR:
                    Telbetor.HideSquare();
                    break;
            }
        }
        private static void HideBanner()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapBannerAd.Hide();
                    break;
            }
        }
        private static void HideInterstitial()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    break;
            }
        }
        private static void HideIncentivized()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    break;
            }
        }
        private static void HideVideo()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    break;
            }
        }

        private static void FetchPromotion()
        {
            switch (Telretor.Settings.GetPublisher())
            {
                case Telretor.Settings.Publisher.TELBETOR:
                    Telbetor.FetchPromotion();
                    break;
            }
        }
        private static void FetchSquare()
        {
            switch (Telretor.Settings.GetPublisher())
            {
                case Telretor.Settings.Publisher.TELBETOR:
                    Telbetor.FetchSquare();
                    break;
            }
        }
        private static void FetchBanner()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    break;
            }
        }
        private static void FetchInterstitial()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapInterstitialAd.Fetch();
                    break;
            }
        }
        private static void FetchIncentivized()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapIncentivizedAd.Fetch();
                    break;
            }
        }
        private static void FetchVideo()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    HeyzapVideoAd.Fetch();
                    break;
            }
        }

        private static bool IsPromotionAvailable()
        {
            switch (Telretor.Settings.GetPublisher())
            {
                case Telretor.Settings.Publisher.TELBETOR:
                    return Telbetor.IsPromotionAvailable();
            }
            return false;
        }
        private static bool IsSquareAvailable()
        {
            switch (Telretor.Settings.GetPublisher())
            {
                case Telretor.Settings.Publisher.TELBETOR:
                    return Telbetor.IsSquareAvailable();
            }
            return false;
        }
        private static bool IsBannerAvailable()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    return true;
            }
            return false;
        }
        private static bool IsInterstitialAvailable()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    return HeyzapInterstitialAd.IsAvailable();
            }
            return false;
        }
        /// <summary>
        /// Unlike the other checks, this one also reads the display setting. It answers false when
        /// incentivized display is NONE, even if the vendor has an ad.
        /// </summary>
        private static bool IsIncentivizedAvailable()
        {
            Ad.DisplaySettings incentivized = Telretor.Settings.GetIncentivizedDisplay();
            switch (incentivized)
            {
                case Ad.DisplaySettings.NONE:
                    break;
                case Ad.DisplaySettings.DISPLAY:
                    switch (Telretor.Settings.GetVendor())
                    {
                        case Telretor.Settings.Vendor.HEYZAP:
                            return HeyzapIncentivizedAd.IsAvailable();
                    }
                    break;
            }
            return false;
        }
        private static bool IsVideoAvailable()
        {
            switch (Telretor.Settings.GetVendor())
            {
                case Telretor.Settings.Vendor.HEYZAP:
                    return HeyzapVideoAd.IsAvailable();
            }
            return false;
        }

        /// <summary>
        /// Only loaded and error change anything; other banner states are ignored and leave the
        /// callback pending.
        /// </summary>
        private static void BannerDisplayListener(string state)
        {
            if (state.Equals("loaded")) Ad.OnBannerSuccess();
            if (state.Equals("error")) Ad.OnBannerError();
        }
        /// <summary>
        /// show pauses the game and answers the callback with true. hide resumes it and runs the
        /// success handler again, which may refetch. failed answers false without touching the time
        /// scale. The audio events pause and resume as well.
        /// </summary>
        private static void InterstitialDisplayListener(string state)
        {
            if (state.Equals("show")) 
            { 
                Ad.OnInterstitialSuccess(); 
                Ad.OnPause(); 
            }
            
            if (state.Equals("hide")) 
            { 
                Ad.OnInterstitialSuccess(); 
                Ad.OnResume(); 
            }
            if (state.Equals("failed")) 
            { 
                Ad.OnInterstitialError(); 
            }
            
            if (state.Equals("audio_starting")) { Ad.OnPause(true); }
            if (state.Equals("audio_finished")) { Ad.OnResume(true); }
        }
        /// <summary>
        /// Only the result events answer the callback; show and hide just pause and resume. A hide
        /// without a result event leaves the callback pending until the next ShowIncentivized
        /// overwrites it.
        /// </summary>
        private static void IncentivizedDisplayListener(string state)
        {
            if (state.Equals("show")) { Ad.OnPause(true); }
            if (state.Equals("hide")) { Ad.OnResume(true); }
            if (state.Equals("incentivized_result_complete")) { Ad.OnIncentivizedSuccess(); }
            if (state.Equals("incentivized_result_incomplete")) { Ad.OnIncentivizedError(); }
        }
    }
}
