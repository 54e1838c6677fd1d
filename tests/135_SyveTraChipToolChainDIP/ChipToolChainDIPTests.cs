using SyveTra.ChipToolChainDIP;
using Xunit;

namespace Tests.SyveTraChipToolChainDIP
{
    public class ChipToolChainDIPTests
    {
        [Fact]
        public void StepResultGivesTypedData()
        {
            var item = new GclkNumPerScanCalcItem { GclkNumPerScan = 64, ValidGclkNumPerScan = 60, BrightGclkNumPerScan = 12 };
            var result = new DoStepResult(true, item);

            Assert.True(result.IsSuccessed);
            Assert.Equal("", result.Message);
            Assert.Equal(60, result.GetData<GclkNumPerScanCalcItem>().ValidGclkNumPerScan);
        }

        [Fact]
        public void StepResultOfOtherTypeOrNullGivesDefault()
        {
            Assert.Equal(0, new DoStepResult(true, "text").GetData<int>());
            Assert.Null(new DoStepResult(false, null, "failed").GetData<string>());
        }

        [Fact]
        public void DefaultSupportsKnowNoDomainChipAndKeepNoData()
        {
            IChipDomainDataSupportsBase supports = ChipDomainDIPSupports.DIPSupports;

            Assert.False(supports.IsChipDomainChipType(1));
            Assert.False(supports.IsChipDomainChipProperty(new object()));
            Assert.False(supports.IsChipSupportPointDetect(1));
            Assert.Null(supports.GetSendDataStep("step"));
            Assert.Null(supports.GetChipDomainMLCommand("cmd"));

            supports.StoreData("key", 5);
            Assert.Equal(0, supports.GetStoredData<int>("key"));
        }
    }
}
