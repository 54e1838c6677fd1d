namespace SyveTra.GigabitSystem.ChipDataClass
{
    // The part of ChipICND2169AutoRefreshRataParam that no file held: where the auto-refresh
    // parameters stand on the receiving card and how long they are. The layout is the one the
    // byte methods use (one 512-byte block per AutoAdjustFreqType, 16 in all), as for the
    // ICN2065 (210); the address is 210's, a placeholder.
    public partial class ChipICND2169AutoRefreshRataParam
    {
        public uint AutoAdjustParamAddress
        {
            get { return 0x2d000000; }
        }

        public int AutoAdjustParamDataLen
        {
            get { return 512 * 16; }
        }
    }
}
