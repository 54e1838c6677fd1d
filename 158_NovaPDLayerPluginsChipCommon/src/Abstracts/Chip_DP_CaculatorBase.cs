/*
 * Computes timing and capability values for DP-family driver chips on a receiver card and stores
 * them in the card's CapabilityParam. UpdateCapability is the entry point: it takes the card, a
 * field rate and an optional chip setting, and calls SetPreNumer to cache the field period, scan
 * count, DCLK unit cycle and blanking counts in protected fields. It then runs the Get methods in
 * a fixed order, because each one reads fields set by the ones before it. Register fields come
 * from ChipRegisterGroups via UIntOperation.GetBitsValue, and per-chip constants come from
 * _chipSetting. Separate helpers compute and write a PLL adjust value and compute a minimum DCLK
 * frequency.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Common.Log;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using System;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// DP类芯片换算值公共类
    /// </summary>
    public abstract class Chip_DP_CaculatorBase : IUpdateCapability, ICommonCaculator
    {
        /// <summary>
        /// Set to 0.1 by SetPreNumer and subtracted from the millisecond field period in the
        /// subfield, refresh-count and total-gclk formulas.
        /// </summary>
        private float _fieldWaitTime;

        /// <summary>
        /// Result of GetTotalGclkUnitNumPerScan; UpdateCapability keeps only its low 16 bits when
        /// storing it on the card.
        /// </summary>
        protected int _totalGclkUnitNumPerScan = 0;
        /// <summary>
        /// Set by GetGclkNumPerScan and read by GetBrightEfficiency and GetMaxGamma, so it must be
        /// computed before either of them.
        /// </summary>
        protected int _gclkNumPerScan = 0;
        /// <summary>
        /// Derived in UpdateCapability as the subfield unit total minus 3.
        /// </summary>
        protected int _maxUnitNumPerScan = 0;
        //消隐时间（单位 亮度时钟周期）
        private int _lineOpUnitNumPerScan = 0;


        /// <summary>
        /// Per-chip constants (K_PWMWIDTH, K_MUL, K_MAXGRP, K_MAXBIT, ChipID and others) that
        /// choose formula branches. It is assigned only in UpdateCapability, so any method that
        /// reads it needs that call first.
        /// </summary>
        protected Nova.DMLayer.Object.ArrayOfDPChipsSetting.DPChipsSetting _chipSetting;
        /// <summary>
        /// Card used by GetBrightEfficiency, GetMaxGamma and GetGclkUnitCycle, which read this
        /// field instead of taking the card as an argument.
        /// </summary>
        protected ReceiverCard _receiverCard { get; set; }
        #region IScanCaculator实现
        /// <summary>
        /// 更新换算值 参数：
        /// receiverCard 接收卡bean，包含模组参数和芯片寄存器参数
        /// fieldRate 外层逐秒场频
        /// </summary>
        public virtual object UpdateCapability<T>(params object[] param)
        {
            // param[0] must be a ReceiverCard or null, or the cast throws. param[1] is the field
            // rate in Hz, converted with Convert.ToSingle.
            _receiverCard = (ReceiverCard)param[0];
            float fieldRate = Convert.ToSingle(param[1]);
            // Returns a boxed false before any capability value is written when the card or its
            // module list is missing or empty.
            if (_receiverCard == null || _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos == null || _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)
            {
                return false;
            }
            // param[2] is never read. A fourth argument supplies the chip setting; otherwise the
            // shared default from CommonConstValue is used.
            if (param.Length >= 4)
            {
                _chipSetting = (ArrayOfDPChipsSetting.DPChipsSetting)param[3];
            }
            else
            {
                _chipSetting = CommonConstValue.Instance.DPChipsSetting;
            }
            // SetPreNumer loads the field period, scan count, DCLK unit cycle and blanking values
            // that every later step uses; the card check above keeps it from returning early.
            SetPreNumer(_receiverCard, fieldRate);
            // Recomputes the shift count from the cabinet layout, replacing the value SetPreNumer
            // copied from CapabilityParam, and writes it back so the subfield total below uses the
            // new count.
            _shiftNumPerSubField = ChipCaculatorHelper.GetShiftUnitCount(_receiverCard);

            _receiverCard.ConstData.CapabilityParam.ShiftUnitCount = (uint)_shiftNumPerSubField;
            // GetTotalUnitNumPerSubfield also fills _totalUnitNumPerSubField, which the next line
            // needs, so these two lines must stay in this order.
            _receiverCard.ConstData.CapabilityParam.TotalUnitCount = (uint)GetTotalUnitNumPerSubfield();
            _maxUnitNumPerScan = _totalUnitNumPerSubField - 3;
            _gclkNumPerScan = GetGclkNumPerScan(_receiverCard);
            // Also sets _gclkUnitNumPerScan, which GetRefNumPerVs on the next line uses as its
            // per-scan length.
            _receiverCard.ConstData.CapabilityParam.GclkCountPerScan = (uint)GetGclkUnitNumPerScan(_receiverCard);
            // Also sets _refNumPerVs, which GetTotalGclkUnitNumPerScan and GetBrightEfficiency
            // divide or multiply by.
            _receiverCard.ConstData.CapabilityParam.RefNumPerVs = (uint)GetRefNumPerVs(_receiverCard);
            // The UInt16 cast keeps only the low 16 bits; for example, 70000 would be stored as
            // 4464.
            _receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan = (uint)(UInt16)GetTotalGclkUnitNumPerScan();
            _receiverCard.ConstData.CapabilityParam.BrightEfficiency = GetBrightEfficiency();
            _receiverCard.ConstData.CapabilityParam.MaxGamma = GetMaxGamma();
            // GetGrayDepth reads MaxGamma back from the card, so it has to run after the previous
            // line stores it.
            _receiverCard.ConstData.CapabilityParam.GrayDepth = (uint)GetGrayDepth(_receiverCard);

            //亮度时钟周期 不计算，直接取DCLK unit cycle
            _receiverCard.ConstData.CapabilityParam.GclkUnitCycle = _receiverCard.ConstData.CapabilityParam.DclkUnitCycle;

            return true;
        }

        #endregion IFPGACaculator实现
        #region IScanFPGACaculator实现
        /// <summary>
        /// 设置场频，用于外层设置所有计算值之前，如果外层不设置，根据cD/R-REG20141202寄存器中场频数值
        /// </summary>
        public virtual void SetPreNumer(ReceiverCard scanBdProperty, float vsFreq)
        {
            // Same guard as UpdateCapability. On a missing card or empty module list every cached
            // field keeps its old value.
            if (scanBdProperty == null || scanBdProperty.ConstData.CabinetConstructionInfo.ModuleInfos == null || scanBdProperty.ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)
                return;
            _receiverCard = scanBdProperty;
            _fieldWaitTime = 0.1f;
            _shiftNumPerSubField = (int)_receiverCard.ConstData.CapabilityParam.ShiftUnitCount;
            // Converts the rate in Hz into a period in milliseconds; for example, 60 Hz gives
            // about 16.667.
            _fieldPeriod = 1000 / vsFreq;
            // Only the first module's scan type is used for the scan count.
            _scanCount = (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            _dclkUnitCycle = (byte)_receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            _refNumPerVs = (int)_receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            // Blanking time in DCLK unit cycles, rounded up; for example, BlankTime 100 with a
            // unit cycle of 8 gives 12.5, stored as 13.
            _blackingTime = (int)Math.Ceiling((double)_receiverCard.ConstData.DecodeParamCBB.BlankTime / _dclkUnitCycle);
            // Scaled by 1/1000 before it is subtracted from _fieldPeriod; for example, 2500
            // becomes 2.5.
            _blankOptPreSet = _receiverCard.ConstData.CapabilityParam.BlankOptPreSet / 1000f;
            // Reads BlankTime and DclkUnitCycle directly from the card, so it does not depend on
            // the fields set above.
            _lineOpUnitNumPerScan = GetLineOpUnitNumPerScan(_receiverCard);
        }
        /// <summary>
        /// 总线激活消隐时间
        /// </summary>
        /// <returns></returns>
        public  int GetLineOpUnitNumPerScan(ReceiverCard receiverCard)
        {
            try
            {
                // Same rounded-up blanking count as _blackingTime in SetPreNumer. Any exception in
                // this block is logged, and the method returns 0.
                int blackingTimeOld = (int)Math.Ceiling((double)receiverCard.ConstData.DecodeParamCBB.BlankTime / receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
                // Two units are removed from the blanking count, or four for Chip_DP3369S_ND, and
                // the result is raised to at least 2. For example, 13 becomes 11 (9 for that
                // chip), and 3 becomes 1, then 2.
                int lineOpUnitNum = blackingTimeOld - 2;

                if (receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverChipType == (uint)ModuleChipType.Chip_DP3369S_ND)
                {
                    lineOpUnitNum = blackingTimeOld - 4;
                }
                lineOpUnitNum = lineOpUnitNum > 2 ? lineOpUnitNum : 2;

                return lineOpUnitNum;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo() { Caption = "公式计算异常", Content = "Function = GetLineOpUnitNumPerScan, ex = $" + ex.StackTrace, ErrLevel = ErrLevel.ERROR });
            }
            // Reached only after an exception has been logged.
            return 0;
        }
        /// <summary>
        /// 获取移位数（扫描行数）
        /// </summary>
        /// <returns></returns>
        public static int GetShiftUnitCount(ReceiverCard scanBdProperty)
        {
            //真实扫描类型，用于计算切换时间
            int maxScanPointSum = scanBdProperty.ConstData.CabinetConstructionInfo.GetMaxSumOfScanPointInGroup();
            //瓜分式扫描，用总表里面有效的扫描点数
            if (scanBdProperty.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType == ModuleScreenDriverType.ScreenDriverType_Intercepted) return scanBdProperty.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable;
            // For non-intercepted drive types, uses the largest per-group sum of scan points from
            // the cabinet info.
            return maxScanPointSum;
        }
        /// <summary>
        /// 获取子场中单元数目
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            try
            {
                //总线周期：假设一个场周期为x（unit cycle）,为保证写完前1.5ms的数据, x * (16.7 - 2.5 - 0.1	) > 125 * 1.5 * 1000
                if (_scanCount == 0 || _dclkUnitCycle == 0) throw new DivideByZeroException();
                float part1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                float part2 = (50 + _shiftNumPerSubField) * _dclkUnitCycle;
                float part3 = 2 * _dclkUnitCycle;
                // Example: a 16.667 ms period minus 0.1 gives part1 = 2,070,875. With shift 32 and
                // unit cycle 8, part2 = 656 and part3 = 16. With 16 scans, (2,070,219 / 16 - 16) /
                // 128 ≈ 1010.7, which the int cast truncates to 1010.
                _totalUnitNumPerSubField = (int)(((part1 - part2) / _scanCount - part3) / (16 * _dclkUnitCycle));

                return _totalUnitNumPerSubField;
            }
            catch (DivideByZeroException divExp)
            {
                LogHelper.WriteLog(new MsgInfo() { Caption = "DP类芯片计算参数错误", Content = "Function = GetTotalUnitNumPerSubField, Exception=" + divExp.StackTrace, ErrLevel = ErrLevel.ERROR });
                return 0;
            }
        }

        /// <summary>
        /// 获取每扫描周期含Gclk周期数=单行时间(uS)*Gclk刷新频率(MHz) ; Gclk刷新频率=Dclk刷新频率*(N+1)/(M+1) , Dclk周期 = DCLK UnitCycle/8
        /// </summary>
        public virtual int GetGclkNumPerScan(ReceiverCard receiverCard)
        {
            // The three register fields combine as reduce3*256 + reduce2*128 + reduce1, so one
            // count is split across groups 2, 18 and 22.
            int gclkreduce1_Red = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Red, 6, 0);
            int gclkreduce2_Red = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[18].Red, 3, 3);
            int gclkreduce3_Red = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[22].Red, 7, 5);

            // The +1 gives at least K_PWMWIDTH when all fields are zero. For example, reduce1 63,
            // reduce2 1 and reduce3 0 give 192, which K_PWMWIDTH 2 turns into 384.
            _gclkNumPerScan = _chipSetting.K_PWMWIDTH * (gclkreduce3_Red * 256 + gclkreduce2_Red * 128 + gclkreduce1_Red + 1);
            return _gclkNumPerScan;
        }
        /// <summary>
        /// 获取每个扫描周期含亮度时钟数
        /// </summary>
        /// <returns></returns>
        public virtual int GetGclkUnitNumPerScan(ReceiverCard receiverCard)
        {
            #region 获取参数
            //红
            int dispsel_Red = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Red, 7, 4);
            // Each colour reads the same field positions from its own channel of groups 3 and 21.
            int ColotLE_Red = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[21].Red, 7, 6);
            int disshd_Red = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Red, 3, 0);
            int colorsd_Red = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[21].Red, 5, 4);

            //绿
            int dispsel_Green = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Green, 7, 4);
            int ColotLE_Green = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[21].Green, 7, 6);
            int disshd_Green = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Green, 3, 0);
            int colorsd_Green = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[21].Green, 5, 4);

            //蓝
            int dispsel_Blue = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Blue, 7, 4);
            int ColotLE_Blue = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[21].Blue, 7, 6);
            int disshd_Blue = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Blue, 3, 0);
            int colorsd_Blue = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[21].Blue, 5, 4);

            //亮度时钟
            int gclkreduce3 = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[22].Red, 7, 5);
            int gclkreduce2 = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[18].Red, 3, 3);
            int gclkreduce1 = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Red, 6, 0);

            //PWM分频;

            int pwmreduce3 = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[29].Red, 6, 6);
            int pwmreduce2 = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[20].Red, 2, 0);
            #endregion 获取参数

            int pll;
            // The pll divisor depends on K_MUL. With K_MUL 0, a three-bit field from group 4 is
            // combined with a bit from group 29 at weight 8. Otherwise, two bits from group 4 are
            // combined with a bit from group 18 at weight 4 and the group 29 bit. In both cases 1
            // is added, so the divisor is at least 1.
            if (_chipSetting.K_MUL == 0)
            {
                pll = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[4].Red, 2, 0) + ((int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[29].Red, 7, 7) << 3) + 1;
            }
            else
            {
                pll = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[4].Red, 1, 0) + ((int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[18].Red, 0, 0) << 2) + ((int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[29].Red, 7, 7) << 3) + 1;
            }
            try
            {
                //计算理论值数值
                int gclkNumPerScanByCommonFixMath_r = (int)Math.Ceiling((double)((((dispsel_Red + ColotLE_Red * 16 + 1) + disshd_Red + colorsd_Red * 16 + 1) * _chipSetting.K_DISSHD_STEP + (gclkreduce3 * 256 + gclkreduce2 * 128 + gclkreduce1 + 1) * _chipSetting.K_PWM_STEP) * (pwmreduce3 * 8 + pwmreduce2 + 1)) / pll);
                int gclkNumPerScanByCommonFixMath_g = (int)Math.Ceiling((double)((((dispsel_Green + ColotLE_Green * 16 + 1) + disshd_Green + colorsd_Green * 16 + 1) * _chipSetting.K_DISSHD_STEP + (gclkreduce3 * 256 + gclkreduce2 * 128 + gclkreduce1 + 1) * _chipSetting.K_PWM_STEP) * (pwmreduce3 * 8 + pwmreduce2 + 1)) / pll);
                int gclkNumPerScanByCommonFixMath_b = (int)Math.Ceiling((double)((((dispsel_Blue + ColotLE_Blue * 16 + 1) + disshd_Blue + colorsd_Blue * 16 + 1) * _chipSetting.K_DISSHD_STEP + (gclkreduce3 * 256 + gclkreduce2 * 128 + gclkreduce1 + 1) * _chipSetting.K_PWM_STEP) * (pwmreduce3 * 8 + pwmreduce2 + 1)) / pll);

                //特殊一值类，根据读出芯片内部值集合地最大值计算亮度时钟
                _gclkUnitNumPerScan = Math.Max(Math.Max(gclkNumPerScanByCommonFixMath_r, gclkNumPerScanByCommonFixMath_g), gclkNumPerScanByCommonFixMath_b);

                // A pack field of 1 doubles the count and 2 quadruples it; any other value leaves
                // it unchanged.
                uint K_GCLKPACKEN = UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[11].VRed, 15, 14);
                if (K_GCLKPACKEN == 1)
                {
                    _gclkUnitNumPerScan = _gclkUnitNumPerScan * 2;
                }
                else if (K_GCLKPACKEN == 2)
                {
                    _gclkUnitNumPerScan = _gclkUnitNumPerScan * 4;
                }
                // Chip 433 adds the line-op unit count; all other chips add the blanking count
                // from SetPreNumer.
                if (_chipSetting.ChipID == 433)
                {
                    _gclkUnitNumPerScan = _gclkUnitNumPerScan + _lineOpUnitNumPerScan;
                }
                else
                {
                    //补上黑场PWM时间
                    _gclkUnitNumPerScan = _gclkUnitNumPerScan + _blackingTime;
                }

                return _gclkUnitNumPerScan;
            }
            catch (DivideByZeroException divExp)
            {
                // Only DivideByZeroException is caught; any other exception propagates to the
                // caller.
                LogHelper.WriteLog(new MsgInfo() { Caption = "DP类芯片计算参数错误", Content = "Function = GetGclkUnitNumPerScan, Exception=" + divExp.StackTrace, ErrLevel = ErrLevel.ERROR });
                return 0;
            }

        }
        /// <summary>
        /// 每个场时间最大可刷新的像素数
        /// </summary>
        /// <returns></returns>
        public int GetRefNumPerVs(ReceiverCard receiverCard)
        {
            try
            {
                // Time left after subtracting the preset blanking and the wait, minus 68 unit
                // cycles of overhead. Example: 16.667 - 2.5 - 0.1 gives 1,758,375, minus 544,
                // which leaves 1,757,831.
                float temp1 = 125 * (_fieldPeriod - _blankOptPreSet - _fieldWaitTime) * 1000 - 48 * _dclkUnitCycle - 20 * _dclkUnitCycle;
                float temp2 = _gclkUnitNumPerScan * _scanCount * _dclkUnitCycle;
                float temp3 = 2 * _dclkUnitCycle;
                // Continuing the example with 300 gclk units, 16 scans and unit cycle 8: the
                // denominator is 38,400 + 16, so 1,757,831 / 38,416 ≈ 45.76, stored as 45.
                _refNumPerVs = (int)(temp1 / (temp2 + temp3));

                // Mode field values 0 and 2 use a fixed cap: 128 for K_MAXGRP 1 or 2, 256 for
                // K_MAXGRP 3 and 64 otherwise. Value 1 multiplies the cap by dygroup. Value 3
                // applies no cap.
                if (UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[10].Red, 7, 6) == 2 || UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[10].Red, 7, 6) == 0)
                {
                    switch (_chipSetting.K_MAXGRP)
                    {
                        case 1:
                        case 2:
                            _refNumPerVs = _refNumPerVs > 128 ? 128 : _refNumPerVs;
                            break;
                        case 3:
                            _refNumPerVs = _refNumPerVs > 256 ? 256 : _refNumPerVs;
                            break;
                        default:
                            _refNumPerVs = _refNumPerVs > 64 ? 64 : _refNumPerVs;
                            break;
                    }
                }
                else if (UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[10].Red, 7, 6) == 1)
                {
                    // The group count ranges from 1 upward because of the +1.
                    uint dygroup = UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[15].Red, 3, 1) + 1;
                    switch (_chipSetting.K_MAXGRP)
                    {
                        case 1:
                        case 2:
                            _refNumPerVs = _refNumPerVs > (128 * dygroup) ? 128 * (int)dygroup : _refNumPerVs;
                            break;
                        case 3:
                            _refNumPerVs = _refNumPerVs > (256 * dygroup) ? 256 * (int)dygroup : _refNumPerVs;
                            break;
                        default:
                            _refNumPerVs = _refNumPerVs > (64 * dygroup) ? 64 * (int)dygroup : _refNumPerVs;
                            break;
                    }
                    // Rounds down to a multiple of dygroup; for example, 45 with dygroup 4 becomes
                    // 44.
                    _refNumPerVs = (int)(_refNumPerVs / dygroup) * (int)dygroup;
                }
                return _refNumPerVs;
            }
            catch (DivideByZeroException divExp)
            {
                LogHelper.WriteLog(new MsgInfo() { Caption = "DP类芯片计算参数错误", Content = "Function = GetRefNumPerVs, Exception=" + divExp.StackTrace, ErrLevel = ErrLevel.ERROR });
                return 0;
            }
        }
        /// <summary>
        /// 每扫描周期包含参考点数,也即是固定行时间
        /// </summary>
        /// <returns></returns>
        public int GetTotalGclkUnitNumPerScan()
        {
            try
            {
                //每个扫锁周期的过程中，需要刷新一个参考点，那么需要在一个场周期内刷新多次，f * (还需要将近15个时钟周期) * REF个数(线数扫描) + 黑场  = 场周期
                float temp1, temp2, temp3;
                // Same available time as GetRefNumPerVs, with the 68-cycle overhead subtracted on
                // the next line.
                temp1 = 125 * (_fieldPeriod - _blankOptPreSet - _fieldWaitTime) * 1000;
                temp2 = 68 * _dclkUnitCycle;
                temp3 = 2 * _dclkUnitCycle;

                // Chips 433 and 521 subtract the line-op units; every other chip subtracts the
                // blanking count.
                if (_chipSetting.ChipID == 433 || _chipSetting.ChipID == 521)
                {
                    _totalGclkUnitNumPerScan = (int)(((temp1 - temp2) / _refNumPerVs - temp3) / _scanCount) / _dclkUnitCycle - _lineOpUnitNumPerScan;
                }
                else
                {
                    // The int cast truncates before the integer division by _dclkUnitCycle.
                    // Continuing the earlier example: (1,757,831 / 45 - 16) / 16 ≈ 2440.4, so
                    // 2440; 2440 / 8 = 305; 305 - 13 = 292.
                    _totalGclkUnitNumPerScan = (int)(((temp1 - temp2) / _refNumPerVs - temp3) / _scanCount) / _dclkUnitCycle - _blackingTime;
                }
                return _totalGclkUnitNumPerScan;
            }
            catch (DivideByZeroException divExp)
            {
                LogHelper.WriteLog(new MsgInfo() { Caption = "DP类芯片计算参数错误", Content = "Function = GetTotalGclkUnitNumPerScan, Exception=" + divExp.StackTrace, ErrLevel = ErrLevel.ERROR });
                return 0;
            }
        }

        /// <summary>
        /// 显示效率
        /// </summary>
        public virtual float GetBrightEfficiency()
        {
            int pwm3, pwm2, pwm_all, pll, gclkNumPerScan;
            pwm3 = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[29].Red, 6, 6);
            pwm2 = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[20].Red, 2, 0);
            // Both branches build the same PWM divider; only the pll formula depends on K_MUL.
            if (_chipSetting.K_MUL == 0)
            {
                pll = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[4].Red, 2, 0) + ((int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[29].Red, 7, 7) << 3) + 1;
                pwm_all = (pwm3 * 8 + pwm2 + 1);
            }
            else
            {
                pll = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[4].Red, 1, 0) + (int)(UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[18].Red, 0, 0) << 2) + (int)(UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[29].Red, 7, 7) << 3) + 1;
                pwm_all = (pwm3 * 8 + pwm2 + 1);
            }
            // Applies the same pack scaling as GetGclkUnitNumPerScan, but to _gclkNumPerScan.
            if (UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[11].VRed, 15, 14) == 1)
            {
                gclkNumPerScan = _gclkNumPerScan * 2;
            }
            else if (UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[11].VRed, 15, 14) == 2)
            {
                gclkNumPerScan = _gclkNumPerScan * 4;
            }
            else
            {
                gclkNumPerScan = _gclkNumPerScan;
            }

            // Example: gclk 384, divider 1 and pll 2 give 192. Then 192 × 16 scans × 45 refreshes
            // × 8 × 8 = 8,847,360, divided by 16.667e6, is about 0.53.
            float temp = (float)(gclkNumPerScan * pwm_all) / pll * _scanCount * _refNumPerVs * 8 * _dclkUnitCycle / (_fieldPeriod * (float)Math.Pow(10, 6));
            return temp;
        }

        /// <summary>
        /// 最大灰度
        /// </summary>
        /// <returns></returns>
        public virtual uint GetMaxGamma()
        {
            // Chip 468 adds one to this two-bit field, which doubles the result below.
            int gproc = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[5].VRed, 1, 0);
            if (_chipSetting.ChipID == 468)
            {
                gproc += 1;
            }
            // Combines a bit from group 13 at weight 128 with a field from group 1, plus 1.
            int dydata = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[13].Red, 7, 7) * 128 + (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[1].Red, 6, 0) + 1;
            double maxgamma = _gclkNumPerScan * dydata * Math.Pow(2, gproc) - 1;
            // Clamped to 65535. For example, gclk 384, dydata 8 and gproc 1 give 384 × 8 × 2 - 1 =
            // 6143.
            return (uint)(maxgamma > UInt16.MaxValue ? UInt16.MaxValue : maxgamma);
        }

        /// <summary>
        /// 最大位深：根据最大灰度取65536梯度表中刚大于最大灰度的值,再根据芯片屏蔽数据
        /// </summary>
        /// <returns></returns>
        public byte GetGrayDepth(ReceiverCard receiverCard)
        {
            uint maxGamma = receiverCard.ConstData.CapabilityParam.MaxGamma;
            // A MaxGamma above 65535 falls through every branch and keeps this initial 12.
            byte depth = 12;
            //显示效率规范：PWM数据  = [2048,4096）为12
            if (maxGamma <= 2047) depth = 11;
            else if (maxGamma <= 4095) depth = 12;
            else if (maxGamma <= 8191) depth = 13;
            else if (maxGamma <= 16383) depth = 14;
            else if (maxGamma <= 32767) depth = 15;
            else if (maxGamma <= 65535) depth = 16;

            // K_MAXBIT caps the depth; for example, 6143 maps to 13, and K_MAXBIT 12 lowers it to
            // 12.
            if (_chipSetting.K_MAXBIT < depth)
            {
                depth = (byte)_chipSetting.K_MAXBIT;
            }
            return depth;
        }
        /// <summary>
        /// 亮度时钟周期，以dclk为单位周期，dclk取值为8
        /// </summary>
        /// <returns></returns>
        public int GetGclkUnitCycle()
        {
            int pll;
            if (_chipSetting.K_MUL == 0)
            {
                pll = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[4].Red, 2, 0) + ((int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[29].Red, 7, 7) << 3) + 1;
            }
            else
            {
                pll = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[4].Red, 1, 0) + (int)(UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[18].Red, 0, 0) << 2) + (int)(UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[29].Red, 7, 7) << 3) + 1;
            }

            int pwm_div = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[29].Red, 6, 6) * 8 + (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[20].Red, 2, 0) + 1;
            // Integer arithmetic truncates; for example, unit cycle 8, divider 3 and pll 5 give 24
            // / 5 = 4. It reads _chipSetting and _receiverCard, so UpdateCapability must have run
            // first.
            return _dclkUnitCycle * pwm_div / pll;
        }

        #endregion IScanFPGACaculator实现


        /// <summary>
        ///已知因素 不用更新
        /// </summary>
        protected float _vsFreq = 0.0f;//场频
        /// <summary>
        /// Byte copy of the card's DCLK unit cycle, set in SetPreNumer and used as a multiplier or
        /// divisor in most formulas.
        /// </summary>
        protected byte _dclkUnitCycle = 0;
        protected int _scanCount = 0;//扫描线数
        protected float _fieldPeriod = 0;//场周期
        /// <summary>
        /// SetPreNumer loads this from the card; GetRefNumPerVs then overwrites it with the
        /// computed value.
        /// </summary>
        protected int _refNumPerVs = 0;//每个场时间最大可刷新的像素数
        protected int _gclkUnitNumPerScan = 0;
        protected int _totalUnitNumPerSubField = 0;
        protected int _shiftNumPerSubField = 0;
        /// <summary>
        /// Blanking time in DCLK unit cycles, rounded up in SetPreNumer.
        /// </summary>
        protected int _blackingTime = 0;
        /// <summary>
        /// Preset blanking scaled by 1/1000 in SetPreNumer and subtracted from _fieldPeriod.
        /// </summary>
        protected float _blankOptPreSet = 0;
        protected float _brightEfficiency = 0;

        /// <summary>
        /// PLL调节寄存器
        /// </summary>
        /// <param name="receiverCard"></param>
        public void UpdatePLL(ReceiverCard receiverCard)
        {
            // Returns without writing when the card is null or has no register groups.
            if (receiverCard == null || receiverCard.ConstData.ChipRegisterGroups.Length == 0)
                return;

            int plladj = GetPLLAdjust(receiverCard);

            // Writes the adjust value (0 to 3) to register 20 of the green channel at field 5,4.
            WriteRegisterHelper.WriteReceiverRegister(receiverCard, RGBType.G, (ushort)20, 5, 4, (uint)plladj);

        }

        private int GetPLLN(ReceiverCard receiverCard)
        {
            if (receiverCard == null || receiverCard.ConstData.ChipRegisterGroups.Length == 0)
            {
                return 1;
            }

            // Same divider as the PWM divider in the capability formulas, ranging from 1 to 16.
            // Returning 1 on a missing card keeps GetPLLAdjust's divisor nonzero.
            return (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[20].Red, 2, 0) + ((int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[29].Red, 6, 6) << 3) + 1;
        }

        private int GetPLLM(ReceiverCard receiverCard)
        {
            if (receiverCard == null || receiverCard.ConstData.ChipRegisterGroups.Length == 0)
            {
                return 1;
            }

            RegValueGroup[] regValueGroups = receiverCard.ConstData.ChipRegisterGroups;
            // Same K_MUL-dependent pll formula as GetGclkUnitNumPerScan, with at least 1 returned.
            if (_chipSetting.K_MUL == 0)
            {
                return (int)UIntOperation.GetBitsValue(regValueGroups[4].Red, 2, 0) + ((int)UIntOperation.GetBitsValue(regValueGroups[29].Red, 7, 7) << 3) + 1;
            }
            else
            {
                return (int)UIntOperation.GetBitsValue(regValueGroups[4].Red, 1, 0) + ((int)UIntOperation.GetBitsValue(regValueGroups[18].Red, 0, 0) << 2) + ((int)UIntOperation.GetBitsValue(regValueGroups[29].Red, 7, 7) << 3) + 1;
            }
        }

        public int GetPLLAdjust(ReceiverCard receiverCard)
        {
            if (receiverCard == null || receiverCard.ConstData.ChipRegisterGroups.Length == 0)
            {
                return 0;
            }

            int pll_n = GetPLLN(receiverCard);
            int pll_m = GetPLLM(receiverCard);

            // 125 divided by the DCLK unit cycle, scaled by m/n. For example, unit cycle 8, m 4
            // and n 1 give 62.5, which selects 3; m 2 gives 31.25, which selects 1.
            float presetClockFrequency_vMhz = (1000 / 8.0f) / receiverCard.ConstData.CapabilityParam.DclkUnitCycle * pll_m / pll_n;
            if (presetClockFrequency_vMhz <= 20)
            {
                return 0;
            }
            else if (presetClockFrequency_vMhz <= 40)
            {
                return 1;
            }
            else if (presetClockFrequency_vMhz <= 50)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }

        public double GetDclkFreMin(ReceiverCard receiverCard, float filedRate)
        {
            if (filedRate <= 0)
            {
                // A rate of zero or below is treated as 60.
                filedRate = 60;
            }

            // BlankOptPreSet is multiplied by 1000 here, whereas SetPreNumer divides it by 1000,
            // because it is subtracted from 1e9 / rate.
            uint DisBlkTime = receiverCard.ConstData.CapabilityParam.BlankOptPreSet * 1000;
            int PsNum = 8;

            // Overwrites the cached shift and scan fields as a side effect, so later formulas that
            // read them see these values.
            _shiftNumPerSubField = (int)receiverCard.ConstData.CapabilityParam.ShiftUnitCount;
            _scanCount = (int)receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            // Example: 60 Hz and preset 2500 give 16,666,667 - 2,500,000 = 14,166,667. With shift
            // 32 and 16 scans, the denominator is 48 + 32 + 8192 + 32 + 2 = 8306, so temp ≈ 1705.6
            // / 8 ≈ 213.2.
            double temp = (Math.Pow(10, 9) / filedRate - DisBlkTime) / (48 + _shiftNumPerSubField + 16 * _scanCount * _shiftNumPerSubField + _scanCount * 2 + 2) / PsNum;
            // Multiplying by 8 reverses the division by PsNum; continuing the example, 1000 /
            // 1705.6 ≈ 0.586, which rounds to 0.59.
            double minDclk = Math.Round(1.0 / (temp * 8) * 1000, 2);
            return minDclk;
        }
    }
};
