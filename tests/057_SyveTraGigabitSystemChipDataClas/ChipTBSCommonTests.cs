using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipTBSCommon
{
    [Collection("WinForms")]
    public class ChipTBSCommonTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(object owner, string button)
        {
            var control = Field<Control>(owner, button);
            control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void SendWritesTheRegistersThePageResetAndThePwmTable()
        {
            var chip = new ChipTBSCommonRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { ChipPropey = chip };
            var panel = new UC_TBSCommonExtend { ScanBdProp = board, ServerProxy = proxy, SelectedPortName = "COM5" };

            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                // The property always reports advanced mode, so the save reads the register grid.
                Field<DataGridView>(panel, "dataGridView_RegistorList").Rows[9].Cells[2].Value = "0028";
                Field<NumericUpDown>(panel, "numericUpDown_MaxPAM").Value = 8;
                Click(panel, "crystalButton_Send");
                form.Close();
            }

            Assert.Equal(3, proxy.Writes.Count);
            var registers = proxy.Writes[0];
            Assert.Equal(0x1B000000u, ((uint)registers.HighAddr << 16) | registers.LowAddr);
            Assert.Equal(1024, registers.Data.Length);
            // Green's register 9 (the grid's row 9) sits at slot 9, bytes 2..3.
            Assert.Equal(new byte[] { 0x28, 0x00 }, new ArraySegment<byte>(registers.Data, 9 * 8 + 2, 2));
            Assert.Equal(new byte[] { 0xFF }, proxy.Writes[1].Data);
            // The PWM table: MaxPAM * 16 / (i + 1), rounded.
            Assert.Equal(new byte[] { 128, 64, 43, 32 }, new ArraySegment<byte>(proxy.Writes[2].Data, 0, 4));
            Assert.Equal((ushort)0x3C01, proxy.Writes[2].LowAddr);
        }

        [Fact]
        public void MinPamReadsBackFromTheParameterTable()
        {
            var chip = new ChipTBSCommonRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.MGEnable = true;
            chip.MinPAM = 5;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            var scan = new ScanBoardProperty();
            Assert.True(chip.ToArray(scan, ref data));

            var read = new ChipTBSCommonRGBVExtendProperty();
            read.SetChipRegisterDefaultValue();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(5, read.MinPAM);
        }

        [Fact]
        public void SpecialGroupReadsBackIntoTheRegisterFields()
        {
            var chip = new ChipTBSCommonRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedProperty.ShadowEliminationElectric = 9;
            chip.BlueProperty.KneeVoltage = 3;

            var read = new ChipTBSCommonRGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));

            Assert.Equal(9, read.RedProperty.ShadowEliminationElectric);
            Assert.Equal(3, read.BlueProperty.KneeVoltage);
            Assert.Equal(chip.RedProperty.RegValue, read.RedProperty.RegValue);
            Assert.False(read.FromSpecialGroupBytes(new byte[1023]));
        }
    }
}
