/*
 * Turns a scan board's settings and Vs frequency into CFD955C timing values, using a private
 * calculator. The results are cached in fields and exposed through read-only properties.
 * UpdateParameters works out the data unit count, picks the chip extension object, feeds the
 * calculator, runs the calculations in a fixed order, and writes the results back onto the same
 * ScanBoardProperty. The properties show the results of the last UpdateParameters call and are
 * zero before the first one, except where a getter returns a constant.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD955C芯片的扫描板能力
    /// </summary>
    public class ChipCFD955CScannerCapability : IScanBoardNewCapability
    {
        public const float SUBDIFF = 0.15f;
        private readonly ChipCFD955CCaculator _calculator = new ChipCFD955CCaculator();
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField;
        protected float _brightEfficiency;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _lightTimeNum2;
        protected int _gclkToDclkNum;
        protected byte _grayScale;
        protected int _shiftNumPerSubField;
        /// <summary>
        /// Starts at 3 and is replaced by the calculator's M2 result on each update.
        /// </summary>
        protected int _m2TranCntNum = 3;
        protected int _maxUnitNumPerScan;

        /// <summary>
        /// 属性：每个子场实际能达到的最大单元个数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        #region IScanBoardCapability 成员

        /// <summary>
        /// 属性：最大装载像素点数
        /// </summary>
        public int MaxLoadedPixels
        {
            // In the 60 Hz calculator example, 4041 units per subfield give 4038 loadable pixels.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 属性：亮度占空比
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否具有最小消隐长度
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小消隐长度
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 每Ref的GCLK数量
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每场的Ref数量
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 一条扫描间最大GCLK单元数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 每子场实际达到最大点亮时间
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 带有倍频系数光脉冲t2
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 计算实际的光电流（光脉冲点亮灯和细双脉冲）
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 属性：GCLK到DCLK的分频数
        /// </summary>
        public int GclkToDclkNum
        {
            get { return _gclkToDclkNum; }
        }

        #endregion
        /// <summary>
        /// 依据扫描板信息更新参数信息
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">Vs频率</param>
        /// <returns>依据扫描板信息更新参数信息 成功-true 失败-false</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            var standardModProp = scanBdProp.StandardLedModuleProp;
            // Regular boards derive the count from module geometry. Serial drive multiplies it by
            // the colour count, and symmetrical output halves it with integer division. For
            // example, 2560 units with 3 colours give 7680, then 3840. Irregular boards take
            // ShiftUnitNum as it is.
            if (!scanBdProp.IsIrRegular)
            {
                //计算消隐单元（常规）
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(standardModProp.ModulePixelCols,
                    standardModProp.ModulePixelRows, standardModProp.TotalPointInTable, standardModProp.DataDirectType,
                    scanBdProp.Width, scanBdProp.Height);
                if (standardModProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    var serialColorNum = standardModProp.SerialColorNum;  //获取串口数据时的颜色数
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                //计算消隐单元（不规则）
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // A default extension object is used when ChipPropey is not a CFD955C extension, so
            // the calculator always receives a non-null object.
            var extendRGBVProperty = new ChipCFD955CRGBVExtendProperty();
            var extendProp = scanBdProp.ChipPropey as ChipCFD955CRGBVExtendProperty;
            if (extendProp != null) extendRGBVProperty = extendProp;

            //依据参数信息更新相关变量
            _calculator.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);

            //计算相关变量
            CalculateAllParameters(scanBdProp, extendRGBVProperty);

            //更新并输出相关扫描参数
            UpdateScanBdProperty(scanBdProp, extendRGBVProperty);
            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// 计算相关变量
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="extendRGBVProperty">扩展属性</param>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipCFD955CRGBVExtendProperty extendRGBVProperty)
        {
            //计算每子场实际能达到的最大单元数
            _totalUnitNumPerSubField =  _calculator.GetTotalUnitNumPerSubfield();

            // The calls below must keep this order. The GCLK count feeds the refresh count; the
            // refresh count feeds the GCLK total, M2 count and max gamma; the GCLK total feeds the
            // brightness ratio and M2 count.
            _maxUnitNumPerScan = _totalUnitNumPerSubField - 3;  //减去3
            //计算GCLK单元数量
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty);
            //计算REF数量
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty);
            //计算一条扫描GCLK单元总个数
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendRGBVProperty);
            //计算点亮GCLK数量
            var brightGclkNumPerScan = _calculator.GetBrightGclkNumPerScan(extendRGBVProperty);
            //计算亮度占空比
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty, brightGclkNumPerScan);
            //计算m2帧绘制过程中m单元个数（暗场下的消影长度）
            _m2TranCntNum = _calculator.GetM2TranCntNum(extendRGBVProperty);
            // Uses the same table as GetBrightGclkNumPerScan but is not divided by k, and unknown
            // subfields fall back to 128 instead of 512. The result is passed as GetMaxGamma's
            // subfield argument.
            var subField = extendRGBVProperty.SubField;
            int maxGammaBrightGclkNumPerScan;
            switch (subField)
            {
                case 2:
                    maxGammaBrightGclkNumPerScan = 512;
                    break;
                case 4:
                    maxGammaBrightGclkNumPerScan = 256;
                    break;
                case 8:
                    maxGammaBrightGclkNumPerScan = 128;
                    break;
                case 16:
                    maxGammaBrightGclkNumPerScan = 64;
                    break;
                default:
                    maxGammaBrightGclkNumPerScan = 128;
                    break;
            }

            var maxGamma = _calculator.GetMaxGamma(scanBdProperty, maxGammaBrightGclkNumPerScan);
            // GetGrayDepth reads this value and then overwrites it. For example, 32768 gives depth
            // 15 and a stored gamma of 32767, or depth 14 and 16383 when low-gray optimisation is
            // on.
            scanBdProperty.MaxGammaValue = maxGamma;
            //灰度等级跟随GAMMA变化
            _grayScale = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProperty);
            //GCLK到DCLK的分频数
            _gclkToDclkNum = _calculator.GetGclkToDclkNum(extendRGBVProperty);
        }

        /// <summary>
        /// 更新并输出相关扫描参数
        /// </summary>
        /// <param name="extendRGBVProperty">扩展属性</param>
        /// <param name="scanBdProperty">扫描板属性</param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty, ChipCFD955CRGBVExtendProperty extendRGBVProperty)
        {
            // The counts are narrowed to ushort and byte here, so they are expected to fit those
            // ranges.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            // Matches the fixed M1 value of 3 that the calculator uses in its formulas.
            scanBdProperty.M1TranCntNum = 3;         //固定值
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            // When ChipPropey was not a CFD955C extension, the value goes to the default object
            // created in UpdateParameters and is not stored on the board.
            extendRGBVProperty.GclkToDclkNum = (byte)_gclkToDclkNum;
            scanBdProperty.GrayDepth = _grayScale;

        }
    }
}
