using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5261
{
    public class ChipMBI5261Tests
    {
        [Fact]
        public void SpecialGroupRoundTripsEveryColour()
        {
            var chip = new ChipMBI5261RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.VRedProperty.RegValue[6] = 0x1234;

            byte[] bytes = chip.GetSpecialGroupBytes();
            // Register 0 of red (0x059B) comes first, low byte first; extra red closes each eight bytes.
            Assert.Equal(new byte[] { 0x9B, 0x05 }, new[] { bytes[0], bytes[1] });
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { bytes[54], bytes[55] });

            var copy = new ChipMBI5261RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(bytes));
            Assert.Equal(bytes, copy.GetSpecialGroupBytes());
            Assert.False(copy.FromSpecialGroupBytes(new byte[55]));
        }

        [Fact]
        public void CurrentFollowsGainAndResistance()
        {
            var chip = new ChipMBI5261RGBVExtendProperty();

            Assert.Equal(1.0f, chip.GetCurrentFromGain(7200, 0.5f), 3);
            Assert.Equal(0.5f, chip.GetGainFromCurrent(7200, 1.0f), 3);
        }

        [Fact]
        public void ShiftCountRunsAlongTheDataDirection()
        {
            var caculator = new ChipMBI5261Caculator();

            // Along X: 320 / 128 = 2 modules of 41 points; otherwise 160 / 32 = 5 modules.
            Assert.Equal(82, caculator.CaculateShiftUnitNum(128, 32, 41, DataDirectionType.X_DIRECTION, 320, 160));
            Assert.Equal(205, caculator.CaculateShiftUnitNum(128, 32, 41, DataDirectionType.Vertical, 320, 160));
        }
    }
}
