/*
 * Holds fixed data for each chip type. The constructor fills one dictionary that maps each
 * ChipType to a ChipInfo. For chips that have a current-gain register, it first builds a table
 * that maps each step index to a register value and a gain factor. Callers read the finished table
 * through ChipInherentPropertyDict, and each new instance builds its own dictionary. The static
 * methods need no instance: most classify a ChipType by checking hard-coded lists, while IsPWMChip
 * and IsSupport fall back to chip data from ChipMaker.ChipDataMaker (and, for IsSupport,
 * ChipConfigHelper) when a type is not listed. GetDetectPointType and GetSupportScanType turn the
 * ChipType number into an OldChipType before switching on it.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common.Chip;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// An instance only carries the filled dictionary. Every public method except the property
    /// getter is static, so the type checks below can be called without building the tables.
    /// </summary>
    public class ChipInherentProperty
    {
        #region 属性

        /// <summary>
        /// Returns the dictionary held by this instance itself, not a copy, so a caller that adds
        /// or removes entries changes what every later reader of this instance sees. Reading a type
        /// that the constructor did not add through the indexer throws KeyNotFoundException;
        /// TryGetValue avoids that.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipInherentPropertyDict
        {
            get { return _chipInherentPropertyDict; }
        }
        #endregion

        #region 字段
        /// <summary>
        /// The field initializer creates this dictionary empty before the constructor body runs.
        /// Dictionary.Add throws ArgumentException on a repeated key, so each ChipType may appear
        /// in only one block of the constructor; a copied block that keeps the old type stops
        /// construction.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict = new Dictionary<ChipType, ChipInfo>();
        #endregion

        #region 构造函数
        /// <summary>
        /// Fills the dictionary in two runs of blocks: first chips built with a null gain-table
        /// argument, then chips whose ChipInfo receives a CurrentGainStepInfo computed just before
        /// it. Every gain block sets TotalStep, loops i from 0 to TotalStep − 1, stores one
        /// RegistorGainMapping under key i, then passes the table to ChipInfo and adds the entry.
        /// This runs once per instance, so the cost of several thousand small mapping objects is
        /// paid at construction.
        /// </summary>
        public ChipInherentProperty()
        {
            _chipInherentPropertyDict.Clear();

            #region 公共芯片配置
            // Unlike most entries in this first run, CommonBase passes the two trailing arguments
            // explicitly (1 and false). Entries that stop after the gain-table argument get
            // whatever ChipInfo's constructor supplies when those are left out.
            ChipInfo commonInfo = new ChipInfo(ChipType.Chip_CommonBase, String.Empty, true, false, false, 16, null, 1, false);
            _chipInherentPropertyDict.Add(ChipType.Chip_CommonBase, commonInfo);
            #endregion

            #region MBI5167
            // MBI5167 is the only entry in this run whose integer argument is 8; its neighbours
            // use 12 or 16.
            ChipInfo chipInfo1 = new ChipInfo(ChipType.Chip_MBI5167, String.Empty, true, false, false, 8, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5167, chipInfo1);
            #endregion

            #region Chip_SUM2017
            // SUM2017 gets no table here. Its relatives SUM2017T, SUM2117 and SUM2017TD are built
            // with 32-step tables in the gain section below. IsNoCurrentGainButConfig lists
            // SUM2017 itself.
            ChipInfo chipInfo2 = new ChipInfo(ChipType.Chip_SUM2017, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2017, chipInfo2);
            #endregion

            #region Chip_MBI5037
            // MBI5037 gets no gain table, yet GetDetectPointType maps it to BothNoDivision and
            // IsNoCurrentGainButConfig lists it.
            ChipInfo chipInfo3 = new ChipInfo(ChipType.Chip_MBI5037, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5037, chipInfo3);
            #endregion

            #region Chip_MY9221
            // The run from MY9221 through GW6202B passes false for the first flag, 12 for the
            // integer argument and no gain table. IsPWMChip lists these same eight types, and
            // CanManualAdjustRefreshRate returns false for all of them through its third list.
            ChipInfo chipInfo4 = new ChipInfo(ChipType.Chip_MY9221, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9221, chipInfo4);
            #endregion

            #region Chip_MY9231
            ChipInfo chipInfo5 = new ChipInfo(ChipType.Chip_MY9231, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9231, chipInfo5);
            #endregion

            #region Chip_TLS3001
            ChipInfo chipInfo6 = new ChipInfo(ChipType.Chip_TLS3001, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLS3001, chipInfo6);
            #endregion

            #region Chip_GW6205
            ChipInfo chipInfo7 = new ChipInfo(ChipType.Chip_GW6205, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_GW6205, chipInfo7);
            #endregion

            #region Chip_UCS512C
            ChipInfo chipInfo8 = new ChipInfo(ChipType.Chip_UCS512C, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_UCS512C, chipInfo8);
            #endregion

            #region Chip_UCS1912
            ChipInfo chipInfo9 = new ChipInfo(ChipType.Chip_UCS1912, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_UCS1912, chipInfo9);
            #endregion

            #region Chip_LD1512
            ChipInfo chipInfo10 = new ChipInfo(ChipType.Chip_LD1512, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LD1512, chipInfo10);
            #endregion

            #region Chip_GW6202B
            ChipInfo chipInfo11 = new ChipInfo(ChipType.Chip_GW6202B, String.Empty, false, false, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_GW6202B, chipInfo11);
            #endregion

            #region Chip_MBI6030
            // MBI6030 and MBI6023 are the two types for which
            // IsConfigRegistorConcernWithShiftUnitNum returns true. GetSupportScanType gives
            // MBI6030 the single scan value 1.
            ChipInfo chipInfo12 = new ChipInfo(ChipType.Chip_MBI6030, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI6030, chipInfo12);
            #endregion

            #region Chip_MBI6023
            // MBI6023 differs from its neighbours in the second flag (true) and in the integer
            // argument (12), yet still receives a null gain table. Reading this entry's gain table
            // therefore yields null.
            ChipInfo chipInfo13 = new ChipInfo(ChipType.Chip_MBI6023, String.Empty, true, true, false, 12, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI6023, chipInfo13);
            #endregion
            
            #region Chip_MBI5124
            // MBI5124, SM16017S, MBI5124A and MBI5124New share the argument pattern true, false,
            // false, 16 with no table; of these, only MBI5124New adds trailing arguments.
            ChipInfo chipInfo14 = new ChipInfo(ChipType.Chip_MBI5124, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5124, chipInfo14);
            #endregion

            #region Chip_SM16017S
            ChipInfo chipInfo15 = new ChipInfo(ChipType.Chip_SM16017S, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16017S, chipInfo15);
            #endregion

            #region Chip_MBI5124A
            // IsCheangedOETableChip lists MBI5124A, but not plain MBI5124.
            ChipInfo chipInfo16 = new ChipInfo(ChipType.Chip_MBI5124A, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5124A, chipInfo16);
            #endregion

            #region Chip_MBI5124New
            // MBI5124New passes 1 and true as trailing arguments. It is also the only type for
            // which IsSupportNewOERealizeWay returns true.
            ChipInfo chipInfo17 = new ChipInfo(ChipType.Chip_MBI5124New, String.Empty, true, false, false, 16, null,1,true);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5124New, chipInfo17);
            #endregion

            #region Chip_RT5924
            ChipInfo chipInfo18 = new ChipInfo(ChipType.Chip_RT5924, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_RT5924, chipInfo18);
            #endregion

            #region Chip_MY9868
            // Plain MY9868 appears in IsNewOETableEffectWithMinOE but not in the photograph-mode
            // or double-latch lists.
            ChipInfo chipInfo19 = new ChipInfo(ChipType.Chip_MY9868, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9868, chipInfo19);
            #endregion

            #region Chip_MY9868A
            // MY9868A takes the same trailing arguments as MBI5124New. IsSupportPhotographMode,
            // IsDoubleLatChip and IsNewOETableEffectWithMinOE all list it.
            ChipInfo chipInfo20 = new ChipInfo(ChipType.Chip_MY9868A, String.Empty, true, false, false, 16, null,1,true);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9868A, chipInfo20);
            #endregion
            
            #region Chip_ICN2038
            // ICN2038 is in the minimum-OE list only. ICN2038A is also in the photograph-mode and
            // double-latch lists, though both share the same argument pattern here.
            ChipInfo chipInfo21 = new ChipInfo(ChipType.Chip_ICN2038, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038, chipInfo21);
            #endregion

            #region Chip_ICN2038A
            ChipInfo chipInfo22 = new ChipInfo(ChipType.Chip_ICN2038A, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038A, chipInfo22);
            #endregion

            #region Chip_TLC5958
            // TLC5958 and TLC59581 get no gain table here, yet IsPWMChip and
            // IsNoCurrentGainButConfig both list them.
            ChipInfo chipInfo26 = new ChipInfo(ChipType.Chip_TLC5958, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC5958, chipInfo26);
            #endregion

            #region Chip_TLC59581
            ChipInfo chipInfo27 = new ChipInfo(ChipType.Chip_TLC59581, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC59581, chipInfo27);
            #endregion

            #region Chip_MBI5166
            // MBI5166 and MBI5266 are two of the nine types for which IsCheangedOETableChip
            // returns true.
            ChipInfo chipInfo41 = new ChipInfo(ChipType.Chip_MBI5166, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5166, chipInfo41);
            #endregion

            #region Chip_MBI5266
            ChipInfo chipInfo42 = new ChipInfo(ChipType.Chip_MBI5266, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5266, chipInfo42);
            #endregion
            
            #region Chip_MBI5122
            // GetSupportScanType allows MBI5122 the scan values 1 to 32.
            ChipInfo chipInfo44 = new ChipInfo(ChipType.Chip_MBI5122, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5122, chipInfo44);
            #endregion    
        
            #region Chip_MBI5041Q
            // MBI5041Q has no gain table, but it is in the PWM list, the 5042 grey-enhance list,
            // the 41B new-timing list and the scan-type-dependent first list of
            // CanManualAdjustRefreshRate.
            ChipInfo chipInfo73 = new ChipInfo(ChipType.Chip_MBI5041Q, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5041Q, chipInfo73);
            #endregion

            #region Chip_ICN2027
            // ICN2027 has no gain table; GetSupportScanType allows it the scan values 1 to 64.
            ChipInfo chipInfo74 = new ChipInfo(ChipType.Chip_ICN2027, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2027, chipInfo74);
            #endregion
            
            #region Chip_LS9960
            // The six LS99xx entries use identical arguments and no gain table. Five of them (all
            // but LS9960) also make IsCheangedOETableChip return true.
            ChipInfo chipInfo77 = new ChipInfo(ChipType.Chip_LS9960, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9960, chipInfo77);
            #endregion
            
            #region Chip_LS9918
            ChipInfo chipInfo78 = new ChipInfo(ChipType.Chip_LS9918, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9918, chipInfo78);
            #endregion

            #region Chip_LS9929
            ChipInfo chipInfo79 = new ChipInfo(ChipType.Chip_LS9929, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9929, chipInfo79);
            #endregion

            #region Chip_LS9926
            ChipInfo chipInfo80 = new ChipInfo(ChipType.Chip_LS9926, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9926, chipInfo80);
            #endregion

            #region Chip_LS9930
            ChipInfo chipInfo81 = new ChipInfo(ChipType.Chip_LS9930, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9930, chipInfo81);
            #endregion

            #region Chip_LS9935
            ChipInfo chipInfo82 = new ChipInfo(ChipType.Chip_LS9935, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_LS9935, chipInfo82);
            #endregion

            #region Chip_ICND2100
            // ICND2100 and its _ZJK variant share arguments. In GetSupportScanType, ICND2100 gets
            // the scan values 32 to 64.
            ChipInfo chipInfo83 = new ChipInfo(ChipType.Chip_ICND2100, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2100, chipInfo83);
            #endregion

            #region Chip_ICND2100转接卡
            ChipInfo chipInfo84 = new ChipInfo(ChipType.Chip_ICND2100_ZJK, String.Empty, true, false, false, 16, null);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2100_ZJK, chipInfo84);
            #endregion

            #region 带电流增益芯片的配置
            // One variable serves every gain block. Each block except VOD5153's first assigns a
            // new CurrentGainStepInfo, so the table already handed to the previous chip's ChipInfo
            // is not written again. Dropping that reassignment would make the next block add its
            // steps into the previous chip's table.
            CurrentGainStepInfo currentInfo = new CurrentGainStepInfo();

            #region  Chip_MBI5036
            // MBI5036 has 64 steps. The register value is 4i + 2, two above a multiple of four: i
            // = 0 gives 2 and i = 63 gives 254, which still fits the byte cast.
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                // There are two ranges split at step 32. Steps 0–31 give (3i + 32)/256, from 0.125
                // at i = 0 to 125/256 ≈ 0.488 at i = 31. Steps 32–63 give (3(i − 32) + 33)/65,
                // from 33/65 ≈ 0.508 at i = 32 to 126/65 ≈ 1.938 at i = 63. The gain rises across
                // the break.
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                // The key is the step index, and the value carries both the register byte and its
                // gain, so a step number leads straight to the register value to use.
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // MBI5036 passes true for all three flags. ICND2046, ICND2047, FM6126,
            // ICN2038S_Common, MBI5034 and MBI5039 do the same.
            ChipInfo chipInfo23 = new ChipInfo(ChipType.Chip_MBI5036, String.Empty, true, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5036, chipInfo23);
            #endregion
         
            #region Chip_SUM2017T
            // From here on, each block starts with its own fresh CurrentGainStepInfo before
            // setting TotalStep.
            currentInfo = new CurrentGainStepInfo();
            // There are 32 steps with a stride of 8: the register is 8i + 4, so i = 0 gives 4 and
            // i = 31 gives 252.
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 8) + 4);
                // The five weighted bit terms add back up to i itself. For example, i = 13 (binary
                // 01101) gives 1 + 0 + 4 + 8 + 0 = 13. The gain is therefore (i + 9)/40: 0.225 at
                // i = 0 and 1.0 at i = 31, the same values SUM2028 and GW6808 compute directly.
                regAndGain.CurrentGain = (((i & 1) +
                                          ((i >> 1) & 1) * 2 +
                                          ((i >> 2) & 1) * 4 +
                                          ((i >> 3) & 1) * 8 +
                                          ((i >> 4) & 1) * 16 + 9) / 40.0f);

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // SUM2017T, SUM2117 and SUM2017TD receive identical 32-step tables, each built by its
            // own loop into its own CurrentGainStepInfo.
            ChipInfo chipInfoT1 = new ChipInfo(ChipType.Chip_SUM2017T, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2017T, chipInfoT1);
            #endregion

            #region Chip_SUM2117
            // SUM2117 repeats the (i + 9)/40 table. IsNewOETableEffectWithMinOE lists SUM2117 and
            // SUM2017TD but not SUM2017T.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 8) + 4);
                regAndGain.CurrentGain = (((i & 1) +
                                          ((i >> 1) & 1) * 2 +
                                          ((i >> 2) & 1) * 4 +
                                          ((i >> 3) & 1) * 8 +
                                          ((i >> 4) & 1) * 16 + 9) / 40.0f);

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo28 = new ChipInfo(ChipType.Chip_SUM2117, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2117, chipInfo28);
            #endregion

            #region Chip_SUM2017TD
            // This is the third copy of the 32-step bit-sum table. GetSupportScanType gives
            // SUM2017TD and SUM2117 the scan values 1–32, while SUM2017T gets 1–64.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 8) + 4);
                regAndGain.CurrentGain = (((i & 1) +
                                          ((i >> 1) & 1) * 2 +
                                          ((i >> 2) & 1) * 4 +
                                          ((i >> 3) & 1) * 8 +
                                          ((i >> 4) & 1) * 16 + 9) / 40.0f);

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfoT2 = new ChipInfo(ChipType.Chip_SUM2017TD, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2017TD, chipInfoT2);
            #endregion

            #region Chip_MBI5038
            // MBI5038 uses the same two-range 64-step table as MBI5036 (0.125 up to about 1.938).
            // The entry differs only in passing false for the third flag.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo37 = new ChipInfo(ChipType.Chip_MBI5038, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5038, chipInfo37);
            #endregion

            #region Chip_MY9862
            // This is a linear 64-step table: the gain (i + 1)/64 runs from 1/64 = 0.015625 at i =
            // 0 to exactly 1.0 at i = 63, so no step gives zero gain. Register values follow the
            // 4i + 2 pattern.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = ((i + 1) / 64.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo46 = new ChipInfo(ChipType.Chip_MY9862, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9862, chipInfo46);
            #endregion

            #region Chip_MY9862A
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = ((i + 1) / 64.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // The table is the same as MY9862's. The entry adds the trailing arguments 1 and true,
            // as MY9868A does.
            ChipInfo chipInfo58 = new ChipInfo(ChipType.Chip_MY9862A, String.Empty, true, true, false, 16, currentInfo,1,true);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9862A, chipInfo58);
            #endregion

            #region Chip_ICN2038S
            // ICN2038S has 16 coarse steps, and its register values only use the upper four bits
            // of the byte.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                // The register is 16i, giving 0, 16, 32 … 240; the low four bits are always zero.
                regAndGain.RegistorValue = (byte)(i * 16);
                // Steps 0–7 rise by 3.125 % per step from 25 % (0.25, 0.28125 … 0.46875). Steps
                // 8–15 rise by 6.25 % from 56.25 %, ending at exactly 1.0 at i = 15. The jump from
                // 0.46875 to 0.5625 marks where the step size doubles.
                if (i < 8)
                {
                    regAndGain.CurrentGain = ((25 + (i) * 3.125f) / 100);
                }
                else
                {
                    regAndGain.CurrentGain = ((56.25f + (i - 8) * 6.25f) / 100);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // The trailing arguments are 2, true and RegConfigMode.Pac085. ICND2046, ICND2047 and
            // ICN2038S_Common use the same three, and MBI5253B uses Pac085 with 6 and true.
            ChipInfo chipInfo68 = new ChipInfo(ChipType.Chip_ICN2038S, String.Empty, true, true, false, 16, currentInfo, 2, true, RegConfigMode.Pac085);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038S, chipInfo68);
            #endregion

            #region Chip_ICND2046
            // ICND2046 uses the same 16-step table as ICN2038S (0.25 to 1.0).
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i * 16);
                if (i < 8)
                {
                    regAndGain.CurrentGain = ((25 + (i) * 3.125f) / 100);
                }
                else
                {
                    regAndGain.CurrentGain = ((56.25f + (i - 8) * 6.25f) / 100);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            // Unlike ICN2038S, ICND2046 passes true for the third flag.
            ChipInfo chipInfo69 = new ChipInfo(ChipType.Chip_ICND2046, String.Empty, true, true, true, 16, currentInfo, 2, true, RegConfigMode.Pac085);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2046, chipInfo69);
            #endregion

            #region Chip_ICND2047
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i * 16);
                if (i < 8)
                {
                    regAndGain.CurrentGain = ((25 + (i) * 3.125f) / 100);
                }
                else
                {
                    regAndGain.CurrentGain = ((56.25f + (i - 8) * 6.25f) / 100);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            // IsDDRMode and IsDoubleEdgeCount are set after construction but before Add, so the
            // stored entry carries them. MBI5354 and MBI5359 get the same two settings further
            // down.
            ChipInfo chipInfo70 = new ChipInfo(ChipType.Chip_ICND2047, String.Empty, true, true, true, 16, currentInfo, 2, true, RegConfigMode.Pac085);
            chipInfo70.IsDDRMode = true;
            chipInfo70.IsDoubleEdgeCount = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2047, chipInfo70);
            #endregion

            #region Chip_FM6126
            // FM6126 uses the same 16-step table but, unlike ICN2038S, passes no trailing
            // arguments. IsNewOETableEffectWithMinOE lists it.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i * 16);
                if (i < 8)
                {
                    regAndGain.CurrentGain = ((25 + (i) * 3.125f) / 100);
                }
                else
                {
                    regAndGain.CurrentGain = ((56.25f + (i - 8) * 6.25f) / 100);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo82_ = new ChipInfo(ChipType.Chip_FM6126, String.Empty, true, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_FM6126, chipInfo82_);
            #endregion


            #region Chip_ICN2038S_Common
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i * 16);
                if (i < 8)
                {
                    regAndGain.CurrentGain = ((25 + (i) * 3.125f) / 100);
                }
                else
                {
                    regAndGain.CurrentGain = ((56.25f + (i - 8) * 6.25f) / 100);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // This common variant uses exactly the same table and arguments as ICND2046.
            ChipInfo chipInfo69_ = new ChipInfo(ChipType.Chip_ICN2038S_Common, String.Empty, true, true, true, 16, currentInfo, 2, true, RegConfigMode.Pac085);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2038S_Common, chipInfo69_);
            #endregion

            #region Chip_MY9866
            // MY9866 has 64 steps, and the register value equals the step (0–63), with no stride
            // or offset.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                // The gain runs linearly from 1.56 % to 100 %: i = 0 gives 0.0156 and i = 63 gives
                // (1.56 + 98.44)/100 = 1.0. The 98.44 literal is a double, so the sum is computed
                // in double, then narrowed to float before the division by 100.
                regAndGain.CurrentGain = (float)(1.56f + i / 63.0f * 98.44) / 100;
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // MY9866 and MY9866_Common are the only entries that pass 18 as the integer argument.
            ChipInfo chipInfo71 = new ChipInfo(ChipType.Chip_MY9866, String.Empty, true, true, false, 18, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9866, chipInfo71);
            #endregion

            #region Chip_MY9866_Common
            // Despite the shared name, the _Common entry gets the 16-step ICN2038S-style table
            // (0.25 to 1.0), not MY9866's 64-step line.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i * 16);
                if (i < 8)
                {
                    regAndGain.CurrentGain = ((25 + (i) * 3.125f) / 100);
                }
                else
                {
                    regAndGain.CurrentGain = ((56.25f + (i - 8) * 6.25f) / 100);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo72 = new ChipInfo(ChipType.Chip_MY9866_Common, String.Empty, true, true, false, 18, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9866_Common, chipInfo72);
            #endregion

            #region Chip_SM16207S
            // SM16207S uses the same (i + 1)/64 table as MY9862, but the entry passes false for
            // all three flags. IsNoCurrentGainButConfig still lists SM16207S.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = ((i + 1) / 64.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo72_ = new ChipInfo(ChipType.Chip_SM16207S, String.Empty, false, false, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16207S, chipInfo72_);
            #endregion

            #region Chip_SM16237
            // SM16237 has 32 steps with the register equal to the step. The gain is built from
            // four linear pieces whose slopes roughly double from piece to piece.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            // The variable is declared outside the loop, but every branch below assigns it before
            // use, so no value carries over from one step to the next.
            double currGainTemp =0;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                // Steps 0–8 add 0.0083 per step from 0.0667 (0.1331 at i = 8). Steps 9–16 add
                // 0.0167 from 0.15, and steps 17–24 add 0.0333 from 0.30. Steps 25–31 add 0.0667
                // from 0.60, reaching 0.6 + 6 × 0.0667 = 1.0002 at i = 31. The bounds 8, 16 and 24
                // are inclusive, so the first piece has nine steps.
                if (i <= 8)
                {
                    currGainTemp = i * 0.0083 + 0.0667;
                }
                else if (i <= 16)
                {
                    currGainTemp = (i - 9) * 0.0167 + 0.15;
                }
                else if (i <= 24)
                {
                    currGainTemp = (i - 17) * 0.0333 + 0.30;
                }
                else
                {
                    currGainTemp = (i - 25) * 0.0667 + 0.60;
                }
                regAndGain.CurrentGain = (float)(currGainTemp);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // The trailing arguments are 2 and true, shared by SM16237DS and SM16237P; SM16227
            // uses 3 and true.
            ChipInfo chipInfo73_ = new ChipInfo(ChipType.Chip_SM16237, String.Empty, true, true, false, 16, currentInfo, 2, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16237, chipInfo73_);
            #endregion

            #region Chip_SM16237DS
            // This is a single linear piece, 0.03i + 0.07: 0.07 at i = 0 and 1.0 at i = 31.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                regAndGain.CurrentGain = (float)(i * 0.03 + 0.07);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo73DS = new ChipInfo(ChipType.Chip_SM16237DS, String.Empty, true, true, false, 16, currentInfo, 2, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16237DS, chipInfo73DS);
            #endregion

            #region Chip_SM16237P
            // SM16237P uses the same 0.03-per-step slope as SM16237DS, but the top two bits of i
            // split the 32 steps into four groups of eight. A higher group means a lower gain.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                // Group bases are 0.07 for i ≥ 24, 0.31 for 16–23, 0.55 for 8–15 and 0.79 for 0–7;
                // within a group the gain climbs 0.03 per step. So i = 0 gives 0.79, i = 7 gives
                // 1.0, i = 24 gives 0.07 and i = 31 gives 0.28. Gain order thus differs from step
                // order. The tests run from the highest bound down, so each i meets exactly one
                // branch.
                if (i >= 24)
                {
                    regAndGain.CurrentGain = (float)((i-24) * 0.03 + 0.07);
                }
                else if (i>=16)
                {
                    regAndGain.CurrentGain = (float)((i-16)*0.03 + 0.31);
                }
                else if (i >= 8)
                {
                    regAndGain.CurrentGain = (float)((i-8) * 0.03 + 0.55);
                }
                else
                {
                    regAndGain.CurrentGain = (float)(i * 0.03 +0.79);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo73_p = new ChipInfo(ChipType.Chip_SM16237P, String.Empty, true, true, false, 16, currentInfo, 2, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16237P, chipInfo73_p);
            #endregion

            #region Chip_SM16227
            // SM16227 gets the same rising table as SM16237DS (0.07 to 1.0); its entry passes 3
            // and true.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                regAndGain.CurrentGain = (float)(i * 0.03 + 0.07);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo74_ = new ChipInfo(ChipType.Chip_SM16227, String.Empty, true, true, false, 16, currentInfo, 3, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16227, chipInfo74_);
            #endregion

            #region Chip_SM16227P
            // This is a falling table, 1.0 − 0.03i: step 0 is 1.0 and step 31 is 0.07. Step i here
            // equals step 31 − i of SM16227's table.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                regAndGain.CurrentGain = (float)(1.0 - i * 0.03);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo75 = new ChipInfo(ChipType.Chip_SM16227P, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16227P, chipInfo75);
            #endregion

            #region Chip_TLC5929
            // TLC5929 has 128 steps with the register equal to the step. The gain is 0.8 % per
            // step from zero: i = 0 gives 0, i = 100 gives 0.8 and i = 127 gives 1.016, so step 0
            // yields zero gain and the top steps slightly exceed 1.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 128;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regToGain = new RegistorGainMapping();
                regToGain.RegistorValue = (byte)i;
                regToGain.CurrentGain = i * 0.8f / 100;
                currentInfo.GainStepMapping.Add(i, regToGain);
            }
            ChipInfo chipInfo24_1 = new ChipInfo(ChipType.Chip_TLC5929, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC5929, chipInfo24_1);
            #endregion

            #region Chip_MY9163
            // MY9163 has 256 steps covering the whole register byte, with the register equal to
            // the step.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 256;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regToGain = new RegistorGainMapping();
                regToGain.RegistorValue = (byte)i;
                // The byte is split into three fields: hi is bit 7, mi is bit 6, and the low six
                // bits (i & 0x3F) form a fine value.
                int hi = i >> 7;
                int mi = (i >> 6) & 1;
                // Gain = (1 + (fine + 1)/64) × (1 + mi) × 3^(hi − 1) / 2. Worked values: i = 0
                // gives 1.015625 / 3 / 2 ≈ 0.169, i = 63 gives ≈ 0.333, i = 64 (mi = 1) gives ≈
                // 0.339 and i = 127 gives ≈ 0.667. For i = 128 (hi = 1), 1.015625 / 2 ≈ 0.508, and
                // i = 255 gives 2 × 2 / 2 = 2.0. The gain drops between steps 127 and 128, so the
                // table is not monotonic.
                regToGain.CurrentGain = (float)((1.0f + (((i & 0x3F) + 1) / 64.0f)) * (1 + mi) * (Math.Pow(3, hi - 1)) / 2);
                currentInfo.GainStepMapping.Add(i, regToGain);
            }
            ChipInfo chipInfo24_2 = new ChipInfo(ChipType.Chip_MY9163, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9163, chipInfo24_2);
            #endregion

            #region Chip_MBI5030
            // MBI5030 uses the same two-range table as MBI5036; this entry passes false for the
            // first flag. IsSupport5042GrayEnhanced lists MBI5030.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo25 = new ChipInfo(ChipType.Chip_MBI5030, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5030, chipInfo25);
            #endregion

            #region Chip_MBI5028
            // Steps 0–31 give (1 + i/32)/2, from 0.5 to about 0.984. Steps 32–63 give 1 + (i −
            // 32)/32, from 1.0 to about 1.969. With the same low five bits, the upper half is
            // exactly double: i = 16 gives 0.75 and i = 48 gives 1.5.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((1.0f + i / 32.0f) / 2.0f);
                }
                else
                {
                    regAndGain.CurrentGain = ((i - 32) / 32.0f + 1.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo31 = new ChipInfo(ChipType.Chip_MBI5028, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5028, chipInfo31);
            #endregion

            #region Chip_DM13H
            // DM13H uses plain i/32 with register 4i + 2: step 0 gives zero gain, step 32 gives
            // 1.0 and step 63 about 1.969. P2518, P2510, MBI5040, IT1505, ICND2200, TLC5948A,
            // ISA2020, MY9268 and SCL8060 repeat this same formula.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo34 = new ChipInfo(ChipType.Chip_DM13H, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_DM13H, chipInfo34);
            #endregion

            #region Chip_MBI5042
            // MBI5042 uses the MBI5036 two-range table. MBI5042 is in both
            // IsSupport5042GrayEnhanced and IsSupportMBI5041BNewTiming.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo35 = new ChipInfo(ChipType.Chip_MBI5042, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5042, chipInfo35);
            #endregion

            #region Chip_SM16136
            // SM16136 uses the MBI5036 formula. It is in the 5042 grey-enhance list but not in the
            // 41B new-timing list.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo36 = new ChipInfo(ChipType.Chip_SM16136, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16136, chipInfo36);
            #endregion            

            #region Chip_MY9262
            // MY9262 uses the MBI5036 formula. GetSupportScanType gives MY9262 the scan values
            // 1–32.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo29 = new ChipInfo(ChipType.Chip_MY9262, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9262, chipInfo29);
            #endregion
           
            #region Chip_MBI5050
            // MBI5050 uses the MBI5036 formula. CanManualAdjustRefreshRate returns false for
            // MBI5050 whatever the scan type, through its second check.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo32 = new ChipInfo(ChipType.Chip_MBI5050, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5050, chipInfo32);
            #endregion

            #region Chip_P2518
            // P2518 uses the DM13H i/32 table (0 up to about 1.969).
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo33 = new ChipInfo(ChipType.Chip_P2518, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_P2518, chipInfo33);
            #endregion

            #region Chip_SM16027
            // SM16027 has 32 steps with a stride of 8 (register 8i + 4). The gain is a power of
            // two times a mantissa taken from the low bits.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 8) + 4);
                // Bits 4 and 3 form an exponent e = 2·bit4 + bit3 − 3, from −3 to 0, and bits 2–0
                // form m in 1 + m/8. Worked values: i = 0 gives 0.125, i = 7 gives 0.125 × 1.875 ≈
                // 0.234, i = 8 gives 0.25, i = 16 gives 0.5, i = 24 gives 1.0 and i = 31 gives
                // 1.875. Each exponent step doubles the base, so the gain still rises with i.
                double exponent = ((i >> 4) & 1) * 2 + ((i >> 3) & 1) - 3;
                regAndGain.CurrentGain = (float)Math.Pow(2, exponent) * (1.0f + (((i >> 2) & 1) * 4 +
                                                                                  ((i >> 1) & 1) * 2 +
                                                                                  (i & 1)) / 8.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo38 = new ChipInfo(ChipType.Chip_SM16027, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16027, chipInfo38);
            #endregion

            #region Chip_SUM2018
            // The two halves differ by a factor of four. Steps 32–63 give (0.0294(i − 32) + 0.31)
            // × 1.626, from about 0.504 to 1.986. Steps 0–31 divide the same line by 4, from about
            // 0.126 to 0.4965, so step 31 sits just below step 32.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 0.0294f + 0.31f) * 1.626f / 4.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 0.0294f + 0.31f) * 1.626f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo39 = new ChipInfo(ChipType.Chip_SUM2018, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2018, chipInfo39);
            #endregion

            #region Chip_P2510
            // P2510 uses the DM13H i/32 table again, built with a separate loop.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo40 = new ChipInfo(ChipType.Chip_P2510, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_P2510, chipInfo40);
            #endregion

            #region Chip_RFT3630
            // For steps 0–31 the gain is (6.975i + 6.82)/31, and for steps 32–63 it is (48.205(i −
            // 32) + 13.795)/31. Worked values: i = 0 gives ≈ 0.220, i = 1 gives ≈ 0.445, i = 32
            // gives 13.795/31 ≈ 0.445, and i = 33 gives 62/31 = 2.0.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 6.975f + 6.82f) / 31.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 48.205f + 13.795f) / 31.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo43 = new ChipInfo(ChipType.Chip_RFT3630, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_RFT3630, chipInfo43);
            #endregion

            #region Chip_SUM2030
            // SUM2030 uses the SUM2018 formula (≈0.126 to ≈1.986) with false for the first flag.
            // It is in IsSupportRegAdvancedMode and in the BothNoDivision group of
            // GetDetectPointType.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 0.0294f + 0.31f) * 1.626f / 4.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 0.0294f + 0.31f) * 1.626f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo50 = new ChipInfo(ChipType.Chip_SUM2030, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2030, chipInfo50);
            #endregion

            #region Chip_SUM2130
            // SUM2130 gets a third separate copy of the SUM2018 table with the same flags as
            // SUM2030.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 0.0294f + 0.31f) * 1.626f / 4.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 0.0294f + 0.31f) * 1.626f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo51 = new ChipInfo(ChipType.Chip_SUM2130, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2130, chipInfo51);
            #endregion

            #region Chip_MBI5034
            // MBI5034 uses the two-range MBI5036 table and, like MBI5036, passes true for all
            // three flags. GetSupportScanType gives it the scan values 1–32.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo52 = new ChipInfo(ChipType.Chip_MBI5034, String.Empty, true, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5034, chipInfo52);
            #endregion

            #region Chip_MBI5040
            // MBI5040 uses the i/32 table. Through its first list, CanManualAdjustRefreshRate lets
            // MBI5040 adjust unless the scan type is static.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo56 = new ChipInfo(ChipType.Chip_MBI5040, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5040, chipInfo56);
            #endregion

            #region Chip_IT1505
            // IT1505 uses the i/32 table with the same flags as MBI5040, and it shares MBI5040's
            // scan range of 1–64.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo59 = new ChipInfo(ChipType.Chip_IT1505, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_IT1505, chipInfo59);
            #endregion

            #region Chip_ICND2200
            // ICND2200 uses the i/32 table, but the entry passes false for all three flags.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo60 = new ChipInfo(ChipType.Chip_ICND2200, String.Empty, false, false, false, 16, currentInfo, 16, false);
            // DclkIsSeriesOutput is set before Add, and the trailing arguments are 16 and false.
            // GetDetectPointType maps ICND2200, and no other type, to OpenCircuit.
            chipInfo60.DclkIsSeriesOutput = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2200, chipInfo60);
            #endregion

            #region Chip_TLC5948A
            // TLC5948A passes false for all three flags while still receiving the i/32 table.
            // IsNoCurrentGainButConfig lists it.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo61 = new ChipInfo(ChipType.Chip_TLC5948A, String.Empty, false, false, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_TLC5948A, chipInfo61);
            #endregion

            #region Chip_ISA2020
            // ISA2020 uses the i/32 table; GetSupportScanType gives it 1–64.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo62 = new ChipInfo(ChipType.Chip_ISA2020, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_ISA2020, chipInfo62);
            #endregion
    
            #region Chip_MY9268
            // MY9268 uses the i/32 table. It is in IsPWMAndHavePartNum, and GetDetectPointType
            // maps it to BothDivision.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo42_ = new ChipInfo(ChipType.Chip_MY9268, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9268, chipInfo42_);
            #endregion
    
            #region Chip_SCL8060
            // SCL8060 uses the i/32 table. Like MBI5050, it meets CanManualAdjustRefreshRate's
            // second check and always gets false.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (i / 32.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo44_ = new ChipInfo(ChipType.Chip_SCL8060, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SCL8060, chipInfo44_);
            #endregion

            #region Chip_MBI5224
            // MBI5224 has four hand-picked steps instead of a formula: registers 31, 63 and 95
            // (each 32k − 1) with gains 1/8, 2/8 and 3/8, then register 255 with gain 1.0. The
            // switch picks the pair by step index.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 4;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                switch (i)
                {
                    case 0:
                        regAndGain.RegistorValue = 31;
                        regAndGain.CurrentGain = 0.125f;
                        break;
                    case 1:
                        regAndGain.RegistorValue = 63;
                        regAndGain.CurrentGain = 0.25f;
                        break;
                    case 2:
                        regAndGain.RegistorValue = 95;
                        regAndGain.CurrentGain = 0.375f;
                        break;
                    case 3:
                        regAndGain.RegistorValue = 255;
                        regAndGain.CurrentGain = 1.0f;
                        break;
                    default:
                        regAndGain.RegistorValue = 31;
                        regAndGain.CurrentGain = 0.125f;
                        break;
                }

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo83_ = new ChipInfo(ChipType.Chip_MBI5224, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5224, chipInfo83_);
            #endregion

            #region Chip_MBI5051
            // MBI5051 uses the MBI5036 formula with the flags false, true, true. It is among the
            // 17 types IsSupportDriverInterDeghostEnable accepts.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo45 = new ChipInfo(ChipType.Chip_MBI5051, String.Empty, false, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5051, chipInfo45);
            #endregion

            #region Chip_MBI5052
            // MBI5052 uses the same table as MBI5051 but passes false for the third flag.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo47 = new ChipInfo(ChipType.Chip_MBI5052, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5052, chipInfo47);
            #endregion

            #region Chip_SM16158
            // SM16158 uses the MBI5036 formula. IsSupportRegAdvancedMode lists SM16158 even though
            // the table builders treat it like the other MBI5036-formula chips.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo48 = new ChipInfo(ChipType.Chip_SM16158, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16158, chipInfo48);
            #endregion

            #region Chip_MBI5053
            // MBI5053 uses the MBI5036 formula, and GetDetectPointType maps it to BothNoDivision.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo49 = new ChipInfo(ChipType.Chip_MBI5053, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5053, chipInfo49);
            #endregion

            #region Chip_MBI5153
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);

                // This is written as i < 32 rather than i <= 31; for integer steps the split is
                // identical, so the table matches MBI5036's.
                if (i < 32)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            // The trailing arguments are 4 and true. MBI5153 is also in
            // DetectPointIsConfigOtherReg and in the first group of GetChipSupportRegFixedValue.
            ChipInfo chipInfo53 = new ChipInfo(ChipType.Chip_MBI5153, String.Empty, false, true, true, 16, currentInfo, 4, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5153, chipInfo53);
            #endregion

            #region Chip_MBI5253
            // MBI5253 uses the same table as MBI5153 but omits the trailing arguments; it still
            // gets the first fixed-register group.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i < 32)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo54 = new ChipInfo(ChipType.Chip_MBI5253, String.Empty, false, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5253, chipInfo54);
            #endregion

            #region Chip_MBI5359
            // MBI5359 has 128 steps with the register equal to the step. The gain i/127 runs from
            // 0 at step 0 to exactly 1.0 at step 127.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 128;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                regAndGain.CurrentGain = ((i) * 1.0f / 127); 
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            // The trailing arguments are 9 and false. DclkIsSeriesOutput, IsDDRMode and
            // IsDoubleEdgeCount are all set before Add, making MBI5359 the only entry given all
            // three settings.
            ChipInfo chipInfo55 = new ChipInfo(ChipType.Chip_MBI5359, String.Empty, false, true, true, 16, currentInfo,9,false);
            chipInfo55.DclkIsSeriesOutput = true;
            chipInfo55.IsDDRMode = true;
            chipInfo55.IsDoubleEdgeCount = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5359, chipInfo55);
            #endregion
       
            #region Chip_MY9373
            // MY9373 has 32 steps, with the register at 8i + 4. The gain (i + 1)·8/256 simplifies
            // to (i + 1)/32: 1/32 at step 0 and 1.0 at step 31.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 8) + 4);
                regAndGain.CurrentGain = (((i + 1) * 8) / 256.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo64 = new ChipInfo(ChipType.Chip_MY9373, String.Empty, false, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9373, chipInfo64);
            #endregion

            #region Chip_MBI5253B
            // The gain is linear from 12.5 % to 100 %, about 1.39 % per step: step 0 gives 0.125
            // and step 63 gives (12.5 + 87.5)/100 = 1.0.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = ((12.5f + i / 63.0f * 87.5f) / 100);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo67 = new ChipInfo(ChipType.Chip_MBI5253B, String.Empty, false, true, true, 16, currentInfo, 6, true, RegConfigMode.Pac085);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5253B, chipInfo67);
            #endregion
            
            #region Chip_ICN2053
            // ICN2053 has 384 steps, more than a byte can index.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 384;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                // The register is set to i with no byte cast, so values run up to 383 here, unlike
                // the byte-sized registers elsewhere.
                regAndGain.RegistorValue = i;
                // Steps 0–191 give (i + 64)/512 (0.001953125 is 1/512), from 0.125 to 255/512 ≈
                // 0.498. Steps 192–383 give (i − 128)/128 (0.0078125 is 1/128), from 0.5 to
                // 255/128 ≈ 1.992. The upper range has four times the step size, and the two meet
                // without a drop.
                if (i < 192)
                {
                    regAndGain.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    regAndGain.CurrentGain = 0.0078125f * (i - 128);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo86 = new ChipInfo(ChipType.Chip_ICN2053, String.Empty, false, true, false, 16, currentInfo, 5,true);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2053, chipInfo86);
            #endregion

            #region Chip_ICN2050
            // ICN2050 uses the same 384-step table as ICN2053, but its entry passes no trailing
            // arguments.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 384;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = i;
                if (i < 192)
                {
                    regAndGain.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    regAndGain.CurrentGain = 0.0078125f * (i - 128);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo57 = new ChipInfo(ChipType.Chip_ICN2050, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_ICN2050, chipInfo57);
            #endregion

            #region MBI53353
            // MBI5353 has 128 steps. The register 2i + 1 uses only the odd values 1 to 255. The
            // gain (i + 1) × 0.78 % runs from 0.0078 to 0.9984 at step 127, just under 1.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 128;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i * 2 + 1);
                regAndGain.CurrentGain = (i + 1) * 0.78f / 100;
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo62_ = new ChipInfo(ChipType.Chip_MBI5353, String.Empty, false, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5353, chipInfo62_);
            #endregion

            #region MBI5354
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 128;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i * 2 + 1);
                regAndGain.CurrentGain = (i + 1) * 0.78f / 100;
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            // MBI5354 is the only entry with 48 as the integer argument. It passes 4 and true, and
            // IsDDRMode and IsDoubleEdgeCount are set before Add. It is also the single type for
            // which DetectPointIsConfigThirdReg returns true.
            ChipInfo chipInfo63_ = new ChipInfo(ChipType.Chip_MBI5354, String.Empty, false, true, true, 48, currentInfo, 4, true);
            chipInfo63_.IsDDRMode = true;
            chipInfo63_.IsDoubleEdgeCount = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5354, chipInfo63_);
            #endregion

            #region Chip_SM16159
            // SM16159 has 64 steps with the register equal to the step. The gain comes from the
            // six bits of i: two scale bits and four mantissa bits.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                // Each named value is one bit of i shifted down to 0 or 1, held as a double so it
                // can feed Math.Pow and the fractional sums.
                double ii = (i & 0x01);
                double mm = (i & 0x02) >> 1;
                double jj = (i & 0x04) >> 2;
                double kk = (i & 0x08) >> 3;
                double ll = (i & 0x10) >> 4;
                double nn = (i & 0x20) >> 5;

                // The factors 4^(nn − 1) × 2^(ll − 1) give 1/8, 1/4, 1/2 or 1 for the top-two-bit
                // values 0–3. Bits 3 down to 0 add 1/2, 1/4, 1/8 and 1/16 to a mantissa of 1.
                // Worked values: i = 0 gives 0.125, i = 15 gives 0.125 × 1.9375 ≈ 0.242, i = 16
                // gives 0.25, i = 32 gives 0.5, i = 48 gives 1.0 and i = 63 gives 1.9375.
                regAndGain.CurrentGain = (float)((Math.Pow(4, nn - 1)) * (Math.Pow(2, ll - 1)) * (1 + (kk / 2) + (jj / 4) + (mm / 8) + (ii / 16)));
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo66_ = new ChipInfo(ChipType.Chip_SM16159, String.Empty, false, true, false, 16, currentInfo, 2, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16159, chipInfo66_);
            #endregion
         
            #region Chip_SM16169S
            // SM16169S repeats the SM16159 bit formula and the same trailing arguments (2, true).
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                double ii = (i & 0x01);
                double mm = (i & 0x02) >> 1;
                double jj = (i & 0x04) >> 2;
                double kk = (i & 0x08) >> 3;
                double ll = (i & 0x10) >> 4;
                double nn = (i & 0x20) >> 5;

                regAndGain.CurrentGain = (float)((Math.Pow(4, nn - 1)) * (Math.Pow(2, ll - 1)) * (1 + (kk / 2) + (jj / 4) + (mm / 8) + (ii / 16)));
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo84_ = new ChipInfo(ChipType.Chip_SM16169S, String.Empty, false, true, false, 16, currentInfo, 2, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16169S, chipInfo84_);
            #endregion
           
            #region Chip_SM16359
            // SM16359 repeats the SM16159 bit formula but omits the trailing arguments.
            // GetDetectPointType maps it to BothDivision.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                double ii = (i & 0x01);
                double mm = (i & 0x02) >> 1;
                double jj = (i & 0x04) >> 2;
                double kk = (i & 0x08) >> 3;
                double ll = (i & 0x10) >> 4;
                double nn = (i & 0x20) >> 5;

                regAndGain.CurrentGain = (float)((Math.Pow(4, nn - 1)) * (Math.Pow(2, ll - 1)) * (1 + (kk / 2) + (jj / 4) + (mm / 8) + (ii / 16)));
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo66 = new ChipInfo(ChipType.Chip_SM16359, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16359, chipInfo66);
            #endregion
            
            #region Chip_MBI5252
            // MBI5252 uses the MBI5036 formula. MBI5252 is in DetectPointIsConfigOtherReg and in
            // GetChipSupportRegFixedValue's first group.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo68_ = new ChipInfo(ChipType.Chip_MBI5252, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5252, chipInfo68_);
            #endregion

            #region Chip_MBI5155
            // MBI5155 uses the MBI5036 formula. GetChipSupportRegFixedValue gives MBI5155 a branch
            // of its own.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo71_2 = new ChipInfo(ChipType.Chip_MBI5155, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5155, chipInfo71_2);
            #endregion
           
            #region Chip_MY9266
            // For steps 0–31 the gain is (i + 11)/84, from 0.131 to 0.5; for steps 32–63 it is (i
            // − 21)/21, from 0.524 to 2.0. With the same low five bits, the upper half is four
            // times the lower: i = 10 gives 0.25 and i = 42 gives 1.0.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i + 11) / 84.0f);
                }
                else
                {
                    regAndGain.CurrentGain = ((i - 32 + 11) / 21.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo75_ = new ChipInfo(ChipType.Chip_MY9266, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9266, chipInfo75_);
            #endregion

            #region Chip_MY9366
            // MY9366 uses the (i + 1)/64 line of MY9862 (0.015625 to 1.0), with trailing arguments
            // 2 and true.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = ((i + 1) / 64.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo77_ = new ChipInfo(ChipType.Chip_MY9366, String.Empty, false, true, false, 16, currentInfo,2,true);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9366, chipInfo77_);
            #endregion
            
            #region Chip_MBI5042B
            // MBI5042B uses the MBI5036 formula. It is in both the 5042 grey-enhance and 41B
            // new-timing lists.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo79_ = new ChipInfo(ChipType.Chip_MBI5042B, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5042B, chipInfo79_);
            #endregion

            #region Chip_MBI5041B
            // MBI5041B uses the MBI5036 formula; its entry is built with exactly the same
            // arguments as MBI5042B's.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo80_ = new ChipInfo(ChipType.Chip_MBI5041B, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5041B, chipInfo80_);
            #endregion

            #region Chip_MBIA043
            // MBIA043 uses the MBI5036 formula, and GetDetectPointType maps it to BothNoDivision.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo81_ = new ChipInfo(ChipType.Chip_MBIA043, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBIA043, chipInfo81_);
            #endregion

            #region Chip_MBI5043
            // MBI5043 uses the MBI5036 formula. GetSupportScanType gives MBI5043 the scan values
            // 1–32, not 1–64.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo85 = new ChipInfo(ChipType.Chip_MBI5043, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5043, chipInfo85);
            #endregion

            #region Chip_SUM2028
            // SUM2028 writes (i + 9)/40 directly: the same values as SUM2017T's bit sum, 0.225 to
            // 1.0, with register 8i + 4.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 8) + 4);
                regAndGain.CurrentGain = ((i + 9) / 40.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo88 = new ChipInfo(ChipType.Chip_SUM2028, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2028, chipInfo88);
            #endregion
           
            #region Chip_MY9269
            // MY9269 repeats the MY9266 two-range table (0.131 to 2.0).
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i + 11) / 84.0f);
                }
                else
                {
                    regAndGain.CurrentGain = ((i - 32 + 11) / 21.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo84_1 = new ChipInfo(ChipType.Chip_MY9269, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9269, chipInfo84_1);
            #endregion
      
            #region Chip_MBI5045
            // MBI5045 uses the MBI5036 formula. It is in the grey-enhance, new-timing and
            // part-number lists.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo86_ = new ChipInfo(ChipType.Chip_MBI5045, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5045, chipInfo86_);
            #endregion

            #region Chip_MBI5039
            // MBI5039 uses the MBI5036 formula and passes true for all three flags.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo90 = new ChipInfo(ChipType.Chip_MBI5039, String.Empty, true, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5039, chipInfo90);
            #endregion
            
            #region Chip_SUM2032
            // SUM2032 gets another copy of the SUM2018 formula. GetDetectPointType maps SUM2032 to
            // BothDivision, whereas SUM2030 maps to BothNoDivision.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 0.0294f + 0.31f) * 1.626f / 4.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 0.0294f + 0.31f) * 1.626f);
                }

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo91_ = new ChipInfo(ChipType.Chip_SUM2032, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2032, chipInfo91_);
            #endregion

            #region Chip_SUM2033
            // SUM2033 has 64 steps with register 4i + 2.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                // The six weighted bits again sum to i, so the gain is (i + 21)/84: 0.25 at step 0
                // and exactly 1.0 at step 63.
                regAndGain.CurrentGain = (((i & 1) +
                                          ((i >> 1) & 1) * 2 +
                                          ((i >> 2) & 1) * 4 +
                                          ((i >> 3) & 1) * 8 +
                                          ((i >> 4) & 1) * 16 +
                                          ((i >> 5) & 1) * 32 + 21) / 84.0f);

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            // The trailing arguments are 4 and true. SUM2035 and SUM2135 match this entry, while
            // SUM2131 has the same table with no trailing arguments.
            ChipInfo chipInfo93_ = new ChipInfo(ChipType.Chip_SUM2033, String.Empty, false, true, false, 16, currentInfo, 4, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2033, chipInfo93_);
            #endregion
           
            #region Chip_SUM2035
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (((i & 1) +
                                          ((i >> 1) & 1) * 2 +
                                          ((i >> 2) & 1) * 4 +
                                          ((i >> 3) & 1) * 8 +
                                          ((i >> 4) & 1) * 16 +
                                          ((i >> 5) & 1) * 32 + 21) / 84.0f);

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo95 = new ChipInfo(ChipType.Chip_SUM2035, String.Empty, false, true, false, 16, currentInfo, 4, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2035, chipInfo95);
            #endregion
           
            #region Chip_SUM2131
            // SUM2131 builds the same (i + 21)/84 table as SUM2033.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (((i & 1) +
                                          ((i >> 1) & 1) * 2 +
                                          ((i >> 2) & 1) * 4 +
                                          ((i >> 3) & 1) * 8 +
                                          ((i >> 4) & 1) * 16 +
                                          ((i >> 5) & 1) * 32 + 21) / 84.0f);

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo94_ = new ChipInfo(ChipType.Chip_SUM2131, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2131, chipInfo94_);
            #endregion

            #region Chip_SUM2135
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = (((i & 1) +
                                          ((i >> 1) & 1) * 2 +
                                          ((i >> 2) & 1) * 4 +
                                          ((i >> 3) & 1) * 8 +
                                          ((i >> 4) & 1) * 16 +
                                          ((i >> 5) & 1) * 32 + 21) / 84.0f);

                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo96 = new ChipInfo(ChipType.Chip_SUM2135, String.Empty, false, true, false, 16, currentInfo, 4, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_SUM2135, chipInfo96);
            #endregion
         
            #region Chip_MBI5152
            // MBI5152 uses the MBI5036 formula. GetSupportScanType gives MBI5152 the scan values
            // 1–32.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo97 = new ChipInfo(ChipType.Chip_MBI5152, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5152, chipInfo97);
            #endregion

            #region Chip_MBI5151
            // MBI5151 uses the MBI5036 formula and shares MBI5152's 1–32 scan range.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i <= 31)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo98 = new ChipInfo(ChipType.Chip_MBI5151, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5151, chipInfo98);
            #endregion
        
            #region Chip_MY9263
            // MY9263 uses the MBI5036 formula written with i < 32, giving the same split, and the
            // flags false, true, true.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i < 32)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo99_2 = new ChipInfo(ChipType.Chip_MY9263, String.Empty, false, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9263, chipInfo99_2);
            #endregion
     
            #region Chip_MBI5051B
            // MBI5051B uses the same i < 32 form as MY9263, with the same three flags.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                if (i < 32)
                {
                    regAndGain.CurrentGain = ((i * 3 + 32) / 256.0f);
                }
                else
                {
                    regAndGain.CurrentGain = (((i - 32) * 3 + 33) / 65.0f);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo100 = new ChipInfo(ChipType.Chip_MBI5051B, String.Empty, false, true, true, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5051B, chipInfo100);
            #endregion

            #region Chip_UCS9812
            // UCS9812 has 16 steps. The register 16i + 8 gives 8, 24 … 248, and the gain (i +
            // 1)/16 runs from 0.0625 to 1.0.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 16) + 8);
                regAndGain.CurrentGain = ((i + 1) / 16.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo101 = new ChipInfo(ChipType.Chip_UCS9812, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_UCS9812, chipInfo101);
            #endregion

            #region Chip_MY9348
            // MY9348, and MY9748 below, use the (i + 1)/64 line with trailing arguments 3 and
            // true.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = ((i + 1) / 64.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo117 = new ChipInfo(ChipType.Chip_MY9348, String.Empty, false, true, false, 16, currentInfo, 3, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9348, chipInfo117);
            #endregion

            #region Chip_MY9748
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 4) + 2);
                regAndGain.CurrentGain = ((i + 1) / 64.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }

            ChipInfo chipInfo118 = new ChipInfo(ChipType.Chip_MY9748, String.Empty, false, true, false, 16, currentInfo, 3, true);
            _chipInherentPropertyDict.Add(ChipType.Chip_MY9748, chipInfo118);
            #endregion

            #region Chip_MBI5125
            // The register equals the step, and the gain comes from GetGainProportion: 0.125 at
            // step 0, rising in seven linear pieces to 1.0 at step 63. MBI5125A and FM6182 use the
            // same call.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                regAndGain.CurrentGain = (float)GetGainProportion(i);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo102 = new ChipInfo(ChipType.Chip_MBI5125, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5125, chipInfo102);
            #endregion

            #region Chip_MBI5125A
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                regAndGain.CurrentGain = (float)GetGainProportion(i);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo103 = new ChipInfo(ChipType.Chip_MBI5125A, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_MBI5125A, chipInfo103);
            #endregion

            #region Chip_SM16188B
            // SM16188B uses the same 16-step table as UCS9812, and both sit in
            // CanManualAdjustRefreshRate's scan-type-dependent list.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 16;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 16) + 8);
                regAndGain.CurrentGain = ((i + 1) / 16.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo104 = new ChipInfo(ChipType.Chip_SM16188B, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_SM16188B, chipInfo104);
            #endregion

            #region Chip_FM6182
            // FM6182 uses GetGainProportion like MBI5125. IsNewOETableEffectWithMinOE lists it.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 64;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)(i);
                regAndGain.CurrentGain = (float)GetGainProportion(i);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo107_2 = new ChipInfo(ChipType.Chip_FM6182, String.Empty, true, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_FM6182, chipInfo107_2);
            #endregion

            #region Chip_GW6808
            // GW6808 uses the (i + 9)/40 table of SUM2028, with register 8i + 4.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 32;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = (byte)((i * 8) + 4);
                regAndGain.CurrentGain = ((i + 9) / 40.0f);
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo45_ = new ChipInfo(ChipType.Chip_GW6808, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_GW6808, chipInfo45_);
            #endregion

            #region Chip_ICND2163
            // ICND2163 uses the 384-step ICN2053 table, with register values up to 383.
            currentInfo = new CurrentGainStepInfo();
            currentInfo.TotalStep = 384;
            for (int i = 0; i < currentInfo.TotalStep; i++)
            {
                RegistorGainMapping regAndGain = new RegistorGainMapping();
                regAndGain.RegistorValue = i;
                if (i < 192)
                {
                    regAndGain.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    regAndGain.CurrentGain = 0.0078125f * (i - 128);
                }
                currentInfo.GainStepMapping.Add(i, regAndGain);
            }
            ChipInfo chipInfo122 = new ChipInfo(ChipType.Chip_ICND2163, String.Empty, false, true, false, 16, currentInfo, 4, true);
            // The trailing arguments are 4 and true, and DclkIsSeriesOutput is set before Add, as
            // for ICND2200.
            chipInfo122.DclkIsSeriesOutput = true;
            _chipInherentPropertyDict.Add(ChipType.Chip_ICND2163, chipInfo122);
            #endregion

            #region Chip_VOD5153
            // No new table is built here: currentInfo still holds ICND2163's table from the block
            // above, so VOD5153 receives that 384-step table. Moving this block, or inserting
            // another gain block between the two, would change which table VOD5153 gets.
            ChipInfo chipInfo124 = new ChipInfo(ChipType.Chip_VOD5153, String.Empty, false, true, false, 16, currentInfo);
            _chipInherentPropertyDict.Add(ChipType.Chip_VOD5153, chipInfo124);
            #endregion
            #endregion
        }
        #endregion

        #region 内部方法
        #region 获取x值
        /// <summary>
        /// Maps a step to a gain fraction through seven linear pieces, each rising 1.4 % per step.
        /// The bases are 12.5, 31.9, 44.4, 56.9, 69.4, 81.9 and 94.4 percent, and the last six are
        /// 12.5 apart. Worked values: 0 gives 0.125, 13 gives 0.307, 14 gives 0.319, 22 gives
        /// 0.431, 23 gives 0.444, and 63 gives (94.4 + 5.6)/100 = 1.0. There is no range check:
        /// negative inputs use the first piece and inputs above 63 keep rising.
        /// </summary>
        private double GetGainProportion(int rainValue)
        {
            double temp = 0;
            // The bounds are tested in rising order, so a value takes the first piece whose bound
            // exceeds it. That gives 14 steps, then five pieces of 9, then an open-ended last
            // piece (59–63 within the 64-step tables).
            if (rainValue < 14)
            {
                temp = 12.5 + 1.4 * (rainValue);


            }
            else if (rainValue < 23)
            {
                temp = 31.9 + 1.4 * (rainValue - 14);
            }
            else if (rainValue < 32)
            {
                temp = 44.4 + 1.4 * (rainValue - 23);
            }
            else if (rainValue < 41)
            {
                temp = 56.9 + 1.4 * (rainValue - 32);
            }
            else if (rainValue < 50)
            {
                temp = 69.4 + 1.4 * (rainValue - 41);
            }
            else if (rainValue < 59)
            {
                temp = 81.9 + 1.4 * (rainValue - 50);
            }
            else
            {
                temp = 94.4 + 1.4 * (rainValue - 59);
            }

            // The pieces are worked in percent and divided here, so the result is a fraction where
            // 1.0 means 100 %.
            return temp / 100;
        }
        #endregion

        #region 静态方法
        //判断芯片类型是否是PWM芯片
        public static bool IsPWMChip(ChipType chipType)
        {
            #region 直接

            // Works in two stages. The hard-coded list answers true at once, and only types
            // outside it are looked up in ChipMaker.ChipDataMaker. A listed type is therefore
            // reported as PWM whatever the chip data says about it.
            if (chipType == ChipType.Chip_MBI5030 ||
                chipType == ChipType.Chip_MBI5040 ||
                chipType == ChipType.Chip_IT1505 ||
                chipType == ChipType.Chip_TLC5948A ||
                chipType == ChipType.Chip_UCS9812 ||
                chipType == ChipType.Chip_SM16188B ||
                chipType == ChipType.Chip_MBI5042 ||
                chipType == ChipType.Chip_SM16136 ||
                chipType == ChipType.Chip_MY9262 ||
                chipType == ChipType.Chip_MY9263 ||
                chipType == ChipType.Chip_MBI5050 ||
                chipType == ChipType.Chip_RFT3630 ||
                chipType == ChipType.Chip_SUM2030 ||
                chipType == ChipType.Chip_SUM2130 ||
                chipType == ChipType.Chip_MY9268 ||
                chipType == ChipType.Chip_SCL8060 ||
                chipType == ChipType.Chip_MBI5051 ||
                chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_MBI5053 ||
                chipType == ChipType.Chip_SM16158 ||
                chipType == ChipType.Chip_TLC5958 ||
                chipType == ChipType.Chip_TLC59581 ||
                chipType == ChipType.Chip_MY9266 ||
                chipType == ChipType.Chip_MY9366 ||
                chipType == ChipType.Chip_MBI5042B ||
                chipType == ChipType.Chip_ISA2020 ||
                chipType == ChipType.Chip_LS9960 ||
                chipType == ChipType.Chip_LS9918 ||
                chipType == ChipType.Chip_LS9929 ||
                chipType == ChipType.Chip_LS9935 ||
                chipType == ChipType.Chip_LS9930 ||
                chipType == ChipType.Chip_LS9926 ||
                chipType == ChipType.Chip_MBI5043 ||
                chipType == ChipType.Chip_MBI5041B ||
                chipType == ChipType.Chip_MBIA043 ||
                chipType == ChipType.Chip_MBI5041Q ||
                chipType == ChipType.Chip_SUM2028 ||
                chipType == ChipType.Chip_MY9269 ||
                chipType == ChipType.Chip_MBI5045 ||
                chipType == ChipType.Chip_SUM2032 ||
                chipType == ChipType.Chip_SUM2033 ||
                chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 ||
                chipType == ChipType.Chip_SUM2036 ||
                chipType == ChipType.Chip_SUM2135 ||
                chipType == ChipType.Chip_MBI5152 ||
                chipType == ChipType.Chip_MY9221 ||
                chipType == ChipType.Chip_MY9231 ||
                chipType == ChipType.Chip_TLS3001 ||
                chipType == ChipType.Chip_GW6205 ||
                chipType == ChipType.Chip_UCS512C ||
                chipType == ChipType.Chip_UCS1912 ||
                chipType == ChipType.Chip_LD1512 ||
                chipType == ChipType.Chip_GW6202B ||
                chipType == ChipType.Chip_MBI6030 ||
                chipType == ChipType.Chip_MBI6023 ||
                chipType == ChipType.Chip_SM16159 ||
                chipType == ChipType.Chip_MBI5151 ||
                chipType == ChipType.Chip_MBI5155 ||
                chipType == ChipType.Chip_MBI5252 ||
                chipType == ChipType.Chip_MY9373 ||
                chipType == ChipType.Chip_MBI5353 ||
                chipType == ChipType.Chip_MBI5354 ||
                chipType == ChipType.Chip_MBI5253 || 
                chipType == ChipType.Chip_MBI5359 || 
                chipType == ChipType.Chip_MBI5253B ||
                chipType == ChipType.Chip_ICN2053 ||
                chipType == ChipType.Chip_ICND2055 ||
                chipType == ChipType.Chip_ICN2065 ||
                chipType == ChipType.Chip_ICN2050 ||
                chipType == ChipType.Chip_MBI5051B ||
                chipType == ChipType.Chip_MY9348 ||
                chipType == ChipType.Chip_MY9748 ||
                chipType == ChipType.Chip_ICND2200 ||
                chipType == ChipType.Chip_ICND2163 ||
                chipType == ChipType.Chip_VOD5153 || 
                chipType == ChipType.Chip_SM16169S ||
                chipType == ChipType.Chip_MBI5153 ||
                chipType == ChipType.Chip_SM16359 || 
                chipType == ChipType.Chip_UCS512C ||
                chipType == ChipType.Chip_ICND2159 ||
                chipType == ChipType.Chip_HX8864 ||
                chipType == ChipType.Chip_CS2066 ||
                chipType == ChipType.Chip_FM6565CE)
            {
                return true;
            }
            #endregion

            #region 配置文件
            // For unlisted types, the chip data's IsPWMChip flag decides. A null result from
            // GetChipInfo means the type is unknown there, and the method then returns false.
            ChipDataClass.ChipCommonData.ChipInfoBase tmpChip = ChipMaker.ChipDataMaker.GetChipInfo(chipType);
            if (tmpChip != null)
            {
                return tmpChip.IsPWMChip;
            }
            #endregion

            return false;
        }

        //判断芯片类型是否需要更改OE表
        public static bool IsCheangedOETableChip(ChipType chipType)
        {
            #region 直接
            // A pure list test with no fallback to chip data: the nine listed types return true,
            // and every other value returns false.
            if (chipType == ChipType.Chip_MBI5166 ||
                chipType == ChipType.Chip_MBI5266 ||
                chipType == ChipType.Chip_MBI5124A||
                chipType == ChipType.Chip_MBI5125A || 
                chipType == ChipType.Chip_LS9929 || 
                chipType == ChipType.Chip_LS9935 ||
                chipType == ChipType.Chip_LS9918 ||
                chipType == ChipType.Chip_LS9926 ||
                chipType == ChipType.Chip_LS9930)
            {
                return true;
            }
            #endregion

            return false;
        }
        
        /// <summary>
        /// 判断当前版本是否支持芯片配置
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupport(ChipType chipType)
        {
            #region 直接判断
            // First stage: the listed types return true without any further lookup. Adding a type
            // here makes it supported even if the chip data and chip configuration know nothing
            // about it.
            if (chipType == ChipType.Chip_CommonBase ||
                chipType == ChipType.Chip_ICN2038S_Common ||
                chipType == ChipType.Chip_ICN2027 ||
                chipType == ChipType.Chip_MBI5036 ||
                chipType == ChipType.Chip_MBI5038 ||
                chipType == ChipType.Chip_TLC5929 ||
                chipType == ChipType.Chip_RT5924 ||
                chipType == ChipType.Chip_MY9163 ||
                chipType == ChipType.Chip_MBI5042 ||
                chipType == ChipType.Chip_SM16136 ||
                chipType == ChipType.Chip_MY9262 ||
                chipType == ChipType.Chip_MY9263 ||
                chipType == ChipType.Chip_MBI5050 ||
                chipType == ChipType.Chip_DM13H ||
                chipType == ChipType.Chip_MBI5030 ||
                chipType == ChipType.Chip_P2510 ||
                chipType == ChipType.Chip_P2518 ||
                chipType == ChipType.Chip_SUM2017 ||
                chipType == ChipType.Chip_SUM2017T ||
                chipType == ChipType.Chip_SUM2117 ||
                chipType == ChipType.Chip_SUM2017TD ||

                chipType == ChipType.Chip_SM16027 ||
                chipType == ChipType.Chip_SUM2030 ||
                chipType == ChipType.Chip_SUM2130 ||
                chipType == ChipType.Chip_SUM2018 ||
                chipType == ChipType.Chip_MBI5034 ||
                chipType == ChipType.Chip_MBI5122 ||
                chipType == ChipType.Chip_MBI5040 ||
                chipType == ChipType.Chip_MBI5167 ||


               chipType == ChipType.Chip_IT1505 ||
                chipType == ChipType.Chip_TLC5948A ||
                chipType == ChipType.Chip_UCS9812 ||
                chipType == ChipType.Chip_SM16188B ||
                
               chipType == ChipType.Chip_MY9268 ||
                chipType == ChipType.Chip_SCL8060 ||
                chipType == ChipType.Chip_MBI5224 ||
                chipType == ChipType.Chip_MBI5051 ||
                chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_SM16158 ||

                chipType == ChipType.Chip_ISA2020 ||
                chipType == ChipType.Chip_MBI5053 ||
                chipType == ChipType.Chip_TLC5958 ||
                chipType == ChipType.Chip_TLC59581 ||
                chipType == ChipType.Chip_MY9266 ||
                chipType == ChipType.Chip_MY9366 ||
                chipType == ChipType.Chip_MBI5042B ||
                chipType == ChipType.Chip_MBI5041B ||
                chipType == ChipType.Chip_MBI5043 ||
                chipType == ChipType.Chip_MBI5041Q ||

                chipType == ChipType.Chip_SUM2028 ||
                chipType == ChipType.Chip_MBIA043 ||
                chipType == ChipType.Chip_MY9269 ||
                chipType == ChipType.Chip_MBI5045 ||
                chipType == ChipType.Chip_MBI5039 ||
                chipType == ChipType.Chip_MBI5037 ||
                chipType == ChipType.Chip_SUM2032 ||
                chipType == ChipType.Chip_SUM2033 ||
                chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 ||
               chipType == ChipType.Chip_SUM2135 ||

               chipType == ChipType.Chip_MBI5152 ||
               chipType == ChipType.Chip_MY9221 ||
               chipType == ChipType.Chip_MY9231 ||
               chipType == ChipType.Chip_TLS3001 ||
               chipType == ChipType.Chip_GW6205 ||
               chipType == ChipType.Chip_UCS512C ||
               chipType == ChipType.Chip_UCS1912 ||
               chipType == ChipType.Chip_LD1512 ||
               chipType == ChipType.Chip_GW6202B ||
               chipType == ChipType.Chip_MBI5124 ||
               chipType == ChipType.Chip_MBI5125 ||
               chipType == ChipType.Chip_SM16017S ||
               chipType == ChipType.Chip_ICN2038 ||
               chipType == ChipType.Chip_ICN2038A ||
               chipType == ChipType.Chip_MY9868 ||

               chipType == ChipType.Chip_MY9862 ||
               chipType == ChipType.Chip_SM16207S ||
               chipType == ChipType.Chip_SM16237 ||
               chipType == ChipType.Chip_SM16227 ||
               chipType == ChipType.Chip_SM16237P ||
               chipType == ChipType.Chip_SM16227P ||
               chipType == ChipType.Chip_ICN2038S ||
               chipType == ChipType.Chip_ICND2046 ||
               chipType == ChipType.Chip_ICND2047 ||
               chipType == ChipType.Chip_FM6126 ||
               chipType == ChipType.Chip_FM6142 ||
               chipType == ChipType.Chip_MY9866 ||
               chipType == ChipType.Chip_MY9868A ||
               chipType == ChipType.Chip_FM6182 ||
               chipType == ChipType.Chip_MY9862A ||
               chipType == ChipType.Chip_MBI5166 ||
               chipType == ChipType.Chip_MBI5125A ||
               chipType == ChipType.Chip_MBI5124A ||
               chipType == ChipType.Chip_MBI5266 ||

               chipType == ChipType.Chip_MBI6030 ||
               chipType == ChipType.Chip_MBI6023 ||
               chipType == ChipType.Chip_SM16159 ||
               chipType == ChipType.Chip_SM16169S ||
               chipType == ChipType.Chip_MBI5151 ||
               chipType == ChipType.Chip_MBI5051B ||
               chipType == ChipType.Chip_MBI5155 ||
               chipType == ChipType.Chip_MBI5252 ||
               chipType == ChipType.Chip_MY9373 ||
               chipType == ChipType.Chip_MBI5153 ||
               chipType == ChipType.Chip_MBI5253 ||
               chipType == ChipType.Chip_MBI5359 ||
               chipType == ChipType.Chip_MY9348 ||
               chipType == ChipType.Chip_MY9748 ||
               chipType == ChipType.Chip_MBI5353 ||
               chipType == ChipType.Chip_MBI5354 ||
               chipType == ChipType.Chip_MBI5253B ||
               chipType == ChipType.Chip_ICN2050 ||
               chipType == ChipType.Chip_ICND2055 ||
               chipType == ChipType.Chip_ICN2065 ||
               chipType == ChipType.Chip_ICN2053 ||
               chipType == ChipType.Chip_LS9960 ||
               chipType == ChipType.Chip_LS9929 ||
               chipType == ChipType.Chip_LS9935 ||
               chipType == ChipType.Chip_LS9926 ||
               chipType == ChipType.Chip_LS9930 ||
               chipType == ChipType.Chip_GW6808 ||
               chipType == ChipType.Chip_LS9918 ||
               chipType == ChipType.Chip_MBI5124New ||
               chipType == ChipType.Chip_ICND2163 ||
               chipType == ChipType.Chip_VOD5153 ||

               chipType == ChipType.Chip_MY9866_Common ||
               chipType == ChipType.Chip_SM16359 ||
               chipType == ChipType.Chip_SM16259 ||
               chipType == ChipType.Chip_SCL8080 ||
               chipType == ChipType.Chip_ICND2100 ||
               chipType == ChipType.Chip_ICND2100_ZJK ||
               chipType == ChipType.Chip_MBI5759 ||
               chipType == ChipType.Chip_XM11920G ||  
               chipType == ChipType.Chip_XM11201G ||
               chipType == ChipType.Chip_XM11202G ||
               chipType == ChipType.Chip_MBI5251||
               chipType == ChipType.Chip_MBI5264 ||
               chipType == ChipType.Chip_MBI5254 ||
               chipType == ChipType.Chip_MBI5850 ||
               chipType == ChipType.Chip_MBI5754 ||
               chipType == ChipType.Chip_CS2033 ||
               chipType == ChipType.Chip_SCL8081 ||
               chipType == ChipType.Chip_SM16369 ||
               chipType == ChipType.Chip_DM413 ||

               chipType == ChipType.Chip_YY6018 ||
               chipType == ChipType.Chip_AXS6018 ||
               chipType == ChipType.Chip_RT5965 ||
               chipType == ChipType.Chip_FM6363 ||
               chipType == ChipType.Chip_FM6353 ||
               chipType == ChipType.Chip_FM6356 ||
               chipType == ChipType.Chip_FM6555 ||
               chipType == ChipType.Chip_FM6565 ||
               chipType == ChipType.Chip_FM6047 ||
               chipType == ChipType.Chip_LS9928 ||
               chipType == ChipType.Chip_LS9935B ||
               chipType == ChipType.Chip_HS3257 ||
               chipType == ChipType.Chip_HX8055 ||
               chipType == ChipType.Chip_HX8864 ||
               chipType == ChipType.Chip_MY9758 ||
               chipType == ChipType.Chip_ICND2076 ||
               chipType == ChipType.Chip_ICND2159||
               chipType == ChipType.Chip_ICND2210 ||
               chipType == ChipType.Chip_CS2066 ||
               chipType == ChipType.Chip_CNS7253 ||
               chipType == ChipType.Chip_CS2017 ||
               chipType == ChipType.Chip_CS2017S ||
               chipType == ChipType.Chip_FM6127 ||
               chipType == ChipType.Chip_CNS7153 ||
               chipType == ChipType.Chip_ICND2112||
               chipType == ChipType.Chip_UCS5603||
               chipType == ChipType.Chip_SM16017DS ||
               chipType == ChipType.Chip_HX8055 ||
               chipType == ChipType.Chip_DP3264||
               chipType == ChipType.Chip_DP3246||
               chipType == ChipType.Chip_SM16389 ||
               chipType == ChipType.Chip_MBI5252B ||
               chipType == ChipType.Chip_RZ ||
               chipType == ChipType.Chip_HX5011||
               chipType == ChipType.Chip_CFD455A||
               chipType == ChipType.Chip_MBI5268||
               chipType == ChipType.Chip_DP3230||
               chipType == ChipType.Chip_LS9936||
               chipType == ChipType.Chip_CFD435A||
               chipType == ChipType.Chip_ICND2126 ||
               chipType == ChipType.Chip_SM16380 ||
               chipType == ChipType.Chip_FM6518 ||
               chipType == ChipType.Chip_HBS1910 ||
               chipType == ChipType.Chip_LS9903 ||
               chipType == ChipType.Chip_TLC6983 ||
               chipType == ChipType.Chip_ICND2200 ||
               chipType == ChipType.Chip_MBI5034B ||
               chipType == ChipType.Chip_HB200B ||
               chipType == ChipType.Chip_CFD555A||
               chipType == ChipType.Chip_RT5938SS ||
               chipType == ChipType.Chip_LS9931 ||
               chipType == ChipType.Chip_SM16388 ||
               chipType == ChipType.Chip_TL3103UD||
               chipType == ChipType.Chip_NT27002S||
               chipType == ChipType.Chip_DP3265||
               chipType == ChipType.Chip_MBI5269 ||
               chipType == ChipType.Chip_XM10480G||
               chipType == ChipType.Chip_MTS01||
               chipType==ChipType.Chip_DP3263 || 
               chipType==ChipType.Chip_RT5938SS_Common||
               chipType==ChipType.Chip_CFD335A||
               chipType==ChipType.Chip_LS9919||chipType==ChipType.Chip_LS9920||chipType==ChipType.Chip_LS9917||
               chipType==ChipType.Chip_MBI5850B||
               chipType==ChipType.Chip_LS9961||
               chipType==ChipType.Chip_FM6565CE||
               chipType==ChipType.Chip_ICND2153||
               chipType==ChipType.Chip_MBI5028)
            {
                return true;
            }

            #endregion

            #region 判断配置文件中所有芯片
            // Second stage, for unlisted types. The type must exist in ChipDataMaker's base list
            // and also appear as a key in the dictionary from ChipConfigHelper.GetChipsUsed(true).
            // A null dictionary or a missing key gives false, and a type absent from the base list
            // skips the lookup and ends at the final false.
            if (ChipMaker.ChipDataMaker.GetChipInfoBaseList().Exists(r => r.ChipType == chipType))
            {
                Dictionary<int, string> tmpDictionary = ChipConfigHelper.GetChipsUsed(true);
                if (tmpDictionary == null)
                {
                    return false;
                }

                // The keys are ints and are compared after casting to ChipType. The scan stops at
                // the first match, and the dictionary's values are never read.
                foreach (int i in tmpDictionary.Keys)
                {
                    if ((ChipType)i == chipType)
                    {
                        return true;
                    }
                }

                return false;
            }
            #endregion


            return false;
        }

        /// <summary>
        /// 当前版本是否支持此类型芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupportCurrentChipType(ChipType chipType)
        {
            // An inverted list: only SUM6082 and NVS6867 are refused, so any other value returns
            // true, including types with no entry anywhere in this class.
            if (chipType == ChipType.Chip_SUM6082 ||
                chipType == ChipType.Chip_NVS6867)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 判断是否是PWM 16位并且有型号选择的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsPWMAndHavePartNum(ChipType chipType)
        {
            // A pure membership test. Every listed type is also in IsPWMChip's hard-coded list, so
            // a true result here implies IsPWMChip returns true.
            if (chipType == ChipType.Chip_SUM2030 ||
                chipType == ChipType.Chip_MY9268 ||
                chipType == ChipType.Chip_SUM2130 ||
                chipType == ChipType.Chip_MBI5030 ||
                chipType == ChipType.Chip_MBI5042 ||
                chipType == ChipType.Chip_MY9263 ||
                chipType == ChipType.Chip_SM16136 ||
                chipType == ChipType.Chip_MY9262 ||
                chipType == ChipType.Chip_MBI5051 ||
                chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_SM16158 ||
                chipType == ChipType.Chip_MBI5053 ||
                chipType == ChipType.Chip_MY9266 ||
                chipType == ChipType.Chip_MY9366 ||
                chipType == ChipType.Chip_MBI5042B ||
                chipType == ChipType.Chip_MBI5041B ||
                chipType == ChipType.Chip_MBI5043 ||
                chipType == ChipType.Chip_SUM2028 ||
                chipType == ChipType.Chip_MBIA043 ||
                chipType == ChipType.Chip_MY9269 ||
                chipType == ChipType.Chip_MBI5045 ||
                chipType == ChipType.Chip_SUM2032 ||
                chipType == ChipType.Chip_SUM2033 ||
                chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 ||
                chipType == ChipType.Chip_SUM2135 ||
                chipType == ChipType.Chip_SM16159 || 
                chipType == ChipType.Chip_SM16169S || 
                chipType == ChipType.Chip_MBI5152 ||
                chipType == ChipType.Chip_MBI5151 ||
                chipType == ChipType.Chip_MBI5155 ||
                chipType == ChipType.Chip_MBI5051B ||
                chipType == ChipType.Chip_MBI5252 ||
                chipType == ChipType.Chip_MY9373 ||
                chipType == ChipType.Chip_MBI5353 ||
                chipType == ChipType.Chip_MBI5354 ||
                chipType == ChipType.Chip_MBI5153 ||
                chipType == ChipType.Chip_MBI5253 ||
                chipType == ChipType.Chip_MBI5359 ||
                chipType == ChipType.Chip_MBI5253B ||
                chipType == ChipType.Chip_MY9348 ||
                chipType == ChipType.Chip_MY9748 ||
                chipType == ChipType.Chip_ICN2050 ||
                chipType == ChipType.Chip_ICND2055 ||
                chipType == ChipType.Chip_ICN2065 ||
                chipType == ChipType.Chip_ICN2053 ||
                chipType == ChipType.Chip_SM16359)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是支持5042的灰度增强算法
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupport5042GrayEnhanced(ChipType chipType)
        {
            // Eleven types. Every type accepted by IsSupportMBI5041BNewTiming is also accepted
            // here, and MBI5030, SM16136 and MY9263 are the three found only in this list.
            if (chipType == ChipType.Chip_MBI5042 ||
                chipType == ChipType.Chip_MBI5030 ||
                chipType == ChipType.Chip_SM16136 ||
                chipType == ChipType.Chip_MY9263 ||
                chipType == ChipType.Chip_MBI5042B ||
                chipType == ChipType.Chip_MBI5043 ||
                chipType == ChipType.Chip_MBI5041B ||
                chipType == ChipType.Chip_SUM2028 ||
                chipType == ChipType.Chip_MBIA043 ||
                chipType == ChipType.Chip_MBI5041Q ||
                chipType == ChipType.Chip_MBI5045)
                return true;
            return false;
        }
        
        /// <summary>
        /// 判断是否支持41B新时序
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupportMBI5041BNewTiming(ChipType chipType)
        {
            // Eight types, all of which IsSupport5042GrayEnhanced also accepts.
            if (chipType == ChipType.Chip_MBI5042B ||
                chipType == ChipType.Chip_SUM2028 ||
                chipType == ChipType.Chip_MBIA043 ||
                chipType == ChipType.Chip_MBI5043 ||
                chipType == ChipType.Chip_MBI5041B ||
                chipType == ChipType.Chip_MBI5041Q ||
                chipType == ChipType.Chip_MBI5045 ||
                chipType == ChipType.Chip_MBI5042)
                return true;
            return false;
        }

        /// <summary>
        /// 是否支持DriverInter 去鬼影
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupportDriverInterDeghostEnable(ChipType chipType)
        {
            // A pure membership test over 17 types. Each of them is also in
            // IsConfigRegistorConcernWithScanType.
            if (chipType == ChipType.Chip_MBI5051 ||
                chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_SM16158 ||
                chipType == ChipType.Chip_SM16159 ||
                chipType == ChipType.Chip_MBI5053 ||
                chipType == ChipType.Chip_MBI5152 ||
                chipType == ChipType.Chip_MBI5151 ||
                chipType == ChipType.Chip_MBI5252 ||
                chipType == ChipType.Chip_MBI5051B ||
                chipType == ChipType.Chip_MBI5155 ||
                chipType == ChipType.Chip_MY9373 ||
                chipType == ChipType.Chip_MBI5353 ||
                chipType == ChipType.Chip_MBI5354 ||
                chipType == ChipType.Chip_MY9348 ||
                chipType == ChipType.Chip_MY9748 ||
                chipType == ChipType.Chip_MBI5359 ||
                chipType == ChipType.Chip_MBI5253)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否支持新的Oe表方式的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupportNewOERealizeWay(ChipType chipType)
        {
            // Only MBI5124New returns true: the entry the constructor builds with trailing
            // arguments 1 and true.
            if (chipType == ChipType.Chip_MBI5124New)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是支持拍照模式的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupportPhotographMode(ChipType chipType)
        {
            // Ten types. IsDoubleLatChip holds the same ten plus RT5938SS, so the two methods
            // differ only for that chip.
            if (chipType == ChipType.Chip_MY9868A || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_SM16207S || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047
                ||chipType == ChipType.Chip_SM16237DS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  是否是双锁存芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsDoubleLatChip(ChipType chipType)
        {
            // Kept as a separate list from IsSupportPhotographMode, so adding a chip to one does
            // not add it to the other.
            if (chipType == ChipType.Chip_MY9868A || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_SM16207S || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_ICN2038A
                || chipType == ChipType.Chip_ICN2038S
                || chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047 
                ||chipType == ChipType.Chip_SM16237DS
                ||chipType == ChipType.Chip_RT5938SS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 配置寄存器时应参考扫描方式的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsConfigRegistorConcernWithScanType(ChipType chipType)
        {
            // A pure list test with no fallback, so a type known only from ChipDataMaker's
            // configuration returns false here.
            if (chipType == ChipType.Chip_MBI5050 ||
                chipType == ChipType.Chip_SUM2030 ||
                chipType == ChipType.Chip_SUM2130 ||
                chipType == ChipType.Chip_MY9268 ||
                chipType == ChipType.Chip_SCL8060 ||
                chipType == ChipType.Chip_MY9266 ||
                chipType == ChipType.Chip_MY9366 ||
                chipType == ChipType.Chip_MY9269 ||
                chipType == ChipType.Chip_MBI5051 ||
                chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_SM16158 ||
                chipType == ChipType.Chip_SM16159 || 
                chipType == ChipType.Chip_SM16169S ||
                chipType == ChipType.Chip_MBI5053 ||
                chipType == ChipType.Chip_TLC5958 ||
                chipType == ChipType.Chip_TLC59581 ||
                chipType == ChipType.Chip_SUM2032 ||
                chipType == ChipType.Chip_SUM2033 ||
                chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 ||
                chipType == ChipType.Chip_SUM2135 ||
                chipType == ChipType.Chip_MBI5152 ||
                chipType == ChipType.Chip_MBI5151 ||
                chipType == ChipType.Chip_MBI5051B ||
                chipType == ChipType.Chip_MBI5155 ||
                chipType == ChipType.Chip_MBI5252 ||
                chipType == ChipType.Chip_MY9373 ||
                chipType == ChipType.Chip_MBI5353 ||
                chipType == ChipType.Chip_MBI5354 ||
                chipType == ChipType.Chip_MBI5153 ||
                chipType == ChipType.Chip_MBI5253 || 
                chipType == ChipType.Chip_MBI5359 || 
                chipType == ChipType.Chip_MBI5253B ||
                chipType == ChipType.Chip_MY9348 ||
                chipType == ChipType.Chip_MY9748 ||
                chipType == ChipType.Chip_ICN2050 ||
                chipType == ChipType.Chip_ICND2163 ||
                chipType == ChipType.Chip_VOD5153 || 
                chipType == ChipType.Chip_ICN2053 ||
                chipType == ChipType.Chip_SM16359)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 检测功能，若选择判断某点。则亮度模式需配置为位寄存器
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsConfigRegistorConcernWithShiftUnitNum(ChipType chipType)
        {
            // Only MBI6030 and MBI6023 are accepted; the constructor builds both with a null gain
            // table.
            if (chipType == ChipType.Chip_MBI6030 ||
               chipType == ChipType.Chip_MBI6023)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测点电压的类型
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static DetectPointType GetDetectPointType(ChipType chipType)
        {
            // Casts through int to OldChipType so the cases can name that enum's members. A case
            // only matches when OldChipType gives the listed name the same number that ChipType
            // does, and any number matching no case falls to default and gets None.
            switch ((OldChipType)(int)chipType)
            {
                case OldChipType.Chip_MY9268:
                case OldChipType.Chip_SCL8060:
                case OldChipType.Chip_SUM2032:
                case OldChipType.Chip_SUM2033:
                case OldChipType.Chip_SUM2131:
                case OldChipType.Chip_SUM2035:
                case OldChipType.Chip_SUM2135:
                case OldChipType.Chip_MBI5152:
                case OldChipType.Chip_MBI5151:
                case OldChipType.Chip_MBI5253B:
                case OldChipType.Chip_SUM2036:
                case OldChipType.Chip_MBI5051B:
                case OldChipType.Chip_MBI5155:
                case OldChipType.Chip_MBI5252:
                case OldChipType.Chip_MY9373:
                case OldChipType.Chip_MBI5353:
                case OldChipType.Chip_MBI5354:
                case OldChipType.Chip_MBI5153:
                case OldChipType.Chip_MBI5253:
                case OldChipType.Chip_MBI5359:
                case OldChipType.Chip_MY9348:
                case OldChipType.Chip_MY9748:
                case OldChipType.Chip_ICN2050:
                case OldChipType.Chip_ICND2055:
                case OldChipType.Chip_ICN2065:
                case OldChipType.Chip_ICN2053:
                case OldChipType.Chip_VOD5153: 
                case OldChipType.Chip_ICND2163:
                case OldChipType.Chip_HX8864:
                case OldChipType.Chip_CS2066: 
                case OldChipType.Chip_FM6565CE: 
                // The stacked labels above share this one return, so every one of them yields
                // BothDivision.
                case OldChipType.Chip_SM16359:return DetectPointType.BothDivision;
                    
                case OldChipType.Chip_MBI5030:
                case OldChipType.Chip_MBI5042:
                case OldChipType.Chip_SM16136:
                case OldChipType.Chip_MY9263:
                case OldChipType.Chip_MBI5051:
                case OldChipType.Chip_MBI5052: 
                case OldChipType.Chip_SM16158:
                case OldChipType.Chip_MBI5053: 
                case OldChipType.Chip_SM16159:
                case OldChipType.Chip_MBI5043:
                case OldChipType.Chip_MBIA043: 
                case OldChipType.Chip_MBI5039:
                case OldChipType.Chip_MBI5045: 
                case OldChipType.Chip_SUM2030:
                case OldChipType.Chip_SUM2130: 
                case OldChipType.Chip_RFT3630: 
                case OldChipType.Chip_MBI5042B:
                case OldChipType.Chip_MBI5041B: 
                case OldChipType.Chip_MBI5037: 
                // The second group yields BothNoDivision. MBI5037 and MBI6023 are in it, although
                // the constructor gives neither of them a gain table.
                case OldChipType.Chip_MBI6023: return DetectPointType.BothNoDivision;

                // ICND2200 is the only type mapped to OpenCircuit.
                case OldChipType.Chip_ICND2200:
                    return DetectPointType.OpenCircuit;
                default:return DetectPointType.None;
            }
        }

        /// <summary>
        /// 是否是没有电流增益，但是有配置寄存器的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsNoCurrentGainButConfig(ChipType chipType)
        {
            // A pure list test. Most of its 21 types get a null gain table in the constructor, but
            // SM16027, TLC5948A, SM16207S, MBI5125 and MBI5125A are built with a table there.
            if (chipType == ChipType.Chip_SUM2017 ||
                chipType == ChipType.Chip_SM16027 ||
                chipType == ChipType.Chip_MBI5037 ||
                chipType == ChipType.Chip_MY9221 ||
                chipType == ChipType.Chip_TLC5948A ||
                chipType == ChipType.Chip_MY9231 ||
                chipType == ChipType.Chip_MBI6030 ||
                chipType == ChipType.Chip_MBI6023 ||
                chipType == ChipType.Chip_RT5924 ||
                chipType == ChipType.Chip_TLC5958 ||
                chipType == ChipType.Chip_TLC59581 ||
                chipType == ChipType.Chip_MBI5166 || 
                chipType == ChipType.Chip_MBI5125A ||
                chipType == ChipType.Chip_MBI5124A ||
                chipType == ChipType.Chip_MBI5266 ||
                chipType == ChipType.Chip_MBI5122 ||
                chipType == ChipType.Chip_MBI5125 ||

                chipType == ChipType.Chip_MBI5124 ||
                chipType == ChipType.Chip_SM16017S ||
                chipType == ChipType.Chip_SM16207S||
                chipType == ChipType.Chip_MBI5124New)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否是探测点配置多个寄存器的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool DetectPointIsConfigOtherReg(ChipType chipType)
        {
            // Six types. MBI5354 is not in this list; DetectPointIsConfigThirdReg answers for it
            // separately.
            if (chipType == ChipType.Chip_MBI5153 ||
               chipType == ChipType.Chip_ICN2053 ||
               chipType == ChipType.Chip_ICND2055 ||
               chipType == ChipType.Chip_ICN2065 ||
               chipType == ChipType.Chip_ICN2050 ||
               chipType == ChipType.Chip_MBI5252)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否是探测点需要配置第三个寄存器的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool DetectPointIsConfigThirdReg(ChipType chipType)
        {
            // The single type accepted here is MBI5354, the entry built with integer argument 48.
            if (chipType == ChipType.Chip_MBI5354)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 是否需要下发 toalisheTheReg0命令
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupportInitiTheReg(ChipType chipType)
        {
            // Only ChipType.Unknown returns false; every other value returns true.
            if (chipType == ChipType.Unknown)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// 是否能手动调节刷新率
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool CanManualAdjustRefreshRate(ChipType chipType, ScanType scanType)
        {
           
            // The checks run in order. The first list answers by scan type, the next two lists
            // always answer false, and a chip in none of them gets true whatever the scan type. No
            // type sits in more than one list today; a type added to two would get the answer of
            // the earlier list.
            if(chipType==ChipType.Chip_MBI5030||
                chipType==ChipType.Chip_MBI5040||
                chipType==ChipType.Chip_IT1505||
                chipType==ChipType.Chip_TLC5948A||
                chipType==ChipType.Chip_UCS9812||
                chipType==ChipType.Chip_SM16188B||
                chipType==ChipType.Chip_MBI5042||
                chipType==ChipType.Chip_SM16136||
                chipType==ChipType.Chip_MY9262||
                chipType==ChipType.Chip_MY9263||
                chipType == ChipType.Chip_MBI5042B ||
                chipType == ChipType.Chip_MBI5043 ||
                chipType == ChipType.Chip_MBI5041B ||
                chipType == ChipType.Chip_SUM2028 ||
                chipType == ChipType.Chip_MBIA043 ||
                chipType == ChipType.Chip_MBI5041Q ||
                chipType == ChipType.Chip_MBI5045 ||
                chipType ==ChipType.Chip_RFT3630)
            {
                // scanType is only read for chips in this first list: Scan_static gives false and
                // any other scan type gives true.
                if (scanType == ScanType.Scan_static)
                {
                    return false;
                }

                return true;
            }
            
            // MBI5050 and SCL8060 always return false, before the longer third list is even
            // checked.
            if(chipType==ChipType.Chip_MBI5050||chipType==ChipType.Chip_SCL8060)
            {
                return false;
            }

            // Every type in this list returns false regardless of scanType. It includes the eight
            // null-table types MY9221 through GW6202B and both MBI6030 and MBI6023.
            if (chipType == ChipType.Chip_MBI5051 ||
                chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_SM16158 ||
                chipType == ChipType.Chip_SM16159 ||
                 chipType == ChipType.Chip_SM16169S ||
                chipType == ChipType.Chip_MBI5053 ||
                chipType == ChipType.Chip_TLC5958 ||
                chipType == ChipType.Chip_TLC59581 ||
                chipType == ChipType.Chip_MY9266 ||
                chipType == ChipType.Chip_MY9268 ||
                chipType == ChipType.Chip_MY9366 ||
                chipType == ChipType.Chip_MY9269 ||
                chipType == ChipType.Chip_SUM2030 ||
                chipType == ChipType.Chip_SUM2130 ||
                chipType == ChipType.Chip_SUM2032 ||
                chipType == ChipType.Chip_SUM2033 ||
                chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 ||
                chipType == ChipType.Chip_SUM2135 ||
                chipType == ChipType.Chip_MBI5152 ||
                chipType == ChipType.Chip_MY9221 ||
                chipType == ChipType.Chip_MY9231 ||
                chipType == ChipType.Chip_TLS3001 ||
                chipType == ChipType.Chip_GW6205 ||
                chipType == ChipType.Chip_UCS512C ||
                chipType == ChipType.Chip_UCS1912 ||
                chipType == ChipType.Chip_LD1512 ||
                chipType == ChipType.Chip_GW6202B ||
                chipType == ChipType.Chip_MBI6030 ||
                chipType == ChipType.Chip_MBI6023 ||
                chipType == ChipType.Chip_MBI5151 ||
                chipType == ChipType.Chip_MBI5155 ||
                chipType == ChipType.Chip_MBI5252 || 
                chipType == ChipType.Chip_MBI5051B ||
                chipType == ChipType.Chip_MBI5353 ||
                chipType == ChipType.Chip_MBI5354 ||
                chipType == ChipType.Chip_MBI5253 || 
                chipType == ChipType.Chip_MBI5359 ||
                chipType == ChipType.Chip_MY9373 ||
                chipType == ChipType.Chip_MBI5253B ||
                chipType == ChipType.Chip_ICN2053 ||
                chipType == ChipType.Chip_ICND2055 ||
                chipType == ChipType.Chip_ICN2065 ||
                chipType == ChipType.Chip_ICN2050 ||
                chipType == ChipType.Chip_MY9348 ||
                chipType == ChipType.Chip_MY9748 || 
                chipType == ChipType.Chip_ICND2163 ||
                chipType == ChipType.Chip_VOD5153 ||
                chipType == ChipType.Chip_MBI5153)
            {
               return false;
            }
            
            // Reached by any type in none of the lists, including types this class has no entry
            // for.
            return true;   
        }

        /// <summary>
        /// 判断某个芯片是否支持某个扫描类型
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public static bool IsSupportScanType(ChipType chipType, ScanType scanType)
        {
            // Builds the full list through GetSupportScanType on every call and then tests
            // membership. A chip with no case there yields an empty list, so the answer is false.
            if (GetSupportScanType(chipType).Contains(scanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据芯片类型判断支持的扫描类型
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static List<ScanType> GetSupportScanType(ChipType chipType)
        {
            // Collects candidate scan numbers as plain ints first, then keeps only those that
            // ScanType defines. A range such as 1–64 therefore shrinks to the numbers that have a
            // ScanType member.
            List<int> tmpscan = new List<int>();

            // Switches on OldChipType through an int cast, as GetDetectPointType does. A type with
            // no case leaves tmpscan empty, and the method returns an empty list rather than null.
            switch ((OldChipType)(int)chipType)
            {
                case OldChipType.Chip_SUM2017:
                case OldChipType.Chip_MBI5167:
                case OldChipType.Chip_MBI5037:
                case OldChipType.Chip_MY9221:
                case OldChipType.Chip_MY9231:
                case OldChipType.Chip_MY9163:
                case OldChipType.Chip_MY9262:
                case OldChipType.Chip_SM16027:
                case OldChipType.Chip_MBI5043:
                case OldChipType.Chip_MBI5036:
                case OldChipType.Chip_MBI5122:
                case OldChipType.Chip_MBI5166:
                case OldChipType.Chip_MBI5226:
                case OldChipType.Chip_MBI5227:
                case OldChipType.Chip_MBI5238:
                case OldChipType.Chip_MBI5039:
                case OldChipType.Chip_MBI5035:
                case OldChipType.Chip_MBI5034:
                case OldChipType.Chip_SUM2117:
                case OldChipType.Chip_SUM2017TD:
                case OldChipType.Chip_MBI6023:
                case OldChipType.Chip_MBI5036EXP:
                case OldChipType.Chip_MBI5151:
                case OldChipType.Chip_MBI5152:
                case OldChipType.Chip_MBI5124:
                case OldChipType.Chip_MBI5125:
                case OldChipType.Chip_SM16017S:                  
                case OldChipType.Chip_UCS5603:
                    // Group one: every scan number from 1 through 32.
                    for (int i = 1; i <= 32; i++)
                    {
                        tmpscan.Add(i);
                    }
                    break;
                case OldChipType.Chip_MBI5036__16S:
                case OldChipType.Chip_RT5924:
                case OldChipType.Chip_SUM2017T:
                case OldChipType.Chip_MBI5030:
                case OldChipType.Chip_MBI5050:
                case OldChipType.Chip_MY9268:
                case OldChipType.Chip_SCL8060:
                case OldChipType.Chip_MBI5038:
                case OldChipType.Chip_MBI5040:
                case OldChipType.Chip_IT1505:
                case OldChipType.Chip_TLC5948A:
                case OldChipType.Chip_SM16136:
                case OldChipType.Chip_MBI5030EXP:
                case OldChipType.Chip_MBI5042:
                case OldChipType.Chip_MY9263:
                case OldChipType.Chip_TLC5958:
                case OldChipType.Chip_TLC59581:
                case OldChipType.Chip_MBI5130:
                case OldChipType.Chip_SM16017:
                case OldChipType.Chip_SUM2028:
                case OldChipType.Chip_MY9269:
                case OldChipType.Chip_MBI5045:
                case OldChipType.Chip_MBI5168:
                case OldChipType.Chip_ICN2027:
                case OldChipType.Chip_MBIA043:
                case OldChipType.Chip_MBI5136:
                case OldChipType.Chip_MBI5137:
                case OldChipType.Chip_SUM2032:
                case OldChipType.Chip_SUM2033:
                case OldChipType.Chip_SUM2131:
                case OldChipType.Chip_SUM2035:
                case OldChipType.Chip_SUM2135:
                case OldChipType.Chip_ISA2020:
                case OldChipType.Chip_MBI5153:
                case OldChipType.Chip_MBI5252:
                case OldChipType.Chip_MBI5052:
                case OldChipType.Chip_MBI5051:
                case OldChipType.Chip_SM16159:
                case OldChipType.Chip_SM16158:
                case OldChipType.Chip_SM16169S:
                case OldChipType.Chip_UCS9812:
                case OldChipType.Chip_MBI5224:
                case OldChipType.Chip_MBI5353:
                case OldChipType.Chip_MBI5354:
                case OldChipType.Chip_ICN2050:
                case OldChipType.Chip_MY9348:
                case OldChipType.Chip_MY9748:
                case OldChipType.Chip_MY9366:
                case OldChipType.Chip_MBI5068:
                case OldChipType.Chip_MBI5253B:
                    // Group two: every scan number from 1 through 64, the largest range here.
                    for (int i = 1; i <= 64; i++)
                    {
                        tmpscan.Add(i);
                    }
                    break;
                case OldChipType.Chip_MBI5036_Old:
                case OldChipType.Chip_MBI5235:
                case OldChipType.Chip_MBI5034__YuV:
                case OldChipType.Chip_LS9011: 
                case OldChipType.Chip_MY9221_SYN:
                case OldChipType.Chip_MY9931:
                case OldChipType.Chip_LS9706:
                case OldChipType.Chip_LS9806:
                    // Group three: scan numbers 1 through 8.
                    for (int i = 1; i <= 8; i++)
                    {
                        tmpscan.Add(i);
                    }
                    break;
                case OldChipType.Chip_MBI5068_8S:
                case OldChipType.Chip_TLC59283:
                case OldChipType.Chip_SM16017DS:
                    // Group four: scan numbers 1 through 16.
                    for (int i = 1; i <= 16; i++)
                    {
                        tmpscan.Add(i);
                    }
                    break;
                case OldChipType.Chip_GW0385:
                    // GW0385 gets four powers of two (1, 2, 4 and 8) rather than a continuous
                    // range.
                    tmpscan.Add(1);
                    tmpscan.Add(2);
                    tmpscan.Add(4);
                    tmpscan.Add(8);
                    break;
                case OldChipType.Chip_MBI5129A:
                case OldChipType.Chip_MBI6030:
                case OldChipType.Chip_SM16187:
                case OldChipType.Chip_MBI5127:
                case OldChipType.Chip_MBI5121:
                case OldChipType.Chip_SM16116:
                case OldChipType.Chip_LS9926:
                    // These chips get the single scan value 1.
                    tmpscan.Add(1);
                    break;
                case OldChipType.Chip_MBI5169:
                case OldChipType.Chip_ICND2100:
                    // MBI5169 and ICND2100 get 32 through 64 inclusive, 33 values, not starting at
                    // 1.
                    for (int i = 32; i <= 64; i++)
                    {
                        tmpscan.Add(i);
                    }
                    break;
                case OldChipType.Chip_MBI5025:
                    // MBI5025 has its own case, with the same 1–64 range as group two.
                    for (int i = 1; i <= 64; i++)
                    {
                        tmpscan.Add(i);
                    }
                    break;
            }

            List<ScanType> scanType = new List<ScanType>();
            foreach (int i in tmpscan)
            {
                // Enum.IsDefined checks the number against ScanType's members. Without this check,
                // Enum.Parse of a numeric string would still succeed and return an unnamed
                // ScanType value.
                if (Enum.IsDefined(typeof(ScanType), i))
                {
                    // Parsing i.ToString() yields the member whose value is i. The output keeps
                    // tmpscan's ascending order.
                    scanType.Add((ScanType)Enum.Parse(typeof(ScanType), i.ToString()));
                }
            }

            return scanType;
        }

        /// <summary>
        /// 芯片是否需要用新的写Oe表的方式，即有最小OE和最大OE存在
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsNewOETableEffectWithMinOE(ChipType chipType)
        {
            // Overlaps IsSupportPhotographMode in eight types. ICND2047 and SM16237DS are there
            // but not here, while MY9868, MY9862, ICN2038, SUM2117, SUM2017TD, FM6126, FM6182 and
            // MY9866 are only here.
            if (chipType == ChipType.Chip_MY9868 || chipType == ChipType.Chip_MY9862 || chipType == ChipType.Chip_ICN2038
                || chipType == ChipType.Chip_SM16207S || chipType == ChipType.Chip_SM16237
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_MY9868A 
                || chipType == ChipType.Chip_MY9862A
                ||chipType == ChipType.Chip_SUM2117
                ||chipType == ChipType.Chip_SUM2017TD
                ||chipType == ChipType.Chip_ICN2038A 
                ||chipType == ChipType.Chip_ICN2038S
                ||chipType == ChipType.Chip_ICND2046
                ||chipType == ChipType.Chip_FM6126
                ||chipType == ChipType.Chip_FM6182
                ||chipType == ChipType.Chip_MY9866
                ||chipType == ChipType.Chip_FM6182)        
            {
                return true;
            }
            return false;
        }
       
        /// <summary>
        /// 支持寄存器高级模式扫描类型配置
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsSupportRegAdvancedMode(ChipType chipType)
        {
            // A pure list test. It includes every type for which GetChipSupportRegFixedValue
            // returns true.
            if (chipType == ChipType.Chip_MBI5152 ||
                chipType == ChipType.Chip_MBI5153 ||
                chipType == ChipType.Chip_MBI5252 ||
                chipType == ChipType.Chip_MBI5353 ||
                chipType == ChipType.Chip_MBI5354 ||
                chipType == ChipType.Chip_MBI5253 ||
                chipType == ChipType.Chip_MBI5253B ||
                chipType == ChipType.Chip_MBI5359 ||
                chipType == ChipType.Chip_ICN2053 ||
                chipType == ChipType.Chip_ICND2055 ||
                chipType == ChipType.Chip_ICN2065 ||
                chipType == ChipType.Chip_ICN2050 || 
                chipType == ChipType.Chip_SM16158 ||
                chipType == ChipType.Chip_SUM2030 ||
                chipType == ChipType.Chip_MBI5051B ||
                chipType == ChipType.Chip_SUM2130 ||
                chipType == ChipType.Chip_SUM2032 ||
                chipType == ChipType.Chip_SUM2033 ||
                chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 ||
                chipType == ChipType.Chip_SUM2135 ||
                chipType == ChipType.Chip_MBI5155 ||
                chipType == ChipType.Chip_MY9748 ||
                chipType == ChipType.Chip_ICND2163 ||
                chipType == ChipType.Chip_VOD5153 ||
                chipType == ChipType.Chip_MY9348 
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取芯片支持寄存器固定配置
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="firstReg"></param>
        /// <param name="secReg"></param>
        /// <param name="thrReg"></param>
        /// <returns></returns>
        public static bool GetChipSupportRegFixedValue(ChipType chipType, out byte[] firstReg, out byte[] secReg, out byte[] thrReg)
        {
            // All three arrays are allocated before any test, so callers always get three non-null
            // 11-byte arrays; after a false return they hold only zeros.
            firstReg = new byte[11];
            secReg = new byte[11];
            thrReg = new byte[11];
            // The enum value is narrowed to a byte, keeping only its low eight bits, and that byte
            // becomes element 0 of each array.
            byte tmpChipType = (byte)chipType;
            // First group: byte 0 of each array carries the chip type, and bytes 1 and 2 get the
            // fixed pairs (128, 31), (7, 76) and (95, 12) for the first, second and third arrays.
            // Bytes 3–10 stay zero.
            if (chipType == ChipType.Chip_MBI5153 ||
                chipType == ChipType.Chip_MBI5252 ||
                chipType == ChipType.Chip_MBI5253 ||
                chipType == ChipType.Chip_MBI5359 ||
                chipType == ChipType.Chip_MBI5253B ||
                chipType==ChipType.Chip_ICN2050||
                chipType == ChipType.Chip_ICND2055 ||
                chipType == ChipType.Chip_ICN2065||
                chipType == ChipType.Chip_ICN2053
                )
            {
                firstReg[0] = tmpChipType;
                firstReg[1] = 128;
                firstReg[2] = 31;
                secReg[0] = tmpChipType;
                secReg[1] = 7;
                secReg[2] = 76;
                thrReg[0] = tmpChipType;
                thrReg[1] = 95;
                thrReg[2] = 12;
               return true;
            }
            // MBI5155 matches the first group except byte 1 of the third array, which is 31
            // instead of 95.
            if (chipType == ChipType.Chip_MBI5155)
            {
                firstReg[0] = tmpChipType;
                firstReg[1] = 128;
                firstReg[2] = 31;
                secReg[0] = tmpChipType;
                secReg[1] = 7;
                secReg[2] = 76;
               
                thrReg[0] = tmpChipType;
                thrReg[1] = 31;
                thrReg[2] = 12;
                
                return true;
            }
            return false;
        }


        /// <summary>
        /// 将数据的16进制转换成对应的10进制
        /// </summary>
        /// <param name="data">数据的16进制</param>
        /// <returns></returns>
        public static byte HxToDx(byte data)
        {
            // Reads the byte's two hexadecimal digits as a decimal number: 0x25 (37) becomes "25",
            // then 25, and 0x99 (153) becomes 99. When the low hex digit is A–F, the value moves
            // up to the next multiple of ten, so 0x1A–0x1F (26–31) gives 20 and 0x8A–0x8F
            // (138–143) gives 90. Anything above 153 is clamped to 99.
            byte temp = 0;
            // Each branch covers the six values 0xNA–0xNF for one N from 0 to 8. Both bounds are
            // exclusive, so 9 < data < 16 means 10–15.
            if (data > 9 && data < 16)
            {
                temp = 10;
            }
            else if (data > 25 && data < 32)
            {
                temp = 20;
            }
            else if (data > 41 && data < 48)
            {
                temp = 30;
            }
            else if (data > 57 && data < 64)
            {
                temp = 40;
            }
            else if (data > 73 && data < 80)
            {
                temp = 50;
            }
            else if (data > 89 && data < 96)
            {
                temp = 60;
            }
            else if (data > 105 && data < 112)
            {
                temp = 70;
            }
            else if (data > 121 && data < 128)
            {
                temp = 80;
            }
            else if (data > 137 && data < 144)
            {
                temp = 90;
            }
            else if (data > 153 && data <= 255)
            {
                // Covers 154 to 255 (0x9A–0xFF), where a hex digit is past 9 or the reading would
                // exceed 99; all of them map to 99.
                temp = 99;
            }
            else
            {
                // Only bytes whose two hex digits are both 0–9 reach this line, so byte.Parse
                // never sees a letter, and the parsed value is at most 99.
                temp = byte.Parse(data.ToString("x2"));
            }

            return temp;
        }
        #endregion
        #endregion
    }
}
