/*
 * Edits two pixel-saturation percentages, one for black and one for white, on a settings page.
 * Load copies them from the object BaseSettings<Settings>.GetSettings() returns into two up-down
 * boxes. Save copies the boxes back, persists that object, then runs the base Save. The reset link
 * only changes the boxes, so nothing is stored until Save runs.
 */
using System;
using CommonLibrary.BaseClasses;
using CommonLibrary.Components.Settings;

namespace EasyCR2Converter.Components
{
    public partial class ucColorBalanceSettings : BaseSettingsControl, IBaseSettingsControl
    {
        /// <summary>
        /// The values that Reset to default restores.
        /// </summary>
        private const double defmin = 0.5;
        private const double defmax = 1;

        public ucColorBalanceSettings()
        {
            InitializeComponent();
            FormTitle = StringTranslator.Translate("Pixels saturated");
            Title = FormTitle;
            Ico = Properties.Resources.colors;
            llResetToDefault.Text = StringTranslator.Translate(llResetToDefault.Text);
            lblMin.Text = StringTranslator.Translate(lblMin.Text);
            lblMax.Text = StringTranslator.Translate(lblMax.Text);
            llResetToDefault.Click += new EventHandler(llResetToDefault_Click);
            udMin.ValueChanged += new EventHandler(udMin_ValueChanged);
            udMax.ValueChanged += new EventHandler(udMax_ValueChanged);
        }

        private void llResetToDefault_Click(object sender, EventArgs e)
        {
            // Assigning Value raises ValueChanged for each box whose value actually changes.
            udMin.Value = (decimal)defmin;
            udMax.Value = (decimal)defmax;
        }

        private void udMin_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void udMax_ValueChanged(object sender, EventArgs e)
        {
            
        }

        public override void Load()
        {
            // A stored value outside a box's Minimum to Maximum range makes the NumericUpDown
            // Value setter throw before base.Load is reached.
            udMin.Value = (decimal)BaseSettings<Settings>.GetSettings().PixelsSaturatedToBlack;
            udMax.Value = (decimal)BaseSettings<Settings>.GetSettings().PixelsSaturatedToWhite;

            base.Load();
        }

        public override void Save()
        {
            // The decimal values are converted back to double, and both fields are set before the
            // single Save call writes them.
            BaseSettings<Settings>.GetSettings().PixelsSaturatedToBlack = (double)udMin.Value;
            BaseSettings<Settings>.GetSettings().PixelsSaturatedToWhite = (double)udMax.Value;

            BaseSettings<Settings>.GetSettings().Save();

            base.Save();
        }

    }
}
