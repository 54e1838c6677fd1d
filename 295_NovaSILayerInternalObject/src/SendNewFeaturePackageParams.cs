using Nova.SILayer.InternalCommon;

namespace Nova.SILayer.InternalObject
{
    /// <summary>
    /// Addressing and callback settings for sending a packet. The handlers are meant to be passed
    /// on into a packet's constructor, where they replace that packet's events.
    /// </summary>
    public class SendNewFeaturePackageParams
    {
        /// <summary>
        /// 是否使用智能模式
        /// </summary>
        public bool IsSmartMode { get; set; }

        /// <summary>
        /// 选择的串口
        /// </summary>
        public string SelectCom { get; set; }

        /// <summary>
        /// 是否广播
        /// </summary>
        public bool IsBroadcast { get; set; }
        /// <summary>
        /// 发送者
        /// </summary>
        public byte SenderAddr { get; set; }
        /// <summary>
        /// Port地址
        /// </summary>
        public byte PortAddr { get; set; }
        /// <summary>
        /// 扫描板地址
        /// </summary>
        public ushort ScanBdAddr { get; set; }

        /// <summary>
        /// Free text. If copied into a packet tag, a comma would break the packet's field layout.
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// Stored as-is; the name stays as declared.
        /// </summary>
        public object UserTaken { get; set; }

        /// <summary>
        /// 消息开始处理函数
        /// </summary>
        public BeginPackageRequestEventHandler BeginEventHandler { get; set; }

        /// <summary>
        /// 消息结束处理函数
        /// </summary>
        public CompletePackageRequestEventHandler CompleteEventHandler { get; set; }
    }
}
