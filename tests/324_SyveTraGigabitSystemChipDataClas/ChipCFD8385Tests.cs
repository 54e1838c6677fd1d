using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipCFD8385
{
    [Collection("WinForms")]
    public class ChipCFD8385Tests
    {
        private static ScanBoardProperty ScanBoard(ChipCFD8385RGBVExtendProperty chip)
        {
            var scan = new ScanBoardProperty { SubFields = 4, GrayDepth = 14, ChipPropey = chip };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            return scan;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Invoke(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static uint Address(Nova.Message.Common.PackageRequestWriteData w) => ((uint)w.HighAddr << 16) | w.LowAddr;

        [Fact]
        public void ParameterTableCarriesTheGroupsAndTheBadPointFlag()
        {
            var chip = new ChipCFD8385RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedProperty.OpenProtectEnable = 1;
            chip.GreenProperty.LineFeedBlankMode = 1;
            var scan = ScanBoard(chip);
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // Red register 1 (0xFFEF) takes 4 subfields as code 1 in bits 13-12 and 32 scans as
            // 31 in bits 11-6: 0xD7EF at the first group's offset 0x8D.
            Assert.Equal(new byte[] { 0xEF, 0xD7 }, new[] { data[0x8D], data[0x8E] });
            // Bad-point removal follows red's protect bit (second register bit 4).
            Assert.Equal(0x85, data[0x1A4]);
            Assert.Equal(0x85, scan.BadPointEn);
            // Green register 2 (0x9600) with bit 5 set, at the second group's offset 0xEA.
            Assert.Equal(0x20, data[0xEA + 2]);

            var read = new ChipCFD8385RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(1, read.RedProperty.OpenProtectEnable);
            Assert.Equal(1, read.GreenProperty.LineFeedBlankMode);
            Assert.Equal(32, read.ScanType);

            chip.RedProperty.OpenProtectEnable = 0;
            chip.ToArray(scan, ref data);
            Assert.Equal(0x84, data[0x1A4]);
        }

        [Fact]
        public void SendWritesTheShownSettingsGroupByGroupWithTheClockRatio()
        {
            var chip = new ChipCFD8385RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.PLLFreqDivision = 1;
            chip.PLLFreqDoubling = 3;
            var proxy = new RecordingProxy();
            var page = new UC_CFD8385Extend { ServerProxy = proxy, SelectedPortName = "COM2", ScanBdProp = ScanBoard(chip) };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                Field<ComboBox>(page, "comboBox_LineFeedBlankModeB").SelectedIndex = 1;
                Field<CheckBox>(page, "checkBox_RScanMode").Checked = true;
                Invoke(page, "crystalBt_SendData_Click");
                form.Close();
            }

            Assert.Equal(new uint[] { 0x1B000000, 0x0200008D, 0x020000EA, 0x02000071, 0x02000077, 0x020000F5, 0x02000158, 0x0200015E },
                proxy.Writes.Select(Address).ToArray());
            Assert.All(proxy.Writes, w => Assert.Equal("COM2", w.PortName));
            byte[] special = proxy.Writes[0].Data;
            Assert.Equal(48, special.Length);
            // Blue register 2 bit 5 (byte 12) and red register 4 bit 2 (byte 24).
            Assert.Equal(0x20, special[8 + 4] & 0x20);
            Assert.Equal(0x04, special[24] & 0x04);
            // Division 1 with doubling 3: 80 / 4 = 20 GCLKs a DCLK.
            Assert.Equal(new byte[] { 20, 0 }, proxy.Writes[4].Data);
            Assert.Equal("SetConfigRegisterFor2200", proxy.Writes.Last().Tag);
        }

        [Fact]
        public void BadPointRemovalSwitchWritesItsEnableAndTheProtectImages()
        {
            var chip = new ChipCFD8385RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_CFD8385Extend { ServerProxy = proxy, SelectedPortName = "COM2", ScanBdProp = ScanBoard(chip) };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                Field<CheckBox>(page, "checkBox_SetConfig").Checked = true;
                Invoke(page, "checkBox_SetConfig_Click");
                form.Close();
            }

            Assert.Equal(new uint[] { 0x020001A9, 0x1B000300, 0x1B000308, 0x1B000310, 0x020000EA, 0x1B000008 },
                proxy.Writes.Select(Address).ToArray());
            Assert.Equal(new byte[] { 0x05 }, proxy.Writes[0].Data);
            // First image: protect (bit 4) off, detection suspended (bit 3); second: the reverse.
            Assert.Equal(0x08, proxy.Writes[1].Data[0] & 0x18);
            Assert.Equal(0x10, proxy.Writes[2].Data[0] & 0x18);
            Assert.Equal(0x0C, proxy.Writes[3].Data[4] & 0x0C);
            Assert.Equal(0x10, proxy.Writes[5].Data[0] & 0x18);
        }

        [Fact]
        public void UncheckingBadPointRemovalResendsTheRegisterWithProtectOff()
        {
            var chip = new ChipCFD8385RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_CFD8385Extend { ServerProxy = proxy, SelectedPortName = "COM2", ScanBdProp = ScanBoard(chip) };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                Field<CheckBox>(page, "checkBox_SetConfig").Checked = false;
                Invoke(page, "checkBox_SetConfig_Click");
                form.Close();
            }

            Assert.Equal(new byte[] { 0x04 }, proxy.Writes[0].Data);
            // The resends after the protect images follow the checkbox: protect (bit 4) off.
            Assert.Equal(0x00, proxy.Writes[4].Data[0] & 0x10);
            Assert.Equal(0x00, proxy.Writes[5].Data[0] & 0x10);
        }

        [Fact]
        public void DualDriveCabinetHalvesTheCompressedShiftLikeSymmetricalOutput()
        {
            ushort SpecialShift(Action<ScanBoardProperty> setUp)
            {
                var chip = new ChipCFD8385RGBVExtendProperty();
                chip.SetChipRegisterDefaultValue();
                chip.DataByteSys = (byte)DataByteSysType.三行压缩;
                var scan = ScanBoard(chip);
                scan.Width = 320;
                scan.Height = 256;
                scan.StandardLedModuleProp.ModulePixelCols = 64;
                scan.StandardLedModuleProp.ModulePixelRows = 32;
                scan.StandardLedModuleProp.TotalPointInTable = 128;
                scan.StandardLedModuleProp.DataDirectType = DataDirectionType.从左到右;
                setUp(scan);
                new ChipCFD8385ScannerCapability().UpdateParameters(scan, 60);
                return chip.CFDSpecialShift;
            }

            ushort symmetrical = SpecialShift(s => s.IsSymmetricalOutputMode = true);
            Assert.Equal(symmetrical, SpecialShift(s => s.CommonIrCabinetMode = CommonIrCabinetType.双驱));
        }

        [Fact]
        public void CalculatorGivesTheClockRatioAndShiftUnitsAlongTheDataDirection()
        {
            var calculator = new ChipCFD8385Caculator();
            var chip = new ChipCFD8385RGBVExtendProperty { PLLFreqDivision = 2, PLLFreqDoubling = 4 };

            // 160 / 5 = 32, also written back to the chip.
            Assert.Equal(32, calculator.GetGclkToDclkNum(chip));
            Assert.Equal(32, chip.GclkToDclkNum);
            // 320 wide with 64-wide modules: 5 modules of 128 points; vertically 256 / 32 = 8.
            Assert.Equal(640, calculator.CaculateShiftUnitNum(64, 32, 128, DataDirectionType.从左到右, 320, 256));
            Assert.Equal(1024, calculator.CaculateShiftUnitNum(64, 32, 128, DataDirectionType.Vertical, 320, 256));
        }

        [Fact]
        public void AutoSetWalksItsStepsAndStartsOver()
        {
            var autoSet = new ChipCFD8385AutoSetProperty();
            var steps = new System.Collections.Generic.List<AutoSetStepType>();
            AutoSetStepType step = AutoSetStepType.BLANK;
            for (int i = 0; i < 7; i++)
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            }

            Assert.Equal(new[] { AutoSetStepType.SCREEN_DRIVE_TYPE, AutoSetStepType.SMART_SET_MODE, AutoSetStepType.ADDR_MODE,
                AutoSetStepType.GLOBAL_CONTROL_WORD, AutoSetStepType.SCAN_PRINCIPLE, AutoSetStepType.SCAN_TYPE,
                AutoSetStepType.INPUT_IC_TYPE }, steps.ToArray());
        }
    }
}
