using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// SPI Flash操作结果通知参数，以JSON发给客户端
    /// </summary>
    [Serializable]
    public class SpiFlashNotifyParamsEx
    {
        /// <summary>
        /// 操作结果
        /// </summary>
        public NetFreamResults Result { get; set; }
    }
}
