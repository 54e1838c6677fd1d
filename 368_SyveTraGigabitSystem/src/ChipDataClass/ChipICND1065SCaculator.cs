/*
 * Derives ICND1065S scan timing figures from the chip's register property on a scan board: a
 * gray-scale bit depth from two register fields, a per-scan GCLK count and a per-subfield shift
 * count. GetGclkInfoByPartNumPerRef computes a clock ratio R from the P, M and N divisors.
 * GetMaxGCLKNumPerScan then runs one timing formula on the red, green and blue properties and
 * keeps the largest result. The class keeps no state of its own, and each result is read from the
 * ScanBoardProperty passed in.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065SCaculator : ICommonCaculator
    {
        /// <summary>
        /// 获取不同芯片的灰度级
        /// </summary>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Precondition: scanPop.ChipPropey must be a ChipICND1065SRGBVExtendProperty, because
            // no fallback object is built here and only the red register values are read.
            ChipICND1065SRGBVExtendProperty extendProperty = scanPop.ChipPropey as ChipICND1065SRGBVExtendProperty;
            ushort refreshTime = UShortOperation.GetBitsValue(extendProperty.RedProperty.RegValue[1], 6, 0);
            ushort ccm = UShortOperation.GetBitsValue(extendProperty.RedProperty.RegValue[5], 7, 0);
            // The product is sorted into power-of-two bands: up to 8192 gives 13, up to 16384
            // gives 14, up to 32768 gives 15, and above that 16. For example, refreshTime 3 and
            // ccm 16 give (3+1)*16*4 = 256, so 13; 63 and 255 give 65280, so 16.
            int grayValue = (refreshTime + 1) * ccm * 4;
            if(grayValue <= 8192)
            {
                return 13;
            }
            else if(8192< grayValue && grayValue <=16384)
            {
                return 14;
            }
            else if(16384 < grayValue && grayValue <= 32768)
            {
                return 15;
            }
            else 
            {
                return 16;
            }
        }
        /// <summary>
        /// 根据分屏数量与场频获取单个场扫GCLK脉冲数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The method starts from a default-constructed property, so the calculation still runs
            // on that object's values when the board carries no matching chip property.
            ChipICND1065SRGBVExtendProperty extendRGBVProperty = new ChipICND1065SRGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null &&
                scanBdProperty.ChipPropey is ChipICND1065SRGBVExtendProperty)
            {
                extendRGBVProperty = (ChipICND1065SRGBVExtendProperty)scanBdProperty.ChipPropey;
            }
            // R is P divided by M and then by N, rounded to four decimals; for example, P 100, M 2
            // and N 3 give 16.6667.
            double R = Math.Round((double)extendRGBVProperty.GclkFreqP / extendRGBVProperty.GclkFreqM / extendRGBVProperty.GclkFreqN, 4);
            gclkNumPerScan = GetMaxGCLKNumPerScan(R, extendRGBVProperty, scanBdProperty);
            // The valid and bright counts are fixed at 128 whatever the board is, and the method
            // returns true without condition.
            validGclkNumPerScan = 128;
            brightGclkNumPerScan = 128;
            return true;
        }

        /// <summary>
        /// 当前芯片的最大单次扫描gclk数量R,G,B并不相同，取最大的一个
        /// </summary>
        /// <returns></returns>
        public int GetMaxGCLKNumPerScan(double R,ChipICND1065SRGBVExtendProperty extendRGBVProperty, ScanBoardProperty scanBdProperty)
        {

            // Each colour keeps its own timing fields, so the formula runs three times and the
            // largest count wins.
            int redGCLKNum = GetGCLKNumPerScan(R, extendRGBVProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime, extendRGBVProperty.RedProperty.GclkNum, 
                                                 extendRGBVProperty.RedProperty.BeginTime, extendRGBVProperty.RedProperty.ShadowEliminationTime, scanBdProperty.BlankUnitNumPerScan);
            int greenGCLKNum = GetGCLKNumPerScan(R, extendRGBVProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime, extendRGBVProperty.GreenProperty.GclkNum,
                                                 extendRGBVProperty.GreenProperty.BeginTime, extendRGBVProperty.GreenProperty.ShadowEliminationTime, scanBdProperty.BlankUnitNumPerScan);
            int blueGCLKNum = GetGCLKNumPerScan(R, extendRGBVProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime, extendRGBVProperty.BlueProperty.GclkNum,
                                                 extendRGBVProperty.BlueProperty.BeginTime, extendRGBVProperty.BlueProperty.ShadowEliminationTime, scanBdProperty.BlankUnitNumPerScan);
            
            return Math.Max(Math.Max(redGCLKNum, greenGCLKNum), blueGCLKNum);
        }

        private int GetGCLKNumPerScan(double R, byte theFirstLineSlantsDarkCompensationTime, ushort GclkNum, byte BeginTime, byte ShadowEliminationTime, int BlankUnitNumPerScan)
        {
            // In this weighted sum, compensation, begin and shadow times count twice and GclkNum
            // counts four times. The sum is divided by R, one is added, and the int cast
            // truncates. For example, 2, 64, 3 and 4 with R 1.0 give (4+256+6+8)/1+1 = 275.
            int gclkNumPerScan = (int)(((theFirstLineSlantsDarkCompensationTime * 2 + GclkNum * 4 + BeginTime * 2 + ShadowEliminationTime * 2)) / R + 1);

            return gclkNumPerScan;
        }

        public int GetRefNumPerVs()
        {
            ChipICND1065SRGBVExtendProperty extendRGBVProperty = new ChipICND1065SRGBVExtendProperty();
            return extendRGBVProperty.RefNumPerVs;
        }

        /// <summary>
        /// 每个子场的点数（2页扫数据）重复页追加也要加
        /// </summary>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNumPerSubField;
            LEDModuleProperty standardLedModuleProp = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the count from their geometry, while irregular boards use the
            // board's ShiftUnitNum as is.
            if (!scanBdProperty.IsIrRegular )
            {
                int singleUnitPixelDimension = 0;
                // This counts modules along the data direction: by column it divides width by
                // module pixel columns, otherwise height by module rows, and integer division
                // drops any partial module.
                if (standardLedModuleProp.DataDirectType == DataDirectionType.ByCol)
                {
                    singleUnitPixelDimension = scanBdProperty.Width / standardLedModuleProp.ModulePixelCols;
                }
                else
                {
                    singleUnitPixelDimension = scanBdProperty.Height / standardLedModuleProp.ModulePixelRows;
                }
                // For example, width 256 with 64 module pixel columns gives 4 units, 512 table
                // points make that 2048, and a serial drive with 3 colours makes it 6144.
                shiftNumPerSubField = singleUnitPixelDimension * standardLedModuleProp.TotalPointInTable;
                if (standardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    shiftNumPerSubField = standardLedModuleProp.SerialColorNum * shiftNumPerSubField;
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
