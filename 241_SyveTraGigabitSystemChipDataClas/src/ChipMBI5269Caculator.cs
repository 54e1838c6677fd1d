/*
 * Derives per-board timing numbers for the MBI5269 driver chip from a ScanBoardProperty.
 * GetBreakUpNumber picks the refresh count per frame and the GCLK count per scan from gray depth
 * and subfield count, and writes both back into the board property. CaculateShiftUnitNum counts
 * the shift units a board shifts out per subfield, using its width or height and its module
 * layout. The other two members return fixed values without computing anything.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5269Caculator : ICommonCaculator
    {
        /// <summary>
        /// Ignores gclkNumPerRef and returns the board's configured gray depth unchanged.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return scanPop.GrayDepth;
        }

        /// <summary>
        /// Always reports 256 for all three counts and returns false, whatever the board property
        /// holds.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 256;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        /// <summary>
        /// 动态行消隐和分块测试屏的分包和换行数根据灰度和子场数确定GlckNumPerRef
        /// </summary>
        /// <param name="scanBdProp"></param>
        public bool GetBreakUpNumber(ScanBoardProperty scanBdProp)
        {
            // A null board or a null chip property leaves the board untouched and yields false.
            if (scanBdProp == null || scanBdProp.ChipPropey == null) return false;
            byte subField = (byte)scanBdProp.SubFields;
            // In each case RefNumPerVs times GclkNumPerScan equals 2 to the power of the gray
            // depth; for example, depth 14 with 2 subfields gives 32 × 512 = 16384. Subfield
            // counts other than 1 or 2, including 0, take the 64-refresh branch.
            switch (scanBdProp.GrayDepth)
            {
                case 13:
                    if (subField == 1)
                    {
                        scanBdProp.RefNumPerVs = 16; scanBdProp.GclkNumPerScan = 512;
                    }
                    else if (subField == 2)
                    {
                        scanBdProp.RefNumPerVs = 32; scanBdProp.GclkNumPerScan = 256;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64; scanBdProp.GclkNumPerScan = 128;
                    }
                    return true;
                case 14:
                    if (subField == 1)
                    {
                        scanBdProp.RefNumPerVs = 16; scanBdProp.GclkNumPerScan = 1024;
                    }
                    else if (subField == 2)
                    {
                        scanBdProp.RefNumPerVs = 32; scanBdProp.GclkNumPerScan = 512;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64; scanBdProp.GclkNumPerScan = 256;
                    }
                    return true;
                case 15:
                    if (subField == 1)
                    {
                        scanBdProp.RefNumPerVs = 16; scanBdProp.GclkNumPerScan = 2048;
                    }
                    else if (subField == 2)
                    {
                        scanBdProp.RefNumPerVs = 32; scanBdProp.GclkNumPerScan = 1024;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64; scanBdProp.GclkNumPerScan = 512;
                    }
                    return true;
                case 16:
                    if (subField == 1)
                    {
                        scanBdProp.RefNumPerVs = 16; scanBdProp.GclkNumPerScan = 4096;
                    }
                    else if (subField == 2)
                    {
                        scanBdProp.RefNumPerVs = 32; scanBdProp.GclkNumPerScan = 2048;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64; scanBdProp.GclkNumPerScan = 1024;
                    }
                    return true;
            }
            // Gray depths outside 13–16 still get 64 refreshes and 512 GCLKs written, but the
            // false result tells the caller the depth was not recognised.
            scanBdProp.RefNumPerVs = 64; scanBdProp.GclkNumPerScan = 512;
            return false;
        }

        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int shiftUnitNum = 0;
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                int lineNum = 0;
                if (ledModuleProperty.DataDirectType == DataDirectionType.HORIZONTAL_NODIRECT)
                {
                    // Integer division counts whole modules only: a 250-pixel-wide board with
                    // 64-column modules gives 3.
                    lineNum = scanBdProperty.Width / ledModuleProperty.ModulePixelCols;   //每行参考源的个数。
                }
                else
                {
                    lineNum = scanBdProperty.Height / ledModuleProperty.ModulePixelRows;
                }
                shiftUnitNum = lineNum * ledModuleProperty.TotalPointInTable;
                // For this serial drive type, the count is scaled by the serial colour number; for
                // example, 3 colours triple it.
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.SM_16bits74HC595_3PIN)
                {
                    int colors = ledModuleProperty.SerialColorNum;
                    shiftUnitNum = colors * shiftUnitNum;
                }
                // Symmetrical output halves the count with integer division, so an odd count loses
                // its remainder.
                if (scanBdProperty.IsSymmetricalOutputMode) shiftUnitNum /= 2;
            }
            else
            {
                // Irregular boards skip the layout math and use the unit count already stored on
                // the board.
                shiftUnitNum = scanBdProperty.ShiftUnitNum;
            }
            return shiftUnitNum;
        }
    }
}
