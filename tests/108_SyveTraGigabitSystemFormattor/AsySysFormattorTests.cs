using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Formattor;
using Xunit;

namespace Tests.Formattor
{
    public class AsySysFormattorTests
    {
        [Fact]
        public void APointZoneMessageCarriesSizeAndColoursAsSignedArgb()
        {
            string text = AsySysFormattor.SerializePointZoneInfo(100, 50, Color.Black, Color.White);
            Assert.Equal("100,50,-16777216,-1", text);

            int w, h; Color back, zone;
            Assert.True(AsySysFormattor.DeserializePointZoneInfo(text, out w, out h, out back, out zone));
            Assert.Equal(100, w);
            Assert.Equal(50, h);
            Assert.Equal(Color.Black.ToArgb(), back.ToArgb());
            Assert.Equal(Color.White.ToArgb(), zone.ToArgb());
        }

        [Fact]
        public void ARectangleZoneMessageRoundTripsAndAShortOrBadOneFails()
        {
            string text = AsySysFormattor.SerializeBackupZoneInfo(1, 2, 30, 40, Color.Red);
            Assert.Equal("1,2,30,40,-65536", text);
            int x, y, w, h; Color c;
            Assert.True(AsySysFormattor.DeserializeBackgroundInfo(text, out x, out y, out w, out h, out c));
            Assert.Equal(new[] { 1, 2, 30, 40 }, new[] { x, y, w, h });
            Assert.Equal(Color.Red.ToArgb(), c.ToArgb());

            Assert.False(AsySysFormattor.DeserializePointZoneInfo("1,2,3,4", out x, out y, out w, out h, out c));
            Assert.Equal(Color.Wheat, c);
            Assert.False(AsySysFormattor.DeserializePointZoneInfo("1,2,x,4,5", out x, out y, out w, out h, out c));
        }

        [Fact]
        public void TheDiyZoneFormMessageKeepsItsFifteenFields()
        {
            string text = AsySysFormattor.SerializeShowDIYZoneForm(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, Color.Red, Color.Lime, Color.Blue);
            int a, b, c, d, e, f, g, h, i, j, k, l; Color fore, mid, back;
            Assert.True(AsySysFormattor.DeserializeShowDIYZoneForm(text, out a, out b, out c, out d, out e, out f, out g, out h, out i, out j, out k, out l, out fore, out mid, out back));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, new[] { a, b, c, d, e, f, g, h, i, j, k, l });
            Assert.Equal(Color.Lime.ToArgb(), mid.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), back.ToArgb());
            Assert.False(AsySysFormattor.DeserializeShowDIYZoneForm("1,2,3", out a, out b, out c, out d, out e, out f, out g, out h, out i, out j, out k, out l, out fore, out mid, out back));
        }

        [Fact]
        public void TheDistributeMessageKeepsItsFourteenFields()
        {
            string text = AsySysFormattor.SerializeDistributeInfo(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14);
            Assert.Equal("1,2,3,4,5,6,7,8,9,10,11,12,13,14", text);
            int m, n, k, ba, bb, bc, ra, rb, rc, wa, wb, wc, cw, cnt;
            Assert.True(AsySysFormattor.DeserializeDistributeInfo(text, out m, out n, out k, out ba, out bb, out bc, out ra, out rb, out rc, out wa, out wb, out wc, out cw, out cnt));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 }, new[] { m, n, k, ba, bb, bc, ra, rb, rc, wa, wb, wc, cw, cnt });
            Assert.False(AsySysFormattor.DeserializeDistributeInfo("1,2,3,4,5,6,7,8,9,10,11,12,13", out m, out n, out k, out ba, out bb, out bc, out ra, out rb, out rc, out wa, out wb, out wc, out cw, out cnt));
        }

        [Fact]
        public void TheColourZoneMessageCarriesThePatternByNameAndRoundTrips()
        {
            string text = AsySysFormattor.SerializeDisplayColorZoneInfo(new Point(1, 2), new Size(3, 4), 80, Color.Blue, false, 2,
                new Point(5, 6), new Size(7, 8), 50, 3, true, Color.Red, PatternType.twoMatrix);
            Assert.Equal("twoMatrix", text.Split(',')[12]);

            Point fp, ap; Size fs, asz; int fb, fw, ab, aw; Color fc, ac; bool fe, ae; PatternType p;
            Assert.True(AsySysFormattor.DeserializeDisplayColorZoneInfo(text, out fp, out fs, out fb, out fc, out fe, out fw, out ap, out asz, out ab, out aw, out ae, out ac, out p));
            Assert.Equal(new Point(1, 2), fp);
            Assert.Equal(new Size(7, 8), asz);
            Assert.Equal(80, fb);
            Assert.Equal(2, fw);
            Assert.False(fe);
            Assert.True(ae);
            Assert.Equal(Color.Blue.ToArgb(), fc.ToArgb());
            Assert.Equal(PatternType.twoMatrix, p);

            Assert.False(AsySysFormattor.DeserializeDisplayColorZoneInfo(text.Replace("twoMatrix", "nopattern"), out fp, out fs, out fb, out fc, out fe, out fw, out ap, out asz, out ab, out aw, out ae, out ac, out p));
        }

        [Fact]
        public void TheSectionRgbMessageRoundTripsAndRejectsAColourAbove255()
        {
            string text = AsySysFormattor.SerializeDisplaySectionRGB(new Point(1, 2), new Size(3, 4), 5, 6, 7, 8, 255, 128, 0);
            Point pt; Size sz; int bc, br, ec, er; byte r, g, b;
            Assert.True(AsySysFormattor.DeserializeDisplaySectionRGB(text, out pt, out sz, out bc, out br, out ec, out er, out r, out g, out b));
            Assert.Equal(new[] { 5, 6, 7, 8 }, new[] { bc, br, ec, er });
            Assert.Equal(new byte[] { 255, 128, 0 }, new[] { r, g, b });
            Assert.False(AsySysFormattor.DeserializeDisplaySectionRGB("1,2,3,4,5,6,7,8,256,0,0", out pt, out sz, out bc, out br, out ec, out er, out r, out g, out b));
        }

        [Fact]
        public void CorrectionCoefficientsAreWrittenToAFileAndReadBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Coef_" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "coef.xml");
            var info = new CofficientAreaInfo { point = new Point(3, 4), size = new Size(64, 32) };
            try
            {
                Assert.True(AsySysFormattor.SerializeCorrectionCoefInfo(file, info));
                CofficientAreaInfo back;
                Assert.True(AsySysFormattor.DeserializeCorrectionCoefInfo(file, out back));
                Assert.Equal(new Point(3, 4), back.point);
                Assert.Equal(new Size(64, 32), back.size);

                Assert.False(AsySysFormattor.DeserializeCorrectionCoefInfo(Path.Combine(dir, "none.xml"), out back));
                Assert.Null(back);
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AZoneListIsWrittenToAFileAndReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "Zone_" + Guid.NewGuid().ToString("N") + ".xml");
            var info = new AsySysColorZoneListInfo { FrmBrightPercent = 80, AsySysColorZoneList = new List<AsySysColorZone>
                { new AsySysColorZone(new Point(1, 2), new Size(30, 40), 50, 3, true, Color.Red, PatternType.twoMatrix) } };
            try
            {
                Assert.True(AsySysFormattor.SerializeZoneListInfo(file, info));
                AsySysColorZoneListInfo back;
                Assert.True(AsySysFormattor.DeserializeZoneListInfo(file, out back));
                AsySysColorZone zone = back.AsySysColorZoneList[0];
                Assert.Equal(new Size(30, 40), zone.AreaSize);
                Assert.Equal(Color.Red.ToArgb(), zone.AreaBackColor);
                Assert.Equal(PatternType.twoMatrix, zone.Pattern);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AMissingOrUnreadableZoneListFileGivesFalseAndNull()
        {
            string file = Path.Combine(Path.GetTempPath(), "Zone_" + Guid.NewGuid().ToString("N") + ".xml");
            AsySysColorZoneListInfo back;
            Assert.False(AsySysFormattor.DeserializeZoneListInfo(file, out back));
            File.WriteAllText(file, "not xml");
            try
            {
                Assert.False(AsySysFormattor.DeserializeZoneListInfo(file, out back));
                Assert.Null(back);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
