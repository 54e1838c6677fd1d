namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// One receiving card of the point-detect page: a cell of the topology drawing (ScreenScannerLayout)
    /// or a row of the irregular screen's grid, with its detection state and error points.
    /// </summary>
    public class ErrorScannerLayoutInfo : ErrorLayoutInfoBase
    {
    }
}
