using System.IO;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipTLC5945
{
    /// <summary>
    /// The TLC5945 plug-in writes the three gamma table files sent to the receiving card; these
    /// tests share the program's temporary gamma files, so they run one after another.
    /// </summary>
    public class ChipTLC5945Tests
    {
        private static int Entry(byte[] table, int index)
        {
            return table[2 * index] | (table[2 * index + 1] << 8);
        }

        [Fact]
        public void SmartModeWritesTheGammaCurveToAllThreeColourFiles()
        {
            var scan = new ScanBoardProperty { GammaValue = 28 };

            byte[] table = new ChipTLC5945ScannerConfigData().GetGammaTableCreateFile(true, false, ConstValue.TEMP_GAMMA_FILE, scan);

            // 256 entries of 16 bits, low byte first: black stays 0, full white is 65535, and the
            // curve at half input is (0.5 ^ 2.8) of full scale.
            Assert.Equal(512, table.Length);
            Assert.Equal(0, Entry(table, 0));
            Assert.Equal(65535, Entry(table, 255));
            Assert.InRange(Entry(table, 128), 9000, 10000);
            Assert.Equal(table, File.ReadAllBytes(ConstValue.TEMP_GAMMA_FILE));
            Assert.Equal(table, File.ReadAllBytes(ConstValue.TEMP_GREEN_GAMMA_FILE));
            Assert.Equal(table, File.ReadAllBytes(ConstValue.TEMP_BLUE_GAMMA_FILE));
            Assert.Equal(table, scan.RedGammaTable);
            Assert.Equal(table, scan.BlueGammaTable);
        }

        [Fact]
        public void NormalModeCutsTheCurveToTheBoardsGrayDepth()
        {
            var scan = new ScanBoardProperty { GammaValue = 22, GrayDepth = 12, LowGrayQuery = (LowGrayQueryMode)0, GrayRealize = GrayRealizeType.Traditional };

            byte[] table = new ChipTLC5945ScannerConfigData().GetGammaTableCreateFile(false, false, ConstValue.TEMP_GAMMA_FILE, scan);

            // 12 gray bits keep the top 12 of the 16: every entry is a multiple of 16.
            for (int i = 0; i < 256; i++)
            {
                Assert.Equal(0, Entry(table, i) % 16);
            }
            Assert.Equal(65520, Entry(table, 255));
            Assert.Equal(table, File.ReadAllBytes(ConstValue.TEMP_GREEN_GAMMA_FILE));
            Assert.Equal(table, scan.GreenGammaTable);
        }

        [Fact]
        public void CalibrationWritesTheStoredTablesUnchanged()
        {
            var scan = new ScanBoardProperty { GammaValue = 28 };
            for (int i = 0; i < scan.RedGammaTable.Length; i++)
            {
                scan.RedGammaTable[i] = (byte)i;
                scan.GreenGammaTable[i] = (byte)(i * 3);
                scan.BlueGammaTable[i] = (byte)(255 - i);
            }

            Assert.Null(new ChipTLC5945ScannerConfigData().GetGammaTableCreateFile(false, true, ConstValue.TEMP_GAMMA_FILE, scan));

            Assert.Equal(scan.RedGammaTable, File.ReadAllBytes(ConstValue.TEMP_GAMMA_FILE));
            Assert.Equal(scan.GreenGammaTable, File.ReadAllBytes(ConstValue.TEMP_GREEN_GAMMA_FILE));
            Assert.Equal(scan.BlueGammaTable, File.ReadAllBytes(ConstValue.TEMP_BLUE_GAMMA_FILE));
        }

        [Fact]
        public void ShiftUnitsCountTheModulesAlongTheDataDirection()
        {
            var scan = new ScanBoardProperty { Width = 250, Height = 130 };
            scan.StandardLedModuleProp.ModulePixelCols = 64;
            scan.StandardLedModuleProp.ModulePixelRows = 32;
            scan.StandardLedModuleProp.TotalPointInTable = 128;
            var caculator = new ChipTLC5945Caculator();

            // 250 / 64 = 3 modules across, 130 / 32 = 4 modules down.
            scan.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            Assert.Equal(3 * 128, caculator.CaculateShiftUnitNum(scan));
            scan.StandardLedModuleProp.DataDirectType = DataDirectionType.Vertical;
            Assert.Equal(4 * 128, caculator.CaculateShiftUnitNum(scan));

            // The strip drive shifts each colour in series.
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.ST_HdPerR3D_2R3G2BV_Strip;
            scan.StandardLedModuleProp.SerialColorNum = 3;
            Assert.Equal(3 * 4 * 128, caculator.CaculateShiftUnitNum(scan));

            scan.IsIrRegular = true;
            scan.ShiftUnitNum = 77;
            Assert.Equal(77, caculator.CaculateShiftUnitNum(scan));
        }

        [Fact]
        public void SingleScanBoardIsGivenOneRefreshPerField()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64, RefNumPerVs = 4, DclkUnitCycle = 10 };
            scan.StandardLedModuleProp.ModulePixelCols = 64;
            scan.StandardLedModuleProp.ModulePixelRows = 32;
            scan.StandardLedModuleProp.TotalPointInTable = 128;
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_static;

            Assert.True(new ChipTLC5945ScannerCapability().UpdateParameters(scan, 60f));

            Assert.Equal(1, scan.RefNumPerVs);
        }

        [Fact]
        public void ParameterTableCarriesTheDriverFunctionCode()
        {
            var scan = new ScanBoardProperty();
            var data = new byte[350];

            Assert.True(new ChipTLC5945RGBVExtendProperty().ToArray(scan, ref data));

            Assert.Equal(7, data[35]);
            var shortTable = new byte[349];
            Assert.False(new ChipTLC5945RGBVExtendProperty().ToArray(scan, ref shortTable));
        }

        [Fact]
        public void DistributePointStartsWithOneZeroByteToRegister260()
        {
            System.Collections.Generic.List<ScanParamRegisterSendCmd> cmds;

            Assert.True(new ChipTLC5945AutoSetProperty().GetSpecialPackagesEnterDistributePoint(out cmds));

            var cmd = Assert.Single(cmds);
            Assert.Equal(0x0200, cmd.Address.HightAddress);
            Assert.Equal(260, cmd.Address.LowAddress);
            Assert.Equal(new byte[1], cmd.ScanParamDataBytes);
            Assert.Equal(1000, cmd.DelayTimeMilllSecond);
        }
    }
}
