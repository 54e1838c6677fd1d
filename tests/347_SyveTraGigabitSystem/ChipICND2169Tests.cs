using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICND2169
{
    public class ChipICND2169Tests
    {
        [Fact]
        public void AutoRefreshTableCrossesTheCardInOneBlockPerRate()
        {
            var chip = new ChipICND2169RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedProperty.ScanType = ScanType.Scan_16;
            var table = new ChipICND2169AutoRefreshRataParam();
            table.InitialRefrehRateParam(chip);
            table.SetOneRefreshRateConfigStatus(AutoAdjustFreqType.Freq_60HZ, true);

            byte[] data = table.GetAutoAdjustParamBytes();
            var read = new ChipICND2169AutoRefreshRataParam();

            Assert.Equal(512 * 16, data.Length);
            Assert.True(read.FromAutoAdjustParamBytes(data));
            var sixty = read.GetAutoAdjustRefreshRateParam(AutoAdjustFreqType.Freq_60HZ);
            Assert.True(sixty.IsConfigCurrentField);
            Assert.False(read.GetAutoAdjustRefreshRateParam(AutoAdjustFreqType.Freq_50HZ).IsConfigCurrentField);
            Assert.Equal(ScanType.Scan_16, ((ChipICND2169RGBVExtendProperty)sixty.RefreshRateParam).RedProperty.ScanType);
            Assert.False(read.FromAutoAdjustParamBytes(new byte[100]));
        }
    }
}
