namespace SyveTra.GigabitSystem.DataClass.BaseData
{
    /// <summary>
    /// 发送卡首个位置(第一块扫描板)读到的芯片IP
    /// </summary>
    public class SenderFirstPositionResponse
    {
        /// <summary>
        /// 发送卡序号
        /// </summary>
        public int SenderIndex;

        /// <summary>
        /// 该位置扫描板上芯片的IP(IC号)，LS扩展属性据此选择伽玛加载所用的IP版本
        /// </summary>
        public int PeerConnection;
    }
}
