using System.ComponentModel;
using System.Runtime.InteropServices;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 多图层系数类型
    /// </summary>
    public enum MultiLayerCoefType
    {
        /// <summary>
        /// Unknown is the default value (0), so an unset field of this type reads as Unknown rather
        /// than as a real layer choice.
        /// </summary>
        Unknown,
        [Description("亮色度系数")]
        H_Layer,
        [Description("亮度系数")]
        L_Layer,
        [Description("亮度系数和亮色度系数")]
        H_And_L_Layer
    }

    /// <summary>
    /// Γ修正表类型
    /// </summary>
    public enum GammaTableType
    {
        /// <summary>
        /// The order matters: the field comment in GammaAdjustInfo maps 0 to the whole table, 1 to
        /// red, 2 to green and 3 to blue, so inserting a member here shifts those values.
        /// </summary>
        GammaTable,
        RedGammaTable,
        GreenGammaTable,
        BlueGammaTable,
    }

    /// <summary>
    /// Γ设置类型
    /// </summary>
    public enum SetGammaType
    {
        /// <summary>
        /// Values are set explicitly, so they can be stored or compared as plain numbers; keep them
        /// fixed when adding members.
        /// </summary>
        SetGamma_ExitLast = 0,
        SetGamma_Currunt = 1,
        NoExit = 2,
        // The custom gamma table the light-spot correction tool (184) sends; no code in the tree (0x4B00 block).
        Custom = 0x4B01
    }

    /// <summary>
    /// Γ修正参数
    /// </summary>
    public struct GammaAdjustInfo
    {
        /// <summary>
        /// 卡类型
        /// </summary>
        public NSCardType CardType;
        /// <summary>
        /// HD开关模式[0关1开2AB3BA]
        /// </summary>
        public HDEnableMode HDMode;
        /// <summary>
        /// 修正gamma值
        /// </summary>
        public byte GammaValue;
        /// <summary>
        /// 实际修正gamma值
        /// </summary>
        public byte RealGammaValue;
        /// <summary>
        /// 8位gamma表
        /// </summary>
        public byte[] Gamma8BitTable;
        /// <summary>
        /// 8位绿色gamma表
        /// </summary>
        public byte[] GreenGamma8BitTable;
        /// <summary>
        /// 8位蓝色gamma表
        /// </summary>
        public byte[] BlueGamma8BitTable;
        /// <summary>
        /// 10位gamma表
        /// </summary>
        public byte[] Gamma10BitTable;
        /// <summary>
        /// 10位绿色gamma表
        /// </summary>
        public byte[] GreenGamma10BitTable;
        /// <summary>
        /// 10位蓝色gamma表
        /// </summary>
        public byte[] BlueGamma10BitTable;
        /// <summary>
        /// 12位gamma表
        /// </summary>
        public byte[] Gamma12BitTable;
        /// <summary>
        /// 12位绿色gamma表
        /// </summary>
        public byte[] GreenGamma12BitTable;
        /// <summary>
        /// 12位蓝色gamma表
        /// </summary>
        public byte[] BlueGamma12BitTable;
        /// <summary>
        /// 8位扩展gamma表
        /// </summary>
        public byte[] ExtendGamma8BitTable;
        /// <summary>
        /// 8位扩展绿色gamma表
        /// </summary>
        public byte[] ExtendGreenGamma8BitTable;
        /// <summary>
        /// 8位扩展蓝色gamma表
        /// </summary>
        public byte[] ExtendBlueGamma8BitTable;
        /// <summary>
        /// 修正gamma表类型 0.整体，1.红色，2.绿色，3.蓝色
        /// </summary>
        public GammaTableType GammaTableType;
        /// <summary>
        /// 增益
        /// </summary>
        public int GrayBit;
    }

    /// <summary>
    /// 发送器功能列表定义
    /// </summary>
    public enum SenderFunctionList
    {
        /// <summary>
        /// Each value is a position in the sender feature list, not a bit mask; reordering or
        /// renumbering changes which feature a stored index refers to.
        /// </summary>
        ABL = 0,
        ITMO = 1,
        EDE = 2,
        FreeRoute = 3,
        CorrectionSpeedUp = 4,
        CorrectionSpeedUpSecond = 5,
        /// <summary>
        /// 0xffff (65535) lies far outside the feature range 0..5, so it can never collide with a
        /// real feature index.
        /// </summary>
        UnKnow = 0xffff,
    }

    /// <summary>
    /// 扫描卡功能列表定义
    /// </summary>
    public enum ScannerFunctionList
    {
        /// <summary>
        /// 屏控模式, 扫描卡是否支持无发送卡模式 ，0: 不支持 1: 支持
        /// </summary>
        NoSenderCardMode = 0,
        /// <summary>
        /// 错误查找, 扫描卡是否支持错误查找功能 0: 不支持 1: 支持
        /// </summary>
        ErrorBitDetect = 1,
        /// <summary>
        /// VD1: 扫描卡是否双电源冗余备份 0: 不支持1: 支持
        /// </summary>
        DobulePowerBackUp = 2,
        /// <summary>
        /// VD2: 扫描卡是否双卡冗余备份 0: 不支持1: 支持
        /// </summary>
        DobuleCardBackUp = 3,
        /// <summary>
        /// VD3: 扫描卡是否支持连接监控卡 0: 不支持1: 支持
        /// </summary>
        LinkMonitorCard = 4,
        /// <summary>
        /// VD4: 扫描卡是否支持 HUB 75 功能0: 不支持 1:支持
        /// </summary>
        HubMonitor = 5,
        /// <summary>
        /// VD5: 扫描卡是否支持模组识别功能 0: 不支持1: 支持
        /// </summary>
        SmartModule = 6,
        /// <summary>
        /// VD6: 扫描卡是否支持模组信息的Flash 存储 0: 不支持1: 支持
        /// </summary>
        ModuleFlash = 7,
        /// <summary>
        /// VD7: 扫描卡是否支持大带载 0: 不支持1: 支持
        /// </summary>
        LargeLoad = 8,
        /// <summary>
        /// VD8: 扫描卡是否支持消隐效果 0: 不支持1: 支持
        /// </summary>
        ClearViewMode = 9,
        /// <summary>
        /// VD10: 扫描卡是否支持 16Bit 灰度位深 0: 不支持1: 支持
        /// </summary>
        Is18BitMode = 10,
        /// <summary>
        /// VD11: 扫描卡是否支持接收卡MAPPING功能 0: 不支持1: 支持
        /// </summary>
        MappingMode = 11,
        /// <summary>
        /// VD12: 扫描卡逐行修正调节显示功能 0:关闭 1:打开
        /// </summary>
        NewAdjustLine = 12,
        /// <summary>
        /// VD13: 扫描卡系数双备份功能 0:不支持 1:支持
        /// </summary>
        CorrectionCofeDobuleBackUp = 13,
        /// <summary>
        /// VD14: 扫描卡自身是否支持修正 0:不支持 1:支持
        /// </summary>
        AutoCorrection = 14,
        /// <summary>
        /// VD15: 扫描卡是否支持 IC 三灯修正模式 0: 不支持1:支持
        /// </summary>
        CorrectionMode = 15,
        /// <summary>
        /// VD16: 扫描卡是否支持18 位伽玛
        /// </summary>
        IsSupport18BitGamma = 16,
        /// <summary>
        /// VD17: 扫描卡是否支持关联单灯模式 0: 不支持1:支持
        /// </summary>
        SingleGamma = 17,
        /// <summary>
        /// VD18: 扫描卡配置参数双备份功能(无参数就是0,有2环ddr参数为全不备份,发送卡参数就ok) 0: 不支持1:支持
        /// </summary>
        ConfigParameterDobuleBackUp = 18,
        /// <summary>
        /// VD19: 扫描卡是否支持断电保存播放节目,用于PM机型断电续播 0: 不支持1:支持
        /// </summary>
        ProgramRead = 19,
        /// <summary>
        /// VD20: 扫描卡是否支持HDR显示模式
        /// </summary>
        HDRMode = 20,
        /// <summary>
        /// VD21: 扫描卡是否支持降低相位点延时
        /// </summary>
        LowDelay = 21,
        /// <summary>
        /// VD22: 扫描卡是否支持发送卡任意角度硬件旋转
        /// </summary>
        AnyAngleRotation = 22,
        /// <summary>
        /// VD23: 扫描卡是否支持分组90度旋转
        /// </summary>
        Rotation90 = 23,
        /// <summary>
        /// VD24: 扫描卡是否支持系数可以 1/1024 微调， 0:不支持 ，1: 支持
        /// </summary>
        FineGrayAdjust = 24,
        /// <summary>
        /// VD25: 扫描卡是否支持灰度亮优先调节模式， 0:不支持 ，1: 支持
        /// </summary>
        GrayFirstAdjustBright = 25,
        /// <summary>
        /// VD26: 扫描卡是否支持系数上传压缩减少发送时间
        /// </summary>
        UpLoadCorrectionCofeSpeedUp = 26,
        /// <summary>
        /// VD27: 扫描卡是否支持Matrix色彩管理功能
        /// </summary>
        MatrixColorMangement = 27,
        /// <summary>
        /// VD28: 扫描卡是否支持超XBit灰度处理 0: 不支持1:支持
        /// </summary>
        XBitMode = 28,
        /// <summary>
        /// VD29: 扫描卡是否支持确认帧机制(类似Lead IC的2方式分割行间) 0: 不支持1:支持
        /// </summary>
        HardwarePlayScreenAdjustLine = 29,
        /// <summary>
        /// VD31: 扫描卡是否支持参数固化 0: 不支持1:支持
        /// </summary>
        ScannerParameterSegmentSolidified = 30,
        /// <summary>
        /// VD33: 扫描卡PM节目是否支持省电播放 0: 不支持 1:支持
        /// </summary>
        ProgramIsSimplyVersion = 31,
        /// <summary>
        /// VD34: 扫描卡是否支持优化控制芯片
        /// </summary>
        FineGrayAdjustVer3 = 32,
        /// <summary>
        /// VD35: 扫描卡是否支持Matrix色彩管理功能2
        /// </summary>
        MatrixColorMangement2 = 33,
        /// <summary>
        /// VD36: 扫描卡是否支持跳出页面不回填
        /// </summary>
        FactoryBackUp = 34,
        /// <summary>
        /// VD37: 扫描卡是否支持亮暗线检测
        /// </summary>
        BrightDarkLineFix = 35,
        /// <summary>
        /// VD38: 扫描卡是否支持亮暗线检测系数上传压缩减少发送时间
        /// </summary>
        BrightDarkLineFixCoefUploadSpeedUp = 36,
        /// <summary>
        /// VD39: 扫描卡是否支持修正系数分段压缩
        /// </summary>
        CorrectionCoefCompress = 37,
        /// <summary>
        /// VD40: 扫描卡是否支持亮度暗线监控设置
        /// </summary>
        SetBrightDarkLineFixState = 38,
        /// <summary>
        /// VD41: 扫描卡是否支持亮度暗线监控故障信息读取功能
        /// </summary>
        ReadBrightDarkLineFixCoef = 39,
        /// <summary>
        /// VD42: 扫描卡是否支持R和G2或B和G1多图层修正
        /// </summary>
        MultiLayerCorrection = 40,
        /// <summary>
        /// VD43: 扫描卡是否支持BOE型号R和G2或B和G1多图层修正
        /// </summary>
        MultiLayerCorrection_SYVOTIX = 41,
        /// <summary>
        /// VD44:扫描卡是否支持动态修正
        /// </summary>
        DynamicCorrection = 42,
        /// <summary>
        /// VD45:扫描卡是否支持单通道过校正
        /// </summary>
        PAMLowLumCorrection = 43,
        /// <summary>
        /// VD46:扫描卡是否支持修正系数压缩三
        /// </summary>
        CorrectionCoefCompress3 = 44,
        /// <summary>
        /// VD47:扫描卡是否支持多图层高灰度
        /// </summary>
        MultimodeHighDepth = 45,
        /// <summary>
        /// VD48:扫描卡是否支持亮度暗线低灰修正1
        /// </summary>
        LowLumCorrection1 = 46,
        /// <summary>
        /// 是否支持NCP（代码定义， 用于特殊处理）
        /// </summary>
        IsSupportNcp = 47,
        /// <summary>
        /// Real scanner features run 0..47 without gaps; 0xffff stays outside that range, so new
        /// features should take 48 onward.
        /// </summary>
        UnKnow = 0xffff,
        // Functions the correction UI tests for (flash dot screen, automatic hot-correction light upload); no index for them in the tree (numbered apart).
        IsSupportFlashDotScr = 0x432F,
        AutoHotCorrectLightUploadIsSupport = 0x4330,
    }

    /// <summary>
    /// 扫描板读取串口类型枚举
    /// </summary>
    public enum ScreenGetPortEnum
    {
        /// <summary>
        /// 坐标不合法
        /// </summary>
        IndexOut = 1,
        /// <summary>
        /// 正常
        /// </summary>
        OK = 2,
        // The light-spot correction tool's (184) "no port found"; no code in the tree (0x4B00 block).
        Fail = 0x4B00
    }

    /// <summary>
    /// Γ修正窗口交互方式
    /// </summary>
    public enum FunctionInterface
    {
        /// <summary>
        /// 像素点修正
        /// </summary>
        UC_AdjustAreaCoef,
        /// <summary>
        /// 信息设置页面交互界面
        /// </summary>
        UC_UploadCoef
    }

    /// <summary>
    /// 确认帧串口发送类型
    /// </summary>
    public enum FastStrategyType
    {
        /// <summary>
        /// Unknown is the default (0), so an unselected strategy is distinguishable from Sync or
        /// Async.
        /// </summary>
        UnKnown,
        Sync,
        Async
    }

    /// <summary>
    /// 优化快速修正系数上传类型
    /// </summary>
    public enum FastSingleCoefUploadStrategyType
    {
        UnKnown,
        Sync,
        Async
    }

    /// <summary>
    /// 优化灯板稳定修正系数上传类型
    /// </summary>
    public enum StableSingleCoefUploadStrategyType
    {
        /// <summary>
        /// As with the other strategy enums, Unknown is the zero value that marks no strategy
        /// chosen; Common and SpeedUp are the real choices.
        /// </summary>
        UnKnown,
        Common,
        SpeedUp
    }

    /// <summary>
    /// 优化单彩灯板稳定修正系数分段压缩类型
    /// </summary>
    public enum StableStrategyType
    {
        UnKnown,
        Common,
        SpeedUp
    }

    /// <summary>
    /// 优化修正系数分段压缩类型
    /// </summary>
    public enum SingleCoefCompressStrategyType
    {
        UnKnown,
        Common,
        SpeedUp
    }

    /// <summary>
    /// 查找错误枚举列表信息
    /// 动态库中添加了相关的备注信息
    /// </summary>
    public enum ReadCoefsError
    {
        //成功
        SUCCEED,
        //未知系数库错误
        DB_UNKNOWN,
        //未选择数据库文件
        DB_FILENOTSELECT,
        //选择的数据库文件不存在
        DB_FILENOTEXIST,
        //选择的数据库文件无法打开或者已经打开, 请检查文件格式是否正确
        DB_CANNOTOPEN,
        //未选择系数箱体ID
        DB_NOTSELECTCABINETID,
        //未选择修正区域
        NOSELECTRECT,
        //数据库连接密码错误
        DB_INVALID_PASSWORD,
        //数据库中找不到指定的项
        DB_NOFOUND_SPECIFIEDDATA,
        //数据库中数据丢失
        DB_DATALACK,
        //数据库修正数据重叠
        DB_OVERFLOW,
        //数据库文件路径错误
        DB_INVALID_PARAS,
        //数据库连接错误
        DB_NOCONNECTION,
        //远程数据库忙碌，数据库请求被占据
        DB_OCCUPY,
        //其他错误
        DB_OTHERS,
        //数据库中已经存在系数,并且类型为全覆盖请求
        DB_EXISTED_FULLFILL,
        //数据库中已经存在系数,并且类型为系数段填充请求
        DB_EXISTED_PARTFILL,
        //数据没有填满，提示
        DB_NOMAJORRECORD,
        //硬件查找系数错误
        HW_READCOEFSERROR
    }

    /// <summary>
    /// 数据查找数据源
    /// </summary>
    public enum DataSourcesType
    {
        /// <summary>
        /// Database is 0 and therefore the default when no source is set.
        /// </summary>
        Database, File
    }

    /// <summary>
    /// 文件类型
    /// </summary>
    public enum DataFileType
    {
        Unknown,
        CorrectionDb,
        BrightDarkLineDoc,
        BrightDarkLineFixFile,
        MultiLayerCorrectionDb
    }

    /// <summary>
    /// 文件操作结果
    /// </summary>
    public enum FileOperateResult
    {
        /// <summary>
        /// Success is the only non-negative value; every failure is negative, so a caller may test
        /// result &lt; 0 for any error.
        /// </summary>
        Success = 0,
        FileIsNotExist = -1,
        OutOfResolutionRange = -2,
        OutOfDataLength = -3,
        DataLengthError = -4,
        DecryptError = -5,
        EncryptError = -6,
        /// <summary>
        /// New failure codes should continue downward from -8 to keep the sign rule.
        /// </summary>
        RaiseAnException = -7
    }

    /// <summary>
    /// 单个修正区域Matrix参数请求类型
    /// </summary>
    public enum ReceiveType
    {
        UnKnown,
        Prepare,
        Complete
    }

    public enum SelectAdjustCoefType
    {
        Unknow,
        MultiCoefType
    }

    public enum EffectSwitchType
    {
        /// <summary>
        /// Values are powers of two (1, 2, 4, 8, 16, 32), so several effects can be combined with
        /// bitwise OR; for example ColorManager | ABL = 18. A new member needs the next free power,
        /// 64, to stay combinable.
        /// </summary>
        Unknown = 0,
        ExquisiteGray = 1,
        ColorManager = 2,
        MagicGray = 4,
        _22BitPlus = 8,
        ABL = 16,
        /// <summary>
        /// The enum has no [Flags] attribute, so ToString on a combined value such as 18 prints the
        /// number rather than the member names.
        /// </summary>
        EightBit = 32  //俗称8-bit-F65Mode
    }

    /// <summary>
    /// 多图层单层选择
    /// </summary>
    public enum SelectLayer
    {
        /// <summary>
        /// Description holds the one-based layer number shown to the user, while the enum values
        /// themselves start at 0.
        /// </summary>
        [Description("1")]
        _1Layer,
        [Description("2")]
        _2Layer,
        [Description("3")]
        _3Layer,
        [Description("4")]
        _4Layer
    }

    /// <summary>
    /// 多图层修正文件头数据结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MultiLayerAreaCoefFileHeader
    {
        /// <summary>
        /// 8种GrayScale
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public uint[] GrayScaleList;
        /// <summary>
        /// 8种GrayInterval
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] GrayIntervalList;
        /// <summary>
        /// 像素区域
        /// </summary>
        public PixelArea2 PixelArea;

    }

    /// <summary>
    /// 修正数据上传见面上传类型
    /// </summary>
    public enum UploadMode
    {
        DVI,
        SerialPort
    }

    /// <summary>
    /// 系数查找结果
    /// </summary>
    public enum UploadCoefResType
    {
        Succeed, //系数上传成功
        Fail //系数上传失败
    }

    public enum FlashType
    {
        /// <summary>
        /// The explicit numbers fix the values if they are written to or read from a device or
        /// file.
        /// </summary>
        SPIFlash=0,//SPI Flash
        IIcFlash=1,//IIc Flash
    }
}
