using System.Linq;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Xunit;

namespace Tests.NovaWindowsForms
{
    public class CustomMessageBoxTests
    {
        // Presses the button with the given text on the box once it is open.
        private static DialogResult ShowAndPress(MessageBoxButtons buttons, string press, out string[] shown, out string message)
        {
            string[] seen = null;
            string text = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault();
                if (box == null || !box.Visible)
                    return;
                timer.Stop();
                Button[] all = box.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ToArray();
                seen = all.Select(b => b.Text).Reverse().ToArray();
                text = ((CustomMessageBox)box).Message;
                all.Single(b => b.Text == press).PerformClick();
            };
            timer.Start();
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(null, "Save the screen?", "Screen", buttons, MessageBoxIconType.Question);
            timer.Dispose();
            shown = seen;
            message = text;
            return result;
        }

        [Fact]
        public void BoxGivesBackTheButtonPressed()
        {
            DialogResult result = ShowAndPress(MessageBoxButtons.YesNoCancel, "No", out string[] shown, out string message);

            Assert.Equal(DialogResult.No, result);
            Assert.Equal(new[] { "Yes", "No", "Cancel" }, shown);
            Assert.Equal("Save the screen?", message);
        }
    }
}
