using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Written after the sibling CFD325A's class of the same name (PLACEHOLDER timing: the tree
    /// gives none for CFD435A).
    /// Calculator for this chip: grayscale depth from GCLK count, GCLK counts per scan from the
    /// split count, shift units and chip count per receiving card.
    /// </summary>
    public class ChipCFD435ACaculator : ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// 根据每场GCLK个数计算对应的灰度等级
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        public byte GetGrayScaleByGclkNumPerRef(Common.ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Every branch below overwrites this starting value.
            byte grayscale = 13;

            // Thresholds double at each step. 20000 GCLKs falls in (16384, 32768] and gives 15;
            // anything above 32768 gives 16, and 1024 or fewer gives 10.
            if (gclkNumPerRef > 1024 * 64)
            {
                grayscale = 16;
            }
            else if (gclkNumPerRef <= 1024 * 64 && gclkNumPerRef > 1024 * 32)
            {
                grayscale = 16;
            }
            else if (gclkNumPerRef <= 1024 * 32 && gclkNumPerRef > 1024 * 16)
            {
                grayscale = 15;
            }
            else if (gclkNumPerRef <= 1024 * 16 && gclkNumPerRef > 1024 * 8)
            {
                grayscale = 14;
            }
            else if (gclkNumPerRef <= 1024 * 8 && gclkNumPerRef > 1024 * 4)
            {
                grayscale = 13;
            }
            else if (gclkNumPerRef <= 1024 * 4 && gclkNumPerRef > 1024 * 2)
            {
                grayscale = 12;
            }
            else if (gclkNumPerRef <= 1024 * 2 && gclkNumPerRef > 1024)
            {
                grayscale = 11;
            }
            else
            {
                grayscale = 10;
            }
            return grayscale;
        }

        /// <summary>
        /// 根据每场点分片数计算时钟信息：总GCLK数，有效GCLK数，亮的GCLK数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        public bool GetGclkInfoByPartNumPerRef(Common.ScanBoardProperty scanBdProp, 
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            Boolean crossEn = false;
            Boolean gclkDoubleLine = false;
            // This cast runs before the type check below, so a property object of another type
            // throws InvalidCastException here rather than falling back to the defaults.
            int partNumPerRef = ((ChipCFD435ARGBVExtendProperty)(scanBdProp.ChipPropey)).SubField;
            if (scanBdProp.ChipPropey is ChipCFD435ARGBVExtendProperty)
            {
                crossEn = ((ChipCFD435ARGBVExtendProperty)(scanBdProp.ChipPropey)).EnGCLKMutiRate;
                gclkDoubleLine = ((ChipCFD435ARGBVExtendProperty)(scanBdProp.ChipPropey)).GclkDoubleLine;
            }
            // The counts scale with the split count. Each step from 1 to 2 to 4 to 8 halves the
            // 1024 base, and the 17 added to each total appears in every case.
            switch (partNumPerRef)
            {
                case 1:
                    if (!gclkDoubleLine) 
                    {
                        // With multi-rate GCLK on, only half the valid GCLKs are sent per scan.
                        // For a split count of 1 that is 529 in total, 512 bright and 1024 valid.
                        if (crossEn)
                        {
                            gclkNumPerScan = 512 + 17;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 1024;
                        }
                        else
                        {
                            gclkNumPerScan = 1024 + 17;
                            brightGclkNumPerScan = 1024;
                            validGclkNumPerScan = 1024;
                        }
                    }
                    else 
                    {
                        // Double-line mode takes priority over multi-rate and sends a quarter of
                        // the valid count. For a split count of 1 that is 256 + 17 = 273 in total
                        // and 256 bright.
                        gclkNumPerScan = 1024 / 4 + 17;
                        brightGclkNumPerScan = 1024 / 4;
                        validGclkNumPerScan = 1024;
                    }
                    break;
                case 2:
                    if (!gclkDoubleLine) 
                    {
                        if (crossEn)
                        {
                            gclkNumPerScan = 256 + 17;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 512;
                        }
                        else
                        {
                            gclkNumPerScan = 512 + 17;
                            brightGclkNumPerScan = 512;
                            validGclkNumPerScan = 512;
                        }
                    }
                    else 
                    {
                        gclkNumPerScan = 512 / 4 + 17;
                        brightGclkNumPerScan = 512 / 4;
                        validGclkNumPerScan = 512;
                    }
                    break;
                case 4:
                    if (!gclkDoubleLine) 
                    {
                        if (crossEn)
                        {
                            gclkNumPerScan = 128 + 17;
                            brightGclkNumPerScan = 128;
                            validGclkNumPerScan = 256;
                        }
                        else
                        {
                            gclkNumPerScan = 256 + 17;
                            brightGclkNumPerScan = 256;
                            validGclkNumPerScan = 256;
                        }
                    }
                    else
                    {
                        gclkNumPerScan = 256 / 4 + 17;
                        brightGclkNumPerScan = 256 /4 ;
                        validGclkNumPerScan = 256;
                    }
                    break;
                case 8:
                    if (!gclkDoubleLine)
                    {
                        if (crossEn)
                        {
                            gclkNumPerScan = 64 + 17;
                            brightGclkNumPerScan = 64;
                            validGclkNumPerScan = 128;
                        }
                        else
                        {
                            gclkNumPerScan = 128 + 17;
                            brightGclkNumPerScan = 128;
                            validGclkNumPerScan = 128;
                        }
                    }
                    else 
                    {
                        gclkNumPerScan = 128 / 4 + 17;
                        brightGclkNumPerScan = 128 / 4;
                        validGclkNumPerScan = 128;
                    }
                    break;
                // Any split count other than 1, 2, 4 or 8 uses these values rather than failing.
                // The method always returns true.
                default:
                    gclkNumPerScan = 128 + 17;
                    brightGclkNumPerScan = 128;
                    validGclkNumPerScan = 256;
                        break;
            }
            return true;
        }

        /// <summary>
        /// 计数每个芯片的移位单元数量
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, Common.DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftUnitNum = 0;
            // Only left-to-right, top-to-bottom chains along the width. Every other direction
            // counts modules along the height. Integer division drops partial modules.
            if (directionType == Common.DataDirectionType.Horizontal)
            {
                //D座左边进右边出
                shiftUnitNum = cabinetRealWidth / modWidth;
            }
            else
            {
                //D座右边进左边出
                shiftUnitNum = cabinetRealHeight / modHeight;
            }
            return shiftUnitNum * modTotalPointInTable;
        }

        /// <summary>
        /// 使用新型箱体和模组调用此方法获取ic数量
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public int GetICNumber(Common.ScanBoardProperty scanBdProperty)
        {
            // Each chip drives 20 points and the result rounds up. 41 points gives 3 chips and 40
            // gives 2.
            int pointNum;
            Common.LEDModuleProperty modui = scanBdProperty.StandardLedModuleProp;

            // Regular layouts derive the point count from module geometry. Irregular ones take the
            // per-driver point count as given.
            if (!scanBdProperty.IsIrRegular)
            {
                int panelNumInWidth = 0;
                if (modui.DataDirectType == Common.DataDirectionType.Horizontal)
                {
                    panelNumInWidth = scanBdProperty.Width / modui.ModulePixelCols;
                }
                else
                {
                    panelNumInWidth = scanBdProperty.Height / modui.ModulePixelRows;
                }
                // A width of 128 with 32-pixel module columns and 64 points in the table gives 4 ×
                // 64 = 256 points, which is 13 chips.
                pointNum = panelNumInWidth * modui.TotalPointInTable;
            }
            else
            {
                pointNum = scanBdProperty.PointNumberPerDriver;
            }

            if (pointNum % 20 != 0)
            {
                return (pointNum / 20) + 1;
            }
            else
            {
                return pointNum / 20;
            }
        }
    }
}
