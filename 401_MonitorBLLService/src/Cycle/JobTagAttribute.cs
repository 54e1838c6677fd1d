/*
 * An attribute that carries one string mark, set by its constructor and exposed as JobMark.
 */
using System;

namespace Monitor.BLL.Service.Cycle
{
    /// <summary>
    /// 任务标记
    /// </summary>
    class JobTagAttribute : Attribute
    {
        public JobTagAttribute(string mark)
        {
            JobMark = mark;
        }

        public string JobMark { get; set; }
    }
}
