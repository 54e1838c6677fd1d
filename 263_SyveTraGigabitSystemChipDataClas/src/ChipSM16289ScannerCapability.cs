/*
 * Computes the SM16289 scan board capability and writes it back to the board. UpdateParameters
 * derives the shift unit count, either from module geometry, cascade count and symmetric output or
 * from the board when IR is irregular. It then loads that count and the field frequency into a
 * private calculator. CalculateAllParameters calls the calculator in a fixed order, since each
 * call reads state stored by the one before. UpdateScanBdProperty copies the results, including
 * the M1 and M2 auxiliary counts and gray depth, onto the same ScanBoardProperty.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16289ScannerCapability : ChipInterface.IScanBoardNewCapability
    {
        public const float SUBDIFF = 0.150f;

        /// <summary>
        /// 二级一扫的最大有效数据单元
        /// </summary>
        protected int _totalUnitNumPerSubField; 


        /// <summary>
        /// 亮度效率
        /// </summary>
        protected float _brightEfficiency;

        /// <summary>
        /// 一场的Gclk单元数
        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// 一场的参考电流数（即M2辅助CLK的个数）
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// 一级一扫的最大Gclk单元数
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 保存一场有效的M2辅助CLK数
        /// </summary>
        protected int _lightTimeNum2;

        /// <summary>
        /// 消隐时间常数
        /// </summary>
        static protected readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 灰阶值
        /// </summary>
        protected byte _grayScale;

        /// <summary>
        /// 级联2移位数
        /// </summary>
        protected int _shiftNumPerSubField;

        /// <summary>
        /// 一扫的最大点数
        /// </summary>
        protected int _maxUnitNumPerScan;

        /// <summary>
        /// 屏体属性
        /// </summary>
        protected ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// Default 3; CalculateAllParameters overwrites it, and it only reaches
        /// scanBdProperty.M2TranCntNum, never the calculator.
        /// </summary>
        protected int _m2TranCntNum = 3;


        /// <summary>
        /// 二级一扫的最大Clk单元
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        /// <summary>
        /// 二级一扫的最大有效数据单元
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency//==suppose Bright=1.0f
        {
            get
            {
                return _brightEfficiency;
            }
        }

        public bool IsHasMinimumOE { get { return false; } }

        /// <summary>
        /// 最小OE时间
        /// </summary>
        public int MinimumOE { get { return 0; } }

        /// <summary>
        /// 一场的Gclk单元数
        /// </summary>
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        /// <summary>
        /// 一场的参考电流数（即M2辅助CLK的个数）
        /// </summary>
        public int RefNumPerVs { get { return _refNumPerVs; } }

        /// <summary>
        /// 一级一扫的最大Gclk单元数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// 每个二级场的点亮时长数量(一行的传输时钟数量单位)
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 保存一场有效的M2辅助CLK数
        /// </summary>
        public int LightTimeNum2 { get { return _lightTimeNum2; } }

        public int TotalLightCdfResault { get { return 0; } }

        /// <summary>
        /// Holds state between the chained calculator calls, so one instance serves each capability
        /// object.
        /// </summary>
        readonly ChipSM16289Caculator _calculator = new ChipSM16289Caculator();
        /// <summary>
        /// 公共参数的计算与赋值
        /// </summary>
        /// <param name="scanBdProperty"></param>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular)//同一个板卡，修改Low_Port，Low_Mdule的IR都必须修改每场的格子数，才能保证正常点亮，而uC自动调整IR不会修改每场格子数，所以只有在非IR自动调整的模式下才能进行每场格子数的计算。
            {
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols, ledModuleProperty.ModulePixelRows, ledModuleProperty.TotalPointInTable,
                                                               ledModuleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                //高级级联模式下，移位位数会乘以子条屏级联数
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.ADVANCE_CASCADE)
                {
                    int concatenateNum = ledModuleProperty.SerialColorNum;
                    // Cascade scaling comes before halving; 512 units with SerialColorNum 3 become
                    // 1536.
                    _shiftNumPerSubField = concatenateNum * _shiftNumPerSubField;
                }

                //对称输出模式下，主级联输出一半的数据量
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving: 1537 becomes 768.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else //do not use standard module attribute to calculate
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must precede CalculateAllParameters so the calculator has this field period and
            // shift count.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);

            ChipSM16289RGBVExtendProperty extendRGBVProperty = new ChipSM16289RGBVExtendProperty();

            // If the board's chip property is not this chip's extended type, the new default
            // instance is used instead.
            ChipSM16289RGBVExtendProperty tmpExtendProp = scanBdProperty.ChipPropey as ChipSM16289RGBVExtendProperty;

            if (null != tmpExtendProp)
                extendRGBVProperty = tmpExtendProp;

            CalculateAllParameters(scanBdProperty, extendRGBVProperty);

            UpdateScanBdProperty(scanBdProperty);

            return true;
        }

        /// <summary>
        /// 计算参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="extendRGBVProperty"></param>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipSM16289RGBVExtendProperty extendRGBVProperty)
        {
            //二级一扫的最大Clk单元
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();
            _maxUnitNumPerScan = 3 + _totalGclkUintNumPerScan;

            // Keep this order: GetRefNumPerVs needs the Gclk count, and GetTotalGclkUnitNumPerScan
            // needs the reference count.
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendRGBVProperty);

            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);//亮度效率

            if (extendRGBVProperty.TakePhotosOptimization)
            {
                _m2TranCntNum = 3; //拍照优化，m2tran值固定为3
            }
            else
            {
                // Otherwise M2 is solved from the field budget left after the scans and
                // references.
                _m2TranCntNum = _calculator.GetM2TranCntNum();//辅助时钟 (M)
            }

            _grayScale = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProperty);
        }

        /// <summary>
        /// 更新屏体属性
        /// </summary>
        /// <param name="scanBdProperty"></param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            //二级一扫的最大Clk单元
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.GclkNumPerScan = (UInt16)_gclkNumPerRef;

            //一场的参考电流数
            scanBdProperty.RefNumPerVs = _refNumPerVs;

            //一级一扫的最大Gclk单元数
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;

            //IC工作时的tranCnt辅助时钟
            //将动态校正、patch、打开辅助的启用放在统一执行，避免前面条件判断的不同而导致参数错误启用
            scanBdProperty.IsEnableTranCntNum = true;
            // M1 equals the Dclk unit cycle, matching the calculator.
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            //灰阶值
            scanBdProperty.GrayDepth = _grayScale;
        }
    }
}
