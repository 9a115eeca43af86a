using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// An item of the settings dialog's menu: the page's icon and title. The active item is
    /// highlighted, one at a time among its siblings.
    /// </summary>
    public class ucSettingsMenuItem : UserControl
    {
        private bool isActive;

        public string Title { get; set; }

        /// <summary>
        /// The type of the settings page this item shows.
        /// </summary>
        public Type SettingType { get; set; }

        public Image Icon { get; set; }

        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
                if (value && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                    {
                        if (c != this && c is ucSettingsMenuItem)
                        {
                            (c as ucSettingsMenuItem).IsActive = false;
                        }
                    }
                }
                Invalidate();
            }
        }

        public ucSettingsMenuItem()
        {
            DoubleBuffered = true;
            Dock = DockStyle.Top;
            Height = 40;
            Cursor = Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isActive)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, ClientRectangle);
            }
            if (Icon != null)
            {
                e.Graphics.DrawImage(Icon, new Rectangle(6, 6, 28, 28));
            }
            TextRenderer.DrawText(e.Graphics, Title, Font, new Rectangle(40, 0, Width - 44, Height),
                isActive ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
