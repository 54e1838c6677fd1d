extern alias UI275;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using UI275::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class SerialPortUploadCoefsMendTests
    {
        [Fact]
        public void BlueWhiteAreaOverTwoBoardsKeepsFourValuesAPixel()
        {
            // Two 4 x 2 boards side by side; a blue-white area (4 values a pixel) covers columns 2..5.
            var display = new StandardLEDDisplayInfo
            {
                ScanBoardCols = 2,
                ScanBoardRows = 1,
                ScannerRegionList = new List<ScanBoardRegionInfo>
                {
                    new ScanBoardRegionInfo { SenderIndex = 0, X = 0, Y = 0, Width = 4, Height = 2 },
                    new ScanBoardRegionInfo { SenderIndex = 0, ConnectIndex = 1, X = 4, Y = 0, Width = 4, Height = 2 }
                }
            };
            ushort[] coefs = Enumerable.Range(0, 4 * 2 * 4).Select(i => (ushort)i).ToArray();
            var area = new WriteCoefficientInfo { areaRect = new Rectangle(2, 0, 4, 2), Coefficient = coefs };
            var result = new List<SelectedAreaCoefs>();

            SerialPortUploadCoefs.GetUploadScanBdCoefs(display, new List<WriteCoefficientInfo> { area }, ref result);

            Assert.Equal(2, result.Count);
            // Second board: area column 2 of row 0 is coefficient (0 * 4 + 2) * 4; its second row starts at (1 * 4 + 2) * 4.
            Assert.Equal(new ushort[] { 8, 9, 10, 11, 12, 13, 14, 15, 24, 25, 26, 27, 28, 29, 30, 31 }, result[1].SelectedRectCoefs);
        }
    }
}
