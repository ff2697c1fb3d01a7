/*
 * Checks Remote Config parameters and analytics events through the Firebase stub. Its server is
 * the file named by FIREBASE_REMOTE_CONFIG, and its events print to the console.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Telretor.Platform.Tests
{
    public class FirebaseTests
    {
        [Fact]
        public void ParametersReadDefaultsUntilConnectActivatesTheServerValues()
        {
            // A named pipe plays the server: the fetch waits on it until the test answers.
            string server = Path.Combine(Directory.CreateTempSubdirectory().FullName, "server");
            // Process.Start runs the mkfifo command, so this test needs a system that has it.
            Process.Start("mkfifo", server).WaitForExit();
            Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG", server);
            Firebase.Parameters.Default();
            Firebase.Parameters.Default("name", "default");
            Firebase.Parameters.Default("lives", 3);
            Firebase.Parameters.Default("speed", 1.5);
            // A key that already has a default cannot be given another.
            Assert.Throws<ArgumentException>(() => Firebase.Parameters.Default("lives", 4));

            Firebase.Connect();
            // The fetch is still waiting on the pipe here, so the defaults are read.
            Assert.Equal("default", Firebase.Parameters.GetString("name"));
            Assert.Equal(1.5, Firebase.Parameters.GetDouble("speed"));
            File.WriteAllText(server, "name=served\nspeed=2.25\n");
            // Polls up to 100 times at 50 ms, about 5 seconds in all, for the served values to
            // become active.
            for (int wait = 0; wait < 100 && Firebase.Parameters.GetString("name") != "served"; wait++) Thread.Sleep(50);

            Assert.Equal("served", Firebase.Parameters.GetString("name"));
            Assert.Equal(2.25, Firebase.Parameters.GetDouble("speed"));
            Assert.Equal(2.25f, Firebase.Parameters.GetFloat("speed"));
            // lives is not served, so its default stays.
            Assert.Equal(3, Firebase.Parameters.GetInt("lives"));
        }

        [Fact]
        public void EventsSendInEachForm()
        {
            string output = AdTests.Output(() =>
            {
                Firebase.Events.Send("start");
                Firebase.Events.Send("level", "name", "forest");
                Firebase.Events.Send("level", "number", 3);
                Firebase.Events.Send("score", "ratio", 0.5f);
            });

            // The final newline leaves an empty last entry after the split.
            Assert.Equal(new[] { "Firebase event: start", "Firebase event: level name=forest", "Firebase event: level number=3", "Firebase event: score ratio=0.5", "" }, output.Split(Environment.NewLine));
        }
    }
}
