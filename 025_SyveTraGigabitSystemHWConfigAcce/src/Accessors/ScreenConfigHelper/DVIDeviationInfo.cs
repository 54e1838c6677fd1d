/*
 * Holds one X/Y offset for a sender's DVI; built from a screen's DVIOffest and added to screen
 * positions.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public struct DVIDeviationInfo
    {
        public ushort X;
        public ushort Y;
        public DVIDeviationInfo(ushort x,ushort y)
        {
            X = x;
            Y = y;
        }
    }
}
