using Monitor.BLL.Common;
using Rule = Monitor.Rule;
namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// Base for per-screen messages; Address identifies the screen.
    /// </summary>
    public class BaseScreenMonitorMessage
    {
        /// <summary>
        /// 地址
        /// </summary>
        public ScreenAddress Address { get; set; }
    }

    /// <summary>
    /// 开始读取消息
    /// </summary>
    public class StartReadMessage : BaseScreenMonitorMessage { public StartReadMessage() { } }

    /// <summary>
    /// 结束读取消息
    /// </summary>
    public class ReadComplateMessage : BaseScreenMonitorMessage { public ReadComplateMessage() { } }


    /// <summary>
    /// 开始读取单元消息
    /// </summary>
    public class StartReadItemMessage:BaseScreenMonitorMessage
    {
        /// <summary>
        /// 获取或设置信号机在屏内部的序号（屏发送器序号）
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// 获取或设置信号机端口序号，参考Const.EnumPort
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 内容索引，使用Const.EnumRule进行计算
        /// </summary>
        public int ContentIndex { get; set; }
    }

    /// <summary>
    /// 读取单元结果消息
    /// </summary>
    public class ReadItemComplateMessage : BaseScreenMonitorMessage
    {
        /// <summary>
        /// 获取或设置信号机在屏内部的序号（屏发送器序号）
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// 获取或设置信号机端口序号，参考Const.EnumPort
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 内容索引，使用Const.EnumRule进行计算
        /// </summary>
        public int ContentIndex { get; set; }

        /// <summary>
        /// False means this sender, port and content read failed.
        /// </summary>
        public bool IsSucess { get; set; }
    }
}
