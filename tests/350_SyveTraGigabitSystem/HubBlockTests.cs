using System;
using System.IO;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.GigabitSystemHub
{
    public class HubBlockTests
    {
        [Fact]
        public void TheColourRestoreBlockIsWrittenWithItsHeaderAndReadBack()
        {
            var info = new ColorRestoreInfo();
            info.TagetCIEType = RGBCIEType.NTSC;
            info.OriganalCIE.RLed.Cx = 0.6401;
            info.OriganalCIE.RLed.Y = 123.45;
            info.TagetCIE.WLed.Cy = 0.329;
            info.AdjustMatrix[3] = 1000;

            byte[] block = info.ToArray();
            Assert.Equal(new byte[] { 0x47, 0x63, 0x09, 0x6D, 0x01 }, new[] { block[0], block[1], block[2], block[3], block[4] });
            Assert.Equal(0x01, block[16]);
            Assert.Equal(0x19, block[17]);
            Assert.Equal(0xFF, block[96]);

            var back = new ColorRestoreInfo();
            Assert.True(back.FormByte(block));
            Assert.True(back.IsEverSetted);
            Assert.Equal(RGBCIEType.NTSC, back.TagetCIEType);
            Assert.Equal(0.6401, back.OriganalCIE.RLed.Cx, 4);
            Assert.Equal(123.4, back.OriganalCIE.RLed.Y, 4);
            Assert.Equal(0.329, back.TagetCIE.WLed.Cy, 4);
            Assert.Equal(1000, back.AdjustMatrix[3]);
        }

        [Fact]
        public void AChromaticityJustBelowAWholeWordIsPackedRounded()
        {
            var info = new ColorRestoreInfo();
            info.OriganalCIE.RLed.Cx = 0.102;

            byte[] block = info.ToArray();

            Assert.Equal(1020, block[16] + (block[17] << 8));
        }

        [Fact]
        public void AColourRestoreBlockWithoutTheHeaderCountsAsNeverSet()
        {
            var back = new ColorRestoreInfo();
            byte[] block = new byte[256];
            for (int i = 0; i < block.Length; i++) block[i] = 0xFF;

            Assert.True(back.FormByte(block));
            Assert.False(back.IsEverSetted);
            Assert.Equal(RGBCIEType.PAL, back.TagetCIEType);
        }

        [Fact]
        public void The3DSettingTravelsAsPhaseFlagAndVideoCode()
        {
            var setting = new ThreeDimensionPer { PhaseControl = true, VideoMode = ViderTyp.FramePacking };
            byte[] data = setting.GetBytes();
            Assert.Equal(new byte[] { 0x32, 0x18 }, data);

            var back = new ThreeDimensionPer();
            back.FormToByte(data);
            Assert.True(back.PhaseControl);
            Assert.Equal(ViderTyp.FramePacking, back.VideoMode);

            back.FormToByte(new byte[] { 0, 0x07 });
            Assert.False(back.PhaseControl);
            Assert.Equal(ViderTyp.None, back.VideoMode);
        }

        [Fact]
        public void TheChipLibraryVersionFileAnswersVersionQueriesAndABadFileAnswersNone()
        {
            string file = Path.Combine(Path.GetTempPath(), "ChipVersion_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file,
                "<?xml version=\"1.0\"?>\n<ArrayOfChipAllVersionInfo>\n" +
                "  <ChipAllVersionInfo>\n" +
                "    <ChipType><ChipCode>" + (int)ChipType.Chip_SCL8081 + "</ChipCode><IsCabinetToolChip>false</IsCabinetToolChip></ChipType>\n" +
                "    <ChipLibVersionList>1</ChipLibVersionList><ChipLibVersionList>3</ChipLibVersionList>\n" +
                "    <RamTableVersionList>2</RamTableVersionList>\n" +
                "  </ChipAllVersionInfo>\n</ArrayOfChipAllVersionInfo>\n");
            try
            {
                byte latest, ram;
                Assert.True(ChipVersionManagement.ReadChipLibVersionInfo(file));
                Assert.True(ChipVersionManagement.GetLatestChipVersion(ChipType.Chip_SCL8081, out latest, out ram));
                Assert.Equal(3, latest);
                Assert.Equal(2, ram);
                Assert.True(ChipVersionManagement.ChipLibVersionMatch(ChipType.Chip_SCL8081, 1, out latest));
                Assert.False(ChipVersionManagement.ChipLibVersionMatch(ChipType.Chip_SCL8081, 2, out latest));
                Assert.Equal(3, latest);
                Assert.False(ChipVersionManagement.GetLatestChipLibVersion(ChipType.Chip_MBI5037, out latest));
                Assert.Equal(1, latest);

                File.WriteAllText(file, "not xml");
                Assert.False(ChipVersionManagement.ReadChipLibVersionInfo(file));
                Assert.False(ChipVersionManagement.GetLatestChipVersion(ChipType.Chip_SCL8081, out latest, out ram));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
