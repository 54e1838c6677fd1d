namespace SyveTra.GigabitSystem.UI.CorrectionCommand
{
    /// <summary>
    /// 修正命令接口
    /// </summary>
    internal interface ICorrectionCommand
    {
        /// <summary>
        /// 执行命令
        /// </summary>
        void Execute();
    }
}
