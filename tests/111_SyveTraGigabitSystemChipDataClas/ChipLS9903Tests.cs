using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using Xunit;

namespace Tests.ChipLS9903
{
    public class ChipLS9903Tests
    {
        [Fact]
        public void ScanParametersGoOutAsDmBlocksThenThePmBlock()
        {
            var chip = new ChipLS9903ExtendProperty();
            chip.DmFirstData = new byte[] { 1 };
            chip.DmSecondData = new byte[0];
            chip.DmThridData = new byte[] { 3 };
            chip.PmData = new byte[] { 4, 4 };

            var cmds = chip.GetScanParamPackageList();

            Assert.Equal(new ushort[] { 0x1300, 0x0F00, 0x1000 }, cmds.Select(c => c.Address.HightAddress).ToArray());
            Assert.Equal(new byte[] { 4, 4 }, cmds.Last().ScanParamDataBytes);
        }

        [Fact]
        public void CurrentAndGainConvertThroughTheResistor()
        {
            var chip = new ChipLS9903ExtendProperty();
            Assert.Equal(12f, chip.GetCurrentFromGain(1200, 1.0f), 3);
            Assert.Equal(1.0f, chip.GetGainFromCurrent(1200, 12f), 3);
            int step, reg;
            float gain;
            chip.GetDefaultGain(out step, out reg, out gain);
            Assert.Equal(50, step);
            Assert.Equal(50, reg);
            Assert.Equal(1.0f, gain, 3);
        }
    }
}
