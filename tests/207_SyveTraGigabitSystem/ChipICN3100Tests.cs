using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICN3100
{
    /// <summary>
    /// Records the writes and answers each one at once with the request's own (successful) results.
    /// </summary>
    internal class AckingProxy : RecordingProxy, ILCTServerBaseProxy
    {
        public new bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            Writes.Add(pack);
            pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            return true;
        }
    }

    [Collection("WinForms")]
    public class ChipICN3100Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ScanBoardProperty Board()
        {
            var chip = new ChipICN3100RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return new ScanBoardProperty { ChipPropey = chip };
        }

        [Fact]
        public void SendWritesBothGroupsAndTheFlagsWithTheShownSettings()
        {
            var proxy = new AckingProxy();
            var page = new UC_ICN3100Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = Board() };
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible)?.Close();
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_BlackoutMode").Value = 2;
                Field<CheckBox>(page, "checkBox_DormancyMode").Checked = true;   // sends the flags at once
                proxy.Writes.Clear();
                closer.Start();
                Field<Control>(page, "crystalButton_SewndData").GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<Control>(page, "crystalButton_SewndData"), new object[] { EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x020000EA, 0x02000071, 0x020000F5 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var sent = new ChipICN3100RGBVExtendProperty();
            sent.FromSecondGroupBytes(proxy.Writes[0].Data);
            Assert.Equal(2, sent.BlackoutMode);
            Assert.Equal(new byte[] { 1 }, proxy.Writes[2].Data);
            Assert.Equal(2, ((ChipICN3100RGBVExtendProperty)page.ScanBdProp.ChipPropey).BlackoutMode);
        }

        [Fact]
        public void ParameterTablePacksTheGroupsAndFlags()
        {
            var board = Board();
            var chip = (ChipICN3100RGBVExtendProperty)board.ChipPropey;
            chip.RedGain = 37;
            chip.ReturnEn = true;
            chip.IsAdvancedMode = true;
            var data = new byte[512];

            Assert.True(chip.ToArray(board, ref data));

            Assert.Equal(0x0F, data[35]);
            Assert.Equal(2, data[245]);
            var read = new ChipICN3100RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(37, read.RedGain);
            Assert.Equal(chip.ICN3100_T, read.ICN3100_T);
            Assert.Equal(1, data[113 + 6]);
            var small = new byte[100];
            Assert.False(chip.ToArray(board, ref small));
        }

        [Fact]
        public void CapabilityPageKeepsTheShiftClockAndSignalTimesInTheBoard()
        {
            var board = Board();
            board.DclkUnitCycle = 156;   // the 800 preset
            using (var page = new UC_Capability_ChipICN3100())
            {
                page.ScanBdProperty = board;
                Field<ComboBox>(page, "comboBox_ShiftClock").SelectedIndex = 3;   // 1000
                Field<NumericUpDown>(page, "numUD_T0H").Value = 100;
            }

            Assert.Equal(125, board.DclkUnitCycle);
            Assert.Equal(0, board.GCLKRate);
            Assert.Equal(25, ((ChipICN3100RGBVExtendProperty)board.ChipPropey).ICN3100_T0L);
        }

        [Fact]
        public void SettingWizardStoresTheSignalStepsInTheChip()
        {
            var board = Board();
            using (var page = new UC_RZAutoSetStepHome { ScanBoardProp = board })
            {
                Field<NumericUpDown>(page, "numericUpDown_AutoT1H").Value = 90;
                Field<NumericUpDown>(page, "numericUpDown_AutoT0H").Value = 30;
                page.SpecialDataSet();
                Assert.Equal(new ChipType(257), page.SelectChipType);
            }

            var chip = (ChipICN3100RGBVExtendProperty)board.ChipPropey;
            Assert.Equal(90, chip.ICN3100_T1L);
            Assert.Equal(30, chip.ICN3100_T0L);
        }

        [Fact]
        public void GrayDepthFollowsTheGclkCountPerRefresh()
        {
            var calculator = new ChipICN3100Caculator();
            Assert.Equal(15, calculator.GetGrayScaleByGclkNumPerRef(null, 20000));
            Assert.Equal(16, calculator.GetGrayScaleByGclkNumPerRef(null, 32769));
            Assert.Equal(10, calculator.GetGrayScaleByGclkNumPerRef(null, 1024));
            Assert.Equal(2 * 64, calculator.CaculateShiftUnitNum(160, 80, 64, DataDirectionType.REDCEDING_TO_ENLARGE, 330, 160));
        }
    }
}
