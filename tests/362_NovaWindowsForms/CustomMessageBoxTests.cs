using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Xunit;

namespace Tests.NovaWindowsForms
{
    // WinForms under Mono is not safe to use from parallel test threads; LangFileName is static.
    [Collection("WinForms")]
    public class CustomMessageBoxTests
    {
        /// <summary>
        /// Shows the box and, once it is open, hands it to answer, which inspects it and presses a button.
        /// </summary>
        private static DialogResult ShowAndAnswer(Func<DialogResult> show, Action<CustomMessageBox> answer)
        {
            Exception failure = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    CustomMessageBox box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault();
                    if (box == null || !box.Visible)
                        return;
                    timer.Stop();
                    try
                    {
                        answer(box);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        box.Close();
                    }
                };
                timer.Start();
                DialogResult result = show();
                if (failure != null)
                    throw new Exception("The box was not as expected", failure);
                return result;
            }
        }

        private static Button ButtonOf(CustomMessageBox box, string name)
        {
            return (Button)box.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ShowsTheTextAndButtonsAndReturnsTheButtonPressed()
        {
            string[] texts = null;
            DialogResult result = ShowAndAnswer(
                () => CustomMessageBox.ShowCustomMessageBox(null, "Save changes?", "Editor", MessageBoxButtons.YesNoCancel, MessageBoxIconType.Question),
                box =>
                {
                    Assert.Equal("Editor", box.Text);
                    Assert.Equal("Save changes?", box.Controls.Find("lblMessage", true).Single().Text);
                    Assert.True(box.Controls.Find("picIcon", true).Single().Visible);
                    texts = box.Controls.Find("panelButtons", true).Single().Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    Assert.Same(ButtonOf(box, "btnCancel"), box.CancelButton);
                    ButtonOf(box, "btnNo").PerformClick();
                });

            Assert.Equal(new[] { "Yes", "No", "Cancel" }, texts);
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void TopMostBoxTakesButtonTextsAndTitleFromTheLanguageFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "CustomMessageBox_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file,
                "<Root><Form><Name>CustomMessageBox</Name><Controls>" +
                "<Control name=\"CustomMessageBox\" text=\"提示\" />" +
                "<Control name=\"btnOK\" text=\"确定\" />" +
                "</Controls></Form></Root>");
            try
            {
                CustomMessageBox.LangFileName = file;
                DialogResult result = ShowAndAnswer(
                    () => CustomMessageBox.ShowTopMostCustomMessageBox(null, "Done"),
                    box =>
                    {
                        Assert.True(box.TopMost);
                        Assert.Equal("提示", box.Text);
                        Assert.False(box.Controls.Find("picIcon", true).Single().Visible);
                        Button ok = ButtonOf(box, "btnOK");
                        Assert.Equal("确定", ok.Text);
                        // With a single button, Esc presses it as well.
                        Assert.Same(ok, box.CancelButton);
                        ok.PerformClick();
                    });
                Assert.Equal(DialogResult.OK, result);
            }
            finally
            {
                CustomMessageBox.LangFileName = null;
                File.Delete(file);
            }
        }
    }
}
