/*
 * Gives each port type a fixed maximum figure and computes a display mode's total pixel rate,
 * including blanking, for callers to compare against it.
 */
namespace SyveTra.GigabitSystem.UI
{
    public static class PortMaxLoadCaculator
    {
        public enum PortType
        {
            DVI,
            DP,
            HDMI,
            DualLinkDVI,  //双网双口的时候用DualLinkDVI
            SDI,
            Dual_DVI      //双网双口的时候用Dual_DVI，按照DVI的算法来算
        }

        public static int VBlankPix = 62;  //垂直消隐区
        public static int HBlankPix = 160; //水平消隐区

        /// <summary>
        /// DVI, SDI and Dual_DVI share one value. Any other enum value falls to the default case
        /// and yields 0.
        /// </summary>
        public static int GetMaxBandWidth(PortType portType)
        {
            int bdWidth = 0;
            switch (portType)
            {
                case PortType.DVI:
                case PortType.SDI:
                case PortType.Dual_DVI:
                    bdWidth = 165;
                    break;
                case PortType.DualLinkDVI:
                    bdWidth = 300;
                    break;
                case PortType.DP:
                    bdWidth = 720;
                    break;
                case PortType.HDMI:
                    bdWidth = 600;
                    break;
                default:
                    break;
            }
            return bdWidth;
        }

        public static int GetBandWidth(int hPixel, int vPixel, int refreshRate)
        {
            // Example: 1920×1080 at 60 gives (1920+160)×(1080+62)×60 = 142,521,600. Very large
            // modes exceed the int range and wrap in an unchecked context.
            return ((hPixel + HBlankPix) * (vPixel + VBlankPix) * refreshRate);
        }

    }
       
}
