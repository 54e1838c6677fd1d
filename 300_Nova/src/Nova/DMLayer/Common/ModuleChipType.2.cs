/*
 * Wraps an integer chip code in a reference type that behaves like an open-ended enumeration:
 * static readonly instances name the known codes, and implicit conversions let ints, numeric
 * strings and instances stand in for one another. Equality, hashing and ordering all look only at
 * ChipCode, so an instance built from a number matches the named instance with the same code even
 * though they are different objects. Turning an instance into a string finds a public field with
 * the same code by reflection and returns its name, falling back to the Chip_CommonBase name.
 * Failed string parsing and a null instance both fall back to code 0. ConvertGroupChipId
 * separately rewrites a (chip code, processing byte) pair for a few combined chips and passes
 * every other pair through unchanged.
 */
using System;
using LangStrResource;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// Because this is a class and not a struct, a variable can hold null. The conversions and ==
    /// handle null: it becomes code 0, becomes the Chip_CommonBase name, or is equal only to
    /// another null. The ordering operators and CompareTo read ChipCode directly and have no such
    /// handling.
    /// </summary>
    public class ModuleChipType
    {
        /// <summary>
        /// Leaves ChipCode at the int default of 0, so an instance made this way compares equal to
        /// Chip_CommonBase.
        /// </summary>
        public ModuleChipType()
        {
        }

        /// <summary>
        /// 读取芯片类型Code
        /// </summary>
        public int ChipCode
        {
            // The setter is public, so any holder of an instance, including the shared static
            // ones, can change its code. Equality, hashing, ordering and the name lookup all read
            // the value it holds at that moment.
            set; get;
        }

        /// <summary>
        /// 构建函数
        /// </summary>
        /// <param name="a"></param>
        public ModuleChipType (int a)
        {
            // Any int is stored as given, including negative numbers and codes that no static
            // field declares; no range check is made here.
            ChipCode = a;
        }
        /// <summary>
        /// Lets a bare int be used wherever a ModuleChipType is expected. Each conversion builds a
        /// new object, so (ModuleChipType)5 == Chip_MBI5042 is true while ReferenceEquals on the
        /// two is false.
        /// </summary>
        public static implicit operator ModuleChipType(int x)
        {
            // Undeclared numbers such as 158 are wrapped as they are; they only fall back to
            // "Chip_CommonBase" when converted to a string.
            return new ModuleChipType(x);
        }

        /// <summary>
        /// 支持string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static implicit operator ModuleChipType(string str)
        {
            // int.Parse with its default style accepts surrounding whitespace and a leading sign,
            // so " 12" yields code 12. Null, empty, non-numeric or out-of-range text throws and is
            // caught below.
            try
            {
                // The parsed number goes through the int conversion above, so a successful parse
                // returns a new instance rather than the matching static field.
                return (ModuleChipType)int.Parse(str);
            }
            catch (Exception)
            {
                // Every parse failure maps to code 0, the same result as the input "0"; in this
                // path the shared Chip_CommonBase instance itself is returned.
                return Chip_CommonBase;
            }
        }

        /// <summary>
        /// Lets an instance be passed wherever an int is expected; the explicit OldModuleChipType
        /// cast further down relies on this conversion.
        /// </summary>
        public static implicit operator int(ModuleChipType chip)
        {
            // This null test runs through the class's own == operator, which returns true only
            // when both sides are null.
            if (chip == null)
            {
                // Returning Chip_CommonBase here re-enters this same conversion with a non-null
                // instance, so a null chip yields 0.
                return Chip_CommonBase;
            }
            // A non-null instance yields its stored code unchanged, even when no field declares
            // that code.
            return chip.ChipCode;
        }

        /// <summary>
        /// Maps an instance to the name of a static field with the same code. For example, code 13
        /// gives "Chip_MBI5034" and code 255 gives "Unknown".
        /// </summary>
        public static implicit operator string(ModuleChipType chip)
        {
            if (chip == null)
            {
                // nameof produces the literal text "Chip_CommonBase", the same name a code-0
                // instance resolves to through the loop.
                return nameof(Chip_CommonBase);
            }
            // GetFields() with no arguments returns public fields, both static and instance. Every
            // public field declared in this class is a static ModuleChipType, and ChipCode is a
            // property, so it is not part of the list.
            var fieldInfos = typeof(ModuleChipType).GetFields();
            // The scan runs again on each conversion with nothing cached, and it stops at the
            // first field whose code matches.
            foreach (var info in fieldInfos)
            {
                // For static fields GetValue ignores its argument, so passing chip only fills the
                // parameter; the match is decided by code through operator ==.
                if (chip == (ModuleChipType)info.GetValue(chip))
                {
                    // Field names are returned exactly as declared, including the Chip_ prefix and
                    // any non-ASCII characters.
                    return info.Name;
                }
            }
            // Reached for codes that no field declares, such as 186, so they come back with the
            // same name as code 0.
            return nameof(Chip_CommonBase);
        }

        /// <summary>
        /// Value equality on ChipCode, with null equal only to null.
        /// </summary>
        public static bool operator ==(ModuleChipType a, ModuleChipType b)
        {
            try
            {
                // ReferenceEquals is used instead of == because == on these operands would call
                // this operator again and recurse without end.
                if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                {
                    return true;
                }
                // Exactly one null side means unequal, even against code 0. So null ==
                // Chip_CommonBase is false, although converting null to int gives 0.
                if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                {
                    return false;
                }
                // For example, new ModuleChipType(7) == Chip_MBI5167 is true because both codes
                // are 7.
                return (a.ChipCode == b.ChipCode);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Mirrors ==: two nulls are not unequal, exactly one null is unequal, and otherwise the
        /// result is true when the codes differ.
        /// </summary>
        public static bool operator !=(ModuleChipType a, ModuleChipType b)
        {
            try
            {
                // ReferenceEquals avoids calling this operator, or ==, on the same operands from
                // inside itself.
                if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                {
                    return false;
                }
                if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                {
                    return true;
                }
                return !(a.ChipCode == b.ChipCode);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The ordering operators compare codes numerically and dereference both operands directly,
        /// so neither may be null. Numeric order is not declaration order.
        /// </summary>
        public static bool operator >(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode > b.ChipCode;
        }

        /// <summary>
        /// For example, Chip_DP5525 (185) &lt; Chip_MBI5864 (268) is true, even though the two
        /// fields are declared next to each other.
        /// </summary>
        public static bool operator <(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode < b.ChipCode;
        }

        /// <summary>
        /// Two instances with the same code satisfy both &gt;= and &lt;=, in line with what ==
        /// reports for them.
        /// </summary>
        public static bool operator >=(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode >= b.ChipCode;
        }

        /// <summary>
        /// Like the other ordering operators, this one throws on a null operand instead of treating
        /// it as code 0.
        /// </summary>
        public static bool operator <=(ModuleChipType a, ModuleChipType b)
        {
            return a.ChipCode <= b.ChipCode;
        }

        /// <summary>
        /// Agrees with operator == for non-null arguments, so Equals-based lookups treat any two
        /// instances with one code as the same chip.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument is simply unequal, unlike the ordering operators, which throw on
            // null.
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ModuleChipType))
            {
                // Any other type is unequal, including a boxed int with the same number, because
                // the is test does not apply user-defined conversions.
                return false;
            }
            // The type test above guarantees that the as cast yields a non-null instance here.
            return ChipCode == (obj as ModuleChipType).ChipCode;
        }

        public override int GetHashCode()
        {
            // Returns the code itself, so instances that Equals reports as equal always share a
            // hash. This keeps dictionary and hash-set lookups consistent with equality by code.
            return ChipCode;
        }

        /// <summary>
        /// 对象根据芯片类型比大小，用于排序
        /// </summary>
        public int CompareTo(ModuleChipType configChipType)
        {
            // Returns a negative, zero or positive value as this code is below, equal to or above
            // the argument's. A null argument throws, because its ChipCode is read directly.
            return ChipCode.CompareTo(configChipType.ChipCode);
        }

        /// <summary>
        /// CHIP_CommonBase
        /// </summary>
        public static readonly ModuleChipType Chip_CommonBase = new ModuleChipType(0);
        /// <summary>
        /// Codes from here through 157 follow declaration order one by one. Each field is its own
        /// instance, so values that come from int or string conversions must be matched with == or
        /// Equals, not ReferenceEquals.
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
        public static readonly ModuleChipType Chip_SUM2017T = new ModuleChipType(67);
        public static readonly ModuleChipType Chip_SUM2033 = new ModuleChipType(68);
        public static readonly ModuleChipType Chip_MY9231 = new ModuleChipType(69);
        public static readonly ModuleChipType Chip_SUM2130 = new ModuleChipType(70);
        public static readonly ModuleChipType Chip_SUM2131 = new ModuleChipType(71);
        public static readonly ModuleChipType Chip_MY9868A = new ModuleChipType(72);
        public static readonly ModuleChipType Chip_MY9862A = new ModuleChipType(73);
        public static readonly ModuleChipType Chip_ICN2038A = new ModuleChipType(74);
        public static readonly ModuleChipType Chip_MY9263 = new ModuleChipType(75);
        public static readonly ModuleChipType Chip_UCS9812 = new ModuleChipType(76);
        public static readonly ModuleChipType Chip_MBI5051B = new ModuleChipType(77);
        public static readonly ModuleChipType Chip_MBI6020 = new ModuleChipType(78);
        public static readonly ModuleChipType Chip_MBI5253 = new ModuleChipType(79);
        public static readonly ModuleChipType Chip_MBI6120 = new ModuleChipType(80);
        public static readonly ModuleChipType Chip_ICN2053 = new ModuleChipType(81);
        public static readonly ModuleChipType Chip_MY9373 = new ModuleChipType(82);
        public static readonly ModuleChipType Chip_SM16017S = new ModuleChipType(83);
        public static readonly ModuleChipType Chip_SC6618 = new ModuleChipType(84);
        public static readonly ModuleChipType Chip_SM16207S = new ModuleChipType(85);
        public static readonly ModuleChipType Chip_SUM2117 = new ModuleChipType(86);
        public static readonly ModuleChipType Chip_TLC5948A = new ModuleChipType(87);
        public static readonly ModuleChipType Chip_ICN2038S = new ModuleChipType(88);
        public static readonly ModuleChipType Chip_MY9348 = new ModuleChipType(89);
        public static readonly ModuleChipType Chip_SUM2035 = new ModuleChipType(90);
        public static readonly ModuleChipType Chip_SUM2135 = new ModuleChipType(91);
        public static readonly ModuleChipType Chip_SUM20167 = new ModuleChipType(92);
        public static readonly ModuleChipType Chip_TM1916 = new ModuleChipType(93);
        public static readonly ModuleChipType Chip_SUM2030T = new ModuleChipType(94);
        public static readonly ModuleChipType Chip_GW6808 = new ModuleChipType(95);
        public static readonly ModuleChipType Chip_GW98XX = new ModuleChipType(96);
        public static readonly ModuleChipType Chip_SC6660 = new ModuleChipType(97);
        public static readonly ModuleChipType Chip_LS9960 = new ModuleChipType(98);
        public static readonly ModuleChipType Chip_SM16237 = new ModuleChipType(99);
        public static readonly ModuleChipType Chip_ICN2038S_Common = new ModuleChipType(100);
        public static readonly ModuleChipType Chip_LS9918 = new ModuleChipType(101);
        public static readonly ModuleChipType Chip_UCS5603 = new ModuleChipType(102);
        public static readonly ModuleChipType Chip_MBI5125 = new ModuleChipType(103);
        public static readonly ModuleChipType Chip_MBI5125A = new ModuleChipType(104);

        /// <summary>
        /// [OneByteChip] is attached to only some fields from here on. Nothing in this class reads
        /// it, and the conversions and comparisons ignore it.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2100 = new ModuleChipType(105);
        public static readonly ModuleChipType Chip_ICND2110 = new ModuleChipType(106);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2055 = new ModuleChipType(107);
        public static readonly ModuleChipType Chip_ICN2045 = new ModuleChipType(108);
        public static readonly ModuleChipType Chip_ICN2013 = new ModuleChipType(109);
        public static readonly ModuleChipType Chip_ICN2050 = new ModuleChipType(110);
        public static readonly ModuleChipType Chip_ICN205X = new ModuleChipType(111);
        public static readonly ModuleChipType Chip_SM16227 = new ModuleChipType(112);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9929 = new ModuleChipType(113);
        public static readonly ModuleChipType Chip_MBI5354 = new ModuleChipType(114);
        public static readonly ModuleChipType Chip_SM16188B = new ModuleChipType(115);
        public static readonly ModuleChipType Chip_FM6182 = new ModuleChipType(116);
        public static readonly ModuleChipType Chip_MBI5359 = new ModuleChipType(117);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICN2065 = new ModuleChipType(118);
        public static readonly ModuleChipType Chip_MBI5253B = new ModuleChipType(119);
        public static readonly ModuleChipType Chip_MY9866 = new ModuleChipType(120);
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
        public static readonly ModuleChipType Chip_FM6153 = new ModuleChipType(130);
        public static readonly ModuleChipType Chip_ICND2200 = new ModuleChipType(131);
        public static readonly ModuleChipType Chip_SUM2017TD = new ModuleChipType(132);
        public static readonly ModuleChipType Chip_ISA2020 = new ModuleChipType(133);
        public static readonly ModuleChipType Chip_IT1505 = new ModuleChipType(134);
        public static readonly ModuleChipType Chip_SM16237DS = new ModuleChipType(135);
        public static readonly ModuleChipType Chip_FM6126 = new ModuleChipType(136);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9930 = new ModuleChipType(137);
        public static readonly ModuleChipType Chip_LD1512 = new ModuleChipType(138);
        public static readonly ModuleChipType Chip_MBI5124New = new ModuleChipType(139);
        public static readonly ModuleChipType Chip_UCS1912 = new ModuleChipType(140);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9961 = new ModuleChipType(141);
        public static readonly ModuleChipType Chip_TLC6946 = new ModuleChipType(142);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2112 = new ModuleChipType(143);
        public static readonly ModuleChipType Chip_ICND2046 = new ModuleChipType(144);
        /// <summary>
        /// The identifier contains non-ASCII characters, and the string conversion returns it
        /// exactly as written. Its code 145 differs from Chip_ICN2038S_Common's 100, so the two
        /// never compare equal.
        /// </summary>
        public static readonly ModuleChipType Chip_ICN2038S_通用 = new ModuleChipType(145);
        public static readonly ModuleChipType Chip_UCS512C = new ModuleChipType(146);
        public static readonly ModuleChipType Chip_SM16359 = new ModuleChipType(147);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5759 = new ModuleChipType(148);
        public static readonly ModuleChipType Chip_MY9866_Common = new ModuleChipType(149);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9919 = new ModuleChipType(150);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5850 = new ModuleChipType(151);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CNS7153 = new ModuleChipType(152);
        public static readonly ModuleChipType Chip_ICND2163 = new ModuleChipType(153);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9917 = new ModuleChipType(154);
        public static readonly ModuleChipType Chip_MBI5325 = new ModuleChipType(155);
        public static readonly ModuleChipType Chip_MBI5325D_DPWM = new ModuleChipType(156);
        public static readonly ModuleChipType Chip_SM16218 = new ModuleChipType(157);
        /// <summary>
        /// Code 158 is skipped, so no field names it: converting 158 to a string yields
        /// "Chip_CommonBase", while == against any field is false.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND2150 = new ModuleChipType(159);
        public static readonly ModuleChipType Chip_SCIC2023 = new ModuleChipType(160);
        public static readonly ModuleChipType Chip_MY9553 = new ModuleChipType(161);
        public static readonly ModuleChipType Chip_MY9553_Common = new ModuleChipType(162);
        public static readonly ModuleChipType Chip_SM16169S = new ModuleChipType(163);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9920 = new ModuleChipType(164);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9926 = new ModuleChipType(165);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9935 = new ModuleChipType(166);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2076 = new ModuleChipType(167);
        [OneByteChip]
        public static readonly ModuleChipType Chip_HX8055 = new ModuleChipType(168);
        public static readonly ModuleChipType Chip_ICND2047 = new ModuleChipType(169);
        public static readonly ModuleChipType Chip_SUM2036 = new ModuleChipType(170);
        public static readonly ModuleChipType Chip_FM6648 = new ModuleChipType(171);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6127 = new ModuleChipType(172);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CNS7253 = new ModuleChipType(173);
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM11920G = new ModuleChipType(174);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5251 = new ModuleChipType(175);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SCL8081 = new ModuleChipType(176);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5754 = new ModuleChipType(177);
        public static readonly ModuleChipType Chip_VOD5153 = new ModuleChipType(178);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5254 = new ModuleChipType(179);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2017 = new ModuleChipType(180);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2017S = new ModuleChipType(181);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6353 = new ModuleChipType(182);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6356 = new ModuleChipType(183);
        [OneByteChip]
        public static readonly ModuleChipType Chip_YY6018 = new ModuleChipType(184);
        public static readonly ModuleChipType Chip_DP5525 = new ModuleChipType(185);
        /// <summary>
        /// From here codes stop following declaration order. This field is 268 while its neighbours
        /// are 185 and 187, and 186 has no field at all.
        /// </summary>
        public static readonly ModuleChipType Chip_MBI5864 = new ModuleChipType(268);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2033 = new ModuleChipType(187);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5264 = new ModuleChipType(188);
        /// <summary>
        /// Another out-of-sequence code, 324. It is the input that the last special case in
        /// ConvertGroupChipId rewrites to Chip_MBI5264.
        /// </summary>
        public static readonly ModuleChipType Chip_FM6864 = new ModuleChipType(324);
        [OneByteChip]
        public static readonly ModuleChipType Chip_HS3257 = new ModuleChipType(189);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9935B = new ModuleChipType(190);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9928 = new ModuleChipType(191);
        [OneByteChip]
        public static readonly ModuleChipType Chip_TLC6983 = new ModuleChipType(192);
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM11201G = new ModuleChipType(193);
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM11202G = new ModuleChipType(194);
        [OneByteChip]
        public static readonly ModuleChipType Chip_AXS6018 = new ModuleChipType(195);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CS2066 = new ModuleChipType(196);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16369 = new ModuleChipType(197);
        [OneByteChip]
        public static readonly ModuleChipType Chip_HX8864 = new ModuleChipType(198);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6565 = new ModuleChipType(199);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6555 = new ModuleChipType(200);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI6033 = new ModuleChipType(201);
        public static readonly ModuleChipType Chip_SCL8061 = new ModuleChipType(202);
        [OneByteChip]
        public static readonly ModuleChipType Chip_RT5965 = new ModuleChipType(203);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MY9758 = new ModuleChipType(204);
        /// <summary>
        /// 355 sits among codes in the 200s; sorting by code places it well after fields declared
        /// later.
        /// </summary>
        public static readonly ModuleChipType Chip_MY9758A = new ModuleChipType(355);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2210 = new ModuleChipType(205);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6047 = new ModuleChipType(206);
        [OneByteChip]
        public static readonly ModuleChipType Chip_DM413 = new ModuleChipType(207);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6363 = new ModuleChipType(208);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2159 = new ModuleChipType(209);
        public static readonly ModuleChipType Chip_RM1A00 = new ModuleChipType(210);
        public static readonly ModuleChipType Chip_RT7920 = new ModuleChipType(211);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16017DS = new ModuleChipType(212);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9903 = new ModuleChipType(213);
        public static readonly ModuleChipType Chip_D8023 = new ModuleChipType(214);
        /// <summary>
        /// 216 is declared before 215; only the numbers matter for comparison and name lookup.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6518 = new ModuleChipType(216);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5268 = new ModuleChipType(215);
        public static readonly ModuleChipType Chip_TL3102UD = new ModuleChipType(217);
        [OneByteChip]
        public static readonly ModuleChipType Chip_HBS1910 = new ModuleChipType(218);
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3264 = new ModuleChipType(219);
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3246 = new ModuleChipType(220);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16389 = new ModuleChipType(221);
        public static readonly ModuleChipType Chip_D2618 = new ModuleChipType(222);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5252B = new ModuleChipType(223);
        [OneByteChip]
        public static readonly ModuleChipType Chip_RZ = new ModuleChipType(224);
        [OneByteChip]
        public static readonly ModuleChipType Chip_HX5011 = new ModuleChipType(225);
        [OneByteChip]
        public static readonly ModuleChipType Chip_ICND2126 = new ModuleChipType(226);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5253NewB = new ModuleChipType(227);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD455A = new ModuleChipType(228);
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3230 = new ModuleChipType(229);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9936 = new ModuleChipType(230);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD435A = new ModuleChipType(231);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16380 = new ModuleChipType(232);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5034B = new ModuleChipType(233);
        [OneByteChip]
        public static readonly ModuleChipType Chip_TL3103UD= new ModuleChipType(234);
        [OneByteChip]
        public static readonly ModuleChipType Chip_HB200B = new ModuleChipType(235);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD555A = new ModuleChipType(236);
        [OneByteChip]
        public static readonly ModuleChipType Chip_RT5938SS = new ModuleChipType(237);
        [OneByteChip]
        public static readonly ModuleChipType Chip_LS9931 = new ModuleChipType(238);
        [OneByteChip]
        public static readonly ModuleChipType Chip_NT27002S = new ModuleChipType(239);
        /// <summary>
        /// Code 310 is declared between 239 and 240.
        /// </summary>
        [OneByteChip]
        public static readonly ModuleChipType Chip_NT27052 = new ModuleChipType(310);
        [OneByteChip]
        public static readonly ModuleChipType Chip_SM16388 = new ModuleChipType(240);
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3265 = new ModuleChipType(241);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5269 = new ModuleChipType(242);
        public static readonly ModuleChipType Chip_CFD335A = new ModuleChipType(243);
        [OneByteChip]
        public static readonly ModuleChipType Chip_RT5938SS_Common = new ModuleChipType(244);
        public static readonly ModuleChipType Chip_TBS5367 = new ModuleChipType(245);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MTS01 = new ModuleChipType(246);
        [OneByteChip]
        public static readonly ModuleChipType Chip_XM10480G = new ModuleChipType(247);
        [OneByteChip]
        public static readonly ModuleChipType Chip_DP3263 = new ModuleChipType(248);
        [OneByteChip]
        public static readonly ModuleChipType Chip_FM6565CE = new ModuleChipType(249);
        [OneByteChip]
        public static readonly ModuleChipType Chip_MBI5850B = new ModuleChipType(250);
        public static readonly ModuleChipType Chip_MBI5754B = new ModuleChipType(251);
        [OneByteChip]
        public static readonly ModuleChipType Chip_TLC5945 = new ModuleChipType(252);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CNS7263 = new ModuleChipType(253);
        [OneByteChip]
        public static readonly ModuleChipType Chip_CFD135A = new ModuleChipType(254);

        /// <summary>
        /// Codes from here run from 256 upward, above the 255 used by Unknown, and are declared in
        /// no numeric order. Several of them take part in ConvertGroupChipId.
        /// </summary>
        public static readonly ModuleChipType Chip_ICND2165 = new ModuleChipType(274);
        public static readonly ModuleChipType Chip_ICND3065 = new ModuleChipType(295);
        public static readonly ModuleChipType Chip_SM16389SF = new ModuleChipType(256);
        public static readonly ModuleChipType Chip_ICND2150S = new ModuleChipType(259);
        public static readonly ModuleChipType Chip_ICND2055S = new ModuleChipType(275);
        public static readonly ModuleChipType Chip_ICND2263 = new ModuleChipType(262);
        public static readonly ModuleChipType Chip_ICND1063 = new ModuleChipType(283);
        public static readonly ModuleChipType Chip_CFD555B = new ModuleChipType(322);
        public static readonly ModuleChipType Chip_CFD955B = new ModuleChipType(342);
        public static readonly ModuleChipType Chip_ICND1065S = new ModuleChipType(331);
        public static readonly ModuleChipType Chip_CFD977B = new ModuleChipType(332);
        public static readonly ModuleChipType Chip_CFD535A = new ModuleChipType(335);
        public static readonly ModuleChipType Chip_DP3254 = new ModuleChipType(339);
        public static readonly ModuleChipType Chip_Zeus999A = new ModuleChipType(340);
        public static readonly ModuleChipType Chip_Zeus666A = new ModuleChipType(341);
        public static readonly ModuleChipType Chip_SD2022 = new ModuleChipType(338);
        public static readonly ModuleChipType Chip_ICND1065 = new ModuleChipType(294);
        public static readonly ModuleChipType Chip_ICND1069 = new ModuleChipType(302);
        public static readonly ModuleChipType Chip_ICND2169 = new ModuleChipType(288);
        public static readonly ModuleChipType Chip_XM10486G = new ModuleChipType(300);
        public static readonly ModuleChipType Chip_TBS5267A = new ModuleChipType(304);
        public static readonly ModuleChipType Chip_ICND2260 = new ModuleChipType(291);
        public static readonly ModuleChipType Chip_SM16380SH = new ModuleChipType(326);
        public static readonly ModuleChipType Chip_ICND1068 = new ModuleChipType(368);
        public static readonly ModuleChipType Chip_SCL8081B = new ModuleChipType(369);
        public static readonly ModuleChipType Chip_HX8865 = new ModuleChipType(284);
        public static readonly ModuleChipType Chip_ICND2153S = new ModuleChipType(354);
        public static readonly ModuleChipType Chip_CFD455C = new ModuleChipType(281);
        public static readonly ModuleChipType Chip_CFD325A = new ModuleChipType(278);
        public static readonly ModuleChipType Chip_TBS5266B = new ModuleChipType(365);
        public static readonly ModuleChipType Chip_TBS5266A = new ModuleChipType(381);
        public static readonly ModuleChipType Chip_FM6373 = new ModuleChipType(350);
        public static readonly ModuleChipType Chip_MBS7264 = new ModuleChipType(382);
        public static readonly ModuleChipType Chip_DP3364S = new ModuleChipType(375);
        public static readonly ModuleChipType Chip_DP3365S = new ModuleChipType(376);
        public static readonly ModuleChipType Chip_DP3369S = new ModuleChipType(377);
        public static readonly ModuleChipType Chip_ICND2270 = new ModuleChipType(384);
        public static readonly ModuleChipType Chip_DP3368 = new ModuleChipType(319);
        /// <summary>
        /// CHIP_Unknown
        /// </summary>
        public static readonly ModuleChipType Unknown = new ModuleChipType(255);

        /// <summary>
        /// method:显式类型转换强制
        /// </summary>
        public static explicit operator OldModuleChipType(ModuleChipType v)
        {
            // Goes through the implicit int conversion, so the target receives the same number,
            // and a null source becomes 0.
            return (OldModuleChipType)(int)v;
        }

        /// <summary>
        /// 驱动组合芯片的ID
        /// </summary>
        /// <param name="driverChipType">组合类型</param>
        /// <param name="driverTypePro">组合类型的处理方式</param>
        /// <param name="newDriverChipType">转换后的芯片类型</param>
        /// <param name="newDriverTypePro">组合芯片处理方式</param>
        public static void ConvertGroupChipId(int driverChipType, byte driverTypePro, out int newDriverChipType, out byte newDriverTypePro)
        {
            // Branches are tested in order, only the first match applies, and each call rewrites a
            // pair at most once. (274, 2) becomes (302, 0), while 274 with any other processing
            // byte reaches the final else unchanged.
            if (driverChipType == Chip_ICND2165.ChipCode && driverTypePro == 2)
            {
                newDriverChipType = Chip_ICND1069.ChipCode;
                newDriverTypePro = 0;
            }
            else if (driverChipType == Chip_ICND1063.ChipCode)
            {
                // Code 283 is rewritten whatever driverTypePro holds; for example, (283, 7) gives
                // (262, 1).
                newDriverChipType = Chip_ICND2263.ChipCode;
                newDriverTypePro = 1;
            }
            else if (driverChipType == Chip_ICND2055S.ChipCode)
            {
                // 275 becomes 274 with processing byte 1. The result is not fed back in, so the
                // (274, 2) rule above never applies to it.
                newDriverChipType = Chip_ICND2165.ChipCode;
                newDriverTypePro = 1;
            }
            else if (driverChipType == Chip_ICN2065.ChipCode)
            {
                // 118 maps to 107 with processing byte 1, regardless of the incoming byte.
                newDriverChipType = Chip_ICND2055.ChipCode;
                newDriverTypePro = 1;
            }
            else if (driverChipType == Chip_CFD555B.ChipCode && driverTypePro == 1)
            {
                // Only processing byte 1 triggers this rewrite: (322, 1) gives (335, 0), and (322,
                // 0) stays as it is.
                newDriverChipType = Chip_CFD535A.ChipCode;
                newDriverTypePro = 0;
            }
            else if (driverChipType == Chip_FM6864)
            {
                // The comparison above converts the int to a ModuleChipType and uses this class's
                // ==, which still compares by code. So 324 with any processing byte gives (188,
                // 1).
                newDriverChipType = Chip_MBI5264.ChipCode;
                newDriverTypePro = 1;
            }
            else
            {
                // Every other pair passes through untouched, so both out parameters are assigned
                // on every path.
                newDriverChipType = driverChipType;
                newDriverTypePro = driverTypePro;
            }
        }
    }
}
