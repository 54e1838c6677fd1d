namespace BaseDataManager
{
    /// <summary>
    /// What the program knows of the hardware on its port, one instance for the program: the
    /// receiving cards' function table (342's, every function false until one is read).
    /// </summary>
    public class ComPortData
    {
        public static ComPortData Instance { get; } = new ComPortData();

        public ScanBoardInfo ScanBoardInfo { get; } = new ScanBoardInfo();
    }
}
