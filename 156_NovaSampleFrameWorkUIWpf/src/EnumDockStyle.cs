namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 方向。
    /// </summary>
    public enum EnumDockStyle
    {
        /// <summary>
        /// 上。
        /// </summary>
        Up,

        /// <summary>
        /// 填充。
        /// </summary>
        Fill,

        /// <summary>
        /// 下。
        /// </summary>
        Down,

        /// <summary>
        /// 左。
        /// </summary>
        Left,

        /// <summary>
        /// 右。
        /// </summary>
        Right
    }
}
