/*
 * Holds one log entry as LogInstance builds it and LogWriter formats it: title, text, stack trace,
 * exception source and target, extra key-value properties, level and creation time. The
 * constructor sets every string to empty and creates an empty property list, so the writer can
 * test them without null checks.
 */
using System;
using System.Collections.Generic;

namespace LogLibrary
{
    /// <summary>
    /// Struct which need to write
    /// </summary>
    public class LogMessage
    {
        public LogMessage()
        {
            // Local time is stamped once, at construction, and the setter is private. The entry
            // therefore shows when the message was made, not when the background writer reaches
            // it.
            Time = System.DateTime.Now;
            sTitle = String.Empty;
            sMessage = String.Empty;
            sStackTrace = string.Empty;
            Level = Log.LogLevels.Debug;
            sSource = String.Empty;
            sTarget = String.Empty;
            // A fresh list per message keeps the exception path's Properties.Add calls from
            // sharing one list.
            Properties = new List<KeyValuePair<string, object>>();
        }

        DateTime time;
        public DateTime Time { get { return time; } private set { time = value; } }
                
        string title;
        public string sTitle { get { return title; } set { title = value; } }
                
        string message;
        /// <summary>
        /// Message for write
        /// </summary>
        public string sMessage { get { return message; } set { message = value; } }

        string stackTrace;
        /// <summary>
        /// StackTrace data
        /// </summary>
        public string sStackTrace { get { return stackTrace; } set { stackTrace = value; } }

        string source ;
        /// <summary>
        /// Source of Exception
        /// </summary>
        public string sSource { get { return source; } set { source = value; } }

        string target;
        /// <summary>
        /// Target of Exception
        /// </summary>
        public string sTarget { get { return target; } set { target = value; } }

        List<KeyValuePair<string,object>> properties;
        /// <summary>
        /// Properties if of Exception
        /// </summary>
        public List<KeyValuePair<string,object>> Properties { get { return properties; } set { properties = value; } }

        private Log.LogLevels level;
        public Log.LogLevels Level { get { return level; } set { level = value; } }        
    }
}
