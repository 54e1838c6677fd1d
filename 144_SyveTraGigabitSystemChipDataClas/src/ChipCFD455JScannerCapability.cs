/*
 * Computes CFD455J scan timing from a ScanBoardProperty: the per-subfield unit count, the per-scan
 * gclk count, scans per field, blank gclk units, the M2 transfer count, gray depth, brightness
 * efficiency and the first-line gclk adjust. UpdateParameters is the full path: it loads inputs
 * with UpdateCalParameters, runs CalculateAllParameters, then writes the results back with
 * UpdateScanBdProperty. The Get methods can also be called one at a time, as the auto-set code
 * does. They share state through the private fields, so UpdateCalParameters must run first and
 * GetRefNumPerVs must run before the methods that read the stored scans per field. Minimum OE,
 * light time and the CDF result are reported as fixed zeros.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD455JScannerCapability : IScanBoardNewCapability, ICommonCaculator
    {
        #region 字段

        /// <summary>
        /// DclkUnitCycle属性
        /// </summary>
        private int _dclkUnitCycle = 0;

        /// <summary>
        /// 扫描次数
        /// </summary>
        private int _scanCount = 0;

        /// <summary>
        /// 场扫时间
        /// </summary>
        private float _fieldPeriod = 0;

        /// <summary>
        /// 灰度级
        /// </summary>
        protected byte _grayScale = 0x10;

        /// <summary>
        /// shift active total clock number per sub-field
        /// <para>毎场扫描周期子場包含的dclk周期数</para>
        /// </summary>
        protected int _shiftNumPerSubField = 0;

        /// <summary>
        /// shift清零信号长度
        /// </summary>
        private int _shiftUnitNum = 0;

        /// <summary>
        /// blank信号长度
        /// </summary>
        private int _blankUnitNum = 0;

        /// <summary>
        /// 第一行gclk调节相位参数
        /// </summary>
        private int _FistLineGclkAdjustPara = 0;

        /// <summary>
        /// 場清零信号的消隐时间，场时间减去场消隐时间表示单场扫描时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// setup清零信号长度
        /// </summary>
        protected int _m1TranCntNum = 3;

        /// <summary>
        /// hold清零信号长度
        /// </summary>
        protected int _m2TranCntNum = 3;


        /// <summary>
        /// 每场消隐的DCLK个数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 亮度效率
        /// </summary>
        protected float _brightEfficiency = 0f;

        /// <summary>
        /// 每一扫点组包含的GCLK个数
        /// </summary>
        protected int _gclkNumPerScan = 0;

        /// <summary>
        /// 每行的扫描点组数
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// 每扫点组消隐的gclk unit个数
        /// </summary>
        protected int _totalGclkUintNumPerScan = 0;

        /// <summary>
        /// LightTimeNum2,（扫描周期内“LightTimeNum2×1/（高时钟频率的倍频）+相位”，为摩尔纹要求的消隐时间）。
        /// </summary>
        protected int _lightTimeNum2 = 0;

        #endregion

        #region 属性
        /// <summary>
        /// 每场消隐的DCLK个数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            // Holds the value from the last GetTotalUnitNumPerSubfield call, and is 0 until one
            // runs.
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 最大加载像素数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the per-subfield count, for example 605 when that count is
                // 608, and negative when the count is below 3.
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
        /// 当前计算器是否含最小OE值
        /// </summary>
        public bool IsHasMinimumOE
        {
            // This calculator enforces no minimum OE, so MinimumOE reads 0.
            get { return false; }
        }

        /// <summary>
        /// 最小OE(OE宽度，单位为0.1us)
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// DCLK_Num_Per_Ref
        /// </summary>
        public int GclkNumPerRef
        {
            // Holds the board's GclkNumPerScan after UpdateCalParameters, and the PLL-scaled count
            // once CalculateAllParameters runs.
            get { return _gclkNumPerScan; }
        }

        /// <summary>
        /// 每场的扫描次数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// Gclk_dots_per_Ref
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// Light_time
        /// </summary>
        public int LightTimePerSubField
        {
            // Returns 0 for this chip, as TotalLightCdfResault does.
            get { return 0; }
        }

        /// <summary>
        /// LightTimeNum2,（扫描周期内“LightTimeNum2×1/（高时钟频率的倍频）+相位”，为摩尔纹要求的消隐时间）。
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 每个场扫描周期中CDF模块计算迭代的总次数
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 根据扫描板参数更新算法参数
        /// </summary>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <param name="vsFreq">频率</param>
        /// <returns>true：成功，false：不成功</returns>
        public bool UpdateParameters(Common.ScanBoardProperty scanBdProp, float vsFreq)
        {
            //根据shift清零信号和驱动芯片类型获取每个子场中超净包数
            _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(scanBdProp);

            // When the board's chip property is not a CFD455J property, the calculations read a
            // newly constructed property instead of the board's settings.
            ChipCFD455JRGBVExtendProperty extendProp = new ChipCFD455JRGBVExtendProperty();
            ChipCFD455JRGBVExtendProperty criteriaProp = scanBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty;
            if (criteriaProp != null)
            {
                extendProp = criteriaProp;
            }

            //更新计算器参数
            this.UpdateCalParameters(scanBdProp, vsFreq, _shiftNumPerSubField);

            //计算参数
            this.CalculateAllParameters(scanBdProp, extendProp);

            //更新扫描板参数
            this.UpdateScanBdProperty(scanBdProp);

            return true;
        }

        /// <summary>
        /// 更新计算器的参数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="shiftUnitNum">行时钟个数</param>
        public void UpdateCalParameters(Common.ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // The field period is 1000 / vsFreq, for example 50 at 20. Because this is float
            // division, a vsFreq of 0 gives infinity.
            _fieldPeriod = 1000 / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            // The scan count is the numeric value of the ScanType enum, for example 64 for Scan64,
            // and later formulas divide by it.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            // These two values are only seeded from the board here; GetRefNumPerVs and
            // CalculateAllParameters overwrite them.
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            // Every call resets the M2 transfer count to 3, so each calculation starts from the
            // same value.
            _m2TranCntNum = 3;

            // With clear-blank-line on, 0.03 is subtracted from the field period instead of 0.1,
            // which leaves more units for scanning.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

        }

        /// <summary>
        /// 计算驱动芯片参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="extendRGBVProperty">芯片扩展属性</param>
        protected void CalculateAllParameters(Common.ScanBoardProperty scanBdProperty,
            ChipCFD455JRGBVExtendProperty extendRGBVProperty)
        {
            //按此先后顺序计算各个参数
            int validGclkNumPerScan = 0;
            int brightGclkNumPerScan = 0;

            _totalUnitNumPerSubField = GetTotalUnitNumPerSubfield();

            // Writes _gclkNumPerScan directly. If the call fails, every later field keeps its
            // previous value.
            if (!GetGclkInfoByPartNumPerRef(scanBdProperty, out _gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan))
            {
                return;
            }

            // The scans per field are stored here, and GetTotalGclkUnitNumPerScan,
            // GetBrightEfficiency, GetM2TranCntNum and GetGrayDepth read them from the field.
            _refNumPerVs = GetRefNumPerVs(extendRGBVProperty, _gclkNumPerScan);
            _totalGclkUintNumPerScan = GetTotalGclkUnitNumPerScan(extendRGBVProperty);
            _brightEfficiency = GetBrightEfficiency(scanBdProperty, extendRGBVProperty, brightGclkNumPerScan);
            _m2TranCntNum = GetM2TranCntNum(extendRGBVProperty);//在获取亮效和灰度级之前，需更新m2TranCntNum，因为计算需使用此值。

            // 获取灰度深度
            _grayScale = GetGrayDepth(extendRGBVProperty, scanBdProperty, validGclkNumPerScan);

            //获取首行Gclk调整参数
            _FistLineGclkAdjustPara = GetFistLineGclkAdjustPara(extendRGBVProperty, scanBdProperty);
        }


        /// <summary>
        /// 更新扫描板参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        private void UpdateScanBdProperty(Common.ScanBoardProperty scanBdProperty)
        {
            //每场消隐的DCLK个数
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;

            //每一扫点组包含的GCLK个数
            scanBdProperty.GclkNumPerScan = (UInt16)_gclkNumPerScan;

            //每行扫描点的组数
            scanBdProperty.RefNumPerVs = _refNumPerVs;

            //每扫点组消隐的gclk unit个数
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;

            //开启setup清零信号长度
            scanBdProperty.IsEnableTranCntNum = true;

            //hold清零信号长度
            scanBdProperty.M1TranCntNum = 3;

            //setup清零信号长度
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            //灰度深度
            scanBdProperty.GrayDepth = _grayScale;
        }

        #region 方法

        /// <summary>
        /// 获取每场消隐的DCLK个数
        /// </summary>
        /// <returns>每场消隐的DCLK个数</returns>
        public int GetTotalUnitNumPerSubfield()
        {
            // Example with field period 50, wait 0.1, shift 320, DclkUnitCycle 10, M1 3 and scan
            // count 64. The total is 125 × 49.9 × 1000 = 6237500, the fixed overhead is (23 + 328)
            // × 10 + 16 = 3526, and the per-field blank is 10 + 4 = 14.
            float tmpTotalUnitNumPerField = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            float tmpMinUnitNumPerField = (23 + (_shiftUnitNum + 8)) * _dclkUnitCycle
                                          + 4 * (_m1TranCntNum + 1);
            float tmpBlankUnitNumPerField = _dclkUnitCycle + (_m1TranCntNum + 1);

            // Continuing the example: (6237500 − 3526) / 64 − 14 = 97391.8, then / 16 − 4 =
            // 6083.0, then / 10 and floored gives 608. A scan count or DclkUnitCycle of 0 makes
            // the division non-finite.
            _totalUnitNumPerSubField = (int)Math.Floor((double)((((tmpTotalUnitNumPerField - tmpMinUnitNumPerField) / _scanCount - tmpBlankUnitNumPerField) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle));

            return _totalUnitNumPerSubField;
        }

        /// <summary>
        /// 计算高时钟频率与DLCK频率的倍频关系
        /// </summary>
        /// <param name="extendProp">芯片扩展参数</param>
        /// <returns>倍频关系</returns>
        public float GetDoubingK(ChipCFD455JRGBVExtendProperty extendProp)
        {
            // The ratio is (PLLFreqDoubling + 1) / (PLLFreqDivision + 1). For example, doubling 1
            // with division 0 gives 2, and division 1 with doubling 0 gives 0.5.
            int dclkDivision = extendProp.PLLFreqDivision + 1;
            float k = (extendProp.PLLFreqDoubling + 1) / (float)dclkDivision;
            return k;
        }



        /// <summary>
        /// 计算每一消隐组包含的DLCK数量
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(Common.ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // These defaults equal the 2-subfield case, so any SubField other than 4, 8 or 16 gets
            // 520, 512 and 512.
            gclkNumPerScan = 520;
            validGclkNumPerScan = 512;
            brightGclkNumPerScan = 512;
            // A board whose chip property is not a CFD455J property is computed from a new default
            // instance.
            ChipCFD455JRGBVExtendProperty chipProp = scanBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty ?? new ChipCFD455JRGBVExtendProperty();
            switch (chipProp.SubField)
            {
                case 2:
                    gclkNumPerScan = 520;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                    break;
                case 4:
                    gclkNumPerScan = 264;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                    break;
                case 8:
                    gclkNumPerScan = 136;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                    break;
                case 16:
                    gclkNumPerScan = 72;
                    validGclkNumPerScan = 64;
                    brightGclkNumPerScan = 64;
                    break;
            }

            float k = GetDoubingK(chipProp);
            // Only the total count is divided by the PLL ratio and truncated, for example 264 at k
            // = 2 gives 132. The valid and bright counts stay as listed.
            gclkNumPerScan = (int)(gclkNumPerScan / k);
            return true;
        }

        /// <summary>
        /// 计算每场的扫描次数
        /// </summary>
        /// <param name="extendProp">芯片扩展参数</param>
        /// <param name="gclkNumPerScan">每扫点组gclk个数</param>
        /// <returns>每场的扫描次数</returns>
        public int GetRefNumPerVs(ChipCFD455JRGBVExtendProperty extendProp, int gclkNumPerScan)
        {
            float k = GetDoubingK(extendProp);

            // Example with k = 1, DclkUnitCycle 10, M2 3, blank 7, 72 gclks and scan count 64. The
            // minimum per scan is 50 + 410 + 12 = 472 and the maximum per scan is (72 + 7) × 10 +
            // 8 = 798.
            float tmpTotalDclkUnitNumPerField = 125 * (_fieldPeriod - _fieldWaitTime)
                                                * 1000;
            float tmpMinUnitNumPerScan = 5 * _dclkUnitCycle + (40 / k + 1) * _dclkUnitCycle
                                         + 3 * (_m2TranCntNum + 1);
            float tmpMaxUnitNumPerScan = (gclkNumPerScan + _blankUnitNum)
                                         * _dclkUnitCycle + 2 * (_m2TranCntNum + 1);
            float tmpBlankUnitNumPerField = _dclkUnitCycle
                                            + (_m2TranCntNum + 1);
            // Continuing the example: (6237500 − 472) / (798 × 64 + 14) = 6237028 / 51086, floored
            // to 122. The result is also stored for the later methods.
            _refNumPerVs = (int)Math.Floor((tmpTotalDclkUnitNumPerField - tmpMinUnitNumPerScan)
                                 / (tmpMaxUnitNumPerScan * _scanCount + tmpBlankUnitNumPerField));
            return _refNumPerVs;
        }

        /// <summary>
        /// 计算每扫点组消隐的gclk unit个数
        /// </summary>
        /// <param name="extendProp">芯片扩展参数</param>
        /// <returns>每扫点组消隐的gclk unit个数</returns>
        public int GetTotalGclkUnitNumPerScan(ChipCFD455JRGBVExtendProperty extendProp)
        {
            float k = GetDoubingK(extendProp);

            float tmpTotalDotPerField = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;

            float tmpMinUnitNumPerScan = 5 * _dclkUnitCycle + (40 / k + 1) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);

            // This uses the stored scans per field. Continuing the example: 6237028 / 122 =
            // 51123.2, minus 14, / 64 = 798.6, minus 8, / 10 = 79.06, minus 7, floored gives 72. A
            // stored value of 0 makes the division non-finite.
            _totalGclkUintNumPerScan = (int)Math.Floor((((tmpTotalDotPerField -
                                                          tmpMinUnitNumPerScan) / _refNumPerVs -
                                                         (_dclkUnitCycle +
                                                          _m2TranCntNum + 1)) / _scanCount - 2 * (_m2TranCntNum + 1)) / _dclkUnitCycle - _blankUnitNum);
            return _totalGclkUintNumPerScan;
        }

        /// <summary>
        /// 计算亮度效率
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="extendProp">芯片扩展参数</param>
        /// <param name="_brightGclkNumPerScan">每扫码点明亮的gclk个数</param>
        /// <returns>亮度效率</returns>
        public float GetBrightEfficiency(Common.ScanBoardProperty scanBdProperty, ChipCFD455JRGBVExtendProperty extendProp, int _brightGclkNumPerScan)
        {
            // The clock is 1 / ((125 / DclkUnitCycle) × k), so DclkUnitCycle 10 and k = 1 give
            // 0.08. The lit time, 64 bright gclks × 64 scans × 122 × 0.08 = 39976.96, divided by
            // 50 × 1000 gives about 0.80.
            double dclkFreq = 125.000 / scanBdProperty.DclkUnitCycle;
            float k = GetDoubingK(extendProp);
            double clock = 1.000 / (dclkFreq * k);

            double lightTime = _brightGclkNumPerScan * (int)scanBdProperty.StandardLedModuleProp.ScanType * _refNumPerVs * clock;
            double tScan = _fieldPeriod * 1000;
            return (float)(lightTime / tScan);
        }

        /// <summary>
        /// 计算每一次扫描清零的gclk数目
        /// </summary>
        /// <param name="extendProp">芯片扩展参数</param>
        /// <returns>每一次扫描清零的gclk数目</returns>
        public int GetM2TranCntNum(ChipCFD455JRGBVExtendProperty extendProp)
        {
            float k = GetDoubingK(extendProp);
            //场周期 uS
            float TF = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;

            //扫描周期的最小值
            float minScanGclk = _dclkUnitCycle * (5 + (40 / k + 1));
            // The remainder after the minimum scan overhead and all gclk and blank units is spread
            // over (2 × scanCount + 1) × refNumPerVs. Continuing the example: 6237500 − 460 −
            // 6169540 = 67500, and 67500 / 15738 = 4.29; minus 1 and truncated gives 3.
            float gclkNumPerScan = (_totalGclkUintNumPerScan + _blankUnitNum) * _dclkUnitCycle * _refNumPerVs * _scanCount + _dclkUnitCycle * _refNumPerVs;

            return (int)((TF - minScanGclk - gclkNumPerScan) / (((_scanCount << 1) + 1) * _refNumPerVs) - 1);
        }

        /// <summary>
        /// 计算灰度深度
        /// </summary>
        /// <param name="extendProp">芯片扩展参数</param>
        /// <param name="scnaBdProp">扫描板属性</param>
        /// <param name="validGclkNumPerScan">每组扫描点的gclk数目</param>
        /// <returns>灰度深度</returns>
        public byte GetGrayDepth(ChipCFD455JRGBVExtendProperty extendProp, Common.ScanBoardProperty scnaBdProp, int validGclkNumPerScan)
        {
            // Depth follows the valid gclks per field: above 32768 gives 16, above 16384 gives 15,
            // above 8192 gives 14, above 4096 gives 13, above 2048 gives 12, and anything else
            // gives 11. For example, 64 × 122 = 7808 gives 13.
            int grayCountMax = validGclkNumPerScan * _refNumPerVs;
            byte grayDepth;
            bool isGrayStrength = false;
            if (grayCountMax > 32768)
            {
                grayDepth = 16;
                //灰度14，15，16适用灰度增强模式
                if (extendProp.RedProperty.GrayStrength)
                {
                    // When the property checked below also has gray strength, the increment there
                    // lifts this 15 back to 16. Either way, isGrayStrength stops the low-gray
                    // reduction.
                    grayDepth = 15;
                    isGrayStrength = true;
                }
            }
            else if (grayCountMax > 16384)
            {
                grayDepth = 15;
            }
            else if (grayCountMax > 8192)
            {
                grayDepth = 14;
            }
            else if (grayCountMax > 4096)
            {
                grayDepth = 13;
            }
            else if (grayCountMax > 2048)
            {
                grayDepth = 12;
            }
            else
            {
                grayDepth = 11;
            }

            // Reads the board's chip property, or extendProp when the board's is not this type. In
            // UpdateParameters these differ only when the fallback instance was used.
            if ((scnaBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty ?? extendProp).RedProperty.GrayStrength && grayDepth != 16)
            {
                //是灰度增强模式，灰度级加1
                grayDepth++;
            }
            // Low-gray optimization lowers any depth above 13 by one and writes the result to
            // extendProp. For example, 14 becomes 13, while 13 and below are kept.
            if (extendProp.IsOpenLowGrayOptimize && grayDepth > 13 && !isGrayStrength)
            {
                grayDepth -= 1;
                extendProp.GrayDepth = grayDepth;
            }
            // MaxGammaValue is 2^depth − 1, capped at 0xFFFF. For example, depth 13 gives 8191 and
            // depth 16 gives 65535.
            scnaBdProp.MaxGammaValue = ((int)Math.Pow(2, grayDepth) - 1) > 0xFFFF ? 0xFFFF : (int)Math.Pow(2, grayDepth) - 1;
            return grayDepth;
        }

        /// <summary>
        /// 通过每组扫描Gclk数量进行灰度为判断
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每组扫描点的gclk数目</param>
        /// <returns>灰度深度</returns>
        public byte GetGrayScaleByGclkNumPerRef(Common.ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns 0 whatever the inputs are.
            return 0;
        }

        /// <summary>
        /// 计算首行Gclk调整参的x
        /// </summary>
        /// <param name="extendProp">驱动芯片扩展参数</param>
        /// <param name="scanPop">扫描板属性</param>
        /// <returns>首行Gclk调整参数</returns>
        public int GetFistLineGclkAdjustPara(ChipCFD455JRGBVExtendProperty extendProp, Common.ScanBoardProperty scanPop)
        {
            // This reads the raw division register, without the +1 that GetDoubingK adds.
            // Divisions 0 to 3 give 40, 80, 120 or 160 divided by (doubling + 1) and truncated, so
            // division 1 with doubling 1 gives 40. Any other division keeps the previously stored
            // value.
            int dclkDivision = extendProp.PLLFreqDivision;
            float dclkDoubing = extendProp.PLLFreqDoubling + 1;
            switch (dclkDivision)
            {
                case 0:
                    _FistLineGclkAdjustPara = (int)(40 / dclkDoubing);
                    break;

                case 1:
                    _FistLineGclkAdjustPara = (int)(80 / dclkDoubing);
                    break;

                case 2:
                    _FistLineGclkAdjustPara = (int)(120 / dclkDoubing);
                    break;

                case 3:
                    _FistLineGclkAdjustPara = (int)(160 / dclkDoubing);
                    break;

                default:
                    break;
            }
            // The stored value is written to the board even when no case matched. The byte cast
            // keeps only the low 8 bits in an unchecked context.
            scanPop.FirstGclkScanAdjust = (byte)_FistLineGclkAdjustPara;
            return _FistLineGclkAdjustPara;
        }
        #endregion
        #endregion
    }
}
