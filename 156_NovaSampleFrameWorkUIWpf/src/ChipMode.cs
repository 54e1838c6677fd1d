using System;
using System.ComponentModel;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// Chip模组的模式。
    /// </summary>
    public enum ChipMode
    {
        /// <summary>
        /// 未知模组模式。
        /// </summary>
        Unknown,


        /// <summary>
        /// 全模式。
        /// </summary>
        [Description("支持任意模式")]
        All,

        /// <summary>
        /// A模式。
        /// </summary>
        [Description("A模式")]
        A,

        /// <summary>
        /// B模式。
        /// </summary>
        [Description("B模式")]
        B,
    }

    /// <summary>
    /// 定义了三类轴（坐标轴）。
    /// </summary>
    public enum CanvasAxisType
    {
        /// <summary>
        /// 横轴
        /// </summary>
        CanvasAxisX,

        /// <summary>
        /// 纵轴
        /// </summary>
        CanvasAxisY,

        /// <summary>
        /// Third member, implicit value 2; the enum summary counts it among the three axis types.
        /// </summary>
        CanvasInside
    }

    /// <summary>
    /// 数值类型。
    /// </summary>
    public enum EnumNumberTypes
    {
        /// <summary>
        /// 小数。
        /// </summary>
        Decimal,

        /// <summary>
        /// 无符号小数。
        /// </summary>
        UDecimal,

        /// <summary>
        /// 整数。
        /// </summary>
        Int,

        /// <summary>
        /// 无符号整数。
        /// </summary>
        UInt
    }

    /// <summary>
    /// 表明使用什么方式（Name或Token）来访问目标页面。
    /// </summary>
    public enum EnumPageManagerFindPageWays
    {
        /// <summary>
        /// Lookup keys for NovaPagesManager. Name matches through Token.HaveName. FindPageElement
        /// treats every value other than Token as Name.
        /// </summary>
        Name,
        /// <summary>
        /// Token compares the registered token string with ==, which is ordinal and case-sensitive.
        /// </summary>
        Token
    }

    /// <summary>
    /// 数据表格控件（DataGrid）的列生成类型（文本，复选框或是通用模板）。
    /// </summary>
    public enum EnumDataGridColumnTypes
    {
        /// <summary>
        /// 纯文本列，当点击Cell呈现出一个可编辑的文本框。
        /// </summary>
        Text,

        /// <summary>
        /// 复选框。
        /// </summary>
        CheckBox,

        /// <summary>
        /// 模板列，列中包含些文字链接控件，输入框，下拉列表等等。
        /// </summary>
        Template
    };

    /// <summary>
    /// 限制数据网格（DataGrid）的选择模式。
    /// </summary>
    public enum EnumDataGridSelectionMode
    {
        /// <summary>
        /// 该模式为默认的模式。
        /// </summary>
        SingleCellSelect,

        /// <summary>
        /// Members carry implicit values by position, 0 to 4, so SingleCellSelect is
        /// default(EnumDataGridSelectionMode). Inserting a member renumbers all that follow it,
        /// which matters wherever values are stored or cast.
        /// </summary>
        SingleRowSelect,

        /// <summary>
        /// {默认的，如果数据网格（DataGrid）不允许经过默认的方式选择行，推荐用户使用此模式进行行选择。
        /// <para>此模式中，开启了数据网格（DataGrid）的Cell选择器（CellSelector），其后将实现一系列操作。}</para>
        /// </summary>
        RowHeaderSelect,

        MultiCellSelect,

        MultiRowSelect,
    }

    /// <summary>
    /// 表格数据单元（<see cref="NovaSquaresBoardTile"/>）中的数据单元的值状态。
    /// </summary>
    public enum EnumSquareBoardDataState
    {
        /// <summary>
        /// 数据不存在。
        /// </summary>
        NotExist,

        /// <summary>
        /// 数据单元的原始值应为被删除的值，但当前值和原始值不同，则被认为该数据应为修改。（或数据单元中无原始数据，但当前值代表删除时也属此类。）
        /// </summary>
        Deleted,

        /// <summary>
        /// 数据存在，并且未发生修改和删除。
        /// </summary>
        HasNotDeleted
    }

    /// <summary>
    /// 获取轴（Axis）的方式。
    /// </summary>
    public enum EnumSquareBoardGetAxesWays
    {
        /// <summary>
        /// 向前。
        /// </summary>
        Previous,

        /// <summary>
        /// 向后。
        /// </summary>
        Next,

        /// <summary>
        /// 向两边。
        /// </summary>
        Bothsides
    }

    /// <summary>
    /// 操作板的绘图事件源（哪些区域触发的绘图事件）。
    /// </summary>
    public enum EnumSquareBoardEventSource
    {
        /// <summary>
        /// 无效触发区域。
        /// </summary>
        InvalidArea,

        /// <summary>
        /// 横轴所在的轴定位区域。
        /// </summary>
        AxisXArea = 1,

        /// <summary>
        /// 纵轴所在的轴定位区域。
        /// </summary>
        AxisYArea = 2,

        /// <summary>
        /// 主显示区域。
        /// </summary>
        MainGrid
    }

    /// <summary>
    /// 操作板中选中的某个方格的坐标值。处理方式（是向上取，还是向下，还是向两边取整）。
    /// </summary>
    public enum EnumSquareBoardGetGridLocOptions
    {
        /// <summary>
        /// 向上取整。
        /// </summary>
        Ceiling,

        /// <summary>
        /// 向下取整。
        /// </summary>
        Floor,

        /// <summary>
        /// 向两边取整。
        /// </summary>
        Round,
    }

    /// <summary>
    /// 操作模式。
    /// </summary>
    public enum EnumSquareBoardOperatorMode
    {
        /// <summary>
        /// 手型（滑动操作）模式；
        /// </summary>
        Hand,

        /// <summary>
        /// 鼠标选择模式；
        /// </summary>
        Select
    }

    /// <summary>
    /// 数据网格（DataGrid）hook的事件的类型。
    /// </summary>
    public enum EnumHookedUIElementEventType
    {
        /// <summary>
        /// 行内存在文字链接时，文字链接的鼠标事件。
        /// </summary>
        LinkLabelMouseDown
    }

    /// <summary>
    /// 上下文菜单的触发方式。
    /// </summary>
    public enum EnumContextMenuTriggerMode
    {
        /// <summary>
        /// 当当前UIElement具有焦点时，鼠标进入（类似与WindowsForm中的MouseEnter）。
        /// </summary>
        MouseEnter,

        /// <summary>
        /// 当当前UIElement具有焦点时，鼠标按下（类似与WindowsForm的 MouseDown)。
        /// </summary>
        MouseDown
    }
}
