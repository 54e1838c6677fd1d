/*
 * Small thread helpers for WinForms: a wait that keeps pumping messages, a fire-and-forget task
 * start, and a way to run an action on a form's UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;

namespace Nova.SampleFrameWork.Utilities
{
    public class ThreadUtils
    {
        /// <summary>
        /// 在等待过程中进行线程继续事件处理，防止假死情况
        /// </summary>
        public static void Delay(int millSeconds, int divideCount)
        {
            if ((millSeconds > 0)
                && (divideCount > 0))
            {
                // Integer division splits the wait into equal sleeps. For 1000 ms over 3 parts,
                // each sleep is 333 ms, 999 ms in total. If divideCount is larger than
                // millSeconds, every sleep is 0 ms.
                int divideCountMs = millSeconds / divideCount;
                int countTemp = 0;
                while (countTemp < divideCount)
                {
                    countTemp++;
                    Application.DoEvents();
                    Thread.Sleep(divideCountMs);
                }
            }
        }

        public static void StartNewTask(Action action)
        {
            Task.Factory.StartNew(action);
        }

        private delegate void PerformActionInFormThreadDelegate(Form form, Action action);
        public static void PerformActionInFormThread(Form form, Action action)
        {
            // Off the UI thread, Invoke calls this same method again on the form's thread. There
            // InvokeRequired is false, so the action runs directly while the caller blocks until
            // it finishes.
            if (!form.InvokeRequired)
            {
                action();
            }
            else
            {
                PerformActionInFormThreadDelegate performActionInFormThreadDelegate = PerformActionInFormThread;
                form.Invoke(performActionInFormThreadDelegate, new object[] { form, action });
            }
        }
    }
}
