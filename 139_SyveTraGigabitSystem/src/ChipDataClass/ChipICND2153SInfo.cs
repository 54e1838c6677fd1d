/*
 * Describes the ICND2153S driver chip to the rest of the system and computes its scan timing
 * values. ChipICND2153SInfo reports fixed chip traits: 16 channels, PWM, a single effective type,
 * no gamma adjustment and no supported scan types. It also hands out one capability object and one
 * ChipICND2153SCaculator, both created in its constructor. The calculator reads timing settings
 * from the board's ChipICND2153SRGBVExtendProperty, or from a default instance when the board
 * holds another property type. From these it derives a gray-scale bit depth, a GCLK count per scan
 * and a shift count per subfield.
 */
using System;
using SyveTra.GigabitSystem.Common;
using ChipDataClassInterface = SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Every property here either returns a constant or builds its value on each read; only
    /// ScanBdCap and CommonCaculator return stored objects.
    /// </summary>
    public class ChipICND2153SInfo : 
        SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase
    {
        private ChipDataClassInterface.IScanBoardNewCapability _scanBdCap;
        private ChipDataClassInterface.ICommonCaculator _commonCaculator;
        /// <summary>
        /// 构造
        /// </summary>
        public ChipICND2153SInfo()
        {
            // Both helpers are created once per info object, so repeated reads of ScanBdCap and
            // CommonCaculator give the same instances.
            this._scanBdCap = new ChipICND2153SScannerCapability();
            this._commonCaculator = new ChipICND2153SCaculator();
        }

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built from ConfigData.ChipType on each read, the same source the
            // extend property's constructor uses.
            get { return new ChipType(ConfigData.ChipType); }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "ICND2153S"; }
        }

        public override ChipDataClassInterface.IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }

        public override ChipDataClassInterface.ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        /// <summary>
        /// 是否为单扫
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is returned on each get, so a caller that changes it does not
                // affect later reads.
                return new ChipHighOrLowEffectiveInfo() { EffectiveType = Common.ChipEffectiveType.Single, IsGrayBitEnable = true, GrayBit = 0 };
            }
        }

        /// <summary>
        /// 获取芯片是否支持伽马
        /// </summary>
        public override GammaAdjustEnum GammaAdjust
        {
            get { return GammaAdjustEnum.Unsupported; }
        }

        /// <summary>
        /// 驱动IC功能
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 35;
            }
        }

        /// <summary>
        /// 芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持此扫描类型
        /// </summary>
        public override bool IsSupportScanType(SyveTra.GigabitSystem.Common.ScanType scanType)
        {
            // Returns false for every scan type passed in.
            return false;
        }

        /// <summary>
        /// 是否能手动调整刷新率
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate is never reported as manually adjustable, whatever the scan type.
            return false;
        }

    }

    /// <summary>
    /// Holds no state; every method reads its inputs from the given board property or from a fresh
    /// default extend property, so one instance can serve any board.
    /// </summary>
    public class ChipICND2153SCaculator : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator
    {

        /// <summary>
        /// The bit depth comes from RefNumPerVs * SubField * 4 of the board's extend property,
        /// mapped into power-of-two bands from 11 to 16 bits.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // This cast yields null for any other chip property, and a freshly built instance is
            // then used in its place.
            ChipICND2153SRGBVExtendProperty extendRGBVProperty = scanPop.ChipPropey as ChipICND2153SRGBVExtendProperty ?? new ChipICND2153SRGBVExtendProperty();

            ushort refNumPerVs = extendRGBVProperty.RefNumPerVs;      //刷新周期
            byte subField = extendRGBVProperty.SubField;		   //灰度周期GCLKnum
            // Example: RefNumPerVs 8 and SubField 64 give 8*64*4 = 2048, which maps to 11 bits; 16
            // and 64 give 4096 and 12 bits. Each band doubles the upper limit and adds one bit.
            int grayScale = refNumPerVs * subField * 4;
            byte scale = 12;

            if (grayScale <= 2048)
            {
                scale = 11;
            }
            else if (grayScale > 2048 && grayScale <= 4096)
            {
                scale = 12;
            }
            else if (grayScale > 4096 && grayScale <= 8192)
            {
                scale = 13;
            }
            else if (grayScale > 8192 && grayScale <= 16384)
            {
                scale = 14;
            }
            else if (grayScale > 16384 && grayScale <= 32768)
            {
                scale = 15;
            }
            else if (grayScale > 32768 && grayScale <= 65536)
            {
                scale = 16;
            }
            else
            {
                // Products above 65536 are capped at 16 bits, the same result as the 32769 to
                // 65536 band.
                scale = 16;
            }

            return scale;
        }

        /// <summary>
        /// Always returns true. With a missing or foreign chip property, the defaults of a new
        /// extend property are used. The valid and bright counts are fixed at 128 whatever the
        /// input.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            SyveTra.GigabitSystem.ChipDataClass.ChipICND2153SRGBVExtendProperty extendProperty =
                       new SyveTra.GigabitSystem.ChipDataClass.ChipICND2153SRGBVExtendProperty();

            if (scanBdProperty.ChipPropey != null && (scanBdProperty.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipICND2153SRGBVExtendProperty))
            {
                extendProperty = (SyveTra.GigabitSystem.ChipDataClass.ChipICND2153SRGBVExtendProperty)scanBdProperty.ChipPropey;
            }

            // R is the ratio P/M/N rounded to four places; for example P 10, M 2, N 5 gives 1.0.
            // The double cast makes the division floating point, so a zero M or N gives an
            // infinite R (or NaN if P is also zero) rather than an exception.
            double R = (Math.Round(((extendProperty.GclkFreqP /
                                   (double)extendProperty.GclkFreqM) / extendProperty.GclkFreqN),4));

            //计算gclkNumPerScan
            gclkNumPerScan = GetMaxGCLKNumPerScan(R, extendProperty, scanBdProperty);

            validGclkNumPerScan = 128;
            brightGclkNumPerScan = 128;

            return true;
        }

        /// <summary>
        /// Computes the per-scan GCLK count separately for red, green and blue and keeps the
        /// largest, so the scan covers the longest colour. The blank-unit count is passed to each
        /// call.
        /// </summary>
        public int GetMaxGCLKNumPerScan(double R, ChipICND2153SRGBVExtendProperty extendRGBVProperty, ScanBoardProperty scanBdProperty)
        {
            int redGCLKNumOfBlueShadowEliminationTime = GetGCLKNumPerScan(R,
                                                                        extendRGBVProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime,  //(clk_dnum)
                                                                        extendRGBVProperty.RedProperty.GclkNum,                        //(GCLK_num)
                                                                        extendRGBVProperty.RedProperty.BeginTime,                      //(Begin_time)
                                                                        extendRGBVProperty.RedProperty.ShadowEliminationTime,          //(surplus_time)
                                                                        scanBdProperty.BlankUnitNumPerScan);

            int greenGCLKNumOfBlueShadowEliminationTime = GetGCLKNumPerScan(R,
                                                                            extendRGBVProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime,
                                                                            extendRGBVProperty.GreenProperty.GclkNum,
                                                                            extendRGBVProperty.GreenProperty.BeginTime,
                                                                            extendRGBVProperty.GreenProperty.ShadowEliminationTime,
                                                                            scanBdProperty.BlankUnitNumPerScan);

            int blueGCLKNumOfBlueShadowEliminationTime = GetGCLKNumPerScan(R,
                                                                            extendRGBVProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime,
                                                                            extendRGBVProperty.BlueProperty.GclkNum,
                                                                            extendRGBVProperty.BlueProperty.BeginTime,
                                                                            extendRGBVProperty.BlueProperty.ShadowEliminationTime,
                                                                            scanBdProperty.BlankUnitNumPerScan);

            return Math.Max(Math.Max(redGCLKNumOfBlueShadowEliminationTime, greenGCLKNumOfBlueShadowEliminationTime), blueGCLKNumOfBlueShadowEliminationTime);
        }

        private int GetGCLKNumPerScan(double R,
                                      byte theFirstLineSlantsDarkCompensationTime,
                                      ushort GclkNum,
                                      byte BeginTime,
                                      byte ShadowEliminationTime,
                                      int BlankUnitNumPerScan)
        {
            // Each timing field counts double except GclkNum, which counts four times; the sum is
            // divided by R, increased by one and truncated. Example: 2, 64, 3 and 5 with R 1.5
            // give (4+256+6+10)/1.5 = 184, plus one is 185.
            return (int)(((theFirstLineSlantsDarkCompensationTime * 2
                                + (GclkNum * 4)
                                + BeginTime * 2
                                + ShadowEliminationTime * 2) / R) + 1);
        }

        /// <summary>
        /// Returns the RefNumPerVs default of a newly built extend property, not a value taken from
        /// any board.
        /// </summary>
        public int GetRefNumPerVs()
        {
            ChipICND2153SRGBVExtendProperty extendRGBVProperty = new ChipICND2153SRGBVExtendProperty();
            return extendRGBVProperty.RefNumPerVs;
        }

        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
             int shiftNumPerSubField =0;
            // 获取该箱体相应的点表数据
            LEDModuleProperty modulePro = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the count from module geometry and the point table; irregular
            // boards use the count stored on the board.
            if (!scanBdProperty.IsIrRegular)
            {
                int dotNumPerLine = 0;
                if(modulePro.DataDirectType == DataDirectionType.ByRow)
                {
                    // Integer division: width 256 with 64-pixel module columns gives 4 per line,
                    // and a 128-entry point table then gives a shift count of 512.
                    dotNumPerLine = scanBdProperty.Width / modulePro.ModulePixelCols; 
                }
                else
                {
                    dotNumPerLine = scanBdProperty.Height / modulePro.ModulePixelRows; 
                }
                shiftNumPerSubField = dotNumPerLine * modulePro.TotalPointInTable;
                // Only NationStar drive multiplies by the serial colour count; for example 3
                // colours turn 512 into 1536.
                if (modulePro.ScreenDriveType == ScreenDriveType.NationStar)
                {
                    shiftNumPerSubField = modulePro.SerialColorNum * shiftNumPerSubField;
                }
            }
            else
            {
                shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            return shiftNumPerSubField;
        }
    }
}
