using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Nova.Control;
using Xunit;

namespace Tests.NovaControl394
{
    [Collection("WinForms")]
    public class CrystalButtonTests
    {
        private static Color Centre(CrystalButton button)
        {
            using (Bitmap bmp = new Bitmap(button.Width, button.Height))
            {
                button.DrawToBitmap(bmp, new Rectangle(0, 0, button.Width, button.Height));
                return bmp.GetPixel(button.Width / 2, button.Height / 2);
            }
        }

        [Fact]
        public void SmallSizesArePushedBackToTheMinimum()
        {
            using (CrystalButton button = new CrystalButton())
            {
                button.Size = new Size(10, 10);
                Assert.Equal(new Size(20, 20), button.Size);
                button.Size = new Size(60, 5);
                Assert.Equal(new Size(60, 20), button.Size);
                button.Size = new Size(8, 40);
                Assert.Equal(new Size(20, 40), button.Size);
            }
        }

        [Fact]
        public void PaintShowsThePressedAndDisabledStates()
        {
            using (CrystalButton button = new CrystalButton())
            {
                button.BackColor = Color.Blue;
                button.ButtonClickColor = Color.Red;
                Color idle = Centre(button);
                Assert.True(idle.B > idle.R);

                typeof(CrystalButton).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Color pressed = Centre(button);
                Assert.True(pressed.R > pressed.B);

                button.Enabled = false;
                Assert.Equal(SystemColors.Control.ToArgb(), Centre(button).ToArgb());
            }
        }

        private static Bitmap Render(CrystalButton button)
        {
            Bitmap bmp = new Bitmap(button.Width, button.Height);
            button.DrawToBitmap(bmp, new Rectangle(0, 0, button.Width, button.Height));
            return bmp;
        }

        [Fact]
        public void OverWideCaptionStartsAtTheMarginWhateverTheAlignment()
        {
            using (CrystalButton button = new CrystalButton { Text = new string('W', 40), Size = new Size(60, 30) })
            {
                button.TextAlign = ContentAlignment.MiddleLeft;
                Bitmap left = Render(button);
                button.TextAlign = ContentAlignment.MiddleRight;
                Bitmap right = Render(button);
                for (int x = 0; x < button.Width; x++)
                {
                    Assert.Equal(left.GetPixel(x, 15).ToArgb(), right.GetPixel(x, 15).ToArgb());
                }
            }
        }

        [Fact]
        public void NegativeRadiusAndTransparencyAreIgnored()
        {
            using (CrystalButton button = new CrystalButton())
            {
                button.ButtonCornorRadius = -1;
                button.Transparency = -5;
                Assert.Equal(3, button.ButtonCornorRadius);
                Assert.Equal(50, button.Transparency);
            }
        }

        [Fact]
        public void NameAndTextSurviveSerialization()
        {
            using (CrystalButton button = new CrystalButton { Name = "btnStart", Text = "Start" })
            {
                SerializationInfo info = new SerializationInfo(typeof(CrystalButton), new FormatterConverter());
                ((ISerializable)button).GetObjectData(info, new StreamingContext());
                using (CrystalButton copy = new CrystalButton(info, new StreamingContext()))
                {
                    Assert.Equal("btnStart", copy.Name);
                    Assert.Equal("Start", copy.Text);
                }
            }
        }
    }
}
