using System;
using System.IO;
using System.Linq;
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

        [Fact]
        public void ExplorerStepHandsOnTheCheckedFolderFilesThatMatchTheMask()
        {
            string folder = Path.Combine(TestEnvironment.ConfigFolder, "explorer");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.orf"), "a");
            File.WriteAllText(Path.Combine(folder, "b.orf"), "b");
            File.WriteAllText(Path.Combine(folder, "c.txt"), "c");
            ucExplorerStep<FileRecordBase> step = new ucExplorerStep<FileRecordBase>(true, false, "*.orf", false);

            using (BaseWizardForm form = TestEnvironment.ShowInWizard(step))
            {
                TreeNode folderNode = TestEnvironment.CheckFolder(step, folder);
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
            using (BaseWizardForm form = TestEnvironment.ShowInWizard(step))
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
            TestEnvironment.Click(TestEnvironment.Find<ucLinkLabel>(step, "llStartAgain"));
            Assert.Equal(1, raised);
        }
    }
}
