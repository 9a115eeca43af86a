using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// A double-buffered panel, so it does not flicker while it repaints.
    /// </summary>
    public class ucBufferedPanel : Panel
    {
        public ucBufferedPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
