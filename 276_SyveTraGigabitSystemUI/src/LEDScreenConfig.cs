namespace SyveTra.GigabitSystem.UI
{
    #region using引用命名空间
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
    #endregion

    /// <summary>
    /// 备份保存位置
    /// </summary>
    public enum BackUpSaveCode
    {
        /// <summary>
        /// Numeric values are fixed, so a stored or transmitted code keeps its meaning only if
        /// existing members are never renumbered.
        /// </summary>
        SaveToLocal = 0,
        SaveToCare = 1,
    }

    public delegate void BeginLoadProgramEventHandler(object sender, EventArgs e);

    public delegate void CallbackFunc(long size);

    public delegate void ChangedHandle(string filepath, string name);

    public delegate void CompleteSaveRCFGX(string rcfgxPath);

    public delegate void CompleteSelectFilePathEventHandler(string filePath);

    /// <summary>
    /// 控制系统类型
    /// </summary>
    public enum ControlSystemType
    {
        /// <summary>
        /// Numbering starts at 1, so default(ControlSystemType) is 0 and matches no named member.
        /// </summary>
        LED_Nova_M3 = 1,
        LED_Nova_Pluto = 2,
        Taurus = 3,
    }

    public delegate void CreatedHandle(string filepath, string name);

    /// <summary>
    /// 当前芯片信息
    /// </summary>
    public struct CurChipInfo
    {
        public ChipType ChipType;
        public ChipInfo DriverChipInfo;
        /// <summary>
        /// Only meaningful together with ChipType and DriverChipInfo; false means the gain fields
        /// should not be relied on for this chip.
        /// </summary>
        public bool ReadChipSucAndSupportGain;
    }

    public delegate void DataGridViewCheckBoxHeaderEventHander(object sender, DataGridViewCheckBoxHeaderEventArgs e);

    /// <summary>
    /// 默认Gamma类型
    /// </summary>
    public enum DefaultGammaType
    {
        GammaA = 0,
        GammaB = 1,
        GammaC = 2,
        GammaD = 3,
        /// <summary>
        /// Default is numbered after the four presets, so adding a preset before it changes its
        /// value.
        /// </summary>
        Default = 4,
    }

    public delegate void DeletedHandle(string filepath, string name);

    public struct EliminationModeMapTable
    {
        public byte Value;
        public string UIValue;
    }

    public delegate void EndLoadProgramHandler(object sender, EventArgs e);

    public delegate void EnterAdvancedConfigModeEventHandler(object sender, EnterAdvancedConfigModeEventArgs args);

    /// <summary>
    /// 错误码
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Success codes share this enum with failure codes, so callers must compare against
        /// specific members rather than test for zero.
        /// </summary>
        RegisterSucess = 0,
        UnRegisterSucess = 1,
        ProtcolError = 2,
        UserNotFind = 3,
        ScreenRegisterFail = 4,
        PhoneCodeError = 5,
        OssGetFail = 6,
        SaveParamFail = 7,
        UpLoadError = 8,
        ScreenRepeat = 9,
        /// <summary>
        /// Cancel is distinct from Error, letting callers tell a user abort apart from a failure.
        /// </summary>
        Cancel = 10,
        Error = 11,
        /// <summary>
        /// 登录方式已锁定 / 屏体未初始化完成 (Xcenter binding; numbered apart: team block 0x5440)
        /// </summary>
        Locked = 0x5442,
        ScreenNot = 0x5443,
    }

    /// <summary>
    /// 增益信息
    /// </summary>
    public struct GainInfo
    {
        /// <summary>
        /// All four gains are ushort, so each lies in 0 to 65535 and cannot be negative.
        /// </summary>
        public ushort RedGain;
        public ushort GreenGain;
        public ushort BlueGain;
        public ushort VRedGain;
    }

    public enum ProRudeSetType
    {
        IsMasterType = 0,
        IsRudeType = 1,
        IsMixType = 2,
    }

    /// <summary>
    /// One delegate both opens and closes the progress form, chosen by isStartOrStop; langkey and
    /// defineMsg supply its text.
    /// </summary>
    public delegate void ProcessFormEventDelegate(bool isStartOrStop, string langkey, string defineMsg, bool isShowCancelButton);

    public delegate void RenamedHandle(string filepath, string name);

    public delegate void ReturnToQuickConfigModeEventHandler(object sender, ScanBoardProperty scanBoardProp);

    public delegate void ScreenInfoChangedEventHandler(object sender, ScreenInfoChangedEventArgs e);

    public enum SelectType
    {
        Yes = 0,
        No = 1,
    }

    public delegate void SendResultEventHander(object sender, bool bSuccess);

    internal enum SendScannerDataType
    {
        SaveRcfgx = 0,
        SaveRecoverScreen = 1,
        SendXML = 2,
        SendBIN = 3,
    }

    public enum Sender3DDVIType
    {
        DP = 0,
        HDMI = 1,
        DVI = 2,
        Dual_DVI = 3,
        Single_DVI = 4,
        Android = 5,
    }

    public enum SenderDVIType
    {
        DP = 0,
        /// <summary>
        /// D_ members are dual-link layouts and S_ members single-link layouts, which explains the
        /// two-part and four-part splits.
        /// </summary>
        D_Left1_Right2 = 1,
        D_LeftRight1_LeftRight2 = 2,
        S_Left1_Right2_Left3_Right4 = 3,
        S_LeftRight1_LeftRight2_LeftRight3_LeftRight4 = 4,
    }

    public delegate void SenderModulationInfoChangedEventHandler(object sender, SenderModulationInfoChangedEventArgs e);

    public struct ShiftClockMapTable
    {
        public byte Value;
        public float UIValue;
    }

    /// <summary>
    /// iconType defaults to the enum's zero value when omitted.
    /// </summary>
    public delegate void ShowCustonMessageBoxDelegate(string langkey, string defineMsg, MessageBoxIconType iconType = default(MessageBoxIconType));

#if SHOWTYPE_COPY // repeats ShowType, which 426 (Constant.cs) holds with the same values
    public enum ShowType
    {
        IsShow = 0,
        IsClose = 1,
        IsChangeInfo = 2,
    }
#endif

    public enum TagColor
    {
        Red = 0,
        Green = 1,
        Blue = 2,
    }

    /// <summary>
    /// 升级方式
    /// </summary>
    public enum UpgradeModel
    {
        eOnlineUpgrade = 0,
        eLocalUpgrade = 1,
    }

    public enum VideoSourceType
    {
        LeftRightType = 0,
        UpDownType = 1,
        BeforeAfterType = 2,
    }
}
