/*
 * A wizard page that reports the licence state: the registered user's name when RSA.IsRegistered
 * is true, otherwise the trial days left from Limitation. ShowState rebuilds the text when the
 * page is built, each time the step is shown, and after the registration dialog closes, so a
 * registration made in the dialog shows at once. The Buy link is hidden once the copy is
 * registered.
 */
using System;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Forms;
using CommonLibrary.Helpers;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// Shows the licence state: registered to whom, or the state of the trial. The user can buy
    /// the program or register it here.
    /// </summary>
    public class ucRegistrationStep : ucStep
    {
        private PictureBox pbRegistration;
        private ucLabel lblState;
        private ucLinkLabel llBuy;
        private Button btnRegistration;

        public ucRegistrationStep()
        {
            this.InitializeComponent();
            this.StepTitle = StringTranslator.Translate("Registration");
            this.StepTitleDescription = StringTranslator.Translate("The licence state of this copy of the program");
            this.StepBottomText = StringTranslator.Translate("Click Next to continue...");
            this.llBuy.Text = StringTranslator.Translate(this.llBuy.Text);
            this.btnRegistration.Text = StringTranslator.Translate(this.btnRegistration.Text);
            this.ShowState();
        }

        public override void ShowStep()
        {
            this.ShowState();
            base.ShowStep();
        }

        private void ShowState()
        {
            bool registered = RSA.IsRegistered;
            if (registered)
            {
                this.lblState.Text = string.Format(StringTranslator.Translate("This copy is registered to {0}."), RSA.UserName);
            }
            else
            {
                // A count of zero or less is treated as an expired trial; e.g. 3 gives the
                // days-left text with 3, while 0 gives the expired text.
                int daysLeft = Limitation.GetInstance().TrialDaysLeft(0);
                this.lblState.Text = daysLeft > 0
                    ? string.Format(StringTranslator.Translate("This copy is not registered. Days of the trial left: {0}."), daysLeft)
                    : StringTranslator.Translate("This copy is not registered, and its trial period is over.");
            }
            this.llBuy.Visible = !registered;
        }

        private void llBuy_Click(object sender, EventArgs e)
        {
            // Opens the purchase address that UrlWithCulture chooses.
            UrlWithCulture.OpenUrl(UrlWithCulture.UrlType.Purshase);
        }

        private void btnRegistration_Click(object sender, EventArgs e)
        {
            using (OnlineRegistrationForm form = new OnlineRegistrationForm())
            {
                // The dialog's result is ignored; the state is read again afterwards, whatever the
                // user did.
                form.ShowDialog(this.FindForm());
            }
            this.ShowState();
        }

        #region designer

        private void InitializeComponent()
        {
            this.pbRegistration = new System.Windows.Forms.PictureBox();
            this.lblState = new CommonLibrary.Components.ucLabel();
            this.llBuy = new CommonLibrary.Components.ucLinkLabel();
            this.btnRegistration = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbRegistration)).BeginInit();
            this.SuspendLayout();
            // 
            // pbRegistration
            // 
            this.pbRegistration.BackColor = System.Drawing.Color.Transparent;
            this.pbRegistration.Image = global::CommonLibrary.Properties.Resources.server_id_card1;
            this.pbRegistration.Location = new System.Drawing.Point(40, 40);
            this.pbRegistration.Name = "pbRegistration";
            this.pbRegistration.Size = new System.Drawing.Size(32, 32);
            this.pbRegistration.TabIndex = 0;
            this.pbRegistration.TabStop = false;
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.Location = new System.Drawing.Point(90, 40);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(600, 40);
            this.lblState.TabIndex = 1;
            // 
            // llBuy
            // 
            this.llBuy.AutoSize = true;
            this.llBuy.BackColor = System.Drawing.Color.Transparent;
            this.llBuy.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.llBuy.Location = new System.Drawing.Point(90, 90);
            this.llBuy.Name = "llBuy";
            this.llBuy.Size = new System.Drawing.Size(104, 13);
            this.llBuy.TabIndex = 2;
            this.llBuy.Text = "Buy the program now";
            this.llBuy.Url = null;
            this.llBuy.Click += new System.EventHandler(this.llBuy_Click);
            // 
            // btnRegistration
            // 
            this.btnRegistration.Location = new System.Drawing.Point(90, 120);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(223, 23);
            this.btnRegistration.TabIndex = 3;
            this.btnRegistration.Text = "&Registration...";
            this.btnRegistration.UseVisualStyleBackColor = true;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            // 
            // ucRegistrationStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbRegistration);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.llBuy);
            this.Controls.Add(this.btnRegistration);
            this.Name = "ucRegistrationStep";
            this.Size = new System.Drawing.Size(757, 434);
            ((System.ComponentModel.ISupportInitialize)(this.pbRegistration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
