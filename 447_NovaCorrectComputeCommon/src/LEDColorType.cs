namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// LED基色类型
    /// </summary>
    public enum LEDColorType
    {
        /// <summary>
        /// 不属于任何基色
        /// </summary>
        None,
        /// <summary>
        /// 红色
        /// </summary>
        Red,
        /// <summary>
        /// 绿色
        /// </summary>
        Green,
        /// <summary>
        /// 蓝色
        /// </summary>
        Blue,
        /// <summary>
        /// 其它（三基色一起判断）
        /// </summary>
        OtherColor,
        /// <summary>
        /// 红色（与Red相同）
        /// </summary>
        ColorTypeR = Red,
        /// <summary>
        /// 绿色（与Green相同）
        /// </summary>
        ColorTypeG = Green,
        /// <summary>
        /// 蓝色（与Blue相同）
        /// </summary>
        ColorTypeB = Blue
    }
}
