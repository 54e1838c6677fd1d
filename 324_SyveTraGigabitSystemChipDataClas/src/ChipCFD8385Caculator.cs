/*
 * Derives the timing and gray-depth values for the C8385 PWM driver from a scan board's properties
 * and field rate. UpdateCalParameters must run first, because it loads the field period, clock
 * cycle, scan count, blanking and wait time into fields that every later formula reads.
 * GetRefNumPerVs stores the ref count that GetTotalGclkUnitNumPerScan then divides by.
 * GetTotalGclkUnitNumPerScan stores the per-scan point count that GetBrightEfficiency and
 * GetM2TranCntNum then read. The results therefore depend on the order of calls. Several methods
 * also write results back onto the scan board or extend property objects they are given.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 恒流、高辉、PWM芯片C8385通用参数计算
    /// </summary>
    public class ChipCFD8385Caculator : ICommonCaculator
    {
        public static float _fieldWaitTimes = 0.1F;
        /// <summary>
        /// Wait time, in the same millisecond unit as _fieldPeriod, that is taken out of each field
        /// before the usable budget is computed; UpdateCalParameters resets it to 0.03 or 0.1 on
        /// every call.
        /// </summary>
        private float _fieldWaitTime = 0.1F;
        /// <summary>
        /// Transition count fixed at 3; the formulas always use it as (count + 1), so each
        /// transition term costs 4 units.
        /// </summary>
        private int _m1TranCntNum = 3;
        private readonly int _m2TranCntNum = 3;


        int _blankUnitNum;   //消隐时间
        int _dclkUnitCycle;  //dclk一个单元数据的时钟数
        float _fieldPeriod;  //每场周期

        int _gclkNumPerScan; //每扫有效数
        int _gclkUnitCycle;  //gclk单位点周期数

        int _refNumPerVs;    //每场包含的扫描数

        int _scanCount;      //扫描类型
        int _shiftUnitNum;   //每子场shift点数

        int _totalGclkNumPerScan; //每扫全部点数（含消隐）
        int _totalUnitNumPerSubField;     //每子场单元数（一个单元=一个子场一个时钟的数据）

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="shiftUnitNum">每个shift操作的单元数</param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Field period in milliseconds, e.g. 60 Hz gives 1000 / 60 ≈ 16.667.
            _fieldPeriod = 1000 / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.DclkUnitCycle;
            // The ScanType enum value is used directly as the scan count that later formulas
            // divide by.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }           //当打开清消隐线功能时，fieldwaittime为0.03
            else
            {
                _fieldWaitTime = 0.1f;
            }
        }

        /// <summary>
        /// 计算每个子场的单元数量
        /// </summary>
        /// <returns>每个子场的单元数量</returns>
        public int GetTotalUnitNumPerSubfield()
        {
            // Scales the usable field time by 125 000 into the unit the other terms use; at 60 Hz
            // with a 0.1 wait, (16.667 - 0.1) * 125000 ≈ 2,070,833.
            var _subFieldPeriod = System.Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            // Fixed overhead per subfield; with shiftUnitNum 64 and a clock cycle of 1, (108 + 72
            // * 6) * 1 + 4 * 4 = 556.
            var _fixedDclkUnitCnt = (108 + ((_shiftUnitNum + 8) * 6)) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);

            var _leftTime = _subFieldPeriod - _fixedDclkUnitCnt;
            var _unitTime = _dclkUnitCycle + (_m1TranCntNum + 1);
            // Spreads what is left over the scans and 16 slots, then converts it to clock units;
            // continuing the example with 16 scans, ((2,070,277 / 16 - 5) / 16 - 4) / 1 truncates
            // to 8082.
            _totalUnitNumPerSubField = (int)(((_leftTime / _scanCount - _unitTime) / 16f - (_m1TranCntNum + 1)) / _dclkUnitCycle);
            return _totalUnitNumPerSubField;
        }

        /// <summary>
        /// 获得倍频系数
        /// </summary>
        /// <returns>获得倍频系数</returns>
        public float GetDoubingK(ChipCFD8385RGBVExtendProperty extendProp)
        {
            var _division = extendProp.PLLFreqDivision + 1; //参数为0-3表示1-4分频

            // The doubling field is also zero-based, so doubling 3 with division 1 gives (3 + 1) /
            // 2 = 2.0.
            return (float)(extendProp.PLLFreqDoubling + 1) / _division;
        }

        /// <summary>
        /// 根据子场数计算单个ref的点数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan">全亮扫描数单个ref的点数（包含无效点数和有效点数）</param>
        /// <param name="validGclkNumPerScan">全亮扫描数单个ref的有效点数</param>
        /// <param name="brightGclkNumPerScan">全亮扫描数单个ref的亮线点数</param>
        /// <returns>是否成功</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int allPartNum;
            int validPartNum;
            int brightPartNum;
            var extendProp = scanBdProp.ChipPropey as ChipCFD8385RGBVExtendProperty;
            // Each supported subfield count maps to a total, valid and bright part count; any
            // other value falls back to the 2-subfield numbers.
            switch (extendProp.SubField)
            {
                case 2:
                    allPartNum = 520;
                    validPartNum = 512;
                    brightPartNum = 512;
                    break;
                case 4:
                    allPartNum = 264;
                    validPartNum = 256;
                    brightPartNum = 256;
                    break;
                case 8:
                    allPartNum = 136;
                    validPartNum = 128;
                    brightPartNum = 128;
                    break;
                case 16:
                    allPartNum = 72;
                    validPartNum = 64;
                    brightPartNum = 64;
                    break;
                default:
                    allPartNum = 520;
                    validPartNum = 512;
                    brightPartNum = 512;
                    break;
            }
            float doubingK = GetDoubingK(extendProp);
            // Each count is divided by the PLL factor and truncated; with SubField 4 and K = 2
            // this gives 132, 128 and 128.
            gclkNumPerScan = (int)(allPartNum / doubingK);
            validGclkNumPerScan = (int)(validPartNum / doubingK);
            brightGclkNumPerScan = (int)(brightPartNum / doubingK);
            return true;
        }


        /// <summary>
        /// 根据总单元点数和单个ref的点数计算vs中的ref的数量
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <param name="gclkNumPerRef">单个ref内gclk的点数</param>
        /// <returns>每场包含的ref点数</returns>
        public int GetRefNumPerVs(ChipCFD8385RGBVExtendProperty extendProp, int gclkNumPerRef)
        {
            float _k = GetDoubingK(extendProp);

            // 根据灰度值和gclk计算每场包含的ref数目
            var _subFieldPeriod = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            // Fixed overhead in clock units; 40 / _k is float division, so K = 1 with a clock
            // cycle of 1 gives 5 + 41 + 12 = 58.
            var _fixedUintUsedTime = 5 * _dclkUnitCycle + ((40 / _k) + 1) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);

            var _oneRefUsedTime = (gclkNumPerRef + _blankUnitNum) * _dclkUnitCycle + 2 * (_m2TranCntNum + 1);
            var _unitTime = _dclkUnitCycle + (_m2TranCntNum + 1);

            // Fits as many refs as the remaining time allows and stores the count for the later
            // methods; with gclk 264, blank 8 and 16 scans, 2,070,775 / (280 * 16 + 5) truncates
            // to 461.
            _refNumPerVs = (int)((_subFieldPeriod - _fixedUintUsedTime) / (_oneRefUsedTime * _scanCount + _unitTime));

            return _refNumPerVs;
        }

        /// <summary>
        /// 获取一个扫描时间内相对于DCLK的单元数量
        /// </summary>
        /// <returns>一个扫描时间内DCLK的单元数量</returns>
        public int GetTotalGclkUnitNumPerScan(ChipCFD8385RGBVExtendProperty extendProp)
        {
            float _k = GetDoubingK(extendProp);

            var _subFieldPeriod = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            var _fixedUintUsedTime = 5 * _dclkUnitCycle + ((40 / _k) + 1) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);

            //重新计算计算每扫全部点数（含消隐）
            _totalGclkNumPerScan = (int)((((_subFieldPeriod - _fixedUintUsedTime) / _refNumPerVs - (_dclkUnitCycle + _m2TranCntNum + 1)) / _scanCount - 2 * (_m2TranCntNum + 1)) / _dclkUnitCycle - _blankUnitNum);
            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// 计算亮度使用效率
        /// </summary>
        /// <param name="_brightGclkNumPerScan">亮线点数</param>
        /// <returns>亮度使用效率</returns>
        public float GetBrightEfficiency(ChipCFD8385RGBVExtendProperty extendProp, int _brightGclkNumPerScan)
        {
            GetDoubingK(extendProp);
            // The share of the field outside the wait time, times the share of each scan
            // (blanking included) spent on bright points.
            var _brightRateTime = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod;
            // Share of each scan, blanking included, spent on bright points; 256 / (264 + 8) ≈
            // 0.941, which times 16.567 / 16.667 gives about 0.935.
            var _onlighting = _brightGclkNumPerScan / (float)((_totalGclkNumPerScan) + _blankUnitNum);
            return _brightRateTime * _onlighting;
        }


        public int GetM2TranCntNum(ChipCFD8385RGBVExtendProperty extendProp)
        {
            float _k = GetDoubingK(extendProp);

            var _subFieldPeriod = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            // Subtracts the same fixed overhead as the ref formula, but without any transition
            // term, so that the transition count can be solved for.
            var _leftTime =
                _subFieldPeriod - 5 * _dclkUnitCycle - _dclkUnitCycle - ((40 / _k) * _dclkUnitCycle);

            var _oneScanUsedTime = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _refNumPerVs * _scanCount +
                                   _dclkUnitCycle * _refNumPerVs;
            var _unitTime = 2 * _scanCount * _refNumPerVs + _refNumPerVs;
            // Solves for the transition count that fills the remaining time; with the earlier
            // numbers, (2,070,787 - 2,006,733) / 15,213 - 1 truncates to 3.
            return (int)((_leftTime - _oneScanUsedTime) / _unitTime - 1);
        }


        /// <summary>
        /// 获取灰度
        /// </summary>
        /// <returns></returns>
        public byte GetGrayDepth(ChipCFD8385RGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            // Maps the subfield count to points per ref; unmatched values use 128 here.
            int cfg = extendProp.SubField;
            int flt;
            switch (cfg)
            {
                case 2:
                    flt = 512;
                    break;
                case 4:
                    flt = 256;
                    break;
                case 8:
                    flt = 128;
                    break;
                case 16:
                    flt = 64;
                    break;
                default:
                    flt = 128;
                    break;
            }
            // Caps the ref count at 128 and the product at 65535 before choosing a depth; SubField
            // 4 with 100 refs gives 25600.
            var refNumPerVs = _refNumPerVs > 128
                ? 128
                : _refNumPerVs;
            scnaBdProp.MaxGammaValue = flt * refNumPerVs > 65535
                ? 65535
                : flt * refNumPerVs;

            byte depth = 13;

            var maxGammaValue = scnaBdProp.MaxGammaValue;
            var refMaxPoint = false;

            // Chooses the depth from the power-of-two band the value falls in; 25600 lies in
            // (16384, 32768], so it gives 15.
            if (maxGammaValue >= 65536) { depth = 16; }
            else if (maxGammaValue <= 65536 && maxGammaValue > 32768)
            {
                depth = 16;
                if (extendProp.RedProperty.GrayStrength)
                {
                    depth = 15;
                    refMaxPoint = true;//默认15bit下2048为最大点;
                }
            }
            else if (maxGammaValue <= 32768 && maxGammaValue > 16384) { depth = 15; }
            else if (maxGammaValue <= 16384 && maxGammaValue > 8192) { depth = 14; }
            else if (maxGammaValue <= 8192 && maxGammaValue > 4096) { depth = 13; }
            else if (maxGammaValue <= 4096 && maxGammaValue > 2048) { depth = 12; }
            else if (maxGammaValue <= 2048) { depth = 11; }//2048或2048以下

            // Gray strength adds one bit unless the depth is already 16; in the example 15 becomes
            // 16.
            if (extendProp.RedProperty.GrayStrength&&depth!=16)
            {
                depth++;
            }
            //低灰度优化要减1
            if (extendProp.IsOpenLowGrayOptimize && depth >13&&!refMaxPoint)
            {
                depth--;
                extendProp.GrayDepth = depth;
            }
            // Replaces the earlier value with the full range for the chosen depth, e.g. 2^15 - 1 =
            // 32767.
            scnaBdProp.MaxGammaValue = (int)(Math.Pow(2, depth) - 1) > 65535
                ? 65535
                : (int)(Math.Pow(2, depth) - 1);
            return depth;
        }

        /// <summary>
        /// 获得位移单元数
        /// </summary>
        /// <returns>位移单元数</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Counts the modules along the data direction and multiplies by the points per module;
            // a width of 256 with 64-pixel modules and 128 points gives 4 * 128 = 512.
            return (directionType == DataDirectionType.从左到右 ? cabinetRealWidth / modWidth : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        /// <summary>
        /// 根据每扫有效点数和灰度值，计算LED灰度值
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef">每扫有效点数</param>
        /// <returns>灰度值</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }

        private int _gclkToDclkNum;
        public int GetGclkToDclkNum(ChipCFD8385RGBVExtendProperty extendProp)
        {
            // Division codes 0–3 select a base of 40, 80, 160 or 320, which is then divided by the
            // one-based doubling; any other code leaves the previously stored value unchanged.
            var division = extendProp.PLLFreqDivision;//参数为0-3表示1-4分频
            var doubling = extendProp.PLLFreqDoubling + 1f;

            switch (division)
            {
                case 0:
                    _gclkToDclkNum = (int)(40 / doubling);
                    break;
                case 1:
                    _gclkToDclkNum = (int)(80 / doubling);
                    break;
                case 2:
                    _gclkToDclkNum = (int)(160 / doubling);
                    break;
                case 3:
                    _gclkToDclkNum = (int)(320 / doubling);
                    break;
            }
            // The result is also written onto the extend property as a byte.
            extendProp.GclkToDclkNum = (byte)_gclkToDclkNum;
            return _gclkToDclkNum;
        }

        public int GetICNumber(ScanBoardProperty scanBdProperty)
        {
            int value;
            LEDModuleProperty ledMoudleProperty = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular)
            {
                int num = 0;
                if (ledMoudleProperty.DataDirectType == DataDirectionType.从左到右)
                {
                    num = scanBdProperty.Width / ledMoudleProperty.ModulePixelCols;
                }
                else
                {
                    num = scanBdProperty.Height / ledMoudleProperty.ModulePixelRows;
                }
                value = num * ledMoudleProperty.TotalPointInTable;
            }
            else
            {
                value = scanBdProperty.PointNumberPerDriver;
            }
            // Ceiling division by 20, so 45 gives 3 and 40 gives 2.
            if (value % 20 != 0)
            {
                return value / 20 + 1;
            }
            else
            {
                return value / 20;
            }
        }
    }
}
