/*
 * Describes the CFD455C chip to the rest of the system through fixed answers: a PWM, non-common
 * chip with 16 channels, low-effective output with the gray bit enabled at 0, and no supported or
 * manually adjustable scan types. The constructor creates one scanner-capability object and one
 * calculator per instance, and the two properties return those same objects on every read. The
 * calculator turns subFiles and refNumPerVs into a gray depth of 13 to 16 bits and reports fixed
 * GCLK counts.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    class ChipCFD455CInfo : ChipInfoBase
    {
        ChipInterface.IScanBoardNewCapability _scanBdCap;

        ChipInterface.ICommonCaculator _commonCalculator;

        public override ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ChipInterface.ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCalculator;
            }
        }

        public override ChipType ChipType
        {
            get { return ChipType.ChipTypeCFD455C; }
        }


        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so a caller that changes it does not alter
                // what later readers get.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override string ChipName
        {
            get { return "CFD455C"; }
        }

        /// <summary>
        /// Both helper objects are created here and not reassigned anywhere in this class, so
        /// ScanBdCap and CommonCaculator stay non-null for the life of the instance.
        /// </summary>
        public ChipCFD455CInfo()
        {
            _scanBdCap = new ChipCFD455CScannerCapability();

            _commonCalculator = new ChipCFD455CCalculator();
        }

        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override byte DriverFunction
        {
            get { return 35; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }


    class ChipCFD455CCalculator : ICommonCaculator
    {
        /// <summary>
        /// Maps a GCLK count per refresh to a gray depth in halving bands: above 32768 gives 16,
        /// 16385 to 32768 gives 15, 8193 to 16384 gives 14, and 8192 or less, including zero or
        /// negative, gives 13. The board property is not read, which is why GetGrayScale can pass
        /// null.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanBdProp, int gclkNumPerRef)
        {
            byte grayscale = 13;
            if (gclkNumPerRef > 65535)
            {
                grayscale = 16;
            }
            else if (gclkNumPerRef <= 65535 && gclkNumPerRef > 32768)
            {
                grayscale = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayscale = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayscale = 14;
            }
            else if (gclkNumPerRef <= 8192)
            {
                grayscale = 13;
            }

            return grayscale;

        }

        /// <summary>
        /// Each doubling of subFiles halves the GCLKs per refresh from 1024; for example 2 and 40
        /// give 512 * 40 = 20480, which maps to 15. Any subFiles other than 1, 2, 4 or 8 leaves the
        /// count at 0 and yields 13.
        /// </summary>
        public byte GetGrayScale(int subFiles, int refNumPerVs)
        {
            int GclkNumPerRef = 0;
            if (1 == subFiles)
            {
                GclkNumPerRef = 1024 * refNumPerVs;
            }
            else if (2 == subFiles)
            {
                GclkNumPerRef = 512*refNumPerVs;
            }
            else if (4 == subFiles)
            {
                GclkNumPerRef = 256 * refNumPerVs;
            }
            else if (8 == subFiles)
            {
                GclkNumPerRef = 128 * refNumPerVs;
            }

            return GetGrayScaleByGclkNumPerRef(null, GclkNumPerRef);
        }

        /// <summary>
        /// Reports 1024 for all three counts and success, whatever the board property holds.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 1024;
            validGclkNumPerScan = 1024;
            brightGclkNumPerScan = 1024;
            return true;
        }
    }
}
