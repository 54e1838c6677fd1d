/*
 * Computes GCLK-related scan-board values for this chip: gray depth from refreshes times GCLK
 * count, GCLK counts per scan from the subfield count, and shift units per subfield from the
 * module layout. None of the methods keep state, and the constructor ignores its chip id.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public class ChipDomainCaculator : ICommonCaculator
    {
        public ChipDomainCaculator(int chipId)
        {
        }

        #region 相关接口实现

        /// <summary>
        /// GclkNum is read from the selected chip's properties, or by actual chip id when no chip
        /// is selected. It stays 256 when ChipPropey is not a ChipDomainChipProperty.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            int gclknum = 256;
            int realId = ChipDomainChipGroups.GetActualId((int)scanPop.StandardLedModuleProp.DriverChipType);
            if (scanPop != null && scanPop.ChipPropey != null && scanPop.ChipPropey is ChipDomainChipProperty)
            {
                gclknum = MLCore.IsChipSelected ?
                          MLCore.GetChipPropertyValue<ushort>("params_extendproperty/GclkNum") :
                          MLCore.GetNotActiveChipPropertyValue<ushort>(realId, "params_extendproperty/GclkNum");
            }

             // The product picks the depth by power-of-two brackets. For example, 32 refreshes ×
             // 256 = 8192 gives 14. Below 2048 gives 11, and 32768 or more gives 16.
             Int32 refvalidtime = Convert.ToInt32(scanPop.RefNumPerVs * gclknum);
             Byte grayDepth = 12;
             if (refvalidtime < 2048)
             {
                 grayDepth = 11;
             }
             else if (refvalidtime >= 2048 && refvalidtime < 4096)
             {
                 grayDepth = 12;
             }
             else if (refvalidtime >= 4096 && refvalidtime < 8192)
             {
                 grayDepth = 13;
             }
             else if (refvalidtime >= 8192 && refvalidtime < 16384)
             {
                 grayDepth = 14;
             }
             else if (refvalidtime >= 16384 && refvalidtime < 32768)
             {
                 grayDepth = 15;
             }
             else if (refvalidtime >= 32768 && refvalidtime <= 65536)
             {
                 grayDepth = 16;
             }
             else
             {
                 grayDepth = 16;
             }

            return grayDepth;
        }
        /// <summary>
        /// One subfield gives 1024 valid GCLKs, two give 512, up to four give 256, and more give
        /// 128. Each total adds 10, so the 8 subfields set by the factory give 138, the
        /// GclkNumPerScan it writes.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int nScanNumPerSubField = scanBdProperty.SubFields;
            if (nScanNumPerSubField <= 1)
            {
                gclkNumPerScan = 1024 + 10;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (nScanNumPerSubField <= 2)
            {
                gclkNumPerScan = 512 + 10;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (nScanNumPerSubField <= 4)
            {
                gclkNumPerScan = 256 + 10;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;

            }
            else
            {
                gclkNumPerScan = 128 + 10;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;              
            }
            return true;
        }
        /// <summary>
        /// For regular boards, the module count along the data direction is multiplied by points
        /// per table, and in STATE_9 mode also by the colour count. For example, 128 / 64 = 2
        /// modules × 128 points = 256. Irregular boards return ShiftUnitNum as stored.
        /// </summary>
        public Int32 GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            Int32 nShifNum;
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                int nScanNumPerSubField = 0;
                if (moduleProp.DataDirectType == DataDirectionType.DataDirectionType_LFhost)
                {
                    nScanNumPerSubField = scanBdProperty.Width / moduleProp.ModulePixelCols;
                }
                else
                {
                    nScanNumPerSubField = scanBdProperty.Height / moduleProp.ModulePixelRows;
                }

                nShifNum = nScanNumPerSubField * moduleProp.TotalPointInTable;
                if (moduleProp.ScreenDriveType == ScreenDriveType.STATE_9)
                {
                    int nDCLKFactorNum = moduleProp.SerialColorNum;//9D出货因子数

                    nShifNum = nDCLKFactorNum * nShifNum;

                }
            }
            else
            {
                nShifNum = scanBdProperty.ShiftUnitNum;
            }
            return nShifNum;
        }
        #endregion
    }
}
