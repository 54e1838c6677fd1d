using System;
using System.IO;
using System.Linq;
using Monitor.DB.Shared;
using Monitor.DB.Sqlite;
using Xunit;

namespace Tests.MonitorDBSqlite
{
    public class SQLiteDBAccesserTests
    {
        private static string NewDbPath()
        {
            return Path.Combine(Path.GetTempPath(), "h9_monitor_" + Guid.NewGuid().ToString("N") + ".db");
        }

        [Fact]
        public void RowsAreStoredChangedAndDeleted()
        {
            var db = new SQLiteDBAccesser<T_KeyValue>(NewDbPath());

            Assert.True(db.Insert(new[] { new T_KeyValue { Key = "a", Value = "1" }, new T_KeyValue { Key = "b", Value = "2" } }.ToList()));
            T_KeyValue a = db.GetModel(m => m.Key == "a");
            a.Value = "10";
            Assert.True(db.Update(a));

            Assert.Equal("10", db.GetModel(m => m.Key == "a").Value);
            Assert.Equal(1, db.Delete(m => m.Key == "b"));
            Assert.Equal(new[] { "a" }, db.GetModels(m => true).Select(m => m.Key).ToArray());
        }

        [Fact]
        public void AccessersOfOneFileShareTheirRows()
        {
            string path = NewDbPath();
            new SQLiteDBAccesser<T_KeyValue>(path).Insert(new T_KeyValue { Key = "k", Value = "v" });

            Assert.Equal("v", new SQLiteDBAccesser<T_KeyValue>(path).GetModel(m => m.Key == "k").Value);
        }

        [Fact]
        public void FailedTransactionLeavesNoRows()
        {
            var db = new SQLiteDBAccesser<T_KeyValue>(NewDbPath());

            Assert.Throws<InvalidOperationException>(() => db.RunTransaction(() =>
            {
                db.Insert(new T_KeyValue { Key = "x" });
                throw new InvalidOperationException();
            }));
            Assert.Empty(db.GetModels(m => true));
        }

        [Fact]
        public void MonitorRecordsGoToTheDataFile()
        {
            Assert.Equal("NewmonitorData.DB", Path.GetFileName(SqliteDBConfig.GetDefaultDBFile<T_ScreenScanBDMonitor>().Replace('\\', '/')));
            Assert.Equal(SqliteDBConfig.DefaultDBFile, Path.GetFileName(SqliteDBConfig.GetDefaultDBFile<T_KeyValue>().Replace('\\', '/')));
        }
    }
}
