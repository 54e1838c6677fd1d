/*
 * Describes how an entity property becomes a DataGrid column: header text, a star-width weight,
 * the column kind, read-only state and an optional explicit header style. GenColumn turns that
 * description into one of the Nova column types, bound by property name where the kind has a
 * binding. It then applies the explicit header style and passes the optional header-type attribute
 * to the column. GenColumn does not read GenerateColumnFlag; the flag is only exposed through its
 * property.
 */
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    /// <summary>
    /// One attribute per property, and overriding properties in derived classes do not pick it up.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class NovaGenDataGridColumnAttribute : Attribute
    {
        private bool _generateFlag;
        private GenerateToDataGridColumnOptions _generateOption;
        private string _displayColumnHeader = string.Empty;
        /// <summary>
        /// Used as a star value, so it is relative: with weights 100 and 50, the first column takes
        /// two thirds of the star space and the second one third.
        /// </summary>
        private int _columnWidthWeight = 100;
        /// <summary>
        /// Set only by the second constructor; while null, GenColumn leaves the column's
        /// HeaderStyle untouched.
        /// </summary>
        private Style _extraStyle = null;

        /// <summary>
        /// 指示将要生成的DataGridColumn是否是只读的。
        /// </summary>
        public bool IsReadOnly{get;private set;} = true;

        /// <summary>
        /// 指定将属性生成为DataGridColumn列。
        /// </summary>
        /// <param name="displayColumnHeaderName">生成的列的表头字符。(即ColumnHeader属性)</param>
        /// <param name="generateFlag">生成该新列的前提是否满足；</param>
        /// <param name="columnWidthWeight">生成的列的宽度所占的比重。</param>
        /// <param name="genOption">生成的列的类型。</param>
        /// <param name="isReadonly">指定该列是否只读。</param>
        public NovaGenDataGridColumnAttribute(string displayColumnHeaderName, bool generateFlag, int columnWidthWeight = 100,
            GenerateToDataGridColumnOptions genOption = GenerateToDataGridColumnOptions.TextColumn, bool isReadonly = true)
        {
            _generateFlag = generateFlag;
            _generateOption = genOption;
            _displayColumnHeader = displayColumnHeaderName;
            _columnWidthWeight = columnWidthWeight;
            IsReadOnly = isReadonly;
        }

        /// <param name="columnHeaderStyle">不存在的列头的Style，用户可以自行指定。</param>
        public NovaGenDataGridColumnAttribute(string displayColumnHeaderName, bool generateFlag, Style columnHeaderStyle,
            GenerateToDataGridColumnOptions genOption = GenerateToDataGridColumnOptions.TextColumn, int columnWidthWeight = 100)
            :this(displayColumnHeaderName, generateFlag, columnWidthWeight, genOption, true)
        {
            // genOption comes before columnWidthWeight here, the reverse of the first constructor.
            // The chained call always passes isReadonly true, so this overload cannot make a
            // writable text column.
            _extraStyle = columnHeaderStyle;
        }

        /// <summary>
        /// 生成一个DataGridColumn列对象。
        /// </summary>
        /// <param name="propertyName">该DataGridColumn所绑定的属性的名字。</param>
        /// <param name="parent">父DataGrid。</param>
        /// <returns>生成后的Column对象。</returns>
        public DataGridColumn GenColumn(string propertyName,NovaDataGridControl parent, NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAttribute = null)
        {
            DataGridColumn column = null;
            // Each case builds its own column type; only the TextColumn case copies the
            // attribute's IsReadOnly, and the others keep the column's own default.
            switch (GenerateOption)
            {
                case GenerateToDataGridColumnOptions.TextColumn:
                    column = new NovaDataGridTextColumn
                    {
                        Binding = new System.Windows.Data.Binding(propertyName),
                        Header = DisplayColumnHeader,
                        Width = new DataGridLength(ColumnWidthWeight, DataGridLengthUnitType.Star),
                        IsReadOnly = IsReadOnly
                    };
                    break;
                case GenerateToDataGridColumnOptions.CheckBoxColumn:
                    // TwoWay with UpdateSourceTrigger.PropertyChanged writes each check-box toggle
                    // to the bound property as soon as IsChecked changes.
                    column = new NovaDataGridCheckBoxColumn
                    {
                        Binding = new System.Windows.Data.Binding(propertyName) { 
                            Mode = System.Windows.Data.BindingMode.TwoWay,
                            UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
                        },
                        Header = DisplayColumnHeader,
                        Width = new DataGridLength(ColumnWidthWeight, DataGridLengthUnitType.Star)
                    };
                    break;
                case GenerateToDataGridColumnOptions.TemplateColumn:
                    // propertyName is not used in this case; only the header and width are set on
                    // the template column.
                    column = new NovaDataGridTemplateColumn
                    {
                        Header = DisplayColumnHeader,
                        Width = new DataGridLength(ColumnWidthWeight, DataGridLengthUnitType.Star)
                    };
                    break;
                default:
                    // Any other option value falls back to a plain text column that keeps the
                    // column's default IsReadOnly instead of the attribute's value.
                    column = new NovaDataGridTextColumn
                    {
                        Binding = new System.Windows.Data.Binding(propertyName),
                        Header = DisplayColumnHeader,
                        Width = new DataGridLength(ColumnWidthWeight, DataGridLengthUnitType.Star)
                    };
                    break;

            }


            // The explicit style is assigned before the header-type attribute is handed over, so
            // the column's handling of that attribute runs after this assignment.
            if (_extraStyle != null)
            {
                column.HeaderStyle = _extraStyle;
            }
            // Called even when columnHeaderTypeAttribute is null; how a null is treated is decided
            // by the column's SetColumnHeaderAttribute.
            SetColumnHeaderStyle(column, columnHeaderTypeAttribute);
            return column;
        }

        private void SetColumnHeaderStyle(DataGridColumn column, NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAtt)
        {
            // Columns that do not implement INovaDataGridColumn skip the header attribute, and the
            // bool returned by SetColumnHeaderAttribute is discarded.
            if(column is INovaDataGridColumn)
            {
                (column as INovaDataGridColumn).SetColumnHeaderAttribute(columnHeaderTypeAtt);
            }
        }

        /// <summary>
        /// 生成Column的前提标识。
        /// </summary>
        public bool GenerateColumnFlag { get => _generateFlag; }

        public GenerateToDataGridColumnOptions GenerateOption { get => _generateOption; }

        /// <summary>
        /// Column的列头的字符。
        /// </summary>
        public string DisplayColumnHeader { get => _displayColumnHeader; }
        /// <summary>
        /// 生成的Column相较于其他Column所占的比重。
        /// </summary>
        public int ColumnWidthWeight { get => _columnWidthWeight;  }
    }
}
