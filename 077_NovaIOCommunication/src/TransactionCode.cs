namespace Nova.IO.Communication
{
    /// <summary>
    /// 事务码
    /// </summary>
    public enum TransactionCode
    {
        /// <summary>
        /// 读数据
        /// </summary>
        Read,
        /// <summary>
        /// 写数据
        /// </summary>
        Write
    }
}
