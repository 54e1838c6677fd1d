using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Nova.SampleFrameWork.Log;
using Xunit;

namespace Tests.NovaSampleFrameWorkLog
{
    public class SampleLoggerTests
    {
        /// <summary>
        /// Waits for the logger's queue to write text to one of the module's day files (the
        /// queue may write after midnight, into the next day's file).
        /// </summary>
        private static bool ModuleLogContains(string module, string text, int tries = 50)
        {
            string pattern = "CabinetTool-*." + module + ".*.log";
            for (int i = 0; i < tries; i++)
            {
                foreach (var file in Directory.GetFiles(LogUtils.GetAppStartupPath(), pattern))
                {
                    using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var reader = new StreamReader(fs))
                    {
                        if (reader.ReadToEnd().Contains(text))
                            return true;
                    }
                }
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogLineNamesCallerTagAndMessageInModuleFile()
        {
            string msg = "msg-" + Guid.NewGuid();
            ChipLogger.Instance.Log("Tag1", msg);
            Assert.True(ModuleLogContains("Chip", "Tests.NovaSampleFrameWorkLog.SampleLoggerTests.LogLineNamesCallerTagAndMessageInModuleFile"));
            Assert.True(ModuleLogContains("Chip", " >> Tag1 >>" + msg));
        }

        [Fact]
        public void ExceptionLineHasInnerExceptionTypeAndMessage()
        {
            string msg = "inner-" + Guid.NewGuid();
            XServerLogger.Instance.LogException("Tag2", new Exception("outer", new InvalidOperationException(msg)));
            Assert.True(ModuleLogContains("XServer", " >> Tag2 >>System.InvalidOperationException：" + msg));
        }

        [Fact]
        public void DisabledNamespaceWritesNothingOthersStillDo()
        {
            string muted = "muted-" + Guid.NewGuid();
            string heard = "heard-" + Guid.NewGuid();
            SampleLogger.DisableLog("Tests.NovaSampleFrameWorkLog.Muted");
            Muted.MutedCaller.Log(muted);
            CorrectingLogger.Instance.Log("Tag3", heard);
            // One queue writes both in order, so once the later line is there the earlier would be.
            Assert.True(ModuleLogContains("Correcting", heard));
            Assert.False(ModuleLogContains("Correcting", muted, 1));
        }
    }
}

namespace Tests.NovaSampleFrameWorkLog.Muted
{
    public static class MutedCaller
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Log(string msg)
        {
            Nova.SampleFrameWork.Log.CorrectingLogger.Instance.Log("Tag3", msg);
        }
    }
}
