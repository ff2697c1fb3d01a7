// Stand-in for Firebase Remote Config and Analytics, a service that can't be had here. Its server
// is a file of key=value lines that the environment variable FIREBASE_REMOTE_CONFIG names (unset:
// a server with no values). Analytics prints one line per event to standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace Firebase.RemoteConfig
{
    public struct ConfigValue
    {
        string value;

        public ConfigValue(string value)
        {
            this.value = value;
        }

        public string StringValue
        {
            get { return value ?? ""; }
        }
        public long LongValue
        {
            get { long result; long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result); return result; }
        }
        public double DoubleValue
        {
            get { double result; double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result); return result; }
        }
    }

    public class FirebaseRemoteConfig
    {
        static readonly object sync = new object();
        static Dictionary<string, string> defaults = new Dictionary<string, string>();
        static Dictionary<string, string> fetched;
        static Dictionary<string, string> active = new Dictionary<string, string>();

        public static void SetDefaults(IDictionary<string, object> values)
        {
            Dictionary<string, string> copy = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                copy[pair.Key] = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
            }
            lock (sync) defaults = copy;
        }
        /// <summary>
        /// Reads the server file on a worker thread. A cache expiration has nothing to expire here.
        /// </summary>
        public static Task FetchAsync(TimeSpan cacheExpiration)
        {
            string server = Environment.GetEnvironmentVariable("FIREBASE_REMOTE_CONFIG");
            return Task.Run(() =>
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(server))
                {
                    foreach (string line in File.ReadAllLines(server))
                    {
                        int split = line.IndexOf('=');
                        if (split > 0) values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                    }
                }
                lock (sync) fetched = values;
            });
        }
        public static bool ActivateFetched()
        {
            lock (sync)
            {
                if (fetched == null) return false;
                active = fetched;
                fetched = null;
                return true;
            }
        }
        /// <summary>
        /// configNamespace is ignored in this stub and every key is looked up in one table, active
        /// values first and then defaults. In Firebase the namespace selects which set of values is
        /// read.
        /// </summary>
        public static ConfigValue GetValue(string key, string configNamespace)
        {
            string value;
            lock (sync)
            {
                if (!active.TryGetValue(key, out value)) defaults.TryGetValue(key, out value);
            }
            return new ConfigValue(value);
        }
    }
}

namespace Firebase.Analytics
{
    public class FirebaseAnalytics
    {
        public static void LogEvent(string name)
        {
            Console.WriteLine("Firebase event: " + name);
        }
        public static void LogEvent(string name, string parameter, string value)
        {
            Console.WriteLine("Firebase event: " + name + " " + parameter + "=" + value);
        }
        public static void LogEvent(string name, string parameter, int value)
        {
            Console.WriteLine("Firebase event: " + name + " " + parameter + "=" + value.ToString(CultureInfo.InvariantCulture));
        }
        public static void LogEvent(string name, string parameter, double value)
        {
            Console.WriteLine("Firebase event: " + name + " " + parameter + "=" + value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
