using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD555B 通用计算类 (written for the build: the tree does not hold it). The timing formulas
    /// are those of its sibling CFD955C (159's ChipCFD955CCaculator); the GCLKs of a scan follow
    /// that chip's table (1024 / subfields + 8, the bright part 1024 / subfields) and the GCLK
    /// multiplier follows this chip's capability page (PLL, DLL x4, else DLL x2). PLACEHOLDER: the
    /// tree gives no CFD555B formulas.
    /// </summary>
    public class ChipCFD555BCaculator : ICommonCaculator
    {
        /// <summary>
        /// 配置绘制过程时间，单位秒 (as CFD955C)
        /// </summary>
        public static readonly float _fieldWaitTimes = 0.1f;

        private const int M1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private float _fieldPeriod;
        private float _fieldWaitTime = 0.1f;
        private int _dclkUnitCycle;
        private int _scanCount;
        private int _shiftUnitNum;
        private int _blankUnitNum;
        private int _gclkNumPerScan;
        private float _k = 1;
        private int _refNumPerVs;
        private int _totalGclkNumPerScan;

        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            _m2TranCntNum = 3;
            _fieldPeriod = 1000f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            _fieldWaitTime = scanBdProp.IsOpenClearBlankLine ? 0.03f : 0.1f;
        }

        /// <summary>
        /// 每个子场的单元个数：场周期除去等待与数据传输后，按扫描分配
        /// </summary>
        public int GetTotalUnitNumPerSubfield()
        {
            float usable = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - ((23 + _shiftUnitNum + 8) * _dclkUnitCycle + 4 * (M1TranCntNum + 1));
            return (int)(((usable / _scanCount - (_dclkUnitCycle + M1TranCntNum + 1)) / 16 - (M1TranCntNum + 1)) / _dclkUnitCycle);
        }

        /// <summary>
        /// 灰度时钟倍频因子：0 为PLL（倍频/分频，寄存器值加1），1 为DLL四倍频，其他为DLL二倍频
        /// </summary>
        public float GetDoubingK(ChipCFD555BRGBVExtendProperty extendProp)
        {
            switch (extendProp.RedProperty.GclkSelection)
            {
                case 0:
                    return (extendProp.PLLFreqDoubling + 1f) / (extendProp.PLLFreqDivision + 1);
                case 1:
                    return 4;
                default:
                    return 2;
            }
        }

        public int GetGclkNumPerScan(ChipCFD555BRGBVExtendProperty extendProp)
        {
            _k = GetDoubingK(extendProp);
            _gclkNumPerScan = (int)((1024 / Math.Max((int)extendProp.SubField, 1) + 8) / _k);
            return _gclkNumPerScan;
        }

        public int GetBrightGclkNumPerScan(ChipCFD555BRGBVExtendProperty extendProp)
        {
            return (int)(1024 / Math.Max((int)extendProp.SubField, 1) / GetDoubingK(extendProp));
        }

        private float FieldUnitsLessOverhead()
        {
            return 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (5 * _dclkUnitCycle + (40 / _k + 1) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1));
        }

        /// <summary>
        /// 每场刷新次数（按上次 GetGclkNumPerScan 的GCLK数与倍频）
        /// </summary>
        public int GetRefNumPerVs()
        {
            float scanUnits = (_gclkNumPerScan + _blankUnitNum) * _dclkUnitCycle + 2 * (_m2TranCntNum + 1);
            _refNumPerVs = (int)(FieldUnitsLessOverhead() / (scanUnits * _scanCount + _dclkUnitCycle + _m2TranCntNum + 1));
            return _refNumPerVs;
        }

        public int GetTotalGclkUnitNumPerScan()
        {
            _totalGclkNumPerScan = (int)(((FieldUnitsLessOverhead() / _refNumPerVs - (_dclkUnitCycle + _m2TranCntNum + 1)) / _scanCount - 2 * (_m2TranCntNum + 1)) / _dclkUnitCycle - _blankUnitNum);
            return _totalGclkNumPerScan;
        }

        public float GetBrightEfficiency(int brightGclkNumPerScan)
        {
            return (_fieldPeriod - 0.1f) / _fieldPeriod * brightGclkNumPerScan / (_totalGclkNumPerScan + _blankUnitNum);
        }

        public int GetM2TranCntNum()
        {
            float x = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 6 * _dclkUnitCycle - 40 / _k * _dclkUnitCycle;
            float y = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _refNumPerVs * _scanCount + _dclkUnitCycle * _refNumPerVs;
            _m2TranCntNum = (int)((x - y) / (2 * _scanCount * _refNumPerVs + _refNumPerVs) - 1);
            return _m2TranCntNum;
        }

        /// <summary>
        /// 最大Gamma值：子场亮GCLK数乘刷新次数（最多128次），灰度增强时加倍，最大65535
        /// </summary>
        public int GetMaxGamma(ChipCFD555BRGBVExtendProperty extendProp, int brightGclkNumPerSubfield)
        {
            int maxGamma = Math.Min(brightGclkNumPerSubfield * Math.Min(_refNumPerVs, 128), 65535);
            return extendProp.RedProperty.GrayScaleEnhancementEnable ? maxGamma * 2 : maxGamma;
        }

        /// <summary>
        /// 灰度等级：由最大Gamma值定（11到16位），最大Gamma值随之取到该位数的最大值
        /// </summary>
        public byte GetGrayDepth(ChipCFD555BRGBVExtendProperty extendProp, ScanBoardProperty scanBdProp)
        {
            int gamma = scanBdProp.MaxGammaValue;
            byte depth = 11;
            while (depth < 16 && gamma > (1 << depth))
            {
                depth++;
            }
            scanBdProp.MaxGammaValue = Math.Min((1 << depth) - 1, 65535);
            return depth;
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            return (directionType == DataDirectionType.Horizontal ? cabinetRealWidth / modWidth : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
    }
}
