namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// A scan board's program version as read from it (the screen configuration hands it to the
    /// scan-board page; 061 keeps the last one): the board, its program version and remark, and
    /// how the read went.
    /// </summary>
    public class ScanBoardProgramVersion
    {
        public int ScanBoardID { get; set; }

        public string ScanBoardName { get; set; }

        public string ProgramVersion { get; set; }

        public string ProgramRemark { get; set; }

        public ReadScanBoardVerResult ReadResult { get; set; }
    }
}
