using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI027
{
    public class FrmIrregularCabinetNew1Tests
    {
        [Fact]
        public void ArcBoardRectangleIsTheBoundingBoxOfItsPoints()
        {
            var points = new List<Point> { new Point(5, 3), new Point(-1, -1), new Point(9, 7) };
            Assert.Equal(new Rectangle(5, 3, 5, 5), FrmIrregularCabinetNew1.GetRectangle(points));
        }
    }
}
