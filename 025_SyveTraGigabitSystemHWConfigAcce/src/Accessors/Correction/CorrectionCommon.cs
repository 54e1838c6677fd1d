using System.Runtime.InteropServices;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    #region 数据库变化类型
    /// <summary>
    /// 数据库变化类型
    /// </summary>
    public enum DataBaseType
    {

        /// <summary>
        /// Explicit values so the type can be matched to a stored byte.
        /// </summary>
        Screen = 0x00,

        Cabinet = 0x01,
    }
    #endregion

    #region 客服类型
    /// <summary>
    /// 客服类型
    /// </summary>
    public enum CustomType
    {
        /// <summary>
        ///未选择客户类型 
        /// </summary>
        NotCustom = 0x00,

        /// <summary>
        /// Selects the customer-specific variant, e.g.
        /// ScannerFunctionList.MultiLayerCorrection_SYVOTIX.
        /// </summary>
        SYVOTIX = 0x01,
    }
    #endregion

    #region 效果开关
    /// <summary>
    /// 效果开关
    /// </summary>
    public enum EffectSwitchType
    {
        /// <summary>
        /// Bit-flag enum: each switch has its own bit, so ExquisiteGray | MagicGray is 0x05.
        /// Unknown (0) means no switch is set.
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        ///精细灰阶调节效果开关 
        /// </summary>
        ExquisiteGray = 0x01,

        /// <summary>
        ///色彩管理调节效果 
        /// </summary>
        ColorManager = 0x02,

        /// <summary>
        ///灰度优调 
        /// </summary>
        MagicGray = 0x04,

        /// <summary>
        /// The leading underscore is needed because an identifier cannot start with a digit.
        /// </summary>
        _22BitPlus = 0x08,

        /// <summary>
        /// Written 0x010 in hex, which is 16, the next free bit after 0x08.
        /// </summary>
        ABL = 0x010,
    }
    #endregion

    #region 数据文件类型
    /// <summary>
    /// 数据文件类型
    /// </summary>
    public enum DataFileType
    {
        /// <summary>
        ///未知的
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        ///校正db
        /// </summary>
        CorrectionDb = 0x01,

        /// <summary>
        ///暗亮线 
        /// </summary>
        BrightDarkLineDoc = 0x02,

        /// <summary>
        ///暗亮线文件 
        /// </summary>
        BrightDarkLineFixFile = 0x03,

        /// <summary>
        ///重叠显示 
        /// </summary>
        MultiLayerCorrectionDb = 0x04
    }
    #endregion

    #region 系数类型
    /// <summary>
    /// 系数类型
    /// </summary>
    public enum CoefType2
    {
        /// <summary>
        /// Explicit values 0-6 so they can be stored or sent as numbers; they do not line up with
        /// DataFileType.
        /// </summary>
        UnKnown = 0,

        CommonCorrection = 1,

        LowLumCorrection = 2,

        BlueWhiteCorrection = 3,

        BrightDarkLineFix = 4,

        MultiLayerBrightCorrection = 5,

        BrightDarkLineDoc = 6,
    }
    #endregion

    #region 校正参数处理方式类型
    /// <summary>
    /// 校正参数处理方式类型
    /// </summary>
    public enum CoefProcessingType
    {
        /// <summary>
        ///杀屏
        /// </summary>
        KillScreen = 0,
        /// <summary>
        ///上传完成
        /// </summary>
        Uploading = 1,
        /// <summary>
        ///恢复正常显示
        /// </summary>
        ShowNormalScreen = 2,
    }
    #endregion

    #region 系数存放区域
    /// <summary>
    /// 色域文件存放区域
    /// </summary>
    public enum CoefStoreAreaType
    {
        /// <summary>
        /// 出厂区
        /// </summary>
        factoryArea = 0,

        /// <summary>
        ///应用区
        /// </summary>
        applicationArea = 1
    }
    #endregion

    #region 校正参数操作
    /// <summary>
    /// 校正参数操作返回结果
    /// </summary>
    public enum CoefOperationResult
    {
        /// <summary>
        ///成功
        /// </summary>
        Succeed,
        /// <summary>
        ///未知的类型
        /// </summary>
        Unknown,
        /// <summary>
        ///参数错误
        /// </summary>
        NoScreenInfo,
        /// <summary>
        ///系数大小超出范围
        /// </summary>
        SizeError,
        /// <summary>
        ///发送数据失败
        /// </summary>
        CommunicationError,
        /// <summary>
        ///打开数据库失败
        /// </summary>
        DataBaseError,
        /// <summary>
        ///采集数据超时
        /// </summary>
        Timeout,
        /// <summary>
        /// Implicit value 7, the last member.
        /// </summary>
        FileError
    }
    #endregion

    #region 文件操作结果
    /// <summary>
    /// 文件操作结果
    /// </summary>
    public enum FileOperateResult
    {
        /// <summary>
        /// Zero is success and every failure is negative, so callers can test result &lt; 0.
        /// </summary>
        Success = 0,
        FileIsNotExist = -1,
        OutOfResolutionRange = -2,
        OutOfDataLength = -3,
        DataLengthError = -4,
        DecryptError = -5,
        EncryptError = -6,
        RaiseAnException = -7,
    }
    #endregion

    #region 功能接口
    /// <summary>
    /// Values identify which function an operation belongs to.
    /// </summary>
    public enum FunctionInterface
    {
        UC_AdjustAreaCoef = 0,
        UC_UploadCoef = 1,
    }
    #endregion

    #region 接收类型
    /// <summary>
    /// Prepare and Complete mark the two stages of a receive; UnKnown is 0 and is the default.
    /// </summary>
    public enum ReceiveType
    {
        UnKnown = 0,
        Prepare = 1,
        Complete = 2,
    }
    #endregion

    #region Gamma
    /// <summary>
    /// Gamma表类型
    /// </summary>
    public enum GammaTableType
    {
        /// <summary>
        /// Selects which table a GammaAdjustInfo applies to: the shared table, or one colour
        /// channel's.
        /// </summary>
        GammaTable = 0,
        RedGammaTable = 1,
        GreenGammaTable = 2,
        BlueGammaTable = 3,
    }

    /// <summary>
    /// Gamma调节参数
    /// </summary>
    public struct GammaAdjustInfo
    {
        /// <summary>
        /// Struct with array fields: copying it copies the array references, not the array
        /// contents.
        /// </summary>
        public int ModelId;
        public HDEnableMode HDMode;
        public byte GammaValue;
        public byte RealGammaValue;
        /// <summary>
        /// Named tables cover 8, 10 and 12-bit depths, split by colour; which ones are filled
        /// depends on GrayBit and GammaTableType.
        /// </summary>
        public byte[] Gamma8BitTable;
        public byte[] GreenGamma8BitTable;
        public byte[] BlueGamma8BitTable;
        public byte[] Gamma10BitTable;
        public byte[] GreenGamma10BitTable;
        public byte[] BlueGamma10BitTable;
        public byte[] Gamma12BitTable;
        public byte[] GreenGamma12BitTable;
        public byte[] BlueGamma12BitTable;
        public byte[] ExtendGamma8BitTable;
        public byte[] ExtendGreenGamma8BitTable;
        public byte[] ExtendBlueGamma8BitTable;
        public GammaTableType GammaTableType;
        public int GrayBit;
    }
    #endregion

    #region 扫描板功能列表
    /// <summary>
    /// 扫描板功能列表
    /// </summary>
    public enum ScannerFunctionList
    {
        /// <summary>
        /// Each value is an index into the scanner function list; UnKnow sits at 65535, outside the
        /// range of real indices.
        /// </summary>
        NoSenderCardMode = 0,
        ErrorBitDetect = 1,
        DobulePowerBackUp = 2,
        DobuleCardBackUp = 3,
        LinkMonitorCard = 4,
        HubMonitor = 5,
        SmartModule = 6,
        ModuleFlash = 7,
        LargeLoad = 8,
        ClearViewMode = 9,
        Is18BitMode = 10,
        MappingMode = 11,
        NewAdjustLine = 12,
        CorrectionCofeDobuleBackUp = 13,
        AutoCorrection = 14,
        CorrectionMode = 15,
        IsSupport18BitGamma = 16,
        SingleGamma = 17,
        ConfigParameterDobuleBackUp = 18,
        ProgramRead = 19,
        HDRMode = 20,
        LowDelay = 21,
        AnyAngleRotation = 22,
        Rotation90 = 23,
        FineGrayAdjust = 24,
        GrayFirstAdjustBright = 25,
        UpLoadCorrectionCofeSpeedUp = 26,
        MatrixColorMangement = 27,
        XBitMode = 28,
        HardwarePlayScreenAdjustLine = 29,
        ScannerParameterSegmentSolidified = 30,
        ProgramIsSimplyVersion = 31,
        FineGrayAdjustVer3 = 32,
        MatrixColorMangement2 = 33,
        FactoryBackUp = 34,
        BrightDarkLineFix = 35,
        BrightDarkLineFixCoefUploadSpeedUp = 36,
        CorrectionCoefCompress = 37,
        SetBrightDarkLineFixState = 38,
        ReadBrightDarkLineFixCoef = 39,
        MultiLayerCorrection = 40,
        MultiLayerCorrection_SYVOTIX = 41,
        /// <summary>
        /// Marks an unrecognised function, well past the last real index of 41.
        /// </summary>
        UnKnow = 65535,
    }
    #endregion

    #region 调节系数需要的数据
    #region 读校正系数文件状态列表
    public enum ReadCoefsError
    {
        /// <summary>
        /// Explicit codes 0-18 so they can be carried across the correction library boundary as
        /// numbers.
        /// </summary>
        SUCCEED = 0,             //读取校正系统成功
        DB_UNKNOWN = 1,          //选择的数据库类型未知
        DB_FILENOTSELECT = 2,    //没有选择数据库文件
        DB_FILENOTEXIST = 3,     //数据库不存在
        DB_CANNOTOPEN = 4,       //打开数据库文件失败
        DB_NOTSELECTCABINETID = 5,//没有选择中箱体的Id
        NOSELECTRECT = 6,        //打开数据库文件失败
        DB_INVALID_PASSWORD = 7, //数据库密码不正确
        DB_NOFOUND_SPECIFIEDDATA = 8,//数据库中没有找到指定的内容
        DB_DATALACK = 9,         //数据不全
        DB_OVERFLOW = 10,        //数据溢出
        DB_INVALID_PARAS = 11,   //文件打开的参数不对
        DB_NOCONNECTION = 12,    //当前客户端没有打开连接
        DB_OCCUPY = 13,          //文件被占用
        DB_OTHERS = 14,          //其他错误
        /// <summary>
        /// Codes 15 and 16 tell a full match from a partial match of the data against the board
        /// layout.
        /// </summary>
        DB_EXISTED_FULLFILL = 15,//数据存在并能匹配分割板信息
        DB_EXISTED_PARTFILL = 16,//数据存在，但不能完全匹配
        DB_NOMAJORRECORD = 17, //没有主记录
        HW_READCOEFSERROR = 18, //硬件数据出错
    }
    #endregion
    #endregion

    #region 加速修正系数 老版，新版已弃用 保存的LS9330表格信息
    /// <summary>
    /// 按区域采集修正系数状态列表
    /// </summary>
    public enum AreaSelectType
    {
        /// <summary>
        /// 全屏采集
        /// </summary>
        FullScreen = 0,
        /// <summary>
        /// 选择区域采集
        /// </summary>
        PixelArea = 1,
        /// <summary>
        /// 按发送卡行列计算坐标范围
        /// </summary>
        Topology = 2,
        /// <summary>
        /// 按扫描板像素范围计算坐标范围
        /// </summary>
        ScannerPixel = 3
    }

    /// <summary>
    /// 校正系数操作结果类型
    /// </summary>
    public enum CF_SelectType
    {
        /// <summary>
        ///相同的，直接使用
        /// </summary>
        Yes = 0,
        /// <summary>
        ///不相同，需处理
        /// </summary>
        No = 1,
    }

    /// <summary>
    /// Sequential layout, Pack 4, so the header can be marshalled to or from a binary area
    /// coefficient file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AreaCoefFileHeader
    {
        /// <summary>
        /// 区域
        /// </summary>
        public PixelArea2 PixelArea;
    }
    #endregion

    #region 上传系数类型
    /// <summary>
    /// 上传系数类型
    /// </summary>
    public enum UploadMode
    {
        /// <summary>
        ///DVI调节方式
        /// </summary>
        DVI,
        /// <summary>
        ///串口调节方式
        /// </summary>
        SerialPort,
        // The fast (net port) upload goes through DVI
        NetPort = DVI,
    }

    /// <summary>
    /// 上传系数结果类型
    /// </summary>
    public enum UploadCoefResType
    {
        /// <summary>
        ///成功
        /// </summary>
        Succeed = 0,
        /// <summary>
        ///失败
        /// </summary>
        Fail,
    }

    /// <summary>
    /// Starts at 1, so default(ScreenGetPortEnum) is 0 and matches neither member.
    /// </summary>
    public enum ScreenGetPortEnum
    {
        /// <summary>
        ///索引越界 
        /// </summary>
        IndexOut = 1,

        /// <summary>
        ///OK 
        /// </summary>
        OK = 2
    }
    #endregion

    /// <summary>
    /// Each strategy enum has UnKnown at 0, so an unset field reads as UnKnown.
    /// </summary>
    public enum FastStrategyType
    {
        UnKnown,
        Sync,
        Async,
    }

    public enum StableStrategyType
    {
        UnKnown,
        Common,
        SpeedUp,
    }

    public enum SingleCoefCompressStrategyType
    {
        UnKnown,
        Common, //单组系数 普通压缩方式
        SpeedUp //单组系数 加速压缩方式
    }

    public enum FastSingleCoefUploadStrategyType
    {
        UnKnown,
        Sync,
        Async,
        // Names the DVI upload uses: asynchronous devices take DVI plus LSB, the others plain DVI
        DVIPlusLsb = Async,
        Dvi = Sync,
    }

    public enum StableSingleCoefUploadStrategyType
    {
        UnKnown,
        Common,
        SpeedUp,
        // Names of the speed-up strategy the upload implementations use
        Common2 = SpeedUp,
        BrightDarkLineFix_SpeedUp = SpeedUp,
    }
}
