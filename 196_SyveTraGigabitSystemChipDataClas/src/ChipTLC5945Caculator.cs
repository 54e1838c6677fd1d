/*
 * Implements the TLC5945 ICommonCaculator. GetBreakUpNumber sets the refresh count and GCLK count
 * per scan from gray depth and sub-field count, and CaculateShiftUnitNum works out shift units
 * from the module layout. ChipTLC5945ScannerCapability keeps its own instance and calls
 * CaculateShiftUnitNum at the start of each public UpdateParameters. ChipTLC5945Info exposes
 * another instance through CommonCaculator. The other two methods return fixed or passed-through
 * values.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    ///5945-灰度计算或扫描板能力验证公共类，用于VsFreq变更时，重新计算扫描板配置信息的公共类
    /// </summary>
    public class ChipTLC5945Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每刷新点数得到灰度数
        /// </summary>
        /// <param name="scanPop">扫描板全属性。</param>
        /// <param name="gclkNumPerRef">灰度数。</param>
        /// <returns>灰度深度。</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns the stored GrayDepth as is; gclkNumPerRef is ignored.
            return scanPop.GrayDepth;
        }

        /// <summary>
        /// 根据Part值获得总灰度，消隐时间，亮度效率等参数。
        /// </summary>
        /// <param name="scanBdProp">扫描板全属性。</param>
        /// <param name="gclkNumPerScan"> 每个扫描总灰度数。</param>
        /// <param name="validGclkNumPerScan">每个扫描有效灰度数。</param>
        /// <param name="brightGclkNumPerScan">每个扫描亮显灰度数。</param>
        /// <returns>获取是否成功。</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // All three outputs are fixed at 256 and the result is false for every input.
            gclkNumPerScan = 256;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        /// <summary>
        /// 根据灰度深度，及特定芯片的拆分数，获得扫描板每刷新点数及总灰度数等基础配置信息。
        /// </summary>
        /// <param name="scanBdProp">扫描板全属性。</param>
        /// <returns>结果。</returns>
        public bool GetBreakUpNumber(ScanBoardProperty scanBdProp)
        {
            // Needs both the property and its ChipPropey; otherwise nothing is written and the
            // result is false.
            if (null == scanBdProp || null == scanBdProp.ChipPropey)
            {
                return false;
            }

            // SubFields is cast to byte; 1 and 2 pick the first two branches, and any other value,
            // including 0 or 3, picks the third.
            byte pwmFrl = (byte)scanBdProp.SubFields;
            // For each supported depth, doubling the sub-fields doubles RefNumPerVs and halves
            // GclkNumPerScan, so their product stays 2 to the depth: 13 gives 16×512 = 8192, and
            // 16 gives 64×1024 = 65536.
            switch (scanBdProp.GrayDepth)
            {
                case 13:
                    {
                        if (pwmFrl == 1)
                        {
                            scanBdProp.RefNumPerVs = 16;
                            scanBdProp.GclkNumPerScan = 512;
                        }
                        else if (pwmFrl == 2)
                        {
                            scanBdProp.RefNumPerVs = 32;
                            scanBdProp.GclkNumPerScan = 256;
                        }
                        else
                        {
                            scanBdProp.RefNumPerVs = 64;
                            scanBdProp.GclkNumPerScan = 128;
                        }

                        break;
                    }

                case 14:
                    {
                        if (pwmFrl == 1)
                        {
                            scanBdProp.RefNumPerVs = 16;
                            scanBdProp.GclkNumPerScan = 1024;
                        }
                        else if (pwmFrl == 2)
                        {
                            scanBdProp.RefNumPerVs = 32;
                            scanBdProp.GclkNumPerScan = 512;
                        }
                        else
                        {
                            scanBdProp.RefNumPerVs = 64;
                            scanBdProp.GclkNumPerScan = 256;
                        }

                        break;
                    }

                case 15:
                    {
                        if (pwmFrl == 1)
                        {
                            scanBdProp.RefNumPerVs = 16;
                            scanBdProp.GclkNumPerScan = 2048;
                        }
                        else if (pwmFrl == 2)
                        {
                            scanBdProp.RefNumPerVs = 32;
                            scanBdProp.GclkNumPerScan = 1024;
                        }
                        else
                        {
                            scanBdProp.RefNumPerVs = 64;
                            scanBdProp.GclkNumPerScan = 512;
                        }

                        break;
                    }

                case 16:
                    {
                        if (pwmFrl == 1)
                        {
                            scanBdProp.RefNumPerVs = 16;
                            scanBdProp.GclkNumPerScan = 4096;
                        }
                        else if (pwmFrl == 2)
                        {
                            scanBdProp.RefNumPerVs = 32;
                            scanBdProp.GclkNumPerScan = 2048;
                        }
                        else
                        {
                            scanBdProp.RefNumPerVs = 64;
                            scanBdProp.GclkNumPerScan = 1024;
                        }

                        break;
                    }

                // Depths outside 13 to 16, including the 12 that FillScanBdPropDefaultContent
                // sets, still write 64 and 512 but return false.
                default:
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 512;
                        return false;
                    }
            }

            return true;
        }

        /// <summary>
        /// 不同芯片的ShiftUnit值的计算公式也有所不同。
        /// </summary>
        /// <param name="scanBdProperty">扫描板全属性。</param>
        /// <returns>结果。</returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int shiftUnitNum = 0;
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // Regular layouts are computed from module counts; irregular ones return the
            // ShiftUnitNum already stored.
            if (!scanBdProperty.IsIrRegular)
            {
                int countsPerDriverLoad = 0;
                if (ledModuleProp.DataDirectType == DataDirectionType.HorizontalDataDirecType)
                {
                    // Integer division drops partial modules, for example width 130 over 64
                    // columns gives 2; vertical data direction uses height and rows instead.
                    countsPerDriverLoad = scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                }
                else
                {
                    countsPerDriverLoad = scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                }

                // For example, 2 modules times 128 points per table gives 256 shift units.
                shiftUnitNum = countsPerDriverLoad * ledModuleProp.TotalPointInTable;

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.ST_HdPerR3D_2R3G2BV_Strip)
                {
                    // The strip drive type multiplies by the serial colour count, for example 3
                    // turns 256 into 768.
                    shiftUnitNum = ledModuleProp.SerialColorNum * shiftUnitNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, for example 768
                    // becomes 384.
                    shiftUnitNum /= 2;
                }
            }
            else
            {
                shiftUnitNum = scanBdProperty.ShiftUnitNum;
            }

            return shiftUnitNum;
        }
    }
}
