extern alias UI275;
using System.Linq;
using System.Windows.Forms;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionSaveToDatabaseTests
    {
        /// <summary>
        /// tool bar → correction in demo mode on a 2 x 1 screen of COM99, then 保存校正系数到数据库: the page
        /// takes the selected port before the proxy (its proxy setter looks the port up at once) and is shown
        /// in place of the operation list.
        /// </summary>
        [Fact]
        public void SaveToDatabase_ShowsItsPage()
        {
            CorrectionWindow.OpenOnceTheListsAreRead((main, window, page) =>
            {
                CorrectionWindow.Click(page, "linkLabel_saveToDatabase_LinkClicked");
                Assert.True(DemoScreenConfig.Field<Control>(page, "_saveToDb").Visible);
                Assert.False(window.Controls.Find("groupBox_operationSelect", true).Single().Visible);
            }, @"Scanner\200");
        }
    }
}
