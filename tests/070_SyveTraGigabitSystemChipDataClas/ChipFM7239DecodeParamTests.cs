using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.FM7239Decode
{
    public class ChipFM7239DecodeParamTests
    {
        [Fact]
        public void ScanCountFromTheBoardIsSplitIntoFourStartScans()
        {
            var param = new ChipFM7239DecodeParam();
            param.UpdateCodingFromScanBoard(new DecodeParamFromScanBoard { ScanCount = 40 });

            Assert.Equal(24, param.Registor_D5 & 0x3F);
            Assert.Equal(new byte[] { 16, 16, 8, 0 }, new[] { param.StartScan1, param.StartScan2, param.StartScan3, param.StartScan4 });

            param.StartScan3 = 5;
            Assert.Equal(5, param.StartScan3);
        }

        [Fact]
        public void SendListCarriesTheEightRegistersAtTheDecodeAddress()
        {
            var param = new ChipFM7239DecodeParam();
            param.SetDecodeChipDefaultParam();
            param.LineBlankPattern = 1; // inverted field: stored as 3 - 1 in bits 6..5 of D0

            var cmd = Assert.Single(param.GetDecodeParamSendList());

            Assert.Equal(0x1b00, cmd.Address.HightAddress);
            Assert.Equal(0x0380, cmd.Address.LowAddress);
            Assert.Equal(64, cmd.ScanParamDataBytes.Length);
            Assert.Equal(0x40 | 29 & 0x1F, cmd.ScanParamDataBytes[0]);
            Assert.Equal(0xF0, cmd.ScanParamDataBytes[1]);

            var copy = new ChipFM7239DecodeParam();
            Assert.True(copy.FromDecodeChipSpecialGroupBytes(cmd.ScanParamDataBytes));
            Assert.Equal(1, copy.LineBlankPattern);
            Assert.False(copy.FromDecodeChipSpecialGroupBytes(new byte[8]));
        }

        [Fact]
        public void ToArrayReportsSuccessForAFullTableAndFailureForNone()
        {
            var param = new ChipFM7239DecodeParam();
            var data = new byte[512];
            byte[] none = null;

            Assert.True(param.ToArray(null, ref data));
            Assert.False(param.ToArray(null, ref none));
        }
    }
}
