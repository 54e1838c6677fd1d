/*
 * Holds the MTS01 calculations used by the scanner capability: a lookup from gray depth and
 * sub-field count to refresh count and GCLK count per scan, and the shift-unit total per sub-field
 * derived from board size and module layout. The class keeps no state, and each method reads or
 * writes only the ScanBoardProperty it is given.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMTS01Caculator : ICommonCaculator
    {
        /// <summary>
        /// Ignores gclkNumPerRef and simply returns the board's current gray depth.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(Common.ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return scanPop.GrayDepth;
        }

        /// <summary>
        /// All three outputs are 256 whatever the board settings are, and the method returns false.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(Common.ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            //此款芯片，和换行数没有关系
            gclkNumPerScan = 256;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;


            return false;
        }

        /// <summary>
        /// 依据灰度、子场获得单场行数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public bool GetBreakUpNumber(ScanBoardProperty scanBdProp)
        {
            // A null board or extended property returns false before any field is written.
            if (null == scanBdProp || null == scanBdProp.ChipPropey)
            {
                return false;
            }
            // The cast to byte keeps only the low 8 bits, so a SubFields of 257 would be treated
            // as 1.
            byte subFields = (byte)scanBdProp.SubFields;
            switch (scanBdProp.GrayDepth)
            {
                case 13:
                    if (subFields == 1)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 512;
                    }
                    else if (subFields == 2)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 256;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 128;
                    }
                    return true;

                case 14:
                    if (subFields == 1)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 1024;
                    }
                    else if (subFields == 2)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 512;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 256;
                    }
                    return true;

                case 15:
                    if (subFields == 1)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 2048;
                    }
                    else if (subFields == 2)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 1024;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 512;
                    }
                    return true;

                case 16:
                    if (subFields == 1)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 4096;
                    }
                    else if (subFields == 2)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 2048;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 1024;
                    }
                    return true;

                // Gray depths other than 13 to 16 still get RefNumPerVs 64 and GclkNumPerScan 512
                // written, but the method returns false.
                default:
                    scanBdProp.RefNumPerVs = 64;
                    scanBdProp.GclkNumPerScan = 512;
                    return false;
            }
        }

        /// <summary>
        /// For regular boards, counts the modules along the data direction and multiplies by points
        /// per module. Example: width 256 with 64-column modules and LeftTop gives 4 × 128 = 512.
        /// Three serial colors give 1536, and symmetrical output halves that to 768. Irregular
        /// boards return their stored ShiftUnitNum.
        /// </summary>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int shiftUnitNumTotal = 0;
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                int groupNum = 0;
                // Only LeftTop divides by width. Every other direction divides by height, and
                // integer division drops any partial module.
                if (ledModuleProp.DataDirectType == DataDirectionType.LeftTop)
                {
                    groupNum = scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                }
                else
                {
                    groupNum = scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                }
                shiftUnitNumTotal = groupNum * ledModuleProp.TotalPointInTable;
                if (ledModuleProp.ScreenDriveType == Common.ScreenDriveType.IndependentPanel)
                {
                    shiftUnitNumTotal = ledModuleProp.SerialColorNum * shiftUnitNumTotal;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    shiftUnitNumTotal = shiftUnitNumTotal / 2;
                }
            }
            else
            {
                shiftUnitNumTotal = scanBdProperty.ShiftUnitNum;
            }
            return shiftUnitNumTotal;
        }
    }
}
