/*
 * Collects an e-mail and an eight-character online code, sends them to the registration server,
 * and validates the key that comes back. The constructor translates the designer texts and sets
 * the Enter button's starting state, and both text boxes re-run that check on every edit. Clicking
 * Enter downloads a reply over HTTP and passes it to TryRegister, which closes the form only when
 * RSA.Check accepts the reply. The offline button closes this form and opens RegistrationForm as a
 * dialog instead.
 */
using System;
using System.Net;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components;
using CommonLibrary.Helpers;
using CommonLibrary.Properties;
using System.Drawing;

namespace CommonLibrary.Forms
{
    public class OnlineRegistrationForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lbEmail;
        private TextBox tbEmail;
        private TextBox tbCode;
        private Label lbOnlineCode;
        private ucBufferedPanel ucBufferedPanel1;
        private ucHorizontalSeparator ucHorizontalSeparator1;
        private Button btnEnterKey;
        private Button btnCancel;
        private Button btnOfflineRegistration;
        private PictureBox picWarning;
        private ucLabel lblRegistration;
        private ucLabel lblDescription;
        private ucBufferedPanel ucBufferedPanel2;
        private ucHorizontalSeparator ucHorizontalSeparator2;

        /// <summary>
        /// Enter is usable only when the code has exactly 8 characters (MaxLength also caps it at
        /// 8) and the e-mail is non-empty; an e-mail made only of spaces passes this check but is
        /// trimmed to empty in the request.
        /// </summary>
        private void SetEnterbuttonState()
        {
            btnEnterKey.Enabled = tbCode.Text.Length == 8 && !string.IsNullOrEmpty(tbEmail.Text);
        }

        public OnlineRegistrationForm()
        {
            InitializeComponent();
            lblRegistration.Text = StringTranslator.Translate(lblRegistration.Text);
            lblDescription.Text = StringTranslator.Translate(lblDescription.Text);
            lbEmail.Text = StringTranslator.Translate(lbEmail.Text);
            lbOnlineCode.Text = StringTranslator.Translate(lbOnlineCode.Text);
            btnEnterKey.Text = StringTranslator.Translate(btnEnterKey.Text);
            btnCancel.Text = StringTranslator.Translate(btnCancel.Text);
            btnOfflineRegistration.Text = StringTranslator.Translate(btnOfflineRegistration.Text);

            Text = StringTranslator.Translate("Online Registration");
            CenterToScreen();
            // Called here because no TextChanged has fired yet, so Enter starts out disabled.
            SetEnterbuttonState();
        }
        private void btnEnterKey_Click(object sender, EventArgs e)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // The e-mail and code are trimmed and the product name is lower-cased before
                    // UrlWithCulture builds the request URL; the whole server reply is then
                    // treated as the key.
                    string reply = wc.DownloadString(UrlWithCulture.GetUrl(UrlWithCulture.UrlType.OnlineRegistration, new[] { tbEmail.Text.Trim(), tbCode.Text.Trim(), ProgrammInfo.Instance.Product.ToLower() }));
                    TryRegister(reply);
                }
            }
            catch
            {
                // This catch also wraps TryRegister, so an exception thrown there shows this
                // connection message too.
                System.Windows.Forms.MessageBox.Show(this, StringTranslator.Translate("Cannot connect to the registration server. Please, check your internet connection"), Application.ProductName);
            }
        }
        private void TryRegister(string key)
        {
            // A rejected key leaves the form open, so the user can correct the input and try
            // again.
            if (RSA.Check(key))
            {
                System.Windows.Forms.MessageBox.Show(this, StringTranslator.Translate("Thank you for registering!"), Application.ProductName);
                Close();
                return;
            }
            System.Windows.Forms.MessageBox.Show(this, StringTranslator.Translate("Wrong key!"), Application.ProductName);
        }
        private void btnOfflineRegistration_Click(object sender, EventArgs e)
        {
            Close();
            new RegistrationForm().ShowDialog(FindForm());
        }

        private void tbEmail_TextChanged(object sender, EventArgs e)
        {
            SetEnterbuttonState();
        }

        private void tbCode_TextChanged(object sender, EventArgs e)
        {
            SetEnterbuttonState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbEmail = new Label();
            tbEmail = new TextBox();
            tbCode = new TextBox();
            lbOnlineCode = new Label();
            ucBufferedPanel1 = new ucBufferedPanel();
            btnOfflineRegistration = new Button();
            btnCancel = new Button();
            btnEnterKey = new Button();
            ucHorizontalSeparator1 = new ucHorizontalSeparator();
            picWarning = new PictureBox();
            lblRegistration = new ucLabel();
            lblDescription = new ucLabel();
            ucBufferedPanel2 = new ucBufferedPanel();
            ucHorizontalSeparator2 = new ucHorizontalSeparator();
            ucBufferedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picWarning).BeginInit();
            ucBufferedPanel2.SuspendLayout();
            SuspendLayout();
            // lbEmail
            lbEmail.Location = new Point(15, 108);
            lbEmail.Name = "lbEmail";
            lbEmail.Size = new Size(101, 13);
            lbEmail.TabIndex = 0;
            lbEmail.Text = "E-mail";
            lbEmail.TextAlign = ContentAlignment.MiddleRight;
            // tbEmail
            tbEmail.Location = new Point(122, 108);
            tbEmail.Name = "tbEmail";
            tbEmail.Size = new Size(242, 20);
            tbEmail.TabIndex = 1;
            tbEmail.TextChanged += tbEmail_TextChanged;
            // tbCode
            tbCode.Location = new Point(122, 134);
            tbCode.MaxLength = 8;
            tbCode.Name = "tbCode";
            tbCode.Size = new Size(242, 20);
            tbCode.TabIndex = 2;
            tbCode.TextChanged += tbCode_TextChanged;
            // lbOnlineCode
            lbOnlineCode.Location = new Point(12, 137);
            lbOnlineCode.Name = "lbOnlineCode";
            lbOnlineCode.Size = new Size(104, 31);
            lbOnlineCode.TabIndex = 3;
            lbOnlineCode.Text = "Online code";
            lbOnlineCode.TextAlign = ContentAlignment.TopRight;
            // ucBufferedPanel1
            ucBufferedPanel1.BackgroundImage = Resources.back_innerpages;
            ucBufferedPanel1.Controls.Add(btnOfflineRegistration);
            ucBufferedPanel1.Controls.Add(btnCancel);
            ucBufferedPanel1.Controls.Add(btnEnterKey);
            ucBufferedPanel1.Dock = DockStyle.Bottom;
            ucBufferedPanel1.Location = new Point(0, 201);
            ucBufferedPanel1.Name = "ucBufferedPanel1";
            ucBufferedPanel1.Size = new Size(423, 50);
            ucBufferedPanel1.TabIndex = 4;
            // btnOfflineRegistration
            btnOfflineRegistration.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOfflineRegistration.Location = new Point(9, 15);
            btnOfflineRegistration.Name = "btnOfflineRegistration";
            btnOfflineRegistration.Size = new Size(133, 23);
            btnOfflineRegistration.TabIndex = 5;
            btnOfflineRegistration.Text = "&Offline registration";
            btnOfflineRegistration.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOfflineRegistration.UseVisualStyleBackColor = true;
            btnOfflineRegistration.Click += btnOfflineRegistration_Click;
            // btnCancel
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(320, 15);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // btnEnterKey
            btnEnterKey.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEnterKey.Location = new Point(226, 15);
            btnEnterKey.Name = "btnEnterKey";
            btnEnterKey.Size = new Size(88, 23);
            btnEnterKey.TabIndex = 3;
            btnEnterKey.Text = "&Enter";
            btnEnterKey.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEnterKey.UseVisualStyleBackColor = true;
            btnEnterKey.Click += btnEnterKey_Click;
            // ucHorizontalSeparator1
            ucHorizontalSeparator1.BorderStyle = BorderStyle.Fixed3D;
            ucHorizontalSeparator1.Dock = DockStyle.Bottom;
            ucHorizontalSeparator1.Location = new Point(0, 199);
            ucHorizontalSeparator1.Name = "ucHorizontalSeparator1";
            ucHorizontalSeparator1.Size = new Size(423, 2);
            ucHorizontalSeparator1.TabIndex = 5;
            // picWarning
            picWarning.BackColor = Color.Transparent;
            picWarning.Image = Resources.server_id_card1;
            picWarning.Location = new Point(12, 12);
            picWarning.Name = "picWarning";
            picWarning.Size = new Size(32, 32);
            picWarning.TabIndex = 6;
            picWarning.TabStop = false;
            // lblRegistration
            lblRegistration.AutoSize = true;
            lblRegistration.BackColor = Color.Transparent;
            lblRegistration.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRegistration.ForeColor = Color.WhiteSmoke;
            lblRegistration.Location = new Point(50, 12);
            lblRegistration.Name = "lblRegistration";
            lblRegistration.Size = new Size(156, 20);
            lblRegistration.TabIndex = 7;
            lblRegistration.Text = "Online registration";
            // lblDescription
            lblDescription.AutoSize = true;
            lblDescription.BackColor = Color.Transparent;
            lblDescription.ForeColor = Color.Gainsboro;
            lblDescription.Location = new Point(51, 32);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(252, 13);
            lblDescription.TabIndex = 8;
            lblDescription.Text = "Please, enter your email and online registration code";
            // ucBufferedPanel2
            ucBufferedPanel2.BackgroundImage = Resources.back_innerpages;
            ucBufferedPanel2.Controls.Add(picWarning);
            ucBufferedPanel2.Controls.Add(lblDescription);
            ucBufferedPanel2.Controls.Add(lblRegistration);
            ucBufferedPanel2.Dock = DockStyle.Top;
            ucBufferedPanel2.Location = new Point(0, 0);
            ucBufferedPanel2.Name = "ucBufferedPanel2";
            ucBufferedPanel2.Size = new Size(423, 59);
            ucBufferedPanel2.TabIndex = 9;
            // ucHorizontalSeparator2
            ucHorizontalSeparator2.BorderStyle = BorderStyle.Fixed3D;
            ucHorizontalSeparator2.Dock = DockStyle.Top;
            ucHorizontalSeparator2.Location = new Point(0, 59);
            ucHorizontalSeparator2.Name = "ucHorizontalSeparator2";
            ucHorizontalSeparator2.Size = new Size(423, 2);
            ucHorizontalSeparator2.TabIndex = 10;
            // OnlineRegistrationForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(423, 251);
            Controls.Add(ucHorizontalSeparator2);
            Controls.Add(ucBufferedPanel2);
            Controls.Add(ucHorizontalSeparator1);
            Controls.Add(ucBufferedPanel1);
            Controls.Add(lbOnlineCode);
            Controls.Add(tbCode);
            Controls.Add(tbEmail);
            Controls.Add(lbEmail);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OnlineRegistrationForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Online Registration";
            ucBufferedPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picWarning).EndInit();
            ucBufferedPanel2.ResumeLayout(false);
            ucBufferedPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
