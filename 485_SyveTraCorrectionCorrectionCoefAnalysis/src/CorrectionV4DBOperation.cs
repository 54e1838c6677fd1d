using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.Correction.CorrectionCoefAnalysis
{
    /// <summary>
    /// V4 校正数据库（*.db）的操作：一次打开一个库，按屏/箱体ID读系数与多图层灰阶分层信息。
    /// 库的格式与 CoefAnalysis 读的模组库相同（每个ID一张表，每行一类数据）；系数行以系数类型 CoefType 的名称命名，
    /// 另有 "Width"、"Height" 行（整数）给出该ID系数矩阵的宽高，每点的系数个数由数据量除以宽×高算出。
    /// The layout is a placeholder, as in CoefAnalysis; so is the V4 test (a SQLite 3 file).
    /// </summary>
    public static class CorrectionV4DBOperation
    {
        /// <summary>Row names (placeholders).</summary>
        public const string WidthName = "Width";
        public const string DynamicGrayScaleListName = "DynamicGrayScaleList";
        public const string DynamicGrayIntervalListName = "DynamicGrayIntervalList";
        public const string TrueLayerCountName = "TrueLayerCount";
        public const string DatabaseDBTypeName = "DatabaseDBType";

        private static readonly byte[] SQLiteHeader = Encoding.ASCII.GetBytes("SQLite format 3\0");
        private static readonly object s_lock = new object();
        private static CoefAnalysis s_db = null;

        /// <summary>
        /// The row GetDBInfo lists (under a CoefType name) for each CoefType2 (275) that is read; the page maps the
        /// listed type to these (UC_CoefFromDB_New).
        /// </summary>
        private static readonly Dictionary<string, string> ListedRows = new Dictionary<string, string>
        {
            { "CommonCorrection", nameof(CoefType.common) },
            { "LowLumCorrection", nameof(CoefType.lowlum) },
            { "MultiLayerBrightCorrection", nameof(CoefType.MultiLayer) },
            { "DynamicCorrection", nameof(CoefType.DynamicData) },
        };

        /// <summary>
        /// 是否为V4数据库（SQLite 3 文件）
        /// </summary>
        public static bool IsV4DB(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return false;
            }
            try
            {
                byte[] head = new byte[SQLiteHeader.Length];
                using (FileStream stream = File.OpenRead(filePath))
                {
                    if (stream.Read(head, 0, head.Length) != head.Length)
                    {
                        return false;
                    }
                }
                for (int i = 0; i < head.Length; i++)
                {
                    if (head[i] != SQLiteHeader[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// 打开数据库（先关闭已打开的）
        /// </summary>
        public static bool OpenDB(string filePath)
        {
            lock (s_lock)
            {
                CloseDBUnlocked();
                var db = new CoefAnalysis();
                if (!db.OpenDataBase(filePath))
                {
                    return false;
                }
                s_db = db;
                return true;
            }
        }

        /// <summary>
        /// 关闭数据库（未打开时也返回true）
        /// </summary>
        public static bool CloseDB()
        {
            lock (s_lock)
            {
                CloseDBUnlocked();
                return true;
            }
        }

        /// <summary>
        /// 读ID下某类系数中 (x, y) 起、width×height 大小的区域，按行排列；
        /// 库未打开、没有该ID/类型或区域越界时返回false
        /// </summary>
        public static bool ReadCoefs<TCoefType>(string id, TCoefType coefType, long x, long y, long width, long height, out ushort[] coefs)
            where TCoefType : struct
        {
            coefs = null;
            lock (s_lock)
            {
                if (s_db == null || x < 0 || y < 0 || width <= 0 || height <= 0)
                {
                    return false;
                }
                string row;
                ushort[] all = CoefAnalysis.ToUShorts(s_db.ReadBlob(id, ListedRows.TryGetValue(coefType.ToString(), out row) ? row : coefType.ToString()));
                long fullWidth = First(id, WidthName, 0);
                long fullHeight = First(id, CoefAnalysis.HeightName, 0);
                if (all == null || fullWidth <= 0 || fullHeight <= 0)
                {
                    return false;
                }
                return Crop(all, fullWidth, fullHeight, x, y, width, height, out coefs);
            }
        }

        /// <summary>
        /// 读ID下某类系数（CoefType）中 (x1, y1) 起、到 (x2, y2)（不含）止的区域，按行排列：更换接收卡/灯板的读
        /// （UC_CoefFromDB_New.ReadCoefCallBackNew）传终点坐标
        /// </summary>
        public static bool ReadCoefs(string id, CoefType coefType, long x1, long y1, long x2, long y2, out ushort[] coefs)
        {
            return ReadCoefs<CoefType>(id, coefType, x1, y1, x2 - x1, y2 - y1, out coefs);
        }

        /// <summary>
        /// 取出矩阵（宽 fullWidth、高 fullHeight，每点系数个数由数据量算出）中的一块区域
        /// </summary>
        internal static bool Crop(ushort[] all, long fullWidth, long fullHeight, long x, long y, long width, long height, out ushort[] coefs)
        {
            coefs = null;
            // The coefficients per pixel follow from the data size and the matrix's size; a
            // 256 x 128 matrix of nine values per pixel holds 256 x 128 x 9 values.
            long perPixel = all.Length / (fullWidth * fullHeight);
            if (x + width > fullWidth || y + height > fullHeight || perPixel == 0 || all.Length % (fullWidth * fullHeight) != 0)
            {
                return false;
            }
            coefs = new ushort[width * height * perPixel];
            for (long row = 0; row < height; row++)
            {
                Array.Copy(all, ((y + row) * fullWidth + x) * perPixel, coefs, row * width * perPixel, width * perPixel);
            }
            return true;
        }

        /// <summary>
        /// 读ID的多图层与动态灰阶分层信息
        /// </summary>
        public static bool GetLayerInterval(string id, out int[] grayScaleList, out byte[] grayIntervalList,
            out int[] dynamicGrayScaleList, out byte[] dynamicGrayIntervalList, out int trueLayerCount)
        {
            lock (s_lock)
            {
                grayScaleList = null;
                grayIntervalList = null;
                dynamicGrayScaleList = null;
                dynamicGrayIntervalList = null;
                trueLayerCount = 0;
                if (s_db == null)
                {
                    return false;
                }
                grayScaleList = CoefAnalysis.ToInts(s_db.ReadBlob(id, CoefAnalysis.GrayScaleListName));
                grayIntervalList = s_db.ReadBlob(id, CoefAnalysis.GrayIntervalListName);
                dynamicGrayScaleList = CoefAnalysis.ToInts(s_db.ReadBlob(id, DynamicGrayScaleListName));
                dynamicGrayIntervalList = s_db.ReadBlob(id, DynamicGrayIntervalListName);
                int[] count = CoefAnalysis.ToInts(s_db.ReadBlob(id, TrueLayerCountName));
                // Without a stored count every listed layer counts.
                trueLayerCount = count != null && count.Length > 0 ? count[0] : (grayScaleList == null ? 0 : grayScaleList.Length);
                return grayScaleList != null && grayIntervalList != null;
            }
        }

        /// <summary>
        /// 读库的信息：屏库或箱体库（"DatabaseDBType" 行，没有时为屏库）、所有ID、该ID存的系数类型（行名为 CoefType 名称的行）、
        /// 宽高和两种分层数；id 为空时取第一个ID。库未打开或没有ID时返回false
        /// </summary>
        public static bool GetDBInfo(out CommonDBInfo info, string id)
        {
            info = null;
            lock (s_lock)
            {
                List<string> ids;
                if (s_db == null || !s_db.GetScreenList(out ids) || ids.Count == 0)
                {
                    return false;
                }
                string useId = string.IsNullOrEmpty(id) ? ids[0] : id;
                CoefType coefType;
                byte[] intervals = s_db.ReadBlob(useId, CoefAnalysis.GrayIntervalListName);
                byte[] dynamicIntervals = s_db.ReadBlob(useId, DynamicGrayIntervalListName);
                info = new CommonDBInfo
                {
                    DatabaseDBType = (DatabaseDBType)First(useId, DatabaseDBTypeName, (int)DatabaseDBType.Screen),
                    ScreenList = ids,
                    TypeList = s_db.ReadNames(useId).Where(name => Enum.TryParse(name, out coefType)).Select(name => (CoefType)Enum.Parse(typeof(CoefType), name)).ToList(),
                    Width = First(useId, WidthName, 0),
                    Height = First(useId, CoefAnalysis.HeightName, 0),
                    LayerIntervalLen = intervals == null ? 0 : intervals.Length,
                    SelfLayerIntervalLen = dynamicIntervals == null ? 0 : dynamicIntervals.Length
                };
                return true;
            }
        }

        private static int First(string id, string name, int defaultValue)
        {
            int[] values = CoefAnalysis.ToInts(s_db.ReadBlob(id, name));
            return values != null && values.Length > 0 ? values[0] : defaultValue;
        }

        private static void CloseDBUnlocked()
        {
            if (s_db != null)
            {
                s_db.CloseDataBase();
                s_db = null;
            }
        }

        /// <summary>
        /// 写一个屏库（同名文件先删除）：一张以 id 为名的表，"DatabaseDBType" 行为 Screen，"Width"、"Height" 行与每类系数一行
        /// （行名为 CoefType 名称，系数按行排列），即 GetDBInfo 与 ReadCoefs 读的格式
        /// </summary>
        public static void WriteScreenDB(string filePath, string id, int width, int height, Dictionary<string, ushort[]> coefs)
        {
            var rows = new Dictionary<string, byte[]>
            {
                { DatabaseDBTypeName, BitConverter.GetBytes((int)DatabaseDBType.Screen) },
                { WidthName, BitConverter.GetBytes(width) },
                { CoefAnalysis.HeightName, BitConverter.GetBytes(height) }
            };
            foreach (var coef in coefs)
            {
                byte[] data = new byte[coef.Value.Length * 2];
                Buffer.BlockCopy(coef.Value, 0, data, 0, data.Length);
                rows.Add(coef.Key, data);
            }
            File.Delete(filePath);
            using (var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = filePath }.ToString()))
            {
                connection.Open();
                // The table name is an identifier, quoted as CoefAnalysis reads it; the values are parameters.
                string table = "\"" + id.Replace("\"", "\"\"") + "\"";
                using (var create = new SQLiteCommand("CREATE TABLE " + table + " (Name TEXT, Data BLOB)", connection))
                {
                    create.ExecuteNonQuery();
                }
                foreach (var row in rows)
                {
                    using (var insert = new SQLiteCommand("INSERT INTO " + table + " (Name, Data) VALUES (@name, @data)", connection))
                    {
                        insert.Parameters.AddWithValue("@name", row.Key);
                        insert.Parameters.AddWithValue("@data", row.Value);
                        insert.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
