/*
 * Stores string cache entries, keyed by an id, in a SQLite file table named CacheData, with each
 * row holding content and a format label. Init must run first. It creates the database file if
 * absent, opens one connection kept in _dbConnection, and creates the table when it does not
 * exist. AddOrUpdateCache, FindCache and DeleteCache then run parameterised statements over that
 * shared connection through SqliteUtils, and Close releases it.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Nova.SampleFrameWork.Common;
using System.Data;
using Nova.SampleFrameWork.Utilities;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.Cache
{
    public class ObjectCacheManager : NormalSingleton<ObjectCacheManager>
    {
        private string _dbName;
        private string _tableName;

        /// <summary>
        /// dbName serves as both the file path and the connection's Data Source. The order matters
        /// because the table check needs the open connection.
        /// </summary>
        public void Init(string dbName,string tableName)
        {
            _dbName = dbName;
            _tableName = tableName;
            CheckDataBase();
            ConnectToDatabase();
            CheckDataTable();

        }

        public void Close()
        {
            if(_dbConnection != null)
            {
                _dbConnection.Close();
                _dbConnection.Dispose();
            }
        }

        private void ConnectToDatabase()
        {
            _dbConnection = new SQLiteConnection("Data Source=" + _dbName + ";Version=3;");
            _dbConnection.Open();
        }

        /// <summary>
        /// 添加缓存
        /// </summary>
        public bool AddOrUpdateCache(string cacheId,string content ,string format)
        {
           

            // REPLACE INTO removes any existing row with the same CacheId primary key before
            // inserting, so a repeated id overwrites its content and format.
            var commandText = "REPLACE INTO CacheData(CacheId, CacheContent, CacheFormat) VALUES(@cacheId, @content, @format)";

            var commandParams = new Dictionary<string,object>();
            commandParams.Add("cacheId",cacheId);
            commandParams.Add("content", content);
            commandParams.Add("format",format);

           
            var rowCount = SqliteUtils.ExecuteNonQuery(_dbConnection,commandText ,commandParams);

            if (rowCount > 0)
				return true;
			else
				return false;
        }


        /// <summary>
        /// 寻找缓存
        /// </summary>
        public bool FindCache(string cacheId,out string content,out string format)
        {
            // Both outputs stay empty strings when no row matches, and the method then returns
            // false.
            content = "";
            format = "";

            var commandText = "SELECT * FROM CacheData WHERE CacheId =@cacheId;";

            var commandParams = new Dictionary<string, object>();
            commandParams.Add("cacheId", cacheId);


            var dataTable =  SqliteUtils.ExecuteQuery(_dbConnection, commandText, commandParams);

            // CacheId is the primary key, so at most one row can match and only the first is read.
            if (dataTable.Rows.Count > 0)
            {
                content = dataTable.Rows[0].Field<string>("CacheContent");
                format = dataTable.Rows[0].Field<string>("CacheFormat");

                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// 删除缓存
        /// </summary>
        public bool DeleteCache(string cacheId)
        {
            var commandText = "DELETE FROM CacheData where CacheId=@cacheId;";
            var commandParams = new Dictionary<string,object>();
            commandParams.Add("cacheId",cacheId);

            var rowCount = SqliteUtils.ExecuteNonQuery(_dbConnection,commandText, commandParams);

            if (rowCount > 0)
                return true;
            else
                return false;
        }



        /// <summary>
        /// Creates an empty SQLite file at _dbName only when none exists. Any exception from the
        /// check or the creation yields false instead of propagating.
        /// </summary>
        private bool CheckDataBase()
        {
            try
            {
                var fileExists = File.Exists(_dbName);

                if (!fileExists)
                {
                    SQLiteConnection.CreateFile(_dbName);
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }


        }


        private bool CheckDataTable()
        {
            try
            {
                if (_dbConnection == null)
					return false;
				
				using (var cmd = _dbConnection.CreateCommand())
				{
					// Counts tables named CacheData in sqlite_master. A count of 0 leads to
					// creation, 1 means the table is ready, and above 1 returns false.
					cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'CacheData'";
					object nt = cmd.ExecuteScalar();

					long count = Convert.ToInt64(nt);
					if (count == 0)
					{
						// Declaring CacheId as primary key is what lets REPLACE INTO in
						// AddOrUpdateCache overwrite an entry with the same id.
						cmd.CommandText = @"
                           BEGIN;
                            create table CacheData 
                            (CacheId varchar(200) PRIMARY KEY, CacheContent TEXT, CacheFormat varchar(200));
                           COMMIT;
                           ";
						
						var success = cmd.ExecuteNonQuery();
						return true;
					}
					else if (count > 1)
					{
						return false;
					}

					return true;
				}
            }
            catch (Exception)
            {

                return false;
            }
        }



        /// <summary>
        /// The single connection opened by Init and shared by every query. It stays null until Init
        /// runs.
        /// </summary>
        SQLiteConnection _dbConnection = null;
        

    }
}
