using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 延时 milliseconds 毫秒，期间处理界面消息。
        /// </summary>
        public static void Delay(int milliseconds)
        {
            // The one-argument form that the polling accessor (690) and others call; the interval
            // between message pumps is not given, 1 ms as the shortest two-argument calls use.
            Delay(milliseconds, 1);
        }

        /// <summary>
        /// 延时 milliseconds 毫秒，期间每 interval 毫秒处理一次界面消息，界面不卡死。
        /// </summary>
        public static void Delay(int milliseconds, int interval)
        {
            // Messages are pumped only on a thread that shows windows (it holds the WinForms synchronization
            // context): on a worker thread Mono's DoEvents paints the windows that thread made earlier (a pool
            // thread that ran a window before), beside the UI thread, and two threads in GDI+ corrupt its heap.
            bool pump = SynchronizationContext.Current is WindowsFormsSynchronizationContext;
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                if (pump)
                {
                    Application.DoEvents();
                }
                Thread.Sleep(interval);
            }
        }
    }
}
