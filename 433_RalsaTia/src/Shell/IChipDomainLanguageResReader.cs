using RalsaTia.Common;

namespace RalsaTia.Shell
{
    /// <summary>
    /// IChipDomainLanguageResReader为描述语言资源文件读取器的接口
    /// </summary>
    public interface IChipDomainLanguageResReader
    {
        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; set; }
    }
}
