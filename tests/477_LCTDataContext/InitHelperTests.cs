using System.Collections.Generic;
using LCTDataContext;
using ProtocalLibComomon;
using ScanBoardAccessor;
using ThirdGenProtocolLib;
using Xunit;

namespace Tests.LCTDataContext
{
    public class InitHelperTests
    {
        [Fact]
        public void HostedPagesWriteABinPageBlockByBlockThroughTheHostCallback()
        {
            var parameters = SendScanBoardParameters.Instance;
            IDataAccessor accessor = parameters.Accessor;
            IParamCommand param = parameters.Param;
            var sent = new List<PackageRequestV3>();
            try
            {
                InitHelper.SetLCTDelegateInfo(p => { sent.Add(p); return p.ScanboardAddr != 0x0F000000; });
                byte[] page = new BinOperate().GetBinPage(new List<PackageRequestV3>
                {
                    new PackageRequestV3 { ScanboardAddr = 0x1B000000, DataThree = new byte[] { 5, 6 } },
                    new PackageRequestV3 { ScanboardAddr = 0x0F000000, DataThree = new byte[] { 7 } },
                });

                PackageResult result = parameters.Accessor.SendBinData(new PackageRequestV3 { DataThree = page });

                Assert.Equal(PackageResult.Failed, result);   // the host refused the second block
                Assert.Equal(new uint[] { 0x1B000000, 0x0F000000 }, sent.ConvertAll(p => p.ScanboardAddr));
                Assert.Equal(new byte[] { 5, 6 }, sent[0].DataThree);
            }
            finally
            {
                parameters.Accessor = accessor;
                parameters.Param = param;
            }
        }
    }
}
