/*
 * Computes the DP3246 scan board's capacity figures from a ScanBoardProperty and the vertical sync
 * frequency, then writes them back into that property. The public UpdateParameters stores the
 * property, derives the shift unit count from the board geometry, and sets the static SUBDIFF time
 * margin. It then calls the private overload. That overload copies the inputs into fields and
 * computes the units per subfield and the light CDF total. From those it derives light times,
 * minimum OE and brightness efficiency, either from OEFileCreator tables or from deserialized CDF
 * data files. The steps must run in this order because each one reads fields set by the one before
 * it. SUBDIFF and OEDiscriptionItemList are static and shared by every instance.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using Files;
    using Common;
    using System;
    using System.Collections.Generic;
    using Nova.GrayLevelFileInfo;
    using ChipDataClass.ChipInterface;

    /// <summary>
    /// 该类主要功能是扫描板与单元箱参数容量方面的计算更新
    /// </summary>
    public class ChipDP3246CommonScannerCapability : IScanBoardNewCapability
    {
        #region 字段
        protected int _unitCycle;
        protected int _refreshNum;
        protected int _grayBits;
        protected float _fieldPeriod;
        protected int _scanCount;
        protected int _blankUnitNumPerScan;
        protected int _partNumPerRef;
        protected int _totalUnitNumOfPerSubField;
        protected int _minOE;
        /// <summary>
        /// Filled by GetMinOE from the matched CDF record and used as the numerator share when
        /// computing _lightTimePerSubField.
        /// </summary>
        protected int _maxSubFieldRatio = 0;
        protected float _brightEfficiency;
        /// <summary>
        /// Shift units per subfield, set only by CaculateShiftUnitNum from the board geometry or
        /// the board's stored ShiftUnitNum.
        /// </summary>
        protected int _shiftNumPerSubField = 0;
        protected int _ctrlEndPoint;
        protected int _totalGclkUnitNumPerScan;
        protected int _totalLightCdfResault;
        protected int _lightTimeNum1;
        protected int _lightTimeNum2;
        /// <summary>
        /// Public field behind LightTimePerSubField; written by GetLightTimeNum1 or GetMinOE during
        /// an update and copied to the board's LightTime.
        /// </summary>
        public int _lightTimePerSubField;
        protected LowGrayQueryMode _queryMode;
        protected GrayModeType _grayMode;

        private GrayRealizeType _grayRealize = GrayRealizeType.HalfLight;
        /// <summary>
        /// Transfer counts written back to the board as M1TranCntNum and M2TranCntNum; every shown
        /// update path leaves both at 3.
        /// </summary>
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;
        /// <summary>
        /// Set first by the public UpdateParameters; CaculateShiftUnitNum and the private
        /// UpdateParameters read it, so those must not run before it is assigned.
        /// </summary>
        protected ScanBoardProperty _scanBdProperty = null;
        protected int _gclkNumPerRef = 0;
        #endregion

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumOfPerSubField; }
            set { this._totalUnitNumOfPerSubField = value; }
        }
        public int MaxLoadedPixels
        {
            get
            {
                // Usable pixel count is three units below the per-subfield total, e.g. 400 units
                // gives 397.
                return TotalUnitNumPerSubField - 3;
            }
        }
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        public bool IsHasMinimumOE
        {
            // Always reports that this chip has a minimum OE; the value itself comes from
            // MinimumOE.
            get { return true; }
        }
        public int MinimumOE
        {
            get { return _minOE; }
        }
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        public int LightTimePerSubField
        {
            get { return _lightTimePerSubField; }
            set { _lightTimePerSubField = value; }
        }
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
            set { _totalGclkUnitNumPerScan = value; }
        }
        public int TotalLightCdfResault
        {
            get { return _totalLightCdfResault; }
            set { _totalLightCdfResault = value; }
        }
        public int LightTimeNum1
        {
            get{return _lightTimeNum1;}
            set{_lightTimeNum1 = value;}
        }
        public int LightTimeNum2
        {
            get{return _lightTimeNum2;}
            set{_lightTimeNum2 = value;}
        }

        /// <summary>
        /// 更新芯片的参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Assigned before anything else because CaculateShiftUnitNum and the private overload
            // both dereference _scanBdProperty.
            _scanBdProperty = scanBdProperty;
            CaculateShiftUnitNum();
            // 兼容消除黑线而导致的刷新率执行时间变大的问题
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // SUBDIFF is the margin in milliseconds taken off the field period in both
                // GetPatrNumPerRef and GetTotalUnitNumPerSubField. It is static, so this also
                // changes the result for every other instance.
                SUBDIFF = 0.02f;
            }
            else
            {
                SUBDIFF = 0.1f;
            }

            scanBdProperty.M1TranCntNum = 3;
            scanBdProperty.M2TranCntNum = 3;

            // The scan type enum is cast to int and used as the scan count, and the board's
            // SubFields value is passed in as partNumPerRef.
            bool flag = UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.RefNumPerVs, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                scanBdProperty.GrayDepth, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                scanBdProperty.CtrlEndPoint, scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.GrayRealize);

            // The write-back runs even when the private overload returned false, so the board then
            // receives whatever the fields held at the point of failure.
            scanBdProperty.TotalUnitNum = _totalUnitNumOfPerSubField;
            // Narrowed to ushort, so a negative or oversized count wraps rather than raising an
            // error.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProperty.TotalLightCdfResault = _totalLightCdfResault;

            // _scanBdProperty is the same object as scanBdProperty here, so this flag lands on the
            // caller's property.
            _scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            scanBdProperty.LightTime = _lightTimePerSubField;
            scanBdProperty.LightTimeNum2 = _lightTimeNum2;
            return flag;
        }

        /// <summary>
        /// 根据场同步频率、数据时钟周期和芯片扫描类型求得每次刷新的行数
        /// </summary>
        /// <param name="dclkUnitCycle">数据时钟周期</param>
        /// <param name="scanCount">芯片扫描类型的扫描数</param>
        /// <param name="vsFreq">场同步信号的频率</param>
        /// <param name="shiftUniNum">移位单元个数</param>
        public static int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            // Field period in milliseconds, e.g. 60 Hz gives 16.667 ms.
            float _filedPeriod = 1000 / vsFreq;

            // The usable time is converted to nanoseconds and divided by the time of one line
            // transfer, 8 clocks times (shift units + 4). One is then subtracted and the result is
            // divided by twice the scan count, then truncated. Example: 60 Hz, SUBDIFF 0.1, dclk
            // 40, scanCount 16, shift 100 gives 16,566,667/33,280 = 497.8, then 496.8/32 = 15.5,
            // returned as 15.
            int recValue = (int)(((_filedPeriod - SUBDIFF) * 1000000 / (dclkUnitCycle * 8 * (shiftUniNum + 4)) - 1) / (scanCount * 2));
            return recValue;
        }
        #region 私有
        /// <summary>
        /// 计算扫描板的容量参数
        /// </summary>
        /// <param name="dclkUnitCycle">数据时钟时间，不能超过80ns</param>
        /// <param name="refreshNum">像素单元一秒钟内被更新的次数，不低于50</param>
        /// <param name="scanCount">扫描板内扫描芯片的扫描个数</param>
        /// <param name="grayBits">扫描板的灰度值</param>
        /// <param name="vsFreq">单元箱信号生成的场消隐信号的频率</param>
        /// <param name="blankUnitNumPerScan">被消除的像素单元个数</param>
        /// <param name="partNumPerRef">行消隐个数</param>
        /// <param name="ctrlEndPoint">0：抛80个时钟周期方式；1：抛最后一个定制码的方式</param>
        /// <param name="chipType">扫描芯片类型</param>
        /// <returns>参数计算是否成功</returns>
        private bool UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, int grayBits, float vsFreq,
            int blankUnitNumPerScan, int partNumPerRef, int ctrlEndPoint, ChipType chipType,GrayRealizeType grayRealize)
        {
            // Inputs are copied into fields because GetTotalUnitNumPerSubField, GetMinOE and the
            // brightness methods read fields rather than parameters.
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            _ctrlEndPoint = ctrlEndPoint;

            _fieldPeriod = 1000 / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            this._grayRealize = grayRealize;
            // Both modes come from _scanBdProperty, which is why this overload needs the public
            // one to have stored the property.
            _queryMode = _scanBdProperty.LowGrayQuery;
            _grayMode = _scanBdProperty.GrayMode;
            //行数小于16时,强制划分为16行
            if (partNumPerRef < 16)
            {
                // Any smaller count, e.g. 8, becomes 16; the adjusted value is used both for
                // _partNumPerRef and for the light-time lookups below.
                partNumPerRef = 16;
            }
            _partNumPerRef = partNumPerRef;
            _grayBits = grayBits;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            //预测个数
            _totalUnitNumOfPerSubField = GetTotalUnitNumPerSubField();
            //过消隐的时间
            _totalLightCdfResault = 2 * (_totalUnitNumOfPerSubField - 2) * dclkUnitCycle - 32;
            //每个子场所含的单元个数
            _totalGclkUnitNumPerScan = _totalUnitNumOfPerSubField - 5;

            // This mode reads fixed Chip_SM16237DS tables and caps the gray depth at 15 for those
            // lookups only, leaving _grayBits unchanged. GetBrightEfficiency runs last and also
            // overwrites _minOE with the smaller of its two light times.
            if (_grayRealize == GrayRealizeType.LargeScanHalfLight4096)
            {
                if (grayBits > 15)
                {
                    grayBits = 15;
                }

                _lightTimePerSubField = GetLightTimeNum1(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
                _lightTimeNum2 = GetLightTimeNum2(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
                _brightEfficiency = GetBrightEfficiency(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
            }
            else
            {
                // Any other mode takes min OE from the CDF data files; on failure the method
                // returns false with the unit counts already updated.
                bool isSuccessful = GetMinOE(chipType);
                if (!isSuccessful)
                {
                    return false;
                }
            }

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _m2TranCntNum = _m1TranCntNum;

            
            return true;
        }

        private void CaculateShiftUnitNum()
        {
            // Regular boards multiply the number of modules along the data direction by the points
            // per module table; irregular boards use the board's stored ShiftUnitNum directly.
            LEDModuleProperty module = this._scanBdProperty.StandardLedModuleProp;
            if (!this._scanBdProperty.IsIrRegular)
            {
                int _screenCols = 0;
                if (module.DataDirectType == DataDirectionType.DATA_LEFT_RIGHT)
                {
                    // Integer division drops a partial module, e.g. width 250 with 32-pixel
                    // modules gives 7.
                    _screenCols = this._scanBdProperty.Width / module.ModulePixelCols;
                }
                else
                {
                    _screenCols = this._scanBdProperty.Height / module.ModulePixelRows;
                }
                
                // Example: 8 modules times a table of 64 points gives 512 shift units.
                this._shiftNumPerSubField = _screenCols * module.TotalPointInTable;
                // TotalPointInTable使用到了module.SerialColorNum，因此这里不应该再次乘以SerialColorNum（SerialColorNum专指“串彩扫描”中的串行彩色数）
                if ( module.ScreenDriveType == ScreenDriveType.NationStarChipCascadeScan )
                {
                    this._shiftNumPerSubField = module.SerialColorNum * this._shiftNumPerSubField;
                }
                if (this._scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output splits the chain in half with integer division, e.g. 512
                    // becomes 256 and 513 becomes 256.
                    this._shiftNumPerSubField = this._shiftNumPerSubField / 2;
                }
            }
            else
            {
                this._shiftNumPerSubField = this._scanBdProperty.ShiftUnitNum;
            }
        }

        /// <summary>
        /// 拿到不含IC数据帧、复位帧、头尾的那8个点（DP3246有头两个尾1个空数据）数据帧数即每行中的单元数
        /// </summary>
        /// <returns> 单元的个数</returns>
        private int GetTotalUnitNumPerSubField()
        {
            // For the PartDriver realization, the subfield count is looked up in the static
            // OEDiscriptionItemList, so that list must already be filled.
            int sfnum = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            float fieldConst = 3f;

            //场周期内可用的时间
            float tf = (float)(125f * (this._fieldPeriod - SUBDIFF) * 1000f);
            float fieldConstPlus1 = fieldConst + 1f;
            //每次传输所占的单元数
            float sumOptLevelM2 = 3 + sfnum * _scanCount * _refreshNum + _partNumPerRef * _scanCount * _refreshNum + _partNumPerRef * _refreshNum + _refreshNum;
            //消隐所占的时间
            float sumOptFixed = _unitCycle * (_blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum + _partNumPerRef * _refreshNum + _refreshNum + 1);
            //每个单元在所有子场中所占的时间
            float subfiledUnitTime = _unitCycle * (1 + sfnum * _scanCount * _refreshNum);

            // Solves for the largest unit count that fits: remaining time after overhead and
            // blanking, divided by the time one unit takes across all subfields, then truncated.
            // For example, 100,000 remaining over 250 per unit gives 400.
            float realPerSubFir = (tf - fieldConstPlus1 * sumOptLevelM2 - sumOptFixed) / subfiledUnitTime;
            int totalUnitNum = (int)realPerSubFir;
            // Leftover time is spread over the transfers to estimate _m1TranCntNum, but both
            // counts end at 3 and the returned unit count does not depend on this value.
            _m1TranCntNum = (int)((tf - totalUnitNum * subfiledUnitTime - sumOptFixed) / sumOptLevelM2 - 1f);

            //when _m1TranCntNum < 3, set _m1TranCntNum = 3
            if( _m1TranCntNum < 3 )
            {
                _m1TranCntNum = 3;
            }

            _m1TranCntNum = 3;
            _m2TranCntNum = _m1TranCntNum;
            return totalUnitNum;
        }

        /// <summary>
        /// 获取子场个数
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <param name="realizeMode"></param>
        /// <param name="queryMode"></param>
        /// <param name="discItemList"></param>
        /// <returns></returns>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode,List<OEDiscriptionItem> discItemList)
        {
            int subfields = 0;

            // Realizations other than PartDriver compute the count from gray scale and modes;
            // PartDriver reads TotalSubFieldsNum from the item matched in discItemList.
            if (realizeMode != GrayRealizeType.PartDriver)
            {
                subfields = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem item;
                // The search key combines realization, gray scale narrowed to a byte, and gray
                // mode.
                FindOEDiscriptionItemParams param = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                OEFileCreator.GetSpecifyDiscriptionItem(discItemList, param, out item);
                subfields = item.TotalSubFieldsNum;
            }

            return subfields;
        }
        #endregion
        private float GetBrightEfficiency(int cdfData)
        {
            float _brightEfficiency = 0;
            // Brightness efficiency is the lit time of the top gray level over the field time:
            // (2^grayBits - 1) * _minOE * scans * refreshes / field ns. Example: 13 bits, minOE
            // 10, 16 scans, 2 refreshes and 16.667 ms give 8191*10*32/16,666,667 ≈ 0.157. It reads
            // _minOE, so it must follow its assignment in GetMinOE.
            double maxGray = Math.Pow(2, _grayBits);
            _brightEfficiency = (float)((maxGray - 1) * _minOE * _scanCount * _refreshNum / (_fieldPeriod * 1000000));
            return _brightEfficiency;
        }

        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            int x = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip); ;
            int y = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip); ;
            int address1 = OEFileCreator.GetMinOEFromHighPartZone(grayDepth, subFields, chip);
            int address2 = OEFileCreator.GetMinOEFromLowPartZone(grayDepth, subFields, chip);
            int highPartZone = OEFileCreator.GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int lowPartZone = OEFileCreator.GetPartNumOfLowPartZone(grayDepth, subFields, chip);
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            // The right side is evaluated in int arithmetic, so the division by tcdfSum truncates
            // before the multiply by 8 and before conversion to float.
            float lightTimePerSubFiled2 = this._totalLightCdfResault * address2 * lowPartZone / tcdfSum * 8;
            // The high-zone light time is the low-zone time scaled by the ratio of the two zones'
            // min OE times part counts.
            float lightTimePerSubFiled1 = lightTimePerSubFiled2 * address1 * highPartZone / address2;
            // Summed light time of the highest gray value: (2^x - 1) units of the high-zone time
            // plus (2^y - 1) of the low-zone time.
            float accurateGrayValue = (float)(Math.Pow(2, x) - 1) * lightTimePerSubFiled1 + (float)(Math.Pow(2, y) - 1) * lightTimePerSubFiled2;
            float refreshMultilScan = _scanCount * _refreshNum;
            float fieldTime = _fieldPeriod * 1000000;
            float brightEfficiency = accurateGrayValue * refreshMultilScan / fieldTime;
            // The smaller of the two zone light times becomes the minimum OE, so this call changes
            // MinimumOE as a side effect.
            this._minOE = (int)Math.Min(lightTimePerSubFiled1, lightTimePerSubFiled2);
            return brightEfficiency;
        }

        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            // Share of the total light CDF taken by the largest TCDF slot, e.g. 31,808 * 64 / 512
            // = 3,976; the field is set here and again by the caller.
            _lightTimePerSubField = _totalLightCdfResault * tcdfMax / tcdfSum;
            return _lightTimePerSubField;
        }

        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            // Same share calculation as GetLightTimeNum1, but using the second TCDF maximum, and
            // it stores the result in _lightTimeNum2.
            _lightTimeNum2 = _totalLightCdfResault * tcdfMax / tcdfSum;
            return _lightTimeNum2;
        }

        private bool GetMinOE(ChipType chipType)
        {
            int _cdfData = 0;
            IList<CDFTotalList> __colorTemperature = new List<CDFTotalList>();
            // The 10- or 11-bit case with 24 parts reads the gray level data file; every other
            // combination reads the CDF data file.
            if ((_grayBits == 10 || _grayBits == 11) && _partNumPerRef == 24)
            {
                if (GetCDFData(_grayBits, _partNumPerRef, out _cdfData, out _maxSubFieldRatio) == false)
                {
                    return false;
                }
            }
            else
            {
                //读取cdfDateInfo前先反序列化
                BinarySerialize<IList<CDFTotalList>> _ser = new BinarySerialize<IList<CDFTotalList>>();
                if (_ser.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref __colorTemperature) == false)
                {
                    return false;
                }

                for (int i = 0; i < __colorTemperature.Count; i++)
                {
                    CDFTotalList c = __colorTemperature[i];
                    // The first record whose parsed GrayLevel equals the gray depth and whose
                    // RefreshRate equals the part count wins. int.Parse throws if GrayLevel is not
                    // numeric.
                    if (int.Parse(c.GrayLevel) == _grayBits && c.RefreshRate == _partNumPerRef)
                    {
                        _cdfData = c.CDFData;
                        _maxSubFieldRatio = c.MaxSubFieldRatio;
                        break;
                    }
                }

                // No matching record leaves _cdfData at 0, and returning here keeps the divisions
                // below from dividing by zero.
                if (_cdfData <= 0)
                {
                    return false;
                } 
            }

            // Example: total 31,808, max ratio 2,048, CDF 8,192 gives a light time of 7,952.
            _lightTimePerSubField = _totalLightCdfResault * _maxSubFieldRatio / _cdfData;
            // Example: 31,808 * 8 / 8,192 gives 31. A result below 1 is raised to 1 so the minimum
            // OE is never zero.
            _minOE = _totalLightCdfResault * 8 / _cdfData;
            if (_minOE < 1)
            {
                _minOE = 1;
            }
            _brightEfficiency = GetBrightEfficiency(_cdfData);

            return true;
        }

        private bool GetCDFData(int grayBit, int partNumPerRef, out int cdfData, out int maxRatio)
        {
            // Both outputs are zeroed first, so every false return leaves them at 0.
            cdfData = 0;
            maxRatio = 0; 

            IList<GrayLevelList> _list = new List<GrayLevelList>();
            BinarySerialize<IList<GrayLevelList>> _ser = new BinarySerialize<IList<GrayLevelList>>(); 
            if (_ser.DeSerialize(COLORTEMP_GRAYLEVEINFO_FILENAME, ref _list) == false)
            {
                return false;
            }

            List<GrayLevelData> grayLevelDataInfo = null;
            for (int i = 0; i < _list.Count; i++)
            {
                XmlFileData _colorTest = _list[i].XmlFileDataValue;
                if (int.Parse(_colorTest.GrayLevel) == grayBit && _colorTest.RefreshRate == partNumPerRef)
                {
                    grayLevelDataInfo = _list[i].GrayLevelDataList;
                    break;
                }
            }
            if (grayLevelDataInfo == null || grayLevelDataInfo.Count == 0)
            {
                return false;
            }
            // Only the first GrayLevelData entry is used: its C, D and F values summed form the
            // CDF total, and C alone is the max ratio.
            cdfData = grayLevelDataInfo[0].DataC + grayLevelDataInfo[0].DataD + grayLevelDataInfo[0].DataF;
            maxRatio = grayLevelDataInfo[0].DataC;
            return true;
        }

        /// <summary>
        /// Both data file paths are built once from the common data directory.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = SyveTra.GigabitSystem.Common.ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";
        private static readonly string COLORTEMP_GRAYLEVEINFO_FILENAME = SyveTra.GigabitSystem.Common.ConstValue.COMMONDATA_PATH + "GrayLevelDataInfo.gl";
        
        //经验值，一般为0.1
        public static float SUBDIFF = 0.1f;

        /// <summary>
        /// Shared static list used for PartDriver subfield lookups; this class never fills it, so
        /// callers must populate it before an update in that mode.
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList = new List<OEDiscriptionItem>(); 
    }

    /// <summary>
    /// Supplies the chip type code 267, the same code the config class below uses, along with three
    /// fixed RAM hex strings for this chip.
    /// </summary>
    public class ChipDP3246CommonSpecialICData : ChipSpecialICDataBase
    {
        #region ChipSpecialICDataBase 成员
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType value is created on each read.
                return new ChipType( 267 );
            }
        }

        public override string RamAStr
        {
            get
            {
                return "01808005458e048501808009460f048501809021028704850000A222008204060000B423008204040000C624008204040000806F00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "01808005028704850000800000820485000080000082048500009031008204850000A232008204060000B433008204040000C634008204040000807F00820404";
            }
        }

        public override string RamCStr
        {
            get
            {
                return "1380000100820485010000000082042002800002008204850200000f008204040200000f00820404000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001380000100820485010000000082042002800002008204850200000f008204040200000f00820404";
            }
        }

        #endregion
    }
}
