using System.Collections.Generic;
using HardwareFunctionManager;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;
using LCT.Utils.Models;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.HardwareFunctionManager
{
    public class FunctionListTests
    {
        [Fact]
        public void ReadsReceivingCardFeatures()
        {
            byte[] table = new byte[64];
            table[0x02] = 0x02;   // ErrorBitDetect
            table[0x12] = 0x08;   // IsTBS6330
            FakeServerProxy proxy = new FakeServerProxy { Answer = table };

            bool res;
            Dictionary<ScanFunction, bool> functions = new ScanFunctionList().GetRvCardFunction(proxy, new ScanBoardPositionNew { SelectedPortName = "COM3" }, out res);

            Assert.True(res);
            Assert.True(functions[ScanFunction.ErrorBitDetect]);
            Assert.True(functions[ScanFunction.IsTBS6330]);
            Assert.False(functions[ScanFunction.NoSenderCardMode]);
        }

        [Fact]
        public void AFailedReadDoesNotReturnTheLastBoardsFeatures()
        {
            byte[] table = new byte[64];
            table[0x02] = 0x02;   // ErrorBitDetect
            FakeServerProxy proxy = new FakeServerProxy { Answer = table };
            ScanFunctionList list = new ScanFunctionList();
            ScanBoardPositionNew position = new ScanBoardPositionNew { SelectedPortName = "COM3" };

            Assert.True(list.GetRvCardFunction(proxy, position)[ScanFunction.ErrorBitDetect]);
            proxy.Refuse = true;
            Assert.False(list.GetRvCardFunction(proxy, position)[ScanFunction.ErrorBitDetect]);
        }

        [Fact]
        public void ReadsSendingCardFeatures()
        {
            byte[] table = new byte[64];
            table[0x04] = 0x08;   // ABL
            table[0x06] = 0x04;   // OnlySenderMode
            FakeServerProxy proxy = new FakeServerProxy { Answer = table };

            Dictionary<SendFunction, bool> functions = new SenderFunctionList().GetSenderFunction(proxy, "COM3", 0);

            Assert.True(functions[SendFunction.ABL]);
            Assert.True(functions[SendFunction.OnlySenderMode]);
            Assert.False(functions[SendFunction.EDE]);
            Assert.Equal(0x02020020u, (uint)(proxy.Reads[0].HighAddr << 16 | proxy.Reads[0].LowAddr));
        }

        [Fact]
        public void ParameterBackupIsByteFourBitTwoNotThe18BitModeBit()
        {
            ScanFunctionListInfo info = new ScanFunctionListInfo();
            byte[] table = new byte[64];
            table[0x03] = 0x04;   // Is18BitMode

            info.GetScanBdFunctionInfoFromBytes(table);
            Assert.True(info.ScannerFunctionDictionary[ScanFunction.Is18BitMode]);
            Assert.False(info.ScannerFunctionDictionary[ScanFunction.ConfigParameterDobuleBackUp]);

            table[0x04] = 0x04;
            info.GetScanBdFunctionInfoFromBytes(table);
            Assert.True(info.ScannerFunctionDictionary[ScanFunction.ConfigParameterDobuleBackUp]);
        }

        [Fact]
        public void TablesOfTheWrongLengthLeaveTheFlagsAsTheyWere()
        {
            ScanFunctionListInfo scan = new ScanFunctionListInfo();
            SenderFunctionListInfo sender = new SenderFunctionListInfo();
            byte[] full = new byte[65];
            full[0x02] = 0xFF;
            full[0x04] = 0xFF;

            Assert.False(scan.GetScanBdFunctionInfoFromBytes(full));
            Assert.False(scan.ScannerFunctionDictionary[ScanFunction.NoSenderCardMode]);
            // The sender table accepts 64 bytes or more, but not fewer.
            Assert.True(sender.GetSenderFunctionInfoFromBytes(full));
            Assert.False(sender.GetSenderFunctionInfoFromBytes(new byte[63]));
            Assert.True(sender.SenderFunctionDictionary[SendFunction.ABL]);
        }
    }
}
