using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using SyveTra.GigabitSystem.Logic;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemLogic
{
    public class ModuleOperateTests
    {
        // One row of cells: a light at (column, 0), or (-1,-1) for a cell without one.
        private static Vector<double>[,] Row(params bool[] lights)
        {
            var cells = new Vector<double>[1, lights.Length];
            for (int col = 0; col < lights.Length; col++)
            {
                cells[0, col] = Vector<double>.Build.DenseOfArray(lights[col] ? new double[] { col, 0 } : new double[] { -1, -1 });
            }
            return cells;
        }

        private static double[][] Cells(Vector<double>[,] row)
        {
            return Enumerable.Range(0, row.GetLength(1)).Select(col => row[0, col].ToArray()).ToArray();
        }

        [Fact]
        public void AlignLeftPacksTheLightsWithTheirOwnRow()
        {
            var aligned = ModuleOperate.ModuleAlign(Row(false, true, true), 3, ModuleAlignStyle.Left);
            Assert.Equal(new[] { new double[] { 0, 0 }, new double[] { 1, 0 }, new double[] { -1, -1 } }, Cells(aligned));
        }

        [Fact]
        public void ScatterPlacesSevenLightsInNineColumnsAndLeavesTheRestEmpty()
        {
            var aligned = ModuleOperate.ModuleAlign(Row(true, true, true, true, true, true, true, false, false), 9, ModuleAlignStyle.Scatter);
            Assert.Equal(new double[] { 0, 1, 3, 4, 5, 7, 8, -1, -1 }, Cells(aligned).Select(cell => cell[0]));
        }
    }
}
