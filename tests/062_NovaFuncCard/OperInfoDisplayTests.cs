using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.FuncCard.UI;
using Xunit;

namespace Tests.NovaFuncCard
{
    // WinForms under Mono is not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class OperInfoDisplayTests
    {
        // The text a row is bound to (the grid's StrNetInfo column).
        private static string Line(DataGridView grid, int row)
        {
            object item = grid.Rows[row].DataBoundItem;
            return (string)TypeDescriptor.GetProperties(item)["StrNetInfo"].GetValue(item);
        }

        [Fact]
        public void LinesAreListedColouredAndCleared()
        {
            using (Form form = new Form())
            {
                UC_OperInfoDisplay display = new UC_OperInfoDisplay();
                form.Controls.Add(display);
                form.Show();
                DataGridView grid = display.Controls.OfType<DataGridView>().Single();
                Button clear = display.Controls.OfType<Button>().Single();
                Assert.NotNull(clear.Image);

                display.WriteNetInfoToList("first", Color.Black);
                display.WriteNetInfoToList("second", Color.Red);

                Assert.Equal(2, grid.Rows.Count);
                Assert.EndsWith("--second", Line(grid, 1));
                Assert.Equal(Color.Red, grid.Rows[1].DefaultCellStyle.ForeColor);
                Assert.Equal(1, grid.CurrentCell.RowIndex);

                clear.PerformClick();
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void ListKeepsTheNewestTwoThousandLines()
        {
            using (Form form = new Form())
            {
                UC_OperInfoDisplay display = new UC_OperInfoDisplay();
                form.Controls.Add(display);
                form.Show();
                DataGridView grid = display.Controls.OfType<DataGridView>().Single();

                for (int i = 0; i < 2003; i++)
                {
                    display.WriteNetInfoToList("line " + i, Color.Black);
                }

                Assert.Equal(2000, grid.Rows.Count);
                Assert.EndsWith("--line 3", Line(grid, 0));
                Assert.EndsWith("--line 2002", Line(grid, 1999));
            }
        }
    }
}
