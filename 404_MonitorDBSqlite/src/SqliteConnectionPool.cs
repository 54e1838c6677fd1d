/*
 * Keeps one shared connection per database path for the whole process and creates it on first
 * request.
 */
using SQLite;
using System.Collections.Generic;
using System.Security;

namespace Monitor.DB.Sqlite
{
    public class SqliteConnectionPool
    {
        private  static Dictionary<string, SQLiteConnection> connectionDic = new Dictionary<string, SQLiteConnection>();

        private static object lockObj =new object();

        public static SQLiteConnection GetConnection(string dbpath)
        {
            // The lock stops two threads from each creating a connection for the same path; paths
            // match as exact strings, so two spellings of one file get two connections.
            lock (lockObj)
            {
                if (!connectionDic.ContainsKey(dbpath))
                {
                    connectionDic.Add(dbpath, new SQLiteConnection(dbpath, true));
                }

                return connectionDic[dbpath];
            }
        }
    }
}
