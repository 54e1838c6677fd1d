/*
 * Computes how many timing units fit in one SCL8081 subfield from the board settings and refresh
 * rate, and writes the results back into the ScanBoardProperty. The public UpdateParameters picks
 * the field wait time from the clear-blank-line flag and calls the private overload. That overload
 * caches the inputs, gets the IC count from ChipSCL8081Caculator, sets the shift count and runs
 * CaculateAllParameters. The totals and transfer-count settings are then copied back to the
 * property. The fields hold the results of the last update, which the read-only properties report;
 * several capability properties return fixed zero or false values.
 */
using System.Diagnostics;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 表达芯片的能力，并刷新发送卡的动态参数
    /// </summary>
    public class ChipSCl8081ScannerCapability : IScanBoardNewCapability
    {
        #region 成员变量
        public static float SUBDIFF = 0.15f; //全局消隐subfield间的间隔

        protected int _totalUnitNumPerSubField = 0;      //每subfield总单元数
        protected int _gclkNumPerRef = 0;                //每场GCLK个数,参考信号
        protected int _refNumPerVs = 0;                  //每场参考信号个数
        private byte _dclkUnitCycle = 0;                 //Dclk发送时间
        private byte _gclkUnitCycle = 0;                 //Gclk发送时间
        protected int _totalGclkUintNumPerScan = 0;      //每场总GCLK个数
        private int _scanCount = 0;                      //扫描模式
        private float _fieldPeriod = 0;                  //场周期
        private float _vsFreq = 60;                      //场频
        private float _usBlackTime = 0f;                 //灭灯时间
        private int _shiftNumPerSubField = 0;            //单subfield中shift时钟数
        private int _maxUnitNumPerScan = 0;              //每场最大单元数
        private int _maxGclkNumPerRef = 0;               //每场最大GCLK个数
        private float _brightEfficiency = 0;             //亮度效率
        private int _blackingTime = 0;                   //设置的灭灯时间
        private float _fieldWaitTime = 0.1f;             //场等待时间 100us

        /// <summary>
        /// Serves both as a per-unit overhead in the unit formula and as the value exported to
        /// M1TranCntNum; it is reset to 3 at the start of every calculation.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;                   //mask子field 数据传输cnt时钟个数

        /// <summary>
        /// Used as the blanking time in place of the board value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;  //静态灭灯时间固定为500ns
        private ScanBoardProperty _scanBdProperty = null;    //驱动板属性

        private ChipSCL8081Caculator _chipCaculator = new ChipSCL8081Caculator();
        #endregion

        /// <summary>
        /// 总行数 每场SUBFIELD中总时间等效24行
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 单SUBFIELD中允许装载的像素点最大值
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three units less than the subfield total; for example, 100 gives 97. Before the
            // first update the total is 0, so this reads -3.
            get { return _totalUnitNumPerSubField - 3; }
        }
        /// <summary>
        /// 单SUBFIELD的亮度效率 与刷新率、场消隐时间等有关
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        /// <summary>
        /// 芯片是否限制最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }
        /// <summary>
        /// 芯片的最小OE限制 
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新芯片参数 模块属性修改 或其他操作导致数据改变时调用
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Must be stored before the private overload runs, because that overload reads and
            // writes ICNumber and ShiftUnitNum on this same object.
            _scanBdProperty = scanBdProperty;

            // Clearing blank lines shortens the field wait from 0.1 to 0.03, in the same
            // millisecond unit as the field period, which leaves more time for units.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // RefNumPerVs is passed by reference and is set to 1 for a static (single) scan.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                             scanBdProperty.DclkUnitCycle,
                             scanBdProperty.GCLKRate,
                             (int)scanBdProperty.StandardLedModuleProp.ScanType,
                             vsFreq,
                             scanBdProperty.BlankUnitNumPerScan,
                             scanBdProperty.SubFields,
                             ref scanBdProperty.RefNumPerVs,
                             ref scanBdProperty.GrayDepth);
            // Copies the computed subfield total back, so the property reflects this update even
            // though the same value is also reachable through TotalUnitNumPerSubField.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan =(ushort) _totalGclkUintNumPerScan;

            // Both branches export 3, because CaculateAllParameters resets the computed counts to
            // 3; the branches differ only in IsEnableTranCntNum.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            return true;
        }

        /// <summary>
        /// 驱动板属性更新后 调用该方法更新芯片数据变化
        /// </summary>
        /// <param name="chipType">芯片型号</param>
        /// <param name="dclkUnitCycle">dclk周期数(clk clew)</param>
        /// <param name="gclkUnitCycle">gclk周期</param>
        /// <param name="scanCnt">扫描方式</param>
        /// <param name="vsFreq">刷新率</param>
        /// <param name="blackTime">静态灭灯时间</param>
        /// <param name="partNumPerRef">水平线分段数</param>
        /// <param name="refNumPerVs">每场参考信号数</param>
        private void UpdateParameters(ChipType chipType,
                                      byte dclkUnitCycle,
                                      byte gclkUnitCycle,
                                      int scanCnt,
                                      float vsFreq,
                                      int blackTime,
                                      int partNumPerRef,
                                      ref int refNumPerVs,
                                      ref byte grayScale)
        {
            
            // The field period is in milliseconds: 60 Hz gives 1000 / 60 ≈ 16.67. Since this is
            // float division, a vsFreq of 0 yields infinity rather than an exception.
            _fieldPeriod = 1000 / vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;

            // A scan count of 1 (static) forces the fixed 500 ns blanking and one reference per
            // field, and the latter is written through to the caller's ref argument.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
                _blackingTime = blackTime;

            // The IC count is truncated to a byte. Each IC adds 16 shift clocks; for example, 10
            // ICs give 160.
            _scanBdProperty.ICNumber = (byte)_chipCaculator.GetICNumber(_scanBdProperty);
            _shiftNumPerSubField = _scanBdProperty.ICNumber * 16;
            CaculateAllParameters(chipType,ref refNumPerVs, partNumPerRef,_scanBdProperty);
            _scanBdProperty.ShiftUnitNum = _scanBdProperty.ICNumber * 16;
        }

        private void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanProp)
        {
            // Both counts are reset to 3 before every calculation, so earlier values never carry
            // over.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            try
            {
                // Worked example at 60 Hz with a 0.1 wait, 160 shift clocks, dclk cycle 2 and M1
                // count 3: 16.5667 × 125 × 1000 ≈ 2,070,833, minus ((8 × 168 + 29) × 2 + 2 + 33) =
                // 2,781, leaves ≈ 2,068,052.
                float preUs = System.Convert.ToSingle((125 * (_fieldPeriod - _fieldWaitTime)) * 1000 -
                           ((8 * (_shiftNumPerSubField + 8) + 9 + 20) * _dclkUnitCycle + _dclkUnitCycle + 11 * _m1TranCntNum));
                float usNumPerUnit = _dclkUnitCycle + _m1TranCntNum;
                // Continuing with 16 scans: 2,068,052 / 16 = 129,253; minus 5 = 129,248; divided
                // by 20 ≈ 6,462.4; minus 3 ≈ 6,459.4; divided by 2 ≈ 3,229.7, which the int cast
                // truncates to 3229.
                _totalUnitNumPerSubField = (int)((((preUs / _scanCount) - usNumPerUnit) / 20 - _m1TranCntNum) / _dclkUnitCycle);
                // A static scan removes a further 8 × 20 = 160 units; in the example above, 3229
                // would become 3069 if the scan count were 1 instead of 16.
                if (_scanCount == 1)
                {
                    _totalUnitNumPerSubField -= 8*20;
                }
            }
            catch (System.Exception err)
            {
                // Any exception is only written to debug output, leaving the earlier subfield
                // total in place.
                Debug.WriteLine(err.ToString());
            }
        }
    }

}
