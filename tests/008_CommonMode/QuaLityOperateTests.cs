using System;
using System.IO;
using Common.Mode;
using Nova.SampleFrameWork.Utilities;
using Xunit;

namespace Tests.CommonMode
{
    public class QuaLityOperateTests : IDisposable
    {
        private const string Gray = "{\"rGrayCoeffs\":[1, 2, 3],\"gGrayCoeffs\":[4, 5],\"bGrayCoeffs\":[300],\"magnitudes\":[]}";
        private const string Nicc = "{\"IsOpen\":\"True\","
            + "\"LEDColorGamnut\":{\"RedPoint\":{\"x\":0.7,\"y\":0.3,\"lum\":300.25}},"
            + "\"TargetColorGamnut\":{\"name\":\"Rec709\",\"WhitePoint\":{\"x\":0.3127,\"y\":0.329,\"lum\":1000}}}";

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "qualityop_" + Guid.NewGuid().ToString("N"));

        public QuaLityOperateTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string Package(string extension, string gray, string nicc)
        {
            string src = Path.Combine(_dir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(src);
            if (gray != null) File.WriteAllText(Path.Combine(src, "a.gray"), gray);
            if (nicc != null) File.WriteAllText(Path.Combine(src, "a.nicc"), nicc);
            string file = Path.Combine(_dir, Guid.NewGuid().ToString("N") + extension);
            ZipUtils.ZipFromDir(file, src);
            return file;
        }

        [Fact]
        public void LoadNrf_ReadsGrayCoefficientsAndPacksColorGamut()
        {
            Assert.True(QuaLityOperate.LoadImageFile(Package(".nrf", Gray, Nicc), out var coef));
            Assert.True(coef.IsHavePreciseGray);
            Assert.Equal(new byte[] { 1, 2, 3 }, coef.RGrayCoefData);
            Assert.Equal(new byte[] { 44 }, coef.BGrayCoefData);
            Assert.Empty(coef.Magnitude);
            Assert.True(coef.IsHaveColorGamut);
            Assert.True(coef.IsOpenColorGamut);
            byte[] d = coef.ColorManageData;
            Assert.Equal(256, d.Length);
            Assert.Equal(new byte[] { 5, 5 }, new[] { d[0], d[1] });
            Assert.Equal(new byte[] { 0, 70, 0, 30, 0x2C, 0x01, 0, 25 }, new[] { d[16], d[17], d[18], d[19], d[20], d[21], d[22], d[23] });
            Assert.Equal(new byte[] { 27, 31, 90, 32, 0xE8, 0x03 }, new[] { d[88], d[89], d[90], d[91], d[92], d[93] });
            Assert.Equal("Rec709", System.Text.Encoding.UTF8.GetString(d, 48, 6));
            Assert.Equal(0, d[54]);
        }

        [Fact]
        public void LoadNrf_UnreadableGray_ClearsSecondMarkerByte()
        {
            Assert.True(QuaLityOperate.LoadImageFile(Package(".nrf", "not json", Nicc), out var coef));
            Assert.False(coef.IsHavePreciseGray);
            Assert.Null(coef.RGrayCoefData);
            Assert.Equal(new byte[] { 5, 0 }, new[] { coef.ColorManageData[0], coef.ColorManageData[1] });
        }

        [Fact]
        public void LoadVglcx_GrayOnly_SetsPreciseGrayWithoutGamut()
        {
            Assert.True(QuaLityOperate.LoadImageFile(Package(".vglcx", Gray, null), out var coef));
            Assert.True(coef.IsHavePreciseGray);
            Assert.Equal(new byte[] { 4, 5 }, coef.GGrayCoefData);
            Assert.False(coef.IsHaveColorGamut);
            Assert.Null(coef.ColorManageData);
        }

        [Fact]
        public void Load_WithoutGrayFileOrWithOtherExtension_Fails()
        {
            Assert.False(QuaLityOperate.LoadImageFile(Package(".nrf", null, Nicc), out _));
            Assert.False(QuaLityOperate.LoadImageFile(Package(".NRF", Gray, Nicc), out _));
            Assert.False(QuaLityOperate.LoadVglcxFile(Package(".nrf", Gray, null), out _));
        }
    }
}
