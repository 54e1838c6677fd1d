extern alias UI176;
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;
using UI176::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI176
{
    public class ProfessorSettingTests
    {
        [Fact]
        public void ColorTempRowShowsValuesWithPercents()
        {
            ColorTempBrightInfo value = new ColorTempBrightInfo { BrightValue = 80, RedBright = 128, GreenBright = 255, BlueBright = 0 };
            OneBrightPercentInfo percent = new OneBrightPercentInfo { RedBrightPercent = 50.24f, GreenBrightPercent = 100f, RedGainPercent = 87.5f };

            var row = StaticFunction.GetClrTempStrByValue(value, percent);

            Assert.Equal(80, row.BrightValue);
            Assert.Equal((128).ToString() + "(" + (50.2f).ToString("f1") + "%)", row.RedBright);
            Assert.Equal((87.5f).ToString("f2") + "%", row.RedGain);
        }

        [Fact]
        public void ColorRestoreListFileIsReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "ColorRestore.bin");
            List<AddColorRestoreInfo> presets = new List<AddColorRestoreInfo>
            {
                new AddColorRestoreInfo(RGBCIEType.NTSC, new RGBCIE(), new RGBCIE(), 6500, "Studio")
            };
            try
            {
                Assert.True(CustomTransform.SaveColorRestoreInfoListFile(file, new List<ColorRestoreInfoList> { new ColorRestoreInfoList(2, "COM3", presets) }));

                List<ColorRestoreInfoList> read;
                Assert.True(CustomTransform.LoadColorRestoreInfoListFile(file, out read));
                Assert.Equal(2, read[0].ScreenIndex);
                Assert.Equal("Studio", read[0].AddColorRestoreInfo[0].ColorRestoreName);
                Assert.Equal(RGBCIEType.NTSC, read[0].AddColorRestoreInfo[0].TagetCIEType);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void MissingColorRestoreFileGivesNoList()
        {
            List<ColorRestoreInfoList> read;
            Assert.False(CustomTransform.LoadColorRestoreInfoListFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin"), out read));
            Assert.Null(read);
        }
    }
}

namespace Tests.SyveTraGigabitSystemUI176
{
    public class ColorRestoreDefaultTests
    {
        /// <summary>
        /// The colour-restore page's model reads the default block that 350 ships into the program folder
        /// (CommonData\DefaultRGBCIE.bin, a block never set), as it does when the display adjustment opens.
        /// </summary>
        [Fact]
        public void ColorRestoreModelStartsFromTheShippedDefaultBlock()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonData", "DefaultRGBCIE.bin");
            string used = ConstValue.COLOR_RESTORE_FILE_NAME.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(used));
            File.Copy(shipped, used, true);
            try
            {
                UC_OneScr_ColorRestore_VM model = new UC_OneScr_ColorRestore_VM(action => action(null));

                Assert.Equal(0, model.OriganalRGBCIE.RLed.Cx);
                Assert.Equal(0.3127, model.TargetRGBCIE.WLed.Cx, 4);
            }
            finally
            {
                File.Delete(used);
            }
        }
    }
}
