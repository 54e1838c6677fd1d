using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Tests.UINewChip094;
using Xunit;

namespace Tests.SM5368NDDecode
{
    [Collection("WinForms")]
    public class UC_SM5368NDDecodeTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ScanBoardProperty SixteenScanBoard(DecodeChipParamBase param)
        {
            var board = new ScanBoardProperty { DecodeChipParamExtendProp = param };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            return board;
        }

        [Fact]
        public void PageShowsTheSettingsAndSendsTheDecodeTableAndRegisters()
        {
            var proxy = new RecordingProxy();
            // voltage 4 with enhancement, repeat decoding over 2 ICs
            var board = SixteenScanBoard(new ChipSM5368NDDecodeParam { Registor = 0x0E, RepeatDecodingEnable = true, NumOfICsInSeries = 2 });
            using (var form = new Form())
            {
                var page = new UC_SM5368NDDecode { ServerProxy = proxy, ScanBdProp = board, SelectedPortName = "COM3" };
                form.Controls.Add(page);
                form.Show();
                var voltage = Field<NumericUpDown>(page, "numericUpDown_ShadowEliminationVoltage");
                var enhance = Field<CheckBox>(page, "checkBox_ShadowEliminationEnhance");
                Assert.Equal(4, voltage.Value);
                Assert.True(enhance.Checked);
                Assert.True(Field<CheckBox>(page, "checkBox_RepeatDecoding").Checked);
                Assert.Equal(2, Field<NumericUpDown>(page, "numericUpDown_NumOfICsInSeries").Value);

                voltage.Value = 6;
                enhance.Checked = false;
                typeof(UC_SM5368NDDecode).GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });

                var expectedTable = new ChipSM5368NDDecodeParam { Registor = 0x14, RepeatDecodingEnable = true, NumOfICsInSeries = 2 }
                    .GetDecodeRamTable(SixteenScanBoard(null));
                Assert.Equal(9, proxy.Writes.Count);
                Assert.Equal(expectedTable, proxy.Writes[0].Data);
                Assert.Equal(0x0200018Eu, ((uint)proxy.Writes[7].HighAddr << 16) | proxy.Writes[7].LowAddr);
                Assert.Equal(new byte[] { 0x14 }, proxy.Writes[7].Data);
                Assert.Equal(0x02000060u, ((uint)proxy.Writes[8].HighAddr << 16) | proxy.Writes[8].LowAddr);
                Assert.Equal(new byte[] { 0x82 }, proxy.Writes[8].Data);
                form.Close();
            }
        }

        [Fact]
        public void CloneKeepsEveryBitOfTheLoadedRegister()
        {
            var data = new byte[512];
            data[398] = 0xEB;   // voltage 11 with enhancement, bits 0, 6 and 7 set
            var board = SixteenScanBoard(null);
            var source = new ChipSM5368NDDecodeParam();
            Assert.True(source.FromArray(data, ref board));

            Assert.Equal(0xEB, ((ChipSM5368NDDecodeParam)source.Clone()).Registor);
        }
    }
}
