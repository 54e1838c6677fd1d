/*
 * Declares the handler signatures for incoming correction requests. Each one returns void and
 * takes a sender, a request-specific args object and a RecvRequestEventArgs from Nova.SiteManager,
 * so a handler gets both the command data and the received request it belongs to.
 */
using System;



using Nova.SiteManager;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.Correction
{
    /// <summary>
    /// 获取屏体参数ed，通知poket。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void GetMrvIDEventHandler(Object sender, GetMrvIDEvenArgs args, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Same three-parameter shape as every delegate here; only the middle args type changes from
    /// one request to the next.
    /// </summary>
    public delegate void GetIsSupportModuleFlashEventHandler(Object sender, GetIsSupportModuleFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs);


    #region 通知扫描仪GAMMA曲线
    /// <summary>
    /// 更新单个cell的gamma曲线。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void HW_SetCurrentIndexGammaEventHandler(Object sender, HWSetCurrentIndexGammaEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    #endregion
    /// <summary>
    /// Handlers get the sender, a GetModelTopologyEventArgs and the received request.
    /// </summary>
    public delegate void GetModelTopologyEventHandler(Object sender, GetModelTopologyEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers get the sender, an HWSetLowAshuniformityEventArgs and the received request.
    /// </summary>
    public delegate void HW_SetLowAshuniformityEventHandler(Object sender, HWSetLowAshuniformityEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers get the sender, an HWSetMouduleIDToScannerEventArgs and the received request.
    /// </summary>
    public delegate void HW_SetMouduleIDToScannerEventHandler(Object sender, HWSetMouduleIDToScannerEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers get the sender, an HWSetLowCorrectionStateEventArgs and the received request.
    /// </summary>
    public delegate void HW_SetLowCorrectionStateEventHandler(Object sender, HWSetLowCorrectionStateEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers get the sender, an HWSetLowCorrectionModeEventArgs and the received request.
    /// </summary>
    public delegate void HW_SetLowCorrectionModeEventHandler(Object sender, HWSetLowCorrectionModeEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers get the sender, a CoefEraseByFlashEventArgs and the received request.
    /// </summary>
    public delegate void CoefEraseByFlashEventHandler(Object sender, CoefEraseByFlashEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers get the sender, a DeviceStatusEventArgs and the received request.
    /// </summary>
    public delegate void DeviceStatusEventHandler(Object sender, DeviceStatusEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// The delegate name and its HWYiXingPingDotScreenEventArgs type do not match word for word.
    /// </summary>
    public delegate void GetCorrectionHWYXPDotScreenEventHandler(Object sender, HWYiXingPingDotScreenEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers get the sender, a CameraSeamRepairEventArgs and the received request.
    /// </summary>
    public delegate void CameraSeamRepairEventHandler(Object sender, CameraSeamRepairEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// 20220828 kf060065, add to LCTSoft Service
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="recvRequestEventArgs"></param>
    public delegate void GetSwitchStateEventHandler(Object sender, GetSwitchStateEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
    /// <summary>
    /// The args carry SwitchState as a long, whose bits its comment maps to correction types, plus
    /// an int CoefType.
    /// </summary>
    public delegate void CorrectSwitchEventHandler(object sender, CorrectSwitchEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
    /// <summary>
    /// The args carry only a CoefType that starts at 0.
    /// </summary>
    public delegate void CorrectSolidEventHandler(object sender, CorrectSolidEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// The args carry CoefType and a FilePath that starts as an empty string.
    /// </summary>
    public delegate void CorrectUploadEventHandler(object sender, CorrectUploadEventArgs e, RecvRequestEventArgs recvRequestEventArgs);


    /// <summary>
    /// The args carry LowModel and BrightModel as ints that start at 0.
    /// </summary>
    public delegate void ChipCorrectModelEventHandler(object sender, ChipCorrectModelEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// The args carry SetGammaModel, BrightModel, LowModel and a SelectRegion rectangle.
    /// </summary>
    public delegate void ChipCorrectGetGammaEventHandler(object sender, ChipCorrectGetGammaEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    #region KF061372 查询ncp文件是否可用委托
    /// <summary>
    /// 查询ncp文件是否可用委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void GetNcpIsAvailEventHandler(Object sender, GetNcpIsAvailEventArgs e, RecvRequestEventArgs recvRequestEventArgs);


    /// <summary>
    /// 检查ncp文件是否需要更新委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CheckNcpFileEventHandler(Object sender, CheckNcpFileEventArgs e, RecvRequestEventArgs recvRequestEventArgs);


    /// <summary>
    /// ncp文件信息上传
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="recvRequestEventArgs"></param>
    public delegate void GetNcpFileInfoEventHandler(Object sender, GetNcpFileInfoEventArgs e, RecvRequestEventArgs recvRequestEventArgs);


    #endregion


    #region IMAGEngine AP组参数查询

    /// <summary>
    /// 获取AP组参数是否有效
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="recvRequestEventArgs"></param>
    public delegate void GetImagEngiSwitchEventHandler(Object sender, GetImagEngiSwitchEventArgs e, RecvRequestEventArgs recvRequestEventArgs);


    #endregion

}
