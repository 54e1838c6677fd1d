namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 译码方式: the decode chip of a scan board, as the code that the board's decode type register
    /// (AddressMapping.DecodeTypeAddr) holds. The chip codes come with the chip parts that name
    /// them; none of the parts in the build names one yet, so a read code is kept as its number.
    /// </summary>
    public enum DecodeType
    {
    }
}
