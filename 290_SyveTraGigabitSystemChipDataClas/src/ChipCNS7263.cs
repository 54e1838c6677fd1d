/*
 * Describes the CNS7263 driver chip to the rest of the system and supplies its timing and shift
 * calculations. ChipCNS7263Info is exported through MEF as a ChipInfoBase. Its constructor
 * attaches a ChipCNS7263Caculator and a ChipCNS7263ScannerCapability, and its other members return
 * fixed answers: a PWM chip, 16 channels, scan types 1 to 64 and no manual refresh adjustment. The
 * calculator picks a gray scale from RefNumPerVs, reports fixed clock counts, and derives the
 * shift count per sub-field from the board and module geometry.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    //点屏芯片信息与能力
    [Export(typeof(ChipInfoBase))]
    public class ChipCNS7263Info : ChipInfoBase
    {
        public override IScanBoardNewCapability ScanBdCap { get; set; }


        public override ICommonCaculator CommonCaculator { get; set; }

        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_CNS7263;
            }
        }

        public ChipCNS7263Info()
        {
            // Both collaborators are created here, so a new instance is usable without further
            // setup; the public setters still allow them to be replaced afterwards.
            CommonCaculator = new ChipCNS7263Caculator();
            ScanBdCap = new ChipCNS7263ScannerCapability();
        }


        /// <summary>
        /// 是否PWM芯片，true不需要保存增益
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片一片驱动点数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// 驱动功能属性
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 0x83;
            }
        }


        public override bool IsSupportDriverInterDeghostEnable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否是PWM且存在分片，分片存在：1，25路分片与第26路分片数目不同；2，25路分片中存在个数不一致的片，比如A card上5个片，其中4片是16路，最后1片只有13路
        /// 根据PWM属性自定动态调整刷新率
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// 亮度5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// PWM芯片，无电流增益，但是有配置寄存of
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 1到64扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            int type = (int)scanType;

            // The range is inclusive, so an integer value of 64 is accepted while 0 or 65 is
            // rejected. The upper bound matches the 6-bit SCAN_LINE field (stored minus one) in
            // ChipCNS7263ExtendProperty.
            if (type >= 1 && type <= 64)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// PWM芯片没有手动调整刷新率能力
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }

    public class ChipCNS7263Caculator : ICommonCaculator
    {
        #region ICommonCaculator 成员

        /// <summary>
        /// Only scanPop.RefNumPerVs is used and gclkNumPerRef is ignored. For example, 2000 falls
        /// in [1920, 3900) and yields 14, while zero or a negative value falls through every test
        /// and yields 11.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 11;
            int refNumPerVs = scanPop.RefNumPerVs;
            if (refNumPerVs >= 3900)
            {
                grayScale = 15;
            }
            else if (refNumPerVs < 3900 && refNumPerVs >= 1920)
            {
                grayScale = 14;
            }
            else if (refNumPerVs < 1920 && refNumPerVs >= 960)
            {
                grayScale = 13;
            }
            else if (refNumPerVs < 960 && refNumPerVs >= 480)
            {
                grayScale = 12;
            }
            else
            {
                grayScale = 11;
            }
            return grayScale;
        }
        /// <summary>
        /// 获取芯片每分片时钟相关参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="gclkNumPerScan">芯片每个扫描周期时钟数</param>
        /// <param name="validGclkNumPerDr">PWM芯片每个周期中亮起的时钟数</param>
        /// <param name="brightGclkNumPerScan">PWM芯片每个扫描周期中最亮起的时钟数</param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // These values do not depend on scanBdProperty: 69 clocks per scan, of which 64 are
            // valid and 64 are bright. The method returns true every time.
            gclkNumPerScan = 2 * 32 + 5;
            brightGclkNumPerScan = 2 * 32;
            validGclkNumPerScan = 2 * 32;

            return true;
        }

        #endregion

        /// <summary>
        /// When IsIrRegular is false, the count is computed from geometry: the number of modules
        /// along the data direction times TotalPointInTable, further multiplied by SerialColorNum
        /// for 74595 drive. Otherwise the board's ShiftUnitNum is returned as is.
        /// </summary>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int subFieldShiftNum = 0;
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;


            if (scanBdProperty.IsIrRegular == false)
            {
                // 隔行隔列使能后，灰度点数会变掉
                int moduleNumPerRef = 0;
                if (moduleProp.DataDirectType == DataDirectionType.DriverWayDirectionOfColumn)
                {
                    // Integer division truncates, so a 250-pixel-wide board with 64-column modules
                    // counts 3 modules. ModulePixelCols, and ModulePixelRows below, must be
                    // nonzero or the division throws DivideByZeroException.
                    moduleNumPerRef = (scanBdProperty.Width / moduleProp.ModulePixelCols);
                }
                else
                {
                    moduleNumPerRef = (scanBdProperty.Height / moduleProp.ModulePixelRows);
                }
                // Example: 4 modules with TotalPointInTable 512 give 2048, and with 74595 drive
                // and SerialColorNum 3 the result becomes 6144.
                subFieldShiftNum = moduleNumPerRef * moduleProp.TotalPointInTable;


                if (moduleProp.ScreenDriveType == ScreenDriveType.Serial_74595)//只有驱动方式是74595时才需要判断颜色类型，其他通信芯片的数据移位时不考虑颜色
                {
                    int colorCountPerRef = moduleProp.SerialColorNum;
                    subFieldShiftNum = colorCountPerRef * subFieldShiftNum;
                }
            }
            else
            {
                subFieldShiftNum = scanBdProperty.ShiftUnitNum;
            }

            return subFieldShiftNum;
        }
    }


}
