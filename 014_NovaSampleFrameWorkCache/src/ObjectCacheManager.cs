/*
 * Stores text entries keyed by id in a single-table SQLite database file, each with a format
 * string such as Xml or Json. Init must run first: it creates the file if absent, opens one
 * connection held in a field, then creates the CacheData table if it is missing. The add, find and
 * delete methods send parameterized SQL through SqliteUtils on that shared connection, and Close
 * releases it.
 */
using Common.Log;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Nova.SampleFrameWork.Cache
{
    /// <summary>
    /// 缓存数据管理器,用于缓存配置文件
    /// </summary>
    public class ObjectCacheManager : Common.NormalSingleton<ObjectCacheManager>
    {
        /// <summary>
        /// Null until Init opens it; every query method uses this one connection.
        /// </summary>
        private SQLiteConnection _dbConnection = null;

        private string _dbName;

        private string _tableName;

        /// <summary>
        /// The order matters: the file is ensured before the connection opens, and the table check
        /// needs that open connection, returning false while the field is still null.
        /// </summary>
        public void Init(string dbName, string tableName)
        {
            _dbName = dbName;
            _tableName = tableName;
            CheckDataBase();
            ConnectToDatabase();
            CheckDataTable();
        }


        /// <summary>
        /// 关掉
        /// </summary>
        public void Close()
        {
            // The field keeps the disposed object, so Init must run again before any further cache
            // call.
            if (_dbConnection != null) { 
                _dbConnection.Close();
                _dbConnection.Dispose();
            }
        }

        /// <summary>
        ///  连接数据库
        /// </summary>
        private void ConnectToDatabase()
        {
            // The file name is joined straight into the connection string; Version=3 selects the
            // SQLite 3 format.
            _dbConnection = new SQLiteConnection("Data Source=" + _dbName + ";Version=3;");
            _dbConnection.Open();
        }

        /// <summary>
        /// 手动添加缓存数据
        /// 
        /// 添加/更新 文配置文件数据
        /// 配置文件缓存,这样没有文件的实例可以直接读取已 保存的数据
        /// CacheFomat：返回数据的格式Xml Json
        /// </summary>
        /// <param name="cacheId"></param>
        /// <param name="content"></param>
        /// <param name="format"></param>
        public bool AddOrUpdateCache(string cacheId,string content,string format)
        {

             // REPLACE removes any row with the same CacheId primary key and inserts the new one,
             // so one call serves as both add and update.
             string sql = "REPLACE INTO CacheData(CacheId, CacheContent, CacheFormat) VALUES(@cacheId, @content, @format)";
            Dictionary<string,object> values = new  Dictionary<string,object>();
            values.Add("cacheId",cacheId);
            values.Add("content",content);
            values.Add("format",format);

            // A positive affected-row count means the entry was written, whether the id was new or
            // already present.
            int i = SqliteUtils.ExecuteNonQuery(_dbConnection, sql, values);
            if(i>0) {
                return true;
            }
            

            return false;
        }
        
        /// <summary>
        /// 查询缓存数据
        /// </summary>
        /// <param name="cacheId"></param>
        /// <param name="content"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public bool FindCache(string cacheId, out string content,out string format)
        {
            // Both outputs start empty, so callers get defined values when no row matches.
            content = "";
            format = "";

            string sql = "SELECT * FROM CacheData WHERE CacheId =@cacheId;";
            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("cacheId", cacheId);


            DataTable result= SqliteUtils.ExecuteQuery(_dbConnection, sql, values);
            // CacheId is the primary key, so at most one row can match, and row 0 is that entry.
            if (result.Rows.Count>0)
            {
                content= result.Rows[0].Field<string>("CacheContent");
                format = result.Rows[0].Field<string>("CacheFormat");
                return true;
            }
            return false;
        }


        /// <summary>
        /// 删除缓存
        /// </summary>
        /// <param name="cacheId"></param>
        /// <returns></returns>
        public bool DeleteCache(string cacheId)
        {
            string sql = "DELETE FROM CacheData where CacheId=@cacheId;";
            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("cacheId", cacheId);


            // A count of zero means no row had that id, which is reported as false.
            int i = SqliteUtils.ExecuteNonQuery(_dbConnection, sql, values);
            if (i > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查数据库文件是否存在
        /// </summary>
        private bool CheckDataBase()
        {

            try
            {
                // An existing file is left as it is; a failure is logged and reported as false
                // rather than thrown.
                bool isFileExisted = File.Exists(_dbName);
                if (!isFileExisted)
                {
                    SQLiteConnection.CreateFile(_dbName);
                }
                return true;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog("ObjectCacheManager.CheckDataBase", err);
                return false;
            }
        }

        /// <summary>
        /// 检查数据库表
        /// </summary>
        private bool CheckDataTable()
        {
            try
            {
                if (_dbConnection == null)
                {
                    return false;
                }
                using (SQLiteCommand cmd = _dbConnection.CreateCommand())
                {
                    // This counts schema entries of type table named CacheData; the count is
                    // converted to long before it is compared.
                    cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'CacheData'";
                    Object result = cmd.ExecuteScalar();

                    //判断是否需要重新创建数据库 
                    long num = Convert.ToInt64(result);
                    if (num == 0)
                    {

                        // Making CacheId the primary key keeps ids unique, which the REPLACE in
                        // AddOrUpdateCache relies on.
                        cmd.CommandText = @"
                           BEGIN;
                            create table CacheData 
                            (CacheId varchar(200) PRIMARY KEY, CacheContent TEXT, CacheFormat varchar(200));
                           COMMIT;
                           ";
                        int rtn = cmd.ExecuteNonQuery();

                        return true;
                    }
                    else if (num > 1) //单表的数据库，必须==1
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception err)
            {
                // Any failure in the check or in creating the table is logged under this method's
                // name and returned as false.
                LogHelper.WriteLog("ObjectCacheManager.CheckDataTable", err);
                return false;
            }
        }
    }
}
