namespace SyveTra.GigabitSystem.ChipCommon
{
    /// <summary>
    /// 数据转换 for the chip pages' logs: bytes as hex text, as Nova.Converts writes them ("AA 55 01").
    /// </summary>
    public static class DataConvert
    {
        public static string BytesToHexString(byte[] data, int offset, int length)
        {
            return Nova.Converts.ByteArrayToHexString(data, offset, length);
        }
    }
}
