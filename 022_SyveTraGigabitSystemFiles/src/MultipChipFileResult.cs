namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 多芯片文件读取结果 (MultipleChip.GetMultipleChipInfo). Success carries the names its
    /// callers test.
    /// </summary>
    public enum MultipChipFileResult
    {
        /// <summary>
        /// 读取成功
        /// </summary>
        Success = 0,
        OK = Success,
        NoError = Success,
        Suceess = Success,
        /// <summary>
        /// 文件不存在
        /// </summary>
        FileNotExist = 1,
        /// <summary>
        /// 文件格式错误（长度不符）
        /// </summary>
        FileFormatError = 2,
    }
}
