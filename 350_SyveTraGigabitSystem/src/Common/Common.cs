using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 增益结构定义
    /// </summary>
    public struct GainInfo
    {
        /// <summary>
        /// 红色增益
        /// </summary>
        public UInt16 RedGain;

        /// <summary>
        /// 绿色增益
        /// </summary>
        public UInt16 GreenGain;

        /// <summary>
        /// 蓝色增益
        /// </summary>
        public UInt16 BlueGain;

        /// <summary>
        /// Like the other three gains, this is an unsigned 16-bit value in the range 0 to 65535,
        /// and a default struct holds 0. ICurrentGainChip carries the same four gains as int, so a
        /// value taken from there must fit this range.
        /// </summary>
        public UInt16 VRedGain;
    }

    /// <summary>
    ///  公告标志
    /// </summary>
    public enum CommonInfoCompeleteResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        OK,
        Succeed = OK,
        /// <summary>
        /// 本地服务端版本过低
        /// </summary>
        VerNotComparable,
        /// <summary>
        /// 没有网络没有连接到服务器
        /// </summary>
        CommunicationFault,

        /// <summary>
        /// 数据错误
        /// </summary>
        DataError,

        /// <summary>
        /// 解析错误
        /// </summary>
        ParseError,

        /// <summary>
        /// 文件错误
        /// </summary>
        FileError,

        /// <summary>
        /// 不支持的设备
        /// </summary>
        NotSupportDevice,

        /// <summary>
        /// 没有服务端实例
        /// </summary>
        NoServerObject,

        /// <summary>
        /// LZMA不正确
        /// </summary>
        LZMAError,
        // Names the common-info accessors (125) use: the same outcome under their name where it matches;
        // the read and save outcomes no code was found for are numbered apart from the values above.
        ReadOK = OK,
        Success = OK,
        CommunicationFail = CommunicationFault,
        NETWORK_ERROR = CommunicationFault,
        DATA_ERROR = DataError,
        IllegalData = DataError,
        FileVerifyFailed = DataError,
        ParseFileFaild = ParseError,
        ParseFileInfoFaild = ParseError,
        FILE_ERROR = FileError,
        NONSUPPORT_DEVICE = NotSupportDevice,
        NO_SERVER_OBJECT = NoServerObject,
        READFAILED = 100,
        READNOFINDSPACE = 101,
        READMATERR = 102,
        UNKNOWERR = 103,
        FAIL = 104,
        NotExistCommoninfo = 105,
        NoFiles = 106,
        PROTOCOL_ERROR = 107,
        // Names the hardware-config accessors (025) use: the same outcome where it matches; the write failure, which has no code, is numbered apart
        Complete = OK,
        CompeleteSuccessfully = OK,
        SUCCESS = OK,
        HWReceiveFailure = CommunicationFault,
        NoResponseData = CommunicationFault,
        Timeout = CommunicationFault,
        QueryHWFailed = READFAILED,
        HWDataParseFailure = ParseError,
        ScreenDataParseFailure = ParseError,
        LackOfData = DataError,
        DataTypeOfHWSaveIsError = DataError,
        FileFlagErr = FileError,
        FileFormatError = FileError,
        Exception = UNKNOWERR,
        Failed = FAIL,
        LoadFiailed = FAIL,
        WriteHWFailed = 108,
        WRITE_FAILED = WriteHWFailed,
    }

    /// <summary>
    /// Gamma计算亮度的方式
    /// </summary>
    public enum AutoBrightCalcType
    {
        /// <summary>
        /// 平均亮度
        /// </summary>
        AllAverage = 0,

        /// <summary>
        /// 屏幕中间的亮度
        /// </summary>
        NoMaxMinAver = 1,
        // Name the light-sensor accessor (025) uses
        RemoveMaxAndMin = NoMaxMinAver,
        // Name the monitor light-sensor reader (405) uses for the mean without the highest and lowest value
        JUNZHI = NoMaxMinAver,
        // Calculation types the monitor light-sensor service (398) sets (constant, maximum); no code in the tree (0x3E00 block).
        Constant = 0x3E41,
        Max = 0x3E42,
    }

    /// <summary>
    /// 自动设置步骤
    /// </summary>
    public enum AutoSetStepType
    {
        /// <summary>
        /// 模组长宽设定
        /// </summary>
        Module = 0,
        // Steps the MBI5756 smart setting (103) runs through; no codes for them were found, so they are numbered apart (0x1E00 block); its end step is the finish.
        AUTOSET_STEP_Start = 0x1E00,
        AUTOSET_STEP_CUR_SCAN_TYPE = 0x1E01,
        AUTOSET_STEP_IC_JUDGE = 0x1E02,
        AUTOSET_STEP_LV_DEFAULT_FILE = 0x1E03,
        AUTOSET_STEP_GCLK_RATE = 0x1E04,
        AUTOSET_STEP_UNIT_SHIFT_BLANK = 0x1E05,
        AUTOSET_STEP_REF_NUM_VS = 0x1E06,
        AUTOSET_STEP_End = New_Complete,

        /// <summary>
        /// OE大小设置
        /// </summary>
        OE = 1,

        /// <summary>
        /// 设置模组数据换脚组
        /// </summary>
        ModuleDataGroup = 2,

        /// <summary>
        /// 设置此模组数据组内顺序
        /// </summary>
        DataGroupSequence = 3,

        /// <summary>
        /// 设置模组RGB颜色映射
        /// </summary>
        RGBMapping = 4,

        /// <summary>
        /// 扫描类型
        /// </summary>
        ScanType = 5,

        /// <summary>
        /// 扫描线阵列
        /// </summary>
        ScanLineArray = 6,

        /// <summary>
        /// 扫描线阵列 新编码
        /// </summary>
        ScanLineArray_NoCode = 7,

        /// <summary>
        /// 不使用隔行扫描
        /// </summary>
        UnusedScan = 8,

        /// <summary>
        /// 设置第一行
        /// </summary>
        FirstScanLine = 9,

        /// <summary>
        /// 点点分布
        /// </summary>
        PointDistribute = 10,

        /// <summary>
        /// OE大小设置(新)
        /// </summary>
        New_OE = 11,

        /// <summary>
        /// 模组通道项选择(新)
        /// </summary>
        New_ChannelChoice = 12,

        /// <summary>
        /// 设置模组RGB颜色映射(新)
        /// </summary>
        New_RGBMapping = 13,

        /// <summary>
        /// 设置模组数据换脚组(新)
        /// </summary>
        New_DataGroup = 14,

        /// <summary>
        /// 下发异型屏规避组选择(新)
        /// </summary>
        New_IrregularDataGroup = 15,

        /// <summary>
        /// 扫描类型(新)
        /// </summary>
        New_ScanType = 16,

        /// <summary>
        /// 点点分布(新)
        /// </summary>
        New_PointDistribute = 17,

        /// <summary>
        /// 完成
        /// </summary>
        New_Complete = 18,

        /// <summary>
        /// 无，开始都
        /// </summary>
        None = 19,
        // Steps of the DP3368 chip part (121): colour order, scan, point distribution and end are the new-chip steps; base info,
        // pixel code info, point extension and row control by data group have no code in the tree (numbered apart, 0x1F00 block).
        Step_ColorOrder = New_RGBMapping,
        Step_Scan = New_ScanType,
        Step_PointDistribute = New_PointDistribute,
        Step_AutoEnd = New_Complete,
        Step_BaseInfo = 0x1F00,
        Step_PixelCodeInfo = 0x1F01,
        Step_PointEx = 0x1F02,
        Step_RowCtrlByDataGroup = 0x1F03,
        // Steps of the HX8864 chip part (130): it starts at the global properties and ends at End; decoding and the parameter
        // completion step have no code in the tree (numbered apart).
        GloblePro = None,
        End = New_Complete,
        Decode = 0x1F04,
        ResumePro = 0x1F05,
        // Steps the ICN2065 chip part (210) walks through (RGB channels, data group, scan type, end of scan type, point
        // distribution, end of point distribution, refresh parameters; bright/refresh calculation after the last): second
        // names where a step matches; the refresh steps have no code in the tree (0x2100 block).
        Step_SetRGBChannels = New_RGBMapping,
        Step_SetDataGroup = New_DataGroup,
        Step_SetScanType = New_ScanType,
        Step_EndScanType = Content_EndScanType,
        Step_SetPointDistribute = New_PointDistribute,
        Step_EndPointDistribute = Content_EndPointDistribute,
        Step_SetRefreshParam = 0x2100,
        Step_CalculateBrightFresh = 0x2101,
        // Steps of the CFD555B chip part (134): data group, scan type, RGB, point distribution and completion are the new-chip
        // steps and its decode step is the HX8864 one; the chip-type and repeat-times steps have no code in the tree (numbered apart).
        SET_DATA_GROUP = New_DataGroup,
        SET_SCAN_TYPE = New_ScanType,
        SET_RGB = New_RGBMapping,
        POINT_DISTRIBUTE = New_PointDistribute,
        COMPLETE = New_Complete,
        SET_DECODE_TYPE = Decode,
        SET_CHIP_TYPE = 0x1F06,
        SET_REPEAT_TIMES = 0x1F07,
        // Steps of the SM16017DS chip part (136): its decode step is the HX8864 one, its drive-type step the screen-drive step,
        // the others the new-chip steps.
        STEP_SET_DECODE = Decode,
        STEP_SET_DATAGROUP = New_DataGroup,
        STEP_SET_DRIVERTYPE = STEP_SCREEN_DRIVER_TYPE,
        STEP_SET_IRREGULAR = New_IrregularDataGroup,
        STEP_SET_SCAN = New_ScanType,
        STEP_SET_POINTDISTRIBUTE = New_PointDistribute,
        STEP_SET_END = New_Complete,
        // Wizard steps of the chip tool chain (387): the file step, six point-distribution steps and the index it returns to;
        // no codes for them were found, so they are numbered apart (0x3870 block).
        AutoSteptIndex = 0x3870,
        FILE1 = 0x3871,
        POINT_DISTRIBUTE1 = 0x3872,
        POINT_DISTRIBUTE2 = 0x3873,
        POINT_DISTRIBUTE3 = 0x3874,
        POINT_DISTRIBUTE4 = 0x3875,
        POINT_DISTRIBUTE5 = 0x3876,
        POINT_DISTRIBUTE6 = 0x3877,
        // Wizard steps the SM16259 chip part (033) steps through; no codes for them were found, so they follow the others.
        SetScanConfig = 20,
        SelectTemplate = 21,
        SetModuleConnectMode = 22,
        SetDataGroupConfig = 23,
        SetRGBConfig = 24,
        SetScanMode = 25,
        SetModuleNumbers = 26,
        SetScreenArea = 27,
        // Wizard steps the ICND2100 chip part (266) steps through; no codes for them were found, so they follow the others.
        DetectScanType = 28,
        DataGroupShowType = 29,
        IrregularDataGroupShowType = 30,
        IrregularSerialRGBShowType = 31,
        PixelDecodeShowType = 32,
        GrayMethodShowType = 33,
        OtherOptionShowType = 34,
        DataGroupGammaArithmetic = 35,

        // Step names the SCL8080 chip part (081) uses: second names for the new-chip steps where
        // one matches; the others have no code in the tree, so they are numbered apart.
        ScanType_Set = New_ScanType,
        RGB_Set = New_RGBMapping,
        DataGroup_Set = New_DataGroup,
        IrregularDataGroup_Set = New_IrregularDataGroup,
        Finish = New_Complete,
        Create_Param = 0x100,
        Layout_Modify = 0x101,
        Gray_Set = 0x102,

        // Step names the MBI5850 chip part (123) uses: second names for the new-chip steps where one matches; the
        // others have no code in the tree, so they are numbered apart.
        ScanTypeStep = New_ScanType,
        DataGroupPointSetDataGroupStep = New_DataGroup,
        DataGroupPointSetIrregularDataGroupStep = New_IrregularDataGroup,
        DataGroupPointSetRgbStep = New_RGBMapping,
        NullStep = None,
        DataGroupPointSetScanTypeStep = 0x103,
        DataGroupPointSetRGBLineStep = 0x104,
        ScanTypePointSetRgbStep = 0x105,
        // Wizard steps the SCL8081 chip part (280) steps through; no codes for them were found, so they follow the others.
        eATSleeping = 36,
        eATUnlockDataCorrectionPara = 37,
        eATWireData = 38,
        eATIniting_PixelCorrection = 39,
        eATInitingPCSR = 40,
        eATInitingPCSG = 41,
        eATInitingPCSB = 42,
        eATInitingPCSVR = 43,
        // Steps the CFD8385 chip part (324) walks through (BLANK, SCREEN_DRIVE_TYPE, SMART_SET_MODE, ADDR_MODE,
        // GLOBAL_CONTROL_WORD, SCAN_PRINCIPLE, SCAN_TYPE, then INPUT_IC_TYPE): second names where a step matches;
        // the others have no code in the tree, so they are numbered apart (0x1700 block).
        BLANK = None,
        SCREEN_DRIVE_TYPE = STEP_SCREEN_DRIVER_TYPE,
        SCAN_TYPE = New_ScanType,
        INPUT_IC_TYPE = 0x1700,
        SMART_SET_MODE = 0x1701,
        ADDR_MODE = 0x1702,
        GLOBAL_CONTROL_WORD = 0x1703,
        SCAN_PRINCIPLE = 0x1704,
        // Steps the CFD455C chip part (064) walks through: second names for the new-chip steps; start, repeat entry and the register step have no code in the tree (numbered apart).
        AUTO_SET_RGB = New_RGBMapping,
        AUTO_SET_SCAN_TYPE = New_ScanType,
        AUTO_SET_DATAGROUP = New_DataGroup,
        AUTO_SET_POINT_DISTRIBUTION = New_PointDistribute,
        AUTO_SET_END = New_Complete,
        AUTO_SET_START = 0x1500,
        AUTO_SET_ENTER_REPEAT = 0x1501,
        AutoSetStepRegister = 0x1502,
        // Steps of the TBS5266B chip part (282) wizard (Begin, Basic, Bright, DataGroup, RGB, Mode in that order); no codes for them
        // were found in the tree, so they are numbered apart.
        Begin = 0x1600,
        Basic = 0x1601,
        Bright = 0x1602,
        DataGroup = 0x1603,
        RGB = 0x1604,
        Mode = 0x1605,
        // Step names the DP3246 common-project chip part (054) uses: second names for the new-chip steps.
        BEGIN = None,
        END = New_Complete,
        AUTOSTEP_SCAN_TYPE = New_ScanType,
        AUTOSTEP_POINT_DISTRIBUTE = New_PointDistribute,
        AUTOSTEP_OE_TABLE = New_OE,
        AUTOSTEP_RGB = New_RGBMapping,
        AUTOSTEP_DATA_GROUP = New_DataGroup,
        AUTOSTEP_IRREGULAR_DATA_GROUP = New_IrregularDataGroup,
        // Step names the FM6047 chip part (143) uses: second names for the new-chip steps; its two end-of-step
        // pages have no code in the tree, so they are numbered apart.
        FillScannerProperty_Start = None,
        FillScannerProperty_End = New_Complete,
        Content_DataGroup = New_DataGroup,
        Content_RGB = New_RGBMapping,
        Content_ScanType = New_ScanType,
        Content_PointDistribute = New_PointDistribute,
        Content_EndScanType = 0x1200,
        Content_EndPointDistribute = 0x1201,
        // Steps the CNS7153 chip part (043) names (its RGB step is the one above); the numbers in its comments follow another step list, so they are numbered apart.
        MinOE = 0x1300,
        OptionalFun = 0x1301,
        IrregularDataGroup = 0x1302,
        TableFormatType = 0x1304,
        // Steps the NT27052 chip part (127) walks through (START, SCAN_TYPE, POINT_DISTRIBUTE, DATA_GROUP, ROW_DATA,
        // TOTAL_SCANNER_PARAM, OPERATING_MODE, END; a switch takes them as case labels): second names for the new-chip
        // steps where one matches; the other three have no code in the tree, so they are numbered apart.
        STEP_START = None,
        STEP_SCAN_TYPE = New_ScanType,
        STEP_POINT_DISTRIBUTE = New_PointDistribute,
        STEP_DATA_GROUP = New_DataGroup,
        STEP_END = New_Complete,
        STEP_ROW_DATA = 0x1B00,
        STEP_TOTAL_SCANNER_PARAM = 0x1B01,
        STEP_OPERATING_MODE = 0x1B02,
        // Steps the AXS6018 chip part (096) walks through (cable check or parameter entry, package type, decode type, scan
        // number, scan mode, data group, RGB): second names for the new-chip steps where one matches; the others have no
        // code in the tree, so they are numbered apart.
        STEP_SET_SCAN_NUMBER = New_ScanType,
        STEP_SET_DATA_GROUP = New_DataGroup,
        STEP_SET_RGB = New_RGBMapping,
        STEP_CHECK_NETCABLE = 0x2C00,
        STEP_INIT_ENTER_PARAM = 0x2C01,
        STEP_INIT_PACKAGETYPE = 0x2C02,
        STEP_SET_DECODETYPE = 0x2C03,
        STEP_SET_SCAN_MODE = 0x2C04,
        // Steps the LS chip hub (128) walks through (NONE, USER_FILE, CHOICE_SCAN_MODE, POINT_DISTRIBUTE,
        // BRIGHTNESS_ADJUST, COLOR_ADJUST, EDID_WRITE, then FINISH; a switch takes them as case labels): second names
        // for the new-chip steps where one matches; the others have no code in the tree (0x2D00 block).
        STEP_NONE = None,
        STEP_CHOICE_SCAN_MODE = New_ScanType,
        STEP_FINISH = New_Complete,
        STEP_USER_FILE = 0x2D00,
        STEP_BRIGHTNESS_ADJUST = 0x2D01,
        STEP_COLOR_ADJUST = 0x2D02,
        STEP_EDID_WRITE = 0x2D03,
        STEP_USER_EDID = 0x2D04,
        // Steps the LS9903 chip part (111) walks through (ENTER_DECODE, SCAN_TYPE, RGB_CODE, DATAGROUP, POINT_DISTRIBUTE,
        // GRAY_DEPTH, REFRESH_RATE; a switch takes them as case labels): second names for the new-chip steps where one
        // matches; the others have no code in the tree (0x2D00 block).
        STEP_RGB_CODE = New_RGBMapping,
        STEP_DATAGROUP = New_DataGroup,
        STEP_ENTER_IRREGULAR_DATAGROUP = New_IrregularDataGroup,
        STEP_ENTER_DECODE = 0x2D05,
        STEP_GRAY_DEPTH = 0x2D06,
        STEP_REFRESH_RATE = 0x2D07,
        // Steps the CFD304 chip part (385) walks through (StepHome, ScanType, ModuleType, DataGroup, ColorSequence, Color,
        // PointDistribute; EstablishConnect after the last): the module step is the module-type step; the others have no
        // code in the tree, so they are numbered apart.
        ModuleType = Module,
        StepHome = 0x1B03,
        EstablishConnect = 0x1B04,
        ColorSequence = 0x1B05,
        Color = 0x1B06,
        // Auto-set steps of the HX8932 plug-in (349); the tree gives no code for them, so they are numbered apart (0x1A00 block).
        STEP_VIDEO_SIGNAL_DIRECTION = 0x1A00,
        STEP_SCREEN_DRIVER_TYPE = 0x1A01,
        STEP_ANALOG_CONSTANT_CURRENT = 0x1A02,
        STEP_GAMMA_ADJUST_TYPE = 0x1A03,
        STEP_GAMMA_ADJUST = 0x1A04,
        STEP_GAMMA_VERIFY = 0x1A05,
        STEP_GHOST_ELIMINATION = 0x1A06,
        STEP_REG_GROUP_CNT = 0x1A07,
        STEP_IR_REGULAR_CABINET = 0x1A08,
        // Steps the MY9758 wizard (206) walks through: second names for the new-chip steps where one matches; loading the parameters, the addressing direction and saving have no code in the tree, so they are numbered apart (0x2000 block).
        IrRegularDataGroupShow = New_IrregularDataGroup,
        RGBShow = New_RGBMapping,
        ScanTypeShow = New_ScanType,
        DataGroupShow = New_DataGroup,
        ScannerLoadParam = 0x2000,
        AddressingDirection = 0x2001,
        SaveSetting = 0x2002,
        // Steps the RT5967 wizard (177) walks through: second names for the new-chip steps where one matches (its scan step is ScanType); the output-character and feature steps have no code in the tree, so they are numbered apart (0x2000 block).
        EnumAutoSetStepStart = None,
        EnumAutoSetStepEnd = New_Complete,
        DataGroupType = New_DataGroup,
        IrregularDataGroupType = New_IrregularDataGroup,
        RGBOrder = New_RGBMapping,
        OutPutCharacterType = 0x2003,
        Feature = 0x2004,
        // Steps the ICND1065L wizard (162) walks through (FileBegin, DataGroup, RGB, Scan, ScanType, FileEndScanType, FileEnd, then End): second names where a step matches; its scan and file-end pages have no code in the tree, so they are numbered apart (0x2000 block).
        FileBegin = None,
        FileEndScanType = Content_EndScanType,
        Scan = 0x2005,
        FileEnd = 0x2006,
        // Wizard steps of the MBI5264 plug-in (371); no codes in the tree, numbered apart (0x2200 block).
        Start = 0x2200,
        ScanEndAddrExtend = 0x2202,
        RGBMask = 0x2203,
        // Steps the HS3257 chip part (310) walks through (NONE or DECODE, SCANTYPE, DG, DADD1, DADD2, POINTDISTRIBUTE, END): second names where a step matches; its two data-address steps have no code in the tree (0x3200 block).
        NONE = None,
        DECODE = Decode,
        SCANTYPE = New_ScanType,
        DG = New_DataGroup,
        POINTDISTRIBUTE = New_PointDistribute,
        DADD1 = 0x3200,
        DADD2 = 0x3201,
        // Steps the RT5977 wizard (053) walks through (None, twice-lit refresh, frozen refresh, scan type, shift clock, GCLK
        // switch during refresh, minimum blank between GCLKs, OE memory area): second names for the start and scan-type steps;
        // the others have no code in the tree (0x2500 block).
        AutoSetStepNone = None,
        AutoSetStepScanType = New_ScanType,
        AutoSetStepFreezeRefreshTimes = 0x2500,
        AutoSetStepLightTwiceRefTimesPerVs = 0x2501,
        AutoSetStepShiftClock = 0x2502,
        AutoSetStepGCLKSwitchDuringRefresh = 0x2503,
        AutoSetStepMinimumBlankTimeBetweenGcLK = 0x2504,
        AutoSetStepOEMemoryArea = 0x2505,
        // Wizard steps of the TBS5367 chip part (153): second names for the new-chip steps where one matches; its serial
        // data-group and scan-method steps have no code in the tree (numbered apart, 0x2900 block).
        Constructure = Module,
        DataGroupSettingStep = New_DataGroup,
        RGBSequenceSettingStep = New_RGBMapping,
        DotsDistributeStep = New_PointDistribute,
        IrregularModuleSetupStep = New_IrregularDataGroup,
        Complete = New_Complete,
        SerialDataGroupSettingStep = 0x2900,
        ScanMethodSettingStep = 0x2901,
        // Wizard steps of the CX5720 chip part (236): its decode step is the HX8864 one and its end the new-chip end; the gray,
        // user, function, AB-code, algorithm and ghost-signal steps have no code in the tree (numbered apart, 0x2900 block).
        ASST_DECODE = Decode,
        ASST_END = New_Complete,
        ASST_GRAY = 0x2902,
        ASST_USER = 0x2903,
        ASST_FUNCTION_SET = 0x2904,
        ASST_ABCODE = 0x2905,
        ASST_ALG = 0x2906,
        ASST_ISGHOSTSIGNAL = 0x2907,
        // Steps of the MBI5251 chip part (285): default parameters, normal flow, point table done, group disorder, SG reverse, irregular module, multi-decode CRC and advanced parameters; no codes for them in the tree (0x2F00 block).
        AUTOSET_STEP_SETDEFAULTPARAM = 0x2F00,
        AUTOSET_STEP_NORMAL = 0x2F01,
        AUTOSET_STEP_SETSCANBOARDPROPOINTTABLEPARAM = 0x2F02,
        AUTOSET_STEP_ISORDERLYGROUP = 0x2F03,
        AUTOSET_STEP_ISREVERSESG = 0x2F04,
        AUTOSET_STEP_ISIRREGULARMODULE = 0x2F05,
        AUTOSET_STEP_ISMOREDECODECRC = 0x2F06,
        AUTOSET_STEP_ADVANCEDPARAM = 0x2F07,
        // Steps of the SM16380SH chip part (289): scan type, data group, decode, RGB and drive type are the steps above; its cut and info steps have no code in the tree (0x2F00 block).
        AutoStepScanType = New_ScanType,
        AutoStepDataGroup = New_DataGroup,
        AutoStepDecodeType = Decode,
        AutoStepRGB = New_RGBMapping,
        AutoStepScrDriveType = STEP_SCREEN_DRIVER_TYPE,
        AutoStepIrregular = New_IrregularDataGroup,
        AutoStepCut = 0x2F08,
        AutoStepInfo = 0x2F09,
        // Steps the ICND2165 chip part (311) walks through (RWAP_DOLOR, GHOSTSIGNAL_NEGATION, SCAN_MODE, SCAN_CONNECT_DIRECTION, DATAGROUP_OUTPUT_MODE, DATAGROUP_SEQUENCE, CORCASCADE_LINK, then END); no codes for them in the tree (0x3200 block).
        RWAP_DOLOR = 0x3202,
        GHOSTSIGNAL_NEGATION = 0x3203,
        SCAN_MODE = 0x3204,
        SCAN_CONNECT_DIRECTION = 0x3205,
        DATAGROUP_OUTPUT_MODE = 0x3206,
        DATAGROUP_SEQUENCE = 0x3207,
        CORCASCADE_LINK = 0x3208,
        // Steps the FM6373C wizard (355) walks through (NolmalModule, ScanType, PointDistribute, PointSet, LineSet, RGB, DataGroup, then SetEnd):
        // second names for the new-chip steps where one matches; the module, point and line steps have no code in the tree (0x3300 block).
        AS_ScanType = New_ScanType,
        AS_PointDistribute = New_PointDistribute,
        AS_RGB = New_RGBMapping,
        AS_DataGroup = New_DataGroup,
        AS_SetEnd = New_Complete,
        AS_NolmalModule = 0x3300,
        AS_PointSet = 0x3301,
        AS_LineSet = 0x3302,
        // Steps the SM16369 wizard (363) walks through (NormalModelSelected, PictureGrayCalculate, ScanBoardDefaultContent,
        // CalculateLightTimeAndPartition, BrightnessAndRGB, OENegationAndDataNegation, ScanCodeAndTranslateCode; FillScanBoardDefaultContent
        // after any other): no codes in the tree (0x3300 block).
        FillScanBoardDefaultContent = 0x3310,
        NormalModelSelected = 0x3311,
        PictureGrayCalculate = 0x3312,
        ScanBoardDefaultContent = 0x3313,
        CalculateLightTimeAndPartition = 0x3314,
        BrightnessAndRGB = 0x3315,
        OENegationAndDataNegation = 0x3316,
        ScanCodeAndTranslateCode = 0x3317,
        // Steps the DP3369S wizard (372) walks through (None, type file, message 13, AC settings, scan-type and point-distribution
        // parameters, data conversion, End): second names for start, scan type, point distribution and end; the others have no
        // code in the tree (0x2500 block).
        Step_None = None,
        Step_End = New_Complete,
        Step_FileAutoStep_ScanTypeParam = New_ScanType,
        Step_FileAutoStep_PointDistributeParam = New_PointDistribute,
        Step_FileAutoStep_Type = 0x2506,
        Step_Msg13 = 0x2507,
        Step_Adjust_AC_Settings = 0x2508,
        Step_FileAutoStep_DataConvert = 0x2509,
        // The step the ICND2263 smart setting (149) goes to after the point distribution; no code for it was found in the tree, so it is numbered apart (0x2800 block).
        Decay = 0x2800,
        // Steps of the CNS7263 chip part (290): begin, data group, irregular data group, decode, RGB, scan type, point distribution and end.
        Step_Begin = None,
        Step_AutoSetDataGroup = New_DataGroup,
        Step_AutoSetIrregularDataGroup = New_IrregularDataGroup,
        Step_AutoSetDecType = Decode,
        Step_AutoSetRGB = New_RGBMapping,
        Step_AutoSetScanType = New_ScanType,
        Step_AutoSetPointDistribute = New_PointDistribute,
        // Steps the SM16318 chip part (312) walks through (Unset, data group, RGB, irregular data group, scan type, end of scan type, point distribution, then FileEndStep): second names for the new-chip steps and the FM6047 end-of-scan-type step.
        Unset = None,
        FileAutoStepDataGroup = New_DataGroup,
        FileAutoStepRGAH = New_RGBMapping,
        FileAutoStepIrregularDataGroup = New_IrregularDataGroup,
        FileAutoStepScanType = New_ScanType,
        FileEndAutoStepScanType = Content_EndScanType,
        FileAutoStepPointDistribute = New_PointDistribute,
        FileEndStep = New_Complete,
        // Steps the UCS5603 wizard (370) walks through (GammaType, ModuleProperty, ScreenDriveType, DirectionProp, RequestSettingTable,
        // FileRendView, ScanProp): no codes in the tree (0x3300 block).
        GammaType = 0x3320,
        ModuleProperty = 0x3321,
        ScreenDriveType = 0x3322,
        DirectionProp = 0x3323,
        RequestSettingTable = 0x3324,
        FileRendView = 0x3325,
        ScanProp = 0x3326,
        // Steps the GALVITRA2200 chip part (284) walks through: second names where a step matches; its distribute and special-packages steps have no code in the tree (0x2E10 block).
        FinishType = New_Complete,
        DecoderDelayType = Decode,
        RgbSwapType = New_RGBMapping,
        ScanTypeType = New_ScanType,
        DistributeType = 0x2E10,
        SpecialPackgesEnterPier = 0x2E11,
        DistributePoint = New_PointDistribute,
        // Steps the CFD465A chip part (317) runs through: no step is the error, its end is the finish; its start and
        // points-per-SPI-bus steps have no code in the tree (numbered apart, 0x3240 block).
        Error = None,
        SetEnd = New_Complete,
        SetStart = 0x3240,
        PointPerSpiBus = 0x3241,
        // Steps the HG2248 chip part (185) walks through (BEGIN, data group, refresh structure, decode chip, odd/even shield, high/low, confirm, END): second names where a step matches; the others have no code in the tree (0x3900 block).
        AUTOSTEP_BEGIN = None,
        AUTOSTEP_END = New_Complete,
        AUTOSTEP_INPUTDATAGROUP = New_DataGroup,
        AUTOSTEP_DECODECHIP = Decode,
        AUTOSTEP_INPUTREFRESHSTRUCT = 0x3904,
        AUTOSTEP_ODDEVENSHIELD = 0x3905,
        AUTOSTEP_INPUTHIGHORLOW = 0x3906,
        AUTOSTEP_CONFIRM = 0x3907,
        AUTOSTEP_LOADMODULE = 0x3908,
        // Wizard steps of the XM10480G chip part (151): device (chip) type, data group, module pixels, scan type and point
        // distribution are the existing steps; the board-size and X-Y steps have no code in the tree (0x3700 block).
        GetDevicType = SET_CHIP_TYPE,
        SetDataGroup = New_DataGroup,
        SetPixel = Module,
        SetScanType = New_ScanType,
        SetPointDistribute = New_PointDistribute,
        AdjustScanBoardSize = 0x372A,
        SetXY = 0x372B,
        // The XM11202G wizard's (147) basic-options step; no code in the tree (0x3700 block).
        BASIC_OPTIONS = 0x3731,
        // Steps the ICND2168 chip part (222) walks through (cabinet, module, drive mode, data group, scan type, odd rows, irregular points; point distribution otherwise): second names where a step matches; the others have no code in the tree (0x3900 block).
        AUTOSETSTEP_MODULEPROP = Module,
        AUTOSETSTEP_DRIVEMODE = STEP_SCREEN_DRIVER_TYPE,
        AUTOSETSTEP_DATAGROUP = New_DataGroup,
        AUTOSETSTEP_SCANTYPE = New_ScanType,
        AUTOSETSTEP_POINTDISTRIBUTE = New_PointDistribute,
        AUTOSETSTEP_CABINETPROP = 0x3909,
        AUTOSETSTEP_IRREGULARPOINT = 0x390A,
        AUTOSETSTEP_IRREGULARPOINTMODIFY = 0x390B,
        // Steps the LS9928 chip part (256) walks through (smart setting, pixel format, scan type, module, cabinet size, receiving card, RGB; the drive type otherwise): second names where a step matches; the others have no code in the tree (0x3900 block).
        DriverTypeStep = STEP_SCREEN_DRIVER_TYPE,
        ModuleSettingStep = Module,
        CabinetWidthHeightStep = AUTOSETSTEP_CABINETPROP,
        RGBStep = New_RGBMapping,
        SmartSettingStep = 0x3916,
        LedPixFormatStep = 0x3917,
        ReceiveCardStep = 0x3918,
        // Steps the CFD325A chip part (277) walks through (home, point distribution, data group, irregular data group, RGB, scan type, launch): the new-chip steps; its unknown step has no code in the tree (0x3900 block).
        AutoSetStepHome = None,
        AutoSetStepPointDistribute = New_PointDistribute,
        AutoSetStepDataGroupShow = New_DataGroup,
        AutoSetStepIrregularDataGroupShow = New_IrregularDataGroup,
        AutoSetStepRGBShow = New_RGBMapping,
        AutoSetStepScanTypeShow = New_ScanType,
        AutoSetStepLaunch = New_Complete,
        AutoSetStepUnknown = 0x3920,
        // Names the TL3102UD chip part (323) uses: its decode step is the HX8864 one and its special-packages step the GALVITRA2200 one; reading the
        // soft version and chip information, the serial format, the DCLK link mode and the DCLK high ratio have no code in the tree (0x3A00 block).
        SetDecodeType = Decode,
        SpecialPackagesEnterDistributePoint = SpecialPackgesEnterPier,
        GetSoftVersion = 0x3A00,
        ReadChipInformation = 0x3A01,
        SetSerialFormat = 0x3A02,
        RecordDclkLinkMode = 0x3A03,
        SetDclkHighRatio = 0x3A04,
        // Names the MBI5762A chip part (366) uses: its start (default parameters), scan-type, point-distribution and end steps are the steps above; the data-output,
        // latency/light-time, repeat-entry and chip-packet steps have no code in the tree (0x3A00 block).
        ScanBoardDefaultParam = ScanBoardDefaultContent,
        DataOutput = 0x3A0A,
        LatencyDelayLightTimeRatio = 0x3A0B,
        EnterRepeat = 0x3A0C,
        ChipPacketSend = 0x3A0D,
        // Steps the SM16289 chip part (263) walks through (scan type, standard data group, data group remap, module type, RGB remap, scan mapping, pixel mapping, then point distribution): second names where a step matches; the others have no code in the tree (0x3900 block).
        StandardDataGroup = New_DataGroup,
        RGBRemap = New_RGBMapping,
        DataGroupRemap = 0x3928,
        ModuleTypeAndMapping = 0x3929,
        ScanMapping = 0x392A,
        PixelMapping = 0x392B,
        // Steps the SM16169SH chip part (296) walks through (scan type, irregular data group, uniform RGB, ABCD roll-over, grey depth, other, point distribution; file end otherwise): the RGB step is the new-chip one; the others have no code in the tree (0x3900 block).
        UniformRGB = New_RGBMapping,
        ABCDRollOver = 0x3930,
        GrayDeep = 0x3931,
        OTHER = 0x3932,
        // Steps the ICND1068 chip part (306) walks through (start, data group, scan rows, RGB, scan type, address-extended rows, point distribution, then over): second names where a step matches; the others have no code in the tree (0x3900 block).
        AutoSetStep_Start = None,
        AutoSetStep_Over = New_Complete,
        AutoSetStep_DataGroupNumChanged = New_DataGroup,
        AutoSetStep_RGBArrangeChanged = New_RGBMapping,
        AutoSetStep_ScanTypeChanged = New_ScanType,
        AutoSetStep_PointDistribute = New_PointDistribute,
        AutoSetStep_ScanRowsChanged = 0x393B,
        AutoSetStep_AddrExtendedRows = 0x393C,
        AutoSetStep_IcNumChanged = 0x393D,
        // Steps the MBI5268 chip part (308) walks through (init, data group, scan type, RGB, anode repair, point distribution, irregular, then finish): second names where a step matches; the anode-repair step has no code in the tree (0x3900 block).
        StepType_Init = None,
        StepType_Finish = New_Complete,
        StepType_DataGroup = New_DataGroup,
        StepType_ScanType = New_ScanType,
        StepType_RGB = New_RGBMapping,
        StepType_PointDistributeCoefficient = New_PointDistribute,
        StepType_IrRegular = New_IrregularDataGroup,
        StepType_AnodeRepairVRGB = 0x3946,
        // Names the HX8128 chip part (390) uses: its end (Max), repeat-times, RGB, data-group, scan-type and point-distribution steps are the steps above; its
        // nominal and load-parameter start steps have no code in the tree (0x3A00 block).
        Max = New_Complete,
        EnterRepeatTimesStep = SET_REPEAT_TIMES,
        EnterRGBStep = New_RGBMapping,
        EnterDataGroupStep = New_DataGroup,
        EnterScanTypeStep = New_ScanType,
        EnterPointDistributeStep = New_PointDistribute,
        EnterNominalStep = 0x3A0E,
        EnterLoadParamStep = 0x3A0F,
        // Steps the MBI5850B chip part (315) walks through (start or end, scan code, driver chip, screen size, module structure, scan type, then set end); no codes for them in the tree (0x3900 block).
        end = 0x3950,
        ScanCode = 0x3951,
        DriverChip = 0x3952,
        ScreenSize = 0x3953,
        ModuleStructure = 0x3954,
        // Steps the ICN2260mini chip part (261) walks through (start, scan type, data group, point distribution, RGB, end): second names where a step matches; its last (max) step has no code in the tree (0x3900 block).
        AUTO_START = AUTO_SET_START,
        AUTO_SET_SCANTYPE = New_ScanType,
        AUTO_SET_DATEGROUP = New_DataGroup,
        AUTO_SET_POINTDISTRIBUTE = New_PointDistribute,
        AUTO_END = New_Complete,
        AUTO_MAX = 0x395A,
        // Names the ICND3069 chip part (329) uses: its start, end and default-content steps are the steps above; the bad-point, maximum-current, line-blank,
        // brightness and ghost steps have no code in the tree (0x3A00 block).
        AutoStepTypeInit = None,
        AutoStepTypeMaxNum = New_Complete,
        AutoStepTypeFillDefaultContent = FillScanBoardDefaultContent,
        AutoStepTypeBadPoint = 0x3A10,
        AutoStepTypeMaxCurrent = 0x3A11,
        AutoStepTypeLineBlank = 0x3A12,
        AutoStepTypeSmartSetBrightness = 0x3A13,
        AutoStepTypeSetGhost = 0x3A14,
        // Steps the MBI5759B wizard (219) walks through (AUTO_START, DATA_GROUP, DATA_GROUP_HIGH, SCAN_TYPE, RGB, IRREGULAR_DATAGROUP, RGB_HIGH, then AUTO_END;
        // AUTO_START and AUTO_END as 261 names them above): second names where a step matches; its two high steps have no code in the tree (0x3C80 block).
        DATA_GROUP = New_DataGroup,
        IRREGULAR_DATAGROUP = New_IrregularDataGroup,
        DATA_GROUP_HIGH = 0x3C80,
        RGB_HIGH = 0x3C81,
        // Steps the MBI5253NewB wizard (356) walks through: its RGB and point-distribution steps are the new-chip ones; the DCLK and GCLK steps have no code in the tree (0x3C80 block).
        STEP_RGB = New_RGBMapping,
        STEP_DISTRIBUTE = New_PointDistribute,
        STEP_DCLK = 0x3C82,
        STEP_GCLK = 0x3C83,
        // Steps the DP5125H chip part (069) walks through (file, gray, scan, point distribution, adjust, smart, colour
        // calibration); scan and point distribution are the steps above, the others have no code in the tree (0x3D00 block).
        File = 0x3D0E,
        PointGray = 0x3D0F,
        PointScan = 0x3D10,
        PointAdjust = 0x3D11,
        Smart = 0x3D12,
        ColorCalibration = 0x3D13,
    }

    /// <summary>
    /// 数据解码方式
    /// </summary>
    public enum ChipEffectiveType
    {
        /// <summary>
        /// 低然有效
        /// </summary>
        Low = 0,
        // Name the MBI5756 chip part (103) uses for the low-active level.
        LOW_EFFECTIVE = Low,
        // Name the MBI5864 chip part (113) uses for the high-active data level.
        DATA_LEVEL_HIGH_NORMAL = High,

        /// <summary>
        /// 高电平有效
        /// </summary>
        High = 1,
        // Name the DP3368 chip part (121) uses.
        HighEffective = High,
        // Name the CFD555B chip part (134) uses (high active, low kept invalid).
        HighEffective_LowKeepInvalid = High,
        // Name the CFD855A chip part (253) uses for its low-active signals (its core says low-effective).
        A = Low,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        CCS53KSTBS = 0x10,
        HardwareLow = 0x11,
        // Second names the C8325 chip part (197) uses for its high-active levels.
        AllHigh = High,
        NormalHigh = High,
        // Second name the CFD455C chip part (064) uses.
        // Name the ICND2152 chip part (392) uses; no code for it was found, so it is numbered apart.
        BlueWideBack = 0x1600,
        // Name the TBS5266B chip part (282) uses for the low (negative) effective level.
        NEGATIVE = Low,
        // Second name the AP6111L chip part (016) uses.
        LowEffective = Low,
        // Name the CFD8385 chip part (324) uses for the low-active level.
        低有效 = Low,
        // Name the DP3246 common-project chip part (054) uses: a second name.
        CET_LOW = Low,
        // Name the FM6373 chip part (348) uses for high-level active.
        HIGH = High,
        // Second name the NT27052 chip part (127) uses for its active-low outputs.
        LowLevel = Low,
        // Second name the CFD304 chip part (385) uses.
        EffectiveWhenHigh = High,
        // Names the HX8932 plug-in (349) uses for existing values.
        Type_Low = Low,
        // Name the ICND3065 chip part (195) uses for the high (positive) effective level.
        Positive = High,
        // Name the ICND1065L chip part (162) uses for the high effective level.
        // The level the UCS8603 chip part (186) gives (all outputs reversed); no code for it was found in the tree, so it is numbered apart (0x2000 block).
        ReverseAll = 0x2000,
        // Name the TA8028 chip part (242) uses for the low-active level.
        eActiveLow = Low,
        HIGH_EFFECTIVE = High, // 347
        // Name the RT5977 chip part (053) uses for the low-active level.
        ChipLowEffective = Low,
        // Name the DP3153 chip part (088) uses.
        eChipEffectiveTypeHigh = High,
        // The single-scan level the ICND2153S chip part (139) gives; no code for it was found in the tree, so it is numbered apart (0x2800 block).
        Single = 0x2800,
        // Name the DP3265 series chip part (227) uses for the low-active level.
        LOW = Low,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        E_CHIP_NORMAL_SAVE_BRIGHT_TEMP = 0x3200,
        // Name the DP3369S chip part (372) uses for positive (high-active) logic.
        PositiveLogic = High,
        // The level the ICND2270 chip part (090) gives (effective between high and low); no code for it in the tree (numbered apart).
        FromBetweenHighAndLow = 0x2602,
        // The LS9937 chip part's (201) level with no gray configuration; no code for it was found in the tree, so it is numbered apart (0x2800 block).
        EnotConfigGray = 0x2801,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        DataAlwaysEffective = 0x2E10,
        // The NT270xx chips' data polarity (152, 369: valid at high and low); no code in the tree (0x3700 block).
        HighLowVaild = 0x3706,
        // The ICND1065S chip's (368) OE-and-gray-bit effective level; no code for it in the tree (0x3A00 block).
        OE_EffectiveAndGrayBit = 0x3A00,
        // Name the CX5721 chip part (084) uses.
        EffectiveLow = Low,
        // The effective type the ICND1068 chip part (306) reports; no code for it in the tree (0x3900 block).
        EncodeEffective = 0x3945,
        // Names the ICND1065 chip part (381) uses: its always-high level is the high one; the gamma effective area it builds its gamma tables with has no code in the tree (0x3A00 block).
        AlwayHigh = High,
        GammaEffectiveArea = 0x3A02,
        // Name the ICND3069 chip part (329) uses for its low-active outputs.
        OutputLowEffective = Low,
        // Name the MBI5759B chip part (219) uses for the high-active level.
        EffectiveHigh = High,
        // The cabinet-tool chip's (386) level: no high/low effective level; no code in the tree (0x4100 block).
        Disable = 0x4103,
    }

    /// <summary>
    /// 亮度调节方式
    /// </summary>
    public enum BrightAdjustMode
    {
        /// <summary>
        /// 手动亮度调节
        /// </summary>
        Manual = 0,

        /// <summary>
        /// 智能亮度调节
        /// </summary>
        SmartBright = 1,
    }

    /// <summary>
    /// 一字节方式
    /// </summary>
    public enum ByteDataType
    {
        /// <summary>
        /// 八点一字节方式
        /// </summary>
        EightPointAsOneByte = 0,

        /// <summary>
        /// 一点一字节方式
        /// </summary>
        OnePointAsOneByte = 1,
    }

    /// <summary>
    /// 芯片16位拆分方式 
    /// </summary>
    public enum HighLowBitsType
    {
        /// <summary>
        /// 水平左高
        /// </summary>
        Horizontal_LeftHigh = 0,

        /// <summary>
        /// 水平右高
        /// </summary>
        Horizontal_RightHigh = 1,

        /// <summary>
        /// 垂直上高
        /// </summary>
        Vertical_UpHigh = 2,

        /// <summary>
        /// 垂直下高
        /// </summary>
        Vertical_DownHigh = 3,
    }

    /// <summary>
    /// 柜体类型
    /// </summary>
    [Serializable]
    public enum CabinetType
    {
        /// <summary>
        /// 规则
        /// </summary>
        Regular = 0,

        /// <summary>
        /// 异型
        /// </summary>
        IrRegular = 1,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF,

        // Second names the cabinet database (339) uses.
        RegularCabinet = Regular,
        IrRegularCabinet = IrRegular,
    }

    /// <summary>
    /// 产生写入表格的字节顺序
    /// </summary>
    public enum CharByteSequenceType
    {
        /// <summary>
        /// 上到下，左到右
        /// </summary>
        UpDown_LeftRight = 0,

        /// <summary>
        /// 上到下，右到左
        /// </summary>
        UpDown_RightLeft = 1,

        /// <summary>
        /// 下到上，左到右
        /// </summary>
        DownUp_LeftRight = 2,

        /// <summary>
        /// 下到上，右到左
        /// </summary>
        DownUp_RightLeft = 3,

        /// <summary>
        /// 左到右, 上到下  
        /// </summary>
        LeftRight_UpDown = 4,

        /// <summary>
        /// 左到右，下到上 
        /// </summary>
        LeftRight_DownUp = 5,

        /// <summary>
        /// 右到左，上到下 
        /// </summary>
        RightLeft_UpDown = 6,

        /// <summary>
        /// 右到左，下到上 
        /// </summary>
        RightLeft_DownUp = 7,
    }

    /// <summary>
    /// 点检坏点的类型
    /// </summary>
    public enum DetectPointType
    {
        /// <summary>
        /// 灰度增强前发生异常
        /// </summary>
        EarlyDeath = 0,

        /// <summary>
        /// 开路点-最飘逸
        /// </summary>
        OpenCircuit = 1,

        /// <summary>
        /// 短路点
        /// </summary>
        ShortCircuit = 2,

        /// <summary>
        /// 亮点可分
        /// </summary>
        BothDivision = 3,

        /// <summary>
        /// 亮点不可分
        /// </summary>
        BothNoDivision = 4,

        /// <summary>
        /// 四种类型的点，LS点检增加漏电点，LS亮点、半亮点可分
        /// </summary>
        FourTypesCircuit = 5,

        /// <summary>
        /// 五种类型的点，增加异常高亮点对于LS亮点、半亮点无法分开
        /// </summary>
        FiveTypesAllIn = 6,

        /// <summary>
        /// 无意义
        /// </summary>
        None = 7,
        // Name the ICN2065 chip part (210) uses for its point detection; no code for it was found, so it is numbered apart (0x2100 block).
        DCDetect = 0x2100,
        // Name the CFD855A chip part (253) uses for its point detection; no code for it was found (0x2100 block).
        LWY = 0x2101,
        // The old-interface detection the chip tool chain (387) sets; no code for it was found, so it is numbered apart (0x3870 block).
        UseOldInterface = 0x3870,

        /// <summary>
        /// 先短路后开路
        /// </summary>
        ShortAndOpenCircuit = 8,

        /// <summary>
        /// 先开路后短路
        /// </summary>
        OpenAndShortCircuit = 9,
        // Name the SM16259 chip part (033) uses; no code for it was found, so it follows the others.
        DetectVRGB = 10,
        // Name the MBI5261 chip part (251) uses for fixed-point detection; no code for it was found, so it follows the others.
        Fixed = 11,
        // Name the MY9758A chip part (332) uses for its soft-light luminance-consistency detection; no code for it
        // was found in the tree, so it is numbered apart (0x1700 block).
        SoftLightLumConsis = 0x1700,

        // Name the CFD955C chip part (159) uses for its LED point detection; no code for it was
        // found in the tree, so it is numbered apart from the codes above.
        LedPointDetect = 0x10,
        // Name the TBS5266B chip part (282) uses; no code for it was found, so it follows the others.
        V2V = 12,
        // Name the ICND2126 chip part (169) uses for its short-circuit point detection.
        ShortDetect = ShortCircuit,
        // Name the CFD455J chip part (144) uses for its gray-picture point detection; no code for it was found, so it is numbered apart.
        PointGray = 0x1200,

        // Name the HX8863 chip part (193) uses for points whose colours are told apart.
        SeparatedPoint = BothDivision,

        // Name the RT5938SS_Com chip part (380) uses (detect every point); no code for it was found in the tree,
        // so it is numbered apart.
        DetectAllPoint = 0x1C08,
        // Name the NT27052 chip part (127) uses; no code for it was found in the tree, so it is numbered apart.
        QuantityPointDetect = 0x1B00,
        // The detection the ICND3065 chip part (195) declares; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        Other = 0x2000,
        // The detection the ICND2169 chip part (347) leaves to the scanning board; no code in the tree (0x3400 block).
        SCAN_BOARD_DETECT = 0x3400,
        // The change-line detection the ICND2153S chip part (139) sets; no code for it was found in the tree, so it is numbered apart (0x2800 block).
        ChangeLine = 0x2800,
        // The MBI5251 chip part's (285) function-light detection; no code for it in the tree (0x2F00 block).
        FunctionLight = 0x2F00,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        HardWareDetect = 0x3200,
        // Name the MBI5034B chip part (272) uses for detecting the red, green, blue and virtual-red points.
        RgbAndVR = DetectVRGB,
        // Name the CFD335B chip part (170) uses for open-circuit detection only.
        OnlyOpenPoint = OpenCircuit,
        // Name the XM10480G chip part (151) uses: detection that takes the first point into account; no code in the tree (0x3700 block).
        ConsiderFirstPoint = 0x372C,
        // The TBS2218's (155) point detection type; no code in the tree (0x3700 block).
        Access = 0x3734,
        // The MBI5762A chip part's (366) detection through the gain; no code for it in the tree (0x3A00 block).
        Gain = 0x3A00,
        // Name the SM16289 chip part (263) uses for the open-circuit check before lighting.
        OPEN_CHECK_BEFORE_LIGHTING = OpenCircuit,
        // The black-spot detection the MBI5268 chip part (308) uses; no code for it in the tree (0x3900 block).
        PixelBlackSpot = 0x394F,
        // The ICND3069 chip part's (329) prefix/suffix detection; no code for it in the tree (0x3A00 block).
        PreAndSuffDetect = 0x3A01,
        // The MBI5253NewB chip's (356) three-image detection; no code for it in the tree (0x3C80 block).
        ThreeImages = 0x3C80,
        // Names the monitor spot check (405) reads from the point-detect config (smart and bright-point detection);
        // no code for them was found in the tree, so they are numbered apart (0x3E00 block).
        Smart = 0x3E02,
        liangdian = 0x3E03,
        // The open/short detections of the cabinet-tool chip (386: break check, LED-driver and
        // MyLED-driver detections); no code in the tree, numbered apart (0x4100 block).
        OpenAndShortCheck = 0x4104,
        OpenAndShortLedDriver = 0x4105,
        OpenAndShortMyLEDDriver = 0x4106,
        // What the point-detect page (229) offers for a chip: open or short chosen by the user; open, short,
        // over-temperature and low current; the same in real time. No code in the tree (0x5500 block).
        DetectOpenAndShort = 0x5500,
        DetectAllFault = 0x5501,
        DetectRealTimes = 0x5502,
    }

    /// <summary>
    /// Flash检查错误类型
    /// </summary>
    public enum FlashCheckErrorType
    {
        /// <summary>
        /// 通讯故障
        /// </summary>
        CommunicationError = 0,
        /// <summary>
        /// 硬件配置
        /// </summary>
        HardwareError = 1,
        /// <summary>
        /// 校正码不符
        /// </summary>
        CorrectionCodeError = 2,
        /// <summary>
        /// Flash拓扑结构不支持
        /// </summary>
        FlashTopologyError = 3,
        // Names the flash check (025) uses
        HardWareError = HardwareError,
        CheckError = CorrectionCodeError,
        // Module flash errors the correction UI (275) tells apart (IC count, write, verify, size); no code in the tree (numbered apart).
        IcCountErr = 0x4321,
        WriteDataErr = 0x4322,
        VerifyErr = 0x4323,
        SizeError = 0x4324,
    }

    /// <summary>
    /// Gamma位宽
    /// </summary>
    public enum GammaBitDepth
    {
        /// <summary>
        /// 18位宽
        /// </summary>
        Bit18,

        /// <summary>
        /// 22位宽
        /// </summary>
        Bit22
    }

    /// <summary>
    /// 柜体属性
    /// </summary>
    public interface ICabinetProperty
    {
        /// <summary>
        /// 柜体名称
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// This is a free-form string with no format enforced in this interface.
        /// </summary>
        string CabinetVersion { get; set; }

        /// <summary>
        /// 柜体类型
        /// </summary>
        CabinetType CabinetType { get; }

        /// <summary>
        /// 柜体屏幕宽度
        /// </summary>
        int Width { get; }

        /// <summary>
        /// 柜体屏幕高度
        /// </summary>
        int Height { get; }

        /// <summary>
        /// 柜体的点表数据
        /// </summary>
        byte[] PointTableData { get; }
    }

    /// <summary>
    /// 拷贝接口，非克隆，只是Copy,克隆的意思是生成新的对象
    /// 实现了这个接口的类，应该提供一个默认的构造函数，
    /// 这样，还能提供Clone方法得到一个新对象，传入使用进行拷贝
    /// </summary>
    public interface ICopy
    {
        /// <summary>
        /// 拷贝到目标对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>True成功，false失败</returns>
        Boolean CopyTo(object obj);
    }

    /// <summary>
    /// 灰度类型,5043如果换行增加了很多新的功能，为了更好区分开，默认值及老的功能为普通模式，新的换行功能为高级模式
    /// </summary>
    public enum GammaState
    {
        /// <summary>
        /// 普通模式
        /// </summary>
        COMMON,
        /// <summary>
        /// hdr模式
        /// </summary>
        HDR,
        /// <summary>
        /// hlg模式
        /// </summary>
        HLG,
        // The gamma state without correction that 025's reader tests; no code in the tree (numbered apart)
        NonCorGamma = 0x2000,

    }

    /// <summary>
    /// 自定义Gamma类型
    /// </summary>
    public enum CustomGammaType
    {
        /// <summary>
        /// 使用用户Gamma值
        /// </summary>
        CustomGamma = 0,

        /// <summary>
        /// 使用芯片Gamma值
        /// </summary>
        ChipGamma = 1,
    }

    /// <summary>
    /// 坏点邮件发送方式
    /// </summary>
    public enum ErrPointSendMailType
    {
        /// <summary>
        /// 坏点比列
        /// </summary>
        ErrPersent = 0,

        /// <summary>
        /// 坏点数量
        /// </summary>
        ErrCount = 1,
    }

    /// <summary>
    /// 下消影强度模式类型
    /// </summary>
    [Serializable]
    public enum DownGhostClearType
    {
        /// <summary>
        /// 效果模式一
        /// </summary>
        Effect1 = 0,
        /// <summary>
        /// 关闭
        /// </summary>
        Closed = 1,
        /// <summary>
        /// 效果模式二
        /// </summary>
        Effect2 = 2,
        /// <summary>
        /// 效果模式三
        /// </summary>
        Effect3 = 3,
        /// <summary>
        /// 效果模式四
        /// </summary>
        Effect4 = 4,
        /// <summary>
        /// 效果模式五
        /// </summary>
        Effect5 = 5,
        /// <summary>
        /// 效果模式六
        /// </summary>
        Effect6 = 6,
        /// <summary>
        /// 效果模式七
        /// </summary>
        Effect7 = 7
    }

    /// <summary>
    /// 第一行补偿
    /// </summary>
    [Serializable]
    public enum FirstLineCompensationType
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Closed  = 0,
        /// <summary>
        /// 效果模式一
        /// </summary>
        Effect1 = 1,
        /// <summary>
        /// 效果模式二
        /// </summary>
        Effect2 = 2,
        /// <summary>
        /// 效果模式三
        /// </summary>
        Effect3 = 3,
        /// <summary>
        /// 效果模式四
        /// </summary>
        Effect4 = 4,
        /// <summary>
        /// 效果模式五
        /// </summary>
        Effect5 = 5,
        /// <summary>
        /// 效果模式六
        /// </summary>
        Effect6 = 6,
        /// <summary>
        /// 效果模式七
        /// </summary>
        Effect7 = 7
    }

    /// <summary>
    /// 发送的版本信息
    /// </summary>
    public enum EVersionType
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        Sender,
        /// <summary>
        /// 扫描板MCU
        /// </summary>
        ScannerMCU,
        /// <summary>
        /// 扫描板FPGA 
        /// </summary>
        ScannerFPGA,
        /// <summary>
        /// 扫描板模组MCU
        /// </summary>
        MoudeMCU,
        /// <summary>
        /// 发送卡FPGA 
        /// </summary>
        SenderFPGA,
        /// <summary>
        /// 发送卡DIM数量3D FPGA
        /// </summary>
        Sender3DFPGA,
        /// <summary>
        /// 发送卡DIM数据量3D MCU
        /// </summary>
        Sender3DMCU,
        // Names the version reader (273) gives the same programs.
        SenderMcu = Sender,
        SenderFpga = SenderFPGA,
        ScannerMcu = ScannerMCU,
        ScannerFpga = ScannerFPGA,
        ModuleMcu = MoudeMCU,
        Sender3DFpga = Sender3DFPGA,
        Sender3DMcu = Sender3DMCU,
    }

    /// <summary>
    /// 功能类型
    /// </summary>
    [Serializable]
    public enum FunctionType : ushort
    {
        /// <summary>
        /// Nova PRO
        /// </summary>
        NovaPro_Name,

        /// <summary>
        /// Nova PRO HD
        /// </summary>
        NovaPro_HD,

        /// <summary>
        /// VX2
        /// </summary>
        VX2_Name,

        /// <summary>
        /// VX4
        /// </summary>
        VX4_Name,

        /// <summary>
        /// K4U
        /// </summary>
        K4U_Name,

        /// <summary>
        /// K2U
        /// </summary>
        K2U_Name,

        /// <summary>
        /// VX4S
        /// </summary>
        VX4S_Name,

        /// <summary>
        /// VX4S-N
        /// </summary>
        VX4S_N_Name,

        /// <summary>
        /// VX2S
        /// </summary>
        VX2S_Name,

        /// <summary>
        /// VX5
        /// </summary>
        VX5_Name,

        /// <summary>
        /// K4
        /// </summary>
        K4_Name,

        /// <summary>
        /// K4S
        /// </summary>
        K4S_Name,

        /// <summary>
        /// K4S-N
        /// </summary>
        K4S_N_Name,

        /// <summary>
        /// VD43
        /// </summary>
        VD43_Name,

        /// <summary>
        /// TVctrl_230R_Name
        /// </summary>
        TVctrl_230R_Name,

        /// <summary>
        /// VX2U
        /// </summary>
        VX2U_Name,

        /// <summary>
        /// VX4U
        /// </summary>
        VX4U_Name,

        /// <summary>
        /// CVT4K
        /// </summary>
        CVT4K_Name,

        /// <summary>
        /// 其它
        /// </summary>
        Defalut
    }
}
