using System;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///  温湿度传感器外设类型
    /// </summary>
    [Serializable]
    public enum OutDeviceType
    {
        /// <summary>
        ///  光感
        /// </summary>
        LightSensor,

        /// <summary>
        /// 温湿度传感器
        /// </summary>
        TemAndHumSesor,

        /// <summary>
        /// 眼镜发射器
        /// </summary>
        Emitter_3D,
        /// <summary>
        /// 温度传感器
        /// </summary>
        TemperatureSensor,
        /// <summary>
        /// 湿度传感器
        /// </summary>
        HumiditySensor,

        /// <summary>
        /// None is 0xFF, outside the implicit 0..4 run of the members above. It stays apart from
        /// them if more sensors are appended after HumiditySensor.
        /// </summary>
        None = 0xFF,

        // Names and codes that the protocol parser (240) reads and writes.
        TemAndHum = 1,
        LedDevice = 5,
        AudioOutDevice = 6,
        MaLongProductDevice = 7,
        LedOfLS3006A31 = 8,
        ScreenDetectDevice = 9,
        Other1 = 10,
        Other2 = 11,
        Other3 = 12,

        // Names the monitor part (375) uses: the first is LightSensor's second name; the tree
        // gives no code for "not supported", so it takes 0xFE, apart from every real value.
        OutDeviceType_LightSensor = LightSensor,
        OutDeviceType_NotSupport = 0xFE,
        // Names the light-sensor readers of 025 use for the brightness sensor
        BSensor = LightSensor,
        OUTDEVICE_SENSOR = LightSensor,
        // Peripheral types 062's automatic power page sends in place of the scanning ones (a scanning
        // blue or green device goes as blue or red); no code for them in the tree (numbered apart).
        Blue = 0x5800,
        Red = 0x5801,
        ScaningBlue = 0x5802,
        ScaningGreen = 0x5803,
    }

    /// <summary>
    ///  光传感器安装位置
    /// </summary>
    public enum EnLightSensorSite
    {
        /// <summary>
        /// 功能卡安装位置
        /// </summary>
        FunctionCard = 0,

        /// <summary>
        /// 发送卡安装位置
        /// </summary>
        SendCard = 1,

        /// <summary>
        /// 无光感
        /// </summary>
        None = 0xFF,
    }

    /// <summary>
    /// Value has meaning only when IsValid is true. A default instance has IsValid false and Value
    /// 0, so a zero reading must not be taken as measured unless the flag is set.
    /// </summary>
    [Serializable]
    public struct ValueInfo
    {
        /// <summary>
        /// 数值是否有效
        /// </summary>
        public bool IsValid;
        /// <summary>
        /// 数值
        /// </summary>
        public Single Value;
    }

    /// <summary>
    /// 烟感状态信息
    /// </summary>
    [Serializable]
    public struct SmokeAlarmInfo
    {
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsValid;

        /// <summary>
        /// 是否报警
        /// </summary>
        public bool IsSmokeAlarm;
    }

    #region 映射关系

    /// <summary>
    /// HUB中端口所接的插座的模式
    /// </summary>
    [Serializable]
    public enum SocketModeType
    {
        /// <summary>
        /// 每个HUB端口连接模块数小等于4个的DATA2
        /// </summary>
        LessOrEqual4_Data2 = 0x00,

        /// <summary>
        /// 每个HUB端口连接模块数小等于4个的DATA1
        /// </summary>
        LessOrEqual4_Data1 = 0x01,
        /// <summary>
        /// 每个HUB端口连接模块数大于4则小于等于8个的,DATA1
        /// </summary>
        LessOrEqual8_Data1 = 0x02,
        /// <summary>
        /// 每个HUB端口连接模块数大于4则小于等于8个的,DATA2
        /// </summary>
        LessOrEqual8_Data2 = 0x03,
        /// <summary>
        /// 每个HUB端口连接模块数大于8个的
        /// </summary>
        MoreThan8 = 0x04,

        /// <summary>
        /// 0xFF is the "not one of the listed modes" value, here and in the other mapping enums
        /// that follow. Values 0x05 to 0xFE are unassigned, so a cast from a raw byte can yield a
        /// value that is neither a named mode nor Unknown.
        /// </summary>
        Unknown = 0xFF,
    }

    /// <summary>
    /// 模块扫描方式  
    /// </summary>
    [Serializable]
    public enum ModuleScanMode
    {
        /// <summary>
        ///行扫模式
        /// </summary>
        RowScanMode = 0x00,
        /// <summary>
        /// 列扫模式
        /// </summary>
        ColumnScanMode = 0x01,
        /// <summary>
        /// 未知模式
        /// </summary>
        UnKnown = 0x02
    }

    /// <summary>
    /// 模块级联方向 
    /// </summary>
    [Serializable]
    public enum ModuleCascadeDiretion
    {
        /// <summary>
        /// 从右往左
        /// </summary>
        RightLeft = 0x00,
        // Names the MBI5756 smart setting (103) uses for the two horizontal cascades (it treats them alike).
        CascadeDiretionH = LeftRight,
        CascadeDiretionL = RightLeft,
        /// <summary>
        /// 从左往右
        /// </summary>
        LeftRight = 0x01,
        /// <summary>
        /// 从下往上
        /// </summary>
        DownUp = 0x02,
        /// <summary>
        /// 从上往下
        /// </summary>
        UpDown = 0x03,
        // Names the ICN2065 chip part (210) uses: cascading from left to right, and upward; its whole-column cascade
        // has no code in the tree (0x2100 block).
        CombineFromLeftToRight = LeftRight,
        ModuleCascadeDiretionUp = DownUp,
        EntireCol = 0x2100,
        // Cascades the MBS7752 chip part (216) stacks the data groups per module row for; no code in the tree (0x2100 block).
        eDownZigzag = 0x2101,
        eDownTopToDown = 0x2102,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF,
        // Horizontal cascades of the DP3368 chip part (121), from the top and from the bottom; no code for them in the tree (numbered apart).
        HorTop = 0x1F00,
        HorDown = 0x1F01,
        // Names the HX8864 chip part (130) uses for the horizontal cascades (as 063's Horizontal and Horizontal_Reverse).
        Horizotal = LeftRight,
        InverseHorizotal = RightLeft,
        FromLeftToRight = LeftRight,
        // Column cascades of the CFD555B chip part (134); no code for them in the tree (numbered apart).
        COLUMN_SCAN = 0x1F02,
        COLUMN_SCAN_OPPOSITE = 0x1F03,
        // Names the SM16017DS chip part (136) uses for the horizontal cascades (as 064's ModuleCascadeRight and Left).
        MODULE_RIGHT_CASCADE = LeftRight,
        MODULE_LEFT_CASCADE = RightLeft,
        // Column-first cascades the chip tool chain (387) tests for; no code for them was found, so they are numbered apart (0x3870 block).
        ModCascade_ColumnFrist = 0x3870,
        ModCascade_ColumnComp = 0x3871,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        MCD_HORISONTAL_SERPENT = 0x10,
        MCD_HORISONTAL_PARALL = 0x11,
        MCD_VERTICAL_SERPENT = 0x12,
        MCD_VERTICAL_PARALL = 0x13,
        Positive = 0x14,
        XY = 0x15,
        // Single- and double-input cascades the monitor part (301) names; no code for them was
        // found, so they too are numbered apart from the codes above.
        LeftToRightSingleIN = 0x20,
        LeftToRightDoubleIN = 0x21,
        RightToLeftSingleIN = 0x22,
        RightToLeftDoubleIN = 0x23,
        // Names the common calculators (063) use for the four cascade directions above.
        RightToLeft = RightLeft,
        LeftToRight = LeftRight,
        BottomToUp = DownUp,
        UpToBottom = UpDown,
        // Names the point-detect part (379) uses for the four cascade directions.
        Left_To_Right = LeftRight,
        LeftToRigth = LeftRight,
        Right_To_Left = RightLeft,
        RigthToLeft = RightLeft,
        Down_to_Up = DownUp,
        Up_to_Down = UpDown,
        // 379: modules cascade vertically, turning at the top from right to left; no code for it
        // was found, so it is numbered apart (0x2700 block).
        UpToDownAndRightToLeft = 0x2700,
        // 063: horizontal cascade left to right, and the reversed ones (right to left, bottom to top).
        Horizontal = LeftRight,
        Horizontal_Reverse = RightLeft,
        Vertical_Reverse = DownUp,
        // Second names 119 (Nova.DMLayer.Object) uses.
        Up2Down = UpDown,
        Down2Up = DownUp,
        Right2Left = RightLeft,
        // Names the CFD8385 chip part (324) uses for cascading to the right and to the left.
        CascadeRight = LeftRight,
        CascadeLeft = RightLeft,
        // Names the SM16259 chip part (033) uses; no code for them was found in the tree.
        SameRow = 0x16,
        SameColumn = 0x17,
        // Names the ICND2100 chip part (266) uses; no code for them was found in the tree.
        TopN = 0x18,
        LeftN = 0x19,
        // Names the SCL8080 chip part (081) uses; no code for them was found, so they are numbered apart.
        RightBroandLeft = 0x1A,
        LeftBroandRight = 0x1B,
        // Names the SCL8081 chip part (280) uses for the two horizontal cascade directions.
        eLeftRight = LeftRight,
        eRightLeft = RightLeft,
        // Names the CFD455C chip part (064) uses for the horizontal cascades.
        ModuleCascadeRight = LeftRight,
        ModuleCascadeLeft = RightLeft,
        // Names the TBS5266B chip part (282) uses for the two vertical cascade directions.
        ToDown = UpDown,
        ToUp = DownUp,
        // Names the DP3246 common-project chip part (054) uses; no code for them was found, so they are numbered apart.
        LINE_WITH_COLUM = 0x1200,
        COLUM_WITH_LINE = 0x1201,
        // Names the CNS7153 chip part (043) uses (one-by-two cascades); no code for them was found, so they are numbered apart.
        OneByTwoDC3_ToLeft = 0x1300,
        OneByTwoDC3_ToRight = 0x1301,
        // Names the NT27052 chip part (127) uses for the two vertical cascade directions.
        DownToUp = DownUp,
        UpToDown = UpDown,
        // Name the CFD304 chip part (385) tests with LeftToRight for the horizontal cascade; no code for it was found,
        // so it is numbered apart.
        LeftAndRight = 0x1B00,
        // Names the HX8932 plug-in (349) uses for existing values.
        MCD_NORMAL_LEFT = RightLeft,
        MCD_NORMAL_RIGHT = LeftRight,
        // Names the SM16388 wizard (226) uses for the cascades that stack data groups over module rows; no code for them
        // was found in the tree, so they are numbered apart.
        Row = 0x2C00,
        Qu = 0x2C01,
        // Name the MY9758 wizard (206) uses for cascading downwards.
        CascadeDown = UpDown,
        // Names the RT5967 wizard (177) uses for the two horizontal cascades.
        EModuleDirRightToLeft = RightLeft,
        EModuleDirLeftToRight = LeftRight,
        // Names the LS9952 chip part (314) uses for cascading to the right and to the left (as ModuleCascadeRight/Left).
        DIRECTION_RIGHT = LeftRight,
        DIRECTION_LEFT = RightLeft,
        // Names the LS9903 chip part (111) uses for cascading out from the centre to the left and to the right; no code for them was found,
        // so they are numbered apart (0x2D00 block).
        CenterTalrerexLeft = 0x2D00,
        CenterTalrerexRight = 0x2D01,
        // Names the LS9932 chip part (078) uses for cascading to the right and to the left.
        RIGHT = LeftRight,
        LEFT = RightLeft,
        // The MBI5264 plug-in's (371) names for cascading to the right and to the left.
        Right = LeftRight,
        Left = RightLeft,
        // Names the HS3257 chip part (310) uses for a stopped cascade; no code for them in the tree (0x3200 block).
        STOP = 0x3200,
        STOP_V1_SYS = 0x3201,
        // Names the RT5977 chip part (053) uses for the two horizontal cascades.
        LINE_HORIZONTAL_INC_DIR = LeftRight,
        LINE_HORIZONTAL_DEC_DIR = RightLeft,
        // Names the ICND2112 chip part (138) uses: horizontal cascades forward (left to right) and backward, vertical forward (top down) and backward.
        HDisplayForward = LeftRight,
        HDisplayBackward = RightLeft,
        VDisplayForward = UpDown,
        VDisplayBackward = DownUp,
        // Column cascades the TBS3268 chip part (153) stacks the data groups per module row for (as CFD555B's column cascades).
        LeftTop_Column = COLUMN_SCAN,
        RightBottom_Column = COLUMN_SCAN_OPPOSITE,
        // Names the MBI5251 chip part (285) uses for the vertical (Y) cascades: top-down and bottom-up.
        CascadeY = UpDown,
        YCascadeX = DownUp,
        TopDown = UpDown,
        BottomUp = DownUp,
        // Names the SM16380SH chip part (289) uses for the row cascades (data groups scale with module rows, as the vertical cascades).
        Diretion_RowAlone = UpDown,
        Diretion_RowMix = DownUp,
        // Names the ICND2165 chip part (311) uses.
        CASCADE_DOWN = UpDown,
        CASCADE_UP = DownUp,
        // Names the SM16369 plug-in (363) uses for left-to-right and right-to-left cascading.
        LToR = LeftRight,
        RToL = RightLeft,
        // Names the DP3369S chip part (372) uses for the two horizontal cascades (it treats them alike).
        Right_Down = LeftRight,
        Right_Up = RightLeft,
        // Names the CNS7263 chip part (290) uses for the cascades whose data groups scale with module rows (the vertical cascades).
        Category1 = UpDown,
        Default = DownUp,
        // Names the SM16318 chip part (312) uses; no code for it in the tree (0x3200 block).
        Vertical_First = 0x3202,
        Horizontal_First = 0x3203,
        // Names the UCS5603 plug-in (370) uses; its two left-right cascades have no code in the tree (0x3300 block).
        LeftRightModuleCascade = 0x3300,
        LeftRightConfigCascade = 0x3301,
        // Names the GALVITRA2200 chip part (284) uses for the two vertical cascades (up-down and its mirror, down-up).
        Vertical = UpDown,
        VerticalMirror = DownUp,
        // The Z-shaped cascades the LS9956 chip part (224) tests for; no code for them in the tree (0x2910 block).
        ZSingle = 0x2913,
        ZFold = 0x2914,
        // Names the CFD465A chip part (317) uses for the cascades by row; no codes for them in the tree (numbered apart,
        // 0x3240 block).
        ByRow = 0x3240,
        ByRowByRow = 0x3241,
        // Name the HG2248 chip part (185) uses for left-to-right cascading.
        LeftToRright = LeftRight,
        // Names the ICND2168 chip part (222) uses for horizontal and vertical cascading.
        CASCADETYPE_HORIZONTAL = LeftRight,
        CASCADETYPE_VERTICAL = UpDown,
        // Names the LS9928 chip part (256) uses for vertical cascading and its reverse.
        VerticalLeft = UpDown,
        VeticalLeftReverse = DownUp,
        // Names the CFD325A chip part (277) uses for horizontal cascading either way.
        LEFT_TO_RIGHT = LeftRight,
        RIGHT_TO_LEFT = RightLeft,
        // Names the LS9917 chip part (333) uses for the downward (top to bottom) and upward cascades.
        DOWNWARD_TYPE = UpDown,
        UPWARD_TYPE = DownUp,
        // The XM11202G auto-set page's (147) pixel cascade; no code in the tree (0x3700 block).
        CascadeInPixel = 0x3732,
        // Names the SM16289 chip part (263) uses for horizontal cascading either way.
        CascadeLeftToRight = LeftRight,
        CascadeRightToLeft = RightLeft,
        // Names the SM16169SH chip part (296) uses for horizontal and vertical cascading.
        LeftTopToRightbottom = LeftRight,
        LefttopToLeftbottom = UpDown,
        // Names the MBI5268 chip part (308) uses for column cascading and the default (first) direction.
        ModuleCascadeDirectionColumn = COLUMN_SCAN,
        ModuleCascadeDirectionDefault = RightLeft,
        // Names the HX8128 chip part (390) uses for its two vertical cascades (data groups counted per module row), as the LS9917's downward and upward.
        MLURUD = UpDown,
        MLULRD = DownUp,
        // The segment cascade the MBI5850B chip part (315) tests for; no code for it in the tree (0x3900 block).
        SegmentCascade = 0x3958,
        // Name the MBI5759B chip part (219) uses for the column cascade (data groups per module row, as the column scan).
        Column = COLUMN_SCAN,
        // Names the MBI5253NewB chip part (356) uses for the two column cascades (as the TBS3268's).
        ColLeft = COLUMN_SCAN,
        ColRight = COLUMN_SCAN_OPPOSITE,
        // Names the DP5125H chip part (069) uses: rows first is the left-to-right cascade, columns first the up-down one.
        FirstRowThenCol = LeftRight,
        FirstColThenRow = UpDown,
        // Cascades the monitor-card row-line parser (398) names (user-defined, 16/8 PT and 16/8 TP); no code in the tree (0x3E00 block).
        USERDEF = 0x3E33,
        MPT16 = 0x3E34,
        MPT8 = 0x3E35,
        PMT16 = 0x3E36,
        PMT8 = 0x3E37,
    }

    /// <summary>
    /// 调制模式  
    /// </summary>
    [Serializable]
    public enum ModulationModeType
    {
        /// <summary>
        /// 不带分频器
        /// </summary>
        NoDistributor = 0x00,

        /// <summary>
        /// 4分频模式
        /// </summary>
        TwoToFour = 0x01,

        /// <summary>
        /// 8分频模式
        /// </summary>
        OneToEight = 0x02,
        /// <summary>
        /// The modes jump from 0x02 straight to 0xFF. Any byte from 0x03 to 0xFE casts to an
        /// unnamed value, and Enum.IsDefined returns false for it.
        /// </summary>
        Unknown = 0xFF,

        // Names and codes that the protocol parser (240) reads and writes.
        Front = 3,
        Back = 4,
        Common = 5,
        // Names the modulation block of the software space (125) uses;
        // no code was found for the two gamma modes, so they are numbered apart.
        UseGammaModulationMode = 0x10,
        UseNoneGammaModulationMode = 0x11,
        // Names the hardware-config accessors (025) use, by the port's mode byte: 0 unused, 1 in use (written for redundancy), 2 media distribution (written for copy), any other byte an error
        NoUse = NoDistributor,
        Use = TwoToFour,
        REDUNDANCY = TwoToFour,
        MediaDistribution = OneToEight,
        COPY = OneToEight,
        Error = Unknown,
        // The sender modulation modes the old program loader (426) tests; no codes in the tree,
        // so numbered apart (0x3508 up); None is its "not read yet".
        ANGLEMODE = 0x3508,
        DISTANCEMODE = 0x3509,
        OTHERMODE = 0x350A,
        None = 0x350B,
        U6 = 0x350C,
        U7 = 0x350D,
    }

    /// <summary>
    /// UCS512表现方式  
    /// </summary>
    [Serializable]
    public enum UCS512DisplayMode
    {
        /// <summary>
        /// 正常模式
        /// </summary>
        NormalMode = 0x00,
        /// <summary>
        /// 地址码模式 
        /// </summary>
        AddressCodeMode = 0x01,
    }

    /// <summary>
    /// 灰阶定义  
    /// </summary>
    [Serializable]
    public enum GrayModeType
    {
        /// <summary>
        /// 低灰
        /// </summary>
        Lowlight = 0x00,
        /// <summary>
        /// 正常灰阶
        /// </summary>
        Normallight = 0x01,
        // Name the DP3368 chip part (121) uses for the default (normal) gray mode.
        Mode_1 = Normallight,
        // The HX8864 auto-set default (130, linear gray); no code for it in the tree (numbered apart).
        LinearRG = 0x1F00,
        // The CFD555B auto-set default (134); no code for it in the tree (numbered apart).
        IMPROVE_ONE = 0x1F01,
        // Names the SM16017DS chip part (136) uses: its normal mode, and its four linear modes, which it names by the four
        // entries of 625's GrayModeName table (low, normal, high, lower low) in the order it tests them.
        TYPE_512_NORMALMODE = Normallight,
        GRAY_MODE_LZP = Lowlight,
        GRAY_MODE_LINEAR = Normallight,
        GRAY_MODE_LINEAR_DC = Highlight,
        GRAY_MODE_LINEAR_ZERO_POINT = LowerLowLight,
        /// <summary>
        /// 高灰阶
        /// </summary>
        Highlight = 0x02,
        // The ICN2065 auto-set default (210); no code for it was found, so it is numbered apart (0x2100 block).
        NoFrameDelay = 0x2100,
        // The MBS7752 auto-set default (216); no code for it was found (0x2100 block).
        GrayModeStar = 0x2101,
        // The four gray curves of the DP5125H common-project part (252), which indexes the four gray-mode names and
        // searches modes 0-3 by number: high refresh, cosine, linear (its default) and square take the four modes in
        // that pairing (a placeholder: the tree does not pair them).
        Normal = Normallight,
        HR_MODE = Highlight,
        COS = Lowlight,
        LINEARITY = Normallight,
        SQUARE = LowerLowLight,

        /// <summary>
        /// 最低灰阶
        /// </summary>
        LowerLowLight = 0x03,
        /// <summary>
        /// LowerLowLight is 0x03 and sits after Highlight, so the numeric order of the codes does
        /// not follow the order of gray level.
        /// </summary>
        Unknown = 0xFF,
        // The chip tool chain's (387) default gray mode; no code for it was found, so it is numbered apart (0x3870 block).
        GRY = 0x3870,
        // Names the hub part (350) uses; the table keeps the mode in a nibble, so these take the next free codes
        // below 16 (none was found in the tree).
        Much_SubField = 0x04,
        Broadcast = 0x05,
        // Name the TLC5945 chip part (196) uses; no code for it was found in the tree, so it takes the next free code below 16.
        GrayMode_PWM = 0x06,
        // Name the decode-chip pages (094's GrayLightScale default) use; no code for it was found in the tree, so it takes the next free code below 16.
        Mode2048 = 0x07,
        // Names the SM16259 chip part (033) uses; no code for them was found in the tree, so they take the next free codes below 16.
        MaxSubFildNoneRef1 = 0x08,
        MaxSubFildOneRef2 = 0x09,
        // Name the ICND2100 chip part (266) uses for the general (normal) gray mode.
        GENERAL = Normallight,
        // Name the SCL8080 chip part (081) uses; no code for it was found in the tree, so it takes the next free code below 16.
        GN_X_N = 0x0A,
        // Name the MBI5850 chip part (123) uses; no code for it was found in the tree, so it takes the next free code below 16.
        PulseIncTime = 0x0B,
        // Gray modes 0..2 as the scanner capabilities (179) loop over them: low gray first, traditional, high refresh.
        GrayMode0 = Lowlight,
        GrayMode1 = Normallight,
        // Name the AXS6018 wizard (096) uses for the default gray mode (its comment: 默认值1).
        Mode1 = Normallight,
        // The segmented gray mode the SM16388 wizard (226) sets; no code for it was found in the tree, so it is numbered apart.
        Seg_TimeSelfDefine = 0x2C00,
        GrayMode2 = Highlight,
        低灰优先模式 = Lowlight,
        传统模式 = Normallight,
        // Names the CS2017S capability page (041) uses, in the order of the mode-name table (UC_Capability_Base.GrayModeName):
        // 65535 levels with low light, 16384 with normal, 4096 with high light, not rounded with lower-low light.
        Gray65535 = Lowlight,
        Gray16384 = Normallight,
        Gray4096 = Highlight,
        GrayNotRound = LowerLowLight,
        高刷新模式 = Highlight,
        // Name the SCL8081 chip part (280) uses; no code for it was found in the tree, so it takes the next free code below 16.
        eHighLightAdjustable = 0x0C,
        // Names the DP3246 common-project chip part (054) uses: HG is the high-light mode (it indexes the mode-name table); GRAY_MODE_75 has no code in the tree, so it is numbered apart.
        GRAYMODE_HG = Highlight,
        GRAY_MODE_75 = 0x1200,
        // Names the CS2017 capability page (083) uses: they index the mode-name table (HL low, HR normal, HG high, LL lower-low).
        HL = Lowlight,
        HR = Normallight,
        HG = Highlight,
        LL = LowerLowLight,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        ExpandMode = 0x1E00,
        // Name the MBI5864 smart setting (113) uses for the standard (normal) gray mode.
        Standard = Normallight,
        // Name the FM6047 chip part (143) uses; no code for it was found, so it is numbered apart.
        Quadratic = 0x1201,
        // Name the CFD455J chip part (144) uses; no code for it was found, so it is numbered apart.
        Fixed = 0x1202,
        // Name the CNS7153 chip part (043) uses; no code for it was found in the tree, so it is numbered apart.
        ReferenceMultiplicity = 0x1300,
        // Name the HW accessor calculator (346) skips as the automatic choice; no code for it was found in the tree, so it takes the next free code below 16.
        MODE_AUTO = 0x0F,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        GRAY_MODE_AUTO = 0x1500,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree, so it takes the next free code below 16.
        Grey8h12l = 0x0D,
        // Name the MTS01 chip part (331) uses; no code for it was found in the tree, so it takes the next free code below 16.
        SimpleMode = 0x0E,
        // Name the MBI5754B chip part (050) uses for the common (normal) gray mode.
        CommonMode = Normallight,
        // Name the NT27052 chip part (127) uses; no code for it was found and no code below 16 is free, so it is numbered apart.
        Gray16M = 0x1B00,
        // Name the CFD304 chip part (385) uses; no code for it was found and no code below 16 is free, so it is numbered apart.
        Segment = 0x1B01,
        // Names the HX8932 plug-in (349) uses for existing values.
        STANDARD = Normallight,
        LOW_LUMINANCE = Lowlight,
        HighGrayNow = Highlight,
        // Names the HX8932 plug-in (349) uses; the tree gives no code for them, so they are numbered apart (0x1A00 block).
        GM_14BIT_PWM = 0x1A00,
        CLASSIC_OE = 0x1A01,

        // Names the RT5938SS_Com chip part (380) uses (linear decoding and its PWM/remap/algorithm gray scales);
        // no code for them was found in the tree, so they are numbered apart.
        Linear = 0x1C00,
        // The LS chip hub's (128) auto-set default; no code for it was found and no code below 16 is free, so it is
        // numbered apart (0x2D00 block).
        BIT_GRAY_DECODE = 0x2D00,
        // The LS9952 auto-set default (314); no code for it in the tree (numbered apart).
        LOOP9096_MODE = 0x2D01,
        // The LS9903 auto-set default (111); no code for it in the tree (numbered apart).
        priorityBright = 0x2D02,
        // The LS9932 auto-set default (078); no code for it in the tree (numbered apart).
        GrayTile = 0x2D03,
        GrayMode_Algo3 = 0x1C01,
        GrayMode_Remap = 0x1C02,
        GrayMode_Algo = 0x1C03,
        // Gray modes the calculator of 025 tests; no code in the tree (numbered apart, 0x2000 up)
        ExGray = 0x2000,
        NoSupportMode = 0x2001,
        // The dot-by-dot gray mode (逐点) the MY9758 wizard (206) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        Dot = 0x2000,
        // The gray mode the RT5967 wizard (177) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        EGrayModeLg = 0x2001,
        // The gray mode the ICND1065L wizard (162) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        ConstantCurrent = 0x2002,
        // Names the MBI5264 plug-in (371) uses: the common mode; the independent mode has no code in the tree (0x2200 block).
        Common = CommonMode,
        Independent = 0x2200,
        // Names the HS3257 chip part (310) uses.
        MODE_LINEAR = GRAY_MODE_LINEAR,
        // Name the RT5977 chip part (053) uses for the standard (normal) gray mode.
        StandardGray = Normallight,
        // The TBS3268 auto-set default (153, the four-beat START mode); no code for it in the tree (numbered apart, 0x2900 block).
        GrayMode_NewAddSTART = 0x2900,
        // The CX5720 auto-set default (236, the ASIC gray mode); no code for it in the tree (numbered apart, 0x2900 block).
        ST_ASIC = 0x2901,
        // The MBI5269 auto-set default (241, 16-step IC decode); no code for it in the tree (numbered apart, 0x2900 block).
        IC_16_STEP_DECODE = 0x2902,
        // The MBI5251 chip part's (285) accurate-gray mode; no code for it in the tree (0x2F00 block).
        AccurateGray = 0x2F00,
        // Name the SM16380SH chip part (289) uses for the normal gray mode.
        GrayTypeNormal = Normallight,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        GRAY_14BIT_MULTIPLE_FIELD = 0x3200,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        S1 = 0x3300,
        // Names the SM16369 plug-in (363) uses; no code in the tree (0x3300 block).
        A = 0x3301,
        // Name the ICND2263 chip part (149) uses for the low-light gray mode.
        LowLight = Lowlight,
        // Names the MBI5034B capability page (272) uses, in the order of 625's GrayModeName table it indexes them by (0 Basic,
        // 1 Balance, 2 Enhance, 3 BalanceWithExtend), and the count of those four modes its capability loops over.
        Basic = Lowlight,
        Balance = Normallight,
        Enhance = Highlight,
        BalanceWithExtend = LowerLowLight,
        GrayModeNum = 4,
        // Name the CNS7263 chip part (290) uses for the PWM gray mode.
        Pwm_Mode = GrayMode_PWM,
        // Names the SM16318 chip part (312) uses for the chip's own (hardware) gray mode; no code for it in the tree (0x3200 block).
        Manual = 0x3201,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        CutOff = 0x3302,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        InsideScanTime = 0x2E10,
        // The LS9956 auto-set default (224); no code for it in the tree (0x2910 block).
        HighLowMode = 0x2910,
        // The LS9001 plug-in's (089) gray mode; no code for it in the tree (0x3700 block).
        Other = 0x3702,
        // The grey mode the HG2248 chip part (185) fixes; no code for it in the tree (0x3900 block).
        Fix1CycleWith9Level = 0x3900,
        // The grey mode the ICND2168 chip part (222) sets; no code for it in the tree (0x3900 block).
        GRAYMODE_PREPROCESS_LUT = 0x390F,
        // Name the LS9928 chip part (256) uses for the PWM grey mode.
        PwmMode = GrayMode_PWM,
        // Name the CFD325A chip part (277) uses for the normal grey mode.
        NORMAL_MODE = Normallight,
        // The LS9917 auto-set default (333); no code for it in the tree (0x3A00 block).
        FOURTEEN_FIVE = 0x3A00,
        // The TL3102UD auto-set default (323); no code for it in the tree (0x3A00 block).
        NonLinear = 0x3A01,
        // The CX5721 auto-set's (084) field-time gray mode; no code in the tree (0x3700 block).
        FieldTime = 0x3723,
        // The grey mode the SM16289 chip part (263) sets; no code for it in the tree (0x3900 block).
        GAMMA = 0x392C,
        // The grey mode the SM16169SH chip part (296) sets; no code for it in the tree (0x3900 block).
        GrayDataMode = 0x3933,
        // The grey mode the ICND1068 chip part (306) sets; no code for it in the tree (0x3900 block).
        GrayMode_ByCommandCtrl = 0x393F,
        // The grey mode the MBI5268 chip part (308) sets; no code for it in the tree (0x3900 block).
        FilterMode = 0x3948,
        // Name the HX8128 chip part (390) uses for its gray-first default (the low-gray-first mode).
        First = Lowlight,
        // The grey mode the MBI5850B chip part (315) sets; no code for it in the tree (0x3900 block).
        Shadow = 0x3957,
        // The ICND3069 auto-set default (329); no code for it in the tree (0x3A00 block).
        TwentyRefOneScan = 0x3A02,
        // Name the MBI5253NewB chip part (356) uses for the normal gray mode.
        NormalMode = Normallight,
        // Names the DP5125H chip part (069) uses: its auto-set and default mode are the normal mode; its add-gray, add-bright
        // and mixed modes index the mode-name table after Normal (placeholder pairing, as 252's gray curves).
        Internal = Normallight,
        Smooth = Normallight,
        EMBAddGray = Lowlight,
        EMBAddBright = Highlight,
        EMBMixed = LowerLowLight,
        // The bit-serial gray mode the 9868A capability page (276) sets; no code in the tree (0x53C0 block).
        BIT_SERIAL_NORMAL = 0x53CB,
        // The default gray mode the main program (061) gives a new receiver setup; no code in the tree (0x5840 block).
        Gray_BL = 0x5844,
    }

    /// <summary>
    /// 虚拟模式
    /// </summary>
    [Serializable]
    public enum VirtualModeType
    {
        /// <summary>
        /// 关闭虚拟像素
        /// </summary>
        Disable = 0x00,
        /// <summary>
        /// 虚拟四色，4个子像素组合成3个维度为一组。
        /// </summary>
        Led4Mode1 = 0x87,
        /// <summary>
        /// 虚拟四色，4个子像素组合成3个维度为一组，该模式的第3个子像素是两个用于等效NC区域的虚拟灯珠组合而成
        /// </summary>
        Led4Mode2 = 0x88,
        /// <summary>
        /// 虚拟三色，3个子像素组合成2个维度为一组
        /// </summary>
        Led3 = 0x81,
        /// <summary>
        /// 虚拟三色，3个子像素组合成2个维度为一组
        /// </summary>
        Led31 = 0x82,
        /// <summary>
        /// The enabled modes live in 0x81 to 0x88 and Disable is 0x00, so a nonzero byte below 0x81
        /// is not a named mode.
        /// </summary>
        Unknown = 0xFF,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        VM_DynamicScan = 0x10,
        // The 16-colour virtual mode the monitor part (301) names; no code for it was found, so it
        // is numbered apart (0x100) from every mode code.
        RGB16 = 0x100,
        // Names the hardware-config accessors (025) use for the disabled (non-virtual) mode; the full-lighting mode and the second non-virtual mode (None2), which those accessors also skip, have no code (numbered apart)
        DISABLE = Disable,
        None = Disable,
        None2 = 0x2001,
        VirtualMode0 = Disable,
        General = Disable,
        LIGHTENFULLFILL = 0x2000,
        // The two virtual modes the monitor spot check (405) counts as virtual; no code for them was found, so they are numbered apart (0x3E00 block).
        WidthSuper = 0x3E04,
        WidthLow = 0x3E05,
        // Names the monitor-card row-line parser (398) uses: the real (non-virtual) mode, and the blue and
        // user-defined modes, which have no code in the tree (numbered apart, 0x3E00 block).
        RealMode = Disable,
        NONE = Disable,
        Blue = 0x3E06,
        USERDEF = 0x3E07,
        // Virtual-pixel modes the screen pages of 276 offer; no codes for them in the tree, so they are
        // numbered apart (0x5380 up).
        CommonWithOne = 0x5380,
        CommonWith2PColorSMDOfNormalDoubleVirtual = 0x5381,
        CommonWith2PColorSMDVirtualOfNewMode1 = 0x5382,
        CommonWith2PColorSMDVirtualOfNewMode2 = 0x5383,
        Mode4Alternat = 0x5384,
        Mode4Orig = 0x5385,
        ModeOneCol = 0x5386,
        ModeOneRow = 0x5387,
        NoVirtualWithoutColor = 0x5388,
        NonStandard = 0x5389,
        NonStandardX = 0x538A,
        NonStandardX_2 = 0x538B,
        VirtualX = 0x538C,
    }

    /// <summary>
    /// 插拔再启动模式  
    /// </summary>
    [Serializable]
    public enum ShowTypeWhenPortDisconnected
    {
        /// <summary>
        /// 黑屏
        /// </summary>
        BlackScreen = 0x00,
        /// <summary>
        /// 上一幅画面
        /// </summary>
        LastFrame = 0x01,
        /// <summary>
        /// Only 0x00, 0x01 and 0xFF are named. Everything else read from hardware falls outside the
        /// enum.
        /// </summary>
        Unknown = 0xFF,
    }

    /// <summary>
    /// 分区消隐方式 
    /// </summary>
    [Serializable]
    public enum DisplayModeType
    {
        /// <summary>
        /// 关闭消隐
        /// </summary>
        BlackScreen = 0x00,
        /// <summary>
        /// 上一幅画面
        /// </summary>
        LastFrame = 0x01,
        /// <summary>
        /// 黑屏显示logo
        /// </summary>
        ShowLogo = 0x10,
        /// <summary>
        /// ShowLogo is 0x10, not 0x02. Codes here are not contiguous, so an index into a list of
        /// modes is not the same as the mode value.
        /// </summary>
        Unknown = 0xFF,

        // Names and codes that the protocol parser (240) reads and writes.
        Black = 0x00,
        StopAtLastFrame = 0x01,
        SendLocalScreenFrame = 0x02,
        // Names the effect-setting page (056) uses: black screen, last frame, and the prestored picture,
        // which the parser packs as SendLocalScreenFrame.
        BLACK = BlackScreen,
        LAST_PIC = LastFrame,
        INSIDE_LOGO = SendLocalScreenFrame,
    }
    #endregion 映射关系

    /// <summary>
    /// 机型
    /// </summary>
    [Serializable]
    public enum DeviceTypes
    {
        /// <summary>
        /// 主控类
        /// </summary>
        FirstScaleDevice,
        // Names the LAN-mode and IP-setting forms (093) use for the sending card (the main controller).
        SCREEN = FirstScaleDevice,
        SendingBox = FirstScaleDevice,
        /// <summary>
        /// 4/8串口扫描类
        /// </summary>
        Scanner,
        // Name the DP3368 chip part's extend page (121) sends to the receiving cards under.
        SCANBOARD_UNIT = Scanner,
        // Name the CFD555B extend page (134) sends to the receiving cards under.
        ReceiverCard = Scanner,
        /// <summary>
        /// 扫描板类（Scanner 的别名）
        /// </summary>
        SCANBOARD = Scanner,
        /// <summary>
        /// 4/8串口系列功能卡
        /// </summary>
        FunctionCard,
        /// <summary>
        /// 分配器
        /// </summary>
        Distributor,
        /// <summary>
        /// 3D发射器
        /// </summary>
        Sender3D,
        /// <summary>
        /// 扫描板 (the receiving card, as Scanner)
        /// </summary>
        Receiver = Scanner,
        /// <summary>
        /// Second name the black-screen sleep window (140) reads the energy mode back with: the
        /// register it writes on the receiving cards.
        /// </summary>
        HWM_PLAYER = Scanner,
        /// <summary>
        /// Names the dehumidification services (106) use: the sending card (the controller class) and
        /// the receiving card.
        /// </summary>
        SenderCard = FirstScaleDevice,
        ScanCard = Scanner,
        /// <summary>
        /// Name the burned-package reader (160) uses for the receiving card.
        /// </summary>
        ReceivingCard = Scanner,
        /// <summary>
        /// 服务端设备 (the tree gives no value; numbered apart from the real types)
        /// </summary>
        ServerSDevice = 0xFF,
        // Names the hardware-config accessors (025) use for the sending card (the first-level device) and the receiving card
        Sender = FirstScaleDevice,
        SENDER = FirstScaleDevice,
        SendingCard = FirstScaleDevice,
        DEVICE_TYPE_SENDER = FirstScaleDevice,
        ScanBoard = Scanner,
        Scan = Scanner,
        SCANBD = Scanner,
        ReceiveCard = Scanner,
        // The name 025's NewSoftSpaceBasicAccessor reads the sending card's software space under (0x05000000, which its
        // own writes send to device 0; its twins, 125's and NewSoftSpaceBasicAccessor.2.cs, read it from device 0/SenderCard).
        RECEIVING_CARD = FirstScaleDevice,
        DEVICE_TYPE_SCANBOARD = Scanner,
        SEND_DEVICE_SCANMODULE = Scanner,
        // Name the ICND3065 extend page (195) addresses its register commands with: the receiving cards, device type 1 as the chip pages' own writes give.
        Mars = Scanner,
        // Names the firmware update (209) gives the device a package is for: the sending card, the
        // receiving card, the distributor and the 3D card (the loader's Sender3D).
        SenderType = FirstScaleDevice,
        SENDCARD = FirstScaleDevice,
        RVCardType = Scanner,
        DistributorType = Distributor,
        RVCard3DType = Sender3D,
        // The update's names for the receiving card in its speed-mode branches (its twin
        // FileDataSendStep.2.cs tests Receiver in the same place).
        N9 = Scanner,
        NovaSender = Scanner,
        // The update's one-device branch for a port device; the tree gives no code, so it is
        // numbered apart from the real types (0x2200 block).
        COMM_PORT = 0x2200,
        // Name the LD1074 extend page (243) sends to the receiving cards (cabinet or normal card) under.
        CabinetOrNormalCard = Scanner,
        // Name the MBI5762 extend page (227) addresses its register writes to the receiving cards with.
        LCTSingle = Scanner,
        // Name the SM16380SH page (289) uses for the scan boards.
        DEVICE_SCANBOARD = Scanner,
        // Name the DP3369S extend page (372) gives the MCTRL300 sending card it broadcasts through.
        TalrerexMCTRL300 = FirstScaleDevice,
        // Name the ICND2270 extend page (090) sends its broadcast register writes under: device byte 0.
        None = FirstScaleDevice,
        // Name the CFD465A extend page (317) sends its register groups to the receiving cards under.
        Extend = Scanner,
        // Name the ICND1065S extend page (368) broadcasts its register blocks to the receiving cards under.
        Gigabit = Scanner,
        // Name the SM16169SH extend page (296) uses for the receiving card (as Mars).
        MARS = Scanner,
        // Name the ICND3069 extend page (329) broadcasts its register blocks under (device type 1, as the chip pages' own writes).
        Screen = Scanner,
        // Name the DP5125H extend page (069) sends its register writes to: the receiving card.
        LedDisplayer = Scanner,
        // Names the firmware-update assistant (438) shows a step's progress under: the controller
        // (the sending card) and the receiving card.
        Controller = FirstScaleDevice,
        Scanboard = Scanner,
        // The module (light plank) below the receiving card that the correction UI (275) sends its flash commands to; no code in the
        // tree, numbered apart: 0x43 (the 0x4300 block's byte, since the device type goes out as one byte).
        Module = 0x43,
        // Name the device manager's update progress (374) shows the receiving cards (or hubs) under.
        ScannerOrHub = Scanner,
        // Name the module-ID pages (302) read and write the module flash IDs under: 240's own
        // ReadModuleConfigInfo sends that address (ModuleConfigInfoAddr) to device type 1.
        FLASHBOX = Scanner,
    }

    /// <summary>
    /// 扫描机型  扫描类型，对应为扫描卡参数中的扫描方式
    /// </summary>
    [Serializable]
    public enum ScanType
    {
        /// <summary>
        ///静态
        /// </summary>
        Scan_static = 0x01,
        // Names the ICN2065 chip part (210) uses; its 64-scan with fixed timing and its "no need to choose" entry
        // have no code in the tree (0x2100 block).
        Static = Scan_static,
        SCAN64I = 0x2100,
        NoNeedChoose = 0x2101,
        NoNeed = NoNeedChoose,
        // The double scan the DP5125H common-project part (252) refuses; no code for it was found (0x2100 block).
        Type_DoubleScan = 0x2102,
        // The scan type the type converter (180) counts as no scan (count -1); no code for it was found, so it is numbered apart (0x3180 block).
        ErrorScan = 0x3180,
        // Second name the irregular module editor (191) gives a scan count with no scan type.
        ScanErr = ErrorScan,
        /// <summary>
        /// 动态2扫
        /// </summary>
        Scan_2 = 0x02,
        /// <summary>
        /// 动态3扫
        /// </summary>
        Scan_3 = 0x03,
        /// <summary>
        /// 动态4扫
        /// </summary>
        Scan_4 = 0x04,
        Scan_4P1 = Scan_4,
        /// <summary>
        /// 动态5扫
        /// </summary>
        Scan_5 = 0x05,
        /// <summary>
        /// 动态6扫
        /// </summary>
        Scan_6 = 0x06,
        /// <summary>
        /// 动态7扫
        /// </summary>
        Scan_7 = 0x07,
        /// <summary>
        /// 动态8扫
        /// </summary>
        Scan_8 = 0x08,
        /// <summary>
        /// 动态9扫
        /// </summary>
        Scan_9 = 0x09,
        /// <summary>
        /// 动态10扫
        /// </summary>
        Scan_10 = 0x0A,
        /// <summary>
        /// 动态11扫
        /// </summary>
        Scan_11 = 0x0B,
        /// <summary>
        /// 动态12扫
        /// </summary>
        Scan_12 = 0x0C,
        /// <summary>
        /// 动态13扫
        /// </summary>
        Scan_13 = 0x0D,
        /// <summary>
        /// 动态14扫
        /// </summary>
        Scan_14 = 0x0E,
        /// <summary>
        /// 动态15扫
        /// </summary>
        Scan_15 = 0x0F,
        /// <summary>
        /// 动态16扫
        /// </summary>
        Scan_16 = 0x10,
        // The MBS7752 auto-set default (216), the top of its range: 16 scans.
        eFStatValue16 = Scan_16,
        /// <summary>
        /// 动态17扫
        /// </summary>
        Scan_17 = 0x11,
        /// <summary>
        /// 动态18扫
        /// </summary>
        Scan_18 = 0x12,
        /// <summary>
        /// 动态19扫
        /// </summary>
        Scan_19 = 0x13,
        /// <summary>
        /// 动态20扫
        /// </summary>
        Scan_20 = 0x14,
        /// <summary>
        /// 动态21扫
        /// </summary>
        Scan_21 = 0x15,
        /// <summary>
        /// 动态22扫
        /// </summary>
        Scan_22 = 0x16,
        /// <summary>
        /// 动态23扫
        /// </summary>
        Scan_23 = 0x17,
        /// <summary>
        /// 动态24扫
        /// </summary>
        Scan_24 = 0x18,
        /// <summary>
        /// 动态25扫
        /// </summary>
        Scan_25 = 0x19,
        /// <summary>
        /// 动态26扫
        /// </summary>
        Scan_26 = 0x1A,
        /// <summary>
        /// 动态27扫
        /// </summary>
        Scan_27 = 0x1B,
        /// <summary>
        /// 动态28扫
        /// </summary>
        Scan_28 = 0x1C,
        /// <summary>
        /// 动态29扫
        /// </summary>
        Scan_29 = 0x1D,
        /// <summary>
        /// 动态30扫
        /// </summary>
        Scan_30 = 0x1E,
        /// <summary>
        /// 动态31扫
        /// </summary>
        Scan_31 = 0x1F,
        /// <summary>
        /// 动态32扫
        /// </summary>
        Scan_32 = 0x20,
        Scan32 = Scan_32,
        /// <summary>
        /// 动态33扫
        /// </summary>
        Scan_33 = 0x21,
        /// <summary>
        /// 动态34扫
        /// </summary>
        Scan_34 = 0x22,
        /// <summary>
        /// 动态35扫
        /// </summary>
        Scan_35 = 0x23,
        /// <summary>
        /// 动态36扫
        /// </summary>
        Scan_36 = 0x24,
        /// <summary>
        /// 动态37扫
        /// </summary>
        Scan_37 = 0x25,
        /// <summary>
        /// 动态38扫
        /// </summary>
        Scan_38 = 0x26,
        /// <summary>
        /// 动态39扫
        /// </summary>
        Scan_39 = 0x27,
        /// <summary>
        /// 动态40扫
        /// </summary>
        Scan_40 = 0x28,
        /// <summary>
        /// 动态41扫
        /// </summary>
        Scan_41 = 0x29,
        /// <summary>
        /// 动态42扫
        /// </summary>
        Scan_42 = 0x2A,
        /// <summary>
        /// 动态43扫
        /// </summary>
        Scan_43 = 0x2B,
        /// <summary>
        /// 动态44扫
        /// </summary>
        Scan_44 = 0x2C,
        /// <summary>
        /// 动态45扫
        /// </summary>
        Scan_45 = 0x2D,
        /// <summary>
        /// 动态46扫
        /// </summary>
        Scan_46 = 0x2E,
        /// <summary>
        /// 动态47扫
        /// </summary>
        Scan_47 = 0x2F,
        /// <summary>
        /// 动态48扫
        /// </summary>
        Scan_48 = 0x30,
        /// <summary>
        /// 动态49扫
        /// </summary>
        Scan_49 = 0x31,
        /// <summary>
        /// 动态50扫
        /// </summary>
        Scan_50 = 0x32,
        /// <summary>
        /// 动态51扫
        /// </summary>
        Scan_51 = 0x33,
        /// <summary>
        /// 动态52扫
        /// </summary>
        Scan_52 = 0x34,
        /// <summary>
        /// 动态53扫
        /// </summary>
        Scan_53 = 0x35,
        /// <summary>
        /// 动态54扫
        /// </summary>
        Scan_54 = 0x36,
        /// <summary>
        /// 动态55扫
        /// </summary>
        Scan_55 = 0x37,
        /// <summary>
        /// 动态56扫
        /// </summary>
        Scan_56 = 0x38,
        /// <summary>
        /// 动态57扫
        /// </summary>
        Scan_57 = 0x39,
        /// <summary>
        /// 动态58扫
        /// </summary>
        Scan_58 = 0x3A,
        /// <summary>
        /// 动态59扫
        /// </summary>
        Scan_59 = 0x3B,
        /// <summary>
        /// 动态60扫
        /// </summary>
        Scan_60 = 0x3C,
        /// <summary>
        /// 动态61扫
        /// </summary>
        Scan_61 = 0x3D,
        /// <summary>
        /// 动态62扫
        /// </summary>
        Scan_62 = 0x3E,
        /// <summary>
        /// 动态63扫
        /// </summary>
        Scan_63 = 0x3F,
        /// <summary>
        /// 动态64扫
        /// </summary>
        Scan_64 = 0x40,
        // Name the DP3368 chip part (121) uses for 1/64 scan (also its loop bound over the scan counts).
        Scan1_64 = Scan_64,
        // Names the HX8864 chip part (130) uses: 1/64 scan; its line-by-line scan mode and the 39 mm module scan have no code in the tree (numbered apart).
        S64 = Scan_64,
        // Name the CFD555B chip part (134) uses.
        SCAN_32 = Scan_32,
        // Names the SM16017DS chip part (136) uses for 1/32 scan and the static (1/1) scan.
        TYPE_32_SCAN = Scan_32,
        TYPE_1_SCAN = Scan_static,
        Line = 0x1F00,
        ScanType39mm = 0x1F01,
        /// <summary>
        /// 动态65扫
        /// </summary>
        Scan_65 = 0x41,
        /// <summary>
        /// 动态66扫
        /// </summary>
        Scan_66 = 0x42,
        /// <summary>
        /// 动态67扫
        /// </summary>
        Scan_67 = 0x43,
        /// <summary>
        /// 动态68扫
        /// </summary>
        Scan_68 = 0x44,
        /// <summary>
        /// 动态69扫
        /// </summary>
        Scan_69 = 0x45,
        /// <summary>
        /// 动态70扫
        /// </summary>
        Scan_70 = 0x46,
        /// <summary>
        /// 动态71扫
        /// </summary>
        Scan_71 = 0x47,
        /// <summary>
        /// 动态72扫
        /// </summary>
        Scan_72 = 0x48,
        /// <summary>
        /// 动态73扫
        /// </summary>
        Scan_73 = 0x49,
        /// <summary>
        /// 动态74扫
        /// </summary>
        Scan_74 = 0x4A,
        /// <summary>
        /// 动态75扫
        /// </summary>
        Scan_75 = 0x4B,
        /// <summary>
        /// 动态76扫
        /// </summary>
        Scan_76 = 0x4C,
        /// <summary>
        /// 动态77扫
        /// </summary>
        Scan_77 = 0x4D,
        /// <summary>
        /// 动态78扫
        /// </summary>
        Scan_78 = 0x4E,
        /// <summary>
        /// 动态79扫
        /// </summary>
        Scan_79 = 0x4F,
        /// <summary>
        /// 动态80扫
        /// </summary>
        Scan_80 = 0x50,
        /// <summary>
        /// 动态81扫
        /// </summary>
        Scan_81 = 0x51,
        /// <summary>
        /// 动态82扫
        /// </summary>
        Scan_82 = 0x52,
        /// <summary>
        /// 动态83扫
        /// </summary>
        Scan_83 = 0x53,
        /// <summary>
        /// 动态84扫
        /// </summary>
        Scan_84 = 0x54,
        /// <summary>
        /// 动态85扫
        /// </summary>
        Scan_85 = 0x55,
        /// <summary>
        /// 动态86扫
        /// </summary>
        Scan_86 = 0x56,
        /// <summary>
        /// 动态87扫
        /// </summary>
        Scan_87 = 0x57,
        /// <summary>
        /// 动态88扫
        /// </summary>
        Scan_88 = 0x58,
        /// <summary>
        /// 动态89扫
        /// </summary>
        Scan_89 = 0x59,
        /// <summary>
        /// 动态90扫
        /// </summary>
        Scan_90 = 0x5A,
        /// <summary>
        /// 动态91扫
        /// </summary>
        Scan_91 = 0x5B,
        /// <summary>
        /// 动态92扫
        /// </summary>
        Scan_92 = 0x5C,
        /// <summary>
        /// 动态93扫
        /// </summary>
        Scan_93 = 0x5D,
        /// <summary>
        /// 动态94扫
        /// </summary>
        Scan_94 = 0x5E,
        /// <summary>
        /// 动态95扫
        /// </summary>
        Scan_95 = 0x5F,
        /// <summary>
        /// 动态96扫
        /// </summary>
        Scan_96 = 0x60,
        /// <summary>
        /// 动态97扫
        /// </summary>
        Scan_97 = 0x61,
        /// <summary>
        /// 动态98扫
        /// </summary>
        Scan_98 = 0x62,
        /// <summary>
        /// 动态99扫
        /// </summary>
        Scan_99 = 0x63,
        /// <summary>
        /// 动态100扫
        /// </summary>
        Scan_100 = 0x64,
        /// <summary>
        /// 动态101扫
        /// </summary>
        Scan_101 = 0x65,
        /// <summary>
        /// 动态102扫
        /// </summary>
        Scan_102 = 0x66,
        /// <summary>
        /// 动态103扫
        /// </summary>
        Scan_103 = 0x67,
        /// <summary>
        /// 动态104扫
        /// </summary>
        Scan_104 = 0x68,
        /// <summary>
        /// 动态105扫
        /// </summary>
        Scan_105 = 0x69,
        /// <summary>
        /// 动态106扫
        /// </summary>
        Scan_106 = 0x6A,
        /// <summary>
        /// 动态107扫
        /// </summary>
        Scan_107 = 0x6B,
        /// <summary>
        /// 动态108扫
        /// </summary>
        Scan_108 = 0x6C,
        /// <summary>
        /// 动态109扫
        /// </summary>
        Scan_109 = 0x6D,
        /// <summary>
        /// 动态110扫
        /// </summary>
        Scan_110 = 0x6E,
        /// <summary>
        /// 动态111扫
        /// </summary>
        Scan_111 = 0x6F,
        /// <summary>
        /// 动态112扫
        /// </summary>
        Scan_112 = 0x70,
        /// <summary>
        /// 动态113扫
        /// </summary>
        Scan_113 = 0x71,
        /// <summary>
        /// 动态114扫
        /// </summary>
        Scan_114 = 0x72,
        /// <summary>
        /// 动态115扫
        /// </summary>
        Scan_115 = 0x73,
        /// <summary>
        /// 动态116扫
        /// </summary>
        Scan_116 = 0x74,
        /// <summary>
        /// 动态117扫
        /// </summary>
        Scan_117 = 0x75,
        /// <summary>
        /// 动态118扫
        /// </summary>
        Scan_118 = 0x76,
        /// <summary>
        /// 动态119扫
        /// </summary>
        Scan_119 = 0x77,
        /// <summary>
        /// 动态120扫
        /// </summary>
        Scan_120 = 0x78,
        /// <summary>
        /// 动态121扫
        /// </summary>
        Scan_121 = 0x79,
        /// <summary>
        /// 动态122扫
        /// </summary>
        Scan_122 = 0x7A,
        /// <summary>
        /// 动态123扫
        /// </summary>
        Scan_123 = 0x7B,
        /// <summary>
        /// 动态124扫
        /// </summary>
        Scan_124 = 0x7C,
        /// <summary>
        /// 动态125扫
        /// </summary>
        Scan_125 = 0x7D,
        /// <summary>
        /// 动态126扫
        /// </summary>
        Scan_126 = 0x7E,
        /// <summary>
        /// 动态127扫
        /// </summary>
        Scan_127 = 0x7F,
        /// <summary>
        /// 动态128扫
        /// </summary>
        Scan_128 = 0x80,
        // Names the CFD8385 chip part (324) uses for 1/64 and 1/128 scan.
        SCAN_64 = Scan_64,
        SCAN_128 = Scan_128,


        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        Dynamic = 0xF0,
        // Second name the TLC5945 chip part (196) uses for 1/32 scan.
        Scan_1_32 = Scan_32,
        // Names the ICND2100 chip part (266) uses: one scan (static, 1/1) and 255 as its "not set" scan type.
        OneScan = Scan_static,
        SCAN_1_1 = Scan_static,
        SCAN_CONST_255 = Unknown,
        // Names the MBI5850 chip part (123) uses: 1/32 scan, and a scan mode with no code in the tree (numbered apart).
        ScanType32_Hor = Scan_32,
        SCAN_TS = 0xF1,
        // Scan variants the monitor part (301) names; the tree gives no code for them, so they
        // are numbered apart (0x100 up) from every scan code above.
        Scan4_H = 0x100,
        Scan8_H = 0x101,
        Scan8_HH = 0x102,
        Scan8_W = 0x103,
        Scan16_H = 0x104,
        Scan16_HH = 0x105,
        Scan16_HHH = 0x106,
        Scan16_W = 0x107,
        Scan16_WW = 0x108,
        Scan16_WWW = 0x109,
        Scan16_WIPI = 0x10A,
        // The fixed-timing scan mode the CS2066 chip part (161) checks for; no code for it in the tree (numbered apart).
        Scan3851 = 0x1500,
        // Name the CFD435A capability page (021) uses for the same fixed-timing scan mode (blank 5, control end 4, row change 3).
        Scan = Scan3851,
        // Name the CS2017 capability page (083) uses for the same fixed-timing 1/4 scan mode (blank 5, control end 4, row change 3).
        ScanType1_4_Mode3 = Scan3851,
        // Name the MBI5756 smart setting (103) uses for the 64-line scan.
        ScanType64 = Scan_64,
        // The MBI5864 smart setting's (113) default scan type; no code for it was found, so it is numbered apart.
        Doublt16Row = 0x1E00,
        // The scan type the AXS6018 wizard (096) gives full-colour screens; no code for it was found in the tree, so it is numbered apart.
        TypeHalf = 0x2C00,
        // The scan mode the FM6518 capability page (132) computes the refresh rate from the GCLK count for (its comment: 1/4 scan);
        // no code for it was found in the tree, so it is numbered apart.
        Common = 0x2C01,
        // The full-serial scan the SM16388 capability page (226) computes the refresh rate from the GCLK count for; no code for it was found in the tree, so it is numbered apart.
        In_Order_Scan = 0x2C02,
        // Name the SCL8081 chip part (280) uses for the 40-line scan.
        eType40 = Scan_40,
        // Name the MBI5754B chip part (050) uses for 1/64 scan.
        Scan_1_64 = Scan_64,
        // Name the SM5368ND decode part (168) uses for the 16-line scan.
        SixteenScan = Scan_16,
        // Name the TBS5266B chip part (282) uses for the 64-line scan.
        scan64 = Scan_64,
        // Name the MTS01 chip part (331) uses for the 1/8 scan.
        Scan1d8 = Scan_8,
        // Names the DP3246 common-project chip part (054) uses: second names.
        SCANTYPE_1_32 = Scan_32,
        ST_16_SCAN = Scan_16,
        // Name the FM6047 chip part (143) uses: a second name.
        Scan64 = Scan_64,
        // Name the CNS7253 chip part (183) uses for super scan (one reference point); no code for it was found
        // in the tree, so it is numbered apart.
        ST_Super = 0x1300,
        // Name the FM6565E chip part (102) uses for one scan (its fallback scan count).
        Scan1 = Scan_static,
        // Names the CNS7153 chip part (043) uses for 1/32 and 1/2 scan.
        _32Scan = Scan_32,
        SCAN_TYPE2 = Scan_2,
        // Name the FM6373 chip part (348) uses for one scan (its fallback scan count).
        SCAN_TYPE_1 = Scan_static,
        // Name the NT27052 chip part (127) uses for the 64-line scan (it fills ScanType/4 groups of four, 64 entries).
        SixtyFourScan = Scan_64,
        // Name the CFD304 chip part (385) uses for one scan (static).
        S1 = Scan_static,
        // Name the FM6356 chip part (017) uses for the static scan.
        ST_STATIC = Scan_static,
        // Name the ICND2076 capability page (035) uses for the static scan.
        Scan_0 = Scan_static,
        // Name the FM6565CE chip part (039) falls back to: one scan (static).
        ScanType_1_1 = Scan_static,
        // The voltage scan the CS2017S capability page (041) tells apart; no code for it was found in the tree (0x1D80 block).
        eVoltageScan = 0x1D80,
        // Names the HX8932 plug-in (349) uses for existing values.
        SCAN1_32 = Scan_32,

        // Names the RT5938SS_Com chip part (380) uses: its 32-scan type and the static scan.
        Scan_TYPE_32_DH4 = Scan_32,
        ScanType_Static = Scan_static,
        // Names the LS chip hub (128) uses for 1/16 and 1/32 scan.
        SCAN_16S = Scan_16,
        SCAN_32S = Scan_32,
        // Names the MY9758 chip part (206) uses: scan_type_32 is the 32-scan type; ST_GENERAL has no code in the tree, so it is numbered apart (0x2000 block).
        scan_type_32 = Scan_32,
        ST_GENERAL = 0x2000,
        // Scan types the RT5967 chip part (177) lists its supported types between: the static single scan, and the 128-row combination code, which has no code in the tree (numbered apart, 0x2000 block).
        C1_NormalTypeForTest = Scan_static,
        C128_27_16CombinationCode = 0x2001,
        // Names the ICND1065L chip part (162) uses: Static is the static scan; the 32-scan type its wizard sets has no code in the tree, so it is numbered apart (0x2000 block).
        _64_Nov32_IR = 0x2002,
        // Name the DP3264 wizard page (174) uses for the 32-scan type.
        // Name the LS9952 chip part (314) uses for 1/64 scan.
        SCAN_1_64 = Scan_64,
        SCAN_1_21 = Scan_21,
        // Name the LS9001H chip part (019) uses for one scan (static).
        Scan_1 = Scan_static,
        // Scan types the MBI5264 plug-in (371) names (the 0202 scan and the double-direction drive's scan); no codes in the tree, numbered apart (0x2200 block).
        Scan_0202 = 0x2200,
        LEDB_SCAN = 0x2201,
        // The normal (non-static) scan the SCL8080 capability page (352) tells apart; no code in the tree, numbered apart (0x3400 block).
        SCAN_NORMAL = 0x3400,
        // Names the HS3257 chip part (310) uses: second names for the 1/16 and 1/1 scans; its 1/8 formal-line scan has no code in the tree (0x3200 block).
        SERIAL_16 = Scan_16,
        SCAN_1S = Scan_static,
        SCN_1P8S_FORMAL_LINE = 0x3200,
        UnitScanType = Scan_static, // 347: the one-scan fallback
        // Names the RT5977 chip part (053) uses for the 4, 8, 12 and 16 scans.
        ScanType4S = Scan_4,
        ScanType8S = Scan_8,
        ScanType12S = Scan_12,
        ScanType16S = Scan_16,
        // Name the SM16380 capability page (058) uses for the 12 scan.
        Scan12 = Scan_12,
        // Name the ICND2153S chip part (139) uses for the one-scan (static) screen (a scan field of 0).
        LightOne = Scan_static,
        // Names the TBS3268/TBS5367 chip part (153) uses: its 16-scan default and the top of its range (60 scans).
        Scan_16_1 = Scan_16,
        _60Scan = Scan_60,
        // Name the MBI5251 chip part (285) uses for the 1/8 scan.
        SCAN_1_8 = Scan_8,
        // Names the SM16380SH chip part (289) uses for the 1/16, 1/32 and 1/64 scans.
        ScanType_16S = Scan_16,
        ScanType_32S = Scan_32,
        ScanType_64S = Scan_64,
        // Names the ICND2165 chip part (311) uses: a second name for the 1/64 and 1/1 scans; its two decoder scans have no code in the tree (0x3200 block).
        ST_1_64 = Scan_64,
        scan1_1 = Scan_static,
        Scan1619 = 0x3201,
        Scan138 = 0x3202,
        // The scan type the ICND2210 pages (343) fix the row blanking for; no code in the tree (0x3300 block).
        ePFull = 0x3300,
        // Names the FM6373C plug-in (355) uses for the first and last scan counts it takes (static and 1/64).
        t1 = Scan_static,
        t64 = Scan_64,
        // Name the SM16369 plug-in (363) uses for 1/64 scan.
        ScanType_64 = Scan_64,
        // Name the DP3369S chip part (372) uses for the 16 scan.
        SCAN_16 = Scan_16,
        // Name the LS9937 chip part (201) uses for the lowest scan (static), the bound of its scan range up to scan64.
        scan1 = Scan_static,
        // Name the ICND2263 chip part (149) uses for the 64-scan.
        _64s = Scan_64,
        // The scan type the MBI5034B capability page (272) skips its update for; no code for it was found in the tree, so it is numbered apart (0x2E00 block).
        ScanGlobe = 0x2E0B,
        // Names the CNS7263 chip part (290) uses for the 1/64 and static scans.
        RowScan_64 = Scan_64,
        Scan_1_1 = Scan_static,
        // Names the SM16318 chip part (312) uses.
        ScanType1_16 = Scan_16,
        DoubleScan = Type_DoubleScan,
        // Name the GALVITRA2200 chip part (284) uses for 2-scan (its fallback).
        ST2 = Scan_2,
        // Names the LS9956 chip part (224) uses for 1/64 and 1/21 scan.
        scan_1_64 = Scan_64,
        scan_1_21 = Scan_21,
        // Names the FM6353 chip part (303) uses for the first and last scan counts it takes (static and 1/32).
        ST_1_1 = Scan_static,
        ST_1_32 = Scan_32,
        // Names the ICND2168 chip part (222) uses for static and 1/16 scan; its fallback scan has no code in the tree (0x3900 block).
        SCANTYPE_ONE = Scan_static,
        SCANTYPE_SIXTEEN = Scan_16,
        TwoTwentyFour = 0x390D,
        // Name the LS9928 chip part (256) uses for 1/21 scan.
        Scan21 = Scan_21,
        // Names the CFD325A chip part (277) uses for static scan.
        SCAN_1 = Scan_static,
        StaticScan = Scan_static,
        // Name the MBI5762A chip part (366) uses.
        ScanType32 = Scan_32,
        // Name the ICND1065S chip part (368) uses for the first code (1).
        ScanTypeOne = Scan_1,
        // Name the SM16289 chip part (263) uses for 1/64 scan.
        SCAN_64S = Scan_64,
        // Names the ICND1068 chip part (306) uses: 1/128 scan, and the value one below the first scan its scan list starts after (0).
        SC_1_128_Scan = Scan_128,
        SC_NONE_Scan = 0,
        // Name the ICND1065 chip part (381) falls back to (code 1).
        _1 = Scan_1,
        // Names the ICND3069 chip part (329) bounds its scan types with (static to 1/64).
        StaticType = Scan_static,
        Scan1OverCount64 = Scan_64,
        // Name the MBI5252B capability page (382) uses for the scan its refresh branch takes apart (the MBI5251 page's SCAN_TYPE_1, static).
        ScanType_Common = Scan_static,
        // The virtual common scan the MBI5759 capability page (265) gives fixed blank, afterglow and row-change values; no code for it in the tree (0x3C80 block).
        VirtualCommon = 0x3C80,
        // Scan types the MBI5253NewB chip part (356) uses (the GS603LSB 32-scan code, the constant-current scan); no code for them in the tree (0x3C80 block).
        ABCDE_Code_32Scan_GS603LSB = 0x3C81,
        ConstantCurrent = 0x3C82,
        // Names the monitor-card and smart-module row-line parsers (398) use: n scan as SCANn and as One<n>DotScan,
        // the undefined scan as Unknown; the 2-4 and 2-5 scans and the user-defined scan have no code in the tree
        // (numbered apart, 0x3E00 block).
        SCAN1 = Scan_1,
        SCAN2 = Scan_2,
        SCAN3 = Scan_3,
        SCAN4 = Scan_4,
        SCAN5 = Scan_5,
        SCAN6 = Scan_6,
        SCAN7 = Scan_7,
        SCAN8 = Scan_8,
        SCAN9 = Scan_9,
        SCAN10 = Scan_10,
        SCAN11 = Scan_11,
        SCAN12 = Scan_12,
        SCAN13 = Scan_13,
        SCAN14 = Scan_14,
        SCAN15 = Scan_15,
        SCAN16 = Scan_16,
        OneOneDotScan = Scan_1,
        OneTwoDotScan = Scan_2,
        OneFourDotScan = Scan_4,
        OneSixDotScan = Scan_6,
        OneSevenDotScan = Scan_7,
        OneEightDotScan = Scan_8,
        OneNineDotScan = Scan_9,
        OneTenDotScan = Scan_10,
        OneElevenDotScan = Scan_11,
        OneTwelveDotScan = Scan_12,
        OneThirteenDotScan = Scan_13,
        OneFourteenDotScan = Scan_14,
        OneFifteenDotScan = Scan_15,
        OneSixteenDotScan = Scan_16,
        NotDefine = Unknown,
        TwoFourDotScan = 0x3E30,
        TwoFiveDotScan = 0x3E31,
        USERDEF = 0x3E32,
        // The scan type whose refresh rate the light-spot correction tool (184) takes from the GCLK rate; no code in the tree (0x4B00 block).
        Contral = 0x4B03,
        // The PWM-driven scan whose refresh rate the SUM2030 capability page (276) takes from the GCLK rate; no code in the tree (0x53C0 block).
        ScanType_NormalPWM = 0x53C0,
        // The single-line 2012 decoder scan the ICN capability page (276) fixes to 5 blank units; no code in the tree (0x53C0 block).
        SCANTYPE_2012 = 0x53CD,
        // The scan whose refresh rate the MBI5850 capability page (092) takes from the GCLK rate and PartNumPerRAS; no code in the tree (0x5540 block).
        VS = 0x5540,
    };

    /// <summary>
    /// OE有效极性
    /// </summary>
    [Serializable]
    public enum OEPolarityType
    {
        /// <summary>
        /// 高电平有效
        /// </summary>
        HighEnable = 0x00,
        // Name the DP3368 chip part (121) uses.
        EnableHigh = HighEnable,
        // Names the HX8864 chip part (130) uses: OE and blanking of one polarity is the high-active OE; the free polarity of
        // non-PWM chips and the low-active OE with ghost removal off have no code in the tree (numbered apart).
        OE_POSITIVE = HighEnable,
        // Name the CFD555B chip part (134) uses.
        POSITIVE_POLARITY = HighEnable,
        // Names the SM16017DS chip part (136) uses for high-active OE; the automatic OE detection of non-PWM chips has no
        // code in the tree (numbered apart).
        TYPE_ACTIVE_HI = HighEnable,
        OEPloarity_High = HighEnable,
        AutoSet = 0x1F02,
        Freedom = 0x1F00,
        LowValidWithGhostClose = 0x1F01,
        /// <summary>
        /// 低电平有效
        /// </summary>
        LowEnable = 0x01,
        // Names the ICN2065 chip part (210) uses: low enable, and the polarity a non-PWM chip keeps until the smart
        // setting identifies it (no code in the tree, 0x2100 block).
        OE_Low = LowEnable,
        OEPolarityTypeTemp = 0x2100,
        // Name the MBS7752 chip part (216) uses.
        OEPositive = HighEnable,
        // Names the smart-set OE page (180) uses: black (low level) active and high level active.
        OE_LOW_EFFECT = LowEnable,
        OE_HIGH_EFFECT = HighEnable,
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF,
        // Name the SCL8081 chip part (280) uses for high-level active OE.
        eActiveHigh = HighEnable,
        // Name the CFD455C chip part (064) uses.
        OE_LOW_IS_VALID = LowEnable,
        // Name the TBS5266B chip part (282) uses for high-level active OE.
        OEHigh = HighEnable,
        // Name the CNS7153 chip part (043) uses for its default OE polarity; the tree gives no code for it, so it is numbered apart.
        Normal = 0x1300,
        // Name the NT27052 chip part (127) uses for its default OE polarity; the tree gives no code for it, so it is numbered apart.
        Common = 0x1B00,
        // Name the CFD304 chip part (385) uses for positive (high-level active) OE.
        Positive = HighEnable,
        // Names the LS chip pages use: positive polarity (high-level active, 128) and low (111).
        PositivePolarity = HighEnable,
        OEpolarity_Low = LowEnable,
        POSITIVE_OE = HighEnable,
        // Name the LS9952 chip part (314) uses for low-level active OE.
        OE_POLARITY_LOW_VALID = LowEnable,
        // Name the LS9932 chip part (078) uses; no code for it was found, so it is numbered apart (0x2D00 block).
        NO_REVERSE = 0x2D00,
        // Names the HX8932 plug-in (349) uses for existing values.
        LOW_ENABLE = LowEnable,
        // Name the ICND1065L wizard (162) uses for negative (low-level active) OE.
        OeNegative = LowEnable,
        // Names the DP3264 wizard page (174) uses: low-level active OE; the polarity to be detected for non-PWM chips has no code in the tree, so it is numbered apart (0x2000 block).
        LowValid = LowEnable,
        MulExist = 0x2000,
        // Names the HS3257 chip part (310) uses.
        Plus = HighEnable,
        // Name the ICND2112 chip part (138) uses for the OE polarity 0 (high-level active).
        OEPolarityZero = HighEnable,
        // Name the CX5720 chip part (236) uses for high-level active OE.
        OEPolarity_High = HighEnable,
        // Name the MBI5251 chip part (285) uses for the low-active latch (OE) signal of its PWM chips.
        LatchSignalLow = LowEnable,
        // The SM16380SH chip part's (289) highest-brightness OE polarity; no code for it in the tree (0x2F00 block).
        OEPolarityTypeZuiGaoLiang = 0x2F00,
        // Name the SM16369 plug-in (363) uses for the low-enabled OE.
        Low = LowEnable,
        // Names the DP3246 plug-in (393) uses; ActiveLow is the low-enabled OE; ActiveNull (polarity left to discernment) has no code in the tree (0x3300 block).
        ActiveLow = LowEnable,
        ActiveNull = 0x3300,
        // Name the LS9956 chip part (224) uses for low-level active OE.
        OE_negative = LowEnable,
        // Name the CFD465A chip part (317) uses for the low-active OE.
        LEVEL_LOW = LowEnable,
        // Name the HG2248 chip part (185) uses for low-active OE.
        OE_LOW = LowEnable,
        // Name the LS9928 chip part (256) uses for high-active (positive) OE.
        NormalPositivePhasePolarity = HighEnable,
        // Name the CFD325A chip part (277) uses for low-active OE.
        OE_POLARITY_NEGATIVE = LowEnable,
        // Names the LS9917 chip part (333) uses for the normal (high-active) OE, as the LS hub's POSITIVE_OE.
        NORMALOE_POLARITY = HighEnable,
        // Name the TL3102UD chip part (323) uses for the low-active OE.
        Negative = LowEnable,
        // Name the SM16289 chip part (263) uses for low-active OE.
        OEPolarityNegative = LowEnable,
        // Name the SM16169SH chip part (296) uses for low-active OE.
        OElowValid_ChipBlankConfig0 = LowEnable,
        // Name the HX8128 chip part (390) uses for the high-active OE.
        OEHighLight = HighEnable,
    }

    /// <summary>
    /// 浊介干扰滤除模式
    /// </summary>
    [Serializable]
    public enum GhostRemoveModeType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Apart from the 0xFF marker, None is the only named mode. Any other received byte casts
        /// to an unnamed value.
        /// </summary>
        Unknown = 0xFF,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        ENABLE_DEFAULT = 0x10,
    }

    /// <summary>
    /// 几组数据输出模式
    /// </summary>
    public enum DataGroupOutPutMode
    {
        /// <summary>
        /// Normal is 0x00 and the group variants count up from 0x01. Group20 is 0x01 and Group24 is
        /// 0x02, so the code is not the group count.
        /// </summary>
        Normal = 0x00,
        Group20 = 0x01,
        Group24 = 0x02,
        Group28 = 0x03,
        // Names the HX8864 chip part (130) uses for the HUB outputs of 20, 24 and 28 groups.
        Group20HUB = Group20,
        Group24HUB = Group24,
        Group28HUB = Group28,
        // Names the SM16017DS chip part (136) uses for the full 20, 24 and 28 groups.
        FullGroup_20 = Group20,
        FullGroup_24 = Group24,
        FullGroup_28 = Group28,
        // Modes the hub part (350) keeps in bits 0 to 2 of table byte 218 (none is a code); numbered apart from the codes above.
        MsbInPut = 0x10,
        LsbInPut = 0x11,
        NoDataGroup = 0x12,
        SixtyFour = 0x13,
        // Names the DP3264 wizard page (174) uses for the 20-, 24- and 28-group outputs.
        Mode20Group = Group20,
        Mode24Group = Group24,
        Mode28Group = Group28,
    }

    /// <summary>
    /// 模块的显示类型：正常显示, 恒亮, 熄灭
    /// </summary>
    [Serializable]
    public enum TestMode
    {
        /// <summary>
        /// The two reserved codes take 0x00 and 0x01, and the color patterns start at 0x02.
        /// </summary>
        Reserved1_Mode = 0x00,
        Reserved2_Mode = 0x01,
        Red_Mode = 0x02, //红屏
        Green_Mode = 0x03, //绿屏
        Blue_Mode = 0x04, //蓝屏
        White_Mode = 0x05, //白屏
        HorizonLine_Mode = 0x06, //横线
        VerticalLine_Mode = 0x07, //竖线
        InclineLine_Mode = 0x08, //斜线
        GrayIncrease_Mode = 0x09, //灰度递减
        Age_Mode = 0x0A, //老化模式
        HardwareScreen_Mode = 0x0B, //硬件屏
        /// <summary>
        /// From here on the codes are single bits, 0x10, 0x20 and 0x40, unlike the sequential 0x00
        /// to 0x0B pattern codes above. The enum has no [Flags] attribute, so ToString on a value
        /// such as 0x30 prints the number rather than member names.
        /// </summary>
        LogoTest = 0x10, //logo测试
        ParaFreeze = 0x20, //参数冻结
        OEFreeze = 0x40,//OE冻结
        // Names the effect-setting page (056) uses: no test pattern (the code before the colour patterns) and the
        // prestored logo picture test.
        COLOR_NONE = Reserved1_Mode,
        WHITE_LOGO = LogoTest,
        // Names the bit-error-rate page (109) writes to unlock / lock a card: normal mode is the code
        // with no test pattern; the tree gives no code for the lock (scan-board test) mode, so it takes
        // the next free code 0x0C (PLACEHOLDER, written as one byte).
        TestModeNormal = Reserved1_Mode,
        广播误码_正常模式 = Reserved1_Mode,
        TestModeScanboard = 0x0C,
        广播误码_锁屏模式 = TestModeScanboard,
        // Names the low-brightness performer (105) uses: no test mode to unlock, and the parameter / OE freezes
        // that lock the receiving card while its parameters and OE tables are rewritten.
        NONTEST = Reserved1_Mode,
        Lock_ScanBoard_Params = ParaFreeze,
        Lock_OE = OEFreeze,
        // Names the hardware-config accessors (025) use: normal and the second reserved mode, parameter freeze, and the RGB self-test the other parameter writer sends as 0x20 in the same place
        Normal = Reserved1_Mode,
        AllAreScreenColor = Reserved2_Mode,
        ParameterFreeze = ParaFreeze,
        RgbTestMode = ParaFreeze,
        // Names the monitor screen-test accesser (405) uses: normal display, and the lit test its SendSelfTestModeRed sends (the red screen).
        TEST_MODE_NORMAL = Reserved1_Mode,
        TEST_MODE_LIGHT = Red_Mode,
    }


    /// <summary>
    /// 螺钉灯珠类型
    /// </summary>
    [Serializable]
    public enum ScreenDriveType
    {
        /// <summary>
        /// 1扫并行
        /// </summary>
        Concurrent = 0x00,
        /// <summary>
        /// 1扫串行
        /// </summary>
        Serial = 0x05,
        // Drive types of the DP3368 chip part (121): the Cs700 drive (32 logical data groups) and the SPLC16D direct-drive module
        // (shift count times the serial colours, as LW1617); no code for them in the tree, so they are numbered apart (0x1F00 block).
        Cs700 = 0x1F00,
        SPLC16D = 0x1F01,
        // Names the HX8864 chip part (130) uses: the SPI mode drives several colours through one driver (shift count times the
        // serial colours); the 3-to-8 decoder drive has no code in the tree (numbered apart).
        SPIMode = Serial,
        Decoder3ToEnb8 = 0x1F02,
        // Names the ICN2065 chip part (210) uses: its random (parallel) and serial module types; the multifunctional
        // drive (shift count times the serial colours, as DUT_48) has no code in the tree (0x2100 block).
        ScreenDriveTypeRANDOM = Concurrent,
        ScreenDriveTypeSERIAL = Serial,
        Multifunctional = 0x2100,
        DUT_48 = Multifunctional,
        // Name the CFD555B chip part (134) uses for the serial drive (points per table divided by, shifts times the serial colours).
        IN_SERIAL = Serial,
        // Names the SM16017DS chip part (136) uses: its 1/32-scan parallel and serial drives, the standard module (parallel),
        // and the circular and S5HM138D modules, whose shift count is times the serial colours.
        Concurrent_1_32Scan = Concurrent,
        Serial_1_32Scan = Serial,
        STANDARD_MODULE = Concurrent,
        CIRCLE_MODULE = Serial,
        S5HM138D = Serial,
        // Name the MBS7752 chip part (216) uses for the same drive (shift count times the serial colours).
        eIncSerial1 = Multifunctional,
        // Name the DP5125H common-project part (252) uses for the same chained serial drive.
        MDGEnableSerial = Multifunctional,
        // Names the chip tool chain (387) uses for the drive whose shift count is multiplied by the serial colour count.
        STATE_9 = Serial,
        SerialEqually = Serial,

        // Names and codes that the protocol parser (240) reads and writes.
        HcG3G = 0x05,
        Other = 0xFF,
        // Names the common calculators (063) use: point (common) drive as parallel, line (optical) drive as serial.
        Common = Concurrent,
        Dot = Concurrent,
        Optical = Serial,
        Line = Serial,
        // Name the TLC5945 chip part (196) uses; no code for it was found in the tree, so it is numbered apart from the codes above.
        ST_HdPerR3D_2R3G2BV_Strip = 0x10,
        // Names the SM16259 chip part (033) uses: normal (concurrent) and serial drive.
        NormalDrive = Concurrent,
        SerialDrive = Serial,
        // Names the CFD8385 chip part (324) uses for its serial (animation, row-serial) drive: the serial colours share the shift units.
        Animation = Serial,
        行串扫 = Serial,
        // Name the MY9758A chip part (332) uses for serial output (the serial colours share the shift units).
        SerialOut = Serial,
        // Name the FM6356 scanner capability (017) uses for the drive whose serial colours are shifted in turn.
        SCREEN_2R3G3B = Serial,
        // Name the SM16389SF chip part (018) uses for the drive whose serial colours each add a full set of shift units.
        test595 = Serial,
        // Name the FM6565CE chip part (039) uses for the octal 595 drive, whose serial colours are shifted separately.
        OCTAL_595H595S = Serial,
        // Names the ICND2100 chip part (266) uses (static, scattered logic); no code for them was found in the tree.
        StaticA = 0x12,
        cnts821x6 = 0x13,
        // Name the ICND2076 chip part (245) uses for serial (line) drive.
        SerialIC = Serial,
        // Drive types the SCL8080 chip part (081) names; no code for them was found, so they are numbered apart.
        RGB = 0x15,
        SCL = 0x16,
        // Names the MBI5850 chip part (123) uses: serial drive (colours sent in turn) and normal (parallel) drive.
        DriveType32 = Serial,
        DriveTypeNormal = Concurrent,
        // Names the scanner capabilities (033, 179, 266) test for the drive whose colours are shifted one after
        // another (the shift count is multiplied by the serial colour count): the serial drive.
        AllThrough16Bit = Serial,
        DOUBLE = Serial,
        MatrixScan = Serial,
        SERIAL = Serial,
        SerialConnection = Serial,
        Serial_Input = Serial,
        CommonSerialFollow = Serial,
        DST_232 = Serial,
        ENUM_7883 = Serial,
        BT1512 = Serial,
        // Name the DM413 chip part (086) uses for the drive whose serial colours are clocked one after another.
        BRT6136Series = Serial,
        // Name the MBI6033 chip part (087) uses for multi-colour serial input (each colour shifted in turn).
        InputMulti = Serial,
        // Names the MBI5756 chip part (103) uses for the drive whose serial colours are shifted in turn.
        PARALLEL_SERIAL_OUTPUT = Serial,
        ScreenTypeSerialDrive = Serial,
        // Name the MBI5864 chip part (113) uses for change-line drive (every serial colour shifts separately).
        ChangeLine = Serial,
        // Name the SCL8081 chip part (280) uses for the serial drive (its comment: 串行驱动).
        eSCL650190 = Serial,
        // Name the C8325 chip part (197) uses for the drive whose serial colours are shifted one after another.
        HalfColorIndependence = Serial,
        // Name the ICND2150S chip part (208) tests for the drive whose serial colours are shifted in turn.
        ChipICN2065 = Serial,
        // Names the DP3246 common-project chip part (054) uses: both scan-driver names stand for serial drive (they go with the serial colour counts);
        // the NationStar cascade scan has no code in the tree, so it is numbered apart.
        ScanDriver = Serial,
        SCAN_SERIAL = Serial,
        NationStarChipCascadeScan = 0x1200,
        // Names the FM6047 chip part (143) uses; no code for them was found, so they are numbered apart.
        DoubleSerialMode = 0x1201,
        Dual485 = 0x1202,
        // Name the CFD455J chip part (144) uses; no code for it was found, so it is numbered apart.
        EightTo32 = 0x1203,
        // The two LS9001 drive types the LS chip hub (128) gives 32 logical data groups; no code for them was found,
        // so they are numbered apart (0x2D00 block, the LS chip parts).
        BLOCK_9001 = 0x2D00,
        EACH_BOARD_9001 = 0x2D01,
        // Name the LS9930 chip part (190) tests for the drive whose shift count is multiplied by the serial colour count.
        DriverIC_SM16137 = Serial,
        // Names the LS9952 chip part (314) uses: parallel drive, and serial-and-parallel drive (shift count times the
        // serial colour count).
        PARALLEL = Concurrent,
        SerialAndParallel = Serial,
        // Name the LS9001H chip part (019) uses for the Z drive (each colour's pixels of a column sent apart: shift count
        // times the serial colour count).
        Z_Type_ScanType = Serial,
        // Name the LS9903 chip part (111) uses for its P_S drive (fixed 512 logical shift units); no code for it was found, so it is
        // numbered apart (0x2D00 block).
        P_S = 0x2D02,
        // Names the LS9932 chip part (078) uses for serial driver ICs and the 74-shaping dot screen, whose shift counts scale with the
        // serial colour count.
        SERIAL_IC = Serial,
        Shaping74 = Serial,
        // Name the RT5938 chip part (378) uses for serial drive (the shift count times the colour count).
        SerialP2 = Serial,
        // Name the TL3103UD chip part (376) uses for the colours driven in series (shift count times colour count).
        TwoColorSnaked = Serial,
        // Name the FM6565E chip part (102) uses for serial screens (one data stream per colour).
        LSUS = Serial,
        // Name the FM6363 chip part (099) uses for cabinets of colours in any order in series (shift count times colour count).
        SerialAnyone = Serial,
        // Names the CNS7153 chip part (043) uses: Parallel multiplies the shift count by the colour count as serial
        // drive does; HubN1 has no code in the tree and is numbered apart.
        Parallel = Serial,
        HubN1 = 0x1300,
        // Name the FM6373 chip part (348) uses for parallel-to-serial output (shift count times colour count).
        SERIALIZER = Serial,
        // Names the HW accessor calculator (346) uses: normal (common, 1648-style) drive and serial drive.
        ONEGHT_FOURBALCK_NORMAL = Concurrent,
        SERIAL_DRIVER = Serial,
        // Names the CFD455C chip part (064) uses: common (parallel) drive and the drive whose serial colours are shifted in turn.
        CommonDriver = Concurrent,
        SerialDirverColor = Serial,
        // Drive types the AXS6018 wizard (096) names (full-colour screens, arch scan with 32 logical data groups); no code for them
        // was found in the tree, so they are numbered apart.
        FullColor = 0x2C00,
        ArchScan = 0x2C01,
        // Name the FM6518 calculator (132) uses for the pseudo-CL drive (伪CL), whose shift count is multiplied by the serial colour count.
        FalseCL = Serial,
        // Name the CS2033 scanner capability (154) uses for the 1:1 drive, whose shift count is multiplied by the serial colour count.
        _1_and_1 = Serial,
        // The drive the SM16388 wizard (226) gives two logical groups a line (双线单驱); no code for it was found in the tree, so it is numbered apart.
        Dual_Line_One_Logic = 0x2C02,
        // Name the MBI5261 chip part (251) uses for the decoder drive whose shift count scales with the serial colour count.
        IC_DECODER = Serial,
        // Name the ICND2152 chip part (392) uses for the serial series (its comment: 串行系列).
        HD20P3 = Serial,
        // Names the TBS5266B chip part (282) uses for drives whose shift count scales with the serial colour count.
        RealColorContinue = Serial,
        E_DRIVE_74595 = Serial,
        // Name the MTS01 chip part (331) uses for independent panels, whose shift count scales with the serial colour count.
        IndependentPanel = Serial,
        // Names the MBI5754B (050) and CFD135A (024) chip parts test for the drive whose colours are shifted one after
        // another (the shift count is multiplied by the serial colour count): the serial drive.
        DriveAllInOne = Serial,
        DirectDrive = Serial,
        // Names the NT27052 chip part (127) uses: four pixels on one OE multiplies the shift count by the serial colour count
        // (the serial drive); one pixel on one OE has no code in the tree, so it is numbered apart.
        FourPixelOneOE = Serial,
        OnePixelOneOE = 0x1B00,
        // Name the CFD304 chip part (385) uses: a second name of the direct drive.
        Direct = DirectDrive,
        // Names the HX8932 plug-in (349) uses for existing values.
        Type_SerialRed = Serial,
        SDT_NORMAL = Concurrent,
        SDT_SERIAL = Serial,

        // Names the RT5938SS_Com chip part (380) uses: its serial drive, and the alternate-send drive that sets
        // 2048 shift units (no code for it was found in the tree, so it is numbered apart).
        SerialManagement1 = Serial,
        AlternateSend = 0x1C04,
        // Names the calculators of 025 use: the common (concurrent) and serial colour screens; the ICN2053 series and the two-layer three-drive type have no code in the tree (numbered apart)
        CommonScreen = Concurrent,
        SerialColorScreen = Serial,
        ICN2053_Series = 0x2000,
        _2Layer3DriveType = 0x2001,
        // The drive type the MY9758 wizard (206) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        Mbi5034 = 0x2000,
        // Names the RT5967 chip part (177) uses: its common normal drive is the concurrent one; the OE half-colour drive has no code in the tree, so it is numbered apart (0x2000 block).
        ECommonNormalType = Concurrent,
        HalfColor = 0x2001,
        // Name the ICND3065 chip part (195) tests for the drive whose colours are shifted one after another.
        RGBV = Serial,
        // Names the ICND1065L chip part (162) uses: its low-high-four and 7063C map drives multiply the shift count by the serial colour count (the serial drive); the 1/64-scan drive its wizard sets has no code in the tree, so it is numbered apart (0x2000 block).
        LowHighFour = Serial,
        ScreenDriveTypeOne8MapMode_7063C = Serial,
        _1_64s_A = 0x2002,
        // Name the DP3264 wizard page (174) lists its serial drives (three or four serial colours) under.
        HighSpeedSerial = Serial,
        // Names the MBI5264 plug-in (371) uses: its matrix drive (32 logical groups) is the matrix scan; the double-direction drive and the arched brick layout have no code in the tree, numbered apart (0x2200 block).
        Matrix = MatrixScan,
        shiftDirectionDouble = 0x2200,
        NEW_BRICK = 0x2201,
        // The serial module kinds the ICND2169 chip part (347) multiplies by the serial colours.
        PONE_TO_2T8S = Serial,
        Board_4488 = Serial,
        // Names the RT5977 chip part (053) uses: Normal (the parallel drive, which 285 names too), and HD_A, whose serial colours are shifted
        // separately (shift count times the serial colours); its HD_B (the 12-scan drive of ICN2038S modules) has no code in the tree (0x2500 block).
        Normal = Concurrent,
        HD_A = Serial,
        HD_B = 0x2500,
        // Name the SM16380 chip part (058) uses for the drive whose serial colours are shifted in turn.
        Series_Way = Serial,
        // The ICND2128 and ICND2153 drives the ICND2112 chip part (138) raises small group counts for; no code for them was found in the tree, so they are numbered apart (0x2800 block).
        ICND2128 = 0x2800,
        ICND2153 = 0x2801,
        // Names the ICND2153S chip part (139) tests for the drive whose shift count is multiplied by the serial colour count.
        NationStar = Serial,
        ICND2092 = Serial,
        // Names the TBS3268/TBS5367 chip part (153) uses for the serial drive (shift count times the serial colours).
        StaticSerial = Serial,
        SutongRealSerial = Serial,
        DataSerialMode = Serial,
        // Names the CX5720 chip part (236) uses: the three-chip mini drive and the 8-line scan multiply the shift count by the
        // serial colours (serial drive); the conventional mono module has no code in the tree (numbered apart, 0x2900 block).
        ScreenDriveMiniChip3 = Serial,
        Line8Scan = Serial,
        ConventionMono = 0x2900,
        // Names the MBI5269 chip part (241) uses: the 16-bit 74HC595 drive multiplies the shift count by the serial colours
        // (serial drive); the 16-shift drive (32 logical data groups) has no code in the tree (numbered apart, 0x2900 block).
        SM_16bits74HC595_3PIN = Serial,
        ShiftDriver_16 = 0x2901,
        // Name the LD1074 chip part (243) uses for the drive whose shift count is multiplied by the serial colours.
        A24sI8 = Serial,
        // Name the DP3265 series chip part (227) uses for the drive whose shift count scales with the serial colour count.
        SDTW = Serial,
        // Names the MBI5251 chip part (285) uses (with Normal above, the parallel drive): its serial-colour, LED and shifted-scan drives (the serial colours share the shift units).
        SerialColorDot = Serial,
        LED = Serial,
        ShiftedScanning = Serial,
        // Names the SM16380SH chip part (289) uses for the drive where one chip drives several colours (serial).
        OneChipMoreColor = Serial,
        SERRIALCOMMON = Serial,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        DT_DRIVERCHIP_NEW = 0x3200,
        DoubleGroupCascadedBit128 = 0x3201,
        // The drive of the ICND2210 plug-in (343) whose shift count is times the serial colours; no code in the tree (0x3300 block).
        Sdt_1415_6 = 0x3301,
        // The RGB-to-W drive of the FM6373C plug-in (355): its shift count is times the serial colours; no code in the tree (0x3300 block).
        RGBToW = 0x3302,
        // Names the SM16369 plug-in (363) uses; its RGB-common drive (32 logical groups) and its Convex16 drive (shift count times the serial colours) have no code in the tree (0x3300 block).
        RGBCommonly = 0x3303,
        ST_Convex16 = 0x3304,
        // Names the DP3369S chip part (372) uses: RGB511V, whose serial colours are shifted in turn (shift count times the serial colours);
        // its partitioned serial-data drive (32 logical data groups) has no code in the tree (0x2500 block).
        RGB511V = Serial,
        Partition_SerialData = 0x2501,
        // Name the LS9937 chip part (201) uses for the serial drive (shift count times the serial colour count).
        ESerial = Serial,
        // Name the ICND2263 chip part (149) uses for serial data drive (32 logical groups, shift count times the serial colour count).
        SerialData = Serial,
        // Name the MBI5034B chip part (272) uses for the OT module drive, whose shift count scales with the serial colour count.
        OTLed = Serial,
        // Names the CNS7263 chip part (290) uses: the 138 (3-to-8 decoder) drive and the 74595 serial drive.
        Screen_Drive_138 = Decoder3ToEnb8,
        Serial_74595 = Serial,
        // Name the SM16609 chip part (294) uses for its four-chip drive (the drivers cascade serially, times the serial colours).
        FourIC = Serial,
        // Names the SM16318 chip part (312) uses; no code for it in the tree (0x3200 block).
        Unit_IV = 0x3202,
        D098 = 0x3203,
        // Name the FM6555 plug-in (365) uses for the drive whose colours are shifted one after another (the serial drive).
        SerialColor = Serial,
        // Names the DP3246 plug-in (393) uses; its SD dynamic drive (shift count times the serial colours) and its 1A1B1C serial drive have no code in the tree (0x3300 block).
        DynamicManage_SD = 0x3305,
        Serial_1A1B1C = 0x3306,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        EyioIntegrated = 0x3307,
        // Names the GALVITRA2200 chip part (284) uses; Serial18 has no code in the tree (0x2E10 block).
        SerialDriver = Serial,
        Serial18 = 0x2E10,
        // The half-M, half-normal drive the LS9956 chip part (224) tests for; no code for it in the tree (0x2910 block).
        HalfMShapeAndNormal = 0x2915,
        // Names the CFD465A chip part (317) uses: the scan drive and the multi-serial drive; no codes for them in the tree
        // (numbered apart, 0x3240 block).
        SCREEN_SCAN = 0x3240,
        SCREEN_MULTI_SERIAL = 0x3241,
        // Name the FM6353 chip part (303) uses for the serial drive (shifts times the serial colours).
        IndependentSerial = Serial,
        // Names the ICND2168 chip part (222) uses: the serial supply scan (shifts times the serial colours); the current-cabinet drive has no code in the tree (0x3900 block).
        Scan164SerialSupplyMode = Serial,
        CURRENT_CABINET_ENABLE_DATA = 0x390E,
        // Drives the LS9928 chip part (256) tests for (transform IC, single Ethernet port); no code for them in the tree (0x3900 block).
        TransformIC = 0x391A,
        SingEthernetPort = 0x391B,
        // Names the CFD325A chip part (277) uses: its 50-pin serial drive (shifts times the serial colours); the coupled and X-share drives have no code in the tree (0x3900 block).
        _50pin_SERIAL_125 = Serial,
        Coupled = 0x3922,
        XShare = 0x3923,
        // Name the RT5965 chip part (334) uses for the serial module drive (shift count times the serial colours).
        SerialModule = Serial,
        // Names the LS9917 chip part (333) uses: the 595 drive (shift count times the serial colours); its triode drive (twice the logical data groups) has no code in the tree (0x3A00 block).
        ScrDrv23_75 = Serial,
        TRIODE_DRIVE = 0x3A00,
        // Names the TL3102UD chip part (323) uses: the serial drive (shift count times the serial colours); its SM (ASCII) drive has no code in the tree (0x3A00 block).
        PU_serial = Serial,
        SM = 0x3A01,
        // Names the MBI5762A chip part (366) uses: the serial wiring with its own and with synchronous data (the serial colours share the driver channels) and the
        // chipless drive (shift count times the serial colours) are the serial drive; the two wirings stay apart (0x3A00 block).
        SerialWiringNormal = Serial,
        SerialWiringSyncData = 0x3A02,
        Chipless = Serial,
        // Name the ICND1065S chip part (368) uses for serial output (shift count times the serial colours).
        SerialOUTPUT = Serial,
        // The CX5721 chip's (084) second-U-line (double) drive, 32 logical data groups; no code in the tree (0x3700 block).
        SenondULine = 0x3725,
        // Drives the SM16289 chip part (263) tests for (chip-only without MBI5042, advanced cascade); no code for them in the tree (0x3900 block).
        OnlyChipNonMbi5042 = 0x392E,
        ADVANCE_CASCADE = 0x392F,
        // The drive the SM16169SH chip part (296) tests for; no code for it in the tree (0x3900 block).
        TwoDriverByOneColorChange7pin = 0x3938,
        // Names the ICND1068 chip part (306) uses: its serial control drive (shifts times the serial colours); the 596X shift drive has no code in the tree (0x3900 block).
        SerialControl = Serial,
        Shift_596X = 0x3941,
        // Name the MBI5268 chip part (308) uses for its 595 serial drive (shifts times the serial colours).
        Serial_595_16Bit = Serial,
        // Name the MBI5268 chip part (308) uses for its static 595 drive (shifts times the serial colours).
        Static_595_I = Serial,
        // Names the ICND1065 chip part (381) uses for its serial drives (shift count times the serial colours).
        IcnD1064R64S9P = Serial,
        Serial_Reverse_Output = Serial,
        // Names the HX8128 chip part (390) uses: the general (parallel) drive and the general PWM drive, whose serial colours share the driver channels.
        GeneralDriveType = Concurrent,
        GeneralPWMDriveType = Serial,
        // Drives the MBI5850B chip part (315) tests for (irregular 5, regular); no codes for them in the tree (0x3900 block).
        Irregular5 = 0x3955,
        Regual = 0x3956,
        // The LS9004 chip part's (395) 4-scan 32-group RGB drive (twice the logical data groups); no code for it in the tree (0x3A00 block).
        _4SCANCONSISTENT32RGB = 0x3A03,
        // Names the ICND3069 chip part (329) uses: the M8 drive (shift count times the serial colours) is the serial one; its double scan (32 logical data groups) has no code in the tree (0x3A00 block).
        M8Dot7CF = Serial,
        DoubleScan = 0x3A04,
        // Names the MBI5759B chip part (219) uses: the MBI5125 drive (shift count times the serial colours) and the 138-coupled drive (32 logical
        // data groups, the CFD325A's coupled drive); its 16-line drive (384 shift units) has no code in the tree (0x3C80 block).
        MBI5125 = Serial,
        Coupled138 = Coupled,
        Line16 = 0x3C80,
        // Names the MBI5253NewB chip part (356) uses: its serial drive; the GS603 drives (the LSB one with its fixed 32-scan type) have no code in the tree (0x3C80 block).
        SERIAL_DRIVE = Serial,
        GS603 = 0x3C81,
        GS603LSB = 0x3C82,
        // Names the DP5125H chip part (069) uses: its single common (parallel) drive, and its serial-decode and serial-recycling
        // drives, whose shift count is multiplied by the serial colour count.
        CommonSingle = Concurrent,
        SerialDecode = Serial,
        SerialRecycling = Serial,
        // Names the irregular-cabinet editor (027) uses: the parallel-scan module (OTJ); the B-type scan board and the standard
        // label-information group, whose cabinets hold 64 data groups; and the fixed module, which cannot be extended. No code
        // for the last three in the tree (numbered apart, 0x4600 block).
        OTJ = Concurrent,
        ScannerB = 0x4600,
        StandardLabelInformationGroup = 0x4601,
        Fix = 0x4602,
        // The stacked-scan drive of the cabinet-tool chip (386: twice the logical data groups, four
        // times the logical shift units); no code in the tree, numbered apart (0x4100 block).
        StackedScan = 0x4102,
    }

    /// <summary>
    /// 模块的芯片类型
    /// </summary>
    [Serializable]
    public enum OldChipType
    {
        /// <summary>
        /// Every chip code fits in one byte, 0x00 to 0xFE, with 0xFF reserved for Unknown. Once
        /// every byte below 0xFF is used, a new chip has no free code in this enum.
        /// </summary>
        Chip_CommonBase = 0x00,
        Chip_MBI5028 = 0x01,
        Chip_MBI5030 = 0x02,
        Chip_MBI5036 = 0x03,
        Chip_MBI5040 = 0x04,
        Chip_MBI5042 = 0x05,
        Chip_MBI5050 = 0x06,
        Chip_MBI5167 = 0x07,
        Chip_DM13H = 0x08,
        Chip_P2518 = 0x09,
        Chip_SUM2017 = 0x0A,
        Chip_P2510 = 0x0B,
        Chip_RFT3630 = 0x0C,
        Chip_MBI5034 = 0x0D,
        Chip_SUM2018 = 0x0E,
        Chip_SUM2030 = 0x0F,
        Chip_MBI5037 = 0x10,
        Chip_MBI5039 = 0x11,
        Chip_MY9268 = 0x12,
        Chip_SCL8060 = 0x13,
        Chip_MBI5224 = 0x14,
        Chip_MBI5051 = 0x15,
        Chip_MBI5052 = 0x16,
        Chip_MBI5053 = 0x17,
        Chip_MY9266 = 0x18,
        Chip_MY9269 = 0x19,
        Chip_MBI5042B = 0x1A,
        Chip_MBI5045 = 0x1B,
        Chip_SUM2032 = 0x1C, //SUM2032S=011CH相同   ,RT5933S  =0113H相同，MBI5151=0124H相同
        Chip_MBI5152 = 0x1D, //FM6153,ICNN2053,ICND2112，ICND2153 ICND2055 1DH相同
        Chip_MY9221 = 0x1E, //DM413=0C30H相同，ICN2038S_common = 0064H相同
        Chip_MBI5124 = 0x1F,
        Chip_MBI5151 = 0x20, //MY9868=0034H相同 ,19H==SUM2033
        Chip_MBI5153 = 0x21,
        Chip_MY9163 = 0x22,
        Chip_MBI6030 = 0x23,
        Chip_RT5924 = 0x24,
        Chip_MY9262 = 0x25,
        Chip_SM16136 = 0x26,
        Chip_MY9868 = 0x27,
        Chip_SUM2028 = 0x28,
        Chip_TLC5958 = 0x29,
        Chip_MBI5266 = 0x2A,
        Chip_SM16158 = 0x2B,
        Chip_TLC5929 = 0x2C,
        Chip_MBI5166 = 0x2D,
        Chip_MBI5155 = 0x2E,
        Chip_MBI5122 = 0x2F,
        Chip_MBI6023 = 0x30,
        Chip_MBI5124A = 0x31,
        Chip_MY9366 = 0x32,
        Chip_MBI5252 = 0x33,
        Chip_MBI5043 = 0x34,
        Chip_MBIA043 = 0x35,
        Chip_MY9862 = 0x36,
        Chip_MBI5041B = 0x37,
        Chip_MBI5041Q = 0x38,
        Chip_MBI5038 = 0x39,
        Chip_ICN2038 = 0x3A,
        Chip_ICN2027 = 0x3B,
        Chip_SM16027 = 0x3C,
        Chip_SM16159 = 0x3D,
        Chip_TLS3001 = 0x3E,
        Chip_TLC59581 = 0x3F,
        Chip_MBI5353 = 0x40,
        Chip_GW6205 = 0x41,
        Chip_GW6202B = 0x42,
        Chip_SUM2017T = 0x43,
        Chip_SUM2033 = 0x44,
        Chip_MY9231 = 0x45,
        Chip_SUM2130 = 0x46,
        Chip_SUM2131 = 0x47, //RT5931
        Chip_MY9868A = 0x48, //MY9868A，MY9862A相同
        Chip_MY9862A = 0x49,
        Chip_ICN2038A = 0x4A,
        Chip_MY9263 = 0x4B,
        Chip_UCS9812 = 0x4C,
        Chip_MBI5051B = 0x4D, //MBI5252B相同
        Chip_MBI6020 = 0x4E,
        Chip_MBI5253 = 0x4F,
        Chip_MBI6120 = 0x50,
        Chip_ICN2053 = 0x51,
        Chip_MY9373 = 0x52,
        Chip_SM16017S = 0x53,
        Chip_SC6618 = 0x54,
        Chip_SM16207S = 0x55,
        Chip_SUM2117 = 0x56,
        Chip_TLC5948A = 0x57,
        Chip_ICN2038S = 0x58,
        Chip_MY9348 = 0x59,
        Chip_SUM2035 = 0x5A,
        Chip_SUM2135 = 0x5B,
        Chip_SUM20167 = 0x5C,
        Chip_TM1916 = 0x5D,
        Chip_SUM2030T = 0x5E,
        Chip_GW6808 = 0x5F,
        Chip_GW98XX = 0x60,
        Chip_SC6660 = 0x61,
        Chip_LS9960 = 0x62,
        Chip_SM16237 = 0x63,
        Chip_ICN2038S_Common = 0x64,
        Chip_LS9918 = 0x65,
        /// <summary>
        /// An attribute attaches only to the member directly below it. Keep each [OneByteChip] line
        /// immediately above the chip it tags when moving or inserting members.
        /// </summary>
        [OneByteChip]
        Chip_UCS5603 = 0x66,
        Chip_MBI5125 = 0x67,
        Chip_MBI5125A = 0x68,
        [OneByteChip]
        Chip_ICND2100 = 0x69,
        Chip_ICND2110 = 0x6A,
        [OneByteChip]
        Chip_ICND2055 = 0x6B,
        Chip_ICN2045 = 0x6C,
        Chip_ICN2013 = 0x6D,
        Chip_ICN2050 = 0x6E,
        Chip_ICN205X = 0x6F,
        Chip_SM16227 = 0x70,
        [OneByteChip]
        Chip_LS9929 = 0x71,
        Chip_MBI5354 = 0x72,
        Chip_SM16188B = 0x73,
        Chip_FM6182 = 0x74,
        Chip_MBI5359 = 0x75,
        [OneByteChip]
        Chip_ICN2065 = 0x76,
        Chip_MBI5253B = 0x77,
        Chip_MY9866 = 0x78,
        [OneByteChip]
        Chip_SCL8080 = 0x79,
        [OneByteChip]
        Chip_SM16259 = 0x7A,
        Chip_NVS6867 = 0x7B,
        Chip_SUM6082 = 0x7C,
        Chip_UCS8902 = 0x7D,
        Chip_SM16237P = 0x7E,
        Chip_SM16227P = 0x7F,
        Chip_MY9748 = 0x80,
        Chip_FM6142 = 0x81,
        Chip_FM6153 = 0x82,
        Chip_ICND2200 = 0x83,
        Chip_SUM2017TD = 0x84,
        Chip_ISA2020 = 0x85,
        Chip_IT1505 = 0x86,
        Chip_SM16237DS = 0x87,
        Chip_FM6126 = 0x88,
        [OneByteChip]
        Chip_LS9930 = 0x89,
        Chip_LD1512 = 0x8A,
        Chip_MBI5124New = 0x8B,
        Chip_UCS1912 = 0x8C,
        [OneByteChip]
        Chip_LS9961 = 0x8D,
        Chip_TLC6946 = 0x8E,
        [OneByteChip]
        Chip_ICND2112 = 0x8F,
        Chip_ICND2046 = 0x90,
        /// <summary>
        /// This identifier contains non-ASCII characters, and the name itself is what ToString and
        /// Enum.Parse use. Its value, 0x91, is distinct from Chip_ICN2038S_Common at 0x64.
        /// </summary>
        Chip_ICN2038S_通用 = 0x91,
        Chip_UCS512C = 0x92,
        Chip_SM16359 = 0x93,
        [OneByteChip]
        Chip_MBI5759 = 0x94,
        Chip_MY9866_Common = 0x95,
        [OneByteChip]
        Chip_LS9919 = 0x96,
        [OneByteChip]
        Chip_MBI5850 = 0x97,
        [OneByteChip]
        Chip_CNS7153 = 0x98,
        Chip_ICND2163 = 0x99,
        [OneByteChip]
        Chip_LS9917 = 0x9A,
        Chip_MBI5325 = 0x9B,
        Chip_MBI5325D_DPWM = 0x9C,
        Chip_SM16218 = 0x9D,
        Chip_ICND2153 = 0x9E,
        Chip_ICND2150 = 0x9F,
        Chip_SCIC2023 = 0xA0,
        Chip_MY9553 = 0xA1,
        Chip_MY9553_Common = 0xA2,
        Chip_SM16169S = 0xA3,
        [OneByteChip]
        Chip_LS9920 = 0xA4,
        [OneByteChip]
        Chip_LS9926 = 0xA5,
        [OneByteChip]
        Chip_LS9935 = 0xA6,
        [OneByteChip]
        Chip_ICND2076 = 0xA7,
        [OneByteChip]
        Chip_HX8055 = 0xA8,
        Chip_ICND2047 = 0xA9,
        Chip_SUM2036 = 0xAA,
        Chip_FM6648 = 0xAB,
        [OneByteChip]
        Chip_FM6127 = 0xAC,
        [OneByteChip]
        Chip_CNS7253 = 0xAD,
        [OneByteChip]
        Chip_XM11920G = 0xAE,
        [OneByteChip]
        Chip_MBI5251 = 0xAF,
        [OneByteChip]
        Chip_SCL8081 = 0xB0,
        [OneByteChip]
        Chip_MBI5754 = 0xB1,
        Chip_VOD5153 = 0xB2,
        [OneByteChip]
        Chip_MBI5254 = 0xB3,
        [OneByteChip]
        Chip_CS2017 = 0xB4,
        [OneByteChip]
        Chip_CS2017S = 0xB5,
        [OneByteChip]
        Chip_FM6353 = 0xB6,
        [OneByteChip]
        Chip_FM6356 = 0xB7,
        [OneByteChip]
        Chip_YY6018 = 0xB8,
        Chip_DP5525 = 0xB9,
        Chip_MBI5864 = 0xBA,
        [OneByteChip]
        Chip_CS2033 = 0xBB,
        [OneByteChip]
        Chip_MBI5264 = 0xBC,
        [OneByteChip]
        Chip_HS3257 = 0xBD,
        [OneByteChip]
        Chip_LS9935B = 0xBE,
        [OneByteChip]
        Chip_LS9928 = 0xBF,
        [OneByteChip]
        Chip_TLC6983 = 0xC0,
        [OneByteChip]
        Chip_XM11201G = 0xC1,
        [OneByteChip]
        Chip_XM11202G = 0xC2,
        [OneByteChip]
        Chip_AXS6018 = 0xC3,
        [OneByteChip]
        Chip_CS2066 = 0xC4,
        [OneByteChip]
        Chip_SM16369 = 0xC5,
        [OneByteChip]
        Chip_HX8864 = 0xC6,
        [OneByteChip]
        Chip_FM6565 = 0xC7,
        [OneByteChip]
        Chip_FM6555 = 0xC8,
        [OneByteChip]
        Chip_MBI6033 = 0xC9,
        Chip_SCL8061 = 0xCA,
        [OneByteChip]
        Chip_RT5965 = 0xCB,
        [OneByteChip]
        Chip_MY9758 = 0xCC,
        [OneByteChip]
        Chip_ICND2210 = 0xCD,
        [OneByteChip]
        Chip_FM6047 = 0xCE,
        [OneByteChip]
        Chip_DM413 = 0xCF,
        [OneByteChip]
        Chip_FM6363 = 0xD0,
        [OneByteChip]
        Chip_ICND2159 = 0xD1,
        Chip_RM1A00 = 0xD2,
        Chip_RT7920 = 0xD3,
        [OneByteChip]
        Chip_SM16017DS = 0xD4,
        [OneByteChip]
        Chip_LS9903 = 0xD5,
        Chip_D8023 = 0xD6,
        /// <summary>
        /// FM6518 (0xD8) is declared before MBI5268 (0xD7). The values are explicit, so declaration
        /// order does not change them. Enum.GetValues still returns members sorted by value, so
        /// MBI5268 comes first there.
        /// </summary>
        [OneByteChip]
        Chip_FM6518 = 0xD8,
        [OneByteChip]
        Chip_MBI5268 = 0xD7,
        Chip_TL3102UD = 0xD9,
        [OneByteChip]
        Chip_HBS1910 = 0xDA,
        [OneByteChip]
        Chip_DP3264 = 0xDB,
        [OneByteChip]
        Chip_DP3246 = 0xDC,
        [OneByteChip]
        Chip_SM16389 = 0xDD,
        Chip_D2618 = 0xDE,
        [OneByteChip]
        Chip_MBI5252B = 0xDF,
        [OneByteChip]
        Chip_RZ = 0xE0,
        [OneByteChip]
        Chip_HX5011 = 0xE1,
        [OneByteChip]
        Chip_ICND2126 = 0xE2,
        [OneByteChip]
        Chip_MBI5253NewB = 0xE3,
        [OneByteChip]
        Chip_CFD455A = 0xE4,
        [OneByteChip]
        Chip_DP3230 = 0xE5,
        [OneByteChip]
        Chip_LS9936 = 0xE6,
        [OneByteChip]
        Chip_CFD435A = 0xE7,
        [OneByteChip]
        Chip_SM16380 = 0xE8,
        [OneByteChip]
        Chip_MBI5034B = 0xE9,
        [OneByteChip]
        Chip_TL3103UD = 0xEA,
        [OneByteChip]
        Chip_HB200B = 0xEB,
        [OneByteChip]
        Chip_CFD555A = 0xEC,
        [OneByteChip]
        Chip_RT5938SS = 0xED, 
        [OneByteChip]
        Chip_LS9931 = 0xEE,
        [OneByteChip]
        Chip_NT27002S = 0xEF, 

        [OneByteChip]
        Chip_SM16388 = 0xF0,  
        [OneByteChip]
        Chip_DP3265 = 0xF1,   
        [OneByteChip]
        Chip_MBI5269 = 0xF2, 
        Chip_CFD335A = 0xF3, 
        [OneByteChip]
        Chip_RT5938SS_Common = 0xF4,  
        Chip_TBS5367 = 0xF5,     
        [OneByteChip]
        Chip_MTS01 = 0xF6,    
        [OneByteChip]
        Chip_XM10480G = 0xF7, 
        [OneByteChip]
        Chip_DP3263 = 0xF8,   
        [OneByteChip]
        Chip_FM6565CE = 0xF9,
        [OneByteChip]
        Chip_MBI5850B = 0xFA,
        Chip_MBI5754B = 0xFB,
        [OneByteChip]
        Chip_TLC5945 = 0xFC,
        [OneByteChip]
        Chip_CNS7263=0xFD,
        [OneByteChip]
        Chip_CFD135A = 0xFE,
        /// <summary>
        /// 0xFF closes the one-byte code space.
        /// </summary>
        Unknown = 0xFF,
        // Old chip names the hub part (350) uses; no code for them was found in the tree, so they are numbered
        // from 0x10000, clear of every one-byte code above and of the ChipType codes.
        CS9800 = 0x10000,
        CS9813 = 0x10001,
        CS9828 = 0x10002,
        Chip_GW0385 = 0x10003,
        Chip_LS9011 = 0x10004,
        Chip_LS9706 = 0x10005,
        Chip_LS9806 = 0x10006,
        Chip_MBI5025 = 0x10007,
        Chip_MBI5030EXP = 0x10008,
        Chip_MBI5034__YuV = 0x10009,
        Chip_MBI5035 = 0x1000A,
        Chip_MBI5036EXP = 0x1000B,
        Chip_MBI5036_Old = 0x1000C,
        Chip_MBI5036__16S = 0x1000D,
        Chip_MBI5068 = 0x1000E,
        Chip_MBI5068_8S = 0x1000F,
        Chip_MBI5121 = 0x10010,
        Chip_MBI5127 = 0x10011,
        Chip_MBI5129A = 0x10012,
        Chip_MBI5130 = 0x10013,
        Chip_MBI5136 = 0x10014,
        Chip_MBI5137 = 0x10015,
        Chip_MBI5168 = 0x10016,
        Chip_MBI5169 = 0x10017,
        Chip_MBI5226 = 0x10018,
        Chip_MBI5227 = 0x10019,
        Chip_MBI5235 = 0x1001A,
        Chip_MBI5238 = 0x1001B,
        Chip_MY9221_SYN = 0x1001C,
        Chip_MY9931 = 0x1001D,
        Chip_SM16017 = 0x1001E,
        Chip_SM16116 = 0x1001F,
        Chip_SM16187 = 0x10020,
        Chip_TLC59283 = 0x10021,
    }

    /// <summary>
    /// UCS512 灰阶实现类型
    /// </summary>
    [Serializable]
    public enum GrayRealizeType
    {
        /// <summary>
        /// 传统方式
        /// </summary>
        Traditional = 0,

        /// <summary>
        /// GRR方式
        /// </summary>
        HGHR = 1,
        // The ICN2065 auto-set default (210); no code for it was found, so it is numbered apart (0x2100 block).
        Gray = 0x2100,
        // Name the MBS7752 chip part (216) uses for the PWM mode.
        PWMStyle = PwmMode,
        // Names the DP5125H common-project part (252) uses: its speed search is the high-refresh realization; the others
        // (OE-description table, periodic and direct modes, black mode, methods 1 and 2, true and simulation modes) have
        // no code in the tree (0x2100 block).
        Speed = HGHR,
        Total16 = 0x2101,
        Periodicity = 0x2102,
        TotalDirect = 0x2103,
        BlackMode = 0x2104,
        Method1 = 0x2105,
        Method2 = 0x2106,
        TrueMode = 0x2107,
        SimulationMode = 0x2108,

        /// <summary>
        /// 优先灰阶调亮方式(OverlapUCS）
        /// </summary>
        GrayFrist = 2,

        /// <summary>
        /// 均衡调亮方式(MixUCS）
        /// </summary>
        Blance = 3,

        /// <summary>
        /// 摄影方式(HRG）
        /// </summary>
        Photograph = 4,

        /// <summary>
        /// 高对比方式(LBD）
        /// </summary>
        BrightEfficiency = 5,
        // The DP3368 auto-set default (121); no code for it in the tree (numbered apart).
        NewMethod = 0x1F00,
        // The HX8864 auto-set default (130, pulse-width realization); no code for it in the tree (numbered apart).
        PulseWidth = 0x1F01,
        // The CFD555B auto-set default (134, brightness enhanced); no code for it in the tree (numbered apart).
        BRIGHTNESS_ENHANCED = 0x1F02,
        // Names the SM16017DS chip part (136) uses: high gray high refresh is HGHR; the shift and FPGA realizations have no
        // code in the tree (numbered apart).
        GRAY_REALIZE_HGHR = HGHR,
        TYPE_ShiftReal = 0x1F03,
        FPGARealize = 0x1F04,
        // The chip tool chain's (387) default realize type; no code for it was found, so it is numbered apart (0x3870 block).
        BRT = 0x3870,
        // Names the hub part (350) uses; the table keeps the type in a nibble, so these take free codes below 16,
        // after BrightnessFirst = 6 of the twin enum in 119 (no code for them was found in the tree).
        Dot_Correction = 7,
        SM16136_GrayEnhanced = 8,
        Mode_DelayDispaly = 9,
        Direct = 10,
        // Name the TLC5945 chip part (196) uses; no code for it was found in the tree, so it takes the next free code below 16.
        Type_GrayRealize_aa = 11,
        // Name the SM16259 chip part (033) uses; no code for it was found in the tree, so it takes the next free code below 16.
        Mode1 = 12,
        // Name the ICND2100 chip part (266) uses; no code for it was found in the tree, so it takes the next free code below 16.
        REFNUMPERVS = 13,
        // Name the SCL8080 chip part (081) uses; no code for it was found in the tree, so it is numbered apart.
        VirtualGray = 0x13,
        // Name the MBI5850 chip part (123) uses (high-power devices); no code for it was found in the tree, so it is numbered apart.
        PowerDevice = 0x14,
        // Names the scanner capabilities (179) use. Each file names the same modes differently in the same code:
        // the mode whose table comes from the OE description file (no low-gray bits taken off), the two modes that add
        // 0.03 to the brightness efficiency, and the realize types of the double-latch check. No codes were found.
        Video25Gray = 14,
        ENUM_INTENSE = Video25Gray,
        GrayExtendMode = Video25Gray,
        SignalSource = Video25Gray,
        DoublePWM = Video25Gray,
        VideoGray = 15,
        ENUM_BRIGHT = VideoGray,
        GrayEnhanceMode = VideoGray,
        Video50Gray = 0x10,
        ENUM_BRIGHT2 = Video50Gray,
        GrayMulitMode = Video50Gray,
        GRType1 = 0x11,
        GRType5 = 0x12,
        DataGray = GRType5,
        // Name the SCL8081 chip part (280) uses; no code for it was found in the tree, so it is numbered apart.
        BrightAndDark = 0x15,
        // Names the DP3246 common-project chip part (054) uses: second names for high-gray-high-refresh, gray-first and brightness-first;
        // the others have no code in the tree, so they are numbered apart.
        GRAYREALIZE_HGHRF = HGHR,
        GRAYREALIZE_GRAYF = GrayFrist,
        GRAYREALIZE_BRIGHT = BrightEfficiency,
        GRAY_OE = 0x1200,
        FrameMethodVariableGrayRank = 0x1201,
        FrameMethodConstGrayRank = 0x1202,
        LargeScanHalfLight4096 = 0x1203,
        PartDriver = 0x1204,
        HalfLight = 0x1205,
        // Names the FM6047 chip part (143) uses: normal gray is the traditional way; the others have no code in the tree, so they are numbered apart.
        NormalGray = Traditional,
        DeepGray = 0x1206,
        HD = 0x1207,
        Hardware = 0x1208,
        Soft = 0x1209,
        // Name the CFD455J chip part (144) uses; no code for it was found, so it is numbered apart.
        ByScanning = 0x120A,
        // Names the CS2017 capability page (083) uses (static sub-fields, four-point sub-field parts); no code for them was found, so they are numbered apart.
        HighLevel = 0x1E00,
        FourPoint = 0x1E01,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        SeventhShutOff = 0x1E02,
        // Name the MBI5864 smart setting (113) uses; no code for it was found, so it is numbered apart.
        Fixed = 0x1E03,
        // Name the AXS6018 wizard (096) uses; no code for it was found in the tree, so it is numbered apart.
        SoftByTable = 0x2C00,
        // Name the SM16388 wizard (226) uses; no code for it was found in the tree, so it is numbered apart.
        ImageField = 0x2C01,
        // Names the RT5938 chip part (378) uses (the SM16237D and SM16207 gray modes); no code for them was found
        // in the tree, so they are numbered apart.
        GrayRealizeType_SM16237D = 0x1300,
        GrayRealizeType_SM16207 = 0x1301,
        // Name the CNS7153 chip part (043) uses; no code for it was found in the tree, so it is numbered apart.
        Linear = 0x1302,
        // Name the HW accessor calculator (346) skips as the automatic choice; no code for it was found in the tree, so it takes the next free code.
        REALIZE_AUTO = 0x18,
        // Name the CFD455C chip part (064) uses for the extended gray mode.
        EXTEND = GrayExtendMode,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree, so it takes the next free code.
        InternalAddGrayScale = 0x16,
        // Name the MTS01 chip part (331) uses; no code for it was found in the tree, so it takes the next free code.
        Lg = 0x17,
        // Name the CFD135A chip part (024) reads back for any table byte 38 other than its 3-in-1 mark: the traditional way.
        Normal = Traditional,
        // Names the CFD135A (024) and MBI5754B (050) chip parts use; no code for them was found in the tree, so they are numbered apart.
        Three_One_Normal = 0x19,
        PwmMode = 0x1A,
        // Names the CS2017S capability page (041) uses; no code for them was found in the tree, so they are numbered apart (0x1D80 block).
        NotRounded = 0x1D80,
        DuplicatedMode = 0x1D81,
        NondupliatedMode = 0x1D82,
        GammaRoundInVideo = 0x1D83,
        ExtendedMode = 0x1D84,
        // Name the SM16389SF chip part (018) starts its realize type with (PWM mode).
        PWM = PwmMode,
        // Name the NT27052 chip part (127) uses; no code for it was found in the tree, so it is numbered apart.
        Spatial = 0x1B00,
        // Name the CFD304 chip part (385) uses; no code for it was found in the tree, so it is numbered apart.
        VPWM_Speed = 0x1B01,
        // Names the HX8932 plug-in (349) uses for existing values. HighGrayExp is the page's refresh-priority mode (its text key GrayRealizeHGHR).
        HighGrayExp = HGHR,
        HighRefreshRate = HGHR,
        // Row alternating (349): the page indexes UC_Capability_Base.GrayRealizeName with it, so it takes the free code 6 below 16 (no code for it in the tree).
        Alternate4Line = 6,
        // Names the HX8932 plug-in (349) uses; the tree gives no code for them, so they are numbered apart (0x1A00 block).
        REALIZE_InsertSub = 0x1A00,
        REALIZE_HighLowQuery = 0x1A01,
        GR_PWM_PERIOD = 0x1A02,

        // Names the RT5938SS_Com chip part (380) uses (frame, line and static realization, the IC16/IC32 modes it
        // leaves out, and the modes whose subfields come from the OE description list); no code for them was found
        // in the tree, so they are numbered apart.
        GrayRealize_Frame = 0x1C10,
        GrayRealize_Line = 0x1C11,
        GrayRealize_Static = 0x1C12,
        GrayRealize_IC16 = 0x1C13,
        GrayRealize_IC32 = 0x1C14,
        KindOfBrightValue = 0x1C15,
        OneKindOfBrightValue = 0x1C16,
        FourKindOfBrightValue = 0x1C17,
        // Names the hardware-config accessors (025) use: PWM is the PWM mode; the others have no code in the tree (numbered apart, 0x2000 up)
        UsePWM = PwmMode,
        Use9PWM = 0x2000,
        RollLowRepair = 0x2001,
        Intensity_Stream = 0x2002,
        Power = 0x2003,
        // The realize type the MY9758 wizard (206) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        RTL = 0x2000,
        // The realize type the RT5967 wizard (177) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        SelectiveVsRef = 0x2001,
        // The MBI5264 plug-in's (371) gray realization; no code in the tree, numbered apart (0x2200 block).
        Resolution = 0x2200,
        // Names the HS3257 chip part (310) uses; no code for it in the tree (0x3200 block).
        MODE_FRAME_SUBFILELD = 0x3200,
        // The CX5720 auto-set's (236) software realization; no code for it in the tree (numbered apart, 0x2900 block).
        ST_SOFT = 0x2900,
        // The MBI5269 auto-set default (241, IC realization with subfields); no code for it in the tree (numbered apart, 0x2900 block).
        IC_TYPE_WITH_SUBFIELD_GRAYREALIZE = 0x2901,
        // The LD1074 capability's (243) 12-bit gray realization; no code for it in the tree (numbered apart, 0x2900 block).
        GrayScale_12b = 0x2902,
        // The MBI5251 chip part's (285) decoder wide-pulse scheme; no code for it in the tree (0x2F00 block).
        BothBuckle = 0x2F00,
        // Name the SM16380SH chip part (289) uses for the traditional gray realization.
        GrayRealizeNormal = Traditional,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        GRT_DCLCK = 0x3201,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        GLClock = 0x3300,
        // Names the SM16369 plug-in (363) uses; no code in the tree (0x3300 block).
        A = 0x3301,
        // Name the DP3369S chip part (372) uses for the common (traditional) gray realization.
        COMMON = Traditional,
        // The ICND2263 auto-set's gray realization (149); no code for it was found in the tree, so it is numbered apart (0x2800 block).
        _16384Level = 0x2800,
        // Names the MBI5034B chip part (272) uses: its five gray-insertion techniques, the precision mode (sub-fields from the
        // OE description list) and the one-dot four-frame mode; no code for them was found in the tree, so they are numbered apart (0x2E00 block).
        GrayInsert1 = 0x2E02,
        GrayInsert2 = 0x2E03,
        GrayInsert3 = 0x2E04,
        GrayInsert4 = 0x2E05,
        GrayInsert5 = 0x2E06,
        Precision = 0x2E07,
        OneDotChangeFourFrame = 0x2E08,
        // The CNS7263 chip part's (290) 128 gray realization; no code for it in the tree (0x2F00 block).
        Gray_Realize_128 = 0x2F01,
        // Names the SM16318 chip part (312) uses for the chip's own gray realization; no code for it in the tree (0x3200 block).
        SM16318 = 0x3202,
        // Names the DP3246 plug-in (393) uses; no code in the tree (0x3300 block).
        _16_2303 = 0x3302,
        _16_237DS = 0x3303,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        Precise = 0x3304,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        GrayTimeLimit = 0x2E10,
        // Name the CFD465A chip part (317) uses for its auto-set gray realize; no code for it in the tree (numbered apart, 0x3240 block).
        Native = 0x3240,
        // The grey realization the HG2248 chip part (185) sets; no code for it in the tree (0x3900 block).
        GrayRealize = 0x3903,
        // The grey realization the ICND2168 chip part (222) sets (lower refresh rate); no code for it in the tree (0x3900 block).
        GRAYREALIZE_REFRESHRATELOW = 0x3914,
        // The grey realization the CFD325A chip part (277) sets (data sub-fields with PWM control); no code for it in the tree (0x3900 block).
        DataSubfield_CtrlPWM = 0x3927,
        // Name the LS9926 chip part (367) uses for the mode that keeps the full gray depth (as the LS9929's signal source).
        FrameSmoothing = Video25Gray,
        // The TL3102UD auto-set default (323); no code for it in the tree (0x3A00 block).
        GrayInsertPointBlank = 0x3A00,
        // Name the MBI5762A chip part (366) uses for the PWM gray.
        PWMGrey = PWMStyle,
        // The CX5721 auto-set's (084) light-count gray realization; no code in the tree (0x3700 block).
        LightCount = 0x3724,
        // The XM10480G auto-set's (151) first-row gray realization; no code in the tree (0x3700 block).
        FirstRowGrayRealize = 0x3729,
        // The XM11202G auto-set's (147) gray realized in the driver chip; no code in the tree (0x3700 block).
        DRIVERCHIP = 0x3730,
        // The grey realization the SM16169SH chip part (296) sets; no code for it in the tree (0x3900 block).
        BlockMultiGray = 0x3939,
        // The grey realization the ICND1068 chip part (306) sets; no code for it in the tree (0x3900 block).
        GrayRealizeType_Time = 0x3944,
        // The grey realization the MBI5268 chip part (308) sets; no code for it in the tree (0x3900 block).
        PassTheGather = 0x394D,
        // The NT27003 chip's (369) binary gray realization; no code for it in the tree (0x3A00 block).
        BINARY_GRAY = 0x3A01,
        // Name the HX8128 chip part (390) uses for the source gray levels (the signal-source mode).
        Source = SignalSource,
        // The grey realization the MBI5850B chip part (315) sets; no code for it in the tree (0x3900 block).
        reveres = 0x3959,
        // Name the ICN2260mini chip part (261) uses for the traditional grey realization.
        Nomal = Traditional,
        // The ICND3069 auto-set default (329); no code for it in the tree (0x3A00 block).
        EqualLineStretch = 0x3A02,
        // The MBI5253NewB auto-set gray realization (356, write one, display one); no code for it in the tree (0x3C80 block).
        WriteOnedisplayOne = 0x3C80,
        // Names the DP5125H chip part (069) uses: balanced is Blance and the standard realization Traditional; the others
        // have no code in the tree (0x3D00 block).
        BalancedMode = Blance,
        NovaStarStandard = Traditional,
        ConstantCurrent = 0x3D02,
        Crama = 0x3D03,
        Dot = 0x3D04,
        FixefOe = 0x3D05,
        NewOEDiscription = 0x3D06,
        STC_Normal = 0x3D07,
        STC_SPI = 0x3D08,
        STC_SPIDivide = 0x3D09,
        SelfAdapt = 0x3D0A,
        // The gray realizations the 9868A capability page (276) offers (multiple GCLK, multiple line, PWM with multiple line, its types 2 and 9, rectangle, subfield, binary bits, double buffer); no code in the tree (0x53C0 block).
        GrayRealize_MultipleGCLK = 0x53C2,
        GrayRealize_MultipleLine = 0x53C3,
        GrayRealize_PWMAndMultipleLine = 0x53C4,
        Type2 = 0x53C5,
        Type9 = 0x53C6,
        RECT = 0x53C7,
        SUB_FIELD = 0x53C8,
        Gray_Realize_BINARY_BITS = 0x53C9,
        Gray_Realize_DOUBLE_BUFFER = 0x53CA,
        // The default realize type the main program (061) gives a new receiver setup; no code in the tree (0x5840 block).
        Gray_LS = 0x5845,
    }

    /// <summary>
    /// 硬件亮度调节方式
    /// </summary>
    [Serializable]
    public enum HWBrightAdjustType
    {
        /// <summary>
        /// None is 0x00, so a default-initialized field of this type means no hardware brightness
        /// adjustment.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// 硬件调亮
        /// </summary>
        HWProgram = 0x01,

        /// <summary>
        /// 硬件亮度调节方式（自动）
        /// </summary>
        HWAutoBright = 0x02,

        // Names and codes that the protocol parser (240) reads and writes.
        IP_MANUAL = 0x7D,
        IP_TIMING = 0x5B,
        Invalid = 0xFF,
    }

    /// <summary>
    /// ABL电源管理方向
    /// </summary>
    [Serializable]
    public enum PriorityMode
    {
        /// <summary>
        /// 无选项
        /// </summary>
        None = 0x00,

        /// <summary>
        /// 灰阶优先
        /// </summary>
        Graylevel = 0x55,

        /// <summary>
        /// 速度优先
        /// </summary>
        Contrast = 0xFF,  
        // Name the SCL8081 chip part (280) uses; no code for it was found in the tree, so it is numbered apart from the codes above.
        BrightMaxPriority = 0x10,
        // Name the CFD455C chip part (064) uses.
        NONE = None,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree, so it is numbered apart.
        RGBPriority = 0x11,
        // Names the DP3246 common-project chip part (054) uses: showing high gray levels first is the gray-level priority.
        ShowHighGray = Graylevel,
        // Name the FM6047 chip part (143) uses: a second name (brightness first).
        Brightness = BrightMaxPriority,
        // Name the NT27052 chip part (127) uses: a second name (brightness first).
        HighBright = BrightMaxPriority,
        // Name the CFD304 chip part (385) uses; the board table keeps the mode in a byte (data[369]) and no code for it was
        // found, so it takes the next free byte code.
        Flicker_Priority = 0x12,
        // Name the AXS6018 chip part (096) gives the unset priority.
        Invalid = None,
        // Names the HX8932 plug-in (349) uses for existing values.
        PM_NONE = None,
        // The CFD555B auto-set default (134, speed first); the board keeps the mode in a byte and the tree gives no code
        // for it, so it takes a free byte code (placeholder).
        SPEED = 0xE0,
        // The SM16017DS auto-set default (136, brightness and refresh first); a free byte code (placeholder).
        BrightAndRefreshPriority = 0xE1,
        // Name the LS9952 chip part (314) uses for gray-level priority.
        GRAY_PRIORITY = Graylevel,
        // Name the LS9903 chip part (111) uses; no code for it was found, so it is numbered apart (0x2D00 block).
        TimeMode = 0x2D00,
        // The MBI5264 plug-in's (371) dynamic time-share priority; no code in the tree, numbered apart (0x2200 block).
        Dynamitic = 0x2200,
        // Name the MBI5251 chip part (285) uses for no priority.
        NoPriorityMode = None,
        // The SM16380SH chip part's (289) default-gamma brightness mode; no code for it in the tree (0x2F00 block).
        DefaultGamma = 0x2F00,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        Default = 0x3300,
        // Name the CFD465A chip part (317) uses; no code for it in the tree (numbered apart, 0x3240 block).
        RefreshRatePriority = 0x3240,
        // The LS9001 plug-in's (089) gray-average mode; no code for it in the tree (0x3700 block).
        preventLow = 0x3701,
        // Name the HG2248 chip part (185) uses for its default priority.
        defaultData = Default,
        // Name the LS9928 chip part (256) uses for its default priority.
        DefaultPriorityMode = Default,
        // The priority the CFD325A chip part (277) sets; no code for it in the tree (0x3900 block).
        AutoSet = 0x3921,
        // Names the LS9917 chip part (333) uses for no priority.
        NONE_PRI = None,
        // Name the TL3102UD chip part (323) uses for brightness first.
        High = BrightMaxPriority,
        // The priority the SM16169SH chip part (296) sets (lower grey level); no code for it in the tree (0x3900 block).
        ReduceGreyLevel = 0x3935,
        // Name the MBI5268 chip part (308) uses for the automatic priority (the CFD325A's AutoSet).
        PriorityModeAuto = AutoSet,
        // Name the HX8128 chip part (390) uses for gray-level priority.
        PriorityGray = Graylevel,
        // The priority the ICN2260mini chip part (261) sets; no code for it in the tree (0x3900 block).
        ChipDriverAll = 0x395F,
        // Names the LS9004 chip part (395) uses for brightness first.
        Max = BrightMaxPriority,
        // Name the MBI5759B chip part (219) uses for no priority (no assist control).
        NoAssistControl = None,
        // Name the MBI5253NewB chip part (356) uses for brightness first.
        BrightPriority = BrightMaxPriority,
        // The DP5125H chip part's (069) auto-set priority; no code for it in the tree (0x3D00 block).
        ExcludeGRB = 0x3D01,
    }

    /// <summary>
    /// 接收卡功能列表项
    /// </summary>
    [Serializable]
    public enum ScannerFunctionListEnum
    {
        /// <summary>
        /// 经典无发送卡形态
        /// </summary>
        NoSenderCardMode = 0,

        /// <summary>
        /// 错误检测
        /// </summary>
        ErrorBitDetect = 1,

        /// <summary>
        /// 双电源互备
        /// </summary>
        DobulePowerBackUp = 2,

        /// <summary>
        /// 双拷贝卡功能
        /// </summary>
        DobuleCardBackUp = 3,

        /// <summary>
        /// 链路监测卡
        /// </summary>
        LinkMonitorCard = 4,

        /// <summary>
        /// HUB监测
        /// </summary>
        HubMonitor = 5,

        /// <summary>
        /// 智能模块
        /// </summary>
        SmartModule = 6,

        /// <summary>
        /// 模模组FLASH功能
        /// </summary>
        ModuleFlash = 7,

        /// <summary>
        /// 大载重功能
        /// </summary>
        LargeLoad = 8,

        /// <summary>
        /// 新版清屏模式功能
        /// </summary>
        ClearViewMode = 9,

        /// <summary>
        /// IC的18位Gamma
        /// </summary>
        Is18BitMode = 10,

        /// <summary>
        /// 芯片映射
        /// </summary>
        MappingMode = 11,

        /// <summary>
        /// 新版微调功能
        /// </summary>
        NewAdjustLine = 12,

        /// <summary>
        /// 支持模组系数双备份
        /// </summary>
        CorrectionCofeDobuleBackUp = 13,

        /// <summary>
        /// 支持微调采像机自动校正
        /// </summary>
        AutoCorrection = 14,

        /// <summary>
        /// 支持微调采集相机
        /// </summary>
        CorrectionMode = 15,

        /// <summary>
        /// 支持各像素独立Gamma曲线
        /// </summary>
        IsSupport18BitGamma = 16,

        /// <summary>
        /// 单组Gamma
        /// </summary>
        SingleGamma = 17,

        /// <summary>
        /// 显示器参数双备份
        /// </summary>
        ConfigParameterDobuleBackUp = 18,

        /// <summary>
        /// 硬件读
        /// </summary>
        ProgramRead = 19,
        // Name the burned-package reader (160) checks for the same function (reading the program back).
        ReadBurnPack = ProgramRead,

        /// <summary>
        /// 支持HDR功能
        /// </summary>
        HDRMode = 20,

        /// <summary>
        /// 低延时功能
        /// </summary>
        LowDelay = 21,

        /// <summary>
        /// 任意角度旋转功能
        /// </summary>
        AnyAngleRotation = 22,

        /// <summary>
        /// 90度旋转功能
        /// </summary>
        Rotation90 = 23,

        /// <summary>
        /// 支持灰阶调亮
        /// </summary>
        FineGrayAdjust = 24,

        /// <summary>
        /// 支持亮带调节
        /// </summary>
        GrayFirstAdjustBright = 25,

        /// <summary>
        /// 优化校正系数写入合并速度
        /// </summary>
        UpLoadCorrectionCofeSpeedUp = 26,

        /// <summary>
        /// 支持矩阵色彩管理功能L
        /// </summary>
        MatrixColorMangement = 27,

        /// <summary>
        /// 支持XBit模式
        /// </summary>
        XBitMode = 28,

        /// <summary>
        /// 支持硬件播放画面调整线
        /// </summary>
        HardwarePlayScreenAdjustLine = 29,

        /// <summary>
        /// 数据分段固化在单个文件内容
        /// </summary>
        ScannerParameterSegmentSolidified = 30,

        /// <summary>
        /// 支持重新绑定发送卡
        /// </summary>
        ProgramIsSimplyVersion = 31,

        /// <summary>
        /// 支持增强型微调
        /// </summary>
        FineGrayAdjustVer3 = 32,

        /// <summary>
        /// 支持矩阵色彩管理功能v2基于校正文件
        /// </summary>
        MatrixColorMangement2 = 33,

        /// <summary>
        /// Feature items have explicit values 0 to 50. The numbers, not the declaration order,
        /// identify each feature, so a new item needs a value not yet used.
        /// </summary>
        FactoryBackUp = 34,

        /// <summary>
        /// 整屏亮暗云纹的修正功能
        /// </summary>
        BrightDarkLineFix = 35,

        /// <summary>
        /// This item and the ones below have no doc comments. Their numbers continue the sequence
        /// without gaps.
        /// </summary>
        BrightDarkLineFixCoefUploadSpeedUp = 36,

        CorrectionCoefCompress = 37,

        SetBrightDarkLineFixState = 38,

        ReadBrightDarkLineFixCoef = 39,

        MultiLayerCorrection = 40,

        /// <summary>
        /// 41 is a separate item from MultiLayerCorrection at 40; the two are not aliases.
        /// </summary>
        MultiLayerCorrection_SYVOTIX = 41,

        //支持ABL
        ABL = 42,

        // 支持MagicGray
        MagicGray = 43,

        //支持多级一致性
        ICConcordance = 44,

        //是否支持64组数据
        Is64DataGroup = 45,

        //是否支持多阶深度Gamma

        MultiModeHigh0rderDepthGamma = 46,


        //支持芯片自动出厂功能

        IsSupportChipAutoRate = 47,

        //支持低延时点表功能

        LowLatencyPointTable = 48,

        //支持TBS614EN
        TBS614En = 49,
        /// <summary>
        /// 支持子像素校正
        /// </summary>
        IsSupportSubpxielCorrection = 50,

        /// <summary>
        /// 0xFFFF lies beyond one byte, unlike the 0xFF markers elsewhere, so this list's values
        /// are not limited to a byte.
        /// </summary>
        UnKnow = 0xFFFF,
        // Bits of the scan board function table that ScanBoardFunctionInfo (350) reads: value = byte index * 8 + bit,
        // e.g. byte 34 bit 0 = 272, clear of the feature numbers above.
        IS_SUPPORT_SCAN_VER = 272, // byte 34 bit 0
        IS_SUPPORT_HW_VER = 273, // byte 34 bit 1
        IS_SUPPORT_LINE_CHANGE = 274, // byte 34 bit 2
        IS_SUPPORT_LINE_SHORT = 275, // byte 34 bit 3
        IS_SUPPORT_LED_OPEN = 276, // byte 34 bit 4
        IS_SUPPORT_SCANLINE_OPEN = 277, // byte 34 bit 5
        IS_SUPPORT_NET_WORK_SPEED = 278, // byte 34 bit 6
        IS_SUPPORT_DVI_DATA_CHANGE = 279, // byte 34 bit 7
        GAMMABRIGHT_CORR_LEVEL8 = 280, // byte 35 bit 0
        GAMMABRIGHT_CORR_LEVEL10 = 281, // byte 35 bit 1
        GAMMABRIGHT_CORR_LEVEL12 = 282, // byte 35 bit 2
        GAMMABRIGHT_CORR_LEVEL14 = 283, // byte 35 bit 3
        GAMMABRIGHT_CORR_LEVEL16 = 284, // byte 35 bit 4
        GAMMABRIGHT_CORR_RESERVED1 = 285, // byte 35 bit 5
        GAMMABRIGHT_CORR_RESERVED2 = 286, // byte 35 bit 6
        GAMMABRIGHT_CORR_RESERVED3 = 287, // byte 35 bit 7
        GAMMABRIGHT_SUPPORT_RCHANEL = 288, // byte 36 bit 0
        GAMMABRIGHT_SUPPORT_GCHANEL = 289, // byte 36 bit 1
        GAMMABRIGHT_SUPPORT_BCHANEL = 290, // byte 36 bit 2
        IS_IC_TYPE_IN_STM23QT = 291, // byte 36 bit 3
        IS_IC_TYPE_IN_STM32 = 292, // byte 36 bit 4
        GAMMABRIGHT_CORR_LEVEL9 = 293, // byte 36 bit 5
        GAMMABRIGHT_CORR_LEVEL11 = 294, // byte 36 bit 6
        GAMMABRIGHT_CORR_LEVEL13 = 295, // byte 36 bit 7
        EXTEND_SUPPORT_SHIFTSETTING = 296, // byte 37 bit 0
        EXTEND_SUPPORT_TESTCONFIG = 297, // byte 37 bit 1
        EXTEND_SUPPORT_COLOREXTEND = 298, // byte 37 bit 2
        EXTEND_SUPPORT_FDBKCONFIG = 299, // byte 37 bit 3
        EXTEND_SUPPORT_SUBFIELDMODE = 300, // byte 37 bit 4
        EXTEND_SUPPORT_MANAGETACHIP = 301, // byte 37 bit 5
        EXTEND_SUPPORT_ADJUST_PERCENT = 302, // byte 37 bit 6
        EXTEND_SUPPORT_CHANGECOLOR = 303, // byte 37 bit 7
        SUPPORT_SUBFIELD_WRITE_WIRTE_REG = 304, // byte 38 bit 0
        SUPPORT_LOW_AND_HIGH_CURRENT_ADJUST = 305, // byte 38 bit 1
        INDEPENDENTCOLOR_SUPPORT_EXTEND = 306, // byte 38 bit 2
        SCAN_SUPPORT_UTCSET = 307, // byte 38 bit 3
        SUPPORT_TEMPERATURE = 315, // byte 39 bit 3
        GAMMA_SUPPORT_CHANNEL_REFRESH = 316, // byte 39 bit 4
        SUPPORT_DCLK = 322, // byte 40 bit 2
        SUPPORT_TEMPERATURE_NEW = 324, // byte 40 bit 4
        UTC_MIX_SET = 349, // byte 43 bit 5
        SUPPORT_TEMPERATURE_OFFSET = 357, // byte 44 bit 5
        // The power-consumption function the TBS5266B chip part (282) looks up; no index for it was found in the tree, so it is numbered apart.
        POWERCONSUMPTION = 0x1600,
        // Bits of the receiving card's function list that 025's FunctionListAccessor reads (0x2000 + byte index * 8 + bit), and second names 025 uses for existing features
        SupportTempAndHumidity = 0x2010,
        SupportFan = 0x2011,
        SupportLightSensorA = 0x2012,
        SupportLightSensorB = 0x2013,
        SupportExtTemperatureProbe = 0x2014,
        SupportSaveData = 0x2015,
        ScanCardFanIsBlockedAlarm = 0x2016,
        LineSegmentDimming20H = 0x2017,
        GammaCalibrationEffective = 0x2018,
        LowGrayCorrectionEffective = 0x2019,
        GrayOrderSetting = 0x201A,
        ScanningChineControl = 0x201B,
        CamStateReport = 0x201C,
        HumanBodySensingEnabledControl = 0x201D,
        StaticCorrection3pt = 0x201E,
        PointCorrection3x3 = 0x201F,
        Pack = 0x2020,
        DotCorrection9x9 = 0x2021,
        FourGrayScaleEffective = 0x2022,
        IsSupportExternSensorState = 0x2023,
        OpenColMaskCompensationWork = 0x2024,
        OpenColMaskCompensationUpdate = 0x2025,
        ConstantCurrent = 0x2026,
        Reservedbit7 = 0x2027,
        OpenColumnCompensationBalanceWork = 0x2028,
        CameraFixedRowMode = 0x2029,
        IsSupportGreenCheckBoardCorrect = 0x202A,
        KeepLedOffSection = 0x202B,
        IsSupportMultipleEditGamma = 0x202C,
        IsScanBoardMeasureSupportSsolidColor = 0x202D,
        DarkLineCorrectionCovering = 0x202E,
        BlueScreenAllColumnsAddedBack = 0x202F,
        CurveCorrectionFunction = 0x2030,
        XTen27BitBrightness = 0x2031,
        ChipChannelMaxCount2437 = 0x2032,
        ChipChannelMaxCount32 = 0x2033,
        CurrentModeMinCurrent = 0x2034,
        MultifuncIc = 0x2035,
        PDA54 = 0x2036,
        Pda5408 = 0x2037,
        Pda5464S = 0x2038,
        NotSupport = 0x2039,
        CorrectCover = 0x203A,
        SupportExtSensorCmd = 0x2040,
        SupportSoftwareGammaAcquire = 0x204F,
        SupportJ420_4824S = 0x2062,
        SupportN170 = 0x2066,
        UseSetScreenParametersFlag = 0x2078,
        ReadStatus = 0x2079,
        SupportWriteHotpixelAndAchievedGrayChecksumVerify = 0x207B,
        IsSupportVPReceiveCard = 0x2088,
        IsSupportReadUnevenBrightnessEffectParamsFromSmallController = 0x208C,
        SupportScanBoardUseGroup78 = 0x2092,
        SupportScanBoardGetConfigVersion = 0x2093,
        Scanner_18BitModel = Is18BitMode,
        ScannerFunctionData_ColorManageCoef = MatrixColorMangement,
        LowDelay_Scanner_time = LowDelay,
    }

    /// <summary>
    /// 光备份模式
    /// </summary>
    [Serializable]
    public enum OpticalWorkMode
    {
        /// <summary>
        /// 光拷贝
        /// </summary>
        OpticalCopy = 0,

        /// <summary>
        /// 光备份
        /// </summary>
        OpticalBackup = 0x50,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0x51,

        // Names and codes that the protocol parser (240) reads and writes.
        Fiber = 0x00,
        UTP = 0x50,
        NotSupopticalWorkMode = 0xFF,
    }

    /// <summary>
    /// 发送卡功能模块
    /// </summary>
    [Serializable]
    public enum SenderFunctionTable
    {
        /// <summary>
        /// 功能界面
        /// </summary>
        HLG,
        /// <summary>
        /// These members have implicit values counting from HLG = 0 in declaration order. HDR10 is
        /// 1 and BoxConfigurationFileV20 is 25. The type is [Serializable], so inserting or
        /// reordering members changes the stored value of every later member.
        /// </summary>
        HDR10,
        Sender_3D,
        RGBSignalGamma,
        AudioSwitch,
        RedundantSetting,
        ScreenLock,
        DeviceRename,
        CabinetFileSender,
        CorrectionSpeed,
        QualityRegulation,
        DehumidificationMode1,
        HotBackUpChenck,
        PhotoelectricConversion,
        Rotation,
        LowDelay,
        BackupAndRestore,
        MirrorFlip,
        OpticalPortHotBackUp,
        ABL,
        ATMO,
        EDE,
        FreeRouting,
        HardwareScreen,
        Genlock,
        BoxConfigurationFileV20,
        // Bit names of the sender function table (SenderFunctionTableInfo, 350): bit n is the member of value n.
        SENDER_FUNCTIONTABLE_BIT0 = HLG,
        SENDER_FUNCTIONTABLE_BIT1 = HDR10,
        SENDER_FUNCTIONTABLE_BIT2 = Sender_3D,
        SENDER_FUNCTIONTABLE_BIT3 = RGBSignalGamma,
        SENDER_FUNCTIONTABLE_BIT4 = AudioSwitch,
        SENDER_FUNCTIONTABLE_BIT5 = RedundantSetting,
        SENDER_FUNCTIONTABLE_BIT6 = ScreenLock,
        SENDER_FUNCTIONTABLE_BIT7 = DeviceRename,
        SENDER_FUNCTIONTABLE_BIT8 = CabinetFileSender,
        SENDER_FUNCTIONTABLE_BIT9 = CorrectionSpeed,
        SENDER_FUNCTIONTABLE_BIT10 = QualityRegulation,
        SENDER_FUNCTIONTABLE_BIT11 = DehumidificationMode1,
        SENDER_FUNCTIONTABLE_BIT12 = HotBackUpChenck,
        SENDER_FUNCTIONTABLE_BIT13 = PhotoelectricConversion,
        SENDER_FUNCTIONTABLE_BIT14 = Rotation,
        SENDER_FUNCTIONTABLE_BIT15 = LowDelay,
        SENDER_FUNCTIONTABLE_BIT16 = BackupAndRestore,
        SENDER_FUNCTIONTABLE_BIT17 = MirrorFlip,
        SENDER_FUNCTIONTABLE_BIT18 = OpticalPortHotBackUp,
        SENDER_FUNCTIONTABLE_BIT19 = ABL,
        SENDER_FUNCTIONTABLE_BIT20 = ATMO,
        SENDER_FUNCTIONTABLE_BIT21 = EDE,
        SENDER_FUNCTIONTABLE_BIT22 = FreeRouting,
        SENDER_FUNCTIONTABLE_BIT23 = HardwareScreen,
        SENDER_FUNCTIONTABLE_BIT24 = Genlock,
        SENDER_FUNCTIONTABLE_BIT25 = BoxConfigurationFileV20,
        // 192's name of the configuration-file V2.0 bit (the receiving-card files the sending card keeps)
        SenderConfigurationFileV20 = BoxConfigurationFileV20,
    }

    /// <summary>
    /// 发送卡机型功能列表项
    /// </summary>
    public enum SenderFunctionListEnum
    {
        /// <summary>
        /// ABL电源管理
        /// </summary>
        ABL = 0,

        /// <summary>
        /// ITMO功能
        /// </summary>
        ITMO = 1,

        /// <summary>
        /// EDE_分割墙边缘数据加强功能 
        /// </summary>
        EDE = 2,

        /// <summary>
        /// 自由路由
        /// </summary>
        FreeRoute = 3,

        /// <summary>
        /// 虚拟像素
        /// </summary>
        VirtualPixel = 4,

        /// <summary>
        /// 大载重
        /// </summary>
        BiggerLoad = 5,

        /// <summary>
        /// 发送卡机型 恢复到出厂模式 功能
        /// </summary> 
        ReturnFactory = 6,

        /// <summary>
        /// As in the receiver list, 0xFFFF marks an unrecognized item, and real items count up from
        /// 0.
        /// </summary>
        UnKnow = 0xFFFF,
        // Names SenderFunctionInfo (350) gives bits 3 to 6 of byte 4, the bits 342's SendFunction reads as ABL, ITMO, EDE, FreeRoute.
        冻结配置 = ABL,
        自动刷新率修正 = ITMO,
        RAM查看屏温 = EDE,
        屏体亮度调节 = FreeRoute,
        // Names 025 uses: byte 4 bits 3 to 6 as above, the free-route and virtual-pixel switches; other bits of its sender function list numbered apart (0x2000 + byte * 8 + bit)
        CardLabelRead = ABL,
        ReceivingCardPartCalib = ITMO,
        SmartVoltageUorDown = EDE,
        SingleRedPullUp60HZ = FreeRoute,
        FreeRouteFunction = FreeRoute,
        Freedom_Enable_MsgId = FreeRoute,
        Virtual_Pixel_Enable_MsgId = VirtualPixel,
        ReceivingCardBlackSpot = 0x202C,
        SuperpositionInReceivingCard = 0x202D,
        InitBrightness = 0x2030,
        DisplayModeControl = 0x2031,
        EveryDotAdjustment = 0x2032,
        // The timed-brightness switch the screen-config form (276) tests for; no code in the tree
        // (numbered apart).
        TimerSwitch = 0x5352,
        // Redundancy version sync, which 276's screen sender asks the sender function list about; no bit in the tree (numbered apart: team block 0x5440)
        RedundancyVerSync = 0x5450,
        // Redundancy-backup support, which 276's multi-screen page asks before it weighs a port's
        // free-routed load; no bit in the tree (numbered apart: team block 0x5300)
        ReduandancyBackupSupport = 0x5300,
    }

    /// <summary>
    /// 开关机时间
    /// </summary>
    [Serializable]
    public struct PowerOperateTime
    {
        /// <summary>
        /// 开机时间
        /// </summary>
        public DateTime OpenTime;
        /// <summary>
        /// 关机时间
        /// </summary>
        public DateTime CloseTime;
    }

    /// <summary>
    /// 电源操作，供UDP指令发送使用
    /// </summary>
    [Serializable]
    public enum PowerOperateType
    {
        /// <summary>
        /// 开机
        /// </summary>
        Start = 0x00,
        /// <summary>
        /// 关机
        /// </summary>
        Stop = 0x01,

        // Names and codes that the protocol parser (240) reads and writes.
        PowerUp = 0,
        PowerDown = 1,
        POWER_CTRL_BY_SERVER = 0,
        POWER_CTRL_BY_SCRREN = 1,
        // Names the monitor hardware accesser (405) uses to switch a function card power port on and off.
        POWER_ON = PowerUp,
        POWER_OFF = PowerDown,
    }

    /// <summary>
    /// 电源控制模式
    /// </summary>
    [Serializable]
    public enum PowerCtrlMode
    {
        /// <summary>
        /// 手动控制
        /// </summary>
        Mannual = 0x00,
        /// <summary>
        /// 自动控制
        /// </summary>
        Auto = 0x01,

        // Names and codes that the protocol parser (240) reads and writes.
        Master = 0,
        Slave = 1,
    }

    /// <summary>
    /// 电源类型
    /// </summary>
    [Serializable]
    public enum PowerType
    {
        /// <summary>
        /// 供电芯片触点 
        /// </summary>
        SwitchChplate,
    }

    /// <summary>
    /// 冗余状态的机器类型状态
    /// </summary>
    [Serializable]
    public enum RedundantStateType
    {
        /// <summary>
        /// 设备冗余状态正常
        /// </summary>
        OK = 0x00,

        /// <summary>
        /// 设备冗余状态ERROR
        /// </summary>
        Error = 0x01,

        /// <summary>
        /// 设备冗余状态Unknown
        /// </summary>
        Unknown = 0xFF,
        // Name the sender monitor (398) uses for a port whose redundancy is in order
        Redundant = OK,
    }

    /// <summary>
    /// 智能设置模式  简单同显模式
    /// </summary>
    [Serializable]
    public enum SmartSetMode
    {
        /// <summary>
        /// 普通模式
        /// </summary>
        NormalMode = 0x00,

        /// <summary>
        /// 智能模式
        /// </summary>
        SmartMode = 0x01,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        TotalScreen = 0x10,
        // Names the parameter writers of 025 use: smart mode on or off; the manual mode is the normal mode
        On = SmartMode,
        Off = NormalMode,
        ManualMode = NormalMode,
        // Names the DP5125H chip part (069) uses: smart mode 1, and the non-smart byte.
        Mode1 = SmartMode,
        NoUse = NormalMode,
    }

    /// <summary>
    /// 设备工作模式状态
    /// </summary>
    [Serializable]
    public enum WorkStatusType
    {
        /// <summary>
        /// 设备正常
        /// </summary>
        OK = 0x00,

        /// <summary>
        /// 设备正常 (the scan-board monitor reads' (436) name)
        /// </summary>
        Normal = OK,

        /// <summary>
        /// 未读取 (436's state before a read parses); no code for it was found, so it is numbered
        /// apart (0x2700 block).
        /// </summary>
        Load = 0x2700,

        /// <summary>
        /// 设备ERROR
        /// </summary>
        Error = 0x01,

        /// <summary>
        /// 发送卡异常 —分割设备专用
        /// </summary>
        SenderCardError = 0x02,

        /// <summary>
        /// 设备Unknown
        /// </summary>
        Unknown = 0xFF,
        // Names the monitor services (398) use: a card that cannot be reached, and a receiving card locked on its input (working).
        commErr = Error,
        Locked = OK,
    }

    /// <summary>
    /// 设备工作模式
    /// </summary>
    [Serializable]
    public enum WorkModeEnum
    {
        /// <summary>
        /// 发送卡模式
        /// </summary>
        SenderMode = 0x00,

        /// <summary>
        /// 光电转换模式
        /// </summary>
        PhotoelectricMode = 0x01,
        // The sender work modes 025's SenderDataManager reads (first byte 1 mixing, else split output); no code in the tree (numbered apart)
        MixingMode = 0x2000,
        OutSplitMode = 0x2001,
    }

    /// <summary>
    /// 设备状态
    /// </summary>
    public enum DeviceStateTypes
    {
        /// <summary>
        /// 设备状态
        /// </summary>
        Other = 0,

        /// <summary>
        /// 主机
        /// </summary>
        Device_Master,

        /// <summary>
        /// 从机
        /// </summary>
        Device_Slave,

        // Names and codes that the protocol parser (240) reads and writes.
        master = 0x5A,
        slave = 0xA5,
        initial = 0xFF,
    }


    /// <summary>
    /// 选择功能卡信号类型
    /// </summary>
    public enum DviSelectMode : int
    {
        /// <summary>
        /// 普通dvi Index.Duplicator1_SourceDVI_Dual_DVI_Set_Main_Receiver1_Flag
        /// </summary>
        DVI = 0x58,
        /// <summary>
        /// sdi信号  Index.Duplicator1_SourceSDI_Backup_Receiver1_Flag
        /// </summary>
        SDI = 0x01,
        /// <summary>
        /// hdmi信号 Index.Duplicator1_SourceDVI_Backup_Receiver5_Flag
        /// </summary>
        HDMI = 0x05,

        /// <summary>
        /// hdmi1信号Index.Duplicator1_SourceDVI_Backup_Receiver6_Flag
        /// </summary>
        HDMI1 = 0x5A,

        /// <summary>
        /// hdmi2信号Index.Duplicator1_SourceDVI_Backup_Receiver7_Flag
        /// 从2级以后编码已经发生变化
        /// </summary>
        HDMI2 = 0x5B,

        /// <summary>
        /// dp信号 Index.Duplicator1_SourceDVI_Backup_Receiver3_Flag
        /// </summary>
        DP = 0x5F,

        /// <summary>
        /// 双备份dvi信号的选择 Index.Duplicator1_SourceDOUBLEDVI_Backup_Receiver8_Flag
        /// </summary>
        Dual_DVI = 0x61,

        /// <summary>
        /// hdmi分享器新增通道HDBaseT、光电通道LVDS
        /// </summary>
        HDBaseT = 0x3F,
        /// <summary>
        /// LVDS is 0x6B, and the codes in this enum are not ordered by value. HDBaseT is 0x3F and
        /// declared after Dual_DVI at 0x61.
        /// </summary>
        LVDS = 0x6B,

        // Names and codes that the protocol parser (240) reads and writes.
        Auto = 0x00,
        UserSet = 0xFF,
        // No input selected, as the irregular-screen conversion (125) sets it; no code was found, so it is numbered apart.
        None = 0x100,
        // Names the screen-config accessors (025) use: Zero is the automatic (0) selection; the internal, external and exchanged outputs have no code in the tree (numbered apart)
        Zero = Auto,
        Internal = 0x2000,
        External = 0x2001,
        ExchangeOutput = 0x2002,
        DVI_0 = DVI,
        // Inputs the sending-card presenter and the complex screen page of 276 offer; no codes for
        // them in the tree, so they are numbered apart (0x5380 up).
        Loop = 0x5380,
        DVI_SL1 = 0x5381,
        DVI_Sl2 = 0x5382,
        DVI_L8 = 0x5383,
        HDMI_L8 = 0x5384,
        Loop_PC = 0x5385,
        ANDROID = 0x5386,
        DVIOneWithNormal = 0x5387,
        DVITwoWithNormal = 0x5388,
        ON = 0x5389,
        // The large-screen (visual) and small-screen display modes 276's backup page tests; no code in the tree (numbered apart: team block 0x5440)
        Visual = 0x544D,
        Small = 0x544E,
        // The LVDS inputs with blanked receiving-card positions that 276's multi-screen page tests;
        // no code in the tree (numbered apart: team block 0x5300)
        TS_LVDS_BLANK_MODE = 0x5300,
        TS_LVDSP_BLANK_MODE = 0x5301,
    }

    /// <summary>
    /// 视频源种类
    /// </summary>
    public enum VideoSource
    {
        /// <summary>
        /// 8位视频源
        /// </summary>
        Bit8 = 0x00,
        /// <summary>
        /// sdi超高清视频
        /// </summary>
        Bit10 = 0x01,

        /// <summary>
        /// 10位视频源
        /// </summary>
        Bit10HDR = 0x02,
        /// <summary>
        /// 未知
        /// </summary>
        unkown = 0x03,
    }
    /// <summary>
    /// SDI超高清视频格式模式设置
    /// </summary>
    public enum SDIEnableMode
    {
        /// <summary>
        /// 8位视频源模式
        /// </summary>
        Bit8 = 0x02,
        /// <summary>
        /// 10位视频源模式
        /// </summary>
        Bit10 = 0x05,
        /// <summary>
        /// 12位视频源RGB模式
        /// </summary>
        Bit12RGB = 0x08,
        /// <summary>
        /// 12位视频YCbCr模式
        /// </summary>
        Bit12YCbCr = 0x0B,
    }

    /// <summary>
    /// HDMI或者DP视频格式模式设置
    /// </summary>
    public enum HDEnableMode
    {
        /// <summary>
        /// 12位视频源模式
        /// </summary>
        Bit12 = 0x78,
        /// <summary>
        /// 10位视频源模式
        /// </summary>
        Bit10 = 0x5A,
        /// <summary>
        /// 8位视频源模式
        /// </summary>
        Bit8 = 0x05,
        // Name the DP3368 chip part (121) passes its gamma generator for HD switched off.
        Disable = Close,
        // The HX8864 smart modes (130: smart ECO, else PM), sent as one byte; no code for them in the tree, so they take
        // free byte codes (placeholders).
        ECO = 0xE0,
        PM = 0xE1,
        // The SM16017DS gamma mode (136); no code for it in the tree (numbered apart).
        HDModeForSM16017DS = 0x1F02,
        // The gamma mode the chip tool chain (387) builds its tables with; no code for it was found, so it is numbered apart (0x3870 block).
        Normal_Level = 0x3870,

        // Standard (8-bit, 256-entry gamma table) and high (10-bit, 1024-entry) definition, as the gamma builder (022) reads them.
        SD = Bit8,
        HD = Bit10,
        // Name the FM6356 chip part (017) uses for its 10-bit corrected gamma table.
        SEND_GAMMA_10BIT_CORRECT = Bit10,
        // Name the SM16389SF chip part (018) uses for its gamma table with HD off (the 256-entry table).
        EnableRandomGammaHDOff = Bit8,

        // Names and codes that the protocol parser (240) reads and writes.
        Auto = 0x00,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        Close = 0xFF,
        // Names the ICN2065 chip part (210) uses: half-frame mode off, and its two half-frame configurations, which
        // have no code in the tree (numbered apart: 0x21 and 0x22, as GetSmartMode writes the mode as a byte).
        Disabled = Close,
        HDType2Config1 = 0x21,
        HDType4Config1 = 0x22,
        // Names the DP5125H common-project part (252) uses: the non-smart mode byte (0, as the DP5125H chip writes), and
        // its gamma generation mode (no code in the tree, 0x2100 block; its table has 256 entries).
        None = Auto,
        SpecialDataOrGamma = 0x2100,
        // The LS9960 calculator's default gamma type (037); no code for it was found, so it is numbered apart.
        PwmAndScan = 0x1FE,
        // The correction switch's (204) fallback when the sender's HD mode is not read; no code for it was found, so it is numbered apart.
        NONE = 0x2040,
        // The ICND2076 chip part's gamma mode (245); no code for it was found, so it is numbered apart.
        ICND2076 = 0x2076,
        // The ICND2150S chip part's user-defined gamma mode (208); no code for it was found, so it is numbered apart.
        UserDefine = 0x1500,
        // Name the FM6047 chip part (143) uses for its gamma table; no code for it was found, so it is numbered apart.
        HD_13bit_74HC138Mode = 0x1200,
        // Name the CNS7253 chip part (183) uses for the 256-entry (0..255, 8-bit) gamma table.
        ENABLE_255 = Bit8,
        // The FM6363 chip part's gamma mode (099); no code for it was found in the tree, so it is numbered apart.
        BLOCK_A = 0x1300,
        // The CNS7153 chip part's gamma mode (043); no code for it was found in the tree, so it is numbered apart.
        HD_MODE_6033 = 0x1301,
        // Name the effect-setting page (056) uses for HD switched off.
        Forbid = Close,
        // The MBI5261 chip part's gamma mode (251); no code for it was found, so it is numbered apart (256-entry table).
        HD_GAMMA_WITHOUT_MAINTABLE = 0x1600,
        // The ICND2152 chip part's gamma mode (392); no code for it was found, so it is numbered apart (256-entry table).
        GammaMode24Bit = 0x1601,

        // Name the RT5938SS_Com chip part (380) passes when it builds its global gamma table; no code for it was
        // found in the tree, so it is numbered apart.
        Global = 0x1C07,
        // Names the adjust-lines form (115) tests to pick the sender gamma writer; no code for them was found, so they are numbered apart (0x1D00 block).
        Open = 0x1D00,
        SenderVersion12 = 0x1D01,
        // The mode the AXS6018 extend page (096) passes its gamma generator (which does not read it); no code for it was found in the tree, so it is numbered apart.
        IPAxs = 0x2C00,
        // Names the hardware-config accessors (025) use: BitModeN is the code N (120 is Bit12, 90 Bit10, 5 Bit8); the low-gray auto-set and 18-bit dual modes have no code in the tree (numbered apart, 0x2000 up)
        BitMode120 = Bit12,
        BitMode90 = Bit10,
        BitMode5 = Bit8,
        BitMode85 = 85,
        BitMode165 = 165,
        BitMode170 = 170,
        ICND2055LowGrayAutoSet = 0x2000,
        ICND2163LowGrayAutoSet = 0x2001,
        Mode_18Dual = 0x2002,
        // The gamma mode the MY9758 scanner config (206) builds its table with; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        MY9758Enable = 0x2000,
        // The 14-bit gamma mode of the ICND3065 scanner config (195); no code for it was found in the tree, so it is numbered apart (0x2000 block).
        HD_14Bit = 0x2001,
        // The gamma mode the LD1074 config (243) builds its tables with (gamma and data enabled); no code for it in the tree (numbered apart, 0x2900 block).
        GammaEnableDataEnable = 0x2900,
        // The DP3263 page's (091) gamma mode (16/16); no code for it was found, so it is numbered apart (its table has 256 entries).
        HD16_16 = 0x2601,
        // The gamma mode the ICND2112 scanner config (138) builds its table with; no code for it was found in the tree, so it is numbered apart (0x2800 block; 256-entry table).
        EnableMode6MatrixACread = 0x2800,
        // The DP3265 series chip part's (227) gamma mode; no code for it was found in the tree, so it is numbered apart (0x2E00 block; its table has 256 entries, 512 bytes).
        Ultra = 0x2E01,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        ByType8BitInterface = 0x3200,
        // The SM16609 chip part's (294) gamma mode; no code for it in the tree (0x2F00 block).
        SCF16200HD = 0x2F00,
        // Names the SM16318 chip part (312) uses.
        OpenMode = Open,
        // Names the DP3246 plug-in (393) uses; no code in the tree (0x3300 block).
        G8GRBLight = 0x3300,
        // The TBS2218's (155) PWM gamma mode; no code in the tree (0x3700 block).
        PWM2218 = 0x3736,
        // The gamma mode the ICND2168 chip part (222) generates its table with (22-bit colour off); no code for it in the tree (0x3900 block).
        Disable22BitColor = 0x3915,
        // The ICND1065S gamma mode (368, one table for all three colours); no code for it in the tree (0x3A00 block, a 256-entry table).
        EnableBlueOnly = 0x3A00,
        // The gamma mode the SM16169SH chip part (296) generates its table with; no code for it in the tree (0x3900 block).
        None708S = 0x393A,
        // The HX8128 gamma mode (390); no code for it in the tree (0x3A00 block, a 256-entry table).
        HDEnableHXDefault = 0x3A01,
        // The gamma mode the ICN2260mini chip part (261) generates its table with (14-bit); no code for it in the tree (0x3900 block).
        _14Bit = 0x3960,
        // The gamma mode the MBI5759B page (219) builds its 256-entry table with; no code for it in the tree (0x3C80 block).
        HD_ENABLE_MODE_5 = 0x3C80,
        // The gamma version the DP5125H chip part (069) builds its tables for; no code for it in the tree (0x3D00 block).
        Ver5_X = 0x3D0B,
        // The mode the correction UI (275) enters correction with: red, green and blue all working; no code in the tree (numbered apart).
        RedGreenBlueAllWork = 0x4332,
        // The mode the light-spot correction tool (184) sends with its custom gamma table; no code in the tree (0x4B00 block).
        Arith5 = 0x4B02,
        // 16-bit depth that the sending-card presenter of 276 offers; no code in the tree (numbered apart).
        Depth16 = 0x5380,
        // The HDR10 modes the port-load computation (276) weighs at three quarters; no code in the tree (0x5480 block).
        Hdr10Enable = 0x5480,
        Hdr10_1dot07 = 0x5481,
        Hdr10_2dot4gamma = 0x5482,
        // Names the display-adjustment part (030) uses for the 8-, 10- and 12-bit gamma modes (the 256-, 1024- and 4096-entry tables).
        DisEnable = Bit8,
        TenModeEabled = Bit10,
        TwelveModeEabled = Bit12,
        V8BitGammaOpen = Bit8,
        V10BitGammaOpen = Bit10,
        V12BitGammaOpen = Bit12,
        tB10Bit = Bit10,
        tB12Bit = Bit12,
        // The 16-bit mode of the LS99XX custom gamma form (030); no code in the tree (numbered apart).
        tB16Bit = 0x5740,
        // The default mode of the custom gamma config (030), its extended table; no code in the tree (numbered apart).
        Extend = 0x5741,
        // The default mode of 030's GammaAdjust; no code in the tree (0x58C0 block).
        RGB = 0x58C4,
    }

    /// <summary>
    /// 视频延时模式  分享器模式下使用
    /// </summary>
    public enum LowDelayMode
    {
        /// <summary>
        /// 高延时模式
        /// </summary>
        CommonDelay = 0x00,
        /// <summary>
        /// 低延时模式
        /// </summary>
        LowDelay = 0x78,

        // Names and codes that the protocol parser (240) reads and writes.
        Off = 0x00,
        // Names the screen-effect accessor (025) uses: the 120 mode is the low-delay code 0x78
        LowDelayEnable_MODE_120 = LowDelay,
        LowDelayNonEnable = CommonDelay,
    }

    /// <summary>
    ///  信号动态选择加载方式
    /// </summary>
    public enum SourceSelectLoadMode
    {
        /// <summary>
        ///  普通加载
        /// </summary>
        HighLoad = 0x00,
        /// <summary>
        /// 双采集卡加载
        /// </summary>
        BackUpLoad = 0x58,

        // Names and codes that the protocol parser (240) reads and writes.
        ReloadProcedureSelectLoadMode = 0xFF,
        // Load modes the sending-card presenter of 276 lists; no codes for them in the tree, so they
        // are numbered apart (0x5380 up).
        Default = 0x5380,
        Single_DVI = 0x5381,
    }

    /// <summary>
    /// 视频源选择模式
    /// </summary>
    public enum SourceSelectMode : int
    {
        /// <summary>
        /// dvi
        /// </summary>
        DVI = 0x10,
        /// <summary>
        /// The high nibble selects the source family and the low nibble the channel. DVI is 0x10
        /// and DVI3 is 0x13; HDMI1_42 further down is 0x62.
        /// </summary>
        DVI1 = 0x11,
        DVI2 = 0x12,
        DVI3 = 0x13,
        DVI4 = 0x14,

        /// <summary>
        /// hdmi
        /// </summary>
        HDMI = 0x20,

        /// <summary>
        /// dp
        /// </summary>
        DP = 0x30,

        /// <summary>
        /// sdi
        /// </summary>
        SDI = 0x40,

        /// <summary>
        /// 双备份dvi
        /// </summary>
        Dual_DVI = 0x50,

        /// <summary>
        /// Dual_DVI channels follow the same scheme within 0x5X: Dual_DVI is 0x50 and Dual_DVI2 is
        /// 0x52.
        /// </summary>
        Dual_DVI1 = 0x51,

        Dual_DVI2 = 0x52,

        /// <summary>
        /// hdmi1.4支持The HDMI1.4 service supports
        /// </summary>
        HDMI1_4 = 0x60,

        /// <summary>
        /// HDMI1_4 channels occupy 0x60 to 0x63. The next family must start at a new high nibble.
        /// </summary>
        HDMI1_41 = 0x61,
        HDMI1_42 = 0x62,
        HDMI1_43 = 0x63,

        /// <summary>
        /// HDBaseT sits at 0xC0, leaving 0x70 to 0xBF unassigned in this enum.
        /// </summary>
        HDBaseT = 0xC0 ,
        SOURCE_11 = DVI1,
        SOURCE_14 = DVI4,
        SOURCE_31 = 0x31,
        EXSOURCE_A1 = 0xA1,
        EXSOURCE_A2 = 0xA2,
        EXSOURCE_A3 = 0xA3,
        EXSOURCE_A4 = 0xA4,
        EXSOURCE_A5 = 0xA5,
        EXSOURCE_A6 = 0xA6,
        EXSOURCE_A8 = 0xA8,
        // Sources the sending-card presenter of 276 offers; no codes for them in the tree, so they are
        // numbered apart (0x5380 up).
        DVI_SL1 = 0x5380,
        LOOP = 0x5381,
        LOOP2 = 0x5382,
        HDMI1 = 0x5383,
        HDMI2 = 0x5384,
        HDMI_3840 = 0x5385,
        HDMI_L8 = 0x5386,
        P3D_59 = 0x5387,
        Freq_dividion = 0x5388,
        VIDEO_F3 = 0x5389,
        VIDEO_F4 = 0x538A,
        VIDEO_F7 = 0x538B,
    }

    /// <summary>
    /// 待机模式
    /// </summary>
    public enum StandbyMode
    {
        /// <summary>
        /// 普通模式
        /// </summary>
        Normal = 0x00,
        /// <summary>
        /// 低功耗模式
        /// </summary>
        PowerSave = 0x05,

        // Names and codes that the protocol parser (240) reads and writes.
        CLOSE = 0x00,
    }

    /// <summary>
    /// 分享器的窗口更新方式
    /// </summary>
    public enum ZoomType
    {
        /// <summary>
        /// 不进行缩放
        /// </summary>
        None = 0x00,

        /// <summary>
        /// 放大
        /// </summary>
        Enlarge = 0x01,

        /// <summary>
        /// 缩小
        /// </summary>
        Reduce = 0x02,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        EqualRatio = 0x10,
        // Scaling by the screen's scale factor (063); no code for it was found, so it is numbered apart.
        ByScale = 0x11,
        // Names the screen-config accessors (025) use for no zoom
        NO_ZOOM = None,
        ZoomType_Ordinary = None,
        NotReverse = None,
        // The standard screen page of 276 zooms an axis out by a scale of 2; no code in the tree (numbered apart).
        ZoomTypeZoomOut = 0x5380,
    }

    /// <summary>
    /// 视频通道选择  分享器使用
    /// </summary>
    public enum VedioSelectMode : int
    {
        /// <summary>
        /// Auto is 0, so a field of this type that was never assigned reads as Auto.
        /// </summary>
        Auto = 0,

        Manual = 1,

        // Names and codes that the protocol parser (240) reads and writes.
        DVIStandardResolution = 2,
        DVIHalfResolution = 90,
        // The HD DVI input the sender accessor (025) tests; no code in the tree (numbered apart)
        HD_DVI = 0x2000,
        // Video modes the sending-card presenter of 276 switches between; no codes for them in the
        // tree, so they are numbered apart (0x5380 up).
        _24Bit = 0x5380,
        Frequency = 0x5381,
    }

    /// <summary>
    /// 1600支持切换dvi通道
    /// </summary>
    [Serializable]
    public enum MCTRL1600DVIEnum
    {
        /// <summary>
        /// These channel codes are zero-based, 0x00 to 0x03. They differ from the SourceSelectMode
        /// codes, where DVI1 is 0x11, so a value of one enum must not be cast into the other.
        /// </summary>
        DVI1 = 0x00,
        DVI2 = 0x01,
        DVI3 = 0x02,
        DVI4 = 0x03,
    }

    /// <summary>
    /// HLG模式
    /// </summary>
    [Serializable]
    public enum HLGModel
    {
        /// <summary>
        /// 1.0模式
        /// </summary>
        HLG_10 = 0x00,

        /// <summary>
        /// 1.1模式
        /// </summary>
        HLG_11 = 0x01,

        /// <summary>
        /// 1.2模式
        /// </summary>
        HLG_12 = 0x02,

        /// <summary>
        /// 1.3模式
        /// </summary>
        HLG_13 = 0x03,

        /// <summary>
        /// 1.4模式
        /// </summary>
        HLG_14 = 0x04,

        /// <summary>
        /// 1.5模式
        /// </summary>
        HLG_15 = 0x05,

        /// <summary>
        /// 1.6模式
        /// </summary>
        HLG_16 = 0x06,

        /// <summary>
        /// 1.7模式
        /// </summary>
        HLG_17 = 0x07,

        /// <summary>
        /// 未知模式
        /// </summary>
        Unknow = 0x08,

        // Names and codes that the protocol parser (240) reads and writes.
        NotSupportHLGModel = 0xFF,
        // Name the screen-effect accessor (025) uses
        HLG1_0 = HLG_10,
    }

    /// <summary>
    /// HDR类型切换
    /// </summary>
    [Serializable]
    public enum HDRType
    {
        /// <summary>
        /// HDR10模式
        /// </summary>
        HDR10 = 0x58,

        /// <summary>
        /// HLG模式
        /// </summary>
        HLG = 0x78,

        // Written when HDR is off (the effect-adjust page, 234); no code in the tree (0x5680 block, placeholder).
        SDR = 0x5680
    }

    /// <summary>
    /// GAMMA调节方式
    /// </summary>
    [Serializable]
    public enum GammaAdjustEnum
    {
        /// <summary>
        ///  整组贝塞尔参数
        /// </summary>
        AllGammaPara = 0X00,
        // Name the MBI5756 chip part (103) uses; no code for it was found, so it is numbered apart.
        ADJUST_START16BIT = 0x1E00,

        /// <summary>
        ///  仅调贝塞尔系数
        /// </summary>
        OnlyGammaCoeff = 0X01,

        /// <summary>
        ///  临时增亮，省电模式下增亮值不保存下来
        /// </summary>
        LSGamma = 0X02,
        /// <summary>
        /// 未知方式
        /// </summary>
        Unknown = 0x03,
        // Name the DP3368 chip part (121) uses for no gamma stretch reference.
        Invalid = Unknown,
        // Gamma stretched in software (the DP3365S chip part, 129); no code for it in the tree (numbered apart).
        Software = 0x1F00,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        GammaAndBrightness = 0x10,
        // Gamma adjusted in the driver IC (the ICND2150S chip part, 208); no code for it was found, so it is numbered apart.
        IC = 0x1500,
        // Name the MBI5261 chip part (251) uses; no code for it was found, so it is numbered apart.
        RGB = 0x1600,
        // Name the ICND1065L chip part (162) uses for gamma adjusted in the driver IC.
        ChipAdjust = IC,
        // Name the DP3153 chip part (088) uses (evenly adjusted gamma); no code for it in the tree (numbered apart).
        eGammaEvenlyAdjust = 0x2600,
        // The ICND2153S chip part (139) gives no gamma adjustment; no code for it was found in the tree, so it is numbered apart (0x2800 block).
        Unsupported = 0x2800,
        // Names the TBS3268/TBS5367 chip part (153) uses: all gamma parameters, and the TBS5367 (5271-style) adjustment,
        // which has no code in the tree (numbered apart, 0x2900 block).
        AdjustGammaPara = AllGammaPara,
        ADJUST_5271 = 0x2900,
        // The DP3265 series chip part's (227) channel-level gamma; no code for it was found in the tree, so it is numbered apart (0x2E00 block).
        Channel = 0x2E00,
        // The DP3369S chip's (372) own gamma adjustment; no code for it in the tree (0x2500 block).
        DP3369Gamma = 0x2500,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        TrueLight_14 = 0x2E10,
        // Name the MBI5762A chip part (366) uses for gamma adjusted in the driver IC.
        GAMMA_HARDWARE = IC,
        // The ICND1065S chip's (368) linear gamma adjustment; no code for it in the tree (0x3A00 block).
        LinearGammaAdjust = 0x3A00,
        // Name the CX5721 chip part (084) uses for the 16-bit gamma adjustment.
        Enable16Bit = ADJUST_START16BIT,
    }

    /// <summary>
    /// GAMMA调节的源数据
    /// </summary>
    public enum GammaSource
    {
        /// <summary>
        ///  8bit视频源
        /// </summary>
        Bit8,

        /// <summary>
        ///  10bit和12bit视频源
        /// </summary>
        Bit10,

        /// <summary>
        ///  10bit和12bit转bit8，再转12bit视频源
        /// </summary>
        Bit10HDR,

        /// <summary>
        ///  未知
        /// </summary>
        unkown,
        // Names the TBS gamma sender (112) uses: the 8-bit SDR source, the 10-bit source and the
        // 10-bit HDR source (as the scanner gamma addresses it sends them to name them), unknown.
        SDRVIDEOSOURCE = Bit8,
        HDRVIDEOSOURCE = Bit10,
        CHAOKONG = Bit10HDR,
        NULL = unkown,
        // Names the display-adjustment part (030) uses; GammaShiftDataFile (a shift data file as source) has no
        // code in the tree (0x58C0 block).
        BitVideoSource = Bit8,
        Bit10VideoSource = Bit10,
        Bit10HDRVideoSource = Bit10HDR,
        Unknown = unkown,
        GammaShiftDataFile = 0x58C0,
    }

    /// <summary>
    /// 分布式Gamma模式
    /// </summary>
    public enum DistrubutedModel
    {
        /// <summary>
        /// 18位Gamma
        /// </summary>
        Support18BitGamma = 0,

        /// <summary>
        /// 多阶深度模式
        /// </summary>
        MultimodeHighDepth = 1,

        /// <summary>
        /// 未知
        /// </summary>
        unkown = 2,
        // Names GammaCoreProcess (396) uses; the number in the name is the mode's value (model_1 is the 24-bit high-depth path).
        model_1 = MultimodeHighDepth,
        model_2 = unkown,
        // The mixed distribution the screen-effect accessor (025) passes; no code in the tree (numbered apart)
        DistributedMixed = 0x2000,
        // Names the TBS gamma sender (112) uses: the LED path with 18-bit tables and the local path
        // with 24-bit tables (its old and new data paths).
        LED = Support18BitGamma,
        Local = MultimodeHighDepth,
        // Names the display-adjustment part (030) uses, as its scanner function list reads them: Normal the
        // 18-bit distributed gamma (TBS, byte 4 bit 0), Second the multimode high depth (byte 8 bit 0x10, which
        // FastMode's gamma-bright path needs), Third and NonDistrubuted neither.
        Normal = Support18BitGamma,
        Second = MultimodeHighDepth,
        Third = unkown,
        NonDistrubuted = unkown,
        FastMode = MultimodeHighDepth,
        Distruted = Support18BitGamma,
        TbsModel = Support18BitGamma,
    }

    /// <summary>
    /// 驱动电流速度类型
    /// </summary>
    public enum DriverCurrentSpeedType
    {
        /// <summary>
        /// 慢速
        /// </summary>
        Slow = 0,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        LineSping = 0x1E00,

        /// <summary>
        /// 快速
        /// </summary>
        Fast = 1,
        // The DP3368 auto-set default (121); no code for it in the tree (numbered apart).
        Mode_2 = 0x1F00,
        // Name the HX8864 chip part (130) uses for the middle speed.
        Middle = Medium,
        // Name the CFD555B chip part (134) uses (as SCL8080's Normal).
        NORMAL = Normal,
        // Name the SM16017DS chip part (136) uses.
        FAST = Fast,
        // Name the chip tool chain (387) uses for the medium speed.
        DriverCurrentSpeedTypeMiddle = Medium,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        MHzlOne = 0x10,
        speed1 = 0x11,
        Type1 = 0x12,
        Offset_360 = 0x13,
        // Name the SM16259 chip part (033) uses; no code for it was found in the tree.
        SpecialSpeed = 0x14,
        // Name the ICND2100 chip part (266) uses; no code for it was found in the tree.
        LevelNar = 0x15,
        // Name the SCL8080 chip part (081) uses; no code for it was found, so it is numbered apart.
        Normal = 0x16,
        // Second name the MBI5850 chip part (123) uses for the slow current speed.
        DslowType = Slow,
        // Name the SCL8081 chip part (280) uses; no code for it was found in the tree.
        eK575 = 0x17,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        Medium = 0x1500,
        // Name the DP3246 common-project chip part (054) uses: a second name.
        RegularSpeed = Normal,
        // Name the FM6047 chip part (143) uses; no code for it was found, so it is numbered apart.
        Yellow = 0x1200,
        // Name the NT27052 chip part (127) uses: a second name of the medium speed.
        MIDDLE = Medium,
        // Name the AXS6018 wizard (096) uses for the middle speed.
        MiddleSpeed = Medium,
        // Name the CFD304 chip part (385) uses: a second name of the fast speed.
        High = Fast,
        // Names the HX8932 plug-in (349) uses; the tree gives no code for them, so they are numbered apart (0x1A00 block).
        DCST_352CLKS = 0x1A00,
        // The speed the ICND1065L wizard (162) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        _200ns = 0x2000,
        // Name the LS9952 chip part (314) uses; no code for it was found in the tree, so it is numbered apart (0x2D00 block).
        SPEED_TWO = 0x2D00,
        // Name the LS9903 chip part (111) uses for the slow constant-current mode.
        DriverSpeedSlow = Slow,
        // The MBI5264 plug-in's (371) name for the first speed.
        S1 = speed1,
        // Names the HS3257 chip part (310) uses; no code for it in the tree (0x3200 block).
        TWO_250US = 0x3200,
        // Name the SM16380SH chip part (289) uses for the medium speed (中速).
        ZhongSu = Medium,
        // Names the ICND2165 chip part (311) uses.
        DCAT_NORMAL_SPEED = Normal,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        EnhanceDelay125ns = 0x3300,
        // The DP3369S auto-set default (372); no code for it in the tree (0x2500 block).
        LittleCurrentSpeed = 0x2500,
        // Name the CNS7263 chip part (290) uses for the fast speed.
        Current_Speed_Fast = Fast,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        DYNAMIC_CURRENT = 0x3301,
        // The LS9956 auto-set default (224); no code for it in the tree (0x2910 block).
        Unit2nd = 0x2912,
        // Name the CFD465A chip part (317) uses for the slow speed.
        Slow5ns = Slow,
        // Name the HG2248 chip part (185) uses for the normal speed.
        Common = Normal,
        // The fourth speed the ICND2168 chip part (222) sets; no code for it in the tree (0x3900 block).
        DRIVER_CURRENT_SPEED_FOUR = 0x3913,
        // Name the LS9928 chip part (256) uses for the normal speed.
        NormalDriverCurrentSpeed = Normal,
        // Name the CFD325A chip part (277) uses for the medium speed.
        ModerateCurrent = Medium,
        // The LS9917 auto-set default (333); no code for it in the tree (0x3A00 block).
        DCSF_1 = 0x3A00,
        // The MBI5762A auto-set default (366); no code for it in the tree (0x3A00 block).
        SpeedType1 = 0x3A01,
        // Name the SM16169SH chip part (296) uses for the first speed.
        LevelOneSpeed = speed1,
        // Name the ICND1068 chip part (306) uses for the fast speed.
        Speed_High = Fast,
        // Name the MBI5268 chip part (308) uses for the first speed.
        DriverCurrentSpeed1 = speed1,
        // Name the ICN2260mini chip part (261) uses for the fast speed.
        Quick = Fast,
        // Name the ICND3069 chip part (329) uses for the fast speed.
        QuickType = Fast,
        // Name the MBI5253NewB chip part (356) uses for the standard speed.
        StandSpeed = Normal,
        // The speed the MY9266 extend page (276) starts each colour at; no code in the tree (0x53C0 block).
        SPEED_UNIFORM = 0x53CC,
    }

    /// <summary>
    /// EMC功能档位
    /// </summary>
    [Serializable]
    public enum EMCFunction
    {
        /// <summary>
        /// 关闭
        /// </summary>
        EMCClose = 0x00,

        /// <summary>
        /// 弱
        /// </summary>
        EMCWeak = 0x05,

        /// <summary>
        /// 中
        /// </summary>
        EMCMedium = 0x15,

        /// <summary>
        /// 强
        /// </summary>
        EMCStrong = 0x25,
    }

    /// <summary>
    /// 低灰查询模式
    /// </summary>
    [Serializable]
    public enum LowGrayQueryMode
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,

        /// <summary>
        /// 灰度增强3
        /// </summary>
        GrayEnhance3 = 1,

        /// <summary>
        /// 灰度增强7
        /// </summary>
        GrayEnhance7 = 2,
        // Name the HX8864 chip part (130) uses for the query mode of code 2.
        LowGrayQueryMode2 = GrayEnhance7,
        // The ICN2065 auto-set default (210); no code for it was found, so it is numbered apart (0x2100 block).
        Query16384 = 0x2100,
        // The CFD555B auto-set default (134, one query); no code for it in the tree (numbered apart).
        QUERY_BY_ONCE = 0x1F00,
        // The SM16017DS auto-set default (136); no code for it in the tree (numbered apart).
        TYPE_LOWGRAYQUERY_NEW = 0x1F01,
        // Name the MBS7752 chip part (216) uses for no query.
        OFF = None,
        // Names the DP5125H common-project part (252) uses: no query, and the queries that take 2 and 3 gray bits.
        Bit_0 = None,
        Bit_4 = GrayEnhance3,
        Bit_6 = GrayEnhance7,
        // Name the chip tool chain (387) uses for no low-gray query.
        LowGrayQueryModeNormal = None,
        // Name the CS2017S capability page (041) uses for no low-gray query.
        OpenWithout = None,

        // Names and codes that the protocol parser (240) reads and writes.
        PCB8192 = 3,
        PCB16320 = 4,
        // Query modes the hub part (350) keeps in bits 4 and 5 of table byte 179 (compared, not cast) and the gamma
        // frame-repeat modes; no code for them was found, so they are numbered apart from the codes above.
        Byte = 0x10,
        DataGroup = 0x11,
        Line = 0x12,
        mode_FrameRepeat = 0x13,
        mode_LowGrayFrameRepeat = 0x14,
        // Name the SM16259 chip part (033) uses for the 3-level low-gray enhancement.
        LowGrayLevel3 = GrayEnhance3,
        // Name the ICND2100 chip part (266) uses; no code for it was found in the tree.
        LGQM_PADDINGOUT = 0x15,
        // Name the LS chip hub (128) uses for no low-gray query.
        CLOSE = None,
        // Name the LS9952 chip part (314) uses; no code for it was found, so it is numbered apart (0x2D00 block).
        PRIORITY_HIGH = 0x2D00,
        // Name the LS9903 chip part (111) uses; no code for it was found, so it is numbered apart.
        pingij = 0x2D01,
        // Name the LS9932 chip part (078) uses; no code for it was found, so it is numbered apart.
        GND_REF = 0x2D02,
        // Name the SCL8080 chip part (081) uses; no code for it was found, so it is numbered apart.
        LessThanOrEqualTo4096x4096 = 0x16,
        // Name the MBI5850 chip part (123) uses; no code for it was found, so it is numbered apart.
        Modul128 = 0x17,
        // Names the scanner capabilities (179) use for the query modes that take 2 and 3 low-gray bits off the depth
        // (look up 1-3 and 1-7): the 3- and 7-level enhancements.
        QueryMode1 = GrayEnhance3,
        Strong = GrayEnhance3,
        二十五分之一模式 = GrayEnhance3,
        TowBits = GrayEnhance3,
        ByScan = GrayEnhance3,
        QueryMode2 = GrayEnhance7,
        Weak = GrayEnhance7,
        五十分之一模式 = GrayEnhance7,
        ThreeBits = GrayEnhance7,
        SubField = GrayEnhance7,
        // Name the SCL8081 chip part (280) uses; no code for it was found in the tree.
        eOneTime = 0x18,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        LOW_GRAY_QUERY_MODE_SELECT_MINIMUM = 0x1500,
        // Name the TBS5266B chip part (282) uses for mode 0 (no low-gray query).
        Mode0 = None,
        // Name the DP3246 common-project chip part (054) uses: a second name.
        Normal = None,
        // Name the FM6047 chip part (143) uses: a second name.
        NormalQuery = None,
        // Name the CFD455J chip part (144) uses: a second name (low-gray query off).
        // Name the CNS7153 chip part (043) uses for no low-gray query.
        Disable = None,
        // Name the NT27052 chip part (127) uses for query mode 0 (no low-gray query).
        Query0 = None,
        // Names the HX8932 plug-in (349) uses; the tree gives no code for them, so they are numbered apart (0x1A00 block).
        LGQM_BY_BOARD = 0x1A00,
        // The CS2017 capability page's (083) initial query mode; no code for it was found in the tree, so it is numbered apart.
        _250US_125ns = 0x1E00,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        UseHost = 0x1E01,

        // Names the RT5938SS_Com chip part (380) uses (its 15-bit and 20-bit gray realizations, which take 2 and 3
        // bits off the gray depth); no code for them was found in the tree, so they are numbered apart.
        SameToQueryMove2 = 0x1C05,
        SameToQueryMove4 = 0x1C06,
        // Name the AXS6018 wizard (096) uses; no code for it was found in the tree, so it is numbered apart.
        JugeLight = 0x2C00,
        // Name the SM16388 wizard (226) uses; no code for it was found in the tree, so it is numbered apart.
        Enable = 0x2C01,
        // Names the hardware-config accessors (025) use: the disabled mode and the two low-gray effects (the first and second query modes); the black-unit score query and the power curve have no code in the tree (numbered apart, 0x2000 up)
        DisEnable = None,
        LowGrayEffect1 = GrayEnhance3,
        LowGrayEffect2 = GrayEnhance7,
        BlackUnitBrightAreaQueryScore = 0x2000,
        Power = 0x2001,
        // The query mode the RT5967 wizard (177) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        LowGrayCompasationOrSubfieldsExpand = 0x2000,
        // Name the ICND1065L wizard (162) uses for no low-gray query.
        CloseLowGrayQuery = None,
        // The MBI5264 plug-in's (371) low-gray query mode; no code in the tree, numbered apart (0x2200 block).
        Resolution = 0x2200,
        // Names the HS3257 chip part (310) uses.
        NONNEED_LOW_GARY_QUERY = None,
        // Name the RT5977 chip part (053) uses for no low-gray query.
        No = None,
        // The MBI5251 chip part's (285) low-gray query mode; no code for it in the tree (0x2F00 block).
        WFGQ = 0x2F00,
        // The SM16380SH chip part's (289) low-gray query mode; no code for it in the tree (0x2F00 block).
        LowGrayQuery_HughGWay = 0x2F01,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        DIRECT = 0x3200,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        QueryUseOld = 0x3300,
        // Name the DP3369S chip part (372) uses for no low-gray query.
        NOT_QUERY = None,
        // Names the MBI5034B chip part (272) uses: no query, and the out-of-frame queries that take 2 and 3 gray bits (no code
        // for them was found in the tree, so they are numbered apart: 0x2E00 block).
        NoQuery = None,
        COutOfFrameP1 = 0x2E09,
        COutOfFrameP2 = 0x2E0A,
        // The CNS7263 chip part's (290) low-gray query by the smallest data group; no code for it in the tree (0x2F00 block).
        FindMinDataGroup = 0x2F02,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        GrayMode = 0x3301,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        SoftwareQuery = 0x2E10,
        // Name the LS9956 chip part (224) uses for no low-gray query.
        GrayQueryClose = None,
        // Name the CFD465A chip part (317) uses (its auto-set default); no code for it in the tree (numbered apart, 0x3240 block).
        HighGray = 0x3240,
        // The LS9001 plug-in's (089) dark-line lag mode; no code for it in the tree (0x3700 block).
        EastandWest = 0x3704,
        // Name the HG2248 chip part (185) uses for the query-by-once mode.
        OneTime = QUERY_BY_ONCE,
        // Name the ICND2168 chip part (222) uses for low-grey compensation off.
        LOWGRAYQUERYMODE_OFF = None,
        // The query mode the LS9928 chip part (256) sets (by text file); no code for it in the tree (0x3900 block).
        QueryByTxt = 0x3919,
        // Names the LS9926 chip part (367) uses for the queries that take 2 and 3 gray bits (as the LS9929's TowBits and ThreeBits).
        AGray = GrayEnhance3,
        TwoGray = GrayEnhance7,
        // Names the LS9917 chip part (333) uses for no low-gray query.
        NO_QUERY = None,
        // The TL3102UD auto-set default (323); no code for it in the tree (0x3A00 block).
        GRAY_ONE_AS_STANDARD = 0x3A00,
        // Name the SM16289 chip part (263) uses for low-grey query off.
        QueryOff = None,
        // The query mode the SM16169SH chip part (296) sets; no code for it in the tree (0x3900 block).
        QueryOneBlockGrayData = 0x3934,
        // The query mode the ICND1068 chip part (306) sets; no code for it in the tree (0x3900 block).
        LowToHight = 0x3940,
        // The query mode the ICN2260mini chip part (261) sets; no code for it in the tree (0x3900 block).
        DecorderInnerQuery = 0x395C,
        // The LS9004 auto-set default (395); no code for it in the tree (0x3A00 block).
        T8888 = 0x3A01,
        // The ICND3069 auto-set default (329); no code for it in the tree (0x3A00 block).
        LGQ_GrayEqual100PercentWhite = 0x3A02,
        // Name the MBI5759B chip part (219) uses for the hidden (no) low-gray query.
        LowGrayQueryHide = None,
        // The MBI5253NewB auto-set default (356); no code for it in the tree (0x3C80 block).
        Query0_1888 = 0x3C80,
        // Names the DP5125H chip part (069) uses: no query by default, and the first smoothing level (the 3-level enhancement).
        ZeroOrFirstChannel = None,
        SmoothLevel1 = GrayEnhance3,
    }

    /// <summary>
    /// 寄存器配置模式
    /// </summary>
    public enum RegConfigMode
    {
        /// <summary>
        /// 全部配置
        /// </summary>
        All = 0x00,

        /// <summary>
        /// 单项配置
        /// </summary>
        Signal = 0x05,
        // The MBS7752 chip's (216) register configuration; no code for it was found (0x2100 block).
        REGCONFIG_M5 = 0x2100,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        Pac085 = 0x10,
        // Name the SM16259 chip part (033) uses (0.2 mode that also sends GCLK); no code for it was found in the tree.
        RegConfig02SendGclk = 0x11,
        // Name the MBI5850 chip part (123) uses; no code for it was found, so it is numbered apart.
        FixedRegData = 0x12,
        // Name the C8325 chip part (197) uses (its comment gives the code 0).
        SDCmdMode = All,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree, so it takes the next free code.
        TBS5266B = 0x13,
        // Name the CFD455J chip part (144) uses; no code for it was found, so it is numbered apart.
        ConstantCurrent = 0x1200,
        // Name the FM6565E chip part (102) uses; no code for it was found in the tree, so it is numbered apart.
        LocalMustConfigRow = 0x1300,
        // Name the FM6373 chip part (348) uses; no code for it was found in the tree, so it is numbered apart.
        CONFIG_INPUT_PARAM = 0x1301,
        // Name the CFD304 chip part (385) uses; no code for it was found in the tree, so it is numbered apart.
        Manually = 0x1B00,
        // Register configuration modes the parameter writers of 025 test; no code in the tree (numbered apart)
        Freq_Frame_Mode = 0x2000,
        M25Series = 0x2001,
        // Name the SM16380 chip part (058) uses (registers written over two addresses); no code for it in the tree (0x2500 block).
        TwoAddress = 0x2500,
        RUNNING_REG_CONFIG = All, // 347
        // Name the TBS3268 chip part (153) uses for the M5 register configuration.
        mode5 = REGCONFIG_M5,
        // The MBI5269 chip's (241) 16-bit registers written with two clocks; no code for it in the tree (numbered apart, 0x2900 block).
        MODE16BITREGWITH2CLOCK = 0x2900,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        TwoGroup = 0x3300,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        HexMode = 0x2E10,
        // The per-sub-field configuration the MBI5268 chip part (308) reports; no code for it in the tree (0x3900 block).
        BySubField = 0x394E,
        // The TBS2218's (155) register configuration by latch clock; no code in the tree (0x3700 block).
        LATCH_CLK = 0x3735,
        // The MBI5253NewB chip's (356) register mode (each chip its own registers); no code for it in the tree (0x3C80 block).
        EACH_CHIP_EACH_REG = 0x3C80,
    }

    /// <summary>
    /// 旋转角度
    /// </summary>
    [Serializable]
    public enum RotateAngle
    {
        /// <summary>
        ///  90度
        /// </summary>
        R_90,
        /// <summary>
        ///  180度
        /// </summary>
        R_180,
        /// <summary>
        /// 270度
        /// </summary>
        R_270,
        /// <summary>
        /// 360度
        /// </summary>
        R_360,
        // Name the ICN2065 chip part (210) uses.
        Rotate_90 = R_90,
        // Name the chip tool chain (387) uses: no rotation.
        NOROTATE = R_360,
        // Names the common calculators (063) use; a full turn is no rotation.
        Angle_Rotate90 = R_90,
        Angle_Rotate180 = R_180,
        Angle_Rotate270 = R_270,
        Angle_NotRotate = R_360,
        // Name the SM16259 (033) and SCL8080 (081) chip parts use: no rotation.
        Angle_0 = R_360,
        // Name the ICND2100 chip part (266) uses: no rotation.
        RotateNone = R_360,
        // Name the MBI5850 chip part (123) uses for no rotation.
        RotateAngle0 = R_360,
        // Name the SCL8081 chip part (280) uses: no rotation.
        eRotate0 = R_360,
        // Name the CFD455C chip part (064) uses for the unrotated cabinet (as Angle_0).
        ANGLE_ZERO = R_360,
        // Name the TBS5266B chip part (282) uses for the unrotated cabinet.
        NoRotate = R_360,
        // Name the DP3246 common-project chip part (054) uses: a second name.
        Zero = R_360,
        // Name the AXS6018 wizard (096) uses for no rotation.
        ZeroDegree = R_360,
        // Name the CNS7153 chip part (043) uses.
        Angle270 = R_270,
        // Name the NT27052 chip part (127) uses.
        Degree270 = R_270,
        // Name the CFD304 chip part (385) uses.
        RototeAngle270 = R_270,
        // Names the HX8932 plug-in (349) uses for existing values.
        ROT_270 = R_270,
        // Name the DP3368 chip part (121) uses.
        Angle_270 = R_270,
        // Name the HX8864 chip part (130) uses.
        Did90 = R_90,
        // Name the ICND1065L wizard (162) uses: no rotation.
        _0 = R_360,
        // Names the LS9952 (314) and LS9903 (111) chip parts use for no rotation.
        ANGLE_0 = R_360,
        Angle0 = R_360,
        // Name the LS9932 chip part (078) uses for the unrotated state.
        OriginState = R_360,
        // The MBI5264 plug-in's (371) name for no rotation.
        // Names the HS3257 chip part (310) uses.
        ROTATE_000 = R_360,
        // Name the MBI5251 chip part (285) uses for no rotation.
        RtNone = R_360,
        // Names the ICND2165 chip part (311) uses.
        ROTATE_0 = R_360,
        // Name the FM6373C plug-in (355) uses for a quarter turn.
        RotateAngle90 = R_90,
        // Name the DP3369S chip part (372) uses.
        ROTATE_270_ANGLE = R_270,
        // Name the CNS7263 chip part (290) uses for 270 degrees.
        Rotate_270 = R_270,
        // Name the UCS5603 plug-in (370) uses for no rotation.
        NONE = R_360,
        // Name the GALVITRA2200 chip part (284) uses for 90 degrees.
        Type90Angle = R_90,
        // Name the LS9956 chip part (224) uses for no rotation.
        NoneAngle = R_360,
        // Name the CFD465A chip part (317) uses.
        Rotation270 = R_270,
        // Name the HG2248 chip part (185) uses for 270 degrees.
        Rotate270 = R_270,
        // Name the ICND2168 chip part (222) uses for 180 degrees.
        ROTATEANGLE_180 = R_180,
        // Name the LS9917 chip part (333) uses.
        ROTATE_ANGLE_270 = R_270,
        // Name the TL3102UD chip part (323) uses for no rotation.
        NOT_ROTATE = R_360,
        // Name the MBI5762A chip part (366) uses.
        RotateAngle270 = R_270,
        // Name the ICND1068 chip part (306) uses for 90 degrees anticlockwise (270 clockwise).
        RotAngle_Anticlockwise_90_Deg = R_270,
        // Name the MBI5268 chip part (308) uses for no rotation.
        Rotate0degree = R_360,
        // Name the HX8128 chip part (390) uses.
        R270 = R_270,
        // Name the DP5125H chip part (069) uses for no rotation.
        ZeroAngle = R_360,
    }

    /// <summary>
    /// 双备份加载 的类型
    /// </summary>
    public enum ResetAndSwitchCommandType
    {
        /// <summary>
        /// 参数初始化
        /// </summary>
        DEFAULT_PARAM = 0x00,

        /// <summary>
        /// 保持原状
        /// </summary>
        NO_ACTION_PARAM = 0x01,

        /// <summary>
        /// 通知更换
        /// </summary>
        RESET_OPERATION_PARAM = 0x02,


        /// <summary>
        /// 通过冒险检测操作
        /// </summary>
        START_ACTION_PARAM = 0x03
    }

}
