namespace SyveTra.ChipToolChainDIP
{
    /// <summary>
    /// 域机器学习命令.
    /// </summary>
    public interface IChipDomainMLCommand
    {
        /// <summary>
        /// 机器学习命令的名字.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 执行机器学习命令.
        /// </summary>
        /// <param name="parameters">执行步骤所需要的参数.</param>
        object Execute(params object[] parameters);
    }

}
