/*
 * Declares the delegate types that correction events are raised through; the file holds
 * declarations only and invokes nothing. Every delegate takes the sender and an event-args object.
 * Some also take a RecvRequestEventArgs, which gives the handler the request that triggered the
 * event. The bright/dark-line and global-brightness ones also take a Func<ReplyPackage, bool>,
 * which the handler can call with a reply package to get back a bool.
 */
using System;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region 整屏委托

    /// <summary>
    /// Unlike the two-parameter handlers, this one also receives the RecvRequestEventArgs of the
    /// incoming request, but it gets no reply callback.
    /// </summary>
    public delegate void SetMultiLayerCorrectionStateEventHandler(object sender, SetMultiLayerCorrectionStateEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    public delegate void SetDisplaySectionEventHandler(object sender, SetDisplaySectionEventArgs e);

    public delegate void SetDisplaySectionRGBEventHandler(object sender, SetDisplaySectionRGBEventArgs e);

    public delegate void SetLowCorrectModePixelEventHandler(object sender, SetLowCorrectModePixelEventArgs args);

    #region 效正系数

    public delegate void WriteCoefsEventHandler(object sender, WriteCoefsEventArgs e);

    #endregion

    #region 平场校正

    /// <summary>
    /// Has the same three-parameter shape as SetMultiLayerCorrectionStateEventHandler: the args
    /// plus the originating request, and no reply Func.
    /// </summary>
    public delegate void SolidMultiLayerCorrectionStateEventHandler(object sender, SolidMultiLayerCorrectionStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs);

    public delegate void SolidMultiLayerCorrectionCoefEventHandler(object sender, SolidMultiLayerCorrectionCoefEventArgs args, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// 平场亮暗线系数状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void SolidBrightDarkLineFixStateEventHandler(object sender, SolidBrightDarkLineFixStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs,Func<ReplyPackage,bool> func);

    /// <summary>
    /// 平场亮暗线系数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void SolidBrightDarkLineFixCoefEventHandler(object sender, SolidBrightDarkLineFixCoefEventArgs args, RecvRequestEventArgs recvRequestEventArgs,Func<ReplyPackage,bool> func);
    #endregion

    /// <summary>
    /// The gamma delegates take only the sender and args, with no request context.
    /// </summary>
    public delegate void SetSendGammaParamEventHandler(object sender, SendGammaParamEventArgs e);

    public delegate void SetGammaEventHandler(object sender, GammaInfoArgs args);

    #endregion

    #region 上传专用参数
    public delegate void SetUploadCoefsModeEventHandler(object sender, SetUploadCoefsModeEventArgs e);

    public delegate void SetCorrectionModeSwitchEventHandler(object sender, SetCorrectionModeEventArgs e);

    public delegate void SetReloadCoefficientsEventHandler(object sender, SetReloadCoefficientsEventArgs args);
    #endregion
   

    /// <summary>
    /// 按点写系数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void WriteCoefsByPixelEventHandler(object sender, WriteCoefsByPixelEventArgs e);

    /// <summary>
    /// Has the same signature as SetDisplaySectionRGBByPixelEventHandler below, yet C# treats the
    /// two as distinct types. An instance of one cannot be assigned to a variable of the other
    /// without wrapping it, although a single method can back both.
    /// </summary>
    public delegate void SetDisplaySectionByRGBEventHandler(object sender, SetDisplaySectionRGBByPixelEventArgs e);

    public delegate void SetDisplaySectionRGBByPixelEventHandler(object sender, SetDisplaySectionRGBByPixelEventArgs e);

    /// <summary>
    /// 按点设置显示段
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SetDisplaySectionByPixelEventHandler(object sender, SetDisplaySectionByPixelEventArgs e);

    /// <summary>
    /// The func parameter takes a ReplyPackage and returns bool, and the handler decides whether
    /// and when to call it.
    /// </summary>
    public delegate void SetGlobalBrightEventHandler(object sender, SetGlobalBrightEventArgs e, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func);

    /// <summary>
    /// Carries the request context like the correction-state handlers, but without the reply Func
    /// that SetGlobalBrightEventHandler has.
    /// </summary>
    public delegate void SetEffectSwitchStateEventHandler(object sender, SetEffectSwitchStateEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// HW模式切换屏幕调用
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void SetHWDisplayScreenEventHandler(object sender, SetHWDisplayScreenEventArgs args);

    public delegate void SetMrvIDEventHandler(object sender, SetMrvIDEvenArgs args);

    /// <summary>
    /// 设置当前屏处于使用状态的这行mrv_id，别的mrv_id设为非使用状态，方便下发系数时发送给正确的箱体
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SetCurrentScreenUseModeEventHandler(object sender, SetCurrentScreenUseModeEventArgs e);
    #region 扫描数的配置
    /// <summary>
    /// The screen index, screen name and custom-bitmap delegates all use the plain sender-plus-args
    /// form.
    /// </summary>
    public delegate void SetCorrectionScreenIndexEventHandler(object sender, SetCorrectionScreenIndexEventArgs e);

    public delegate void SetCorrectionScreenNameEventHandler(object sender, SetCorrectionScreenNameEventArgs e);

    public delegate void SetCustomBitmapEventHandler(object sender, SetCustomBitmapEventArgs args);
    #endregion
   
}
