/*
 * A template-based data grid column with the same two-step header styling as the other Nova
 * columns. An attribute stored by SetColumnHeaderAttribute lets its style constructor style the
 * header; otherwise the shared "defaultstyle_columnheader" style is used. ColumnType records the
 * kind of template.
 */
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.SampleFrameWork.UI.Wpf.Resources;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaDataGridTemplateColumn : DataGridTemplateColumn, INovaDataGridColumn
    {
        NovaDataGridColumnHeaderTypeAttribute _columnHeaderTypeAtt;

        /// <summary>
        /// Outside code can read this but not set it; only code in this assembly assigns the
        /// template kind.
        /// </summary>
        public EnumDefinedTemplateColumnTypes ColumnType { get; internal set; }

        /// <summary>
        /// 列标头自定义属性
        /// </summary>
        public bool SetColumnHeaderAttribute(NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAtt)
        {
            this._columnHeaderTypeAtt = columnHeaderTypeAtt;
            return true;
        }

        /// <summary>
        /// 生成该列标头样式定义
        /// </summary>
        public bool GenColumnHeaderStyle(NovaDataGridControl dataGrid)
        {
            // Returns false without styling while the column has no owning grid.
            if (this.DataGridOwner == null)
            {
                return false;
            }
            
            if (_columnHeaderTypeAtt != null)
            {
                // The style constructor receives both this column and the grid, so the resulting
                // style can depend on either.
                this._columnHeaderTypeAtt._HeaderStyleConstrustor.ApplyColumnStyle(this, dataGrid);
            }
            else
            {
                this.HeaderStyle = NovaWpfResource.Load<Style>("defaultstyle_columnheader", NovaWpfResourceTypes.Style);
            }

            return true;
        }

        public NovaDataGridTemplateColumn() : base()
        {
        }
    }
}
