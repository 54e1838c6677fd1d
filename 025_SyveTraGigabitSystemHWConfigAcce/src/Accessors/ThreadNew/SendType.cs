namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew
{
    /// <summary>
    /// How data is delivered to the hardware: direct bytes, a file, or data held in memory.
    /// </summary>
    public enum SendType
    {
        /// <summary>
        /// 写数据
        /// </summary>
        WriteData,

        /// <summary>
        /// 写入文件
        /// </summary>
        WriteFile,

        /// <summary>
        /// 写入内存中的数据
        /// </summary>
        WriteMemData,
        // The send thread's name for the default data write
        WriteAll = WriteData,
    }

}
