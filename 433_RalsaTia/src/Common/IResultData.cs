namespace RalsaTia.Common
{
    /// <summary>
    /// 对ProtocolCommand响应结果的简单抽象
    /// </summary>
    public interface IResultData
    {
        /// <summary>
        /// 执行是否成功
        /// </summary>
        bool Successed { get; }
        /// <summary>
        /// 执行后的结果信息
        /// </summary>
        string Message { get; }
        /// <summary>
        /// 执行后的结果附带的数据
        /// </summary>
        /// <typeparam name="T">返回的数据类型</typeparam>
        /// <returns>数据</returns>
        T GetData<T>();
    }
}
