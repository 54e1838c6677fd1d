namespace Nova.DMLayer.Object
{
    /// <summary>
    /// led类型
    /// </summary>
    public enum LedType
    {
        /// <summary>
        /// 灯类型为红灯
        /// </summary>
        RedLed,

        /// <summary>
        /// 灯类型为绿灯
        /// </summary>
        GreenLed,

        /// <summary>
        /// 灯类型为蓝灯
        /// </summary>
        BlueLed,

        /// <summary>
        /// 灯类型为白灯
        /// </summary>
        WhiteLed,
    }
}
