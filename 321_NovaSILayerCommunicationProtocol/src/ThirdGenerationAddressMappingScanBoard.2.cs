namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 扫描板通讯地址映射关系库
    /// </summary>
    public class ThirdGenerationAddressMappingScanBoard
    {
        #region 通用功能地址

        /// <summary>
        /// Kill mode地址
        /// </summary>
        public static uint KillModeAddr = Scanner_parameterBase + 0x100; // Kill Mode

        /// <summary>
        /// Kill mode地址占用数量
        /// </summary>
        public static int KillModeOccupancy = 1;

        /// <summary>
        /// Self test地址
        /// </summary>
        public static uint SelfTestModeAddr = Scanner_parameterBase + 0x101; // Self test Mode

        /// <summary>
        /// Self test地址占用数量
        /// </summary>
        public static int SelfTestModeOccupancy = 1;

        /// <summary>
        /// Lock mode地址
        /// </summary>
        public static uint LockModeAddr = Scanner_parameterBase + 0x102; // Lock Mode 

        /// <summary>
        /// Lock mode占用数量
        /// </summary>
        public static int LockModeOccupancy = 1;

        /// <summary>
        /// 半频设置模式地址
        /// </summary>
        public static uint HalfFreqSetModeAddr = Scanner_parameterBase + 0x106; // 半频设置模式

        /// <summary>
        /// 半频设置模式占用数量
        /// </summary>
        public static int HalfFreqSetModeOccupancy = 1;

        /// <summary>
        /// Resolves to 0x0200001B. It sits below the 0x100 block of mode flags, among the low
        /// parameter offsets. Using the const base declared further down is fine because consts are
        /// compile-time values, so declaration order does not matter.
        /// </summary>
        public static uint PhysicalTotalDataGroupNumAddr = Scanner_parameterBase + 0x1b;                //物理组数量地址
        /// <summary>
        /// One unit at the physical group count address. Any larger write would run into parameter
        /// offset 0x1C.
        /// </summary>
        public static int PhysicalTotalDataGroupNumOccupancy = 1;                                                             //物理组数量占用数量

        #endregion

        #region 扫描板地址
        /// <summary>
        /// 扫描板Base
        /// </summary>
        public const uint ScannerBase = 0x00000000;

        /// <summary>
        /// 扫描板通讯信息Base
        /// </summary>
        public const uint Scanner_commInfoBase = 0x00000000;

        /// <summary>
        /// 扫描板命令Base
        /// </summary>
        public const uint Scanner_cmdBase = 0x01000000;

        /// <summary>
        /// 扫描板参数Base
        /// </summary>
        public const uint Scanner_parameterBase = 0x02000000;

        /// <summary>
        /// 扫描板2055寄存器
        /// </summary>
        public const uint Scanner_2055RegAddr = 0X1B000000;

        /// <summary>
        /// 扫描板模组校准表Base
        /// </summary>
        public const uint Scanner_moduleAlignmentTableBase = 0x03000000;

        /// <summary>
        /// 扫描板多组校准表Base
        /// </summary>
        public const uint Scanner_scannerAlignmentTableBase = 0x04000000;

        /// <summary>
        /// 扫描板多组校准表Base
        /// </summary>
        public const uint Scanner_scannerAlignmentTableNewBase = 0x1D000000;

        /// <summary>
        /// 扫描板Gamma表Base
        /// </summary>
        public const uint Scanner_GammaTableBase = 0x05000000;

        /// <summary>
        /// 扫描板OE表Base
        /// </summary>
        public const uint Scanner_OeTableBase = 0x06000000;

        /// <summary>
        /// 扫描板校正数据Base
        /// </summary>
        public const uint Scanner_CorrectionDataBase = 0x07000000;

        /// <summary>
        /// FPGA程序Base
        /// </summary>
        public const uint Scanner_FPGAProgramBase = 0x08000000;

        /// <summary>
        /// MCU程序Base
        /// </summary>
        public const uint Scanner_McuProgramBase = 0x09000000;

        /// <summary>
        /// 监视上报状态Base
        /// </summary>
        public const uint Scanner_MonitorStatusBase = 0x0A000000;

        /// <summary>
        /// 扫描板2200寄存器
        /// </summary>
        public const uint Scanner_2200RegAddr = 0X1B000000;

        /// <summary>
        /// 扫描板多芯片RAMA Base
        /// </summary>
        public const uint Scanner_MutiChipRamABase = 0x0E000000;

        /// <summary>
        /// 扫描板多芯片RAMB Base
        /// </summary>
        public const uint Scanner_MutiChipRamBBase = 0x0F000000;

        /// <summary>
        /// 扫描板多芯片RAMC Base
        /// </summary>
        public const uint Scanner_MutiChipRamCBase = 0x10000000;

        /// <summary>
        /// 扫描板多芯片RAMD Base
        /// </summary>
        public const uint Scanner_MutiChipRamDBase = 0x1A000000;

        /// <summary>
        /// 扫描板新OE表Base
        /// </summary>
        public const uint Scanner_NewOETableBase = 0x11000000;

        /// <summary>
        /// 扫描板通用缓冲区Base
        /// </summary>
        public const uint Scanner_GeneralBufferBase = 0x12000000;

        /// <summary>
        /// 扫描板低灰佣转表 Base
        /// </summary>
        public const uint Scanner_LowGrayCodeTableBase = 0x13000000;

        /// <summary>
        /// 单芯片MCU独立化地址Base
        /// </summary>
        public const uint Scanner_SingleChipMicyocoSpace = 0x14000000;

        /// <summary>
        /// extcla+ 提升ET模块箱体信息
        /// </summary>
        public const uint Scanner_ModuleInfoSpace = 0X16000000;

        /// <summary>
        /// 扫描板映射关系Base
        /// </summary>
        public const uint Scanner_MappingFrontBase = 0x19000000;

        /// <summary>
        /// My2159Gama表最终结果 Base
        /// </summary>
        public const uint Scanner_GamaTableBase = 0x20000000;

        /// <summary>
        /// My2159Gama红色表最终结果Base
        /// </summary>
        public const uint Scanner_GrayScaleRedBase = 0x21000000;

        /// <summary>
        /// My2159Gama绿色表最终结果Base
        /// </summary>
        public const uint Scanner_GrayScaleGreenBase = 0x22000000;

        /// <summary>
        /// My2159Gama蓝色表最终结果Base
        /// </summary>
        public const uint Scanner_GrayScaleBlueBase = 0x23000000;

        /// <summary>
        /// 扫描板6867寄存器
        /// </summary>
        public const uint Scanner_6867RegaddressBase = 0X1B000000;

        /// <summary>
        /// 扫描板逻辑物理组
        /// </summary>
        public const uint Scanner_RealPhysicalGroupBase = 0x24000000;

        /// <summary>
        /// 扫描板屏蔽通道数据
        /// </summary>
        public const uint Scanner_RemoveChipChannelBase = 0x26000000;

        /// <summary>
        /// 扫描板点密度不一致输出数据
        /// </summary>
        public const uint Scanner_IrCabinetDataGroupOutputBase = 0x28000000;

        /// <summary>
        /// 扫描板插拔时组交换信息
        /// </summary>
        public const uint Scanner_GropSwapBase = 0X1C000000;

        /// <summary>
        /// 扫描板D空间主帧扫描板
        /// </summary>
        public const uint Scanner_SDKBase = 0x20000000;

        /// <summary>
        /// 扫描板D空间主帧扫描板新地址
        /// </summary>
        public const uint Scanner_SDKNewBase = 0x25000000;

        /// <summary>
        /// 扫描板文字屏组合的规避物理组
        /// </summary>
        public const uint Scanner_DoubleModelCardBase = 0x02000000;

        /// <summary>
        /// 扫描板不一致箱体参数
        /// </summary>
        public const uint Scanner_IrCanbinetCfgBase = 0x03004000;

        /// <summary>
        /// 扫描板不一致箱体参数
        /// </summary>
        public const uint Scanner_CabinetIDBase = 0x03000680;

        /// <summary>
        /// 校正数据大小位置信息
        /// </summary>
        public const uint Scanner_CabinetCorrectLocationSizeBase = 0x030006E0;

        /// <summary>
        /// 22位四十块二十点
        /// </summary>
        public const uint Scanner_22BitGammaTableBase = 0x2A000000;

        /// <summary>
        /// 染色表
        /// </summary>
        public const uint Scanner_LUTBase = 0x34000000;

        /// <summary>
        /// 染色表1
        /// </summary>
        public const uint Scanner_LUT1Base = 0x35000000;
        /// <summary>
        /// 染色表2
        /// </summary>
        public const uint Scanner_LUT2Base = 0x36000000;

        /// <summary>
        /// 自动频率计算基址
        /// </summary>
        public const uint Scanner_NewAutoFrequencyBase = 0x37000000;

        /// <summary>
        /// 温度校正系数
        /// </summary>
        public const uint Scanner_TemptureCorrectCoef = 0x2C000000;

        /// <summary>
        /// 第一级DM参数
        /// </summary>
        public const uint Scanner_DmFirstBase = 0x0F000000;
        /// <summary>
        /// PM参数
        /// </summary>
        public const uint Scanner_DmPMBase = 0x0E000000;
        /// <summary>
        /// 第二级DM参数
        /// </summary>
        public const uint Scanner_DmSecondBase = 0X10000000;
        /// <summary>
        /// 第三级DM参数
        /// </summary>
        public const uint Scanner_DmThirdBase = 0X11000000;
        /// <summary>
        /// WSP参数
        /// </summary>
        public const uint Scanner_DmWSPBase = 0X13000000;
        /// <summary>
        /// OE
        /// </summary>
        public const uint Scanner_OEBase = 0x06000000;
        #endregion

        #region 扫描板地址粒度定义

        /// <summary>
        /// 扫描板运行列表地址，扫描板上的一个端口对应要为一组
        /// </summary>
        public static uint ModuleRunLineTableAddr = Scanner_moduleAlignmentTableBase;

        /// <summary>
        /// 扫描板运行列表地址占用数量
        /// </summary>
        public static int ModuleRunLineTableOccupancy = 1664;

        /// <summary>
        /// 校正闪存结果检测地址
        /// </summary>
        public static uint CheckModuleFlashResultAddr = Scanner_moduleAlignmentTableBase + 0x3000;

        /// <summary>
        /// 校正闪存结果检测占用数量
        /// </summary>
        public static int CheckModuleFlashResultOccupancy = 15;

        /// <summary>
        /// 灯板Falsh拓扑关系地址
        /// </summary>
        public static uint LightPlankFlashTopologyAddr = Scanner_moduleAlignmentTableBase + 0x2000;

        /// <summary>
        /// 灯板Falsh拓扑关系地址占用数量
        /// </summary>
        public static int LightPlankFlashTopologyOccupancy = 4096;

        /// <summary>
        /// 屏蔽的通道数据
        /// </summary>
        public static uint Module_RemoveChipChannelAddr = Scanner_RemoveChipChannelBase;

        /// <summary>
        /// 屏蔽的通道数据大小(以字节为单位)
        /// </summary>
        public static int MaxRemoveChipChannelOccupancy = 256;

        /// <summary>
        /// 无智能模块灯板Falsh拓扑关系地址
        /// </summary>
        public static readonly uint NoSmartModuleLightPlankFlashTopologyAddr = Scanner_moduleAlignmentTableBase + 0x5000;

        /// <summary>
        /// 无智能模块灯板Falsh拓扑关系地址占用数量
        /// </summary>
        public static int NoSmartModuleLightPlankFlashTopologyOccupancy { get; set; } = 4096;

        /// <summary>
        /// 物理组扫描顺序信息
        /// </summary>
        public static readonly uint Module_ScanSequenceInfoAddr = Scanner_GropSwapBase + 0x100;

        /// <summary>
        /// 物理组扫描顺序信息占用数量
        /// </summary>

        public static int Module_ScanSequenceInfoOccupancy { get; set; } = 128;

        /// <summary>
        /// 扫描板SPI速度调节
        /// </summary>
        public static uint ScannerSpiSpeedAdjustAddr = Scanner_parameterBase + 0x176;

        /// <summary>
        /// 扫描板SPI速度调节占用数量
        /// </summary>
        public static int ScannerSpiSpeedAdjustOccupancy = 1;

        /// <summary>
        /// 伽玛系数使能选择
        /// </summary>
        public static uint GrayCoefficientENAddr = Scanner_parameterBase + 0x172;

        /// <summary>
        /// 伽玛系数使能选择
        /// </summary>
        public static int GrayCoefficientENAddrOccupancy = 1;

        /// <summary>
        /// 扫描板22位使能地址
        /// </summary>
        public static uint Scanner22bitEnableAddr = Scanner_cmdBase + 0xA7;

        /// <summary>
        /// 扫描板22位使能地址占用数量
        /// </summary>
        public static int Scanner22bitEnableAddrOccupancy = 1;

        /// <summary>
        /// 扫描板xbit使能地址
        /// </summary>
        public static uint ScannerxbitTwinkleOptiAddr = Scanner_parameterBase + 0x1D8;

        /// <summary>
        /// 扫描板xbit使能地址
        /// </summary>
        public static uint ScannerxbitOptiAddr = Scanner_parameterBase + 0x1D9;

        /// <summary>
        /// 扫描板颜色调整使能地址
        /// </summary>
        public static uint ColorAdjustMatrixAndEnableAddr = Scanner_parameterBase + 0x130;

        /// <summary>
        /// 扫描板颜色调整使能地址占用数量
        /// </summary>
        public static int ColorAdjustMatrixAndEnableOccupancy = 10;

        /// <summary>
        /// 扫描板颜色调整使能地址
        /// </summary>
        public static uint ColorAdjustEnableAddr = Scanner_parameterBase + 0x130;

        /// <summary>
        /// 扫描板颜色调整使能地址占用数量
        /// </summary>
        public static int ColorAdjustEnableOccupancy = 1;

        /// <summary>
        /// 扫描板不一致箱体参数
        /// </summary>
        public static uint ScannerIrCanbinetCfgAddr = Scanner_IrCanbinetCfgBase;

        /// <summary>
        /// 扫描板不一致箱体参数占用数量
        /// </summary>
        public static int ScannerIrCanbinetCfgOccupancy = 0x1000;            //箱体4k

        /// <summary>
        /// 扫描板生成线性表的规则数据
        /// </summary>
        public static uint GenLinearScanBoardRunLineTableAddr = Scanner_cmdBase + 0x13;

        /// <summary>
        /// 扫描板生成线性表的规则数据
        /// </summary>
        public static int GenLinearScanBoardRunLineTableOccupancy = 1;

        /// <summary>
        /// 双锁点
        /// </summary>
        public static uint ScannerDoubleLockAddr = Scanner_parameterBase + 0x16B;

        /// <summary>
        /// 双锁点占用数量
        /// </summary>
        public static int DoubleLockPointOccupancy = 1;

        /// <summary>
        /// 扫描板低灰矫正表 基地址
        /// </summary>
        public static uint LowGrayCodeTableAddr = Scanner_LowGrayCodeTableBase;

        /// <summary>
        /// 扫描板低灰矫正表 占用数量
        /// </summary>
        public static int LowGrayCodeTableOccupancy = 1024;

        /// <summary>
        /// 线性扫描板红色gama表地址
        /// </summary>
        public static uint RedGammaTableAddr = Scanner_GammaTableBase;

        /// <summary>
        /// 线性扫描板红色gama表地址占用数量
        /// </summary>
        public static int RedGammaTableOccupancy = 512;

        /// <summary>
        /// 线性扫描板绿色gama表地址
        /// </summary>
        public static uint GreenGammaTableAddr = Scanner_GammaTableBase + 0x200;

        /// <summary>
        /// 线性扫描板绿色gama表地址占用数量
        /// </summary>
        public static int GreenGammaTableOccupancy = 512;

        /// <summary>
        /// 线性扫描板蓝色gama表地址
        /// </summary>
        public static uint BlueGammaTableAddr = Scanner_GammaTableBase + 0x400;

        /// <summary>
        /// 线性扫描板蓝色gama表地址占用数量
        /// </summary>
        public static int BlueGammaTableOccupancy = 512;

        /// <summary>
        /// 扩展红色Gamma表基地址
        /// </summary>
        public static uint ExtendRedGammaTableAddr = Scanner_GammaTableBase + 0x800;

        /// <summary>
        /// 扩展红色Gamma表占用数量
        /// </summary>
        public static int ExtendRedGammaTableOccupancy = 512;

        /// <summary>
        /// 扩展绿色Gamma表基地址
        /// </summary>
        public static uint ExtendGreenGammaTableAddr = Scanner_GammaTableBase + 0xA00;

        /// <summary>
        /// 扩展绿色Gamma表占用数量
        /// </summary>
        public static int ExtendGreenGammaTableOccupancy = 512;

        /// <summary>
        /// 扩展蓝色Gamma表基地址
        /// </summary>
        public static uint ExtendBlueGammaTableAddr = Scanner_GammaTableBase + 0xC00;

        /// <summary>
        /// 扩展蓝色Gamma表占用数量
        /// </summary>
        public static int ExtendBlueGammaTableOccupancy = 512;

        /// <summary>
        /// 线性扫描板红色gama表地址
        /// </summary>
        public static uint RedGammaTableAddr_22bit = Scanner_22BitGammaTableBase;

        /// <summary>
        /// 线性扫描板绿色gama表地址
        /// </summary>
        public static uint GreenGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 0x200;

        /// <summary>
        /// 线性扫描板蓝色gama表地址
        /// </summary>
        public static uint BlueGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 0x400;

        /// <summary>
        /// 扩展红色Gamma表基地址
        /// </summary>
        public static uint ExtendRedGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 0x800;

        /// <summary>
        /// 扩展绿色Gamma表基地址
        /// </summary>
        public static uint ExtendGreenGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 0xA00;

        /// <summary>
        /// 扩展蓝色Gamma表基地址
        /// </summary>
        public static uint ExtendBlueGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 0xC00;

        /// <summary>
        /// 扫描板OE表地址
        /// </summary>
        public static uint OETableAddr = Scanner_OeTableBase;

        /// <summary>
        /// 扫描板OE表地址占用数量
        /// </summary>
        public static int OETableOccupancy = 512;

        /// <summary>
        /// 扫描板高亮OE表地址
        /// </summary>
        public static uint OEHighTableAddr = Scanner_OeTableBase + 0x200;

        /// <summary>
        /// 扫描板高亮OE表地址占用数量
        /// </summary>
        public static int OEHighTableOccupancy = 512;       // 每个端口 OE 256 * 2 byte

        /// <summary>
        /// 线性扫描板新OE表地址
        /// </summary>
        public static uint NewOETableAddr = Scanner_NewOETableBase;

        /// <summary>
        /// 线性扫描板新OE表地址占用数量
        /// </summary>
        public static int NewOETableOccupancy = 1024;

        /// <summary>
        /// 线性扫描板新OE高亮表地址
        /// </summary>
        public static uint NewOEHighTableAddr = Scanner_NewOETableBase + 1024;

        /// <summary>
        /// 线性扫描板新OE高亮表地址占用数量
        /// </summary>
        public static int NewOEHighTableOccupancy = 1024;

        /// <summary>
        /// 扫描板校正线性RAM地址
        /// </summary>
        public static uint ScanBoardRunLineTableAddr = Scanner_scannerAlignmentTableBase;

        /// <summary>
        /// 扫描板校正线性RAM地址占用数量
        /// </summary>
        public static int ScanBoardRunLineTableOccupancy = 2048;

        /// <summary>
        /// 扫描板校正线性RAM地址
        /// </summary>
        public static uint ScanBoardRunLineTableAddrNew = Scanner_scannerAlignmentTableNewBase;

        /// <summary>
        /// 扫描板校正线性RAM地址占用数量
        /// </summary>
        public static int ScanBoardRunLineTableOccupancyNew = 2048;

        /// <summary>
        /// 多芯片RAMA
        /// </summary>
        public static uint Scanner_MutiChipRamAAddr = Scanner_MutiChipRamABase;

        /// <summary>
        /// 多芯片RAMA
        /// </summary>
        public static int Scanner_MutiChipRamAOccupancy = 1024;

        /// <summary>
        /// 多芯片RAMB
        /// </summary>
        public static uint Scanner_MutiChipRamBAddr = Scanner_MutiChipRamBBase;

        /// <summary>
        /// 多芯片RAMB
        /// </summary>
        public static int Scanner_MutiChipRamBOccupancy = 1024;

        /// <summary>
        /// 多芯片RAMC
        /// </summary>
        public static uint Scanner_MutiChipRamCAddr = Scanner_MutiChipRamCBase;

        /// <summary>
        /// 多芯片RAMC
        /// </summary>
        public static int Scanner_MutiChipRamCOccupancy = 1024;

        /// <summary>
        /// 多芯片RAMD
        /// </summary>
        public static uint Scanner_MutiChipRamDAddr = Scanner_MutiChipRamDBase;

        /// <summary>
        /// 多芯片RAMD
        /// </summary>
        public static int Scanner_MutiChipRamDOccupancy = 1024;

        /// <summary>
        /// 扫描板逻辑物理组
        /// </summary>
        public static uint IrRegular_RealPhysicalGroupsAddr = Scanner_RealPhysicalGroupBase;

        /// <summary>
        /// 扫描板物理组数量
        /// </summary>
        public static uint RealPhysicalGroupNumAddr = Scanner_parameterBase + 0x1D6;

        /// <summary>
        /// 扫描板物理组数量
        /// </summary>
        public static int RealPhysicalGroupNumOccupancy = 1;

        /// <summary>
        /// 扫描板点密度不一致输出数据
        /// </summary>
        public static uint IrRegular_DataGroupOutputInfoAddr = Scanner_IrCabinetDataGroupOutputBase;

        /// <summary>
        /// 扫描板启动自动线性表
        /// </summary>
        public static uint StartAutoLinearTableAddr = Scanner_parameterBase + 0x18E;

        /// <summary>
        /// 扫描板启动自动线性表
        /// </summary>
        public static int StartAutoLinearTableOccupancy = 1;

        /// <summary>
        /// 屏体换行位置
        /// </summary>
        public static uint RowChangePointAddr = Scanner_parameterBase + 0x2c;

        /// <summary>
        /// 屏体换行位置占用数量
        /// </summary>
        public static int RowChangePointOccupancy = 2;

        /// <summary>
        /// 扫描板特殊缩放类型
        /// </summary>
        public static uint ScaleInfoAddr = Scanner_parameterBase + 0x9A;

        /// <summary>
        /// 扫描板特殊缩放类型占用数量
        /// </summary>
        public static int ScaleInfoOccupancy = 1;

        /// <summary>
        /// 扫描板5359寄存器设置地址
        /// </summary>
        public static uint Register5359Addres = 0X1B000000;

        /// <summary>
        /// Smart刷新开关地址
        /// </summary>
        public static uint SmartSetModeAddr = Scanner_parameterBase + 0x104; // Smart Set Mode

        /// <summary>
        /// Smart刷新开关地址占用数量
        /// </summary>
        public static int SmartSetModeOccupancy = 1;

        /// <summary>
        /// 扫描板自动换行地址
        /// </summary>
        public static uint AutoRefreshRateAddr = Scanner_moduleAlignmentTableBase + 0x800;

        /// <summary>
        /// 扫描板插拔时组交换信息
        /// </summary>
        public static uint MonitorGroupSwapInfoAndEnAddr = Scanner_moduleAlignmentTableBase + 0x780;

        /// <summary>
        /// 扫描板箱体对应的校正地址
        /// </summary>
        public static uint CabinetAddr = 0x16000000;

        /// <summary>
        /// 扫描板箱体对应的校正地址占用数量
        /// </summary>
        public static int CabinetOccupancy = 16;

        /// <summary>
        /// 扫描板箱体对应的切换区块地址
        /// </summary>
        public static uint FlashCabinetAddr = Scanner_cmdBase + 0x9D;

        /// <summary>
        /// 扫描板箱体切换区块占用数量
        /// </summary>
        public static int FlashCabinetOccupancy = 1;

        /// <summary>
        /// 重新计算参数
        /// </summary>
        public static uint RecaculateParameterAddr = Scanner_cmdBase + 0x12;

        /// <summary>
        /// 重新计算参数占用空间
        /// </summary>
        public static int RecaculateParameterOccupancy = 1;

        /// <summary>
        /// 扫描板寄存器Gain所处位置
        /// </summary>
        public static uint FirstGroupRegistorGainAddr = Scanner_parameterBase + 0x8D;

        /// <summary>
        /// 扫描板第一组寄存器Gain占用空间
        /// </summary>
        public static int FirstGroupRegistorGainOccupancy = 8;

        /// <summary>
        /// 扫描板第一组寄存器RGBGain占用空间
        /// </summary>
        public static int FirstGroupRegistorRGBGainOccupancy = 6;

        /// <summary>
        /// 扫描板第二组寄存器Gain所处位置
        /// </summary>
        public static uint SecondGroupRegistorGainAddr = Scanner_parameterBase + 0xEA;

        /// <summary>
        /// 扫描板第二组寄存器Gain占用空间
        /// </summary>
        public static int SecondGroupRegistorGainOccupancy = 8;

        /// <summary>
        /// 扫描板第二寄存器RGBGain占用空间
        /// </summary>
        public static int SecondGroupRegistorRGBGainOccupancy = 6;

        /// <summary>
        /// 扫描板第三组寄存器Gain所处位置
        /// </summary>
        public static uint ThirdGroupRegistorGainAddr = Scanner_parameterBase + 0x71;

        /// <summary>
        /// 扫描板第三组寄存器Gain占用空间
        /// </summary>
        public static int ThirdGroupRegistorGainOccupancy = 8;

        /// <summary>
        /// 扫描板第四组寄存器Gain所处位置
        /// </summary>
        public static uint FourthGroupRegistorGainAddr = Scanner_parameterBase + 0xF5;

        /// <summary>
        /// 扫描板第四组寄存器Gain占用空间
        /// </summary>
        public static int FourthGroupRegistorGainOccupancy = 6;

        /// <summary>
        /// 扫描板第五组寄存器Gain所处位置
        /// </summary>
        public static uint FifthGroupRegistorGainAddr = Scanner_parameterBase + 0x152;

        /// <summary>
        /// 扫描板第五组寄存器Gain占用空间
        /// </summary>
        public static int FifthGroupRegistorGainOccupancy = 6;

        /// <summary>
        /// 扫描板第六组寄存器Gain所处位置
        /// </summary>
        public static uint SixthGroupRegistorGainAddr = Scanner_parameterBase + 0x158;

        /// <summary>
        /// 扫描板第六组寄存器Gain占用空间
        /// </summary>
        public static int SixthGroupRegistorGainOccupancy = 6;

        /// <summary>
        /// 扫描板第七组寄存器Gain所处位置
        /// </summary>
        public static uint SeventhGroupRegistorGainAddr = Scanner_parameterBase + 0x15E;

        /// <summary>
        /// 扫描板第七组寄存器Gain占用空间
        /// </summary>
        public static int SeventhGroupRegistorGainOccupancy = 6;


        /// <summary>
        /// 扫描板第一级DM地址
        /// </summary>
        public static uint Scanner_DmFirstAddr = Scanner_DmFirstBase;

        /// <summary>
        /// 扫描板第一级DM空间占用数量
        /// </summary>
        public static int Scanner_DmFirstOccupancy = 2 * 1024;

        /// <summary>
        /// 扫描板PM地址
        /// </summary>
        public static uint Scanner_DmPMAAddr = Scanner_DmPMBase;

        /// <summary>
        /// 扫描板PM空间占用数量
        /// </summary>
        public static int Scanner_DmPMOccupancy = 4 * 1024;

        /// <summary>
        /// 扫描板第二级DM地址
        /// </summary>
        public static uint Scanner_DmSecondAddr = Scanner_DmSecondBase;

        /// <summary>
        /// 扫描板第二级DM空间占用数量
        /// </summary>
        public static int Scanner_DmSecondOccupancy = 4 * 1024;

        /// <summary>
        /// 扫描板第三级DM地址
        /// </summary>
        public static uint Scanner_DmThirdAAddr = Scanner_DmThirdBase;

        /// <summary>
        /// 扫描板第三级DM空间占用数量
        /// </summary>
        public static int Scanner_DmThirdOccupancy = 2 * 1024;

        /// <summary>
        /// 扫描板WSP地址
        /// </summary>
        public static uint Scanner_DmWSPAAddr = Scanner_DmWSPBase;

        /// <summary>
        /// 扫描板WSP空间占用数量
        /// </summary>
        public static int Scanner_DmWSPOccupancy = 2 * 0x280;

        /// <summary>
        /// 扫描板第三级OE地址
        /// </summary>
        public static uint Scanner_OEAAddr = Scanner_OEBase;

        /// <summary>
        /// 扫描板第三级OE地址占用数量
        /// </summary>
        public static int Scanner_OEOccupancy = 256 * 2;

        #endregion

        #region 20支持情况
        /// <summary>
        /// 灯板延时
        /// </summary>
        public static uint DelayTimeAddr = Scanner_parameterBase + 0x16A;

        /// <summary>
        /// 灯板延时占用数据量
        /// </summary>
        public static int DelayTimeOccupancy = 1;
        #endregion

        #region 消隐优化等级配置
        /// <summary>
        /// Scanner_DmPMBase is 0x0E000000, the same value as Scanner_MutiChipRamABase. So these
        /// level addresses fall inside the multi-chip RAM A window, at 0x0E00001C for this chip.
        /// </summary>
        public static uint Scanner_2038SBlankOptimizationLevelAddr1 = Scanner_DmPMBase + 0x1C;
        /// <summary>
        /// Scanner_DmFirstBase equals Scanner_MutiChipRamBBase (0x0F000000), so this is 0x0F00002C.
        /// </summary>
        public static uint Scanner_2038SBlankOptimizationLevelAddr2 = Scanner_DmFirstBase + 0x2C;
        /// <summary>
        /// The 9868A level sits 8 bytes below the 2038S one in the PM space: 0x0E000014 against
        /// 0x0E00001C.
        /// </summary>
        public static uint Scanner_9868ABlankOptimizationLevelAddr1 = Scanner_DmPMBase + 0x14;
        /// <summary>
        /// Resolves to 0x0F000024. That is 8 bytes below the 2038S second address, matching the
        /// 0x14/0x1C gap in the PM space.
        /// </summary>
        public static uint Scanner_9868ABlankOptimizationLevelAddr2 = Scanner_DmFirstBase + 0x24;

        /// <summary>
        /// Same address as Scanner_2038SBlankOptimizationLevelAddr1 (0x0E00001C), so the normal and
        /// photo settings share one PM location for this chip. Writing one changes the other.
        /// </summary>
        public static uint Scanner_2038SPhotoBlankOptimizationLevelAddr1 = Scanner_DmPMBase + 0x1C;
        /// <summary>
        /// Photo level for the 2038S at 0x0F000034, 8 bytes past its normal level at 0x0F00002C.
        /// </summary>
        public static uint Scanner_2038SPhotoBlankOptimizationLevelAddr2 = Scanner_DmFirstBase + 0x34;
        /// <summary>
        /// Same address as Scanner_9868ABlankOptimizationLevelAddr1 (0x0E000014); the normal and
        /// photo values share it.
        /// </summary>
        public static uint Scanner_9868APhotoBlankOptimizationLevelAddr1 = Scanner_DmPMBase + 0x14;
        /// <summary>
        /// Resolves to 0x0F00002C, the same address as Scanner_2038SBlankOptimizationLevelAddr2.
        /// Which chip the value belongs to depends on the chip selected when it is written.
        /// </summary>
        public static uint Scanner_9868APhotoBlankOptimizationLevelAddr2 = Scanner_DmFirstBase + 0x2C;

        /// <summary>
        /// Shared by all eight level addresses above: each write is one unit.
        /// </summary>
        public static int Scanner_BlankOptimizationLevelOccupancy = 1;
        #endregion

        #region 低灰校正补偿
        /// <summary>
        /// Resolves to 0x02000064 in the parameter space.
        /// </summary>
        public static uint LowAshCompensationOne5253Addr = Scanner_parameterBase + 0x64;
        /// <summary>
        /// One unit. Parameter offset 0x65 is the next address.
        /// </summary>
        public static int LowAshCompensationOne5253Occupancy = 1;
        #endregion

        #region 2055烧录

        /// <summary>
        /// Scanner_2055RegAddr is 0x1B000000, the same value as Scanner_2200RegAddr,
        /// Scanner_6867RegaddressBase and Register5359Addres. The chip type, not the address, tells
        /// these register images apart.
        /// </summary>
        public static uint Config2055RegisterAddr = Scanner_2055RegAddr;
        /// <summary>
        /// Whole block = Config2055RegisterLengthOccupancy × Config2055UnitRegisterOccupancy = 47 ×
        /// 8 = 376 (0x178). Keep the three values consistent if one changes.
        /// </summary>
        public static int Config2055RegisterOccupancy = 376;//47 * 8
        /// <summary>
        /// Eight per-chip slots make up each of the 47 register entries.
        /// </summary>
        public static int Config2055UnitRegisterOccupancy = 8;//2055单片配置占用的空间数量
        /// <summary>
        /// The 47 register entries are counted in units of 8, giving the 376 total.
        /// </summary>
        public static int Config2055RegisterLengthOccupancy = 47;//2055寄存器占用的空间数量

        /// <summary>
        /// 0x1B0000E0. Offset 0xE0 (224) plus 8 ends at 232, still inside the 376-unit 2055 block
        /// written at Config2055RegisterAddr.
        /// </summary>
        public static uint Set2055GainAddr = Scanner_2055RegAddr + 0xE0;        //gain值 GB 3Byte*8
        public static int Set2055GainOccupancy = 8;
        /// <summary>
        /// 0x1B000098, offset 152 into the 2055 block. The 8 units cover one value per slot.
        /// </summary>
        public static uint Set2055EnergyModeAddr = Scanner_2055RegAddr + 0x98;         //节能模式 8Byte
        public static int Set2055EnergyModeOccupancy = 8;
        /// <summary>
        /// 0x1B0000B0, offset 176. It ends at 184 and does not overlap the gain entry at 0xE0.
        /// </summary>
        public static uint Set2055EnableToRemoveBadPointsAddr = Scanner_2055RegAddr + 0xB0;   //使能动态去除坏点  8Byte
        public static int Set2055EnableToRemoveBadPointsOccupancy = 8;


        #endregion

        #region 5252烧录
        /// <summary>
        /// 5252设置手动复位地址
        /// </summary>
        public static uint MBI5252SetManualResetAddr = Scanner_cmdBase + 0x90;

        /// <summary>
        /// 5252设置自动复位地址
        /// </summary>
        public static uint MBI5252SetAutoResetAddr = Scanner_parameterBase + 0x1A6;

        /// <summary>
        /// 5252设置时间地址
        /// </summary>
        public static uint MBI5252SetAutoResetTimeAddr = Scanner_parameterBase + 0x1A6;

        /// <summary>
        /// 5252设置时间占用数量
        /// </summary>
        public static int MBI5252SetAutoResetTimeOccupancy = 3;
        #endregion

        #region 2200烧录

        /// <summary>
        /// 写配置寄存器
        /// </summary>
        public static uint WriteConfigRegisterAddrFor2200 = 0X1B000000;

        /// <summary>
        /// 写配置寄存器大小
        /// </summary>
        public static int WriteConfigRegisterOccupancyFor2200 = 130;

        /// <summary>
        /// 读配置寄存器
        /// </summary>
        public static uint ReadConfigRegisterAddrFor2200 = 0X1B000000 + 0X22;

        /// <summary>
        /// 读配置寄存器大小
        /// </summary>
        public static int ReadConfigRegisterOccupancyFor2200 = 62;
        #endregion

        #region 5358配置
        /// <summary>
        /// 是否使用Gam使能
        /// </summary>
        public static uint WriteConfigRegisterAddr = Scanner_cmdBase + 0x19;

        /// <summary>
        /// 树丰库配置
        /// </summary>
        public static int WriteConfigRegisterOccupancy = 11;

        /// <summary>
        /// Runs 0x0100004D through 0x0100005D (17 units). It ends exactly where
        /// ConfigRegisterWrite3Addr starts, so growing this size overlaps that block.
        /// </summary>
        public static uint ConfigRegisterWriteType2Addr = Scanner_cmdBase + 0x4d;
        public static int ConfigRegisterWriteType2Occupancy = 17;
        /// <summary>
        /// 0x0100005E to 0x01000068. Separate from the first block at command offset 0x19–0x23.
        /// </summary>
        public static uint ConfigRegisterWrite3Addr = Scanner_cmdBase + 0x5e;
        public static int ConfigRegisterWrite3Occupancy = 11;
        #endregion

        #region 5359配置
        /// <summary>
        /// Same address and size as ThirdGroupRegistorGainAddr (parameter offset 0x71, 8 units), so
        /// both names write one region.
        /// </summary>
        public static uint Config3RegisterWriteAddr = Scanner_parameterBase + 0x71;
        public static int Config3RegisterOccupancy = 8;

        /// <summary>
        /// The three addresses match FifthGroupRegistorGainAddr, SixthGroupRegistorGainAddr and
        /// SeventhGroupRegistorGainAddr. They are spaced 6 apart (0x152, 0x158, 0x15E), matching
        /// their 6-unit size.
        /// </summary>
        public static uint ConfigRegisterWriteAddr4 = Scanner_parameterBase + 0x152;
        public static uint ConfigRegisterWriteAddr5 = Scanner_parameterBase + 0x158;
        public static uint ConfigRegisterWriteAddr6 = Scanner_parameterBase + 0x15e;
        #endregion

        #region 58与39微余辉寄存器
        /// <summary>
        /// Read and write use the same address, 0x02000165.
        /// </summary>
        public static uint ReadRT5958TinyAfterglowAddr = Scanner_parameterBase + 0x165;
        public static uint WriteRT5958TinyAfterglowAddr = Scanner_parameterBase + 0x165;

        /// <summary>
        /// At 0x02000166, directly after the afterglow byte, so each is one unit wide.
        /// </summary>
        public static uint ReadRT5958TinyLineFeedAddr = Scanner_parameterBase + 0x166;
        public static uint WriteRT5958TinyLineFeedAddr = Scanner_parameterBase + 0x166;
        #endregion

        /// <summary>
        /// 扫描板18Bit使能地址
        /// </summary>
        public static uint Scanner18BitEnableAddr = Scanner_parameterBase + 0x19C;

        /// <summary>
        /// 扫描板18Bit地址占用数量
        /// </summary>
        public static int Scanner18BitEnableOccupancy = 1;

        /// <summary>
        /// 扫描板直推模式使能地址
        /// </summary>
        public static uint ScannderDirectModeEnableAddr = Scanner_parameterBase + 0x16F;

        /// <summary>
        /// 扫描板直推模式使能地址
        /// </summary>
        public static int ScannerDirectModeEnableOccupancy = 1;

        /// <summary>
        /// 增强模式状态
        /// </summary>
        public static uint EnhancedMode2053Addr = Scanner_parameterBase + 0x5F;
        /// <summary>
        /// Same address as EnhancedMode2053Addr (0x0200005F); the two chip variants share one byte.
        /// This one is readonly while the 2053 field can be reassigned at run time.
        /// </summary>
        public static readonly uint EnhancedMode2159Addr = Scanner_parameterBase + 0x5F;

        /// <summary>
        /// 刷除坏点使能
        /// </summary>
        public static uint EnSwipErrorPointAddr = Scanner_parameterBase + 0xFC;

        /// <summary>
        /// 寄存器配置
        /// </summary>
        public static uint ConfigSpecialRegisterAddr = Scanner_parameterBase + 0xF5;

        /// <summary>
        /// 坏点数量
        /// </summary>
        public static uint ErrorPoint16259Addr = Scanner_cmdBase + 0x9E;

        /// <summary>
        /// 扫描板能力参数结构体基址
        /// </summary>
        public static readonly uint ScannerCapabilityParamAddr = Scanner_parameterBase;

        /// <summary>
        /// 扫描板能力参数结构体基址占用空间
        /// </summary>
        public static readonly int ScannerCapabilityParamOccupancy = 0x200;

        /// <summary>
        /// 软件空间
        /// </summary>
        public static readonly uint SoftWareSpaceAddr = 0x06000200;

        /// <summary>
        /// 软件空间占用空间
        /// </summary>
        public static readonly int SoftWareSpaceOccupancy = 0x200;

        /// <summary>
        /// 校正数据地址
        /// </summary>
        public static readonly uint ColorAdjustDataAddr = Scanner_GeneralBufferBase;

        /// <summary>
        /// 校正数据地址占用空间
        /// </summary>
        public static readonly int ColorAdjustDataOccupancy = 256;

        /// <summary>
        /// 红色扫描板灰度系数
        /// </summary>
        public static readonly uint RGrayScaleCoefAddr = Scanner_GrayScaleRedBase;

        /// <summary>
        /// 红色扫描板灰度系数占用空间
        /// </summary>
        public static readonly int RGrayScaleCoefOccupancy = 2048;

        /// <summary>
        /// 绿色扫描板灰度系数
        /// </summary>
        public static readonly uint GGrayScaleCoefAddr = Scanner_GrayScaleGreenBase;

        /// <summary>
        /// 绿色扫描板灰度系数
        /// </summary>
        public static readonly int GGrayScaleCoefOccupancy = 2048;

        /// <summary>
        /// 蓝色扫描板灰度系数
        /// </summary>
        public static readonly uint BGrayScaleCoefAddr = Scanner_GrayScaleBlueBase;

        /// <summary>
        /// 蓝色扫描板灰度系数
        /// </summary>
        public static readonly int BGrayScaleCoefOccupancy = 2048;

        /// <summary>
        /// 自动频率计算基值
        /// </summary>
        public static readonly uint NewAutoFrequencyAddr = Scanner_NewAutoFrequencyBase;

        /// <summary>
        /// 温度校正系数新
        /// </summary>
        public static readonly uint TemperatureCalibrationInfoNewAddr = 0x45000200;

        /// <summary>
        /// 温度校正系数新占用空间
        /// </summary>
        public static readonly int TemperatureCalibrationInfoNewOccupancy = 80;

        /// <summary>
        /// 温度校正系数新RAM
        /// </summary>
        public static readonly uint TemperatureCalibrationInfoNewRamAddr = 0x45000000;

        /// <summary>
        /// 温度校正系数新RAM占用空间
        /// </summary>
        public static readonly int TemperatureCalibrationInfoNewRamOccupancy = 512;

        /// <summary>
        /// 温度校正补偿系数地址
        /// </summary>
        public static readonly uint TemptureCorrectCoefAddr = Scanner_TemptureCorrectCoef;

        /// <summary>
        /// 温度校正补偿系数地址占用多少空间
        /// </summary>
        public static readonly int TemptureCorrectCoefOccupancy = 0x10000;

        /// <summary>
        /// 扫描板软件信息
        /// </summary>
        public static readonly uint ScannerInfoAddr = Scanner_commInfoBase;

        /// <summary>
        /// 扫描板软件信息占用的空间大小
        /// </summary>
        public static readonly int ScannerInfoOccupancy = 16;

        /// <summary>
        /// 是否使能低灰扫描板矫正
        /// </summary>
        public static readonly uint LowGrayCorrectEnAddr = Scanner_parameterBase + 0x49E;

        /// <summary>
        /// 扫描板低灰扫描板矫正扩展位占用
        /// </summary>
        public static readonly int LowGrayCorrectEnOccupancy = 1;

    }
}
