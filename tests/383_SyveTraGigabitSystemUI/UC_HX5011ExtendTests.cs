using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.HX5011Extend
{
    public class UC_HX5011ExtendTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Shown(UC_HX5011Extend panel, System.Action<UC_HX5011Extend> check)
        {
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                check(panel);
                form.Close();
            }
        }

        [Fact]
        public void PanelShowsTheChipSettingsAndSavesTheEditedOnes()
        {
            var chip = new ChipHX5011RGBVExtendProperty { RefreshRate = 2, WorkPattern = true, RedGain = 40 };
            var panel = new UC_HX5011Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };

            Shown(panel, p =>
            {
                var rate = Field<ComboBox>(p, "comboBox_RefreshRate");
                var work = Field<CheckBox>(p, "checkBox_WorkPattern");
                Assert.Equal(2, rate.SelectedIndex);
                Assert.True(work.Checked);

                rate.SelectedIndex = 0;
                work.Checked = false;
                p.SaveDataParam();

                var saved = (ChipHX5011RGBVExtendProperty)p.ScanBdProp.ChipPropey;
                Assert.Equal(0, saved.RefreshRate);
                Assert.False(saved.WorkPattern);
                Assert.Equal(40, saved.RedGain);
                // red's second register: refresh index in bits 1-0, work pattern in bit 2
                Assert.Equal(0, saved.GetSecondGroupBytes()[0] & 0x07);
            });
        }

        [Fact]
        public void SwitchingToExpertModeShowsTheRegisterBytesOfTheNormalSettings()
        {
            var chip = new ChipHX5011RGBVExtendProperty();
            var panel = new UC_HX5011Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };

            Shown(panel, p =>
            {
                Field<ComboBox>(p, "comboBox_RefreshRate").SelectedIndex = 2;
                Field<CheckBox>(p, "checkBox_WorkPattern").Checked = true;
                Field<Control>(p, "crystalButton_expert").GetType()
                    .GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<Control>(p, "crystalButton_expert"), new object[] { System.EventArgs.Empty });

                Assert.True(Field<Panel>(p, "panel_Expert").Visible);
                byte[] second = Field<UC_ChipExtendReg>(p, "ChipExtReg2").GetRegValue();
                Assert.Equal(0x06, second[0] & 0x07);
            });
        }
    }
}
