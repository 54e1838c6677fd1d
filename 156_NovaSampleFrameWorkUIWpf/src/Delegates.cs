/*
 * Delegate signatures for the library's events. Most take a sender plus an args object. The
 * collection handler receives only the changed collection, the page-turn handler receives only
 * change args, and the square-board enter, leave, up and wheel handlers take no arguments.
 */
namespace Nova.SampleFrameWork.UI.Wpf
{
    public delegate void NovaAxisCollapseEventHandler(object sender, NovaAxisCollapseEventArgs args);
    /// <summary>
    /// NovaCollection raises it with itself after each mutating call.
    /// </summary>
    public delegate void NovaCollectionChangedEventHandler<T>(INovaCollection<T> collection);
    public delegate void NovaDataGridCellUIElementEventHandler(object sender, NovaDataGridCellUIElementEventArgs e);
    public delegate void NovaSimpleBooleanEventHandler(object sender, bool flag);
    public delegate void NovaSquareBoardKeyboardEventHandler(object sender, NovaSquareBoardKeyBoardEventArgs args);
    public delegate void NovaSquareBoardMouseDownEventHandler(object sender, NovaSquareBoardMouseEventArgs args);
    public delegate void NovaSquareBoardMouseEnterEventHandler();
    public delegate void NovaSquareBoardMouseLeaveEventHandler();
    public delegate void NovaSquareBoardMouseMoveEventHandler(object sender, NovaSquareBoardMouseEventArgs args);
    public delegate void NovaSquareBoardMouseUpEventHandler();
    public delegate void NovaSquareBoardMouseWheelEventHandler();
    public delegate void NovaSquareBoardTileEventHandler(object sender, NovaSquaresBoardTileEventArgs args);
    public delegate void NovaSquareBoardTilesEventHandler(object sender, NovaSquaresBoardTilesEventArgs args);
    /// <summary>
    /// NovaPagesManager raises it with the old and new page elements before updating its current
    /// element.
    /// </summary>
    public delegate void NovaTurnPageEventHandler(Components.NovaPageChangingEventArgs eventArgs);
    public delegate void NovaUIElementEventHandler(object sender, NovaUIElementEventArgs e);
}
