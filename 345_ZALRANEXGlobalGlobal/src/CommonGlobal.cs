using System.Drawing;

namespace ZALRANEX.Global.Global
{
    /// <summary>
    /// Process-wide mutable state with no locking: every property is a plain static setter, so
    /// values set by one screen are seen by all others. The language-file paths start as empty
    /// strings and the sender flag starts false until some caller assigns them; SoftwareFont starts
    /// null, so readers must handle a missing font.
    /// </summary>
    public static class CommonGlobal
    {
        /// <summary>
        /// 软件默认字体
        /// </summary>
        public static Font SoftwareFont { get; set; } = default;

        /// <summary>
        /// 是否测试使用
        /// </summary>
        public static bool IsTest { get; set; } = false;
        /// <summary>
        /// 经销商包
        /// </summary>
        public static string DistributorLangFile { get; set; } = string.Empty;

        /// <summary>
        /// 3D，包含了Sender3D界面和Led Screen Config界面
        /// </summary>
        public static string Sender3DLangFile { get; set; } = string.Empty;

        /// <summary>
        /// 硬件状态信息
        /// </summary>
        public static string HwInfoFile { get; set; } = string.Empty;

        /// <summary>
        /// Pro HD
        /// </summary>
        public static string ProHDLangFile { get; set; } = string.Empty;

        /// <summary>
        /// 通讯协议
        /// </summary>
        public static string ProtocalLangFile { get; set; } = string.Empty;

        /// <summary>
        /// 屏幕发送配置Led's Config Settings界面
        /// </summary>
        public static string LedScreenConfigLangFile { get; set; } = string.Empty;

        /// <summary>
        /// 监控消息发送Tag编号
        /// </summary>
        public static readonly string ResumeMonitorDataSendTag = "FormMain->OnOpenUIStopMonitor";

        /// <summary>
        /// 监控消息发送Tag编号
        /// </summary>
        public static readonly string MonitorDataSendTag = "LoadProgramsControl";

        /// <summary>
        /// 发送卡是否初始化成功
        /// </summary>
        public static bool IsSenderEnable { get; set; } = false;

    }
}
