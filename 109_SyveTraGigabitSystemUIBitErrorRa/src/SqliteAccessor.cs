/*
 * Reads and writes bit error records in a SQLite file beside the executable through one static
 * IDataBaseManager connection. ConnDatabase must succeed before any other method, because each of
 * them uses that connection directly. Rows are keyed by port text plus the sender, port and
 * scanner indexes taken from a ScanbdBitErrorInfo. The port text is quote-escaped, and the indexes
 * are formatted straight into the SQL.
 */
using System;
using System.Linq;
using System.Data;

using Nova.Database.DataBaseManager;
using System.Windows.Forms;
using System.IO;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class SqliteAccessor
    {
        private static readonly string _dbName = "ErrorBitData.db";
        private static readonly string _tableName = "ErrorBitData";
        private static IDataBaseManager idb = null;

        /// <summary>
        /// Returns false without connecting when the file is absent, so the database is never
        /// created here. A previous connection is disposed before being replaced.
        /// </summary>
        public static bool ConnDatabase()
        {
            string dbPath = Application.StartupPath + @"\" + _dbName;
            if (!File.Exists(dbPath))
            {
                return false;
            }
            if (idb != null) idb.Dispose();
            idb = new DbSqLiteHelper(dbPath);
            // On failure idb still holds the new helper, and the next ConnDatabase call disposes
            // it.
            if (!idb.ConnectionInit())
            {
                return false;
            }

            return true;
        }

        public static bool CloseConn()
        {
            return idb.CloseConnect();
        }


        public static bool DeleteCurScannerErrorBitInfo(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            string sqlDel = string.Format("DELETE FROM {0} WHERE Comport=='{1}' AND SenderIndex=={2} AND PortIndex=={3} AND ScannerIndex=={4}"
                                          , _tableName, EscapeSqlText(scanbdBitErrorInfo.ComPort),scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex, scanbdBitErrorInfo.ScannerIndex);
            // An ExecuteNonQuery result of -5 counts as failure. Any other value counts as
            // success, including 0 rows deleted.
            return !((idb.ExecuteNonQuery(sqlDel) == -5));
        }

        public static bool DeleteAllScannerErrorBitInfo()
        {
            bool res = false;

            string sqlDel = string.Format("DELETE FROM {0} ",  _tableName);
            res = (idb.ExecuteNonQuery(sqlDel) == -5) ? false : true;
            if (res)
            {
                // Logs here only when the delete succeeded.
                WriteLog.WriteErrorBitLog(string.Format("Sql语句:{0},结果:{1}", sqlDel, res));
            }
            return res;
        }

        public static bool InserErrorBitInfo(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            bool res = false;
            // A "/" count is stored as 0. Any other text goes through int.Parse, which throws on
            // non-numeric input.
            int discounNum = scanbdBitErrorInfo.DetectResultCount == "/" ? 0 : int.Parse(scanbdBitErrorInfo.DetectResultCount);

            string sqlInsert = "INSERT INTO {0} ([DateTime],[Comport],[SenderIndex],[PortIndex],[ScannerIndex],[ErrorBitNum],[DisconnectionNum]) VALUES " +
                               "('{1}','{2}','{3}','{4}','{5}','{6}',{7})";
            // The time is local and written in the sortable yyyy-MM-ddTHH:mm:ss form.
            sqlInsert = string.Format(sqlInsert, _tableName,DateTime.Now.ToLocalTime().ToString("s"), 
                                                                    EscapeSqlText(scanbdBitErrorInfo.ComPort), scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex,
                                                                    scanbdBitErrorInfo.ScannerIndex, scanbdBitErrorInfo.ErrorBitNum,discounNum);

            res = (idb.ExecuteNonQuery(sqlInsert) == -5) ? false : true;
            if (!res)
            {
                // Failed inserts are logged with the full statement.
                WriteLog.WriteErrorBitLog(string.Format("Sql语句:{0},结果:{1}", sqlInsert, res));
            }
            return res;
        }

        public static int GetAllMaxErrorCount(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            try
            {
                string sqlSelect = string.Format("SELECT * FROM {0} WHERE Comport=='{1}' AND SenderIndex=={2} AND PortIndex=={3} AND ScannerIndex=={4} ",
                                             _tableName, EscapeSqlText(scanbdBitErrorInfo.ComPort),scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex, scanbdBitErrorInfo.ScannerIndex);
                DataTable dt = idb.ExecuteDataTable(sqlSelect);
                if (dt == null || dt.Rows.Count <= 0)
                {
                    return 0;
                }

                // When the largest count is not 65535 it is returned as is, so rows 10 and 20 give
                // 20.
                int maxErrorCount = dt.AsEnumerable().Select(t => t.Field<int>("ErrorBitNum")).Max();
                if (maxErrorCount != 65535)
                {
                    return maxErrorCount;
                }

                // Otherwise the result adds 65535 for each row at that value and ignores the other
                // rows, so rows 10, 65535 and 65535 give 131070.
                int totalErrorCount = 0;
                foreach (var item in dt.Rows)
                {
                    if ((int)((DataRow)item)["ErrorBitNum"] == 65535)
                    {
                        totalErrorCount += 65535;
                    }
                }
                return totalErrorCount;
            }
            catch 
            {
                // Any exception yields 0, the same result as no rows. This includes a column value
                // that cannot be read as int.
                return 0;
            }
        }

        public static DataTable GetCurScannerErrorBitInfo(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            string sqlSelect = string.Format( "SELECT * FROM {0} WHERE Comport=='{1}' AND SenderIndex=={2} AND PortIndex=={3} AND ScannerIndex=={4} "
                                                 , _tableName, EscapeSqlText(scanbdBitErrorInfo.ComPort), scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex ,scanbdBitErrorInfo.ScannerIndex);
            return idb.ExecuteDataTable(sqlSelect);

        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted literal, so a'b becomes a''b.
        /// Null passes through and formats as empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
