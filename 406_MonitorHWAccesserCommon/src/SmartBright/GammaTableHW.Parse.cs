namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// Read half of GammaTableHW: the inverse of GetGammeTableByte, two little-endian bytes per entry.
    /// </summary>
    public partial class GammaTableHW
    {
        private int[] FromGammeTableByte(byte[] data)
        {
            var ret = new int[data.Length / 2];
            for (int j = 0; j < ret.Length; j++)
            {
                ret[j] = data[2 * j] | (data[2 * j + 1] << 8);
            }
            return ret;
        }
    }
}
