/*
 * About page. The constructor translates the static texts and sets the home link, icon and index.
 * OnLoad fills in product title, version and description. For free builds it hides every licence
 * field and shows a free-software note. Otherwise it wires up the registration button and shows
 * the licence details held by RSA, and it reads them again after the registration dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Helpers;
using CommonLibrary.Forms;
using System.Drawing;

using CommonLibrary.Properties;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Components.Settings
{
    public partial class ucAboutSettings : BaseSettingsControl, IBaseSettingsControl
    {
        public ucAboutSettings()
        {
            InitializeComponent();

            this.FormTitle = StringTranslator.Translate("About");
            this.Title = this.FormTitle;
            this.Ico = Resources.about;
            this.Index = 99999;

            lHomePage.Text = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);
            lHomePage.Url = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);

            // Each label is passed through translation using its designer text as the key.
            lblCopiright.Text = StringTranslator.Translate(lblCopiright.Text);
            lblLicensedTo.Text = StringTranslator.Translate(lblLicensedTo.Text);
            lblCopies.Text = StringTranslator.Translate(lblCopies.Text);
            lblExpired.Text = StringTranslator.Translate(lblExpired.Text);
            btnRegistration.Text = StringTranslator.Translate(btnRegistration.Text);
        }

        #region Private Members
        /// <summary>
        /// Copies user name, licensed copies and expiry from RSA into the labels; it is called at
        /// load and again after registration.
        /// </summary>
        private void UpdateRegistrationStatus()
        {
            lblRegName.Text = RSA.UserName;
            lblCopiesCount.Text = RSA.Copies;
            lblExpiredDate.Text = RSA.Expired;
        }
        #endregion


        #region Events
        protected override void OnLoad(EventArgs e)
        {
            // The header title is swapped for the program title here, replacing the "About" text
            // set in the constructor, while FormTitle stays "About".
            this.Title = ProgrammInfo.Instance.Title;
            lblProductVersion.Text = ProgrammInfo.Instance.VersionAsStr;
            lblProductDescription.Text = StringTranslator.Translate(ProgrammInfo.Instance.Description);

            if (ProgrammResourse._ProgrammResourse.ProgrammType == ProgrammResourse.ProgrammTypeEnum.Free)
            {
                btnRegistration.Visible = lblRegName.Visible = lblCopiesCount.Visible = lblExpiredDate.Visible = false;
                lblExpired.Visible = lblCopies.Visible = false;

                // AutoSize is turned off first, otherwise the size set next would be recomputed
                // from the text. For a 671-wide control with the label at X 100 the width is
                // 671-20-100=551, leaving a 20-pixel right margin and 60 pixels of height for
                // wrapped text.
                lblLicensedTo.AutoSize = false;
                lblLicensedTo.Size = new Size(this.Size.Width-20-lblLicensedTo.Location.X, 60);

                lblLicensedTo.Text = StringTranslator.Translate("This is free software.");
            }
            else
            {
                // The click handler is attached only in this branch, so in a free build the hidden
                // button has no handler.
                btnRegistration.Click += new EventHandler(this.btnRegistration_Click);
                UpdateRegistrationStatus(); 
            }

            // base.OnLoad runs last, so Load event subscribers see the labels already filled.
            base.OnLoad(e);
        }

        private void btnRegistration_Click(object sender, EventArgs e)
        {
            OnlineRegistrationForm f = new OnlineRegistrationForm();
            f.ShowDialog(this);
            // Status is read again after the modal dialog closes, so a successful registration
            // shows up at once.
            UpdateRegistrationStatus();
        }
        #endregion

        private void lblProductVersion_Click(object sender, EventArgs e)
        {
            
        }
    }
}
