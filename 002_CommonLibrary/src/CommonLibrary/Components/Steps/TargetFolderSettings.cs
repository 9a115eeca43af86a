using CommonLibrary.BaseClasses;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// Where the results are saved: in TargetFolder when SaveInTarget is set and a folder is given,
    /// else beside each original.
    /// </summary>
    public class TargetFolderSettings : BaseSettings<TargetFolderSettings>
    {
        public string TargetFolder { get; set; }

        public bool SaveInTarget { get; set; }
    }
}
