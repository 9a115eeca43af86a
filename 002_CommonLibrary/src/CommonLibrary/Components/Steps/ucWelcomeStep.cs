/*
 * First wizard step, whose whole area is an RSS news reader. The constructor fills in the header
 * title, the description and the bottom text that the wizard shows, translating each through
 * StringTranslator.
 */
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components.Rss;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// The first step: welcomes the user to the program and shows the news.
    /// </summary>
    public class ucWelcomeStep : ucStep
    {
        private ucRssReader ucNews;

        public ucWelcomeStep()
        {
            this.InitializeComponent();
            // The template is translated before formatting, so the lookup key stays the same
            // whatever the program title is.
            this.StepTitle = string.Format(StringTranslator.Translate("Welcome to {0}"), ProgrammInfo.Instance.Title);
            this.StepTitleDescription = StringTranslator.Translate(ProgrammInfo.Instance.Description);
            this.StepBottomText = StringTranslator.Translate("Click Next to continue...");
        }

        #region designer

        private void InitializeComponent()
        {
            this.ucNews = new CommonLibrary.Components.Rss.ucRssReader();
            this.SuspendLayout();
            // 
            // ucNews
            // 
            this.ucNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNews.Location = new System.Drawing.Point(10, 10);
            this.ucNews.Name = "ucNews";
            this.ucNews.Size = new System.Drawing.Size(737, 414);
            this.ucNews.TabIndex = 0;
            // 
            // ucWelcomeStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucNews);
            this.Name = "ucWelcomeStep";
            this.Size = new System.Drawing.Size(757, 434);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
