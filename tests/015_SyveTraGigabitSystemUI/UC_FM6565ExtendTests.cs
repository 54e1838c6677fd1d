using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.LCTServerBaseProxy;
using Xunit;

namespace Tests.FM6565Extend
{
    public class UC_FM6565ExtendTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Shown(ChipFM6565RGBVExtendProperty chip, Action<UC_FM6565Extend> check)
        {
            var panel = new UC_FM6565Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                check(panel);
                form.Close();
            }
        }

        [Fact]
        public void PanelShowsTheRegisterValuesOfTheChip()
        {
            var chip = new ChipFM6565RGBVExtendProperty { DisplayMode = 1 };
            chip.RedProperty.ShadowEliminationTime = 9;
            chip.BlueProperty.InflectionPointVoltage = 2;

            Shown(chip, p =>
            {
                Assert.Equal(9, Field<NumericUpDown>(p, "numericUpDown_RShadowEliminationTime").Value);
                Assert.Equal(2, Field<ComboBox>(p, "comboBox_BKneeVoltage").SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(p, "comboBox_DisplayMode").SelectedIndex);
                var grid = Field<DataGridView>(p, "dataGridView_RegistorList");
                Assert.Equal(chip.REG_LENGTH - 1, grid.Rows.Count);
                Assert.Equal(chip.RedProperty.RegisterArray[13].ToString("X4"), grid.Rows[13].Cells[1].Value);
            });
        }

        [Fact]
        public void ChangedControlsAreWrittenIntoTheRegisterBits()
        {
            var chip = new ChipFM6565RGBVExtendProperty();

            Shown(chip, p =>
            {
                Field<NumericUpDown>(p, "numericUpDown_GShadowEliminationTime").Value = 17;
                Field<ComboBox>(p, "comboBox_RKneeVoltage").SelectedIndex = 3;
                Field<CheckBox>(p, "checkBox_EnableToRemoveBadPoints").Checked = true;
                p.SaveDataParam();

                var saved = (ChipFM6565RGBVExtendProperty)p.ScanBdProp.ChipPropey;
                Assert.Same(chip, saved);
                Assert.Equal(17, saved.GreenProperty.RegisterArray[13] & 0x1F);
                Assert.Equal(3, (saved.RedProperty.RegisterArray[29] >> 2) & 0x03);
                Assert.True(saved.FailureLEDElimination);
            });
        }

        [Fact]
        public void RegistersEditedInExpertModeShowInTheOrdinaryControls()
        {
            var chip = new ChipFM6565RGBVExtendProperty { IsAdvancedMode = true };

            Shown(chip, p =>
            {
                var grid = Field<DataGridView>(p, "dataGridView_RegistorList");
                grid.Rows[13].Cells[1].Value = "000C";
                Field<Control>(p, "crystalButton_Advance").GetType()
                    .GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<Control>(p, "crystalButton_Advance"), new object[] { EventArgs.Empty });

                Assert.False(Field<Panel>(p, "panel_Expert").Visible);
                Assert.Equal(12, Field<NumericUpDown>(p, "numericUpDown_RShadowEliminationTime").Value);
            });
        }
    }
}
