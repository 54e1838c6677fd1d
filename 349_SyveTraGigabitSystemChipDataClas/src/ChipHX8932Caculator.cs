/*
 * Answers clock-count questions for this chip from a fixed budget of 1024 clocks per refresh,
 * split evenly across the subfields. It also maps clocks per VS period to a gray depth and a
 * maximum gamma written onto the board. Subfield counts per refresh come from OEFileCreator:
 * computed for most modes, or read from a description item in the high-low query mode. Methods
 * that divide by the subfield count use integer division, so a count of 0 throws
 * DivideByZeroException.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8932Caculator : ChipInterface.ICommonCaculator
    {

        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"> 每一个扫描组时钟数</param>
        /// <param name="validGclkNumPerScan"> 每一个扫描组的有效数据时钟数</param>
        /// <param name="brightGclkNumPerScan"> 每一个扫描组的有效消隐时钟数</param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, 
                out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int partNumPerRef = scanBdProp.SubFields;
            // All three outputs get the same value, 1024 integer-divided by the subfield count, so
            // 24 gives 42. The method returns true in every case.
            gclkNumPerScan = 1024/partNumPerRef;
            validGclkNumPerScan = 1024/partNumPerRef;
            brightGclkNumPerScan = 1024/partNumPerRef;

            return true;
        }

        public int GetGclkNumPerScan(int sub)
        {
            // Same budget as above, so sub = 16 gives 64.
            return 1024/sub; 
        }


        /// <summary>
        /// 根据一个VS周期的时钟数得到灰度等级，并设置最大gamma值
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Ignores the gclkNumPerRef argument and recomputes from the board. For example, 16
            // subfields and 8 refreshes give 64·8 = 512.
            int gclkNumPerVs = (1024 / scanPop.SubFields) * scanPop.RefNumPerVs;
            // The branches below cover every int value, so this start value is always replaced.
            byte grayScale = 14;
            //一个VS周期的时钟数小于8192
            if (gclkNumPerVs <= 0x2000)
            {
                // 512 falls here. Up to 8192 gives 13 bits, up to 16384 gives 14, up to 32768
                // gives 15, and anything above gives 16; each branch also writes MaxGammaValue
                // onto the board.
                grayScale = 13;
                scanPop.MaxGammaValue = 0xFFF8;
            }
            //一个VS周期的时钟数小于16384
            else if (gclkNumPerVs > 0x2000 && gclkNumPerVs <= 0x4000)
            {
                grayScale = 14;
                scanPop.MaxGammaValue = 0xFFFC;
            }
            //一个VS周期的时钟数小于32768
            else if (gclkNumPerVs > 0x4000 && gclkNumPerVs <= 0x8000)
            {
                grayScale = 15;
                scanPop.MaxGammaValue = 0xFFFE;
            }
            //一个VS周期的时钟数大于32768
            else if (gclkNumPerVs > 0x8000)
            {
                grayScale = 16;
                scanPop.MaxGammaValue = 0xFFFF;
            }
            return grayScale;
        }

        public int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode, List<OEDiscriptionItem> discItemList)
        {
            int subFieldNumPerRef = 0;
            // Only the high-low query mode uses the description list. Other modes compute the
            // count from gray depth and the mode arguments.
            if (realizeMode != GrayRealizeType.REALIZE_HighLowQuery)
            {

                subFieldNumPerRef = OEFileCreator.GetSubFieldNumPerRef(
                                             grayScale
                                         , grayMode
                                         , realizeMode
                                         , queryMode);

            }
            else
            {
                OEDiscriptionItem discItem;
                FindOEDiscriptionItemParams find = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                // discItemList needs an item matching the realize mode, gray depth and gray mode.
                // Its TotalSubFieldsNum is returned.
                OEFileCreator.GetSpecifyDiscriptionItem(discItemList, find, out discItem);

                subFieldNumPerRef = discItem.TotalSubFieldsNum;
            }
            return subFieldNumPerRef;
        }
    }
}
