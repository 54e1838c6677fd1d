/*
 * Implements INovaBehaviour with a name fixed at construction. Name returns it, and the Do and
 * Undo methods shown run no code.
 */
namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// 一个行为模型
    /// 使用约定：
    /// 行为模型应为无状态模型，环境状态的改变请选择重载<see cref="Do()"/>和<see cref="Undo()"/>来实现
    /// </summary>
    public class NovaBehaviour : INovaBehaviour
    {
        private string _name;
        public NovaBehaviour(string name, System.Action doAction, System.Action undoAction)
        {
            _name = name;
        }
        public string Name => _name;

        public void Do()
        {
        }

        public void Undo()
        {
        }
    }
}
