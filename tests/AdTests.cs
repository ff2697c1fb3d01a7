/*
 * Checks the ad layer through its public calls against the Heyzap stub. Results are read from
 * Ad.Available, Ad.counters, Time.timeScale, display callbacks and the stub's console lines, which
 * Output captures. Every test starts with Connect, because Ad, Settings and the stub keep static
 * state from one test to the next.
 */
using System;
using System.IO;
using Heyzap;
using UnityEngine;
using Xunit;

// Ad, Settings and the stand-ins hold static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telretor.Platform.Tests
{
    public class AdTests
    {
        /// <summary>
        /// Takes every ad that earlier tests left loaded or on screen, then connects with these
        /// settings from fresh counters, as the game does at start.
        /// </summary>
        static void Connect(Ad.Settings settings, string heyzapID = "test")
        {
            Telretor.Settings.vendor = Telretor.Settings.Vendor.HEYZAP;
            Telretor.Settings.publisher = Telretor.Settings.Publisher.TELBETOR;
            Telretor.Settings.heyzapID = heyzapID;
            // Display is turned on for the rewarded and square kinds so that the Show calls below
            // use up their leftovers. With display NONE, a Show leaves the ad loaded.
            Telretor.Settings.ad = new Ad.Settings
            {
                incentivized = new Ad.IncentivizedSettings { display = Ad.DisplaySettings.DISPLAY },
                square = new Ad.SquareSettings { display = Ad.DisplaySettings.DISPLAY }
            };
            Ad.Connect();
            // MEDIATIONS is skipped because Available reports it true even with nothing fetched,
            // and its Show opens the test suite.
            foreach (Ad.Type type in Enum.GetValues<Ad.Type>())
            {
                if (type != Ad.Type.MEDIATIONS && Ad.Available(type)) Ad.Show(type);
            }
            // Takes off screen whatever the shows above put there, which also lets an interstitial
            // restore Time.timeScale. Close does nothing when that kind is not on screen.
            HZInterstitialAd.Close();
            HZIncentivizedAd.Close(false);

            Telretor.Settings.ad = settings;
            // Fresh counters are needed because Connect resets only the interstitial and banner
            // counts and leaves the square count as it was.
            Ad.counters = new Ad.Counters();
            Ad.Connect();
        }
        /// <summary>
        /// Swaps Console.Out for a StringWriter so that the stub's printed lines can be checked.
        /// The finally restores the real writer even when the action throws.
        /// </summary>
        internal static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }
        static Ad.InterstitialSettings Interstitial(Ad.InterstitialDisplaySettings display, Ad.FetchSettings fetch, int frequency = 1)
        {
            return new Ad.InterstitialSettings { display = display, fetch = fetch, frequency = frequency };
        }

        [Fact]
        public void ConnectFetchesWhatSettingsAskAndResetsInterstitialAndBannerCounts()
        {
            Connect(new Ad.Settings());
            Assert.False(Ad.Available(Ad.Type.INTERSTITIAL));
            Telretor.Settings.ad = new Ad.Settings
            {
                interstitial = Interstitial(Ad.InterstitialDisplaySettings.STATIC, Ad.FetchSettings.FETCH),
                incentivized = new Ad.IncentivizedSettings { display = Ad.DisplaySettings.DISPLAY, fetch = Ad.FetchSettings.FETCH },
                video = new Ad.VideoSettings { display = Ad.DisplaySettings.DISPLAY, fetch = Ad.FetchSettings.FETCH }
            };
            // These preset counts show which ones Connect resets: interstitial 4 and banner 1 go
            // to 0, while square stays at 2.
            Ad.counters = new Ad.Counters { interstitial = 4, banner = 1, square = 2 };

            Ad.Connect();

            Assert.True(Ad.Available(Ad.Type.INTERSTITIAL));
            Assert.True(Ad.Available(Ad.Type.INCENTIVIZED));
            Assert.True(Ad.Available(Ad.Type.VIDEO));
            Assert.Equal(0, Ad.counters.interstitial);
            Assert.Equal(0, Ad.counters.banner);
            Assert.Equal(2, Ad.counters.square);
        }

        [Fact]
        public void OnMenuShowsTheFetchedPromotionAndTheStaticBannerOncePerConnect()
        {
            Connect(new Ad.Settings
            {
                promotion = new Ad.PromotionSettings { display = Ad.DisplaySettings.DISPLAY },
                banner = new Ad.BannerSettings { display = Ad.BannerDisplaySettings.STATIC }
            });

            // The first OnMenu uses up the fetched promotion and puts the static banner at the
            // bottom. A second OnMenu shows no banner until Connect resets the banner count.
            string first = Output(() => Ad.OnMenu());
            Assert.False(Ad.Available(Ad.Type.PROMOTION));
            Assert.Contains("Heyzap: banner at bottom", first);
            Assert.DoesNotContain("banner", Output(() => Ad.OnMenu()));
            Ad.Connect();
            Assert.Contains("Heyzap: banner at bottom", Output(() => Ad.OnMenu()));
        }

        [Fact]
        public void OnGameShowsTheGameBannerOncePerConnect()
        {
            Connect(new Ad.Settings { banner = new Ad.BannerSettings { display = Ad.BannerDisplaySettings.STATIC_GAME } });

            Assert.DoesNotContain("banner", Output(() => Ad.OnMenu()));
            Assert.Contains("Heyzap: banner at bottom", Output(() => Ad.OnGame()));
            Assert.DoesNotContain("banner", Output(() => Ad.OnGame()));
        }

        [Fact]
        public void OnFinishShowsTheInterstitialAtItsFrequencyAndTellsTheCaller()
        {
            Connect(new Ad.Settings { interstitial = Interstitial(Ad.InterstitialDisplaySettings.STATIC, Ad.FetchSettings.FETCH, 2) });
            bool told = true;

            // Frequency 2 traced: the first call brings the count to 1 and tells false. The second
            // reaches 2, shows the interstitial, tells true and restarts the count at 0.
            Ad.OnFinish(state => told = state);
            Assert.False(told);
            Ad.OnFinish(state => told = state);
            Assert.True(told);
            Assert.Equal(0, Ad.counters.interstitial);
            HZInterstitialAd.Close();
        }

        [Fact]
        public void OnFinishTellsFalseAtTheThresholdWhenNoInterstitialIsAvailable()
        {
            Connect(new Ad.Settings { interstitial = Interstitial(Ad.InterstitialDisplaySettings.STATIC, Ad.FetchSettings.NONE, 1) });
            bool told = true;

            Ad.OnFinish(state => told = state);

            Assert.False(told);
            // With nothing fetched, the threshold is reached but nothing is shown, so the count is
            // not restarted and stays at 1.
            Assert.Equal(1, Ad.counters.interstitial);
        }

        [Fact]
        public void OnFinishFetchesTheSquareOneRoundEarlyAndShowsItAtItsFrequency()
        {
            Connect(new Ad.Settings
            {
                square = new Ad.SquareSettings { display = Ad.DisplaySettings.DISPLAY, frequency = 3 },
                banner = new Ad.BannerSettings { display = Ad.BannerDisplaySettings.STATIC_FINISH }
            });

            // Frequency 3 traced: round 1 shows the STATIC_FINISH banner and fetches nothing.
            // Round 2, one before the threshold, fetches the square. Round 3 shows it and restarts
            // the count at 0.
            Assert.Contains("Heyzap: banner at bottom", Output(() => Ad.OnFinish()));
            Assert.False(Ad.Available(Ad.Type.SQUARE));
            Ad.OnFinish();
            Assert.True(Ad.Available(Ad.Type.SQUARE));
            Ad.OnFinish();
            Assert.False(Ad.Available(Ad.Type.SQUARE));
            Assert.Equal(0, Ad.counters.square);

            // With frequency 1 the fetch and the show fall in the same round.
            Telretor.Settings.ad.square.frequency = 1;
            Ad.OnFinish();
            Assert.Equal(0, Ad.counters.square);
        }

        [Fact]
        public void ShowHideFetchAndAvailableReachEveryType()
        {
            Connect(new Ad.Settings { video = new Ad.VideoSettings { display = Ad.DisplaySettings.DISPLAY } });

            // MEDIATIONS has nothing to load: its Show opens the mediation test suite and
            // Available reports true. NONE reports false.
            Assert.Contains("Heyzap: mediation test suite", Output(() => Ad.Show(Ad.Type.MEDIATIONS)));
            Assert.True(Ad.Available(Ad.Type.MEDIATIONS));
            Assert.False(Ad.Available(Ad.Type.NONE));
            Ad.Fetch(Ad.Type.VIDEO);
            Assert.True(Ad.Available(Ad.Type.VIDEO));
            Ad.Show(Ad.Type.VIDEO);
            Assert.False(Ad.Available(Ad.Type.VIDEO));
            Assert.Contains("Heyzap: banner hidden", Output(() => Ad.Hide(Ad.Type.BANNER)));
        }

        [Fact]
        public void SquareAndRewardedAdsStayUnshownWhenTheirDisplayIsNone()
        {
            Connect(new Ad.Settings());

            Ad.Fetch(Ad.Type.SQUARE);
            // With display NONE, the square Show shows nothing and the fetched square stays
            // available, and the rewarded Fetch loads nothing.
            Ad.Show(Ad.Type.SQUARE, 3, 8.4);
            Assert.True(Ad.Available(Ad.Type.SQUARE));
            Ad.Fetch(Ad.Type.INCENTIVIZED);
            Assert.False(Ad.Available(Ad.Type.INCENTIVIZED));
        }

        [Fact]
        public void InterstitialPausesTimeWhileOnScreenAndRefetches()
        {
            Connect(new Ad.Settings { interstitial = Interstitial(Ad.InterstitialDisplaySettings.STATIC, Ad.FetchSettings.FETCH) });
            bool told = false;

            // The interstitial tells true as it goes on screen and sets Time.timeScale to 0.
            // Closing it restores 1, and FETCH loads the next one.
            Ad.Show(Ad.Type.INTERSTITIAL, state => told = state);
            Assert.True(told);
            Assert.Equal(0.0f, Time.timeScale);
            HZInterstitialAd.Close();
            Assert.Equal(1.0f, Time.timeScale);
            Assert.True(Ad.Available(Ad.Type.INTERSTITIAL));
        }

        [Fact]
        public void RewardedAdTellsItsResultAndRestartsTheInterstitialCountUnderDynamic()
        {
            // Both displays run the same case, a count of 3 out of 5. A completed rewarded ad
            // restarts the count at 0 under DYNAMIC and leaves it at 3 under STATIC.
            foreach (Ad.InterstitialDisplaySettings display in new[] { Ad.InterstitialDisplaySettings.DYNAMIC, Ad.InterstitialDisplaySettings.STATIC })
            {
                Connect(new Ad.Settings
                {
                    interstitial = Interstitial(display, Ad.FetchSettings.NONE, 5),
                    incentivized = new Ad.IncentivizedSettings { display = Ad.DisplaySettings.DISPLAY, fetch = Ad.FetchSettings.FETCH }
                });
                Ad.counters.interstitial = 3;
                bool? told = null;

                Ad.Show(Ad.Type.INCENTIVIZED, state => told = state);
                HZIncentivizedAd.Close(true);

                Assert.True(told);
                Assert.Equal(display == Ad.InterstitialDisplaySettings.DYNAMIC ? 0 : 3, Ad.counters.interstitial);
                Assert.True(Ad.Available(Ad.Type.INCENTIVIZED));
            }

            // Runs with the STATIC settings left by the last loop pass; a rewarded ad closed
            // before completion tells false.
            bool? incomplete = null;
            Ad.Show(Ad.Type.INCENTIVIZED, state => incomplete = state);
            HZIncentivizedAd.Close(false);
            Assert.False(incomplete);
        }

        [Fact]
        public void BannerShownBeforeHeyzapStartedTellsFalse()
        {
            // A null ID leaves Heyzap unstarted, so its banner listener reports an error, which
            // reaches the caller as false.
            Connect(new Ad.Settings(), heyzapID: null);
            bool? told = null;

            Ad.Show(Ad.Type.BANNER, state => told = state);

            Assert.False(told);
        }
    }
}
