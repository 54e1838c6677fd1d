/*
 * Computes CFD955C timing values from a scan board's settings and the Vs frequency.
 * UpdateCalParameters must run first: it caches the field period, DCLK cycle, scan count, data and
 * blank unit counts, and resets both M counts to 3. Several getters then write shared fields that
 * later getters read. GetGclkNumPerScan sets the GCLK count used by GetRefNumPerVs. GetRefNumPerVs
 * sets the refresh count used by GetTotalGclkUnitNumPerScan, GetM2TranCntNum and GetMaxGamma.
 * GetTotalGclkUnitNumPerScan sets the total read by GetBrightEfficiency and GetM2TranCntNum, so
 * calling them out of that order uses stale values.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD955CCaculator:ICommonCaculator
    {
        private int _blankUnitNum;                //不消影的个数
        private int _dclkUnitCycle;             //DCLK周期
        private float _fieldPeriod;           //场同步信号周期
        /// <summary>
        /// Starts at 0.1 and is overwritten on every UpdateCalParameters call, depending on
        /// IsOpenClearBlankLine.
        /// </summary>
        private float _fieldWaitTime = 0.1f;        //配置绘制过程时间，单位秒
        private int _gclkNumPerScan;             //GCLK数量
        private int _refNumPerVs;              //Ref/GCLK的数量
        private int _scanCount;                 //扫描条数
        private int _shiftUnitNum;              //完整数据
        private int _totalGclkNumPerScan;      //一条扫描中GCLK的个数
        private int _gclkToDclkNum;    //GCLK到点时钟里面点时钟的个数
        /// <summary>
        /// Both M counts enter the time-budget formulas as (count + 1). M1 stays 3, while M2 can be
        /// replaced by GetM2TranCntNum.
        /// </summary>
        private int _m1TranCntNum = 3;              //M1帧下绘制过程中M单元数量
        private int _m2TranCntNum = 3;              //M2帧下绘制过程中M单元数量
        public static readonly float _fieldWaitTimes = 0.1f;        //配置绘制过程时间，单位秒

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD955CCaculator()
        {
            
        }

        /// <summary>
        /// 得到要计算的参数
        /// </summary>
        /// <param name="scanBdProp"> 扫描板属性</param>
        /// <param name="vsFreq"> Vs频率</param>
        /// <param name="shiftUnitNum">数据量</param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            //此芯片与M1、M2帧下绘制过程中M单元数量有关
            _m1TranCntNum = 3;
            // Resetting M2 here keeps a value left by an earlier GetM2TranCntNum out of the next
            // round of GetRefNumPerVs and GetTotalGclkUnitNumPerScan. _fieldPeriod below is 1000 /
            // vsFreq, so 60 Hz gives about 16.667.
            _m2TranCntNum = 3;
            //1.更新参数
            _fieldPeriod = 1000f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            // The integer value of the ScanType enum is used as the number of scan lines, and it
            // divides the available time in the later formulas.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            // This scan-board value only lasts until GetGclkNumPerScan overwrites it from the
            // subfield table.
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;

            #region 清扫描间隔空行

            // Enabling blank-line clearing shortens the reserved wait from 0.1 to 0.03, which
            // leaves more of the field for the formulas below.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            #endregion
        }

        /// <summary>
        /// 得到每个子场产生的总单元个数
        /// </summary>
        /// <returns>返回此场中产生的单元个数</returns>
        public int GetTotalUnitNumPerSubfield()
        {
            // Worked example: 60 Hz with a 0.1 wait gives 125 * 16.567 * 1000, about 2,070,833.
            var x = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);  //场周期除去等待时间后的可用时间

            //数据传输占位时间计算
            var y = (23 + (_shiftUnitNum + 8)) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);

            //M1帧绘制过程中的M单元个数
            var z = _dclkUnitCycle + (_m1TranCntNum + 1);

            // Continuing with 256 data units, DCLK 2 and M1 3: y = 287 * 2 + 16 = 590 and z = 6,
            // so YQJ is about 2,070,243.
            var YQJ = x - y;

            //数据有效单元个数计算
            var m = ((YQJ / _scanCount - z) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle;

            //向下取整
            int SUBCNT = (int)m;

            // With 16 scans the example gives ((2,070,243 / 16 - 6) / 16 - 4) / 2, about 4041.26,
            // which becomes 4041. The int cast truncates toward zero, so a negative result rounds
            // up rather than down.
            return SUBCNT;
        }

        /// <summary>
        /// 得到倍频因子
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <returns>倍频因子</returns>
        public float GetDoubingK(ChipCFD955CRGBVExtendProperty extendProp)
        {
            // k stays 0 for any GrayClkSelect other than 0, 1 or 2, and every caller divides by
            // the returned value.
            float k = 0;
            var grayClkSelect = extendProp.GrayClkSelect;
            switch (grayClkSelect)
            {
                case 0:
                    var pllFreqDivision = extendProp.PLLFreqDivision;
                    int FreqDivision = pllFreqDivision + 1;
                    float FreqDoubling = extendProp.PLLFreqDoubling + 1;
                    // The PLL fields are stored as the value minus one. For example, division 1
                    // and doubling 3 give k = 4 / 2 = 2.
                    k = FreqDoubling / FreqDivision;
                    break;
                case 1:
                    k = 2;
                    break;
                case 2:
                    k = 4;
                    break;
            }
            return k;
        }

        /// <summary>
        /// 得到每条行扫描的GCLK单元总个数
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <returns>GCLK单元总个数</returns>
        public int GetGclkNumPerScan(ChipCFD955CRGBVExtendProperty extendProp)
        {
            var SUBFIELD = extendProp.SubField;
            // Each base count is the matching bright count from GetBrightGclkNumPerScan plus 8.
            // Any subfield value outside 2, 4, 8 and 16 falls back to the 2-subfield count.
            switch (SUBFIELD)
            {
                case 2:
                    _gclkNumPerScan = 520;
                    break;
                case 4:
                    _gclkNumPerScan = 264;
                    break;
                case 8:
                    _gclkNumPerScan = 136;
                    break;
                case 16:
                    _gclkNumPerScan = 72;
                    break;
                default:
                    _gclkNumPerScan = 520;
                    break;
            }
            float k = GetDoubingK(extendProp);
            // The result is truncated. For example, subfield 4 with k = 2 gives 264 / 2 = 132. It
            // is stored in the shared field that GetRefNumPerVs reads.
            _gclkNumPerScan = (int)(_gclkNumPerScan / k);
            return _gclkNumPerScan;
        }

        /// <summary>
        /// 得到正常显示时每条扫描的有效GCLK单元个数
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <returns>有效GCLK单元个数</returns>
        public int GetBrightGclkNumPerScan(ChipCFD955CRGBVExtendProperty extendProp)
        {
            int BrightGclkNumPerScan;
            var SUBFIELD = extendProp.SubField;
            switch (SUBFIELD)
            {
                case 2:
                    BrightGclkNumPerScan = 512;
                    break;
                case 4:
                    BrightGclkNumPerScan = 256;
                    break;
                case 8:
                    BrightGclkNumPerScan = 128;
                    break;
                case 16:
                    BrightGclkNumPerScan = 64;
                    break;
                default:
                    BrightGclkNumPerScan = 512;
                    break;
            }
            float k = GetDoubingK(extendProp);
            // The same division by k as in GetGclkNumPerScan. For example, 256 / 2 = 128, so the
            // bright count stays 8 / k below the total.
            BrightGclkNumPerScan = (int)(BrightGclkNumPerScan / k);
            return BrightGclkNumPerScan;
        }

        /// <summary>
        /// 得到REF/GCK个数
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <returns>REF/GCLK的个数</returns>
        public int GetRefNumPerVs(ChipCFD955CRGBVExtendProperty extendProp)
        {
            // Divides the usable time, less the fixed overhead y, by the cost of one refresh:
            // every scan line's GCLK and blank units plus the M2 term w. With x = 2,070,833, DCLK
            // 2, k 2, M2 3, 132 GCLK, 8 blank units and 16 scans: y = 64, z = 288 and w = 6, so
            // (2,070,833 - 64) / 4614 is about 448.8, which becomes 448.
            float k = GetDoubingK(extendProp);
            //场周期除去等待时间后的可用时间
            var x = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;

            //固定占位时间计算
            var y = 5 * _dclkUnitCycle + (40 / k + 1) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);

            //扫描行单元绘制过程时间计算
            var z = (_gclkNumPerScan + _blankUnitNum) * _dclkUnitCycle + 2 * (_m2TranCntNum + 1);  //GCLK单元消隐时间

            //M2帧绘制过程中M单元时间
            var w = _dclkUnitCycle + (_m2TranCntNum + 1);

            //可编辑刷新率下REF/GCLK的个数向下取整
            var REFCOUNT = (x - y) / (z * _scanCount + w);

            var result = (int)(REFCOUNT);
            // Later getters read this stored count, so this method must run before
            // GetTotalGclkUnitNumPerScan, GetM2TranCntNum and GetMaxGamma.
            _refNumPerVs = result;
            return _refNumPerVs;
        }

        /// <summary>
        /// 得到每条扫描的总GCLK单元个数
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <returns>GCLK单元总个数</returns>
        public int GetTotalGclkUnitNumPerScan(ChipCFD955CRGBVExtendProperty extendProp)
        {
            // Solves the GetRefNumPerVs budget the other way round: given the refresh count, it
            // finds how many GCLK units fit per scan. With the example values, 2,070,769 / 448 - 6
            // gives about 4616.25. Dividing by 16 scans, subtracting 8, halving and subtracting
            // the 8 blank units gives about 132.26, which becomes 132.
            float k = GetDoubingK(extendProp);
            //场周期除去等待时间后的可用时间
            var x = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;

            //固定占位时间计算
            var y = 5 * _dclkUnitCycle + (40 / k + 1) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);

            //绘制每条扫描的总GCLK单元个数
            _totalGclkNumPerScan = (int)((((x - y) / _refNumPerVs - (_dclkUnitCycle + _m2TranCntNum + 1)) / _scanCount - 2 * (_m2TranCntNum + 1)) / _dclkUnitCycle - _blankUnitNum);
            return _totalGclkNumPerScan;
        }
        /// <summary>
        /// 获取亮度占空比
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <param name="_brightGclkNumPerScan">亮的GCLK单元个数</param>
        /// <returns>亮度占空比</returns>
        public float GetBrightEfficiency(ChipCFD955CRGBVExtendProperty extendProp, int _brightGclkNumPerScan)
        {
            // The time ratio is about 0.994 in the 60 Hz example. The float cast below avoids
            // integer division, so 128 / (132 + 8) is about 0.914, and the returned efficiency is
            // about 0.909.
            var x = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod;//场周期的时间比例
            var y = (float)_brightGclkNumPerScan / (_totalGclkNumPerScan + _blankUnitNum);
            return x * y;
        }
        /// <summary>
        /// 得到M2帧下绘制过程中M单元数量（暗场下的消影长度）
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <returns>M2帧下绘制过程中M单元数量</returns>
        public int GetM2TranCntNum(ChipCFD955CRGBVExtendProperty extendProp)
        {
            // Solves the same budget for the M2 count, with the refresh count and GCLK total held
            // fixed. z is the coefficient of (M2 + 1): two terms per scan line per refresh plus
            // one per refresh.
            float k = GetDoubingK(extendProp);
            //可用于M2帧的时间
            var x = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 5 * _dclkUnitCycle - _dclkUnitCycle - (40 / k) * _dclkUnitCycle;
            //（GCLK单元总数 * DCLK周期 * REF个数 * 扫描条数） + DCLK周期 * REF个数

            var y = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _refNumPerVs * _scanCount + _dclkUnitCycle * _refNumPerVs;
            var z = 2 * _scanCount * _refNumPerVs + _refNumPerVs;

            // Example: x = 2,070,781, y = 140 * 2 * 448 * 16 + 896 = 2,007,936 and z = 14,784, so
            // 62,845 / 14,784 - 1 is about 3.25, which becomes 3.
            var transCnt = ((x - y) / z - 1);

            // This overwrites the M2 count that the refresh and GCLK-total formulas use if they
            // run again before the next UpdateCalParameters.
            _m2TranCntNum = (int)transCnt;
            return _m2TranCntNum;
        }

        /// <summary>
        /// 获取点时钟周期与灰度时钟周期的关系
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <returns>GCLK到DCLK的分频数</returns>
        public int GetGclkToDclkNum(ChipCFD955CRGBVExtendProperty extendProp)
        {
            var grayClkSelect = extendProp.GrayClkSelect;
            switch (grayClkSelect)
            {
                case 0:
                    int PLLFreqDivision = extendProp.PLLFreqDivision;
                    float PLLFreqDoubling = extendProp.PLLFreqDoubling + 1;
                    // Each division step doubles the base of 40 (40, 80, 160, 320), which is then
                    // divided by the stored doubling + 1. For example, division 1 and doubling 3
                    // give 80 / 4 = 20. A division above 3, or a select outside 0 to 2, leaves the
                    // previous value, which is 0 on a new instance.
                    switch (PLLFreqDivision)
                    {
                        case 0:
                            _gclkToDclkNum = (int)(40f / PLLFreqDoubling);
                            break;
                        case 1:
                            _gclkToDclkNum = (int)(80f / PLLFreqDoubling);
                            break;
                        case 2:
                            _gclkToDclkNum = (int)(160f / PLLFreqDoubling);
                            break;
                        case 3:
                            _gclkToDclkNum = (int)(320f / PLLFreqDoubling);
                            break;
                    }
                    break;
                case 1:
                    _gclkToDclkNum = 20;
                    break;
                case 2:
                    _gclkToDclkNum = 10;
                    break;
            }
            return _gclkToDclkNum;
        }
        /// <summary>
        /// 得到灰度级数
        /// </summary>
        /// <param name="extendProp">扩展属性</param>
        /// <param name="scnaBdProp">扫描板属性</param>
        /// <returns>返回灰度级数</returns>
        public byte GetGrayDepth(ChipCFD955CRGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            byte depth = 13;
            var gamma = scnaBdProp.MaxGammaValue;

            #region 确定灰度等级-根据最大Gamma值

            // Every gamma falls into exactly one branch, so the starting 13 is always replaced.
            // Each power-of-two range maps to one depth: above 32768 gives 16 and at most 2048
            // gives 11. For example, 20000 gives 15.
            if (gamma >= 65536)
            {
                depth = 16;
            }
            else if (gamma <= 65536 && gamma > 32768)
            {
                depth = 16;
            }
            else if (gamma <= 32768 && gamma > 16384)
            {
                depth = 15;
            }
            else if (gamma <= 16384 && gamma > 8192)
            {
                depth = 14;
            }
            else if (gamma <= 8192 && gamma > 4096)
            {
                depth = 13;
            }
            else if (gamma <= 4096 && gamma > 2048)
            {
                depth = 12;
            }
            else if (gamma <= 2048)
            {
                depth = 11;
            }

            #endregion
            // Gray strengthening counts only when gamma is strictly above 65536. GetMaxGamma can
            // produce such values by doubling a count already capped at 65535.
            bool isGrayBit = extendProp.GrayStrength && gamma > 65536;//灰度加强开启
            //小灰阶优化后，灰度深度减一
            if (extendProp.IsOpenLowGrayOptimize && depth > 13 && !isGrayBit)
            {
                // The low-gray optimisation removes one bit only for depths 14 to 16. It also
                // writes the reduced depth into the extension object, which happens only in this
                // case.
                depth--;
                extendProp.GrayDepth = depth;
            }
            // Replaces the caller's gamma with 2^depth - 1, capped at 65535. For example, depth 15
            // gives 32767 and depth 16 gives 65535.
            scnaBdProp.MaxGammaValue = (int)Math.Pow(2, depth) - 1 > 65535 ? 65535 : (int)Math.Pow(2, depth) - 1;
            return depth;
        }

        /// <summary>
        /// 得到最大的GAMMA值
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="subfield">子场</param>
        /// <returns> 返回最大的GAMMA值</returns>
        public int GetMaxGamma(ScanBoardProperty scanBdProperty, int subfield)
        {
            //REFNUMPERVS取值范围是1-128
            int refNumPerVs = _refNumPerVs;
            // The stored refresh count is clamped to 128 before multiplying. For example, 448
            // refreshes become 128, and 128 * 256 = 32768.
            if (_refNumPerVs > 128)
            {
                refNumPerVs = 128;
            }
            int maxGamma = subfield * refNumPerVs > 65535 ? 65535 : subfield * refNumPerVs;
            var chipProp = scanBdProperty.ChipPropey as ChipCFD955CRGBVExtendProperty;
            if (chipProp != null && chipProp.GrayStrength)
            {
                // Doubling happens after the 65535 cap, so the result can reach 131070. A
                // ChipPropey of another type skips it.
                maxGamma *= 2;
            }
            return maxGamma;
        }

        /// <summary>
        /// 计算横向消隐单元
        /// </summary>
        /// <param name="modWidth">模组宽度</param>
        /// <param name="modHeight">模组高度</param>
        /// <param name="modTotalPointInTable">模组离散表总点数</param>
        /// <param name="directionType">数据方向类型</param>
        /// <param name="cabinetRealWidth">箱体真实宽度</param>
        /// <param name="cabinetRealHeight">箱体真实高度</param>
        /// <returns>消隐单元数值</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
                                               DataDirectionType directionType, int cabinetRealWidth,
                                               int cabinetRealHeight)
        {
            // Integer division drops partial modules: a width of 320 with 64-pixel modules gives 5
            // modules, times the table's point count. A zero module size throws
            // DivideByZeroException.
            return (directionType == DataDirectionType.Horizontal
                        ? cabinetRealWidth / modWidth
                        : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        /// <summary>
        /// 根据每Ref的GCLK数量得到总的GCLK数量和一行的亮灰度时钟数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">得到总的GCLK数量</param>
        /// <param name="validGclkNumPerScan"> 得到一行的亮灰度时钟数</param>
        /// <param name="brightGclkNumPerScan"> 得到一行G00时钟数</param>
        /// <returns>返回是否得到数据</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            // All outputs are zero and the result is false, which tells the caller that no GCLK
            // data is available for this chip.
            return false;
        }

        /// <summary>
        /// 根据每Ref的GCLK数量得到灰度级数
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每Ref扫描GCLK数量</param>
        /// <returns> 返回灰度级数</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns 0 for every input.
            return 0;
        }
    }
}
