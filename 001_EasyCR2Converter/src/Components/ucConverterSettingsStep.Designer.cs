namespace EasyCR2Converter.Components
{
    partial class ucConverterSettingsStep
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlContent = new CommonLibrary.Components.ucBufferedPanel();
            this.bpChangeSaveParams = new CommonLibrary.Components.ucBufferedPanel();
            this.lncChangeSaveParams = new CommonLibrary.Components.ucLinkLabel();
            this.lblFormatSave = new System.Windows.Forms.Label();
            this.lblDemoMode = new System.Windows.Forms.Label();
            this.cbDemoMode = new System.Windows.Forms.CheckBox();
            this.llAdwancedSettings = new CommonLibrary.Components.ucLinkLabel();
            this.lblWBDes = new CommonLibrary.Components.ucLabel();
            this.cbAutoWhiteBalance = new System.Windows.Forms.CheckBox();
            this.pbWB = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            this.bpChangeSaveParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.bpChangeSaveParams);
            this.pnlContent.Controls.Add(this.lblDemoMode);
            this.pnlContent.Controls.Add(this.cbDemoMode);
            this.pnlContent.Controls.Add(this.llAdwancedSettings);
            this.pnlContent.Controls.Add(this.lblWBDes);
            this.pnlContent.Controls.Add(this.cbAutoWhiteBalance);
            this.pnlContent.Controls.Add(this.pbWB);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContent.Location = new System.Drawing.Point(10, 10);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(650, 380);
            this.pnlContent.TabIndex = 1;
            // 
            // bpChangeSaveParams
            // 
            this.bpChangeSaveParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.bpChangeSaveParams.Controls.Add(this.lncChangeSaveParams);
            this.bpChangeSaveParams.Controls.Add(this.lblFormatSave);
            this.bpChangeSaveParams.Location = new System.Drawing.Point(40, 291);
            this.bpChangeSaveParams.Name = "bpChangeSaveParams";
            this.bpChangeSaveParams.Size = new System.Drawing.Size(508, 16);
            this.bpChangeSaveParams.TabIndex = 20;
            // 
            // lncChangeSaveParams
            // 
            this.lncChangeSaveParams.AutoSize = true;
            this.lncChangeSaveParams.Dock = System.Windows.Forms.DockStyle.Left;
            this.lncChangeSaveParams.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.lncChangeSaveParams.Location = new System.Drawing.Point(14, 0);
            this.lncChangeSaveParams.Name = "lncChangeSaveParams";
            this.lncChangeSaveParams.Size = new System.Drawing.Size(53, 13);
            this.lncChangeSaveParams.TabIndex = 14;
            this.lncChangeSaveParams.Text = "Change...";
            this.lncChangeSaveParams.Url = null;
            this.lncChangeSaveParams.Click += new System.EventHandler(this.lncChangeSaveParams_Click);
            // 
            // lblFormatSave
            // 
            this.lblFormatSave.AutoSize = true;
            this.lblFormatSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFormatSave.Location = new System.Drawing.Point(0, 0);
            this.lblFormatSave.Name = "lblFormatSave";
            this.lblFormatSave.Size = new System.Drawing.Size(14, 13);
            this.lblFormatSave.TabIndex = 13;
            this.lblFormatSave.Text = "#";
            // 
            // lblDemoMode
            // 
            this.lblDemoMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDemoMode.Location = new System.Drawing.Point(278, 165);
            this.lblDemoMode.Name = "lblDemoMode";
            this.lblDemoMode.Size = new System.Drawing.Size(326, 105);
            this.lblDemoMode.TabIndex = 12;
            this.lblDemoMode.Text = "Picture vertically divides in two parts. Left side - is the original image. Right side - is the corrected image.";
            // 
            // cbDemoMode
            // 
            this.cbDemoMode.AutoSize = true;
            this.cbDemoMode.Location = new System.Drawing.Point(278, 145);
            this.cbDemoMode.Name = "cbDemoMode";
            this.cbDemoMode.Size = new System.Drawing.Size(83, 17);
            this.cbDemoMode.TabIndex = 11;
            this.cbDemoMode.Text = "Demo mode";
            this.cbDemoMode.UseVisualStyleBackColor = true;
            // 
            // llAdwancedSettings
            // 
            this.llAdwancedSettings.AutoSize = true;
            this.llAdwancedSettings.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.llAdwancedSettings.Location = new System.Drawing.Point(57, 116);
            this.llAdwancedSettings.Name = "llAdwancedSettings";
            this.llAdwancedSettings.Size = new System.Drawing.Size(106, 13);
            this.llAdwancedSettings.TabIndex = 10;
            this.llAdwancedSettings.Text = "Adwanced settings...";
            this.llAdwancedSettings.Url = null;
            this.llAdwancedSettings.Click += new System.EventHandler(this.llAdwancedSettings_Click);
            // 
            // lblWBDes
            // 
            this.lblWBDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWBDes.Location = new System.Drawing.Point(57, 60);
            this.lblWBDes.Name = "lblWBDes";
            this.lblWBDes.Size = new System.Drawing.Size(412, 33);
            this.lblWBDes.TabIndex = 9;
            this.lblWBDes.Text = "Color balance algorithms attempt to correct underexposed images, or images taken in artificial lights or special natural lights, such as sunset.";
            // 
            // cbAutoWhiteBalance
            // 
            this.cbAutoWhiteBalance.AutoSize = true;
            this.cbAutoWhiteBalance.Location = new System.Drawing.Point(40, 40);
            this.cbAutoWhiteBalance.Name = "cbAutoWhiteBalance";
            this.cbAutoWhiteBalance.Size = new System.Drawing.Size(156, 17);
            this.cbAutoWhiteBalance.TabIndex = 8;
            this.cbAutoWhiteBalance.Text = "Use color balance algoritms";
            this.cbAutoWhiteBalance.UseVisualStyleBackColor = true;
            // 
            // pbWB
            // 
            this.pbWB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbWB.Image = global::EasyCR2Converter.Properties.Resources.whitebalance;
            this.pbWB.Location = new System.Drawing.Point(60, 145);
            this.pbWB.Name = "pbWB";
            this.pbWB.Size = new System.Drawing.Size(212, 125);
            this.pbWB.TabIndex = 7;
            this.pbWB.TabStop = false;
            // 
            // ucConverterSettingsStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "ucConverterSettingsStep";
            this.Size = new System.Drawing.Size(670, 420);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.bpChangeSaveParams.ResumeLayout(false);
            this.bpChangeSaveParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWB)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonLibrary.Components.ucBufferedPanel pnlContent;
        private System.Windows.Forms.PictureBox pbWB;
        private System.Windows.Forms.CheckBox cbAutoWhiteBalance;
        private CommonLibrary.Components.ucLabel lblWBDes;
        private CommonLibrary.Components.ucLinkLabel llAdwancedSettings;
        private System.Windows.Forms.CheckBox cbDemoMode;
        private System.Windows.Forms.Label lblDemoMode;
        private CommonLibrary.Components.ucBufferedPanel bpChangeSaveParams;
        private CommonLibrary.Components.ucLinkLabel lncChangeSaveParams;
        private System.Windows.Forms.Label lblFormatSave;
    }
}
