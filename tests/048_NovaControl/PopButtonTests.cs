using System;
using System.Drawing;
using System.Reflection;
using Nova.Control.Button;
using Xunit;

namespace Tests.NovaControl048
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class PopButtonTests
    {
        private static Bitmap Paint(PopButton button)
        {
            Bitmap bmp = new Bitmap(button.Width, button.Height);
            button.DrawToBitmap(bmp, new Rectangle(0, 0, button.Width, button.Height));
            return bmp;
        }

        [Fact]
        public void PaintsRaisedAndPressedFacesWithTheirColoursAndBevel()
        {
            using (PopButton button = new PopButton())
            {
                button.Size = new Size(60, 40);
                button.UpStyleBackColor = Color.Yellow;
                button.DownStyleBackColor = Color.Blue;
                button.LightShadowColor = Color.White;
                button.DarkShadowColor = Color.Black;
                button.BorderLineWidth = 3;

                using (Bitmap bmp = Paint(button))
                {
                    Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(1, 20).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(58, 20).ToArgb());
                }

                MethodInfo click = typeof(PopButton).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(button, new object[] { EventArgs.Empty });
                Assert.Equal(ButtonBorderStyleType.Groove, button.ButtonBorderStyle);
                using (Bitmap bmp = Paint(button))
                {
                    Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(1, 20).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(58, 20).ToArgb());
                }
            }
        }
    }
}
