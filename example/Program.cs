/*
 * Sets up the platform layer as a game would, then runs one short session against the Heyzap and
 * Firebase stubs and prints what each step reports. The static settings and Remote Config defaults
 * come first because the Connect calls read them. After the menu and the game come six finished
 * rounds, each with a chance at an interstitial. Each ad that goes on screen is followed by the
 * stub's Close, which plays the player dismissing it, before the next step runs.
 */
using System;
using System.Collections.Generic;
using Heyzap;

namespace Telretor.Platform.Example
{
    /// <summary>
    /// Plays the game's part: settings, start, the menu, six rounds, a rewarded ad, events.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            Telretor.Settings.vendor = Telretor.Settings.Vendor.HEYZAP;
            Telretor.Settings.publisher = Telretor.Settings.Publisher.TELBETOR;
            Telretor.Settings.heyzapID = "example";
            // With interstitial frequency 2 the tests expect a show on every second OnFinish, so
            // rounds 2, 4 and 6 report true. The square at frequency 3 is fetched in rounds 2 and
            // 5 and shown in rounds 3 and 6.
            Telretor.Settings.ad = new Ad.Settings
            {
                interstitial = new Ad.InterstitialSettings { display = Ad.InterstitialDisplaySettings.STATIC, fetch = Ad.FetchSettings.FETCH, frequency = 2 },
                incentivized = new Ad.IncentivizedSettings { display = Ad.DisplaySettings.DISPLAY, fetch = Ad.FetchSettings.FETCH },
                video = new Ad.VideoSettings { display = Ad.DisplaySettings.DISPLAY, fetch = Ad.FetchSettings.FETCH },
                banner = new Ad.BannerSettings { display = Ad.BannerDisplaySettings.STATIC },
                promotion = new Ad.PromotionSettings { display = Ad.DisplaySettings.DISPLAY },
                square = new Ad.SquareSettings { display = Ad.DisplaySettings.DISPLAY, frequency = 3 }
            };

            Firebase.Settings firebase = new Firebase.Settings
            {
                defaultValues = new List<Firebase.ParametersValue>
                {
                    new Firebase.ParametersValue { key = "welcome", value = "Hello" },
                    new Firebase.ParametersValue { key = "lives", value = "3" },
                    new Firebase.ParametersValue { key = "speed", value = "1.5" }
                }
            };
            // A key may be given a default only once; a second default for the same key throws
            // ArgumentException, as the Firebase tests check.
            foreach (Firebase.ParametersValue parameter in firebase.defaultValues)
            {
                Firebase.Parameters.Default(parameter.key, parameter.value);
            }
            Firebase.Connect();
            Ad.Connect();

            Ad.OnMenu();
            Ad.OnGame();
            for (int round = 1; round <= 6; round++)
            {
                Ad.OnFinish(shown => Console.WriteLine("Round " + round + ": interstitial shown " + shown));
                // Does nothing in rounds where no interstitial went on screen.
                HZInterstitialAd.Close();
            }

            Ad.Show(Ad.Type.INCENTIVIZED, complete => Console.WriteLine("Rewarded ad complete: " + complete));
            HZIncentivizedAd.Close(true);
            Ad.Hide(Ad.Type.BANNER);

            Firebase.Events.Send("game_over");
            Firebase.Events.Send("level", "name", "forest");
            Firebase.Events.Send("level", "rounds", 6);
            Firebase.Events.Send("score", "ratio", 0.75f);

            Console.WriteLine("welcome = " + Firebase.Parameters.GetString("welcome"));
            Console.WriteLine("lives = " + Firebase.Parameters.GetInt("lives"));
            Console.WriteLine("speed = " + Firebase.Parameters.GetFloat("speed"));
        }
    }
}
