/*
 * Declares delegate signatures only, with no logic, grouped by area: database changes, network
 * connect and disconnect, screen mode and index changes, coefficient upload, HTTP and MCU results,
 * factory reset, protocol packaging and sending, port or scan-board data sending, switch changes
 * and resource release. Every delegate but ResumeChangedEventHandler returns void; that one
 * returns ResultData, and when several handlers are attached, the invoker gets only the last
 * handler's result.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    #region 数据库事件参数

    /// <summary>
    /// 数据库交互信息
    /// </summary>
    public delegate void DatabaseChangedEventHandler(object sender, DatabaseChangedEventArgs e);

    #endregion

    #region 网络连接事件参数

    /// <summary>
    /// 网络已连接
    /// </summary>
    public delegate void NetConnectedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 网络已断开
    /// </summary>
    public delegate void NetDisconnectedEventHandler(object sender, EventArgs e);

    #endregion

    #region 设备操作事件参数

    /// <summary>
    /// 操作设备模式是否更改
    /// </summary>
    public delegate void ScreenOperationModeChangingEventHandler(object sender, ScreenOperationModeChangingEventArgs e);

    #endregion

    #region 系数查询

    public delegate void UploadCoefEventHandle(object sender, UploadCoefEventArgs args);

    #endregion

    #region 设备索引

    public delegate void DisplayScreenMethodEventHandler(object sender, DisplayScreenMethodEventArgs e);

    public delegate void ScreenIndexChangingEventHandler(object sender, ScreenIndexChangingEventArgs e);

    #endregion

    #region 控制卡内存

    #region 事件

    /// <summary>
    /// 更新点检进度条
    /// </summary>
    public delegate void HttpRequestResultChangedEventHandler(object sender, HttpRequestResultChangedEventArgs e);

    /// <summary>
    /// 操作MCU反馈信息
    /// </summary>
    public delegate void McuRequestResultChangedEventHandler(object sender, McuRequestResultChangedEventArgs e);

    #endregion

    #endregion

    #region 恢复出厂设置

    /// <summary>
    /// 恢复出厂设置事件
    /// </summary>
    public delegate ResultData ResumeChangedEventHandler(object sender, ResumeChangedEventArgs e);

    #endregion

    #region 通讯控制相关

    /// <summary>
    /// The three protocol result delegates share one shape and differ only in their event-args
    /// type.
    /// </summary>
    public delegate void ProtocolPackageResultChangedEventHandler(object sender, ProtocolPackageResultChangedEventArgs e);

    public delegate void ProtocolEncapsulationResultChangedEventHandler(object sender, ProtocolEncapsulationResultChangedEventArgs e);

    public delegate void ProtocolEncapsulationSendDataResultChangedEventHandler(object sender, ProtocolEncapsulationSendDataResultChangedEventArgs e);

    /// <summary>
    /// Sends data for one screen port. isLast lets the receiver tell the final call of a run apart.
    /// params object[] takes extra arguments whose count and types the compiler does not check, so
    /// caller and receiver must agree on their order.
    /// </summary>
    public delegate void SendPortDataHandler(bool isLast, string commPort, ScreenPortAddrInfo portInfo, params object[] param);

    /// <summary>
    /// Same as SendPortDataHandler, with the LED display info passed ahead of the port info.
    /// </summary>
    public delegate void SendPortDataNewHandler(bool isLast, string commPort, ILEDDisplayInfo ledInfo, ScreenPortAddrInfo portInfo, params object[] param);

    /// <summary>
    /// Same shape, but its portInfo parameter is a ScanBoardRegionInfo, so it addresses a
    /// scan-board region rather than a screen port.
    /// </summary>
    public delegate void SendScanDataHandler(bool isLast, string commPort, ScanBoardRegionInfo portInfo, params object[] param);

    #endregion

    #region 有关开关切换的事件

    public delegate void SwitchStateChangingEventHandler(object sender, SwitchStateChangingEventArgs e);

    #endregion

    /// <summary>
    /// 释放资源
    /// </summary>
    public delegate void DisposeResourceHandler();
}
