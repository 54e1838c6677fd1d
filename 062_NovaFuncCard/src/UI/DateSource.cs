using System;
using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// One dated content record, identified by Id.
    /// </summary>
    public class DateSource
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 拷贝
        /// </summary>
        public DateSource GetClone()
        {
            return LClone.GetClone<DateSource>(this);
        }
    }

    /// <summary>
    /// 删除资源事件类
    /// </summary>
    public class DeleteSourceEventArgs:System.EventArgs
    {
        /// <summary>
        /// Despite its name, this holds the whole DateSource being deleted.
        /// </summary>
        public DateSource Date { get; set; }
    }
}
