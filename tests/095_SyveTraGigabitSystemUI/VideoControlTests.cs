extern alias UI095;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using UI095::SyveTra.GigabitSystem.UI;
using Tests.ChipToolChainML;
using Tests.PollingScannerRegister;
using Xunit;

namespace Tests.VideoControl095
{
    public class VideoControlTests
    {
        [Fact]
        public void InputCropAndWindowAreWrittenToTheSenderLowByteFirst()
        {
            var proxy = new WriteProxy();
            var hardware = new OperationHardWare(proxy);
            hardware.WriteVideoInputCut("COM2", 1, new Rectangle(0x0102, 0x0304, 1920, 1080));
            hardware.WriteVideoWindowRect("COM2", 3, new Rectangle(10, 20, 640, 480));

            Assert.Equal(2, proxy.Writes.Count);
            Assert.Equal(new byte[] { 0x80, 0x07, 0x38, 0x04, 0x02, 0x01, 0x04, 0x03 }, proxy.Writes[0].Data);
            Assert.Equal(1, proxy.Writes[0].DesAddr);
            Assert.Equal(new byte[] { 0x80, 0x02, 0xE0, 0x01, 10, 0, 20, 0 }, proxy.Writes[1].Data);
            Assert.Equal(3, proxy.Writes[1].DesAddr);
            Assert.NotEqual(proxy.Writes[0].LowAddr + (proxy.Writes[0].HighAddr << 16), proxy.Writes[1].LowAddr + (proxy.Writes[1].HighAddr << 16));
        }

        [Fact]
        public void SplicePassReadsTheScreensOwnSenders()
        {
            var proxy = new CardProxy();
            var hardware = new OperationHardWare(proxy);
            Assert.True(hardware.ReadVideoInfo("COM2", new List<byte> { 2, 3 }, new Rectangle(0, 0, 1920, 1080), true, (type, info) => { }));
            for (int i = 0; i < 100 && proxy.Reads.Count == 0; i++)
            {
                Thread.Sleep(50);
            }
            hardware.Stop();

            Assert.NotEmpty(proxy.Reads);
            Assert.Equal(2, proxy.Reads[0].DesAddr);
        }

        [Fact]
        public void PreviewAreasScaleToTheInputAndStayInsideIt()
        {
            var common = UI095::SyveTra.GigabitSystem.UI.Common.Instance;
            var panel = new Size(480, 270);
            var input = new Size(1920, 1080);
            Assert.Equal(new Rectangle(240, 135, 120, 27), common.GetExternalToUC(panel, input, new Rectangle(960, 540, 480, 108)));
            Assert.Equal(Rectangle.Empty, common.GetExternalToUC(panel, Size.Empty, new Rectangle(1, 1, 1, 1)));

            Assert.Equal(new Rectangle(960, 540, 480, 108), common.GetUCToExternal(panel, input, new Rectangle(240, 135, 120, 27), Size.Empty));
            // below the minimum size, then pulled back inside the input
            Assert.Equal(new Rectangle(1720, 0, 200, 100), common.GetUCToExternal(panel, input, new Rectangle(450, 0, 5, 5), new Size(200, 100)));
            Assert.Equal(new Rectangle(0, 0, 1920, 1080), common.GetUCToExternal(panel, input, new Rectangle(10, 10, 600, 400), Size.Empty));
        }

        [Fact]
        public void SelectingAnInputAreaCutsThatPartOutOfThePicture()
        {
            var picture = new Bitmap(200, 100);
            using (var g = Graphics.FromImage(picture))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
            }
            using (var host = new Form { ClientSize = new Size(200, 100) })
            {
                var page = new UC_InputPic { Dock = DockStyle.Fill, InputSize = new Size(200, 100) };
                host.Controls.Add(page);
                host.Show();
                page.BaseMap = picture;
                Rectangle area = Rectangle.Empty;
                Bitmap cut = null;
                page.FinishResultEvent += (rect, bit) => { area = rect; cut = bit; };

                page.SetSelectRect(new Rectangle(150, 0, 100, 100));

                Assert.Equal(new Rectangle(100, 0, 100, 100), area);
                Assert.Equal(Color.Blue.ToArgb(), cut.GetPixel(cut.Width / 2, cut.Height / 2).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), cut.GetPixel(2, cut.Height / 2).ToArgb());
                host.Close();
            }
        }
    }
}
