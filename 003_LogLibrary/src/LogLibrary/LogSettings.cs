using System;

namespace LogLibrary
{
    /// <summary>
    /// Config class
    /// </summary>
    public class LogSettings
    {
        bool enable;
        Log.LogLevels level;
        string logPath = String.Empty;

        public LogSettings()
        {
            ResetToDefault();
        }

        /// <summary>
        /// Reset all settings to default state
        /// </summary>
        public void ResetToDefault()
        {
            IsEnable = true;
            // OR of non-flag values: 2 | 4 | 3 gives 7, which is not a defined level name.
            WriteLevel = Log.LogLevels.Success | Log.LogLevels.Error | Log.LogLevels.Warning;
            // Goes through the setter, so the stored path becomes the application base directory
            // plus "Logs".
            LogPath = "Logs";
        }

        /// <summary>
        /// If this logger is enable
        /// </summary>
        public bool IsEnable { get { return enable; } set { enable = value; } }
        
        /// <summary>
        /// Severity level for write. Default is Error, Warning, Success.
        /// </summary>
        public Log.LogLevels WriteLevel { get { return level; } set { level = value; } }

        /// <summary>
        /// Write path of log file
        /// </summary>
        public string LogPath
        {
            get
            {
                return logPath;
            }
            set
            {
                // BaseDirectory normally ends with a separator, so "Logs" yields "<base>Logs"; an
                // absolute value would still be prefixed.
                logPath = String.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, value);
            }
        }
    }
}
