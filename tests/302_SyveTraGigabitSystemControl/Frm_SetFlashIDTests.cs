using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Control;
using Xunit;

namespace Tests.SyveTraGigabitSystemControl302
{
    [Collection("WinForms")]
    public class Frm_SetFlashIDTests
    {
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void Ok_KeepsTheModulesOwnIdAndTakesANewOne()
        {
            using (var form = new Frm_SetFlashID { FlashID = "A1", IdList = new List<string> { "A1", "B2" } })
            {
                form.Show();
                Assert.Equal("A1", Field<TextBox>(form, "textBox_FlashID").Text);

                // the module's own ID stands in the list of IDs, but is not a repeat of another module's
                Field<Button>(form, "crystalButton_ok").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("A1", form.SetedFlashID);

                Field<TextBox>(form, "textBox_FlashID").Text = "C3";
                Field<Button>(form, "crystalButton_ok").PerformClick();
                Assert.Equal("C3", form.SetedFlashID);
            }
        }
    }
}
