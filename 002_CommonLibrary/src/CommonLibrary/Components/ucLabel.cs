using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// A label of the library's forms.
    /// </summary>
    public class ucLabel : Label
    {
    }
}
