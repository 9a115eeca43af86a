using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// A thin vertical line; with BorderStyle Fixed3D and a width of 2 it is drawn in 3D.
    /// </summary>
    public class ucVerticalSeparator : Label
    {
    }
}
