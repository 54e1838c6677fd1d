using System.Threading;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// ThreadUtils for WPF windows: waits while the dispatcher keeps handling its work.
    /// </summary>
    public static class ThreadNewUtils
    {
        /// <summary>
        /// 在等待过程中进行线程继续事件处理，防止假死情况
        /// Splits the wait into divideCount sleeps and pumps the current dispatcher before each
        /// one, so Delay(1000, 10) sleeps 100 ms ten times. Non-positive arguments return at once.
        /// </summary>
        public static void Delay(int millSeconds, int divideCount = 10)
        {
            if ((millSeconds > 0)
                && (divideCount > 0))
            {
                int divideCountMs = millSeconds / divideCount;
                int countTemp = 0;
                while (countTemp < divideCount)
                {
                    countTemp++;
                    DispatcherHelper.DoEvents();
                    Thread.Sleep(divideCountMs);
                }
            }
        }
    }
}
