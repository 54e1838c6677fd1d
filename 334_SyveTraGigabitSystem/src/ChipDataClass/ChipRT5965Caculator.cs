/*
 * Maps a refresh clock count to a gray-scale bit depth, gives the per-scan GCLK counts for a given
 * number of subfields, and counts shift units across a cabinet. The first two methods read BitMode
 * from the board's chip property, viewed as ChipRT5965RGBVExtendProperty, and raise their results
 * when it is set. No state is kept between calls, so the methods can be called in any order.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5965Caculator : ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// Picks a depth by power-of-two bands of gclkNumPerRef. For example, 10000 falls in (8192,
        /// 16384] and gives 14, anything above 32768 gives 16, and 1024 or less gives 10, including
        /// zero or negative input.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // This starting value is always replaced by one of the branches below.
            byte grayScaleTmp = 13;

            if (gclkNumPerRef > 65536)
            {
                grayScaleTmp = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                grayScaleTmp = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayScaleTmp = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayScaleTmp = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayScaleTmp = 13;

            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayScaleTmp = 12;

            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                grayScaleTmp = 11;

            }
            else
            {
                grayScaleTmp = 10;
            }

            // In bit mode two bits are added, so the largest result is 18. A null scanPop or
            // ChipPropey skips the increase.
            if (scanPop != null && scanPop.ChipPropey != null && (scanPop.ChipPropey as ChipRT5965RGBVExtendProperty).BitMode)
            {
                grayScaleTmp += 2;
            }
            return grayScaleTmp;
        }

        /// <summary>
        /// 按扫描单元数(SubFields)及位模式取每扫描的GCLK数
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // With no board or chip property, the single-subfield figures are still written to the
            // outputs so callers can use them, but false is returned.
            if (scanBdProp == null || scanBdProp.ChipPropey == null)
            {
                gclkNumPerScan = 512 + 14; //526
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
                return false;
            }

            bool isBitMode = (scanBdProp.ChipPropey as ChipRT5965RGBVExtendProperty).BitMode;

            // SubFields falls into one of four bands: 1 or less, 2, 3, and 4 or more.
            byte scanBit = (byte)scanBdProp.SubFields;

            // In each band the per-scan count is the bright count plus a fixed overhead of 14, or
            // 16 in bit mode. Bit mode also adds one to both the valid and the bright count.
            if (scanBit <= 1)
            {
                if (!isBitMode)
                {
                    gclkNumPerScan = 512 + 14; //526
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else
                {
                    gclkNumPerScan = 512 + 16; //528
                    validGclkNumPerScan = 512 + 1;
                    brightGclkNumPerScan = 512 + 1;
                }

            }
            else if (scanBit <= 2)
            {
                if (!isBitMode)
                {
                    gclkNumPerScan = 256 + 14; //270
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 256 + 16; //272
                    validGclkNumPerScan = 256 + 1;
                    brightGclkNumPerScan = 256 + 1;
                }
            }
            else if (scanBit <= 3)
            {
                // From three subfields on, the overhead halves to 7 or 8, and the valid count is
                // double the bright count. For example, 3 subfields without bit mode gives 263 per
                // scan, 512 valid and 256 bright.
                if (!isBitMode)
                {
                    gclkNumPerScan = 256 + 7; // 263 
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 256 + 8; // 264
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 256 + 1;
                }
            }
            else
            {
                if (!isBitMode)
                {
                    gclkNumPerScan = 128 + 7; // 135
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 128;
                }
                else
                {
                    gclkNumPerScan = 128 + 8; // 136
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 128 + 1;
                }

            }
            return true;
        }

        /// <summary>
        /// 依据箱体实际的大小计算每箱体偏移单元数
        /// </summary>
        /// <param name="modWidth">unit:pixel</param>
        /// <param name="modHeight">unit:pixel</param>
        /// <param name="modTotalPointInTable">模组点阵数 关系到是不是要偏移2次或多次</param>
        /// <param name="cabinetRealWidth">unit:pixel</param>
        /// <param name="cabinetRealHeight">unit:pixel</param>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // HorizontalCW counts modules across the width, and every other direction counts them
            // down the height. Integer division drops a partial module: a width of 320 with
            // 64-pixel modules gives 5, and 5 × 1024 points gives 5120.
            int moudleNum = 0;
            //正选(行不断掉,列错排) ,列选与行选扫描方式不同(横纵通道计算方式不同) ;
            if (directionType == DataDirectionType.HorizontalCW)
            {
                moudleNum = cabinetRealWidth / modWidth;
            }
            else
            {
                moudleNum = cabinetRealHeight / modHeight;
            }

            return moudleNum * modTotalPointInTable;
        }
    }
}
