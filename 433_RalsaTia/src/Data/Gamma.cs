namespace RalsaTia.Data
{
    /// <summary>
    /// 伽马数据，由外部配置的伽马方法从芯片属性计算（<see cref="Common.GetGammaDelegate"/>）或下发（<see cref="Common.SetGammaDelegate"/>）
    /// </summary>
    public sealed class Gamma
    {
    }
}
