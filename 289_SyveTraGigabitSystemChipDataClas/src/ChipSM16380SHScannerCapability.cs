/*
 * Derives the SM16380SH scan-board parameters and writes them back onto the board.
 * UpdateParameters first works out the shift-unit count per field and passes it, with the board
 * and field frequency, to a private calculator. CalculateAllParameters then pulls each value from
 * the calculator in the order its cached state needs. UpdateScanBdProperty copies the results to
 * the board. The read-only properties expose the last results and hold zero until UpdateParameters
 * has run.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16380SHScannerCapability : IScanBoardNewCapability
    {

        /// <summary>
        /// 每场源时钟个数
        /// </summary>
        protected int _totalUnitNumPerSubField;

        /// <summary>
        /// 亮度效率
        /// </summary>
        protected float _brightEfficiency;

        /// <summary>
        /// 每行扫描GCLK的个数(只读)
        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// 每行刷新次数(只读)
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// 扫描板40芯总的GCLK数目
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 每场消隐时间2(只读)
        /// </summary>
        protected int _lightTimeNum2;

        /// <summary>
        /// 灰度值(只读)
        /// </summary>
        protected byte _grayScale;

        /// <summary>
        /// 每场模块移位因子个数
        /// </summary>
        protected int _shiftNumPerSubField;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        protected SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// M2TranCntNum增加值
        /// </summary>
        protected int _m2TranCntNum = 3;

        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 计算器
        /// </summary>
        private readonly ChipSM16380SHCaculator _calculator = new ChipSM16380SHCaculator();

        /// <summary>
        /// 扫描管差值
        /// </summary>
        public static readonly float SUBDIFF = 0.15f;

        #region IScanBoardNewParm 成员
        /// <summary>
        /// 每场源时钟个数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 每场可载入的可载入参数量
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units of each field are held back from the loadable count; 4854 units give
                // 4851.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否存在最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小OE可调的纵步进值
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 每行扫描GCLK的个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每行刷新次数Mod7 Addr9
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 扫描板40芯总的GCLK数目
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 每场消隐时间1
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 每场消隐时间2
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 亮灯所需额外时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        #endregion

        /// <summary>
        /// 更新扫描板属性相关计算参数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">备用场频</param>
        /// <returns>是否计算成功</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty ledProp = scanBdProp.StandardLedModuleProp;

            // Regular boards derive the shift count from module and cabinet geometry, while
            // irregular boards take the board's own count.
            if (!scanBdProp.IsIrRegular)
            {
                _shiftNumPerSubField =
                    _calculator.CaculateShiftUnitNum(ledProp.ModulePixelCols,
                        ledProp.ModulePixelRows,
                        ledProp.TotalPointInTable,
                        ledProp.DataDirectType,
                        scanBdProp.Width,
                        scanBdProp.Height);

                if (ledProp.ScreenDriveType == ScreenDriveType.SERRIALCOMMON)
                {
                    //转串口的话，由于模块数变了，Shift个数应该算当串口之后的个数
                    int serialNum = ledProp.SerialColorNum;
                    _shiftNumPerSubField *= serialNum;
                }

                // Integer halving rounds an odd count down; 513 becomes 256.
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    //如果是对称输出方式，那么每场的Shift单元个数就变为“连接模块的总的Shift数（也即是前面计算出来的每场模块移位因子个数）/2”了
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                //异形屏的话，直接使用扫描板的Shift个数
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // Must come before CalculateAllParameters, because every calculator method reads the
            // fields set here.
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);

            //具体计算
            var extendRGBVProperty = new ChipSM16380SHRGBVExtendProperty();
            // If the board's chip property is null or of another type, the as-cast gives null and
            // the default-constructed instance above is used.
            var extndRGBVProp = scanBdProp.ChipPropey as ChipSM16380SHRGBVExtendProperty;
            if (extndRGBVProp != null)
            {
                extendRGBVProperty = extndRGBVProp;
            }

            CalculateAllParameters(scanBdProp, extendRGBVProperty);

            //更新扫描板属性
            UpdateScanBdProperty(scanBdProp);
            // Returns true whenever it completes, since no step's result is checked.
            return true;
        }

        /// <summary>
        /// 计算寄存器参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="extendRGBVProperty"> </param>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipSM16380SHRGBVExtendProperty extendRGBVProperty)
        {
            // Order matters: GetRefNumPerVs must precede GetTotalGclkUnitNumPerScan, and that must
            // precede GetBrightEfficiency and GetM2TranCntNum, because each later call reads what
            // an earlier one cached in the calculator.
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendRGBVProperty
                , scanBdProperty);
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);

            // With photo optimization, M2 is fixed at 3 instead of being derived from the leftover
            // field time.
            if (extendRGBVProperty.TakePhotosOptimization)
            {
                _m2TranCntNum = 3;
            }
            else
            {
                _m2TranCntNum =  _calculator.GetM2TranCntNum();
            }

            _grayScale = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProperty);

            //计算出不进行伽玛矫正时的最大灰度值
            int tempMaxGammaValue = (int)(64 * Math.Pow(2, extendRGBVProperty.RowScanGrayScaleReg))
                                       * extendRGBVProperty.RefNumPerVs;
            // Capped at 16 bits. Register 4 with 64 refreshes gives 65536, which is stored as
            // 65535.
            tempMaxGammaValue = tempMaxGammaValue > 65535 ? 65535 : tempMaxGammaValue;

            if (extendRGBVProperty.VProp.GammaMinen)
            {
                // Scales by a percentage in integer arithmetic, multiplying first: 8192 at 80
                // gives 655360 / 100 = 6553.
                tempMaxGammaValue = tempMaxGammaValue * extendRGBVProperty.VProp.GammaMinValue / 100;
            }

            scanBdProperty.MaxGammaValue = tempMaxGammaValue;
        }

        /// <summary>
        /// 根据芯片计算出的参数更新扫描板属性
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // Casting to ushort keeps only the low 16 bits of the count.
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            // Uses the same DCLK cycle that the calculator uses as its M1 count.
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }
    }
}
