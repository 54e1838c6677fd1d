namespace RalsaTia.Common
{
    /// <summary>
    /// 对计算器的简单抽象
    /// </summary>
    public interface ICalculator
    {
        /// <summary>
        /// 以接收与参数个数相同的参数实现计算
        /// </summary>
        /// <param name="decimals">参数数组</param>
        /// <returns>结果</returns>
        decimal Calc(params decimal[] decimals);
    }
}
