/*
 * Provides a settings page that picks the output image format and a quality percentage. The
 * constructor fills a sorted drop-down with the names of SupportedImageTypes. Load selects the
 * stored format, falling back to JPEG when the stored name is empty or not an enum name. Save
 * writes the chosen name in upper case, together with the quality, and persists them. Both hand
 * control to the base class afterwards.
 */
using System;

namespace EasyCR2Converter.Components
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using CommonLibrary.BaseClasses;
	using CommonLibrary.Components.Settings;
	using EasyCR2Converter.Properties;

	public class ucSaveSettings : BaseSettingsControl, IBaseSettingsControl
	{
		private IContainer components;
		private ComboBox cbFormat;
		private Label lblSaveFormat;
		private Label lblCompression;
		private NumericUpDown nCompression;
		private Label lblPercent;
		private CommonLibrary.Components.ucBufferedPanel ucBufferedPanel1;

		public ucSaveSettings()
		{
			this.InitializeComponent();
			this.FormTitle = StringTranslator.Translate("Save Settings");
			this.Title = this.FormTitle;
			this.Ico = Resources.folder_into;

			this.lblCompression.Text = StringTranslator.Translate(this.lblCompression.Text);
			this.lblSaveFormat.Text = StringTranslator.Translate(this.lblSaveFormat.Text);
			this.lblPercent.Text = StringTranslator.Translate(this.lblPercent.Text);

			// The combo box is Sorted, so items appear alphabetically rather than in enum order.
			foreach (string sExt in Enum.GetNames(typeof(SupportedImageFormat.SupportedImageTypes)))
			{
				this.cbFormat.Items.Add(sExt);
			}
		}

		/// <summary>
		///     Load settings
		/// </summary>
		public override void Load()
		{
			// Enum.IsDefined is case-sensitive for strings, so a stored name passes only when its
			// upper-case form equals a member name; for example, stored "jpeg" passes because JPEG
			// is a member.
			string findedExt = BaseSettings<Settings>.GetSettings().SaveImageFormat.ToLower();
			if (string.IsNullOrEmpty(findedExt) ||
				!Enum.IsDefined(typeof(SupportedImageFormat.SupportedImageTypes), findedExt.ToUpper()))
			{
				findedExt = SupportedImageFormat.SupportedImageTypes.JPEG.ToString();
			}

			// The comparison ignores case, so "jpeg" selects the "JPEG" item; the loop does not
			// stop at the first match.
			for (int i = 0; i < this.cbFormat.Items.Count; i++)
			{
				if (string.Equals(findedExt, this.cbFormat.Items[i].ToString(), StringComparison.InvariantCultureIgnoreCase))
				{
					this.cbFormat.SelectedIndex = i;
				}
			}

			// nCompression accepts 1 to 100, so a stored quality outside that range makes this
			// assignment throw.
			this.nCompression.Value = BaseSettings<Settings>.GetSettings().SaveQuality;

			base.Load();
		}

		/// <summary>
		///     Save settings
		/// </summary>
		public override void Save()
		{
			string ext = this.cbFormat.SelectedItem.ToString();
			if (string.IsNullOrEmpty(ext))
			{
				ext = SupportedImageFormat.SupportedImageTypes.JPEG.ToString();
			}

			BaseSettings<Settings>.GetSettings().SaveImageFormat = ext.ToUpper();
			// The decimal control value is converted to a long for the setting.
			BaseSettings<Settings>.GetSettings().SaveQuality = Convert.ToInt64(this.nCompression.Value);
			BaseSettings<Settings>.GetSettings().Save();

			base.Save();
		}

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
			this.cbFormat = new ComboBox();
			this.lblSaveFormat = new Label();
			this.lblCompression = new Label();
			this.nCompression = new NumericUpDown();
			this.lblPercent = new Label();
			this.ucBufferedPanel1 = new CommonLibrary.Components.ucBufferedPanel();
			((ISupportInitialize)this.nCompression).BeginInit();
			this.ucBufferedPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbFormat
			// 
			this.cbFormat.Dock = DockStyle.Left;
			this.cbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFormat.FormattingEnabled = true;
			this.cbFormat.Location = new Point(142, 0);
			this.cbFormat.Name = "cbFormat";
			this.cbFormat.Size = new Size(83, 21);
			this.cbFormat.Sorted = true;
			this.cbFormat.TabIndex = 3;
			// 
			// lblSaveFormat
			// 
			this.lblSaveFormat.AutoSize = true;
			this.lblSaveFormat.Dock = DockStyle.Left;
			this.lblSaveFormat.Location = new Point(0, 0);
			this.lblSaveFormat.Name = "lblSaveFormat";
			this.lblSaveFormat.Padding = new Padding(0, 4, 5, 4);
			this.lblSaveFormat.Size = new Size(142, 21);
			this.lblSaveFormat.TabIndex = 4;
			this.lblSaveFormat.Text = "The files will be saved as a ";
			this.lblSaveFormat.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblCompression
			// 
			this.lblCompression.AutoSize = true;
			this.lblCompression.Dock = DockStyle.Left;
			this.lblCompression.Location = new Point(225, 0);
			this.lblCompression.Name = "lblCompression";
			this.lblCompression.Padding = new Padding(5, 4, 5, 4);
			this.lblCompression.Size = new Size(26, 21);
			this.lblCompression.TabIndex = 5;
			this.lblCompression.Text = "at";
			// 
			// nCompression
			// 
			this.nCompression.Dock = DockStyle.Left;
			this.nCompression.Location = new Point(251, 0);
			this.nCompression.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nCompression.Name = "nCompression";
			this.nCompression.Size = new Size(83, 20);
			this.nCompression.TabIndex = 6;
			this.nCompression.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblPercent
			// 
			this.lblPercent.AutoSize = true;
			this.lblPercent.Dock = DockStyle.Left;
			this.lblPercent.Location = new Point(334, 0);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Padding = new Padding(5, 4, 5, 4);
			this.lblPercent.Size = new Size(61, 21);
			this.lblPercent.TabIndex = 7;
			this.lblPercent.Text = "% quality.";
			// 
			// ucBufferedPanel1
			// 
			this.ucBufferedPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ucBufferedPanel1.Controls.Add(this.lblPercent);
			this.ucBufferedPanel1.Controls.Add(this.nCompression);
			this.ucBufferedPanel1.Controls.Add(this.lblCompression);
			this.ucBufferedPanel1.Controls.Add(this.cbFormat);
			this.ucBufferedPanel1.Controls.Add(this.lblSaveFormat);
			this.ucBufferedPanel1.Location = new Point(100, 85);
			this.ucBufferedPanel1.Name = "ucBufferedPanel1";
			this.ucBufferedPanel1.Size = new Size(431, 51);
			this.ucBufferedPanel1.TabIndex = 8;
			// 
			// ucSaveSettings
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ucBufferedPanel1);
			this.Name = "ucSaveSettings";
			this.Size = new Size(559, 294);
			this.Controls.SetChildIndex(this.ucBufferedPanel1, 0);
			((ISupportInitialize)this.nCompression).EndInit();
			this.ucBufferedPanel1.ResumeLayout(false);
			this.ucBufferedPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
