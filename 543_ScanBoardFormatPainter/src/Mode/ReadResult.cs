namespace ScanBoardFormatPainter.Mode
{
    /// <summary>
    /// The result of reading one receiving card's property (025's ScannerReaderOperate): only Fail
    /// keeps the backup from taking the card.
    /// </summary>
    public enum ReadResult
    {
        Success,
        Fail,
    }
}
