/*
 * Bundles the addressing for one payload send (COM port, sender, port and scanner index) with the
 * upgrade result record, built by a factory that copies its five arguments unchanged.
 */
namespace LCT.DataManager.UpdateFramwareAssist
{
    public class PostFrameParameter
    {
        /// <summary>
        /// 连接的com口名字
        /// </summary>
        public string ComPort { get; set; }
        /// <summary>
        /// 除发送排地址其余的为0xFF
        /// </summary>
        public byte SenderIndex { get; set; }
        /// <summary>
        /// 除发送卡以外其余为0xFF
        /// </summary>
        public byte PortIndex { get; set; }
        /// <summary>
        /// 除接收卡外其余为0xFFFF
        /// </summary>
        public ushort ScannerIndex { get; set; }
        /// <summary>
        /// 发送卡升级是否完全成功
        /// </summary>
        public CompletedLoadProgramResult CompletedLoadProgramResult { get; set; }
    }
    /// <summary>
    /// 发送负载数据给指定信源接口端口参数处理封装
    /// </summary>
    public static class PostFrameParameterProcess
    {
        /// <summary>
        /// No checks are made, so the 0xFF and 0xFFFF values for levels that are not addressed,
        /// described on the properties, must come from the caller.
        /// </summary>
        public static PostFrameParameter GetPostFrameParameter(string comPort, byte sendAddr, byte portAddr, ushort scanAddr, CompletedLoadProgramResult res)
        {
            return new PostFrameParameter()
            {
                ComPort = comPort,
                SenderIndex = sendAddr,
                PortIndex = portAddr,
                ScannerIndex = scanAddr,
                CompletedLoadProgramResult = res,
            };
        }
    }
}
