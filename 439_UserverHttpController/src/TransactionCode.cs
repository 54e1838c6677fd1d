namespace UserverHttpController
{
    /// <summary>
    /// 事务代号（读写）
    /// </summary>
    public enum TransactionCode
    {
        /// <summary>
        /// 读
        /// </summary>
        Read,

        /// <summary>
        /// 写
        /// </summary>
        Write
    }
}
