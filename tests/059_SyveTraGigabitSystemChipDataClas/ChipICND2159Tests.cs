using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND2159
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
    public class ChipICND2159Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void SendWritesTheFourGroupsInAddressOrderToTheScanBoards()
        {
            var chip = new ChipICND2159RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, SubFields = 4 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var proxy = new AckingProxy();
            var panel = new UC_ICND2159Extend { ScanBdProp = board, ServerProxy = proxy, SelectedPortName = "COM7" };

            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                Field<CheckBox>(panel, "checkBox_gIsElimateShadow").Checked = true;
                Field<NumericUpDown>(panel, "numericUpDown_RLowAshPitsImprove").Value = 2;
                var send = Field<Control>(panel, "crystalButton_SewndData");
                send.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(send, new object[] { EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071, 0x020000F5 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            Assert.Equal(1, proxy.Writes[0].DeviceType);   // the scan board
            var sent = new ChipICND2159RGBVExtendProperty();
            sent.FromFirstGroupBytes(proxy.Writes[0].Data);
            sent.FromSecondGroupBytes(proxy.Writes[1].Data);
            sent.FromThirdGroupBytes(proxy.Writes[2].Data);
            sent.FromFourthGroupBytes(proxy.Writes[3].Data);
            Assert.True(sent.GreenProperty.IsElimateShadow);
            Assert.Equal(2, sent.RedProperty.LowAshPitsImprove);
            Assert.Equal(4, sent.PartNumRef);
        }

        [Fact]
        public void ParameterTableCarriesTheGroupsAndRefusesShortTables()
        {
            var chip = new ChipICND2159RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedProperty.LowAshPitsImprove = 3;
            var scan = new ScanBoardProperty { ChipPropey = chip, SubFields = 2 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            var read = new ChipICND2159RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.Equal(3, read.RedProperty.LowAshPitsImprove);
            Assert.Equal(chip.BlueProperty.FourthRegValue, read.BlueProperty.FourthRegValue);
            var small = new byte[200];
            Assert.False(chip.ToArray(scan, ref small));
        }
    }
}
