using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Nova.Database;
using Nova.Lct.DataManager;
using Xunit;
using DbType = Lx.CSharp.Common.Other.Enum.DbType;

namespace Tests.NovaLctDataManager
{
    public class CorrectionDataManagerApiLayerTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "h48_051_" + Guid.NewGuid().ToString("N") + ".db");

        private string ConnString
        {
            get { return string.Format("Data Source = {0};Version = 3;Password = {1}", _file, ""); }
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

        public CorrectionDataManagerApiLayerTests()
        {
            Exec("create table ScreenInfo (Description text, PixelCols integer, PixelRows integer, DBType text, IsFull text)",
                 "create table CabinetCatalog (CabinetName text, IsCorrectCompleted text, CoefFinishedRatio real, CabinetPixCols integer, CabinetPixRows integer, CorrectTime datetime, SoftwareVer text)",
                 "create table Coefficients (CabinetName text, PixelCol integer, PixelRow integer, x1 integer, x2 integer, x3 integer, x4 integer, x5 integer, x6 integer, x7 integer, x8 integer, x9 integer, x10 integer, x11 integer)",
                 "create table config (ConfigName text, ConfigValue text)",
                 "create table CabMeasValues (CabinetName text, Cx real, Cy real, Lum real, CorrectMode text)");
        }

        public void Dispose()
        {
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            try { File.Delete(_file); } catch (IOException) { }
        }

        // Stores one pixel's matrix the way the reader expects it: XOR 3099, diagonal raised by
        // 1503, matrix positions 0..8 in columns x1,x5,x9,x2,x6,x10,x4,x7,x11.
        private void StorePixel(string cabinet, int col, int row, int[] m)
        {
            int[] raw = new int[9];
            for (int i = 0; i < 9; i++)
                raw[i] = ((i % 4 == 0) ? m[i] + 1503 : m[i]) ^ 3099;
            Exec(string.Format("insert into Coefficients values ('{0}',{1},{2},{3},{4},0,{5},{6},{7},{8},0,{9},{10},{11})",
                cabinet, col, row, raw[0], raw[3], raw[6], raw[1], raw[4], raw[7], raw[2], raw[5], raw[8]));
        }

        [Fact]
        public void CabinetCoefficientsAreReadAndDecoded()
        {
            Exec("insert into CabinetCatalog values ('C1','true',1,2,1,'2024-05-06 07:08:09','1.0')");
            StorePixel("C1", 0, 0, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            StorePixel("C1", 1, 0, new[] { 10, 0, 0, 0, 20, 0, 0, 0, 30 });

            ushort[] coefs;
            List<Point> empty;
            var res = CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(_file, "", "C1", 0, 0, 2, 1, out coefs, out empty);

            Assert.Equal(CabinetDBOperateResType.Success, res);
            Assert.Empty(empty);
            // Each pixel comes back transposed.
            Assert.Equal(new ushort[] { 1, 4, 7, 2, 5, 8, 3, 6, 9, 10, 0, 0, 0, 20, 0, 0, 0, 30 }, coefs);
        }

        [Fact]
        public void AreaWithAMissingPixelReportsTheGap()
        {
            Exec("insert into CabinetCatalog values ('C1','true',1,2,1,'2024-05-06 07:08:09','1.0')");
            StorePixel("C1", 0, 0, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });

            ushort[] coefs;
            List<Point> empty;
            Assert.Equal(CabinetDBOperateResType.ExistEmptyValue,
                CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(_file, "", "C1", 0, 0, 2, 1, out coefs, out empty));
            Assert.Equal(new List<Point> { new Point(1, 0) }, empty);
        }

        [Fact]
        public void CoefficientAreaOutsideTheCabinetIsRefused()
        {
            Exec("insert into CabinetCatalog values ('C1','true',1,2,1,'2024-05-06 07:08:09','1.0')");
            ushort[] coefs;
            List<Point> empty;
            Assert.Equal(CabinetDBOperateResType.ParamError,
                CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(_file, "", "C1", 1, 0, 2, 1, out coefs, out empty));
            Assert.Equal(CabinetDBOperateResType.RecordNotExist,
                CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(_file, "", "C1", 0, 0, 1, 1, out coefs, out empty));
        }

        [Fact]
        public void CabinetCatalogIsReadBack()
        {
            Exec("insert into CabinetCatalog values ('C1','true',1,64,32,'2024-05-06 07:08:09','1.0')",
                 "insert into CabinetCatalog values ('C2','false',0.5,64,32,'2024-05-06 07:08:09','1.0')");

            bool done;
            double ratio;
            long cols, rows;
            DateTime time;
            string ver;
            var res = CorrectionDataManagerApiLayer.GetCabinetInfo_sqlLite(_file, "", "C2", out done, out ratio, out cols, out rows, out time, out ver);

            Assert.Equal(CabinetDBOperateResType.Success, res);
            Assert.False(done);
            Assert.Equal(0.5, ratio);
            Assert.Equal(64, cols);
            Assert.Equal(32, rows);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), time);
            Assert.Equal(new List<string> { "C1" }, CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(_file, ""));
        }

        [Fact]
        public void ScreenInfoIsLoaded()
        {
            string description;
            long cols, rows;
            AccessDatabaseType type;
            Assert.Equal(DBOperationType.ReadFail,
                CorrectionDataManagerApiLayer.LoadDatabase(DbType.SqlLite, _file, "", out description, out cols, out rows, out type));

            Exec("insert into ScreenInfo values ('wall',640,360,'Cabinet','Full')");
            Assert.Equal(DBOperationType.Success,
                CorrectionDataManagerApiLayer.LoadDatabase(DbType.SqlLite, _file, "", out description, out cols, out rows, out type));
            Assert.Equal("wall", description);
            Assert.Equal(640, cols);
            Assert.Equal(360, rows);
            Assert.Equal(AccessDatabaseType.Cabinet, type);
        }

        [Fact]
        public void MeasuredValuesNeedAllThreeColours()
        {
            Exec("insert into CabMeasValues values ('C1',0.64,0.33,100,'Chrom')",
                 "insert into CabMeasValues values ('C1',0.3,0.6,300,'Chrom')");
            CIE_XYZ r, g, b;
            Nova.Database.CorrectModeType mode;
            Assert.Equal(CabinetDBOperateResType.ExistEmptyValue,
                CorrectionDataManagerApiLayer.ReadCabMeasValues(ConnString, "C1", out r, out g, out b, out mode));

            Exec("insert into CabMeasValues values ('C1',0.15,0.06,50,'Chrom')");
            Assert.Equal(CabinetDBOperateResType.Success,
                CorrectionDataManagerApiLayer.ReadCabMeasValues(ConnString, "C1", out r, out g, out b, out mode));
            Assert.Equal(100, r.Lum);
            Assert.Equal(0.6, g.Cy);
            Assert.Equal(0.15, b.Cx);
            Assert.Equal(Nova.Database.CorrectModeType.Chrom, mode);
        }

        [Fact]
        public void LowLuminanceCoefficientsAreFoundByTheirTable()
        {
            Assert.False(CorrectionDataManagerApiLayer.ValidateCoefTypeExist_CabinetSqlLite(CoefType.LowLUM, _file, ""));
            Exec("create table CoefficientsLowLum (CabinetName text)");
            Assert.True(CorrectionDataManagerApiLayer.ValidateCoefTypeExist_CabinetSqlLite(CoefType.LowLUM, _file, ""));
        }

        [Fact]
        public void NewEncryptionUnpacksEachValue()
        {
            Assert.Equal(255, CorrectionDataManagerApiLayer.DeEncryption8B10B(1023));

            // Only pixels in the first 8 columns and rows of each 16 are decoded.
            int[] coef = new int[9];
            for (int i = 0; i < 9; i++)
                coef[i] = ((i % 4 == 0) ? 1503 : 0) ^ 3099;
            int[] kept = (int[])coef.Clone();
            CorrectionDataManagerApiLayer.DeEncryptionCoefByOffset(8, 0, 0, kept, false);
            Assert.Equal(coef, kept);
            CorrectionDataManagerApiLayer.DeEncryptionCoefByOffset(7, 23, 0, coef, false);
            Assert.Equal(new int[9], coef);
        }
    }
}
