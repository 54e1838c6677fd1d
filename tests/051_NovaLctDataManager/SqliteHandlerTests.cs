using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Nova.Database;
using Xunit;

namespace Tests.NovaLctDataManager
{
    public class SqliteHandlerTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "hJ_051_" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            try { File.Delete(_file); } catch (IOException) { }
        }

        private void Exec(params string[] sqls)
        {
            using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + _file + ";Version=3"))
            {
                conn.Open();
                foreach (string sql in sqls)
                    using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void FullScreenCoefficientsAreWrittenAndReadBackWithTheirGaps()
        {
            var handler = new FullScreenSqliteHandler();
            Assert.Equal(DBOperationType.DB_SUCCESS, handler.CreatDatabase(_file, "", "wall", 4, 2, AccessDatabaseType.Screen));

            string description;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(DBOperationType.DB_SUCCESS, handler.LoadDatabase(_file, "", out description, out cols, out rows, out type));
            Assert.Equal(new object[] { "wall", 4L, 2L, AccessDatabaseType.Screen }, new object[] { description, cols, rows, type });

            var written = new ManualResetEvent(false);
            DBOperationType writeRes = DBOperationType.DB_OTHERS;
            handler.WriteCoefsCompletedEvent += (s, e) => { writeRes = e.WriteRes; written.Set(); };
            // Columns 1..2 of rows 0..1; 5000 is stored as the 12-bit maximum.
            ushort[] coefs = new ushort[4 * 9];
            for (int i = 0; i < coefs.Length; i++)
                coefs[i] = (ushort)(i + 1);
            coefs[0] = 5000;
            Assert.Equal(DBOperationType.DB_INVALID_PARAS, handler.WriteCoefficients("", 1, 0, 4, 1, new ushort[8 * 9]));
            Assert.Equal(DBOperationType.DB_SUCCESS, handler.WriteCoefficients("", 1, 0, 2, 1, coefs));
            Assert.True(written.WaitOne(10000));
            Assert.Equal(DBOperationType.DB_SUCCESS, writeRes);

            var read = new ManualResetEvent(false);
            ReadCoefsCompletedEventArgs args = null;
            handler.ReadCoefsCompletedEvent += (s, e) => { args = e; read.Set(); };
            Assert.Equal(DBOperationType.DB_SUCCESS, handler.ReadCoefficients(0, 0, 2, 1));
            Assert.True(read.WaitOne(10000));

            Assert.Equal(DBOperationType.DB_DATALACK, args.ReadCoefsRes);
            Assert.Equal(new List<Point> { new Point(0, 0), new Point(0, 1) }, args.ReadEmptyCoefsPixList);
            ushort[] back = args.ReadZone.Coefficients;
            Assert.Equal(6 * 9, back.Length);
            Assert.Equal(4095, back[9]);
            Assert.Equal(coefs[1], back[10]);
            Assert.Equal(coefs[3 * 9 + 8], back[5 * 9 + 8]);
            Assert.False(handler.ValidateCoefTypeExist(CoefType.LowLumCoeff));
            handler.CloseDatabase();
        }

        [Fact]
        public void CabinetCoefficientsAreReadThroughTheCatalog()
        {
            Exec("create table ScreenInfo (Description text, PixelCols integer, PixelRows integer, DBType text, IsFull text)",
                 "create table CabinetCatalog (CabinetName text, IsCorrectCompleted text, CoefFinishedRatio real, CabinetPixCols integer, CabinetPixRows integer, CorrectTime datetime, SoftwareVer text)",
                 "create table Coefficients (CabinetName text, PixelCol integer, PixelRow integer, x1 integer, x2 integer, x3 integer, x4 integer, x5 integer, x6 integer, x7 integer, x8 integer, x9 integer, x10 integer, x11 integer)",
                 "create table config (ConfigName text, ConfigValue text)",
                 "insert into ScreenInfo values ('wall',4,2,'Cabinet','Full')",
                 "insert into CabinetCatalog values ('C1','true',0.5,2,1,'2024-05-06 07:08:09','1.0')");
            // Pixel (0,0) stored encoded (XOR 3099, diagonal raised by 1503) in x1,x5,x9,x2,x6,x10,x4,x7,x11 order.
            int[] m = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            int[] raw = new int[9];
            for (int i = 0; i < 9; i++)
                raw[i] = ((i % 4 == 0) ? m[i] + 1503 : m[i]) ^ 3099;
            Exec(string.Format("insert into Coefficients values ('C1',0,0,{0},{1},0,{2},{3},{4},{5},0,{6},{7},{8})",
                raw[0], raw[3], raw[6], raw[1], raw[4], raw[7], raw[2], raw[5], raw[8]));

            ICabinetScreenAccessor handler = new CabinetSqliteHandler();
            string description;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(CabinetDBOperateResType.DB_SUCCESS, handler.LoadDatabase(_file, "", out description, out cols, out rows, out type));
            Assert.Equal(AccessDatabaseType.Cabinet, type);
            Assert.Equal(new List<string> { "C1" }, handler.CompletedCabinetNameList);

            CabinetScreenAccessor.CabinetCoefsInfo info;
            List<Point> empty;
            Assert.Equal(CabinetDBOperateResType.DB_DATALACK, handler.ReadCoefficients("C1", 0, 0, 1, 0, out info, out empty));
            Assert.Equal(new List<Point> { new Point(1, 0) }, empty);
            Assert.Equal(new ushort[] { 1, 4, 7, 2, 5, 8, 3, 6, 9 }, info.Coefficients.Take(9).ToArray());
            Assert.Equal(CabinetDBOperateResType.DB_INVALID_PARAS, handler.ReadCoefficients("C1", 0, 0, 2, 0, out info, out empty));
            Assert.Null(info);

            bool done;
            double ratio;
            DateTime time;
            string ver;
            Assert.Equal(CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA, handler.GetCabinetInfo("C2", out done, out ratio, out cols, out rows, out time, out ver));
            Assert.False(handler.ValidateCoefTypeExist(CoefType.LowLumCoeff));

            handler.CloseDatabase();
            Assert.Equal(CabinetDBOperateResType.DB_NOCONNECTION, handler.ReadCoefficientsLowLum("C1", 0, 0, 1, 0, out info, out empty));
        }

        [Fact]
        public void MissingFileOrTablesAreReported()
        {
            string description;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(DBOperationType.DB_INVALID_PASSWORD,
                new FullScreenSqliteHandler().LoadDatabase(_file, "", out description, out cols, out rows, out type));
            Assert.False(File.Exists(_file));

            Exec("create table Other (Id integer)");
            Assert.Equal(CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA,
                new CabinetSqliteHandler().LoadDatabase(_file, "", out description, out cols, out rows, out type));
        }
    }
}
