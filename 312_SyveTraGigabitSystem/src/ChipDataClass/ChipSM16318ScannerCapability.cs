/*
 * Computes SM16318 scan-board timing for a given Vsync frequency. UpdateParameters stores the
 * ScanBoardProperty in _scanBdProperty and gets shift units and per-reference Gclk figures from
 * ChipSM16318Caculator. From these it derives the sessions per Vsync, units per sub-field, Gclk
 * units per scan, light efficiency and the M2 transfer count. The results are kept in fields read
 * by the interface properties and are also written back into the same property object, including
 * RefNumPerVs and GrayDepth by ref. The properties reflect only the last UpdateParameters call and
 * read zero before the first one.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16318ScannerCapability : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability
    {
        #region =========Propety ================

        /// <summary>
        /// 短消隐周期(数据组数)
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        public static float SUBDIFF = 0.1F;

        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";

        /// <summary> 一个扫描周期一公共行单元数</summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>双行数据的模组记录的总单元数</summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// Theoretical light efficiency from the last calculation; it is 0 when no reference
        /// session fits.
        /// </summary>
        private float _brightEfficiency = 0;

        /// <summary>
        /// Gclk units per reference session and sessions per Vsync; both are reset to 0 when the
        /// calculation finds no session.
        /// </summary>
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;

        /// <summary>灰度时钟与扫描时钟的关系</summary>
        private byte _dclkUnitCycle = 0;

        /// <summary>
        /// GCLK unit cycle taken from ScanBoardProperty.GCLKRate; every Gclk-based formula below
        /// multiplies or divides by it.
        /// </summary>
        private byte _gclkUnitCycle = 0;

        /// <summary>扫描方式，定义读数据起始行位置必须固定，每次数据向上翻滚</summary>
        private int _scanCount = 0;	

        /// <summary>帧周期</summary>
        private float _fieldPeriod = 0f;

        /// <summary>
        /// Vsync frequency in Hz from the last update; _fieldPeriod holds 1000 / this value in ms.
        /// </summary>
        private float _vsFreq = 60f;

        /// <summary>确定整组数据的翻滚空格不能小于3</summary>
        private int _shiftNumPerSubField = 0;

        /// <summary>隐藏数据的个数</summary>
        private int _blackingTime = 0;

        /// <summary>帧送数后消隐时间(ms)</summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary><b>LC管脚写前大信号宽度寄存器</b></summary>
        private int _m1TranCntNum = 3;
        /// <summary><b>TimingGen写前大信号起始寄存器</b></summary>
        private int _m2TranCntNum = 3;

        //记录传参的ScanBoardProperty
        Common.ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Chip-specific helper that supplies shift-unit counts, Gclk figures per reference and the
        /// grey depth.
        /// </summary>
        private ChipSM16318Caculator _chipCaculator;
        #endregion

        public  ChipSM16318ScannerCapability()
        {
            _chipCaculator = new ChipSM16318Caculator();
        }

        #region ==========================IScanBoardCapability  ——接口的实现================================
        


        /// <summary> 双行数据的的模组总单元数</summary>
        public int TotalUnitNumPerSubField
        {
            get
            { 
                return _totalUnitNumPerSubField; 
            }
        }

        /// <summary>  模组的写数据最大点数    = 整组数据长度 - 3  </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units are reserved, so a capacity of 392 allows 389 loaded pixels, and a
                // capacity of 0 gives -3.
                return _totalUnitNumPerSubField -3; 
            }
        }
        /// <summary> 模组的理论光效 </summary>
        public float BrightEfficiency
        {
            get 
            { 
                return _brightEfficiency; 
            }
        }

        /// <summary> 模组是否有最小OE </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }  
        }

        /// <summary> 模组最小OE的值 </summary>
        public int MinimumOE 
        {
            get { return 0; }
        }

        /// <summary>
        ///一个输入参考会话中，公共行Gclk的单元个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }

        }
        /// <summary>
        /// 每一个Vsync中参考会话的个数  
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 一个扫描周期的Gclk单元数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }

        }

        /// <summary>
        /// LightTimePerSubField, TotalLightCdfResault and LightTimeNum2 are fixed at 0 for this
        /// chip.
        /// </summary>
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
        /// _scanBdProperty must be set before the private overload runs, because it reads that
        /// field. The write-back of TotalUnitNum and TotalGclkUnitNumPerScan must follow the
        /// overload, which computes both.
        /// </summary>
        public bool UpdateParameters(Common.ScanBoardProperty scanBdProperty, float vsFreq)
        {
            _scanBdProperty = scanBdProperty;
            _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);

            // GCLKRate supplies the Gclk cycle, the ScanType's numeric value the scan count,
            // BlankUnitNumPerScan the blanking and SubFields the parts per reference. RefNumPerVs
            // and GrayDepth on the property are overwritten through ref.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs , ref scanBdProperty.GrayDepth);
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            // 映射内部值到外部参数
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            // M1 is always 3. M2 is the value back-solved in CaculateAllParameters, or 3 when no
            // session fits.
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }
        #endregion



        #region ========与字段180m_240m完成时序计算有关的变量功能函数=================
        /// <summary>
        /// 更新计算产生的内部属性。扩展方式：定义虚函数，用不同的方式实现
        /// </summary>
        /// <param name="scanCnt"></param>
        /// <param name="vsFreq"></param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Both transfer counts restart at 3 on every call, so the Vsync fit always starts from
            // 3 and a back-solved M2 never carries into the next update.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;

            // Frame period in ms; for example, 60 Hz gives about 16.67 ms.
            _fieldPeriod = 1000F / vsFreq;

            _vsFreq = vsFreq;

            // A scan count of 1 (static) uses the fixed 5-unit blanking and one reference per
            // Vsync; other scan counts use the caller's blank units.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            // The post-frame wait is subtracted from the frame period in every timing formula
            // below, leaving less time for sessions when it is larger.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;//实测锚点20K条件下，85us能延长到Vsync
            }
            else
            {
                _fieldWaitTime = 0.1F;
            }
        
            CaculateAllParameters(_scanBdProperty.StandardLedModuleProp.DriverChipType, ref refNumPerVs , partNumPerRef );

            // Grey depth is derived from the Gclk count per reference session. If the Vsync count
            // below comes out as zero, that count is zero as well.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// 根据计算产生的内部属性。在不同的驱动芯片下没有差别、
        /// </summary>
        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            int shiftUnitNumPerRef;
            int minCyclePerRef;
            int lightCyclePerRef;
            //180M   与具体的芯片有关，
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out shiftUnitNumPerRef , out minCyclePerRef , out lightCyclePerRef);

            _scanBdProperty.GclkNumPerScan = (ushort)shiftUnitNumPerRef;

            // A  计算每个VSYNC中的参考会话个数 _refNumPerVs
            float tempA = 0;
            float tempB = 0;
            float tempC = 0;
            float tempD = 0;
            float tempE = 0;
            float tempF = 0;
            float tempG = 0;

            //===================================================================
            if (_scanCount == 1)  //静态屏
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Sessions per Vsync = (ticks in the frame − fixed overhead) / (per-scan cost ×
                // scan count + per-session overhead), truncated. At 60 Hz with a 0.1 ms wait, the
                // tick budget is 125 × 16.567 × 1000 ≈ 2,070,833.
                tempA = 125F * (_fieldPeriod - _fieldWaitTime) * 1000F; //每个Vsync周期125us数
                tempB = (2 + _blackingTime) * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                tempC = (shiftUnitNumPerRef + _blackingTime) * _gclkUnitCycle + 2 * (_m2TranCntNum + 1);
                tempD = _gclkUnitCycle + (_m2TranCntNum + 1);
                tempE = ( tempA - tempB) / (tempC * _scanCount + tempD);
                _refNumPerVs = (int)tempE;

                //00 调整处理
                if (_refNumPerVs < 0)
                {
                    // A negative result is clamped to 0, which makes the block below zero every
                    // output and return early. MaxGammaValue and M2TranCntNum on the property are
                    // then left unchanged.
                    _refNumPerVs = 0;
                }
                refNumPerVs = _refNumPerVs;
            }
            //===================================================================
            if (_refNumPerVs == 0)
            {
                _totalUnitNumPerSubField = 0;
                _totalGclkUintNumPerScan = 0;
                _gclkNumPerRef = 0;
                _brightEfficiency = 0;
                return;
            }
            // With the private caller, refNumPerVs equals _refNumPerVs here on both the static and
            // scanning paths.
            _scanBdProperty.MaxGammaValue = refNumPerVs * minCyclePerRef;
            // 一个写指令整组数据的Gclk单元数
            // B  求解 从_totalUnitNumPerSubField的公式推导而来 计算过程：
            tempA = (shiftUnitNumPerRef * _refNumPerVs * _scanCount + 3) * _gclkUnitCycle; 

            tempB = (26 + _scanBdProperty.ICNumber * 6 + 8) * _gclkUnitCycle + 3 * (_m1TranCntNum + 1);
            tempC = _gclkUnitCycle + _m1TranCntNum;
            tempD = ((tempA - tempB) / _scanCount - tempC) / 16F - 3 * (_m1TranCntNum + 1);

            _totalUnitNumPerSubField = (int)(tempD / (3 * _gclkUnitCycle));

            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = shiftUnitNumPerRef;
                // 125 / _gclkUnitCycle is the GCLK rate in MHz, for example 125 / 10 = 12.5, and it
                // is then scaled by 1,000,000 / vsFreq. A Gclk cycle of zero throws here.
                _gclkNumPerRef = System.Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq); 
            }
            else
            {
                // The scanning path reuses the frame tick budget, spreading it over the sessions
                // and scans to get Gclk units per scan after blanking. Gclk per reference is
                // sessions × minimum cycles.
                tempA = 125F * (_fieldPeriod - _fieldWaitTime) * 1000F;
                tempB = (2 + _blackingTime) * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                tempC = _gclkUnitCycle + (_m2TranCntNum + 1); 
                tempD = ((tempA - tempB) / _refNumPerVs - tempC) / _scanCount - 2 * (_m2TranCntNum + 1);

                _totalGclkUintNumPerScan = (int)(tempD / _gclkUnitCycle - _blackingTime);
                _gclkNumPerRef = _refNumPerVs * minCyclePerRef;
            }

            //理论光效：帧周期中加载 / 总帧周期

            _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * lightCyclePerRef / (this._totalGclkUintNumPerScan + this._blackingTime);

            // ------------------反推 出写前大信号宽度，书面的分析与计算---------------------------
            tempE = 125F * (_fieldPeriod - _fieldWaitTime) * 1000F;
            // M2 is back-solved so that the whole frame budget is used. The ticks left after
            // overhead and scan time are divided among the M2 slots (3, plus 2 per scan per
            // session, plus 1 per session), then 1 is subtracted and the result truncated and
            // written to the property.
            tempF = _gclkUnitCycle + (2 + _blackingTime) * _gclkUnitCycle; 
            tempG = (this._totalGclkUintNumPerScan + this._blackingTime) * _gclkUnitCycle * _refNumPerVs * _scanCount + _gclkUnitCycle * _refNumPerVs;
            _m2TranCntNum = (int)((tempE - tempF - tempG) / (3 + _scanCount * _refNumPerVs * 2  + _refNumPerVs) - 1);
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;

        }

        #endregion
    }
}
