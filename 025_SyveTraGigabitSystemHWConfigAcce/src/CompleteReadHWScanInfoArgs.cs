/*
 * Holds the outcome of reading hardware scan information as a single success flag.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class CompleteReadHWScanInfoArgs
    {

        /// <summary>
        /// 是否完整查询成功
        /// </summary>
        public bool IsSuccess { get; set; }

    }
}
