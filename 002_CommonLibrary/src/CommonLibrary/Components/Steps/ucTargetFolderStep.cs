/*
 * A wizard page that edits the two values of TargetFolderSettings: the target folder path, and
 * whether results go there or beside their originals. ShowStep loads both into the controls each
 * time the page appears. The BeforeStepChange handler writes them back and saves them on every
 * change of step, back as well as forward, and never cancels the change.
 */
using System;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// The user picks the target folder, or chooses to save each result beside its original. Both
    /// are stored in TargetFolderSettings on leaving the step.
    /// </summary>
    public class ucTargetFolderStep : ucStep
    {
        private readonly bool showNewFolderButton;
        private RadioButton rbSaveInTarget;
        private TextBox tbTargetFolder;
        private Button btnBrowse;
        private RadioButton rbSaveBesideOriginal;

        /// <param name="showNewFolderButton">The folder dialog offers to make a new folder.</param>
        /// <param name="readOnlyPath">The folder can only be picked with the dialog, not typed.</param>
        public ucTargetFolderStep(bool showNewFolderButton, bool readOnlyPath)
        {
            this.showNewFolderButton = showNewFolderButton;
            this.InitializeComponent();
            // A read-only box still receives the path from btnBrowse_Click, which sets Text in
            // code.
            this.tbTargetFolder.ReadOnly = readOnlyPath;
            this.StepTitleDescription = StringTranslator.Translate("Choose the folder for the converted files");
            this.StepBottomText = StringTranslator.Translate("Click Next to continue...");
            this.rbSaveInTarget.Text = StringTranslator.Translate(this.rbSaveInTarget.Text);
            this.rbSaveBesideOriginal.Text = StringTranslator.Translate(this.rbSaveBesideOriginal.Text);
            this.btnBrowse.Text = StringTranslator.Translate(this.btnBrowse.Text);
            this.BeforeStepChange += this.ucTargetFolderStep_BeforeStepChange;
        }

        #region event handlers

        public override void ShowStep()
        {
            TargetFolderSettings settings = BaseSettings<TargetFolderSettings>.GetSettings();
            this.tbTargetFolder.Text = settings.TargetFolder;
            this.rbSaveInTarget.Checked = settings.SaveInTarget;
            // Both radio buttons are set, so exactly one is checked whatever state the page was
            // left in.
            this.rbSaveBesideOriginal.Checked = !settings.SaveInTarget;
            base.ShowStep();
        }

        private void ucTargetFolderStep_BeforeStepChange(ucStep step, bool next, ref bool cancel)
        {
            TargetFolderSettings settings = BaseSettings<TargetFolderSettings>.GetSettings();
            // Trimming drops stray spaces typed around the path, e.g. " C:\Out " is saved as
            // "C:\Out".
            settings.TargetFolder = this.tbTargetFolder.Text.Trim();
            settings.SaveInTarget = this.rbSaveInTarget.Checked;
            settings.Save();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.ShowNewFolderButton = this.showNewFolderButton;
                // The dialog opens at the current text; choosing a folder also checks
                // rbSaveInTarget, so the picked folder becomes the one in use.
                dialog.SelectedPath = this.tbTargetFolder.Text;
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.tbTargetFolder.Text = dialog.SelectedPath;
                    this.rbSaveInTarget.Checked = true;
                }
            }
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            this.rbSaveInTarget = new System.Windows.Forms.RadioButton();
            this.tbTargetFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.rbSaveBesideOriginal = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rbSaveInTarget
            // 
            this.rbSaveInTarget.AutoSize = true;
            this.rbSaveInTarget.Location = new System.Drawing.Point(40, 40);
            this.rbSaveInTarget.Name = "rbSaveInTarget";
            this.rbSaveInTarget.Size = new System.Drawing.Size(200, 17);
            this.rbSaveInTarget.TabIndex = 0;
            this.rbSaveInTarget.Text = "Save the converted files in this folder:";
            this.rbSaveInTarget.UseVisualStyleBackColor = true;
            // 
            // tbTargetFolder
            // 
            this.tbTargetFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTargetFolder.Location = new System.Drawing.Point(58, 63);
            this.tbTargetFolder.Name = "tbTargetFolder";
            this.tbTargetFolder.Size = new System.Drawing.Size(560, 20);
            this.tbTargetFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(624, 61);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(87, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // rbSaveBesideOriginal
            // 
            this.rbSaveBesideOriginal.AutoSize = true;
            this.rbSaveBesideOriginal.Location = new System.Drawing.Point(40, 100);
            this.rbSaveBesideOriginal.Name = "rbSaveBesideOriginal";
            this.rbSaveBesideOriginal.Size = new System.Drawing.Size(220, 17);
            this.rbSaveBesideOriginal.TabIndex = 3;
            this.rbSaveBesideOriginal.Text = "Save each converted file beside its original";
            this.rbSaveBesideOriginal.UseVisualStyleBackColor = true;
            // 
            // ucTargetFolderStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbSaveInTarget);
            this.Controls.Add(this.tbTargetFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.rbSaveBesideOriginal);
            this.Name = "ucTargetFolderStep";
            this.Size = new System.Drawing.Size(757, 434);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
