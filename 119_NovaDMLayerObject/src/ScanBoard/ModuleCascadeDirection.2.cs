namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 模组级联方向
    /// </summary>
    public enum ModuleCascadeDirection : byte
    {
        /// <summary>
        /// 从右向左
        /// </summary>
        RightLeft = 0x00,
        /// <summary>
        /// 从左向右
        /// </summary>
        LeftRight = 0x01,
        /// <summary>
        /// 下到上
        /// </summary>
        DownUp = 0x02,
        /// <summary>
        /// 上到下
        /// </summary>
        UpDown = 0x03,
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xff
    }
}
