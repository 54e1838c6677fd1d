using System.Drawing;
using Nova.Control.Panel;
using Xunit;

namespace Tests.ControlPanel
{
    public class SeperatePanelTests
    {
        [Fact]
        public void SeperatePanel_DrawsItsLineInTheGradient_AlongTheBottom()
        {
            using (var panel = new SeperatePanel())
            using (var bmp = new Bitmap(200, 20))
            {
                panel.Size = new Size(200, 20);
                panel.BackColor = Color.White;
                panel.GradualStartColor = Color.Blue;
                panel.GradualStopColor = Color.Red;
                panel.ColorGradualType = GradualColorPanel.GradualType.Horizontal;
                panel.SeperateLineHeight = 3;
                panel.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 20));

                Color left = bmp.GetPixel(1, 18), right = bmp.GetPixel(198, 18);
                Assert.True(left.B > 200 && left.R < 60);
                Assert.True(right.R > 200 && right.B < 60);
                // Above the line the panel keeps its own background.
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(100, 10).ToArgb());
            }
        }
    }
}
