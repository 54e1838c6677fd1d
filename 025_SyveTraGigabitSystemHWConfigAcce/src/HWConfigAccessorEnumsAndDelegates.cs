using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    #region 显示屏文件对比
    /// <summary>
    /// 显示屏文件存在状态
    /// </summary>
    public enum OneProFileStatus
    {
        /// <summary>
        ///未发生变化
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Values are distinct bits, so several states can be combined with | and tested with
        /// &amp;.
        /// </summary>
        Added = 0x01,
        Removed = 0x02,
        Renamed = 0x04,
        NoName = 0x08
    }

    /// <summary>
    /// 显示屏文件存在状态
    /// </summary>
    public enum One660FileStatus
    {
        /// <summary>
        ///未发生变化
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Bit-flag values, as in OneProFileStatus; ChangedPos takes the bit that NoName uses
        /// there.
        /// </summary>
        Added = 0x01,
        Removed = 0x02,
        Renamed = 0x04,
        ChangedPos = 0x08
    }
    #endregion

    #region 显示屏操作结果
    /// <summary>
    /// 显示屏操作结果
    /// </summary>
    public enum SenderProOperateError
    {
        /// <summary>
        ///未发生变化
        /// </summary>
        OK = 0,
        /// <summary>
        /// 文件已经存在
        /// </summary>
        FileExist,
        /// <summary>
        /// 没有足够的空间
        /// </summary>
        NoEnoughSpace,
        /// <summary>
        /// 文件不存在
        /// </summary>
        FileNoExist,
        /// <summary>
        /// 超出上限
        /// </summary>
        OverMaxItem,

        /// <summary>
        /// Added after OverMaxItem with no explicit value, so it is 5; inserting a member above it
        /// would shift the number.
        /// </summary>
        InfoNoChanged,
    }

    /// <summary>
    /// 显示屏操作结果
    /// </summary>
    public enum Sender660OperateError
    {
        /// <summary>
        ///未发生变化
        /// </summary>
        OK = 0,
        /// <summary>
        /// 文件已经存在
        /// </summary>
        FileExist,
        /// <summary>
        /// 没有足够的空间
        /// </summary>
        NoEnoughSpace,
        /// <summary>
        /// 文件不存在
        /// </summary>
        FileNoExist,
        /// <summary>
        /// 超出上限
        /// </summary>
        OverMaxItem,

        /// <summary>
        /// Numbered the same as SenderProOperateError so the two can be mapped one to one.
        /// </summary>
        InfoNoChanged,

        /// <summary>
        /// Second names used by 192's sender-660 settings page.
        /// </summary>
        NOTHING_WRONG = OK,
        EXIST = FileExist,
        OUT_OF_RANGE = NoEnoughSpace,
        NO_THIS_FILE = FileNoExist,
        OUT_OF_COUNT = OverMaxItem,
        NO_CHANGED = InfoNoChanged,
    }
    #endregion

    #region 调节亮度的方式(模式)
    /// <summary>
    /// 调节亮度的方式
    /// </summary>
    public enum BrightDelayProcResult
    {
        /// <summary>
        /// Zero is success; the other codes name the failure cause.
        /// </summary>
        OK = 0,
        CommErr = 1,    //通讯错误
        Busy = 2,       //忙碌
        ParamsErr = 3,  //参数错误
        /// <summary>
        /// Numbered explicitly so the value stays 4 even if members are reordered.
        /// </summary>
        ScrInDisplayLost = 4,
        // The name the smart-brightness adjuster tests for a failed adjustment (a communication error)
        BrightProcError = CommErr,
    }
    #endregion

    #region HDMI-Converter类型
    #endregion

    #region HW发送端功能
    #region 功能列表状态
    /// <summary>
    /// No explicit values: ReadTimeOut is 0 and Succeed is 4, so default(GetSenderFunctionInfoRes)
    /// reads as a timeout, not as success.
    /// </summary>
    public enum GetSenderFunctionInfoRes
    {
        /// <summary>
        /// 读超时
        /// </summary>
        ReadTimeOut,
        /// <summary>
        /// 校验失败
        /// </summary>
        CheckFail,

        /// <summary>
        /// 不支持功能列表
        /// </summary>
        NotSupportFunctionList,
        /// <summary>
        /// 服务已掉线
        /// </summary>
        ServerLinkError,
        /// <summary>
        /// 成功
        /// </summary>
        Succeed,
        // Names the function-list accessor uses (a reply too short reads as a failed read)
        Success = Succeed,
        Failed = ReadTimeOut,
        VerifyServerFailed = ServerLinkError,
    }
    #endregion

    /// <summary>
    /// 查询是否支持功能列表委托
    /// </summary>
    /// <param name="result">查询结果</param>
    public delegate void CompleteGetSenderFunctionListInfoEventHandler(bool result, GetSenderFunctionListInfoEventArgs args);

    #endregion

    #region HW扫描板功能

    /// <summary>
    /// 读取扫描板信息回调函数
    /// </summary>
    /// <param name="args"></param>
    public delegate void CompleteReadHWScanInfo(CompleteReadHWScanInfoArgs args);
    #endregion

    #region HW通用参数
    /// <summary>
    /// 获取端光现状
    /// </summary>
    /// <param name="result">返回操作结果</param>
    /// <param name="args">参数</param>
    /// Input:  模组ID
    /// Output: 端光标志
    public delegate void ReadDVIStateCallback(bool result, bool isHasDVI);

    /// <summary>
    /// result reports whether the read worked; isHasGenLock only means something when result is
    /// true.
    /// </summary>
    public delegate void ReadGenLockStateCallback(bool result, bool isHasGenLock);

    /// <summary>
    /// 设置低延时模式
    /// </summary>
    /// <param name="result">返回操作结果</param>
    /// <param name="args">参数</param>
    /// Input:  模组ID
    /// Output: 操作结果
    public delegate void WriteLowDelayStateCallback(bool result);

    /// <summary>
    /// 查询低延时模式
    /// </summary>
    /// <param name="result">返回操作结果</param>
    /// <param name="args">参数</param>
    /// Input:  模组ID
    /// Output: 低延时
    public delegate void ReadLowDelayStateCallback(bool result, bool enableLowDealy);

    /// <summary>
    /// 读屏低延时信息回调
    /// </summary>
    public delegate void ReadScreenLowDelayInfoCallback(bool result, ScreenLowDelayInfo info);

    /// <summary>
    /// 写屏低延时信息回调
    /// </summary>
    public delegate void WriteScreenLowDelayInfoCallback(bool resut);
    #endregion

    #region 文件备份
    /// <summary>
    /// 备份进度情况
    /// </summary>
    public enum ProgressState
    {
        /// <summary>
        ///超时
        /// </summary>
        ReadTimeOut = 0,
        /// <summary>
        ///服务掉线
        /// </summary>
        ServiceDisconnection,
        /// <summary>
        /// 读取端口模块ID成功
        /// </summary>
        MoudleID_Read_Success,
        /// <summary>
        ///发送备份文件命令成功 
        /// </summary>
        Send_BackUpCommand_Sucess,
        /// <summary>
        /// 发送备份文件命令失败
        /// </summary>
        Send_BackUpCommand_Fail,
        /// <summary>
        /// 读取备份文件长度成功
        /// </summary>
        FileLength_Read_Success,
        /// <summary>
        ///读取备份文件长度失败 
        /// </summary>
        FileLength_Read_Fail,
        /// <summary>
        /// Implicit value 7, between the length read results and BackAllSuceed; the entries after
        /// it depend on this position.
        /// </summary>
        Read_BackUp_FileParam,
        /// <summary>
        /// 备份相关的数据友备份成功
        /// </summary>
        BackAllSuceed,
        /// <summary>
        /// 备份发送命令失败
        /// </summary>
        SendBackUpStartCmdFail,
        /// <summary>
        ///没有扫描板
        /// </summary>
        NoScander,
        /// <summary>
        /// 硬件备份文件失败
        /// </summary>
        HWBackUpFail,
        /// <summary>
        /// 请求准备备份文件
        /// </summary>
        PrepareBackUpData,
        /// <summary>
        ///备份文件数据完成
        /// </summary>
        PrepareDataFinish,
        /// <summary>
        /// Implicit value 15; any insert above it renumbers this and CheckOutFail.
        /// </summary>
        Read_BackUp_FileHeaderFail,
        /// <summary>
        ///请求备份文件数据失败
        /// </summary>
        RequestBackUpDataFail,
        /// <summary>
        /// Last member, implicit value 17.
        /// </summary>
        CheckOutFail
    }

    /// <summary>
    /// 备份文件数据检验结果
    /// </summary>
    public enum CheckOutRes
    {
        /// <summary>
        ///备份文件数据长度不合法
        /// </summary>
        FileLenInvalid = 0,
        /// <summary>
        ///备份文件格式不合法
        /// </summary>
        FileTagInvalid,
        /// <summary>
        ///本体发送卡ID不合法
        /// </summary>
        SenderModuleIDInvalid,
        /// <summary>
        ///本体扫描板ID不合法
        /// </summary>
        ScanModuleIDInvalid,
        /// <summary>
        ///备份文件发送卡数据不完整
        /// </summary>
        SenderParamUnintegrity,
        /// <summary>
        ///备份文件扫描板数据不完整
        /// </summary>
        ScanParamUnintegrity,
        /// <summary>
        ///备份文件合法
        /// </summary>
        BackUpFileValid,
        /// <summary>
        ///获取备份文件检验信息失败
        /// </summary>
        GetCheckOutInfoFail,
        /// <summary>
        ///获取模组ID失败
        /// </summary>
        GetModuleIDFail,
        /// <summary>
        ///备份文件校验成功
        /// </summary>
        CheckOutFileSuceed
    }

    /// <summary>
    /// 恢复结果
    /// </summary>
    public enum RestoreRes
    {
        /// <summary>
        ///恢复发送卡数据失败
        /// </summary>
        RestoreSenderFail = 0,
        /// <summary>
        ///恢复发送卡数据开始
        /// </summary>
        RestoreSenderBegin,
        /// <summary>
        ///恢复发送卡数据成功
        /// </summary>
        RestoreSenderSuceed,
        /// <summary>
        ///恢复发送卡数据完成
        /// </summary>
        RestoreSenderEnd,
        /// <summary>
        ///恢复扫描板数据失败
        /// </summary>
        RestoreScanFail,
        /// <summary>
        ///恢复扫描板数据开始
        /// </summary>
        RestoreScanBegin,
        /// <summary>
        ///恢复扫描板数据成功
        /// </summary>
        RestoreScanSuceed,
        /// <summary>
        ///恢复扫描板数据完毕
        /// </summary>
        RestoreScanEnd,
        /// <summary>
        ///恢复系统配置参数成功
        /// </summary>
        RestoreSystemCongigSuceed,
        /// <summary>
        ///恢复系统配置参数失败
        /// </summary>
        RestoreSystemConfigFail,
        /// <summary>
        /// Implicit value 10, following RestoreSystemConfigFail; the check-out results below count
        /// on from here.
        /// </summary>
        ReadScanModuleIDFail,
        /// <summary>
        /// Implicit values run up through 610.
        /// </summary>
        CheckOutFileFail,
        CheckOutFileSuceed,
        CheckOutSenModuleIDFail,
        CheckOutScanModuleIDFail,
        CheckOutScaIntegrityFail,
        CheckOutSenIntegrityFail,
        /// <summary>
        /// Hardware-side check-out result, reported apart from the file-side checks above.
        /// </summary>
        HWCheckOutFail,
        /// <summary>
        /// Last member, value 18.
        /// </summary>
        HWCheckOutSuceed,
    }

    /// <summary>
    /// 读取备份文件长度完成回调函数
    /// </summary>
    /// <param name="result">读取备份文件长度是否成功</param>
    public delegate void CompleteBackUpFileEventHandler(object sender, BackUpFileRes res);

    /// <summary>
    /// 读取备份文件完成回调函数
    /// </summary>
    /// <param name="result">读取备份文件结果</param>
    public delegate void BackUpFileStatusEventHandler(object sender, BackUpStatus res);

    /// <summary>
    /// 读取备份文件完成回调函数
    /// </summary>
    /// <param name="result">读取备份文件结果</param>
    public delegate void CompleteRestoreEventHandler(RestoreRes res);

    /// <summary>
    /// 校验备份文件回调函数
    /// </summary>
    /// <param name="result">校验备份文件结果</param>
    public delegate void BackUpFileCheckOutEventHandler(object sender, CheckOutRes res);

    #endregion

    #region 获取模组ID
    #region 发送者模组ID匹配状态
    /// <summary>
    /// 发送者模组ID匹配状态
    /// </summary>
    public enum SendModuleIDMatchType
    {
        /// <summary>
        /// 匹配超时
        /// </summary>
        TimeOut = 0,

        /// <summary>
        /// ID匹配
        /// </summary>
        Matching,
        
        /// <summary>
        /// ID不匹配
        /// </summary>
        Mismatching
    }
    #endregion

    /// <summary>
    /// 数据验证回调函数
    /// </summary>
    /// <param name="IsReedback">验证是否成功</param>
    public delegate void MatchingSenderModuleIDEventHandler(object sender, MatchingSenderModuleIDEventArgs args);
    #endregion

    #region 发送FF1400数据包
    /// <summary>
    /// 读端子板数据包处理委托
    /// </summary>
    /// <param name="isTimeOut">是否超时</param>
    /// <param name="DebugCheckErrorState">返回电流无输出列表</param>
    public delegate void ReadSenderPackageEventHandle(object sender, ReadSenderStateEventArgs args);
    #endregion

    #region 校正映射
    /// <summary>
    /// 单个芯片映射返回值
    /// </summary>
    public enum MapResultType
    {
        /// <summary>
        /// 打开芯片等待配置超时
        /// </summary>
        Open_TimeOut = 0,
        /// <summary>
        /// 关闭芯片等待超时
        /// </summary>
        Close_TimeOut,
        /// <summary>
        /// 打开芯片校正配置成功
        /// </summary>
        Open_Success,
        /// <summary>
        /// 关闭芯片校正配置映射成功
        /// </summary>
        Close_Success,
        /// <summary>
        /// 写前端参数超时
        /// </summary>
        WriteFront_TimeOut,
        /// <summary>
        /// 写前端参数成功
        /// </summary>
        WriteFront_Success,
        /// <summary>
        /// 固化参数超时
        /// </summary>
        Solidify_TimeOut,
        /// <summary>
        /// 固化成功
        /// </summary>
        Solidify_Success,
        // Names 283's cabinet maintenance uses for the mapping switch
        OpenMapFailed = Open_TimeOut,
        OpenMapOk = Open_Success,
        CloseMapFailed = Close_TimeOut,
        CloseMapOk = Close_Success,
    }

    /// <summary>
    /// 获取映射请求结果委托
    /// </summary>
    /// <param name="ResultValue">返回TRUE代表操作成功</param>
    public delegate void SendMappingRequestResultEventHandler(object sender, MappingResultEventArgs args);
    #endregion

    #region LS9929开门狗操作
    /// <summary>
    /// 设置结果类型
    /// </summary>
    public enum SetScannerResultType
    {
        /// <summary>
        /// 无结果
        /// </summary>
        None,

        /// <summary>
        /// 从片从Sdram写入到Flash成功
        /// </summary>
        Slave_SdramToFlash_Success,

        /// <summary>
        /// 从片从Sdram写入到Flash失败
        /// </summary>
        Slave_SdramToFlash_Fail,

        /// <summary>
        /// 从片从Flash写入到Sdram成功
        /// </summary>
        Slava_FlashToSdram_Success,

        /// <summary>
        /// 从片从Flash写入到Sdram失败
        /// </summary>
        Slava_FlashToSdram_Fail,

        /// <summary>
        /// 主片从Sdram写入到Flash成功
        /// </summary>
        Master_SdramToFlash_Success,

        /// <summary>
        /// 主片从Sdram写入到Flash失败
        /// </summary>
        Master_SdramToFlash_Fail,

        /// <summary>
        /// 主片从Flash写入到Sdram成功
        /// </summary>
        Master_FlashToSdram_Success,

        /// <summary>
        /// 主片从Flash写入到Sdram失败
        /// </summary>
        Master_FlashToSdram_Fail,

        /// <summary>
        /// 读Sdram数据成功
        /// </summary>
        ReadSdramData_Success,

        /// <summary>
        /// 读Sdram数据失败
        /// </summary>
        ReadSdramData_Fail,

        /// <summary>
        /// 写Sdram数据成功
        /// </summary>
        WriteSdramData_Success,

        /// <summary>
        /// 写Sdram数据失败
        /// </summary>
        WriteSdramData_Fail,

        /// <summary>
        /// 轮询成功
        /// </summary>
        PollingScannerParam_Success,

        /// <summary>
        /// 轮询失败
        /// </summary>
        PollingScannerParam_Fail,
    }

    /// <summary>
    /// 轮询结果
    /// </summary>
    public enum PollingResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 数据错误
        /// </summary>
        DataError = 1,
        /// <summary>
        /// 硬件超时
        /// </summary>
        HardwareTimeout = 2,
        // The name the polling parameters use for a failed hardware operation
        HardwareOpError = HardwareTimeout,
    }

    /// <summary>
    /// 设置灰度参数结果委托
    /// </summary>
    /// <param name="result">返回TRUE代表操作成功</param>
    public delegate void DoubleScannerProcRequestEventHandle(object sender, SetScannerResultEventArgs args);
    #endregion

    #region 亮度调节
    #region 执行回调函数类型
    /// <summary>
    /// 执行回调函数类型
    /// </summary>
    public enum ExecHWCallBackType
    {
        /// <summary>
        ///保存模式类型 
        /// </summary>
        SaveConfig = 0,
        /// <summary>
        ///保存使能模式类型
        /// </summary>
        SaveIsEnableConfig = 1,
        /// <summary>
        ///设置智能亮度方式类型
        /// </summary>
        SetSmartBrightMode
    }

    // Not built: nothing uses this enum, and 690 holds the BrightAdjustType of the same full name
    // that the monitor client (101) uses; both in one build would clash.
#if HWCONFIGACCESSOR_BRIGHTADJUSTTYPE_025
    /// <summary>
    /// 亮度调节方式
    /// </summary>
    public enum BrightAdjustType
    {
        /// <summary>
        ///手动调节档位调节模式
        /// </summary>
        Mannual = 0x00,

        /// <summary>
        ///按设定时间段调整模式
        /// </summary>
        ByTime,

        /// <summary>
        ///自动调节模式
        /// </summary>
        Auto,

        /// <summary>
        ///智能亮度调节模式(夜间)
        /// </summary>
        Smart,
    }
#endif

    // BrightnessHWExecType stands in 690 (BrightnessHWExecType.cs), which SmartLightConfigInfo uses.

    /// <summary>
    /// 自动调节回调参数
    /// </summary>
    /// <param name="result"></param>
    public delegate void CompletedBrightDelayProc(CompletedBrightDelayProcResult result);
    #endregion

    #region 环境亮度

    /// <summary>
    /// 读取亮度传感配置回调函数
    /// </summary>
    /// <param name="result"></param>
    /// <param name="userToken"></param>
    public delegate void CompletedReadEnvironmentBrightCallback(EnvironmentBrightResult result, object userToken);

    #endregion

    #endregion

    #region 亮品
    /// <summary>
    /// 设置灰度参数结果委托
    /// </summary>
    /// <param name="result">返回TRUE代表操作成功</param>
    public delegate void ThreadSendResultChangedEventHandler(object sender, ThreadSendResultChangedEventArgs e);
    #endregion

    #region 色域
    /// <summary>
    /// 读取灰度参数完成回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CompletedReadScrColorRestoreDel(object sender, CompletedReadSBColorRestoreArgs args);

    /// <summary>
    /// 读取扫描板色域参数完成回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CompletedReadSBColorRestoreDel(object sender, CompletedReadSBColorRestoreArgs args);

    /// <summary>
    /// 读取全部色域参数完成回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CompletedReadAllScrColorRestoreDel(object sender, CompletedReadAllScrColorRestoreArgs args);

    /// <summary>
    /// 写入灰度参数完成回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CompletedSetScrColorRestoreDel(object sender, CompletedSetScrColorRestoreArgs args);

    /// <summary>
    /// 保存色域信息到硬件完成回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CompletedSendSaveRestoreInfoToHWDele(object sender, CompletedSendSaveRestoreInfoToHWArgs args);

    /// <summary>
    /// 设置系数状态完成回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void CompletedSetCoefficientStateDele(object sender, CompletedSetCoefficientStateArgs args);
    #endregion

    #region 读写Flash客户ID和硬件编码
    /// <summary>
    /// 写配置文件回调函数
    /// </summary>
    /// <param name="res"></param>
    public delegate void CompleteWriteConfigCallback(WriteConfigRes res);
    #endregion

    #region 数据校验
    /// <summary>
    /// FLASH数据检查结果回调函数
    /// </summary>
    /// <param name="result">查询结果</param>
    public delegate void FlashCheckCallback(FlashCheckCallbackParams param, object userToken);

    /// <summary>
    /// Raised once correction preprocessing has been entered; userToken carries back the caller's
    /// state.
    /// </summary>
    public delegate void EnterCorrectionPreprocCallback(CorrectionPreprocCallbackParams param, object userToken);

    /// <summary>
    /// Counterpart raised when preprocessing is exited; same parameter type as the enter callback.
    /// </summary>
    public delegate void ExitCorrectionPreprocCallback(CorrectionPreprocCallbackParams param, object userToken);

    /// <summary>
    /// Carries the averaged coefficients once they have been computed.
    /// </summary>
    public delegate void CorrectionAverCoefsCallBack(CorrectionAverCoefsCallBackParams coefsParams);

    /// <summary>
    /// Lets a caller build the package list for a new feature; the returned list is what gets sent.
    /// </summary>
    public delegate System.Collections.Generic.List<Nova.Message.Common.PackageBase> NewFeaturePackageSendHandle(SendNewFeaturePackageParams packParams);

    #endregion

    #region 智能亮度表格数据
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum WriteHDRtype
    {
        /// <summary>
        /// HDR状态
        /// </summary>
        HDRState = 0x00,

        /// <summary>
        /// HDR类型
        /// </summary>
        HDRType = 0x01,

        /// <summary>
        /// 环境亮度
        /// </summary>
        AmbientLight = 0x02,

        /// <summary>
        /// 屏体的峰值亮度
        /// </summary>
        ScreenPeakLight = 0x03,

        /// <summary>
        /// HDR10的最小亮度
        /// </summary>
        HDR10MinLum = 0x04,

        /// <summary>
        /// HLG模式
        /// </summary>
        HLGModle = 0x05
    }
    #endregion

    #region 写HDR模式和写HDR10/HLGK亮度传感器参数
    /// <summary>
    /// 写HDR模式和写HDR10/HLGK亮度传感器参数回调
    /// </summary>
    /// <param name="resut"></param>
    public delegate void WriteScreenHDREffectInfoCallback(bool resut, ScreenHDREffectInfo info);
    #endregion

    #region 读HDR模式或者读HDR10/HLGK亮度传感器参数
    /// <summary>
    /// 读HDR模式或者读HDR10/HLGK亮度传感器参数
    /// </summary>
    /// <param name="resut"></param>
    public delegate void ReadScreenHDREffectInfoCallback(bool result, ScreenHDREffectInfo info);
    #endregion

    #region 读屏效果
    /// <summary>
    /// 返回读屏效果数据回调
    /// </summary>
    /// <param name="info"></param>
    public delegate void ReadScreenEffectInfoCallback(bool result, ScreenEffectInfo info);

    /// <summary>
    /// 写屏效果数据回调
    /// </summary>
    /// <param name="resut"></param>
    public delegate void WriteScreenEffectInfoCallback(bool resut);
    #endregion

    #region 亮度传感配置接口
    /// <summary>
    /// 返回寻找亮度传感结果
    /// </summary>
    public enum LightSensorLocateResult
    {
        /// <summary>
        /// 正常
        /// </summary>
        OK,
        /// <summary>
        /// 通讯错误
        /// </summary>
        CommErr,
        /// <summary>
        /// 单卡忙碌
        /// </summary>
        Busy,
        /// <summary>
        /// 参数错误
        /// </summary>
        ParamsErr,
    }
    #endregion

    #region 备份文件大小
    /// <summary>
    /// 采集备份文件大小状态列表
    /// </summary>
    public enum BackUpFileRes
    {
        /// <summary>
        /// 获取扫描板模组ID失败
        /// </summary>
        ReadScanModuleFailed = 0x00,

        /// <summary>
        /// 获取扫描板模组ID成功
        /// </summary>
        ReadScanModuleSuceed = 0x01,

        /// <summary>
        /// 解析系统配置参数失败
        /// </summary>
        AnalysisConfigFailed = 0x02,

        /// <summary>
        /// 解析系统配置参数成功
        /// </summary>
        AnalysisConfigSuceed = 0x03,

        /// <summary>
        /// 读取发送卡相关文件数据失败
        /// </summary>
        ReadSenderFailed = 0x04,

        /// <summary>
        /// 读取扫描板相关的数据失败
        /// </summary>
        ReadScanderFailed = 0x05,

        /// <summary>
        /// 备份相关的数据友备份成功
        /// </summary>
        BackAllSuceed = 0x06,

        /// <summary>
        /// 发送备份开始命令失败
        /// </summary>
        SendBackUpStartCmdFail = 0x07,

        /// <summary>
        ///没有扫描板 
        /// </summary>
        NoScander = 0x08,

        /// <summary>
        /// 智能备份文件失败
        /// </summary>
        HWBackUpFail = 0x09,

        /// <summary>
        /// 开始准备备份系数文件
        /// </summary>
        PrepareDataFinish = 0x0A
    }

    /// <summary>
    /// 智能备份状态列表
    /// </summary>
    public enum BackUpStatus
    {
        /// <summary>
        /// 发送卡开始准备备份数据
        /// </summary>
        SenderPrepareBackUpData = 0x00,

        /// <summary>
        /// 发送卡准备备份数据结束
        /// </summary>
        SenderPrepareBackUpDataEnd = 0x01,

        /// <summary>
        /// 读取备份文件开始读取头信息
        /// </summary>
        ReadBackFileHeaderInfo = 0x02,

        /// <summary>
        /// 备份模式下开始读取文件数据
        /// </summary>
        ReadBackUpFileData = 0x03,
    }
    #endregion

    #region 请求智能数据
    /// <summary>
    /// 调用接口请求智能数据回调函数
    /// </summary>
    /// <param name="param"></param>
    /// <param name="userToken"></param>
    public delegate void ReadSmartLightDataCallback(ReadSmartLightDataParams param, object userToken);
    #endregion
    #region 写入智能数据
    /// <summary>
    /// 写智能数据调用回调函数
    /// </summary>
    /// <param name="param"></param>
    /// <param name="userToken"></param>
    public delegate void WriteSmartLightDataCallback(WriteSmartLightDataParams param, object userToken);
    #endregion

    #region 寻找功能卡
    /// <summary>
    /// 寻找功能卡回调函数
    /// </summary>
    /// <param name="periInfo"></param>
    /// <param name="userToken"></param>
    public delegate void ReadFunctionCardCallback(FunctionCardLocateInfo periInfo, object userToken);

    #endregion

    #region 设置屏功能接口

    #region 获取屏当前EDID信息
    /// <summary>
    /// 匹配发送模组
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void GetMarsDisplayEDIDEventHandler(object sender, GetMarsDisplayEDIDEventArgs args);
    #endregion

    #region 获取屏功能当前信息
    /// <summary>
    /// 匹配发送模组
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void GetMarsDisplayInfoEventHandler(object sender, GetMarsDisplayInfoEventArgs args);
    #endregion
    #endregion

    #region 读第二代3D灯效信息
    #region 读状态列表
    #endregion

    /// <summary>
    /// 第二代3D灯效 读取
    /// </summary>
    /// <param name="indicator">读取结果</param>
    public delegate void ReadScreen3DEEffectInfoCallback(bool result, Screen3DEffectInfo info);
    #endregion

    #region 读扫描板版本结果， 暂时只是版本信息
    /// <summary>
    /// 读扫描板版本结果状态列表
    /// </summary>
    public enum ReadScanBoardVerResult
    {
        /// <summary>
        /// 正常
        /// </summary>
        Sucess,
        /// <summary>
        /// 单卡返回错误
        /// </summary>
        Error,
        /// <summary>
        /// 等待单卡返回超时
        /// </summary>
        TimeOut,
        /// <summary>
        /// 参数错误
        /// </summary>
        DataError,
        // The name the screen configuration's designer sets (276).
        READ_SUCCESS = Sucess,
    }
    #endregion

    #region 保存屏配置（分辨率等）
    /// <summary>
    /// 保存屏配置（分辨率等）
    /// </summary>
    /// <param name="sucess"></param>
    public delegate void SaveScreenInfoCallback(bool result);
    #endregion

    #region 写第二代3D灯效信息接口
    /// <summary>
    /// 发送3d灯效数据 
    /// </summary>
    /// <param name="info">存储数据</param>
    public delegate void WriteScreen3DEffectInfoCallback(bool resut);
    #endregion

    #region 校正参数操作
    /// <summary>
    /// 校正参数操作前判断
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args">参数集合</param>
    public delegate void OperateEventHandler(object sender, OperateEventArgs args);

    /// <summary>
    /// 写HDMI配置回调函数
    /// </summary>
    /// <param name="res"></param>
    /// <param name="userToken"></param>
    public delegate void CompleteWriteHDMIConfig(WriteConfigRes res, object userToken);

    /// <summary>
    /// 配置文件回调函数
    /// </summary>
    /// <param name="res"></param>
    /// <param name="userToken"></param>
    public delegate void CompleteReadHDMIConfig(HDMIConfigCallBackInfo readInfo, object userToken);

    /// <summary>
    /// 读快启580 配置 回调
    /// </summary>
    /// <param name="readInfo"></param>
    /// <param name="userToken"></param>
    public delegate void CompleteReadSender660ConfigCallBack(ReadSsender660ConfigInfo readInfo, object userToken);

    #endregion

    #region 写快启580 配置 回调


    /// <summary>
    /// 写配置文件回调函数
    /// </summary>
    /// <param name="res"></param>
    public delegate void CompleteWriteSender660ConfigCallBack(WriteConfigRes writeRes, object userToken);

    #endregion

    #region 读授权配置
    /// <summary>
    /// 授权类型
    /// </summary>
    public enum AuthorizeType
    {
        /// <summary>
        /// 永久
        /// </summary>
        Forever = 0,
        /// <summary>
        /// 定时
        /// </summary>
        Timing = 1,
        /// <summary>
        /// 无效
        /// </summary>
        Invalid = 2,
    }

    /// <summary>
    /// 密码类型
    /// </summary>
    public enum PasswordType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 普通
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 无效
        /// </summary>
        Invalid = 2,
    }

    /// <summary>
    /// 读授权配置回调
    /// </summary>
    /// <param name="readInfo"></param>
    /// <param name="userToken"></param>
    public delegate void CompleteReadAuthorizationConfig(ReadAuthorizationCallBackInfo readInfo, object userToken);

    #endregion

    #region 写授权配置
    /// <summary>
    /// 写授权配置回调
    /// </summary>
    /// <param name="res"></param>
    public delegate void CompleteWriteAuthorizationConfig(WriteConfigRes res, object userToken);
    #endregion

    #region 读备份恢复模式
    /// <summary>
    /// 配置文件回调函数
    /// </summary>
    /// <param name="readInfo"></param>
    /// <param name="userToken"></param>
    public delegate void CompleteReadSenderInherent(SenderInherentCallBackInfo readInfo, object userToken);
    #endregion

    #region 读取二代文件系统属性配置
    #region 读状态列表
    /// <summary>
    /// Zero is success; the codes are numbered explicitly so they stay stable when mapped from
    /// device replies.
    /// </summary>
    public enum ReadConfigRes
    {
        Succeed = 0,             //读取成功
        ParseDataError = 1,      //解析数据失败
        NotSupport = 2,          //不支持
        CommunicateError = 3,    //通讯错误
        /// <summary>
        /// Only raised by reads that also query cabinet infrared data.
        /// </summary>
        ReadIrCabinetError = 4,  //读取红外控件失败
        // Name the monitor screen accesser (405) uses
        SUCCESSFUL = Succeed,
        // Second name of success, used by 192's sender-660 settings page
        SUCCESS = Succeed,
    }
    #endregion

    /// <summary>
    /// 读取配置参数成功
    /// </summary>
    public delegate void CompleteReadSenderProConfigCallBack(ReadSenderProConfigInfo readInfo, object userToken);

    #endregion

    #region 写二代文件系统配置参数
    #region 写状态列表
    /// <summary>
    /// 写配置文件状态列表
    /// </summary>
    public enum WriteConfigRes
    {
        /// <summary>
        /// Zero is success; any nonzero value is a failure.
        /// </summary>
        Succeed = 0,            //操作
        WriteFileError = 1,     //打开状态出错
        CommunicateError = 2,   //其他错误
        // Second name of success
        Success = Succeed,
        // Second name of success, used by 192's sender-660 settings page
        SUCCESS = Succeed,
        // The backup's result before a write has answered (276); no code in the tree (0x5480 block).
        Unknow = 0x548D,
    }
    #endregion

    /// <summary>
    /// 配置文件回调函数
    /// </summary>
    /// <param name="res"></param>
    public delegate void CompleteWriteConfig(WriteConfigRes res);

    /// <summary>
    /// 配置文件回调函数
    /// </summary>
    /// <param name="res"></param>
    public delegate void CompleteWriteSenderProConfigCallBack(WriteConfigRes writeRes, object userToken);

    #endregion

    #region 功能卡读取
    /// <summary>
    /// 读取外设
    /// </summary>
    /// <param name="periInfo"></param>
    /// <param name="userToken"></param>
    public delegate void ReadPeripheralsCallback(PeripheralsLocateInfo periInfo, object userToken);

    #endregion

    #region 扫描板读版本
    /// <summary>
    /// Gives back the scan board properties read, the version included.
    /// </summary>
    public delegate void CompletedReadScanBdProperty(CompletedReadScanBdPropInfo info);


    #endregion
}
