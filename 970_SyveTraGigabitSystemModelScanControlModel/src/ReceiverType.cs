namespace SyveTra.GigabitSystem.Model.ScanControlModel
{
    /// <summary>
    /// 请求包的设备类型字节
    /// </summary>
    public enum ReceiverType : byte
    {
        /// <summary>
        /// 接收卡（扫描卡）：设备类型1, the value the tree's scan-board writes pass as their device type
        /// </summary>
        ScanBoard = 0x01,
    }
}
