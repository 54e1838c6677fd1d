/*
 * Works out MBI5034B scan-board timing from a ScanBoardProperty and a frame rate. It finds how
 * many clock units fit in one subfield, the transfer counts M1/M2, brightness efficiency, minimum
 * OE and subfields per refresh. The public UpdateParameters must run first: it stores the property
 * object, and every later step reads from it and writes its results back into it. In Precision
 * gray mode, values come from the static OEDiscriptionItemList lookup; in the other modes they
 * come from OEFileCreator formulas. SUBDIFF is a static value set on each update, so all instances
 * and GetPatrNumPerRef share the last value set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片能力 -- MBI5034B
    /// </summary>
    public class ChipMBI5034BScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 亮度补偿构造函数
        /// </summary>
        public ChipMBI5034BScannerCapability() { }


        /// <summary>
        /// 亮度补偿构造函数
        /// </summary>
        /// <param name="oEDiscriptionItemList"></param>
        public ChipMBI5034BScannerCapability(List<OEDiscriptionItem> oEDiscriptionItemList)
        {
            // This writes a static property, so the list becomes the lookup source for every
            // instance.
            OEDiscriptionItemList = oEDiscriptionItemList;
        }

        #region IScanBoardCapability 成员

        /// <summary>
        /// UpdateParameters
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Both values must be stored before the private overload runs, because it reads its
            // inputs from _scanBdProperty rather than from most of its own arguments.
            this._scanBdProperty = scanBdProp;
            this._vsFreq = vsFreq;

            var ledModuleProp = _scanBdProperty.StandardLedModuleProp;
            if (!this._scanBdProperty.IsIrRegular)
            {
                // For a regular layout, the shift count comes from the module size, point table
                // and data direction against the board size.
                this._shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                                                ledModuleProp.ModulePixelRows,
                                                ledModuleProp.TotalPointInTable,
                                                ledModuleProp.DataDirectType,
                                                _scanBdProperty.Width,
                                                _scanBdProperty.Height);

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.OTLed)
                {
                    int serialDeep = ledModuleProp.SerialColorNum;
                    // OT LED drive multiplies by the serial color count. For example, 128 shift
                    // units with 3 serial colors gives 384.
                    this._shiftNumPerSubField = serialDeep * this._shiftNumPerSubField;
                }

                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output splits the work in two with integer division, so 384
                    // becomes 192 and an odd count rounds down.
                    this._shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // Irregular boards give the shift count directly.
                this._shiftNumPerSubField = this._scanBdProperty.ShiftUnitNum;
            }

            #region 消隐参考计算机制

            // Both branches enable the transfer count. Only the reserved margin differs: 0.02 ms
            // with blank-line clearing and 0.1 ms without. SUBDIFF is static, so this also changes
            // results for other instances.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = true;
                SUBDIFF = 0.02f;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = true;
                SUBDIFF = 0.1f;
            }
            #endregion

            // The ref arguments point into the property object's own fields, so any write through
            // them lands in _scanBdProperty directly.
            UpdateParameters(this._scanBdProperty.DclkUnitCycle,
                                 this._scanBdProperty.GCLKRate,
                                 (int)this._scanBdProperty.StandardLedModuleProp.ScanType,
                                 vsFreq,
                                 this._scanBdProperty.BlankUnitNumPerScan,
                                 this._scanBdProperty.SubFields,
                                 ref this._scanBdProperty.RefNumPerVs,
                                 ref this._scanBdProperty.GrayDepth,
                                 scanBdProp.LowGrayQuery,
                                 scanBdProp.GrayMode,
                                 scanBdProp.BlankUnitNumPerScan);
            return true;
        }

        /// <summary>
        /// UpdateParameters
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="scanCnt"></param>
        /// <param name="vsFreq"></param>
        private void UpdateParameters(byte dclkUnitCycle,
                                byte gclkUnitCycle,
                                int scanCnt,
                                float vsFreq,
                                int blackTime,
                                int partNumPerRef,
                                ref int refNumPerVs,
                                ref byte grayScale,
                                LowGrayQueryMode queryMode,
                                GrayModeType grayMode,
                                int blankUnitNumPerScan)
        {
            // Timing inputs are taken again from the stored property, which is why it must already
            // be set.
            this._unitCycle = this._scanBdProperty.DclkUnitCycle;
            this._refNumPerVs = this._scanBdProperty.RefNumPerVs;
            this._scanCount = (int)this._scanBdProperty.StandardLedModuleProp.ScanType;
            this._grayDepth = this._scanBdProperty.GrayDepth;
            // The field period is in milliseconds. For example, 60 Hz gives 16.667 ms.
            this._fieldPeriod = (1000 / vsFreq);
            this._vsFreq = vsFreq;
            this._blackingTime = this._scanBdProperty.BlankUnitNumPerScan;
            this._grayRealize = this._scanBdProperty.GrayRealize;
            this._ctrlEndPoint = this._scanBdProperty.CtrlEndPoint;
            this._queryMode = queryMode;
            this._grayMode = grayMode;
            this._partNumPerRef = partNumPerRef;
            this._blankUnitNumPerScan = blankUnitNumPerScan;

            // Outside Precision mode, the low-gray query modes take bits from the working gray
            // depth: P1 takes 2 and P2 takes 3, so 16 bits becomes 14 or 13. Only the local copy
            // changes; the property's GrayDepth is untouched.
            if (this._grayRealize != GrayRealizeType.Precision)
            {
                if (queryMode == LowGrayQueryMode.COutOfFrameP1)
                {
                    this._grayDepth -= 2;
                }
                else if (queryMode == LowGrayQueryMode.COutOfFrameP2)
                {
                    this._grayDepth -= 3;
                }
            }
            // The unit count is clamped to 4095 before GetBrightEfficiency and GetMinOE run,
            // because both read _totalUnitNumPerSubField. Calling them earlier would use the
            // previous update's value.
            this._totalUnitNumPerSubField = Math.Min(GetTotalUnitNumPerSubFieldNew(), MAX_TOTALUNITNUM_COUNT);
            this._brightEfficiency = GetBrightEfficiency();
            // GetMinOE gives units of unit cycles, and the result is scaled by 8 to get the stored
            // minimum OE.
            this._minOE = GetMinOE() * 8;
            this._subFieldNumPerRef = GetSubFieldNumPerRef(this._grayDepth, this._grayMode,
                                                            this._grayRealize, this._queryMode);


            this._totalUnitNumPerSubField = Math.Min(this._totalUnitNumPerSubField, MAX_TOTALUNITNUM_COUNT);
            // The GCLK count per scan is fixed at 4096 for this chip, whatever the board settings.
            // It is written back with the unit count so the property object carries the results.
            this._totalGclkUnitNumPerScan = 4096;
            this._scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this._totalGclkUnitNumPerScan;
            this._scanBdProperty.TotalUnitNum = this._totalUnitNumPerSubField;
        }

        /// <summary>
        /// 获取一场中的消隐时间
        /// </summary>
        /// <returns></returns>
        private int GetTotalUnitNumPerSubFieldNew()
        {
            // The transfer counts start at the floor value 3 for the first pass, then get
            // recomputed below from the time left over.
            this._m1TranCntNum = 3;
            this._m2TranCntNum = 3;
            int subFieldNumPerRef = GetSubFieldNumPerRef(this._grayDepth,
                                                         this._grayMode,
                                                         this._grayRealize,
                                                         this._queryMode);

            float deltaBlackUnit = 3;

            float t1, t2, t3, t4, t5, t6, t7, t8;
            // t1 is the clock budget of one field: REFERENCE_CLOCK times the field period less
            // SUBDIFF, in microseconds. For example, 125 × (16.667 − 0.1) × 1000 ≈ 2,070,833.
            t1 = REFERENCE_CLOCK * (this._fieldPeriod - SUBDIFF) * 1000;
            t2 = deltaBlackUnit + 1;
            // t3 and t4 are clocks for each refresh: transfer overhead for each part, and blanking
            // for each part in every scan line.
            t3 = this._m1TranCntNum + 1 + 1 + this._partNumPerRef * (this._unitCycle + (this._m1TranCntNum + 1) + 1);
            t4 = this._partNumPerRef * (this._blankUnitNumPerScan * this._unitCycle + (this._m1TranCntNum + 1) + 1);

            t5 = this._unitCycle + 2 * (this._m2TranCntNum + 1) + 2;

            // t6 and t7 scale that overhead by refreshes and scans. t8 is the clocks that one
            // extra unit per subfield costs across every subfield of the field, plus one.
            t6 = (_refNumPerVs) * t3 + (_refNumPerVs) * _scanCount * t4;
            t7 = (_refNumPerVs) * _scanCount * subFieldNumPerRef * (this._m1TranCntNum + 2);
            t8 = (((_refNumPerVs) * _scanCount * subFieldNumPerRef + 1) * this._unitCycle);

            // Whatever remains of the budget after overhead, divided by the cost per unit, is
            // truncated toward zero to get the unit count.
            float totalUnitNumPerSubFieldF = (t1 - t5 - t6 - t7) / t8;
            int totalUnitNumPerSubField = (int)totalUnitNumPerSubFieldF;

            // With the unit count fixed, the leftover clocks are spread back over the transfer
            // counts.
            t2 = this._unitCycle + (_refNumPerVs) * _partNumPerRef * this._unitCycle;
            t3 = (_refNumPerVs) * _scanCount * _partNumPerRef * _blankUnitNumPerScan * this._unitCycle + totalUnitNumPerSubField * t8;
            t4 = _refNumPerVs * (_partNumPerRef + 1) + (_refNumPerVs) * _scanCount * _partNumPerRef + (_refNumPerVs) * _scanCount * subFieldNumPerRef + 2;
            this._m1TranCntNum = (int)((t1 - t2 - t3) / t4 - 2);

            // M1 never drops below 3, even when the leftover budget is negative. M2 always mirrors
            // M1.
            if (this._m1TranCntNum < 3)
            {
                this._m1TranCntNum = 3;
            }
            this._m2TranCntNum = this._m1TranCntNum;

            // Both counts are written to the property object as a side effect, so callers read
            // them from there after an update.
            this._scanBdProperty.M1TranCntNum = this._m1TranCntNum;
            this._scanBdProperty.M2TranCntNum = this._m2TranCntNum;

            return totalUnitNumPerSubField;
        }

        /// <summary>
        /// 获取一场OE时间内分为的子场的个数
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <param name="realizeMode"></param>
        /// <param name="queryMode"></param>
        /// <returns></returns>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode)
        {
            int subFieldNumPerRef = 0;
            if (realizeMode != GrayRealizeType.Precision)
            {
                // Non-Precision modes use the formula in OEFileCreator.
                subFieldNumPerRef = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem oeDiscriptionItem;
                FindOEDiscriptionItemParams findOEDIParams = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                // Precision mode needs a description item that matches realize mode, gray depth
                // and gray mode. If the list is null or has no match, the method returns 0.
                if (OEDiscriptionItemList != null &&
                    OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findOEDIParams, out oeDiscriptionItem))
                {
                    subFieldNumPerRef = oeDiscriptionItem.TotalSubFieldsNum;
                }
            }
            return subFieldNumPerRef;
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <returns></returns>
        protected float GetBrightEfficiency()
        {
            float brightEfficiency = 0;
            if (this._grayRealize == GrayRealizeType.Precision)
            {
                OEDiscriptionItem oeDiscriptionItem;
                FindOEDiscriptionItemParams findOEDIParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayDepth, _grayMode);
                // Unlike GetSubFieldNumPerRef, this lookup does not check the list for null first.
                // A miss gives an efficiency of 0.
                bool findSucessed = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findOEDIParams, out oeDiscriptionItem);
                if (!findSucessed)
                {
                    return 0;
                }

                brightEfficiency = OEFileCreator.GetBrightEfficiencyFromDiscriptionItem(oeDiscriptionItem);
            }
            else
            {
                int subFieldNumForBit15 = OEFileCreator.GetSubFieldNumForBit15(_grayDepth, _grayMode);  //最高有效位场数
                int subFieldNumPerRef = GetSubFieldNumPerRef(_grayDepth, _grayMode, _grayRealize, _queryMode);

                // 每场时间中亮灯时间的占比 * 最高有效位子场数占一场内子场数的一半；相关公式见硬件OE文件夹Word文档。
                float x1 = (_fieldPeriod - SUBDIFF) / _fieldPeriod * (subFieldNumForBit15 * 2.0f / subFieldNumPerRef);

                // 计算本芯片、本扫描模式下一个唯一时钟周期的时间
                float y1 = (subFieldNumPerRef / _partNumPerRef * TotalUnitNumPerSubField + this._blankUnitNumPerScan);
                float y2 = 1 - _blankUnitNumPerScan / y1;

                // 关键算法  亮灯时间占比 * 唯一时钟比
                brightEfficiency = x1 * y2;

                if (_grayRealize == GrayRealizeType.Normal || _grayRealize == GrayRealizeType.OneDotChangeFourFrame)
                {
                    // Normal and OneDotChangeFourFrame modes get a fixed 0.03 added on top of the
                    // computed ratio.
                    brightEfficiency += 0.03f;
                }
            }

            return brightEfficiency;
        }

        /// <summary>
        /// 获取最小OE值
        /// </summary>
        /// <returns></returns>
        protected int GetMinOE()
        {
            float oERatio = 0.0f;

            if (this._grayRealize == GrayRealizeType.Precision)
            {
                OEDiscriptionItem oeDiscriptionItem;
                FindOEDiscriptionItemParams findOEDIParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayDepth, _grayMode);
                bool findSucessed = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findOEDIParams, out oeDiscriptionItem);
                if (!findSucessed)
                {
                    return 0;
                }

                oERatio = OEFileCreator.GetMinOERadioFromDiscriptionItem(oeDiscriptionItem);
            }
            else
            {
                // Outside Precision mode, the ratio is a power of two with an exponent of zero or
                // below, so it is at most 1.
                oERatio = (float)Math.Pow(2, GetOERatio(_grayDepth, _grayMode));
            }

            // The usable units leave out two of the subfield's units. For example, 100 units at 4
            // cycles gives 392, and a ratio of 0.25 gives 98; UpdateParameters then scales that to
            // 784.
            int actualUnitNum = (this._totalUnitNumPerSubField - 2) * this._unitCycle;
            return (int)(actualUnitNum * oERatio);
        }

        /// <summary>
        /// OE比值计算
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <returns></returns>
        protected static int GetOERatio(int grayScale, GrayModeType grayMode)
        {
            // The loop counts how many bit positions come after the top-bit subfield count has
            // been halved down to zero. For example, a count of 4 at 14 bits stays non-zero for 3
            // steps, so pow ends at −11. A count of 0 gives −grayScale.
            int subFieldNumForBit15 = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int pow = 0;
            int valid = subFieldNumForBit15;
            for (int i = grayScale - 1; i >= 0; i--)
            {
                if (valid >= 1)
                {
                    pow = 0;
                }
                else
                {
                    pow--;
                }
                valid = valid / 2;
            }

            return pow;
        }

        /// <summary>
        /// GetGrayScaleAndMode
        /// </summary>
        /// <param name="subFieldNumPerRef"></param>
        /// <param name="grayBits"></param>
        /// <param name="grayMode"></param>
        /// <returns></returns>
        public static bool GetGrayScaleAndMode(int subFieldNumPerRef, out byte grayBits, out GrayModeType grayMode)
        {
            grayBits = 0x0B;
            grayMode = GrayModeType.Linear;

            int curSubField;

            // Searches gray depths 11 to 16 and every gray mode in order, using Normal realize and
            // no query. The first depth and mode whose subfield count matches is returned.
            for (byte i = 11; i <= 16; i++)
            {
                for (byte j = 0; j < (byte)GrayModeType.GrayModeNum; j++)
                {
                    curSubField = OEFileCreator.GetSubFieldNumPerRef(i, (GrayModeType)j, GrayRealizeType.Normal, LowGrayQueryMode.NoQuery);
                    if (curSubField == subFieldNumPerRef)
                    {
                        grayBits = i;
                        grayMode = (GrayModeType)j;
                        return true;
                    }
                }
            }

            // With no match, the outputs keep their defaults of 11 bits and Linear, and the result
            // is false.
            return false;
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <param name="grayDepth"></param>
        /// <param name="subFields"></param>
        /// <param name="chip"></param>
        /// <returns></returns>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            // The zone values S1/S2, Y1/Y2, M1/M2 and the TCDF sum all come from OEFileCreator for
            // the given depth, subfield count and chip.
            int grayDepth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);  //S1；
            int grayDepth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);  //S2
            int minOEFromAZone = OEFileCreator.GetMinOEFromAZone(grayDepth, subFields, chip); //Y1
            int minOEFromBZone = OEFileCreator.GetMinOEFromBZone(grayDepth, subFields, chip);  //Y2
            int partNumOfZoneA = OEFileCreator.GetPartNumOfZoneA(grayDepth, subFields, chip);  //M1
            int partNumOfZoneB = OEFileCreator.GetPartNumOfZoneB(grayDepth, subFields, chip);  //M2
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);                //TCDfSum

            // The product is divided by tcdfSum in integers before the result is scaled by 8, so
            // the remainder is lost. A tcdfSum of 0 throws.
            float lightTimePerSubField2 = this.TotalLightCdfResault * minOEFromBZone * partNumOfZoneB / tcdfSum * 8;
            float lightTimePerSubField1 = lightTimePerSubField2 * partNumOfZoneA * minOEFromAZone;
            float sumLightTimePerSubField = (float)(Math.Pow(2, grayDepth2) - 1) * lightTimePerSubField1 + (float)(Math.Pow(2, grayDepth1) - 1) * lightTimePerSubField2;
            float denominator = this._scanCount * this._refNumPerVs;
            float period = this._fieldPeriod * 1000000;
            float brightEfficiency = sumLightTimePerSubField * denominator / period;
            // This overload also overwrites _minOE with the smaller of the two light times.
            this._minOE = (int)Math.Min(lightTimePerSubField1, lightTimePerSubField2);

            return brightEfficiency;
        }

        /// <summary>
        /// maximum value of LightCdf
        /// </summary>
        /// <param name="grayDepth"></param>
        /// <param name="subFields"></param>
        /// <param name="chip"></param>
        /// <returns></returns>
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax1 = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);  //Tcdf Max1
            // Integer division, so the result truncates. It is stored in LightTimePerSubField as
            // well as returned.
            this.LightTimePerSubField = this.TotalLightCdfResault * tcdfMax1 / tcdfSum;
            return this.LightTimePerSubField;
        }


        /// <summary>
        /// get lightTimepersubfield
        /// </summary>
        /// <param name="grayDepth"></param>
        /// <param name="subFields"></param>
        /// <param name="chip"></param>
        /// <returns></returns>
        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax2 = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            this.LightTimeNum2 = this.TotalLightCdfResault * tcdfMax2 / tcdfSum;
            return this.LightTimeNum2;
        }

        /// <summary>
        /// GetCdf
        /// </summary>
        /// <param name="cdf"></param>
        /// <returns></returns>
        private bool GetCdf(ref int cdf)
        {
            IList<CDFTotalList> cdfList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> bsList = new BinarySerialize<IList<CDFTotalList>>();

            // Entries are matched against the part count per refresh, stored here as the refresh
            // rate.
            int refreshRate = _partNumPerRef;
            // If the cdf file cannot be deserialized, the method returns false and cdf is left
            // unchanged.
            if (!bsList.DeSerialize(ColorTempCdfDataInfoFileName, ref cdfList))
            {
                return false;
            }

            for (int i = 0; i < cdfList.Count; i++)
            {
                CDFTotalList item = cdfList[i];

                // GrayLevel is parsed as text, so a non-numeric entry throws FormatException. The
                // first matching entry wins.
                if (Int32.Parse(item.GrayLevel) == this._grayDepth && item.RefreshRate == refreshRate)
                {
                    cdf = item.CDFData;

                    this._maxSubFieldRatio = item.MaxSubFieldRatio;

                    break;
                }
            }
            // If nothing matches, cdf keeps whatever value the caller passed in, so the result
            // depends on that starting value being 0 or less.
            if (cdf <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <param name="cdfData"></param>
        /// <returns></returns>
        private float GetBrightEfficiency(int cdfData)
        {
            double maxSubFieldData = Math.Pow(2, this._grayDepth);
            // Efficiency is the full-scale light time, (2^depth − 1) × minimum OE × scans ×
            // refreshes, divided by the field period in nanoseconds.
            float brightEfficiency = (float)(((maxSubFieldData - 1) * this._minOE * this._scanCount * this._refNumPerVs) / (this._fieldPeriod * 1000000));

            return brightEfficiency;
        }




        /// <summary>
        /// GetMaxLoadedPixels.
        /// </summary>
        protected virtual void GetMaxLoadedPixels()
        {
            // Same value the MaxLoadedPixels property computes: three fewer than the units per
            // subfield.
            this._maxLoadedPixels = this._totalUnitNumPerSubField - 3;
        }

        /// <summary>
        /// GetPartNumPerRef
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="scanCount"></param>
        /// <param name="vsFreq"></param>
        /// <param name="shiftUniNum"></param>
        /// <returns></returns>
        public int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            float filedPeriod = 1000 / vsFreq;

            // For example, 60 Hz, SUBDIFF 0.1, 4 cycles, 64 shift units and 16 scans: 16.567e6 /
            // (4 × 8 × 68) ≈ 7613; minus 1 gives 7612; divided by 32 and truncated gives 237.
            int blackingTime = (int)(((filedPeriod - SUBDIFF) * 1000000 / (dclkUnitCycle * 8 * (shiftUniNum + 4)) - 1) / (scanCount * 2));

            return blackingTime;
        }
        #endregion

        /// <summary>
        /// 属性 -- UnitNumInOnePatr
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                // This holds the clamped value from the last update, so it is at most 4095.
                return this._totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 属性 -- MaxLoadedPixels
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return this._totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 属性 -- BrightEfficiency
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return this._brightEfficiency;
            }
        }

        /// <summary>
        /// 属性 -- 是否有最小OE值
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                // Reports that a minimum OE exists for every configuration. The value in MinimumOE
                // may still be 0 when a Precision lookup misses.
                return true;
            }
        }

        /// <summary>
        /// 属性 -- 最小OE值
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return this._minOE;
            }
        }

        /// <summary>
        /// 属性 -- SubFieldNumPerRef
        /// </summary>
        public int SubFieldNumPerRef
        {
            get
            {
                return this._subFieldNumPerRef;
            }
        }

        /// <summary>
        /// 属性 -- TotalGclkUnitNumPerScan
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return this._totalGclkUnitNumPerScan;
            }
        }

        /// <summary>
        /// 属性 -- GclkNumPerRef
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return this._gclkNumPerRef;
            }
        }

        /// <summary>
        /// 属性 -- RefNumPerVs
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return this._refNumPerVs;
            }
        }

        /// <summary>
        /// OE文件属性
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList { get; set; }

        private ChipMBI5034BCaculator _chipCaculator = new ChipMBI5034BCaculator();  //OE计算类

        private byte _unitCycle = 0;  //CALCFIELDUNIT所需时钟个数
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        /// <summary>
        /// Starts at 60 and is replaced on each UpdateParameters call.
        /// </summary>
        private float _vsFreq = 60;
        private int _blackingTime = 0;

        /// <summary>
        /// The transfer counts share the floor of 3 that GetTotalUnitNumPerSubFieldNew enforces.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        protected int _partNumPerRef;

        private GrayRealizeType _grayRealize = GrayRealizeType.Normal;
        protected int _maxLoadedPixels = 0;
        protected GrayModeType _grayMode;

        protected int _maxSubFieldRatio = 0;
        protected int _shiftNumPerSubField = 0;

        private ScanBoardProperty _scanBdProperty = null;

        protected int _totalUnitNumPerSubField = 0;
        protected LowGrayQueryMode _queryMode;
        protected int _subFieldNumPerRef = 0;

        public int LightTimePerSubField
        {
            get;
            private set;
        } = 0;

        public int TotalLightCdfResault
        {
            get;
            private set;
        } = 0;

        public int LightTimeNum2
        {
            get;
            private set;
        } = 0;
        protected float _brightEfficiency = 0;
        protected int _minOE = 0;
        protected int _totalGclkUnitNumPerScan;
        protected int _blankUnitNumPerScan;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        private int _ctrlEndPoint = 0;
        private int _grayDepth = 0;

        /// <summary>
        /// 消隐时间参考计算误差值
        /// </summary>
        public static float SUBDIFF = 0.1f;

        /// <summary>
        /// 设置默认消隐时间值
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 色温信息文件名
        /// </summary>
        static readonly string ColorTempCdfDataInfoFileName = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";

        #region const value

        /// <summary>
        /// 参考时钟
        /// </summary>
        public static int REFERENCE_CLOCK = 125;

        /// <summary>
        /// 每行最大消隐时间可设值
        /// </summary>
        protected static readonly int MAX_TOTALUNITNUM_COUNT = 4095;

        #endregion
    }
}
