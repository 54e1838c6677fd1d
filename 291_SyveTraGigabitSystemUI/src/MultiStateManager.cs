/*
 * Holds one current UC_BoxState and forwards the step and control calls to it, so callers change
 * behaviour by swapping the state with SetState.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class MultiStateManager
    {
        /// <summary>
        /// Starts null, so SetState must run before NextStep, PreviousStep or ControlState, each of
        /// which calls through it.
        /// </summary>
        private UC_BoxState current;//当前状态
        /// <summary>
        /// 状态
        /// </summary>
        public UC_BoxState Current
        {
            get { return current; }
        }
        /// <summary>
        /// 设置状态
        /// </summary>
        public void SetState(UC_BoxState s)
        {
            // Replaces the state outright, and every later forwarded call goes to the new one.
            current = s;
        }
        /// <summary>
        /// 下一条信息的设置
        /// </summary>
        public void NextStep()
        {
            current.NextStep();
        }
        /// <summary>
        /// 上一条信息的设置
        /// </summary>
        public void PreviousStep()
        {
            current.PreviousStep();
        }
        /// <summary>
        /// 状态控制
        /// </summary>
        public void ControlState()
        {
            current.ControlState();
        }
    }
}
