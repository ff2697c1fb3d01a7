using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using FirebaseSYS = Firebase.RemoteConfig.FirebaseRemoteConfig;
using Parameter = Firebase.RemoteConfig.ConfigValue;
using Event = Firebase.Analytics.FirebaseAnalytics;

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
            /// IsCompleted is also true for faulted or canceled tasks, so activation runs after any
            /// fetch that finished. Values read before activation keep their old results.
            /// </summary>
            static Action<Task> action = state => { if (state.IsCompleted) { FirebaseSYS.ActivateFetched(); } };

            public static string GetString(string key)
            {
                Parameter parameter = FirebaseSYS.GetValue(key, null);
                return parameter.StringValue;
            }
            public static int GetInt(string key)
            {
                Parameter parameter = FirebaseSYS.GetValue(key, null);
                // The long is narrowed to int without a range check, so values beyond int range
                // are not preserved.
                return (int)parameter.LongValue;
            }
            public static double GetDouble(string key)
            {
                Parameter parameter = FirebaseSYS.GetValue(key, null);
                return parameter.DoubleValue;
            }
            public static float GetFloat(string key)
            {
                Parameter parameter = FirebaseSYS.GetValue(key, null);
                return (float)parameter.DoubleValue;
            }

            public static void Default()
            {
                parameters.Clear();
            }
            public static void Default(string key, object value)
            {
                // Dictionary.Add throws on a duplicate key, so call Default() first before
                // registering the set again.
                parameters.Add(key, value);
            }
            public static void Update()
            {
                FirebaseSYS.SetDefaults(parameters);
                // Defaults must be registered before this. A zero cache expiration asks the
                // service for fresh values on every call instead of using a cached fetch.
                FirebaseSYS.FetchAsync(new TimeSpan()).ContinueWith(action);
            }
        }
        
        public class Events 
        {
            public static void Send(string name)
            {
                Event.LogEvent(name);
            }
            
            public static void Send(string name, string parameter, string value)
            {
                Event.LogEvent(name, parameter, value);
            }
            public static void Send(string name, string parameter, int value)
            {
                Event.LogEvent(name, parameter, value);
            }
            public static void Send(string name, string parameter, float value)
            {
                Event.LogEvent(name, parameter, (double)value);
            }
        }

        public static void Connect()
        {
            Parameters.Update();
        }
    }
}
