/*
 * Carries per-sender screen pattern data: a port and sender index, a pattern type, and separate
 * byte buffers for each pattern kind.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class SenderHWScreenParam
    {
        public string ComPort { get; set; }
        public byte senderIndex { get; set; }
        public DisplayPatternType PatternType { get; set; }
        /// <summary>
        /// Only DotScreenYXPData has an initializer; these buffers are null until a caller sets
        /// them.
        /// </summary>
        public byte[] DotScreenData { get; set; }
        public byte[] BlockScreenData { get; set; }
        public byte[] ChessboardScreenData { get; set; }
        /// <summary>异形屏点屏的参数包（每个发送卡一包）</summary>
        public byte[] DotScreenYXPParamData { get; set; }
        /// <summary>异形屏点屏的图案数据，键为数据的写入地址</summary>
        public System.Collections.Generic.Dictionary<uint, byte[]> DotScreenYXPData { get; set; } = new System.Collections.Generic.Dictionary<uint, byte[]>();
    }
}
