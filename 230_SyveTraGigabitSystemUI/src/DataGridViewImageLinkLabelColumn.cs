/*
 * A link-style grid column whose new cells come from a DataGridViewImageLinkLabelCell template, so
 * each cell has a BackImage to set.
 */
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.Properties;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 支持超链接模式的列
    /// </summary>
    public class DataGridViewImageLinkLabelColumn : DataGridViewLinkColumn
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewImageLinkLabelColumn()
        {
            this.CellTemplate = new DataGridViewImageLinkLabelCell();
        }
    }
}
