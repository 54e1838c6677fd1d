/*
 * Base of the update steps: holds the completion callback and proxy for subclasses, sends each
 * step result to both the CompleteStepEvent handlers and the stored callback, and offers a reply
 * check.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class UpdateStepBase : IUpdateStep
    {
        public virtual void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {

        }
        public event CompleteStepEventHandler CompleteStepEvent;
        protected HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        protected virtual void NotifyCallback(StepResultType result)
        {
            // Event handlers hear first, then the callback; each gets its own StepResultBase.
            NotifyStepCompleteEvent(this, new CompleteStepEventArgs() { StepResult = new StepResultBase() { StepResultType = result } });
            if (_compeletCallBackCallBack != null)
            {
                _compeletCallBackCallBack(new StepResultBase() { StepResultType = result });
            }
        }

        protected virtual void NotifyStepCompleteEvent(object sender, CompleteStepEventArgs e)
        {
            if (CompleteStepEvent != null)
            {
                CompleteStepEvent(sender, e);
            }
        }

        protected bool IsTimeOut(PackageResults packageResults, CommResults commResults, byte ackResults)
        {
            // A reply counts as good only with the default package result, RECV_BUFFERED and ack
            // 0; e.g. RECV_BUFFERED with ack 1 returns true.
            if (packageResults != default(PackageResults) || commResults != CommResults.RECV_BUFFERED || ackResults != 0)
            {
                return true;
            }
            return false;
        }

        protected ILCTServerBaseProxy _proxy = null;
    }
}
