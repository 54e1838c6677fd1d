using Nova.SILayer.CommunicationProtocol;
using Xunit;

namespace Tests.SILayerCommunicationProtocol
{
    public class ScanBoardProtocolTests
    {
        [Fact]
        public void SetKillMode_BuildsWriteToKillModeRegisterFromComputer()
        {
            var package = ThirdGenerationProtocolParserScanBoard.SetKillMode("COM3", 0, 1, 2, 500, "kill", false, 3, null, null);

            Assert.Equal(0x0200, package.HighAddr);
            Assert.Equal(0x0100, package.LowAddr);
            Assert.Equal(0xFE, package.ScrAddr);
            Assert.Equal(new byte[] { 3 }, package.Data);
            Assert.Equal(1, package.DataLength);
        }

        [Fact]
        public void PatchDataWithoutUnLockCodes_WritesLowByteFirst()
        {
            byte[] bytes;
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out bytes, 3, 0x123456);

            Assert.Equal(new byte[] { 0x56, 0x34, 0x12 }, bytes);
        }

        [Fact]
        public void GammaApply_PutsLowByteBeforeHighByte()
        {
            var package = new FourthGenerationScanBoardGammaApplyPackage(0x02, 0x01);

            Assert.Equal("0201", package.ToHexStr());
            Assert.Equal(new byte[] { 0x02, 0x01 }, package.ToBytes());
        }

        [Fact]
        public void ProgramSave_RoundTripsThroughHexString()
        {
            var written = new FourthGenerationScanBoardProgramSaveProtocolPackage(0x01, 0x12345).ToHexStr();
            var parsed = new FourthGenerationScanBoardProgramSaveProtocolPackage(written);

            Assert.Equal("014523", written);
            Assert.Equal(0x01, parsed.ProgramSaveType);
            Assert.Equal(new byte[] { 0x45, 0x23 }, parsed.ModuleID);
        }

        [Fact]
        public void ProgramSave_ShortHexLeavesModuleIdUnset()
        {
            var parsed = new FourthGenerationScanBoardProgramSaveProtocolPackage("01");

            Assert.Null(parsed.ModuleID);
        }

        [Fact]
        public void Reboot_ParsesFirstByteAsTargetMode()
        {
            var package = new FourthGenerationScanBoardRebootProtocolPackage("0102");

            Assert.Equal("01", package.ToHexStr());
        }

        [Fact]
        public void ProgramData_SerialisesCopyOfData()
        {
            var data = new byte[] { 1, 2, 3 };
            var package = new FourthGenerationScanBoardProgramDataPackage(0, data);
            data[0] = 9;

            Assert.Equal(new byte[] { 1, 2, 3 }, package.ToBytes());
        }
    }
}
