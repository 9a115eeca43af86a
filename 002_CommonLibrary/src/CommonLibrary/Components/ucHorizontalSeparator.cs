using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// A thin horizontal line; with BorderStyle Fixed3D and a height of 2 it is drawn in 3D.
    /// </summary>
    public class ucHorizontalSeparator : Label
    {
    }
}
