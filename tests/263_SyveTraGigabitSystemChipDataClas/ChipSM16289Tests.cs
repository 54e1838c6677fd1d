using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipSM16289
{
    [Collection("WinForms")]
    public class ChipSM16289Tests
    {
        [Fact]
        public void SendWritesPhotoOptionRegistersAndTheThreeGammaTables()
        {
            var chip = new ChipSM16289RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_SM16289Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            // Not shown: the page's Load reads the gamma files A to F from CommonData, which the tests lack.
            using (page)
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });

            Assert.Equal(new uint[] { 0x02000168, 0x1B000000, 0x05000000, 0x05000200, 0x05000400 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal("SendRegistorDataToHW", proxy.Writes[1].Tag);
            Assert.Single(proxy.Writes[0].Data);
        }

        [Fact]
        public void ChargeIntervalReadsBackTheValueSet()
        {
            var chip = new ChipSM16289RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            chip.GclkFreqP3 = 10;

            Assert.Equal(10, chip.GclkFreqP3);
        }

        [Fact]
        public void RegeneratingTheGammaTableKeepsTheGammaMaximumSentToTheCard()
        {
            var chip = new ChipSM16289RGBVExtendProperty { GammaMinen = true, GammaMinValue = 80 };
            var board = new ScanBoardProperty { ChipPropey = chip, GammaValue = 28, MaxGammaValue = 4096 };
            var config = new ChipSM16289ScannerConfigData();

            // (the table itself comes from a native gamma library these machines lack)
            config.GetGammaTableCreateFile(false, false, null, board);
            config.GetGammaTableCreateFile(false, false, null, board);

            var data = new byte[512];
            Assert.True(chip.ToArray(board, ref data));
            Assert.Equal(4096, data[93] | (data[94] << 8));
        }

        [Fact]
        public void WizardGoesFromScanTypeThroughTheMappingsToPointDistribution()
        {
            var wizard = new SyveTra.GigabitSystem.ChipDataClass.ChipSM16289.智能设置.ChipSM16289AutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.ScanType;
            while (step != AutoSetStepType.PointDistribute && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.StandardDataGroup, AutoSetStepType.DataGroupRemap, AutoSetStepType.ModuleTypeAndMapping,
                AutoSetStepType.RGBRemap, AutoSetStepType.ScanMapping, AutoSetStepType.PixelMapping, AutoSetStepType.PointDistribute }.Select(s => (int)s), steps);
        }
    }
}
