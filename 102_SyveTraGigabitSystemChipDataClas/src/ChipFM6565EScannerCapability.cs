/*
 * Works out FM6565E refresh timing for a scan board: how many Refs fit in one VS frame, the gclk
 * units per scan line, the M2 transfer count and the brightness efficiency, then writes these back
 * onto the ScanBoardProperty and its ChipFM6565ERGBVExtendProperty. The public UpdateParameters
 * first sizes the shift data per subfield, stores the board in _scanBdProperty, and only then
 * calls the private overload, which reads that field. Results are also kept in instance fields
 * behind the properties, so the object holds the figures from the last board passed in.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片FM6565E的扫描卡能力计算
    /// </summary>
    public class ChipFM6565EScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 值为SUBSTRING/(1/fsel)
        /// </summary>
        public static float SUBDIFF { get; set; } = 0.15f;
        /// <summary>
        /// Blanking time used instead of the board's BlankUnitNumPerScan when the module is driven
        /// with one scan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        //提供给UI的值
        private ChipFM6565ECaculator _chipCaculator { get; set; }= new ChipFM6565ECaculator();

        //供UI使用
        int _realRefNumPerVs;

        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// 每一行数据对应gclk总数，如576,584等,在初始化时给定,有些芯片会根据叫刷新配置而变,每个子类重新给出
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        protected int _refNumPerVs = 0;
        byte _dclkUnitCycle = 0;

        byte _gclkUnitCycle { get; set; } = 0;
        int _scanCount = 0;        
        float _fieldPeriod = 0;
        float _vsFreq { get; set; } = 60;       
        int _shiftNumPerSubField = 0;
        float _brightEfficiency = 0;
        int _blackingTime = 0;
        /// <summary>
        /// Milliseconds cut from each field period before display time is computed; the constructor
        /// value is replaced by 0.02 or 0.1 on every update.
        /// </summary>
        float _fieldWaitTime;//场等待时间
        /// <summary>
        /// Both start at 3 and are reset to 3 on every update; only _m2TranCntNum is then
        /// recomputed, with 3 as its floor.
        /// </summary>
        int _m1TranCntNum = 3;
        int _m2TranCntNum = 3;
        
        ScanBoardProperty _scanBdProperty = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6565EScannerCapability()
        {
            _fieldWaitTime = 0.05f;
        }

        /// <summary>
        /// 每副场单位时间总数（我们称其为一个CDF,此值为真实值，对于大面积不可用此值）
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        /// <summary>
        /// 可以装载的数据量（数据量小于等于此值时有方案）
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }

        /// <summary>
        /// 光效比（可按屏亮度AUTO开发）
        /// </summary>
        public float BrightEfficiency { get { return _brightEfficiency; } }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE { get { return false; } }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE { get { return 0; } }
        /// <summary>
        /// Gclk数，每Ref
        /// </summary>
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }
        /// <summary>
        /// 实际上是每Mux控制器/子场的个数，每VS中的每Ref
        /// </summary>
        public int RefNumPerVs { get { return _refNumPerVs; } }

        /// <summary>
        /// Unclamped Ref count from the last calculation; it differs from RefNumPerVs for one-scan
        /// drive or when the raw result is negative.
        /// </summary>
        public int RealRefNumPerVs { get { return _realRefNumPerVs; } }

        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }

        public int LightTimePerSubField { get { return 0; } }
        public int TotalLightCdfResault { get { return 0; } }
        public int LightTimeNum2 { get { return 0; } }

        /// <summary>
        /// 根据各参数更新其它参数
        /// </summary>
        /// <param name="scanBdProp"></param>       
        /// <param name="vsFreq">刷新频率</param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty mdProp = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                // E.g. a horizontal board 320 pixels wide with 64-pixel modules and 512 table
                // points gives 5 * 512 = 2560; LSUS strip screens then multiply by SerialColorNum,
                // and symmetrical output halves the total with integer division.
                _shiftNumPerSubField = CaculateShiftUnitNum(mdProp.ModulePixelCols, mdProp.ModulePixelRows,
                mdProp.TotalPointInTable, mdProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                if (mdProp.ScreenDriveType == ScreenDriveType.LSUS)
                {
                    //串屏按颜色数放大，一个条屏真实数据为SerialColorNum * _shiftNumPerSubField
                    int colorNum = mdProp.SerialColorNum;
                    _shiftNumPerSubField = colorNum * _shiftNumPerSubField;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            //先初始化每副场数据计算
            _scanBdProperty = scanBdProp;
            //受刷新频率理论每Ref副场数约束
            UpdateParameters((int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields, ref scanBdProp.RefNumPerVs, ref scanBdProp.GrayDepth);
            // Runs after the private UpdateParameters so it sees the RefNumPerVs just written back
            // to the board.
            scanBdProp.MaxGammaValue = GetMaxGammaValue(scanBdProp);
            // The gclk units per scan are narrowed to UInt16 when stored on the board.
            scanBdProp.TotalGclkUnitNumPerScan = (UInt16)TotalGclkUnitNumPerScan;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            scanBdProp.IsEnableTranCntNum = true;
            return true;
        }
        /// <summary>
        /// 计算SHIFT个数/每Ref/。未计算串屏颜色数量
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftNum = 0;           
            if (directionType == DataDirectionType.Hrz)
            {
                // Integer division drops any partial module, and a zero module width or height
                // throws DivideByZeroException.
                shiftNum = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftNum = cabinetRealHeight / modHeight;
            }
            return shiftNum * modTotalPointInTable;
        }
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                int ref_number = scanBoardProp.RefNumPerVs;
                // Gclks per Ref are SubField * 4 capped at 512; e.g. RefNumPerVs 20 and SubField
                // 64 give 20 * 256 - 1 = 5119, and any product reaching 65536 returns 65535.
                int gclkpref = (scanBoardProp.ChipPropey as ChipFM6565ERGBVExtendProperty).SubField > 128 ? (512) : (scanBoardProp.ChipPropey as ChipFM6565ERGBVExtendProperty).SubField * 4;
                if (ref_number * gclkpref >= 0x10000)
                {
                    return 65535;
                }

                return ref_number * gclkpref - 1;
            }
            return 65535;
        }
        void UpdateParameters(int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            _scanCount = scanCnt;
            // Field period in milliseconds, e.g. 60 Hz gives 16.667.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // Reset before each calculation because CaculateAllParameters uses _m2TranCntNum in
            // its first formulas and overwrites it at the end; without this, results would depend
            // on the previous call.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;

                //将值硬编码为1，保证定刷是在1个刷新帧内完成。
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // Clearing blank lines shortens the wait cut from each field to 0.02 ms; otherwise 0.1
            // ms is reserved.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            // The Ref count reaches the board and the chip property before the gray depth is
            // derived, because GetGrayScaleByGclkNumPerRef reads RefNumPerVs from the board.
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            (_scanBdProperty.ChipPropey as ChipFM6565ERGBVExtendProperty).RefNumPerVs = (UInt16)refNumPerVs;
            //当芯片计算出的_refNumPerVs 与 ShowProperty的RefNumPerVs不一样时需要修改正确
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty,_scanBdProperty.GclkNumPerScan);
        }
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                // The gclk unit cycle is set equal to the dclk unit cycle; every formula below
                // uses _dclkUnitCycle as the cycle length.
                _gclkUnitCycle = _dclkUnitCycle;
                int gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan;
                _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
                //先计算出一个屏体每次刷新时屏幕总亮的时间
                float fieldDisplayTime = System.Convert.ToSingle(125.0f*(_fieldPeriod - _fieldWaitTime) * 1000);
                //125M
                // totalUnitNumPerSubField = N * 16 :16是指一个MUX中有16个PWM控制器/子场
                float totalUnitNumPerSubField = fieldDisplayTime / _dclkUnitCycle - 50f - 5 * (_shiftNumPerSubField);
                // Display time converted to ticks at 125 per microsecond, divided by the dclk
                // cycle, less 50 and 5 per shift unit, then shared among 16 controllers per scan
                // line and rounded; e.g. 60 Hz with 0.1 ms wait gives (16.667 - 0.1) * 1000 * 125
                // = 2,070,833 ticks.
                _totalUnitNumPerSubField = System.Convert.ToInt32(totalUnitNumPerSubField / (16 * _scanCount) );//每个分块行中MUX的个数

                ChipFM6565ERGBVExtendProperty extendProperty = _scanBdProperty.ChipPropey as ChipFM6565ERGBVExtendProperty;
                //计算出总亮的帧消隐时间，单位为dclk
                fieldDisplayTime = System.Convert.ToSingle(125.0f*(_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle
                    - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                // Each Ref costs one MUX block of clocks plus blanking for every scan line, plus
                // (m2 + 1) of transfer overhead twice per scan line and once more, plus one dclk
                // cycle.
                float consV_North = (GetDcllkNumPerScanRegPart(extendProperty) + _blackingTime) * _scanCount * _dclkUnitCycle;
                float dclkUnitCycle = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);                //计算Ref数
                // Worked example: 60 Hz, 0.1 ms wait, dclk 4, 32 scans, blanking 10, 500 clocks
                // per block and m2 = 3 give 2,070,701 / (65,280 + 264) = 31.59, truncated to 31
                // Refs.
                float val = (fieldDisplayTime) / ((consV_North) + (dclkUnitCycle));
                _realRefNumPerVs = (int)val;
                // A negative result is clamped to 0 here, while _realRefNumPerVs keeps the raw
                // value. Static (1-scan) drive keeps the count of 1 set in UpdateParameters.
                refNumPerVs = _refNumPerVs = _scanCount == 1 ? 1 : Math.Max(0, (int)val);
                //重新计算总的UnitNum per scan行
                fieldDisplayTime = System.Convert.ToSingle(125.0f*(_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle
                    - _dclkUnitCycle- 3 * (_m2TranCntNum + 1));
                consV_North = _dclkUnitCycle +  (_m2TranCntNum + 1);
                dclkUnitCycle = 2 * (_m2TranCntNum + 1);
                //整个屏体显示一行数据需要的dclk的个数
                _totalGclkUintNumPerScan = refNumPerVs == 0 ? 0 : (int)((((fieldDisplayTime) / refNumPerVs - (consV_North)) / _scanCount - (dclkUnitCycle)) / _dclkUnitCycle - _blackingTime);
                //再代入上式计算得到M2TranCntNum的新的值
                fieldDisplayTime = System.Convert.ToSingle(125.0f*(_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle);
                consV_North = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle*refNumPerVs*_scanCount;
                dclkUnitCycle = refNumPerVs  * _dclkUnitCycle;
                float M2val = (2 * _scanCount + 1)  * refNumPerVs + 3;
                // The M2 count is solved back from the time left over: continuing the example,
                // (2,070,713 - 519 * 4 * 31 * 32 - 124) / 2018 - 1 = 4.5, truncated to 4; anything
                // below 3 is raised to 3.
                _m2TranCntNum =(int)( (fieldDisplayTime - consV_North - dclkUnitCycle) / M2val - 1);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
                //计算亮度效率
                _brightEfficiency = (_fieldPeriod -  _fieldWaitTime) / (_fieldPeriod) * (GetDcllkNumPerScanRegPart(extendProperty) / (float)(_totalGclkUintNumPerScan + _blackingTime));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 获取一块MUX时钟周期数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        private int GetDcllkNumPerScanRegPart(ChipFM6565ERGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return 0;
            }
            else
            {
                // Any exception in this calculation returns 0, the same as a missing property.
                try
                {
                    // The gclk rate is P / (M * N) from the chip property's frequency settings.
                    float gclkrate = extendProp.GclkFreqP / (float)(extendProp.GclkFreqM * extendProp.GclkFreqN);
                    // Sums the RedProperty register fields at indices 8, 5, 9 and 7 weighted 2, 4,
                    // 2 and 2, divides by that rate, truncates and adds 1; e.g. fields 4, 64, 2
                    // and 5 at rate 2 give 278 / 2 + 1 = 140.
                    int nGclkNum = (int)(
                        (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0x08], 4, 0) * 2
                        + (float)(UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0x05], 7, 0) *
                        4) + UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0x09], 3, 0) * 2 +
                        UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0x07], 4, 0) * 2f) / gclkrate) + 1;
                    return nGclkNum;
                }
                catch
                { return 0; }
            }
        }

    }


}
