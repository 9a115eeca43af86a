/*
 * Wizard step for the colour-balance options. It holds the auto white balance and demo mode
 * switches, a line describing the save format and quality, and links to two settings dialogs.
 * ShowStep fills the switches from a Settings object captured at construction, and the
 * BeforeStepChange handler writes them back and saves. Demo mode controls stay enabled only while
 * auto white balance is checked.
 */
using System;
using CommonLibrary.BaseClasses;
using CommonLibrary.Components.Steps;
using CommonLibrary.Forms;

namespace EasyCR2Converter.Components
{
    public partial class ucConverterSettingsStep : ucStep
    {
        /// <summary>
        /// Fetched once per control, so ShowStep and the step-change handler work on this same
        /// reference.
        /// </summary>
        private Settings settings = BaseSettings<Settings>.GetSettings();

        public ucConverterSettingsStep()
        {
            InitializeComponent();

            BeforeStepChange += new BeforeStepChangeEventHandler(ucConverterSettingsStep_BeforeStepChange);
            cbAutoWhiteBalance.Text = StringTranslator.Translate(cbAutoWhiteBalance.Text);
            lblWBDes.Text = StringTranslator.Translate(lblWBDes.Text);
            llAdwancedSettings.Text = StringTranslator.Translate(llAdwancedSettings.Text);
            cbDemoMode.Text = StringTranslator.Translate(cbDemoMode.Text);
            lblDemoMode.Text = StringTranslator.Translate(lblDemoMode.Text);
            // The designer leaves the box unchecked, so the demo controls start disabled. When
            // ShowStep changes Checked, the handler below keeps them in step.
            lblDemoMode.Enabled = cbDemoMode.Enabled = cbAutoWhiteBalance.Checked;
            lncChangeSaveParams.Text = StringTranslator.Translate(lncChangeSaveParams.Text);
            cbAutoWhiteBalance.CheckedChanged += new EventHandler(cbAutoWhiteBalance_CheckedChanged);
        }

        private void cbAutoWhiteBalance_CheckedChanged(object sender, EventArgs e)
        {
            lblDemoMode.Enabled = cbDemoMode.Enabled = cbAutoWhiteBalance.Checked;
        }

        public override void ShowStep()
        {
            cbAutoWhiteBalance.Checked = settings.AutoWhiteBalance;
            cbDemoMode.Checked = settings.UseDemoMode;
            ShowSaveParameters();
            base.ShowStep();
        }

        private void ucConverterSettingsStep_BeforeStepChange(ucStep step, bool next, ref bool cancel)
        {
            // Runs for both next and back moves and never sets cancel, so leaving the step always
            // stores both switches.
            settings.AutoWhiteBalance = cbAutoWhiteBalance.Checked;
            settings.UseDemoMode = cbDemoMode.Checked;
            settings.Save();
        }

        private void llAdwancedSettings_Click(object sender, EventArgs e)
        {
            SettingsForm f = new SettingsForm(typeof(ucColorBalanceSettings));
            f.ShowDialog(FindForm());
            f.Dispose();
        }

        private void ShowSaveParameters()
        {
            // Reads the settings anew on each call. With format "jpg" and quality 90, the
            // untranslated text reads "The files will be saved as a JPG at 90% quality."
            lblFormatSave.Text = string.Format(
                                       StringTranslator.Translate("The files will be saved as a {0} at {1}% quality."),
                                       BaseSettings<Settings>.GetSettings().SaveImageFormat.ToUpper(),
                                       BaseSettings<Settings>.GetSettings().SaveQuality);
        }

        private void lncChangeSaveParams_Click(object sender, EventArgs e)
        {
            SettingsForm f = new SettingsForm(typeof(ucSaveSettings));
            f.ShowDialog(FindForm());
            f.Dispose();
            // ShowDialog blocks until the dialog closes, so the label shows whatever the save
            // settings dialog stored.
            ShowSaveParameters();
        }

    }
}
