namespace Nova.SiteManager
{
    /// <summary>
    /// 接收到的包的完整程度
    /// </summary>
    public enum PackageIntegralityType
    {
        /// <summary>
        /// 包完整
        /// </summary>
        Integrality = 0,

        /// <summary>
        /// Same as Integrality: the package arrived whole.
        /// </summary>
        Complete = Integrality,

        /// <summary>
        /// 包不完整(数据缺失或文件未收全)
        /// </summary>
        NotIntegrality
    }
}
