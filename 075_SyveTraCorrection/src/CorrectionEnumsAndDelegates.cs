/*
 * Defines the correction mode, solid colour and test pattern enumerations, along with handler
 * signatures for correction mode, device type, wait time, flash delay, passthrough, rectangle
 * average coefficient and module flash events. Every enum member has an explicit numeric value, so
 * adding or reordering members does not shift existing values. Any code that stores or compares
 * these values relies on the numbers rather than the names. Most handlers return void, but
 * GetWaitTimeEventHandler returns an int.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region 枚举类型定义

    /// <summary>
    /// 矫正图像类型
    /// </summary>
    public enum CorrectionModeType
    {
        /// <summary>
        /// Zero is the light mode, so a CorrectionModeType left at its default value reads as
        /// lightEnable.
        /// </summary>
        lightEnable = 0,
        chromaEnable = 1,
        /// <summary>
        /// 0xff equals 255 and sits apart from the 0 and 1 used by the two real modes.
        /// </summary>
        unknown = 0xff
    }

    //纯色类型
    public enum DisplayColorType
    { 
        /// <summary>
        /// Black is 0, so an unset DisplayColorType reads as black.
        /// </summary>
        black = 0,
        red = 1,
        green = 2,
        blue = 3,
        white = 4,
        yellow = 5,
        cyan = 6,
        magenta = 7
    }
    //图形类型
    public enum PatternType
    { 
        /// <summary>
        /// The default value 0 selects all, and dot through model3 continue the numbering up to 10.
        /// </summary>
        all = 0,
        odd = 1,
        even = 2,
        /// <summary>
        /// Dot模式添加点位模式，调节发射光强，FireEyePower
        /// </summary>
        dot=3,
        /// <summary>
        /// 新增的二方格-2
        /// </summary>
        twoMatrix = 4,
        /// <summary>
        /// 新增的四方格-3
        /// </summary>
        fourMatrix = 5,
        /// <summary>
        /// 新增的八方格-4
        /// </summary>
        eightMatrix = 6,
        /// <summary>
        ///    新增的十六方格-5
        /// </summary>
        sixteenMatrix = 7,
        /// <summary>
        /// 模组一 适用于消侧向漏光 交错加减模式- vdm405 小间距 2048 灯板
        /// </summary>
        model1 = 8,
        /// <summary>
        /// 模组二 适用于消侧向漏光 交错加减模式- vdm405 小间距 1024 灯板
        /// </summary>
        model2 = 9,
        /// <summary>
        /// 模组三 适用于消侧向漏光 交错加减模式- vdm405  大间距 灯板
        /// </summary>
        model3 = 10,
    }
    #endregion
    #region CorrectionMode 事件

    /// <summary>
    /// Raised to set the correction mode with its own args type.
    /// </summary>
    public delegate void SetCorrectionModeEventHandler(Object sender, SetCorrectionModeEventArgs e);

    /// <summary>
    /// Pixel-level variant of the correction mode handler; its second parameter is named args
    /// instead of e.
    /// </summary>
    public delegate void SetCorrectModePixelEventHandler(Object sender, SetCorrectModePixelEventArgs args);

    #endregion
    #region GetDeviceType 事件

    /// <summary>
    /// Handler for reporting the device connection type.
    /// </summary>
    public delegate void GetDeviceTypeEventHandler(Object sender, GetDeviceTypeEventArgs args);
    /// <summary>
    /// Handler for reporting the device wait time.
    /// </summary>
    public delegate void GetDeviceWaitTimeEventHandler(Object sender, GetDeviceWaitTimeEventArgs args);
    #endregion
    #region GetFlashDelayTime 事件

    public delegate void GetFlashDelayTimeEventHandler(Object sender, GetFlashDelayTimeEventArgs args);

    #endregion

    #region GetWaitTime 事件
    /// <summary>
    /// This is the one delegate in the file that returns a value. If several handlers are attached,
    /// invoking the event returns only the last handler's int.
    /// </summary>
    public delegate int GetWaitTimeEventHandler(Object sender, GetWaitTimeEventArgs args);
    #endregion

    #region SetMrvID事件

    #endregion

    #region 透传数据 事件

    /// <summary>
    /// Shared by the send and read passthrough events, so the same signature serves both
    /// directions.
    /// </summary>
    public delegate void PassthroughDataEventHandler(object sender, PassthroughPackEventArgs e);

    #endregion

    #region 矩形平均系数事件

    /// <summary>
    /// Handler for reading averaged coefficients over a rectangular area.
    /// </summary>
    public delegate void GetRectAverCoefsEventHandler(object sender, GetRectAverCoefsEventArgs args);

    #endregion
    #region ModuleFlashOperation事件
    /// <summary>
    /// Handler for module flash operations.
    /// </summary>
    public delegate void ModuleFlashOperationEventHandler(Object sender, ModuleFlashOperationEventArgs args);
    #endregion
}
