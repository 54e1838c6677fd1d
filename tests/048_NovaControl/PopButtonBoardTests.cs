using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using Xunit;

namespace Tests.NovaControl048
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class PopButtonBoardTests
    {
        private static void Click(PopButton button)
        {
            MethodInfo m = typeof(PopButton).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(button, new object[] { EventArgs.Empty });
        }

        private static PopButtonBoard NewBoard(int count)
        {
            PopButtonBoard board = new PopButtonBoard();
            // The designer size, fixed so font auto-scaling does not change the layout width.
            board.Size = new Size(159, 118);
            for (int i = 0; i < count; i++)
            {
                board.AddButton("B" + i);
            }
            return board;
        }

        [Fact]
        public void ButtonsAreLaidOutInCentredRowsThatWrap()
        {
            using (PopButtonBoard board = NewBoard(4))
            {
                // Width 159, buttons 40 wide, interval 10: border (159 % 50 + 10) / 2 = 9.
                Assert.Equal(new Point(9, 10), board.GetPopButton(0).Location);
                Assert.Equal(new Point(59, 10), board.GetPopButton(1).Location);
                Assert.Equal(new Point(109, 10), board.GetPopButton(2).Location);
                Assert.Equal(new Point(9, 50), board.GetPopButton(3).Location);

                Assert.True(board.DeleteButton(0));
                Assert.Equal(new Point(9, 10), board.GetPopButton(0).Location);
                Assert.Equal(3, board.PopButtonCount);
                Assert.False(board.DeleteButton(3));
            }
        }

        [Fact]
        public void ZeroIntervalOnAnExactWidthPlacesButtonsSideBySide()
        {
            using (PopButtonBoard board = new PopButtonBoard())
            {
                // Width 160 holds four 40 px buttons exactly, so the side border is 0.
                board.Size = new Size(160, 118);
                board.ButtonInterval = 0;
                board.AddButton("B0");
                board.AddButton("B1");
                Assert.Equal(new Point(0, 10), board.GetPopButton(0).Location);
                Assert.Equal(new Point(40, 10), board.GetPopButton(1).Location);
            }
        }

        [Fact]
        public void ClickPressesOneButtonRaisesTheOthersAndReportsItsIndex()
        {
            using (PopButtonBoard board = NewBoard(3))
            {
                List<int> clicked = new List<int>();
                board.PopButtonClick += (s, e) => clicked.Add(e.Index);

                Click(board.GetPopButton(0));
                Click(board.GetPopButton(2));

                Assert.Equal(new[] { 0, 2 }, clicked.ToArray());
                Assert.Equal(ButtonBorderStyleType.Raise, board.GetPopButton(0).ButtonBorderStyle);
                Assert.Equal(ButtonBorderStyleType.Groove, board.GetPopButton(2).ButtonBorderStyle);
                board.GetGrooveButtonRange(out List<PopButton> pressed);
                Assert.Equal(new[] { board.GetPopButton(2) }, pressed.ToArray());

                // A second click on the pressed button pops it up again.
                Click(board.GetPopButton(2));
                board.GetGrooveButtonRange(out pressed);
                Assert.Null(pressed);
            }
        }

        [Fact]
        public void MultipleGrooveKeepsEarlierButtonsPressed()
        {
            using (PopButtonBoard board = NewBoard(3))
            {
                board.MultipleGroove = true;
                Click(board.GetPopButton(0));
                Click(board.GetPopButton(1));
                board.GetGrooveButtonRange(out List<PopButton> pressed);
                Assert.Equal(2, pressed.Count);
            }
        }

        [Fact]
        public void ShowButtonFocusPressesOnlyTheGivenButton()
        {
            using (PopButtonBoard board = NewBoard(3))
            {
                Assert.True(board.ShowButtonFocus(1, SortOrder.Descending));
                Assert.Equal(ButtonBorderStyleType.Groove, board.GetPopButton(1).ButtonBorderStyle);
                Assert.Equal(ButtonBorderStyleType.Raise, board.GetPopButton(0).ButtonBorderStyle);
                Assert.False(board.ShowButtonFocus(3, SortOrder.None));
            }
        }

        [Fact]
        public void BoardColoursAndSizeReachEveryButton()
        {
            using (PopButtonBoard board = NewBoard(2))
            {
                board.PopButtonDownBackColor = Color.Orange;
                board.PopButtonSize = new Size(60, 20);
                Assert.Equal(Color.Orange, board.GetPopButton(1).DownStyleBackColor);
                Assert.Equal(new Size(60, 20), board.GetPopButton(1).Size);
                Assert.Equal(new Point(84, 10), board.GetPopButton(1).Location);

                // A width not below the usable panel width is refused.
                board.PopButtonSize = new Size(200, 20);
                Assert.Equal(new Size(60, 20), board.PopButtonSize);
            }
        }
    }
}
