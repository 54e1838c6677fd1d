/*
 * Base for update steps: it holds the helper and the proxy, leaves StartUpdateStep empty for
 * subclasses to fill, and reports a result twice, first through CompleteStepEvent and then through
 * the stored completion callback, each with its own StepResultBase.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.PollingScannerRegister;
using Nova.Message.Common;
using System.Runtime.Remoting.Proxies;
using RSG;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class UpdateStepBase : IUpdateStep
    {
        public UpdateProgramHelper UpdateProgramHelper { get; set; }
        protected HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        protected ILCTServerBaseProxy _proxy = null;

        public virtual void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
        }

        /// <summary>
        /// Both notifications carry the same result type; with no subscriber and no callback
        /// nothing happens.
        /// </summary>
        protected virtual void NotifyCallback(StepResultType result)
        {
            NotifyStepCompleteEvent(this, new CompleteStepEventArgs
            {
                StepResult = new StepResultBase { StepResultType = result }
            });

            if (_compeletCallBackCallBack != null)
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = result });
            }
        }

        protected virtual void NotifyStepCompleteEvent(object sender, CompleteStepEventArgs e)
        {
            if (CompleteStepEvent != null)
            {
                CompleteStepEvent(sender, e);
            }
        }

        public event CompleteStepEventHandler CompleteStepEvent;
        /// <summary>
        /// Any outcome other than package ok, communication SUCCESS and ack 0 counts as a timeout;
        /// for example, a successful send with ack 1 returns true.
        /// </summary>
        protected bool IsTimeOut(PackageResults packageResults, CommResults commResults, byte ackResults)
        {
            if (packageResults == PackageResults.ok && commResults == CommResults.SUCCESS && ackResults == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
