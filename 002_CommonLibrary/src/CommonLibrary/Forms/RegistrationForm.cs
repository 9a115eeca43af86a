/*
 * Dialog with a multiline box for the registration key. Register passes the text to RSA.Check and
 * reports the outcome in a message box, closing only on success. Cancel or Escape closes it with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// Offline registration: the user enters the licence key, RSA.Check decides.
    /// </summary>
    public class RegistrationForm : Form
    {
        private ucLabel lblKey;
        private TextBox tbKey;
        private Button btnRegister;
        private Button btnCancel;

        public RegistrationForm()
        {
            InitializeComponent();
            Text = StringTranslator.Translate("Offline registration");
            lblKey.Text = StringTranslator.Translate(lblKey.Text);
            btnRegister.Text = StringTranslator.Translate(btnRegister.Text);
            btnCancel.Text = StringTranslator.Translate(btnCancel.Text);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Only an accepted key closes the dialog, so the user can try again.
            if (RSA.Check(tbKey.Text))
            {
                MessageBox.Show(this, StringTranslator.Translate("Thank you for registering!"), Application.ProductName);
                Close();
                return;
            }
            // On a rejected key the dialog stays open, and the entered text is kept so it can be
            // corrected.
            MessageBox.Show(this, StringTranslator.Translate("Wrong key!"), Application.ProductName);
        }

        private void InitializeComponent()
        {
            lblKey = new ucLabel();
            tbKey = new TextBox();
            btnRegister = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // lblKey
            lblKey.AutoSize = true;
            lblKey.Location = new Point(12, 12);
            lblKey.Name = "lblKey";
            lblKey.Text = "Please, enter your registration key";
            // tbKey
            tbKey.Location = new Point(12, 32);
            tbKey.Multiline = true;
            tbKey.Name = "tbKey";
            tbKey.ScrollBars = ScrollBars.Vertical;
            tbKey.Size = new Size(399, 120);
            tbKey.TabIndex = 0;
            // btnRegister
            btnRegister.Location = new Point(197, 166);
            btnRegister.Name = "btnRegister";
            btnRegister.Size = new Size(120, 23);
            btnRegister.TabIndex = 1;
            btnRegister.Text = "&Register";
            btnRegister.UseVisualStyleBackColor = true;
            btnRegister.Click += btnRegister_Click;
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(323, 166);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // RegistrationForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(423, 201);
            Controls.Add(lblKey);
            Controls.Add(tbKey);
            Controls.Add(btnRegister);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RegistrationForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
