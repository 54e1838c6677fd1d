using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.ChipCommon
{
    /// <summary>
    /// 芯片页面的调试日志：written to the system log (SystemLogCtrl).
    /// </summary>
    public static class HLogger
    {
        public static void Debug(string message)
        {
            SystemLogCtrl.Debug(message);
        }
    }
}
