using System.Drawing;

namespace LCT.Global.Global
{
    /// <summary>
    /// 程序全局设置：主界面在启动时赋值，其它界面和访问器读取。Every property is a plain static
    /// setter without locking; flags start false, language-file paths empty and the font null until
    /// the main form assigns them.
    /// </summary>
    public static class CommonGlobal
    {
        /// <summary>
        /// 软件默认字体
        /// </summary>
        public static Font SoftwareFont { get; set; } = default;

        /// <summary>
        /// 是否测试（演示）使用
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
        /// 接收卡参数加速发送
        /// </summary>
        public static bool IsScanboardAccelerateSend { get; set; } = false;

        /// <summary>
        /// 扩展走线表是否打开
        /// </summary>
        public static bool IsModuleRunLineTableExt { get; set; } = false;

        /// <summary>
        /// 接收卡是否支持三字节点表
        /// </summary>
        public static bool IsThreeBytesPointTable { get; set; } = false;

        /// <summary>
        /// 配置文件是否要求三字节点表
        /// </summary>
        public static bool IsThreeBytesPointTableByConfig { get; set; } = false;

        /// <summary>
        /// 是否支持芯片自动调整刷新率
        /// </summary>
        public static bool IsSupportChipAutoRate { get; set; } = false;

        /// <summary>
        /// 是否支持接收卡CBB（点分布开始前发送特殊命令）
        /// </summary>
        public static bool IsSupportScanCBB { get; set; } = false;

        /// <summary>
        /// 当前带载工作模式
        /// </summary>
        public static CurWorkMode TwoMillionMode { get; set; } = CurWorkMode.Work_320_pc;

        /// <summary>
        /// 是否支持两百万发送
        /// </summary>
        public static bool IsSupportTwoMillionSend { get; set; } = false;

        /// <summary>
        /// 是否支持万兆网口
        /// </summary>
        public static bool IsSupportTenGPort { get; set; } = false;

        /// <summary>
        /// 云平台登录用户名
        /// </summary>
        public static string PingDrUserName { get; set; } = string.Empty;

        /// <summary>
        /// 云平台登录密码
        /// </summary>
        public static string PingDrPassword { get; set; } = string.Empty;

        /// <summary>
        /// 是否已登录云平台
        /// </summary>
        public static bool IsPingDrLogin { get; set; } = false;

        // The three that the program upgrade (426 BLL/ProgramUpgrade) reads, as 345's copy of this class holds them.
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
