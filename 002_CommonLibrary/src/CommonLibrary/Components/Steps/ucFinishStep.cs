/*
 * The wizard's closing page. It shows the target folder as a link and raises ReInitApp when the
 * user picks Start again, so whatever handles that event does the restart.
 */
using System;
using CommonLibrary.Components;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// The last step: shows the folder the results went to and offers to start again.
    /// </summary>
    public class ucFinishStep : ucStep
    {
        private ucLabel lblDone;
        private ucLinkLabel llTargetFolder;
        private ucLinkLabel llStartAgain;

        /// <summary>
        /// Raised when the user chooses to start again.
        /// </summary>
        public event EventHandler ReInitApp;

        /// <summary>
        /// The folder the results went to; its link opens it.
        /// </summary>
        public string TargetFolder
        {
            get
            {
                return this.llTargetFolder.Url;
            }
            set
            {
                // Text and Url both take the same value, so the link shows the very path it points
                // to.
                this.llTargetFolder.Text = value;
                this.llTargetFolder.Url = value;
            }
        }

        public ucFinishStep()
        {
            this.InitializeComponent();
            this.StepTitleDescription = StringTranslator.Translate("All files are processed");
            this.StepBottomText = StringTranslator.Translate("Click Finish to close the program.");
            // The texts set by the designer serve as the translation keys, so InitializeComponent
            // must run before these lines.
            this.lblDone.Text = StringTranslator.Translate(this.lblDone.Text);
            this.llStartAgain.Text = StringTranslator.Translate(this.llStartAgain.Text);
        }

        private void llStartAgain_Click(object sender, EventArgs e)
        {
            // With no handler attached, clicking Start again does nothing.
            if (this.ReInitApp != null)
            {
                this.ReInitApp(this, EventArgs.Empty);
            }
        }

        #region designer

        private void InitializeComponent()
        {
            this.lblDone = new CommonLibrary.Components.ucLabel();
            this.llTargetFolder = new CommonLibrary.Components.ucLinkLabel();
            this.llStartAgain = new CommonLibrary.Components.ucLinkLabel();
            this.SuspendLayout();
            // 
            // lblDone
            // 
            this.lblDone.AutoSize = true;
            this.lblDone.BackColor = System.Drawing.Color.Transparent;
            this.lblDone.Location = new System.Drawing.Point(40, 40);
            this.lblDone.Name = "lblDone";
            this.lblDone.Size = new System.Drawing.Size(200, 13);
            this.lblDone.TabIndex = 0;
            this.lblDone.Text = "The converted files are in the folder:";
            // 
            // llTargetFolder
            // 
            this.llTargetFolder.AutoSize = true;
            this.llTargetFolder.BackColor = System.Drawing.Color.Transparent;
            this.llTargetFolder.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.llTargetFolder.Location = new System.Drawing.Point(40, 62);
            this.llTargetFolder.Name = "llTargetFolder";
            this.llTargetFolder.Size = new System.Drawing.Size(14, 13);
            this.llTargetFolder.TabIndex = 1;
            this.llTargetFolder.Url = null;
            // 
            // llStartAgain
            // 
            this.llStartAgain.AutoSize = true;
            this.llStartAgain.BackColor = System.Drawing.Color.Transparent;
            this.llStartAgain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.llStartAgain.Location = new System.Drawing.Point(40, 100);
            this.llStartAgain.Name = "llStartAgain";
            this.llStartAgain.Size = new System.Drawing.Size(120, 13);
            this.llStartAgain.TabIndex = 2;
            this.llStartAgain.Text = "Start again";
            this.llStartAgain.Url = null;
            this.llStartAgain.Click += new System.EventHandler(this.llStartAgain_Click);
            // 
            // ucFinishStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDone);
            this.Controls.Add(this.llTargetFolder);
            this.Controls.Add(this.llStartAgain);
            this.Name = "ucFinishStep";
            this.Size = new System.Drawing.Size(757, 434);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
