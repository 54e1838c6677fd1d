using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.UI.IrregularModule;
using Xunit;

namespace Tests.ModuleCabinetControl
{
    [Collection("WinForms")]
    public class LedPointGridTests
    {
        [Fact]
        public void FirstPointsOfAllScansAreRefusedWhileOnlyInvalidPointsAreSet()
        {
            using (var grid = new LedPointGrid())
            {
                Assert.True(grid.SetLedPointInfo(4, 4, 2, 4));
                Assert.True(grid.InsertSertInvalidPointInCurPosition(1));

                List<Point> firstPoints;
                Assert.False(grid.GetFirstPointOfAllScan(out firstPoints));
                Assert.Null(firstPoints);
            }
        }
    }
}
