/*
 * Describes on a property how a WPF DataGrid column should be built for it: header text, star
 * width weight, column kind and read-only state. GenColumn turns these settings into a text,
 * checkbox or template column whose binding path is the property name. It then hands the optional
 * header-type attribute to the new column through INovaDataGridColumn. The generate flag is only
 * exposed; callers decide whether to call GenColumn at all.
 */
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Windows;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    /// <summary>
    /// GenColumn builds a text column for Default as well as for TextColumn, but the Default column
    /// leaves IsReadOnly at the column's own default.
    /// </summary>
    public enum GenerateToDataGridColumnOptions
    {
        Default,
        TextColumn,
        CheckBoxColumn,
        TemplateColumn
    }
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class NovaGenDataGridColumnAttribute : Attribute
    {
        private bool _generateFlag;
        /// <summary>
        /// Defaults to true. GenColumn applies it only in the TextColumn branch.
        /// </summary>
        public bool IsReadOnly { get; private set; } = true;

        private GenerateToDataGridColumnOptions _generateOption;
        private string _displayColumnHeader = string.Empty;
        /// <summary>
        /// Used as a star width, so columns share the grid's width by ratio. For example, weights
        /// 100 and 50 give a 2:1 split.
        /// </summary>
        private int _columnWidthWeight = 100;
        /// <summary>
        /// Set only by the constructor that takes a Style.
        /// </summary>
        private Style _extraStyle = null;

        public NovaGenDataGridColumnAttribute(string displayColumnHeaderName, bool generateFlag, int columnWidthWeight = 100, GenerateToDataGridColumnOptions genOption = GenerateToDataGridColumnOptions.TextColumn, bool isReadonly = true)
        {
            this._generateFlag = generateFlag;
            this._generateOption = genOption;
            this._displayColumnHeader = displayColumnHeaderName;
            this._columnWidthWeight = columnWidthWeight;
            this.IsReadOnly = isReadonly;
        }

        /// <summary>
        /// Note the different argument order: genOption comes before columnWidthWeight here.
        /// Chaining always passes isReadonly true.
        /// </summary>
        public NovaGenDataGridColumnAttribute(string displayColumnHeaderName, bool generateFlag, Style columnHeaderStyle, GenerateToDataGridColumnOptions genOption = GenerateToDataGridColumnOptions.TextColumn, int columnWidthWeight = 100)
            : this(displayColumnHeaderName, generateFlag, columnWidthWeight, genOption, true)
        {
            this._extraStyle = columnHeaderStyle;
        }
        /// <summary>
        /// The switch picks a column kind from GenerateOption, and every branch uses
        /// ColumnWidthWeight as a star width. The header-type attribute is forwarded even when it
        /// is null.
        /// </summary>
        public System.Windows.Controls.DataGridColumn GenColumn(string propertyName, NovaDataGridControl parent, NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAttribute = null)
        {
            System.Windows.Controls.DataGridColumn column = null;
            switch (this.GenerateOption)
            {

                case GenerateToDataGridColumnOptions.TextColumn:
                    column = new NovaDataGridTextColumn()
                    {
                        Binding = new Binding(propertyName),
                        Header = this.DisplayColumnHeader,
                        Width = new System.Windows.Controls.DataGridLength(this.ColumnWidthWeight, System.Windows.Controls.DataGridLengthUnitType.Star),
                        IsReadOnly = this.IsReadOnly
                    };
                    break;
                // TwoWay with PropertyChanged writes each tick to the source at once, instead of
                // waiting for the cell edit to commit.
                case GenerateToDataGridColumnOptions.CheckBoxColumn:
                    column = new NovaDataGridCheckBoxColumn()
                    {

                        Binding = new Binding(propertyName)
                        {
                            
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        },
                        Header = this.DisplayColumnHeader,
                        Width = new System.Windows.Controls.DataGridLength(this.ColumnWidthWeight, System.Windows.Controls.DataGridLengthUnitType.Star)
                    };
                    break;
                // Gets no binding, so the column's cell content has to come from the template
                // column type itself.
                case GenerateToDataGridColumnOptions.TemplateColumn:
                    column = new NovaDataGridTemplateColumn()
                    {
                        Header = this.DisplayColumnHeader,
                        Width = new System.Windows.Controls.DataGridLength(this.ColumnWidthWeight, System.Windows.Controls.DataGridLengthUnitType.Star)
                    };
                    break;
                // Also catches any enum value not listed above. Unlike the TextColumn branch, it
                // does not set IsReadOnly.
                default:
                    column = new NovaDataGridTextColumn() {
                        Binding = new Binding(propertyName),
                        Header = this.DisplayColumnHeader,
                        Width = new System.Windows.Controls.DataGridLength(this.ColumnWidthWeight, System.Windows.Controls.DataGridLengthUnitType.Star) };
                    
                    break;
            }
            SetColumnHeaderStyle(column, columnHeaderTypeAttribute);
            return column;
        }
        /// <summary>
        /// Only columns that implement INovaDataGridColumn receive the attribute. Other column
        /// types are skipped, and the bool result is ignored.
        /// </summary>
        private void SetColumnHeaderStyle(System.Windows.Controls.DataGridColumn column, NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAtt)
        {
            if(column is INovaDataGridColumn)
            {
                (column as INovaDataGridColumn).SetColumnHeaderAttribute(columnHeaderTypeAtt);
            }
        }

        public bool GenerateColumnFlag => _generateFlag;

        public GenerateToDataGridColumnOptions GenerateOption => _generateOption;

        public string DisplayColumnHeader => _displayColumnHeader;

        public int ColumnWidthWeight => _columnWidthWeight;
    }
}
