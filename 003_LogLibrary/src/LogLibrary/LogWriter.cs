using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace LogLibrary
{
    /// <summary>
    /// Word with queue
    /// </summary>
    public class LogWriter
    {
        LogInstance instanceValue;
        Queue<LogMessage> queueValue;
        Thread threadValue;

        /// <summary>
        /// Link for logger class
        /// </summary>
        private LogInstance logInstance { get { return instanceValue; } set { instanceValue = value; } }

        private Queue<LogMessage> Queue { get { return queueValue; } set { queueValue = value; } }

        private Thread LogThread { get { return threadValue; } set { threadValue = value; } }

        /// <summary>
        /// True while no worker thread is draining the queue; read and written under the queue's
        /// lock, so an entry is never left queued without a worker.
        /// </summary>
        Boolean _freeEvent = true;

        public LogWriter(LogInstance _logInstance)
        {
            logInstance = _logInstance;
            Queue = new Queue<LogMessage>();
        }

        /// <summary>
        /// Helper
        /// </summary>
        LogMessage lastMessage;

        private LogMessage old_msg
        {
            get { return this.lastMessage; }
            set { this.lastMessage = value; }
        }

        /// <summary>
        /// Disable same message
        /// </summary>
        private Boolean ComparerMessage(LogMessage msg)
        {
            Boolean res = true;
            // Only the previous message is remembered; equal text and title are skipped regardless
            // of level, while A, B, A are all written.
            if (old_msg == null ||
                old_msg.sMessage != msg.sMessage ||
                old_msg.sTitle != msg.sTitle)
            {
                old_msg = msg;
                res = false;
            }
            return res;
        }

        public void Write(LogMessage message)
        {
            Boolean res = ComparerMessage(message);
            if (!res)
            {
                // A worker is started only when none is flagged as running; otherwise the queued
                // entry waits for the running worker.
                lock (Queue)
                {
                    Queue.Enqueue(message);
                    res = !_freeEvent;
                    _freeEvent = false;
                }
                if (!res)
                {
                    ThreadStarter();
                }
            }
        }

        /// <summary>
        /// Start new thread if : thread not start, or thread is stop after last writed message.
        /// </summary>
        private void ThreadStarter()
        {
            // Called only by the Write that claimed the free flag, so the previous worker has
            // already left its loop.
            LogThread = new Thread(WorkWithQueue);
            LogThread.Priority = ThreadPriority.Lowest;
            LogThread.Start();
        }
        
        /// <summary>
        /// Work thread
        /// </summary>
        private void WorkWithQueue()
        {
            // The loop ends when the queue is empty; the flag set under the same lock lets the next
            // Write start a new worker.
            while (true)
            {
                LogMessage message = null;
                lock (Queue)
                {
                    if (Queue.Count == 0)
                    {
                        _freeEvent = true;
                        break;
                    }
                    message = Queue.Dequeue();
                }

                // Write failures are swallowed so one bad entry does not stop the rest of the
                // queue.
                try
                {
                    WriteFile(message);
                }
                catch
                {

                }
            }
        }

        string sFileName;

        string sFilePath;

        string sTempDate;

        /// <summary>
        /// Work
        /// </summary>
        private void WriteFile(LogMessage message)
        {
            // Folder and file name are recomputed only when the short date string changes, i.e. on
            // this writer's first write of each day.
            if (sTempDate != DateTime.Now.ToShortDateString())
            {
                // Example for 5 March 2024: "<LogPath>\2024\03\" holding "05_03_2024.log".
                sFilePath = String.Format("{0}\\{1}\\{2}\\",
                    logInstance.GetSettings().LogPath,
                    DateTime.Now.Year,
                    DateTime.Now.Month.ToString("D2"));

                sFileName = String.Format("{0}_{1}_{2}.log",
                    DateTime.Now.Day.ToString("D2"),
                    DateTime.Now.Month.ToString("D2"),
                    DateTime.Now.Year);

                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }

                sTempDate = DateTime.Now.ToShortDateString();
            }

            string sMessage = String.Format("{0}\r\n\tMESSAGE_LEVEL: {1}",
                        message.Time.ToString(), message.Level.ToString());

            if (!String.IsNullOrEmpty(message.sTitle))
                sMessage += String.Format("\r\n\tMESSAGE_TYPE: {0}", message.sTitle);

            if (!String.IsNullOrEmpty(message.sMessage))
                sMessage += String.Format("\r\n\tMessage: {0}", message.sMessage);

            if (!String.IsNullOrEmpty(message.sStackTrace))
                sMessage += String.Format("\r\n\tStackTrace: {0}", message.sStackTrace);

            if (!String.IsNullOrEmpty(message.sSource))
                sMessage += String.Format("\r\n\tSource: {0}", message.sSource);

            if (!String.IsNullOrEmpty(message.sTarget))
                sMessage += String.Format("\r\n\tTarget: {0}", message.sTarget);

            if (message.Properties.Count > 0)
            {
                sMessage += "\r\n\tProperties: ";
                foreach (var item in message.Properties)
                {
                    // Each property ends with ", ", so the last one leaves a trailing comma.
                    sMessage += String.Format("{0} ({1}), ", item.Key, item.Value);
                }
            }
            
            sMessage += "\r\n\t-----";
            sMessage += "\r\n\r\n";

            try
            {
                // The header goes in only when the day's file is first created.
                if (!File.Exists(sFilePath + sFileName))
                    WriteHeader(sFilePath + sFileName);

                File.AppendAllText(sFilePath + sFileName, sMessage);                
            }
            catch
            {

            }
        }

        private void WriteHeader(string logFile)
        {
            OperatingSystem os = Environment.OSVersion;

            StringBuilder builder = new StringBuilder();
            builder.AppendLine("/* Start log */");
            builder.AppendLine("Platform: " + os.Platform);
            builder.AppendLine("ServicePack: " + os.ServicePack);
            builder.AppendLine("Version: " + os.Version);
            builder.AppendLine("-");
            builder.AppendLine("-");
            builder.AppendLine("-");            

            File.AppendAllText(logFile, builder.ToString());
        }
    }
}
