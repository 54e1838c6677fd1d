/*
 * Describes the ICND2168 driver chip to the rest of the system. ChipICND2168Info reports fixed
 * capability flags and hands out one scanner-capability object and one calculator, both created in
 * its constructor. ChipICND2168Caculator reads timing values from the chip's register image only
 * when the scan-board property carries a ChipICND2168RGBVExtendProperty, and falls back to fixed
 * defaults otherwise.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ProtocolEnum.ProtocolSendCard;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2168Info : ChipInfoBase
    {
        /// <summary>
        /// Both fields are set once in the constructor and returned unchanged by ScanBdCap and
        /// CommonCaculator, so all callers of one info object share the same two instances.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipICND2168Info()
        {
            _scanBdCap = new ChipICND2168ScannerCapability();
            _commonCaculator = new ChipICND2168Caculator();
        }

        public override string ChipName
        {
            get { return "ICND2168"; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so a caller that edits the returned value
                // does not change what later reads return.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            // 285 is the same ChipType value the ChipICND2168RGBVExtendProperty constructor
            // assigns, so the two have to be kept equal when either is changed.
            get { return new ChipType(285); }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 是否是公共通道芯片类型（5026芯片协议使用）
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否是PWM芯片，是否支持真正的芯片刷新率调节
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片每通道数据量（特殊场景使用）
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }
        /// <summary>
        /// 驱动芯片类型
        /// </summary>
        /// <returns></returns>
        public override byte DriverFunction
        {
            get { return (byte)ScanDriveType.ICND2168_Gigabit; }
        }

        /// <summary>
        /// 是否支持芯片消隐时间优化以及芯片刷新率调节
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 该芯片是否支持5042的增强灰度功能
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否没有电流增益属性，但可以配置芯片
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否支持自动刷新率，不支持的则发送级数等于扫描板属性中计算的级数
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否需要配置芯片寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        /// <summary>
        /// 该芯片是否支持某扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Accepts scan types whose integer value lies in 1..128 inclusive; for example 0 and
            // 129 both return false.
            return (1 <= (int)scanType && (int)scanType <= 128);
        }

        /// <summary>
        /// 是否能手动调节芯片刷新率
        /// </summary>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns false for every scanType, even though IsPWMChip and IsPWMAndHavePartNum both
            // report true.
            return false;
        }
    }



    public class ChipICND2168Caculator : ICommonCaculator
    {
        /// <summary>
        /// The result is the register-bit count needed to cover contentNum × dclkNum clocks,
        /// rounded up to the next power of two and capped at 14.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(Common.ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // These 256 × 256 defaults apply when no ICND2168 extended property is attached, which
            // gives 65536 and so a result of 14.
            int contentNum = 256;
            int dclkNum = 256;
            // The `is` test is also false for null, so the two earlier null checks only guard the
            // member access.
            if (scanPop != null && scanPop.ChipPropey != null && scanPop.ChipPropey is ChipICND2168RGBVExtendProperty)
            {
                // For example, if the low 8 bits of red register 5 hold 8 and bits 6..0 of red
                // register 1 hold 63, then contentNum is 32, dclkNum is 64, the product is 2048,
                // and the result is 11.
                contentNum =
                    ((ChipICND2168RGBVExtendProperty)scanPop.ChipPropey).RedProperty.RegValue[5]
                    .GetBitsValue(7, 0) * 4;
                // DCLK_NUM = CFGR1寄存相对应bit位+1
                dclkNum = (((ChipICND2168RGBVExtendProperty)scanPop.ChipPropey).RedProperty.RegValue[1].GetBitsValue(6, 0) + 1);
            }

            //根据芯片规则，该数值会对消影消残像/反峰优化有影响，目前提取Red通道灰度等级实现效果，另需芯片提供灰度相关技术问题支持
            int dclkNumPerRef = contentNum * dclkNum;
            //驱动IC显示灰度需要对应寄存器bit位数2^n 满足n需要取次幂
            if (dclkNumPerRef <= 2048)
            {
                return 11;
            }
            else if (dclkNumPerRef > 2048 && dclkNumPerRef <= 4096)
            {
                return 12;
            }
            else if (dclkNumPerRef > 4096 && dclkNumPerRef <= 8192)
            {
                return 13;
            }
            else if (dclkNumPerRef > 8192 && dclkNumPerRef <= 16384)
            {
                return 14;
            }
            else
            {
                // Every product above 16384 also returns 14, including the 65536 default.
                return 14;
            }
        }

        /// <summary>
        /// The three out values carry the result: the total, valid and bright GCLK counts per scan.
        /// The method returns false on every path.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProperty,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The `as` cast yields null for any other property type, which sends control to the
            // fixed 128 + 10 fallback.
            var extendProperty = scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty;
            if (extendProperty != null)
            {
                if (extendProperty.GclkNumberEn)
                {
                    // GclkNumberEn is bit 1 of VRed register 0. When it is set, all three counts
                    // equal the red GclkNumber times 4, with no extra clocks; for example,
                    // GclkNumber 64 gives 256 for each.
                    gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = (extendProperty.RedProperty.GclkNumber * 4);
                }
                else
                {
                    // SubFields picks a bucket: ≤1, 2, 3–4, or more. The total is always the valid
                    // count plus 10. For example, SubFields 3 gives 266, 256 and 256.
                    int subFields = scanBdProperty.SubFields;
                    //出峰设置
                    if (subFields <= 1)
                    {
                        gclkNumPerScan = 1024 + 10;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (subFields <= 2)
                    {
                        gclkNumPerScan = 512 + 10;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (subFields <= 4)
                    {
                        gclkNumPerScan = 256 + 10;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + 10;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
            }
            else
            {
                // This is the same result as the branch for more than four subfields.
                gclkNumPerScan = 128 + 10;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return false;
        }
    }
}
