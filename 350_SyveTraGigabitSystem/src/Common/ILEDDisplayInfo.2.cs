using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Implemented per screen. Layout queries hand results back through out lists, so a caller
    /// always receives a list built by the implementation rather than filling one of its own.
    /// </summary>
    public interface ILEDDisplayInfo
    {
        /// <summary>
        /// 屏体类型
        /// </summary>
        LEDDisplyType Type
        {
            // Read-only here. The display type is fixed by the implementation, while the virtual
            // mode and adjust parameters below can be set from outside.
            get;
        }
        /// <summary>
        /// 虚拟模式
        /// </summary>
        VirtualModeType VirtualMode
        {
            get;
            set;
        }
        /// <summary>
        /// 屏体调节参数
        /// </summary>
        ScreenAdjustParams ScrAdjustParams
        {
            get;
            set;
        }

        /// <summary>
        /// Port address and port area come as separate lists. Callers that need both must match
        /// entries themselves, because the interface states no shared ordering.
        /// </summary>
        void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList);
        void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList);

        void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList);
        int GetScreenMaxScanCardArea();
        /// <summary>
        /// 获取发送卡与其带载扫描板面积信息列表
        /// </summary>
        /// <param name="screenSenderAddrInfoList">获取到的发送卡信息列表</param>
        void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList);
        void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList);
        /// <summary>
        /// Returns two lists in one call, one keyed to sender areas and one to scan board areas.
        /// Both are out parameters, so both must be assigned even when the screen has no boards.
        /// </summary>
        void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos);

        /// <summary>
        /// 获取screen位置
        /// </summary>
        /// <returns>screen在整个画布在坐标系中的位置</returns>
        Point GetScreenPosition();
        /// <summary>
        /// 设置screen的显示位置到其他位置
        /// </summary>
        /// <param name="newPos">要设置的坐标系中的位置</param>
        void SetScreenPosition(Point newPos);
        /// <summary>
        /// 获取screen大小（考虑去空行列功能）
        /// </summary>
        /// <returns>screen大小</returns>
        Size GetScreenSize();
        /// <summary>
        /// 获取screen大小（不考虑去空行列功能）
        /// </summary>
        /// <returns>screen大小</returns>
        Size GetScreenSizeNoBlank();
        /// <summary>
        /// 获取服务区域信息列表
        /// </summary>
        /// <param name="senderAreaInfoList">获取到的发送卡信息列表</param>
        void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList);

        /// <summary>
        /// Pairs with the indexer below. Valid indices are expected to run from 0 to ScannerCount -
        /// 1.
        /// </summary>
        int ScannerCount
        {
            get;
        }
        ScanBoardRegionInfo this[int index]
        {
            get;
        }
        /// <summary>
        /// Walks the boards together with GetNextScanBoardInList. The int it returns is what gets
        /// passed back in as lastIndex to step to the next board.
        /// </summary>
        int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo);
        /// <summary>
        /// Width and height come back as two separate out values, not as a Size.
        /// </summary>
        void GetScanBoardMaxinfo(out int width, out int height);
        /// <summary>
        /// Takes the index returned by the previous call. Passing anything else breaks the walk
        /// order.
        /// </summary>
        int GetNextScanBoardInList(int lastIndex, out ScanBoardRegionInfo scanBdInfo);
        //根据指定的区域得到跟这个区域相交的扫描板列表
        List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect);

        /// <summary>
        /// Shifts the whole screen by the given offsets. The bool return lets callers tell whether
        /// the move was applied.
        /// </summary>
        bool ResetScreenLocation(int offsetX, int offsetY);
      
        /// <summary>
        ///根据指定的区域得到跟这个区域相交的扫描板列表,并按照传入的偏移量对所选取的扫描板位置进行相应的偏移
        /// </summary>
        /// <param name="areaRect">待查找的区域</param>
        /// <returns>偏移得到的列表</returns>
        List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offsetX, int offSetY);

        /// <summary>
        /// 获取指定端口的扫描板列表
        /// </summary>
        /// <param name="senderIndex">索引</param>
        /// <param name="portIndex">端口</param>
        /// <returns>扫描板列表</returns>
        List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex);
    }

    #region 与其他用户控件通信的枚举

    /// <summary>
    /// 屏体类型
    /// </summary>
    [System.Serializable()]
    public enum LEDDisplyType
    {
        /// <summary>
        /// 单卡简单屏
        /// </summary>
        SimpleSingleType = 0,
        /// <summary>
        /// 标准非复杂屏（光接收卡和小范围非标准跳线接线）
        /// </summary>
        StandardType = 1,
        /// <summary>
        /// 复杂屏（光纤屏、PLCC不满屏换行）
        /// </summary>
        ComplexType = 2,
        /// <summary>
        /// 异型（可以为任何类类型）
        /// </summary>
        CommonIrregularType = 3
    }

    /// <summary>
    /// 扫描卡点信息：发送卡索引、端口索引、扫描板索引
    /// </summary>
    public struct ScanBoardPosition
    {
        /// <summary>
        /// Three indices locate one board: sender, then port on that sender, then board on that
        /// port. A default instance is (0, 0, 0), which cannot be told apart from the first board
        /// of the first port.
        /// </summary>
        public int SenderIndex;
        public int PortIndex;
        public int ScanBdIndex;
    }

    /// <summary>
    /// 搜寻屏体的方式
    /// </summary>
    public enum ScanSequenceType
    {
        /// <summary>
        /// The first member has value 0, so an unset field of this type reads as None.
        /// </summary>
        None,             //搜寻源“PCToLED.Dat” 
        Asc,              //搜寻X轴大于，Y轴小于

        Desc              //搜寻X轴大于，Y轴大于  
    }

    /// <summary>
    /// 色坐标制式
    /// </summary>
    [System.Serializable()]
    public enum RGBCIEType
    {
        /// <summary>
        /// Values are explicit. Keep them fixed so any stored number still maps to the same
        /// standard.
        /// </summary>
        Custom = 0,  //自定义

        PAL = 1,    //PAL制式    

        NTSC = 2     //NTSC制式
    }
    /// <summary>
    /// 其他设备类型
    /// </summary>
    public enum PeripheralsType
    {
        LightSensorOnSender,             //发送卡亮度传感器
        LightSensorOnFuncCardInPort,     //机器内部传感器
        LightSensorOnComm                //接受卡亮度传感器
    }

    /// <summary>
    /// 泵体模式
    /// </summary>
    public enum PumpModel
    {
        /// <summary>
        /// Values 0 to 2 are explicit. The default of the type is NoPump.
        /// </summary>
        NoPump = 0,          //无泵体
        pumpByCabinet = 1,   //单泵控制整箱       
        pumpByGroup = 2,     //单泵控制整个屏体    
    }

    /// <summary>           
    /// 单相双向或双相四向OE中间输出演示用
    /// </summary>
    public enum PhaseType
    {
        TwoPhase = 0,
        FourPhase = 1,
    }

    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 屏体区域抓屏拓扑图显示
        /// </summary>
        SCREEN_AREA_ACQUIRER_TOPOLOGY_SHOW = 1,
        /// <summary>
        /// 屏体区域抓屏拓扑图关闭
        /// </summary>
        SCREEN_AREA_ACQUIRER_TOPOLOGY_CLOSE = 2,
        /// <summary>
        /// DVI演示开始
        /// </summary>
        DVI_COEFFICIENT_UPLOAD_START = 3,
        /// <summary>
        /// DVI演示结束
        /// </summary>
        DVI_COEFFICIENT_UPLOAD_END = 4,
        /// <summary>
        /// Declared last but has value 0, so default(MessageType) and any unset field read as
        /// UNKNOWN, not as a real message.
        /// </summary>
        UNKNOWN = 0
    }

    /// <summary>
    /// 密码界面登录用户
    /// </summary>
    public enum PasswordLogType
    {
        /// <summary>
        /// 管理员密码
        /// </summary>
        ADVANCED_USER_PW = 0,
        /// <summary>
        /// 调试员密码 
        /// </summary>
        DEBUGER_USER_PW = 1,
        /// <summary>
        /// 实验室测试密码 
        /// </summary>
        DEMOUGER_USER_PW = 2
    }
    /// <summary>
    /// 软件用户登录类型
    /// </summary>
    public enum UserLoginType
    {
        /// <summary>
        /// 未登录
        /// </summary>
        UnLogin = 0,
        /// <summary>
        /// 管理员/同步管理员
        /// </summary>
        Admin = 1,
        /// <summary>
        /// 调试员/同步调试员
        /// </summary>
        Debuger = 2,
        /// <summary>
        /// 老师
        /// </summary>
        Windicator = 3,
        /// <summary>
        /// 不是同步登陆
        /// </summary>
        AsyncLogin = 4
    }

    /// <summary>
    /// 工程信息打包前还原类型
    /// </summary>
    public enum RestoreType
    {
        /// <summary>
        /// 还原发送卡设置
        /// </summary>
        Sender = 0,
        /// <summary>
        /// 还原扫描卡设置
        /// </summary>
        Scander = 1,
        /// <summary>
        /// 都还原
        /// </summary>
        AllSystem = 2,
        /// <summary>
        /// 都不还原
        /// </summary>
        None = 3
    }

    /// <summary>
    /// 视频源输入模式
    /// </summary>
    public enum VideoSourceMode
    {
        /// <summary>
        /// 8灰模式
        /// </summary>
        Source8 = 0,
        /// <summary>
        /// 10灰模式
        /// </summary>
        Source10 = 1,
        /// <summary>
        /// 12灰模式
        /// </summary>
        Source12 = 2,
        /// <summary>
        /// 16灰模式
        /// </summary>
        Source16 = 3
    }

    /// <summary>
    /// 扫描板灯板级别
    /// </summary>
    public enum MSRvCardStatusType
    {
        /// <summary>
        /// Values 0 to 5 are explicit. A status read as a number must be checked against this
        /// range, because a cast does not reject other values.
        /// </summary>
        CardOk =0,
        MasterOK = 1,
        SideOK = 2,
        CardError = 3,
        UnConnect = 4,
        UnKnown = 5
    }

    /// <summary>
    /// 日志记录监控分类
    /// </summary>
    public enum MonitorDisplayType
    {
        /// <summary>
        /// Members have no explicit values, so they number 0 upward in order. Inserting or
        /// reordering members changes the number behind every later category.
        /// </summary>
        SBStatus,
        Temperature,
        MCStatus,
        Humidity,
        Smoke,
        Fan,
        Power,
        RowLine,
        GeneralSwitch,
        SenderDVI,
        ExternalDevice,
        MuduleTemperature

    }
    /// <summary>
    /// 时间点检测模式
    /// </summary>
    public enum TimePointDetectModel
    {
        /// <summary>
        /// Implicit values 0 to 2 follow declaration order.
        /// </summary>
        EveryDay,   //同一点每天
        EveryWeek,  //第几周每周
        EveryMouth, //每月第几天 
    }
    /// <summary>
    /// G卡角色定义
    /// </summary>
    public enum MSRvCardWorkType
    {
        /// <summary>
        /// Master is 0, so an unset role reads as MasterWork.
        /// </summary>
        MasterWork = 0,
        SideWork = 1
    }

    /// <summary>
    /// Ordinary is 0, so it is the default mode.
    /// </summary>
    public enum SmartSetRunMode
    {
        //普通模式
        Ordinary = 0,
        //32扫模式
        Scan32Mode = 1
    }

    #region 视频前处理、聪明设置相关相关
    /// <summary>
    /// 亮度调节模式
    /// </summary>
    public enum SmartBrightAdjustType
    {
        /// <summary>
        /// No members sit at 2 to 4. Casting those numbers gives an unnamed value that no switch on
        /// these names will match.
        /// </summary>
        FixBright = 0,    //关闭
        AutoBright = 1,   //自动亮度
        /// <summary>
        /// Its value is 5, not 2. It must stay 5 for any stored or transmitted setting to keep
        /// meaning this mode.
        /// </summary>
        OpticalFailureBright = 5 //光衰无遥测（用前次亮度斜率累积值算），默认模式5 
    }

    /// <summary>
    /// 高低灰处理模式
    /// </summary>
    [Serializable]
    public enum LowGrayColorAdjType
    {
        /// <summary>
        /// Values jump from 0 to 4. Effect levels equal their numbers, so the number itself is the
        /// level and 1 to 3 have no name.
        /// </summary>
        Closed = 0, //关闭
        Effect4 = 4, //4级效果
        Effect5 = 5, //5级效果
        Effect6 = 6, //6级效果
        Effect7 = 7, //7级效果
        Effect8 = 8, //8级效果
        Effect9 = 9, //9级效果
        Effect10 = 10,//10级效果
        Effect11 = 11, //11级效果
        Effect12 = 12, //12级效果
        Effect13 = 13, //13级效果
        Effect14 = 14, //14级效果
        Effect15 = 15 //15级效果
    }
    #endregion 视频前处理、聪明设置相关相关

    /// <summary>
    /// Members have implicit values 0 to 7: the four horizontal starts first, then the four
    /// vertical ones. Reordering them changes every stored value.
    /// </summary>
    [Serializable]
    public enum ScanBoardConnectType
    {
        /// <summary>
        /// 左上角水平蛇形
        /// </summary>
        LeftTop_Horizontal,
        /// <summary>
        /// 左下角起始水平蛇形
        /// </summary>
        LeftBottom_Horizontal,
        /// <summary>
        /// 右上角起始水平蛇形
        /// </summary>
        RightTop_Horizontal,
        /// <summary>
        /// 右下角起始水平蛇形
        /// </summary>
        RightBottom_Horizontal,
        /// <summary>
        /// 左上角起始垂直蛇形
        /// </summary>
        LeftTop_Vertical,
        /// <summary>
        /// 左下角起始垂直蛇形
        /// </summary>
        LeftBottom_Vertical,
        /// <summary>
        /// 右上角起始垂直蛇形
        /// </summary>
        RightTop_Vertical,
        /// <summary>
        /// 右下角起始垂直蛇形
        /// </summary>
        RightBottom_Vertical

    }

    /// <summary>
    /// The names start at 1 but the values start at 0, so Group1 is 0 and Group6 is 5.
    /// </summary>
    public enum RegistorCfgGroupType
    {
        Group1,
        Group2,
        Group3,
        Group4,
        Group5,
        Group6

    }
    /// <summary>
    /// All is 0, so an unset selection means all data.
    /// </summary>
    public enum ScanBoardDataType
    {
        All,
        Position,
        Configuration
    }

    /// <summary>
    /// Serializable with None fixed at 0.
    /// </summary>
    [Serializable]
    public enum ThresholdType
    {
        None = 0,
        /// <summary>
        /// Takes 1 from following None, and each later grade adds one, so Grade8 is 8 and a grade's
        /// number equals its level.
        /// </summary>
        Grade1,
        Grade2,
        Grade3,
        Grade4,
        Grade5,
        Grade6,
        Grade7,
        Grade8,
      
    }


    /// <summary>
    /// 输出源宽度参数
    /// </summary>
    public enum ViderTyp
    {
        /// <summary>
        /// 普通屏
        /// </summary>
        UpAndDown = 8,
        /// <summary>
        /// 3D屏
        /// </summary>
        FramePacking = 24,
        /// <summary>
        /// 第一版3D（TV盒）
        /// </summary>
        None = 25
    }

    #region 标准设备类型
    /// <summary>
    /// 标准设备类型
    /// </summary>
    [System.Serializable()]
    public enum NSCardType : ushort
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        Sender = 0x0001,
        /// <summary>
        /// 控制卡
        /// </summary>
        Controller = 0x0101,
        /// <summary>
        /// HDMI卡
        /// </summary>
        HDMICard = 0x1101,
        /// <summary>
        /// 扫描卡
        /// </summary>
        Scanner = 0x4101,
        /// <summary>
        /// TV接口卡
        /// </summary>
        TVCard = 0x2101,
        /// <summary>
        /// 功能卡
        /// </summary>
        FunctionCard = 0x8101,
        /// <summary>
        /// 虚拟发送卡
        /// </summary>
        VirtualSender = 0x3101,
        /// <summary>
        /// From here on most members carry no summary. The hex value is the only identifier they
        /// share with the hardware.
        /// </summary>
        NovaProHD = 0x6101,
        NovaProHD_II = 0x6121,
        VP200 = 0x6102,
        V800 = 0x6103,
        V900 = 0x6104,
        VX2 = 0x6105,
        VX4 = 0x6106,
        VX4S = 0x6107,
        V700 = 0x6108,
        Nova3DHD = 0x6110,
        /// <summary>
        /// HDMI Card 6P
        /// </summary>
        HDMICard6P = 0x9101,
        /// <summary>
        /// E500
        /// </summary>
        E500 = 0x1102,
        /// <summary>
        /// Codes are not in numeric order. Look a value up by its number, not by its place in the
        /// list, and keep every code unique so a cast back resolves to one name.
        /// </summary>
        VX5 = 0x6109,
        MCTRL4K = 0x1103,
        K4 = 0x6112,
        K4S = 0x6113,
        K4A = 0x6122,
        VD43 = 0x6114,
        VS1 = 0x7101,
        VS2 = 0x7102,
        VS3 = 0x7103,
        VS4 = 0x7104,
        TVctrl_230R = 0x6115,
        /// <summary>
        /// D-DV18
        /// </summary>
        D_DV18 = 0x7201,
        VP200U = 0x7105,
        VX2U = 0x6116,
        VX4U = 0x6117,
        CVT4K = 0x7203,
        CVT10 = 0x7208,
        MCTRLR5 = 0x1104,
        K2U = 0x6118,
        K4U = 0x6119,
        VX2S = 0x6120,
        /// <summary>
        /// D-HM14 4K
        /// </summary>
        D_HM14_4K = 0x7202,
        JZ_AX100 = 0x9601,
        /// <summary>
        /// T3
        /// </summary>
        T3 = 0x9602,
        /// <summary>
        /// T6
        /// </summary>
        T6 = 0x9604,
        /// <summary>
        /// T1
        /// </summary>
        T1 = 0x9605,
        /// <summary>
        /// T2
        /// </summary>
        T2 = 0x9606,
        /// <summary>
        /// T8
        /// </summary>
        T8 = 0x9608,
        /// <summary>
        /// JT100
        /// </summary>
        JT100 = 0x9609,
        /// <summary>
        /// T1_4G
        /// </summary>
        T1_4G = 0x960A,
        /// <summary>
        /// DS-D40T01
        /// </summary>
        DS_D40T01 = 0x9626,
        /// <summary>
        /// DS_D43T01
        /// </summary>
        DS_D43T01 = 0x9627,
        /// <summary>
        /// T2_4G
        /// </summary>
        T2_4G = 0x960B,
        /// <summary>
        /// DS_D40T01_N
        /// </summary>
        DS_D40T01_N = 0x962D,
        /// <summary>
        /// T4
        /// </summary>
        T4 = 0x960C,
        /// <summary>
        /// T40
        /// </summary>
        T40 = 0x961B,
        /// <summary>
        /// DS-D40T02-N
        /// </summary>
        DS_D40T02_N = 0x9622,
        /// <summary>
        /// DS_D43T02_N
        /// </summary>
        DS_D43T02_N = 0x9623,
        /// <summary>
        /// T50
        /// </summary>
        T50 = 0x961C,
        /// <summary>
        /// T60
        /// </summary>
        T60 = 0x961D,
        /// <summary>
        /// DS_D40T04_N
        /// </summary>
        DS_D40T04_N = 0x9624,
        /// <summary>
        /// DS_D43T04_N
        /// </summary>
        DS_D43T04_N = 0x9625,
        /// <summary>
        /// T4A
        /// </summary>
        T4A = 0x9614,
        /// <summary>
        /// TCC70
        /// </summary>
        TCC70 = 0x9613,
        /// <summary>
        /// LCC70
        /// </summary>
        LCC70 = 0x9615,
        /// <summary>
        /// JT20
        /// </summary>
        JT20 = 0x961E,
        /// <summary>
        /// TCC60-YJ
        /// </summary>
        TCC60_YJ = 0x960F,
        /// <summary>
        /// TCC50
        /// </summary>
        TCC50 = 0x960D,
        // 720P视频盒
        Thundervier_S1 = 0x7302,
        KT3 = 0x1106,
        MCTRL1600 = 0x1105,
        //MG350
        SD2000E = 0x1302,
        //Mg360
        MCTRL660_Pro = 0x1107,
        //Mg360 ROE
        MCTRL660_ROE = 0x1108,
        MCTRL600_A = 0x1303,
        VX6 = 0x6201,
        J10 = 0x710B,
        N6 = 0x710C,
        N9 = 0x710D,
        VS7 = 0x7107,
        VS8 = 0x7108,
        VX5S = 0x6202,
        VX6S = 0x6203,
        VM_Dual = 0x710A,
        V760 = 0x6124,
        VC2 = 0x6218,
        VC4 = 0x6219,
        VS0 = 0x6123,
        PJ1 = 0x1109,
        K16 = 0x6204,
        ProUHD_Jr = 0x6205,
        K6s = 0x6206,
        C1 = 0x7401,
        D_DP24_4K = 0x7204,
        MCTRL4K_ViewPro = 0x7109,
        C3 = 0x74,
        VD28 = 0x6125,
        ProUHD = 0x7504,
        ATM = 0x7206,
        E3000Ctrl = 0x76A2,
        NovaPro_UHD = 0x8504,
        SgLkDVIIp = 0x7601,
        SgLkDVIOp = 0x7641,
        E3000BkBd = 0x76C2,
        ThreeGSDIIp = 0x7607,
        DP11Ip = 0x7608,
        HDMI13Op = 0x7645,
        HDMI13Ip = 0x7606,
        F2Ctrl = 0x7503,
        DLDVIIp = 0x7603,
        DP12Ip = 0x7605,
        D12 = 0x7506,
        VE7 = 0x7205,
        HDMI20DP12IP = 0x7609,
        E8000_1 = 0x7505,
        E8000_2 = 0x7647,
        E8000_3 = 0x7648,
        V960 = 0x6126,
        V1060 = 0x6207,
        UTA3000 = 0x620A,
        TVSend_4K = 0x2102,
        //MCTRL300
        SX100 = 0x5201,
        KT8 = 0x110A,
        VX1 = 0x6127,
        VX400S = 0x6128,
        V1260 = 0x6208,
        V2460 = 0x6212,
        VC24 = 0x621A,
        V1260n = 0x6214,
        VC10 = 0x6215,
        DSP600 = 0x6216,
        DSP400 = 0x6217,
        VX400SN = 0x6213,
        Prime_4K = 0x6209,
        H9 = 0x7B46,
        E3000_ControlCard = 0x7508,
        V10601 = 0x6027,
        D_4Input = 0x7701,
        D_4HDMIIput = 0x7706,
        D_43GSDIIput = 0x7707,
        D_4DP11Iput = 0x7708,
        D_1HDMI20_1DP12Iput = 0x7709,
        D_1HDMI20_1DP12OutPut = 0x7744,
        D_4HDMIOutPut = 0x7745,
        D_4DVIOutPut = 0x7746,
        F_4DVIInput = 0x7801,
        F_4HDMI13Iput = 0x7806,
        F_43GSDIIput = 0x7807,
        F_4DP11Iput = 0x7808,
        F_1HDMI20_1DP12Iput = 0x7809,
        F_1HDMI20_1DP12OutPut = 0x7844,
        F_4HDMI13OutPut = 0x7845,
        F_4DVIOutPut = 0x7846,

        /// <summary>
        /// Written in decimal. 4364 is 0x110C, inside the same range as the 0x11xx codes above.
        /// </summary>
        CR4K_3D = 4364,

        H_4xSLDVI_I = 0x7B00,
        H_4xDVI_O = 0x7B40,
        H_4xHDMI_O = 0x7B41,
        H_AUX_9U = 0x7B80,
        LP10SD1600 = 0x110D,

        RSDIHDMIDPIpt = 0x7A01,
        RHDMIFiberOpt = 0x7A40,
        RSDIHDMIProcess = 0x7A41,

        H9CtrlCard = 0x750A,
        H5CtrlCard = 0x750B,

        HMVRCard = 0x7B47,
        HIPCCard = 0x7B05,

        F4Lite = 0x750C,
        HHDMI20DP12IMCard = 0x7B03,

        VX16s = 0x620B,

        /// <summary>
        /// Written in decimal. 8451 is 0x2103, so these fall next to the 0x21xx codes, not in a
        /// separate range.
        /// </summary>
        Mee200 = 8451,
        Mee400 = 8452,
        Mee400C = 8453,
        Mee210 = 8454,
        Mee310 = 8455,
        Mee350 = 8465,
        TU20Pro = 8456,
        TU15Pro = 8458,
        TU15 = 8459,
        TU20 = 8460,
        SMP4Pro = 8462,
        SMP6Pro = 8463,

        AMPS200N = 8457,
        KT16E = 0x1113,
        KT8E = 0x1110,
        K4S_N = 0x6129,
        VX4S_N = 0x612A,
        H_20 = 0x7B48,
        T30 = 0x9620,
        T80 = 0x9611,
        JT50 = 0x9612,
        V1160 = 0x620D,
        Vunit2000 = 0x7209,
        VX1000 = 0x620C,
        VX600 = 0x620E,
        VX400 = 0x6211,
        V1060n = 0x620F,

        KT16C = 0x1112,
        KT16E_CE = 0x1306,

        T3H = 0x9616,
        T4H = 0x9617,
        T6H = 0x9618,
        T8H = 0x9619,
        JT100H = 0x961A,

        MP8_JF = 0x1307,
        MTX4000 = 0x1180,
        JT200 = 0x9621,
        DS_D40A03 = 0x962E,

        /// <summary>
        /// 0x9999 sits outside the other 0x96xx codes, so range checks on the high byte will not
        /// group it with them.
        /// </summary>
        TwoInOne = 0x9999,  //二合一盒子
        MSD700_1 = 0x1309,
        MGT1000 = 0x7D41,
        T10 = 0x9628,        //T10
        DS80L = 0x8105,
        CVT8_5G = 0x720A,	//CVT8 OLED 升级5块主控
        DS80Pro = 0x720B,	//DS80 Pro OLED升级主控
        BUH6600 = 0x720C,  //盒型olep
        U8H = 0x720D,   //8网口OLED升级主控

        DS_D43V32 = 0x6210,
        T30_J = 0x9629,
        H_4xFiber = 0x7B4A,	//光纤卡
        T50_J = 0x962A,
        T60_J = 0x962B,

        DS_D43T01_N = 0x962F,

        /// <summary>
        /// Uses an uppercase 0X prefix. C# reads it the same as 0x.
        /// </summary>
        MGT400 = 0X7D46,
        MGT600 = 0X7D47,
        MGT1600 = 0X7D48,
        SGS1000 = 0X7D49,
        SGS400 = 0X7D4E,
        SGS600 = 0X7D4F,
        SGS1600 = 0X7D4A,
        MGT2000 = 0X7D4B,
        SGS2000 = 0X7D4C,

        ASD200 = 0x1305,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFFFF
    };
    #endregion

    #endregion
}
