/*
 * Derives RT5938SS scan-board timing from a ScanBoardProperty and a display frequency, then writes
 * the results back onto that same property. The public UpdateParameters works out shift units and
 * the SUBDIFF margin, then calls the private overload. That overload computes units per sub-field,
 * the light CDF total and the GCLK count. It then either takes SM16237D light times and brightness
 * from OEFileCreator or loads CDF data from the common-data files, and finally recomputes the
 * M1/M2 transfer count. Results live in instance fields behind read-only properties, so they mean
 * something only after UpdateParameters has run.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5938SSScannerCapability : IScanBoardNewCapability
    {
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// Both data files sit under ConstValue.COMMONDATA_PATH: the .cdf list feeds GetCdf and
        /// GetMinOE, and the .gl list feeds GetCDFData.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";
        private static readonly string COLORTEMP_GRAYLEVEINFO_FILENAME = ConstValue.COMMONDATA_PATH + "GrayLevelDataInfo.gl";
        private int _ctrlEndPoint;
        private int _grayDepth;
        /// <summary>
        /// Part count per refresh as clamped by the private UpdateParameters; GetCdf and GetMinOE
        /// match file entries against it, so it must be set before they run.
        /// </summary>
        protected int _partNumPerRef;
        byte _dclkUnitCycle= 0;
        int _scanCount = 0;
        float _fieldPeriod = 0;
        /// <summary>
        /// Margin in milliseconds subtracted from the field period. It is static and mutable: the
        /// public UpdateParameters rewrites it to 0.02 or 0.05, which changes later results of
        /// GetPatrNumPerRef and of every other instance.
        /// </summary>
        public static float SUBDIFF = 0.2f;
        float _vsFreq = 60;

        int _blackingTime = 0;
        int _m1TranCntNum = 3;
        int _m2TranCntNum = 3;
        GrayRealizeType _grayRealize = GrayRealizeType.GrayRealizeType_SM16207;
        protected int _maxLoadedPixels = 0;
        protected int _maxSubFieldRatio = 0;
        protected int _shiftNumPerSubField = 0;
        ScanBoardProperty _scanBdProperty = null;
        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency = 0;//亮度
        /// <summary>
        /// Written by the SM16237D path through GetBrightEfficiency(int, int, ChipType), and by the
        /// CDF path and GetMinOE, where it is floored at 1.
        /// </summary>
        protected int _minOE = 0;

        public int LightTimePerSubField { get; private set; } = 0;
        public int TotalLightCdfResault { get; private set; } = 0;
        public int LightTimeNum2 { get; private set; } = 0;


        protected int _totalGclkUnitNumPerScan = 0;
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        /// <summary>
        /// Computed from _totalUnitNumPerSubField on each read, not from _maxLoadedPixels, so it is
        /// current even if GetMaxLoadedPixels never ran.
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return true; } }
        public int MinimumOE { get { return _minOE; } }
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUnitNumPerScan; } }
       
       		protected int _gclkNumPerRef = 0;

        protected int _refNumPerVs = 0;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs { get => _refNumPerVs; }


        /// <summary>
        /// 根据像素时钟单元周期、扫描方式、场频和移位单元数计算每刷的分段数。
        /// </summary>
        /// <param name="dclkUnitCycle">像素时钟单元的周期（8,9,10。。。)自定义</param>
        /// <param name="scanCount">扫描方式（1, 2, 4)</param>
        /// <param name="vsFreq">显示屏扫描双场频率</param>
        /// <param name="shiftUniNum">移位单元数</param>
        public static int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            float fieldPeriod = 1000f / vsFreq;
            // Truncates toward zero; the local shadows the field, which stays unchanged. Example
            // with SUBDIFF 0.05, vsFreq 60, dclkUnitCycle 8, shiftUniNum 60 and scanCount 4: the
            // period is 16.6667 ms, and (16.6167 × 1e6 / (8 × 8 × 64) − 1) / 8 = (4056.8 − 1) / 8
            // ≈ 506.97, returned as 506.
            int _partNumPerRef = (int)((((fieldPeriod - SUBDIFF) * 1e6f / (dclkUnitCycle * 8 * (shiftUniNum + 4))) - 1) / (scanCount * 2));
            return _partNumPerRef;
        }

        /// <summary>
        /// Stores scanBdProp and changes it in place. It sets IsEnableTranCntNum and resets the
        /// M1/M2 counts to 3, and after the inner calculation it copies the totals, light times and
        /// transfer counts back. The copy-back also runs when the inner call returns false, so the
        /// property then gets the values computed up to that point.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            this._scanBdProperty = scanBdProp;
            LEDModuleProperty ledModuleProperty = this._scanBdProperty.StandardLedModuleProp;
            bool result = false;
            if (_scanBdProperty.IsIrRegular == false)
            {
                // Regular layouts derive shift units from module size, point table and data
                // direction. SerialP2 multiplies by the serial colour count, and symmetrical
                // output halves the result with integer division, e.g. 3 × 41 = 123 becomes 61.
                this._shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols, ledModuleProperty.ModulePixelRows, ledModuleProperty.TotalPointInTable, ledModuleProperty.DataDirectType, this._scanBdProperty.Width, this._scanBdProperty.Height);
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.SerialP2)
                {
                    int colorDriveNum = ledModuleProperty.SerialColorNum;
                    _shiftNumPerSubField = colorDriveNum * _shiftNumPerSubField;
                }
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    this._shiftNumPerSubField = this._shiftNumPerSubField / 2;
                }
            }
            else //不规则时计算不规则偏移单元数
            {
                this._shiftNumPerSubField = this._scanBdProperty.ShiftUnitNum;
            }
            // Clear-blank-line mode enables the transfer counts and narrows SUBDIFF to 0.02 ms,
            // otherwise it is 0.05 ms. This must come before the inner call, which reads SUBDIFF.
            if (this._scanBdProperty.IsOpenClearBlankLine)
            {
                this._scanBdProperty.IsEnableTranCntNum = true;
                SUBDIFF = 0.02f;
            }
            else
            {
                this._scanBdProperty.IsEnableTranCntNum = false;
                SUBDIFF = 0.05f;
            }
            this._scanBdProperty.M1TranCntNum = 3;
            this._scanBdProperty.M2TranCntNum = 3;
            // SubFields is passed as the part count per refresh; the inner overload raises values
            // below 16 to 16.
            result = this.UpdateParameters(vsFreq, this._scanBdProperty.SubFields);

            this._scanBdProperty.TotalUnitNum = this._totalUnitNumPerSubField;
            // The ushort cast keeps only the low 16 bits of the GCLK count.
            this._scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this._totalGclkUnitNumPerScan;
            this._scanBdProperty.TotalLightCdfResault = this.TotalLightCdfResault;
            this._scanBdProperty.LightTime = this.LightTimePerSubField;
            this._scanBdProperty.LightTimeNum2 = this.LightTimeNum2;
            this._scanBdProperty.M1TranCntNum = this._m1TranCntNum;
            this._scanBdProperty.M2TranCntNum = this._m2TranCntNum;
            return result;
        }
        /// <summary>
        /// 使用logicCaculator同样的计算，在此基础上修改。
        /// </summary>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        private bool UpdateParameters(float vsFreq, int partNumPerRef)
        {
            // The first timing estimate reads _m1TranCntNum, so it is reset to 3 here; the real
            // count is recalculated at the end from the resulting unit total.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _grayDepth = _scanBdProperty.GrayDepth;
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            _grayRealize = _scanBdProperty.GrayRealize;

            if (partNumPerRef < 16)
            {
                partNumPerRef = 16;
            }


            _partNumPerRef = partNumPerRef;
            _ctrlEndPoint = _scanBdProperty.CtrlEndPoint;




            float rt = 1;
            float rb = 0;
            float rc = 1;



            // Worked example with vsFreq 60, SUBDIFF 0.05, scanCount 4, refNumPerVs 1,
            // partNumPerRef 16, dclk 8 and blanking 5: rt = (125 × 16616.67 − (4 × 3 × 4 × 16 + 4
            // × 16)) / 8 = (2077083.3 − 832) / 8 ≈ 259531.4; rb = 5 × 4 × 16 + 1 + 16 = 337; rc =
            // 2 × 4 × 16 + 1 = 129.
            rt = (float)((125.0 * ((_fieldPeriod - SUBDIFF) * 1000f) - ((_m1TranCntNum + 1) * 3 * _scanCount * _refNumPerVs * partNumPerRef + (_m1TranCntNum + 1) * _refNumPerVs * partNumPerRef))

          / _dclkUnitCycle);
            rb = _blackingTime * _refNumPerVs * _scanCount * partNumPerRef + _refNumPerVs + _refNumPerVs * partNumPerRef;
            rc = 2 * _scanCount * _refNumPerVs * partNumPerRef + 1;



            // Truncating division: (259531.4 − 337) / 129 ≈ 2009.26 gives 2009 units per
            // sub-field. Then TotalLightCdfResault = 2 × 2009 × 8 − 32 = 32112 and the GCLK count
            // is 2004.
            _totalUnitNumPerSubField = (int)((rt - rb) / rc);

            TotalLightCdfResault = 2 * _totalUnitNumPerSubField * _dclkUnitCycle - 32;
            this._totalGclkUnitNumPerScan = _totalUnitNumPerSubField - 5;



            // SM16237D takes its light times and efficiency from OEFileCreator tables for
            // Chip_SM16237DS. Gray depth is first clamped to 12–15 (16 becomes 15, 10 becomes 12),
            // and the clamped value stays in _grayDepth.
            if (_grayRealize == GrayRealizeType.GrayRealizeType_SM16237D)
            {
                if (_grayDepth > 15)
                {
                    _grayDepth = 15;
                }
                else if (_grayDepth < 12)
                {
                    _grayDepth = 12;
                }

                LightTimePerSubField = this.GetLightTimeNum1(_grayDepth, partNumPerRef, ChipType.Chip_SM16237DS);
                LightTimeNum2 = this.GetLightTimeNum2(_grayDepth, partNumPerRef, ChipType.Chip_SM16237DS);
                _brightEfficiency = this.GetBrightEfficiency(_grayDepth, partNumPerRef, ChipType.Chip_SM16237DS);
            }
            else
            {
                // Other gray types need a CDF entry for the current gray depth and part count.
                // Without one the method returns false before the transfer count is recalculated,
                // and LightTimeNum2 keeps its previous value.
                int cdfData = 0;
                if (!GetCdf(ref cdfData))
                {
                    return false;
                }

                // Integer arithmetic: with TotalLightCdfResault 32112, cdfData 4000 and ratio
                // 1000, the light time is 8028 and the minimum OE is 32112 × 8 / 4000 = 64;
                // results below 1 are raised to 1.
                LightTimePerSubField = TotalLightCdfResault * _maxSubFieldRatio / cdfData;
                _minOE = TotalLightCdfResault * 8 / cdfData;
                if (_minOE < 1)
                {
                    _minOE = 1;
                }
                // Must follow the _minOE assignment, because this overload computes from _minOE
                // and does not read its argument.
                _brightEfficiency = GetBrightEfficiency(cdfData);
            }

            // Recomputes the transfer count from the time left after the unit total. Continuing
            // the example: rb = 129 × 2009 + 337 = 259498 and rc = 16 × 8 + 8 = 136, so (2077083.3
            // − 2075984 − 136) / 192 − 1 ≈ 4.02, giving 4.
            rt = (float)(125.0 * ((_fieldPeriod - SUBDIFF) * 1000));
            rb = (2 * _scanCount * _refNumPerVs * partNumPerRef + 1) * _totalUnitNumPerSubField + _blackingTime * _refNumPerVs * _scanCount * partNumPerRef + _refNumPerVs + _refNumPerVs * partNumPerRef;
            rc = _refNumPerVs * partNumPerRef * _dclkUnitCycle + _refNumPerVs * _dclkUnitCycle;
            _m1TranCntNum = (int)((rt - rb * _dclkUnitCycle - rc) / (3 * _scanCount * _refNumPerVs * partNumPerRef) - 1);
            //防止过大
            if (_m1TranCntNum > 32)
            {
                _m1TranCntNum = 32;
            }
            // Only an upper bound of 32 is applied; M2 takes the same value as M1.
            _m2TranCntNum = _m1TranCntNum;
            return true;
        }

        /// <summary>
        /// Receives partNumPerRef as subFields. It scales the low-zone OE from the light total and
        /// derives the high-zone OE in proportion to the zones' minimum OEs and part counts. It
        /// weights each zone by 2^depth − 1, multiplies by scanCount × refNumPerVs and divides by
        /// the field period, and it also sets _minOE to the smaller zone OE, truncated.
        /// </summary>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            int graydepth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int graydepth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);
            int minOE1 = OEFileCreator.GetMinOEFromHighPartZone(grayDepth, subFields, chip);
            int minOE2 = OEFileCreator.GetMinOEFromLowPartZone(grayDepth, subFields, chip);
            int partNum1 = OEFileCreator.GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int partNum2 = OEFileCreator.GetPartNumOfLowPartZone(grayDepth, subFields, chip);
            int sumTcdf = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            // All operands are int; the × 8 is applied before the division, which truncates before
            // the float conversion. A zero sumTcdf throws DivideByZeroException.
            float caclOE2 = this.TotalLightCdfResault * minOE2 * partNum2 * 8 / sumTcdf;
            // Float arithmetic from here on, but it starts from the already truncated caclOE2; a
            // zero minOE2 gives infinity or NaN here instead of an exception.
            float caclOE1 = caclOE2 * minOE1 * partNum1 / minOE2;
            float brightEff = ((float)(Math.Pow(2, graydepth1) - 1) * caclOE1 + (float)(Math.Pow(2, graydepth2) - 1) * caclOE2);
            //   单位:correct brightness unit /S 也就是教正后的亮度单位（消除不同厂家亮度系数的影响）
            float refNum = _scanCount * _refNumPerVs;
            // Milliseconds times 1e6 gives the period in nanoseconds.
            float cycle = this._fieldPeriod * 1000000;
            float coe = brightEff * refNum / cycle;
            _minOE = (int)Math.Min(caclOE1, caclOE2);
            return coe;
        }

        /// <summary>
        /// Both GetLightTimeNum helpers set their property as a side effect and return the same
        /// value, which the caller assigns again; integer division truncates, and a zero Tcdf sum
        /// throws.
        /// </summary>
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int sumTcdf = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int maxtcdf1 = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            LightTimePerSubField = TotalLightCdfResault * maxtcdf1 / sumTcdf;
            return LightTimePerSubField;
        }

        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int sumTcdf = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int maxtcdf2 = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            LightTimeNum2 = TotalLightCdfResault * maxtcdf2 / sumTcdf;
            return LightTimeNum2;
        }

        /// <summary>
        /// Expects cdf to arrive as 0: with no matching entry it keeps its incoming value, and the
        /// cdf &lt;= 0 check reports failure. Gray depth 10 or 11 with 24 parts reads the .gl file
        /// instead. Other cases scan the .cdf list and take the first entry whose GrayLevel and
        /// RefreshRate match.
        /// </summary>
        private bool GetCdf(ref int cdf)
        {
            IList<CDFTotalList> cdfTotalList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> binaryCdfTotalList = new BinarySerialize<IList<CDFTotalList>>();

            if (_grayDepth == 10 || _grayDepth == 11)
            {
                if (_partNumPerRef == 24)
                {
                    if (!GetCDFData(_grayDepth, _partNumPerRef, out cdf, out _maxSubFieldRatio))
                    {
                        return false;
                    }
                }
                else
                {
                    if (binaryCdfTotalList.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfTotalList))
                    {
                        for (int i = 0; i < cdfTotalList.Count; i++)
                        {
                            CDFTotalList temp = cdfTotalList[i];
                            // int.Parse throws on a GrayLevel that is not an integer, so a
                            // malformed entry ends the search with an exception, not a false
                            // return.
                            if (int.Parse(temp.GrayLevel) == _grayDepth && temp.RefreshRate == _partNumPerRef)
                            {
                                cdf = temp.CDFData;
                                _maxSubFieldRatio = temp.MaxSubFieldRatio;
                                break;
                            }
                        }

                        if (cdf <= 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (binaryCdfTotalList.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfTotalList))
                {
                    for (int i = 0; i < cdfTotalList.Count; i++)
                    {
                        CDFTotalList temp = cdfTotalList[i];
                        if (int.Parse(temp.GrayLevel) == _grayDepth && temp.RefreshRate == _partNumPerRef)
                        {
                            cdf = temp.CDFData;
                            _maxSubFieldRatio = temp.MaxSubFieldRatio;
                            break;
                        }
                    }

                    if (cdf <= 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the first GrayLevelData of the first matching entry: cdfData is DataC + DataD +
        /// DataF and maxRatio is DataC, so 100, 20 and 30 give 150 and 100.
        /// </summary>
        private bool GetCDFData(int grayBit, int partNumPerRef, out int cdfData, out int maxRatio)
        {
            cdfData = 0;
            maxRatio = 0;
            IList<GrayLevelList> grayLevelList = new List<GrayLevelList>();
            BinarySerialize<IList<GrayLevelList>> graylevelList = new BinarySerialize<IList<GrayLevelList>>();
            if (graylevelList.DeSerialize(COLORTEMP_GRAYLEVEINFO_FILENAME, ref grayLevelList))
            {
                List<GrayLevelData> cpd2GrayLevelDataList = null;
                for (int i = 0; i < grayLevelList.Count; i++)
                {
                    XmlFileData temp = grayLevelList[i].XmlFileDataValue;
                    if (int.Parse(temp.GrayLevel) == grayBit && temp.RefreshRate == partNumPerRef)
                    {
                        cpd2GrayLevelDataList = grayLevelList[i].GrayLevelDataList;
                        break;
                    }
                }
                if (cpd2GrayLevelDataList == null || cpd2GrayLevelDataList.Count == 0)
                {
                    return false;
                }
                cdfData = cpd2GrayLevelDataList[0].DataC + cpd2GrayLevelDataList[0].DataD + cpd2GrayLevelDataList[0].DataF;
                maxRatio = cpd2GrayLevelDataList[0].DataC;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The argument is not read; the result uses _minOE. With depth 10, _minOE 64, scanCount 4,
        /// refNumPerVs 1 and 60 Hz it is 1023 × 64 × 4 / 16666667 ≈ 0.0157.
        /// </summary>
        private float GetBrightEfficiency(int cdfData)
        {
            double rm;
            rm = Math.Pow(2, _grayDepth);
            float temp = (float)((rm - 1) * _minOE * _scanCount * _refNumPerVs / (this._fieldPeriod * 1000000));
            return temp;
        }

        /// <summary>
        /// Repeats the .cdf lookup and the CDF-path calculations of UpdateParameters for the stored
        /// gray depth and part count, without the .gl case. It needs TotalLightCdfResault and
        /// _partNumPerRef from an earlier calculation, and it returns false when the file cannot be
        /// read or no positive entry matches.
        /// </summary>
        private bool GetMinOE()
        {
            int cdfData = 0;
            IList<CDFTotalList> cdfTotalList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> binaryCdfTotalList = new BinarySerialize<IList<CDFTotalList>>();

            int ptNumPerRef = this._partNumPerRef;
            {
                if (binaryCdfTotalList.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfTotalList))
                {
                    for (int i = 0; i < cdfTotalList.Count; i++)
                    {
                        CDFTotalList temp = cdfTotalList[i];
                        if (int.Parse(temp.GrayLevel) == _grayDepth && temp.RefreshRate == ptNumPerRef)
                        {
                            cdfData = temp.CDFData;
                            _maxSubFieldRatio = temp.MaxSubFieldRatio;
                            break;
                        }
                    }
                    if (cdfData <= 0)
                    {
                        return false;
                    }

                    LightTimePerSubField = TotalLightCdfResault * _maxSubFieldRatio / cdfData;
                    _minOE = TotalLightCdfResault * 8 / cdfData;
                    if (_minOE < 1)
                    {
                        _minOE = 1;
                    }
                    _brightEfficiency = this.GetBrightEfficiency(cdfData);//计算亮度
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        protected virtual void GetMaxLoadedPixels()
        {
            // Stores the same total − 3 value that MaxLoadedPixels computes on demand; 2009 units
            // give 2006.
            this._maxLoadedPixels = this._totalUnitNumPerSubField - 3;
        }
    }
}
