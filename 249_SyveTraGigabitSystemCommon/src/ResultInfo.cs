namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 回调结果：错误码及设备返回的数据。ErrorCode 0 means the device answered; obj holds its data
    /// then and stays null on failure.
    /// </summary>
    public class ResultInfo<T>
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// 返回的数据
        /// </summary>
        public T obj { get; set; }
    }
}
