using System;
using System.IO;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using Xunit;

namespace Tests.ChipICND2270
{
    public class ChipICND2270Tests
    {
        [Fact]
        public void RegistersSavedToAWorkbookReadBackTheSame()
        {
            var chip = new ChipICND2270ExtendProperty();
            for (int i = 0; i < chip.RegisterArray.Length; i++)
            {
                chip.RegisterArray[i] = (ushort)(i * 0x0101 + 0xA0);
            }
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                Assert.True(XM2270FileReadAndWrite.ToFileFromRegister(chip, file));
                Assert.True(XM2270FileReadAndWrite.ReadRegisterDataFromFile(file, out ChipICND2270ExtendProperty back));
                Assert.Equal(chip.RegisterArray, back.RegisterArray);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AMissingWorkbookIsRefused()
        {
            Assert.False(XM2270FileReadAndWrite.ReadRegisterDataFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx"), out _));
        }

        [Fact]
        public void AHighRefreshFactorAboveAByteIsCappedNotWrapped()
        {
            var chip = new ChipICND2270RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.OpenHighRef = 1;
            chip.ScanPropertyRegister.ScanNumIC1 = 1;
            chip.ScanPropertyRegister.ScanNumIC2 = 0;
            chip.ScanPropertyRegister.ScanNumIC3 = 0;
            chip.ScanPropertyRegister.Line_len = 16;
            var scan = new SyveTra.GigabitSystem.Common.ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 4 };
            scan.StandardLedModuleProp.ScanType = SyveTra.GigabitSystem.Common.ScanType.Scan_16;

            new ChipICND2270Info().ScanBdCap.UpdateParameters(scan, 60f);

            // Thousands of refreshes fit in a 60 Hz field with one 16-clock line, so the factor is held at 255.
            Assert.Equal(255, chip.ScanPropertyRegister.AgentHigh);
        }
    }
}
