/*
 * Implements INovaBehaviour by keeping the name given at construction and returning it from Name.
 */
using System;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// 行为类。
    /// </summary>
    public class NovaBehaviour : INovaBehaviour
    {
        private string _name;

        public NovaBehaviour(string name, Action doAction, Action undoAction)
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
