using System;
using System.Collections.Generic;

namespace LogLibrary
{

    /// <summary>
    /// Base class
    /// </summary>
    public class LogInstance
    {
        LogSettings settingsValue;
        LogWriter writerValue;

        /// <summary>
        /// Config settings
        /// </summary>
        private LogSettings settings { get { return settingsValue; } set { settingsValue = value; } }

        
        /// <summary>
        /// Helper class for write
        /// </summary>
        private LogWriter writer { get { return writerValue; } set { writerValue = value; } }
        
        /// <summary>
        /// Constructor for LogInstance
        /// </summary>
        public LogInstance()
        {
            ReInit();
        }

        /// <summary>
        /// After clint change setting need apper initialization it fot it
        /// </summary>
        /// <returns>This class</returns>
        public LogInstance Init()
        {
            return ReInit();
        }

        /// <summary>
        /// After clint change setting need apper initialization it fot it
        /// </summary>
        /// <returns>this class</returns>
        public LogInstance ReInit()
        {
            // Replaces settings with defaults and creates a new writer, dropping its queue
            // reference and the last-message memory used for repeat skipping.
            settings = new LogSettings();
            writer = new LogWriter(this);
            return this;
        }

        /// <summary>
        /// Return current settings
        /// </summary>
        /// <returns>Current settings in class LogSettings</returns>
        public LogSettings GetSettings()
        {
            return settings;
        }

        #region Write
        /// <summary>
        /// Write message
        /// </summary>
        /// <param name="message">LogMessage struct with some standard data</param>
        public void Write(LogMessage message)
        {
            // When disabled the message is dropped here; WriteLevel is never consulted, so every
            // level is written.
            if (settings.IsEnable)            
                writer.Write(message);            
        }

        /// <summary>
        /// Simple writer
        /// </summary>
        /// <param name="sMessage">Message for write</param>
        public void Write(string sMessage)
        {
            // An empty title means no MESSAGE_TYPE line is written.
            Write(string.Empty, sMessage);
        }

        /// <summary>
        /// Automatic serializer
        /// </summary>
        /// <param name="oStruct">Object for serialize</param>
        public void Write(object oStruct)
        {
            // The parsed text becomes the message body with an empty title and Information level;
            // a null argument throws from the parser before anything is queued.
            Write(LogObjectParser.Parse(oStruct));
        }

        /// <summary>
        /// Simple writer
        /// </summary>
        /// <param name="sMessage">Message for write</param>
        /// <param name="level">Severy level in enum</param>
        public void Write(string sMessage, Log.LogLevels level)
        {
            Write(string.Empty, sMessage, level);
        }
        
        /// <summary>
        /// Simple writer
        /// </summary>
        /// <param name="sTitle">Title of message</param>
        /// <param name="sMessage">Text message for write</param>
        public void Write(string sTitle, string sMessage)
        {
            Write(sTitle, sMessage, Log.LogLevels.Information);
        }

        /// <summary>
        /// Simple writer
        /// </summary>
        /// <param name="sTitle">Title of message</param>
        /// <param name="sMessage">Text message for write</param>
        /// <param name="level">Severy level in enum</param>
        public void Write(string sTitle, string sMessage, Log.LogLevels level)
        {
            Write(sTitle, sMessage, string.Empty, level);
        }

        /// <summary>
        /// Built writer
        /// </summary>
        /// <param name="sTitle">Title of message</param>
        /// <param name="sMessage">Text message for write</param>
        /// <param name="sStackTrace">Stack trace data</param>
        /// <param name="level">Severy level in enum</param>
        public void Write(string sTitle, string sMessage, string sStackTrace, Log.LogLevels level)
        {
            // A fresh list per call, so entries never share one properties collection.
            Write(sTitle, sMessage, sStackTrace, new List<KeyValuePair<string,object>>(), level);
        }
        
        /// <summary>
        /// Built writer
        /// </summary>
        /// <param name="sTitle">Title of message</param>
        /// <param name="sMessage">Text message for write</param>
        /// <param name="sStackTrace">Stack trace data</param>
        /// <param name="level">Severy level in enum</param>
        public void Write(string sTitle, string sMessage, string sStackTrace, List<KeyValuePair<string,object>> Properties, Log.LogLevels level)
        {
            LogMessage message = new LogMessage();
            message.Level = level;
            message.sMessage = sMessage;
            message.sTitle = sTitle;
            message.sStackTrace = sStackTrace;
            message.Properties = Properties;
            Write(message);            
        }
        
        /// <summary>
        /// Simple write for exception
        /// </summary>
        /// <param name="exception">Exception</param>
        public void Write(Exception exception)
        {
            // Exceptions default to Error, unlike strings which default to Information.
            Write(exception, Log.LogLevels.Error);
        }

        /// <summary>
        /// Simple write for exception
        /// </summary>
        /// <param name="exception">Exception</param>
        public void Write(Exception exception, Log.LogLevels level)
        {
            LogMessage message = new LogMessage();
            message.Level = level;
            message.sMessage = exception.Message;
            message.sStackTrace = exception.StackTrace;
            message.sTitle = "Exception";
            message.sSource = exception.Source;
            // TargetSite can be null, for example for an exception that was created but never
            // thrown.
            message.sTarget = exception.TargetSite != null ? exception.TargetSite.Name : string.Empty;
            
            // Keys and values of Data become properties; null values are kept and print as empty
            // text.
            foreach (var item in exception.Data.Keys)
            {
                message.Properties.Add(new KeyValuePair<string,object>(item.ToString(), exception.Data[item]));
            }

            Write(message);            
        }

        #endregion
    }
}
