namespace Monitor.BLL.BaseService.SmartBright
{
    /// <summary>
    /// Gamma系数
    /// </summary>
    interface IGammaService
    {
        /// <summary>
        /// 获取一个10位亮度值对应的gamma
        /// </summary>
        /// <param name="gamma"></param>
        /// <returns></returns>
        int[] GetGamma(double gamma);
    }
}
