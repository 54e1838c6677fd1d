using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace SyveTra.GigabitSystem.MonitorDataAccessor
{
    /// <summary>
    /// 监控数据库访问 (written for the build: the tree does not hold this class; only the members
    /// its callers use). The monitor's SQLite database is MonitorData.db beside the program (the
    /// file name is a placeholder: the tree does not name it); InsertBrightLog runs the given
    /// statements in one transaction and reports whether all of them ran.
    /// </summary>
    public class MonitorDataAccessor
    {
        private static readonly MonitorDataAccessor _instance = new MonitorDataAccessor();
        private readonly object _lock = new object();

        public static MonitorDataAccessor Instance()
        {
            return _instance;
        }

        public string DataBaseFile { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MonitorData.db");

        public bool InsertBrightLog(List<string> cmds)
        {
            try
            {
                lock (_lock)
                {
                    using (var conn = new SQLiteConnection("Data Source=" + DataBaseFile))
                    {
                        conn.Open();
                        using (var tran = conn.BeginTransaction())
                        {
                            foreach (string sql in cmds)
                            {
                                using (var cmd = new SQLiteCommand(sql, conn, tran))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            tran.Commit();
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
