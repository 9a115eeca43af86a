using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonLibrary.BaseForms;
using CommonLibrary.Components.Explorer;
using CommonLibrary.Components.Steps;
using Xunit;

// The tests share the program's static settings and windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the tests as a new user: settings go to an empty folder of their own (Mono reads
    /// XDG_CONFIG_HOME for the application data folder), never to the real user's. The site the
    /// program talks to is on this machine, where nothing answers.
    /// </summary>
    public static class TestEnvironment
    {
        public static readonly string ConfigFolder = Path.Combine(Path.GetTempPath(), "EasyCR2ConverterTests-" + Guid.NewGuid());

        static TestEnvironment()
        {
            Directory.CreateDirectory(ConfigFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigFolder);
            Constants.Address = "127.0.0.1:9";
        }

        /// <summary>
        /// Called by each test class: its test then runs as on the program's UI thread, where a
        /// background worker reports back through the window messages, not on the thread pool.
        /// </summary>
        public static void Prepare()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Finds a control of a form by its designer name.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A wizard window showing the step, with a finish step after it.
        /// </summary>
        public static BaseWizardForm ShowInWizard(ucStep step)
        {
            BaseWizardForm form = new BaseWizardForm();
            step.NextStep = typeof(ucFinishStep);
            form.Wizard.AddStep(step);
            form.Wizard.AddStep(new ucFinishStep());
            form.Show();
            return form;
        }

        /// <summary>
        /// A click on a label, as the user makes it.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Opens the explorer tree down to the folder and checks it.
        /// </summary>
        public static TreeNode CheckFolder(Control step, string folder)
        {
            TreeView tree = Find<TreeView>(step, "tvExplorer");
            TreeNode node = tree.Nodes.OfType<MyNode>().First(n => n.Key == Path.GetPathRoot(folder));
            foreach (string name in folder.Substring(Path.GetPathRoot(folder).Length).Split(Path.DirectorySeparatorChar))
            {
                node.Expand();
                node = node.Nodes.OfType<MyNode>().First(n => n.Text == name);
            }
            node.Checked = true;
            return node;
        }

        /// <summary>
        /// Runs the window's messages until the condition holds, for 30 seconds at most.
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// A new empty folder for one test.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(ConfigFolder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A file that libraw reads as a raw photo: any file of exactly 307200 bytes is a
        /// "Generic 640x480" sensor image.
        /// </summary>
        public static string WriteRawPhoto(string folder, string name)
        {
            byte[] data = new byte[640 * 480];
            new Random(1).NextBytes(data);
            string file = Path.Combine(folder, name);
            File.WriteAllBytes(file, data);
            return file;
        }
    }
}
