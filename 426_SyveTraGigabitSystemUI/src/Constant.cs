/*
 * Declares delegate signatures and enums shared by the UI layer. The delegates cover program
 * loading, connecting to equipment and program updates. They also cover handlers for scanning,
 * reading back, resetting and writing MCU and FPGA programs on cabinet boards, plus font library
 * writes and user message changes. The enums cover window state, the outcome of a creation step
 * and the result of a font library write. The delegates fix only the parameter types each callback
 * or handler receives.
 */
using System;
using SyveTra.GigabitSystem.VersionInformation;

namespace SyveTra.GigabitSystem.UI
{
    #region 事件委托

    /// <summary>
    /// Callback form rather than event form: it takes the load result plus an untyped userToken
    /// object, with no sender.
    /// </summary>
    public delegate void CompletedLoadProgramCallback(CompletedLoadProgramResult res, object userToken);

    /// <summary>
    /// 完成扫描箱体板MCU槽位号事件
    /// </summary>
    public delegate void CompletedScanerMCUResultEventHandler(object sender, CompletedScanerMCUResultEventArgs e);

    /// <summary>
    /// 完成扫描箱体板MCU槽位号事件
    /// </summary>
    public delegate void CompletedMcuResultEventHandler(object sender, CompletedMcuResultEventArgs e);

    /// <summary>
    /// 完成扫描箱体板FPGA槽位号事件
    /// </summary>
    public delegate void CompletedScanerFPGAResultEventHandler(object sender, CompletedScanerFPGAResultEventArgs e);

    /// <summary>
    /// 完成从箱体板回读模组MCU程序事件
    /// </summary>
    public delegate void CompletedMoudelMcuResultEventHandler(object sender, CompletedMoudelMcuResultEventArgs e);

    /// <summary>
    /// 完成复位箱体板MCU程序运行事件
    /// </summary>
    public delegate void CompletedResetMcuProgramEventHandler(object sender, CompletedResetMcuProgramEventArgs e);

    /// <summary>
    /// 完成写箱体板FPGA程序事件
    /// </summary>
    public delegate void CompletedFPGAResultEventHandler(object sender, CompletedFPGAResultEventArgs e);

    /// <summary>
    /// 完成字库升级
    /// </summary>
    public delegate void CompletedFontLibWriteEventHandler(object sender, FontLibEventArgs args);

    /// <summary>
    /// 改变用户信息
    /// </summary>
    public delegate void UpdateUserMessageEventHandler(object sender, UpdateUserMessageEventArgs e);

    /// <summary>
    /// Passes a CardPositionInfo value directly as the second argument instead of an
    /// EventArgs-style wrapper.
    /// </summary>
    public delegate void ReadHWProstionInfoEventHander(object sender, CardPositionInfo info);

    /// <summary>
    /// Takes plain EventArgs, so handlers get no data beyond the sender.
    /// </summary>
    public delegate void FromChangeEventHandle(object sender, EventArgs args);

    /// <summary>
    /// Also takes plain EventArgs, so handlers learn only that the event happened and who raised
    /// it.
    /// </summary>
    public delegate void ServerExitEventHandle(object sender, EventArgs args);

    /// <summary>
    /// 更新当前接收卡程序状态
    /// </summary>
    public delegate void CompletedLoadProgramProgressChangedEventHandler(object sender, CompletedLoadProgramProgressEventArgs res);

    /// <summary>
    /// 连接控制卡回调
    /// </summary>
    public delegate void ConnectEquipmentCallBack(ConnectEquipmentResult result);

    /// <summary>
    /// 箱体板升级进度条更改通知
    /// </summary>
    public delegate void CustomToolTipEventHandle(object sender,ToopTipEventArgs args);

    /// <summary>
    /// 升级程序回调
    /// </summary>
    public delegate void UpdateProgramChangeEventHandle(object sender, UpdateProgramArgs args);
    
    /// <summary>
    /// Carries an UpdateMessage as its payload alongside the sender.
    /// </summary>
    public delegate void UpdateCallBack(object sender, UpdateMessage args);

    #endregion 事件委托

    #region 枚举

    /// <summary>
    /// 窗口状态枚举
    /// </summary>
    public enum ShowType
    {
        /// <summary>
        /// Every member has an explicit value from 0 to 5, so reordering the lines keeps the
        /// numbers stable. An int outside that range can still be cast to ShowType, but it will
        /// match no named member.
        /// </summary>
        IsShow = 0,
        IsClose = 1,
        IsChangeInfo = 2,
        VerCompare = 3,
        IntelligentSend = 4,
        AllSend = 5,
    }

    /// <summary>
    /// 创建阶段状态
    /// </summary>
    public enum CreateStepState
    {
        /// <summary>
        /// 错误
        /// </summary>
        CreateError = 0,

        /// <summary>
        /// 取消
        /// </summary>
        CreateCancel = 1,

        /// <summary>
        ///  成功
        /// </summary>
        CreateSuccess = 2,
    }

    /// <summary>
    /// 字库写入结果枚举
    /// </summary>
    public enum FontLibResultType
    {
        /// <summary>
        /// 写入成功
        /// </summary>
        Write_Ok = 0,

        /// <summary>
        /// 写入出错
        /// </summary>
        Write_Fail,
    }

    #endregion
}
