using System;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// LED色
    /// </summary>
    public enum LedType
    {
        /// <summary>
        /// 红色
        /// </summary>
        RedLed = 0,
        /// <summary>
        /// 绿色
        /// </summary>
        GreenLed = 1,
        /// <summary>
        /// 蓝色
        /// </summary>
        BlueLed = 2,
        /// <summary>
        /// 白色
        /// </summary>
        WhiteLed = 3,
        // Second names the quality operations (008) use.
        Red = RedLed,
        Green = GreenLed,
        Blue = BlueLed,
        White = WhiteLed,
    }
}
