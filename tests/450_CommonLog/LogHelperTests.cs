using System;
using System.IO;
using Common.Log;
using Xunit;

namespace Tests.CommonLog
{
    public class LogHelperTests
    {
        private static string TodaysLog(PathEnum folder)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", folder.ToString(), DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        [Fact]
        public void WritesEntryWithLevelAndCaptionToItsFolder()
        {
            string content = "content-" + Guid.NewGuid();
            LogHelper.WriteLog(new MsgInfo { Caption = "Caption1", Content = content, ErrLevel = ErrLevel.Warn, FileNamePath = PathEnum.WCFLOG });
            Assert.Contains("[Warn] Caption1: " + content, TodaysLog(PathEnum.WCFLOG));
            Assert.DoesNotContain(content, TodaysLog(PathEnum.Log));
        }

        [Fact]
        public void ExceptionEntryCarriesMessageAndStackTrace()
        {
            string message = "boom-" + Guid.NewGuid();
            try
            {
                throw new InvalidOperationException(message);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Caller.Method", ex, ErrLevel.Error, PathEnum.Patch);
            }
            string log = TodaysLog(PathEnum.Patch);
            Assert.Contains("[Error] Caller.Method: System.InvalidOperationException: " + message, log);
            Assert.Contains(nameof(ExceptionEntryCarriesMessageAndStackTrace), log);
        }

        [Fact]
        public void EntriesWithoutFolderOrLevelGoToLogAsDefault()
        {
            string content = "plain-" + Guid.NewGuid();
            LogHelper.WriteLog(new MsgInfo { Content = content, AddTime = "2020-01-02 03:04:05" });
            LogHelper.WriteLog("Caption2", content + "-text");
            string log = TodaysLog(PathEnum.Log);
            Assert.Contains("[2020-01-02 03:04:05] [Default] " + content, log);
            Assert.Contains("[Info] Caption2: " + content + "-text", log);
        }
    }
}
