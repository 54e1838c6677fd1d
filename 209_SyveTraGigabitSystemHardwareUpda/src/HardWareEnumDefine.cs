using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 步骤执行结果类型
    /// </summary>
    public enum StepResultType
    {
        /// <summary>
        /// 步骤完成
        /// </summary>
        Step_Complete,
        /// <summary>
        /// 步骤被动执行
        /// </summary>
        Step_CompleteEx,
        /// <summary>
        /// 步骤失败
        /// </summary>
        Step_Fail,
        /// <summary>
        /// 正在处理
        /// </summary>
        Step_Going,
        /// <summary>
        /// 升级文件不存在
        /// </summary>
        Step_NoFile,
        /// <summary>
        /// 解析文件失败
        /// </summary>
        Step_ParseFileError,
        /// <summary>
        /// 解密失败
        /// </summary>
        Step_DecryptError,
        /// <summary>
        /// 没有任何设备
        /// </summary>
        Step_HaveNoneEquipment,
        /// <summary>
        /// 开始升级
        /// </summary>
        Step_StartUpdate,
        /// <summary>
        /// 创建步骤失败
        /// </summary>
        Step_CreateStepError,
        /// <summary>
        /// 服务器退出
        /// </summary>
        Step_ServerEixt,
        /// <summary>
        /// 配置文件有误（固件配置文件）
        /// </summary>
        Step_PortConfilError,
        /// <summary>
        /// SenderModuleID匹配失败
        /// </summary>
        Step_MatchingSenderModuleIDError,
        /// <summary>
        /// 匹配成功
        /// </summary>
        Step_Matching,
        /// <summary>
        /// 匹配失败
        /// </summary>
        Step_Mismatching,
        /// <summary>
        /// 开始匹配
        /// </summary>
        Step_BeginMatch,
        /// <summary>
        /// 转到开始升级
        /// </summary>
        Step_TurnToStartUpdate,
        /// <summary>
        /// 发送文件结束
        /// </summary>
        Step_FileEndSend,
        /// <summary>
        /// 协议转换结果
        /// </summary>
        Step_NcpSupport,
        /// <summary>
        /// 开始和设备握手
        /// </summary>
        Step_BeginSoftwareHandshake,
        /// <summary>
        /// 开始断电保存
        /// </summary>
        Step_BeginDeviceSave,
        /// <summary>
        /// 开始复位
        /// </summary>
        Step_BeginDeviceRestart,
        /// <summary>
        /// 开始重载
        /// </summary>
        Step_BeginDeviceReload,
        // Names the firmware-update assistant (438) maps its step-result handlers under, and the
        // device manager (374) uses: each Step_X also as X.
        Complete = Step_Complete,
        CompleteEx = Step_CompleteEx,
        Fail = Step_Fail,
        Going = Step_Going,
        NoFile = Step_NoFile,
        ParseFileError = Step_ParseFileError,
        DecryptError = Step_DecryptError,
        HaveNoneEquipment = Step_HaveNoneEquipment,
        StartUpdate = Step_StartUpdate,
        CreateStepError = Step_CreateStepError,
        ServerEixt = Step_ServerEixt,
        PortConfilError = Step_PortConfilError,
        MatchingSenderModuleIDError = Step_MatchingSenderModuleIDError,
        Mismatching = Step_Mismatching,
        BeginMatch = Step_BeginMatch,
        TurnToStartUpdate = Step_TurnToStartUpdate,
        UpdateDeviceHandshake = Step_BeginSoftwareHandshake,
        UpdateDeviceSave = Step_BeginDeviceSave,
        UpdateDeviceRestart = Step_BeginDeviceRestart,
        UpdateDeviceReload = Step_BeginDeviceReload,
        BeginSoftwareHandshake = Step_BeginSoftwareHandshake,
        BeginDeviceSave = Step_BeginDeviceSave,
        BeginDeviceRestart = Step_BeginDeviceRestart,
        BeginDeviceReload = Step_BeginDeviceReload,
    }

    /// <summary>
    /// 命令的类型
    /// </summary>
    [Serializable]
    public enum CommandType
    {
        /// <summary>
        /// 重启
        /// </summary>
        Reset,
        /// <summary>
        /// 握手
        /// </summary>
        Handshake,
        /// <summary>
        /// 发送文件数量
        /// </summary>
        SendFileCount,
        /// <summary>
        /// 发送文件数据
        /// </summary>
        SendFileData,

        /// <summary>
        /// 保存
        /// </summary>
        Save,

        /// <summary>
        /// 重启
        /// </summary>
        Restart
    }

    /// <summary>
    /// 升级步骤创建状态
    /// </summary>
    public enum CreateStepState
    {
        /// <summary>
        /// 创建步骤出错
        /// </summary>
        CreateError,
        /// <summary>
        /// 创建步骤取消
        /// </summary>
        CreateCancel,
        /// <summary>
        /// 创建步骤成功
        /// </summary>
        CreateSuccess
    }
}
