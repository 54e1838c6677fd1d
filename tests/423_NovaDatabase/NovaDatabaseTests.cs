using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Nova.Database;
using Xunit;

namespace Tests.NovaDatabase
{
    // The accessors talk to Jet (Access) files through OLE DB, which only Windows provides, so
    // these tests cover the rules the accessors check before they reach a database.
    public class CabinetScreenAccessorTests
    {
        [Fact]
        public void WithoutLoadedDatabaseReadsAndWritesReportNoConnection()
        {
            CabinetScreenAccessor accessor = new CabinetScreenAccessor();
            List<CabinetDBOperateResType> completed = new List<CabinetDBOperateResType>();
            accessor.WriteCoefsCompletedEvent += (s, e) => completed.Add(e.WriteRes);

            CabinetScreenAccessor.CabinetCoefsInfo info;
            List<Point> empty;
            Assert.Equal(CabinetDBOperateResType.DB_NOCONNECTION, accessor.ReadCoefficients("C1", 0, 0, 1, 1, out info, out empty));
            Assert.Null(info);
            Assert.Equal(CabinetDBOperateResType.DB_NOCONNECTION, accessor.WriteCabCoefficients("C1", 0, 0, 0, 0, new ushort[9]));
            Assert.Equal(CabinetDBOperateResType.DB_NOCONNECTION, Assert.Single(completed));

            CIE_XYZ[] measures;
            Assert.Equal(CabinetDBOperateResType.DB_NOCONNECTION, accessor.ReadCabMeasures("C1", 0, 0, 1, 1, out measures, out empty));
            Assert.NotNull(empty);
            Assert.Empty(accessor.CompletedCabinetNameList);
            Assert.False(accessor.IsDatabaseBusy);
        }

        [Fact]
        public void LoadOfAMissingFileIsRefused()
        {
            CabinetScreenAccessor accessor = new CabinetScreenAccessor();
            string path = Path.Combine(Path.GetTempPath(), "h48_" + Guid.NewGuid().ToString("N") + ".db");
            string description;
            long cols, rows;
            AccessDatabaseType type;

            Assert.Equal(CabinetDBOperateResType.DB_INVALID_PASSWORD, accessor.LoadDatabase(path, "", out description, out cols, out rows, out type));
            Assert.Equal(-1, cols);
            Assert.Equal(System.Data.ConnectionState.Closed, accessor.DBConnectionState);
        }

        [Fact]
        public void CloseRaisesTheCloseEvent()
        {
            CabinetScreenAccessor accessor = new CabinetScreenAccessor();
            int closed = 0;
            accessor.DBCloseEvent += (s, e) => closed++;
            accessor.CloseDatabase();
            Assert.Equal(1, closed);
        }
    }

    public class FullScreenAccessorTests
    {
        [Fact]
        public void CreateRejectsAnEmptyScreenSize()
        {
            FullScreenAccessor accessor = new FullScreenAccessor();
            string path = Path.Combine(Path.GetTempPath(), "h48_" + Guid.NewGuid().ToString("N") + ".db");
            Assert.Equal(DBOperationType.DB_INVALID_PARAS, accessor.CreatDatabase(path, "", "d", 0, 10, AccessDatabaseType.Screen));
            Assert.False(File.Exists(path));
        }
    }
}
