using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The tests share the program's static settings and windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the tests as a new user: settings go to an empty folder of their own (Mono reads
    /// XDG_CONFIG_HOME for the application data folder), never to the real user's.
    /// </summary>
    public static class TestEnvironment
    {
        public static readonly string ConfigFolder = Path.Combine(Path.GetTempPath(), "EasyCR2ConverterTests-" + Guid.NewGuid());

        static TestEnvironment()
        {
            Directory.CreateDirectory(ConfigFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigFolder);
        }

        public static void Prepare()
        {
        }

        /// <summary>
        /// Finds a control of a form by its designer name.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
