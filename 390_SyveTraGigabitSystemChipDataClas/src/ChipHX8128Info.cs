/*
 * Describes one PWM driver chip for the scan-board configuration layer. ChipHX8128Info reports
 * fixed traits: 16 channels per chip, not a common chip, and no scan type supported. It owns one
 * scanner-capability object and one ChipHX8128Caculator, both created in its constructor. The
 * calculator turns a ScanBoardProperty into clock counts. GetGclkNumPerScan reads the board's
 * ChipPropey as a ChipHX8128RGBVExtendProperty and keeps the last one it saw in a field, so later
 * calls without such a property reuse earlier register settings.
 */
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8128Info:ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }
        /// <summary>
        /// Both collaborators are built once per instance, so ScanBdCap and CommonCaculator return
        /// the same objects for the life of this ChipHX8128Info.
        /// </summary>
        public ChipHX8128Info()
        {
            this._scanBdCap = new ChipHX8128AScannerCapability();
            this._commonCaculator = new ChipHX8128Caculator();
        }
        #region IChipInfo 成员

        public override ChipType ChipType
        {
            get
            {
                return new ChipType(305, false);
            }
        }
        /// <summary>
        /// A new info object is built on every read, so changes made to a returned instance are not
        /// kept by the chip.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                ChipHighOrLowEffectiveInfo info = new ChipHighOrLowEffectiveInfo();

                info.EffectiveType = ChipEffectiveType.CommonEffective;//芯片有效电平

                info.IsGrayBitEnable = true;//芯片是否有灰度位,也就是控制信号是否有效电平位数与数据是否一致
                info.GrayBit = 0;//控制信号是否需要将数据左移几位
                return info;
            }
        }

        public override string ChipName
        {
            get
            {
                return "HX8128";
            }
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
            get { return true; }
        }
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            get
            {
                return 3;
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 灰度加强功能 5042特有
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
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

        #endregion
    }

    public class ChipHX8128Caculator : ICommonCaculator
    {
        private ChipHX8128RGBVExtendProperty extendProp = new ChipHX8128RGBVExtendProperty();

        #region ICommonCaculator 成员

        /// <summary>
        /// Splits a fixed total of 1024 clocks evenly over the sub-fields and reports the same
        /// figure for total, valid and bright clocks; SubFields 4 gives 256 each. Integer division
        /// drops remainders, so 3 gives 341. SubFields must be nonzero or the division throws.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int subField = scanBdProp.SubFields;
            gclkNumPerScan = 1024 / subField;
            validGclkNumPerScan = 1024 / subField;
            brightGclkNumPerScan = 1024 / subField;
            return true;
        }

        /// <summary>
        /// Picks the extended register set to use. When the board carries a
        /// ChipHX8128RGBVExtendProperty it replaces the cached extendProp; otherwise the one from
        /// an earlier call, or the default-constructed one, is used.
        /// </summary>
        public int GetGclkNumPerScan(ScanBoardProperty scanBdProp)
        {
            if (scanBdProp != null)
            {
                ChipHX8128RGBVExtendProperty extendProperty = scanBdProp.ChipPropey as ChipHX8128RGBVExtendProperty;

                if (extendProperty != null)
                {
                    extendProp = extendProperty;
                }
            }
            int gray = 64;
            // Maps the board's gray depth 13..16 to 64, 128, 256 or 512; any other depth, or a
            // null board, keeps 64.
            switch (scanBdProp != null ? (int)scanBdProp.GrayDepth : 0)
            {
                case 13:
                    gray = 64;
                    break;
                case 14:
                    gray = 128;
                    break;
                case 15:
                    gray = 256;
                    break;
                case 16:
                    gray = 512;
                    break;
            }
            // P/M/N is computed in float so fractional ratios survive; the integer sum above is
            // divided by it and truncated to int. gray / (SubField + 1) is integer division, and
            // SubField is a single bit. Example with gray depth 14, SubField 1, P 9, M 1, N 1 and
            // the three red timing values summing to 6: 12 + 6 + 128/2 = 82, and 82 / 9 = 9.11,
            // returned as 9.
            float pwmPPermm = (float)extendProp.P / extendProp.M / extendProp.N;

            //DRV的SIC外部补偿时间是指扫描信号出现前，多出的一个gclk时间，所以要加上这个时间才是和IC一致。

            return (int)((12 + extendProp.RedProperty.CouplingBeginTime + extendProp.RedProperty.FirstLineDarkTime + gray / (extendProp.SubField + 1)
                + extendProp.RedProperty.VaniaBeginTime) / pwmPPermm);
        }

        /// <summary>
        /// Ignores gclkNumPerRef and returns the board's GrayDepth as it is.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return scanPop.GrayDepth;
        }

        #endregion
    }
}
