using System.Drawing;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.EffectSettingPicture
{
    public class PictureTransformTests
    {
        private static Bitmap Solid(int w, int h, Color c)
        {
            var bmp = new Bitmap(w, h);
            using (var g = Graphics.FromImage(bmp)) g.Clear(c);
            return bmp;
        }

        [Fact]
        public void PictureIsCentredTiledOrStretchedIntoTheScreenImage()
        {
            var transform = new PictureTransform();
            using (var source = Solid(4, 4, Color.Red))
            {
                var centred = Solid(8, 8, Color.White);
                transform.Image_FillRect(source, ref centred, PictureTransform.FillMode.Center);
                Assert.Equal(Color.Red.ToArgb(), centred.GetPixel(3, 3).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), centred.GetPixel(0, 0).ToArgb()); // uncovered area cleared to black

                var tiled = Solid(8, 8, Color.White);
                transform.Image_FillRect(source, ref tiled, PictureTransform.FillMode.Title);
                Assert.Equal(Color.Red.ToArgb(), tiled.GetPixel(7, 7).ToArgb());

                var zoomed = Solid(8, 4, Color.White);
                using (var wide = Solid(16, 4, Color.Red))
                {
                    transform.Image_FillRect(wide, ref zoomed, PictureTransform.FillMode.Zoom);
                }
                // 16x4 shrinks to 8x2 and is centred: rows 1-2 red, row 0 black
                Assert.Equal(Color.Red.ToArgb(), zoomed.GetPixel(4, 1).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), zoomed.GetPixel(4, 0).ToArgb());
            }
        }
    }
}
