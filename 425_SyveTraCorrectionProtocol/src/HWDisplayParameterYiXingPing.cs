/*
 * Describes a dot-screen display pattern as a pattern type plus a list of selected rectangular
 * areas, each carrying its own gray scale, brightness byte, color byte and raw byte data.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.CorrectionProtocol
{
    public class HWDisplayParameterYiXingPing
    {
        public HWDisplayParameterYiXingPing()
        {
            // The constructor fixes the pattern type to the dot-screen kind; the area list is not
            // created here and stays null until assigned.
            this.PatternType = DisplayPatternType.YiXingPingDotScreen;
        }

        public DisplayPatternType PatternType { get; set; }
        public List<DotScreenYiXingPingInfo> DotScreenYiXingPingInfos { get; set; }

    }

    public class DotScreenYiXingPingInfo
    {
        public Rectangle SelectArea { get; set; }
        public int GrayScale { get; set; }
        public byte Brightness { get; set; }
        public byte Color { get; set; }
        public byte[] Data { get; set; }
    }

}
