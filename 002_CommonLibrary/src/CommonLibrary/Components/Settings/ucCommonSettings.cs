/*
 * Settings page for two window options: asking for confirmation before shutdown, and saving window
 * position and size. Load translates the checkbox texts and copies both values from the shared
 * CommonSettings instance into the checkboxes. Save writes them back and persists the settings.
 */
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Helpers;
using CommonLibrary.Forms;

using CommonLibrary.Properties;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Components.Settings
{
    public partial class ucCommonSettings : BaseSettingsControl, IBaseSettingsControl
    {
        public ucCommonSettings()
        {
            InitializeComponent();

            FormTitle = StringTranslator.Translate("Common Settings");
            Title = FormTitle;
            Ico = Resources.settings;
        }

        public override void Load()
        {
            // Translation runs on each Load call, using whatever text the checkbox shows at that
            // moment.
            cbConfirmAppShutdown.Text = StringTranslator.Translate(cbConfirmAppShutdown.Text);
            cbSavePositionSize.Text = StringTranslator.Translate(cbSavePositionSize.Text);
            cbConfirmAppShutdown.Checked = BaseSettings<CommonSettings>.GetSettings().FormCloseConfirmation;
            cbSavePositionSize.Checked = BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize;
            base.Load();
        }

        public override void Save()
        {
            BaseSettings<CommonSettings>.GetSettings().FormCloseConfirmation = cbConfirmAppShutdown.Checked;
            BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize = cbSavePositionSize.Checked;
            // Both values are assigned before Save, so they are written to storage together.
            BaseSettings<CommonSettings>.GetSettings().Save();
            base.Save();
        }
    }
}
