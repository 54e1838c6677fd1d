namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// 绘制单个点的委托
    /// </summary>
    /// <param name="col"></param>
    /// <param name="row"></param>
    public delegate void DrawOnePointEventHandler(int col, int row);

    /// <summary>
    /// 首绘制号位类型
    /// </summary>
    public enum FirstDrawNumberType
    {
        Zero,
        One,
        StartFromOne = One
    }

    /// <summary>
    /// 选择模式
    /// </summary>
    public enum SelectMode
    {
        MultiSelect,
        Normal
    }

    /// <summary>
    /// 显示模式
    /// </summary>
    public enum ShowMode
    {
        Regular,
        IrRegular
    }

    /// <summary>
    /// 撤销上一步的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void UndoLastStepEventHandler(object sender, UndoLastStepEventArgs e);
}
