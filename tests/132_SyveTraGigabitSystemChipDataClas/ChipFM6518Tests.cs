using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipFM6518
{
    [Collection("WinForms")]
    public class ChipFM6518Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void SendWritesTheFiveGroupsFromThePageSettings()
        {
            var chip = new ChipFM6518RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var panel = new UC_FM6518Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip }, ServerProxy = proxy };

            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                Field<NumericUpDown>(panel, "numericUpDown_gLowGrayAdjustGrade").Value = 9;
                Field<CheckBox>(panel, "checkBox_bIsLowGrayCompensate").Checked = true;
                var send = Field<Control>(panel, "crystalButton_SewndData");
                send.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(send, new object[] { EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071, 0x020000F5, 0x02000158 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var sent = new ChipFM6518RGBVExtendProperty();
            sent.FromFirstGroupBytes(proxy.Writes[0].Data);
            sent.FromSecondGroupBytes(proxy.Writes[1].Data);
            sent.FromThirdGroupBytes(proxy.Writes[2].Data);
            sent.FromFourthGroupBytes(proxy.Writes[3].Data);
            sent.FromFifthGroupBytes(proxy.Writes[4].Data);
            Assert.Equal(9, sent.GreenProperty.LowGrayAdjustGrade);
            Assert.True(sent.BlueProperty.IsLowGrayCompensate);
            Assert.Equal("WriteRegistor_5", proxy.Writes[4].Tag);
        }

        [Fact]
        public void ShiftUnitsCountModulesAlongTheDataAndTheSerialColours()
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64 };
            var module = board.StandardLedModuleProp;
            module.DataDirectType = DataDirectionType.Horizontal;
            module.ModulePixelCols = 32;
            module.TotalPointInTable = 256;
            var calculator = new ChipFM6518Caculator();

            Assert.Equal(1024, calculator.GetShiftNumPerSubField(board));

            module.ScreenDriveType = ScreenDriveType.FalseCL;
            module.SerialColorNum = 3;
            Assert.Equal(3072, calculator.GetShiftNumPerSubField(board));
        }

        [Fact]
        public void ScannerConfigTakesTheScanCountOfAnFm6518Board()
        {
            var chip = new ChipFM6518RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var scan = new ScanBoardProperty();
            scan.StandardLedModuleProp.DriverChipType = ChipType.Chip_FM6518; // rebuilds ChipPropey, so the chip is set after it
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            scan.ChipPropey = chip;
            chip.ScanCount = 8;

            new ChipFM6518ScannerConfigData().UpDataExtendParam(scan);

            Assert.Equal(16, chip.ScanCount);
        }
    }
}
