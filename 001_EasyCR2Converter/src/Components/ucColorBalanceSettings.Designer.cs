namespace EasyCR2Converter.Components
{
    partial class ucColorBalanceSettings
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
            this.udMin = new System.Windows.Forms.NumericUpDown();
            this.udMax = new System.Windows.Forms.NumericUpDown();
            this.lblMin = new CommonLibrary.Components.ucLabel();
            this.lblMax = new CommonLibrary.Components.ucLabel();
            this.llResetToDefault = new CommonLibrary.Components.ucLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.udMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMax)).BeginInit();
            this.SuspendLayout();
            // 
            // udMin
            // 
            this.udMin.DecimalPlaces = 2;
            this.udMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.udMin.Location = new System.Drawing.Point(126, 107);
            this.udMin.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.udMin.Name = "udMin";
            this.udMin.Size = new System.Drawing.Size(59, 20);
            this.udMin.TabIndex = 3;
            this.udMin.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // udMax
            // 
            this.udMax.DecimalPlaces = 2;
            this.udMax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.udMax.Location = new System.Drawing.Point(126, 169);
            this.udMax.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.udMax.Name = "udMax";
            this.udMax.Size = new System.Drawing.Size(59, 20);
            this.udMax.TabIndex = 4;
            this.udMax.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(103, 85);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(338, 13);
            this.lblMin.TabIndex = 5;
            this.lblMin.Text = "Choose the percentage of pixels saturated to black (0.5 Recomended)";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(103, 147);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(326, 13);
            this.lblMax.TabIndex = 6;
            this.lblMax.Text = "Choose the percentage of pixels saturated to white (1.0 recomeded)";
            // 
            // llResetToDefault
            // 
            this.llResetToDefault.AutoSize = true;
            this.llResetToDefault.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.llResetToDefault.Location = new System.Drawing.Point(103, 206);
            this.llResetToDefault.Name = "llResetToDefault";
            this.llResetToDefault.Size = new System.Drawing.Size(82, 13);
            this.llResetToDefault.TabIndex = 7;
            this.llResetToDefault.Text = "Reset to default";
            this.llResetToDefault.Url = null;
            // 
            // ucColorBalanceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llResetToDefault);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.udMax);
            this.Controls.Add(this.udMin);
            this.Name = "ucColorBalanceSettings";
            this.Size = new System.Drawing.Size(559, 256);
            this.Controls.SetChildIndex(this.udMin, 0);
            this.Controls.SetChildIndex(this.udMax, 0);
            this.Controls.SetChildIndex(this.lblMin, 0);
            this.Controls.SetChildIndex(this.lblMax, 0);
            this.Controls.SetChildIndex(this.llResetToDefault, 0);
            ((System.ComponentModel.ISupportInitialize)(this.udMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown udMin;
        private System.Windows.Forms.NumericUpDown udMax;
        private CommonLibrary.Components.ucLabel lblMin;
        private CommonLibrary.Components.ucLabel lblMax;
        private CommonLibrary.Components.ucLinkLabel llResetToDefault;
    }
}
