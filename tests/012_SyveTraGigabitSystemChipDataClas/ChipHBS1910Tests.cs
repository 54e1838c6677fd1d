using System.Reflection;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Tests.GigabitSystemAssistant;
using Xunit;

namespace Tests.ChipHBS1910
{
    [Collection("WinForms")]
    public class ChipHBS1910Tests
    {
        [Fact]
        public void ParameterTableRoundTripsTheFirstGroup()
        {
            var chip = new ChipHBS1910RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GreenProperty.RegFirst = 0x0123;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            var scan = new ScanBoardProperty();

            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(0x0f, data[35]);
            Assert.Equal(new byte[] { 0x07, 0x00, 0x23, 0x01 }, new[] { data[0x8d], data[0x8e], data[0x8f], data[0x90] });

            var read = new ChipHBS1910RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Same(read, scan.ChipPropey);
            Assert.Equal((ushort)0x0123, read.GreenProperty.RegFirst);
            Assert.False(read.FromArray(new byte[100], ref scan));
            byte[] small = new byte[352];
            Assert.False(chip.ToArray(scan, ref small));
        }

        [Fact]
        public void GainCommandResendsTheFirstGroupAtItsAddress()
        {
            var chip = new ChipHBS1910RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            var cmds = chip.GetCurrentGainSendCmds();

            Assert.Single(cmds);
            Assert.Equal(0x8d, (int)cmds[0].Address.LowAddress);
            Assert.Equal(chip.GetFirstGroupBytes(), cmds[0].RegisterData);
        }

        [Fact]
        public void DefaultGainIsStepSeven()
        {
            var chip = new ChipHBS1910RGBVExtendProperty();
            int step, reg; float gain;
            chip.GetDefaultGain(out step, out reg, out gain);
            Assert.Equal(7, step);
            Assert.Equal(7, reg);
            Assert.Equal(720f * 20 / 14400.001f, chip.GetGainFromCurrent(720, 20), 3);
        }

        [Fact]
        public void CurrentFollowsTheGain()
        {
            var chip = new ChipHBS1910RGBVExtendProperty();

            Assert.Equal(20f, chip.GetCurrentFromGain(720, chip.GetGainFromCurrent(720, 20)), 3);
            Assert.Equal(10f, chip.GetCurrentFromGain(720, 0.5f), 3);
        }

        [Fact]
        public void CapabilityPageTakesTheSenderBeforeTheBoard()
        {
            using (var page = new UC_Capability_ChipHBS1910())
            {
                page.SenderProperty = new SenderProperty();
                page.ScanBdProperty = new ScanBoardProperty { GrayDepth = 16 };
            }
        }

        [Fact]
        public void ExtendPageReportsATimedOutWriteAsFailed()
        {
            var proxy = new CardProxy { WriteResult = w => PackageResults.timeOut };
            using (var page = new UC_HBS1910Extend { ServerProxy = proxy, SelectedPortName = "COM3" })
            {
                var send = typeof(UC_HBS1910Extend).GetMethod("SendSynchronizeCmd", BindingFlags.Instance | BindingFlags.NonPublic);

                Assert.False((bool)send.Invoke(page, new object[] { 0x0200008Du, new byte[8] }));
                proxy.WriteResult = w => PackageResults.ok;
                Assert.True((bool)send.Invoke(page, new object[] { 0x0200008Du, new byte[8] }));
            }
        }
    }
}
