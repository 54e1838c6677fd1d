using System.Diagnostics;

namespace Nova.Control.Timer
{
    /// <summary>
    /// 高精度计时器：milliseconds since the last Start, from the high-resolution counter.
    /// </summary>
    public class HiResTimer
    {
        private Stopwatch _watch = new Stopwatch();

        /// <summary>
        /// 从 0 开始计时
        /// </summary>
        public void Start()
        {
            _watch.Restart();
        }

        /// <summary>
        /// 自 Start 以来的毫秒数
        /// </summary>
        public long Now
        {
            get { return _watch.ElapsedMilliseconds; }
        }
    }
}
