/*
 * Notice for an ended trial. It shows a caller-supplied image zoomed into 48 pixels and a
 * translated message. A Buy button calls UrlWithCulture.OpenUrl with UrlType.Purshase, and a Close
 * button dismisses the notice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components;
using CommonLibrary.Helpers;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// The trial notice: the trial is over, the program has to be bought and registered.
    /// </summary>
    public class TrialForm : Form
    {
        private PictureBox pbImage;
        private ucLabel lblNotice;
        private Button btnBuy;
        private Button btnClose;

        public TrialForm(Image image)
        {
            InitializeComponent();
            pbImage.Image = image;
            Text = ProgrammInfo.Instance.Title;
            lblNotice.Text = StringTranslator.Translate(lblNotice.Text);
            btnBuy.Text = StringTranslator.Translate(btnBuy.Text);
            btnClose.Text = StringTranslator.Translate(btnClose.Text);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Buying leaves the notice open; only Close or Escape dismisses it.
            UrlWithCulture.OpenUrl(UrlWithCulture.UrlType.Purshase);
        }

        private void InitializeComponent()
        {
            pbImage = new PictureBox();
            lblNotice = new ucLabel();
            btnBuy = new Button();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)pbImage).BeginInit();
            SuspendLayout();
            // pbImage
            pbImage.Location = new Point(12, 12);
            pbImage.Name = "pbImage";
            pbImage.Size = new Size(48, 48);
            pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            pbImage.TabStop = false;
            // lblNotice
            lblNotice.Location = new Point(72, 12);
            lblNotice.Name = "lblNotice";
            lblNotice.Size = new Size(300, 60);
            lblNotice.Text = "The trial period is over. Please, buy and register the program to go on converting.";
            // btnBuy
            btnBuy.Location = new Point(196, 84);
            btnBuy.Name = "btnBuy";
            btnBuy.Size = new Size(88, 23);
            btnBuy.TabIndex = 0;
            btnBuy.Text = "&Buy now";
            btnBuy.UseVisualStyleBackColor = true;
            btnBuy.Click += btnBuy_Click;
            // btnClose
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(290, 84);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(88, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = true;
            // TrialForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(390, 119);
            Controls.Add(pbImage);
            Controls.Add(lblNotice);
            Controls.Add(btnBuy);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TrialForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)pbImage).EndInit();
            ResumeLayout(false);
        }
    }
}
