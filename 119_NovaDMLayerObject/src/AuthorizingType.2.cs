namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 授权类型
    /// </summary>
    public enum AuthorizingType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 授权文件
        /// </summary>
        License = 1,

        /// <summary>
        /// 加密狗
        /// </summary>
        Dog = 2,
    };
}
