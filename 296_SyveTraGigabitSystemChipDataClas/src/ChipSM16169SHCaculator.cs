/*
 * Computes SM16169SH timing counts for one scan board from the field rate and the board
 * properties, and keeps each result in a field that later calculations read. UpdateCalParameters
 * must run first, because it sets the field period, clock cycle, scan count, shift units and blank
 * units that every timing formula uses. The getters that follow depend on call order:
 * GetBrightEfficiency divides by the count GetGclkNumPerScan stored, normal-mode
 * GetTotalGclkUnitNumPerScan divides by the count GetRefNumPerVs stored, and GetM2TranCntNum reads
 * both the refresh count and the stored total gclk count. Every int result is a float truncated
 * toward zero.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16169SHCaculator : ChipInterface.ICommonCaculator
    {
        #region 和LDPJ中交互的参数
        private float _fieldPeriod;  
        private int _dclkUnitCycle;//芯片et周期
        private int _gclkUnitCycle;//芯片等于et周期
        private int _scanCount;
        private int _shiftUnitNum; //Shift 时钟数
        private int _blankUnitNum;

        private int _totalUnitNumPerSubField; //场消隐
        private int _gclkNumPerScan;  //gclk数量
        private int _refNumPerVs;  //刷新赋值
        private int _totalGclkNumPerScan; //行消隐
        #endregion
        /// <summary>
        /// Subtracted from _fieldPeriod in each timing formula, so only the rest of the field is
        /// divided into scans.
        /// </summary>
        private float _fieldWaitTime = 0.1f;//oe开启时间，
        /// <summary>
        /// The initial 10 never reaches a formula once UpdateCalParameters has run, since that
        /// method overwrites it with the clock cycle.
        /// </summary>
        private int _m1TranCntNum = 10;
        /// <summary>
        /// Used only in the normal-mode gclk formula; GetM2TranCntNum returns its own computed
        /// count and never writes this field.
        /// </summary>
        private readonly int _m2TranCntNum = 3;//决定了行切换时间，即RDATS
       
        #region PublicMethod
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // A rate of 60 gives a period of about 16.667. A zero rate gives infinity rather than
            // an exception, because this is float division.
            _fieldPeriod = 1000.0f/vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = _dclkUnitCycle;//dclkUnitCycle
            _scanCount = (int) scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            _m1TranCntNum = _dclkUnitCycle;
        }

        public int GetTotalUnitNumPerSubfield()
        {
            // Worked example with period 16.667, dclk 4, M1 4, shift 100 and scan 16: totalTime =
            // 125000 × 16.567 ≈ 2070833, dtat = 45 + 678×4 = 2757, hdat = 9, gclkoff = 5.
            float totalTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            float dtat =  9*(_m1TranCntNum + 1) + (29 + 6*(_shiftUnitNum + 8) + 1)*_dclkUnitCycle;
            float hdat =  _m1TranCntNum + 1 + _dclkUnitCycle;
            float gclkoff = _m1TranCntNum + 1;
            // Continuing the example: ((2070833 − 2757)/16 − 9)/16 − 5 ≈ 8072.9, and dividing by
            // dclk 4 gives 2018.2, which is stored and returned as 2018.
            float tot = ((totalTime - dtat)/_scanCount - hdat)/16f - gclkoff;
            float numUnitSubField = tot/_dclkUnitCycle;
            _totalUnitNumPerSubField = (int)numUnitSubField;
            return (int)numUnitSubField;
        }
        public int GetRefNumPerVs(ChipSM16169SHRGBVExtendProperty extendProp)
        {
            _refNumPerVs = extendProp.RefNumPerVs;
            return _refNumPerVs;
        }

        public int GetTotalGclkUnitNumPerScan(ChipSM16169SHRGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            float totalGclkCount = 0;
            //快速刷新模式
            if (extendProp.TakePhotosOptimization)
            {
                // The largest of the three per-colour ghost values becomes the starting gclk
                // count.
                byte gclkStartCnt = Math.Max(extendProp.RProp.EliminateGhostTimeOne, Math.Max(extendProp.GProp.EliminateGhostTimeOne, extendProp.BProp.EliminateGhostTimeOne));
                int divFactor = extendProp.FrequencyDivisionFactor;
                int grayScale = extendProp.RowScanGrayScaleReg;
                // Fast mode ignores the field timing completely: the result comes only from the
                // register values and the board's blank unit count.
                totalGclkCount = Convert.ToSingle(gclkStartCnt + GigabitSystemConstants.POW_2_7 * Math.Pow(2, grayScale) / divFactor + scnaBdProp.BlankUnitNumPerScan);
            }
                //正常模式
            else
            {
                float totalTime = 125000f * (_fieldPeriod - _fieldWaitTime);
                float datt = 3*( _m2TranCntNum + 1) + (9 + _blankUnitNum + 1)*_dclkUnitCycle;
                float hdat = _m2TranCntNum + 1 + _dclkUnitCycle;
                float gclkoff =  2*( _m2TranCntNum + 1);
                // Divides by _refNumPerVs, which stays 0 until GetRefNumPerVs has run, so callers
                // must fetch the refresh count first.
                float totGclk =(totalTime - datt)/_refNumPerVs;
                totGclk =  ((totGclk-hdat )/ _scanCount - gclkoff)/_dclkUnitCycle;
                // The blank units are subtracted last, so the stored value excludes them.
                // GetM2TranCntNum adds them back.
                totalGclkCount = totGclk - _blankUnitNum;
            }
            _totalGclkNumPerScan = (int) totalGclkCount;
            return (int)totalGclkCount;
        }

        public int GetGclkNumPerScan(ChipSM16169SHRGBVExtendProperty extendProp)
        {
            // Uses the same formula as the fast-mode branch above, but takes the blank count
            // cached by UpdateCalParameters.
            byte gclkStartCnt = Math.Max(extendProp.RProp.EliminateGhostTimeOne, Math.Max(extendProp.GProp.EliminateGhostTimeOne, extendProp.BProp.EliminateGhostTimeOne));
            int divFactor = extendProp.FrequencyDivisionFactor;
            int grayScale = extendProp.RowScanGrayScaleReg;
            float gclkCount = Convert.ToSingle(gclkStartCnt + GigabitSystemConstants.POW_2_7*Math.Pow(2,grayScale)/divFactor+_blankUnitNum);
            _gclkNumPerScan = (int)gclkCount;
            return (int) gclkCount;
        }


        public float GetBrightEfficiency(ChipSM16169SHRGBVExtendProperty extendProp)
        {
            int grayScale = extendProp.RowScanGrayScaleReg;
            // Divides by _gclkNumPerScan. If GetGclkNumPerScan has not run, the field is 0 and the
            // float result is infinity.
            return Convert.ToSingle(GigabitSystemConstants.POW_2_7 * Math.Pow(2, grayScale)
                                    / extendProp.FrequencyDivisionFactor / _gclkNumPerScan);
        }

        public int GetM2TranCntNum()
        {
            float totalTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            // Time taken by all scans of all refreshes, counted in gclk cycles including blank
            // units.
            float dataT = (_totalGclkNumPerScan + _blankUnitNum) * _scanCount * _refNumPerVs* _gclkUnitCycle;
            float gatet = _refNumPerVs * _gclkUnitCycle;
            float totalT = (2 * _scanCount * _refNumPerVs + _refNumPerVs + 4);
            // The time left after data and gate time is shared among the line transitions, 2 ×
            // scan × refresh + refresh + 4 of them.
            return  (int)((totalTime - dataT - gatet)/totalT -1);//芯片计数从0开始
        }
        public byte GetGrayDepth(ChipSM16169SHRGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            // The product is compared against powers of two. For example, a product of 10000 falls
            // in the second band and gives depth 14, and 40000 gives 16. Nothing is returned below
            // 13.
            int grayValue =(int) (GigabitSystemConstants.POW_2_7*Math.Pow(2, extendProp.RowScanGrayScaleReg)) * extendProp.RefNumPerVs;
            byte grayDepth;
            if (grayValue < 8192)
                grayDepth = 13;
            else if (grayValue < 16384)
                grayDepth = 14;
            else if (grayValue < 32768)
                grayDepth = 15;
            else
                grayDepth = 16;
            return grayDepth;
        }

        #endregion

        #region 其他

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
                                        DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division: a cabinet 256 wide with 64-pixel modules and 32 table points gives
            // 4 × 32 = 128. A module width or height of 0 throws.
            return (directionType == DataDirectionType.ForwardDirection
                             ? cabinetRealWidth / modWidth
                             : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        /// <summary>
        /// 这个方法不支持此芯片，所以不实现
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
                                               out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            //不实现
            return false;
        }

        /// <summary>
        /// 这个方法不支持此芯片，所以不实现
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
        #endregion
    }

}
