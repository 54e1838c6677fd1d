using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Monitor.DB.Shared;
using Monitor.DB.Shared.Models;
using SQLite;
using Xunit;

namespace Tests.MonitorDBShared
{
    public class TableModelTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "monitor_" + Guid.NewGuid().ToString("N") + ".db");
        private readonly SQLiteConnection _db;

        public TableModelTests()
        {
            _db = new SQLiteConnection(_file);
        }

        public void Dispose()
        {
            _db.Close();
            File.Delete(_file);
        }

        [Fact]
        public void ScreenKeyTablesHoldOneRowPerScreen()
        {
            _db.CreateTable<T_ScreenMonitorConfig>();
            _db.Insert(new T_ScreenMonitorConfig { ScreenKey = "COM3-000000001-0", ReadTypes = "Temp" });
            Assert.Throws<SQLiteException>(() => _db.Insert(new T_ScreenMonitorConfig { ScreenKey = "COM3-000000001-0" }));

            _db.InsertOrReplace(new T_ScreenMonitorConfig { ScreenKey = "COM3-000000001-0", ReadTypes = "Fan", IsMonitorEnable = true });
            T_ScreenMonitorConfig row = _db.Table<T_ScreenMonitorConfig>().Single();
            Assert.Equal("Fan", row.ReadTypes);
            Assert.True(row.IsMonitorEnable);

            _db.CreateTable<T_SpotCheckConfig>();
            _db.Insert(new T_SpotCheckConfig { ScreenKey = "k", CycleConfigs = "[]" });
            Assert.Equal("[]", _db.Find<T_SpotCheckConfig>("k").CycleConfigs);
        }

        [Fact]
        public void IdTablesNumberRowsAndAllowRepeatedKeys()
        {
            _db.CreateTable<T_KeyValue>();
            DateTime when = new DateTime(2024, 5, 6, 7, 8, 9);
            _db.Insert(new T_KeyValue { Key = "lang", Value = "en", UpdateDate = when });
            _db.Insert(new T_KeyValue { Key = "lang", Value = "zh" });
            List<T_KeyValue> rows = _db.Table<T_KeyValue>().OrderBy(r => r.Id).ToList();
            Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.Id));
            Assert.Equal(when, rows[0].UpdateDate);

            _db.CreateTable<T_ParameterConfig>();
            _db.Insert(new T_ParameterConfig { ScreenKey = "s", ReadType = "Temp", ReadEnable = true });
            _db.Insert(new T_ParameterConfig { ScreenKey = "s", ReadType = "Temp" });
            Assert.Equal(2, _db.Table<T_ParameterConfig>().Count(r => r.ScreenKey == "s"));

            _db.CreateTable<T_ScreenTopology>();
            _db.Insert(new T_ScreenTopology { ScreenKey = "s", X = 10, Width = 640 });
            Assert.Equal(640, _db.Table<T_ScreenTopology>().Single(r => r.ScreenKey == "s").Width);
        }
    }
}
