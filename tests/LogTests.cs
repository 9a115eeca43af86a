using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class LogTests
    {
        [Fact]
        public void WrittenMessageReachesTheDaysLogFile()
        {
            string text = "log test " + Guid.NewGuid();
            DateTime now = DateTime.Now;
            // The writer's own layout: <LogPath>\yyyy\MM\dd_MM_yyyy.log
            string file = string.Format("{0}\\{1}\\{2}\\{3}_{2}_{1}.log",
                Log.GetInstance().GetSettings().LogPath, now.Year, now.Month.ToString("D2"), now.Day.ToString("D2"));

            Log.Write("Title", text);

            string content = string.Empty;
            for (int i = 0; i < 100 && !content.Contains(text); i++)
            {
                Thread.Sleep(50);
                if (File.Exists(file))
                    content = File.ReadAllText(file);
            }
            Assert.Contains("\r\n\tMESSAGE_LEVEL: Information\r\n\tMESSAGE_TYPE: Title\r\n\tMessage: " + text + "\r\n\t-----", content);
        }
    }
}
