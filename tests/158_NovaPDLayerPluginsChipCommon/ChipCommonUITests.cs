using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using ChipCommon.Model;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Xunit;

namespace Tests.ChipCommonUI
{
    public class AddFrequencyDialogTests
    {
        [Fact]
        public void ThePickedRateIsTheFixedValueAndBothRangeBounds()
        {
            var vm = new AddFrequency_CPNZSY_VM("fixed");
            AddFrequencyModel result = null;
            vm.ReturnResult = (ok, model) => result = model;
            vm.SelectedVsreq = vm.ComBoxItemSource[4]; // "50.00"

            vm.BtnOk.Execute(null);

            Assert.Equal(50f, result.FixedValue);
            Assert.Equal(50f, result.RangeValueMin);
            Assert.Equal(50f, result.RangeValueMax);
        }
    }

    public class ImageQualityHelperTests
    {
        private const string Nicc = "{\"IsOpen\":\"true\"," +
            "\"LEDColorGamnut\":{\"name\":\"led\"," +
            "\"greenpoint\":{\"lum\":\"600\",\"x\":\"0.17\",\"y\":\"0.7\"}," +
            "\"redpoint\":{\"lum\":\"200\",\"x\":\"0.69\",\"y\":\"0.3\"}," +
            "\"whitepoint\":{\"lum\":\"1000\",\"x\":\"0.31\",\"y\":\"0.32\"}," +
            "\"bluepoint\":{\"lum\":\"80\",\"x\":\"0.14\",\"y\":\"0.05\"}}," +
            "\"TargetColorGamnut\":{\"name\":\"target\"}}";

        private const string Gray = "{\"rGrayCoeffs\":[1,2],\"gGrayCoeffs\":[3,4],\"bGrayCoeffs\":[5,6],\"magnitudes\":[7,8]}";

        // A .vglcx package holding the given entries (name, text).
        private static string Package(params string[] entries)
        {
            string path = Path.Combine(Path.GetTempPath(), "iq" + Guid.NewGuid().ToString("N") + ".vglcx");
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                for (int i = 0; i < entries.Length; i += 2)
                {
                    zip.PutNextEntry(new ZipEntry(entries[i]));
                    byte[] data = Encoding.UTF8.GetBytes(entries[i + 1]);
                    zip.Write(data, 0, data.Length);
                    zip.CloseEntry();
                }
            }
            return path;
        }

        [Fact]
        public void GamutPointsFollowTheirLedTypeNotTheFileOrder()
        {
            Assert.True(ImageQualityHelper.LoadVglcxFile(Package("a.nicc", Nicc), out PreciseGrayscaleCoef coef));

            var gamut = (ColorGamut)coef.ColourGamut_ItemSource[0].Value;
            Assert.Equal(200, gamut.RedPoint.Lum);
            Assert.Equal(600, gamut.GreenPoint.Lum);
            Assert.Equal(80, gamut.BluePoint.Lum);
            Assert.Equal(1000, gamut.WhitePoint.Lum);
        }

        [Fact]
        public void APackageWithoutGrayDataDoesNotClaimGrayAfterOneWithIt()
        {
            Assert.True(ImageQualityHelper.LoadVglcxFile(Package("a.gray", Gray, "a.nicc", Nicc), out PreciseGrayscaleCoef first));
            Assert.Equal(0x5, first.ColorManageData[1]);

            Assert.True(ImageQualityHelper.LoadVglcxFile(Package("b.nicc", Nicc), out PreciseGrayscaleCoef second));
            Assert.Equal(0x0, second.ColorManageData[1]);
        }
    }
}
