namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 行为接口。
    /// </summary>
    public interface INovaBehaviour
    {
        /// <summary>
        /// 行为执行操作。
        /// </summary>
        void Do();

        /// <summary>
        /// 行为撤销操作。
        /// </summary>
        void Undo();

        /// <summary>
        /// 行为名称 
        /// </summary>
        string Name { get; }
    }
}
