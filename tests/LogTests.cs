using System;
using System.IO;
using System.Threading;
using LogLibrary;
using Xunit;

namespace Tests
{
    public class LogTests
    {
        /// <summary>
        /// Waits until the day's log file under the path holds the text, for 10 seconds at most, and
        /// returns its content. The file is read only once it has stopped growing: under Mono an
        /// open for reading can keep the logger from appending.
        /// </summary>
        private static string ReadDaysLog(string logPath, string text)
        {
            DateTime now = DateTime.Now;
            // The writer's own layout: <LogPath>\yyyy\MM\dd_MM_yyyy.log
            string file = string.Format("{0}\\{1}\\{2}\\{3}_{2}_{1}.log",
                logPath, now.Year, now.Month.ToString("D2"), now.Day.ToString("D2"));
            string content = string.Empty;
            long length = -1;
            for (int i = 0; i < 40 && !content.Contains(text); i++)
            {
                Thread.Sleep(250);
                long current = File.Exists(file) ? new FileInfo(file).Length : -1;
                if (current > 0 && current == length)
                    content = File.ReadAllText(file);
                length = current;
            }
            return content;
        }

        [Fact]
        public void WrittenMessageReachesTheDaysLogFile()
        {
            string text = "log test " + Guid.NewGuid();

            Log.Write("Title", text);

            string content = ReadDaysLog(Log.GetInstance().GetSettings().LogPath, text);
            Assert.Contains("\r\n\tMESSAGE_LEVEL: Information\r\n\tMESSAGE_TYPE: Title\r\n\tMessage: " + text + "\r\n\t-----", content);
        }

        [Fact]
        public void AnAbsoluteLogPathIsKeptForItsOwnLogger()
        {
            // The shared logger has written today, so its folder is already known.
            Log.Write("Title", "log test " + Guid.NewGuid());
            string folder = TestEnvironment.NewFolder();
            LogInstance logger = new LogInstance();

            logger.GetSettings().LogPath = folder;
            logger.GetSettings().LogPath = logger.GetSettings().LogPath;
            logger.Write("Own folder");

            Assert.Equal(folder, logger.GetSettings().LogPath);
            Assert.Contains("\tMessage: Own folder", ReadDaysLog(folder, "Own folder"));
        }
    }
}
