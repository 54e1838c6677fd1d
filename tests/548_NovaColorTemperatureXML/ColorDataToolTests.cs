using System;
using System.IO;
using Nova.ColorTemperatureXML;
using Xunit;

namespace Tests.NovaColorTemperatureXML548
{
    public class ColorDataToolTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void LedPrimariesAreReadFromTheColorDataFile()
        {
            File.WriteAllLines(_file, new[] { "RedCx=0.69", "RedCy=0.3", "RedY=200", "GreenCx=0.17", "GreenCy=0.7", "GreenY=600", "BlueCx=0.13", "BlueCy=0.07", "BlueY=60" });
            ColorData data = new ColorData();

            Assert.True(ColorDataTool.LoadColorDataFromFile(_file, ref data));
            Assert.Equal(0.69, data.RedCx);
            Assert.Equal(600, data.GreenY);
            Assert.Equal(0.07, data.BlueCy);
        }

        [Fact]
        public void AnUnknownNameLeavesTheDataAsItWas()
        {
            File.WriteAllLines(_file, new[] { "RedCx=0.69", "WhiteCx=0.31" });
            ColorData data = new ColorData { RedCx = 0.6 };

            Assert.False(ColorDataTool.LoadColorDataFromFile(_file, ref data));
            Assert.Equal(0.6, data.RedCx);
        }
    }
}
