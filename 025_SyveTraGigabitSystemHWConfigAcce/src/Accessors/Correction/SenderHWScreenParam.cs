using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// Test-pattern data for one sender on a port. It holds dot, block and chessboard data whatever
    /// PatternType is.
    /// </summary>
    public class SenderHWScreenParam
    {
        public string ComPort { get; set; }
        public byte senderIndex { get; set; }
        public DisplayPatternType PatternType { get; set; }
        public byte[] DotScreenData { get; set; }
        public byte[] BlockScreenData { get; set; }
        public byte[] ChessboardScreenData { get; set; }
    }
}
