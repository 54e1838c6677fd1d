namespace SyveTra.GigabitSystem.Common
{
    using System;

    /// <summary>
    /// 驱动芯片类型。A chip type is its ChipCode: equality, hashing, ordering and the conversions
    /// use only the code, so two instances with one code are the same chip. Codes up to 255 are
    /// the one-byte chips, 255 itself is Unknown, and higher codes are two-byte chips. The static
    /// fields are the named codes; [OneByteChip] marks a field, not an instance. A code with no
    /// field (a plug-in chip) is still a valid chip type: ChipTypeHelper keeps its name.
    /// </summary>
    [Serializable]
    public class ChipType : IConvertible
    {
        /// <summary>
        /// Leaves ChipCode at 0, so an object made this way equals Chip_CommonBase.
        /// </summary>
        public ChipType()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chipCode">芯片的号码。</param>
        /// <param name="isCabinetToolChip">芯片来自机柜工具（机柜工具可驱动芯片）。</param>
        public ChipType(int chipCode, bool isCabinetToolChip = false)
        {
            ChipCode = chipCode;
            IsCabinetToolChip = isCabinetToolChip;
        }

        /// <summary>
        /// A copy of another chip type's code.
        /// </summary>
        public ChipType(ChipType chipType, bool isCabinetToolChip = false)
            : this(chipType.ChipCode, isCabinetToolChip)
        {
        }

        /// <summary>
        /// 芯片编号。
        /// </summary>
        public int ChipCode { get; set; }

        /// <summary>
        /// 是否机柜工具芯片。
        /// </summary>
        public bool IsCabinetToolChip { get; set; }

        public static readonly ChipType Chip_CommonBase = new ChipType(0); //0 表示未指明芯片类型
        public static readonly ChipType Chip_MBI5028 = new ChipType(1);
        public static readonly ChipType Chip_MBI5030 = new ChipType(2);
        public static readonly ChipType Chip_MBI5036 = new ChipType(3);
        public static readonly ChipType Chip_MBI5040 = new ChipType(4);
        public static readonly ChipType Chip_MBI5042 = new ChipType(5);
        public static readonly ChipType Chip_MBI5050 = new ChipType(6);
        public static readonly ChipType Chip_MBI5167 = new ChipType(7);
        public static readonly ChipType Chip_DM13H = new ChipType(8);
        public static readonly ChipType Chip_P2518 = new ChipType(9);
        public static readonly ChipType Chip_SUM2017 = new ChipType(10);
        public static readonly ChipType Chip_P2510 = new ChipType(11);
        public static readonly ChipType Chip_RFT3630 = new ChipType(12);
        public static readonly ChipType Chip_MBI5034 = new ChipType(13);
        public static readonly ChipType Chip_SUM2018 = new ChipType(14);
        public static readonly ChipType Chip_SUM2030 = new ChipType(15);
        public static readonly ChipType Chip_MBI5037 = new ChipType(16);
        public static readonly ChipType Chip_MBI5039 = new ChipType(17);
        public static readonly ChipType Chip_MY9268 = new ChipType(18);
        public static readonly ChipType Chip_SCL8060 = new ChipType(19);
        public static readonly ChipType Chip_MBI5224 = new ChipType(20);
        public static readonly ChipType Chip_MBI5051 = new ChipType(21);
        public static readonly ChipType Chip_MBI5052 = new ChipType(22);
        public static readonly ChipType Chip_MBI5053 = new ChipType(23);
        public static readonly ChipType Chip_MY9266 = new ChipType(24);
        public static readonly ChipType Chip_MY9269 = new ChipType(25);

        public static readonly ChipType Chip_MBI5042B = new ChipType(26);
        public static readonly ChipType Chip_MBI5045 = new ChipType(27);
        public static readonly ChipType Chip_SUM2032 = new ChipType(28);
        public static readonly ChipType Chip_MBI5152 = new ChipType(29);
        public static readonly ChipType Chip_MY9221 = new ChipType(30);
        public static readonly ChipType Chip_MBI5124 = new ChipType(31);
        public static readonly ChipType Chip_MBI5151 = new ChipType(32);
        public static readonly ChipType Chip_MBI5153 = new ChipType(33);
        public static readonly ChipType Chip_MY9163 = new ChipType(34);
        public static readonly ChipType Chip_MBI6030 = new ChipType(35);
        public static readonly ChipType Chip_RT5924 = new ChipType(36);
        public static readonly ChipType Chip_MY9262 = new ChipType(37);
        public static readonly ChipType Chip_SM16136 = new ChipType(38);
        public static readonly ChipType Chip_MY9868 = new ChipType(39);
        public static readonly ChipType Chip_SUM2028 = new ChipType(40);
        public static readonly ChipType Chip_TLC5958 = new ChipType(41);
        public static readonly ChipType Chip_MBI5266 = new ChipType(42);
        public static readonly ChipType Chip_SM16158 = new ChipType(43);
        public static readonly ChipType Chip_TLC5929 = new ChipType(44);
        public static readonly ChipType Chip_MBI5166 = new ChipType(45);
        public static readonly ChipType Chip_MBI5155 = new ChipType(46);
        public static readonly ChipType Chip_MBI5122 = new ChipType(47);
        public static readonly ChipType Chip_MBI6023 = new ChipType(48);
        public static readonly ChipType Chip_MBI5124A = new ChipType(49);
        public static readonly ChipType Chip_MY9366 = new ChipType(50);
        public static readonly ChipType Chip_MBI5252 = new ChipType(51);
        public static readonly ChipType Chip_MBI5043 = new ChipType(52);
        public static readonly ChipType Chip_MBIA043 = new ChipType(53);
        public static readonly ChipType Chip_MY9862 = new ChipType(54);
        public static readonly ChipType Chip_MBI5041B = new ChipType(55);
        public static readonly ChipType Chip_MBI5041Q = new ChipType(56);
        public static readonly ChipType Chip_MBI5038 = new ChipType(57);
        public static readonly ChipType Chip_ICN2038 = new ChipType(58);
        public static readonly ChipType Chip_ICN2027 = new ChipType(59);
        public static readonly ChipType Chip_SM16027 = new ChipType(60);
        public static readonly ChipType Chip_SM16159 = new ChipType(61);
        public static readonly ChipType Chip_TLS3001 = new ChipType(62);
        public static readonly ChipType Chip_TLC59581 = new ChipType(63);
        public static readonly ChipType Chip_MBI5353 = new ChipType(64);
        public static readonly ChipType Chip_GW6205 = new ChipType(65);
        public static readonly ChipType Chip_GW6202B = new ChipType(66);
        public static readonly ChipType Chip_SUM2017T = new ChipType(67); //相对于SUM2017,绝对电流值不同

        public static readonly ChipType Chip_SUM2033 = new ChipType(68);
        public static readonly ChipType Chip_MY9231 = new ChipType(69);
        public static readonly ChipType Chip_SUM2130 = new ChipType(70);
        public static readonly ChipType Chip_SUM2131 = new ChipType(71);
        public static readonly ChipType Chip_MY9868A = new ChipType(72);
        public static readonly ChipType Chip_MY9862A = new ChipType(73);
        public static readonly ChipType Chip_ICN2038A = new ChipType(74);
        public static readonly ChipType Chip_MY9263 = new ChipType(75);
        public static readonly ChipType Chip_UCS9812 = new ChipType(76);
        public static readonly ChipType Chip_MBI5051B = new ChipType(77); // 相对于MBI5051, 多了 对于 DAT/CLK 的新IO 输入格式
        public static readonly ChipType Chip_MBI6020 = new ChipType(78);
        public static readonly ChipType Chip_MBI5253 = new ChipType(79);
        public static readonly ChipType Chip_MBI6120 = new ChipType(80);
        public static readonly ChipType Chip_ICN2053 = new ChipType(81);
        public static readonly ChipType Chip_MY9373 = new ChipType(82);
        public static readonly ChipType Chip_SM16017S = new ChipType(83);
        public static readonly ChipType Chip_SC6618 = new ChipType(84);
        public static readonly ChipType Chip_SM16207S = new ChipType(85);
        public static readonly ChipType Chip_SUM2117 = new ChipType(86); //Sonix推出的SUM2033的小改版.修改了驱动电流,灰阶数
        public static readonly ChipType Chip_TLC5948A = new ChipType(87);
        public static readonly ChipType Chip_ICN2038S = new ChipType(88);
        public static readonly ChipType Chip_MY9348 = new ChipType(89);
        public static readonly ChipType Chip_SUM2035 = new ChipType(90);
        public static readonly ChipType Chip_SUM2135 = new ChipType(91);
        public static readonly ChipType Chip_SUM20167 = new ChipType(92);
        public static readonly ChipType Chip_TM1916 = new ChipType(93);
        public static readonly ChipType Chip_SUM2030T = new ChipType(94); //Sonix 推出了SUM2030的带倍率的版本,灰阶变为1024.校正方法与SUM2030相同
        public static readonly ChipType Chip_GW6808 = new ChipType(95);
        public static readonly ChipType Chip_GW98XX = new ChipType(96);
        public static readonly ChipType Chip_SC6660 = new ChipType(97);
        public static readonly ChipType Chip_LS9960 = new ChipType(98); //32+512Bytes
        public static readonly ChipType Chip_SM16237 = new ChipType(99);
        public static readonly ChipType Chip_ICN2038S_Common = new ChipType(100), Chip_LS9918 = new ChipType(101); //110Byte

        public static readonly ChipType Chip_UCS5603 = new ChipType(102);
        public static readonly ChipType Chip_MBI5125 = new ChipType(103);
        public static readonly ChipType Chip_MBI5125A = new ChipType(104);

        //1端输出的芯片开始
        [OneByteChip]
        public static readonly ChipType Chip_ICND2100 = new ChipType(105);
        public static readonly ChipType Chip_ICND2110 = new ChipType(106);
        [OneByteChip]
        public static readonly ChipType Chip_ICND2055 = new ChipType(107);
        public static readonly ChipType Chip_ICN2045 = new ChipType(108);
        public static readonly ChipType Chip_ICN2013 = new ChipType(109);
        public static readonly ChipType Chip_ICN2050 = new ChipType(110);
        public static readonly ChipType Chip_ICN205X = new ChipType(111);
        public static readonly ChipType Chip_SM16227 = new ChipType(112); //中国芯的类似于MBI 5056 的1级驱动.通过指示灯管.
        [OneByteChip]
        public static readonly ChipType Chip_LS9929 = new ChipType(113);
        public static readonly ChipType Chip_MBI5354 = new ChipType(114);
        public static readonly ChipType Chip_SM16188B = new ChipType(115);
        public static readonly ChipType Chip_FM6182 = new ChipType(116);
        public static readonly ChipType Chip_MBI5359 = new ChipType(117); //新出品的MBI5359

        [OneByteChip]
        public static readonly ChipType Chip_ICN2065 = new ChipType(118);
        // Names the ICN2065 chip part (210) uses for the chip. CONTINUE, the chip type its capability page saves no
        // timing for, has no code in the tree (0x2100 block).
        public static readonly ChipType ICN2065 = Chip_ICN2065;
        public static readonly ChipType ICND2065 = Chip_ICN2065;
        public static readonly ChipType ChipICN2065 = Chip_ICN2065;
        public static readonly ChipType ICN2065RGBV = Chip_ICN2065;
        public static readonly ChipType CONTINUE = new ChipType(0x2100);
        public static readonly ChipType Chip_MBI5253B = new ChipType(119);
        public static readonly ChipType Chip_MY9866 = new ChipType(120); //相对于MY9868增加了PWM相位控制和Repeat功能
        [OneByteChip]
        public static readonly ChipType Chip_SCL8080 = new ChipType(121);
        [OneByteChip]
        public static readonly ChipType Chip_SM16259 = new ChipType(122);
        // Name the SM16259 extend page (150) uses for the chip of its RGBV property (033 gives Chip_SM16259).
        public static readonly ChipType ChipSM16259RGBV = Chip_SM16259;
        public static readonly ChipType Chip_NVS6867 = new ChipType(123);
        public static readonly ChipType Chip_SUM6082 = new ChipType(124);
        public static readonly ChipType Chip_UCS8902 = new ChipType(125);
        public static readonly ChipType Chip_SM16237P = new ChipType(126);
        public static readonly ChipType Chip_SM16227P = new ChipType(127);
        public static readonly ChipType Chip_MY9748 = new ChipType(128);
        public static readonly ChipType Chip_FM6142 = new ChipType(129);
        public static readonly ChipType Chip_FM6153 = new ChipType(130); //贵华的1端

        public static readonly ChipType Chip_ICND2200 = new ChipType(131); //奕达的驱动1端ICND2260抽出来了3个大级，作为ICND2200，可以很方便产出1端的大级

        public static readonly ChipType Chip_SUM2017TD = new ChipType(132); //相对于SUM2017,绝对电流值不同,不卡终端(也是我们的第一种格式)  Sonix推出的SUM2033的小改版.修改了驱动电流,灰阶数
        public static readonly ChipType Chip_ISA2020 = new ChipType(133);

        #region 驱动
        public static readonly ChipType Chip_IT1505 = new ChipType(134); //无灰阶
        public static readonly ChipType Chip_SM16237DS = new ChipType(135); //512灰阶、无灰阶
        public static readonly ChipType Chip_FM6126 = new ChipType(136); //512灰阶
        [OneByteChip]
        public static readonly ChipType Chip_LS9930 = new ChipType(137); //512灰阶
        public static readonly ChipType Chip_LD1512 = new ChipType(138);
        public static readonly ChipType Chip_MBI5124New = new ChipType(139); //新封装的MBI5124
        public static readonly ChipType Chip_UCS1912 = new ChipType(140); //512灰阶无灰阶
        [OneByteChip]
        public static readonly ChipType Chip_LS9961 = new ChipType(141); //对应的有C5546。GetScan接口非原厂
        public static readonly ChipType Chip_TLC6946 = new ChipType(142); //有1232,512两种灰阶模式。
        [OneByteChip]
        public static readonly ChipType Chip_ICND2112 = new ChipType(143);

        public static readonly ChipType Chip_ICND2046 = new ChipType(144); //奕达的可以单级通讯，逐点校正的1级，集成2098 
        public static readonly ChipType Chip_ICN2038S_通用 = new ChipType(145);
        #endregion

        public static readonly ChipType Chip_UCS512C = new ChipType(146);
        public static readonly ChipType Chip_SM16359 = new ChipType(147);
        [OneByteChip]
        public static readonly ChipType Chip_MBI5759 = new ChipType(148);

        public static readonly ChipType Chip_MY9866_Common = new ChipType(149); //这个和MY9866的区别在于，本方案只发送一包数据，完成数据转移的功能。
        [OneByteChip]
        public static readonly ChipType Chip_LS9919 = new ChipType(150);
        [OneByteChip]
        public static readonly ChipType Chip_MBI5850 = new ChipType(151); //128灰阶，不支持MBI5850B
        [OneByteChip]
        public static readonly ChipType Chip_CNS7153 = new ChipType(152); //台湾茂睿
        public static readonly ChipType Chip_ICND2163 = new ChipType(153); //奕达的，2069以及2163、2153S的公共驱动。2153S输出8Byte
        [OneByteChip]
        public static readonly ChipType Chip_LS9917 = new ChipType(154); //2012-02-28,增加了便于2012放假的驱动 
        public static readonly ChipType Chip_MBI5325 = new ChipType(155); //2012.03.02
        public static readonly ChipType Chip_MBI5325D_DPWM = new ChipType(156); //2012.03.14,之前的MBI5325 默认支持D-PWM
        public static readonly ChipType Chip_SM16218 = new ChipType(157); //2012.03.08
        public static readonly ChipType Chip_ICND2150 = new ChipType(159); //2012.03.10
        public static readonly ChipType Chip_SCIC2023 = new ChipType(160);
        public static readonly ChipType Chip_MY9553 = new ChipType(161); //2012.03.24
        public static readonly ChipType Chip_MY9553_Common = new ChipType(162); //2012.05.12

        public static readonly ChipType Chip_SM16169S = new ChipType(163); //2012年4月
        public static readonly ChipType Chip_SM16169SH = new ChipType(323); //2012年4月
        [OneByteChip]
        public static readonly ChipType Chip_LS9920 = new ChipType(164); //2012.03.26
        [OneByteChip]
        public static readonly ChipType Chip_LS9926 = new ChipType(165); //2012.3.26
        [OneByteChip]
        public static readonly ChipType Chip_LS9935 = new ChipType(166); //2012.03.31
        [OneByteChip]
        public static readonly ChipType Chip_ICND2076 = new ChipType(167); //2012.03.31
        [OneByteChip]
        public static readonly ChipType Chip_HX8055 = new ChipType(168); //2012.3.31
        public static readonly ChipType Chip_ICND2047 = new ChipType(169); //2012.03.31
        public static readonly ChipType Chip_SUM2036 = new ChipType(170); //2012.4.7
        public static readonly ChipType Chip_FM6648 = new ChipType(171); //2012.04.09 东林，512,1024,4096,2048,8192
        [OneByteChip]
        public static readonly ChipType Chip_FM6127 = new ChipType(172); //2012.04.27 东林，512,1024,4096,2048,8192
        [OneByteChip]
        public static readonly ChipType Chip_CNS7253 = new ChipType(173); //2012.05.06   CNS7253 芯片的的驱动类型，同51B     1024 级， 共128级。
        [OneByteChip]
        public static readonly ChipType Chip_XM11920G = new ChipType(174); //所有模组的控制器
        [OneByteChip]
        public static readonly ChipType Chip_MBI5251 = new ChipType(175);
        [OneByteChip]
        public static readonly ChipType Chip_SCL8081 = new ChipType(176); //2012.04.18
        [OneByteChip]
        public static readonly ChipType Chip_MBI5754 = new ChipType(177); //2012.04.16
        public static readonly ChipType Chip_VOD5153 = new ChipType(178);
        [OneByteChip]
        public static readonly ChipType Chip_MBI5254 = new ChipType(179); //2012.04.16 巨星，512灰阶，用起来和5250A差不多
        [OneByteChip]
        public static readonly ChipType Chip_CS2017 = new ChipType(180); //2012.5.10 长盛科技，类似51C,512灰阶
        [OneByteChip]
        public static readonly ChipType Chip_CS2017S = new ChipType(181); //2012.5.10 长盛科技，CS2017的改版
        // Names the CS2017 capability page (083) uses: its own chip, ICN2065 and TLC5958 (the only chips of those numbers);
        // the other chips it tests for have no code in the tree, so they are numbered apart (0x1E00 block).
        public static readonly ChipType _2017 = Chip_CS2017;
        public static readonly ChipType _2065 = Chip_ICN2065;
        public static readonly ChipType _5958 = Chip_TLC5958;
        public static readonly ChipType _2095 = new ChipType(0x1E00);
        public static readonly ChipType _MBI5258G = new ChipType(0x1E01);
        public static readonly ChipType _MBI5164GS = new ChipType(0x1E02);
        public static readonly ChipType _108 = new ChipType(0x1E03);
        public static readonly ChipType _88 = new ChipType(0x1E04);
        public static readonly ChipType _9918 = new ChipType(0x1E05);
        public static readonly ChipType _6964 = new ChipType(0x1E06);
        public static readonly ChipType _MBI5124V = new ChipType(0x1E07);
        public static readonly ChipType _8003 = new ChipType(0x1E08);
        public static readonly ChipType _174 = new ChipType(0x1E09);
        public static readonly ChipType _116 = new ChipType(0x1E0A);
        public static readonly ChipType _16S = new ChipType(0x1E0B);
        public static readonly ChipType _6M = new ChipType(0x1E0C);
        public static readonly ChipType _6230 = new ChipType(0x1E0D);
        public static readonly ChipType _71 = new ChipType(0x1E0E);
        public static readonly ChipType _99 = new ChipType(0x1E0F);
        public static readonly ChipType _112 = new ChipType(0x1E10);
        public static readonly ChipType _5958N = new ChipType(0x1E11);
        public static readonly ChipType _74 = new ChipType(0x1E12);
        public static readonly ChipType _86 = new ChipType(0x1E13);
        public static readonly ChipType _132 = new ChipType(0x1E14);
        public static readonly ChipType _161 = new ChipType(0x1E15);
        // Names the CS2017S pages (041) use: the chip itself, the chips the capability page tells apart that stand
        // above (MBI5124, TLC5958, MBI5166), and those with no code in the tree, numbered apart (0x1D80 block).
        public static readonly ChipType CS2017S_RGBV = Chip_CS2017S, eMBI5124 = Chip_MBI5124, eTLC5958 = Chip_TLC5958, eMBI5166 = Chip_MBI5166;
        public static readonly ChipType eCS2015PWM = new ChipType(0x1D83), eMBI5126 = new ChipType(0x1D84), eMBI5126RGB = new ChipType(0x1D85),
            eMBI5129 = new ChipType(0x1D86), eMBI5135 = new ChipType(0x1D87), eMBI5139 = new ChipType(0x1D88), eTLC6558 = new ChipType(0x1D89),
            eICND2057 = new ChipType(0x1D8A), eMBI5124DL = new ChipType(0x1D8B);
        [OneByteChip]
        public static readonly ChipType Chip_FM6353 = new ChipType(182);
        [OneByteChip]
        public static readonly ChipType Chip_FM6356 = new ChipType(183); //2013.5.06 东林   单级驱动芯片，最大支持1024灰阶                , 与FM6353不同之处，数据传输和锁存时钟周期不同，9 bits vs. 10 Bits。其他相同。
        // Names the FM6356 chip part (017) uses for the chip; its VB variant has no code in the tree and is numbered apart (0x1D80 block).
        public static readonly ChipType FM6356 = Chip_FM6356, CHIP_6356 = Chip_FM6356, ChipFM6356 = Chip_FM6356, FM6356_2 = Chip_FM6356;
        public static readonly ChipType ChipFM6356VB = new ChipType(0x1D80);

        [OneByteChip]
        public static readonly ChipType Chip_YY6018 = new ChipType(184);
        public static readonly ChipType Chip_DP5525 = new ChipType(185);

        public static readonly ChipType Chip_MBI5864 = new ChipType(268); //用来解决51.6/3，101.2/3，50.75/3的多倍刷新率问题
        #region 1端
        [OneByteChip]
        public static readonly ChipType Chip_CS2033 = new ChipType(187); //长盛，原名CS2033的驱动。驱动类型同51A
        // Names the CS2033 chip part (154) gives the chip in its info, properties, scanner config and page.
        public static readonly ChipType CS2033 = Chip_CS2033, CS2033_GIGABIT = Chip_CS2033, NationalChipCS2033 = Chip_CS2033;
        [OneByteChip]
        public static readonly ChipType Chip_MBI5264 = new ChipType(188); //512-910
        public static readonly ChipType Chip_FM6864 = new ChipType(324); //512-910
        [OneByteChip]
        public static readonly ChipType Chip_HS3257 = new ChipType(189); //512，类似51A
        [OneByteChip]
        public static readonly ChipType Chip_LS9935B = new ChipType(190); //类似51A
        [OneByteChip]
        public static readonly ChipType Chip_LS9928 = new ChipType(191); //512-1820
        [OneByteChip]
        public static readonly ChipType Chip_TLC6983 = new ChipType(192); //512-1280
        [OneByteChip]
        public static readonly ChipType Chip_XM11201G = new ChipType(193); //在FM6555基础上添加了伽玛校正功能
        [OneByteChip]
        public static readonly ChipType Chip_XM11202G = new ChipType(194); //在FM6565基础上添加了伽玛校正功能
        [OneByteChip]
        public static readonly ChipType Chip_AXS6018 = new ChipType(195); //深圳的驱动。类似于51C. 512-1024.乘以6.
        // Names the AXS6018 chip part (096) gives the chip in its info and RGBV property, scanner config, wizard and pages.
        public static readonly ChipType AXS6018 = Chip_AXS6018, TYPE_AX_6018 = Chip_AXS6018, RT_Chip5058 = Chip_AXS6018, MBI5043PWM = Chip_AXS6018;
        [OneByteChip]
        public static readonly ChipType Chip_CS2066 = new ChipType(196); //256-8192灰阶.类似于51A的驱动格式
        [OneByteChip]
        public static readonly ChipType Chip_SM16369 = new ChipType(197); //2012.10.15    上海琪星
        [OneByteChip]
        public static readonly ChipType Chip_HX8864 = new ChipType(198); //2012.10.18   上海系杰
        // Names the HX8864 chip part (130) uses for the chip; the TM1828 driver its capability page treats apart has no code
        // in the tree, so it is numbered apart (0x1F00 block).
        public static readonly ChipType HX8864 = Chip_HX8864;
        public static readonly ChipType CHIP_HX8864 = Chip_HX8864;
        public static readonly ChipType ChipHX8864 = Chip_HX8864;
        public static readonly ChipType ChipHX8864RGB = Chip_HX8864;
        public static readonly ChipType eGigabit_China_HX8864 = Chip_HX8864;
        public static readonly ChipType ChipTM1828 = new ChipType(0x1F00);
        [OneByteChip]
        public static readonly ChipType Chip_FM6565 = new ChipType(199); //2012.10.30  东林
        // The FM6565 extend page names the chip without the Chip_ prefix.
        public static readonly ChipType FM6565 = Chip_FM6565;
        [OneByteChip]
        public static readonly ChipType Chip_FM6555 = new ChipType(200); //2012.10.30  东林
        [OneByteChip]
        public static readonly ChipType Chip_MBI6033 = new ChipType(201);
        // Names the MBI6033 chip part (087) uses for the chip.
        public static readonly ChipType MBI6033 = Chip_MBI6033;
        public static readonly ChipType GBLED_DRIVER_CHIP_MBI6033 = Chip_MBI6033;
        public static readonly ChipType Chip_SCL8061 = new ChipType(202); //2012.10.30
        [OneByteChip]
        public static readonly ChipType Chip_RT5965 = new ChipType(203); // 2012.11.30   台湾瑞侃.最高到1023
        [OneByteChip]
        public static readonly ChipType Chip_MY9758 = new ChipType(204); //2012.11.30

        public static readonly ChipType Chip_MY9758A = new ChipType(355);
        // The MY9758A chip part (332) names the chip without the Chip_ prefix.
        public static readonly ChipType MY9758A = Chip_MY9758A;
        // Names the MY9758 chip part (206) gives the chip in its register classes, scanner config and pages.
        public static readonly ChipType MY9758 = Chip_MY9758;
        public static readonly ChipType MY9758RGBV = Chip_MY9758;
        public static readonly ChipType ChipMY9758 = Chip_MY9758;
        public static readonly ChipType RGBVChip_MY9758 = Chip_MY9758;
        [OneByteChip]
        public static readonly ChipType Chip_ICND2210 = new ChipType(205); //2012.12.01,奕达，初始灰阶技术，类似于MBI5026
        [OneByteChip]
        public static readonly ChipType Chip_FM6047 = new ChipType(206); //2012.12.02,东林
        [OneByteChip]
        public static readonly ChipType Chip_DM413 = new ChipType(207);
        // Names the DM413 chip part (086) uses: its plug-in classes say DM413, its extend page RM413V1_0.
        public static readonly ChipType DM413 = Chip_DM413;
        public static readonly ChipType RM413V1_0 = Chip_DM413;
        [OneByteChip]
        public static readonly ChipType Chip_FM6363 = new ChipType(208); //2012.12.14,东林
        // Names the FM6047 chip part (143) uses: second names of FM6047 and FM6363; its OE file's
        // "Gaotian No.138" chip has no code in the tree, so it is numbered apart.
        public static readonly ChipType FM6047 = Chip_FM6047;
        public static readonly ChipType ChipFM6047 = Chip_FM6047;
        public static readonly ChipType ChipFM6047RGBV = Chip_FM6047;
        public static readonly ChipType FM6363 = Chip_FM6363;
        public static readonly ChipType ChipGaotianNo138 = new ChipType(0x1200);
        [OneByteChip]
        public static readonly ChipType Chip_ICND2159 = new ChipType(209); //2012.12.20,奕达
        public static readonly ChipType Chip_RM1A00 = new ChipType(210); //2012.12.19
        public static readonly ChipType Chip_RT7920 = new ChipType(211); //2012.12.27
        [OneByteChip]
        public static readonly ChipType Chip_SM16017DS = new ChipType(212); // 2013.1.6  
        // Names the SM16017DS chip part (136) uses for the chip and for SM16017, whose code stands in 205's OldChipType
        // (0x1001E); SM15155, which its capability page treats apart, has no code in the tree (numbered apart).
        public static readonly ChipType SM16017DS = Chip_SM16017DS;
        public static readonly ChipType NSM16017DS = Chip_SM16017DS;
        public static readonly ChipType ChipSM16017DS = Chip_SM16017DS;
        public static readonly ChipType ChipSM16017 = new ChipType(0x1001E);
        public static readonly ChipType NSM16017 = ChipSM16017;
        public static readonly ChipType ChipSM15155 = new ChipType(0x1F01);

        [OneByteChip]
        public static readonly ChipType Chip_LS9903 = new ChipType(213); //2013.3.23。初始电流+三次校正
        public static readonly ChipType Chip_D8023 = new ChipType(214); //2013.3.23.
        [OneByteChip]
        public static readonly ChipType Chip_FM6518 = new ChipType(216); //东林  2013.3.25.  带伽玛预校正
        [OneByteChip]
        public static readonly ChipType Chip_MBI5268 = new ChipType(215); //2013.3.25.
        public static readonly ChipType Chip_TL3102UD = new ChipType(217); // 奕达  2013.3.25.
        [OneByteChip]
        public static readonly ChipType Chip_HBS1910 = new ChipType(218); //内贸电源  2013.3.25.
        [OneByteChip]
        public static readonly ChipType Chip_DP3264 = new ChipType(219); //D-power导通没有电流值，其他跟1063相同
        // Names the DP3264 chip part (174) gives the chip in its register classes, scanner config and pages.
        public static readonly ChipType DP3264 = Chip_DP3264;
        public static readonly ChipType DP3264RGBVChip = Chip_DP3264;
        public static readonly ChipType _DP3264 = Chip_DP3264;
        [OneByteChip]
        public static readonly ChipType Chip_DP3246 = new ChipType(220);
        // DP3246 common project (公用工程): the code its plug-in (054) gives the chip.
        public static readonly ChipType DP3246_公用工程 = new ChipType(267);
        [OneByteChip]
        public static readonly ChipType Chip_SM16389 = new ChipType(221); //dot correction     
        public static readonly ChipType Chip_D2618 = new ChipType(222);
        [OneByteChip]
        public static readonly ChipType Chip_MBI5252B = new ChipType(223); //1820级    
        [OneByteChip]
        public static readonly ChipType Chip_RZ = new ChipType(224); //台湾瑞侃    GA 2档
        [OneByteChip]
        public static readonly ChipType Chip_HX5011 = new ChipType(225); //系杰科
        [OneByteChip]
        public static readonly ChipType Chip_ICND2126 = new ChipType(226); //奕达   1024  GP 3档
        [OneByteChip]
        public static readonly ChipType Chip_MBI5253NewB = new ChipType(227); //茂达 1820基础上 加入可编程全局电流增益，也扩大了比对码范围     
        [OneByteChip]
        public static readonly ChipType Chip_CFD455A = new ChipType(228); //长峰 256灰阶 无GP  
        [OneByteChip]
        public static readonly ChipType Chip_DP3230 = new ChipType(229); //台湾逸方  逐点校正+GP
        [OneByteChip]
        public static readonly ChipType Chip_LS9936 = new ChipType(230);
        [OneByteChip]
        public static readonly ChipType Chip_CFD435A = new ChipType(231);
        [OneByteChip]
        public static readonly ChipType Chip_SM16380 = new ChipType(232); //上海琪星 3072灰阶 逐点校正    
        [OneByteChip]
        public static readonly ChipType Chip_MBI5034B = new ChipType(233); //51.6/3
        [OneByteChip]
        public static readonly ChipType Chip_TL3103UD = new ChipType(234); //奕达  1024灰阶，GP 3档
        [OneByteChip]
        public static readonly ChipType Chip_HB200B = new ChipType(235); //富峰   512灰阶
        [OneByteChip]
        public static readonly ChipType Chip_CFD555A = new ChipType(236); //长峰   1024灰阶  GP一档 
        [OneByteChip]
        public static readonly ChipType Chip_RT5938SS = new ChipType(237); //台湾瑞侃 1023灰阶 逐点
        [OneByteChip]
        public static readonly ChipType Chip_LS9931 = new ChipType(238); //1780灰阶，gp 3档
        [OneByteChip]
        public static readonly ChipType Chip_NT27002S = new ChipType(239); //16383 逐点   
        [OneByteChip]
        public static readonly ChipType Chip_NT27052 = new ChipType(310);
        [OneByteChip]
        public static readonly ChipType Chip_SM16388 = new ChipType(240); //上海琪星 511灰阶
        [OneByteChip]
        public static readonly ChipType Chip_DP3265 = new ChipType(241); //逸方 1024      
        [OneByteChip]
        public static readonly ChipType Chip_MBI5269 = new ChipType(242); //2558灰阶, GP4档       
        public static readonly ChipType Chip_CFD335A = new ChipType(243); //长峰 其实是CFD455A芯片内部换了megachips驱动,510灰阶 GP无档 无逐点
        [OneByteChip]
        public static readonly ChipType Chip_RT5938SS_Common = new ChipType(244); //公共，适用于常宇驱动，不含逐点校正
        public static readonly ChipType Chip_TBS5367 = new ChipType(245);
        [OneByteChip]
        public static readonly ChipType Chip_MTS01 = new ChipType(246);
        [OneByteChip]
        public static readonly ChipType Chip_XM10480G = new ChipType(247); //集成了静态白平衡的1端控制驱动,256灰阶,奕达
        [OneByteChip]
        public static readonly ChipType Chip_DP3263 = new ChipType(248); //台湾逸方
        [OneByteChip]
        public static readonly ChipType Chip_FM6565CE = new ChipType(249); //东林
        [OneByteChip]
        public static readonly ChipType Chip_MBI5850B = new ChipType(250);
        public static readonly ChipType Chip_MBI5754B = new ChipType(251);
        [OneByteChip]
        public static readonly ChipType Chip_TLC5945 = new ChipType(252);
        [OneByteChip]
        public static readonly ChipType Chip_CNS7263 = new ChipType(253); //台湾茂睿
        [OneByteChip]
        public static readonly ChipType Chip_CFD135A = new ChipType(254);
        public static readonly ChipType Chip_ICND2165 = new ChipType(274); //奕达
        public static readonly ChipType Chip_ICND3065 = new ChipType(295);
        // Name the ICND3065 chip part (195) gives the chip in its channel register class.
        public static readonly ChipType Nova3065 = Chip_ICND3065;
        public static readonly ChipType Chip_SM16399 = new ChipType(407);
        public static readonly ChipType Chip_LS9001B = new ChipType(508);
        #endregion

        #region 2端
        public static readonly ChipType Chip_SM16389SF = new ChipType(256);
        // The ICN3100 chip (207): its setting wizard selects code 257, its plug-in classes name it ENUM.ICN3100.
        public static readonly ChipType Chip_ICN3100 = new ChipType(ENUM.ICN3100);
        // The CFD855A chip (253), with the code its info and core give; its extend page names it GCT17L_855A_GCT.
        public static readonly ChipType CFD855A = new ChipType(336);
        public static readonly ChipType GCT17L_855A_GCT = CFD855A;
        public static readonly ChipType Chip_ICND2153P = new ChipType(258);
        public static readonly ChipType Chip_ICND2150S = new ChipType(259);
        public static readonly ChipType Chip_ICND2055S = new ChipType(275);
        public static readonly ChipType Chip_ICND2263 = new ChipType(262); //InnoChip，类似与CS2017
        public static readonly ChipType Chip_ICND1063 = new ChipType(283);
        public static readonly ChipType Chip_CFD555B = new ChipType(322);
        // CFD955A: the code its extend page (137) gives the chip.
        public static readonly ChipType Chip_CFD955A = new ChipType(272);
        public static readonly ChipType Chip_CFD955B = new ChipType(342);
        public static readonly ChipType Chip_ICND1065S = new ChipType(331);
        public static readonly ChipType Chip_CFD977B = new ChipType(332);
        public static readonly ChipType Chip_CFD535A = new ChipType(335); //长峰
        // Names the CFD555B chip part (134) uses for the chip (group 322) and for its CFD535A variant in that group.
        public static readonly ChipType CFD555B = Chip_CFD555B;
        public static readonly ChipType CHIP_CUSTOMIZE_CFD555B = Chip_CFD535A;
        public static readonly ChipType Chip_DP3254 = new ChipType(339); //Drivepower,逸方
        public static readonly ChipType Chip_DP3253CBB = new ChipType(582); //Drivepower,逸方
        public static readonly ChipType Chip_Zeus999A = new ChipType(340);
        public static readonly ChipType Chip_Zeus666A = new ChipType(341);
        public static readonly ChipType Chip_SD2022 = new ChipType(338);
        public static readonly ChipType Chip_ICND1065 = new ChipType(294);
        public static readonly ChipType Chip_ICND1069 = new ChipType(302);
        public static readonly ChipType Chip_ICND2169 = new ChipType(288);
        public static readonly ChipType Chip_ICND2152 = new ChipType(289); //InnoChip 也是512灰阶，只是换了个驱动封装
        public static readonly ChipType Chip_ICND2260LVDS = new ChipType(313); //奕达
        public static readonly ChipType Chip_XM10486G = new ChipType(300);
        public static readonly ChipType Chip_TBS5267A = new ChipType(304);
        public static readonly ChipType Chip_ICND2260 = new ChipType(291);
        public static readonly ChipType Chip_SM16380SH = new ChipType(326);

        public static readonly ChipType Chip_ICND1068 = new ChipType(368); //MBI5026
        public static readonly ChipType Chip_SCL8081B = new ChipType(369); //MBI5056

        public static readonly ChipType Chip_HX8865 = new ChipType(284); //HX5011的2端 
        public static readonly ChipType Chip_SM16380SW = new ChipType(352);
        public static readonly ChipType Chip_ICND2153S = new ChipType(354);
        public static readonly ChipType Chip_CFD455C = new ChipType(281); //长峰
        public static readonly ChipType Chip_CFD325A = new ChipType(278); //字符模组专用驱动
        public static readonly ChipType Chip_TBS5266B = new ChipType(365);
        public static readonly ChipType Chip_CFD433 = new ChipType(367); //存储校正系数，以提高数据包的发送效率
        public static readonly ChipType Chip_TBS5266A = new ChipType(381);
        public static readonly ChipType Chip_FM6373 = new ChipType(350);
        public static readonly ChipType Chip_MBS7264 = new ChipType(382);
        public static readonly ChipType Chip_ICND3069 = new ChipType(374);
        public static readonly ChipType Chip_DP3364S = new ChipType(375);
        public static readonly ChipType Chip_DP3365S = new ChipType(376);
        public static readonly ChipType Chip_DP3369S = new ChipType(377);
        // Name the DP3365S chip part (129) uses for the chip.
        public static readonly ChipType TYPE_DP3365S = Chip_DP3365S;

        public static readonly ChipType Chip_ICND2270 = new ChipType(384);
        public static readonly ChipType Chip_ICND2270V3 = new ChipType(398);
        public static readonly ChipType Chip_DP3368 = new ChipType(319);
        // Names the DP3368 chip part (121) uses for the chip.
        public static readonly ChipType DP3368 = Chip_DP3368;
        public static readonly ChipType CHIP_TYPE_DP3368 = Chip_DP3368;

        public static readonly ChipType Chip_CFD8385 = new ChipType(363); // 长峰。环境亮度控制功能驱动
        public static readonly ChipType Chip_CFD8365 = new ChipType(387); //长峰

        public static readonly ChipType Chip_CFD655 = new ChipType(383);

        public static readonly ChipType Chip_SM16289 = new ChipType(320); //琪星，户内，暂时不能加电。无法校正。
        public static readonly ChipType Chip_MBI5762A = new ChipType(346); //15Core
        public static readonly ChipType Chip_RZV2 = new ChipType(385); // 台湾瑞侃    GA 2档。发1级校正数据时，导通GPBank bit。
        public static readonly ChipType Chip_ICND1065L = new ChipType(386); //ICND1065 Compatible  

        public static readonly ChipType Chip_ICND1065L_ND = new ChipType(438);
        public static readonly ChipType Chip_ICND1066 = new ChipType(533);
        public static readonly ChipType Chip_CFD325E = new ChipType(439); ///字符模组驱动。带静态亮度调节。
        public static readonly ChipType Chip_LX55003 = new ChipType(391); //系杰科技，8192灰阶        
        public static readonly ChipType Chip_DP3265S = new ChipType(397); //台湾逸方.类似于DP3265
        public static readonly ChipType Chip_XM11203G = new ChipType(394); //最高512灰阶，带静态白平衡,由第一个Bit来控制。奕达
        public static readonly ChipType Chip_XM11206G = new ChipType(395); //最高512灰阶，带静态白平衡和模组GAMMA校正功能。第一个bit控制白平衡功能 
        public static readonly ChipType Chip_MBI5756 = new ChipType(392);
        // Name the MBI5756 chip part (103) uses for the chip.
        public static readonly ChipType MBI5756 = Chip_MBI5756;
        public static readonly ChipType Chip_CFD955C = new ChipType(400);
        public static readonly ChipType Chip_FM65128 = new ChipType(402); //东林。视频屏驱动。
        public static readonly ChipType Chip_UA9264A = new ChipType(403); //全彩视频屏驱动
        public static readonly ChipType Chip_TBS3266A = new ChipType(408); //全彩视频
        public static readonly ChipType Chip_ICND3150S = new ChipType(419); //全彩视频
        public static readonly ChipType Chip_C8485 = new ChipType(424); //新视觉，全彩视频
        public static readonly ChipType Chip_DP3365SCBB = new ChipType(425); ////台湾逸芳 全彩驱动 
        public static readonly ChipType Chip_DP3370S = new ChipType(433); //台湾逸芳  全彩视频
        public static readonly ChipType Chip_MW16330 = new ChipType(432); //台湾明微  全彩视频驱动
        public static readonly ChipType Chip_DP3265_ND = new ChipType(426); //逸芳，视频驱动
        public static readonly ChipType Chip_DP3368CBB = new ChipType(427); //逸芳，视频驱动

        public static readonly ChipType Chip_CFD969 = new ChipType(422); //长峰。视频驱动。
        public static readonly ChipType Chip_Zeus999S = new ChipType(417); //视频屏驱动
        public static readonly ChipType Chip_ICND2069S = new ChipType(428); //视频屏驱动
        public static readonly ChipType Chip_TBS3267A = new ChipType(431); //视频屏驱动。恒流恒压。
        public static readonly ChipType Chip_A1664 = new ChipType(506); //视频屏驱动
        public static readonly ChipType Chip_XM11204G = new ChipType(440); //最高512灰阶，带静态白平衡,由第一个Bit来控制。奕达

        public static readonly ChipType Chip_CFD969_ND = new ChipType(442); //视频屏驱动。
        public static readonly ChipType Chip_SM16399_ND = new ChipType(447);

        public static readonly ChipType Chip_MBS7253 = new ChipType(435);
        public static readonly ChipType Chip_MBS7252 = new ChipType(445);

        public static readonly ChipType Chip_CFD455J = new ChipType(411); //长峰

        public static readonly ChipType Chip_ICND2163S = new ChipType(443); //奕达
        public static readonly ChipType Chip_ICND2055_ND = new ChipType(455);

        public static readonly ChipType Chip_TBS5267A_ND = new ChipType(441); //视频屏
        public static readonly ChipType Chip_TBS5266B_ND = new ChipType(444); //视频屏

        public static readonly ChipType Chip_ICND1069ND = new ChipType(446);
        public static readonly ChipType Chip_ICND2065_ND = new ChipType(459);

        public static readonly ChipType Chip_TBS5312 = new ChipType(453); //视频屏,台湾旭宏

        public static readonly ChipType Chip_ICND3065_ND = new ChipType(465);
        public static readonly ChipType Chip_ICND2059_ND = new ChipType(458);

        public static readonly ChipType Chip_ICND2165_ND = new ChipType(461);
        public static readonly ChipType Chip_ICND1065S_ND = new ChipType(464);
        public static readonly ChipType Chip_ICND2069_ND = new ChipType(460);

        public static readonly ChipType Chip_ICND1069_ND = new ChipType(470);
        public static readonly ChipType Chip_ICND2153S_ND = new ChipType(466);
        public static readonly ChipType Chip_ICND2153U = new ChipType(472);
        public static readonly ChipType Chip_ICND3069_ND = new ChipType(463);

        public static readonly ChipType Chip_DP3366S_ND = new ChipType(468); //视屏屏驱动
        public static readonly ChipType Chip_MBS7264_ND = new ChipType(469);
        public static readonly ChipType Chip_DP3367S_ND = new ChipType(471);

        public static readonly ChipType Chip_MBI5253NewB_ND = new ChipType(477);
        public static readonly ChipType Chip_MBI5264_ND = new ChipType(479); //多封装2024
        // Names the MBI5264 plug-in (371) uses for its chip (and its RGBV form) and the MBI5268; its C3 and S10
        // variants have no code in the tree, so they are numbered apart (0x2200 block).
        public static readonly ChipType MBI5264 = Chip_MBI5264, _5264 = Chip_MBI5264, CHIP_MBI5264RGBV = Chip_MBI5264, MBI5268 = Chip_MBI5268;
        public static readonly ChipType MBI5264C3 = new ChipType(0x2200), MBI5264_S10 = new ChipType(0x2201);
        public static readonly ChipType Chip_XM10481G = new ChipType(467);
        public static readonly ChipType Chip_CFD8385_ND = new ChipType(484);
        public static readonly ChipType Chip_MBI5251_ND = new ChipType(474);

        public static readonly ChipType Chip_FM6864_ND = new ChipType(502); //视频屏驱动 方便升级
        public static readonly ChipType Chip_CFD455C_ND = new ChipType(487); //长峰3.28升级 视屏屏驱动
        public static readonly ChipType Chip_C8455C_ND = new ChipType(488); //视频屏驱动 
        public static readonly ChipType Chip_FM6869_ND = new ChipType(503); //视频屏驱动 ,方便升级

        public static readonly ChipType Chip_DP3269_ND = new ChipType(480);
        public static readonly ChipType Chip_DP3356_ND = new ChipType(481);
        public static readonly ChipType Chip_DP3364_ND = new ChipType(482);

        public static readonly ChipType Chip_SM16380SH_ND = new ChipType(493);
        public static readonly ChipType Chip_TBS52xx = new ChipType(437);

        public static readonly ChipType Chip_CFD977B_ND = new ChipType(489); //3.28升级
        public static readonly ChipType Chip_TBS5266A_ND = new ChipType(511); //视频屏
        public static readonly ChipType Chip_SM16339 = new ChipType(507); //灰阶时钟不可变

        public static readonly ChipType Chip_SM16519S = new ChipType(513); //琪星科技16bit灰阶时钟版本驱动芯片
        public static readonly ChipType Chip_DP3358S = new ChipType(510);
        public static readonly ChipType Chip_DP3375S = new ChipType(501); //逸方科技16bit灰阶时钟版本驱动芯片。

        public static readonly ChipType Chip_FM6565E_ND = new ChipType(514);
        public static readonly ChipType Chip_FM6565S_ND = new ChipType(515); //东林
        public static readonly ChipType Chip_FM6373D_ND = new ChipType(516); //东林,同6565S,只支持一个结构

        public static readonly ChipType Chip_ICND1068_ND = new ChipType(517); //MBI5026 512,4096
        public static readonly ChipType Chip_BX2700 = new ChipType(524); //GP无档位 奕达
        public static readonly ChipType Chip_CFD335B_ND = new ChipType(512); //长峰，通点，无GP，支持Rb==5.6K
        public static readonly ChipType Chip_MBI5762A_ND = new ChipType(522);

        public static readonly ChipType Chip_ICND3065S_ND = new ChipType(520);
        public static readonly ChipType Chip_CFD304_ND = new ChipType(451); //长峰新出的2.25模式驱动
        public static readonly ChipType Chip_ICND3289_TTL = new ChipType(452);
        public static readonly ChipType Chip_TLC5946 = new ChipType(457);
        public static readonly ChipType Chip_CFD301_ND = new ChipType(475);
        public static readonly ChipType Chip_CFD302_ND = new ChipType(476);

        public static readonly ChipType Chip_DP6369S = new ChipType(527);
        public static readonly ChipType Chip_ICND1069L = new ChipType(528);
        public static readonly ChipType Chip_MY9303 = new ChipType(519);
        public static readonly ChipType Chip_DP3350N = new ChipType(525);

        public static readonly ChipType Chip_DP3369S_ND = new ChipType(521);

        public static readonly ChipType Chip_MBI5253_ND = new ChipType(526);
        public static readonly ChipType Chip_Zeus9000A = new ChipType(505);
        public static readonly ChipType Chip_MBI5051B_ND = new ChipType(541);
        public static readonly ChipType Chip_ICND2169_ND = new ChipType(478); //新出的2169
        public static readonly ChipType Chip_ICND1088 = new ChipType(532);
        public static readonly ChipType Chip_TBS5367_ND = new ChipType(537);
        public static readonly ChipType Chip_ICND2167 = new ChipType(539); //新出的，同2069,只是把器件集成到了芯片内部。
        public static readonly ChipType Chip_MT100 = new ChipType(303);
        public static readonly ChipType Chip_CFD635_ND = new ChipType(540); //视频屏驱动
        public static readonly ChipType Chip_DP3365SA = new ChipType(545); //台湾逸方
        public static readonly ChipType Chip_SM16719 = new ChipType(544);
        public static readonly ChipType Chip_CFD3128 = new ChipType(546);
        public static readonly ChipType Chip_DP3364SA = new ChipType(538); //台湾逸方
        public static readonly ChipType Chip_CFD656A = new ChipType(560); //视频屏驱动
        public static readonly ChipType Chip_MBI5756_ND = new ChipType(530);
        public static readonly ChipType Chip_DP3364S_ND = new ChipType(547);
        public static readonly ChipType Chip_FM6565F = new ChipType(561); //视频屏驱动
        public static readonly ChipType Chip_CFD535B = new ChipType(551); //长峰
        public static readonly ChipType Chip_CFD989 = new ChipType(562); //视频屏驱动

        public static readonly ChipType Chip_TBS7369 = new ChipType(552); //视频屏驱动
        public static readonly ChipType Chip_GALVITRA23221 = new ChipType(565);
        public static readonly ChipType Chip_GALVITRA23221TTL = new ChipType(576);
        public static readonly ChipType Chip_C4880 = new ChipType(567); //视频屏驱动
        public static readonly ChipType Chip_CFD455K = new ChipType(529); //长峰

        public static readonly ChipType Chip_CFD455J_ND = new ChipType(568); //视频屏驱动
        public static readonly ChipType Chip_CFD455K_ND = new ChipType(569); //视频屏驱动

        public static readonly ChipType Chip_CFD325S = new ChipType(570); //长峰。
        public static readonly ChipType Chip_HX8066 = new ChipType(571); //系杰科，视频屏驱动
        public static readonly ChipType Chip_DP3378S = new ChipType(579); //逸方     
        public static readonly ChipType Chip_XM18160G = new ChipType(574);
        public static readonly ChipType Chip_SM16169SK = new ChipType(583); //视频驱动 
        public static readonly ChipType Chip_SM16239 = new ChipType(586); //视频驱动 

        public static readonly ChipType Chip_C12048 = new ChipType(549);
        public static readonly ChipType Chip_UCS8603 = new ChipType(276);
        public static readonly ChipType Chip_SM16380SK = new ChipType(584);
        #endregion

        public static readonly ChipType Unknown = new ChipType(255);//255 代表无法识别的驱动芯片类型。

        #region 芯片分组与插件芯片
        public static readonly ChipType Chip_ICND2153 = new ChipType(158); //单字节表 OldChipType 中的 0x9E
        public static readonly ChipType Chip_TBS3268 = new ChipType(265);
        public static readonly ChipType Chip_LS9929C = new ChipType(270);
        public static readonly ChipType Chip_LS9933 = new ChipType(271);
        public static readonly ChipType Chip_CFD835A = new ChipType(273);
        public static readonly ChipType Chip_ICND2168 = new ChipType(285);
        public static readonly ChipType Chip_DP3265I = new ChipType(286);
        public static readonly ChipType Chip_DP3269 = new ChipType(296);
        public static readonly ChipType Chip_MBI5262 = new ChipType(297);
        public static readonly ChipType Chip_DP5125H = new ChipType(299);
        public static readonly ChipType Chip_C8455 = new ChipType(311);
        public static readonly ChipType Chip_DP3256 = new ChipType(328);
        public static readonly ChipType Chip_DP3356 = new ChipType(329);
        public static readonly ChipType Chip_DP3364 = new ChipType(330);
        public static readonly ChipType Chip_TX1812 = new ChipType(345);
        public static readonly ChipType Chip_DP3153 = new ChipType(358);
        // Names the DP3153 chip part (088) uses for the chip.
        public static readonly ChipType DP3153 = Chip_DP3153;
        public static readonly ChipType Dp3153 = Chip_DP3153;
        public static readonly ChipType eChipTypeDP3153 = Chip_DP3153;
        public static readonly ChipType Chip_DP5125h = new ChipType(360);
        public static readonly ChipType Chip_TestChip = new ChipType(768);
        #endregion

        #region 别名
        // Second names for codes named above; ToString gives the first name of a code.
        public static readonly ChipType None = new ChipType(0); //同 Chip_CommonBase (the chip choosers of 180: no chip selected)
        public static readonly ChipType Chip_C8385 = new ChipType(363); //同 Chip_CFD8385
        public static readonly ChipType Chip_C8365 = new ChipType(387); //同 Chip_CFD8365
        public static readonly ChipType Chip_291 = new ChipType(291); //同 Chip_ICND2260
        public static readonly ChipType Chip_300 = new ChipType(300); //同 Chip_XM10486G
        public static readonly ChipType Chip_384 = new ChipType(384); //同 Chip_ICND2270
        public static readonly ChipType Chip_394 = new ChipType(394); //同 Chip_XM11203G
        public static readonly ChipType Chip_395 = new ChipType(395); //同 Chip_XM11206G
        public static readonly ChipType ICND2076 = new ChipType(167); //同 Chip_ICND2076 (名称见 245)
        // The ICND2053 chip the ICND2076 capability page (035) tells apart; no code for it was found in the tree (0x1D80 block).
        public static readonly ChipType ICND2053RGBV = new ChipType(0x1D82);
        public static readonly ChipType SCL8080 = new ChipType(121); //同 Chip_SCL8080 (名称见 081)
        public static readonly ChipType ChipType_SCL8080 = new ChipType(121); //同 Chip_SCL8080 (081)
        public static readonly ChipType CHIP8080 = new ChipType(121); //同 Chip_SCL8080 (081)
        public static readonly ChipType NovaChipSCL8080 = new ChipType(121); //同 Chip_SCL8080 (352)
        // The D3 chip the SCL8080 capability page (352) tells apart; no code for it was found in the tree (0x3400 block).
        public static readonly ChipType NovaChipD3 = new ChipType(0x3400);
        public static readonly ChipType Chip2169 = Chip_ICND2169; // 347
        #endregion

        #region 未分配编号的芯片
        // Chips that the program names but whose hardware code no table here gives. They are
        // numbered from 0x1000 up, apart from every real code, so none can match another chip.
        public static readonly ChipType Chip_DP3252 = new ChipType(4096);
        public static readonly ChipType Chip_DP3357 = new ChipType(4097);
        public static readonly ChipType Chip_DP3367S = new ChipType(4098);
        // Name the DP3365S chip part (129) uses for its DP3367S variant.
        public static readonly ChipType TYPE_DP3367S = Chip_DP3367S;
        public static readonly ChipType Chip_FM6869 = new ChipType(4099);
        public static readonly ChipType Chip_GW6208 = new ChipType(4100);
        public static readonly ChipType Chip_GovernorLs = new ChipType(4101);
        public static readonly ChipType Chip_ICND2069_TEST = new ChipType(4102);
        public static readonly ChipType Chip_ICND2100_ZJK = new ChipType(4103);
        public static readonly ChipType Chip_ICND7001 = new ChipType(4104);
        public static readonly ChipType Chip_MBI5252H = new ChipType(4105);
        public static readonly ChipType Chip_MBI5252I = new ChipType(4106);
        public static readonly ChipType Chip_MBI5268_GS = new ChipType(4107);
        public static readonly ChipType Chip_MUL5202H = new ChipType(4108);
        public static readonly ChipType Chip_MUL5203H = new ChipType(4109);
        public static readonly ChipType Chip_MUL5204H = new ChipType(4110);
        public static readonly ChipType Chip_SCK3079 = new ChipType(4111);
        public static readonly ChipType Chip_SCL8081L = new ChipType(4112);
        public static readonly ChipType Chip_SCL8110G = new ChipType(4113);
        public static readonly ChipType Chip_SCL8110L = new ChipType(4114);
        public static readonly ChipType Chip_SM16169SH_SL = new ChipType(4115);
        public static readonly ChipType Chip_SM16169SW = new ChipType(4116);
        public static readonly ChipType Chip_SM16189SC = new ChipType(4117);
        public static readonly ChipType Chip_SM16208 = new ChipType(4118);
        public static readonly ChipType Chip_SM16269 = new ChipType(4119);
        public static readonly ChipType Chip_SM16269S = new ChipType(4120);
        public static readonly ChipType Chip_SM16269SW = new ChipType(4121);
        public static readonly ChipType Chip_SM16380SH_SA = new ChipType(4122);
        public static readonly ChipType Chip_SM16386S = new ChipType(4123);
        public static readonly ChipType Chip_SM16386SH = new ChipType(4124);
        public static readonly ChipType Chip_SM16510SC = new ChipType(4125);
        public static readonly ChipType Chip_TX1816 = new ChipType(4126);
        public static readonly ChipType Chip_UCS2912 = new ChipType(4127);
        public static readonly ChipType Chip_xcolor888 = new ChipType(4128);
        public static readonly ChipType Chip_xcolor999 = new ChipType(4129);
        public static readonly ChipType QS2633 = new ChipType(4130);

        // Names the ICND2100 chip part (266) uses for the chip and its RGBV extend property (one chip code, as SM16259's RGBV property uses Chip_SM16259).
        public static readonly ChipType ICND2100 = Chip_ICND2100;
        public static readonly ChipType ICND2100RGBV = Chip_ICND2100;
        // Names the SCL8081 chip part (280) uses for the chip (its capability page calls it ICN8081).
        public static readonly ChipType eSCL8081 = Chip_SCL8081;
        public static readonly ChipType CHIP_SCL8081 = Chip_SCL8081;
        public static readonly ChipType SCL8081 = Chip_SCL8081;
        public static readonly ChipType ICN8081 = Chip_SCL8081;
        // The chip the SCL8081 capability page checks the module's driver chip against (at least 10 scans); no code for it
        // was found in the tree.
        public static readonly ChipType ICN8181 = new ChipType(4131);
        // 218 names the MCTRL4K controller as its default chip type; it takes the card's code.
        public static readonly ChipType MCTRL4K = new ChipType(0x1103);
        // Names the CS2066 chip part (161) uses for the chip.
        public static readonly ChipType CS2066 = Chip_CS2066;
        public static readonly ChipType ChipCS2066 = Chip_CS2066;
        // The driver chip the CS2066 capability page treats apart (fixed timings, no range check); no code for it
        // was found in the tree, so it is numbered apart.
        public static readonly ChipType ChipD7 = new ChipType(0x1500);
        // The C8325 chip part (197): its scanner config, special-IC data and capability page give the code 349.
        public static readonly ChipType C8325 = new ChipType(349);
        public static readonly ChipType CHIP_C8325 = C8325;
        // Names the CFD455C chip part (064) uses for the chip, and for the 8455 chip its group strategy pairs it with.
        public static readonly ChipType GigaDeviceCFD455C = Chip_CFD455C;
        public static readonly ChipType ChipTypeCFD455C = Chip_CFD455C;
        public static readonly ChipType CFD455C = Chip_CFD455C;
        public static readonly ChipType Chip8455MBI = Chip_C8455;
        // The MBI5261 chip part (251) names its chip by code 290 throughout.
        public static readonly ChipType ChipTypeMBI5261 = new ChipType(290);
        // Name the ICND2152 chip part (392) uses for the chip.
        public static readonly ChipType ICND2152 = Chip_ICND2152;
        // Name the TBS5266B chip part (282) uses for the chip.
        public static readonly ChipType E_CHIP_TBS5266B = Chip_TBS5266B;

        /// <summary>
        /// 芯片号码（整数），按芯片名取用：new ChipType(ICType.ChipICND2152)。
        /// </summary>
        public static class ICType
        {
            public const int ChipICND2152 = 289;
            // The HX8128 chip (390) gives code 305.
            public const int HX8128 = 305;
        }

        /// <summary>
        /// 芯片号码（整数），按芯片名取用：new ChipType(ENUM.ICN3100) (207).
        /// </summary>
        public static class ENUM
        {
            public const int ICN3100 = 257;
        }
        // The AP6111L (016) and GS8208 (187) chip parts build their chips from these codes.
        public static readonly ChipType Chip_AP6111L = new ChipType(261);
        public static readonly ChipType Chip_GS8208 = new ChipType(266);
        // Name the DP3364S extend property (107) uses for the chip.
        public static readonly ChipType DP3364S = Chip_DP3364S;
        // Name the FM6127 extend property (076) uses for the chip.
        public static readonly ChipType ChipFM6127 = Chip_FM6127;
        // Name the FM6363 chip part (099) uses for its RGBV extend property (FM6363 stands above).
        public static readonly ChipType CHIP_FM6363RGBV = Chip_FM6363;
        // Names the CNS7153 chip part (043) uses for the chip.
        public static readonly ChipType CNS7153 = Chip_CNS7153;
        public static readonly ChipType ChipCNS7153 = Chip_CNS7153;
        public static readonly ChipType ICN7153 = Chip_CNS7153;
        // The FM6565E (102) and AXP020 (120) chips, with the codes their chip parts use.
        public static readonly ChipType Chip_FM6565E = new ChipType(405);
        public static readonly ChipType Chip_AXP020 = new ChipType(321);
        // The CFD304 chip part (385) builds its chip from ChipTypeEnum.CFD304 (code 401, as its RGBV extend property gives).
        public static readonly ChipType Chip_CFD304 = new ChipType((int)ChipTypeEnum.CFD304);
        // The HX8932 chip, with the code its chip part (349) uses.
        public static readonly ChipType Chip_HX8932 = new ChipType(390);
        // Names the adjust-lines form (115) uses: LS99XX and MBI chips with a field above.
        public static readonly ChipType _9929 = Chip_LS9929;
        public static readonly ChipType _9935 = Chip_LS9935;
        public static readonly ChipType _9926 = Chip_LS9926;
        public static readonly ChipType _9930 = Chip_LS9930;
        public static readonly ChipType MBI5153 = Chip_MBI5153;
        public static readonly ChipType MBI5253 = Chip_MBI5253;
        public static readonly ChipType MBI5354 = Chip_MBI5354;
        // Chips the adjust-lines form (115) names with no code anywhere in the tree: numbered apart (0x1D00 block).
        public static readonly ChipType MBI5024 = new ChipType(0x1D00);
        public static readonly ChipType MBI5024D = new ChipType(0x1D01);
        public static readonly ChipType MBI5154 = new ChipType(0x1D02);
        public static readonly ChipType MBI5256 = new ChipType(0x1D03);
        // Bounds the LS chip pages (128) compare chips with: chips up to them are the one-byte chips named "Chip_XXX"
        // (compared by the part after "Chip_"); those above are two-byte plug-in chips, named whole in ChipDic2Byte.
        // The tree gives no code for these names; they stand for the last one-byte code.
        public static readonly ChipType End = Unknown;
        public static readonly ChipType NODEF = Unknown;
        public static readonly ChipType LCX9938 = Unknown;
        public static readonly ChipType LS9031 = Unknown;
        // The LS9005 chip (326's extend page); no code for it was found in the tree, so it is numbered apart (0x2D00
        // block). Its first name is the LSChipEnum name that the LS hub starts the chip library with.
        public static readonly ChipType LS9005 = new ChipType(0x2D00);
        public static readonly ChipType TypeLS9005 = LS9005;
        // Chips the hardware-config accessors (025) name with no code anywhere in the tree: numbered apart (0x2000 block).
        public static readonly ChipType SONIX_LX6203 = new ChipType(0x2000);
        public static readonly ChipType Xilinx3500 = new ChipType(0x2001);
        // The LS9952 chip (314), with the names its plug-in uses; no code for it was found in the tree (0x2D00 block).
        public static readonly ChipType CHIP_LS9952 = new ChipType(0x2D01);
        public static readonly ChipType StandardLS9952 = CHIP_LS9952;
        // The LS9001H chip (019); no code for it was found in the tree (0x2D00 block).
        public static readonly ChipType LS9001H = new ChipType(0x2D02);
        // The LS9932 chip, with the names its plug-in (078) uses; no code for it was found in the tree (0x2D00 block).
        public static readonly ChipType LS9932 = new ChipType(0x2D03);
        public static readonly ChipType MBI9932 = LS9932;
        public static readonly ChipType ChipLS9932 = LS9932;
        public static readonly ChipType CT9932 = LS9932;
        // The LD1074 chip (243), with the code its ChipLD1074Info reports.
        public static readonly ChipType LD1074 = new ChipType(282);
        // The name the ICND2100 capability page (042) gives its chip: the chip of 266's ChipICND2100Info.
        public static readonly ChipType PrimaryICND2100 = Chip_ICND2100;
        // Names the HS3257 chip part (310) uses for Chip_HS3257; the HS3256 RGB module it compares with has no code in the tree (0x3200 block).
        public static readonly ChipType CHIP_HS3257 = Chip_HS3257;
        public static readonly ChipType ChipHS3257 = Chip_HS3257;
        public static readonly ChipType EM1832A_HS3257 = Chip_HS3257;
        public static readonly ChipType CHIP_HS3256RGB = new ChipType(0x3200);
        // The ICN2038S chip under the name the RT5977 wizard (053) compares module chips with.
        public static readonly ChipType ICN2038S = Chip_ICN2038S;
        // The DP3265 series chip (227), built from ChipTypeEnum.DP3265Series (318, as its extend page gives).
        public static readonly ChipType DP3265Series = new ChipType((int)ChipTypeEnum.DP3265Series);
        // Names the MBI5251 chip part (285) uses for its chip (code 175) and its RGBV form; the 5023 driver its
        // capability page tells apart has no code in the tree (0x2F00 block).
        public static readonly ChipType MBI5251 = Chip_MBI5251, MBI5251RGBVChip = Chip_MBI5251, MBI5251_RGBV = Chip_MBI5251, GCHIP_5251 = Chip_MBI5251;
        public static readonly ChipType GCHIP_5023 = new ChipType(0x2F00);
        // Names the SM16380SH chip group (289) tells its variants by: the SM16169SW, SM16380SW, SM16269SW and SM16189SC.
        public static readonly ChipType TypeSM16169SWRGB = Chip_SM16169SW, TypeSM16380SWRGB = Chip_SM16380SW, TypeSM16269SW = Chip_SM16269SW, TypeSM16189SC = Chip_SM16189SC;
        // Names the ICND2165 chip part (311) uses for its group chip and the group's members.
        public static readonly ChipType IC_ICND2165 = Chip_ICND2165;
        public static readonly ChipType ICND2165 = Chip_ICND2165;
        public static readonly ChipType IC_ICND1069 = Chip_ICND1069;
        public static readonly ChipType IC_ICND2055_S = Chip_ICND2055S;
        // Names the ICND2210 plug-in (343) uses for its chip; its OEM form and the ICND2157 have no code in the tree (0x3300 block).
        public static readonly ChipType ICND2210 = Chip_ICND2210, Icnd2210 = Chip_ICND2210, _2210 = Chip_ICND2210, ICND2159 = Chip_ICND2159;
        public static readonly ChipType ICND2210OEM = new ChipType(0x3300);
        public static readonly ChipType ICND2157 = new ChipType(0x3301);
        // Names the SM16369 plug-in (363) uses for its chip and the ICND2055; the ICND2053E has no code in the tree (0x3300 block).
        public static readonly ChipType SM16369 = Chip_SM16369, CT_SM16369 = Chip_SM16369, ChipSM16369RGBV = Chip_SM16369, CHIP_SM16369 = Chip_SM16369;
        public static readonly ChipType CHIP_ICND2055 = Chip_ICND2055;
        public static readonly ChipType CHIP_ICND2053E = new ChipType(0x3302);
        // Names the DP3369S chip part (372) uses for its chip.
        public static readonly ChipType DP3369S = Chip_DP3369S;
        public static readonly ChipType ChipDP3369S = Chip_DP3369S;
        // The SM16609 chip (294); no code for it in the tree (0x2F00 block).
        public static readonly ChipType SM16609 = new ChipType(0x2F01);
        // Names the FM6555 plug-in (365) uses for its chip.
        public static readonly ChipType FM6555 = Chip_FM6555, FM6555RGBV = Chip_FM6555;
        // Names the DP3246 plug-in (393) uses for its chip and the DP3265; the DP9812 has no code in the tree (0x3300 block).
        public static readonly ChipType DP3246 = Chip_DP3246, NationStarDP3246 = Chip_DP3246, DP3265 = Chip_DP3265;
        public static readonly ChipType DP9812 = new ChipType(0x3303);
        // Names the UCS5603 plug-in (370) uses for its chip; its UCS5803 RGB form has no code in the tree (0x3300 block).
        public static readonly ChipType UCS5603 = Chip_UCS5603;
        public static readonly ChipType UCS5803RGB = new ChipType(0x3304);
        #endregion

        #region 重载

        /// <summary>
        /// Lets a plain code be used where a chip is expected, for example (ChipType)255.
        /// </summary>
        public static implicit operator ChipType(int chipCode)
        {
            return new ChipType(chipCode);
        }

        /// <summary>
        /// Lets a chip named by ChipTypeEnum be used where a chip is expected (121 assigns and builds chips from it).
        /// </summary>
        public static implicit operator ChipType(ChipTypeEnum chipType)
        {
            return new ChipType((int)chipType);
        }

        public static explicit operator int(ChipType chip)
        {
            return chip.ChipCode;
        }

        public static bool operator ==(ChipType a, ChipType b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null || (object)b == null)
            {
                return false;
            }
            return a.ChipCode == b.ChipCode;
        }

        public static bool operator !=(ChipType a, ChipType b)
        {
            return !(a == b);
        }

        public static bool operator >(ChipType a, ChipType b)
        {
            return a.ChipCode > b.ChipCode;
        }

        public static bool operator <(ChipType a, ChipType b)
        {
            return a.ChipCode < b.ChipCode;
        }

        public static bool operator >=(ChipType a, ChipType b)
        {
            return a.ChipCode >= b.ChipCode;
        }

        public static bool operator <=(ChipType a, ChipType b)
        {
            return a.ChipCode <= b.ChipCode;
        }

        public override bool Equals(object obj)
        {
            ChipType other = obj as ChipType;
            return (object)other != null && this.ChipCode == other.ChipCode;
        }

        public override int GetHashCode()
        {
            return this.ChipCode.GetHashCode();
        }

        public int CompareTo(ChipType chipType)
        {
            return this.ChipCode.CompareTo(chipType.ChipCode);
        }

        /// <summary>
        /// The name of the first field with this code (e.g. "Chip_MBI5152"); a code with no field
        /// gives its number, which ChipTypeHelper.Parse reads back.
        /// </summary>
        public override string ToString()
        {
            return ChipTypeHelper.FieldName(this.ChipCode) ?? this.ChipCode.ToString();
        }

        // The conversions of IConvertible give the code, as 350's register configurations read it (Convert.ToByte(chip)); as text the chip is its name.
        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
        bool IConvertible.ToBoolean(IFormatProvider provider) { return Convert.ToBoolean(ChipCode, provider); }
        byte IConvertible.ToByte(IFormatProvider provider) { return Convert.ToByte(ChipCode, provider); }
        char IConvertible.ToChar(IFormatProvider provider) { return Convert.ToChar(ChipCode, provider); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { return Convert.ToDateTime(ChipCode, provider); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { return Convert.ToDecimal(ChipCode, provider); }
        double IConvertible.ToDouble(IFormatProvider provider) { return Convert.ToDouble(ChipCode, provider); }
        short IConvertible.ToInt16(IFormatProvider provider) { return Convert.ToInt16(ChipCode, provider); }
        int IConvertible.ToInt32(IFormatProvider provider) { return ChipCode; }
        long IConvertible.ToInt64(IFormatProvider provider) { return ChipCode; }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { return Convert.ToSByte(ChipCode, provider); }
        float IConvertible.ToSingle(IFormatProvider provider) { return ChipCode; }
        string IConvertible.ToString(IFormatProvider provider) { return ToString(); }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) { return Convert.ChangeType(ChipCode, conversionType, provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { return Convert.ToUInt16(ChipCode, provider); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { return Convert.ToUInt32(ChipCode, provider); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { return Convert.ToUInt64(ChipCode, provider); }

        #endregion
        // Names the ICND2112 chip part (138) uses for the chip.
        public static readonly ChipType ICND2112 = Chip_ICND2112;
        public static readonly ChipType ChipICND2112 = Chip_ICND2112;
        // The LS9937 chip (201), with the names its plug-in uses; no code for it was found in the tree (the LS hub numbers it 24 in its own chip list), so it is numbered apart (0x2800 block).
        public static readonly ChipType ChipLS9937 = new ChipType(0x2800);
        public static readonly ChipType Scan9937 = ChipLS9937;
        // The GALVITRA2200 chip part (284) gives its chip code 399.
        public static readonly ChipType CHIP_GALVITRA2200 = new ChipType(399);
        // The LS9956 chip (224), with the names its plug-in uses; no code for it was found in the tree (the LS hub numbers it 25 in its own chip list), so it is numbered apart (0x2910 block).
        public static readonly ChipType LS9956 = new ChipType(0x2916);
        public static readonly ChipType ChipLS9956 = LS9956;
        public static readonly ChipType eChipTypeLS9956 = LS9956;
        // The CFD465A chip (317); no code for it was found in the tree, so it is numbered apart (0x3240 block).
        public static readonly ChipType CFD465A = new ChipType(0x3240);
        // The LS9937D chip (080); no code for it was found in the tree (the LS hub numbers it 29 in its own chip list), so it is numbered apart (0x3700 block).
        public static readonly ChipType LS9937D = new ChipType(0x3700);
        public static readonly ChipType Ls9937D = LS9937D;
        // The LS9001 chip (089); its auto-set gives the code 348.
        public static readonly ChipType ChipType_LS9001 = new ChipType(348);
        public static readonly ChipType LS9001 = ChipType_LS9001;
        // The name the LS9935B chip part (114) uses.
        public static readonly ChipType LS9935B = Chip_LS9935B;
        // Names the XM10486G chip part (072) uses for its chip and the two chips its group pairs it with.
        public static readonly ChipType XM10486 = Chip_XM10486G, XM10486G = Chip_XM10486G, _10486g = Chip_XM10486G, CHIP_XM10486G = Chip_XM10486G;
        public static readonly ChipType XM11203 = Chip_XM11203G, XM11206 = Chip_XM11206G;
        // Names the DP3265 chip part (074) uses for the chips of its group.
        public static readonly ChipType ICTypeDP3265 = Chip_DP3265, ICTypeDP3265I = Chip_DP3265I, ICTypeDP3269 = Chip_DP3269;
        // The CFD335B chip (170) with the code its info and properties give (421), and the CFD335 its group names (Chip_CFD335A).
        public static readonly ChipType HC335B = new ChipType(421), CFD335 = Chip_CFD335A;
        // Names the XM11202G chip part (147) uses for its chip.
        public static readonly ChipType XM11202G = Chip_XM11202G, XM11202GRGBV = Chip_XM11202G, CHIP_XM11202G = Chip_XM11202G;
        // The TBS2218 chip (155) with the code its info and pages give (304).
        public static readonly ChipType ChipTBS2218 = new ChipType(304);
        // Names the FM6353 chip part (303) uses for the chip.
        public static readonly ChipType FM6353 = Chip_FM6353, ChipFM6353RGBV = Chip_FM6353, RGB_FM6353V = Chip_FM6353;
        // Name the ICND2168 chip part (222) uses for the chip.
        public static readonly ChipType ICND2168 = Chip_ICND2168;
        // Names the LS9928 chip part (256) uses for the chip.
        public static readonly ChipType ChipTypeLS9928 = Chip_LS9928, ChipLS9928 = Chip_LS9928;
        // Names the CFD325A chip part (277) uses for the chip.
        public static readonly ChipType CFD325 = Chip_CFD325A, CFD325A = Chip_CFD325A, ChipCFD325A = Chip_CFD325A;
        // Name the SM16169SH chip part (296) uses for the chip.
        public static readonly ChipType SM16169SH = Chip_SM16169SH;
        // Names the ICND1068 chip part (306) uses for the chip.
        public static readonly ChipType ICND1068 = Chip_ICND1068, ChipICND1068 = Chip_ICND1068, G_ICND1068 = Chip_ICND1068;

        /// <summary>
        /// The form the SM16289 chip part (263) builds its chip type in: the chip's configuration
        /// index (its chip code) and whether a warning is shown; this model looks nothing up, so
        /// there is nothing to warn about.
        /// </summary>
        public ChipType(uint configIndex, bool bIsShowWarn)
            : this((int)configIndex)
        {
        }

        /// <summary>
        /// 芯片类别 — the ICN2260mini capability page (261) builds its chip type from it; its code, 313,
        /// as the chip's info gives it.
        /// </summary>
        public enum EmChipCategory
        {
            EmChipCategory_ICN2260mini = 313,
        }
        // Names the RT5965 chip part (334) uses for its chip.
        public static readonly ChipType RT5965 = Chip_RT5965, ChipRT5965 = Chip_RT5965;
        // Name the MBI5762A chip part (366) uses for its chip.
        public static readonly ChipType MBI5762A = Chip_MBI5762A;
        // The NT27003 chip (369), with the names its plug-in uses; no code for it in the tree (0x3A00 block).
        public static readonly ChipType NT27003 = new ChipType(0x3A00);
        public static readonly ChipType CT_NT27003 = NT27003, CHIPNT27003RGBV = NT27003, 四零三三 = NT27003;
        // The LS9004 chip (395), with the names its plug-in uses; no code for it in the tree (0x3A00 block).
        public static readonly ChipType LS9004 = new ChipType(0x3A01);
        public static readonly ChipType ChipLS9004 = LS9004, en_GRAYSCALE9004 = LS9004;
        // Name the ICND3069 chip part (329) gives its extend property (code 374).
        public static readonly ChipType ICND3069_06_93 = Chip_ICND3069;
        // The MBI5759B chip (219); its plug-in gives the code 269.
        public static readonly ChipType MBI5759B = new ChipType(269);
        // The driver chips the MBI5759 capability page (265) tells apart (ICN2037BM: one or two subfields; MBI9348, MBI5366: fixed
        // row-change point); no code for them in the tree (0x3C80 block).
        public static readonly ChipType ICN2037BM = new ChipType(0x3C80);
        public static readonly ChipType MBI9348 = new ChipType(0x3C81);
        public static readonly ChipType MBI5366 = new ChipType(0x3C82);
    }
}
