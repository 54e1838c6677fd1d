using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Xunit;

namespace Tests.NovaDrawing
{
    [Collection("WinForms")]
    public class FontAdjusterTests
    {
        private static readonly string Serif = FontFamily.GenericSerif.Name;
        private static readonly string Sans = FontFamily.GenericSansSerif.Name;

        [Fact]
        public void UpdateFontReachesAttachedFormAndItsChildren()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                Label label = new Label { Font = new Font(Sans, 9f, FontStyle.Bold) };
                ToolStrip strip = new ToolStrip();
                ToolStripButton item = new ToolStripButton("x");
                strip.Items.Add(item);
                panel.Controls.Add(label);
                form.Controls.Add(panel);
                form.Controls.Add(strip);

                FontAdjuster adjuster = new FontAdjuster();
                adjuster.Attach(form);
                Font font = new Font(Serif, 14f);
                Assert.True(adjuster.UpdateFont(font, AutoScaleMode.Dpi));

                Assert.Equal(font, form.Font);
                Assert.Equal(AutoScaleMode.Dpi, form.AutoScaleMode);
                Assert.Equal(font, item.Font);
                // A leaf keeps its size and style and takes only the family.
                Assert.Equal(Serif, label.Font.Name);
                Assert.Equal(9f, label.Font.Size);
                Assert.True(label.Font.Bold);
            }
        }

        [Fact]
        public void LaterAttachGetsTheLastFontAndDetachedControlsKeepTheirs()
        {
            FontAdjuster adjuster = new FontAdjuster();
            Font font = new Font(Serif, 12f);
            adjuster.UpdateFont(font);

            // Sizes tell the fonts apart, as serif and sans may be one installed family.
            UserControl late = new UserControl { Font = new Font(Sans, 8f) };
            adjuster.Attach(late);
            Assert.Equal(12f, late.Font.Size);

            Button detached = new Button { Font = new Font(Sans, 8f) };
            adjuster.Attach(detached);
            adjuster.Detach(detached);
            adjuster.UpdateFont(new Font(Serif, 20f));
            Assert.Equal(8f, detached.Font.Size);
            Assert.Equal(20f, late.Font.Size);
        }

        [Fact]
        public void DisposedControlIsDroppedAndAFailedUpdateReportsFalse()
        {
            FontAdjuster adjuster = new FontAdjuster();
            Button gone = new Button();
            adjuster.Attach(gone);
            gone.Dispose();
            Assert.True(adjuster.UpdateFont(new Font(Serif, 10f)));

            using (Form form = new Form())
            {
                form.Controls.Add(new Label());
                adjuster.Attach(form);
                Assert.False(adjuster.UpdateFont(null));
            }
        }
    }
}
