using System.Collections.Generic;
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
    }
}
