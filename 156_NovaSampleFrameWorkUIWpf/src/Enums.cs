/*
 * Enumerations shared across the WPF components: canvas axes, chip modes, context-menu triggers,
 * data grid column and selection kinds, dock sides, page lookup ways, square-board data state,
 * event source, axis and location options, operator and selection modes, and verification modes.
 */
using System.ComponentModel;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public enum CanvasAxisType
    {
        CanvasAxisX,
        CanvasAxisY,
        CanvasInside
    }

    public enum ChipMode
    {
        /// <summary>
        /// Unknown is 0, and UNKNOWN below shares that value, so both names parse to the same
        /// member.
        /// </summary>
        Unknown,
        // Second name 119 (Nova.DMLayer.Object) uses.
        UNKNOWN = Unknown,
        /// <summary>
        /// Description attributes hold display text for All, A and B only; the other members carry
        /// none.
        /// </summary>
        [Description("支持任意模式")]
        All,
        [Description("A模式")]
        A,
        [Description("B模式")]
        B,
        // The MBI5754B modes that the scan-board accessor (211) reads from register group 4; no
        // code for them is in the tree, so they are numbered apart.
        Normal = 0x100,
        Visual = 0x101,
    }

    public enum EnumContextMenuTriggerMode
    {
        MouseEnter,
        MouseDown
    }

    public enum EnumDataGridColumnTypes
    {
        Text,
        CheckBox,
        Template
    }

    public enum EnumDataGridSelectionMode
    {
        SingleCellSelect,
        SingleRowSelect,
        RowHeaderSelect,
        MultiCellSelect,
        MultiRowSelect
    }

    public enum EnumDockStyle
    {
        Up,
        Fill,
        Down,
        Left,
        Right
    }

    public enum EnumHookedUIElementEventType
    {
        LinkLabelMouseDown
    }

    public enum EnumNumberTypes
    {
        Decimal,
        UDecimal,
        Int,
        UInt
    }

    public enum EnumPageManagerFindPageWays
    {
        /// <summary>
        /// NovaPagesManager matches Name through the token's HaveName and Token through exact,
        /// case-sensitive string equality.
        /// </summary>
        Name,
        Token
    }

    public enum EnumSquareBoardDataState
    {
        NotExist,
        Deleted,
        HasNotDeleted
    }

    public enum EnumSquareBoardEventSource
    {
        InvalidArea,
        AxisXArea,
        AxisYArea,
        MainGrid
    }

    public enum EnumSquareBoardGetAxesWays
    {
        Previous,
        Next,
        Bothsides
    }

    public enum EnumSquareBoardGetGridLocOptions
    {
        Ceiling,
        Floor,
        Round
    }

    public enum EnumSquareBoardOperatorMode
    {
        Hand,
        Select
    }

    public enum EnumSquareBoardSelectTilesMode
    {
        SingleSelect,
        MultiSelect
    }

    public enum VerifyModeEnum
    {
        FixedRange,
        Tip
    }
}
