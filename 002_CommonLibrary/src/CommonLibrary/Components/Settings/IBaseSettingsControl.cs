namespace CommonLibrary.Components.Settings
{
    /// <summary>
    /// A page of the settings dialog.
    /// </summary>
    public interface IBaseSettingsControl
    {
        /// <summary>
        /// Place in the dialog's menu; pages are listed in ascending order.
        /// </summary>
        int Index { get; set; }

        string FormTitle { get; set; }

        string Title { get; set; }

        BaseSettingsControl Parent { get; set; }

        void Load();

        void Save();
    }
}
