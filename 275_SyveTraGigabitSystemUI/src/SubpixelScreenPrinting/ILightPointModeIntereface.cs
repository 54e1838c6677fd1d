namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting
{
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem.UI.SubpixelScreenPrinting;

    /// <summary>
    /// 不同亮点模式的接口
    /// </summary>
    interface ILightPointModeIntereface
    {
        /// <summary>
        /// 获取实际亮点位置下的注册频结构体
        /// </summary>
        HWDisplaySubPixelParameterPattern GetRealCommonScreenInfo(object hWDisplaySubPixelParameter);

        /// <summary>
        /// 获取实际亮点位置下的注册频结构体
        /// </summary>
        HWDisplaySubPixelParameterChessboard GetRealChessboardScreenInfo(object hWDisplaySubPixelParameter);

        /// <summary>
        /// 获取实际亮点位置下的注册频结构体
        /// </summary>
        HWDisplaySubPixelParameterPattern GetLightMode1Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter);

        /// <summary>
        /// 获取实际亮点位置下的注册频结构体
        /// </summary>
        HWDisplaySubPixelParameterChessboard GetLightMode1Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter);

        /// <summary>
        /// 获取实际亮点位置下的注册频结构体
        /// </summary>
        HWDisplaySubPixelParameterPattern GetLightMode2Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter);

        /// <summary>
        /// 获取实际亮点位置下的注册频结构体
        /// </summary>
        HWDisplaySubPixelParameterChessboard GetLightMode2Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter);
    }
}
