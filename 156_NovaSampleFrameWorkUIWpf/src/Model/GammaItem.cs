/*
 * One row of a gamma lookup table, pairing an integer X with an integer Y. The attribute on each
 * property tells a data grid how to generate a text column for it.
 */
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Model
{
    /// <summary>
    /// 一项伽马查找表行内容
    /// </summary>
    public class GammaItem
    {
        /// <summary>
        /// The parameterless constructor gives the row (0, 0).
        /// </summary>
        public GammaItem()
            : this(0, 0)
        {

        }

        public GammaItem(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

        [NovaGenDataGridColumn("X", true, 100,
                               GenerateToDataGridColumnOptions.TextColumn, true)]
        public int X { get; set; }

        [NovaGenDataGridColumn("Y", true, 100, 
                               GenerateToDataGridColumnOptions.TextColumn, false)]
        public int Y { get; set; }
    }
}
