using System.Collections;
using System.Windows.Forms;
using Nova.Diagnostics;
using Xunit;

namespace Tests.NovaDiagnostics
{
    public class FormErrorDetailsTests
    {
        private static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SendingBuildsTheReportFromTheBoxes()
        {
            using (var form = new Form_ErrorDetails("LED Studio 1.0", "Exception:boom"))
            {
                form.Show();
                Find<TextBox>(form, "textBox_personFindQues").Text = "Li (ACME)";
                Find<TextBox>(form, "textBox_email").Text = "li@acme.test";
                Find<TextBox>(form, "textBox_description").Text = "screen went black";

                Find<Button>(form, "crystalButton_SendEmail").PerformClick();

                string[] lines = form.ProblemDescription.Split(new[] { "\r\n" }, System.StringSplitOptions.None);
                Assert.Equal("LED Studio 1.0", lines[0]);
                Assert.Equal("发现人员(公司) : Li (ACME)", lines[1]);
                Assert.Equal("联系邮箱 : li@acme.test", lines[2]);
                Assert.Equal("问题描述 : screen went black", lines[3]);
                Assert.Equal("Exception:boom", lines[4]);
            }
        }

        [Theory]
        [InlineData("li@acme.test", true)]
        [InlineData("@acme.test", false)]
        [InlineData("   ", false)]
        public void SendNeedsAnEmailAddress(string email, bool enabled)
        {
            using (var form = new Form_ErrorDetails("", ""))
            {
                TextBox box = Find<TextBox>(form, "textBox_email");
                box.Text = "x@y";
                box.Text = email;

                Assert.Equal(enabled, Find<Button>(form, "crystalButton_SendEmail").Enabled);
            }
        }

        [Fact]
        public void LanguageTableRenamesTheFormAndItsNestedControls()
        {
            using (var form = new Form_ErrorDetails("", ""))
            {
                var table = new Hashtable { { "form_errordetails", "Error details" }, { "label_name", "Name (company)" } };

                Assert.True(form.LoadErrorDetailLanguageResource(table));
                Assert.Equal("Error details", form.Text);
                Assert.Equal("Name (company)", Find<Label>(form, "label_Name").Text);
                Assert.False(form.LoadErrorDetailLanguageResource(null));
            }
        }
    }
}
