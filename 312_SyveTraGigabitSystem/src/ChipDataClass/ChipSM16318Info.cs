/*
 * Describes the SM16318 driver chip to the rest of the system and supplies its timing calculator.
 * ChipSM16318Info returns fixed chip facts: six channels per IC, PWM, and high-level effective
 * output. Its constructor creates one scanner capability and one ChipSM16318Caculator, which
 * ScanBdCap and CommonCaculator then hand out. The calculator maps a clock count to a gray-scale
 * depth, picks clocks per scan from the subfield count, and derives shift clocks and IC count from
 * cabinet and module geometry, writing the IC count back into the ScanBoardProperty it receives.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16318Info : ChipInfoBase
    {
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        /// <summary>
        /// ChipUI层显示使用
        /// </summary>
        public override ChipType ChipType
        {
            // Every read builds a new ChipType(279), the same code the SM16318 extend-property
            // constructors set.
            get { return ChipType = new ChipType(279); }
        }
        /// <summary>
        /// 驱动芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "SM16318"; }
        }
        /// <summary>
        /// 驱动芯片功能符信息
        /// </summary>
        public override byte DriverFunction
        {
            // The same 7 is written into byte 35 of the parameter table by
            // ChipSM16318RGBVExtendProperty.ToArray.
            get { return 7; }
        }
        /// <summary>
        /// 驱动芯片高低电平输出信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so a caller that changes it does not affect
                // later reads.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.High,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
        /// <summary>
        /// 驱动芯片每IC的绑定数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // CaculateShiftUnitNum divides the shift-clock count by this same 6 to get the IC
            // count.
            get { return 6; }
        }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }
        #region 配置

        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16318Info()
        {
            _scanBdCap = new ChipSM16318ScannerCapability();
            _commonCaculator = new ChipSM16318Caculator();
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

        #endregion

    }
    public class ChipSM16318Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            // Bands step by powers of two times 1024: 2048 or less gives 11, 3000 gives 12 and
            // 5000 gives 13; values above 65536 match no branch and return the starting 12.
            byte grayScaleDepth = 12;
            int ttmmpp = maxValue;
            if (ttmmpp <= 1024 * 2)
            {
                grayScaleDepth = 11;
            }
            else if (ttmmpp > 1024 * 2 && ttmmpp < 1024 * 4)
            {
                grayScaleDepth = 12;
            }
            else if (ttmmpp >= 1024 * 4 && ttmmpp < 1024 * 8)
            {
                grayScaleDepth = 13;
            }
            else if (ttmmpp >= 1024 * 8 && ttmmpp < 1024 * 16)
            {
                grayScaleDepth = 14;
            }
            else if (ttmmpp >= 1024 * 16 && ttmmpp < 1024 * 32)
            {
                grayScaleDepth = 15;
            }
            else if (ttmmpp >= 1024 * 32 && ttmmpp <= 1024 * 64)
            {
                grayScaleDepth = 16;
            }
            return grayScaleDepth;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (scanBdProperty != null)
            {
                // 根据不同的场合的到每个扫描周期内的时钟数
                byte subfileds = (byte)scanBdProperty.SubFields;
                // For 2, 4 and 8 subfields, subfields times valid clocks equals 1024 (2 × 512, 4 ×
                // 256, 8 × 128). The total per scan adds 3 to the valid count, and bright always
                // equals valid.
                if (subfileds == 2)
                {
                    gclkNumPerScan = 512 + 3;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (subfileds == 4)
                {
                    gclkNumPerScan = 256 + 3;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (subfileds == 8)
                {
                    gclkNumPerScan = 128 + 3;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
                else
                {
                    // Any other subfield count, and a null property below, falls back to 64 valid
                    // and 67 total clocks; the method returns true in every case.
                    gclkNumPerScan = 64 + 3;
                    validGclkNumPerScan = 64;
                    brightGclkNumPerScan = 64;
                }
            }
            else
            {
                gclkNumPerScan = 64 + 3;
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 64;
            }
            return true;
        }
        /// <summary>
        /// 计算移位时钟数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int result = 0;
            // scanBdProperty must be non-null, because its module property is read before any
            // check.
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            if (scanBdProperty.IsIrRegular == false)
            {
                // 对于普通箱体来说，箱体宽度为一行的所有内容，所以进行计算。
                int lineCount = 0;
                if (moduleProp.DataDirectType == DataDirectionType.Landscape)
                {
                    // This is integer division, so leftover pixels are dropped: a 320-pixel-wide
                    // cabinet of 64-column modules gives 5 module lines.
                    lineCount = scanBdProperty.Width / moduleProp.ModulePixelCols;
                }
                else
                {
                    lineCount = scanBdProperty.Height / moduleProp.ModulePixelRows;
                }
                // Continuing the example, 5 lines × 32 points per table gives 160 shift clocks.
                // D098 then multiplies by the serial color count, and symmetric output halves the
                // result.
                result = lineCount * moduleProp.TotalPointInTable;
                if (moduleProp.ScreenDriveType == ScreenDriveType.D098)
                {
                    int colorNum = moduleProp.SerialColorNum;
                    result = colorNum * result;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    result = result / 2;
                }
            }
            else
            {
                // 对于非常规箱体，则由扫描板内部计算。
                result = scanBdProperty.ShiftUnitNum;
            }

            // For regular cabinets the IC count is the shift-clock count divided by 6 channels per
            // IC, so 160 gives 26. The byte cast keeps only the low 8 bits, and irregular cabinets
            // keep their existing ICNumber.
            if (scanBdProperty.IsIrRegular == false)
            {
                // 这里根据封装的类别，需要计算得到IC的数量
                scanBdProperty.ICNumber = (byte)(result / 6);
            }
            // The D098 division by 3 applies only to the ICNumber recalculated above for
            // regular cabinets.
            if (scanBdProperty.IsIrRegular == false && moduleProp.ScreenDriveType == ScreenDriveType.D098)
            {
                // With D098 and three serial colors, 480 clocks give 80 and then 26, the same
                // count as without D098.
                scanBdProperty.ICNumber = (byte)(scanBdProperty.ICNumber / 3);
            }

            // Only the shift-clock count is returned; the IC count reaches callers through
            // scanBdProperty.ICNumber.
            return result;
        }
    }
}
