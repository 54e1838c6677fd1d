/*
 * Wraps an integer chip code in a small reference type and publishes a long table of named shared
 * instances, one per listed code, with 0 as the unspecified default. Implicit conversions let
 * callers pass an int or decimal text where a chip type is expected. They can convert back to the
 * number or, by reflecting over the table, to the field name, but the two string directions do not
 * round-trip. Equality, hashing and ordering all compare ChipCode alone, so any instance carrying
 * a number stands in for the shared field with that number. A static helper rewrites a few (code,
 * sub-type byte) pairs into different pairs and passes every other pair through unchanged.
 */
using System;
using Common.Log;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// Instances are compared by number, never by reference: ==, !=, Equals and GetHashCode all
    /// read ChipCode, so new ModuleChipType(8) is equal to whichever shared field holds 8. The
    /// class declares no comparison interface, so the CompareTo below is reached only by direct
    /// calls.
    /// </summary>
    public class ModuleChipType
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="a">芯片的号码。</param>
        public ModuleChipType(int a) { ChipCode = a; }

        /// <summary>
        /// Leaves ChipCode at the int default 0, so the result equals Chip_CommonBase under == and
        /// Equals, and the string conversion names it after that field.
        /// </summary>
        public ModuleChipType() { }

        /// <summary>
        /// 芯片编号。
        /// </summary>
        public int ChipCode { get; set; }

        /// <summary>
        /// Code 0 is also what a null chip becomes when converted to int and what unparsable text
        /// becomes when converted from string. The string conversion likewise falls back to this
        /// field's name for a null chip or for a code no field holds.
        /// </summary>
        public static readonly ModuleChipType Chip_CommonBase = new ModuleChipType(0);//0 表示未指明芯片类型
        /// <summary>
        /// From here through Chip_SM16237 the codes run 1, 2, 3 up to 99, one per line in
        /// declaration order. Later groups are not kept in numeric order, so read the number in
        /// each constructor call rather than the position of the line.
        /// </summary>
        public static readonly ModuleChipType Chip_MBI5028 = new ModuleChipType(1);
        public static readonly ModuleChipType Chip_MBI5030 = new ModuleChipType(2);
        public static readonly ModuleChipType Chip_MBI5036 = new ModuleChipType(3);
        public static readonly ModuleChipType Chip_MBI5040 = new ModuleChipType(4);
        public static readonly ModuleChipType Chip_MBI5042 = new ModuleChipType(5);
        public static readonly ModuleChipType Chip_MBI5050 = new ModuleChipType(6);
        public static readonly ModuleChipType Chip_MBI5167 = new ModuleChipType(7);
        public static readonly ModuleChipType Chip_DM13H = new ModuleChipType(8);
        public static readonly ModuleChipType Chip_P2518 = new ModuleChipType(9);
        public static readonly ModuleChipType Chip_SUM2017 = new ModuleChipType(10);
        public static readonly ModuleChipType Chip_P2510 = new ModuleChipType(11);
        public static readonly ModuleChipType Chip_RFT3630 = new ModuleChipType(12);
        public static readonly ModuleChipType Chip_MBI5034 = new ModuleChipType(13);
        public static readonly ModuleChipType Chip_SUM2018 = new ModuleChipType(14);
        public static readonly ModuleChipType Chip_SUM2030 = new ModuleChipType(15);
        public static readonly ModuleChipType Chip_MBI5037 = new ModuleChipType(16);
        public static readonly ModuleChipType Chip_MBI5039 = new ModuleChipType(17);
        public static readonly ModuleChipType Chip_MY9268 = new ModuleChipType(18);
        public static readonly ModuleChipType Chip_SCL8060 = new ModuleChipType(19);
        public static readonly ModuleChipType Chip_MBI5224 = new ModuleChipType(20);
        public static readonly ModuleChipType Chip_MBI5051 = new ModuleChipType(21);
        public static readonly ModuleChipType Chip_MBI5052 = new ModuleChipType(22);
        public static readonly ModuleChipType Chip_MBI5053 = new ModuleChipType(23);
        public static readonly ModuleChipType Chip_MY9266 = new ModuleChipType(24);
        public static readonly ModuleChipType Chip_MY9269 = new ModuleChipType(25);

        public static readonly ModuleChipType Chip_MBI5042B = new ModuleChipType(26);
        public static readonly ModuleChipType Chip_MBI5045 = new ModuleChipType(27);
        public static readonly ModuleChipType Chip_SUM2032 = new ModuleChipType(28);
        public static readonly ModuleChipType Chip_MBI5152 = new ModuleChipType(29);
        public static readonly ModuleChipType Chip_MY9221 = new ModuleChipType(30);
        public static readonly ModuleChipType Chip_MBI5124 = new ModuleChipType(31);
        public static readonly ModuleChipType Chip_MBI5151 = new ModuleChipType(32);
        public static readonly ModuleChipType Chip_MBI5153 = new ModuleChipType(33);
        public static readonly ModuleChipType Chip_MY9163 = new ModuleChipType(34);
        public static readonly ModuleChipType Chip_MBI6030 = new ModuleChipType(35);
        public static readonly ModuleChipType Chip_RT5924 = new ModuleChipType(36);
        public static readonly ModuleChipType Chip_MY9262 = new ModuleChipType(37);
        public static readonly ModuleChipType Chip_SM16136 = new ModuleChipType(38);
        public static readonly ModuleChipType Chip_MY9868 = new ModuleChipType(39);
        public static readonly ModuleChipType Chip_SUM2028 = new ModuleChipType(40);
        public static readonly ModuleChipType Chip_TLC5958 = new ModuleChipType(41);
        public static readonly ModuleChipType Chip_MBI5266 = new ModuleChipType(42);
        public static readonly ModuleChipType Chip_SM16158 = new ModuleChipType(43);
        public static readonly ModuleChipType Chip_TLC5929 = new ModuleChipType(44);
        public static readonly ModuleChipType Chip_MBI5166 = new ModuleChipType(45);
        public static readonly ModuleChipType Chip_MBI5155 = new ModuleChipType(46);
        public static readonly ModuleChipType Chip_MBI5122 = new ModuleChipType(47);
        public static readonly ModuleChipType Chip_MBI6023 = new ModuleChipType(48);
        public static readonly ModuleChipType Chip_MBI5124A = new ModuleChipType(49);
        public static readonly ModuleChipType Chip_MY9366 = new ModuleChipType(50);
        public static readonly ModuleChipType Chip_MBI5252 = new ModuleChipType(51);
        public static readonly ModuleChipType Chip_MBI5043 = new ModuleChipType(52);
        public static readonly ModuleChipType Chip_MBIA043 = new ModuleChipType(53);
        public static readonly ModuleChipType Chip_MY9862 = new ModuleChipType(54);
        public static readonly ModuleChipType Chip_MBI5041B = new ModuleChipType(55);
        public static readonly ModuleChipType Chip_MBI5041Q = new ModuleChipType(56);
        public static readonly ModuleChipType Chip_MBI5038 = new ModuleChipType(57);
        public static readonly ModuleChipType Chip_ICN2038 = new ModuleChipType(58);
        public static readonly ModuleChipType Chip_ICN2027 = new ModuleChipType(59);
        public static readonly ModuleChipType Chip_SM16027 = new ModuleChipType(60);
        public static readonly ModuleChipType Chip_SM16159 = new ModuleChipType(61);
        public static readonly ModuleChipType Chip_TLS3001 = new ModuleChipType(62);
        public static readonly ModuleChipType Chip_TLC59581 = new ModuleChipType(63);
        public static readonly ModuleChipType Chip_MBI5353 = new ModuleChipType(64);
        public static readonly ModuleChipType Chip_GW6205 = new ModuleChipType(65);
        public static readonly ModuleChipType Chip_GW6202B = new ModuleChipType(66);
        public static readonly ModuleChipType Chip_SUM2017T = new ModuleChipType(67); //相对于SUM2017,绝对电流值不同

        public static readonly ModuleChipType Chip_SUM2033 = new ModuleChipType(68);
        public static readonly ModuleChipType Chip_MY9231 = new ModuleChipType(69);
        public static readonly ModuleChipType Chip_SUM2130 = new ModuleChipType(70);
        public static readonly ModuleChipType Chip_SUM2131 = new ModuleChipType(71);
        public static readonly ModuleChipType Chip_MY9868A = new ModuleChipType(72);
        public static readonly ModuleChipType Chip_MY9862A = new ModuleChipType(73);
        public static readonly ModuleChipType Chip_ICN2038A = new ModuleChipType(74);
        public static readonly ModuleChipType Chip_MY9263 = new ModuleChipType(75);
        public static readonly ModuleChipType Chip_UCS9812 = new ModuleChipType(76);
        public static readonly ModuleChipType Chip_MBI5051B = new ModuleChipType(77);// 相对于MBI5051, 多了 对于 DAT/CLK 的新IO 输入格式
        public static readonly ModuleChipType Chip_MBI6020 = new ModuleChipType(78);
        public static readonly ModuleChipType Chip_MBI5253 = new ModuleChipType(79);
        public static readonly ModuleChipType Chip_MBI6120 = new ModuleChipType(80);
        public static readonly ModuleChipType Chip_ICN2053 = new ModuleChipType(81);
        public static readonly ModuleChipType Chip_MY9373 = new ModuleChipType(82);
        public static readonly ModuleChipType Chip_SM16017S = new ModuleChipType(83);
        public static readonly ModuleChipType Chip_SC6618 = new ModuleChipType(84);
        public static readonly ModuleChipType Chip_SM16207S = new ModuleChipType(85);
        public static readonly ModuleChipType Chip_SUM2117 = new ModuleChipType(86); //Sonix推出的SUM2033的小改版.修改了驱动电流,灰阶数
        public static readonly ModuleChipType Chip_TLC5948A = new ModuleChipType(87);
        public static readonly ModuleChipType Chip_ICN2038S = new ModuleChipType(88);
        public static readonly ModuleChipType Chip_MY9348 = new ModuleChipType(89);
        public static readonly ModuleChipType Chip_SUM2035 = new ModuleChipType(90);
        public static readonly ModuleChipType Chip_SUM2135 = new ModuleChipType(91);
        public static readonly ModuleChipType Chip_SUM20167 = new ModuleChipType(92);
        public static readonly ModuleChipType Chip_TM1916 = new ModuleChipType(93);
        public static readonly ModuleChipType Chip_SUM2030T = new ModuleChipType(94); //Sonix 推出了SUM2030的带倍率的版本,灰阶变为1024.校正方法与SUM2030相同
        public static readonly ModuleChipType Chip_GW6808 = new ModuleChipType(95);
        public static readonly ModuleChipType Chip_GW98XX = new ModuleChipType(96);
        public static readonly ModuleChipType Chip_SC6660 = new ModuleChipType(97);
        public static readonly ModuleChipType Chip_LS9960 = new ModuleChipType(98);//32+512Bytes
        public static readonly ModuleChipType Chip_SM16237 = new ModuleChipType(99);
        /// <summary>
        /// 适用于通用2038S的芯片，灰阶值无倍增
        /// </summary>      
        public static readonly ModuleChipType Chip_ICN2038S_Common = new ModuleChipType(100), Chip_LS9918 = new ModuleChipType(101);//110Byte

        /// <summary>
        /// Codes 100 and 101 are declared together in the single declaration just above, so the doc
        /// comment there heads a declaration that holds two fields. The run continues here at 102.
        /// </summary>
        public static readonly ModuleChipType Chip_UCS5603 = new ModuleChipType(102);
        public static readonly ModuleChipType Chip_MBI5125 = new ModuleChipType(103);
        public static readonly ModuleChipType Chip_MBI5125A = new ModuleChipType(104);

        //1端输出的芯片开始
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2100 = new ModuleChipType(105);
        public static readonly ModuleChipType Chip_ICND2110 = new ModuleChipType(106);
        /// <summary>
        /// Each [OneByteChip] line belongs only to the field declaration right after it, so
        /// inserting a field between an attribute and its field moves the mark to the new field.
        /// Chip_ICND2055, code 107, is the target ConvertGroupChipId gives two different sources:
        /// 118 with sub-type 1 and 199 with sub-type 2. After the rewrite, only the sub-type byte
        /// tells them apart.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2055 = new ModuleChipType(107);
        // The chip whose script ChipManager (119) falls back to; no code for it was found, so it is
        // numbered apart from every other chip code.
        public static readonly ModuleChipType HD_8962 = new ModuleChipType(8962);
        /// <summary>
        /// The run resumes at 108, the next number after 107. Where declaration order and numbers
        /// part ways, as they do around this entry, equality and ordering use the numbers.
        /// </summary>
        public static readonly ModuleChipType Chip_ICN2045 = new ModuleChipType(108);
        public static readonly ModuleChipType Chip_ICN2013 = new ModuleChipType(109);
        public static readonly ModuleChipType Chip_ICN2050 = new ModuleChipType(110);
        public static readonly ModuleChipType Chip_ICN205X = new ModuleChipType(111);
        public static readonly ModuleChipType Chip_SM16227 = new ModuleChipType(112); //中国芯的类似于MBI 5056 的1级驱动.通过指示灯管.
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9929 = new ModuleChipType(113);
        public static readonly ModuleChipType Chip_MBI5354 = new ModuleChipType(114);
        public static readonly ModuleChipType Chip_SM16188B = new ModuleChipType(115);
        public static readonly ModuleChipType Chip_FM6182 = new ModuleChipType(116);
        public static readonly ModuleChipType Chip_MBI5359 = new ModuleChipType(117); //新出品的MBI5359

        /// <summary>
        /// Chip_ICN2065, code 118, is one of the sources ConvertGroupChipId rewrites: it becomes
        /// 107 with sub-type 1, whatever sub-type came in.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICN2065 = new ModuleChipType(118);
        public static readonly ModuleChipType Chip_MBI5253B = new ModuleChipType(119);
        public static readonly ModuleChipType Chip_MY9866 = new ModuleChipType(120); //相对于MY9868增加了PWM相位控制和Repeat功能
        [OneByteChip]
        public static readonly ModuleChipType Chip_SCL8080 = new ModuleChipType(121);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16259 = new ModuleChipType(122);
        public static readonly ModuleChipType Chip_NVS6867 = new ModuleChipType(123);
        public static readonly ModuleChipType Chip_SUM6082 = new ModuleChipType(124);
        public static readonly ModuleChipType Chip_UCS8902 = new ModuleChipType(125);
        public static readonly ModuleChipType Chip_SM16237P = new ModuleChipType(126);
        public static readonly ModuleChipType Chip_SM16227P = new ModuleChipType(127);
        public static readonly ModuleChipType Chip_MY9748 = new ModuleChipType(128);
        public static readonly ModuleChipType Chip_FM6142 = new ModuleChipType(129);
        public static readonly ModuleChipType Chip_FM6153 = new ModuleChipType(130); //贵华的1端

        public static readonly ModuleChipType Chip_ICND2200 = new ModuleChipType(131); //奕达的驱动1端ICND2260抽出来了3个大级，作为ICND2200，可以很方便产出1端的大级

        public static readonly ModuleChipType Chip_SUM2017TD = new ModuleChipType(132); //相对于SUM2017,绝对电流值不同,不卡终端(也是我们的第一种格式)  Sonix推出的SUM2033的小改版.修改了驱动电流,灰阶数
        public static readonly ModuleChipType Chip_ISA2020 = new ModuleChipType(133);


        #region 驱动
        public static readonly ModuleChipType Chip_IT1505 = new ModuleChipType(134);//无灰阶
        public static readonly ModuleChipType Chip_SM16237DS = new ModuleChipType(135);//512灰阶、无灰阶
        public static readonly ModuleChipType Chip_FM6126 = new ModuleChipType(136); //512灰阶
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9930 = new ModuleChipType(137);//512灰阶
        public static readonly ModuleChipType Chip_LD1512 = new ModuleChipType(138);
        public static readonly ModuleChipType Chip_MBI5124New = new ModuleChipType(139);//新封装的MBI5124
        public static readonly ModuleChipType Chip_UCS1912 = new ModuleChipType(140);//512灰阶无灰阶
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9961 = new ModuleChipType(141); //对应的有C5546。GetScan接口非原厂
        public static readonly ModuleChipType Chip_TLC6946 = new ModuleChipType(142); //有1232,512两种灰阶模式。
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2112 = new ModuleChipType(143);

        public static readonly ModuleChipType Chip_ICND2046 = new ModuleChipType(144);//奕达的可以单级通讯，逐点校正的1级，集成2098 
        /// <summary>
        /// The identifier mixes Latin and non-ASCII letters, which C# allows; the string conversion
        /// returns it exactly as written when the code is 145.
        /// </summary>
        public static readonly ModuleChipType Chip_ICN2038S_通用 = new ModuleChipType(145);
        #endregion

        public static readonly ModuleChipType Chip_UCS512C = new ModuleChipType(146);
        public static readonly ModuleChipType Chip_SM16359 = new ModuleChipType(147);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5759 = new ModuleChipType(148);

        public static readonly ModuleChipType Chip_MY9866_Common = new ModuleChipType(149);//这个和MY9866的区别在于，本方案只发送一包数据，完成数据转移的功能。
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9919 = new ModuleChipType(150);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5850 = new ModuleChipType(151);//128灰阶，不支持MBI5850B
        [OneByteChip]
        public static readonly ModuleChipType Chip_CNS7153 = new ModuleChipType(152);//台湾茂睿
        public static readonly ModuleChipType Chip_ICND2163 = new ModuleChipType(153);//奕达的，2069以及2163、2153S的公共驱动。2153S输出8Byte
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9917 = new ModuleChipType(154);//2012-02-28,增加了便于2012放假的驱动 
        public static readonly ModuleChipType Chip_MBI5325 = new ModuleChipType(155);//2012.03.02
        public static readonly ModuleChipType Chip_MBI5325D_DPWM = new ModuleChipType(156);//2012.03.14,之前的MBI5325 默认支持D-PWM
        public static readonly ModuleChipType Chip_SM16218 = new ModuleChipType(157); //2012.03.08
        /// <summary>
        /// This entry takes code 159 rather than the 158 the running sequence would suggest, and
        /// its neighbours carry on from 160, so only the constructor argument identifies it.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND2150 = new ModuleChipType(159); //2012.03.10
        public static readonly ModuleChipType Chip_SCIC2023 = new ModuleChipType(160);
        public static readonly ModuleChipType Chip_MY9553 = new ModuleChipType(161); //2012.03.24
        public static readonly ModuleChipType Chip_MY9553_Common = new ModuleChipType(162); //2012.05.12

        public static readonly ModuleChipType Chip_SM16169S = new ModuleChipType(163); //2012年4月
        /// <summary>
        /// Code 323 sits here beside 163 while the surrounding entries are in the 160s. The numeric
        /// order used by &lt;, &gt; and CompareTo therefore no longer matches the order of
        /// declaration.
        /// </summary>
        public static readonly ModuleChipType Chip_SM16169SH = new ModuleChipType(323); //2012年4月
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9920 = new ModuleChipType(164);//2012.03.26
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9926 = new ModuleChipType(165);//2012.3.26
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9935 = new ModuleChipType(166); //2012.03.31
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2076 = new ModuleChipType(167); //2012.03.31
        [OneByteChip]
        public static readonly ModuleChipType Chip_HX8055 = new ModuleChipType(168); //2012.3.31
        public static readonly ModuleChipType Chip_ICND2047 = new ModuleChipType(169); //2012.03.31
        public static readonly ModuleChipType Chip_SUM2036 = new ModuleChipType(170); //2012.4.7
        public static readonly ModuleChipType Chip_FM6648 = new ModuleChipType(171); //2012.04.09 东林，512,1024,4096,2048,8192
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6127 = new ModuleChipType(172); //2012.04.27 东林，512,1024,4096,2048,8192
        [OneByteChip]
        public static readonly ModuleChipType Chip_CNS7253 = new ModuleChipType(173);//2012.05.06   CNS7253 芯片的的驱动类型，同51B     1024 级， 共128级。
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM11920G = new ModuleChipType(174); //所有模组的控制器
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5251 = new ModuleChipType(175);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SCL8081 = new ModuleChipType(176); //2012.04.18
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5754 = new ModuleChipType(177); //2012.04.16
        public static readonly ModuleChipType Chip_VOD5153 = new ModuleChipType(178);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5254 = new ModuleChipType(179); //2012.04.16 巨星，512灰阶，用起来和5250A差不多
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2017 = new ModuleChipType(180); //2012.5.10 长盛科技，类似51C,512灰阶
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2017S = new ModuleChipType(181); //2012.5.10 长盛科技，CS2017的改版
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6353 = new ModuleChipType(182);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6356 = new ModuleChipType(183); //2013.5.06 东林   单级驱动芯片，最大支持1024灰阶                , 与FM6353不同之处，数据传输和锁存时钟周期不同，9 bits vs. 10 Bits。其他相同。


        [OneByteChip]
        public static readonly ModuleChipType Chip_YY6018 = new ModuleChipType(184);
        public static readonly ModuleChipType Chip_DP5525 = new ModuleChipType(185);

        /// <summary>
        /// Code 268 is declared among the 180s, and 186 does not appear in this stretch. A new
        /// entry's number has to be checked against the whole table: two fields with one code
        /// compare equal, and the string conversion returns whichever of them reflection reaches
        /// first.
        /// </summary>
        public static readonly ModuleChipType Chip_MBI5864 = new ModuleChipType(268); //用来解决51.6/3，101.2/3，50.75/3的多倍刷新率问题
        #region 1端
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2033 = new ModuleChipType(187);//长盛，原名CS2033的驱动。驱动类型同51A
        /// <summary>
        /// Code 188 is the target of the Chip_FM6864 branch in ConvertGroupChipId, which always
        /// pairs it with sub-type 1.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5264 = new ModuleChipType(188);//512-910
        /// <summary>
        /// Chip_FM6864, code 324, has no [OneByteChip] line, while the entries on both sides do.
        /// ConvertGroupChipId maps it to 188 with sub-type 1, whatever sub-type was passed in.
        /// </summary>
        public static readonly ModuleChipType Chip_FM6864 = new ModuleChipType(324);//512-910
        [OneByteChip]
        public static readonly ModuleChipType Chip_HS3257 = new ModuleChipType(189); //512，类似51A
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9935B = new ModuleChipType(190);//类似51A
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9928 = new ModuleChipType(191);//512-1820
        [OneByteChip]
        public static readonly ModuleChipType Chip_TLC6983 = new ModuleChipType(192);//512-1280
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM11201G = new ModuleChipType(193);//在FM6555基础上添加了伽玛校正功能
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM11202G = new ModuleChipType(194);//在FM6565基础上添加了伽玛校正功能
        [OneByteChip]
        public static readonly ModuleChipType Chip_AXS6018 = new ModuleChipType(195); //深圳的驱动。类似于51C. 512-1024.乘以6.
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2066 = new ModuleChipType(196); //256-8192灰阶.类似于51A的驱动格式
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16369 = new ModuleChipType(197); //2012.10.15    上海琪星
        [OneByteChip]
        public static readonly ModuleChipType Chip_HX8864 = new ModuleChipType(198); //2012.10.18   上海系杰
        /// <summary>
        /// Chip_FM6565, code 199, is rewritten by ConvertGroupChipId to 107 with sub-type 2,
        /// regardless of the sub-type given.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6565 = new ModuleChipType(199); //2012.10.30  东林
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6555 = new ModuleChipType(200); //2012.10.30  东林
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI6033 = new ModuleChipType(201);
        public static readonly ModuleChipType Chip_SCL8061 = new ModuleChipType(202); //2012.10.30
        [OneByteChip]
        public static readonly ModuleChipType Chip_RT5965 = new ModuleChipType(203); // 2012.11.30   台湾瑞侃.最高到1023
        [OneByteChip]
        public static readonly ModuleChipType Chip_MY9758 = new ModuleChipType(204); //2012.11.30

        /// <summary>
        /// Code 355 is declared among codes in the low 200s; as with every entry, the number, not
        /// the position, is what equality and ordering see.
        /// </summary>
        public static readonly ModuleChipType Chip_MY9758A = new ModuleChipType(355);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2210 = new ModuleChipType(205); //2012.12.01,奕达，初始灰阶技术，类似于MBI5026
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6047 = new ModuleChipType(206); //2012.12.02,东林
        [OneByteChip]
        public static readonly ModuleChipType Chip_DM413 = new ModuleChipType(207);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6363 = new ModuleChipType(208); //2012.12.14,东林
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2159 = new ModuleChipType(209); //2012.12.20,奕达
        public static readonly ModuleChipType Chip_RM1A00 = new ModuleChipType(210); //2012.12.19
        public static readonly ModuleChipType Chip_RT7920 = new ModuleChipType(211); //2012.12.27
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16017DS = new ModuleChipType(212); // 2013.1.6  

        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9903 = new ModuleChipType(213); //2013.3.23。初始电流+三次校正
        public static readonly ModuleChipType Chip_D8023 = new ModuleChipType(214); //2013.3.23.
        /// <summary>
        /// The two entries here hold 216 and then 215, so declaration order and numeric order are
        /// swapped, and sorting with CompareTo puts Chip_MBI5268 before Chip_FM6518.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6518 = new ModuleChipType(216); //东林  2013.3.25.  带伽玛预校正
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5268 = new ModuleChipType(215); //2013.3.25.
        public static readonly ModuleChipType Chip_TL3102UD = new ModuleChipType(217); // 奕达  2013.3.25.
        [OneByteChip]
        public static readonly ModuleChipType Chip_HBS1910 = new ModuleChipType(218); //内贸电源  2013.3.25.
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3264 = new ModuleChipType(219); //D-power导通没有电流值，其他跟1063相同
        /// <summary>
        /// 台湾逸方 DP3246 Compatible with 3180 Chip
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3246 = new ModuleChipType(220);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16389 = new ModuleChipType(221); //dot correction     
        public static readonly ModuleChipType Chip_D2618 = new ModuleChipType(222);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5252B = new ModuleChipType(223); //1820级    
        [OneByteChip]
        public static readonly ModuleChipType Chip_RZ = new ModuleChipType(224);//台湾瑞侃    GA 2档
        [OneByteChip]
        public static readonly ModuleChipType Chip_HX5011 = new ModuleChipType(225); //系杰科
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2126 = new ModuleChipType(226); //奕达   1024  GP 3档
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5253NewB = new ModuleChipType(227); //茂达 1820基础上 加入可编程全局电流增益，也扩大了比对码范围     
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD455A = new ModuleChipType(228); //长峰 256灰阶 无GP  
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3230 = new ModuleChipType(229);//台湾逸方  逐点校正+GP
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9936 = new ModuleChipType(230);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD435A = new ModuleChipType(231);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16380 = new ModuleChipType(232); //上海琪星 3072灰阶 逐点校正    
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5034B = new ModuleChipType(233); //51.6/3
        [OneByteChip]
        public static readonly ModuleChipType Chip_TL3103UD = new ModuleChipType(234);//奕达  1024灰阶，GP 3档
        [OneByteChip]
        public static readonly ModuleChipType Chip_HB200B = new ModuleChipType(235);//富峰   512灰阶
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD555A = new ModuleChipType(236);//长峰   1024灰阶  GP一档 
        [OneByteChip]
        public static readonly ModuleChipType Chip_RT5938SS = new ModuleChipType(237);//台湾瑞侃 1023灰阶 逐点
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9931 = new ModuleChipType(238);//1780灰阶，gp 3档
        [OneByteChip]
        public static readonly ModuleChipType Chip_NT27002S = new ModuleChipType(239); //16383 逐点   
        /// <summary>
        /// Code 310 falls among entries in the 230s and 240s.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_NT27052 = new ModuleChipType(310);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16388 = new ModuleChipType(240); //上海琪星 511灰阶
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3265 = new ModuleChipType(241);//逸方 1024      
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5269 = new ModuleChipType(242); //2558灰阶, GP4档       
        public static readonly ModuleChipType Chip_CFD335A = new ModuleChipType(243); //长峰 其实是CFD455A芯片内部换了megachips驱动,510灰阶 GP无档 无逐点
        [OneByteChip]
        public static readonly ModuleChipType Chip_RT5938SS_Common = new ModuleChipType(244); //公共，适用于常宇驱动，不含逐点校正
        public static readonly ModuleChipType Chip_TBS5367 = new ModuleChipType(245);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MTS01 = new ModuleChipType(246);
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM10480G = new ModuleChipType(247);//集成了静态白平衡的1端控制驱动,256灰阶,奕达
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3263 = new ModuleChipType(248);//台湾逸方
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6565CE = new ModuleChipType(249);//东林
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5850B = new ModuleChipType(250);
        public static readonly ModuleChipType Chip_MBI5754B = new ModuleChipType(251);
        [OneByteChip]
        public static readonly ModuleChipType Chip_TLC5945 = new ModuleChipType(252);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CNS7263 = new ModuleChipType(253);//台湾茂睿
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD135A = new ModuleChipType(254);
        /// <summary>
        /// Chip_ICND2165, code 274, appears twice in ConvertGroupChipId: with sub-type 2 it is
        /// rewritten to 302 with sub-type 0, and it is also the result for source 275. The helper
        /// checks each pair once, so a 275 rewritten to 274 with sub-type 1 is not passed through
        /// the 274 rule again.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND2165 = new ModuleChipType(274);//奕达
        public static readonly ModuleChipType Chip_ICND3065 = new ModuleChipType(295);
        public static readonly ModuleChipType Chip_SM16399 = new ModuleChipType(407);
        /// <summary>
        /// Code 508 closes this region. Region markers only group lines for the editor and change
        /// nothing at run time.
        /// </summary>
        public static readonly ModuleChipType Chip_LS9001B = new ModuleChipType(508);
        #endregion

        #region 2端
        /// <summary>
        /// The entries from here to the end of this region are not in numeric order: their codes
        /// range from 256 up to 586 and jump back and forth within that span.
        /// </summary>
        public static readonly ModuleChipType Chip_SM16389SF = new ModuleChipType(256);
        public static readonly ModuleChipType Chip_ICND2153P = new ModuleChipType(258);
        public static readonly ModuleChipType Chip_ICND2150S = new ModuleChipType(259);
        /// <summary>
        /// Chip_ICND2055S, code 275, is rewritten by ConvertGroupChipId to 274 with sub-type 1, for
        /// any incoming sub-type.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND2055S = new ModuleChipType(275);
        /// <summary>
        /// Code 262 is the target ConvertGroupChipId gives code 283, always paired with sub-type 1.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND2263 = new ModuleChipType(262);//InnoChip，类似与CS2017
        /// <summary>
        /// Chip_ICND1063, code 283, is a source in ConvertGroupChipId and becomes 262 with sub-type
        /// 1, whatever sub-type came in.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND1063 = new ModuleChipType(283);
        /// <summary>
        /// Chip_CFD555B, code 322, is rewritten only when its sub-type is 1, becoming 335 with
        /// sub-type 0; with any other sub-type it passes through unchanged.
        /// </summary>
        public static readonly ModuleChipType Chip_CFD555B = new ModuleChipType(322);
        public static readonly ModuleChipType Chip_CFD955B = new ModuleChipType(342);
        public static readonly ModuleChipType Chip_ICND1065S = new ModuleChipType(331);
        public static readonly ModuleChipType Chip_CFD977B = new ModuleChipType(332);
        /// <summary>
        /// Code 335 is the target of the rewrite of 322 with sub-type 1.
        /// </summary>
        public static readonly ModuleChipType Chip_CFD535A = new ModuleChipType(335);//长峰
        public static readonly ModuleChipType Chip_DP3254 = new ModuleChipType(339);//Drivepower,逸方
        public static readonly ModuleChipType Chip_DP3253CBB = new ModuleChipType(582);//Drivepower,逸方
        /// <summary>
        /// 台湾旭宏 恒压恒流类  
        /// </summary>
        public static readonly ModuleChipType Chip_Zeus999A = new ModuleChipType(340);
        public static readonly ModuleChipType Chip_Zeus666A = new ModuleChipType(341);
        public static readonly ModuleChipType Chip_SD2022 = new ModuleChipType(338);
        public static readonly ModuleChipType Chip_ICND1065 = new ModuleChipType(294);
        /// <summary>
        /// Code 302 is the target ConvertGroupChipId gives to 274 when that arrives with sub-type
        /// 2.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND1069 = new ModuleChipType(302);
        public static readonly ModuleChipType Chip_ICND2169 = new ModuleChipType(288);
        public static readonly ModuleChipType Chip_ICND2152 = new ModuleChipType(289);//InnoChip 也是512灰阶，只是换了个驱动封装
        public static readonly ModuleChipType Chip_ICND2260LVDS = new ModuleChipType(313); //奕达
        public static readonly ModuleChipType Chip_XM10486G = new ModuleChipType(300);
        public static readonly ModuleChipType Chip_TBS5267A = new ModuleChipType(304);
        public static readonly ModuleChipType Chip_ICND2260 = new ModuleChipType(291);
        public static readonly ModuleChipType Chip_SM16380SH = new ModuleChipType(326);

        public static readonly ModuleChipType Chip_ICND1068 = new ModuleChipType(368); //MBI5026
        public static readonly ModuleChipType Chip_SCL8081B = new ModuleChipType(369); //MBI5056

        public static readonly ModuleChipType Chip_HX8865 = new ModuleChipType(284);//HX5011的2端 
        public static readonly ModuleChipType Chip_SM16380SW = new ModuleChipType(352);
        public static readonly ModuleChipType Chip_ICND2153S = new ModuleChipType(354);
        public static readonly ModuleChipType Chip_CFD455C = new ModuleChipType(281);//长峰
        public static readonly ModuleChipType Chip_CFD325A = new ModuleChipType(278);//字符模组专用驱动
        public static readonly ModuleChipType Chip_TBS5266B = new ModuleChipType(365);
        public static readonly ModuleChipType Chip_CFD433 = new ModuleChipType(367);//存储校正系数，以提高数据包的发送效率
        public static readonly ModuleChipType Chip_TBS5266A = new ModuleChipType(381);
        public static readonly ModuleChipType Chip_FM6373 = new ModuleChipType(350);
        public static readonly ModuleChipType Chip_MBS7264 = new ModuleChipType(382);
        public static readonly ModuleChipType Chip_ICND3069 = new ModuleChipType(374);
        public static readonly ModuleChipType Chip_DP3364S = new ModuleChipType(375);
        public static readonly ModuleChipType Chip_DP3365S = new ModuleChipType(376);
        public static readonly ModuleChipType Chip_DP3369S = new ModuleChipType(377);

        public static readonly ModuleChipType Chip_ICND2270 = new ModuleChipType(384);
        public static readonly ModuleChipType Chip_ICND2270V3 = new ModuleChipType(398);
        public static readonly ModuleChipType Chip_DP3368 = new ModuleChipType(319);

        public static readonly ModuleChipType Chip_CFD8385 = new ModuleChipType(363);// 长峰。环境亮度控制功能驱动
        public static readonly ModuleChipType Chip_CFD8365 = new ModuleChipType(387); //长峰

        public static readonly ModuleChipType Chip_CFD655 = new ModuleChipType(383);

        public static readonly ModuleChipType Chip_SM16289 = new ModuleChipType(320);//琪星，户内，暂时不能加电。无法校正。
        public static readonly ModuleChipType Chip_MBI5762A = new ModuleChipType(346);//15Core
        public static readonly ModuleChipType Chip_RZV2 = new ModuleChipType(385);// 台湾瑞侃    GA 2档。发1级校正数据时，导通GPBank bit。
        public static readonly ModuleChipType Chip_ICND1065L = new ModuleChipType(386);//ICND1065 Compatible  

        public static readonly ModuleChipType Chip_ICND1065L_ND = new ModuleChipType(438);
        public static readonly ModuleChipType Chip_ICND1066 = new ModuleChipType(533);
        public static readonly ModuleChipType Chip_CFD325E = new ModuleChipType(439);///字符模组驱动。带静态亮度调节。
        public static readonly ModuleChipType Chip_LX55003 = new ModuleChipType(391);//系杰科技，8192灰阶        
        public static readonly ModuleChipType Chip_DP3265S = new ModuleChipType(397);//台湾逸方.类似于DP3265
        public static readonly ModuleChipType Chip_XM11203G = new ModuleChipType(394);//最高512灰阶，带静态白平衡,由第一个Bit来控制。奕达
        public static readonly ModuleChipType Chip_XM11206G = new ModuleChipType(395);//最高512灰阶，带静态白平衡和模组GAMMA校正功能。第一个bit控制白平衡功能 
        public static readonly ModuleChipType Chip_MBI5756 = new ModuleChipType(392);
        public static readonly ModuleChipType Chip_CFD955C = new ModuleChipType(400);
        public static readonly ModuleChipType Chip_FM65128 = new ModuleChipType(402);//东林。视频屏驱动。
        public static readonly ModuleChipType Chip_UA9264A = new ModuleChipType(403);//全彩视频屏驱动
        public static readonly ModuleChipType Chip_TBS3266A = new ModuleChipType(408);//全彩视频
        public static readonly ModuleChipType Chip_ICND3150S = new ModuleChipType(419);//全彩视频
        public static readonly ModuleChipType Chip_C8485 = new ModuleChipType(424);//新视觉，全彩视频
        public static readonly ModuleChipType Chip_DP3365SCBB = new ModuleChipType(425);////台湾逸芳 全彩驱动 
        public static readonly ModuleChipType Chip_DP3370S = new ModuleChipType(433);//台湾逸芳  全彩视频
        public static readonly ModuleChipType Chip_MW16330 = new ModuleChipType(432);//台湾明微  全彩视频驱动
        public static readonly ModuleChipType Chip_DP3265_ND = new ModuleChipType(426);//逸芳，视频驱动
        public static readonly ModuleChipType Chip_DP3368CBB = new ModuleChipType(427);//逸芳，视频驱动


        public static readonly ModuleChipType Chip_CFD969 = new ModuleChipType(422);//长峰。视频驱动。
        public static readonly ModuleChipType Chip_Zeus999S = new ModuleChipType(417);//视频屏驱动
        public static readonly ModuleChipType Chip_ICND2069S = new ModuleChipType(428);//视频屏驱动
        public static readonly ModuleChipType Chip_TBS3267A = new ModuleChipType(431);//视频屏驱动。恒流恒压。
        public static readonly ModuleChipType Chip_A1664 = new ModuleChipType(506);//视频屏驱动
        public static readonly ModuleChipType Chip_XM11204G = new ModuleChipType(440);//最高512灰阶，带静态白平衡,由第一个Bit来控制。奕达

        public static readonly ModuleChipType Chip_CFD969_ND = new ModuleChipType(442);//视频屏驱动。
        public static readonly ModuleChipType Chip_SM16399_ND = new ModuleChipType(447);

        public static readonly ModuleChipType Chip_MBS7253 = new ModuleChipType(435);
        public static readonly ModuleChipType Chip_MBS7252 = new ModuleChipType(445);

        public static readonly ModuleChipType Chip_CFD455J = new ModuleChipType(411);//长峰

        public static readonly ModuleChipType Chip_ICND2163S = new ModuleChipType(443);//奕达
        public static readonly ModuleChipType Chip_ICND2055_ND = new ModuleChipType(455);

        public static readonly ModuleChipType Chip_TBS5267A_ND = new ModuleChipType(441); //视频屏
        public static readonly ModuleChipType Chip_TBS5266B_ND = new ModuleChipType(444); //视频屏

        public static readonly ModuleChipType Chip_ICND1069ND = new ModuleChipType(446);
        public static readonly ModuleChipType Chip_ICND2065_ND = new ModuleChipType(459);

        public static readonly ModuleChipType Chip_TBS5312 = new ModuleChipType(453); //视频屏,台湾旭宏

        public static readonly ModuleChipType Chip_ICND3065_ND = new ModuleChipType(465);
        public static readonly ModuleChipType Chip_ICND2059_ND = new ModuleChipType(458);

        public static readonly ModuleChipType Chip_ICND2165_ND = new ModuleChipType(461);
        public static readonly ModuleChipType Chip_ICND1065S_ND = new ModuleChipType(464);
        public static readonly ModuleChipType Chip_ICND2069_ND = new ModuleChipType(460);

        public static readonly ModuleChipType Chip_ICND1069_ND = new ModuleChipType(470);
        public static readonly ModuleChipType Chip_ICND2153S_ND = new ModuleChipType(466);
        public static readonly ModuleChipType Chip_ICND2153U = new ModuleChipType(472);
        public static readonly ModuleChipType Chip_ICND3069_ND = new ModuleChipType(463);

        public static readonly ModuleChipType Chip_DP3366S_ND = new ModuleChipType(468);//视屏屏驱动
        public static readonly ModuleChipType Chip_MBS7264_ND = new ModuleChipType(469);
        public static readonly ModuleChipType Chip_DP3367S_ND = new ModuleChipType(471);

        public static readonly ModuleChipType Chip_MBI5253NewB_ND = new ModuleChipType(477);
        public static readonly ModuleChipType Chip_MBI5264_ND = new ModuleChipType(479); //多封装2024
        public static readonly ModuleChipType Chip_XM10481G = new ModuleChipType(467);
        public static readonly ModuleChipType Chip_CFD8385_ND = new ModuleChipType(484);
        public static readonly ModuleChipType Chip_MBI5251_ND = new ModuleChipType(474);

        public static readonly ModuleChipType Chip_FM6864_ND = new ModuleChipType(502);//视频屏驱动 方便升级
        public static readonly ModuleChipType Chip_CFD455C_ND = new ModuleChipType(487); //长峰3.28升级 视屏屏驱动
        public static readonly ModuleChipType Chip_C8455C_ND = new ModuleChipType(488);//视频屏驱动 
        public static readonly ModuleChipType Chip_FM6869_ND = new ModuleChipType(503);//视频屏驱动 ,方便升级

        public static readonly ModuleChipType Chip_DP3269_ND = new ModuleChipType(480);
        public static readonly ModuleChipType Chip_DP3356_ND = new ModuleChipType(481);
        public static readonly ModuleChipType Chip_DP3364_ND = new ModuleChipType(482);

        public static readonly ModuleChipType Chip_SM16380SH_ND = new ModuleChipType(493);
        public static readonly ModuleChipType Chip_TBS52xx = new ModuleChipType(437);

        public static readonly ModuleChipType Chip_CFD977B_ND = new ModuleChipType(489);//3.28升级
        public static readonly ModuleChipType Chip_TBS5266A_ND = new ModuleChipType(511); //视频屏
        public static readonly ModuleChipType Chip_SM16339 = new ModuleChipType(507); //灰阶时钟不可变

        public static readonly ModuleChipType Chip_SM16519S = new ModuleChipType(513); //琪星科技16bit灰阶时钟版本驱动芯片
        public static readonly ModuleChipType Chip_DP3358S = new ModuleChipType(510);
        public static readonly ModuleChipType Chip_DP3375S = new ModuleChipType(501);//逸方科技16bit灰阶时钟版本驱动芯片。

        public static readonly ModuleChipType Chip_FM6565E_ND = new ModuleChipType(514);
        public static readonly ModuleChipType Chip_FM6565S_ND = new ModuleChipType(515); //东林
        public static readonly ModuleChipType Chip_FM6373D_ND = new ModuleChipType(516); //东林,同6565S,只支持一个结构

        public static readonly ModuleChipType Chip_ICND1068_ND = new ModuleChipType(517);//MBI5026 512,4096
        public static readonly ModuleChipType Chip_BX2700 = new ModuleChipType(524);//GP无档位 奕达
        public static readonly ModuleChipType Chip_CFD335B_ND = new ModuleChipType(512);//长峰，通点，无GP，支持Rb==5.6K
        public static readonly ModuleChipType Chip_MBI5762A_ND = new ModuleChipType(522);

        public static readonly ModuleChipType Chip_ICND3065S_ND = new ModuleChipType(520);
        public static readonly ModuleChipType Chip_CFD304_ND = new ModuleChipType(451); //长峰新出的2.25模式驱动
        public static readonly ModuleChipType Chip_ICND3289_TTL = new ModuleChipType(452);
        public static readonly ModuleChipType Chip_TLC5946 = new ModuleChipType(457);
        public static readonly ModuleChipType Chip_CFD301_ND = new ModuleChipType(475);
        public static readonly ModuleChipType Chip_CFD302_ND = new ModuleChipType(476);

        public static readonly ModuleChipType Chip_DP6369S = new ModuleChipType(527);
        public static readonly ModuleChipType Chip_ICND1069L = new ModuleChipType(528);
        public static readonly ModuleChipType Chip_MY9303 = new ModuleChipType(519);
        public static readonly ModuleChipType Chip_DP3350N = new ModuleChipType(525);

        public static readonly ModuleChipType Chip_DP3369S_ND = new ModuleChipType(521);

        public static readonly ModuleChipType Chip_MBI5253_ND = new ModuleChipType(526);
        public static readonly ModuleChipType Chip_Zeus9000A = new ModuleChipType(505);
        public static readonly ModuleChipType Chip_MBI5051B_ND = new ModuleChipType(541);
        public static readonly ModuleChipType Chip_ICND2169_ND = new ModuleChipType(478); //新出的2169
        public static readonly ModuleChipType Chip_ICND1088 = new ModuleChipType(532);
        public static readonly ModuleChipType Chip_TBS5367_ND = new ModuleChipType(537);
        public static readonly ModuleChipType Chip_ICND2167 = new ModuleChipType(539); //新出的，同2069,只是把器件集成到了芯片内部。
        public static readonly ModuleChipType Chip_MT100 = new ModuleChipType(303);
        public static readonly ModuleChipType Chip_CFD635_ND = new ModuleChipType(540);//视频屏驱动
        public static readonly ModuleChipType Chip_DP3365SA = new ModuleChipType(545); //台湾逸方
        public static readonly ModuleChipType Chip_SM16719 = new ModuleChipType(544);
        public static readonly ModuleChipType Chip_CFD3128 = new ModuleChipType(546);
        public static readonly ModuleChipType Chip_DP3364SA = new ModuleChipType(538); //台湾逸方
        public static readonly ModuleChipType Chip_CFD656A = new ModuleChipType(560);//视频屏驱动
        public static readonly ModuleChipType Chip_MBI5756_ND = new ModuleChipType(530);
        public static readonly ModuleChipType Chip_DP3364S_ND = new ModuleChipType(547);
        public static readonly ModuleChipType Chip_FM6565F = new ModuleChipType(561); //视频屏驱动
        public static readonly ModuleChipType Chip_CFD535B = new ModuleChipType(551); //长峰
        public static readonly ModuleChipType Chip_CFD989 = new ModuleChipType(562); //视频屏驱动

        public static readonly ModuleChipType Chip_TBS7369 = new ModuleChipType(552);//视频屏驱动
        public static readonly ModuleChipType Chip_GALVITRA23221 = new ModuleChipType(565);
        public static readonly ModuleChipType Chip_GALVITRA23221TTL = new ModuleChipType(576);
        public static readonly ModuleChipType Chip_C4880 = new ModuleChipType(567);//视频屏驱动
        public static readonly ModuleChipType Chip_CFD455K = new ModuleChipType(529);//长峰

        public static readonly ModuleChipType Chip_CFD455J_ND = new ModuleChipType(568);//视频屏驱动
        public static readonly ModuleChipType Chip_CFD455K_ND = new ModuleChipType(569);//视频屏驱动

        public static readonly ModuleChipType Chip_CFD325S = new ModuleChipType(570);//长峰。
        public static readonly ModuleChipType Chip_HX8066 = new ModuleChipType(571);//系杰科，视频屏驱动
        public static readonly ModuleChipType Chip_DP3378S = new ModuleChipType(579);//逸方     
        public static readonly ModuleChipType Chip_XM18160G = new ModuleChipType(574);
        public static readonly ModuleChipType Chip_SM16169SK = new ModuleChipType(583); //视频驱动 
        public static readonly ModuleChipType Chip_SM16239 = new ModuleChipType(586); //视频驱动 

        public static readonly ModuleChipType Chip_C12048 = new ModuleChipType(549);
        public static readonly ModuleChipType Chip_UCS8603 = new ModuleChipType(276);
        /// <summary>
        /// Last entry of this region; the codes that follow are numbered far outside the ranges
        /// used above.
        /// </summary>
        public static readonly ModuleChipType Chip_SM16380SK = new ModuleChipType(584);
        #endregion
        /// <summary>
        /// 在不支持芯片类型的大板，返回该项
        /// </summary>
        public static readonly ModuleChipType Unknown = new ModuleChipType(255);
        // Chips the hardware wrapper (354) names; no code for them was found in the tree, so they
        // are numbered apart from every other chip code.
        public static readonly ModuleChipType Chip_MBI5253GW = new ModuleChipType(0x1900);
        /// <summary>
        /// 0x1901 is 6401 in decimal. The string-to-chip conversion parses decimal only, so the
        /// text "6401" yields this code, while "0x1901" fails, is logged and becomes code 0.
        /// </summary>
        public static readonly ModuleChipType Chip_MBI5253GW_CIEA3HZ = new ModuleChipType(0x1901);
        public static readonly ModuleChipType Chip_TM1681 = new ModuleChipType(0x1902);
        public static readonly ModuleChipType Chip_TM1913THz8 = new ModuleChipType(0x1903);
        public static readonly ModuleChipType Chip_AB7835S = new ModuleChipType(0x1904);
        /// <summary>
        /// 0x1905 is 6405. Like the neighbouring hex codes it is an ordinary int, so the int
        /// conversion returns 6405 and the string conversion returns this field's name.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND2035 = new ModuleChipType(0x1905);//255 代表无法识别的驱动芯片类型。返回。
        // A chip the scan-board accessor (211) names; no code for it is in the tree, so it is
        // numbered apart.
        public static readonly ModuleChipType Chip_MBI5351C = new ModuleChipType(0x1950);

        #region 重载

        /// <summary>
        /// Allocates a fresh instance on every conversion rather than returning the shared field,
        /// so ReferenceEquals against the table fails while == and Equals succeed. This conversion
        /// is also what lets a bare int be compared with a chip type, as the last branch of
        /// ConvertGroupChipId does.
        /// </summary>
        public static implicit operator ModuleChipType(int x)
        {
            return new ModuleChipType(x);
        }

        /// <summary>
        /// Reads decimal text only, not field names, so the two string conversions do not
        /// round-trip. Unknown (code 255) converts to the text "Unknown", but converting "Unknown"
        /// back throws inside int.Parse and yields code 0, not 255.
        /// </summary>
        public static implicit operator ModuleChipType(string str)
        {
            try
            {
                // int.Parse throws for null, non-numeric and out-of-range text. It accepts
                // surrounding whitespace and a sign, so " -3 " becomes a chip with code -3 that no
                // field holds.
                return (ModuleChipType)int.Parse(str);
            }
            catch (Exception ex)
            {
                // Every parse failure is logged and swallowed here, so callers never see an
                // exception from this conversion and cannot tell a failed parse from the text "0".
                LogHelper.WriteLog("ModuleChipType.op_Implicit", ex) ;
                // Returns the shared default field itself rather than a new instance with code 0.
                return Chip_CommonBase;
            }

        }

        public static implicit operator int(ModuleChipType chip)
        {
            // A null chip converts to 0 instead of throwing. The explicit conversion to
            // OldModuleChipType inherits this behaviour because it casts through int.
            if (chip == null)
            {
                // Evaluates in three steps. Chip_CommonBase converts to int through this same
                // operator; it is not null, so that gives 0. The 0 builds a new instance, and the
                // instance converts back to int on return, again giving 0. The nesting stops
                // because the shared field is not null.
                return new ModuleChipType(Chip_CommonBase);
            }
            else
                return chip.ChipCode;
        }

        public static implicit operator string(ModuleChipType chip)
        {
            if (chip == null)
            {
                return "Chip_CommonBase";
            }
            else
            {
                // GetFields with no flags returns public fields, static and instance alike, and
                // here those are only the shared chip fields, so each cast below succeeds. The
                // search runs over the whole table on every conversion.
                System.Reflection.FieldInfo[] fi = typeof(ModuleChipType).GetFields();
                foreach (System.Reflection.FieldInfo f in fi)
                {
                    // GetValue ignores its argument for a static field. Matching goes through ==
                    // and so compares codes, and the first field whose code matches wins, in
                    // whatever order reflection supplies the fields.
                    if (chip == (ModuleChipType)f.GetValue(chip))
                        return f.Name;
                }
                // Reached for codes no field holds, such as 1000, so such a chip prints the same
                // text as code 0 and as null.
                return "Chip_CommonBase";
            }
        }

        /// <summary>
        /// Casting to object makes these null tests compare references; written as a == null they
        /// would call this operator again and recurse without end. Two nulls are equal and a null
        /// and a chip are not; otherwise the codes decide, so new ModuleChipType() ==
        /// Chip_CommonBase is true.
        /// </summary>
        public static bool operator ==(ModuleChipType a, ModuleChipType b)
        {
            try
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
            catch (Exception ex)
            {
                LogHelper.WriteLog("ModuleChipType.op_Equality", ex) ;
                return false;
            }
        }
        /// <summary>
        /// Mirrors == with the null results reversed and the codes compared with !=, keeping the
        /// same object casts so the null tests do not recurse.
        /// </summary>
        public static bool operator !=(ModuleChipType a, ModuleChipType b)
        {
            try
            {
                if ((object)a == null && (object)b == null)
                {
                    return false;
                }
                if ((object)a == null || (object)b == null)
                {
                    return true;
                }
                return a.ChipCode != b.ChipCode;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ModuleChipType.op_Inequality", ex) ;
                return false;
            }
        }

        /// <summary>
        /// The ordering operators have no null handling: a null operand throws
        /// NullReferenceException when ChipCode is read. They order by number alone, so the chip
        /// declared with 323 beside the 160s is greater than a chip with 164, even though it is
        /// declared earlier.
        /// </summary>
        public static bool operator >(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode > b.ChipCode;
        }
        public static bool operator <(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode < b.ChipCode;
        }
        public static bool operator >=(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode >= b.ChipCode;
        }
        public static bool operator <=(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode <= b.ChipCode;
        }

        /// <summary>
        /// Agrees with ==: an argument that is a ModuleChipType, or a subclass of it, is equal when
        /// the codes match. The is test alone already rejects null, so the first branch returns the
        /// same false the second would.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ModuleChipType))
            {
                return false;
            }
            else
                return this.ChipCode == (obj as ModuleChipType).ChipCode;
        }

        /// <summary>
        /// An int's hash is its own value, so a chip with code 8 hashes to 8. Equal codes always
        /// give equal hashes, which keeps Dictionary and HashSet keys consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ChipCode.GetHashCode();
        }

        /// <summary>
        /// Negative, zero or positive as this code is below, equal to or above the other; a null
        /// argument throws. Because no comparison interface is declared, List.Sort() without a
        /// comparer cannot use this, and callers pass it explicitly, e.g. list.Sort((x, y) =&gt;
        /// x.CompareTo(y)).
        /// </summary>
        public int CompareTo(ModuleChipType configChipType)
        {
            return this.ChipCode.CompareTo(configChipType.ChipCode);
        }

        /// <summary>
        /// The inner (int) cast uses the implicit int conversion, so a null chip becomes 0 before
        /// the cast to OldModuleChipType, and a chip with code 255 becomes the OldModuleChipType
        /// for 255.
        /// </summary>
        public static explicit operator OldModuleChipType(ModuleChipType v)
        {
            return (OldModuleChipType)(int)v;
        }


        #endregion


        /// <summary>
        /// 对于发送数据来说，升级芯片的驱动类型。
        /// </summary>
        /// <param name="driverChipType"></param>
        /// <param name="driverTypePro"></param>
        /// <returns></returns>
        public static void ConvertGroupChipId(int driverChipType, byte driverTypePro, out int newDriverChipType, out byte newDriverTypePro)//GroupChipId是芯片分组芯片，某一组内的驱动类型相同
        {
            // Checks run top to bottom and the first match sets both outputs, so each input pair
            // is rewritten at most once. Example: (274, 2) becomes (302, 0), while (274, 1)
            // matches no branch and comes out as (274, 1). Every branch assigns both out
            // parameters, as C# requires before returning.
            if (driverChipType == ModuleChipType.Chip_ICND2165.ChipCode && driverTypePro == 2) //这是特殊情况，我们认为在发送而言，ICND2165和ICND1069类似，只是换掉了驱动芯片
            {
                newDriverChipType = ModuleChipType.Chip_ICND1069.ChipCode;
                newDriverTypePro = 0;
            }
            else if (driverChipType == ModuleChipType.Chip_ICND1063.ChipCode)
            {
                newDriverChipType = ModuleChipType.Chip_ICND2263.ChipCode;//把ICND1063当作ICND2263发送
                newDriverTypePro = 1;
            }
            else if (driverChipType == ModuleChipType.Chip_ICND2055S.ChipCode)
            {
                // A 275 turns into (274, 1). No second pass runs, and the sub-type is 1, not 2, so
                // it is not turned further into 302.
                newDriverChipType = ModuleChipType.Chip_ICND2165.ChipCode;
                newDriverTypePro = 1;
            }
            else if (driverChipType == ModuleChipType.Chip_ICN2065.ChipCode)
            {
                // Same target code as the next branch; after the rewrite, only the sub-type, 1
                // here and 2 there, tells the two sources apart.
                newDriverChipType = ModuleChipType.Chip_ICND2055.ChipCode;
                newDriverTypePro = 1;
            }
            else if (driverChipType == ModuleChipType.Chip_FM6565.ChipCode)
            {
                newDriverChipType = ModuleChipType.Chip_ICND2055.ChipCode;
                newDriverTypePro = 2;
            }

            else if (driverChipType == ModuleChipType.Chip_CFD555B.ChipCode && driverTypePro == 1)
            {
                // Only sub-type 1 is rewritten; (322, 0) or (322, 2) fall through to the final
                // else unchanged.
                newDriverChipType = ModuleChipType.Chip_CFD535A.ChipCode;
                newDriverTypePro = 0;
            }
            else if (driverChipType == ModuleChipType.Chip_FM6864)
            {
                // Compares an int with a chip type, which the implicit conversions turn into a
                // comparison of codes. 324 matches here, so for example (324, 5) becomes (188, 1).
                newDriverChipType = ModuleChipType.Chip_MBI5264.ChipCode;
                newDriverTypePro = 1;
            }

            else
            {
                // Every other pair, whether its code is declared in the table or not, is returned
                // exactly as given.
                newDriverChipType = driverChipType;
                newDriverTypePro = driverTypePro;
            }
        }


    }
}
