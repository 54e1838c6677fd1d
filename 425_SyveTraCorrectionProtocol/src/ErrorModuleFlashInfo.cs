using System;
using System.Drawing;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 一个出错模组的 Flash 检查信息：模组在屏上的区域、所在的发送卡/网口/接收卡和检查结果，
    /// 随 ModuleFlashNotifyParamsEx 发回校正客户端。
    /// </summary>
    [Serializable]
    public class ErrorModuleFlashInfo
    {
        /// <summary>模组在屏中的区域</summary>
        public Rectangle ModuleRectInScreen { get; set; }

        /// <summary>发送卡序号</summary>
        public int SenderIndex { get; set; }

        /// <summary>网口序号</summary>
        public int PortIndex { get; set; }

        /// <summary>接收卡序号</summary>
        public int ScannerIndex { get; set; }

        /// <summary>检查结果</summary>
        public ModuleFlashOperationRes Result { get; set; }
    }
}
