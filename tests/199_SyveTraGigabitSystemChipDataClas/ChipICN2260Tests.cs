using System;
using System.IO;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICN2260
{
    public class ChipICN2260Tests
    {
        [Fact]
        public void RegisterFileRoundTripsThroughTheSpreadsheet()
        {
            string file = Path.Combine(Path.GetTempPath(), "icn2260_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                var registers = new ChipICN2260ExtendProperty { ScanNumIC1 = 32, ScanNumIC2 = 16, Agent = 31 };
                registers.RegisterArray[237] = 0xABCD;

                Assert.True(XM2260FileReadAndWrite.ToFileFromRegisters(registers, file));
                Assert.True(XM2260FileReadAndWrite.ReadRegisterDataFromFile(file, out ChipICN2260ExtendProperty read));

                Assert.Equal(registers.RegisterArray, read.RegisterArray);
                Assert.Equal(32, read.ScanNumIC1);
                Assert.Equal(16, read.ScanNumIC2);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingRegisterFileGivesEmptyRegisters()
        {
            string file = Path.Combine(Path.GetTempPath(), "icn2260_none_" + Guid.NewGuid().ToString("N") + ".xlsx");

            Assert.False(XM2260FileReadAndWrite.ReadRegisterDataFromFile(file, out ChipICN2260ExtendProperty read));
            Assert.All(read.RegisterArray, r => Assert.Equal(0, r));
        }

        [Fact]
        public void ParameterTableCarriesGammaShiftCountAndICCorrection()
        {
            var chip = new ChipICN2260RGBVExtendProperty { IsOpenICCorrect = true };
            var scan = new ScanBoardProperty { ChipPropey = chip, MaxGammaValue = 0x1234, ShiftUnitNum = 0x0280, ICNumber = 4, Width = 128, Height = 64 };
            scan.StandardLedModuleProp.ModulePixelCols = 32;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { data[93], data[94] });
            Assert.Equal(new byte[] { 0x80, 0x02 }, new[] { data[50], data[51] });
            Assert.Equal(4, data[234]);
            Assert.Equal(4, data[261]);
            Assert.Equal(0x55, data[236]);
            // 4 chips on each of 128 / 32 = 4 cascaded modules.
            Assert.Equal(16, data[(int)ParameterTableOffset.SmoothhRefreshDataLen]);

            var readChip = new ChipICN2260RGBVExtendProperty();
            var readScan = new ScanBoardProperty { ChipPropey = readChip };
            Assert.True(readChip.FromArray(data, ref readScan));
            Assert.Equal(0x1234, readScan.MaxGammaValue);
            Assert.Equal(4, readScan.ICNumber);
            Assert.True(readChip.IsOpenICCorrect);
        }

        [Fact]
        public void IrregularCabinetTableCarriesTheTallestModule()
        {
            var chip = new ChipICN2260RGBVExtendProperty();
            var cabinet = new IrRegularCabinetProperty();
            foreach (int rows in new[] { 16, 32 })
            {
                var module = new IrRegularCabinetProperty.ModuleInIrRegularCabinet { PixelRowInCabinet = rows };
                module.GroupInfoInCabinet.Add(new IrRegularCabinetProperty.ModuleGroupInCabinet { groupIndex = 0 });
                cabinet.ModuleListInCabinet.Add(module);
            }
            var scan = new ScanBoardProperty { ChipPropey = chip, IsIrRegular = true, IrCabinetProp = cabinet };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(32, data[(int)ParameterTableOffset.IrVerticalModuleNum]);
        }

        [Fact]
        public void ShortParameterTableIsRefused()
        {
            var chip = new ChipICN2260RGBVExtendProperty();
            var data = new byte[130];

            var scan = new ScanBoardProperty { ChipPropey = chip };

            Assert.False(chip.ToArray(scan, ref data));
            Assert.False(chip.FromArray(new byte[256], ref scan));
        }

        [Fact]
        public void SubFieldsAreOneBitCodesUnlessGclkNumberIsEnabled()
        {
            var chip = new ChipICN2260RGBVExtendProperty { SubFields = 2 };
            Assert.Equal(0x40, chip.SubFieldss);
            Assert.Equal(2, chip.SubFields);

            chip.GclkNumberEn = true;
            chip.SubFields = 6;
            Assert.Equal(6, chip.SubFieldss);
        }

        [Fact]
        public void SpecialGroupRoundTripsIntoAnotherChipProperty()
        {
            var chip = new ChipICN2260RGBVExtendProperty { P = 9, M = 5, N = 2, Exp_timeG = 200 };
            chip.ScanPropertyRegister.ExtendMode = true;

            var copy = new ChipICN2260RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));

            Assert.Equal(9, copy.P);
            Assert.Equal(5, copy.M);
            Assert.Equal(2, copy.N);
            Assert.Equal(200, copy.Exp_timeG);
            Assert.True(copy.ScanPropertyRegister.ExtendMode);
            Assert.False(copy.FromSpecialGroupBytes(new byte[475]));
        }

        [Fact]
        public void ShiftUnitsTripleExceptForParallelDrive()
        {
            var caculator = new ChipICN2260Caculator();
            var scan = new ScanBoardProperty { ICNumber = 4 };

            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;
            Assert.Equal(160, caculator.CaculateShiftUnitNum(scan));
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Serial;
            Assert.Equal(480, caculator.CaculateShiftUnitNum(scan));
            Assert.Equal(160, scan.LogicalShiftUnitNum);
        }
    }
}
