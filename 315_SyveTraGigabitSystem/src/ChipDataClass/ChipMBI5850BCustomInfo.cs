/*
 * Describes the MBI5850B driver chip to the rest of the system. ChipMBI5850BInfo is exported
 * through MEF as a ChipInfoBase and reports fixed values: chip type, driver function 15, 12
 * channels per chip and PWM. Its constructor builds one scanner-capability object and one
 * calculator, and read-only properties return them. ChipMBI5850BCaculator maps the largest gamma
 * value of the correction table to a gray depth, and maps the sub-field count to per-scan GCLK
 * counts.
 */
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5850BInfo : ChipInfoBase
    {
        /// <summary>
        /// Both fields are set once in the constructor and exposed through the read-only ScanBdCap
        /// and CommonCaculator overrides.
        /// </summary>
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
        public override ChipType ChipType
        {
            get { return ChipType.Chip_MBI5850B; }
        }
        /// <summary>
        /// This is the same value 15 that ChipMBI5850BScannerConfigData writes into DriverFucntion.
        /// </summary>
        public override byte DriverFunction
        {
            get 
            {
                return 15;
            }
        }
        public override byte ChannelNumPerChip
        {
            get { return 12; }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        public ChipMBI5850BInfo()
        {
            //初始化扫描板能力部分
            _scanBdCap = new ChipMBI5850BScannerCapability();
            //初始化公共方式服务对象
            _commonCaculator = new ChipMBI5850BCaculator();
        }

        /// <summary>
        /// No scan type is reported as supported, while CanManualAdjustRefreshRate below allows
        /// manual adjustment for every scan type.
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


    public class ChipMBI5850BCaculator 
        : ICommonCaculator
    {
        /// <summary>
        /// 获取扫描板能达到的最大灰度
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="maxGammaValue">校正表中能达到的最大Gamma值</param>
        /// <returns>扫描板能达到的最大灰度</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxGammaValue)
        {
            // The result depends only on maxGammaValue and rises by one for each doubling, from 11
            // below 2048 up to 16 for 32768-65536. For example, 5000 falls in 4096-8191 and gives
            // 13. A value above 65536 matches no branch and keeps the default 12.
            int tpMaxGammaValue = maxGammaValue;
            byte grayDepth = 12;
            if (tpMaxGammaValue < 2048)
            {
                grayDepth = 11;
            }
            else if (tpMaxGammaValue >= 2048 && tpMaxGammaValue < 4096)
            {
                grayDepth = 12;
            }
            else if (tpMaxGammaValue >= 4096 && tpMaxGammaValue < 8192)
            {
                grayDepth = 13;
            }
            else if (tpMaxGammaValue >= 8192 && tpMaxGammaValue < 16384)
            {
                grayDepth = 14;
            }
            else if (tpMaxGammaValue >= 16384 && tpMaxGammaValue < 32768)
            {
                grayDepth = 15;
            }
            else if (tpMaxGammaValue >= 32768 && tpMaxGammaValue <= 65536)
            {
                grayDepth = 16;
            }

            return grayDepth;
        }

        /// <summary>
        /// 根据扫描方式，获取扫描1场所需要的GCLK的信息
        /// </summary>
        /// <param name="scanBdProperty">扫描板当前属性</param>
        /// <param name="gclkNumPerScan">一场中所需要的GCLK个数</param>
        /// <param name="validGclkNumPerScan">一场中有效GCLK的个数，用于亮消隐显示</param>
        /// <param name="brightGclkNumPerScan">一场中亮GCLK的个数，用于亮消隐显示</param>
        /// <returns>操作是否成功的标志</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty,
                                               out int gclkNumPerScan,
                                               out int validGclkNumPerScan,
                                               out int brightGclkNumPerScan)
        {
            // The sub-field count sets the valid GCLK count: 1024 for one sub-field (zero and
            // negative included), 512 for two, 256 for three or four, and 128 beyond. The total
            // per scan is always the valid count plus 10, the bright count equals the valid count,
            // and the method always returns true.
            int subField = scanBdProperty.SubFields;

            if (subField <= 1)
            {
                gclkNumPerScan = 1034;//10 + 1024 - 0.1 = 1033.9，加1补成1034
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (subField <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (subField <= 4)
            {
                gclkNumPerScan = 266;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }
    }

    
}
