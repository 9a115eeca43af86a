using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.BaseForms;
using CommonLibrary.Components;
using CommonLibrary.Components.Explorer;
using CommonLibrary.Components.Steps;
using Xunit;

namespace Tests
{
    public class StepTests
    {
        public StepTests()
        {
            TestEnvironment.Prepare();
        }

        /// <summary>
        /// A wizard window showing the step, with a finish step after it.
        /// </summary>
        private static BaseWizardForm ShowInWizard(ucStep step)
        {
            BaseWizardForm form = new BaseWizardForm();
            step.NextStep = typeof(ucFinishStep);
            form.Wizard.AddStep(step);
            form.Wizard.AddStep(new ucFinishStep());
            form.Show();
            return form;
        }

        /// <summary>
        /// A click on a link label, as the user makes it.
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
            TreeView tree = TestEnvironment.Find<TreeView>(step, "tvExplorer");
            TreeNode node = tree.Nodes.OfType<MyNode>().First(n => n.Key == Path.GetPathRoot(folder));
            foreach (string name in folder.Substring(Path.GetPathRoot(folder).Length).Split(Path.DirectorySeparatorChar))
            {
                node.Expand();
                node = node.Nodes.OfType<MyNode>().First(n => n.Text == name);
            }
            node.Checked = true;
            return node;
        }

        [Fact]
        public void ExplorerStepHandsOnTheCheckedFolderFilesThatMatchTheMask()
        {
            string folder = Path.Combine(TestEnvironment.ConfigFolder, "explorer");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.orf"), "a");
            File.WriteAllText(Path.Combine(folder, "b.orf"), "b");
            File.WriteAllText(Path.Combine(folder, "c.txt"), "c");
            ucExplorerStep<FileRecordBase> step = new ucExplorerStep<FileRecordBase>(true, false, "*.orf", false);

            using (BaseWizardForm form = ShowInWizard(step))
            {
                TreeNode folderNode = CheckFolder(step, folder);
                folderNode.Expand();
                Assert.Equal(new[] { "a.orf", "b.orf" }, folderNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TestEnvironment.Find<Button>(form, "btnNext").PerformClick();

                Assert.Null(step.Parent);
                Assert.Equal(new[] { "a.orf", "b.orf" }, step.Files.Select(f => f.Name).OrderBy(n => n));
                Assert.All(step.Files, f => Assert.Equal(folder, f.Path));
            }
        }

        [Fact]
        public void TargetFolderStepStoresTheFolderOnNext()
        {
            BaseSettings<TargetFolderSettings>.GetSettings().SaveInTarget = false;
            ucTargetFolderStep step = new ucTargetFolderStep(true, false);
            using (BaseWizardForm form = ShowInWizard(step))
            {
                TestEnvironment.Find<TextBox>(step, "tbTargetFolder").Text = TestEnvironment.ConfigFolder;
                TestEnvironment.Find<RadioButton>(step, "rbSaveInTarget").Checked = true;
                TestEnvironment.Find<Button>(form, "btnNext").PerformClick();
            }

            Assert.Equal(TestEnvironment.ConfigFolder, BaseSettings<TargetFolderSettings>.GetSettings().TargetFolder);
            Assert.True(BaseSettings<TargetFolderSettings>.GetSettings().SaveInTarget);
        }

        [Fact]
        public void StartingAgainFromTheFinishStepRaisesReInitApp()
        {
            ucFinishStep step = new ucFinishStep();
            int raised = 0;
            step.ReInitApp += (sender, e) => raised++;
            step.TargetFolder = TestEnvironment.ConfigFolder;

            Assert.Equal(TestEnvironment.ConfigFolder, TestEnvironment.Find<ucLinkLabel>(step, "llTargetFolder").Text);
            Click(TestEnvironment.Find<ucLinkLabel>(step, "llStartAgain"));
            Assert.Equal(1, raised);
        }
    }
}
