/*
 * Derives the LS9937D's units per subfield, minimum OE and brightness efficiency from the refresh
 * rate and the scan-board settings. These are exposed through IScanBoardNewCapability. The public
 * UpdateParameters first sets shift clock counts on the ScanBoardProperty, then runs the private
 * calculation, which stores its results in fields the properties read back, then copies results
 * into the property object. Before the first update, the properties return field defaults, such as
 * 4095 units per subfield.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9937DScannerCapability : IScanBoardNewCapability
    {
        #region Field

        protected int _totalUnitNumPerSubField = 4095; //单子场中时钟大小

        private const float SUBDIFF = 0.15f; //单个灰阶电流差

        private float _brightEfficiency; //亮度效率

        private readonly int _m1TranCntNum = 3; //m1TranCntNum

        private readonly int _m2TranCntNum = 3; //m2TranCntNum
        private int _minOE; //最小OE

        protected static readonly int BLACKTIME_STATIC = 5; //黑场时间
        protected int _gclkNumPerRef; //GCLK数
        protected int _refNumPerVs; //VS包含的EFFECT数（此参数是在使用的过程中可能变化的参数）
        protected int _totalGclkUintNumPerScan; //单扫org单元数（Org总个数除以扫描数）

        #endregion

        #region IscanBoardNewCapability 成员

        /// <summary>
        /// #define SUBDIFF   0.15
        /// </summary>
        /// <returns>返回SUBDIFF</returns>
        public float GetSUBDIFF()
        {
            return SUBDIFF;
        }

        /// <summary>
        /// 每个子场时钟数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 芯片内部最大数据缓冲区
        /// </summary>
        public int MaxLoadedPixels
        {
            get { return 4096; }
        }

        /// <summary>
        /// 属性窗口里的亮度效率(%)
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小OE (长度unit)
        /// </summary>
        public int MinimumOE
        {
            get { return _minOE; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// VS包含的EFFECT数（此参数是在使用的过程中可能变化的参数）
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 单扫org单元数（Org总个数除以扫描数）
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 子场发光时间
        /// </summary>
        public int LightTimePerSubField
        {
            // Light time per subfield, final CDF brightness and LightTimeNum2 are not computed for
            // this chip and always read 0.
            get { return 0; }
        }

        /// <summary>
        /// CDF最终亮度
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 发光时间上限值（Effect中加速参数对应发光时间）
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProp">模组属性器</param>
        /// <param name="vsFreq">刷新率</param>
        /// <returns>成功或失败操作结果</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // 1.设置移位时钟数量
            if (scanBdProp.IsOpenClearBlankLine)
            {
                // Both branches enable the transfer counts and set both to 3, so
                // IsOpenClearBlankLine does not change the outcome.
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = _m1TranCntNum;
                scanBdProp.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = 3; //默认3个移出/移入时钟
                scanBdProp.M2TranCntNum = 3;
            }

            // 2.更新参数
            UpdateParameters(scanBdProp, vsFreq, ref scanBdProp.RefNumPerVs);
            // The cached per-scan unit count is cast to ushort, so in an unchecked context values
            // above 65535 wrap.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            // Returns true whether or not the calculation logged an error or returned early.
            return true;
        }

        #endregion

        #region 功能描述

        /// <summary>
        ///  作用：更新时钟参数及亮度效率
        /// 
        ///  由VS频率、Effect数、DCLK单位时间、扫描数等信息，
        ///  反算出决定亮度的三个参数：每子场的单元数、最小OE及亮度效率。
        /// 具体计算：
        /// 1、	每子场单元数：
        ///          每帧数据所用时间=1000/刷新率（减去0.3），换算成DCLK单元数后，
        ///          减去移行所用单元数，再按子场、PART、扫描数及Effect数平均。
        /// 
        ///2、  最小OE：
        ///          公式：（单元数-13）*DCLK单位时间/32
        /// 
        ///3、  亮度效率：
        ///          由扫描数、子场数及单元数计算得出
        /// </summary>
        /// <param name="scanBoardProperty">ScanBoardProperty struct</param>
        /// <param name="vsFreq">刷新率</param>
        /// <param name="refNumPerVs">The ref num per vs.</param>
        private void UpdateParameters(ScanBoardProperty scanBoardProperty, float vsFreq, ref int refNumPerVs)
        {
            if (scanBoardProperty == null)
            {
                return;
            }
            // Frame period in milliseconds: 60 Hz gives about 16.67.
            float vsTimePerunit = 1000.0f / vsFreq; //扫描周期

            byte dclkUnitTime = scanBoardProperty.DclkUnitCycle; //DLCK单位时间大小，单位：NS
            int scanNum = (int)scanBoardProperty.StandardLedModuleProp.ScanType; //模组扫描数
            int unitTran = scanBoardProperty.BlankUnitNumPerScan; //移行时间
            int subFields = scanBoardProperty.SubFields; //子场数
            byte mT1 = scanBoardProperty.SubFieldPart[0]; //第一个子场的PART数
            try
            {
                // Trace with 60 Hz, an 8 ns DCLK unit, RefNumPerVs 1, 4 subfields, 20 blank units,
                // a scanNum of 16 and 2 parts in the first subfield. 16.37 ms times 125000 is
                // about 2,045,833, and dividing by 8 truncates to 255,729 units. The blank lines
                // take 1*4*20*16 = 1,280 units, which leaves 254,449. Spread over (4*2*16+1)*1 =
                // 129 slots, that is about 1972.5 units per subfield.
                float vrgTime = ((int)((vsTimePerunit - 0.3f) * 125f * 1000f / dclkUnitTime) -
                                 refNumPerVs * (float)subFields * unitTran * scanNum) /
                                ((subFields * mT1 * scanNum + 1) * refNumPerVs);
                // Continuing the trace, (1972.5 - 13) * 8 / 32 truncates to 489, and the subfield
                // size truncates to 1972.
                _minOE = (int)((vrgTime - 13f) * dclkUnitTime / 32f);
                _totalUnitNumPerSubField = (int)vrgTime;
                // scanNum appears in both numerator and denominator and cancels, so efficiency
                // depends only on subfields and units. The trace gives 1959 * 17.797 / (4 * 1972 *
                // 3), about 1.47.
                _brightEfficiency = scanNum * (_totalUnitNumPerSubField - 13) * (7.171875f + 2 * subFields + 0.65625f * subFields) /
                                    (scanNum * subFields * _totalUnitNumPerSubField * 3);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. Fields assigned before the failure
                // keep their new values; the rest keep their old ones.
                Log.SystemLogCtrl.Error("UpdateParameters()异常 >> " + ex.Message);
            }
        }

        #endregion
    }
}
