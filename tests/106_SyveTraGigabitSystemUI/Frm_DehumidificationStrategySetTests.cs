using System.Collections.Generic;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.Dehumid106
{
    [Collection("WinForms")]
    public class Frm_DehumidificationStrategySetTests
    {
        [Fact]
        public void SavedFollowSourceChoiceIsShownAndKept()
        {
            using (var form = new Frm_DehumidificationStrategySet(new List<int> { 10, 30, 50, 70, 100 },
                new List<int> { 0, 15, 45, 345, 400, 420 }, 5, "跟随源", new List<int>(), 0))
            {
                form.Show();
                form.TransferringEditedDataToStrategyEntity();

                Assert.Equal("跟随源", form.Dispaly);
            }
        }
    }
}
