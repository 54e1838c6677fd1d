/*
 * A check-box data grid column that can be given a header attribute and later build its header
 * style from it. SetColumnHeaderAttribute must run before GenColumnHeaderStyle for the attribute's
 * style constructor to be used. Without an attribute, a default check-box header style is loaded
 * from the shared NovaWpfResource dictionary.
 */
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.SampleFrameWork.UI.Wpf.Resources;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaDataGridCheckBoxColumn : DataGridCheckBoxColumn, INovaDataGridColumn
    {
        /// <summary>
        /// Stays null until SetColumnHeaderAttribute is called, and that null state selects the
        /// default header style.
        /// </summary>
        NovaDataGridColumnHeaderTypeAttribute _columnHeaderTypeAtt;

        public string HeaderTextBoxContent { get; set; }

        public NovaDataGridCheckBoxColumn() : base()
        {
        }

        public bool SetColumnHeaderAttribute(NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAtt)
        {
            this._columnHeaderTypeAtt = columnHeaderTypeAtt;
            return true;
        }

        public bool GenColumnHeaderStyle(NovaDataGridControl dataGrid)
        {
            // Returns false and applies no style while the column is not attached to a grid, so
            // call this only after the column has been added.
            if (this.DataGridOwner == null)
            {
                return false;
            }

            if (_columnHeaderTypeAtt != null)
            {
                this._columnHeaderTypeAtt._HeaderStyleConstrustor.ApplyColumnStyle(this, dataGrid);
            }
            else
            {
                this.HeaderStyle = NovaWpfResource.Load<Style>("defaultstyle_columnheader_checkbox", NovaWpfResourceTypes.Style);
            }

            return true;
        }
    }
}
