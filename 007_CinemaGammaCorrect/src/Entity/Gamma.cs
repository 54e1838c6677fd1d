/*
 * Data shapes for the cinema test pattern JSON: a screen index, an HDR mode, and an x, y, z
 * parameter triple.
 */
using ProtocalLibComomon;
using BRARARIO.ControllerMode.Equipment;

namespace CinemaGammaCorrect.Entity
{
    public class ScreenDisplayData
    {
        public int index { get; set; }
        public int hdrMode { get; set; }
        public Parameters parameters { get; set; }
    }

    public class Parameters
    {        
        public int x { get; set; }
        public int y { get; set; }
        public int z { get; set; }
    }
}
