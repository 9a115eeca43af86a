/*
 * Lists English plus one culture for each .txt file in Language.Folder, showing each by its native
 * name. It preselects the stored interface language. On Ok, or on a double-click in the list, it
 * saves the selected culture's name to LanguageSettings and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Components;
using CommonLibrary.Translator;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// Lets the user choose the interface language: English and each language the program ships.
    /// The choice is stored in LanguageSettings.
    /// </summary>
    public class LanguageForm : Form
    {
        private ucLabel lblLanguage;
        private ListBox lbLanguages;
        private Button btnOk;

        public LanguageForm()
        {
            InitializeComponent();
            Text = StringTranslator.Translate(Text);
            lblLanguage.Text = StringTranslator.Translate(lblLanguage.Text);
            lbLanguages.DisplayMember = "NativeName";
            // English is always listed first, whether or not a file exists for it.
            lbLanguages.Items.Add(CultureInfo.GetCultureInfo(Language.English));
            if (Directory.Exists(Language.Folder))
            {
                foreach (string file in Directory.GetFiles(Language.Folder, "*.txt"))
                {
                    // Each file name without its extension must be a culture name such as ru;
                    // GetCultureInfo throws for any name that is not.
                    lbLanguages.Items.Add(CultureInfo.GetCultureInfo(Path.GetFileNameWithoutExtension(file)));
                }
            }

            string current = BaseSettings<LanguageSettings>.GetSettings().InterfaceLanguage;
            // Falls back to English when the stored name matches no item.
            lbLanguages.SelectedIndex = 0;
            for (int i = 0; i < lbLanguages.Items.Count; i++)
            {
                if (((CultureInfo)lbLanguages.Items[i]).Name == current)
                {
                    lbLanguages.SelectedIndex = i;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            LanguageSettings settings = BaseSettings<LanguageSettings>.GetSettings();
            // Stores the culture name, for example ru, which the translation test reads back.
            settings.InterfaceLanguage = ((CultureInfo)lbLanguages.SelectedItem).Name;
            settings.Save();
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblLanguage = new ucLabel();
            lbLanguages = new ListBox();
            btnOk = new Button();
            SuspendLayout();
            // lblLanguage
            lblLanguage.AutoSize = true;
            lblLanguage.Location = new Point(12, 12);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Text = "Choose the interface language";
            // lbLanguages
            lbLanguages.Location = new Point(12, 32);
            lbLanguages.Name = "lbLanguages";
            lbLanguages.Size = new Size(260, 95);
            lbLanguages.TabIndex = 0;
            lbLanguages.DoubleClick += btnOk_Click;
            // btnOk
            btnOk.Location = new Point(197, 136);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "&Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // LanguageForm
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 171);
            Controls.Add(lblLanguage);
            Controls.Add(lbLanguages);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LanguageForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Language";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
