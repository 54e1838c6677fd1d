/*
 * Base row for tables keyed by an auto-incremented integer Id, with UpdateDate defaulting to the
 * local construction time.
 */
using SQLite;
using System;

namespace Monitor.DB.Shared
{
    public class DBModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }



        /// <summary>
        /// 更新/创建时间
        /// </summary>
        public DateTime UpdateDate { get; set; } = DateTime.Now;
    }
}
