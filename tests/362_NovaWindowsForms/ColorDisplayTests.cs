using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Nova.Windows.Forms;
using Xunit;

namespace Tests.NovaWindowsForms
{
    [Collection("WinForms")]
    public class FrmConfigColorDisplayTests
    {
        private static List<Point> WhitePoints(Frm_ConfigColorDisplay form)
        {
            return (List<Point>)typeof(Frm_ConfigColorDisplay)
                .GetField("_whitePointList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static Frm_ConfigColorDisplay NewForm()
        {
            Frm_ConfigColorDisplay form = new Frm_ConfigColorDisplay();
            // M=300, K=1, black reference at b=50 (row 50), white scan row b=2, c=0, 300 px wide,
            // two points per scan.
            form.SetDistributeInfo(300, 1, 1, 0, 50, 0, 0, 0, 0, 0, 2, 0, 300, 2);
            form.LightPointOffset = 5;
            return form;
        }

        [Fact]
        public void AddLightPointStepsAlongTheScanRowThenDownTheRows()
        {
            using (Frm_ConfigColorDisplay form = NewForm())
            {
                form.AddLightPoint();
                form.AddLightPoint();
                form.AddLightPoint();
                Assert.Equal(new[] { new Point(5, 2), new Point(6, 2), new Point(5, 1) }, WhitePoints(form));
                Assert.Equal(301, form.Width);
                Assert.Equal(51, form.Height);
            }
        }

        [Fact]
        public void RemoveAndClearKeepTheScanCountInStep()
        {
            using (Frm_ConfigColorDisplay form = NewForm())
            {
                form.AddLightPoint();
                form.AddLightPoint();
                form.AddLightPoint();
                form.RemoveLightPoint();
                Assert.Equal(2, WhitePoints(form).Count);
                form.AddLightPoint();
                Assert.Equal(new Point(5, 1), WhitePoints(form)[2]);

                form.RemoveLightPoint(10);
                Assert.Empty(WhitePoints(form));
                form.AddLightPoint();
                Assert.Equal(new[] { new Point(5, 2) }, WhitePoints(form));

                form.ClearLightPoint();
                form.AddLightPoint();
                Assert.Equal(new[] { new Point(5, 2) }, WhitePoints(form));
            }
        }
    }

    [Collection("WinForms")]
    public class ColorZoneInfoTests
    {
        [Fact]
        public void CloneCopiesTheZoneWithItsOwnBitmap()
        {
            ColorZoneInfo zone = new ColorZoneInfo
            {
                BackColor = Color.Red,
                Location = new Point(3, 4),
                Size = new Size(10, 20),
                BrightPercent = 70,
                DisplayMode = ZoneDisplayType.Odd,
                DrawBitMap = new Bitmap(2, 2),
                IsUseBrightPercent = false
            };
            ColorZoneInfo copy = (ColorZoneInfo)zone.Clone();

            Assert.Equal(Color.Red, copy.BackColor);
            Assert.Equal(new Point(3, 4), copy.Location);
            Assert.Equal(new Size(10, 20), copy.Size);
            Assert.Equal(70, copy.BrightPercent);
            Assert.Equal(ZoneDisplayType.Odd, copy.DisplayMode);
            Assert.False(copy.IsUseBrightPercent);
            Assert.NotSame(zone.DrawBitMap, copy.DrawBitMap);
            zone.DrawBitMap.SetPixel(0, 0, Color.Blue);
            Assert.NotEqual(Color.Blue.ToArgb(), copy.DrawBitMap.GetPixel(0, 0).ToArgb());

            Assert.False(zone.CopyTo(null));
        }
    }
}
