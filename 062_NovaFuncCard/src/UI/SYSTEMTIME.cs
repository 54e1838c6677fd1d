/*
 * Builds a time structure from eight consecutive 16-bit fields in a byte buffer, read in
 * declaration order from year to milliseconds.
 */
namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 时间定义
    /// </summary>
    public struct SYSTEMTIME
    {
        public short wYear;
        public short wMonth;
        public short wDayOfWeek;
        public short wDay;
        public short wHour;
        public short wMinute;
        public short wSecond;
        public short wMilliseconds;

        /// <summary>
        /// 根据数据，生成此时间结构
        /// </summary>
        public SYSTEMTIME(byte[] buf, int index)
        {
            // Needs 16 bytes from index onward; BitConverter follows the machine's byte order, so
            // on little-endian hosts each field's low byte comes first.
            wYear = System.BitConverter.ToInt16(buf, index);
            index += 2;
            wMonth = System.BitConverter.ToInt16(buf, index);
            index += 2;
            wDayOfWeek = System.BitConverter.ToInt16(buf, index);
            index += 2;
            wDay = System.BitConverter.ToInt16(buf, index);
            index += 2;
            wHour = System.BitConverter.ToInt16(buf, index);
            index += 2;
            wMinute = System.BitConverter.ToInt16(buf, index);
            index += 2;
            wSecond = System.BitConverter.ToInt16(buf, index);
            index += 2;
            wMilliseconds = System.BitConverter.ToInt16(buf, index);
        }
    }
}
