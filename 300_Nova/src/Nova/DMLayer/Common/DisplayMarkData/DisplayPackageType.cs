namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 显控镜数据类型枚举
    /// </summary>
    public enum DisplayPackageType
    {
        /// <summary>
        /// 准备开始
        /// </summary>
        StartReady=0,
        /// <summary>
        /// 评估成功
        /// </summary>
        AssessmentSuccess=1,
        /// <summary>
        /// 开始失败
        /// </summary>
        StartFail=2,
        /// <summary>
        /// 软关闭
        /// </summary>
        SoftClose=3,
        /// <summary>
        /// UDP创建成功
        /// </summary>
        UdpCreateSuccess=4,
        /// <summary>
        /// 开始成功
        /// </summary>
        StartSuccess=5,
    }
}
