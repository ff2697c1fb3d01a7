/*
 * Wraps Firebase Remote Config and Analytics in static calls. The Default methods gather defaults
 * in a shared dictionary. Update pushes them with SetDefaults, then fetches remote values and
 * activates them when the fetch task ends; the getters read whichever values are active. Events
 * forward straight to Analytics, and Connect only runs Update.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using FirebaseRemoteConfig = Firebase.RemoteConfig.FirebaseRemoteConfig;
using ConfigValue = Firebase.RemoteConfig.ConfigValue;
using FirebaseAnalytics = Firebase.Analytics.FirebaseAnalytics;

namespace Telretor.Platform
{
    public class Firebase  
    {
        [Serializable]
        public struct Settings 
        {
            public List<ParametersValue> defaultValues;
        }
        [Serializable]
        public struct ParametersValue
        {
            public string key;
            public string value;
        }
        
        public class Parameters 
        {
            static Dictionary<string, object> parameters = new Dictionary<string, object>();
            /// <summary>
            /// IsCompleted is also true for faulted and canceled tasks, so activation runs after
            /// any finished fetch.
            /// </summary>
            static Action<Task> action = task => { if (task.IsCompleted) { FirebaseRemoteConfig.ActivateFetched(); } };

            public static string GetString(string key)
            {
                ConfigValue parameter = FirebaseRemoteConfig.GetValue(key, null);
                return parameter.StringValue;
            }
            public static int GetInt(string key)
            {
                ConfigValue parameter = FirebaseRemoteConfig.GetValue(key, null);
                // Reads the value as a long and narrows it; in an unchecked context, values
                // outside the int range keep only their low 32 bits.
                return (int)parameter.LongValue;
            }
            public static double GetDouble(string key)
            {
                ConfigValue parameter = FirebaseRemoteConfig.GetValue(key, null);
                return parameter.DoubleValue;
            }
            public static float GetFloat(string key)
            {
                ConfigValue parameter = FirebaseRemoteConfig.GetValue(key, null);
                return (float)parameter.DoubleValue;
            }

            public static void Default()
            {
                parameters.Clear();
            }
            /// <summary>
            /// Dictionary.Add throws on a key already present, so call Default() to clear before
            /// registering a full set again.
            /// </summary>
            public static void Default(string key, object value)
            {
                parameters.Add(key, value);
            }
            public static void Update()
            {
                FirebaseRemoteConfig.SetDefaults(parameters);
                // A zero TimeSpan is passed as the cache expiration, so every Update asks for
                // fresh values instead of reusing a recent fetch.
                FirebaseRemoteConfig.FetchAsync(new TimeSpan()).ContinueWith(action);
            }
        }
        
        public class Events 
        {
            public static void Send(string name)
            {
                FirebaseAnalytics.LogEvent(name);
            }
            
            public static void Send(string name, string parameter, string value)
            {
                FirebaseAnalytics.LogEvent(name, parameter, value);
            }
            public static void Send(string name, string parameter, int value)
            {
                FirebaseAnalytics.LogEvent(name, parameter, value);
            }
            public static void Send(string name, string parameter, float value)
            {
                FirebaseAnalytics.LogEvent(name, parameter, value);
            }
        }

        public static void Connect()
        {
            Parameters.Update();
        }
    }
}
