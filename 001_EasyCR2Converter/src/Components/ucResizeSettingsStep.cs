/*
 * Shows a wizard step where the user decides whether photos are resized, and how: by a percentage,
 * or by a maximum side length, plus a border width. The constructor builds the controls, wires the
 * handlers, translates the captions and picks the size mode from stored settings. ShowStep copies
 * every stored value into the controls each time the step appears. The BeforeStepChange handler
 * writes them back and saves, whether the user moves forward or back. The checkbox enables the
 * whole panel, while the radio buttons decide which numeric box can be edited.
 */
using CommonLibrary.BaseClasses;
using CommonLibrary.Components.Steps;

namespace EasyCR2Converter.Components
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using EasyCR2Converter.Properties;

	public class ucResizeSettingsStep : ucStep
	{
		private IContainer components;
		private PictureBox pbPhotoResize;
		private NumericUpDown nudPercentage;
		private RadioButton rbPercentage;
		private Label lblPercentage;
		private RadioButton rbAbsoluteSize;
		private NumericUpDown nudMaxSize;
		private Label lblMaximumSide;
		private NumericUpDown nudBorder;
		private Label lblBorder;
		private CommonLibrary.Components.ucBufferedPanel pnlResizeSettings;
		private CheckBox cbResize;

		public ucResizeSettingsStep()
		{
			this.InitializeComponent();
			// Settings are saved on every step change, in either direction; the cancel flag is
			// never set, so leaving this step is never blocked.
			this.BeforeStepChange += this.ucResizeSettingsStep_BeforeStepChange;
			this.rbAbsoluteSize.CheckedChanged += this.rbSize_CheckedChanged;
			this.rbPercentage.CheckedChanged += this.rbSize_CheckedChanged;
			this.cbResize.CheckedChanged += this.cbResize_CheckedChanged;
			// Captions are translated after InitializeComponent, so the designer text is the
			// lookup key for each translation.
			this.cbResize.Text = StringTranslator.Translate(this.cbResize.Text);
			this.rbAbsoluteSize.Text = StringTranslator.Translate(this.rbAbsoluteSize.Text);
			this.rbPercentage.Text = StringTranslator.Translate(this.rbPercentage.Text);
			this.lblBorder.Text = StringTranslator.Translate(this.lblBorder.Text);
			this.lblMaximumSide.Text = StringTranslator.Translate(this.lblMaximumSide.Text);
			// Only the size mode is loaded here; the numeric values and the checkbox are filled
			// from settings in ShowStep.
			this.LoadValuesFromSettings();
		}

		#region event handlers

		private void cbResize_CheckedChanged(object sender, EventArgs e)
		{
			// Disabling the panel disables all its child controls, but their values are still
			// saved on step change.
			this.pnlResizeSettings.Enabled = this.cbResize.Checked;
		}

		public override void ShowStep()
		{
			Settings settings = BaseSettings<Settings>.GetSettings();
			this.rbAbsoluteSize.Checked = settings.AbsoluteSize;
			// Assigning a value outside a control's range throws: nudMaxSize accepts 1 to 5000,
			// while nudBorder and nudPercentage keep the default range of 0 to 100.
			this.nudBorder.Value = settings.Border;
			this.nudMaxSize.Value = settings.MaxSize;
			this.nudPercentage.Value = settings.Percentage;
			// CheckedChanged fires only when the value actually changes; the designer starts with
			// the box unchecked and the panel disabled, so a stored false leaves the panel
			// disabled.
			this.cbResize.Checked = settings.UseReSize;

			base.ShowStep();
		}

		private void ucResizeSettingsStep_BeforeStepChange(ucStep step, bool next, ref bool cancel)
		{
			Settings settings = BaseSettings<Settings>.GetSettings();
			settings.AbsoluteSize = this.rbAbsoluteSize.Checked;
			// Decimal control values are cast to int for storage.
			settings.Border = (int)this.nudBorder.Value;
			settings.MaxSize = (int)this.nudMaxSize.Value;
			settings.Percentage = (int)this.nudPercentage.Value;
			settings.UseReSize = this.cbResize.Checked;
			settings.Save();
		}

		private void rbSize_CheckedChanged(object sender, EventArgs e)
		{
			this.SetEnable();
		}

		#endregion

		#region other methods

		/// <summary>
		/// Set enabled state of size controls
		/// </summary>
		public void SetEnable()
		{
			// Exactly one numeric box is editable, keyed only on rbAbsoluteSize; for example,
			// absolute mode enables nudMaxSize and disables nudPercentage.
			this.nudMaxSize.Enabled = this.rbAbsoluteSize.Checked;
			this.nudPercentage.Enabled = !this.rbAbsoluteSize.Checked;
		}

		/// <summary>
		/// Set size mode from settings
		/// </summary>
		public void LoadValuesFromSettings()
		{
			if (BaseSettings<Settings>.GetSettings().AbsoluteSize)
			{
				this.rbAbsoluteSize.Checked = true;
			}
			else
			{
				this.rbPercentage.Checked = true;
			}

			// Called directly because checking a button that is already checked raises no
			// CheckedChanged; the designer pre-checks rbAbsoluteSize, so loading true would
			// otherwise skip this.
			this.SetEnable();
		}

		#endregion

		#region designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pbPhotoResize = new PictureBox();
			this.nudPercentage = new NumericUpDown();
			this.rbPercentage = new RadioButton();
			this.lblPercentage = new Label();
			this.rbAbsoluteSize = new RadioButton();
			this.nudMaxSize = new NumericUpDown();
			this.lblMaximumSide = new Label();
			this.nudBorder = new NumericUpDown();
			this.lblBorder = new Label();
			this.pnlResizeSettings = new CommonLibrary.Components.ucBufferedPanel();
			this.cbResize = new CheckBox();
			((ISupportInitialize)this.pbPhotoResize).BeginInit();
			((ISupportInitialize)this.nudPercentage).BeginInit();
			((ISupportInitialize)this.nudMaxSize).BeginInit();
			((ISupportInitialize)this.nudBorder).BeginInit();
			this.pnlResizeSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// pbPhotoResize
			// 
			this.pbPhotoResize.Image = Resources.photoresize;
			this.pbPhotoResize.Location = new Point(13, 13);
			this.pbPhotoResize.Name = "pbPhotoResize";
			this.pbPhotoResize.Size = new Size(268, 372);
			this.pbPhotoResize.TabIndex = 0;
			this.pbPhotoResize.TabStop = false;
			// 
			// nudPercentage
			// 
			this.nudPercentage.Location = new Point(19, 23);
			this.nudPercentage.Name = "nudPercentage";
			this.nudPercentage.Size = new Size(75, 20);
			this.nudPercentage.TabIndex = 1;
			this.nudPercentage.Value = new decimal(new int[] { 100, 0, 0, 0 });
			// 
			// rbPercentage
			// 
			this.rbPercentage.AutoSize = true;
			this.rbPercentage.Location = new Point(0, 0);
			this.rbPercentage.Name = "rbPercentage";
			this.rbPercentage.Size = new Size(94, 17);
			this.rbPercentage.TabIndex = 2;
			this.rbPercentage.Text = "By percentage";
			this.rbPercentage.UseVisualStyleBackColor = true;
			// 
			// lblPercentage
			// 
			this.lblPercentage.AutoSize = true;
			this.lblPercentage.Location = new Point(100, 25);
			this.lblPercentage.Name = "lblPercentage";
			this.lblPercentage.Size = new Size(15, 13);
			this.lblPercentage.TabIndex = 3;
			this.lblPercentage.Text = "%";
			// 
			// rbAbsoluteSize
			// 
			this.rbAbsoluteSize.AutoSize = true;
			this.rbAbsoluteSize.Checked = true;
			this.rbAbsoluteSize.Location = new Point(0, 68);
			this.rbAbsoluteSize.Name = "rbAbsoluteSize";
			this.rbAbsoluteSize.Size = new Size(101, 17);
			this.rbAbsoluteSize.TabIndex = 4;
			this.rbAbsoluteSize.TabStop = true;
			this.rbAbsoluteSize.Text = "By absolute size";
			this.rbAbsoluteSize.UseVisualStyleBackColor = true;
			// 
			// nudMaxSize
			// 
			this.nudMaxSize.Location = new Point(19, 91);
			this.nudMaxSize.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.nudMaxSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMaxSize.Name = "nudMaxSize";
			this.nudMaxSize.Size = new Size(75, 20);
			this.nudMaxSize.TabIndex = 6;
			this.nudMaxSize.Value = new decimal(new int[] { 800, 0, 0, 0 });
			// 
			// lblMaximumSide
			// 
			this.lblMaximumSide.AutoSize = true;
			this.lblMaximumSide.Location = new Point(100, 93);
			this.lblMaximumSide.Name = "lblMaximumSide";
			this.lblMaximumSide.Size = new Size(134, 13);
			this.lblMaximumSide.TabIndex = 7;
			this.lblMaximumSide.Text = "Maximum Side Size [Pixels]";
			// 
			// nudBorder
			// 
			this.nudBorder.Location = new Point(19, 148);
			this.nudBorder.Name = "nudBorder";
			this.nudBorder.Size = new Size(75, 20);
			this.nudBorder.TabIndex = 10;
			// 
			// lblBorder
			// 
			this.lblBorder.AutoSize = true;
			this.lblBorder.Location = new Point(100, 150);
			this.lblBorder.Name = "lblBorder";
			this.lblBorder.Size = new Size(102, 13);
			this.lblBorder.TabIndex = 11;
			this.lblBorder.Text = "Border width [Pixels]";
			// 
			// pnlResizeSettings
			// 
			this.pnlResizeSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlResizeSettings.Controls.Add(this.rbPercentage);
			this.pnlResizeSettings.Controls.Add(this.lblBorder);
			this.pnlResizeSettings.Controls.Add(this.nudPercentage);
			this.pnlResizeSettings.Controls.Add(this.nudBorder);
			this.pnlResizeSettings.Controls.Add(this.lblPercentage);
			this.pnlResizeSettings.Controls.Add(this.lblMaximumSide);
			this.pnlResizeSettings.Controls.Add(this.rbAbsoluteSize);
			this.pnlResizeSettings.Controls.Add(this.nudMaxSize);
			this.pnlResizeSettings.Enabled = false;
			this.pnlResizeSettings.Location = new Point(287, 44);
			this.pnlResizeSettings.Name = "pnlResizeSettings";
			this.pnlResizeSettings.Size = new Size(383, 189);
			this.pnlResizeSettings.TabIndex = 12;
			// 
			// cbResize
			// 
			this.cbResize.AutoSize = true;
			this.cbResize.Location = new Point(287, 13);
			this.cbResize.Name = "cbResize";
			this.cbResize.Size = new Size(88, 17);
			this.cbResize.TabIndex = 13;
			this.cbResize.Text = "Resize photo";
			this.cbResize.UseVisualStyleBackColor = true;
			// 
			// ucResizeSettingsStep
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.cbResize);
			this.Controls.Add(this.pnlResizeSettings);
			this.Controls.Add(this.pbPhotoResize);
			this.Name = "ucResizeSettingsStep";
			this.Size = new Size(683, 404);
			((ISupportInitialize)this.pbPhotoResize).EndInit();
			((ISupportInitialize)this.nudPercentage).EndInit();
			((ISupportInitialize)this.nudMaxSize).EndInit();
			((ISupportInitialize)this.nudBorder).EndInit();
			this.pnlResizeSettings.ResumeLayout(false);
			this.pnlResizeSettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
