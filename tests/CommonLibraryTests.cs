/*
 * xUnit tests that drive the library through its real forms. They check that settings survive a
 * reload and the settings dialog, that the language dialog switches StringTranslator, and that
 * RSA.Check rejects malformed or unsigned keys. They also check that the trial notice appears once
 * the stored trial start is old enough, that RssFeed parses a local file, and that the wizard
 * keeps window bounds and raises step events in order. Tests that change shared settings put them
 * back, often in finally blocks, so that state does not leak between tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using RSACryptoServiceProvider = System.Security.Cryptography.RSACryptoServiceProvider;
using System.Text;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.BaseForms;
using CommonLibrary.Classes;
using CommonLibrary.Components.Settings;
using CommonLibrary.Components.Steps;
using CommonLibrary.Forms;
using CommonLibrary.Rss;
using CommonLibrary.Translator;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestEnvironment.Prepare();
        }

        [Fact]
        public void SavedSettingsSurviveAFreshLoad()
        {
            // GetSettings hands back one shared instance, so these assignments are what Save
            // writes.
            CommonSettings settings = BaseSettings<CommonSettings>.GetSettings();
            settings.FormCloseConfirmation = true;
            settings.FormBounds = new Rectangle(10, 20, 800, 600);
            settings.Save();

            // Forget the loaded instance, as a restart of the program does.
            typeof(BaseSettings<CommonSettings>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // With the cached field cleared, GetSettings has to build a new instance from what
            // Save stored.
            CommonSettings loaded = BaseSettings<CommonSettings>.GetSettings();

            Assert.NotSame(settings, loaded);
            Assert.True(loaded.FormCloseConfirmation);
            Assert.Equal(new Rectangle(10, 20, 800, 600), loaded.FormBounds);
            // Resets the stored flag for the other tests.
            loaded.FormCloseConfirmation = false;
            loaded.Save();
        }

        [Fact]
        public void SettingsDialogSavesItsPagesOnOkAndDiscardsThemOnCancel()
        {
            // Starts from false in memory, so a true afterwards can only come from the dialog's
            // Ok.
            BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize = false;
            using (SettingsForm form = new SettingsForm(typeof(ucCommonSettings)))
            {
                form.Show();
                Assert.Equal("Common Settings", form.Text);
                TestEnvironment.Find<CheckBox>(form, "cbSavePositionSize").Checked = true;
                // Ok must save the page's check box into the shared CommonSettings.
                TestEnvironment.Find<Button>(form, "btnOk").PerformClick();
            }
            Assert.True(BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize);

            using (SettingsForm form = new SettingsForm(typeof(ucCommonSettings)))
            {
                form.Show();
                Assert.True(TestEnvironment.Find<CheckBox>(form, "cbSavePositionSize").Checked);
                // The pages are listed in Index order, About last.
                Assert.IsType<ucAboutSettings>(SettingsControls.GetSettingsControls().Values.Last());
                TestEnvironment.Find<CheckBox>(form, "cbSavePositionSize").Checked = false;
                TestEnvironment.Find<Button>(form, "btnCancel").PerformClick();
            }
            // Cancel leaves the saved true untouched, although the box was cleared.
            Assert.True(BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize);
            BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize = false;
            BaseSettings<CommonSettings>.GetSettings().Save();
        }
    }

    public class TranslationTests
    {
        public TranslationTests()
        {
            TestEnvironment.Prepare();
        }

        /// <summary>
        /// Selects a language by its native name, as LanguageForm lists it, and saves the choice
        /// with Ok.
        /// </summary>
        private static void ChooseLanguage(string nativeName)
        {
            using (LanguageForm form = new LanguageForm())
            {
                form.Show();
                ListBox languages = TestEnvironment.Find<ListBox>(form, "lbLanguages");
                languages.SelectedIndex = languages.FindStringExact(nativeName);
                TestEnvironment.Find<Button>(form, "btnOk").PerformClick();
            }
        }

        [Fact]
        public void TranslateFollowsTheChosenLanguageAndFallsBackToEnglish()
        {
            try
            {
                // Russian is listed only when Language.Folder holds a ru.txt file.
                ChooseLanguage("русский");
                Assert.Equal("ru", BaseSettings<LanguageSettings>.GetSettings().InterfaceLanguage);
                Assert.Equal("Общие настройки", StringTranslator.Translate("Common Settings"));
                // A text with no entry comes back unchanged.
                Assert.Equal("A text no language file has", StringTranslator.Translate("A text no language file has"));
            }
            finally
            {
                // Switches back to English even when an assertion fails, so that later tests see
                // English.
                ChooseLanguage("English");
            }
            Assert.Equal("Common Settings", StringTranslator.Translate("Common Settings"));
        }
    }

    public class LicenceTests
    {
        public LicenceTests()
        {
            TestEnvironment.Prepare();
        }

        [Fact]
        public void CheckRefusesEmptyGarbageAndTamperedKeys()
        {
            string publicKey;
            // A fresh 1024-bit key pair, of which only the public half is handed on, so nothing in
            // the test can produce a valid signature.
            using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(1024))
            {
                publicKey = provider.ToXmlString(false);
            }
            using (BaseWizardForm form = new BaseWizardForm())
            {
                form.ProgrammSettingsRSAKey = publicKey;
            }
            // An unsigned licence body: three newline-separated fields, base64-encoded.
            string licence = Convert.ToBase64String(Encoding.UTF8.GetBytes("Test User\n5\n2099-12-31"));

            Assert.False(RSA.Check(string.Empty));
            Assert.False(RSA.Check(null));
            Assert.False(RSA.Check("garbage"));
            Assert.False(RSA.Check("not base64.at all"));
            // The licence body plus a dot-separated, never-signed signature of 128 bytes, the
            // length a 1024-bit key produces. The right format alone must not pass.
            Assert.False(RSA.Check(licence + "." + Convert.ToBase64String(new byte[128])));
            // Failed checks leave the user name at Unregistered.
            Assert.Equal("Unregistered", RSA.UserName);
        }

        [Fact]
        public void TrialNoticeShowsOnlyOnceTheTrialIsOver()
        {
            Bitmap image = new Bitmap(16, 16);
            // With the trial start as prepared, the trial is still running and no notice opens.
            Assert.False(Limitation.GetInstance().TrialExpired(image, 0));
            Assert.True(Limitation.GetInstance().TrialDaysLeft(0) > 0);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is TrialForm);

            LicenseSettings licence = BaseSettings<LicenseSettings>.GetSettings();
            DateTime start = licence.TrialStart;
            Image shown = null;
            // A Windows Forms timer ticks on the UI thread, so it can close the notice while
            // TrialExpired waits on it.
            using (Timer closer = new Timer { Interval = 50 })
            {
                // Closes the notice, as the user does.
                closer.Tick += delegate
                {
                    TrialForm notice = Application.OpenForms.OfType<TrialForm>().FirstOrDefault();
                    if (notice != null)
                    {
                        shown = TestEnvironment.Find<PictureBox>(notice, "pbImage").Image;
                        notice.Close();
                    }
                };
                closer.Start();
                try
                {
                    // A start 31 days back must count as expired, and the notice must show the
                    // image that was passed in.
                    licence.TrialStart = DateTime.Now.AddDays(-31);
                    Assert.True(Limitation.GetInstance().TrialExpired(image, 0));
                    Assert.Same(image, shown);
                    // A clock set back before the trial's start does not restart it.
                    licence.TrialStart = DateTime.Now.AddDays(1);
                    Assert.True(Limitation.GetInstance().TrialExpired(image, 0));
                }
                finally
                {
                    // Restores the stored trial start for the other tests.
                    licence.TrialStart = start;
                }
            }
        }
    }

    public class RssFeedTests
    {
        [Fact]
        public void ReadsAFeedAndLeavesItemsEmptyForAMissingOne()
        {
            // The feed is written to a local file and read through a file URI, so no network is
            // needed.
            string file = Path.Combine(TestEnvironment.ConfigFolder, "feed.rss");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>News</title>"
                + "<item><title>First</title><link>http://localhost/1</link><description>One</description><pubDate>Mon, 14 Dec 2026 10:00:00 GMT</pubDate></item>"
                + "<item><title>Второй</title><link>http://localhost/2</link><description>Two</description></item></channel></rss>");

            RssFeed feed = new RssFeed(new Uri(file).AbsoluteUri);

            // The Cyrillic title checks that the UTF-8 text is decoded, and the second item is
            // read although it has no pubDate.
            Assert.Equal(new[] { "First", "Второй" }, feed.Items.Select(i => i.Title));
            Assert.Equal("http://localhost/1", feed.Items[0].Link);
            Assert.Equal("One", feed.Items[0].Description);
            // Compared as a UTC date, so the local time zone cannot move it to another day.
            Assert.Equal(new DateTime(2026, 12, 14), feed.Items[0].Date.ToUniversalTime().Date);
            // A missing feed yields an empty list rather than an exception.
            Assert.Empty(new RssFeed(new Uri(file + ".missing").AbsoluteUri).Items);
        }
    }

    public class WizardTests
    {
        [Fact]
        public void MainWindowKeepsItsPositionAndSizeWhenSet()
        {
            CommonSettings settings = BaseSettings<CommonSettings>.GetSettings();
            // Bounds are kept only while FormSavePositionSize is on.
            settings.FormSavePositionSize = true;
            Rectangle bounds = new Rectangle(30, 40, 700, 500);
            try
            {
                using (BaseWizardForm form = new BaseWizardForm())
                {
                    form.Show();
                    form.Bounds = bounds;
                    // Closing stores the form's bounds in the shared settings, and the next form
                    // takes them back when shown.
                    form.Close();
                }
                Assert.Equal(bounds, settings.FormBounds);

                using (BaseWizardForm form = new BaseWizardForm())
                {
                    form.Show();
                    Assert.Equal(bounds, form.Bounds);
                }
            }
            finally
            {
                settings.FormSavePositionSize = false;
                settings.Save();
            }
        }

        /// <summary>
        /// A step with no logic of its own; the test sets its NextStep to LastStep.
        /// </summary>
        private class FirstStep : ucStep
        {
        }

        /// <summary>
        /// Counts its ShowStep calls and disables Next there, to prove that the wizard lets a step
        /// override the buttons.
        /// </summary>
        private class LastStep : ucStep
        {
            public int Shown;

            public override void ShowStep()
            {
                Shown++;
                BtnsEnableChange(true, false);
                base.ShowStep();
            }
        }

        public WizardTests()
        {
            TestEnvironment.Prepare();
        }

        [Fact]
        public void NextAndBackRaiseTheStepEventsAndACancelKeepsTheStep()
        {
            using (BaseWizardForm form = new BaseWizardForm())
            {
                FirstStep first = new FirstStep { NextStep = typeof(LastStep), StepTitle = "First" };
                LastStep last = new LastStep();
                // While this is true, the BeforeStepChange handler cancels leaving the first step
                // through its ref flag.
                bool cancel = true;
                string events = string.Empty;
                first.BeforeStepChange += delegate (ucStep step, bool next, ref bool c) { events += "before(" + next + ")"; c = cancel; };
                first.AfterStepChange += (step, next) => events += "after(" + next + ")";
                first.OnLoadStep += step => events += "loadFirst";
                last.OnLoadStep += step => events += "loadLast";
                last.BeforeStepChange += delegate (ucStep step, bool next, ref bool c) { events += "beforeLast(" + next + ")"; };
                form.Wizard.AddStep(first);
                form.Wizard.AddStep(last);
                form.Show();
                Button back = TestEnvironment.Find<Button>(form, "btnBack");
                Button nextButton = TestEnvironment.Find<Button>(form, "btnNext");
                Assert.False(back.Enabled);
                Assert.Same(form.Wizard, first.Parent.Parent);

                // Cancelled: only the before event fires, and the last step is never parented.
                nextButton.PerformClick();
                Assert.Equal("before(True)", events);
                Assert.Null(last.Parent);

                cancel = false;
                events = string.Empty;
                nextButton.PerformClick();
                // The order shows before, then after, and then the next step's load event running
                // ahead of its ShowStep.
                Assert.Equal("before(True)after(True)loadLast", events);
                Assert.Null(first.Parent);
                Assert.Equal(1, last.Shown);
                // The buttons the step set in ShowStep hold.
                Assert.True(back.Enabled);
                Assert.False(nextButton.Enabled);

                events = string.Empty;
                back.PerformClick();
                // Back asks the last step with next false; it has no after handler, so only its
                // before event appears, followed by the first step's load event.
                Assert.Equal("beforeLast(False)loadFirst", events);
                Assert.Same(form.Wizard, first.Parent.Parent);
                // The stack is empty again, so Back is disabled.
                Assert.False(back.Enabled);

                form.Wizard.Clear();
                // Clear disposes every registered step, not only the one shown.
                Assert.True(first.IsDisposed && last.IsDisposed);
            }
        }
    }
}
