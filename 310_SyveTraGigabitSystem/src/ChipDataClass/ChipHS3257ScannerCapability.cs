/*
 * Models HS3257 scan board timing. UpdateParameters stores the property, derives ICNumber and
 * ShiftUnitNum from PointNumberPerDriver, then works out how many units fit in one subfield at the
 * given field rate. The result is exposed as TotalUnitNumPerSubField and MaxLoadedPixels, while
 * several other interface members return fixed zeros or false for this chip. Computed values live
 * in instance fields, so the properties reflect the last UpdateParameters call; before the first
 * call TotalUnitNumPerSubField reads 0 and MaxLoadedPixels reads -3.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    //3257、5302等无需考虑GramFrag情况的扫描板性能模型,3257具备 OE 少一cclk的新功能,需要基类停止向下派生
    /// </summary>
    public class ChipHS3257ScannerCapability : IScanBoardNewCapability 
    {
        public static float SUBDIFF = 0.15f; //建议该数值修改或移除,原作用是行时间未满足理论值时做的修正
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField = 0; //VS的一场里总的UNIT数
        protected int _gclkNumPerRef = 0;//每场所包含的GCLK数
        protected int _refNumPerVs = 0;//每秒中包含的Ref数 也就是刷新频率
        protected int _totalGclkUintNumPerScan = 0;//GCLK总个数

        #region 新添加的属性还是调用以前作为将要继承的方式
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        /// <summary>
        /// Field period in milliseconds, 1000 / vsFreq; e.g. 60 Hz gives about 16.667.
        /// </summary>
        private float _fieldPeriod = 0f;//field周期
        private float _vsFreq = 60f;
        private float _usBlackTime = 0f;
        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0; //SubField下最大的UNIT数;
        private int _maxGclkNumPerRef = 0;
        private float _brightEfficiency = 0f;
        private int _blackingTime = 0;
        /// <summary>
        /// Time subtracted from the field period before units are counted: 0.1 normally, 0.03 when
        /// IsOpenClearBlankLine is set.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;
        private ChipHS3257Caculator _chipCaculator = new ChipHS3257Caculator();
        #endregion

        /// <summary>
        /// 二进制属性UI显示时的每场的的总UNIT数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 二进制属性时显示时最大装载点数
        /// </summary>
        public int MaxLoadedPixels
        {
            //UI界面也是如此计算而来,不需修改
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 不知道做什么用,从旧代码提取保留
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 3257新库新增了最小OE数,此数据仅返回寄存器一级的OE值,但是加了新功能后可以比原来的值小一个cclk
        /// </summary>
        public bool IsHasMinimumOE
        {
            // Fixed false, and MinimumOE is fixed at 0, so no minimum OE is reported for this
            // chip.
            get { return false; }
        }

        /// <summary>
        /// 用于自动设置扫描属性阶段Gclk per Ref.3257无需关心此处
        /// </summary>
        public int MinimumOE
        {   
            get { return 0; }
        }

        /// <summary>
        /// GCLK个数在一个Ref照时间内的分配
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 一秒内Frame的数目
        /// </summary>
        public int RefNumPerVs
        {   
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 每个驱动Driver所需显示的点数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 在每个灰阶中单独设置的亮场时间(只有一个灰阶中保存亮场信息)
        /// 对于3257无意义
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 在所有断电继电器中保存的灯光致亮实测总数(如果有上个显示中增加的subfield，则在每个子场中需要做处理)
        /// 对于3257无意义
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 3257因支持二进制亮场时长调节,故亮场时长只保存之前的m1长度,str寄存器0x14的对应参数在算法中考虑
        /// 对于3257无意义
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 根据传入的扫描属性更新一些通用计算值，并返回是否
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;

            // The property is kept so CaculateAllParameters can read ShiftUnitNum from it; it must
            // be stored before the private overload runs.
            _scanBdProperty = scanBdProperty; 
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // IC count and shift units are recomputed before the unit calculation, because
            // CaculateAllParameters reads the fresh ShiftUnitNum. E.g. 100 points per driver give
            // 4 ICs and 64 shift units.
            scanBdProperty.ICNumber = (byte)_chipCaculator.CaculateICNumber(scanBdProperty.PointNumberPerDriver);
            scanBdProperty.ShiftUnitNum = _chipCaculator.CaculateShiftUnitNum(scanBdProperty.PointNumberPerDriver);
            // Passes the DCLK cycle, the GCLK rate, the scan type's numeric value as scan count,
            // and BlankUnitNumPerScan. RefNumPerVs goes by ref through to CaculateAllParameters.
            UpdateParameters(scanBdProperty.DclkUnitCycle,
                         scanBdProperty.GCLKRate,
                         (int)scanBdProperty.StandardLedModuleProp.ScanType,
                         vsFreq,
                         scanBdProperty.BlankUnitNumPerScan,
                         scanBdProperty.SubFields,
                         ref scanBdProperty.RefNumPerVs,
                         ref scanBdProperty.GrayDepth);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // Transfer counts are reported with IsEnableTranCntNum off; the private overload sets
            // both to 3.
            scanBdProperty.IsEnableTranCntNum = false;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        /// <summary>
        /// 通过传入参数,重新计算对应值
        /// </summary>
        /// <param name="dclkUnitCycle">寄存器给的DCLK周期</param>
        /// <param name="gclkUnitCycle">Gclk的时间周期</param>
        /// <param name="scanCnt">扫描数目</param>
        /// <param name="vsFreq">场频率，单位Hz</param>
        /// <param name="blackTime">空行Dclk数</param>
        /// <param name="partNumPerRef">一场被分割的次数</param>
        /// <param name="refNumPerVs">外部参数，每秒中包含的Ref数</param>
        /// <param name="grayScale">外部输出参数灰度</param>
        private void UpdateParameters(byte dclkUnitCycle,
                                      byte gclkUnitCycle,
                                      int scanCnt,
                                      float vsFreq,
                                      int blackTime,
                                      int partNumPerRef,
                                      ref int refNumPerVs,
                                      ref byte grayScale)
        {
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // vsFreq must be nonzero; at 60 Hz the period is about 16.667 ms.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = blackTime;
            CaculateAllParameters(ref refNumPerVs);
        }

        /// <summary>
        /// 计算扫描板显示相关的所有参数
        /// </summary>
        /// <param name="refNumPerVs">外部参数，传入的时候作为参考值使用,传出时作为计算后的值使用</param>
        private void CaculateAllParameters(ref int refNumPerVs)
        {
            int gclkNumPerScan = 0;
            int validGclkNumPerScan = 0;
            int brightGclkNumPerScan =0;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);

            //Field周期的开始到gclk开始显示的时间，包括了一场中间隔的空行时间
            float vsToGclk = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000);

            //译码与移位所占的时间
            _shiftNumPerSubField = Convert.ToInt32(_scanBdProperty.ShiftUnitNum);
            // Decode delay grows by 4 per shift unit plus 25 (8 + 17): 64 shift units give 14 + 4
            // * 89 = 370. Continuing at 60 Hz with a 0.1 wait, DCLK cycle 10 and scan count 16:
            // vsToGclk = 125 * 16.5667 * 1000 ≈ 2070833, /10 ≈ 207083, -370 ≈ 206713, /512 ≈
            // 403.7, which Convert.ToInt32 rounds to 404. Scan count and DCLK cycle must be
            // nonzero.
            float decodeDelayedTime = 14 + 4 * (_shiftNumPerSubField + 8 + 17);

            //单点显示时间
            float dotDisTime = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;

            //Unit个数= (整场期间 - 译码延时)/一个unit的时间
            _totalUnitNumPerSubField = Convert.ToInt32((vsToGclk / _dclkUnitCycle - decodeDelayedTime) / (_scanCount * 32));
        }
    }
}
