using System.Collections.Generic;
using System.Linq;
using Nova.DMLayer.Object.Cabinet;
using PDLayer.Bin;
using SyveTra.ChipToolCore;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;


namespace Tests.ChipToolCore
{
    public class ChipToolCoreTests
    {
        [Fact]
        public void ScannerBinDataCarriesEachRecordUnderItsAddress()
        {
            var records = new List<ScanBdRecordNoSendParams>
            {
                new ScanBdRecordNoSendParams { ScanBdAddr = 0x0E000000, ParamsData = new byte[] { 1, 2, 3, 4 }, DelayMillisecond = 70000 },
                new ScanBdRecordNoSendParams { ScanBdAddr = 0x0F000000, ParamsData = new byte[] { 9 } },
            };

            byte[] bin = CommonFun.GetScannerBinData(records);

            List<Block> blocks;
            Assert.True(BinParamAccessor.GetBlockListByArray(bin, out blocks));   // length and CRC hold
            Assert.Equal(new uint[] { 0x0E000000, 0x0F000000 }, blocks.Select(b => b.RegisterAddr));
            Assert.Equal(70000 & 0xFFFF, blocks[0].SleepTime);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, RcfgxFileHelper.ParseBinData(bin)[0x0E000000]);
        }

        [Fact]
        public void AutobyteFrequencyGivesTheCbbTimesInEighthsAndClearsTheValidBytes()
        {
            var data = new byte[600];
            data[149] = 0x40; data[150] = 0x01;   // 320
            data[157] = 0x47; data[158] = 0x01;   // 327
            data[515] = 7;
            var board = new ScanBoardProperty();

            CommonFun.PraseAutobyteFrequency21(board, new Dictionary<uint, byte[]> { { global::Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutobyteFrequency21Addr, data } });

            Assert.Equal(320, board.DecodeParamCBB.RowChangPointEndLabCbbSend);
            Assert.Equal(40, board.DecodeParamCBB.RowChangPointEndLabCbb);
            Assert.Equal(40, board.DecodeParamCBB.BalnkStartTimecbb);
            Assert.Equal(0, board.AutobyteFrequency21[515]);
            Assert.Equal(7, data[515]);
        }

        [Fact]
        public void RegisterGroupOfTheSM16719IsReorderedToTheWireColourOrder()
        {
            var board = new ScanBoardProperty();
            board.StandardLedModuleProp.DriverChipType = new ChipType(544);   // replaces the chip's extend property
            board.ChipPropey = new ChipFM6555RGBVExtendProperty();
            board.StandardLedModuleProp.SerialRGBCode = new byte[] { 2, 0, 1, 3 };
            var data = new byte[24 * 8];
            ushort[] words = { 0x1122, 0x3344, 0x5566 };
            for (int i = 0; i < 3; i++)
            {
                data[(14 + i) * 8] = (byte)words[i];
                data[(14 + i) * 8 + 1] = (byte)(words[i] >> 8);
            }

            CommonFun.PraseRegister(board, new Dictionary<uint, byte[]> { { 0x1B000000u, data } });

            byte[] reg = board.ChipPropey.RegGoups;
            ushort Word(int index) => (ushort)(reg[index * 8] | (reg[index * 8 + 1] << 8));
            Assert.Equal(new ushort[] { 0x3344, 0x5566, 0x1122 }, new[] { Word(14), Word(15), Word(16) });
        }

        [Fact]
        public void GroupChipNameAndMainChipAreTheChipGroupsOnes()
        {
            ChipType real;
            string name = DataManipulation.GetGroupChipName(ChipType.Chip_RZ.ChipCode, 2, out real);

            Assert.Equal("TX1816", name);
            Assert.Equal(ChipType.Chip_TX1816.ChipCode, real.ChipCode);

            int main, driverTypePro;
            DataManipulation.GetGroupChipID(real, out main, out driverTypePro);
            Assert.Equal(ChipType.Chip_RZ.ChipCode, main);
            Assert.Equal(2, driverTypePro);
        }
    }
}
