using System.Drawing;

namespace CommonLibrary.BaseClasses
{
    /// <summary>
    /// Settings every program of the library shares: the main window's behaviour.
    /// </summary>
    public class CommonSettings : BaseSettings<CommonSettings>
    {
        /// <summary>
        /// Ask before the main window closes.
        /// </summary>
        public bool FormCloseConfirmation { get; set; }

        /// <summary>
        /// Restore the main window's position and size from FormBounds, and keep them on closing.
        /// </summary>
        public bool FormSavePositionSize { get; set; }

        /// <summary>
        /// The main window's position and size when it last closed; empty until then.
        /// </summary>
        public Rectangle FormBounds { get; set; }
    }
}
