using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND1065L
{
    [Collection("WinForms")]
    public class ChipICND1065LTests
    {
        private static ChipICND1065LRGBVExtendProperty Chip()
        {
            var chip = new ChipICND1065LRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Theory]
        [InlineData(16, 64, 12)]   // 16 * 64 * 4 = 4096
        [InlineData(32, 64, 13)]   // 8192
        [InlineData(33, 64, 14)]
        public void GrayDepthFollowsTheRefreshesAndSubfieldsOfAFrame(int refNumPerVs, int subField, int depth)
        {
            var chip = Chip();
            chip.RefNumPerVs = (ushort)refNumPerVs;
            chip.SubField = (byte)subField;

            Assert.Equal(depth, new ChipICND1065LCaculator().GetGrayScaleByGclkNumPerRef(new ScanBoardProperty { ChipPropey = chip }, 0));
        }

        [Fact]
        public void GclksPerScanAreTheLongestColourOverTheClockMultiple()
        {
            var chip = Chip();
            chip.GclkFreqP = 4;
            chip.GclkFreqM = 2;
            foreach (var colour in new[] { chip.RedProperty, chip.GreenProperty, chip.BlueProperty })
            {
                colour.TheFirstLineSlantsDarkCompensationTime = 0;
                colour.GclkNum = 64;
                colour.BeginTime = 2;
                colour.ShadowEliminationTime = 4;
            }
            chip.GreenProperty.GclkNum = 100;

            Assert.True(new ChipICND1065LCaculator().GetGclkInfoByPartNumPerRef(new ScanBoardProperty { ChipPropey = chip }, out int perScan, out int valid, out int bright));
            Assert.Equal(209, perScan);   // green: (100 * 4 + 2 * 4 + 4 * 2) / 2 + 1
            Assert.Equal(new[] { 128, 128 }, new[] { valid, bright });
        }

        [Fact]
        public void ShiftsPerSubfieldCountModulesAlongTheDataAndSerialColours()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.ModulePixelRows = 16;
            module.TotalPointInTable = 256;
            module.SerialColorNum = 3;
            module.DataDirectType = DataDirectionType.PixelFirstIC;
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            var caculator = new ChipICND1065LCaculator();

            Assert.Equal(4 * 256, caculator.GetShiftNumPerSubField(scan));
            module.ScreenDriveType = ScreenDriveType.LowHighFour;
            Assert.Equal(3 * 4 * 256, caculator.GetShiftNumPerSubField(scan));
            module.ScreenDriveType = ScreenDriveType.Concurrent;
            module.DataDirectType = DataDirectionType.Vertical;
            Assert.Equal(4 * 256, caculator.GetShiftNumPerSubField(scan));   // 64 / 16 modules
        }

        [Fact]
        public void WizardGoesFromTheFileThroughDataGroupRgbAndScanToTheEnd()
        {
            var wizard = new ChipICND1065LLAutoSetProperty();
            var steps = new[] { AutoSetStepType.FileBegin }.ToList();
            while (steps.Last() != AutoSetStepType.End && steps.Count < 10)
            {
                wizard.GetNextStep(steps.Last(), out AutoSetStepType next);
                steps.Add(next);
            }

            Assert.Equal(new[] { AutoSetStepType.FileBegin, AutoSetStepType.DataGroup, AutoSetStepType.RGB, AutoSetStepType.Scan,
                AutoSetStepType.ScanType, AutoSetStepType.FileEndScanType, AutoSetStepType.FileEnd, AutoSetStepType.End }, steps.ToArray());
        }

        [Fact]
        public void SendWritesTheRegisterBlockThenClearsTheRegion()
        {
            var proxy = new RecordingProxy();
            var scan = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_ICND1065LExtend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RShadowEliminationTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 9;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var saved = (ChipICND1065LRGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(9, saved.RedProperty.ShadowEliminationTime);
            Assert.Equal(new uint[] { 0x1B000000, 0x1B000110 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(saved.GetSpecialGroupBytes(), proxy.Writes[0].Data);
            Assert.Equal("SendRegistorDataToHW", proxy.Writes[0].Tag);
            Assert.Equal(new byte[112], proxy.Writes[1].Data);
        }

        [Fact]
        public void ScanBoardConfigStoresTheModuleScanType()
        {
            var scan = new ScanBoardProperty { ChipPropey = Chip() };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            new ChipICND1065LScannerConfigData().ScanBoardPropertyConfigEx(ref scan);

            Assert.Equal(ScanType.Scan_16, ((ChipICND1065LRGBVExtendProperty)scan.ChipPropey).ScanType);
        }

        [Fact]
        public void CloneTakesARegisterArrayLongerThanTheTable()
        {
            var source = new ChipICND1065LExtendProperty { RegValue = new ushort[60] };
            source.RegValue[59] = 0x1234;

            var copy = (ChipICND1065LExtendProperty)source.Clone();

            Assert.Equal(0x1234, copy.RegValue[59]);
        }
    }
}
