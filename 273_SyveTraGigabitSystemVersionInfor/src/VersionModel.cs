/*
 * Declares the delegate signatures used to report equipment connection, version data, program
 * loading, font library writes, tooltips and user messages, plus two small enums. The delegates
 * hold no logic; each fixes the argument type a subscriber receives. Most follow the
 * sender-plus-arguments event pattern, while Callback and ConnectEquipmentCallBack take only a
 * result object and CompletedLoadProgramCallback also passes back an untyped user token.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using System.Windows.Forms;
using System.Collections.Concurrent;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// Receives the outcome of a connection attempt as a ConnectEquipmentResult, with no sender
    /// argument.
    /// </summary>
    public delegate void ConnectEquipmentCallBack(ConnectEquipmentResult result);

    /// <summary>
    /// Receives version data as a VersionCont, which is a version item list plus the
    /// IsThirdAgreement flag.
    /// </summary>
    public delegate void Callback(VersionCont version);

    #region 事件参数代理函数

    /// <summary>
    /// modles模块的CompletedFPGAResult事件处理程序
    /// </summary>
    public delegate void CompletedFPGAResultEventHandler(object sender, CompletedFPGAResultEventArgs e);

    public delegate void CompletedMcuResultEventHandler(object sender, CompletedMcuResultEventArgs e);

    public delegate void CompletedScanerMCUResultEventHandler(object sender, CompletedScanerMCUResultEventArgs e);

    public delegate void CompletedScanerFPGAResultEventHandler(object sender, CompletedScanerFPGAResultEventArgs e);

    /// <summary>
    /// modles模块的CompletedFontLibWrite事件处理程序
    /// </summary>
    public delegate void CompletedFontLibWriteEventHandler(object sender, FontLibEventArgs args);

    public delegate void UpdateUserMessageEventHandler(object sender, UpdateUserMessageEventArgs e);

    /// <summary>
    /// 自定义提示方式
    /// </summary>
    public delegate void CustomToolTipEventHandle(object sender, ToopTipEventArgs args);

    public delegate void CompletedMoudelMcuResultEventHandler(object sender, CompletedMoudelMcuResultEventArgs e);



    public delegate void ReadHWProstionInfoEventHander(object sender, CardPositionInfo info);

    public delegate void CompletedResetMcuProgramEventHandler(object sender, CompletedResetMcuProgramEventArgs e);


    #endregion

    /// <summary>
    /// 参数改变事件
    /// </summary>
    public delegate void FromChangeEventHandle(object sender, EventArgs args);

    /// <summary>
    /// 服务器被关闭事件
    /// </summary>
    public delegate void ServerExitEventHandle(object sender, EventArgs args);

    /// <summary>
    /// userToken is returned alongside the result as a plain object, so the receiver must cast it
    /// to the type it expects.
    /// </summary>
    public delegate void CompletedLoadProgramCallback(CompletedLoadProgramResult res, Object userToken);

    /// <summary>
    /// modles模块的CompletedLoadProgram事件处理程序
    /// </summary>
    public delegate void CompletedLoadProgramProgressChangedEventHandler(object sender,
                                                                         CompletedLoadProgramProgressEventArgs res);

    /// <summary>
    /// 程序更新事件
    /// </summary>
    public delegate void UpdateCallBack(object sender, UpdateMessage args);


    /// <summary>
    /// 新建步骤时候建立方式
    /// </summary>
    public enum CreateStepState
    {
        /// <summary>
        /// These members have no explicit values, so CreateError is 0, CreateCancel is 1 and
        /// CreateSuccess is 2.
        /// </summary>
        CreateError,
        CreateCancel,
        CreateSuccess
    }

    public enum ShowType
    {
        /// <summary>
        /// The implicit values are IsShow 0, IsClose 1 and IsChangeInfo 2, so reordering them
        /// changes any integer comparison or stored value.
        /// </summary>
        IsShow,
        IsClose,
        IsChangeInfo
    }
}
