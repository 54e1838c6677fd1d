using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Addressing and callbacks for one new-feature packet; when IsBroadcast is set, the
    /// single-card address fields may not be used.
    /// </summary>
    public class SendNewFeaturePackageParams
    {
        /// <summary>
        /// 是否智能模式
        /// </summary>
        public bool IsSmartMode{set;get;}
        /// <summary>
        /// COM口号
        /// </summary>
        public string SelectCom { get; set; }

        /// <summary>
        /// 是否广播发送
        /// </summary>
        public bool IsBroadcast { get; set; }

        /// <summary>
        /// 发送卡地址
        /// </summary>
        public byte SenderAddr { get; set; }
        /// <summary>
        /// 通信口地址
        /// </summary>
        public byte PortAddr { get; set; }
        /// <summary>
        /// 扫描卡地址
        /// </summary>
        public ushort ScanBdAddr { get; set; }
        /// <summary>
        /// 数据标识
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// 用户数据
        /// </summary>
        public object UserTaken { get; set; }
        /// <summary>
        /// 发送开始事件调用
        /// </summary>
        public BeginPackageRequestEventHandler BeginEventHandler { get; set; }
        /// <summary>
        /// 完成事件调用
        /// </summary>
        public CompletePackageRequestEventHandler CompleteEventHandler { get; set; }
        
    }
}
