using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using SyveTra.Correction.CorrectionCoefAnalysis;
using Xunit;

namespace Tests.CorrectionCoefAnalysis
{
    public class CoefAnalysisTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "coefanalysis_" + Guid.NewGuid().ToString("N") + ".db");

        private static byte[] Bytes(ushort[] values)
        {
            var bytes = new byte[values.Length * 2];
            Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// A module database: one table per module ID, one row per kind of data.
        /// </summary>
        private void CreateDb(params Tuple<string, string, byte[]>[] rows)
        {
            using (var connection = new SQLiteConnection("Data Source=" + _path))
            {
                connection.Open();
                var tables = new HashSet<string>();
                foreach (var row in rows)
                {
                    if (tables.Add(row.Item1))
                    {
                        new SQLiteCommand("CREATE TABLE \"" + row.Item1 + "\" (Name TEXT, Data BLOB)", connection).ExecuteNonQuery();
                    }
                    var insert = new SQLiteCommand("INSERT INTO \"" + row.Item1 + "\" (Name, Data) VALUES (@n, @d)", connection);
                    insert.Parameters.AddWithValue("@n", row.Item2);
                    insert.Parameters.AddWithValue("@d", row.Item3);
                    insert.ExecuteNonQuery();
                }
            }
            SQLiteConnection.ClearAllPools();
        }

        public void Dispose()
        {
            CorrectionV4DBOperation.CloseDB();
            SQLiteConnection.ClearAllPools();
            File.Delete(_path);
        }

        [Fact]
        public void ModuleIDsAreTheTablesAndEachGivesItsCommonCoefficients()
        {
            CreateDb(Tuple.Create("M01", CoefAnalysis.CommonCoefName, Bytes(new ushort[] { 100, 200, 300 })),
                     Tuple.Create("M02", CoefAnalysis.LowLumCoefName, Bytes(new ushort[] { 7 })));
            var analysis = new CoefAnalysis();
            Assert.True(analysis.OpenDataBase(_path));

            analysis.GetScreenList(out List<string> ids);
            Assert.Equal(new[] { "M01", "M02" }, ids);
            Assert.True(analysis.GetCoefsByCommonAll("M01", out ushort[] coefs));
            Assert.Equal(new ushort[] { 100, 200, 300 }, coefs);
            // A module without common coefficients, or an ID that is no table, gives none.
            Assert.False(analysis.GetCoefsByCommonAll("M02", out coefs));
            Assert.False(analysis.GetCoefsByCommonAll("M03", out coefs));
            analysis.CloseDataBase();
        }

        [Fact]
        public void V4ReadCoefsCutsTheAreaOutOfTheStoredMatrix()
        {
            // A 4 x 2 matrix with one value per pixel: row 0 is 0..3, row 1 is 10..13.
            CreateDb(Tuple.Create("CAB1", "common", Bytes(new ushort[] { 0, 1, 2, 3, 10, 11, 12, 13 })),
                     Tuple.Create("CAB1", CorrectionV4DBOperation.WidthName, BitConverter.GetBytes(4)),
                     Tuple.Create("CAB1", CoefAnalysis.HeightName, BitConverter.GetBytes(2)));
            Assert.True(CorrectionV4DBOperation.IsV4DB(_path));
            Assert.True(CorrectionV4DBOperation.OpenDB(_path));

            Assert.True(CorrectionV4DBOperation.ReadCoefs("CAB1", StoredKind.CommonCorrection, 1, 0, 2, 2, out ushort[] area));
            Assert.Equal(new ushort[] { 1, 2, 11, 12 }, area);
            // An area past the matrix, or a kind the cabinet does not hold, fails.
            Assert.False(CorrectionV4DBOperation.ReadCoefs("CAB1", StoredKind.CommonCorrection, 3, 0, 2, 1, out area));
            Assert.False(CorrectionV4DBOperation.ReadCoefs("CAB1", StoredKind.LowLumCorrection, 0, 0, 1, 1, out area));
        }

        [Fact]
        public void V4DBInfoDescribesTheFirstIdAndItsCoefficientTypes()
        {
            // What the coefficient-source page shows when a V4 database is imported.
            CreateDb(Tuple.Create("CAB1", "common", Bytes(new ushort[] { 1 })),
                     Tuple.Create("CAB1", CorrectionV4DBOperation.WidthName, BitConverter.GetBytes(4)),
                     Tuple.Create("CAB1", CoefAnalysis.HeightName, BitConverter.GetBytes(2)),
                     Tuple.Create("CAB1", CorrectionV4DBOperation.DatabaseDBTypeName, BitConverter.GetBytes(2)),
                     Tuple.Create("CAB2", "lowlum", Bytes(new ushort[] { 1 })));
            Assert.False(CorrectionV4DBOperation.GetDBInfo(out CommonDBInfo info, string.Empty));
            Assert.True(CorrectionV4DBOperation.OpenDB(_path));

            Assert.True(CorrectionV4DBOperation.GetDBInfo(out info, string.Empty));
            Assert.Equal(new[] { "CAB1", "CAB2" }, info.ScreenList);
            Assert.Equal(SyveTra.GigabitSystem.Common.DatabaseDBType.Cabinet, info.DatabaseDBType);
            Assert.Equal(SyveTra.GigabitSystem.Common.CoefType.common, Assert.Single(info.TypeList));
            Assert.Equal(4, info.Width);
            Assert.Equal(2, info.Height);
        }

        private enum StoredKind { CommonCorrection, LowLumCorrection }
    }
}
