using System;
using System.IO;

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
                // A relative value such as "Logs" is taken under the application base directory;
                // an absolute value, such as one read back from LogPath, is kept as it is.
                logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value);
            }
        }
    }
}
