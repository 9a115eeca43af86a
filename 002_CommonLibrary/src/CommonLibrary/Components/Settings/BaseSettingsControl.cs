/*
 * Base page for settings screens. It shows a header with a title label and an icon, carries an
 * index and a form title, and links to a parent page to form a hierarchy. Load and Save are empty
 * virtual hooks that derived pages override to read and write their values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using CommonLibrary.Properties;

namespace CommonLibrary.Components.Settings
{
    public partial class BaseSettingsControl : UserControl, IBaseSettingsControl
    {
        #region IBaseSettingsControl Members

        public int Index { get; set; }

        public string FormTitle { get; set; }

        /// <summary>
        /// Title has no field of its own; it reads and writes the label text directly.
        /// </summary>
        public string Title
        {
            set
            {
                lblTitle.Text = value;
            }
            get
            {
                return lblTitle.Text;
            }
        }

        /// <summary>
        /// This property hides Control.Parent, so here it means the settings page one level up, not
        /// the containing control.
        /// </summary>
        public BaseSettingsControl Parent { get; set; }
        
        #endregion

        public Image Ico
        {
            get
            {
                return pIco.Image;
            }
            set
            {
                pIco.Image = value;
            }
        }

        /// <summary>
        /// Counts the Parent links up to a page with no Parent: a top page is 0 and its grandchild
        /// is 2. The chain must end, or the loop never returns.
        /// </summary>
        public int GetLevel()
        {
            int level = 0;
            BaseSettingsControl Node = this;
            while (Node.Parent != null)
            {
                level++;
                Node = Node.Parent;
            }
            return level;
        }

        public BaseSettingsControl()
        {
            InitializeComponent();
        }

        #region IBaseSettingsControl Members

        public virtual void Load() { }

        public virtual void Save() { }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
