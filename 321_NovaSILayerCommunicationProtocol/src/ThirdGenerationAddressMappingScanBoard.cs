/*
 * Holds the fixed address map the control system uses to reach regions of a scan board, with no
 * methods and no instance state. Const uints name the base of each region, such as information,
 * command, parameter, correction tables, RAM blocks and LUTs. Static fields derive individual
 * register addresses as base plus offset, and most are paired with an int Occupancy giving the
 * length of the block read or written there. Const values are compiled into callers, while the
 * static fields are set at type initialization from those consts. Static fields not marked
 * readonly can be reassigned at run time, which changes the value every reader sees. Several names
 * resolve to the same address (0x1B000000 appears three times), so a distinct name does not mean a
 * distinct region.
 */
namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 控制系统去扫描板参数地址映射
    /// </summary>
    public class ThirdGenerationAddressMappingScanBoard
    {
        #region 地址映射

        /// <summary>
        /// 扫描板参数起始地址
        /// </summary>
        public const uint ScannerBase = 0x00000000;
        /// <summary>
        /// 显示单元信息空间
        /// </summary>
        public const uint Scanner_commInfoBase = 0x00000000;
        /// <summary>
        /// 控制空间
        /// </summary>
        public const uint Scanner_cmdBase = 0x01000000;
        /// <summary>
        /// 参数空间
        /// </summary>
        public const uint Scanner_parameterBase = 0x02000000;
        /// <summary>
        /// 通过I2C配置5359寄存器地址
        /// </summary>
        public const uint Scanner_2055RegAddr = 0x1b000000;
        /// <summary>
        /// 模组数据映射关系表
        /// </summary>
        public const uint Scanner_moduleAlignmentTableBase = 0x03000000;
        /// <summary>
        /// 扫描板数据映射索引表
        /// </summary>
        public const uint Scanner_scannerAlignmentTableBase = 0x04000000;
        /// <summary>
        /// 扫描板数据映射关系表（大屏）
        /// </summary>
        public const uint Scanner_scannerAlignmentTableNewBase = 0x1D000000;
        /// <summary>
        /// Gamma校正表
        /// </summary>
        public const uint Scanner_GammaTableBase = 0x05000000;
        /// <summary>
        /// Oe校正表
        /// </summary>
        public const uint Scanner_OeTableBase = 0x06000000;
        /// <summary>
        /// 亮度和色度校正系数
        /// </summary>
        public const uint Scanner_CorrectionDataBase = 0x07000000;
        
        /// <summary>
        /// FPGA程序空间
        /// </summary>
        public const uint Scanner_FPGAProgramBase = 0x08000000;
        /// <summary>
        /// MCU程序空间
        /// </summary>
        public const uint Scanner_McuProgramBase = 0x09000000;
        /// <summary>
        /// 扫描板状态数据起始地址
        /// </summary>
        /// <remarks>保留0.5M</remarks>
        public const uint Scanner_MonitorStatusBase = 0x0A000000;
        /// <summary>
        /// 通过I2C配置2200寄存器地址
        /// </summary>
        public const uint Scanner_2200RegAddr = 0x1B000000;
        
     
        /// <summary>
        /// 新增00寄存器和01寄存器.用来设定扫描板的设备信息寄存器和Apb地址
        /// 用来设置扫面板的映射参数
        /// </summary>
        public const uint Scanner_SingleChipMicyocoSpace = 0x14000000;
       
        /// <summary>
        /// 保存模组相关信息
        /// </summary>
        public const uint Scanner_ModuleInfoSpace = 0x16000000;
        /// <summary>
        /// 灰阶校正系数表
        /// </summary>
        public const uint Scanner_GamaTableBase = 0x20000000;
        /// <summary>
        /// R灰阶校正系数表
        /// </summary>
        public const uint Scanner_GrayScaleRedBase = 0x21000000;
        /// <summary>
        /// G灰阶校正系数表
        /// </summary>
        public const uint Scanner_GrayScaleGreenBase = 0x22000000;
        /// <summary>
        /// B灰阶校正系数表
        /// </summary>
        public const uint Scanner_GrayScaleBlueBase = 0x23000000;
        /// <summary>
        /// 通过I2C配置6867寄存器地址
        /// </summary>
        public const uint Scanner_6867RegaddressBase = 0x1B000000;
        /// <summary>
        /// 显示面实际物理行或物理列数量
        /// </summary>
        public const uint Scanner_RealPhysicalGroupBase = 0x24000000;
        /// <summary>
        /// A帧的组数偏差信息
        /// </summary>
        public const uint Scanner_GropSwapBase = 0x1c000000;
        /// <summary>
        /// 标定常量空间起始地址
        /// </summary>
        public const uint Scanner_SDKBase = 0x20000000;
        /// <summary>
        /// 扫描板 大屏新算法的空间.起始地址
        /// </summary>
        public const uint Scanner_SDKNewBase = 0x25000000;

        /// <summary>
        /// 二代兼三代的设置地址空间 2048*2  16bit的数据
        /// </summary>
        public const uint Scanner_V21 = 0x02000800;
        /// <summary>
        /// 双芯片配置信息
        /// </summary>
        public const uint Scanner_DoubleModelCardBase = 0x02000000;
        /// <summary>
        /// 单芯片多通道反扫配置信息
        /// </summary>
        public const uint Scanner_IrCanbinetCfgBase = 0x03004000;
        /// <summary>
        /// 箱体ID起始地址
        /// </summary>
        public const uint Scanner_CabinetIDBase = 0x03000680;
        /// <summary>
        /// 箱体矫正位置大小起始地址
        /// </summary>
        public const uint Scanner_CabinetCorrectLocationSizeBase = 0x030006E0;


        #region MBI5253 扫描板和MBI5031 (New)芯片
        /// <summary>
        /// 亮度和色度校正系数  R Gamma
        /// </summary>
        public const uint Scanner_22BitGammaTableBase = 0x2A000000;

        /// <summary>
        /// RGB PWM共同使用的LUT，作用是将PWM分区域
        /// </summary>
        public const uint Scanner_LUTBase = 0x34000000;
        /// <summary>
        /// 偶数组
        /// </summary>
        public const uint Scanner_LUT1Base = 0x35000000;
        /// <summary>
        /// 奇数组
        /// </summary>
        public const uint Scanner_LUT2Base = 0x36000000;
        /// <summary>
        /// 自动频率
        /// </summary>
        public const uint Scanner_NewAutoFrequencyBase = 0x37000000;
        /// <summary>
        /// Lies inside the auto-frequency region at offset 0x403100 from
        /// Scanner_NewAutoFrequencyBase (0x37000000).
        /// </summary>
        public const uint Scanner_NewAutoFrequencyGrayExtendBase = 0x37403100;
        /// <summary>
        /// 0x37000000 + 2048 gives 0x37000800, just past a 2048-unit start of the auto-frequency
        /// region.
        /// </summary>
        public const uint Scanner_FrequencyMG20CoefAddr = Scanner_NewAutoFrequencyBase + 2048;
        /// <summary>
        /// 0x37000000 + 0x100000 gives 0x37100000; AutoFrequencyMG20CoefExtendAddr reuses this
        /// value.
        /// </summary>
        public const uint Scanner_FrequencyMG20CoefExtendAddr = Scanner_NewAutoFrequencyBase + 0x100000;
     
        /// <summary>
        /// 温度唤醒系数
        /// </summary>
        public const uint Scanner_TemptureCorrectCoef = 0x2C000000;

        //5957
        public const uint Scanner_LSExtendPmDataBase = 0x10000000;

        /// <summary>
        /// Same values as Scanner_DmWSPBase (0x13000000), Scanner_DmThirdBase (0x11000000) and
        /// Scanner_DmFirstBase (0x0F000000), so writes through these names and the 5957 names reach
        /// the same spaces.
        /// </summary>
        public const uint Scanner_LSExtendDmFirstDataBase = 0x13000000;
        public const uint Scanner_LSExtendDmSecondDataBase = 0x11000000;
        public const uint Scanner_LSExtendDmThirdDataBase = 0x0F000000;

        #endregion //MBI5253 扫描板和MBI5031 (New)芯片

        #region 5957
        /// <summary>
        /// Equals Scanner_MutiChipRamBBase (0x0F000000), so the first DM space and RAMB start at
        /// one address.
        /// </summary>
        public const uint Scanner_DmFirstBase = 0x0F000000;
        /// <summary>
        /// 显存空间 PM数据  8M四块ram为32M
        /// </summary>
        public const uint Scanner_DmPMBase = 0x0E000000;
     
        /// <summary>
        /// 0x10000000 is also Scanner_MutiChipRamCBase, LSChipPMDataAddr and
        /// Scanner_LSExtendPmDataBase.
        /// </summary>
        public const uint Scanner_DmSecondBase = 0x10000000;
        
        /// <summary>
        /// 0x11000000 is shared with Scanner_NewOETableBase, and 0x13000000 with
        /// Scanner_LowGrayCodeTableBase.
        /// </summary>
        public const uint Scanner_DmThirdBase = 0x11000000;
        public const uint Scanner_DmWSPBase = 0x13000000;
        /// <summary>
        /// Same value as Scanner_OeTableBase (0x06000000).
        /// </summary>
        public const uint Scanner_OEBase = 0x06000000;

        #endregion

        #region LS系列
      
        /// <summary>
        /// LS系列 5958 PM数据相关空间
        /// </summary>
        public const uint LSChipPMDataAddr = 0x10000000;

        #endregion

        #region 5979扩展
        /// <summary>
        /// RAMA base plus 0x100; RAMF below is RAMA plus 0x300, and RamHAddr later falls between
        /// them at 0x0E000200.
        /// </summary>
        public const uint Scanner_MutiChipRamEBase = 0x0E000100;

        public const uint Scanner_MutiChipRamFBase = 0x0E000300;

        /// <summary>
        /// RAMD base (0x1A000000) plus 0x200.
        /// </summary>
        public const uint Scanner_MutiChipRamGBase = 0x1A000200;
        #endregion 
        /* ------------- 共享内存起始地址，以下寄存器是上层根据某些上层参数计算出来的--------------------*/
        #region 通用显存空间
        /// <summary>
        /// RAMA局部起始地址
        /// </summary>
        public const uint Scanner_MutiChipRamABase = 0x0E000000;

        /// <summary>
        /// RAMB局部起始地址
        /// </summary>
        public const uint Scanner_MutiChipRamBBase = 0x0F000000;

        /// <summary>
        /// RAMC局部起始地址
        /// </summary>
        public const uint Scanner_MutiChipRamCBase = 0x10000000;
        /// <summary>
        /// 解码数据是局部起始地址
        /// </summary>
        public const uint Scanner_MutiChipDecodeRamBase = 0x10000800;

        /// <summary>
        /// RAMD局部起始地址
        /// </summary>
        public const uint Scanner_MutiChipRamDBase = 0x1A000000;

        /// <summary>
        /// CBBRAM局部起始地址
        /// </summary>
        public const uint Scanner_MutiChipCbbRamBase = 0x37200000;


        #endregion

        #region 二代4886相关OE

        /// <summary>
        /// OE Table基地址
        /// </summary>
        public const uint Scanner_NewOETableBase = 0x11000000;

        #endregion


        #region 4906通用buffer
        /// <summary>
        /// 通用Buffer 起始地址
        /// </summary>
        public const uint Scanner_GeneralBufferBase = 0x12000000;

        #endregion

        #region 地址映射通用
        /// <summary>
        /// 4096行列转换地址
        /// </summary>
        public const uint Scanner_LowGrayCodeTableBase = 0x13000000;
        #endregion

        /// <summary>
        /// 单元板横竖屏方式
        /// </summary>
        public const uint Scanner_MappingFrontBase = 0x19000000;


        #region IR地址映射关系复用

        /// <summary>
        /// IR 单芯片多通道去除掉的通道在RAM中映射起始地址
        /// </summary>
        public const uint Scanner_RemoveChipChannelBase = 0x26000000;

        /// <summary>
        /// 箱体物理组往上层的映射关系
        /// </summary>
        public const uint Scanner_IrCabinetDataGroupOutputBase = 0x28000000;

        #endregion
      
        #endregion

        #region     芯片相关信息

        #region CMD 映射空间 
        /// <summary>
        /// 驱动IC关断设定
        /// </summary>
        public static uint KillModeAddr = Scanner_parameterBase + 0x100;
        /// <summary>
        /// Each Occupancy field gives the length of the block starting at the address declared just
        /// above it; 1 means a single entry.
        /// </summary>
        public static int KillModeOccupancy = 1;
        /// <summary>
        /// 自检模式设定
        /// </summary>
        public static uint SelfTestModeAddr = Scanner_parameterBase + 0x101;
        public static int SelfTestModeOccupancy = 1;
        /// <summary>
        /// 锁定模式设定
        /// </summary>
        public static uint LockModeAddr = Scanner_parameterBase + 0x102;
        public static int LockModeOccupancy = 1;
        /// <summary>
        /// SCAN CBB MODE
        /// </summary>
        public static readonly uint ScanCbbModeAddr = Scanner_MutiChipCbbRamBase + 0x1280;
        /// <summary>
        /// 半频模式设定 
        /// </summary>
        public static uint HalfFreqSetModeAddr = Scanner_parameterBase + 0x106;
        public static int HalfFreqSetModeOccupancy = 1;
        /// <summary>
        /// 物理总组数
        /// </summary>
        public static uint PhysicalTotalDataGroupNumAddr = Scanner_parameterBase + 0x1B;
        public static int PhysicalTotalDataGroupNumOccupancy = 1;
        /// <summary>
        /// 模组运行格式相关信息
        /// </summary>
        public static uint ModuleRunLineTableAddr = Scanner_moduleAlignmentTableBase;
        /// <summary>
        /// 1664 entries from 0x03000000, the start of the module alignment table space.
        /// </summary>
        public static int ModuleRunLineTableOccupancy = 1664;
        /// <summary>
        /// 校验模组是否有固化过数据或是大屏是否通过上层下发
        /// </summary>
        public static uint CheckModuleFlashResultAddr = Scanner_moduleAlignmentTableBase + 0x3000;  //0x3000为IRPara_和Para_数据放下后的buffer
        public static int CheckModuleFlashResultOccupancy = 15; //为信息必须要给大于9的数据
        /// <summary>
        /// 模组主板FLASH固化的信息
        /// </summary>
        public static uint LightPlankFlashTopologyAddr = Scanner_moduleAlignmentTableBase + 0x2000;
        /// <summary>
        /// Starts at table base + 0x2000. If occupancy counts address steps, 4096 (0x1000) ends
        /// exactly where CheckModuleFlashResultAddr begins at +0x3000.
        /// </summary>
        public static int LightPlankFlashTopologyOccupancy = 4096;
        /// <summary>
        /// Maps to 0x26000000 with a maximum length of 256; the length field carries a Max prefix,
        /// unlike its neighbours.
        /// </summary>
        public static uint Module_RemoveChipChannelAddr = Scanner_RemoveChipChannelBase;
        public static int MaxRemoveChipChannelOccupancy = 256;
        /// <summary>
        /// 第四代板的flash固化信息
        /// </summary>
        public static readonly uint NoSmartModuleLightPlankFlashTopologyAddr = Scanner_moduleAlignmentTableBase + 0x5000;
        /// <summary>
        /// An auto-property rather than a field, initialized to 2048 and settable at run time. Its
        /// address is table base + 0x5000.
        /// </summary>
        public static int NoSmartModuleLightPlankFlashTopologyOccupancy { get; set; }
    = 2048;

        /// <summary>
        /// 0x1C000000 + 256 gives 0x1C000100, just past the first 256 units of the group-swap
        /// space.
        /// </summary>
        public static readonly uint Module_ScanSequenceInfoAddr = Scanner_GropSwapBase + 256;
        /// <summary>
        /// Auto-property with a default of 128, settable like the one above.
        /// </summary>
        public static int Module_ScanSequenceInfoOccupancy { get; set; }
    = 128;
        /// <summary>
        /// 主板SPI速度调节到扫描板使用
        /// </summary>
        public static uint ScannerSpiSpeedAdjustAddr = Scanner_parameterBase + 0x176;
        public static int ScannerSpiSpeedAdjustOccupancy = 1;
        /// <summary>
        /// 灰阶系数启用
        /// </summary>
        public static uint GrayCoefficientENAddr = Scanner_parameterBase + 0x0172;
        /// <summary>
        /// 0x02000172 in the parameter space.
        /// </summary>
        public static int GrayCoefficientENAddrOccupancy = 1;
        /// <summary>
        /// 5657 端 22bit使能
        /// </summary>
        public static uint Scanner22bitEnableAddr = Scanner_cmdBase + 0xA7;
        /// <summary>
        /// In the command space rather than the parameter space: 0x01000000 + 0xA7 = 0x010000A7.
        /// </summary>
        public static int Scanner22bitEnableAddrOccupancy = 1;
        /// <summary>
        /// 22bit 闪烁参数优化
        /// </summary>
        public static uint ScannerxbitTwinkleOptiAddr = Scanner_parameterBase + 0x01D8;
        /// <summary>
        /// 0x020001D9, directly after the twinkle-optimization address at 0x020001D8.
        /// </summary>
        public static uint ScannerxbitOptiAddr = Scanner_parameterBase + 0x01D9;
        /// <summary>
        /// 色度校正矩阵
        /// </summary>
        public static uint ColorAdjustMatrixAndEnableAddr = Scanner_parameterBase + 0x0130;
        /// <summary>
        /// The matrix block and the enable share 0x02000130. Reading with occupancy 10 covers the
        /// matrix, while the enable field below reads only the first entry of the same block.
        /// </summary>
        public static int ColorAdjustMatrixAndEnableOccupancy = 10;
        public static uint ColorAdjustEnableAddr = Scanner_parameterBase + 0x0130;
        public static int ColorAdjustEnableOccupancy = 1;
        /// <summary>
        /// 单芯片反扫箱体适配桢格式
        /// </summary>
        public static uint ScannerIrCanbinetCfgAddr = Scanner_IrCanbinetCfgBase;
        /// <summary>
        /// 4096 entries from 0x03004000.
        /// </summary>
        public static int ScannerIrCanbinetCfgOccupancy = 4096;
        /// <summary>
        /// 10.7以后版本 扫描板运行表空间
        /// </summary>
        public static uint GenLinearScanBoardRunLineTableAddr = Scanner_cmdBase + 0x13;
        /// <summary>
        /// 0x01000013, directly after RecaculateParameterAddr at 0x01000012.
        /// </summary>
        public static int GenLinearScanBoardRunLineTableOccupancy = 1;
        /// <summary>
        /// 针对TM1823特殊设置的灰阶存储地址
        /// </summary>
        public static uint ScannerDoubleLockAddr = Scanner_parameterBase + 0x016B;
        /// <summary>
        /// 0x0200016B, directly after DelayTimeAddr at 0x0200016A.
        /// </summary>
        public static int DoubleLockPointOccupancy = 1;
        #endregion
        #region CORRECTION 映射空间
        /// <summary>
        /// Gamma 矫正映射空间
        /// </summary>
        public static uint LowGrayCodeTableAddr = Scanner_LowGrayCodeTableBase + 0 * 512;
        /// <summary>
        /// The 0 * 512 term leaves the address at 0x13000000 and keeps the index-times-512 pattern
        /// used by the gamma tables. The table is 1024 long.
        /// </summary>
        public static int LowGrayCodeTableOccupancy = 1024;
        /// <summary>
        /// Gamma tables sit at base + index * 512: red 0x05000000, green 0x05000200, blue
        /// 0x05000400. Index 3 (0x05000600) is not assigned.
        /// </summary>
        public static uint RedGammaTableAddr = Scanner_GammaTableBase + 0 * 512;
        public static int RedGammaTableOccupancy = 512;
        public static uint GreenGammaTableAddr = Scanner_GammaTableBase + 1 * 512;
        public static int GreenGammaTableOccupancy = 512;
        public static uint BlueGammaTableAddr = Scanner_GammaTableBase + 2 * 512;
        public static int BlueGammaTableOccupancy = 512;
        /// <summary>
        /// Extended tables use indices 4 to 6: red 0x05000800, green 0x05000A00, blue 0x05000C00.
        /// With 512 each, the blocks tile without overlap.
        /// </summary>
        public static uint ExtendRedGammaTableAddr = Scanner_GammaTableBase + 4 * 512;
        public static int ExtendRedGammaTableOccupancy = 512;
        public static uint ExtendGreenGammaTableAddr = Scanner_GammaTableBase + 5 * 512;
        public static int ExtendGreenGammaTableOccupancy = 512;
        public static uint ExtendBlueGammaTableAddr = Scanner_GammaTableBase + 6 * 512;
        public static int ExtendBlueGammaTableOccupancy = 512;
        /// <summary>
        /// R Gamma空间  22bit 亮度及色度校正映射空间
        /// </summary>
        public static uint RedGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 0 * 512;    // 用于高颗粒度灰阶校正数据偶数区
        /// <summary>
        /// Same index layout as the standard gamma tables but based at 0x2A000000: green
        /// 0x2A000200, blue 0x2A000400. The extended set starts at 0x2A000800. No occupancy is
        /// declared for these.
        /// </summary>
        public static uint GreenGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 1 * 512;    //用于高颗粒度灰阶校正数据偶数区
        public static uint BlueGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 2 * 512;    // 用于高颗粒度灰阶校正数据偶数区
        public static uint ExtendRedGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 4 * 512;  // 用于高颗粒度灰阶校正数据奇数区
        public static uint ExtendGreenGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 5 * 512;   // 用于高颗粒度灰阶校正数据奇数区
        public static uint ExtendBlueGammaTableAddr_22bit = Scanner_22BitGammaTableBase + 6 * 512;   // 用于高颗粒度灰阶校正数据奇数区

        /// <summary>
        /// OE 矫正映射空间
        /// </summary>
        public static uint OETableAddr = Scanner_OeTableBase + 0 * 512;    //低灰返修OE空间，Oe低位为显示时长
        /// <summary>
        /// Low OE table at 0x06000000, high table at 0x06000200. SoftWareSpaceAddr also resolves to
        /// 0x06000200.
        /// </summary>
        public static int OETableOccupancy = 512;
        public static uint OEHighTableAddr = Scanner_OeTableBase + 1 * 512;    //低灰返修OE空间，Oe高位为单OE次数
        public static int OEHighTableOccupancy = 512;
        /// <summary>
        /// Large-screen OE tables are 1024 long, so the high table is placed at index 2 * 512 =
        /// 1024 (0x11000400), right after the low table ends.
        /// </summary>
        public static uint NewOETableAddr = Scanner_NewOETableBase + 0 * 512;    //大屏OE   OE data
        public static int NewOETableOccupancy = 1024;
        public static uint NewOEHighTableAddr = Scanner_NewOETableBase + 2 * 512;    //大屏OE    OE high data
        public static int NewOEHighTableOccupancy = 1024;
        /// <summary>
        /// 扫描板格式地址
        /// </summary>
        public static uint ScanBoardRunLineTableAddr = Scanner_scannerAlignmentTableBase;
        /// <summary>
        /// 128 * 16 = 2048 entries. The new variant below has the same length at 0x1D000000.
        /// </summary>
        public static int ScanBoardRunLineTableOccupancy = 128 * 16;
        public static uint ScanBoardRunLineTableAddrNew = Scanner_scannerAlignmentTableNewBase;
        public static int ScanBoardRunLineTableOccupancyNew = 128 * 16;
        /// <summary>
        /// 4886相关显存分配空间
        /// </summary>
        public static uint Scanner_MutiChipRamAAddr = Scanner_MutiChipRamABase;
        /// <summary>
        /// The four RAM blocks A to D each get 1024, starting at 0x0E000000, 0x0F000000, 0x10000000
        /// and 0x1A000000.
        /// </summary>
        public static int Scanner_MutiChipRamAOccupancy = 1024;

        public static uint Scanner_MutiChipRamBAddr = Scanner_MutiChipRamBBase;
        public static int Scanner_MutiChipRamBOccupancy = 1024;

        public static uint Scanner_MutiChipRamCAddr = Scanner_MutiChipRamCBase;
        public static int Scanner_MutiChipRamCOccupancy = 1024;

        /// <summary>
        /// 0x10000800 is RAMC base + 0x800. No occupancy is declared.
        /// </summary>
        public static uint Scanner_MutiChipDecodeRamAddr = Scanner_MutiChipDecodeRamBase;

        public static uint Scanner_MutiChipRamDAddr = Scanner_MutiChipRamDBase;
        public static int Scanner_MutiChipRamDOccupancy = 1024;

        /// <summary>
        /// 0x37200000. ScanCbbModeAddr lies inside this space at +0x1280, which is 0x37201280.
        /// </summary>
        public static uint Scanner_MutiChipcBBRamAddr = Scanner_MutiChipCbbRamBase;

        /// <summary>
        /// IR  筛选出来的物理组组数据空间
        /// </summary>
        public static uint IrRegular_RealPhysicalGroupsAddr = Scanner_RealPhysicalGroupBase + 0;
        /// <summary>
        /// 0x020001D6 in the parameter space.
        /// </summary>
        public static uint RealPhysicalGroupNumAddr = Scanner_parameterBase + 0x1D6;
        public static int RealPhysicalGroupNumOccupancy = 1;
        /// <summary>
        /// 同一个组中 箱体输出数据偏移值
        /// </summary>
        public static uint IrRegular_DataGroupOutputInfoAddr = Scanner_IrCabinetDataGroupOutputBase + 0 * 128;
        /// <summary>
        /// 上层下发分区点
        /// </summary>
        public static uint StartAutoLinearTableAddr = Scanner_parameterBase + 0x18E;
        /// <summary>
        /// 0x0200018E.
        /// </summary>
        public static int StartAutoLinearTableOccupancy = 1;
        /// <summary>
        /// 变行分区点-起始地址
        /// </summary>
        public static uint RowChangePointAddr = Scanner_parameterBase + 0x2C;
        /// <summary>
        /// Occupancy 2 covers two consecutive entries, 0x0200002C and 0x0200002D.
        /// </summary>
        public static int RowChangePointOccupancy = 2;
        /// <summary>
        /// 采集降频范围
        /// </summary>
        public static uint ScaleInfoAddr = Scanner_parameterBase + 0x009A;
        /// <summary>
        /// 0x0200009A.
        /// </summary>
        public static int ScaleInfoOccupancy = 1;
        /// <summary>
        /// 5693行列转换空间
        /// </summary>
        public static uint ScaleScanboard = Scanner_V21;
        /// <summary>
        /// 0x1B000000. Config2055RegisterAddr, the Set2055 addresses and the 2200 read/write
        /// addresses are all derived from this field, and they capture its value when the type
        /// initializes.
        /// </summary>
        public static uint Register5359Addres = Scanner_2055RegAddr;
        /// <summary>
        /// 智能设置模式
        /// </summary>
        public static uint SmartSetModeAddr = Scanner_parameterBase + 0x104;
        /// <summary>
        /// 0x02000104, between LockModeAddr (0x102) and HalfFreqSetModeAddr (0x106).
        /// </summary>
        public static int SmartSetModeOccupancy = 1;
        /// <summary>
        /// 一代扫描板刷新率支持
        /// </summary>
        public static uint AutoRefreshRateAddr = Scanner_moduleAlignmentTableBase + 0x0800;
        /// <summary>
        /// 组交换
        /// </summary>
        public static uint MonitorGroupSwapInfoAndEnAddr = Scanner_moduleAlignmentTableBase + 0x0780;
        /// <summary>
        /// 箱体映射表起始地址
        /// </summary>
        public static uint CabinetAddr = Scanner_ModuleInfoSpace;
        /// <summary>
        /// 16 entries at the start of the module info space, 0x16000000.
        /// </summary>
        public static int CabinetOccupancy = 16;
        /// <summary>
        /// 箱体映射表
        /// </summary>
        public static uint FlashCabinetAddr = Scanner_cmdBase + 0x9D;
        /// <summary>
        /// 0x0100009D, directly before ErrorPoint16259Addr at 0x0100009E.
        /// </summary>
        public static int FlashCabinetOccupancy = 1;
        #endregion
        #region 配置寄存器 03000020 5958
        /// <summary>
        /// CFG0
        /// </summary>
        public static uint RecaculateParameterAddr = Scanner_cmdBase + 0x12;
        /// <summary>
        /// 0x01000012 in the command space.
        /// </summary>
        public static int RecaculateParameterOccupancy = 1;
        /// <summary>
        /// CFG3
        /// </summary>
        public static uint FirstGroupRegistorGainAddr = Scanner_parameterBase + 0x8D;
        /// <summary>
        /// Eight entries from 0x0200008D. The RGB occupancy below reads only the first six of them.
        /// </summary>
        public static int FirstGroupRegistorGainOccupancy = 8;
        public static int FirstGroupRegistorRGBGainOccupancy = 6;// 特征倍乘
        /// <summary>
        /// CFG6
        /// </summary>
        public static uint SecondGroupRegistorGainAddr = Scanner_parameterBase + 0xEA;
        /// <summary>
        /// Eight entries from 0x020000EA, again with a six-entry RGB subset.
        /// </summary>
        public static int SecondGroupRegistorGainOccupancy = 8;
        public static int SecondGroupRegistorRGBGainOccupancy = 6;// 5253特征倍乘
        /// <summary>
        /// CFG 32
        /// </summary>
        public static uint ThirdGroupRegistorGainAddr = Scanner_parameterBase + 0x71;
        /// <summary>
        /// 0x02000071, the same address as Config3RegisterWriteAddr.
        /// </summary>
        public static int ThirdGroupRegistorGainOccupancy = 8;
        /// <summary>
        /// CFG 114
        /// </summary>
        public static uint FourthGroupRegistorGainAddr = Scanner_parameterBase + 0xF5;
        /// <summary>
        /// 0x020000F5, the same address as ConfigSpecialRegisterAddr.
        /// </summary>
        public static int FourthGroupRegistorGainOccupancy = 6;
        /// <summary>
        /// CFG 255
        /// </summary>
        public static uint FifthGroupRegistorGainAddr = Scanner_parameterBase + 0x152;
        /// <summary>
        /// Groups five to seven start at 0x02000152, 0x02000158 and 0x0200015E. Each step of 6
        /// matches the occupancy of 6, so the three blocks are contiguous. ConfigRegisterWriteAddr4
        /// to 6 repeat these three addresses.
        /// </summary>
        public static int FifthGroupRegistorGainOccupancy = 6;
        /// <summary>
        /// CFG 260
        /// </summary>
        public static uint SixthGroupRegistorGainAddr = Scanner_parameterBase + 0x158;
        public static int SixthGroupRegistorGainOccupancy = 6;
        /// <summary>
        /// CFG 265
        /// </summary>
        public static uint SeventhGroupRegistorGainAddr = Scanner_parameterBase + 0x15E;
        public static int SeventhGroupRegistorGainOccupancy = 6;
        #endregion
        #region XGR 配置空间
        /// <summary>
        /// PM区空间起始地址
        /// </summary>
        public static uint Scanner_DmFirstAddr = Scanner_DmFirstBase;
        /// <summary>
        /// 2 * 1024 = 2048.
        /// </summary>
        public static int Scanner_DmFirstOccupancy = 2 * 1024; //DmFirst总共只能通知2K的数据

        /// <summary>
        /// 0x0E000000, the same address as RAMA.
        /// </summary>
        public static uint Scanner_DmPMAAddr = Scanner_DmPMBase;
        /// <summary>
        /// 占据4K有限存储deviceID、原始数据、processID
        /// </summary>
        public static int Scanner_DmPMOccupancy = 2 * 1024 * 2; // 2行的数据

        public static uint Scanner_DmSecondAddr = Scanner_DmSecondBase;
        /// <summary>
        /// 2 * 1024 * 2 = 4096, the same size as the PM block.
        /// </summary>
        public static int Scanner_DmSecondOccupancy = 2 * 1024 * 2;// 2行的数据

        public static uint Scanner_DmThirdAAddr = Scanner_DmThirdBase;
        /// <summary>
        /// 2048, half the size of the second DM block.
        /// </summary>
        public static int Scanner_DmThirdOccupancy = 2 * 1024;// 1行的数据

        /// <summary>
        /// 0x13000000. Its occupancy of 1280 is twice the 640 in its own comment.
        /// </summary>
        public static uint Scanner_DmWSPAAddr = Scanner_DmWSPBase;
        /// <summary>
        /// 每次可以通知640字节的数据
        /// </summary>
        public static int Scanner_DmWSPOccupancy = 1280;
        /// <summary>
        /// OE数据空间起始地址
        /// </summary>
        public static uint Scanner_OEAAddr = Scanner_OEBase;
        /// <summary>
        /// 回读OE空间  512 无冗余等 FPGA逻辑地址 5958、5959扫描板
        /// </summary>
        public static int Scanner_OEOccupancy = 512;
        /// <summary>
        /// LS系列 PM数据占用
        /// </summary>
        public static int LSChipPMDataOccupancy = 0x2000 / 2;


        /// <summary>
        /// 在时间要注意 消隐时间调节用于补偿用温度
        /// </summary>
        public static uint DelayTimeAddr = Scanner_parameterBase + 0x016A;
        /// <summary>
        /// 0x0200016A.
        /// </summary>
        public static int DelayTimeOccupancy = 1;
        #endregion
        #region 消隐优化
        /// <summary>
        /// 2038S级别空间
        /// </summary>
        public static uint Scanner_2038SBlankOptimizationLevelAddr1 = Scanner_MutiChipRamABase + 28;
        /// <summary>
        /// Readonly, unlike the shared occupancy field at the end of this region, which holds the
        /// same value 1.
        /// </summary>
        public static readonly int Scanner_2038SBlankOptimizationLevelOccupancy = 1;


        /// <summary>
        /// Level addresses are RAM offsets. For 2038S, addr1 is RAMA + 28 (0x0E00001C) and addr2 is
        /// RAMB + 44 (0x0F00002C).
        /// </summary>
        public static uint Scanner_2038SBlankOptimizationLevelAddr2 = Scanner_MutiChipRamBBase + 44;
        /// <summary>
        /// 9868自己4886优化模式和红外识别
        /// </summary>
        public static uint Scanner_9868ABlankOptimizationLevelAddr1 = Scanner_MutiChipRamABase + 20;
        /// <summary>
        /// For 9868A, addr1 is RAMA + 20 (0x0E000014) and addr2 is RAMB + 36 (0x0F000024).
        /// </summary>
        public static uint Scanner_9868ABlankOptimizationLevelAddr2 = Scanner_MutiChipRamBBase + 36;

        /// <summary>
        /// 2038S-P 级别空间
        /// </summary>
        public static uint Scanner_2038SPhotoBlankOptimizationLevelAddr1 = Scanner_MutiChipRamABase + 28;
        /// <summary>
        /// Reuses the 2038S addr1 (RAMA + 28) and moves addr2 to RAMB + 52 (0x0F000034).
        /// </summary>
        public static uint Scanner_2038SPhotoBlankOptimizationLevelAddr2 = Scanner_MutiChipRamBBase + 52;

        /// <summary>
        /// 9868A-P 级别空间
        /// </summary>
        public static uint Scanner_9868APhotoBlankOptimizationLevelAddr1 = Scanner_MutiChipRamABase + 20;
        /// <summary>
        /// RAMB + 44 equals the 2038S addr2, so these two names share 0x0F00002C.
        /// </summary>
        public static uint Scanner_9868APhotoBlankOptimizationLevelAddr2 = Scanner_MutiChipRamBBase + 44;
        /// <summary>
        /// One occupancy of 1 covers all the blank-optimization level addresses above.
        /// </summary>
        public static int Scanner_BlankOptimizationLevelOccupancy = 1;
        #endregion

        /// <summary>
        /// 5253补偿开关所在映射地址
        /// </summary>
        public static uint LowAshCompensationOne5253Addr = Scanner_parameterBase + 0x0064;
        /// <summary>
        /// 0x02000064.
        /// </summary>
        public static int LowAshCompensationOne5253Occupancy = 1;
        /// <summary>
        /// 配置2055 数据传输到扫描板上进行设置  5657 方案
        /// </summary>
        public static uint Config2055RegisterAddr = Register5359Addres;
        /// <summary>
        /// 引入三代通讯传输方式进行所以5359寄存器数据的传输
        /// </summary>
        public static int Config2055RegisterOccupancy =  47 * 8;

        /// <summary>
        /// 47 entries of 8 each give Config2055RegisterOccupancy, 47 * 8 = 376.
        /// </summary>
        public static int Config2055UnitRegisterOccupancy = 8;

        public static int Config2055RegisterLengthOccupancy = 47;
        /// <summary>
        /// 传输的数据方式存储
        /// </summary>
        public static uint Set2055GainAddr = Register5359Addres + 28 * 8;
        /// <summary>
        /// Entries are 8 wide, so entry 28 sits at 0x1B000000 + 224 = 0x1B0000E0.
        /// </summary>
        public static int Set2055GainOccupancy = 8;
        /// <summary>
        /// 校验数据方式存储
        /// </summary>
        public static uint Set2055EnergyModeAddr = Register5359Addres + 19 * 8;
        /// <summary>
        /// Entry 19: 19 * 8 = 152 = 0x98, giving 0x1B000098.
        /// </summary>
        public static int Set2055EnergyModeOccupancy = 8;
        /// <summary>
        /// 使能去除坏点
        /// </summary>
        public static uint Set2055EnableToRemoveBadPointsAddr = Register5359Addres + 22 * 8;
        /// <summary>
        /// Entry 22: 22 * 8 = 176 = 0xB0, giving 0x1B0000B0.
        /// </summary>
        public static int Set2055EnableToRemoveBadPointsOccupancy = 8;

        /// <summary>
        /// MBI5252 Reset Manually
        /// </summary>
        public static uint MBI5252SetManualResetAddr = Scanner_cmdBase + 0x0090;
        /// <summary>
        ///  MBI5252 Setting Auto Reset
        /// </summary>
        public static uint MBI5252SetAutoResetAddr = Scanner_parameterBase + 0x01A6;
        /// <summary>
        ///  MBI5252 Setting Auto Reset Time
        /// </summary>
        public static uint MBI5252SetAutoResetTimeAddr = Scanner_parameterBase + 0x01A6;
        /// <summary>
        /// Auto reset and auto reset time share 0x020001A6. An occupancy of 3 reads three entries
        /// from that shared start.
        /// </summary>
        public static int MBI5252SetAutoResetTimeOccupancy = 3;
        /// <summary>
        /// 写AS5254C的配置信息
        /// </summary>
        public static uint WriteConfigRegisterAddrFor2200 = Register5359Addres;// CFG 0
        /// <summary>
        /// 65 * 2 = 130 entries from 0x1B000000, the same base as the 2055 register fields.
        /// </summary>
        public static int WriteConfigRegisterOccupancyFor2200 = 65 * 2;

        /// <summary>
        /// (16 + 1) * 2 = 34 = 0x22, giving 0x1B000022. With 31 * 2 = 62 entries, the read window
        /// ends at 0x1B000060, inside the 130-entry write window.
        /// </summary>
        public static uint ReadConfigRegisterAddrFor2200 = Register5359Addres + (16 + 1) * 2;
        public static int ReadConfigRegisterOccupancyFor2200 = 31 * 2;
        /// <summary>
        /// 写配置信息
        /// </summary>
        public static uint WriteConfigRegisterAddr = Scanner_cmdBase + 0x0019;//cfg0
        /// <summary>
        /// Eleven entries from 0x01000019, which covers 0x19 to 0x23.
        /// </summary>
        public static int WriteConfigRegisterOccupancy = (10 + 1);
        /// <summary>
        /// 读配置信息
        /// </summary>
        public static uint ConfigRegisterWriteType2Addr = Scanner_cmdBase + 0x004D;//cfg50
        /// <summary>
        /// Seventeen entries from 0x0100004D end at 0x0100005D. The next block starts right after
        /// at 0x0100005E.
        /// </summary>
        public static int ConfigRegisterWriteType2Occupancy = (16 + 1);

        public static uint ConfigRegisterWrite3Addr = Scanner_cmdBase + 0x005E;// cfg80
        /// <summary>
        /// Eleven entries, 0x0100005E to 0x01000068.
        /// </summary>
        public static int ConfigRegisterWrite3Occupancy = (10 + 1);

        public static uint Config3RegisterWriteAddr = Scanner_parameterBase + 0x0071;// cfg32
        /// <summary>
        /// Same address and length as ThirdGroupRegistorGainAddr and its occupancy.
        /// </summary>
        public static int Config3RegisterOccupancy = 8;

        public static uint ConfigRegisterWriteAddr4 = Scanner_parameterBase + 0x0152;

        public static uint ConfigRegisterWriteAddr5 = Scanner_parameterBase + 0x0158;
        public static uint ConfigRegisterWriteAddr6 = Scanner_parameterBase + 0x015E;

        /// <summary>
        /// Read and write use the same address, 0x02000165 here and 0x02000166 for line feed below.
        /// </summary>
        public static uint ReadRT5958TinyAfterglowAddr = Scanner_parameterBase + 0x0165;
        public static uint WriteRT5958TinyAfterglowAddr = Scanner_parameterBase + 0x0165;

        public static uint ReadRT5958TinyLineFeedAddr = Scanner_parameterBase + 0x0166;
        public static uint WriteRT5958TinyLineFeedAddr = Scanner_parameterBase + 0x0166;

        /// <summary>
        /// 0x0200019C.
        /// </summary>
        public static uint Scanner18BitEnableAddr = Scanner_parameterBase + 0x19C;
        public static int Scanner18BitEnableOccupancy = 1;

        /// <summary>
        /// 0x0200016F, with no occupancy of its own name. The occupancy below is spelled
        /// differently from the address field.
        /// </summary>
        public static uint ScannderDirectModeEnableAddr = Scanner_parameterBase + 0x016F;
        public static int ScannerDirectModeEnableOccupancy = 1;

        /// <summary>
        /// 1、强制变亮设置增强模式
        /// </summary>
        public static uint EnhancedMode2053Addr = Scanner_parameterBase + 0x005F;

        /// <summary>
        /// Readonly, and the same address (0x0200005F) as EnhancedMode2053Addr, which can be
        /// reassigned.
        /// </summary>
        public  static  readonly  uint EnhancedMode2159Addr = Scanner_parameterBase + 0x005F;
        /// <summary>
        /// 补偿空间
        /// </summary>
        public static uint EnSwipErrorPointAddr = Scanner_parameterBase + 0x00FC;
       
        // 配置2159
        public static uint ConfigSpecialRegisterAddr = Scanner_parameterBase + 0x00F5;

        /// <summary>
        /// 0x0100009E in the command space.
        /// </summary>
        public static uint ErrorPoint16259Addr = Scanner_cmdBase + 0x9E;

        #endregion
        /// <summary>
        /// 映射  扫描板能力映射表
        /// </summary>
        public static readonly uint ScannerCapabilityParamAddr = Scanner_parameterBase;
        /// <summary>
        /// Covers 512 entries from 0x02000000. That range spans the parameter-base offsets used
        /// above up to 0x1D9, but not 0x49E or 0x55E.
        /// </summary>
        public static readonly int ScannerCapabilityParamOccupancy = 512;
        /// <summary>
        /// 软件版本空间
        /// </summary>
        public static readonly uint SoftWareSpaceAddr = Scanner_OeTableBase + 512;
        /// <summary>
        /// 0x06000200, the same address as OEHighTableAddr.
        /// </summary>
        public static readonly int SoftWareSpaceOccupancy = 512;
        /// <summary>
        /// 色度校正矩阵
        /// </summary>
        public static readonly uint ColorAdjustDataAddr = Scanner_GeneralBufferBase;
        /// <summary>
        /// 256 entries at the general buffer base, 0x12000000.
        /// </summary>
        public static readonly int ColorAdjustDataOccupancy = 256;
        /// <summary>
        /// 回读灰阶系数存储空间
        /// </summary>
        public static readonly uint RGrayScaleCoefAddr = Scanner_GrayScaleRedBase;
        /// <summary>
        /// Each color gets 2048 entries at the start of its own space, 0x21000000, 0x22000000 and
        /// 0x23000000.
        /// </summary>
        public static readonly int RGrayScaleCoefOccupancy = 2048;
        public static readonly uint GGrayScaleCoefAddr = Scanner_GrayScaleGreenBase;
        public static readonly int GGrayScaleCoefOccupancy = 2048;
        public static readonly uint BGrayScaleCoefAddr = Scanner_GrayScaleBlueBase;
        public static readonly int BGrayScaleCoefOccupancy = 2048;
        /// <summary>
        /// 扩展颜色偏位
        /// </summary>
        public static readonly uint RGrayScaleCoefExtendAddr = Scanner_GrayScaleRedBase + 2048;
        /// <summary>
        /// The extensions start at each color base + 2048, right after the 2048-entry block, and
        /// are 512 long.
        /// </summary>
        public static readonly uint GGrayScaleCoefExtendAddr = Scanner_GrayScaleGreenBase + 2048;
        public static readonly uint BGrayScaleCoefExtendAddr = Scanner_GrayScaleBlueBase + 2048;
        public static readonly int GrayScaleCoefOccupancyExtendLen = 512;
        /// <summary>
        /// 自动频率表
        /// </summary>
        public static readonly uint NewAutoFrequencyAddr = Scanner_NewAutoFrequencyBase;
        /// <summary>
        /// 0x37403100, inside the auto-frequency region.
        /// </summary>
        public static readonly uint NewAutoFrequencyExtendGrayAddr = Scanner_NewAutoFrequencyGrayExtendBase;
        /// <summary>
        /// 自动频率MG20系数下发址址
        /// </summary>
        public static readonly uint AutoFrequencyMG20CoefExtendAddr = Scanner_FrequencyMG20CoefExtendAddr;
        /// <summary>
        /// 512 * 1200 = 614400 entries from 0x37100000.
        /// </summary>
        public static readonly int AutoFrequencyMG20CoefExtendOccupany = 512 * 1200;


        /// <summary>
        /// 亮度补偿
        /// </summary>
        public static readonly uint PeakCaliGammaAddr = Scanner_parameterBase + 0x055E;
        /// <summary>
        /// Two entries from 0x0200055E.
        /// </summary>
        public static readonly int PeakCaliGammaOccupy = 2;
        /// <summary>
        /// 初版温度唤醒空间 不再使用
        /// </summary>
        public static readonly uint TemperatureCalibrationInfoNewAddr = 0x45000200;
        /// <summary>
        /// 20 * 4 = 80 entries at 0x45000200, inside the 512-entry RAM block that starts at
        /// 0x45000000.
        /// </summary>
        public static readonly int TemperatureCalibrationInfoNewOccupancy = 20 * 4;
        public static readonly uint TemperatureCalibrationInfoNewRamAddr = 0x45000000;
        public static readonly int TemperatureCalibrationInfoNewRamOccupancy = 512;

        /// <summary>
        /// 温度唤醒系数空间起始地址
        /// </summary>
        public static readonly uint TemptureCorrectCoefAddr = Scanner_TemptureCorrectCoef;
        /// <summary>
        /// 1024 * 64 = 65536 entries from 0x2C000000.
        /// </summary>
        public static readonly int TemptureCorrectCoefOccupancy = 1024 * 64;

        /// <summary>
        /// 映射 扫描板信息
        /// </summary>
        public static readonly uint ScannerInfoAddr = Scanner_commInfoBase;
        /// <summary>
        /// The first 16 entries of the information space at address 0.
        /// </summary>
        public static readonly int ScannerInfoOccupancy = 16;

        /// <summary>
        /// 0x0200049E.
        /// </summary>
        public static readonly uint LowGrayCorrectEnAddr = Scanner_parameterBase + 0x49E;
        public static readonly int LowGrayCorrectEnOccupancy = 1;
        #region 二代共用PM空间
        /// <summary>
        ///   RAME
        /// </summary>
        public static readonly uint Scanner_MutiChipRamEAddr = Scanner_MutiChipRamEBase;

        /// <summary>
        ///   RAMF
        /// </summary>
        public static readonly uint Scanner_MutiChipRamFAddr = Scanner_MutiChipRamFBase;

        /// <summary>
        /// RAMG is 0x1A000200.
        /// </summary>
        public static readonly uint Scanner_MutiChipRamGAddr = Scanner_MutiChipRamGBase;

        /// <summary>
        /// RAME base + 0x100 gives 0x0E000200, between RAME (0x0E000100) and RAMF (0x0E000300).
        /// </summary>
        public static readonly uint Scanner_MutiChipRamHAddr = Scanner_MutiChipRamEBase + 0x100;
        #endregion
        #region  驱动芯片参数-- 波形表 需要保证 Pwm是分组的
        /// <summary>
        /// PWM LUT 起始地址
        /// </summary>
        public static readonly uint PWMLUTAddr = Scanner_LUTBase;
        /// <summary>
        /// 256 entries at 0x34000000.
        /// </summary>
        public static readonly int PWMLUTOccupancy = 256;
        public static readonly uint OddPWMLUTAddr = Scanner_LUT1Base;
        /// <summary>
        /// The odd table uses Scanner_LUT1Base (0x35000000) with 1024 * 6 = 6144 entries.
        /// </summary>
        public static readonly int OddPWMLUTOccupancy = 1024 * 6;
        public static readonly uint EvenPWMLUTAddr = Scanner_LUT2Base;
        /// <summary>
        /// The even table uses Scanner_LUT2Base (0x36000000) with 512 * 15 = 7680 entries.
        /// </summary>
        public static readonly int EvenPWMLUTOccupancy = 512 * 15;
        /// <summary>
        /// PAM LUT 起始地址
        /// </summary>
        public static readonly uint PAMLUT_RAddr = 0x38003000;// PAM 表
        /// <summary>
        /// The PAM tables step by 1024 from 0x38003000.
        /// </summary>
        public static readonly int PAMLUT_ROccupancy = 256;

        /// <summary>
        /// R + 1024 gives 0x38003400.
        /// </summary>
        public static readonly uint PAMLUT_GAddr = PAMLUT_RAddr + 1024;// PAM 表
        public static readonly int PAMLUT_GOccupancy = 256;

        /// <summary>
        /// R + 2048 gives 0x38003800.
        /// </summary>
        public static readonly uint PAMLUT_BAddr = PAMLUT_RAddr + 1024 * 2;// PAM 表
        public static readonly int PAMLUT_BOccupancy = 256;

        /// <summary>
        /// R + 3072 gives 0x38003C00. This table is 512 long, twice the per-color tables.
        /// </summary>
        public static readonly uint PAMLUTAddr = PAMLUT_RAddr + 1024 * 3;// PAM 表
        public static readonly int PAMLUTOccupancy = 512;
        #endregion

    }
}
