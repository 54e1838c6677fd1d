/*
 * Builds a per-instance lookup table from ChipType to ChipInfo and offers static predicates that
 * classify chip types. The constructor fills the dictionary in a fixed sequence: entries without a
 * gain table come first, then entries whose CurrentGainStepInfo comes from a loop that pairs each
 * step index with a register value and a current-gain ratio. The static methods never touch the
 * dictionary. Most compare the argument against hard-coded ChipType lists. IsPWMChip and IsSupport
 * fall back to ChipDataMaker, and IsSupport can also read a chips-used file. GetDetectPointType
 * and GetSupportScanType reinterpret the enum value as OldChipType, and HxToDx is a standalone
 * byte conversion helper.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片自带特性
    /// </summary>
    public class ChipInherentProperty
    {
        /// <summary>
        /// 芯片自带特性字典(以ChipType为索引)
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipInherentPropertyDict
        {
            // Returns the field itself rather than a copy, so every caller of this instance shares
            // one dictionary, and an entry that any caller adds or removes changes the table for
            // all of them. Entries exist only for the chip types the constructor adds. Indexing
            // with any other ChipType throws KeyNotFoundException, so TryGetValue or ContainsKey
            // is the way to probe.
            get { return _chipInherentPropertyDict; }
        }
        #region ==========变量定义==========
        /// <summary>
        /// 芯片自带特性字典(以ChipType为索引)
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict = new Dictionary<ChipType, ChipInfo>();
        #endregion

        #region ========构造函数========
        /// <summary>
        /// Every instance rebuilds the whole table, including every generated gain table (the
        /// largest hold 384 steps), so each construction allocates several thousand small mapping
        /// objects. Dictionary.Add throws ArgumentException on a repeated key, so each ChipType may
        /// be added only once in this constructor. Adding a second entry for a type already listed
        /// here makes construction fail.
        /// </summary>
        public ChipInherentProperty()
        {
            // The field initializer already creates an empty dictionary, so the table is still
            // empty at this point, and the entries below start from a blank dictionary.
            _chipInherentPropertyDict.Clear();
            //----通用的
            ChipInfo chipCommonBase = new ChipInfo(ChipType.Chip_CommonBase, string.Empty, true, false, false, 16, null, 1, false, RegConfigMode.ConfigAllColumns);
            // The common base entry uses the long constructor form: after the null gain table it
            // passes 1, false and RegConfigMode.ConfigAllColumns, whereas most plain entries below
            // stop after the gain-table argument.
            _chipInherentPropertyDict.Add(ChipType.Chip_CommonBase, chipCommonBase);

            // Entries from here to the logic-chip group pass null as the gain table, so no
            // register-to-gain steps are supplied for them. MBI5167 is the only entry in this file
            // whose sixth argument is 8; the MY92xx, TLS3001, GW62xx, UCS and LD1512 entries use
            // 12, and the rest of this group uses 16.
            ChipInfo mbi5167 = new ChipInfo(ChipType.Chip_MBI5167, string.Empty, true, false, false, 8, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5167, mbi5167);
            ChipInfo sum2017 = new ChipInfo(ChipType.Chip_SUM2017, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2017, sum2017);
            // MBI5037 differs from its neighbours only in its fifth argument, true instead of
            // false; MBI6030 and MBI5266 below share that same pattern.
            ChipInfo mbi5037 = new ChipInfo(ChipType.Chip_MBI5037, string.Empty, true, false, true, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5037, mbi5037);
            // MY9221 through GW6202B pass false as the third argument and 12 as the sixth, unlike
            // the MBI and SUM entries around them, which pass true and 16.
            ChipInfo my9221 = new ChipInfo(ChipType.Chip_MY9221, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9221, my9221);
            ChipInfo my9231 = new ChipInfo(ChipType.Chip_MY9231, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9231, my9231);
            ChipInfo tls3001 = new ChipInfo(ChipType.Chip_TLS3001, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLS3001, tls3001);
            ChipInfo gw6205 = new ChipInfo(ChipType.Chip_GW6205, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_GW6205, gw6205);
            ChipInfo ucs512c = new ChipInfo(ChipType.Chip_UCS512C, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_UCS512C, ucs512c);
            ChipInfo ucs1912 = new ChipInfo(ChipType.Chip_UCS1912, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_UCS1912, ucs1912);
            ChipInfo ld1512 = new ChipInfo(ChipType.Chip_LD1512, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LD1512, ld1512);
            ChipInfo gw6202b = new ChipInfo(ChipType.Chip_GW6202B, string.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_GW6202B, gw6202b);
            ChipInfo mbi6030 = new ChipInfo(ChipType.Chip_MBI6030, string.Empty, true, false, true, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI6030, mbi6030);
            // MBI6023 is the only null-table entry here whose fourth argument is true; every other
            // plain entry in this group passes false there.
            ChipInfo mbi6023 = new ChipInfo(ChipType.Chip_MBI6023, string.Empty, true, true, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI6023, mbi6023);
            ChipInfo mbi5124 = new ChipInfo(ChipType.Chip_MBI5124, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5124, mbi5124);
            ChipInfo sm16017s = new ChipInfo(ChipType.Chip_SM16017S, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16017S, sm16017s);
            ChipInfo mbi5124a = new ChipInfo(ChipType.Chip_MBI5124A, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5124A, mbi5124a);
            // MBI5124New takes the long form with 1, true and ConfigAllColumns, while the plain
            // MBI5124 and MBI5124A entries above use the short form. IsSupportNewOERealizeWay
            // recognises this type alone.
            ChipInfo mbi5124New = new ChipInfo(ChipType.Chip_MBI5124New, string.Empty, true, false, false, 16, null, 1, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5124New, mbi5124New);
            ChipInfo rt5924 = new ChipInfo(ChipType.Chip_RT5924, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_RT5924, rt5924);
            ChipInfo my9868 = new ChipInfo(ChipType.Chip_MY9868, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9868, my9868);
            // MY9868A takes the same long-form tail as MBI5124New, while MY9868 above uses the
            // short form. The A variant also appears in IsSupportPhotographMode and
            // IsDoubleLatChip, and MY9868 appears in neither.
            ChipInfo my9868A = new ChipInfo(ChipType.Chip_MY9868A, string.Empty, true, false, false, 16, null, 1, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9868A, my9868A);
            ChipInfo icn2038 = new ChipInfo(ChipType.Chip_ICN2038, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038, icn2038);
            ChipInfo icn2038A = new ChipInfo(ChipType.Chip_ICN2038A, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038A, icn2038A);
            ChipInfo tlc5958 = new ChipInfo(ChipType.Chip_TLC5958, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC5958, tlc5958);
            ChipInfo tlc59581 = new ChipInfo(ChipType.Chip_TLC59581, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC59581, tlc59581);
            ChipInfo mbi5166 = new ChipInfo(ChipType.Chip_MBI5166, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5166, mbi5166);
            ChipInfo mbi5266 = new ChipInfo(ChipType.Chip_MBI5266, string.Empty, true, false, true, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5266, mbi5266);
            ChipInfo mbi5122 = new ChipInfo(ChipType.Chip_MBI5122, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5122, mbi5122);
            ChipInfo mbi5041q = new ChipInfo(ChipType.Chip_MBI5041Q, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5041Q, mbi5041q);
            ChipInfo icn2027 = new ChipInfo(ChipType.Chip_ICN2027, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2027, icn2027);

            //逻辑芯片
            ChipInfo logicChip = new ChipInfo(ChipType.Chip_LS9960, string.Empty, true, false, false, 16, null);
            // The key passed to Add decides the lookup, not the local variable name, so these
            // entries are found under LS9960, LS9918, LS9929, LS9926, LS9930 and LS9935. All six,
            // like ICND2100 below, take the plain form with a null gain table.
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9960, logicChip);
            ChipInfo logicChip1 = new ChipInfo(ChipType.Chip_LS9918, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9918, logicChip1);
            ChipInfo logicChip2 = new ChipInfo(ChipType.Chip_LS9929, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9929, logicChip2);
            ChipInfo logicChip3 = new ChipInfo(ChipType.Chip_LS9926, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9926, logicChip3);
            ChipInfo logicChip4 = new ChipInfo(ChipType.Chip_LS9930, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9930, logicChip4);
            ChipInfo logicChip5 = new ChipInfo(ChipType.Chip_LS9935, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9935, logicChip5);
            // ICND2100 carries no gain table here and is absent from IsPWMChip's fixed list, so
            // that method decides it through ChipDataMaker; IsSupport does list it explicitly.
            ChipInfo icnd2100 = new ChipInfo(ChipType.Chip_ICND2100, string.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2100, icnd2100);

            #region ==== 5036 ====
            // From here on every region reuses the one currentGainStepInfo variable but assigns it
            // a new CurrentGainStepInfo before filling it, so each ChipInfo built this way gets
            // its own table object. The VOD5153 region at the end is the one that builds no table
            // of its own.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            // TotalStep also serves as the loop bound, so the step keys run from 0 to TotalStep -
            // 1, here 0 to 63. Changing TotalStep without adjusting the formulas changes which
            // branch the higher keys fall into and can push register values past a byte.
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // The register value spreads 64 steps over a byte by putting each step in the
                // middle of a 4-wide bucket: step 0 gives 2, step 1 gives 6, and step 63 gives
                // 254. With more than 64 steps, i * 4 + 2 would pass 255 and the byte cast would
                // wrap around.
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // The table has two halves with different scales. Keys 0 to 31 use a 1/256 scale
                // and keys 32 to 63 use a 1/65 scale, so the ratio climbs about four times faster
                // in the upper half.
                if (i <= 31)
                {
                    // The numerator is integer arithmetic and the division by 256f makes the
                    // result a float. Step 0 gives 32/256 = 0.125 and step 31 gives 125/256, about
                    // 0.488.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 32 gives 33/65, about 0.508, just above the lower half's last value.
                    // Step 63 gives (93 + 33)/65 = 126/65, about 1.938, so ratios in this table
                    // can exceed 1.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                // The step index, not the register value, is the key stored here; the register
                // value travels inside the mapping object.
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5036 passes true for the third, fourth and fifth arguments together with the
            // 64-step two-scale table built above.
            ChipInfo mbi5036 = new ChipInfo(ChipType.Chip_MBI5036, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5036, mbi5036);
            #endregion

            #region ==== SUM2017T整数倍调节 ====
            // SUM2017T's table has 32 steps spaced 8 apart in the register byte, half as many as
            // the 64-step tables.
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // Step i maps to register i * 8 + 4, the middle of an 8-wide bucket: step 0 gives
                // 4 and step 31 gives 252.
                registorGainMapping.RegistorValue = (byte)(i * 8 + 4);
                // The bit terms reassemble the low five bits of i, and since i is below 32 they
                // add up to i itself, so the ratio is (i + 9)/40. Step 0 gives 0.225 and step 31
                // gives 1.0. The SUM2028 and GW6808 regions write the same result directly as
                // (float)(i + 9) / 40.
                registorGainMapping.CurrentGain = ((i & 0x01) + ((i >> 1) & 0x01) * 2 + ((i >> 2) & 0x01) * 4 + ((i >> 3) & 0x01) * 8 + ((i >> 4) & 0x01) * 16 + 9) / 40f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // SUM2017T differs from the plain SUM2017 entry by its fourth argument, true here and
            // false there, and by carrying a gain table instead of null.
            ChipInfo sum2017t = new ChipInfo(ChipType.Chip_SUM2017T, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2017T, sum2017t);
            #endregion

            #region ==== SUM2117增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 8 + 4);
                // This is the SUM2017T formula again: step 10 gives (10 + 9)/40 = 0.475 at
                // register value 84.
                registorGainMapping.CurrentGain = ((i & 0x01) + ((i >> 1) & 0x01) * 2 + ((i >> 2) & 0x01) * 4 + ((i >> 3) & 0x01) * 8 + ((i >> 4) & 0x01) * 16 + 9) / 40f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2117 = new ChipInfo(ChipType.Chip_SUM2117, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2117, sum2117);
            #endregion

            #region ==== 2017TD增益调节方式 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 8 + 4);
                // Again the value reduces to (i + 9)/40; step 20 gives 29/40 = 0.725 at register
                // value 164.
                registorGainMapping.CurrentGain = ((i & 0x01) + ((i >> 1) & 0x01) * 2 + ((i >> 2) & 0x01) * 4 + ((i >> 3) & 0x01) * 8 + ((i >> 4) & 0x01) * 16 + 9) / 40f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2017td = new ChipInfo(ChipType.Chip_SUM2017TD, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2017TD, sum2017td);
            #endregion

            #region ==== 5038 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // This uses the same split as MBI5036: step 31 is the last key on the 1/256 scale
                // (about 0.488) and step 32 the first on the 1/65 scale (about 0.508).
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5038's arguments match MBI5036 exactly, both in the three flags and in the shape
            // of the table.
            ChipInfo mbi5038 = new ChipInfo(ChipType.Chip_MBI5038, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5038, mbi5038);
            #endregion

            #region ==== my9862增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // This is a single linear scale: step i gives (i + 1)/64, so step 0 gives 0.015625
                // and step 63 gives exactly 1.0. Because of the + 1, no step maps to a zero ratio.
                registorGainMapping.CurrentGain = (i + 1) / 64f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo my9862 = new ChipInfo(ChipType.Chip_MY9862, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9862, my9862);
            #endregion

            #region ==== my9862A增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                registorGainMapping.CurrentGain = (i + 1) / 64f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MY9862A shares MY9862's table formula but uses the long constructor form with 1,
            // true and ConfigAllColumns.
            ChipInfo my9862A = new ChipInfo(ChipType.Chip_MY9862A, string.Empty, true, true, true, 16, currentGainStepInfo, 1, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9862A, my9862A);
            #endregion

            #region ==== 2038S驱动IC ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // The driver-IC tables from here through MY9866_Common use 16 steps, one for each
            // value of the register's upper nibble.
            currentGainStepInfo.TotalStep = 16;
            for (int h = 0; h < currentGainStepInfo.TotalStep; h++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // The register carries the step in its upper four bits with the lower four zero:
                // step 1 gives 16 and step 15 gives 240.
                registorGainMapping.RegistorValue = (byte)(h * 16);
                if (h < 8)
                {
                    // Steps 0 to 7 rise by 3.125 percentage points from 25 percent: step 0 gives
                    // 0.25 and step 7 gives 46.875/100 = 0.46875. The double expression is cast to
                    // float before the division by the int 100, so the stored value is a float.
                    registorGainMapping.CurrentGain = ((float)(25 + h * 3.125)) / 100;
                }
                else
                {
                    // Steps 8 to 15 rise twice as fast, 6.25 points each from 56.25: step 8 gives
                    // 0.5625 and step 15 gives (56.25 + 43.75)/100 = 1.0.
                    registorGainMapping.CurrentGain = ((float)(56.25 + (h - 8) * 6.25)) / 100;
                }
                currentGainStepInfo.GainStepMapping.Add(h, registorGainMapping);
            }
            // ICN2038S passes 2, true and RegConfigMode.RegToOeWidthNotAddFive in the long form.
            // ICND2046, ICND2047 and ICN2038S_Common below use the same tail, while FM6126 builds
            // the same table with the short form.
            ChipInfo icn2038S = new ChipInfo(ChipType.Chip_ICN2038S, string.Empty, true, true, true, 16, currentGainStepInfo, 2, true, RegConfigMode.RegToOeWidthNotAddFive);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038S, icn2038S);
            #endregion

            #region ==== 2046驱动IC ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 16;
            for (int h = 0; h < currentGainStepInfo.TotalStep; h++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(h * 16);
                if (h < 8)
                {
                    // This table is identical to the ICN2038S table; step 4 gives (25 + 12.5)/100
                    // = 0.375 at register value 64.
                    registorGainMapping.CurrentGain = ((float)(25 + h * 3.125)) / 100;
                }
                else
                {
                    // Step 12 gives (56.25 + 25)/100 = 0.8125 at register value 192.
                    registorGainMapping.CurrentGain = ((float)(56.25 + (h - 8) * 6.25)) / 100;
                }
                currentGainStepInfo.GainStepMapping.Add(h, registorGainMapping);
            }
            ChipInfo icnd2046 = new ChipInfo(ChipType.Chip_ICND2046, string.Empty, true, true, true, 16, currentGainStepInfo, 2, true, RegConfigMode.RegToOeWidthNotAddFive);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2046, icnd2046);
            #endregion

            #region ==== 2046通道亮度改善 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 16;
            for (int h = 0; h < currentGainStepInfo.TotalStep; h++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(h * 16);
                if (h < 8)
                {
                    registorGainMapping.CurrentGain = ((float)(25 + h * 3.125)) / 100;
                }
                else
                {
                    registorGainMapping.CurrentGain = ((float)(56.25 + (h - 8) * 6.25)) / 100;
                }
                currentGainStepInfo.GainStepMapping.Add(h, registorGainMapping);
            }
            ChipInfo icnd2047 = new ChipInfo(ChipType.Chip_ICND2047, string.Empty, true, true, true, 16, currentGainStepInfo, 2, true, RegConfigMode.RegToOeWidthNotAddFive);
            // ICND2047 reuses ICND2046's table shape and long-form tail, then also turns on
            // IsDDRMode and IsDoubleEdgeCount, two flags that MBI5359 and MBI5354 set as well.
            icnd2047.IsDDRMode = true;
            icnd2047.IsDoubleEdgeCount = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2047, icnd2047);
            #endregion

            #region ==== FM6126驱动IC ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 16;
            for (int h = 0; h < currentGainStepInfo.TotalStep; h++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(h * 16);
                if (h < 8)
                {
                    registorGainMapping.CurrentGain = ((float)(25 + h * 3.125)) / 100;
                }
                else
                {
                    registorGainMapping.CurrentGain = ((float)(56.25 + (h - 8) * 6.25)) / 100;
                }
                currentGainStepInfo.GainStepMapping.Add(h, registorGainMapping);
            }
            // FM6126 stores the same 16-step table but stops after the table argument, so it gets
            // none of the 2, true, RegToOeWidthNotAddFive tail.
            ChipInfo fm6126 = new ChipInfo(ChipType.Chip_FM6126, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_FM6126, fm6126);
            #endregion

            #region ==== 2038S_common驱动IC ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 16;
            for (int h = 0; h < currentGainStepInfo.TotalStep; h++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(h * 16);
                if (h < 8)
                {
                    registorGainMapping.CurrentGain = ((float)(25 + h * 3.125)) / 100;
                }
                else
                {
                    registorGainMapping.CurrentGain = ((float)(56.25 + (h - 8) * 6.25)) / 100;
                }
                currentGainStepInfo.GainStepMapping.Add(h, registorGainMapping);
            }
            // This common variant mirrors ICN2038S in every argument; IsSupport lists
            // ICN2038S_Common near the top of its fixed list.
            ChipInfo icn2038S_Common = new ChipInfo(ChipType.Chip_ICN2038S_Common, string.Empty, true, true, true, 16, currentGainStepInfo, 2, true, RegConfigMode.RegToOeWidthNotAddFive);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038S_Common, icn2038S_Common);
            #endregion

            #region ==== MY9866 18bit灰度 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // MY9866 uses 64 steps and writes the step itself as the register value, 0 to 63,
            // instead of spreading it across the byte.
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // The ratio is a straight line from 1.56 percent to 100 percent. i / 63f is float
                // division, so step 0 gives 0.0156, step 63 gives (1.56 + 98.44)/100 = 1.0, and
                // step 32 gives about 0.516.
                registorGainMapping.CurrentGain = (float)(1.56f + i / 63f * 98.44) / 100f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MY9866 is one of the two entries whose sixth argument is 18 rather than 16;
            // MY9866_Common below is the other.
            ChipInfo my9866 = new ChipInfo(ChipType.Chip_MY9866, string.Empty, true, true, true, 18, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9866, my9866);
            #endregion

            #region ==== MY9866_Common驱动IC ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // MY9866_Common uses the 16-step nibble table of the ICN2038S family rather than
            // MY9866's 64-step table, even though both carry 18 as the sixth argument.
            currentGainStepInfo.TotalStep = 16;
            for (int h = 0; h < currentGainStepInfo.TotalStep; h++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(h * 16);
                if (h < 8)
                {
                    registorGainMapping.CurrentGain = ((float)(25 + h * 3.125)) / 100;
                }
                else
                {
                    registorGainMapping.CurrentGain = ((float)(56.25 + (h - 8) * 6.25)) / 100;
                }
                currentGainStepInfo.GainStepMapping.Add(h, registorGainMapping);
            }
            ChipInfo my9866_Common = new ChipInfo(ChipType.Chip_MY9866_Common, string.Empty, true, true, true, 18, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9866_Common, my9866_Common);
            #endregion

            #region ==== sm16207s 逻辑芯片 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                registorGainMapping.CurrentGain = (i + 1) / 64f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // SM16207S gets the (i + 1)/64 table but passes false for all three flags, unlike the
            // MY9862 entries that share the formula.
            ChipInfo sm16207s = new ChipInfo(ChipType.Chip_SM16207S, string.Empty, false, false, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16207S, sm16207s);
            #endregion

            #region ==== SM16237增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            // percent is declared outside the loop and overwritten on every pass, so each step's
            // value comes only from the branch taken for that i.
            double percent = 0.0;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                if (i <= 8)
                {
                    // The 32 steps form four groups, each with a slope about twice the one before.
                    // Keys 0 to 8 start at 0.0667 and add 0.0083 each, reaching 0.1331 at step 8.
                    percent = i * 0.0083 + 0.0667;
                }
                else if (i <= 16)
                {
                    // Keys 9 to 16 start at 0.15 and add 0.0167 each: step 16 gives 0.2669.
                    percent = (i - 9) * 0.0167 + 0.15;
                }
                else if (i <= 24)
                {
                    // Keys 17 to 24 start at 0.3 and add 0.0333 each: step 24 gives 0.5331.
                    percent = (i - 17) * 0.0333 + 0.3;
                }
                else
                {
                    // Keys 25 to 31 start at 0.6 and add 0.0667 each: step 31 gives 0.6 + 6 *
                    // 0.0667 = 1.0002, so the top ratio sits slightly above 1.
                    percent = (i - 25) * 0.0667 + 0.6;
                }
                registorGainMapping.CurrentGain = (float)percent;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // SM16237 uses the long form with 2, true and ConfigAllColumns. SM16237DS and SM16237P
            // follow with the same tail but differ in the fifth argument and in their tables.
            ChipInfo sm16237 = new ChipInfo(ChipType.Chip_SM16237, string.Empty, true, true, false, 16, currentGainStepInfo, 2, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16237, sm16237);
            #endregion

            #region ==== SM16237DS增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i);
                // The ratio is linear in 0.03 steps from 0.07: step 0 gives 0.07 and step 31 gives
                // 0.07 + 0.93 = 1.0. The double result is narrowed to float.
                registorGainMapping.CurrentGain = (float)(i * 0.03 + 0.07);
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16237ds = new ChipInfo(ChipType.Chip_SM16237DS, string.Empty, true, true, true, 16, currentGainStepInfo, 2, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16237DS, sm16237ds);
            #endregion

            #region ==== SM16237P增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // Register values map to gains in reverse group order. The branches test the
                // highest range first, so keys 24 to 31 give the lowest ratios and keys 0 to 7 the
                // highest.
                if (i >= 24)
                {
                    // Step 24 gives 0.07 and step 31 gives 0.28.
                    registorGainMapping.CurrentGain = (float)((i - 24) * 0.03 + 0.07);
                }
                else if (i >= 16)
                {
                    // Keys 16 to 23 give 0.31 to 0.52, continuing 0.03 above the top of the group
                    // of keys 24 to 31.
                    registorGainMapping.CurrentGain = (float)((i - 16) * 0.03 + 0.31);
                }
                else if (i >= 8)
                {
                    // Keys 8 to 15 give 0.55 to 0.76.
                    registorGainMapping.CurrentGain = (float)((i - 8) * 0.03 + 0.55);
                }
                else
                {
                    // Keys 0 to 7 give 0.79 to 1.0, so step 7 holds the largest ratio in this
                    // table and step 0 is not the smallest.
                    registorGainMapping.CurrentGain = (float)(i * 0.03 + 0.79);
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16237p = new ChipInfo(ChipType.Chip_SM16237P, string.Empty, true, true, false, 16, currentGainStepInfo, 2, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16237P, sm16237p);
            #endregion

            #region ==== SM16227增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i);
                // SM16227 uses the same 0.07 + 0.03i line as SM16237DS: step 10 gives 0.37.
                registorGainMapping.CurrentGain = (float)(0.07 + i * 0.03);
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // SM16227 passes 3 instead of 2 in the long-form tail; MY9348 and MY9748 further down
            // also pass 3.
            ChipInfo sm16227 = new ChipInfo(ChipType.Chip_SM16227, string.Empty, true, true, false, 16, currentGainStepInfo, 3, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16227, sm16227);
            #endregion

            #region ==== SM16227P增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // The ratio falls as the register rises: step 0 gives 1.0 and step 31 gives 1.00 -
                // 0.93 = 0.07, the mirror image of SM16227's table.
                registorGainMapping.CurrentGain = (float)(1.00 - (i * 0.03));
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16227p = new ChipInfo(ChipType.Chip_SM16227P, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16227P, sm16227p);
            #endregion

            #region ==== 5929 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // TLC5929 has 128 steps, and each step is written directly as the register value, 0 to
            // 127.
            currentGainStepInfo.TotalStep = 128;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // The ratio is 0.8 percent per step starting at zero: step 0 gives 0, step 125
                // gives 1.0 and step 127 gives 1.016.
                registorGainMapping.CurrentGain = i * 0.8f / 100f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo tlc5929 = new ChipInfo(ChipType.Chip_TLC5929, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC5929, tlc5929);
            #endregion

            #region ==== My9163 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // The 256 steps cover every byte value, so the register value equals the step with no
            // spacing between steps.
            currentGainStepInfo.TotalStep = 256;
            //My9163 GAIN bit[7:0]调整电流比例（FSR）
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // Because i stays below 256, shifting right by 7 leaves only bit 7, 0 or 1, so no
                // mask is needed.
                int bit7 = i >> 7;//b[7]
                int bit6 = (i >> 6) & 0x01;//b[6]
                // The low six bits give a fine factor 1 + (n + 1)/64, from about 1.016 up to 2.
                // Bit 6 doubles it, and Math.Pow(3, bit7 - 1) multiplies by 1/3 when bit 7 is
                // clear or by 1 when it is set, before halving. Step 0 gives 1.015625/6, about
                // 0.169; step 63 gives 2/6, about 0.333; step 128 gives about 0.508; and step 255
                // gives 2 * 2 / 2 = 2.0.
                registorGainMapping.CurrentGain = (float)((1f + ((i & 0x3F) + 1) / 64f) * (1 + bit6) * Math.Pow(3, bit7 - 1) / 2);
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo my9163 = new ChipInfo(ChipType.Chip_MY9163, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9163, my9163);
            #endregion

            #region ==== MBI5030 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // This is the two-scale formula once more: step 10 gives 62/256, about 0.242,
                    // at register value 42.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5030 reuses the two-scale 1/256 and 1/65 table but passes false as its third
            // argument, unlike MBI5036 and MBI5038.
            ChipInfo mbi5030 = new ChipInfo(ChipType.Chip_MBI5030, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5030, mbi5030);
            #endregion

            #region ==== MBI5028增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Keys 0 to 31 run from half gain upward in 1/64 steps: step 0 gives 0.5 and
                    // step 31 gives (1 + 31/32)/2, about 0.984.
                    registorGainMapping.CurrentGain = (1f + i / 32f) / 2f;
                }
                else
                {
                    // Keys 32 to 63 restart at 1.0 and add 1/32 per step, ending at 1.96875 for
                    // step 63, so the two halves join with no gap.
                    registorGainMapping.CurrentGain = (i - 32) / 32f + 1f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5028 = new ChipInfo(ChipType.Chip_MBI5028, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5028, mbi5028);
            #endregion

            #region ==== dm13h增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // The cast to float happens before the division, so the result keeps its fraction:
                // step 0 gives 0, step 32 gives 1.0 and step 63 gives 1.96875. Dividing the int by
                // 32 without the cast would leave only 0 or 1.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo dm13h = new ChipInfo(ChipType.Chip_DM13H, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_DM13H, dm13h);
            #endregion

            #region ==== MBI5042增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 20 gives 92/256, about 0.359, at register value 82.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5042, SM16136, MY9262 and MBI5050 all reuse the two-scale table with the flags
            // false, true, false. MBI5042 also appears in several of the static lists, such as
            // IsSupport5042GrayEnhanced.
            ChipInfo mbi5042 = new ChipInfo(ChipType.Chip_MBI5042, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5042, mbi5042);
            #endregion

            #region ==== SM16136增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 16 gives 80/256 = 0.3125 at register value 66.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16136 = new ChipInfo(ChipType.Chip_SM16136, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16136, sm16136);
            #endregion

            #region ==== my9262增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 8 gives 56/256 = 0.21875 at register value 34.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo my9262 = new ChipInfo(ChipType.Chip_MY9262, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9262, my9262);
            #endregion

            #region ==== MBI5050增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 24 gives 104/256 = 0.40625 at register value 98.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5050 = new ChipInfo(ChipType.Chip_MBI5050, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5050, mbi5050);
            #endregion

            #region ==== P2518增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 48 gives 1.5, and the register is still i * 4 + 2, so step 48 writes 194.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo p2518 = new ChipInfo(ChipType.Chip_P2518, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_P2518, p2518);
            #endregion

            #region ==== SM16027增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 8 + 4);
                // The exponent weights bit 4 by 2 and bit 3 by 1, minus 3, so it ranges from -3 to
                // 0. Step 0 gives -3, step 8 gives -2, step 16 gives -1 and step 24 gives 0.
                double exponent = ((i >> 4) & 0x01) * 2 + ((i >> 3) & 0x01) - 3;
                // The low three bits add a mantissa of 1 + n/8 on top of the power of two. Step 0
                // gives 0.125 * 1 = 0.125, step 7 gives 0.125 * 1.875, about 0.234, and step 31
                // gives 1 * 1.875 = 1.875.
                registorGainMapping.CurrentGain = (float)Math.Pow(2, exponent) * (1f + (((i >> 2) & 0x01) * 4 + ((i >> 1) & 0x01) * 2 + (i & 0x01)) / 8f);
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16027 = new ChipInfo(ChipType.Chip_SM16027, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16027, sm16027);
            #endregion

            #region ==== SUM2018增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // The lower half is the upper half's line divided by 4: step 0 gives 0.31 *
                    // 1.626 / 4, about 0.126, and step 31 gives 1.2214 * 1.626 / 4, about 0.496.
                    registorGainMapping.CurrentGain = (i * 0.0294f + 0.31f) * 1.626f / 4f;
                }
                else
                {
                    // Step 32 restarts the same line without the division: 0.31 * 1.626, about
                    // 0.504, rising to about 1.986 at step 63.
                    registorGainMapping.CurrentGain = ((i - 32) * 0.0294f + 0.31f) * 1.626f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2018 = new ChipInfo(ChipType.Chip_SUM2018, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2018, sum2018);
            #endregion

            #region ==== P2510增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 24 gives 0.75 at register value 98.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo p2510 = new ChipInfo(ChipType.Chip_P2510, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_P2510, p2510);
            #endregion

            #region ==== RFT3630增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // This table is not scaled to around 1 like most others: step 0 gives 6.82/31
                    // = 0.22 and step 31 gives 223.045/31, about 7.195.
                    registorGainMapping.CurrentGain = (i * 6.975f + 6.82f) / 31f;
                }
                else
                {
                    // The upper half climbs faster still: step 32 gives 13.795/31, about 0.445,
                    // and step 63 gives 1508.15/31, about 48.65. Step 32's ratio is therefore
                    // lower than step 31's.
                    registorGainMapping.CurrentGain = ((i - 32) * 48.205f + 13.795f) / 31f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo rft3630 = new ChipInfo(ChipType.Chip_RFT3630, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_RFT3630, rft3630);
            #endregion

            #region ==== SUM2030增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // This is the SUM2018 line: step 16 gives (0.4704 + 0.31) * 1.626 / 4, about
                    // 0.317.
                    registorGainMapping.CurrentGain = (i * 0.0294f + 0.31f) * 1.626f / 4f;
                }
                else
                {
                    registorGainMapping.CurrentGain = ((i - 32) * 0.0294f + 0.31f) * 1.626f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // SUM2030 passes false as its third argument, unlike SUM2018, although the two tables
            // are identical.
            ChipInfo sum2030 = new ChipInfo(ChipType.Chip_SUM2030, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2030, sum2030);
            #endregion

            #region ==== SUM2130增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // In the upper half, step 40 gives (8 * 0.0294 + 0.31) * 1.626 = 0.5452 *
                    // 1.626, about 0.886.
                    registorGainMapping.CurrentGain = (i * 0.0294f + 0.31f) * 1.626f / 4f;
                }
                else
                {
                    registorGainMapping.CurrentGain = ((i - 32) * 0.0294f + 0.31f) * 1.626f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2130 = new ChipInfo(ChipType.Chip_SUM2130, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2130, sum2130);
            #endregion

            #region ==== MBI5034增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 1 gives 35/256, about 0.137, at register value 6.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5034 = new ChipInfo(ChipType.Chip_MBI5034, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5034, mbi5034);
            #endregion

            #region ==== MBI5040增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 40 gives 1.25, and ratios above 1 begin at step 33 (1.03125), since step 32
                // gives exactly 1.0.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5040 = new ChipInfo(ChipType.Chip_MBI5040, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5040, mbi5040);
            #endregion

            #region ==== IT1505增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 8 gives 0.25 at register value 34.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo it1505 = new ChipInfo(ChipType.Chip_IT1505, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_IT1505, it1505);
            #endregion

            #region ==== 2200电流增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 56 gives 1.75 at register value 226.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // ICND2200 uses the long form with 16 and false as tail values and then sets
            // DclkIsSeriesOutput; MBI5359 and ICND2163 below set the same flag.
            ChipInfo ICND2200 = new ChipInfo(ChipType.Chip_ICND2200, string.Empty, false, false, false, 16, currentGainStepInfo, 16, false, RegConfigMode.ConfigAllColumns);
            ICND2200.DclkIsSeriesOutput = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2200, ICND2200);
            #endregion

            #region ==== TLC5948A增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 4 gives 0.125 at register value 18.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // TLC5948A carries a gain table but passes false for all three flags, and it is one of
            // the types IsNoCurrentGainButConfig accepts.
            ChipInfo tlc5948a = new ChipInfo(ChipType.Chip_TLC5948A, string.Empty, false, false, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC5948A, tlc5948a);
            #endregion

            #region ==== ISA2020增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 1 gives 0.03125 at register value 6.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo isa2020 = new ChipInfo(ChipType.Chip_ISA2020, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_ISA2020, isa2020);
            #endregion

            #region ==== MY9268增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 63 gives 1.96875 at register value 254.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo my9268 = new ChipInfo(ChipType.Chip_MY9268, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9268, my9268);
            #endregion

            #region ==== SCL8060增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 20 gives 0.625 at register value 82.
                registorGainMapping.CurrentGain = (float)i / 32;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo scl8060 = new ChipInfo(ChipType.Chip_SCL8060, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SCL8060, scl8060);
            #endregion

            #region ==== MBI5224增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // MBI5224 has only four steps, and each one's register value and ratio are written out
            // instead of computed.
            currentGainStepInfo.TotalStep = 4;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // The loop index stays within 0 to 3, so every step comes from the four named
                // cases. Steps 0 to 2 climb by 0.125 from 0.125, and step 3 pairs the full byte
                // 0xFF with ratio 1.0.
                switch (i)
                {
                    case 0:
                        registorGainMapping.RegistorValue = 0x1F;
                        registorGainMapping.CurrentGain = 0.125f;
                        break;
                    case 1:
                        registorGainMapping.RegistorValue = 0x3F;
                        registorGainMapping.CurrentGain = 0.25f;
                        break;
                    case 2:
                        registorGainMapping.RegistorValue = 0x5F;
                        registorGainMapping.CurrentGain = 0.375f;
                        break;
                    case 3:
                        registorGainMapping.RegistorValue = 0xFF;
                        registorGainMapping.CurrentGain = 1f;
                        break;
                    default:
                        registorGainMapping.RegistorValue = 0x1F;
                        registorGainMapping.CurrentGain = 0.125f;
                        break;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5224 = new ChipInfo(ChipType.Chip_MBI5224, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5224, mbi5224);
            #endregion

            #region ==== MBI5051增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 4 gives 44/256 = 0.171875 at register value 18.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5051 = new ChipInfo(ChipType.Chip_MBI5051, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5051, mbi5051);
            #endregion

            #region ==== MBI5052增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 28 gives 116/256 = 0.453125 at register value 114.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5052 = new ChipInfo(ChipType.Chip_MBI5052, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5052, mbi5052);
            #endregion

            #region ==== SM16158增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 40 gives 57/65, about 0.877, at register value 162.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16158 = new ChipInfo(ChipType.Chip_SM16158, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16158, sm16158);
            #endregion

            #region ==== MBI5053增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 48 gives 81/65, about 1.246, at register value 194.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5053 = new ChipInfo(ChipType.Chip_MBI5053, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5053, mbi5053);
            #endregion

            #region ==== MBI5153增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 43 is the first key whose ratio passes 1, at 66/65, about 1.015; step
                    // 42 gives 63/65, about 0.969.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5153 is the only entry using the two-scale table that is built with the long
            // form, passing 4, true and ConfigAllColumns.
            ChipInfo mbi5153 = new ChipInfo(ChipType.Chip_MBI5153, string.Empty, false, true, true, 16, currentGainStepInfo, 4, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5153, mbi5153);
            #endregion

            #region ==== MBI5253增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Written here as i < 32, which selects the same integer keys as i <= 31 in the
                // other two-scale tables.
                if (i < 32)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5253 passes false, true, true in the short form; its B variant below uses a
            // different, single linear table.
            ChipInfo mbi5253 = new ChipInfo(ChipType.Chip_MBI5253, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5253, mbi5253);
            #endregion

            #region ==== MBI5359增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // MBI5359 has 128 steps, and each step is written directly as the register value.
            currentGainStepInfo.TotalStep = 128;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // The ratio is i/127 as a float, so step 0 gives 0, step 127 gives exactly 1.0,
                // and step 64 gives about 0.504.
                registorGainMapping.CurrentGain = i / 127f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5359 uses the long form with 9 and false, then sets DclkIsSeriesOutput, IsDDRMode
            // and IsDoubleEdgeCount, more flags after construction than any other entry here.
            ChipInfo mbi5359 = new ChipInfo(ChipType.Chip_MBI5359, string.Empty, false, true, true, 16, currentGainStepInfo, 9, false, RegConfigMode.ConfigAllColumns);
            mbi5359.DclkIsSeriesOutput = true;
            mbi5359.IsDDRMode = true;
            mbi5359.IsDoubleEdgeCount = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5359, mbi5359);
            #endregion

            #region ==== MY9373增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 8 + 4);
                // (i + 1) * 8 is computed as an integer before the float division: step 0 gives
                // 8/256 = 0.03125 and step 31 gives 256/256 = 1.0, the same values as (i + 1)/32.
                registorGainMapping.CurrentGain = (i + 1) * 8 / 256f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo my9373 = new ChipInfo(ChipType.Chip_MY9373, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9373, my9373);
            #endregion

            #region ==== MBI5253B增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // i / 63f is float division, so the ratio moves linearly from 12.5 percent at step
                // 0 to 100 percent at step 63; step 21 gives (12.5 + 29.1667)/100, about 0.417.
                registorGainMapping.CurrentGain = (12.5f + i / 63f * 87.5f) / 100f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5253B passes 6 and RegToOeWidthNotAddFive, the mode also used by the ICN2038S
            // family, while plain MBI5253 above uses the short form.
            ChipInfo mbi5253B = new ChipInfo(ChipType.Chip_MBI5253B, string.Empty, false, true, true, 16, currentGainStepInfo, 6, true, RegConfigMode.RegToOeWidthNotAddFive);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5253B, mbi5253B);
            #endregion

            #region ==== ICN2053增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            // ICN2053 uses 384 steps, more than a byte can hold.
            currentGainStepInfo.TotalStep = 384;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // Here the register value is assigned the plain int step with no byte cast, so the
                // stored values run from 0 to 383.
                registorGainMapping.RegistorValue = i;
                if (i < 192)
                {
                    // 0.001953125 is 1/512, so keys 0 to 191 give (i + 64)/512: step 0 gives 0.125
                    // and step 191 gives 255/512, about 0.498.
                    registorGainMapping.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    // 0.0078125 is 1/128, so keys 192 to 383 give (i - 128)/128. Step 192 gives
                    // 0.5, just above step 191, and step 383 gives 255/128, about 1.992.
                    registorGainMapping.CurrentGain = 0.0078125f * (i - 128);
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // ICN2053 passes 5 in the long-form tail; ICN2050 below builds the same 384-step table
            // but uses the short form.
            ChipInfo icn2053 = new ChipInfo(ChipType.Chip_ICN2053, string.Empty, false, true, true, 16, currentGainStepInfo, 5, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2053, icn2053);
            #endregion

            #region ==== ICN2050增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 384;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;
                if (i < 192)
                {
                    registorGainMapping.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    registorGainMapping.CurrentGain = 0.0078125f * (i - 128);
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // ICN2050 gets its own freshly built 384-step table with the same values as ICN2053's,
            // passed with the short constructor form.
            ChipInfo icn2050 = new ChipInfo(ChipType.Chip_ICN2050, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2050, icn2050);
            #endregion

            #region ==== MBI5353增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 128;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // The register gets the odd values 1 to 255, the middle of each 2-wide bucket. The
                // ratio rises 0.78 percent per step: step 0 gives 0.0078 and step 127 gives 128 *
                // 0.0078 = 0.9984.
                registorGainMapping.RegistorValue = (byte)(i * 2 + 1);
                registorGainMapping.CurrentGain = (i + 1) * 0.78f / 100f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5353 = new ChipInfo(ChipType.Chip_MBI5353, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5353, mbi5353);
            #endregion

            #region ==== MBI5354增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 128;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 2 + 1);
                registorGainMapping.CurrentGain = (i + 1) * 0.78f / 100f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5354 is the only entry whose sixth argument is 48. It shares MBI5353's table but
            // adds the long-form tail 4, true, ConfigAllColumns and sets IsDDRMode and
            // IsDoubleEdgeCount.
            ChipInfo mbi5354 = new ChipInfo(ChipType.Chip_MBI5354, string.Empty, false, true, true, 48, currentGainStepInfo, 4, true, RegConfigMode.ConfigAllColumns);
            mbi5354.IsDDRMode = true;
            mbi5354.IsDoubleEdgeCount = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5354, mbi5354);
            #endregion

            #region ==== SM16159增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // Each bit of the six-bit step is pulled out as a double so that the Math.Pow
                // calls and divisions below work in floating point.
                double bit0 = i & 0x01;
                double bit1 = (i & 0x02) >> 1;
                double bit2 = (i & 0x04) >> 2;
                double bit3 = (i & 0x08) >> 3;
                double bit4 = (i & 0x10) >> 4;
                double bit5 = (i & 0x20) >> 5;
                // Bit 5 selects a coarse factor of 1/4 or 1, bit 4 a factor of 1/2 or 1, and bits
                // 3 to 0 add a mantissa from 1 up to 1.9375. Step 0 gives 0.25 * 0.5 * 1 = 0.125,
                // step 16 gives 0.25, step 32 gives 0.5, step 48 gives 1.0 and step 63 gives
                // 1.9375.
                registorGainMapping.CurrentGain = (float)(Math.Pow(4, bit5 - 1) * Math.Pow(2, bit4 - 1) * (1 + bit3 / 2 + bit2 / 4 + bit1 / 8 + bit0 / 16));
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // SM16159 and SM16169S pass 2, true and ConfigAllColumns; SM16359 further down builds
            // the same table but uses the short form.
            ChipInfo sm16159 = new ChipInfo(ChipType.Chip_SM16159, string.Empty, false, true, false, 16, currentGainStepInfo, 2, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16159, sm16159);
            #endregion

            #region ==== SM16169S增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                double bit0 = i & 0x01;
                double bit1 = (i & 0x02) >> 1;
                double bit2 = (i & 0x04) >> 2;
                double bit3 = (i & 0x08) >> 3;
                double bit4 = (i & 0x10) >> 4;
                double bit5 = (i & 0x20) >> 5;
                // This is the SM16159 formula: step 40, with bits 5 and 3 set, gives 1 * 0.5 * 1.5
                // = 0.75.
                registorGainMapping.CurrentGain = (float)(Math.Pow(4, bit5 - 1) * Math.Pow(2, bit4 - 1) * (1 + bit3 / 2 + bit2 / 4 + bit1 / 8 + bit0 / 16));
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16169S = new ChipInfo(ChipType.Chip_SM16169S, string.Empty, false, true, false, 16, currentGainStepInfo, 2, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16169S, sm16169S);
            #endregion

            #region ==== SM16359增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                double bit0 = i & 0x01;
                double bit1 = (i & 0x02) >> 1;
                double bit2 = (i & 0x04) >> 2;
                double bit3 = (i & 0x08) >> 3;
                double bit4 = (i & 0x10) >> 4;
                double bit5 = (i & 0x20) >> 5;
                // Step 20, with bits 4 and 2 set, gives 0.25 * 1 * 1.25 = 0.3125.
                registorGainMapping.CurrentGain = (float)(Math.Pow(4, bit5 - 1) * Math.Pow(2, bit4 - 1) * (1 + bit3 / 2 + bit2 / 4 + bit1 / 8 + bit0 / 16));
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16359 = new ChipInfo(ChipType.Chip_SM16359, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16359, sm16359);
            #endregion

            #region ==== MBI5252增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 36 gives 45/65, about 0.692, at register value 146.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5252 = new ChipInfo(ChipType.Chip_MBI5252, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5252, mbi5252);
            #endregion

            #region ==== MBI5155增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 56 gives 105/65, about 1.615, at register value 226.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5155 = new ChipInfo(ChipType.Chip_MBI5155, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5155, mbi5155);
            #endregion

            #region ==== MY9266增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // The cast comes before the division by 84, so keys 0 to 31 give (i + 11)/84:
                    // step 0 gives 11/84, about 0.131, and step 31 gives 42/84 = 0.5.
                    registorGainMapping.CurrentGain = ((float)(i + 11) / 84);
                }
                else
                {
                    // Keys 32 to 63 reuse the same numerator over 21, four times the lower half's
                    // scale: step 32 gives 11/21, about 0.524, and step 63 gives 42/21 = 2.0.
                    registorGainMapping.CurrentGain = (float)(i - 32 + 11) / 21;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo my9266 = new ChipInfo(ChipType.Chip_MY9266, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9266, my9266);
            #endregion

            #region ==== MY9366增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // This is the (i + 1)/64 line again: step 31 gives 0.5 at register value 126.
                registorGainMapping.CurrentGain = (i + 1) / 64f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MY9366 uses the long form with 2, true and ConfigAllColumns, while MY9266 above
            // shares neither its table nor that tail.
            ChipInfo my9366 = new ChipInfo(ChipType.Chip_MY9366, string.Empty, false, true, false, 16, currentGainStepInfo, 2, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9366, my9366);
            #endregion

            #region ==== MBI5042B增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 60 gives 117/65 = 1.8 at register value 242.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5042B = new ChipInfo(ChipType.Chip_MBI5042B, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5042B, mbi5042B);
            #endregion

            #region ==== MBI5041B增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 34 gives 39/65 = 0.6 at register value 138.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5041B = new ChipInfo(ChipType.Chip_MBI5041B, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5041B, mbi5041B);
            #endregion

            #region ==== MBIA043增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    // Step 52 gives 93/65, about 1.431, at register value 210.
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbia043 = new ChipInfo(ChipType.Chip_MBIA043, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBIA043, mbia043);
            #endregion

            #region ==== MBI5043增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 12 gives 68/256 = 0.265625 at register value 50.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5043 = new ChipInfo(ChipType.Chip_MBI5043, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5043, mbi5043);
            #endregion

            #region ==== 2028增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 8 + 4);
                // The cast is applied to the sum before dividing by 40, so step 0 gives 0.225 and
                // step 31 gives 1.0, the same values as the bit-based formula for SUM2017T.
                registorGainMapping.CurrentGain = (float)(i + 9) / 40;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2028 = new ChipInfo(ChipType.Chip_SUM2028, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2028, sum2028);
            #endregion

            #region ==== 2035电流增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = ((float)(i + 11) / 84);
                }
                else
                {
                    registorGainMapping.CurrentGain = (float)(i - 32 + 11) / 21;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // The entry is keyed by ChipType.Chip_MY9269, and its table repeats MY9266's (i +
            // 11)/84 and (i - 21)/21 scales.
            ChipInfo my9269 = new ChipInfo(ChipType.Chip_MY9269, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9269, my9269);
            #endregion

            #region ==== 5045电流增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 2 gives 38/256, about 0.148, at register value 10.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5045 = new ChipInfo(ChipType.Chip_MBI5045, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5045, mbi5045);
            #endregion

            #region ==== 5039 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5039 passes true for all three flags, like MBI5036, MBI5038 and MBI5034, unlike
            // the other two-scale entries, which pass false first.
            ChipInfo mbi5039 = new ChipInfo(ChipType.Chip_MBI5039, string.Empty, true, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5039, mbi5039);
            #endregion

            #region ==== 2032增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // This is the SUM2018 line again: step 1 gives (0.0294 + 0.31) * 1.626 / 4,
                    // about 0.138.
                    registorGainMapping.CurrentGain = (i * 0.0294f + 0.31f) * 1.626f / 4f;
                }
                else
                {
                    registorGainMapping.CurrentGain = ((i - 32) * 0.0294f + 0.31f) * 1.626f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2032 = new ChipInfo(ChipType.Chip_SUM2032, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2032, sum2032);
            #endregion

            #region ==== 2033增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // The six bit terms add back up to i, since i is below 64, so the ratio is (i +
                // 21)/84: step 0 gives 0.25 and step 63 gives 84/84 = 1.0.
                registorGainMapping.CurrentGain = ((i & 0x01) + ((i >> 1) & 0x01) * 2 + ((i >> 2) & 0x01) * 4 + ((i >> 3) & 0x01) * 8 + ((i >> 4) & 0x01) * 16 + ((i >> 5) & 0x01) * 32 + 21) / 84f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // SUM2033 passes 4 in the long-form tail, as do SUM2035, SUM2135 and MBI5153; SUM2131
            // shares the table but uses the short form.
            ChipInfo sum2033 = new ChipInfo(ChipType.Chip_SUM2033, string.Empty, false, true, false, 16, currentGainStepInfo, 4, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2033, sum2033);
            #endregion

            #region ==== 2035三色电流增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // This gives the same (i + 21)/84 result: step 21 gives 0.5.
                registorGainMapping.CurrentGain = ((i & 0x01) + ((i >> 1) & 0x01) * 2 + ((i >> 2) & 0x01) * 4 + ((i >> 3) & 0x01) * 8 + ((i >> 4) & 0x01) * 16 + ((i >> 5) & 0x01) * 32 + 21) / 84f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2035 = new ChipInfo(ChipType.Chip_SUM2035, string.Empty, false, true, false, 16, currentGainStepInfo, 4, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2035, sum2035);
            #endregion

            #region ==== 2131增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 42 gives 63/84 = 0.75 at register value 170.
                registorGainMapping.CurrentGain = ((i & 0x01) + ((i >> 1) & 0x01) * 2 + ((i >> 2) & 0x01) * 4 + ((i >> 3) & 0x01) * 8 + ((i >> 4) & 0x01) * 16 + ((i >> 5) & 0x01) * 32 + 21) / 84f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2131 = new ChipInfo(ChipType.Chip_SUM2131, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2131, sum2131);
            #endregion

            #region ==== 2135三色电流增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 11 gives 32/84, about 0.381, at register value 46.
                registorGainMapping.CurrentGain = ((i & 0x01) + ((i >> 1) & 0x01) * 2 + ((i >> 2) & 0x01) * 4 + ((i >> 3) & 0x01) * 8 + ((i >> 4) & 0x01) * 16 + ((i >> 5) & 0x01) * 32 + 21) / 84f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sum2135 = new ChipInfo(ChipType.Chip_SUM2135, string.Empty, false, true, false, 16, currentGainStepInfo, 4, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2135, sum2135);
            #endregion

            #region ==== 5152增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 30 gives 122/256, about 0.477, at register value 122.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5152 = new ChipInfo(ChipType.Chip_MBI5152, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5152, mbi5152);
            #endregion

            #region ==== 5151增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    // Step 6 gives 50/256, about 0.195, at register value 26.
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5151 = new ChipInfo(ChipType.Chip_MBI5151, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5151, mbi5151);
            #endregion

            #region ==== 2263增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                if (i <= 31)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // This entry is keyed as ChipType.Chip_MY9263 and built from the two-scale 1/256 and
            // 1/65 table with the flags false, true, true.
            ChipInfo my9263 = new ChipInfo(ChipType.Chip_MY9263, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9263, my9263);
            #endregion

            #region ==== 5051B增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // As in MBI5253, i < 32 selects the same keys as i <= 31.
                if (i < 32)
                {
                    registorGainMapping.CurrentGain = (3 * i + 32) / 256f;
                }
                else
                {
                    registorGainMapping.CurrentGain = (3 * (i - 32) + 33) / 65f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5051B = new ChipInfo(ChipType.Chip_MBI5051B, string.Empty, false, true, true, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5051B, mbi5051B);
            #endregion

            #region ==== UCS9812增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 16;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // Sixteen steps sit in the middle of each 16-wide register bucket: step 0 gives 8
                // and step 15 gives 248. The ratio is (i + 1)/16, from 0.0625 up to 1.0.
                registorGainMapping.RegistorValue = (byte)((i * 16) + 8);
                registorGainMapping.CurrentGain = (i + 1) / 16f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo ucs9812 = new ChipInfo(ChipType.Chip_UCS9812, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_UCS9812, ucs9812);
            #endregion

            #region ==== MY9348 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 47 gives 48/64 = 0.75 at register value 190.
                registorGainMapping.CurrentGain = (i + 1) / 64f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MY9348 and MY9748 below pass 3 in the long-form tail, the same value SM16227 uses.
            ChipInfo my9348 = new ChipInfo(ChipType.Chip_MY9348, string.Empty, false, true, false, 16, currentGainStepInfo, 3, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9348, my9348);
            #endregion

            #region ==== 748增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 4 + 2);
                // Step 15 gives 16/64 = 0.25 at register value 62.
                registorGainMapping.CurrentGain = (i + 1) / 64f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo my9748 = new ChipInfo(ChipType.Chip_MY9748, string.Empty, false, true, false, 16, currentGainStepInfo, 3, true, RegConfigMode.ConfigAllColumns);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9748, my9748);
            #endregion

            #region ==== MBI5125增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // The register value is the raw step, 0 to 63, and the ratio comes from
                // GetGainProportion, which returns a fraction from 0.125 up to 1.0 for these
                // inputs.
                registorGainMapping.CurrentGain = (float)GetGainProportion(i);
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // MBI5125 and MBI5125A receive the same arguments and equal tables; only the key
            // differs.
            ChipInfo mbi5125 = new ChipInfo(ChipType.Chip_MBI5125, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5125, mbi5125);
            #endregion

            #region ==== 5125A增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                registorGainMapping.CurrentGain = (float)GetGainProportion(i);
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo mbi5125A = new ChipInfo(ChipType.Chip_MBI5125A, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5125A, mbi5125A);
            #endregion

            #region ==== sm16188b增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 16;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)((i * 16) + 8);
                // This uses the same 16-step layout as UCS9812: step 7 sits at register value 120
                // with ratio 0.5.
                registorGainMapping.CurrentGain = (i + 1) / 16f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo sm16188B = new ChipInfo(ChipType.Chip_SM16188B, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16188B, sm16188B);
            #endregion

            #region ==== FM6182增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)i;
                // FM6182 also takes its ratios from GetGainProportion: step 14 gives 0.319 and
                // step 63 gives 1.0.
                registorGainMapping.CurrentGain = (float)GetGainProportion(i);
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo fm6182 = new ChipInfo(ChipType.Chip_FM6182, string.Empty, true, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_FM6182, fm6182);
            #endregion

            #region ==== 6808增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 32;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = (byte)(i * 8 + 4);
                // Written directly as (i + 9)/40, this gives the same ratios as the SUM2017T
                // table; step 31 gives 1.0.
                registorGainMapping.CurrentGain = (float)(i + 9) / 40;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            ChipInfo gw6808 = new ChipInfo(ChipType.Chip_GW6808, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_GW6808, gw6808);
            #endregion

            #region ==== 驱动IC:2163增益调节 ====
            currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 384;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // As for ICN2053, the 384-step register value exceeds a byte and is stored as the
                // plain step.
                registorGainMapping.RegistorValue = i;
                if (i < 192)
                {
                    registorGainMapping.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    registorGainMapping.CurrentGain = 0.0078125f * (i - 128);
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            // ICND2163 passes 4 in the long form and then sets DclkIsSeriesOutput.
            ChipInfo icnd2163 = new ChipInfo(ChipType.Chip_ICND2163, string.Empty, false, true, false, 16, currentGainStepInfo, 4, true, RegConfigMode.ConfigAllColumns);
            icnd2163.DclkIsSeriesOutput = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2163, icnd2163);
            #endregion

            #region ==== 驱动IC:5153电流增益 ====
            // No new table is built here: currentGainStepInfo still refers to the object filled
            // for ICND2163, so VOD5153 is passed that same 384-step instance rather than one of
            // its own.
            ChipInfo vod5153 = new ChipInfo(ChipType.Chip_VOD5153, string.Empty, false, true, false, 16, currentGainStepInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_VOD5153, vod5153);
            #endregion
        }
        #endregion

        #region ========= 工具方法 ========= 
        /// <summary>
        /// 2、（1）根据数值返回电流调节百分比
        /// </summary>
        private double GetGainProportion(int rainValue)
        {
            // Returns the current ratio for a step from 0 to 63 as a fraction. It builds a
            // percentage in seven segments of slope 1.4 per step and divides by 100 at the end.
            // The MBI5125, MBI5125A and FM6182 tables call it.
            double gainProportion = 0;
            if (rainValue < 14)
            {
                // Keys 0 to 13 start at 12.5 percent: step 0 gives 12.5 and step 13 gives 12.5 +
                // 18.2 = 30.7.
                gainProportion = 12.5 + 1.4 * rainValue;
            }
            else if (rainValue < 23)
            {
                // Each later segment starts 12.5 points above the previous segment's start, so
                // step 14 gives 31.9, a rise of 1.2 rather than 1.4 from step 13.
                gainProportion = 31.9 + 1.4 * (rainValue - 14);
            }
            else if (rainValue < 32)
            {
                // Keys 23 to 31 start at 44.4; step 22 gives 31.9 + 11.2 = 43.1, so the rise into
                // step 23 is 1.3.
                gainProportion = 44.4 + 1.4 * (rainValue - 23);
            }
            else if (rainValue < 41)
            {
                // Keys 32 to 40 give 56.9 up to 68.1 at step 40.
                gainProportion = 56.9 + 1.4 * (rainValue - 32);
            }
            else if (rainValue < 50)
            {
                // Keys 41 to 49 give 69.4 up to 80.6.
                gainProportion = 69.4 + 1.4 * (rainValue - 41);
            }
            else if (rainValue < 59)
            {
                // Keys 50 to 58 give 81.9 up to 93.1.
                gainProportion = 81.9 + 1.4 * (rainValue - 50);
            }
            else
            {
                // Every input from 59 upward lands here with no upper bound: step 63 gives 94.4 +
                // 5.6 = 100, and an input of 70 would give 109.8. Negative inputs take the first
                // branch and fall below 12.5.
                gainProportion = 94.4 + 1.4 * (rainValue - 59);
            }

            // Dividing by 100 turns the percentage into the fraction the gain tables store, so 100
            // becomes 1.0.
            return gainProportion / 100;
        }
        #endregion

        #region ========= 公具方法 =========
        /// <summary>
        /// 是否是pwm芯片
        /// </summary>
        public static bool IsPWMChip(ChipType chipType)
        {
            // The fixed list is checked first and settles the answer outright; a type outside it
            // is decided from the chip data ChipDataMaker holds. The list includes types with no
            // entry in this class's dictionary, such as ICND2055, ICN2065, ICND2159, HX8864,
            // CS2066 and FM6565CE, plus all six LS99xx logic chips and the 12-bit types such as
            // MY9221 and TLS3001.
            if (chipType == ChipType.Chip_MBI5030
                || chipType == ChipType.Chip_MBI5040
                || chipType == ChipType.Chip_IT1505
                || chipType == ChipType.Chip_TLC5948A
                || chipType == ChipType.Chip_UCS9812
                || chipType == ChipType.Chip_SM16188B
                || chipType == ChipType.Chip_MBI5042
                || chipType == ChipType.Chip_SM16136
                || chipType == ChipType.Chip_MY9262
                || chipType == ChipType.Chip_MY9263
                || chipType == ChipType.Chip_MBI5050
                || chipType == ChipType.Chip_RFT3630
                || chipType == ChipType.Chip_SUM2030
                || chipType == ChipType.Chip_SUM2130
                || chipType == ChipType.Chip_MY9268
                || chipType == ChipType.Chip_SCL8060
                || chipType == ChipType.Chip_MBI5051
                || chipType == ChipType.Chip_MBI5052
                || chipType == ChipType.Chip_MBI5053
                || chipType == ChipType.Chip_SM16158

                || chipType == ChipType.Chip_TLC5958
                || chipType == ChipType.Chip_TLC59581
                || chipType == ChipType.Chip_MY9266
                || chipType == ChipType.Chip_MY9366
                || chipType == ChipType.Chip_MBI5042B
                || chipType == ChipType.Chip_ISA2020
                || chipType == ChipType.Chip_LS9960
                || chipType == ChipType.Chip_LS9918
                || chipType == ChipType.Chip_LS9929
                || chipType == ChipType.Chip_LS9935
                || chipType == ChipType.Chip_LS9930
                || chipType == ChipType.Chip_LS9926
                || chipType == ChipType.Chip_MBI5043
                || chipType == ChipType.Chip_MBI5041B
                || chipType == ChipType.Chip_MBIA043
                || chipType == ChipType.Chip_MBI5041Q
                || chipType == ChipType.Chip_SUM2028
                || chipType == ChipType.Chip_MY9269
                || chipType == ChipType.Chip_MBI5045
                || chipType == ChipType.Chip_SUM2032
                || chipType == ChipType.Chip_SUM2033
                || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035
                || chipType == ChipType.Chip_SUM2135
                || chipType == ChipType.Chip_MBI5152
                || chipType == ChipType.Chip_MY9221
                || chipType == ChipType.Chip_MY9231
                || chipType == ChipType.Chip_TLS3001
                || chipType == ChipType.Chip_GW6205
                || chipType == ChipType.Chip_UCS1912
                || chipType == ChipType.Chip_LD1512
                || chipType == ChipType.Chip_GW6202B
                || chipType == ChipType.Chip_MBI6030
                || chipType == ChipType.Chip_MBI6023

                || chipType == ChipType.Chip_SM16159
                || chipType == ChipType.Chip_MBI5151
                || chipType == ChipType.Chip_MBI5155
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MY9373

                || chipType == ChipType.Chip_MBI5353
                || chipType == ChipType.Chip_MBI5354

                || chipType == ChipType.Chip_MBI5253
                || chipType == ChipType.Chip_MBI5359
                || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICN2050
                || chipType == ChipType.Chip_MBI5051B
                || chipType == ChipType.Chip_MY9348
                || chipType == ChipType.Chip_MY9748

                || chipType == ChipType.Chip_ICND2200
                || chipType == ChipType.Chip_ICND2163
                || chipType == ChipType.Chip_VOD5153
                || chipType == ChipType.Chip_SM16169S
                || chipType == ChipType.Chip_MBI5153

                || chipType == ChipType.Chip_SM16359
                || chipType == ChipType.Chip_UCS512C
                || chipType == ChipType.Chip_ICND2159
                || chipType == ChipType.Chip_HX8864
                || chipType == ChipType.Chip_CS2066
                || chipType == ChipType.Chip_FM6565CE
                )
            {
                return true;
            }
            else
            {
                // Only types outside the fixed list reach this lookup, so the IsPWMChip value
                // ChipDataMaker holds has no effect on the types listed above.
                ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType);
                // When the lookup returns null, the type is reported as not PWM instead of raising
                // an error.
                if (chipInfo != null)
                {
                    return chipInfo.IsPWMChip;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns true for nine fixed types: MBI5166, MBI5266, MBI5124A, MBI5125A and five of the
        /// LS99xx logic chips, without LS9960. Every other type, including Unknown, returns false.
        /// </summary>
        public static bool IsCheangedOETableChip(ChipType chipType)
        {
            if (chipType == ChipType.Chip_MBI5166
                || chipType == ChipType.Chip_MBI5266
                || chipType == ChipType.Chip_MBI5124A
                || chipType == ChipType.Chip_MBI5125A
                || chipType == ChipType.Chip_LS9929
                || chipType == ChipType.Chip_LS9935
                || chipType == ChipType.Chip_LS9918
                || chipType == ChipType.Chip_LS9926
                || chipType == ChipType.Chip_LS9930
               )
                return true;
            else
                return false;
        }

        /// <summary>
        /// 是否明确支持，任务暂时规定，有两个支撑程度：支持，不知道。这两个会先测试
        /// </summary>
        public static bool IsSupport(ChipType chipType)
        {
            // Support is decided in three stages: a chip-domain check, then a long fixed list,
            // then for anything else whether the chip is both known to ChipDataMaker and named in
            // the chips-used file. The first stage that answers true ends the search.
            bool isSupport;

            // ChipDomainHWCore.DataSP is asked about the enum's integer value, and a true answer
            // skips the fixed list and the file entirely.
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
            {
                isSupport = true;
                return isSupport;
            }

            // Every type here is reported as supported without reading any file, including many
            // types with no entry in this class's dictionary, such as the FM63xx, DP32xx and
            // XM1xxxx types.
            if (chipType == ChipType.Chip_CommonBase
                || chipType == ChipType.Chip_ICN2038S_Common
                || chipType == ChipType.Chip_ICN2027

                || chipType == ChipType.Chip_MBI5036
                || chipType == ChipType.Chip_MBI5038

                || chipType == ChipType.Chip_TLC5929
                || chipType == ChipType.Chip_RT5924
                || chipType == ChipType.Chip_MY9163
                || chipType == ChipType.Chip_MBI5042
                || chipType == ChipType.Chip_SM16136
                || chipType == ChipType.Chip_MY9262
                || chipType == ChipType.Chip_MY9263
                || chipType == ChipType.Chip_MBI5050
                || chipType == ChipType.Chip_DM13H
                || chipType == ChipType.Chip_MBI5030
                || chipType == ChipType.Chip_P2510
                || chipType == ChipType.Chip_P2518

                || chipType == ChipType.Chip_SUM2017
                || chipType == ChipType.Chip_SUM2017T
                || chipType == ChipType.Chip_SUM2117
                || chipType == ChipType.Chip_SUM2017TD
                || chipType == ChipType.Chip_SM16027
                || chipType == ChipType.Chip_SUM2030
                || chipType == ChipType.Chip_SUM2130
                || chipType == ChipType.Chip_SUM2018
                || chipType == ChipType.Chip_MBI5034
                || chipType == ChipType.Chip_MBI5122
                || chipType == ChipType.Chip_MBI5040
                || chipType == ChipType.Chip_MBI5167
                || chipType == ChipType.Chip_IT1505
                || chipType == ChipType.Chip_TLC5948A
                || chipType == ChipType.Chip_UCS9812
                || chipType == ChipType.Chip_SM16188B
                || chipType == ChipType.Chip_MY9268
                || chipType == ChipType.Chip_SCL8060
                || chipType == ChipType.Chip_MBI5224
                || chipType == ChipType.Chip_MBI5051
                || chipType == ChipType.Chip_MBI5052
                || chipType == ChipType.Chip_SM16158
                || chipType == ChipType.Chip_ISA2020
                || chipType == ChipType.Chip_MBI5053
                || chipType == ChipType.Chip_TLC5958
                || chipType == ChipType.Chip_TLC59581
                || chipType == ChipType.Chip_MY9266
                || chipType == ChipType.Chip_MY9366
                || chipType == ChipType.Chip_MBI5042B
                || chipType == ChipType.Chip_MBI5041B
                || chipType == ChipType.Chip_MBI5043
                || chipType == ChipType.Chip_MBI5041Q
                || chipType == ChipType.Chip_SUM2028
                || chipType == ChipType.Chip_MBIA043
                || chipType == ChipType.Chip_MY9269
                || chipType == ChipType.Chip_MBI5045
                || chipType == ChipType.Chip_MBI5039
                || chipType == ChipType.Chip_MBI5037
                || chipType == ChipType.Chip_SUM2032
                || chipType == ChipType.Chip_SUM2033
                || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035
                || chipType == ChipType.Chip_SUM2135
                || chipType == ChipType.Chip_MBI5152
                || chipType == ChipType.Chip_MY9221
                || chipType == ChipType.Chip_MY9231
                || chipType == ChipType.Chip_TLS3001
                || chipType == ChipType.Chip_GW6205
                || chipType == ChipType.Chip_UCS512C
                || chipType == ChipType.Chip_UCS1912
                || chipType == ChipType.Chip_LD1512
                || chipType == ChipType.Chip_GW6202B
                || chipType == ChipType.Chip_MBI5124
                || chipType == ChipType.Chip_MBI5125
                || chipType == ChipType.Chip_SM16017S
                || chipType == ChipType.Chip_ICN2038
                || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_MY9868
                || chipType == ChipType.Chip_MY9862
                || chipType == ChipType.Chip_SM16207S
                || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_SM16237P
                || chipType == ChipType.Chip_SM16227P
                || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046
                || chipType == ChipType.Chip_ICND2047
                || chipType == ChipType.Chip_FM6126
                || chipType == ChipType.Chip_FM6142
                || chipType == ChipType.Chip_MY9866
                || chipType == ChipType.Chip_MY9868A
                || chipType == ChipType.Chip_FM6182
                || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_MBI5166
                || chipType == ChipType.Chip_MBI5125A
                || chipType == ChipType.Chip_MBI5124A
                || chipType == ChipType.Chip_MBI5266
                || chipType == ChipType.Chip_MBI6030
                || chipType == ChipType.Chip_MBI6023
                || chipType == ChipType.Chip_SM16159
                || chipType == ChipType.Chip_SM16169S
                || chipType == ChipType.Chip_MBI5151
                || chipType == ChipType.Chip_MBI5051B
                || chipType == ChipType.Chip_MBI5155
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MY9373
                || chipType == ChipType.Chip_MBI5153
                || chipType == ChipType.Chip_MBI5253
                || chipType == ChipType.Chip_MBI5359
                || chipType == ChipType.Chip_MY9348
                || chipType == ChipType.Chip_MY9748
                || chipType == ChipType.Chip_MBI5353
                || chipType == ChipType.Chip_MBI5354
                || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_ICN2050
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICN2053
                
                || chipType == ChipType.Chip_LS9960
                || chipType == ChipType.Chip_LS9929
                || chipType == ChipType.Chip_LS9935
                || chipType == ChipType.Chip_LS9926
                || chipType == ChipType.Chip_LS9930
                || chipType == ChipType.Chip_GW6808
                || chipType == ChipType.Chip_LS9918
                || chipType == ChipType.Chip_MBI5124New
                || chipType == ChipType.Chip_ICND2163
                || chipType == ChipType.Chip_VOD5153
                || chipType == ChipType.Chip_MY9866_Common
                || chipType == ChipType.Chip_SM16359
                || chipType == ChipType.Chip_SM16259
                || chipType == ChipType.Chip_SCL8080
                || chipType == ChipType.Chip_ICND2100
                || chipType == ChipType.Chip_MBI5759
                || chipType == ChipType.Chip_XM11920G
                || chipType == ChipType.Chip_XM11201G
                || chipType == ChipType.Chip_XM11202G
                || chipType == ChipType.Chip_MBI5251
                || chipType == ChipType.Chip_MBI5264
                || chipType == ChipType.Chip_MBI5254
                || chipType == ChipType.Chip_MBI5850
                || chipType == ChipType.Chip_MBI5754
                || chipType == ChipType.Chip_CS2033
                || chipType == ChipType.Chip_SCL8081
                || chipType == ChipType.Chip_SM16369
                || chipType == ChipType.Chip_DM413
                || chipType == ChipType.Chip_YY6018
                || chipType == ChipType.Chip_AXS6018
                || chipType == ChipType.Chip_RT5965
                || chipType == ChipType.Chip_FM6363
                || chipType == ChipType.Chip_FM6353
                || chipType == ChipType.Chip_FM6356
                || chipType == ChipType.Chip_FM6555
                || chipType == ChipType.Chip_FM6565
                || chipType == ChipType.Chip_FM6047
                || chipType == ChipType.Chip_LS9928
                || chipType == ChipType.Chip_LS9935B
                || chipType == ChipType.Chip_HS3257
                || chipType == ChipType.Chip_HX8055
                || chipType == ChipType.Chip_HX8864
                || chipType == ChipType.Chip_MY9758
                || chipType == ChipType.Chip_ICND2076
                || chipType == ChipType.Chip_ICND2159
                || chipType == ChipType.Chip_ICND2210
                || chipType == ChipType.Chip_CS2066
                || chipType == ChipType.Chip_CNS7253
                || chipType == ChipType.Chip_CS2017
                || chipType == ChipType.Chip_CS2017S
                || chipType == ChipType.Chip_FM6127
                || chipType == ChipType.Chip_CNS7153

                || chipType == ChipType.Chip_ICND2112

                || chipType == ChipType.Chip_UCS5603
                || chipType == ChipType.Chip_SM16017DS
                || chipType == ChipType.Chip_HX8055
                || chipType == ChipType.Chip_DP3264
                || chipType == ChipType.Chip_DP3246
                || chipType == ChipType.Chip_SM16389
                || chipType == ChipType.Chip_MBI5252B
                || chipType == ChipType.Chip_RZ
                || chipType == ChipType.Chip_HX5011
                || chipType == ChipType.Chip_CFD455A
                || chipType == ChipType.Chip_MBI5268
                || chipType == ChipType.Chip_DP3230
                || chipType == ChipType.Chip_LS9936
                || chipType == ChipType.Chip_CFD435A
                || chipType == ChipType.Chip_ICND2126
                || chipType == ChipType.Chip_SM16380
                
                || chipType == ChipType.Chip_FM6518
                || chipType == ChipType.Chip_HBS1910
                || chipType == ChipType.Chip_LS9903
                || chipType == ChipType.Chip_TLC6983
                || chipType == ChipType.Chip_ICND2200
                || chipType == ChipType.Chip_MBI5034B
                || chipType == ChipType.Chip_HB200B
                || chipType == ChipType.Chip_CFD555A
                || chipType == ChipType.Chip_RT5938SS
                || chipType == ChipType.Chip_LS9931
                || chipType == ChipType.Chip_SM16388
                || chipType == ChipType.Chip_TL3103UD
                || chipType == ChipType.Chip_NT27002S
                || chipType == ChipType.Chip_DP3265
                || chipType == ChipType.Chip_MBI5269
                || chipType == ChipType.Chip_XM10480G
                || chipType == ChipType.Chip_MTS01

                || chipType == ChipType.Chip_DP3263

                || chipType == ChipType.Chip_RT5938SS_Common
                || chipType == ChipType.Chip_CFD335A
                || chipType == ChipType.Chip_LS9919
                || chipType == ChipType.Chip_LS9920
                || chipType == ChipType.Chip_LS9917
                || chipType == ChipType.Chip_MBI5850B
                || chipType == ChipType.Chip_LS9961

                || chipType == ChipType.Chip_FM6565CE
                || chipType == ChipType.Chip_ICND2153)
            {
                isSupport = true;
            }
            else
            {
                //先判断HWCommon中芯片表里是否有这颗芯片。如果没有的话，这颗芯片未实现。
                //如果有的话，再去取ChipUsed.ini配置文件中读取结果。
                if (ChipDataMaker.GetChipInfoBaseList().Exists(c => c.ChipType == chipType))
                {
                    // The file path is built from Environment.CurrentDirectory, the process's
                    // working directory, so the answer depends on the directory the process is in
                    // when this runs. The dictionary's integer keys are compared as chip type
                    // values below.
                    Dictionary<int, string> chipsUsedDict = SyveTra.GigabitSystem.Common.Chip.ChipConfigHelper.GetChipsUsed(Environment.CurrentDirectory + "\\" + ConstValue.CHIPUSED_FILENAME);
                    // A null result is treated as no chips enabled, so the type is reported as
                    // unsupported.
                    if (chipsUsedDict == null)
                    {
                        isSupport = false;
                    }
                    else
                    {
                        isSupport = false;
                        // Only the keys matter: each one is cast back to ChipType and compared,
                        // and the string values are ignored. An empty dictionary leaves isSupport
                        // false.
                        foreach (int index in chipsUsedDict.Keys)
                        {
                            if ((ChipType)index == chipType)
                            {
                                isSupport = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A type that ChipDataMaker's list does not contain is unsupported, whatever
                    // the chips-used file says.
                    isSupport = false;
                }
            }
            return isSupport;
        }

        /// <summary>
        /// 是否明确支持，任务暂时规定，有两个支撑程度：支持，不知道。这两个会先测试
        /// </summary>
        public static bool IsSupportCurrentChipType(ChipType chipType)
        {
            // Only SUM6082 and NVS6867 are rejected. Every other value, including Unknown and
            // types IsSupport rejects, returns true, so this check is far looser than IsSupport.
            if (chipType == ChipType.Chip_SUM6082
                || chipType == ChipType.Chip_NVS6867)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断pwm芯片是否带有业务类型
        /// </summary>
        public static bool IsPWMAndHavePartNum(ChipType chipType)
        {
            // Every type listed here also appears in IsPWMChip's fixed list, so a true answer here
            // implies IsPWMChip returns true for the same type.
            if (chipType == ChipType.Chip_SUM2030
                || chipType == ChipType.Chip_MY9268
                || chipType == ChipType.Chip_SUM2130
                || chipType == ChipType.Chip_MBI5030
                || chipType == ChipType.Chip_MBI5042
                || chipType == ChipType.Chip_MY9263
                || chipType == ChipType.Chip_SM16136
                || chipType == ChipType.Chip_MY9262
                || chipType == ChipType.Chip_MBI5051
                || chipType == ChipType.Chip_MBI5052
                || chipType == ChipType.Chip_SM16158
                || chipType == ChipType.Chip_MBI5053
                || chipType == ChipType.Chip_MY9266
                || chipType == ChipType.Chip_MY9366

                || chipType == ChipType.Chip_MBI5042B
                || chipType == ChipType.Chip_MBI5041B
                || chipType == ChipType.Chip_MBI5043
                || chipType == ChipType.Chip_SUM2028
                || chipType == ChipType.Chip_MBIA043
                || chipType == ChipType.Chip_MY9269
                || chipType == ChipType.Chip_MBI5045
                || chipType == ChipType.Chip_SUM2032
                || chipType == ChipType.Chip_SUM2033
                || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035
                || chipType == ChipType.Chip_SUM2135
                || chipType == ChipType.Chip_SM16159
                || chipType == ChipType.Chip_SM16169S
                || chipType == ChipType.Chip_MBI5152
                || chipType == ChipType.Chip_MBI5151
                || chipType == ChipType.Chip_MBI5155
                || chipType == ChipType.Chip_MBI5051B
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MY9373
                || chipType == ChipType.Chip_MBI5353
                || chipType == ChipType.Chip_MBI5354
                || chipType == ChipType.Chip_MBI5153
                || chipType == ChipType.Chip_MBI5253
                || chipType == ChipType.Chip_MBI5359
                || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_MY9348
                || chipType == ChipType.Chip_MY9748
                || chipType == ChipType.Chip_ICN2050
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_SM16359)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否支持5042的Gamma序列（GammaEnalbe）
        /// </summary>
        public static bool IsSupport5042GrayEnhanced(ChipType chipType)
        {
            // Eleven types qualify. The MBI5041B new-timing list below is a subset of this one, so
            // every chip with the new timing also reports this support.
            if (chipType == ChipType.Chip_MBI5042
                || chipType == ChipType.Chip_MBI5030
                || chipType == ChipType.Chip_SM16136
                || chipType == ChipType.Chip_MY9263
                || chipType == ChipType.Chip_MBI5042B
                || chipType == ChipType.Chip_MBI5043
                
                || chipType == ChipType.Chip_MBI5041B
                || chipType == ChipType.Chip_SUM2028
                || chipType == ChipType.Chip_MBIA043
                || chipType == ChipType.Chip_MBI5041Q
                || chipType == ChipType.Chip_MBI5045
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 2040 是否支持新时序
        /// </summary>
        public static bool IsSupportMBI5041BNewTiming(ChipType chipType)
        {
            // All eight types here also return true from IsSupport5042GrayEnhanced; MBI5030,
            // SM16136 and MY9263 are in that list but not in this one.
            if (chipType == ChipType.Chip_MBI5042B
                || chipType == ChipType.Chip_SUM2028
                || chipType == ChipType.Chip_MBIA043
                || chipType == ChipType.Chip_MBI5043
                || chipType == ChipType.Chip_MBI5041B
                || chipType == ChipType.Chip_MBI5041Q
                || chipType == ChipType.Chip_MBI5045
                || chipType == ChipType.Chip_MBI5042)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否支持驱动芯片内部去鬼影
        /// </summary>
        public static bool IsSupportDriverInterDeghostEnable(ChipType chipType)
        {
            // Returns true for a fixed set of types, all of which are also in
            // IsPWMAndHavePartNum's list. MBI5053 and MBI5359 are included, while MBI5153 and
            // MBI5253B are not.
            if (chipType == ChipType.Chip_MBI5051
                || chipType == ChipType.Chip_MBI5052
                || chipType == ChipType.Chip_SM16158
                || chipType == ChipType.Chip_SM16159
                || chipType == ChipType.Chip_MBI5053
                || chipType == ChipType.Chip_MBI5152
                || chipType == ChipType.Chip_MBI5151
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MBI5051B
                || chipType == ChipType.Chip_MBI5155
                || chipType == ChipType.Chip_MY9373
                || chipType == ChipType.Chip_MBI5353
                || chipType == ChipType.Chip_MBI5354
                || chipType == ChipType.Chip_MY9348
                || chipType == ChipType.Chip_MY9748
                || chipType == ChipType.Chip_MBI5359

                || chipType == ChipType.Chip_MBI5253)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否支持新扫描控制方式的芯片
        /// </summary>
        public static bool IsSupportNewOERealizeWay(ChipType chipType)
        {
            // MBI5124New is the only type that answers true; plain MBI5124 and MBI5124A answer
            // false.
            if (chipType == ChipType.Chip_MBI5124New)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是支持拍屏的芯片
        /// </summary>
        public static bool IsSupportPhotographMode(ChipType chipType)
        {
            // These ten types are exactly IsDoubleLatChip's list without RT5938SS, so any chip
            // that supports this mode is also reported as a double-latch chip.
            if (chipType == ChipType.Chip_MY9868A
                || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_SM16207S
                || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046
                || chipType == ChipType.Chip_ICND2047
                 || chipType == ChipType.Chip_SM16237DS
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否是双锁存用法的芯片
        /// </summary>
        public static bool IsDoubleLatChip(ChipType chipType)
        {
            // This is the same ten types as IsSupportPhotographMode plus RT5938SS, which has no
            // entry in this class's dictionary.
            if (chipType == ChipType.Chip_MY9868A
                || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_SM16207S
                || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046
                || chipType == ChipType.Chip_ICND2047
                || chipType == ChipType.Chip_SM16237DS
                || chipType == ChipType.Chip_RT5938SS
                )
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 配置的寄存器值跟行共阳还是列共阳有关,所以需要在view_3里面获取
        /// </summary>
        public static bool IsConfigRegistorConcernWithScanType(ChipType chipType)
        {
            // Nearly every type here also returns true from IsPWMAndHavePartNum; the exceptions
            // are MBI5050, SCL8060, TLC5958, TLC59581, ICND2163 and VOD5153.
            if (chipType == ChipType.Chip_MBI5050
                || chipType == ChipType.Chip_SUM2030
                || chipType == ChipType.Chip_SUM2130
                || chipType == ChipType.Chip_MY9268
                || chipType == ChipType.Chip_SCL8060
                || chipType == ChipType.Chip_MY9266
                || chipType == ChipType.Chip_MY9366
                || chipType == ChipType.Chip_MY9269
                || chipType == ChipType.Chip_MBI5051
                || chipType == ChipType.Chip_MBI5052
                || chipType == ChipType.Chip_SM16158
                || chipType == ChipType.Chip_SM16159
                || chipType == ChipType.Chip_SM16169S
                || chipType == ChipType.Chip_MBI5053
                || chipType == ChipType.Chip_TLC5958
                || chipType == ChipType.Chip_TLC59581
                || chipType == ChipType.Chip_SUM2032
                || chipType == ChipType.Chip_SUM2033
                || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035
                || chipType == ChipType.Chip_SUM2135
                || chipType == ChipType.Chip_MBI5152
                || chipType == ChipType.Chip_MBI5151
                || chipType == ChipType.Chip_MBI5051B
                || chipType == ChipType.Chip_MBI5155
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MY9373
                || chipType == ChipType.Chip_MBI5353
                || chipType == ChipType.Chip_MBI5354
                || chipType == ChipType.Chip_MBI5153
                || chipType == ChipType.Chip_MBI5253
                || chipType == ChipType.Chip_MBI5359
                || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_MY9348
                || chipType == ChipType.Chip_MY9748
                || chipType == ChipType.Chip_ICN2050
                || chipType == ChipType.Chip_ICND2163
                || chipType == ChipType.Chip_VOD5153
                || chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_SM16359
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 配置的寄存器值跟移位单元个数有关系
        /// </summary>
        public static bool IsConfigRegistorConcernWithShiftUnitNum(ChipType chipType)
        {
            // Only MBI6030 and MBI6023 answer true, and both are plain entries with a null gain
            // table in this class's dictionary.
            if (chipType == ChipType.Chip_MBI6030
                || chipType == ChipType.Chip_MBI6023)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The ChipType's integer value is reinterpreted as an OldChipType, so the answer depends
        /// on the two enums sharing numbers. A value that matches no case below gets
        /// DetectPointType.None.
        /// </summary>
        public static DetectPointType GetDetectPointType(ChipType chipType)
        {
            OldChipType old_ChipType = (OldChipType)((int)chipType);
            switch (old_ChipType)
            {
                // Several groups return the same value: BothDivision comes from the MBI5167 cases,
                // the MBI5036 group and M13061_168_32D, and OpenCircuit from the MBI5037 group,
                // MBI6021 and the long MBI6002 group.
                case OldChipType.MBI5167:
                case OldChipType.MBI5167_2:
                    return DetectPointType.BothDivision;
                case OldChipType.MBI5037:
                case OldChipType.MBI5266:
                case OldChipType.RT5924:
                    return DetectPointType.OpenCircuit;
                case OldChipType.SUM2017:
                case OldChipType.SUM2117_OE:
                case OldChipType.FM6047_6189B:
                    // SUM2017, SUM2117_OE and FM6047_6189B are the only cases that return
                    // BothNoDivision.
                    return DetectPointType.BothNoDivision;
                case OldChipType.MBI5036:
                case OldChipType.M5124_5058SS:
                case OldChipType.MBI5040:
                case OldChipType.MY9221:
                case OldChipType.MBI5268:
                case OldChipType.MY9231:
                case OldChipType.TLS3001:
                case OldChipType.GW6205:
                case OldChipType.MBI6030_6M3AG:
                case OldChipType.MBI6023:
                case OldChipType.SM16237:
                    return DetectPointType.BothDivision;
                case OldChipType.M13061_168_32D:
                    return DetectPointType.BothDivision;
                case OldChipType.MBI6021:
                    return DetectPointType.OpenCircuit;
                case OldChipType.MBI6002:
                case OldChipType.MBI6031A:
                case OldChipType.M5124_2_5058SA:
                case OldChipType.UCS2822_SW16B025A:
                case OldChipType.UCS2825_BINA:
                case OldChipType.NBI6721:
                case OldChipType.NBI6721A:
                case OldChipType.UCS2801A_4_SW16E01S:
                case OldChipType.MBI6031A_MM4401B:
                case OldChipType.MBI6031C:
                case OldChipType.UCS2801C:
                case OldChipType.MBI6034C_6M323BGC:
                case OldChipType.MBI6031D:
                case OldChipType.MBI6055:
                case OldChipType.MBI6002_MM4401:
                case OldChipType.DN200227:
                case OldChipType.DN200227_8BIT:
                case OldChipType.UCS1907:
                    return DetectPointType.OpenCircuit;
                default:
                    return DetectPointType.None;
            }
        }

        /// <summary>
        /// 是否芯片明确配置调光灰度
        /// </summary>
        public static bool IsNoCurrentGainButConfig(ChipType chipType)
        {
            // The fixed list mixes types that have a null gain table in this class's dictionary,
            // such as SUM2017, MBI5037 and MY9221, with types that have a generated table, such as
            // SM16027, TLC5948A, MBI5125 and SM16207S.
            if (chipType == ChipType.Chip_SUM2017 
                || chipType == ChipType.Chip_SM16027
                || chipType == ChipType.Chip_MBI5037
                || chipType == ChipType.Chip_MY9221
                || chipType == ChipType.Chip_TLC5948A
                || chipType == ChipType.Chip_MY9231
                || chipType == ChipType.Chip_MBI6030
                || chipType == ChipType.Chip_MBI6023
                || chipType == ChipType.Chip_RT5924
                || chipType == ChipType.Chip_TLC5958
                || chipType == ChipType.Chip_TLC59581
                || chipType == ChipType.Chip_MBI5166
                || chipType == ChipType.Chip_MBI5125A
                || chipType == ChipType.Chip_MBI5124A
                || chipType == ChipType.Chip_MBI5266
                || chipType == ChipType.Chip_MBI5122
                || chipType == ChipType.Chip_MBI5125
                || chipType == ChipType.Chip_MBI5124
                || chipType == ChipType.Chip_SM16017S
                || chipType == ChipType.Chip_SM16207S
                || chipType == ChipType.Chip_MBI5124New
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否是检测点需要配置芯片其他寄存器
        /// </summary>
        public static bool DetectPointIsConfigOtherReg(ChipType chipType)
        {
            // Six types answer true. MBI5354 is not among them; it is the one type
            // DetectPointIsConfigThirdReg accepts.
            if (chipType == ChipType.Chip_MBI5153
                || chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICN2050

                || chipType == ChipType.Chip_MBI5252
                )
                return true;
            return false;
        }

        /// <summary>
        /// 是否是检测点需要配置芯片其他寄存器
        /// </summary>
        public static bool DetectPointIsConfigThirdReg(ChipType chipType)
        {
            // MBI5354 is the only type that answers true.
            if (chipType == ChipType.Chip_MBI5354)
                return true;
            return false;
        }

        /// <summary>
        /// 是否初始化寄存器
        /// </summary>
        public static bool IsSupportInitiTheReg(ChipType chipType)
        {
            // Any value other than Unknown gets true, including integer values cast to ChipType
            // that name no member.
            if (chipType == ChipType.Unknown)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否支持手动调整刷新率
        /// </summary>
        public static bool CanManualAdjustRefreshRate(ChipType chipType, ScanType scanType)
        {
            // The groups are checked from top to bottom and the first match decides. This first
            // group's answer depends on the scan type: MBI5042 with ScanType.Scan_static gives
            // false, and with any other scan type gives true.
            if (chipType == ChipType.Chip_MBI5030
                || chipType == ChipType.Chip_MBI5040
                || chipType == ChipType.Chip_IT1505
                || chipType == ChipType.Chip_TLC5948A
                || chipType == ChipType.Chip_UCS9812
                || chipType == ChipType.Chip_SM16188B
                || chipType == ChipType.Chip_MBI5042
                || chipType == ChipType.Chip_SM16136
                || chipType == ChipType.Chip_MY9262
                || chipType == ChipType.Chip_MY9263
                || chipType == ChipType.Chip_MBI5042B
                || chipType == ChipType.Chip_MBI5043

                || chipType == ChipType.Chip_MBI5041B
                || chipType == ChipType.Chip_SUM2028
                || chipType == ChipType.Chip_MBIA043
                || chipType == ChipType.Chip_MBI5041Q
                || chipType == ChipType.Chip_MBI5045
                || chipType == ChipType.Chip_RFT3630)
            {
                if (scanType == ScanType.Scan_static)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (chipType == ChipType.Chip_MBI5050 || chipType == ChipType.Chip_SCL8060)
            {
                // MBI5050 and SCL8060 are never reported as manually adjustable, whatever the scan
                // type.
                return false;
            }
            else if (chipType == ChipType.Chip_MBI5051
                || chipType == ChipType.Chip_MBI5052
                || chipType == ChipType.Chip_SM16158
                || chipType == ChipType.Chip_SM16159
                || chipType == ChipType.Chip_SM16169S
                || chipType == ChipType.Chip_MBI5053
                || chipType == ChipType.Chip_TLC5958
                || chipType == ChipType.Chip_TLC59581
                || chipType == ChipType.Chip_MY9266
                || chipType == ChipType.Chip_MY9268
                || chipType == ChipType.Chip_MY9366
                || chipType == ChipType.Chip_MY9269
                || chipType == ChipType.Chip_SUM2030
                || chipType == ChipType.Chip_SUM2130
                || chipType == ChipType.Chip_SUM2032
                || chipType == ChipType.Chip_SUM2033
                || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035
                || chipType == ChipType.Chip_SUM2135
                || chipType == ChipType.Chip_MBI5152
                || chipType == ChipType.Chip_MY9221
                || chipType == ChipType.Chip_MY9231
                || chipType == ChipType.Chip_TLS3001
                || chipType == ChipType.Chip_GW6205
                || chipType == ChipType.Chip_UCS512C
                || chipType == ChipType.Chip_UCS1912
                || chipType == ChipType.Chip_LD1512
                || chipType == ChipType.Chip_GW6202B
                || chipType == ChipType.Chip_MBI6030
                || chipType == ChipType.Chip_MBI6023

                || chipType == ChipType.Chip_MBI5151
                || chipType == ChipType.Chip_MBI5155
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MBI5051B
                || chipType == ChipType.Chip_MBI5353
                || chipType == ChipType.Chip_MBI5354
                || chipType == ChipType.Chip_MBI5253
                || chipType == ChipType.Chip_MBI5359
                || chipType == ChipType.Chip_MY9373
                || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICN2050
                || chipType == ChipType.Chip_MY9348
                || chipType == ChipType.Chip_MY9748

                || chipType == ChipType.Chip_ICND2163
                || chipType == ChipType.Chip_VOD5153)
            {
                // The large third group is also never adjustable, whatever the scan type. Besides
                // the multi-register types it includes MY9221, TLS3001, the GW62xx types and
                // MBI6030.
                return false;
            }
            else if (chipType == ChipType.Chip_MBI5153
                     )
            {
                // MBI5153 has a branch of its own but gets the same false answer as the group
                // above.
                return false;
            }
            else
            {
                // Every type not named above, including Unknown and types with no entry in this
                // class's dictionary, is reported as adjustable.
                return true;
            }

        }

        /// <summary>
        /// Builds the full supported list and searches it, so a chip whose OldChipType value
        /// matches no case in GetSupportScanType gets false for every scan type.
        /// </summary>
        public static bool IsSupportScanType(ChipType chipType, ScanType scanType)
        {
            List<ScanType> list = GetSupportScanType(chipType);

            if (list.Contains(scanType))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取芯片支持的扫描类型
        /// </summary>
        public static List<ScanType> GetSupportScanType(ChipType chipType)
        {
            // Candidate scan numbers are collected as plain ints first and converted to ScanType
            // at the end, so a number with no matching ScanType member is silently dropped.
            List<int> listValue = new List<int>();
            // As in GetDetectPointType, the ChipType value is reused as an OldChipType, which
            // depends on the two enums sharing numeric values.
            OldChipType type_Old = (OldChipType)((int)chipType);
            switch (type_Old)
            {
                case OldChipType.MBI5167:
                case OldChipType.MBI5167_2:
                case OldChipType.SUM2017:
                case OldChipType.MBI5037:
                case OldChipType.MBI5036:
                case OldChipType.SUM2017T:
                case OldChipType.MBI5167_32Div:
                case OldChipType.SM16017S_Old:
                case OldChipType.SM16017S_New:
                case OldChipType.TLS3001:
                case OldChipType.SM16027S:
                case OldChipType.SM16027:
                case OldChipType.MY9221:
                case OldChipType.FM6047_6189B:
                case OldChipType.SM1805:
                case OldChipType.TLS3001_ZSH2008:
                case OldChipType.MY9221_ZSH2008:
                case OldChipType.MBI6031C_PD_ZSH2008:
                case OldChipType.MBI6031_A:
                case OldChipType.MBI5268:
                case OldChipType.MBI5036_3:
                case OldChipType.ICN2037:
                case OldChipType.MBI5034:
                case OldChipType.MSB2012:
                case OldChipType.MSB2012A:
                case OldChipType.UCS2825_SW16AX01:
                case OldChipType.MY9268:
                case OldChipType.MSB2012R:
                case OldChipType.NVS2337:
                case OldChipType.NVS2337A:
                case OldChipType.NVS2337S:
                case OldChipType.MBI5040:
                case OldChipType.MSB2015:
                case OldChipType.MBI6034_6M310AG:
                case OldChipType.KA4170:
                case OldChipType.MBI5166:
                case OldChipType.IT1505:
                case OldChipType.IT1505_9Bit_OE:
                case OldChipType.TLS3001_9Bit:
                case OldChipType.TLC5948A:
                case OldChipType.UCS9812:
                case OldChipType.SM16188B:
                case OldChipType.UCS9812_9Bit_OE:
                case OldChipType.MY9268NoPartNo:
                case OldChipType.MBI5124:
                case OldChipType.MBI5045:
                case OldChipType.MBI5053:
                case OldChipType.MBI5154:
                case OldChipType.TLC5958:
                case OldChipType.ICN2053:
                case OldChipType.MBI5043:
                case OldChipType.MBI5041B:
                case OldChipType.MY9266:
                case OldChipType.MY9366:
                case OldChipType.MBI5042:
                case OldChipType.MBI5042B:
                case OldChipType.SM16136:
                case OldChipType.SUM2028:
                case OldChipType.SUM2030:
                    // This group allows every number from 1 to 32.
                    for (int i = 1; i <= 32; i++)
                    {
                        listValue.Add(i);
                    }
                    break;
                case OldChipType.GW6205:
                case OldChipType.GW6206:
                case OldChipType.SM16127:
                case OldChipType.GW6202B:
                case OldChipType.GW6204E:
                case OldChipType.TLS3002:
                case OldChipType.FM6036:
                case OldChipType.M5124_5058SS:
                case OldChipType.ICN2038_GongXing_7PIN:
                case OldChipType.ICN2037ErDuan:
                case OldChipType.MBI6024_Div:
                case OldChipType.MBI6024:
                case OldChipType.UCS2823_SW16A074C_64_04A:
                case OldChipType.ICN2038S:
                case OldChipType.ICN2038A:
                case OldChipType.UCS2825_BINA:
                case OldChipType.UCS2823_SW16A074C_6404A_LY08E_MBI6012C:
                case OldChipType.ICND2046:
                case OldChipType.ICND2047:
                case OldChipType.ICND2103:
                case OldChipType.MBI6033_9MM4401AG:
                case OldChipType.MY9868A_F:
                case OldChipType.MY9862A_F:
                case OldChipType.MBI6002:
                case OldChipType.MBI6033_6M3AG:
                case OldChipType.MBI5042HSRT:
                case OldChipType.MBI6031F:
                case OldChipType.MBI50333:
                case OldChipType.MBI50333_3MM4801R:
                case OldChipType.MBI6031C:
                case OldChipType.MBI6034_6M312AG:
                case OldChipType.UCS2815:
                case OldChipType.UCS8906:
                case OldChipType.UCS8906NOR:
                case OldChipType.UCS2805_SW16A026C_LY08A:
                case OldChipType.UCS2545:
                    // This group allows every number from 1 to 64.
                    for (int i = 1; i <= 64; i++)
                    {
                        listValue.Add(i);
                    }
                    break;
                case OldChipType.MBI6031:
                case OldChipType.MBI6031A:
                case OldChipType.MBI6031_MM4401B:
                case OldChipType.ICND2003:
                case OldChipType.MBI6031E:
                case OldChipType.NBI6721:
                    // This group allows 1 to 8.
                    for (int i = 1; i <= 8; i++)
                    {
                        listValue.Add(i);
                    }
                    break;
                case OldChipType.MBI6002_MM4401:
                case OldChipType.MBI6022_BIND:
                case OldChipType.UCS2801C:
                case OldChipType.UC8704:
                case OldChipType.UCS8903_2BIT:
                case OldChipType.UCS6909:
                case OldChipType.MCS6248:
                case OldChipType.FM6126A_32div:
                case OldChipType.NBI6720:
                case OldChipType.DN200211_306Group:
                case OldChipType.DN200222_306GroupYAD_MBI15536:
                case OldChipType.DN200332:
                    // This group allows 1 to 16.
                    for (int i = 1; i <= 16; i++)
                    {
                        listValue.Add(i);
                    }
                    break;
                case OldChipType.NBI6716:
                    // NBI6716 gets only the powers of two 1, 2, 4 and 8.
                    listValue.Add(1);
                    listValue.Add(2);
                    listValue.Add(4);
                    listValue.Add(8);
                    break;
                case OldChipType.UCS2815_SW16E035A_LY03B_Bin:
                case OldChipType.MBI6034_serial_18pin:
                case OldChipType.UCS2812_SW16A074A_LY05B_MBI6018A:
                case OldChipType.LS3003_8Bit_OldLCTVersion:
                case OldChipType.TLC6C5716_3:
                case OldChipType.UCS83L09:
                case OldChipType.TLC6C5724:
                case OldChipType.D37XXAXXFT16:
                case OldChipType.DN200222_1907:
                case OldChipType.DN5016:
                case OldChipType.UCS2819:
                case OldChipType.M13071A_16D:
                    // These types allow the single value 1.
                    listValue.Add(1);
                    break;
                case OldChipType.VT120:
                case OldChipType.M13071B_16D:
                    // VT120 and M13071B_16D start at 32, so they allow 32 to 64 and nothing below.
                    for (int i = 32; i <= 64; i++)
                    {
                        listValue.Add(i);
                    }
                    break;
                case OldChipType.UCS2829_16Group:
                    // UCS2829_16Group gets the same 1 to 64 range as the larger group above.
                    for (int i = 1; i <= 64; i++)
                    {
                        listValue.Add(i);
                    }
                    break;
                default:
                    // An unmatched type leaves listValue empty, so the method returns an empty
                    // list rather than null.
                    break;
            }
            List<ScanType> scanTypeList = new List<ScanType>();
            foreach (var v in listValue)
            {
                // Enum.IsDefined filters out numbers that ScanType has no member for; 3, for
                // example, survives only if some ScanType member has the value 3.
                if (Enum.IsDefined(typeof(ScanType), v))
                {
                    // Enum.Parse on the decimal string gives the member with that numeric value,
                    // and the result keeps the ascending order in which the numbers were added.
                    scanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), v.ToString()));
                }
            }
            return scanTypeList;
        }

        /// <summary>
        /// Returns true for a fixed set that includes MY9868, MY9862 and their A variants, ICN2038
        /// with its A and S variants, ICND2046, FM6126, FM6182 and MY9866. ICND2047, which shares
        /// ICND2046's table, is not in it.
        /// </summary>
        public static bool IsNewOETableEffectWithMinOE(ChipType chipType)
        {
            if (chipType == ChipType.Chip_MY9868
                || chipType == ChipType.Chip_MY9862
                || chipType == ChipType.Chip_ICN2038
                || chipType == ChipType.Chip_SM16207S
                || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_MY9868A
                || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_SUM2117
                || chipType == ChipType.Chip_SUM2017TD
                || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046
                || chipType == ChipType.Chip_FM6126
                || chipType == ChipType.Chip_FM6182
                || chipType == ChipType.Chip_MY9866
                
                || chipType == ChipType.Chip_FM6182)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 芯片是否支持通道高级模式
        /// </summary>
        public static bool IsSupportRegAdvancedMode(ChipType chipType)
        {
            // The fixed set includes ICND2055 and ICN2065, which have no entry in this class's
            // dictionary, alongside the ICND2163 and VOD5153 entries that share one 384-step
            // table.
            if (chipType == ChipType.Chip_MBI5152
                || chipType == ChipType.Chip_MBI5153
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MBI5353
                || chipType == ChipType.Chip_MBI5354
                || chipType == ChipType.Chip_MBI5253
                || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_MBI5359

                || chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICN2050

                || chipType == ChipType.Chip_SM16158
                || chipType == ChipType.Chip_SUM2030
                || chipType == ChipType.Chip_MBI5051B
                || chipType == ChipType.Chip_SUM2130
                || chipType == ChipType.Chip_SUM2032
                || chipType == ChipType.Chip_SUM2033
                || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035
                || chipType == ChipType.Chip_SUM2135
                || chipType == ChipType.Chip_MBI5155
                || chipType == ChipType.Chip_MY9748
                || chipType == ChipType.Chip_ICND2163
                || chipType == ChipType.Chip_VOD5153
                || chipType == ChipType.Chip_MY9348
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取芯片的寄存器固定值
        /// </summary>
        public static bool GetChipSupportRegFixedValue(ChipType chipType,
            out byte[] firstReg, out byte[] secReg, out byte[] thrReg)
        {
            // The three arrays are allocated on every call, before the type is checked, so a
            // caller gets eleven zero bytes in each even when the method returns false.
            firstReg = new byte[11];
            secReg = new byte[11];
            thrReg = new byte[11];
            // The enum value is narrowed to a byte, keeping its low eight bits, and that byte goes
            // into position 0 of each array.
            byte chipTypeByte = (byte)chipType;

            // For these nine types, bytes 1 and 2 of the three arrays get fixed values and bytes 3
            // to 10 stay zero.
            if (chipType == ChipType.Chip_MBI5153
                || chipType == ChipType.Chip_MBI5252
                || chipType == ChipType.Chip_MBI5253
                || chipType == ChipType.Chip_MBI5359
                || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_ICN2050
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICN2053
                )
            {
                firstReg[0] = chipTypeByte;
                firstReg[1] = 0x80;
                firstReg[2] = 0x1F;

                secReg[0] = chipTypeByte;
                secReg[1] = 0x07;
                secReg[2] = 0x4C;

                thrReg[0] = chipTypeByte;
                thrReg[1] = 0x5F;
                thrReg[2] = 0x0C;
                return true;
            }
            else if (chipType == ChipType.Chip_MBI5155)
            {
                // MBI5155 gets the same bytes as the group above except thrReg[1], which is 0x1F
                // here instead of 0x5F.
                firstReg[0] = chipTypeByte;
                firstReg[1] = 0x80;
                firstReg[2] = 0x1F;

                secReg[0] = chipTypeByte;
                secReg[1] = 0x07;
                secReg[2] = 0x4C;

                thrReg[0] = chipTypeByte;
                thrReg[1] = 0x1F;
                thrReg[2] = 0x0C;
                return true;
            }
            // Any other type leaves the arrays zero-filled and gets false.
            return false;
        }

        /// <summary>
        /// 十六进制转十进制(例如:A8转换成168)
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>转换之后的数据</returns>
        public static byte HxToDx(byte data)
        {
            // Reads the byte's two hex digits as if they were decimal digits and caps the result
            // at 99. A byte whose low digit is A to F is rounded up to the next ten, so 0x0A to
            // 0x0F give 10 and 0x3C gives 40. Every byte from 0x9A up, 0xA8 included, gives 99.
            byte result = 0;
            if (data > 0x09 && data < 0x10)
            {
                result = 10;
            }
            else if (data > 0x19 && data < 0x20)
            {
                result = 20;
            }
            else if (data > 0x29 && data < 0x30)
            {
                result = 30;
            }
            else if (data > 0x39 && data < 0x40)
            {
                result = 40;
            }
            else if (data > 0x49 && data < 0x50)
            {
                result = 50;
            }
            else if (data > 0x59 && data < 0x60)
            {
                result = 60;
            }
            else if (data > 0x69 && data < 0x70)
            {
                result = 70;
            }
            else if (data > 0x79 && data < 0x80)
            {
                result = 80;
            }
            else if (data > 0x89 && data < 0x90)
            {
                result = 90;
            }
            else if (data > 0x99 && data <= 0xFF)
            {
                result = 99;
            }
            else
            {
                // Only bytes whose two hex digits are both 0 to 9 reach this branch, so the
                // two-character lowercase string from ToString with format x2 parses as a decimal
                // number: 0x25 becomes the text 25 and then the value 25, and 0x99 becomes 99.
                result = (byte)int.Parse(data.ToString("x2"));
            }
            return result;
        }
        #endregion
    }
}
