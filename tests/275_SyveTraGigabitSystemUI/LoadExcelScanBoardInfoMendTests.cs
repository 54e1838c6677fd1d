extern alias UI275;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using SyveTra.GigabitSystem.Common;
using UI275::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class LoadExcelScanBoardInfoMendTests
    {
        [Fact]
        public void CabinetIdSheetOfATwoByTwoGridGivesTheGridSize()
        {
            // 2 x 2 cabinets of 100 x 100, written in the cabinet ID sheet format the loader reads.
            var display = new StandardLEDDisplayInfo
            {
                ScanBoardCols = 2,
                ScanBoardRows = 2,
                ScannerRegionList = Enumerable.Range(0, 4).Select(i => new ScanBoardRegionInfo
                {
                    ConnectIndex = (ushort)i,
                    X = (ushort)((i % 2) * 100),
                    Y = (ushort)((i / 2) * 100),
                    Width = 100,
                    Height = 100,
                    MrvID = "CAB" + i,
                    CabinetCorrectLocationSize = new CabinetCorrectLocationSize { StartCol = (i % 2) * 100, StartRow = (i / 2) * 100, Width = 100, Height = 100 }
                }).ToList()
            };
            string file = Path.Combine(Path.GetTempPath(), "cabinetGrid_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                typeof(UC_UploadCoefFactory).GetMethod("WriteCabinetIDFile", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { file, display });

                var loaded = new LoadExcelScanBoardInfo(file);

                Assert.Equal(CaseIDFileErrorType.None, loaded.ErrorMsg);
                Assert.Equal(4, loaded.AllScanBoardRegionInfo.Count);
                Assert.Equal(new Size(200, 200), loaded.ScanBoardSize);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
