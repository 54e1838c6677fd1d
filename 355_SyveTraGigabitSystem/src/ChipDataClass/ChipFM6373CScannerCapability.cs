/*
 * Derives FM6373C timing parameters for a scan board from its properties and the frame rate, and
 * writes the results back to the ScanBoardProperty. The public UpdateParameters works out the
 * shift units per subfield, stores the property in _scanBdProperty, and then calls the private
 * UpdateParameters. That overload sets clock cycles, blanking and wait time, and runs
 * CaculateAllParameters. CaculateAllParameters fills shared fields with refreshes per frame, GCLK
 * units per scan, the M2 transfer count and brightness efficiency. If it throws, _caculateFailed
 * skips the remaining write-back and the public method returns false.
 */
using System;
using System.Linq;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6373CScannerCapability : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability
    {
        /// <summary>
        /// A private calculator, used for the GCLK estimate and the gray-depth lookup.
        /// </summary>
        private ChipFM6373CCaculator _chipCaculator { get; set; } = new ChipFM6373CCaculator();

        /// <summary>
        ///  每条数据线上每个子场中一共的时钟数
        ///  一共为线长+补充数据中DCLK数+传输尾段
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        public int TotalUnitNumPerSubField => _totalUnitNumPerSubField;

        /// <summary>
        /// 每帧中多少行
        /// </summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// Three units of each subfield are not counted as loadable. Example: a total of 1011 gives
        /// 1008.
        /// </summary>
        public int MaxLoadedPixels => _totalUnitNumPerSubField - 3;

        /// <summary>
        /// Assigned only when the scan count is 1, and then set to 1. RefNumPerVs returns this
        /// field.
        /// </summary>
        protected int _refNumPerVs = 0;
        private byte _dclkUnitCycle = 0;

        /// <summary>
        /// Read from GCLKRate on each update, then overwritten with the DCLK cycle in
        /// CaculateAllParameters.
        /// </summary>
        private byte _gclkUnitCycle { get; set; } = 0;

        private int _scanCount = 0;
        
        private int _realRefNumPerVs;

        private float _fieldPeriod = 0;

        private float _vsFreq { get; set; } = 60;

        /// <summary>
        /// Shift units per subfield, computed in the public UpdateParameters and subtracted when
        /// sizing a subfield.
        /// </summary>
        private int _shiftNumPerSubField = 0; //计算

        private float _brightEfficiency = 0; //计算
        private int _blackingTime = 0;
        /// <summary>
        /// Blanking used for single-scan layouts instead of the board's BlankUnitNumPerScan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        //0.15
        /// <summary>
        /// 亮度均匀性系数
        /// </summary>
        public static float SUBDIFF { get; set; } = 0.150f;

        //phase waitTime(ms) between field end and field start 
        private float fieldWaitTime;

        /// <summary>
        /// Both counts are reset to 3 on every update. _m2TranCntNum is then recomputed and copied
        /// to the property.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Set by CaculateAllParameters and checked by both UpdateParameters methods.
        /// </summary>
        private bool _caculateFailed = false;

        public float BrightEfficiency => _brightEfficiency;

        public bool IsHasMinimumOE => false;

        public int MinimumOE => 0;

        public int GclkNumPerRef => _gclkNumPerRef;

        public int RefNumPerVs => _refNumPerVs;

        public int RealRefNumPerVs => _realRefNumPerVs;

        public int TotalGclkUnitNumPerScan => _totalGclkUintNumPerScan;

        /// <summary>
        /// Low grayscale compensation is the time 
        /// of subfield plus low grayscale compensation
        /// </summary>
        public int LightTimePerSubField => 0;

        public int TotalLightCdfResault => 0;

        /// <summary>
        /// 低灰补偿时间+消影时间+6.25
        /// </summary>
        public int LightTimeNum2 => 0;

        protected int _totalGclkUintNumPerScan;
        public ChipFM6373CScannerCapability()
        {
            // Every update replaces this with 0.02 or 0.1 ms.
            this.fieldWaitTime = 0.05f;
        }
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty standWLed = scanBdProp.StandardLedModuleProp;
            // Regular layouts derive the shift count from the module table. Irregular layouts take
            // ShiftUnitNum as given.
            if (!scanBdProp.IsIrRegular)
            {
                this._shiftNumPerSubField = CaculateShiftUnitNum(standWLed.ModulePixelCols, standWLed.ModulePixelRows,
                    standWLed.TotalPointInTable, standWLed.DataDirectType, scanBdProp.Width, scanBdProp.Height);

                // For RGBToW the count scales by the serial colour count, for example 3 × 480 =
                // 1440. Symmetrical output then halves it with integer division.
                if (standWLed.ScreenDriveType == ScreenDriveType.RGBToW)
                {
                    int tempNum = standWLed.SerialColorNum;  //串行色
                    this._shiftNumPerSubField = tempNum * this._shiftNumPerSubField;
                }

                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    this._shiftNumPerSubField /= 2;
                }
            }
            else
            {
                this._shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }
            // Must be set before the private overload, which reads the clock settings and chip
            // property from this field.
            this._scanBdProperty = scanBdProp;
            // RefNumPerVs is passed by ref, so every assignment to refNumPerVs in the callee lands
            // directly in scanBdProp. This includes the assignment in CaculateAllParameters, even
            // if a later step fails.
            this.UpdateParameters(vsFreq, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields, ref scanBdProp.RefNumPerVs, ref scanBdProp.GrayDepth);
            // On failure, MaxGammaValue, TotalGclkUnitNumPerScan and the M counts in the property
            // keep their previous values.
            if (this._caculateFailed)
            {
                return false;
            }

            // Runs after RefNumPerVs is final, because the gamma ceiling scales with it.
            // TotalGclkUnitNumPerScan is truncated to ushort.
            scanBdProp.MaxGammaValue = this.GetMaxGammaValue(scanBdProp);
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)this.TotalGclkUnitNumPerScan;
            scanBdProp.M1TranCntNum = this._m1TranCntNum;
            scanBdProp.M2TranCntNum = this._m2TranCntNum;
            scanBdProp.IsEnableTranCntNum = true;
            return true;
        }

        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int tempRep;

            // Integer division counts whole modules along the data direction. Example: a
            // 320-pixel-wide cabinet of 64-pixel modules gives 5, which is multiplied by the
            // table's point count.
            if (directionType == DataDirectionType.Horizontal)
            {//水平方向
                tempRep = cabinetRealWidth / modWidth;
            }
            else
            {//垂直方向
                tempRep = cabinetRealHeight / modHeight;
            }

            return (tempRep * modTotalPointInTable);

        }

        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Without a board or chip property, the ceiling 0xFFFF is returned.
            if ((scanBoardProp != null) && (scanBoardProp.ChipPropey != null))
            {
                int refNumPerVS = scanBoardProp.RefNumPerVs;
                // A SubField above 128 caps the factor at 512; otherwise the factor is SubField ×
                // 4. Example: SubField 64 with 99 refreshes gives 256 × 99 − 1 = 25343. A product
                // of 65536 or more returns 0xFFFF.
                int tempValue = ((ChipFM6373CRGBVExtendProperty)scanBoardProp.ChipPropey).SubField > 128 ? 512 : (((ChipFM6373CRGBVExtendProperty)scanBoardProp.ChipPropey).SubField * 4);//RGB 组等效实际的 16 通道芯片

                if ((refNumPerVS * tempValue) >= (0xFFFF + 1))
                {
                    return 0xFFFF;
                }
                else
                {
                    return refNumPerVS * tempValue - 1;
                }
            }
            else
            {
                return 0xFFFF;
            }
        }

        private void UpdateParameters(float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Board settings are captured here for CaculateAllParameters. The M counts restart at
            // 3, so the refresh and GCLK formulas use 3 before M2 is recomputed.
            this._dclkUnitCycle = this._scanBdProperty.DclkUnitCycle;
            this._gclkUnitCycle = this._scanBdProperty.GCLKRate;
            this._scanCount = (int)this._scanBdProperty.StandardLedModuleProp.ScanType;
            this._fieldPeriod = 1000f / vsFreq;
            this._vsFreq= vsFreq;
            this._m1TranCntNum = 3; //Recommend To Set 3
            this._m2TranCntNum = 3;
            // A scan count of 1 uses the fixed blanking and starts refreshes at 1.
            // CaculateAllParameters then computes refNumPerVs again.
            if (this._scanCount == 1)
            {
                this._blackingTime = ChipFM6373CScannerCapability.BLACKTIME_STATIC;
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }

            // The wait between frames is 0.02 ms when blank-line clearing is on and 0.1 ms
            // otherwise. It is subtracted from the frame period in every formula below.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                this.fieldWaitTime = 0.02f;
            }
            else
            {
                this.fieldWaitTime = 0.1f;
            }

            // On success the result is written back to both the property and the RGB extend property.
            // GrayDepth then comes from the property's existing GclkNumPerScan, which is not
            // recomputed here.
            this.CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            if (this._caculateFailed)
            {
                return;
            }
            // Runs only on success. The same count goes to the RGB extend property as a ushort.
            this._scanBdProperty.RefNumPerVs = refNumPerVs;
            ((ChipFM6373CRGBVExtendProperty)this._scanBdProperty.ChipPropey).RefNumPerVs = (ushort)refNumPerVs;

            this._scanBdProperty.GrayDepth = this._chipCaculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty, this._scanBdProperty.GclkNumPerScan);
        }

        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Every exception is caught and recorded. Fields assigned before the failure keep their new
            // values, and the rest keep their old ones.
            this._caculateFailed = false;
            try
            {
                this._gclkUnitCycle = _dclkUnitCycle; //G line refresh clock period(in DCLK cycles)

                int realValue;
                int maxValue;
                int minValue;
                // An exception here, such as from a ChipPropey of another type, ends the
                // calculation as failed.
                _chipCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty, out realValue, out maxValue, out minValue);
                
                // Usable frame time scaled by 125 × 1000. Example: 60 Hz with a 0.1 ms wait gives
                // (16.667 − 0.1) × 125000 ≈ 2070833. With DCLK cycle 4, no shift units and 32
                // scans, the subfield total is (2070833/4 − 50)/512 ≈ 1011.
                float tempValue = Convert.ToSingle(125f * (this._fieldPeriod - this.fieldWaitTime) * 1000f);//计算一帧的时间FieldPeriod - FieldWait
                float testresult = tempValue / this._dclkUnitCycle - 50 - (5 * this._shiftNumPerSubField);//Num of DCLK per Field
                this._totalUnitNumPerSubField = Convert.ToInt32(testresult / (16 * this._scanCount)); // total time for a certain subfield
                {
                    ChipFM6373CRGBVExtendProperty theRGBVExtendProp = (ChipFM6373CRGBVExtendProperty)this._scanBdProperty.ChipPropey;//RGB属性
                    tempValue = Convert.ToSingle(125f * (this._fieldPeriod - this.fieldWaitTime) * 1000f - 29 * this._dclkUnitCycle - this._dclkUnitCycle - 3 * (this._m2TranCntNum + 1));
                    // The longest per-scan register part across the three colours. Example: 150
                    // plus blanking 10, over 32 scans at DCLK 4, gives 160·32·4 = 20480 per
                    // refresh.
                    int tempValue3 = this.GetDcllkNumPerScanRegPart(theRGBVExtendProp);
                    testresult = (tempValue3 + this._blackingTime) * this._scanCount * this._dclkUnitCycle;

                    // Per-refresh overhead. With M2 at 3 it is 4·32·2 + 4 + 4 = 264, so
                    // 2070701/(20480 + 264) gives 99 refreshes.
                    float tempValue2 = (this._m2TranCntNum + 1) * this._scanCount * 2 + this._dclkUnitCycle + (this._m2TranCntNum + 1);//MainPeriod + CompensionTime
                    testresult = tempValue / (testresult + tempValue2);
                    this._realRefNumPerVs = (int)testresult;
                    // _realRefNumPerVs keeps the raw quotient, while refNumPerVs is clamped to 1
                    // or more.
                    refNumPerVs = Math.Max(1, (int)testresult);


                    tempValue = Convert.ToSingle(125f * (this._fieldPeriod - this.fieldWaitTime) * 1000f - 29 * this._dclkUnitCycle - this._dclkUnitCycle - 3 * (this._m2TranCntNum + 1));
                    tempValue2 = this._dclkUnitCycle + (this._m2TranCntNum + 1);
                    tempValue3 = 2 * (this._m2TranCntNum + 1);
                    // Still uses M2 at 3. Example: (2070701/99 − 8)/32 − 8 ≈ 645.4, then /4 − 10 ≈
                    // 151 units per scan.
                    this._totalGclkUintNumPerScan = (int)(((tempValue / refNumPerVs - tempValue2) / this._scanCount - tempValue3) / this._dclkUnitCycle - this._blackingTime);


                    tempValue = Convert.ToSingle(125f * (this._fieldPeriod - this.fieldWaitTime) * 1000f - 29 * this._dclkUnitCycle - this._dclkUnitCycle);
                    tempValue2 = (this._totalGclkUintNumPerScan + this._blackingTime) * this._dclkUnitCycle * refNumPerVs * this._scanCount;
                    tempValue3 = refNumPerVs * this._dclkUnitCycle;
                    float at2 = (2 * this._scanCount + 1) * refNumPerVs + 3;
                    // M2 is recomputed from the time left after all refreshes, with a floor of 3.
                    // In the example, (2070713 − 2040192 − 396)/6438 − 1 ≈ 3.7, which truncates to
                    // 3.
                    this._m2TranCntNum = (int)((tempValue - tempValue2 - tempValue3) / at2 - 1);
                    if (this._m2TranCntNum < 3)
                    {
                        this._m2TranCntNum = 3;
                    }
                    // Example: SubField 64 with 151 units and blanking 10 gives 256/161/2 ≈ 0.795.
                    // Multiplied by 16.567/16.667, that is about 0.79.
                    this._brightEfficiency = (this._fieldPeriod - this.fieldWaitTime) / this._fieldPeriod * (theRGBVExtendProp.SubField * 4 / (float)(this._totalGclkUintNumPerScan + this._blackingTime) / 2f);//效率Bright efficiency = (the drive chip subfield*4/ the actual scanning line number +blackdots) /2
                    
                }
            }
            catch (Exception)
            {
                this._caculateFailed = true;
            }
        }


        private int GetDcllkNumPerScanRegPart(ChipFM6373CRGBVExtendProperty extendProp)
        {
            // Each colour needs its compensation time, two units per subfield, both shadow times
            // and one more. The largest of the three totals is used. Example: 10 + 64·2 + 5 + 6 +
            // 1 = 150.
            int redValue = extendProp.RedProperty.TheFirstLineSlantsDarkCompensationTime + extendProp.SubField * 2 + extendProp.RedProperty.ShadowBeginEliminationTime + extendProp.RedProperty.ShadowEliminationTime + 1;
            int greenValue = extendProp.GreenProperty.TheFirstLineSlantsDarkCompensationTime + extendProp.SubField * 2 + extendProp.GreenProperty.ShadowBeginEliminationTime + extendProp.GreenProperty.ShadowEliminationTime + 1;
            int blueValue = extendProp.BlueProperty.TheFirstLineSlantsDarkCompensationTime + extendProp.SubField * 2 + extendProp.BlueProperty.ShadowBeginEliminationTime + extendProp.BlueProperty.ShadowEliminationTime + 1;
            int maxValue = Math.Max(redValue, Math.Max(greenValue, blueValue));
            return maxValue;
        }

    }
}
