using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.SyveTraGigabitSystemCommon063
{
    public class CommonCaculatorTests
    {
        [Fact]
        public void RealScanCountRoundsUpToTheLogicalScan()
        {
            Assert.Equal(8, CommonCaculator.RealScanModeToLogical(6, false));
            Assert.Equal(16, CommonCaculator.RealScanModeToLogical(12, false));
            Assert.Equal(0, CommonCaculator.RealScanModeToLogical(17, false));
            Assert.Equal(12, CommonCaculator.RealScanModeToLogical(12, true));
        }

        [Fact]
        public void ScreenPointIsRotatedBackIntoTheArea()
        {
            Point p = new Point(10, 20);

            Assert.Equal(new Point(80, 10), CommonCaculator.RotateTraslationScreenPoint(p, 100, 50, RotateAngle.Angle_Rotate90));
            Assert.Equal(new Point(90, 30), CommonCaculator.RotateTraslationScreenPoint(p, 100, 50, RotateAngle.Angle_Rotate180));
            Assert.Equal(new Point(20, 40), CommonCaculator.RotateTraslationScreenPoint(p, 100, 50, RotateAngle.Angle_Rotate270));
            Assert.Equal(p, CommonCaculator.RotateTraslationScreenPoint(p, 100, 50, RotateAngle.Angle_NotRotate));
        }

        [Fact]
        public void MaxGammaValueAndBrightPercentAreInverse()
        {
            Assert.Equal(16416, CommonCaculator.GetMaxGammaValue(64, 513, 0.5f));
            Assert.Equal(64 * 513, CommonCaculator.GetMaxGammaValue(64, 513, 1.5f));
            Assert.Equal(0.5f, CommonCaculator.GetBrightPrecent(64, 513, 16416));
            Assert.Equal(1f, CommonCaculator.GetBrightPrecent(64, 513, 100000));
        }

        [Fact]
        public void ShiftUnitsCountModulesAcrossTheDataDirection()
        {
            Assert.Equal(4 * 256, CommonCaculator.CaculateShiftUnitNum(32, 16, 256, DataDirectionType.TopToDownSerial, 128, 64));
            Assert.Equal(4 * 256, CommonCaculator.CaculateShiftUnitNum(32, 16, 256, DataDirectionType.LeftToRightSerial, 128, 64));
            Assert.Equal(3 * 256, CommonCaculator.CaculateShiftUnitNum(32, 16, 256, DataDirectionType.LeftToRightSerial, 128, 48));
            Assert.Equal(4 * 256, CommonCaculator.CaculateShiftUnitNum(32, 16, 256, ModuleCascadeDiretion.LeftToRight, 128, 48));
        }

        [Fact]
        public void CutMapIsOneBlockForFullRowsElseOneEntryPerRow()
        {
            List<CutMapInfo> full;
            CommonCaculator.CaculateCutMapAddrIndex(new Size(100, 50), new Rectangle(0, 10, 100, 5), 3, out full);
            Assert.Single(full);
            Assert.Equal(3000, full[0].AddrIndex);
            Assert.Equal(1500, full[0].LineBytes);

            List<CutMapInfo> part;
            CommonCaculator.CaculateCutMapAddrIndex(new Size(100, 50), new Rectangle(20, 10, 30, 2), 3, out part);
            Assert.Equal(2, part.Count);
            Assert.Equal((10 * 100 + 20) * 3, part[0].AddrIndex);
            Assert.Equal((11 * 100 + 20) * 3, part[1].AddrIndex);
            Assert.Equal(90, part[1].LineBytes);
        }

        [Fact]
        public void Scl8060RisingTimeAndRangeHaveValuesOtherChipsNone()
        {
            Assert.Equal(7.5f, CommonCaculator.GetCurrentRisingTimeValue(ChipType.Chip_SCL8060, ChipCfgCurrentRisingTime.Time_7875ns));
            Assert.Equal(0f, CommonCaculator.GetCurrentRisingTimeValue(ChipType.Chip_MBI5042, ChipCfgCurrentRisingTime.Time_7875ns));

            float min, max;
            CommonCaculator.GetCurrentRangeValue(ChipType.Chip_SCL8060, ChipCfgCurrentRange.Range_high, out min, out max);
            Assert.Equal(5f, min);
            Assert.Equal(30f, max);
        }

        [Fact]
        public void NearBoardsAtScaleTwoAreTwoBoardsOnEachSide()
        {
            var screen = new StandardLEDDisplayInfo { ScanBoardCols = 5, ScanBoardRows = 1 };
            for (int i = 0; i < 5; i++)
            {
                screen.ScannerRegionList.Add(new ScanBoardRegionInfo { X = (ushort)(i * 10), Y = 0, Width = 10, Height = 10, ConnectIndex = (ushort)i });
            }

            List<ScanBoardRegionInfo> near;
            CommonCaculator.FindNearScanBd(screen[2], screen, 2, out near);

            Assert.Equal(new[] { 0, 10, 30, 40 }, near.ConvertAll(b => (int)b.X));
        }
    }
}
