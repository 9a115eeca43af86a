using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// A double-buffered list view, so it does not flicker while it repaints.
    /// </summary>
    public class ucBuferedListView : ListView
    {
        public ucBuferedListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
