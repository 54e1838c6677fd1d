/*
 * A WPF DataGrid subclass that builds its columns from attributes on the public instance
 * properties of a data type and shows rows from one internal observable collection. Columns are
 * built either when InjectDataType is set, whose callback rebuilds them, or by the first
 * SetDataSource<T> call made while the grid has no columns. Template columns tagged with a defined
 * column type get a cell style loaded by name. On a left-button release, the handler finds the
 * current cell, and if the mouse is over a TextBlock in a link-label template column it raises
 * CellUIElementHooked with the row and column indexes.
 */
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf.Resources;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
	#region Enums
	/// <summary>
	/// 数据网格的选择方式。
	/// </summary>
	public enum EnumDataGridSelectionMode
	{
		/// <summary>
		/// 选择单个单元格。
		/// </summary>
		[EnumDescription("选择单个单元格。")]
		SingleCellSelect,

		/// <summary>
		/// 选择行头。
		/// </summary>
		[EnumDescription("选择行头。")]
		RowHeaderSelect,

		/// <summary>
		/// 选择多个单元格。
		/// </summary>
		[EnumDescription("选择多个单元格。")]
		MultiCellSelect,

		/// <summary>
		/// 选择多行。
		/// </summary>
		[EnumDescription("选择多行。")]
		MultiRowSelect
	}

	#endregion

	/// <summary>
	/// NovaDataGridControl.xaml 的交互逻辑
	/// </summary>
	[ToolboxItem(true)]
	public partial class NovaDataGridControl : DataGrid
	{
		#region Fields
		/// <summary>
		/// Init makes this collection the ItemsSource during construction. SetDataSource refills
		/// this same instance rather than replacing it, so the grid never has to be rebound.
		/// </summary>
		private Lazy<ObservableCollection<Object>> collection = new Lazy<ObservableCollection<object>>();
		/// <summary>
		/// This is a one-shot guard. SetDataSource builds columns from T only on its first call
		/// that finds no columns, and the flag stays false after that even if the columns are
		/// cleared later.
		/// </summary>
		private bool isNotGenerateColumns = true;
		/// <summary>
		/// Holds the property names already turned into columns since the last rebuild, so one name
		/// never yields two columns.
		/// </summary>
		private List<string> existColBindings = new List<string>();
		private EnumUtils<EnumDefinedTemplateColumnTypes> columnTypesEnumHelper = new EnumUtils<EnumDefinedTemplateColumnTypes>();
		/// <summary>
		/// When this value changes, the callback rebuilds every column from the new type. Setting
		/// it to null leaves the grid with no columns.
		/// </summary>
		public static readonly DependencyProperty InjectDataTypeProperty = DependencyProperty.Register("InjectDataType", typeof(Type), typeof(NovaDataGridControl), new PropertyMetadata(InjectDataTypeChangedCallback));
		/// <summary>
		/// These are the column types whose cells hold TextBlocks acting as link labels. Only cells
		/// of these types raise CellUIElementHooked.
		/// </summary>
		private static readonly List<EnumDefinedTemplateColumnTypes> cellLinkLabelTemplateEnums = new List<EnumDefinedTemplateColumnTypes>()
		{
			 EnumDefinedTemplateColumnTypes.LinkLabels_Info_Edit_Copy_Export_Delete,
			 EnumDefinedTemplateColumnTypes.LinkLabels_Info_Edit_Delete,
			 EnumDefinedTemplateColumnTypes.LinkLabels_Upgrade_Reset,
			 EnumDefinedTemplateColumnTypes.LinkLabels_Info_Delete,
			 EnumDefinedTemplateColumnTypes.LinkLabels_BurningSeries_Reset,
			 EnumDefinedTemplateColumnTypes.LinkLabels_Edit_Copy_Export_Delete,
			 EnumDefinedTemplateColumnTypes.LinkLabels_Info_Edit_Copy_Delete,
		};
		#endregion

		#region InjectDataType Dependency Property
		/// <summary>
		/// Injecting Data Type
		/// </summary>
		public Type InjectDataType
		{
			get
			{
				return (Type)GetValue(InjectDataTypeProperty);
			}
			set
			{
				SetValue(InjectDataTypeProperty, value);
			}
		}
		private static void InjectDataTypeChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			NovaDataGridControl _this = (NovaDataGridControl)d;
			Type injectDataType = (Type)e.NewValue;
			_this.InjectDataSourceColumns(injectDataType);
			_this.InvalidateArrange();
		}
		#endregion

		#region SelectionMode Dependency Property
		/// <summary>
		/// The field starts at SingleCellSelect, the enum's zero value, but the base selection
		/// settings keep their own defaults until the setter runs.
		/// </summary>
		private EnumDataGridSelectionMode _selectionMode;

		/// <summary>
		/// 获取或设置数据网格的选择方式。
		/// </summary>
		[Category("NovaAttributes")]
		[Description("获取或设置数据网格的选择方式。")]
		public new EnumDataGridSelectionMode SelectionMode
		{
			get
			{
				return _selectionMode;
			}
			set
			{
				_selectionMode = value;

				// Each value maps to a pair of base settings. For example, MultiRowSelect becomes
				// Extended with FullRow. A value outside the enum, such as one cast from an
				// integer, falls to Single with FullRow.
				switch (_selectionMode)
				{
					case EnumDataGridSelectionMode.SingleCellSelect:
						{
							base.SelectionMode = DataGridSelectionMode.Single;
							base.SelectionUnit = DataGridSelectionUnit.Cell;
							break;
						}
					case EnumDataGridSelectionMode.RowHeaderSelect:
						{
							base.SelectionMode = DataGridSelectionMode.Single;
							base.SelectionUnit = DataGridSelectionUnit.CellOrRowHeader;
							break;
						}
					case EnumDataGridSelectionMode.MultiCellSelect:
						{
							base.SelectionMode = DataGridSelectionMode.Extended;
							base.SelectionUnit = DataGridSelectionUnit.Cell;
							break;
						}
					case EnumDataGridSelectionMode.MultiRowSelect:
						{
							base.SelectionMode = DataGridSelectionMode.Extended;
							base.SelectionUnit = DataGridSelectionUnit.FullRow;
							break;
						}
					default:
						{
							base.SelectionMode = DataGridSelectionMode.Single;
							base.SelectionUnit = DataGridSelectionUnit.FullRow;
							break;
						}
				}

			}
		}
		#endregion

		#region Constructors & Destructors
		public NovaDataGridControl()
		{
			InitializeComponent();

			// Init reads and writes Items, Columns and ItemsSource, so it runs after
			// InitializeComponent has loaded the markup.
			Init();
		}
		#endregion

		/// <summary>
		/// This returns the live collection bound as ItemsSource, so changes made to it appear in
		/// the grid.
		/// </summary>
		public ObservableCollection<Object> GetDataSource<T>()
		{
			return collection.Value;
		}

		private ObservableCollection<Object> Collection
		{
			get
			{
				return collection.Value;
			}
		}
		/// <summary>
		/// Replaces the grid's rows with objs. Columns come from T only in the first-call case
		/// described above. For example, SetDataSource&lt;A&gt; on an empty grid builds A's
		/// columns, and a later SetDataSource&lt;B&gt; keeps A's columns.
		/// </summary>
		public void SetDataSource<T>(IEnumerable<T> objs)
		{
			// Every Clear and Add raises a change on Items, and OnItemsChanged adjusts the header
			// visibility each time.
			Collection.Clear();

			if (isNotGenerateColumns && Columns.Count == 0)
			{
				isNotGenerateColumns = false;
				InjectDataSourceColumns(typeof(T));
			}
			if (Columns.Count > 0)
			{
				HeadersVisibility = DataGridHeadersVisibility.Column;
			}

			foreach (T item in objs)
			{
				Collection.Add(item);
			}
		}

		/// <summary>
		/// 当单元格中单个子元素被打开时触发事件，用以在主线程中获取所需的界面元素进行处理。
		/// 仅当模板控件类型是具有多个子元素，如LinkLabelsTemplateColumn」类的界面元素才被支持
		/// </summary>
		public event NovaDataGridCellUIElementEventHandler CellUIElementHooked;

		/// <summary>
		/// 注入官方wpf控件，新建模板控件
		/// </summary>
		/// <param name="dataType"></param>
		internal void InjectDataSourceColumns(Type dataType)
		{
			// Bindings and columns are both cleared first, so a repeated call replaces the columns
			// instead of appending to them.
			existColBindings.Clear();
			Columns.Clear();

			if (dataType == null)
				return;

			PropertyInfo[] pis = dataType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
			foreach (PropertyInfo pi in pis)
			{
				// Properties without NovaGenDataGridColumnAttribute are skipped. Only the first
				// instance of each attribute is read.
				Object[] desc = pi.GetCustomAttributes(typeof(NovaGenDataGridColumnAttribute), false);
				Object[] typeDef = pi.GetCustomAttributes(typeof(NovaDefinedTemplateColumnTypeAttribute), false);
				if (desc.Count() == 0)
				{
					continue;
				}
				NovaGenDataGridColumnAttribute d = (NovaGenDataGridColumnAttribute)desc[0];

				// The desc array is reused for the header attribute. headerType stays null when
				// that attribute is absent and is passed to GenColumn as null.
				desc = pi.GetCustomAttributes(typeof(NovaDataGridColumnHeaderTypeAttribute), false);
				NovaDataGridColumnHeaderTypeAttribute headerType = null;
				if (desc.Count() > 0)
				{
					headerType = (NovaDataGridColumnHeaderTypeAttribute)desc[0];
				}

				// 根据 InjectDataType 生成相应的 DataGridColumn
				if (d.GenerateColumnFlag && !CheckExistColumn(pi.Name))
				{
					existColBindings.Add(pi.Name);
					DataGridColumn column = d.GenColumn(pi.Name, this, headerType);
					// The style is looked up under "novacellstyle_" followed by the lowercased
					// text that columnTypesEnumHelper gives for the column type. Template columns
					// without a type attribute keep their default cell style.
					if (column is NovaDataGridTemplateColumn && typeDef.Length > 0)
					{
						NovaDataGridTemplateColumn templateCol = column as NovaDataGridTemplateColumn;
						NovaDefinedTemplateColumnTypeAttribute arrti = (NovaDefinedTemplateColumnTypeAttribute)typeDef[0];
						templateCol.ColumnType = arrti._ColType;
						String styleName = columnTypesEnumHelper.ToString(templateCol.ColumnType).ToLower();
						templateCol.CellStyle = NovaWpfResource.Load<Style>("novacellstyle_" + styleName, NovaWpfResourceTypes.Style);
					}
					Columns.Add(column);
					// Columns that implement INovaDataGridColumn then build their own header
					// style, with this grid passed in.
					if (column is INovaDataGridColumn)
					{
						INovaDataGridColumn gc = column as INovaDataGridColumn;
						gc.GenColumnHeaderStyle(this);
					}
				}
			}
		}

		protected override void AddChild(object value)
		{
			base.AddChild(value);
		}

		protected override void OnAddingNewItem(AddingNewItemEventArgs e)
		{
			base.OnAddingNewItem(e);

			Object item = e.NewItem;
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			List<FrameworkElement> scroll = this.GetVisualChilds<FrameworkElement>();
		}

		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
		{
			base.OnVisualChildrenChanged(visualAdded, visualRemoved);
		}

		#region Private Functions
		private void Init()
		{
			// Turning off auto-generation means only attribute-driven columns appear.
			AutoGenerateColumns = false;
			HeadersVisibility = DataGridHeadersVisibility.Column;

			// Items must be empty before ItemsSource is assigned, because WPF throws
			// InvalidOperationException otherwise.
			Items.Clear();
			ItemsSource = Collection;

			// The Preview (tunnelling) event reaches the grid before child elements handle the
			// release, so link clicks inside cells are still seen here.
			PreviewMouseLeftButtonUp += OnDataGridPreviewMouseLeftButtonUp;
			Columns.CollectionChanged += (s, e) =>
			{
				System.Collections.IList dgColumns = e.NewItems;
			};
		}
		/// <summary>
		/// Uses the row of the current cell's item, so the hook follows the clicked cell rather
		/// than the selection.
		/// </summary>
		private void OnDataGridPreviewMouseLeftButtonUp(Object sender, MouseButtonEventArgs e)
		{
			DataGridCellInfo info = CurrentCell;
			// IndexOf returns -1 when the item or column is not found, and in that case no hook
			// runs. The row index comes from CurrentCell, not from the selection.
			int currentRow = Items.IndexOf(CurrentCell.Item);
			if (currentRow != -1 && Columns.IndexOf(CurrentCell.Column) != -1)
			{
				int row = currentRow;
				int col = Columns.IndexOf(CurrentCell.Column);
				// GetCell may give null, and OnCellUIElementHook returns early in that case.
				DataGridCell cell = this.GetCell(row, col);
				OnCellUIElementHook(row, col, cell);
			}
		}
		/// <summary>
		/// Raises at most one event per click. The cell must be non-null and belong to a template
		/// column, the child must be a TextBlock currently under the mouse, and the column type
		/// must be in cellLinkLabelTemplateEnums.
		/// </summary>
		private void OnCellUIElementHook(int row, int col, DataGridCell cell)
		{
			if (cell == null)
				return;
			if (!(cell.Column is NovaDataGridTemplateColumn))
				return;

			NovaDataGridTemplateColumn uiColumn = cell.Column as NovaDataGridTemplateColumn;
			List<UIElement> cellUiChilds = cell.GetVisualChilds<UIElement>();

			foreach (UIElement cellUiChild in cellUiChilds)
			{
				if (cellUiChild is TextBlock)
				{
					if (cellUiChild.IsMouseOver)
					{
						if (cellLinkLabelTemplateEnums.Contains(uiColumn.ColumnType))
						{
							// The event args carry the TextBlock and the row and column indexes,
							// and the handler runs on the UI thread because it is raised from a
							// mouse handler.
							if (CellUIElementHooked != null)
								CellUIElementHooked(this, new NovaDataGridCellUIElementEventArgs(cellUiChild, EnumHookedUIElementEventType.LinkLabelMouseDown)
								{
									ColumnIndex = col,
									RowIndex = row,
									Cell = cell
								});
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// This runs after every change to Items, including each Add in SetDataSource. It hides all
		/// headers while there are no columns and otherwise forces column headers.
		/// </summary>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);

			if (this.Columns.Count == 0)
			{
				HeadersVisibility = DataGridHeadersVisibility.None;
			}
			else
			{
				if (HeadersVisibility != DataGridHeadersVisibility.Column)
					HeadersVisibility = DataGridHeadersVisibility.Column;
			}
		}
		/// <summary>
		/// This is a linear search of the names recorded during the current rebuild.
		/// </summary>
		private Boolean CheckExistColumn(String colName)
		{
			return existColBindings.Contains(colName);
		}
		#endregion
	}
}
