/*
 * Hosts the wizard control, docked to fill the form, and ties the form's lifetime to the shared
 * CommonSettings. On load it takes its title from the program's assembly attributes and restores
 * the saved bounds, or centres itself when saving is off or nothing has been stored yet. On
 * closing it may ask the user to confirm, and only when the close goes ahead does it store the
 * bounds and save the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Classes;
using CommonLibrary.Components.Steps;

namespace CommonLibrary.BaseForms
{
    /// <summary>
    /// A program's main window: the wizard fills it. It honours CommonSettings: it asks before it
    /// closes when FormCloseConfirmation is set, and keeps its position and size when
    /// FormSavePositionSize is set.
    /// </summary>
    public class BaseWizardForm : Form
    {
        private ucWizard wizard;

        public ucWizard Wizard
        {
            get { return wizard; }
        }

        /// <summary>
        /// The RSA public key (XML, Modulus and Exponent) that licence keys are verified against.
        /// </summary>
        public string ProgrammSettingsRSAKey
        {
            get { return RSA.PublicKey; }
            set { RSA.PublicKey = value; }
        }

        public BaseWizardForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = ProgrammInfo.Instance.Title;
            CommonSettings settings = BaseSettings<CommonSettings>.GetSettings();
            // An empty FormBounds means no bounds have been stored yet, so the form is centred
            // instead.
            if (settings.FormSavePositionSize && !settings.FormBounds.IsEmpty)
            {
                Bounds = settings.FormBounds;
            }
            else
            {
                CenterToScreen();
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            CommonSettings settings = BaseSettings<CommonSettings>.GetSettings();
            // Only a close started by the user is confirmed; a close for any other reason, such as
            // Windows shutting down, passes without a question.
            if (settings.FormCloseConfirmation && e.CloseReason == CloseReason.UserClosing
                && MessageBox.Show(this, StringTranslator.Translate("Are you sure you want to exit?"), Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);

            if (!e.Cancel && settings.FormSavePositionSize)
            {
                // When the form is minimised or maximised, RestoreBounds gives its normal-state
                // rectangle, so the stored size is never the full screen's or the taskbar's.
                settings.FormBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
                settings.Save();
            }
        }

        private void InitializeComponent()
        {
            this.wizard = new CommonLibrary.Components.Steps.ucWizard();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = "wizard";
            this.wizard.Size = new System.Drawing.Size(784, 562);
            this.wizard.TabIndex = 0;
            // 
            // BaseWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.wizard);
            this.Name = "BaseWizardForm";
            this.ResumeLayout(false);
        }
    }
}
