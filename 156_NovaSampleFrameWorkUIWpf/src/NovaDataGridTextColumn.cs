/*
 * A text data grid column with the same two-step header styling as the other Nova columns. A
 * header attribute stored beforehand delegates styling to its style constructor; otherwise the
 * shared "defaultstyle_columnheader" style is loaded.
 */
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.SampleFrameWork.UI.Wpf.Resources;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaDataGridTextColumn : DataGridTextColumn, INovaDataGridColumn
    {
        NovaDataGridColumnHeaderTypeAttribute _columnHeaderTypeAtt;
        public NovaDataGridTextColumn() : base()
        {
        }

        public bool SetColumnHeaderAttribute(NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAtt)
        {
            this._columnHeaderTypeAtt = columnHeaderTypeAtt;
            return true;
        }

        public bool GenColumnHeaderStyle(NovaDataGridControl dataGrid)
        {
            // Returns false and applies nothing until the column belongs to a grid, so the caller
            // can retry after it is added.
            if (this.DataGridOwner == null)
            {
                return false;
            }
            
            if (_columnHeaderTypeAtt != null)
            {
                // The attribute's style constructor receives this column and the grid.
                this._columnHeaderTypeAtt._HeaderStyleConstrustor.ApplyColumnStyle(this, dataGrid);
            }
            else
            {
                this.HeaderStyle = NovaWpfResource.Load<Style>("defaultstyle_columnheader", NovaWpfResourceTypes.Style);
            }

            return true;
        }
    }
}
