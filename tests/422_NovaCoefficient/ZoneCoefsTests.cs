using System.Collections.Generic;
using System.Drawing;
using Nova.Coefficient;
using Xunit;

namespace Tests.NovaCoefficient
{
    public class ZoneCoefsTests
    {
        [Fact]
        public void CloneOwnsItsZoneAndPixelList()
        {
            List<PixelCoefs> pixels = new List<PixelCoefs> { new PixelCoefs(1, 2, 3, 4, 5, 6, 7, 8, 9) };
            ZoneCoefs zone = new ZoneCoefs(new Rectangle(1, 2, 3, 4), pixels);
            ZoneCoefs copy = (ZoneCoefs)zone.Clone();

            pixels[0] = new PixelCoefs();
            pixels.Add(new PixelCoefs());
            zone.Zone.Width = 99;

            Assert.Equal(new Rectangle(1, 2, 3, 4), copy.Zone);
            Assert.Single(copy.CoefsList);
            PixelCoefs p = copy.CoefsList[0];
            Assert.Equal(new ushort[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
                new[] { p.RedFromRed, p.GreenFromRed, p.BlueFromRed, p.RedFromGreen, p.GreenFromGreen, p.BlueFromGreen, p.RedFromBlue, p.GreenFromBlue, p.BlueFromBlue });
        }
    }
}
