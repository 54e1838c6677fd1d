/*
 * Hands out a new SQLite accesser for each requested model type.
 */
using Monitor.DB.Shared;

namespace Monitor.DB.Sqlite
{
    public class SQLiteDBContext : DBContextBase
    {
        public override IDBAccesser<TModel> GetAccesser<TModel>()
        {


            return new SQLiteDBAccesser<TModel>();
        }
    }
}
