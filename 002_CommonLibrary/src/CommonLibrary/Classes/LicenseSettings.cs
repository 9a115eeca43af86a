using System;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Classes
{
    /// <summary>
    /// The licence key that RSA.Check accepted, and the day the trial began.
    /// </summary>
    public class LicenseSettings : BaseSettings<LicenseSettings>
    {
        public string Key { get; set; }

        public DateTime TrialStart { get; set; }
    }
}
