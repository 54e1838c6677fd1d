using System;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 比较固件的类型
    /// </summary>
    public enum ShowType
    {
        /// <summary>
        /// 是否显示软件升级组件
        /// </summary>
        IsShow,
        /// <summary>
        /// Closes the software update component. It sits between IsShow and IsChangeInfo, and those
        /// three values are listed before the compare and send modes.
        /// </summary>
        IsClose,
        /// <summary>
        /// Asks the component to refresh the information it displays rather than to show or close
        /// it. Nothing in this file gives it an explicit value, so inserting a member above it
        /// shifts its number.
        /// </summary>
        IsChangeInfo,
        /// <summary>
        /// 比较版本
        /// </summary>
        VerCompare,
        /// <summary>
        /// 升级用户程序界面
        /// </summary>
        IntelligentSend,
        /// <summary>
        /// 升级用户程序界面
        /// </summary>
        AllSend


    }

    /// <summary>
    /// 工程步骤的创建状态
    /// </summary>
    public enum CreateStepState
    {
        /// <summary>
        /// 创建失败
        /// </summary>
        CreateError,
        /// <summary>
        /// 创建取消
        /// </summary>
        CreateCancel,
        ///创建成功
        CreateSuccess

    }

    /// <summary>
    /// 界面切换事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void FromChangeEventHandle(object sender, EventArgs args);
    /// <summary>
    /// 固件升级的回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void UpdateCallBack(object sender, UpdateMessage args);
    /// <summary>
    /// 升级用户程序的回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void UpdateProgramChangeEventHandle(object sender, UpdateProgramNewEventArgs args);
    /// <summary>
    /// MCU固件下载报错信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CompletedMcuResultEventHandler(object sender, CompletedMcuResultEventArgs e);
    /// <summary>
    /// MCU固件升级完毕（最后提示升级成功的地方）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CompletedResetMcuProgramEventHandler(object sender, CompletedResetMcuProgramEventArgs e);
    /// <summary>
    /// FPGA固件下载报错信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CompletedFPGAResultEventHandler(object sender, CompletedFPGAResultEventArgs e);
    /// <summary>
    /// 字库表填写的结果
    /// </summary>
    public enum FontLibResultType
    {
        /// <summary>
        /// 字库表写入成功
        /// </summary>
        Write_Ok,

        /// <summary>
        /// 字库表写入失败
        /// </summary>
        Write_Fail,

    }
    /// <summary>
    /// Raised when a font library table write finishes. FontLibResultType above has exactly two
    /// outcomes, Write_Ok and Write_Fail. A handler written against it has no third state to fall
    /// back on when the write is interrupted.
    /// </summary>
    public delegate void CompletedFontLibWriteEventHandler(object sender, FontLibEventArgs args);


    /// <summary>
    /// Callback for custom tooltip text. The argument type is spelled ToopTipEventArgs and must be
    /// used as it stands, because it is declared elsewhere under that name.
    /// </summary>
    public delegate void CustomToolTipEventHandle(object sender, ToopTipEventArgs args);
    /// <summary>
    /// 登出成功事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void ServerExitEventHandle(object sender, EventArgs args);

    /// <summary>
    /// 读取硬件的位置信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="info"></param>
    public delegate void ReadHWProstionInfoEventHander(object sender, CardPositionInfo info);

    /// <summary>
    /// Reports user program update messages. It is separate from UpdateProgramChangeEventHandle,
    /// which carries UpdateProgramNewEventArgs rather than these event args.
    /// </summary>
    public delegate void UpdateUserMessageEventHandler(object sender, UpdateUserMessageEventArgs e);

    /// <summary>
    /// Unlike the other callbacks here, this one has no sender parameter. The result alone must
    /// tell the receiver which device connection it concerns.
    /// </summary>
    public delegate void ConnectEquipmentCallBack(ConnectEquipmentResult result);

    /// <summary>
    /// 下载扫描卡前48M MCU固件出厂程序错误信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CompletedScanerMCUResultEventHandler(object sender, CompletedScanerMCUResultEventArgs e);

    /// <summary>
    /// 扫描卡升级MCU子模块的固件程序
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CompletedMoudelMcuResultEventHandler(object sender, CompletedMoudelMcuResultEventArgs e);

    /// <summary>
    /// 扫描卡后48M的FPGA固件下载报错
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CompletedScanerFPGAResultEventHandler(object sender, CompletedScanerFPGAResultEventArgs e);

}
