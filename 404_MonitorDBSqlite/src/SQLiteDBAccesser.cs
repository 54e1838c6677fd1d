/*
 * Wraps a sqlite-net connection for one model type with insert, update, delete, query and
 * transaction calls. The constructor takes the pooled connection for its database file and creates
 * the model's table on it. Every method then locks that connection object, so accessers for any
 * models that share a file run their calls one at a time. Write methods report success by
 * comparing the affected-row count with the count they expected.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security;

namespace Monitor.DB.Sqlite
{
    public class SQLiteDBAccesser<TModel> : Monitor.DB.Shared.IDBAccesser<TModel> where TModel: new()
    {
        SQLite.SQLiteConnection sqlite;
        /// <summary>
        /// The file comes from SqliteDBConfig, so mapped model types open their own data file and
        /// all others open the default file.
        /// </summary>
        public SQLiteDBAccesser()
            : this(SqliteDBConfig.GetDefaultDBFile<TModel>())
        {
           
        }
        public SQLiteDBAccesser(string dbpath)
        {
            sqlite = SqliteConnectionPool.GetConnection(dbpath);
            try
            {
                // CreateTable creates the table for TModel if it does not exist yet.
                sqlite.CreateTable<TModel>();
            }
            catch (Exception ex)
            {

            }
        }
        public bool Insert(List<TModel> models)
        {
            lock (sqlite)
            {
                // True only when every row was inserted; an empty list gives 0 == 0, so true.
                var result = sqlite.InsertAll(models) == models.Count();
                return result;
            }
            
        }

        public bool Update(TModel model)
        {
            lock (sqlite)
            {
                // Update finds the row by primary key, so a model whose key matches no row affects
                // 0 rows and gives false.
                var result = sqlite.Update(model) == 1;
                return result;
            }

            
        }
        public bool Update(List<TModel> model)
        {
            lock (sqlite)
            {
                var result = sqlite.UpdateAll(model) == model.Count;
                return result;
            }
        }

        public int Delete(Expression<Func<TModel, bool>> where)
        {
            lock (sqlite)
            {
                // Returns how many rows the predicate removed.
                return sqlite.Table<TModel>().Delete(where);
            }
        }

        public TModel GetModel(Expression<Func<TModel, bool>> where)
        {
            // Reads take the same connection lock as the writes.
            lock (sqlite)
            {
                // Gives default(TModel), which is null for reference types, when no row matches.
                return sqlite.Table<TModel>().Where(where).FirstOrDefault();
            }
        }

        public IEnumerable<TModel> GetModels(Expression<Func<TModel, bool>> where)
        {
            // Runs the query against the shared connection under its lock and returns the rows.
            lock (sqlite)
            {
                // ToList runs the query before the lock is released, so the caller never
                // enumerates the connection unlocked.
                return sqlite.Table<TModel>().Where(where).ToList();
            }
        }

        public bool RunTransaction(Action action)
        {
            lock (sqlite)
            {
                try
                {
                    // The connection lock is reentrant, so the action may call this accesser's
                    // other methods on the same thread; true means the transaction committed.
                    sqlite.RunInTransaction(action);
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public bool Insert(TModel model)
        {
            lock (sqlite)
            {
                var result = sqlite.Insert(model) == 1;
                return result;
            }

            
        }
    }
}
