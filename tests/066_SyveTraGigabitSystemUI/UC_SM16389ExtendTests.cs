using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SM16389Extend
{
    public class UC_SM16389ExtendTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Shown(UC_SM16389Extend panel, System.Action<UC_SM16389Extend> check)
        {
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                check(panel);
                form.Close();
            }
        }

        private static UC_SM16389Extend NewPanel(ChipSM16389RGBVExtendProperty chip)
        {
            var board = new ScanBoardProperty { ChipPropey = chip };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_2;
            return new UC_SM16389Extend { ScanBdProp = board };
        }

        [Fact]
        public void PanelShowsTheChipSettingsAndSavesTheEditedOnes()
        {
            var chip = new ChipSM16389RGBVExtendProperty { LineScanGrayScale = 64 };
            chip.RedProperty.BlankingGrade1 = 5;
            var panel = NewPanel(chip);

            Shown(panel, p =>
            {
                var grade = Field<NumericUpDown>(p, "numericUpDown_BlankingGrade1_R");
                Assert.Equal(5, grade.Value);

                grade.Value = 7;
                Field<CheckBox>(p, "checkBox_BlankingOpen3_G").Checked = true;
                p.SaveDataParam();

                var saved = (ChipSM16389RGBVExtendProperty)p.ScanBdProp.ChipPropey;
                Assert.Equal(7, saved.RedProperty.BlankingGrade1);
                Assert.True(saved.GreenProperty.BlankingOpen3);
                Assert.False(saved.IsAdvancedMode);
                Assert.Equal((byte)ScanType.Scan_2, saved.ScanType);   // from the module, not the registers
                Assert.Equal(64, saved.LineScanGrayScale);             // kept from the incoming property
            });
        }

        [Fact]
        public void SwitchingToExpertModeShowsTheRegistersOfTheNormalSettings()
        {
            var panel = NewPanel(new ChipSM16389RGBVExtendProperty());

            Shown(panel, p =>
            {
                Field<NumericUpDown>(p, "numericUpDown_BlankingGrade1_B").Value = 9;
                var button = Field<Control>(p, "crystalButton_expert");
                button.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(button, new object[] { System.EventArgs.Empty });

                Assert.True(Field<Panel>(p, "panel_Expert").Visible);
                var grid = Field<DataGridView>(p, "dataGridView_RegistorList");
                ushort blue25 = System.Convert.ToUInt16((string)grid.Rows[25].Cells[3].Value, 16);
                Assert.Equal(9, blue25 & 0x1F);
            });
        }

        [Fact]
        public void GammaChoiceIsSavedInExpertModeToo()
        {
            var panel = NewPanel(new ChipSM16389RGBVExtendProperty { IsAdvancedMode = true });

            Shown(panel, p =>
            {
                Field<CheckBox>(p, "checkBox_GammaMode").Checked = true;
                p.SaveDataParam();

                Assert.True(p.ScanBdProp.IsSetLowEffectGamma);
                Assert.True(((ChipSM16389RGBVExtendProperty)p.ScanBdProp.ChipPropey).IsGammaDllMode);
            });
        }
    }
}
