/*
 * Works out FM6047 scan-board timing from a ScanBoardProperty and a field frequency. The public
 * UpdateParameters sets shift units per subfield and the static SUBDIFF margin, resets TranCntNum
 * to 3, runs the private core calculation and writes its results back into the same
 * ScanBoardProperty. The core fits a unit count per subfield into the field period and gets
 * lighting time, minimum OE and brightness efficiency from OEFileCreator (soft gray) or a CDF data
 * file (hardware gray). It then sizes TranCntNum from the leftover time. Helpers read fields the
 * core fills, so the public UpdateParameters must run first.
 */
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under IScanBoardNewCapability with a ClassName metadata entry, so a
    /// container can pick this implementation by that name.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(ChipInterface.IScanBoardNewCapability))]
    [ExportMetadata("ClassName", "ChipFM6047ScannerCapability")]
    public class ChipFM6047ScannerCapability : IScanBoardNewCapability
    {
        #region private member
        private byte _dclkUnitCycle = 0;    //芯片内部DCLK计数时钟周期数
        private byte _gclkUnitCycle = 0;    //芯片内部GCLK计数时钟周期数
        private int _scanCount = 0;         //显示模块扫描路数  
        private float _fieldPeriod = 0;   //场周期
        private float _vsFreq = 60;     //场频
        private int _blackingTime = 0;      //消隐时间
        private int _m1TranCntNum = 3;     //M1配置寄存器中传输校正时间控制寄存器（TranCntNum）的默认值为3            
        private int _m2TranCntNum = 3;     //M2配置寄存器中传输校正时间控制寄存器（TranCntNum）的默认值为3    
        private GrayRealizeType _grayRealize = GrayRealizeType.Hardware;   //灰度实现方式
        protected static readonly int BLACKTIME_STATIC = 5;             //固定消隐点数
        protected int _maxLoadedPixels = 0;
        protected int _maxSubFieldRatio = 0;
        protected int _shiftNumPerSubField = 0;//每分场逐点数据逐点点数  
        #endregion
        /// <summary>
        /// Null until the public UpdateParameters stores it; the private UpdateParameters reads
        /// from it without a null check.
        /// </summary>
        ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Static and public, so one value is shared by all instances and by GetPatrNumPerRef; each
        /// public UpdateParameters call overwrites it with 0.02 or 0.05, and 0.2 holds only before
        /// the first call.
        /// </summary>
        public static float SUBDIFF = 0.2f;
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";

        #region create read property funs
        /// <summary>
        /// 每分场总点数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0; //每分场总点数        
        public int TotalUnitNumPerSubField {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }
        /// <summary>
        /// Computed from the current unit count on each read, so it only means something after
        /// UpdateParameters has run.
        /// </summary>
        public int MaxLoadedPixels  //每行最大装载点数
        {
            get { return _totalUnitNumPerSubField - 3; }
        }

        protected float _brightEfficiency = 0;
        public float BrightEfficiency  //屏亮度效率
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE => true;

        protected int _minOE = 0;
        private int _ctrlEndPoint;
        private int _grayDepth;
        protected int _partNumPerRef;
        protected int _totalGclkUnitNumPerScan;

        /// <summary>
        /// Set by whichever gray path ran last: the soft path takes the smaller of two equivalent
        /// OE times, the hardware path a CDF-scaled value of at least 1.
        /// </summary>
        public int MinimumOE
        {
            get => _minOE; 
        }

        public int LightTimePerSubField { get; private set; } = 0;

        public int TotalLightCdfResault { get; private set; } = 0;

        public int LightTimeNum2 { get; private set; } = 0;

        /// <summary>
        /// 每行总GCLK点数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }
        /// <summary>
        /// 每行GCLK点数
        /// </summary>
        protected int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每帧参考信号数
        /// </summary>
        protected int _refNumPerVs = 0;
        public int RefNumPerVs   //每帧参考信号数
        {
            get { return _refNumPerVs; }
        }

        #endregion

        /// <summary>
        /// 每个Ref含有的part数
        /// </summary>
        public static int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            // Example with dclkUnitCycle 8, scanCount 16, vsFreq 60, shiftUniNum 96 and SUBDIFF
            // 0.2: (16.667 - 0.2) * 1e6 / (8 * 8 * 100) = 2572.9, minus 1 is 2571.9, divided by 32
            // is 80.4, truncated to 80. The result depends on the SUBDIFF left by the last
            // UpdateParameters call.
            float vsTime = 1000f / vsFreq;
            //返回：除了输出数据逐点时间外，场内每分组所需扫描时间 / 每组不含输出逐点数据的时间）- 1 / （每场扫描输出组数）
            int partNumPerRef = (int)((((vsTime - SUBDIFF) * 1000 * 1000 / (8 * dclkUnitCycle * (shiftUniNum + 4))) - 1)/ (2 * scanCount));
            return partNumPerRef;
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            this._scanBdProperty = scanBdProp;
            LEDModuleProperty moduleProp = _scanBdProperty.StandardLedModuleProp;
            if (!_scanBdProperty.IsIrRegular)
            {
                // Regular boards compute shift units from the module layout; irregular boards take
                // the stored ShiftUnitNum as is, without the serial or symmetrical adjustments.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(moduleProp.ModulePixelCols, moduleProp.ModulePixelRows, moduleProp.TotalPointInTable, moduleProp.DataDirectType, _scanBdProperty.Width, _scanBdProperty.Height);
                if (moduleProp.ScreenDriveType == ScreenDriveType.Dual485)    //串双口逐点要乘串口数
                {
                    int serialColorDepth = moduleProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorDepth * _shiftNumPerSubField;
                }

                // Integer halving drops an odd remainder: 100 shift units with SerialColorNum 3
                // become 300, then 150 in symmetrical mode.
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    //对称输出，一次输出两个数据
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                SUBDIFF = 0.02f;
            }
            else
            {
                SUBDIFF = 0.05f;
            }
            // Both TranCntNum values are reset to 3 before the core calculation; the calculation
            // reads the instance copies, which are reset as well, and writes the new
            // values back afterwards.
            this._scanBdProperty.M1TranCntNum = 3;
            _scanBdProperty.M2TranCntNum = 3;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // The sub-field count is passed as the part count per Ref. The write-back below runs
            // even when the core returns false on a missing CDF entry; TranCntNum then stays at
            // the reset value 3 and LightTime keeps its earlier value.
            bool result = UpdateParameters(vsFreq, _scanBdProperty.SubFields);
            this._scanBdProperty.TotalUnitNum = this._totalUnitNumPerSubField;
            this._scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            this._scanBdProperty.TotalLightCdfResault = this.TotalLightCdfResault;
            this._scanBdProperty.LightTime = this.LightTimePerSubField;
            _scanBdProperty.M1TranCntNum = _m1TranCntNum;
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
            this._scanBdProperty.IsEnableTranCntNum = true;


            // LightTimeNum2 is only computed on the soft path, so it is only written back there.
            if (this._scanBdProperty.GrayRealize == GrayRealizeType.Soft)
            {
                this._scanBdProperty.LightTime = this.LightTimePerSubField;
                this._scanBdProperty.LightTimeNum2 = this.LightTimeNum2;
            }

            return result;
        }

        /// <summary>
        /// 核心实现逻辑
        /// </summary>
        /// <param name="vsFreq">场频</param>
        /// <param name="partNumPerRef">每个Ref含有的part数</param>
        /// <returns></returns> 
        private bool UpdateParameters(float vsFreq, int partNumPerRef)
        {

            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _grayDepth = _scanBdProperty.GrayDepth;
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            _grayRealize = _scanBdProperty.GrayRealize;
            // Part counts below 16 are raised to 16; this clamped value is also the RefreshRate
            // that GetCdf matches.
            if (partNumPerRef < 16)
            {
                partNumPerRef = 16;
            }
            
            _partNumPerRef = partNumPerRef;
            _ctrlEndPoint = _scanBdProperty.CtrlEndPoint; // g_AfterExpCtrlEndPoint;
            float cmp1 = 1;
            float cmp2 = 0;
            float cmp3 = 1;
            //FM6047需要将尾端（单词模式最后一次脉冲结束到Pvs拉高的时间段）放在扫描控制信号的时间范围内，因此需要修改原有的计算公式


            //FM6047的时钟直接关系到Ghtoff信号产生的时间点，需要根据Ghtoff信号在每场加载数据中的偏移量决定
            //为了简化验证，采用示波器测量Ghtoff信号的上升沿的实际时间，与每分场时间进行比较验证
            cmp1 = (float)((125 * (_fieldPeriod - SUBDIFF) * 1000.0 - ((_m1TranCntNum + 1) * 3 * _scanCount * _refNumPerVs * partNumPerRef) -
                (_m1TranCntNum + 1) * 1 * _refNumPerVs * partNumPerRef) / _dclkUnitCycle);
            cmp2 = 8 + _shiftNumPerSubField + _shiftNumPerSubField * 2 + (8) + _blackingTime * _refNumPerVs * _scanCount * partNumPerRef + 1 * _refNumPerVs + 1 * _refNumPerVs * partNumPerRef;
            cmp3 = (2 * _scanCount * _refNumPerVs * partNumPerRef + 1) * 1;
            // Worked example at 60 Hz with SUBDIFF 0.05, TranCntNum 3, scanCount 16, RefNumPerVs
            // 1, partNumPerRef 16, shift 96, blanking 5 and dclkUnitCycle 2: cmp1 = (2077083 -
            // 3072 - 64) / 2 = 1036973, cmp2 = 16 + 288 + 1280 + 1 + 16 = 1601, cmp3 = 513, so
            // (1036973 - 1601) / 513 truncates to 2018.
            _totalUnitNumPerSubField = (int)((cmp1 - cmp2) / cmp3);
            // Continuing the example: 2 * (2018 - 2) * 2 - 32 = 8032, and the GCLK count per scan
            // is 2018 - 5 = 2013.
            TotalLightCdfResault = (2 * (_totalUnitNumPerSubField - 2) * _dclkUnitCycle - 32);
            _totalGclkUnitNumPerScan = _totalUnitNumPerSubField - (5);
            if (_grayRealize == GrayRealizeType.Soft)
            {
                // Soft gray depth is clamped into 12..15 before the OEFileCreator lookups, and the
                // clamped value replaces _grayDepth.
                if (_grayDepth > 15)
                {
                    _grayDepth = 15;
                }
                else if (_grayDepth < 12)
                {
                    _grayDepth = 12;
                }
                
                // All three lookups use the FM6363 tables; the two light-time helpers also assign
                // their properties directly, and GetBrightEfficiency sets _minOE as a side effect.
                LightTimePerSubField = GetLightTimeNum1(_grayDepth, partNumPerRef, ChipType.FM6363);
                LightTimeNum2 = GetLightTimeNum2(_grayDepth, partNumPerRef, ChipType.FM6363);
                _brightEfficiency = GetBrightEfficiency(_grayDepth, partNumPerRef, ChipType.FM6363);
            }
            else
            {
                int cdf = 0;

                if (!GetCdf(ref cdf))
                {
                    return false;
                }

                // Multiplication comes before integer division: with TotalLightCdfResault 8032,
                // ratio 4 and cdf 100 the light time is 321, and minimum OE is 8032 * 8 / 100 =
                // 642, raised to 1 if it would be 0.
                LightTimePerSubField = TotalLightCdfResault * _maxSubFieldRatio / cdf;
                _minOE = TotalLightCdfResault * 8 / cdf;
                if (_minOE < 1)
                {
                    _minOE = 1;
                }

                // This overload reads _minOE, _grayDepth, _scanCount and _refNumPerVs, so it must
                // follow the _minOE assignment above.
                _brightEfficiency = GetBrightEfficiency(cdf);
            }
            
            //扫描控制信号时间统一，消隐点数在此色温下最大
            cmp1 = (float)(125 * (_fieldPeriod - SUBDIFF) * 1000.0);
            cmp2 = (2 * _scanCount * _refNumPerVs * partNumPerRef + 1) * _totalUnitNumPerSubField + _blackingTime * _refNumPerVs * _scanCount * partNumPerRef + 8 + _shiftNumPerSubField + 8 + 2 * _shiftNumPerSubField;
            // Recomputes TranCntNum from the time left after the chosen unit count: in the example
            // cmp2 = 513 * 2018 + 1584 = 1036818, and (2077083 - 1036818 * 2) / 768 - 1 = 3.49,
            // truncated to 3; results above 31 are capped, with no lower bound.
            _m1TranCntNum = (int)((cmp1 - cmp2 * _dclkUnitCycle) / (3 * _scanCount * _refNumPerVs * partNumPerRef) - 1);
            if (_m1TranCntNum > 31)
            {
                _m1TranCntNum = 31;
            }
            _m2TranCntNum = _m1TranCntNum;
            return true;
        }

        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            int grayDepth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int grayDepth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);
            int OEB = OEFileCreator.GetMinOEFromAZone(grayDepth, subFields, chip);
            int OEP = OEFileCreator.GetMinOEFromBZone(grayDepth, subFields, chip);
            int partNumOfZoneA = OEFileCreator.GetPartNumOfZoneA(grayDepth, subFields, chip);
            int partNumOfZoneB = OEFileCreator.GetPartNumOfZoneB(grayDepth, subFields, chip);
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            // The right-hand side is all int arithmetic, so the division by tcdfSum truncates
            // before the multiply by 8 and before the conversion to float.
            float _tcdfBase = TotalLightCdfResault * OEP * partNumOfZoneB / tcdfSum * 8;
            float flUpGrayEquiTime =  _tcdfBase * OEB * partNumOfZoneA;

            //公式OSE = ((2的D位灰度数 - 1) * UpGrayEquiTime  + (2的d位灰度数 - 1) * downGrayTime)* (n路 r帧 t每帧 / 七部分场周期）

            float total_cmp1 = (float)(Math.Pow(2, grayDepth1) - 1.0) * flUpGrayEquiTime + (float)(Math.Pow(2, grayDepth2) - 1.0) * _tcdfBase;
            float total_cmp2 = _scanCount * _refNumPerVs;
            float total_cmp3 = _fieldPeriod * 1000 * 1000;
            float total_cmp = (total_cmp1 * total_cmp2) / total_cmp3; //亮度效率单位 1毫秒(millisecond)/1秒   
            // Side effect: minimum OE becomes the smaller of the two equivalent times, truncated
            // to int.
            _minOE = (int)Math.Min(flUpGrayEquiTime, _tcdfBase);
            return total_cmp;
        }

        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            // Scales the total light count by tcdfMax / tcdfSum, multiplying first so the integer
            // division truncates only once.
            LightTimePerSubField = TotalLightCdfResault * tcdfMax / tcdfSum;
            return LightTimePerSubField;
        }

        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            LightTimeNum2 = TotalLightCdfResault * tcdfMax / tcdfSum;
            return LightTimeNum2;
        }

        private bool GetCdf(ref int cdf)
        {
            IList<CDFTotalList> _cdfDataInfoList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> binSer = new BinarySerialize<IList<CDFTotalList>>();
            int refreshrate = _partNumPerRef;
            // The CDF list is read from disk on every call; a failed read returns false with cdf
            // untouched.
            if (!binSer.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref _cdfDataInfoList))
            {
                return false;
            }

            for (int i = 0; i < _cdfDataInfoList.Count; i++)
            {
                CDFTotalList cdfTotalInfo = _cdfDataInfoList[i];

                // The first entry whose GrayLevel text parses to the current gray depth and whose
                // RefreshRate equals the clamped part count wins; int.Parse throws on non-numeric
                // GrayLevel text.
                if (int.Parse(cdfTotalInfo.GrayLevel) == _grayDepth && cdfTotalInfo.RefreshRate == refreshrate)
                {
                    cdf = cdfTotalInfo.CDFData;
                    _maxSubFieldRatio = cdfTotalInfo.MaxSubFieldRatio;
                    break;
                }
            }

            // No match leaves cdf at 0, and a matching entry with CDFData of 0 or less also fails,
            // though _maxSubFieldRatio was already taken from it.
            if (cdf <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 公式OSE = ((2的灰度数 - 1) * OTP  * (n路 r帧 t每帧 / 七部分场周期）
        /// </summary>
        /// <param name="cdfData"></param>
        /// <returns></returns>
        private float GetBrightEfficiency(int cdfData)
        {
            // Efficiency is (2^grayDepth - 1) * minOE * scanCount * RefNumPerVs divided by the
            // field period times 10^6.
            double cmp1 = Math.Pow(2, _grayDepth);
            float total_cmp = (float)(((cmp1 - 1) * _minOE * _scanCount * _refNumPerVs) / (_fieldPeriod * 1000000));
            return total_cmp;
        }

        /// <summary>
        /// 获取最小OE
        /// </summary>
        /// <returns></returns>
        private bool GetMinOE()
        {
            // Repeats GetCdf's lookup and then the hardware branch's light time, minimum OE and
            // efficiency steps, with the same file, match rule and failure cases.
            int cdf = 0;
            IList<CDFTotalList> _cdfDataInfoList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> binSer = new BinarySerialize<IList<CDFTotalList>>();
            int refreshrate = _partNumPerRef;
            if (!binSer.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref _cdfDataInfoList))
            {
                return false;
            }
            
            for (int i = 0; i < _cdfDataInfoList.Count; i++)
            {
                CDFTotalList cdfTotalInfo = _cdfDataInfoList[i];

                if (int.Parse(cdfTotalInfo.GrayLevel) == this._grayDepth && cdfTotalInfo.RefreshRate == refreshrate)
                {
                    cdf = cdfTotalInfo.CDFData;
                    _maxSubFieldRatio = cdfTotalInfo.MaxSubFieldRatio;
                    break;
                }
            }

            if (cdf <= 0)
            {
                return false;
            }

            LightTimePerSubField = TotalLightCdfResault * _maxSubFieldRatio / cdf;
            _minOE = TotalLightCdfResault * 8 / cdf;
            if (_minOE < 1)
            {
                _minOE = 1;
            }

            _brightEfficiency = GetBrightEfficiency(cdf);
            return true;
        }

        protected virtual void GetMaxLoadedPixels()
        {
            // Stores the same unit count minus 3 that MaxLoadedPixels returns.
            this._maxLoadedPixels = this._totalUnitNumPerSubField - 3;
        }
    }
}
