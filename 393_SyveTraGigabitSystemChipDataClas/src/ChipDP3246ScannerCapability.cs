/*
 * Computes DP3246 scan-board timing for one field and writes it back into the board property. This
 * covers shift units per sub-field, units per sub-field, total light time, minimum OE, light
 * times, brightness efficiency and the M1/M2 transfer counts. The public UpdateParameters is the
 * entry point, and each getter only reports what its last call left in the instance fields. Each
 * step feeds the next: shift units set the unit budget, the unit count sets the light total, and
 * the light total drives the OE and light-time steps. OE data comes from OEFileCreator for
 * _16_237DS and from the .cdf or .gl data files otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.GrayLevelFileInfo;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片扫描板能力，各芯片必须实现
    /// </summary>
    public class ChipDP3246ScannerCapability: IScanBoardNewCapability
    {
        protected int _maxSubFieldRatio;
        protected int _unitCycle;
        protected int _refreshNum;
        protected int _grayBits;
        protected float _fieldPeriod;
        protected int _scanCount;
        protected int _shiftNumPerSubField = 0;
        protected int _blankUnitNumPerScan;
        protected int _partNumPerRef;
        protected int _totalUnitNumOfPerSubField;
        protected int _minOE = 0;
        protected float _brightEfficiency = 0;
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";
        private static readonly string COLORTEMP_GRAYLEVEINFO_FILENAME = ConstValue.COMMONDATA_PATH + "GrayLevelDataInfo.gl";
        /// <summary>
        /// This field is public and static, so one value is shared by every instance and by
        /// GetPatrNumPerRef. Each UpdateParameters call overwrites it with 0.02 or 0.05 before any
        /// formula reads it.
        /// </summary>
        public static float SUBDIFF = 0.2f;
        protected int _ctrlEndPoint;
        protected int _totalGclkUnitNumPerScan;
        protected int _totalLightCdfResault;
        protected int _lightTimeNum1;
        protected int _lightTimeNum2;
        public int _lightTimePerSubField;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumOfPerSubField; }
            set { _totalUnitNumOfPerSubField = value; }
        }
        public int MaxLoadedPixels
        {
            // Three fewer than the unit count per sub-field; for example, 504 units allow 501
            // loaded pixels.
            get { return TotalUnitNumPerSubField - 3; }
        }
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        public bool IsHasMinimumOE
        {
            get { return true; }
        }
        private Common.GrayRealizeType _grayRealize = GrayRealizeType._16_2303;
        public int MinimumOE
        {
            get { return _minOE; }
        }
        ///扫描板属性
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;
        protected ScanBoardProperty _scanBdProperty = null;

        protected int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        /// <summary>
        /// 每个subField有效灯点亮的时间;
        /// </summary>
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
          get { return _lightTimeNum1; }
          set { _lightTimeNum1 = value; }
        }
        public int LightTimeNum2
        {
          get { return _lightTimeNum2; }
          set { _lightTimeNum2 = value; }
        }


        //*******两套*************
        //根据信号类型GrayRealize:处理各个参数
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // The property is stored first because CaculateShiftUnitNum reads it, and the shift
            // units must be set before the timing budget is computed.
            _scanBdProperty = scanBdProperty;
            CaculateShiftUnitNum();
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                SUBDIFF = 0.02f;
            }
            else
            {
                SUBDIFF = 0.05f;
            }
            scanBdProperty.M1TranCntNum = 3;
            scanBdProperty.M2TranCntNum = 3;
            // The scan type enum is passed as its integer value for the scan count. SubFields is
            // passed as the part count per refresh, which the private overload raises to at least
            // 16.
            bool result = UpdateParameters(scanBdProperty.DclkUnitCycle,
                                           scanBdProperty.RefNumPerVs,
                                           (int)scanBdProperty.StandardLedModuleProp.ScanType,
                                           scanBdProperty.GrayDepth,
                                           vsFreq,
                                           scanBdProperty.BlankUnitNumPerScan,
                                           scanBdProperty.SubFields,
                                           scanBdProperty.CtrlEndPoint,
                                           scanBdProperty.StandardLedModuleProp.DriverChipType,
                                           scanBdProperty.GrayRealize);

            // Results are copied back whether or not the computation returned true, and the gclk
            // units per scan are narrowed to ushort.
            scanBdProperty.TotalUnitNum = _totalUnitNumOfPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProperty.TotalLightCdfResault = _totalLightCdfResault;
            _scanBdProperty.IsEnableTranCntNum = true;

            /*******扩展参数*************/
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.LightTime = _lightTimePerSubField;
            scanBdProperty.LightTimeNum2 = _lightTimeNum2;
            return result;
        }

        /// <summary>
        /// 获取每行扫描次数(刷新次数)；
        /// </summary>
        public static int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            // Takes the field time left after SUBDIFF, times 1E6, and divides it by dclkUnitCycle
            // × 8 × (shift units + 4). It then subtracts one and divides by twice the scan count.
            // Example: 60 Hz gives 16.667 ms, less 0.05 leaves 16.617 ms, and times 1E6 that is
            // 16616667. With cycle 8 and 256 shift units the divisor is 16640, giving 998.6. Minus
            // 1 is 997.6, divided by 32 for 16 scans is 31.2, which truncates to 31.
            float fieldPeriod = 1000f / vsFreq;
            int partNumPerRef = (int)(((fieldPeriod - SUBDIFF) * 1E6f / (dclkUnitCycle * 8 * (shiftUniNum + 4)) - 1) / (scanCount * 2));
            return partNumPerRef;
        }



        /// <summary>
        /// 根据不同芯片和不同灰度级调整Gclk脉冲周期,并重新计算参数
        /// </summary>
        private bool UpdateParameters(int dclkUnitCycle, 
            int refreshNum, 
            int scanCount, 
            int grayBits, 
            float vsFreq, 
            int blankUnitNumPerScan, 
            int partNumPerRef, 
            int ctrlEndPoint,
            ChipType chipType,
            GrayRealizeType grayRealize)
        {
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            _ctrlEndPoint = ctrlEndPoint;
            _fieldPeriod = 1000f / vsFreq;  //场持续时间
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            _grayRealize = grayRealize;
            

            // A value below 16 is raised to 16 before any formula uses it, so both the stored
            // field and the budget below see the raised value.
            if(partNumPerRef < 16)
            {
                partNumPerRef = 16;
            }

            
            _partNumPerRef = partNumPerRef;

            _grayBits = grayBits;

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // gclk值
            float gclk = 1;
            // gclk 相关
            float gclkRelevant1 = 0;
            float gclkRelevant2 = 1;

            // The budget is 125 × (field time − SUBDIFF) × 1000, less (M1 + 1) times the transfer
            // terms, divided by the unit cycle. Example with 60 Hz, SUBDIFF 0.05, 16 scans, 1
            // refresh, 16 parts, M1 = 3 and cycle 8: 2077083 − 4 × 789 = 2073927, and divided by 8
            // that is 259240.9.
            gclk = (float)((125d * ((_fieldPeriod - SUBDIFF) * 1000) - 
                ((_m1TranCntNum + 1) * 
                3 *scanCount *
                refreshNum*
                partNumPerRef + 
                (_m1TranCntNum+1)*
                refreshNum * 
                partNumPerRef + 
                (_m1TranCntNum+1) * 
                _refreshNum+
                (_m1TranCntNum+1) *
                4)) / dclkUnitCycle);
            // The fixed per-sub-field cost is 8 plus the shift units, blanking units for every
            // scan pass, and the refresh terms.
            gclkRelevant1 = 8 + _shiftNumPerSubField + _blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef+refreshNum+refreshNum*partNumPerRef+_blankUnitNumPerScan;
            gclkRelevant2 = 2 * scanCount * refreshNum * partNumPerRef+1;
            // Each unit step costs 2 × scan × refresh × parts + 1. Continuing the example with 256
            // shift units and no blanking, the fixed cost is 281 and the step is 513, so (259240.9
            // − 281) / 513 truncates to 504 units. The light total is then 2 × 502 × 8 − 32 =
            // 8000, and the gclk units per scan are 499.
            _totalUnitNumOfPerSubField = (int)((gclk - gclkRelevant1) / gclkRelevant2);

            //每个灰度/子场总光脉冲时间
            _totalLightCdfResault = 2 * (_totalUnitNumOfPerSubField - 2) * dclkUnitCycle-32 ;
            //场驱动扫描行周期
            _totalGclkUnitNumPerScan = _totalUnitNumOfPerSubField-5;

            #region 16_237DS OE值的获取
            // Here the gray depth used is capped at 15, though _grayBits keeps the uncapped value.
            // The light times and efficiency come from OEFileCreator tables looked up for
            // ChipType.DP3265, not for the chipType argument.
            if (_grayRealize == GrayRealizeType._16_237DS)
            {
                if (grayBits > 15)
                {
                    grayBits = 15;
                }
                //有效电流时间
                _lightTimePerSubField = GetLightTimeNum1(grayBits, partNumPerRef, ChipType.DP3265);
                _lightTimeNum2 = GetLightTimeNum2(grayBits, partNumPerRef, ChipType.DP3265);
                //亮度效率 
                _brightEfficiency = GetBrightEfficiency(grayBits, partNumPerRef, ChipType.DP3265);
            }
            #endregion
            else if (!GetMinOE(chipType))
            {
                // Without matching OE data the method returns here, so the transfer counts keep
                // the value 3 set above.
                return false;
            }

            gclk = (float)(125d * ((_fieldPeriod - SUBDIFF)*1000) );
            gclkRelevant1 = (2*scanCount*refreshNum*partNumPerRef+1)*
                _totalUnitNumOfPerSubField+
                _blankUnitNumPerScan*refreshNum*scanCount*partNumPerRef
                +(8+_shiftNumPerSubField+_refreshNum+_refreshNum *_partNumPerRef+_blankUnitNumPerScan);
            // The budget left after all sub-field, blanking and fixed units, divided by the
            // per-transfer cost and less one, becomes the new count. Continuing the example:
            // 2077083 − 258833 × 8 = 6419, and 6419 / 789 = 8.1; minus 1 truncates to 7. Anything
            // above 32 is capped at 32.
            _m1TranCntNum = (int)((gclk - gclkRelevant1 * dclkUnitCycle) /
                                (3 * scanCount * refreshNum * partNumPerRef+
            _refreshNum*_partNumPerRef+_refreshNum+4) - 1); //128

            if (_m1TranCntNum > 32)
            {
                _m1TranCntNum = 32;
            }            
            _m2TranCntNum = _m1TranCntNum;
            
            return true;

        }

        /// <summary>
        /// Same rule as ChipDP3246Caculator.CaculateShiftUnitNum, but the result is stored in
        /// _shiftNumPerSubField for the budget formulas instead of being returned.
        /// </summary>
        private void CaculateShiftUnitNum()
        {
            LEDModuleProperty ledModuleProp = _scanBdProperty.StandardLedModuleProp;
            if (!_scanBdProperty.IsIrRegular)
            {
                int singlePortPixelCount = 0;
                if (ledModuleProp.DataDirectType == DataDirectionType.X)
                {
                    singlePortPixelCount = _scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                }
                else
                {
                    singlePortPixelCount = _scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                }
                _shiftNumPerSubField = singlePortPixelCount * ledModuleProp.TotalPointInTable;

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.DynamicManage_SD)
                {
                    _shiftNumPerSubField = ledModuleProp.SerialColorNum * _shiftNumPerSubField;
                }

                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <param name="cdfData">灰度数据</param>
        /// <returns>亮度效率</returns>
        private float GetBrightEfficiency(int cdfData)
        {
            // Computes (2^grayBits − 1) × minimum OE × scans × refreshes, divided by the field
            // time × 1E6. Example: 10 bits, OE 2, 16 scans and 1 refresh give 1023 × 2 × 16 /
            // 16666667, about 0.00196.
            double varNum1 = Math.Pow(2, _grayBits);
            float bright = (float)((varNum1 - 1) * _minOE * _scanCount * _refreshNum / (_fieldPeriod * 1E6f));
            return bright;
        }

        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {

            // All seven values come from OEFileCreator for the same gray depth, part count and
            // chip. A zero Tcdf sum makes the integer division below throw DivideByZeroException.
            int grayDepth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int grayDepth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);
            int minLevelOEofPart1 = OEFileCreator.GetMinOEFromHighPartZone(grayDepth, subFields, chip);
            int minLevelOEofPart2 = OEFileCreator.GetMinOEFromLowPartZone(grayDepth, subFields, chip);
            int subFieldsPart1 = OEFileCreator.GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int subFieldsPart2 = OEFileCreator.GetPartNumOfLowPartZone(grayDepth, subFields, chip);
            int tcdfTotal = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);

            //有效电流时间1
            float lightTime1 = _totalLightCdfResault * minLevelOEofPart2 * subFieldsPart2 / tcdfTotal * 8;
            //有效电流时间2
            //电流时间2必须大于电流时间1且满足2的倍数
            float lightTime2 = lightTime1 * minLevelOEofPart1 * subFieldsPart1 / minLevelOEofPart2;
            // Light time 1 uses integer arithmetic, so the division by the Tcdf sum truncates
            // before the factor 8 is applied. Light time 2 scales it by the high zone's OE × parts
            // over the low zone's OE. Brightness adds each zone's full gray range times its light
            // time, and the smaller light time, truncated, becomes _minOE.
            float brightCal = (float)(Math.Pow(2, grayDepth1) - 1) * lightTime2
                + (float)(Math.Pow(2, grayDepth2) - 1) * lightTime1;
            float scanSum = _scanCount * _refreshNum;
            float tTotal = _fieldPeriod * 1E6f;
            float bright = brightCal * scanSum / tTotal;
            //最小导通
            _minOE = (int)Math.Min(lightTime2, lightTime1);
            return bright;
        }
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfTotal = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax1 = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            // Example: a light total of 8000, a Tcdf maximum of 3 and a sum of 24 give 1000; any
            // remainder is truncated.
            _lightTimePerSubField = _totalLightCdfResault * tcdfMax1 / tcdfTotal;
            return _lightTimePerSubField;
        }
        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfTotal = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax2 = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            _lightTimeNum2 = _totalLightCdfResault * tcdfMax2 / tcdfTotal;
            return _lightTimeNum2;
        }

        private bool GetMinOE(ChipType chipType)
        {
            int cdfData = 0;
            IList<CDFTotalList> deCDFDataList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> deserializeCDF = new BinarySerialize<IList<CDFTotalList>>();
            // Gray depth 10 or 11 with 24 parts per refresh takes its CDF sum and max ratio from
            // the gray-level file. Every other combination looks them up in the CDF data file.
            if ((_grayBits == 10 || _grayBits == 11) && _partNumPerRef == 24)
            {
                //取CDFTotal的data
                if (!GetCDFData(_grayBits, _partNumPerRef, out cdfData, out _maxSubFieldRatio))
                {
                    return false;
                }
            }
            else
            {
                //取CDFTotal的MinLevelOE
                if (!deserializeCDF.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref deCDFDataList))
                {
                    return false;
                }

                for (int i = 0; i < deCDFDataList.Count; i++)
                {
                    CDFTotalList cdfTotalList = deCDFDataList[i];
                    // The first entry whose parsed gray level and refresh rate both match is used;
                    // int.Parse throws on a non-numeric gray level.
                    if (int.Parse(cdfTotalList.GrayLevel) == _grayBits
                        && cdfTotalList.RefreshRate == _partNumPerRef)
                    {
                        cdfData = cdfTotalList.CDFData;
                        _maxSubFieldRatio = cdfTotalList.MaxSubFieldRatio;
                        break;
                    }
                }

                if (cdfData <= 0)
                {
                    return false;
                }
            }

            _lightTimePerSubField = _totalLightCdfResault * _maxSubFieldRatio / cdfData;
            // Example: a light total of 8000 and a CDF sum of 32000 give 8000 × 8 / 32000 = 2. A
            // sum above 64000 truncates to 0, which the next line raises to 1.
            _minOE = _totalLightCdfResault * 8 / cdfData;
            _minOE = _minOE < 1 ? 1 : _minOE;
            _brightEfficiency = GetBrightEfficiency(cdfData); //Bright需要放在最后计算才有效，因为该函数中用到了minOE

            return true;
        }

        /// <summary>
        /// Reads the gray-level list and takes the first entry that matches both gray level and
        /// refresh rate. Only that entry's first data row is used: the CDF sum is DataC + DataD +
        /// DataF, and the max ratio is DataC. Returns false with both outputs at 0 when the file
        /// cannot be read, nothing matches, or the matched rows are empty.
        /// </summary>
        private bool GetCDFData(int grayBit, int partNumPerRef, out int cdfData, out int maxRatio)
        {
            cdfData = 0;
            maxRatio = 0;
            BinarySerialize<IList<GrayLevelList>> deserializeGl = new BinarySerialize<IList<GrayLevelList>>();
            IList<GrayLevelList> grayLevelDataList = new List<GrayLevelList>();

            if (!deserializeGl.DeSerialize(COLORTEMP_GRAYLEVEINFO_FILENAME, ref grayLevelDataList))
            {
                return false;
            }

            List<GrayLevelData> deGlDataList = null;
            for (int i = 0; i < grayLevelDataList.Count; i++)
            {
                XmlFileData xmlFileData = grayLevelDataList[i].XmlFileDataValue;
                if (int.Parse(xmlFileData.GrayLevel) == grayBit && xmlFileData.RefreshRate == partNumPerRef)
                {
                    deGlDataList = grayLevelDataList[i].GrayLevelDataList;
                    break;
                }
            }
            if (deGlDataList == null || deGlDataList.Count == 0)
            {
                return false;
            }
            cdfData = deGlDataList[0].DataC + deGlDataList[0].DataD + deGlDataList[0].DataF;
            maxRatio = deGlDataList[0].DataC;
            return true;
        }
    }
}
