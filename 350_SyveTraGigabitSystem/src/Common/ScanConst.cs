using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 自动亮度调节计算方式
    /// </summary>
    public enum AutoBrightCalcType
    {
        /// <summary>
        /// 全平均值
        /// </summary>
        AllAverage,

        /// <summary>
        /// 去除最大最小的平均值
        /// </summary>
        NoMaxMinAver
    }

    /// <summary>
    /// Setup wizard steps, navigated through IChipAutoSetFactory.GetNextStep and GetLastStep.
    /// Values follow declaration order, so inserting a member renumbers every step after it.
    /// </summary>
    public enum AutoSetStepType
    {
        /// <summary>
        /// 模组步骤
        /// </summary>
        Module,
        /// <summary>
        /// OE步骤
        /// </summary>
        OE,
        /// <summary>
        /// 模组数据组步骤
        /// </summary>
        ModuleDataGroup,
        /// <summary>
        /// 数据组顺序步骤
        /// </summary>
        DataGroupSequence,
        /// <summary>
        /// RGB映射步骤
        /// </summary>
        RGBMapping,
        /// <summary>
        /// 扫描方式步骤
        /// </summary>
        ScanType,
        /// <summary>
        /// 扫描行数组步骤
        /// </summary>
        ScanLineArray,
        /// <summary>
        /// 扫描行数组步骤
        /// </summary>
        ScanLineArray_NoCode,
        /// <summary>
        /// 无用扫描步骤
        /// </summary>
        UnusedScan,
        /// <summary>
        /// 首行补偿步骤
        /// </summary>
        FirstScanLine,
        /// <summary>
        /// 进入打点步骤
        /// </summary>
        PointDistribute,


        /// <summary>
        /// 新增的OE步骤
        /// </summary>
        New_OE,
        /// <summary>
        /// 新增的RGB步骤
        /// </summary>
        New_RGBMapping,

        /// <summary>
        /// 新增的数据组步骤
        /// </summary>
        New_DataGroup,

        /// <summary>
        /// 新增的不规则数据组步骤
        /// </summary>
        New_IrregularDataGroup,

        /// <summary>
        /// 新增的扫描方式步骤
        /// </summary>
        New_ScanType,

        /// <summary>
        /// 进入打点步骤
        /// </summary>
        New_PointDistribute,

        /// <summary>
        /// Final step of the newer step sequence.
        /// </summary>
        New_Complete,

        /// <summary>
        /// Means "no step". It is last, so it takes the highest value.
        /// </summary>
        None
    }

    // MBI5041最新手册中说明 0x02第二组数据中B8到B14为混合灰度对应   
    public enum BrightAdjustMode
    {
        /// <summary>
        /// Manual is 0 and SmartBright is 1, by declaration order.
        /// </summary>
        Manual,//灰度模式

        SmartBright,//智能亮度模式
    }

    // 枚举值大小不要改变，和写Excel文件中有关系
    public enum ByteDataType
    {
        /// <summary>
        /// The explicit values are relied on outside the code, so they must stay 0 and 1.
        /// </summary>
        EightPointAsOneByte = 0,
        OnePointAsOneByte = 1,
    }
    /// <summary>
    ///  柜体类型
    /// </summary>
    [Serializable]
    public enum CabinetType
    {
        /// <summary>
        /// Explicit values. Unknown is 0xff rather than the next number in sequence.
        /// </summary>
        Regular = 0x00,
        IrRegular = 0x01,
        Unknown = 0xff
    }

    /// <summary>
    /// 一个Char数据内容对应的点及传输顺序
    /// </summary>
    public enum CharByteSequenceType
    {
        /// <summary>
        /// 上下，左右
        /// </summary>
        UpDown_LeftRight = 0,       //000 0 0

        /// <summary>
        /// 上下，右左
        /// </summary>
        UpDown_RightLeft = 1,        //000 0 1

        /// <summary>
        /// 下上，左右
        /// </summary>
        DownUp_LeftRight = 2,         //000 1 0

        /// <summary>
        /// 下上，右左
        /// </summary>
        DownUp_RightLeft = 3,        //000 1 1

        /// <summary>
        /// 左右，上下
        /// </summary>
        LeftRight_UpDown = 4,        //110 0 0

        /// <summary>
        /// 左右，下上
        /// </summary>
        LeftRight_DownUp = 5,        //110 0 1

        /// <summary>
        /// 右左，上下
        /// </summary>
        RightLeft_UpDown = 6,        //010 1 0

        /// <summary>
        /// 右左，下上
        /// </summary>
        RightLeft_DownUp = 7       //110 1 1
    }

    /// <summary>
    /// Low is 0 and High is 1, passed to GenerateTBSGammaTable.
    /// </summary>
    public enum ChipEffectiveType
    {
        Low,
        High
    }
    /// <summary>
    /// 通信处理结果
    /// </summary>
    public enum CommonInfoCompeleteResult
    {
        /// <summary>
        /// OK
        /// </summary>
        OK,

        /// <summary>
        /// 版本不能比较
        /// </summary>
        VerNotComparable,

        /// <summary>
        /// 通讯出错
        /// </summary>
        CommunicationFault,

        /// <summary>
        /// 数据解析出错
        /// </summary>
        DataError,

        /// <summary>
        /// 解析出错
        /// </summary>
        ParseError,

        /// <summary>
        /// 文件出错
        /// </summary>
        FileError,

        /// <summary>
        /// 不支持该设备
        /// </summary>
        NotSupportDevice,

        /// <summary>
        /// 无此服务对象
        /// </summary>
        NoServerObject,
        /// <summary>
        /// 文件压缩算法出错
        /// </summary>
        LZMAError
    }

    /// <summary>
    /// Selects which gamma table source is used. CustomGamma is 0 and ChipGamma is 1.
    /// </summary>
    public enum CustomGammaType
    {
        CustomGamma,   //对应"自定义Gamma"的选项: 需要检查unitScalerDecimalBits字段是否为18bit, 若为18bit, 使用之, 否则创建默认的18bit表
        ChipGamma      //对应"芯片Gamma"的选项: 需要检查unitScalerDecimalBits字段是否为22bit, 若为16bit, 使用之, 否则创建默认的22bit表
    }

    /// <summary>
    /// 点检测结果类型
    /// </summary>
    public enum DetectPointType
    {

        /// <summary>
        /// 4合1达人手册：3.2.1.2. 4)表示全灭		
        /// </summary>
        EarlyDeath,
        /// <summary>
        /// 4合1达人手册：3.2.1.2. 2)表示开路
        /// </summary>
        OpenCircuit,
        /// <summary>
        /// 4合1达人手册：3.2.1.2. 3)表示短路
        /// </summary>
        ShortCircuit,

        /// <summary>
        /// 05 05 08 08:表示RG、RB都分开；
        /// </summary>
        BothDivision,

        /// <summary>
        /// 05 07 08 09:表示RG、RB都不分开
        /// </summary>
        BothNoDivision,

        /// <summary>
        /// 4合1达人手册：3.2.1.2. 0)表示暂时没有坏点出现
        /// </summary>
        FourTypesCircuit, //4种状态

        /// <summary>
        /// 4合1达人手册：3.2.1.2. 1)表示5种状态都有，
        /// </summary>
        FiveTypesAllIn,//5种状态
        /// <summary>
        /// 
        /// 无需点检测
        /// </summary>
        None//无需点检测
    }

    /// <summary>
    /// 用于控卡发送消除鬼影（消拖影）的几种枚举类型
    /// </summary>
    [Serializable]
    public enum DownGhostClearType
    {

        /// <summary>
        /// 芯片第1种效果（新拖影）
        /// </summary>
        Effect1 = 0,

        /// <summary>
        /// 关闭鬼影    
        /// </summary>
        Closed = 1,

        /// <summary>
        /// 芯片第2种效果（原拖影）
        /// </summary>
        Effect2 = 2,

        /// <summary>
        /// 芯片第3种效果
        /// </summary>
        Effect3 = 3,

        /// <summary>
        /// 芯片第4种效果
        /// </summary>
        Effect4 = 4,

        /// <summary>
        /// 芯片第5种效果
        /// </summary>
        Effect5 = 5,

        /// <summary>
        /// 芯片第6种效果
        /// </summary>
        Effect6 = 6,

        /// <summary>
        /// 芯片第7种效果
        /// </summary>
        Effect7 = 7

    };

    /// <summary>
    /// EVersionType
    /// </summary>
    public enum EVersionType
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        Sender,         //发送卡

        /// <summary>
        /// 接受卡MCU
        /// </summary>
        ScannerMCU,     //接受卡MCU

        /// <summary>
        /// 接受卡FPGA
        /// </summary>
        ScannerFPGA,    //接受卡FPGA

        /// <summary>
        /// 接受模组MCU
        /// </summary>
        MoudeMCU,       //接受模组MCU

        /// <summary>
        /// 发送卡FPGA主程序
        /// </summary>
        SenderFPGA,             //发送卡FPGA主程序

        /// <summary>
        /// 发送卡3D FPGA程序
        /// </summary>
        Sender3DFPGA,       //发送卡3D FPGA程序

        /// <summary>
        /// 发送卡3DMCU程序
        /// </summary>
        Sender3DMCU,        //发送卡3DMCU程序
    };

    /// <summary>
    /// 发送错误数据类型
    /// </summary>
    public enum ErrPointSendMailType
    {
        /// <summary>
        /// 以差错百分比作为发送报警邮件依据
        /// </summary>
        ErrPersent,
        /// <summary>
        /// 以差错个数作为发送报警邮件依据
        /// </summary>
        ErrCount,
    }


    // 枚举值大小不要改变，和写Excel文件中有关系
    /// <summary>
    /// 首行补偿枚举类型
    /// </summary>
    [Serializable]
    public enum FirstLineCompensationType
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Closed = 0,
        /// <summary>
        /// 芯片第1种补偿效果
        /// </summary>
        Effect1 = 1,

        /// <summary>
        /// 芯片第2种补偿效果
        /// </summary>
        Effect2 = 2,

        /// <summary>
        /// 芯片第3种补偿效果
        /// </summary>
        Effect3 = 3,

        /// <summary>
        /// 芯片第4种补偿效果
        /// </summary>
        Effect4 = 4,

        /// <summary>
        /// 芯片第5种补偿效果
        /// </summary>
        Effect5 = 5,

        /// <summary>
        /// 芯片第6种补偿效果
        /// </summary>
        Effect6 = 6,

        /// <summary>
        /// 芯片第7种补偿效果
        /// </summary>
        Effect7 = 7

    };

    /// <summary>
    /// Flash检测错误类型
    /// </summary>
    public enum FlashCheckErrorType
    {

        /// <summary>
        /// 通信错误
        /// </summary>
        CommunicationError,

        /// <summary>
        /// 硬件错误
        /// </summary>
        HardwareError,

        /// <summary>
        /// 检验码错误
        /// </summary>
        CorrectionCodeError,

        /// <summary>
        /// Flash拓扑发生改变
        /// </summary>
        FlashTopologyError

    }

    /// <summary>
    /// 枚举功能类型
    /// </summary>
    [Serializable]
    public enum FunctionType : ushort
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        NovaPro_Name = 0,

        /// <summary>
        /// NovaPro_HD发送卡
        /// </summary>  
        NovaPro_HD = 1,

        /// <summary>
        /// VX2_Name
        /// </summary>
        VX2_Name = 2,
        /// <summary>
        /// VX4_Name
        /// </summary>
        VX4_Name = 3,
        /// <summary>
        /// K4U_Name
        /// </summary>
        K4U_Name = 4,
        /// <summary>
        /// K2U_Name
        /// </summary>
        K2U_Name = 5,
        /// <summary>
        /// VX4S_Name
        /// </summary>
        VX4S_Name = 6,
        /// <summary>
        /// VX4S_N_Name
        /// </summary>
        VX4S_N_Name = 7,
        /// <summary>
        /// VX2S_Name
        /// </summary>
        VX2S_Name = 8,
        /// <summary>
        /// VX5_Name
        /// </summary>
        VX5_Name = 9,
        /// <summary>
        /// K4_Name
        /// </summary>
        K4_Name = 10,
        /// <summary>
        /// K4S_Name
        /// </summary>
        K4S_Name = 11,
        /// <summary>
        /// K4S_N_Name
        /// </summary>
        K4S_N_Name = 12,
        /// <summary>
        /// VD43_Name名称
        /// </summary>
        VD43_Name = 13,
        /// <summary>
        /// TVctrl_230R_Name名称
        /// </summary>
        TVctrl_230R_Name = 14,
        /// <summary>
        /// VX2U_Name
        /// </summary>
        VX2U_Name = 15,
        /// <summary>
        /// VX4U_Name
        /// </summary>
        VX4U_Name = 16,
        /// <summary>
        /// CVT4K_Name
        /// </summary>
        CVT4K_Name = 17,
        /// <summary>
        /// 默认
        /// </summary>
        Defalut = 18,

    };

    /// <summary>
    /// YW1221和sm16726寄存器中用到的文本数据结构
    /// </summary>
    public struct GainInfo
    {
        /// <summary>
        /// 红色增益(16bit） 
        /// </summary>
        public UInt16 RedGain;

        /// <summary>
        /// 绿色增益(16bit）
        /// </summary>
        public UInt16 GreenGain;

        /// <summary>
        /// 蓝色增益(16bit）
        /// </summary>
        public UInt16 BlueGain;

        /// <summary>
        /// V接红增益(16bit）
        /// </summary>
        public UInt16 VRedGain;
    };

    /// <summary>
    /// 比特深度
    /// </summary>
    public enum GammaBitDepth
    {
        /// <summary>
        /// 18位
        /// </summary>
        Bit18,
        /// <summary>
        /// 22位
        /// </summary>
        Bit22
    }

    /// <summary>
    /// Gamma状态
    /// </summary>
    public enum GammaState
    {
        /// <summary>
        /// sdr
        /// </summary>
        COMMON,
        /// <summary>
        /// hdr
        /// </summary>
        HDR,
        /// <summary>
        /// hlg
        /// </summary>
        HLG
    }

    /// <summary>
    /// 高字节数据类型
    /// </summary>
    public enum HighLowBitsType
    {
        /// <summary>
        /// 水平扫描，左边为High
        /// </summary>
        Horizontal_LeftHigh,

        /// <summary>
        /// 水平扫描，右边为High
        /// </summary>
        Horizontal_RightHigh,

        /// <summary>
        /// 垂直扫描，上边为High
        /// </summary>
        Vertical_UpHigh,

        /// <summary>
        /// 垂直扫描，下边为High
        /// </summary>
        Vertical_DownHigh
    }
}
