using System;
using System.IO;
using SyveTra.GigabitSystem.LS9935Caculater;
using Xunit;

namespace Tests.LS9935Caculater
{
    public class LS9935SpecialParamterCaculateTests
    {
        [Fact]
        public void GammaTableIsPackedTwoBytesPerEntryLowByteFirst()
        {
            byte[] packed = LS9935SpecialParamterCaculate.GetGammaTable9935(new[] { 0x1234, 0x00FF, 0x12345 });

            Assert.Equal(new byte[] { 0x34, 0x12, 0xFF, 0x00, 0x45, 0x23 }, packed);
        }

        [Fact]
        public void GammaTableFileIsCreatedWithItsFolderThenAppended()
        {
            string file = Path.Combine(Path.GetTempPath(), "LS9935Caculater-" + Guid.NewGuid().ToString("N"), "gamma.gamdat");
            try
            {
                LS9935SpecialParamterCaculate.WriteGammaTable(file, new byte[] { 1, 2 }, true);
                LS9935SpecialParamterCaculate.WriteGammaTable(file, new byte[] { 3 }, false);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));

                LS9935SpecialParamterCaculate.WriteGammaTable(file, new byte[] { 9 }, true);
                Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(file));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void UpdatesWithoutChipDataReturnZero()
        {
            var caculate = new LS9935SpecialParamterCaculate();
            caculate.ls9935Data = null;

            Assert.Equal(0, caculate.UpdateFieldFrequency(60));
            Assert.Equal(0, caculate.UpdateSystemClock(125));
        }
    }
}
