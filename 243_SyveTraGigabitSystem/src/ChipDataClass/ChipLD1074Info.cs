/*
 * Describes the LD1074 chip, type code 282, to the rest of the system with fixed answers: name,
 * driver function, low-effective polarity, 16 channels and PWM. It also holds one
 * scanner-capability object and one calculator. The calculator maps a maximum clock count to a
 * gray-scale bit depth and reports fixed gclk counts per scan.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLD1074Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }


        /// <summary>
        /// Both helpers are created once per instance, so ScanBdCap and CommonCaculator return the
        /// same objects on every read.
        /// </summary>
        public ChipLD1074Info()
        {
            _scanBdCap = new ChipLD1074ScannerCapability();
            _commonCaculator = new ChipLD1074Caculator();
        }

        /// <summary>
        /// Each read creates a new ChipType with code 282, the same code used by the other LD1074
        /// classes.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType = new ChipType(282);
            }
        }

        public override string ChipName
        {
            get
            {
                return "LD1074";
            }
        }

        public override byte DriverFunction
        {
            get
            {
                // 7 is also the value ChipLD1074RGBVExtendProperty.ToArray writes into byte 35 of
                // the parameter table.
                return 7;
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so a caller that changes it does not affect
                // later reads.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.Low,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false for every scan type, whatever the argument.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }


    /// <summary>
    /// 计算模块。目前该IC根据参考数得到gclk数,使用常数完成，在此类中可以将该计算进行扩展。
    /// </summary>
    public class ChipLD1074Caculator : ICommonCaculator
    {
        #region ICaculator Members
        /// <summary>
        /// Picks the smallest bit count from 11 to 16 whose power of two is at least maxValue. For
        /// example, 5000 falls in 4097..8192 and gives 13. Values above 65536 match no branch and
        /// keep the starting 12. scanPop is not read.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            byte grayScale = 12;
            if (maxValue <= 2048)
                grayScale = 11;
            else if (maxValue > 2048 && maxValue <= 4096)
                grayScale = 12;
            else if (maxValue > 4096 && maxValue <= 8192)
                grayScale = 13;
            else if (maxValue > 8192 && maxValue <= 16384)
                grayScale = 14;
            else if (maxValue > 16384 && maxValue <= 32768)
                grayScale = 15;
            else if (maxValue > 32768 && maxValue <= 65536)
                grayScale = 16;
            return grayScale;
        }

        /// <summary>
        /// Ignores the board property and reports 1024 for all three counts.
        /// ChipLD1074ScannerCapability takes gclkNumPerScan from here when it computes the
        /// reference count.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 1024;
            validGclkNumPerScan = 1024;
            brightGclkNumPerScan = 1024;
            return true;
        }
        #endregion
    }
}
