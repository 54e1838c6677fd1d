using System;
using BrightDarkLineFileOperate.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正系数上传的日志：程序目录下 CorrectionLog 文件夹，每天一个文件，写失败不抛异常
    /// （与 BrightDarkLineFileOperate.Log 的各日志类同样的做法）。
    /// </summary>
    public class CorrectionLog : BaseLog
    {
        private static CorrectionLog s_instance = new CorrectionLog(System.Windows.Forms.Application.StartupPath);

        public CorrectionLog(string rootPath) : base(rootPath, "CorrectionLog")
        {
        }

        public static void LogInfo(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Info ", content);
                }
                catch { }
            }
        }

        public static void LogException(Exception ex)
        {
            lock (s_instance)
            {
                try
                {
                    string path = s_instance.GetLogPath();
                    s_instance.WriteLine(path, "Excep", ex.Message);
                    s_instance.WriteText(path, ex.StackTrace);
                }
                catch { }
            }
        }
    }
}
