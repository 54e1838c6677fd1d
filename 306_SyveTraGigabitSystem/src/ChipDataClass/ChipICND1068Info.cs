/*
 * Describes the ICND1068 driver chip through fixed capability flags, and supplies a calculator
 * that turns its register settings into timing values. ChipICND1068Info creates one
 * scanner-capability object and one ChipICND1068Caculator in its constructor and returns those
 * same instances on every read. Several calculator methods look for a
 * ChipICND1068RGBVExtendProperty on the scan board's ChipPropey. From it they read the Red
 * channel's GCLK number, refresh cluster count, register words and fractional-frequency bit. When
 * that property is absent, they fall back to fixed values or 0.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1068Info : ChipInfoBase
    {
        public ChipICND1068Info()
        {
            _scanBdCap = new ChipICND1068ScannerCapability();
            // Both helpers are created once per info object, so every read of ScanBdCap and
            // CommonCaculator returns the same instance.
            _commonCaculator = new ChipICND1068Caculator();
        }

        public override string ChipName
        {
            get { return "ICND1068"; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
			// A new settings object is built on each read, so a caller may change the one it gets
			// without affecting later reads.
			get { return new ChipHighOrLowEffectiveInfo()
				{ EffectiveType = ChipEffectiveType.EncodeEffective,
					IsGrayBitEnable = true,
					GrayBit = 0 };
			}
        }

        IScanBoardNewCapability _scanBdCap;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        ICommonCaculator _commonCaculator;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
		
		public override ChipType ChipType
		{
			get { return Common.ChipType.ICND1068; }
		}

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override byte DriverFunction
        {
            get { return 0x23; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // The enum is compared as its integer value; anything from 1 through 128 inclusive is
            // accepted, so 0 and values above 128 report unsupported.
            var scanMode = (int)scanType;
			if (1 <= scanMode && scanMode <= 128)
			{ return true; }
			return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }

    public class ChipICND1068Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每刷新周期GCLK周期数，确定灰度等级
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Fallback values used when the scan board has no ICND1068 extended property: 128
            // GCLKs per row, 256 clusters and no fractional frequency, which multiply to 32768 and
            // give 0x0F.
            int iGclkNumberPerRow = 128;
            int iRefreshTheNumberOfClusters = 256;
            int iFractionalFrequencyIndex = 1;
            if (scanPop != null && scanPop.ChipPropey != null)
            {
                var property = scanPop.ChipPropey as ChipICND1068RGBVExtendProperty;
                if (property != null)
                {
                    // The stored GCLK number counts groups of four clocks, so it is multiplied by
                    // 4 here, as in the other methods of this class.
                    iGclkNumberPerRow = property.RedProperty.GclkNumber * 4;
                    iRefreshTheNumberOfClusters = property.RedProperty.RefreshTheNumberOfClusters;
                    iFractionalFrequencyIndex = (property.FractionalFrequencyProEn ? 2 : 1);
                }
            }
            int iLineDataAmount = iGclkNumberPerRow * iRefreshTheNumberOfClusters * iFractionalFrequencyIndex;
            // The result is the number of bits needed to count iLineDataAmount, kept within 12 to
            // 16: 4096 is 2^12 and gives 0x0C, and each later branch doubles the limit and adds
            // one, up to 0x10 above 32768. Example: GclkNumber 32 gives 128 per row, and with 64
            // clusters and fractional frequency on the amount is 128*64*2 = 16384, the 0x0E
            // branch. Zero or negative amounts take the first branch.
            byte grayScaleNum = 0x0C;
            if (iLineDataAmount <= 4096)
            {
                grayScaleNum = 0x0C;
            }
            else if (iLineDataAmount > 4096 && iLineDataAmount <= 8192)
            {
                grayScaleNum = 0x0D;
            }
            else if (iLineDataAmount > 8192 && iLineDataAmount <= 16384)
            {
                grayScaleNum = 0x0E;
            }
            else if (iLineDataAmount > 16384 && iLineDataAmount <= 32768)
            {
                grayScaleNum = 0x0F;
            }
            else if (iLineDataAmount > 32768)
            {
                grayScaleNum = 0x10;
            }
            return grayScaleNum;
        }

        /// <summary>
        /// 扫描行周期GCLK数，有效GCKL数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            var property = scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (property != null)
            {
                // With GCLK number adjustment enabled, all three outputs are GclkNumber*4;
                // otherwise the counts come from the sub-field table below.
                if (property.GclkNumberEn)//GCLK个数调节有效性
                {
                    gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = property.RedProperty.GclkNumber * 4;
                }
                else//传统模式不生效
                {
                    // The valid and bright counts start at 1024 and halve as SubFields passes 1, 2
                    // and 4, and the total per scan is ten more than the valid count in every
                    // branch. Example: SubFields 3 takes the <= 4 branch and yields 266/256/256;
                    // SubFields 0 or negative takes the first branch.
                    int subfle = scanBdProperty.SubFields;
                    if (subfle <= 1)
                    {
                        gclkNumPerScan = 1034;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (subfle <= 2)
                    {
                        gclkNumPerScan = 522;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (subfle <= 4)
                    {
                        gclkNumPerScan = 266;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else//其他没有考虑
                    {
                        gclkNumPerScan = 138;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
            }
            else
            {
                // Without the ICND1068 property the smallest setting, 138/128/128, is used.
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            // The return value is false on every path; the counts reach callers only through the
            // out parameters.
            return false;
        }

        internal int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp != null)
            {
                var extProp = scanBoardProp.ChipPropey as ChipICND1068RGBVExtendProperty;

                if (extProp != null)
                {
                    // The low seven bits of the Red channel's register word 1, plus one, give a
                    // multiplier from 1 to 128. That multiplier is scaled by the four-clock GCLK
                    // units and doubled when fractional frequency is on. Example: field 63 and
                    // GclkNumber 32 give 64*128 - 1 = 8191, or 16383 with fractional frequency.
                    int iMaxValue = extProp.RedProperty.RegValue[1].GetBitsValue(6, 0) + 1;
                    int iGclkNum = extProp.RedProperty.GclkNumber;
                    int IMaxGammaValue = iMaxValue * iGclkNum * 4 * (extProp.FractionalFrequencyProEn ? 2 : 1) - 1;
                    // Capped at 65535, the largest 16-bit value.
                    if (IMaxGammaValue > 65535)
                    {
                        IMaxGammaValue = 65535;
                    }
                    return IMaxGammaValue;
                }
            }
            // With no board or no ICND1068 property, the full 16-bit maximum is returned.
            return 65535;
        }

        internal float GetGclkFreq(ScanBoardProperty scanBdProperty)
        {
            // 125 divided by the DCLK unit cycle, scaled by the ratio P/(M*N); the product is cast
            // to float so the ratio is not cut off by integer division. Example: DclkUnitCycle 5,
            // P 4, M 2, N 1 give 25 * 2 = 50.
            return 125F / scanBdProperty.DclkUnitCycle * (scanBdProperty.GclkFreqP / ((float)(scanBdProperty.GclkFreqM * scanBdProperty.GclkFreqN)));
        }

        internal int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
           int cabinetRealWidth, int cabinetRealHeight)
        {
            int iTempValue = 0;
            // Counts how many modules fit across the cabinet in the data-out direction and
            // multiplies by the module's point count. Integer division drops partial modules.
            // Example: horizontal output, cabinet 320 wide, module 64 wide and 512 points gives
            // 5*512 = 2560. A zero module size in the chosen direction throws
            // DivideByZeroException.
            if (directionType == DataDirectionType.DataOutHorizontal)
            {
                iTempValue = cabinetRealWidth / modWidth;
            }
            else
            {
                iTempValue = cabinetRealHeight / modHeight;
            }

            return iTempValue * modTotalPointInTable;
        }

        internal float GetGclkNumPerScan(ChipICND1068RGBVExtendProperty extendProp)
        {
			if (extendProp != null)
			{
				// Any exception thrown while reading the registers yields 0, the same result as a
				// null property.
				try
				{
					// The P/(M*N) ratio in float, as in GetGclkFreq but without the DCLK factor.
					float gclkFreq = extendProp.GclkFreqP / ((float)(extendProp.GclkFreqM * extendProp.GclkFreqN));
					byte xStart = extendProp.RedProperty.TheFirstLineDarkCompensationTime;
					int GclkNumber = extendProp.RedProperty.GclkNumber * 4;
					// Bits 3..0 of the Red channel's register word 9, doubled.
					int Slppt = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 3, 0) * 2;
					byte blankTime = extendProp.RedProperty.BlankingTime;
					// The clocks of one scan line, divided by the frequency ratio, plus one. Those
					// clocks are first-line compensation, four-clock GCLK units, the doubled
					// register field and blanking. Example: ratio 2, xStart 10, GclkNumber 32 (128
					// clocks), field 1 (2) and blanking 20 give 160/2 + 1 = 81.
					float GclkNumPerScan = ((xStart + GclkNumber + Slppt + blankTime) / gclkFreq + 1);
					return GclkNumPerScan;
				}
				catch { return 0; }
			}
			else
			{
				return 0;
			}
        }
    }
}
