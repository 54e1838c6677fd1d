namespace SyveTra.ChipToolChainDIP
{
    /// <summary>
    /// 域发送芯片命令步骤.
    /// </summary>
    public interface IChipDomainSendDataStep
    {
        /// <summary>
        /// 步骤的名字.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 执行步骤.
        /// </summary>
        /// <param name="parameters">执行步骤所需要的参数.</param>
        /// <returns>步骤的执行结果.</returns>
        DoStepResult DoStep(params object[] parameters);
    }
}
