namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// OK through Busy take 0 to 5 implicitly; Unknown is fixed at 255.
    /// </summary>
    public enum HWSoftwareSpaceRes
    {
        OK,
        NotSupportDevice,
        /// <summary>
        /// 没有服务端的相应对象
        /// </summary>
        NoServerObject,
        /// <summary>
        /// 文件读取出错
        /// </summary>
        FileError,
        DataError,
        /// <summary>
        /// 忙
        /// </summary>
        Busy,
        Unknown = 255
    }
}
