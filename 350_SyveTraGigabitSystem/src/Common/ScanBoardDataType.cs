namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// All is implicitly 0, so an unset value means All; Position is 1 and Configuration 2, by
    /// position.
    /// </summary>
    public enum ScanBoardDataType
    {
        /// <summary>
        /// 所有数据
        /// </summary>
        All,
        /// <summary>
        /// //位置数据
        /// </summary>
        Position,
        /// <summary>
        /// //配置数据
        /// </summary>
        Configuration,
    }

    /// <summary>
    /// 发送卡上面的扫描板位置定位信息
    /// </summary>
    public struct ScanBoardPosition
    {
        /// <summary>
        /// 接收卡序号
        /// </summary>
        public int SenderIndex;
        /// <summary>
        /// 网络接口接口序号
        /// </summary>
        public int PortIndex;
        /// <summary>
        /// //扫描板序号
        /// </summary>
        public int ScanBdIndex;
    }
}
