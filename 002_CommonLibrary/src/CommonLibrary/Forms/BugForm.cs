/*
 * Shows an error report read-only in a scrollable box, with a message chosen by whether the error
 * ends the program. When it does, closing the form calls Application.Exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Components;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// Shows the error report that ErrorsCather builds. When the error ends the program, closing
    /// this form ends it too.
    /// </summary>
    public class BugForm : Form
    {
        private readonly bool isTerminating;
        private ucLabel lblMessage;
        private TextBox tbReport;
        private Button btnClose;

        public BugForm(string report, bool isTerminating)
        {
            this.isTerminating = isTerminating;
            InitializeComponent();
            Text = Application.ProductName;
            tbReport.Text = report;
            lblMessage.Text = StringTranslator.Translate(isTerminating
                ? "An unexpected error has occurred. The program will be closed."
                : "An unexpected error has occurred.");
            btnClose.Text = StringTranslator.Translate(btnClose.Text);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base call raises FormClosed to its handlers before the exit starts.
            base.OnFormClosed(e);
            if (isTerminating)
            {
                Application.Exit();
            }
        }

        private void InitializeComponent()
        {
            lblMessage = new ucLabel();
            tbReport = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            // lblMessage
            lblMessage.Location = new Point(12, 9);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(460, 30);
            // tbReport
            tbReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbReport.Location = new Point(12, 42);
            tbReport.Multiline = true;
            tbReport.Name = "tbReport";
            tbReport.ReadOnly = true;
            tbReport.ScrollBars = ScrollBars.Both;
            tbReport.Size = new Size(460, 270);
            tbReport.TabIndex = 1;
            // btnClose
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(397, 326);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 0;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = true;
            // BugForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(484, 361);
            Controls.Add(lblMessage);
            Controls.Add(tbReport);
            Controls.Add(btnClose);
            MinimizeBox = false;
            Name = "BugForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
