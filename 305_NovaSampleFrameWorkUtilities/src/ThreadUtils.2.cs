/*
 * WinForms threading helpers: a sleep that keeps pumping UI messages, a fire-and-forget task
 * start, and a call that runs an action on a form's UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Nova.SampleFrameWork.Utilities
{
    public class ThreadUtils
    {
        private delegate void PerformActionInFormThreadDelegate(System.Windows.Forms.Form form, System.Action action);

        public static void Delay(int millSeconds, int divideCount)
        {
            if (millSeconds > 0 && divideCount > 0)
            {
                // This uses integer division: 1000 ms over 3 parts sleeps 333 ms three times, 999
                // ms in all. Calling DoEvents before each sleep keeps the UI responsive.
                int millSecEach = millSeconds / divideCount;
                for (int i = 0; i < divideCount; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(millSecEach);
                }
            }
        }

        public static void StartNewTask(System.Action action)
        {
            Task.Factory.StartNew(action);
        }

        public static void PerformActionInFormThread(System.Windows.Forms.Form form, System.Action action)
        {
            if (!form.InvokeRequired)
            {
                action.Invoke();
            }
            else
            {
                // Re-enters this method on the UI thread, where InvokeRequired is false, so the
                // action runs there. Invoke blocks until the action finishes.
                PerformActionInFormThreadDelegate function = PerformActionInFormThread;
                form.Invoke(function, new object[] { form, action });
            }
        }
    }
}
