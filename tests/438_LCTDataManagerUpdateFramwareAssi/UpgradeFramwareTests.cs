using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LCT.DataManager.UpdateFramwareAssist;
using SyveTra.GigabitSystem.HardwareUpdate;
using Xunit;

namespace Tests.UpdateFramwareAssist
{
    // The update itself runs behind modal progress and message boxes, whose loops do not end under
    // Mono when a step result closes them; these tests take the file choice it rests on.
    public class UpgradeFramwareTests
    {
        [Fact]
        public void EveryPackageFileIsSentUntilTheUserUnchecksIt()
        {
            var pack = new DataPackage
            {
                FileConfigInfoList = new List<FileConfigInfo>
                {
                    new FileConfigInfo { FileName = "fpga.bin", FileLabel = "FPGA", Version = "1.0" },
                    new FileConfigInfo { FileName = "mcu.bin", FileLabel = "MCU", Version = "2.0" }
                }
            };
            Assert.True(CommonMethod.GetFileInfoListFromDataPack(pack, out List<HWFileInfo> files));
            Assert.True(files.TrueForAll(f => f.Check));

            files[1].Check = false;
            Assert.True(CommonMethod.GetUnSendFileList(files, out List<string> unSent));
            Assert.Equal(new[] { "mcu.bin" }, unSent);

            // A package without files offers nothing to send.
            Assert.False(CommonMethod.GetFileInfoListFromDataPack(new DataPackage(), out files));
        }

        // A group config cut short, or with a chip code that is not hex, is a parse error
        // (false), which the update reports as such.
        [Theory]
        [InlineData("{\"ScannerConfig\": [")]
        [InlineData("{\"ScannerConfig\": [{\"PackagePath\": \"p\", \"ChipSupports\": [{\"ChipCode\": \"ZZ\", \"ChipType\": \"0\"}]}]}")]
        public void GroupConfigItCannotReadIsAParseError(string config)
        {
            string dir = Path.Combine(Path.GetTempPath(), "groupcfg_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "GroupPackConfig.ini"), config);
            try
            {
                using (var folder = new FolderBrowserDialog { SelectedPath = dir })
                {
                    Assert.False(MatchingChipModel.MatchingChipProgramPath(folder, out _));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
