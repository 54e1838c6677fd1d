using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace SyveTra.Correction.CorrectionCoefAnalysis
{
    /// <summary>
    /// 模组/箱体系数数据库（*.db）解析：库中每张表对应一个模组（或箱体、屏）ID，
    /// 表中每行存一类系数（Name 列为类别，即系数类型 CoefType2 的名称，Data 列为小端序的数据块）。
    /// The tree gives no layout of these files: the table-per-ID rule comes from the callers
    /// ("each table name in the database is taken as a module ID"); the column names, the row
    /// names below and the little-endian packing are placeholders.
    /// </summary>
    public class CoefAnalysis
    {
        /// <summary>Row names (placeholders).</summary>
        public const string CommonCoefName = "CommonCorrection";
        public const string LowLumCoefName = "LowLumCorrection";
        public const string MultiLayerBrightCoefName = "MultiLayerBrightCorrection";
        public const string MultiLayerDarkCoefName = "MultiLayerDark";
        public const string GrayScaleListName = "GrayScaleList";
        public const string GrayIntervalListName = "GrayIntervalList";
        public const string CoefCountName = "CoefCount";
        public const string GrayMapCountName = "GrayMapCount";
        public const string HeightName = "Height";

        private SQLiteConnection _connection;

        /// <summary>
        /// 打开数据库；文件不存在或打不开时返回false
        /// </summary>
        public bool OpenDataBase(string filePath)
        {
            CloseDataBase();
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return false;
            }
            try
            {
                var builder = new SQLiteConnectionStringBuilder { DataSource = filePath, ReadOnly = true, FailIfMissing = true };
                _connection = new SQLiteConnection(builder.ToString());
                _connection.Open();
                // A file that is not a SQLite database fails here rather than at the first read.
                using (var cmd = new SQLiteCommand("SELECT count(*) FROM sqlite_master", _connection))
                {
                    cmd.ExecuteScalar();
                }
                return true;
            }
            catch (Exception)
            {
                CloseDataBase();
                return false;
            }
        }

        /// <summary>
        /// 关闭数据库（未打开时什么也不做）
        /// </summary>
        public void CloseDataBase()
        {
            if (_connection != null)
            {
                _connection.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// 库中所有表名，即所有模组（屏）ID
        /// </summary>
        public bool GetScreenList(out List<string> screenList)
        {
            screenList = new List<string>();
            if (_connection == null)
            {
                return false;
            }
            using (var cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name", _connection))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    screenList.Add(reader.GetString(0));
                }
            }
            return true;
        }

        /// <summary>
        /// 读该ID的普通（亮度）校正系数
        /// </summary>
        public bool GetCoefsByCommonAll(string id, out ushort[] coefs)
        {
            coefs = ToUShorts(ReadBlob(id, CommonCoefName));
            return coefs != null;
        }

        /// <summary>
        /// 读该ID的低亮校正系数
        /// </summary>
        public bool GetCoefsByLowLumAll(string id, out ushort[] coefs)
        {
            coefs = ToUShorts(ReadBlob(id, LowLumCoefName));
            return coefs != null;
        }

        /// <summary>
        /// 读该ID的多图层系数：暗线（亮线亮度）系数与亮度系数
        /// </summary>
        public bool GetCoefsByMultiLayerAll(string id, out ushort[] darkCoefs, out ushort[] brightCoefs)
        {
            darkCoefs = ToUShorts(ReadBlob(id, MultiLayerDarkCoefName));
            brightCoefs = ToUShorts(ReadBlob(id, MultiLayerBrightCoefName));
            return brightCoefs != null;
        }

        /// <summary>
        /// 读该ID的多图层灰阶分层信息
        /// </summary>
        public bool GetLayerInterval(string id, out int[] grayScaleList, out byte[] grayIntervalList,
            out int[] coefCount, out byte[] grayMapCount, out int height)
        {
            grayScaleList = ToInts(ReadBlob(id, GrayScaleListName));
            grayIntervalList = ReadBlob(id, GrayIntervalListName);
            coefCount = ToInts(ReadBlob(id, CoefCountName));
            grayMapCount = ReadBlob(id, GrayMapCountName);
            int[] heightValue = ToInts(ReadBlob(id, HeightName));
            height = heightValue != null && heightValue.Length > 0 ? heightValue[0] : 0;
            return grayScaleList != null && grayIntervalList != null;
        }

        internal byte[] ReadBlob(string id, string name)
        {
            if (_connection == null || !HasTable(id))
            {
                return null;
            }
            // The table name was checked against sqlite_master above; only the row name is a value.
            string sql = "SELECT Data FROM \"" + id.Replace("\"", "\"\"") + "\" WHERE Name = @name";
            using (var cmd = new SQLiteCommand(sql, _connection))
            {
                cmd.Parameters.AddWithValue("@name", name);
                object value = cmd.ExecuteScalar();
                return value == null || value is DBNull ? null : (byte[])value;
            }
        }

        /// <summary>
        /// 该ID表中所有行的名称
        /// </summary>
        internal List<string> ReadNames(string id)
        {
            var names = new List<string>();
            if (_connection == null || !HasTable(id))
            {
                return names;
            }
            // The table name was checked against sqlite_master above.
            using (var cmd = new SQLiteCommand("SELECT Name FROM \"" + id.Replace("\"", "\"\"") + "\"", _connection))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    names.Add(reader.GetString(0));
                }
            }
            return names;
        }

        private bool HasTable(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }
            using (var cmd = new SQLiteCommand("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name", _connection))
            {
                cmd.Parameters.AddWithValue("@name", id);
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }

        internal static ushort[] ToUShorts(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            var result = new ushort[data.Length / 2];
            Buffer.BlockCopy(data, 0, result, 0, result.Length * 2);
            return result;
        }

        internal static int[] ToInts(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            var result = new int[data.Length / 4];
            Buffer.BlockCopy(data, 0, result, 0, result.Length * 4);
            return result;
        }
    }
}
