using System;
using System.IO;
using Logger;
using WebMonitor.Enums;
using WebMonitor.Utility;
using Xunit;

namespace WebMonitor.Tests
{
    public class LoggingAndEnumTests
    {
        [Fact]
        public void ErrorWithExceptionIsWrittenToTheConfiguredLogFile()
        {
            string marker = "log-marker-" + Guid.NewGuid().ToString("N");
            LogWriter.Error(new InvalidOperationException(marker), "while testing");

            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "system.log");
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string text = reader.ReadToEnd();
                Assert.Contains("异常信息：" + marker, text);
                Assert.Contains("自定义错误信息：while testing", text);
            }
        }

        [Fact]
        public void NewsColumnGivesItsCaptionAndWidth()
        {
            Assert.Equal("舆情信息", EnumUtility.GetEnumDescription(NewsColumn.Title));
            Assert.Equal(400u, EnumUtility.GetEnumColumnWidth(NewsColumn.Title));
            Assert.Equal("来源", EnumUtility.GetEnumDescription(typeof(NewsColumn), "Source"));
        }
    }
}
