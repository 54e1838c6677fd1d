using System.Threading;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 多线程结束通知：创建时给出线程总数，每个线程结束时调用 SetOne，全部结束后 WaitAll 返回
    /// </summary>
    public class MutipleThreadResetEvent
    {
        private readonly ManualResetEvent _done;
        private int _remaining;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="total">需要等待的线程总数</param>
        public MutipleThreadResetEvent(int total)
        {
            _remaining = total;
            _done = new ManualResetEvent(total <= 0);
        }

        /// <summary>
        /// 一个线程结束
        /// </summary>
        public void SetOne()
        {
            if (Interlocked.Decrement(ref _remaining) == 0)
            {
                _done.Set();
            }
        }

        /// <summary>
        /// 等待所有线程结束
        /// </summary>
        public void WaitAll()
        {
            _done.WaitOne();
        }
    }
}
