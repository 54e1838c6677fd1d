/*
 * Plain holder of one gamma table's settings: bit depth, address, source mode, state, table length
 * and a 22-bit flag.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class GammaAddrInfo
    {
        public GammaBitDepth BitDepth;
        public int GammaAddr;
        public VideoSourceMode SourceMode;
        public GammaState State;
        public int GammaTableLength;
        public bool Switch22bit;
    }
}
