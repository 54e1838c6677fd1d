using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2033的计算器: grayscale depth from the GCLK count per refresh, GCLK counts per scan from the
    /// subfield count, shift units per chip chain.
    /// PLACEHOLDER: the tree gives no CS2033 calculator; this follows its sibling CFD325A
    /// (ChipCFD325ACaculator, 277), whose scanner capability has the same timing formulas as the
    /// CS2033's. The CS2033 has no GCLK double-line mode, so only its multiply flag halves the lit
    /// GCLKs.
    /// </summary>
    public class ChipCS2033Caculator : ChipInterface.ICommonCaculator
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
        public bool GetGclkInfoByPartNumPerRef(Common.ScanBoardProperty scanBdProp,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int partNumPerRef = 1;
            bool crossEn = false;
            ChipCS2033RGBVExtendProperty chip = scanBdProp.ChipPropey as ChipCS2033RGBVExtendProperty;
            if (chip != null)
            {
                partNumPerRef = chip.SubField;
                crossEn = chip.EnGCLKMutiRate;
            }
            // 1024 valid GCLKs a refresh, split over the subfields (1, 2, 4 or 8; any other count
            // takes 4); each scan adds 17 GCLKs. With the multiply flag only half the valid GCLKs
            // are sent and lit.
            if (partNumPerRef != 1 && partNumPerRef != 2 && partNumPerRef != 8)
            {
                partNumPerRef = 4;
            }
            validGclkNumPerScan = 1024 / partNumPerRef;
            brightGclkNumPerScan = crossEn ? validGclkNumPerScan / 2 : validGclkNumPerScan;
            gclkNumPerScan = brightGclkNumPerScan + 17;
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
    }
}
