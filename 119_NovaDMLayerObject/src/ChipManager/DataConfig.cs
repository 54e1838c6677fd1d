using System;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 芯片设置处理工具的整合参数结构体，将之前分散的参数以结构体加枚举的方式整合
    /// </summary>
    public struct DataConfig
    {
        /// <summary>
        /// Gamma值
        /// </summary>
        public double gamma;

        /// <summary>
        /// 源数据位深
        /// </summary>
        public int input_source_bit;

        /// <summary>
        /// 处理运算位深  可输入8bit 和 PDF_cnts中 写死的10bit，10bit不参交互
        /// </summary>
        public int data_path_bit_depth;

        /// <summary>
        /// 硬件支持的位深数 
        /// </summary>
        public int panel_bit_depth;

        /// <summary>
        /// --------------------原有系数模式支持
        /// 提亮比
        /// </summary>
        public double lumratio;

        /// <summary>
        /// 低灰设置值
        /// </summary>
        public double lowgray_set;

        /// <summary>
        /// Gamma拉伸
        /// </summary>
        public int gamma_max;

        /// <summary>
        /// No unit or range is given for this field. DataConfig is a struct, so it is copied on
        /// assignment and when passed by value. Changing a copy leaves the caller's instance as it
        /// was. In default(DataConfig) every field is zero, including gamma and all bit depths, so
        /// each field must be set before use. mode_select and gamma_comp are plain ints. Nothing
        /// here ties them to GammaMode or StrengthenModeSwitch, so a caller can store numbers
        /// outside those enums.
        /// </summary>
        public int precision_gray;

        /// <summary>
        /// 拉伸强度
        /// </summary>
        public int low_effect;

        /// <summary>
        /// 计算结点选择   0：传统计算方式，1：新计算结点，精细化补偿量
        /// </summary>
        public int new_data_path_process;

        /// <summary>
        /// Gamma  OFF/ON
        /// </summary>
        public int gamma_comp;

        /// <summary>
        /// 增强处理模式选择   OFF： NONE 为关闭增强模式；ON： GrayFirst为灰度优先模式；
        /// </summary>
        public int mode_select;
    }
    /// <summary>
    /// Gamma控制模式
    /// </summary>
    public enum GammaMode : byte
    {
        /// <summary>
        /// 不校正不调Gamma
        /// </summary>
        Original = 0,
        /// <summary>
        /// 全灰优先
        /// </summary>
        GammaGrayFirst = 1,
        /// <summary>
        /// 低灰优先
        /// </summary>
        GammaLowlevelFirst = 2,
    }

    /// <summary>
    /// 源数据位深
    /// </summary>
    public enum SourceBitDepth : uint
    {
        /// <summary>
        /// 8bit输入
        /// </summary>
        Bit8 = 0,
        /// <summary>
        /// 10bit输入
        /// </summary>
        Bit10 = 1,
        /// <summary>
        ///  12bit输入
        /// </summary>
        Bit12 = 2,
        // Second names the gamma logic (354) uses for an 8-bit source.
        EightBit = Bit8,
        _8BIT = Bit8,
        _10BIT = Bit10,
        _12BIT = Bit12,
        // Depths the scan-board accessor (211) passes to the chip scripts (a 14-bit source and
        // the fifth version's XBit table); the tree gives no code for them, so they are numbered
        // apart.
        C14Bit = 0x150,
        bit_V5 = 0x151,
    }

    /// <summary>
    /// 增强模式开关
    /// </summary>
    public enum StrengthenModeSwitch : byte
    {
        /// <summary>
        /// 不增强（全灰优先)
        /// </summary>
        OFF = 0,
        /// <summary>
        /// 低灰优先模式
        /// </summary>
        ON = 1,
    }

    /// <summary>
    ///  DVI输入模式
    /// </summary>
    public enum DVIInputMode : ushort
    {
        /// <summary>
        ///  DVI 14bit输入
        /// </summary>
        Bit14 = 14,
        /// <summary>
        ///  DVI 12bit输入
        /// </summary>
        Bit12 = 12,
        /// <summary>
        ///  DVI 10bit输入
        /// </summary>
        Bit10 = 10,
        /// <summary>
        ///  DVI 8bit输入
        /// </summary>
        Bit8 = 8
    }

    /// <summary>
    /// 输入的数据位深（Cellscale）  16，18，20，22
    /// <para>输入的数据深度选取</para>
    /// </summary>
    public enum Cellscale : int
    {
        /// <summary>
        /// 输入数据位深 16bit
        /// </summary>
        Bit16 = 16,

        /// <summary>
        /// 输入数据位深 18bit
        /// </summary>
        Bit18 = 18,

        /// <summary>
        /// 输入数据位深 20bit
        /// </summary>
        Bit20 = 20,

        /// <summary>
        /// 输入数据位深 22bit
        /// </summary>
        Bit22 = 22,
    }
}
