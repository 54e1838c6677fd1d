using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nova.Control.MergeDataGridViewEx;
using Xunit;

namespace Tests.MergeDataGridViewEx
{
    public class RowMergeViewTests
    {
        private static List<DataGridState> States(RowMergeView grid)
        {
            return (List<DataGridState>)typeof(RowMergeView)
                .GetField("_dataGridState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
        }

        private static RowMergeView GridWith(params MirrorMode[] rows)
        {
            var grid = new RowMergeView();
            for (int c = 0; c < grid.headCount; c++)
                grid.Columns.Add("c" + c, "c" + c);
            foreach (MirrorMode m in rows)
            {
                grid.mirrorList.Add(m);
                grid.Rows.Add(m.ComName, "Sender" + m.Send, "Port" + m.Port, m.MirrorInfo.ToString());
            }
            return grid;
        }

        [Fact]
        public void UpdataUIMergesRunsOfEqualKeysAndTakesCheckStates()
        {
            using (RowMergeView grid = GridWith(
                new MirrorMode { ComName = "COM1", Send = 1, Port = 1, SendIsCheck = true },
                new MirrorMode { ComName = "COM1", Send = 1, Port = 2, SendIsCheck = true, PortIsCheck = true },
                new MirrorMode { ComName = "COM1", Send = 2, Port = 1 },
                new MirrorMode { ComName = "COM2", Send = 1, Port = 1 }))
            {
                grid.UpdataUI();
                List<DataGridState> s = States(grid);
                Assert.Equal(16, s.Count);
                DataGridState At(int col, int row) => s.Single(x => x.ColumnIndex == col && x.RowIndex == row);

                // Column 0: COM1 spans rows 0-2, COM2 stands alone.
                Assert.Equal(new[] { 3, 2, 1, 1 }, Enumerable.Range(0, 4).Select(r => At(0, r).DownRows));
                Assert.Equal(new[] { 1, 2, 3, 1 }, Enumerable.Range(0, 4).Select(r => At(0, r).UpRows));
                Assert.Equal(3, At(0, 1).RowsCount);
                Assert.False(At(0, 0).IsShowCheckBox);
                // Column 1: COM1/Sender1 spans rows 0-1.
                Assert.Equal(2, At(1, 0).DownRows);
                Assert.Equal(1, At(1, 2).RowsCount);
                Assert.True(At(1, 0).IsShowCheckBox);
                Assert.True(At(1, 0).CheckBoxState);
                Assert.False(At(1, 2).CheckBoxState);
                // Column 2 takes the port check; the last column is neither merged nor checked.
                Assert.True(At(2, 1).CheckBoxState);
                Assert.False(At(2, 0).CheckBoxState);
                Assert.True(At(2, 0).IsMerge);
                Assert.False(At(3, 0).IsMerge);
                Assert.False(At(3, 0).IsShowCheckBox);
                Assert.Equal(1, At(3, 0).RowsCount);
            }
        }
    }
}
