/*
 * Computes SM16369 scan-board timing for a frame rate: data units per sub-field, refreshes per
 * frame, GCLKs per scan and per refresh, and bright efficiency. The public UpdateParameters finds
 * the shift length and stores the board property. It then runs the private overload, which calls
 * CaculateAllParameters, and writes the results back to the board, partly through ref arguments.
 * The computed properties only report fields set by the last such call.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16369ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalGclkUintNumPerScan;
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private float _usBlackTime = 0;
        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;
        private float _fieldWaitTime = 0.10F;
        private int _m1TranCntNum = 3; //M1场 写1555-1地址前的无数据时间
        private int _m2TranCntNum = 3; //M2场 写1555-2地址前的无数据时间

        private ScanBoardProperty _scanBdProperty = null;
        private ChipSM16369Caculator _chipCaculator = new ChipSM16369Caculator();
        public ChipSM16369ScannerCapability()
        {
            // The private UpdateParameters replaces this with 0.03 or 0.01 ms on every call, so
            // this value is never used in a calculation.
            _fieldWaitTime = 0.05F;
        }

        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; }}
        /// <summary>
        /// Three units are held back from the computed total; before the first update this reads
        /// -3.
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; }}
        public float BrightEfficiency{ get{ return _brightEfficiency; } }
        public bool IsHasMinimumOE { get{ return false; } }
        public int MinimumOE { get { return 0; } }
        public int GclkNumPerRef { get { return _gclkNumPerRef; }}
        public int RefNumPerVs { get { return _refNumPerVs; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; }}
        public int LightTimePerSubField { get { return  0; }}
        public int TotalLightCdfResault { get { return 0; }}
        public int LightTimeNum2 { get { return 0; }}

        #region 计算参数
        /// <summary>
        /// Irregular boards supply ShiftUnitNum directly. Otherwise the shift length is modules
        /// along the data direction times points per module, multiplied by SerialColorNum for
        /// Convex16 and halved by integer division in symmetrical mode. _scanBdProperty must be set
        /// before the private overload, which reads it throughout. RefNumPerVs and GrayDepth are
        /// updated in place through ref.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (ScreenDriveType.ST_Convex16 == ledModuleProp.ScreenDriveType)
                {
                    int serialColorNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            _scanBdProperty = scanBdProperty;
            UpdateParameters(scanBdProperty.DclkUnitCycle,scanBdProperty.GCLKRate,(int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            #region 目的：控制传输时间，在黑场或者移位为负值时，传输时间为0
            // These writes come after the calculation so the board carries this call's results.
            // TotalGclkUnitNumPerScan is cast to ushort, which in an unchecked context keeps only
            // the low 16 bits.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            #endregion

            return true;
        }

        #endregion

        #region 计算全黑时间
        /// <summary>
        /// Integer division drops partial modules: a 250-wide cabinet of 64-wide modules counts 3,
        /// and 1024 points each gives 3072. A zero module size throws DivideByZeroException.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftModuleNum = 0; //一段点对应的灯板数
            if (DataDirectionType.DDT_LeaveToRight == directionType)
            {
                shiftModuleNum = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftModuleNum = cabinetRealHeight / modHeight;
            }
            return shiftModuleNum * modTotalPointInTable;
        }
        #endregion

        #region 高刷相关
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;

            //固定数据，内部参数
            _scanCount = scanCnt;
            // At 60 Hz this gives about 16.67 ms. A zero vsFreq yields infinity rather than an
            // exception because the division is float.
            _fieldPeriod = 1000 / vsFreq;  //ms
            _vsFreq = vsFreq;

            #region 静态相关
            // Scan count 1 means static drive, which forces five blanking units and one refresh
            // per frame regardless of the board setting.
            if (1 == _scanCount)
            {//静态的时间
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            #endregion

            #region 根据场同步的信号频率计算刷新消隐等待时间
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.01f;
            }

            #endregion

            CaculateAllParameters(_scanBdProperty.StandardLedModuleProp.DriverChipType, ref refNumPerVs, partNumPerRef);

            // Gray depth must come last because it reads _gclkNumPerRef, which
            // CaculateAllParameters sets.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }


        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            int gclkNumPerScan;
            int validGclkNumPerScan;
            int brightGclkNumPerScan;
            // The total count sizes each scan in the refresh loop, the valid count sets GCLKs per
            // refresh, and the bright count feeds the efficiency.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);

            //----------------------计算1555的地址写入必须满足的关系值--------第一部分--------
            //FC2H指令时间；复位5*105=525us，不影响计算；时钟延时12个时钟，不影响计算；
            //发送M1数据时间；寻址采用5-bit方式1.25*(64*105+8+20+4*(2+1))=8425.25us,大于2000us，满足要求 

            //消隐区窄消隐时间；某片移位时间无需计算，最后一片输出延时20+输出时的写8的时间：20+8=28个dclk=26*4.17=118.7us
            //，不影响计算；FA0H指令时间；影响field的消隐时间 ；在该时间内，寻址采用5-bit方式
            //1.25*(64*105+8+20+4*(2+1))=8425.25us，大于2000us ;FD0H指令时间;
            float tmp_Num1 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - ((_shiftNumPerSubField + 8 + 20 + 9) * _dclkUnitCycle + _dclkUnitCycle + 4 * (_m1TranCntNum + 1) + 4));
            float tmp_Num2 = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;//每个扫描消隐的dclk数
            // The usable frame time minus shift and command overhead is split over the scans, then
            // scan blanking is removed and the rest is divided by 16 and the DCLK cycle.
            // Convert.ToInt32 rounds, and it throws OverflowException when a zero cycle or scan
            // count makes the value infinite or NaN.
            _totalUnitNumPerSubField = Convert.ToInt32(((tmp_Num1 / _scanCount - tmp_Num2) / 16 - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);

            if (1 == _scanCount)
            {
                _totalUnitNumPerSubField -= 160;
            }

            if (1 == _scanCount)
            {
                _refNumPerVs = 1;
            }
            else
            {
                //----------------------计算1555的地址写入必须满足的关系值--------第二部分--------
                //窄消隐块的时间；FC2H指令时间；复位5*105=525us，不影响计算；寻址编码方式为5-bit
                //8块组合为1.25*(64*105+8+20+4*(2+1))=8425.25us，大于2000us，满足要求。
                //发送M2数据时间 ；电源关闭时间；
                float tmp_Num3 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1) + 3);//除去8个复位指令的总时间
                float tmp_Num4 = (gclkNumPerScan + _blackingTime) * _gclkUnitCycle + 2 * (_m2TranCntNum + 1) + 2;//一个扫描时间
                float tmp_Num5 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;//每个扫描消隐的时间

                // The remaining frame time is divided by one pass over all scans plus a scan blank
                // and truncated. It is clamped at 0, so a frame too short for one pass yields no
                // refreshes.
                float refNumPerVsTmp = tmp_Num3 / (tmp_Num4 * _scanCount + tmp_Num5);
                _refNumPerVs = (int)refNumPerVsTmp;

                _refNumPerVs = Math.Max(0, _refNumPerVs);

                refNumPerVs = _refNumPerVs;
            }

            // With zero refreshes, the per-scan total, GCLKs per refresh and efficiency keep
            // whatever the previous call left.
            if (_refNumPerVs == 0)
            {
            }
            else
            {
                #region
                if (1 == _scanCount)
                {
                    _totalGclkUintNumPerScan = gclkNumPerScan;
                    // 125 / _gclkUnitCycle is the GCLK rate in MHz, e.g. a cycle of 3 gives 41.67.
                    // A cycle of 0 throws.
                    _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
                }
                else
                {
                    //----------------------一行显示周期------------------------------------
                    //------------------刷新频率HZ--------空time消隐---------空time消隐----------
                    //--time消隐越大的话，Vsync频率值效果会比较好-----------------------------
                    float tmp_Num6 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1) + 3f);//除去8个复位指令的总时间
                    float tmp_Num7 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1f;//每个扫描消隐的时间
                    float _totalGclkUintNumPerScanTmp = (tmp_Num6 / _refNumPerVs - tmp_Num7) / _scanCount - 2f * (_m2TranCntNum + 1) - 2f;
                    _totalGclkUintNumPerScan = (int)(_totalGclkUintNumPerScanTmp / _gclkUnitCycle - _blackingTime);
                    // With a sub-field count of 2 the valid count is 515, so 20 refreshes give
                    // 10300, which maps to 14 bits.
                    _gclkNumPerRef = _refNumPerVs * validGclkNumPerScan;//打包后的行时间（刷新率）
                }
                // Float arithmetic throughout. A 16.67 ms frame with 0.01 ms wait, bright 67,
                // total 100 and blanking 10 gives about 0.9994 * 67 / 110 ≈ 0.609.
                _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * brightGclkNumPerScan / (_totalGclkUintNumPerScan + _blackingTime);

                #endregion
            }
        }
        #endregion

    }
}
