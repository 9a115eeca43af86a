/*
 * Checks the shared CommonLibrary wizard steps one at a time: the welcome news, the trial state on
 * the registration step, the explorer's file mask and hand-off, storing the target folder, and the
 * finish step's restart event. The constructor prepares a fresh environment before each test, and
 * steps are driven through their named controls, usually while hosted in a wizard.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.BaseForms;
using CommonLibrary.Classes;
using CommonLibrary.Components;
using CommonLibrary.Components.Explorer;
using CommonLibrary.Components.Steps;
using CommonLibrary.Rss;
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
        public void WelcomeStepShowsThePlaceholderNewsWhenTheFeedCannotBeHad()
        {
            using (ucWelcomeStep step = new ucWelcomeStep())
            {
                Assert.Equal("Welcome to " + ProgrammInfo.Instance.Title, step.StepTitle);
                Control news = TestEnvironment.Find<Control>(step, "pnlRssContainer");
                // The news panel must hold exactly one control, whose Tag carries the RssItem it
                // shows; Single fails on none or several.
                RssItem placeholder = (RssItem)news.Controls.Cast<Control>().Single().Tag;
                Assert.Equal("http://127.0.0.1:9/en/", placeholder.Link);
            }
        }

        [Fact]
        public void RegistrationStepShowsTheStateOfTheTrial()
        {
            using (ucRegistrationStep step = new ucRegistrationStep())
            {
                // The trial has begun with the first registration step.
                LicenseSettings licence = BaseSettings<LicenseSettings>.GetSettings();
                // The trial start is kept and restored in the finally block, so the changed value
                // does not reach other tests.
                DateTime start = licence.TrialStart;
                Label state = TestEnvironment.Find<Label>(step, "lblState");
                try
                {
                    // ShowStep reads the licence again, so the same step shows 10 days left after
                    // 20 days and an hour, and the ended trial after 31 days.
                    licence.TrialStart = DateTime.Now.AddDays(-20).AddHours(-1);
                    step.ShowStep();
                    Assert.Equal("This copy is not registered. Days of the trial left: 10.", state.Text);
                    licence.TrialStart = DateTime.Now.AddDays(-31);
                    step.ShowStep();
                    Assert.Equal("This copy is not registered, and its trial period is over.", state.Text);
                }
                finally
                {
                    licence.TrialStart = start;
                }
            }
        }

        [Fact]
        public void ExplorerStepHandsOnTheCheckedFolderFilesThatMatchTheMask()
        {
            string folder = Path.Combine(TestEnvironment.ConfigFolder, "explorer");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.orf"), "a");
            File.WriteAllText(Path.Combine(folder, "b.orf"), "b");
            File.WriteAllText(Path.Combine(folder, "c.txt"), "c");
            // The "*.orf" mask must leave c.txt out of both the tree and the files handed on.
            ucExplorerStep<FileRecordBase> step = new ucExplorerStep<FileRecordBase>(true, false, "*.orf", false);

            using (BaseWizardForm form = TestEnvironment.ShowInWizard(step))
            {
                TreeNode folderNode = TestEnvironment.CheckFolder(step, folder);
                folderNode.Expand();
                Assert.Equal(new[] { "a.orf", "b.orf" }, folderNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TestEnvironment.Find<Button>(form, "btnNext").PerformClick();

                // After Next the step is no longer in the form, and its Files hold each matching
                // file with the folder as its Path.
                Assert.Null(step.Parent);
                Assert.Equal(new[] { "a.orf", "b.orf" }, step.Files.Select(f => f.Name).OrderBy(n => n));
                Assert.All(step.Files, f => Assert.Equal(folder, f.Path));
            }
        }

        [Fact]
        public void TargetFolderStepStoresTheFolderOnNext()
        {
            // Saving in the target folder starts off, so checking the radio button proves that
            // Next stores it.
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
            // Setting TargetFolder updates the link text directly; the step does not need to be
            // hosted in a wizard.
            step.TargetFolder = TestEnvironment.ConfigFolder;

            Assert.Equal(TestEnvironment.ConfigFolder, TestEnvironment.Find<ucLinkLabel>(step, "llTargetFolder").Text);
            // One click on the start-again link raises ReInitApp exactly once.
            TestEnvironment.Click(TestEnvironment.Find<ucLinkLabel>(step, "llStartAgain"));
            Assert.Equal(1, raised);
        }
    }
}
