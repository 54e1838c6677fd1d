namespace Nova.Control.Button
{
    /// <summary>
    /// PopButton的边框状态
    /// </summary>
    public enum ButtonBorderStyleType
    {
        /// <summary>
        /// 弹起（凸起）
        /// </summary>
        Raise,
        /// <summary>
        /// 按下（凹陷）
        /// </summary>
        Groove
    }
}
