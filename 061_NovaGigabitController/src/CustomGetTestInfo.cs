/*
 * Builds a fixed test layout of a 4×4 grid of 64×64 scan-board regions, all on sender 0 and port
 * 0. It returns a list with two entries: a standard display description, and a complex description
 * that holds a cloned region for each of the 16 cells.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    public class CustomGetTestInfo
    {
        public static List<ILEDDisplayInfo> GetTestDisplayInfo()
        {
            List<ILEDDisplayInfo> ledDisplayInfoList = new List<ILEDDisplayInfo>();

            ushort sbRows = 4;
            ushort sbCols = 4;
            ushort sbWidth = 64;
            ushort sbHeight = 64;

            StandardLEDDisplayInfo standardDisplayInfo = new StandardLEDDisplayInfo();
            ComplexLEDDisplayInfo complexDisplayInfo = new ComplexLEDDisplayInfo();
            // Sizes the grid before the loop indexes it; columns come first, matching the [j, i]
            // column-then-row indexer.
            standardDisplayInfo.SetScreenSbColsAndRows(sbCols, sbRows);

            for (int i = 0; i < sbRows; i++)
            {
                for (int j = 0; j < sbCols; j++)
                {
                    standardDisplayInfo[j, i].SenderIndex = 0;
                    standardDisplayInfo[j, i].PortIndex = 0;
                    // Connect order is row-major, e.g. row 1, column 2 gives 1*4+2 = 6, so indices
                    // run 0 to 15.
                    standardDisplayInfo[j, i].ConnectIndex = (ushort)(i*sbCols + j);
                    // Offsets are the cell position times the cell size, e.g. column 3 gives X =
                    // 192, so the grid spans 256×256.
                    standardDisplayInfo[j, i].X = (ushort)(j*sbWidth);
                    standardDisplayInfo[j, i].Y = (ushort)(i*sbHeight);
                    standardDisplayInfo[j, i].Width = sbWidth;
                    standardDisplayInfo[j, i].Height = sbHeight;


                    //加入异型区域信息
                    ScanBoardRegionInfo scanBoardRegionInfo =
                        (ScanBoardRegionInfo)standardDisplayInfo[j, i].Clone();
                    // Adds each cell's cloned region to the complex description, so both entries
                    // describe the same 16 regions.
                    complexDisplayInfo.ScanBoardRegionInfoList.Add(scanBoardRegionInfo);
                }
            }

            ledDisplayInfoList.Add(standardDisplayInfo);
            ledDisplayInfoList.Add(complexDisplayInfo);
            return ledDisplayInfoList;
        }
    }
}
