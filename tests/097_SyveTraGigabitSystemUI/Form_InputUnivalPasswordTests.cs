using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI097
{
    [Collection("WinForms")]
    public class Form_InputUnivalPasswordTests
    {
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void Ok_UnlocksWithTheSendersPassword()
        {
            // the sender holds its password in a zero-padded 16-byte field
            using (var form = new Form_InputUnivalPassword(new byte[8], "1234".PadRight(16, '\0')))
            {
                form.Show();
                Field<TextBox>(form, "textBox_UnivalPassword").Text = "1234";
                Field<Button>(form, "crystalButton_ok").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(Form_InputUnivalPassword.PasswordType.NormalPassword, form.InputPasswordType);
                Assert.False(form.IsFileAhthor);
            }
        }
    }
}
