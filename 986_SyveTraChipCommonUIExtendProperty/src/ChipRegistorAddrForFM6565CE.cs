namespace SyveTra.ChipCommonUI.ExtendProperty
{
    /// <summary>
    /// FM6565CE register group addresses (the high 16 bits of a group's register address). The
    /// chip's registers go out as one special group: its extend page sends them to 0x1B000000.
    /// </summary>
    public static class ChipRegistorAddrForFM6565CE
    {
        public enum GROUPREGISTORADDR : ushort
        {
            SECOND_REGISTORGROUPADDR = 0x1B00,
        }
    }
}
