using System.Reflection;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.ChipICND2150S
{
    [Collection("WinForms")]
    public class ChipICND2150STests
    {
        [Fact]
        public void ParameterTableCarriesRegistersAndReadsBack()
        {
            var chip = new ChipICND2150SRGBVExtendProperty { IsAdvancedMode = true, IsRemoveBad = true, EnhancedModeGrade = 2 };
            var scan = new ScanBoardProperty { GclkNumPerScan = 0x0123, ChipPropey = chip };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(0x03, data[35]);
            Assert.Equal(new byte[] { 0x23, 0x01 }, new[] { data[47], data[48] });
            Assert.Equal(0x82, data[95]);
            Assert.Equal(1, data[147]);
            Assert.Equal(2, data[148]);

            var read = new ChipICND2150SRGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.True(read.IsAdvancedMode);
            Assert.True(read.IsRemoveBad);
            Assert.Equal(2, read.EnhancedModeGrade);
            Assert.Same(read, readScan.ChipPropey);
            Assert.False(read.FromArray(new byte[352], ref readScan));
            var shortData = new byte[352];
            Assert.False(chip.ToArray(scan, ref shortData));
        }

        [Fact]
        public void GainIsSentAsTheSecondGroup()
        {
            var chip = new ChipICND2150SRGBVExtendProperty();

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(0x200, cmd.Address.HightAddress);
            Assert.Equal(234, cmd.Address.LowAddress);
            Assert.Equal(chip.GetSecondGroupBytes(), cmd.RegisterData);
        }

        [Fact]
        public void CaculatorGivesGclksPerScanBySubFields()
        {
            var caculator = new ChipICND2150SCaculator();

            Assert.True(caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 4 }, out int gclk, out int valid, out int bright));
            Assert.Equal(266, gclk);
            Assert.Equal(256, valid);
            Assert.Equal(256, bright);
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(null, 8000));
        }

        [Fact]
        public void AWriteWhosePackageFailsIsAFailure()
        {
            var proxy = new AckProxy("COM7") { WriteResult = w => PackageResults.failure };
            using (var page = new UC_ICND2150SExtend { ServerProxy = proxy, SelectedPortName = "COM7" })
            {
                Assert.False((bool)page.GetType().GetMethod("SendSynchronizeCmd", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { 0x0200008Du, new byte[] { 1 } }));
            }
        }
    }
}
