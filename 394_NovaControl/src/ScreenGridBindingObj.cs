namespace Nova.Control
{
    /// <summary>
    /// 格子绑定的屏信息：the screen a grid of a combined display stands for.
    /// </summary>
    public class ScreenGridBindingObj
    {
        /// <summary>
        /// 屏所在串口
        /// </summary>
        public string CommPort;

        /// <summary>
        /// 屏在该串口下的索引
        /// </summary>
        public byte ScreenIndex;

        /// <summary>
        /// 屏第一个发送卡的SN
        /// </summary>
        public string SenderSN;
    }
}
