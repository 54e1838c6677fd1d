/*
 * Works out TL3102UD scan timing for a scan board at a given refresh rate: shift units per
 * subfield, reference rows per frame, gclks per scan, transfer counts, brightness efficiency and
 * gray depth. The public UpdateParameters derives shift units from module geometry, stores the
 * board and copies its timing inputs into private fields. It then calls CaculateAllParameters,
 * which fills the fields that the interface properties read, and writes the results back onto the
 * board. The board must be stored first because ChipTL3102UDCaculator reads the gclk count from
 * its chip property.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTL3102UDScannerCapability : IScanBoardNewCapability
    {
        #region Member

        /// <summary>
        /// 场转换不灭灯和要灭灯两种状态场时间差异系数.
        /// </summary>
        public static float SUBDIFF = 0.1f;

        #endregion

        #region 私有变量

        protected int _totalGclkUintNumPerScan;   //每场总Gclk间隔的周期数(gclk境界切换频率)

        protected int _totalUnitNumPerSubField = 0;     // 每个SubField总间隔的unit周期数（数据境界切换频率）
        protected int _gclkNumPerRef = 0; //每个参考时钟gclk周期数(gclk整体周期)
        protected int _refNumPerVs = 0; //每个gclk行扫描状态机数(gclk控制细点亮时间)

        private byte _dclkUnitCycle = 0; //数据切换时间，单位为ns
        private byte _gclkUnitCycle = 0; //gclk切换为时间，单位为ns
        private int _scanCount = 0;//每SubField扫描个数
        private float _fieldPeriod = 0.0f;//场时间，单位为ms
        private float _vsFreq = 60;//场频数
        private int _shiftNumPerSubField = 0;//每个Subfield移位的unitnum数
        private float _brightEfficiency = 0.0f;//电容利用率
        private int _blackingTime = 0;//消隐位时间
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// 每行扫描Gclk的数量
        /// </summary>
        private int _gclkNumPerScan = 0;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 同一刷新率下其余信息缓存
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        private ChipTL3102UDCaculator _chipCaculator = new ChipTL3102UDCaculator();
        #endregion

        #region 只读变量

        protected static readonly int BLACKTIME_STATIC = 5;//静态刷新的模式下消隐时间为5us

        #endregion

        #region IScanBoardNewCapability 成员

        /// <summary>
        /// 每个SubField总的移位unit数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 数据打满unit个数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Converts subfield units to a pixel count with integer steps: ×3, ÷48, ×20, −3. For
            // example, 1005 units give 3015 / 48 = 62, then 1237.
            get { return ((_totalUnitNumPerSubField * 3) / 48) * 20 - 3; }
        }

        /// <summary>
        /// 电容利用率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有电容利用率和最小oe，芯片有使用电容充电的情况时使用
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最低oe
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 每行扫描时间长度（单位为Gclk周期数）
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每帧扫描参考行个数（单位为Ref时钟周期数）
        /// </summary>
        public int RefNumPerVs
        {
            get{ return _refNumPerVs; }
        }

        /// <summary>
        /// 总共移位配置时间，单位为Unit
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        #endregion

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Regular boards use module count times points per table, multiplied by the serial
            // colour count for PU_serial drive and halved for symmetric output. Example: 2048
            // units with 3 serial colours and symmetric output give 3072. Irregular boards take
            // their stored shift unit number as is.
            if (!scanBdProperty.IsIrRegular) 
            {
                LEDModuleProperty standardModProp = scanBdProperty.StandardLedModuleProp;
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(standardModProp.ModulePixelCols, standardModProp.ModulePixelRows, 
                    standardModProp.TotalPointInTable, standardModProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (standardModProp.ScreenDriveType == ScreenDriveType.PU_serial)
                {
                    int serialColorNum = standardModProp.SerialColorNum;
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
            // Clear-blank-line mode cuts the wait subtracted from the field period from 0.1 to
            // 0.03 ms and turns on the transfer-count option.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            { 
                _fieldWaitTime = 0.1f;
            }
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                // These writes use counts left from the previous call (3 before any); the writes
                // after the calculation overwrite them.
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else 
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            // RefNumPerVs and GrayDepth are passed by ref, so the board's own fields receive the
            // computed values.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, 
                                                              ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // The ushort casts keep only the low 16 bits of values above 65535.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;


            return true;
        }

        /// <summary>
        /// 获取计算的各项参数
        /// </summary>
        /// <param name="dclkUnitCycle">dclk的周期数</param>
        /// <param name="gclkUnitCycle">gclk的周期数</param>
        /// <param name="scanCnt">实际扫描数</param>
        /// <param name="vsFreq">刷新频率</param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="partNumPerRef">每参考行分段数</param>
        /// <param name="refNumPerVs">参考时钟个数</param>
        /// <param name="grayScale">灰度</param>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
                                      ref int refNumPerVs, ref byte grayScale)
        {
            // The field period is in milliseconds: 60 Hz gives about 16.667 ms.
            _fieldPeriod = 1000 / vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;
            // A single scan means static drive, with a fixed blanking time of 5 and one reference
            // row per frame.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                _refNumPerVs = 1;
                refNumPerVs = 1;
            }
            else 
            {
                _blackingTime = blackTime;
            }
            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);
            // This runs after CaculateAllParameters because the gray depth depends on the freshly
            // computed _gclkNumPerRef.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
            _scanBdProperty.GrayDepth = grayScale;
        }

        /// <summary>
        /// 得到所有需要计算的芯片配置信息
        /// </summary>
        /// <param name="chipType"></param>
        private void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // Both transfer counts restart at 3 on every call. _m1TranCntNum keeps that value,
            // while _m2TranCntNum may be raised at the end.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            int gclkNumPerScan;
            int validGclkNumPerScan;
            int brightGclkNumPerScan;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            _gclkNumPerScan = gclkNumPerScan;
            // The frame budget in counts is (16.667 − 0.1) × 125 × 1000 ≈ 2,070,833 at 60 Hz
            // without clear-blank-line.
            float vsPeriod = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;   //VS总时间
            //首先计算出所有特征值的具体计数值
            float N1 = (30 + _shiftNumPerSubField + 8) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
            float N2 = _dclkUnitCycle + (_m1TranCntNum + 1);
            float N3 = 0;
            // Worked case with 2048 shift units, a dclk cycle of 4 and 32 scans: N1 = 8360 and N2
            // = 8. Then ((2,070,833 − 8360) / 32 − 8) / 16 − 4 = 4023.8, and dividing by 4 gives
            // 1005.
            _totalUnitNumPerSubField = (int)((((vsPeriod - N1) / _scanCount - N2) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle); //Subfield中总的移位时间
            if (_scanCount == 1)
            {//静态模式下预留160个unit
                // Static mode keeps 160 units in reserve.
                _totalUnitNumPerSubField -= 160;
            }

            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                N1 = 29 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                N2 = (gclkNumPerScan + _blackingTime) * _gclkUnitCycle + 2 * (_m2TranCntNum + 1);
                N3 = _gclkUnitCycle + (_m2TranCntNum + 1);
                // Continuing with a gclk cycle of 8, 257 gclks per scan and blanking of 10: N1 =
                // 136, N2 = 2144 and N3 = 12. So (2,070,833 − 136) / (2144 × 32 + 12) gives 30
                // reference rows; a negative result is clamped to 0.
                _refNumPerVs = (int)((vsPeriod - N1) / (N2 * _scanCount + N3));
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // With zero reference rows nothing below runs. The gclk totals, gclks per reference
            // and efficiency keep their previous values (zero before any run), and gray depth is
            // derived from those.
            if (_refNumPerVs == 0)
            {
            }
            else
            {
                if (_scanCount == 1)//静态模式由于在消隐位置打unit，所以consGclkUnitNumPerScan不需要陷区行扫描时间
                {
                    _totalGclkUintNumPerScan = gclkNumPerScan;
                    // 125 / _gclkUnitCycle is integer division done first: a cycle of 8 gives 15,
                    // then 15,000,000 / 60 = 250,000, which maps to gray depth 16. A cycle of 0
                    // throws DivideByZeroException.
                    _gclkNumPerRef = Convert.ToInt32(125 / _gclkUnitCycle * 1000000 / _vsFreq);
                }
                else
                {
                    N1 = 29 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                    // Same example: (2,070,697 / 30 − 12) / 32 = 2156.6, then (2156.6 − 8) / 8 −
                    // 10 gives 258 gclk units per scan. The gclks per reference are 30 × 257 =
                    // 7710, which gives gray depth 13.
                    N2 = (vsPeriod - N1) / _refNumPerVs - (_gclkUnitCycle + _m2TranCntNum + 1);
                    N3 = N2 / _scanCount;
                    _totalGclkUintNumPerScan = (int)((N3 - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime);
                    _gclkNumPerRef = _refNumPerVs * brightGclkNumPerScan;

                    //此处需要精确计算mte_tran_cnt
                    N1 = 29 * _dclkUnitCycle + _gclkUnitCycle;    //固定配置时间
                    N2 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs + _gclkUnitCycle * _refNumPerVs; //移位时间加消隐位时间
                    N3 = 4 + _scanCount * refNumPerVs * 2 + refNumPerVs; //固定需要发送的re_trans数目
                    // Spreads the time left after fixed configuration and all scan and blanking
                    // gclks over the transfer slots. The example gives (2,070,833 − 124 −
                    // 2,058,480) / 1954 − 1 = 5; results below 3 are raised to 3.
                    _m2TranCntNum = (int)((vsPeriod - N1 - N2) / N3 - 1);
                    if (_m2TranCntNum < 3)
                    {
                        _m2TranCntNum = 3;
                    }
                }
                // The lit share of the field outside a fixed 0.1 ms, times valid gclks over gclks
                // plus blanking per scan. The example gives about 0.994 × 257 / 268 ≈ 0.953.
                _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * validGclkNumPerScan / (_totalGclkUintNumPerScan + _blackingTime);
            }
        }
    }
}
