using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.AdjustLines
{
    public class AdjustLinesFormTests
    {
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void SelectingATopBorderOnTheBoardGridAddsItsCoefficientAndSelectingAgainRemovesIt()
        {
            ScanBoardRegionInfo board = new ScanBoardRegionInfo { X = 0, Y = 0, Width = 64, Height = 32 };
            InputScreenInfo screen = new InputScreenInfo
            {
                ScreenPosition = new Point(0, 0),
                ScreenSize = new Size(64, 32),
                ScanBoardInfoList = new List<ScanBoardRegionInfo> { board },
            };
            using (Form_AdjustLines form = new Form_AdjustLines())
            {
                typeof(Form_AdjustLines).GetField("info", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, screen);
                Call(form, "DrawTopographyGraph", screen, true);
                List<ScanBoardGridInfo> grid = (List<ScanBoardGridInfo>)Field(form, "_scanBoardGridInfoBase");
                List<OutputCoefficientInfo> coefs = (List<OutputCoefficientInfo>)Field(form, "_coefficientsInfo");
                Assert.Single(grid);

                RectangleEX top = grid[0].TopBorder;
                Call(form, "DrawSelectedBorder", top, 200, SelectBorderType.TopBorder, board);

                OutputCoefficientInfo coef = Assert.Single(coefs);
                Assert.Equal(SelectBorderType.TopBorder, coef.Type);
                Assert.Equal(new Rectangle(1, 0, 62, 1), coef.RectangleInfo);
                Assert.Equal(Color.Yellow.ToArgb(), ((Bitmap)Field(form, "_bmp")).GetPixel(top.Left, top.Top).ToArgb());

                Call(form, "DrawSelectedBorder", top, 200, SelectBorderType.TopBorder, board);
                Assert.Empty(coefs);
                Assert.False(top.IsSelect);
            }
        }
    }
}
