/*
 * Stores and queries per-receiving-card error-bit counts in a SQLite file next to the executable,
 * through one static helper that every method shares. ConnDatabase must succeed before any other
 * call, because all queries go through idb. Calling ConnDatabase again disposes the previous
 * helper first. Records are keyed by COM port plus the sender, port and scanner indices of a
 * ScanbdBitErrorInfo. SQL is built by string formatting, and the COM port goes through
 * EscapeSqlText. A write counts as successful for any ExecuteNonQuery result other than -5.
 */
using System;
using System.Data;
using System.Linq;
using Nova.Database.DataBaseManager;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    /// <summary>
    /// 数据库操作类
    /// </summary>
    public class SqliteAccessor
    {
        private static readonly string _dbName = "ErrorBitData.db";
        private static readonly string _tableName = "ErrorBitData";
        private static IDataBaseManager idb = null;

        #region 打开、关闭数据库
        /// <summary>
        /// Returns false and leaves the current helper untouched when the file is missing, so the
        /// database file must already exist; it is not created here.
        /// </summary>
        public static bool ConnDatabase()
        {
            string dbPath = Application.StartupPath + @"\" + _dbName;
            if (!System.IO.File.Exists(dbPath))
            {
                return false;
            }

            if (idb != null)
            {
                idb.Dispose();
            }

            idb = new DbSqLiteHelper(dbPath);

            // By this point idb has already been replaced, so a failed init leaves the new,
            // unconnected helper in place.
            if (!idb.ConnectionInit())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Needs idb to have been set by ConnDatabase.
        /// </summary>
        public static bool CloseConn()
        {
            return idb.CloseConnect();
        }
        #endregion

        #region  误码率数据Sql操作
        /// <summary>
        /// 移除当前接收卡所有误码率记录
        /// </summary>
        public static bool DeleteCurScannerErrorBitInfo(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            bool res = false;
            // The indices are formatted as unquoted numbers. Only ComPort is a text literal, so
            // only it is escaped.
            string sql = string.Format("DELETE FROM {0} WHERE Comport=='{1}' AND SenderIndex=={2} AND PortIndex=={3} AND ScannerIndex=={4}",
                _tableName, EscapeSqlText(scanbdBitErrorInfo.ComPort), scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex,scanbdBitErrorInfo.ScannerIndex);

            // Only -5 counts as failure, so any other result, such as 0 when no row matches,
            // returns true.
            res = idb.ExecuteNonQuery(sql) != -5;
            return res;
        }
        /// <summary>
        /// 移除所有误码率记录
        /// </summary>
        public static bool DeleteAllScannerErrorBitInfo()
        {
            bool res = false;
            string sql = string.Format("DELETE FROM {0} ", _tableName);
            res = idb.ExecuteNonQuery(sql) != -5;
            // The statement is logged here only when it succeeded.
            if (res)
            {
                WriteLog.WriteErrorBitLog(string.Format("Sql语句:{0},结果:{1}", sql, res));
            }
            return res;        
        }
        /// <summary>
        /// 保存误码率数据
        /// </summary>
        public static bool InserErrorBitInfo(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            bool res = false;
            // The timestamp is local time in the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss). Every
            // value, numeric ones included, is written inside quotes.
            string sql = string.Format("INSERT INTO {0} ([DateTime],[Comport],[SenderIndex],[PortIndex],[ScannerIndex],[ErrorBitNum]) " +
                "VALUES ('{1}','{2}','{3}','{4}','{5}','{6}')", _tableName, DateTime.Now.ToLocalTime().ToString("s"),
                EscapeSqlText(scanbdBitErrorInfo.ComPort), scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex,
                scanbdBitErrorInfo.ScannerIndex, scanbdBitErrorInfo.ErrorBitNum);

            res = idb.ExecuteNonQuery(sql) != -5;
            // Only failed inserts are logged.
            if (!res)
            {
                WriteLog.WriteErrorBitLog(string.Format("Sql语句:{0},结果:{1}", sql, res));
            }

            return res;     
        }
        /// <summary>
        /// 获取接收卡最大误码数
        /// </summary>
        public static int GetAllMaxErrorCount(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            try
            {
                string sql = string.Format("SELECT * FROM {0} WHERE Comport=='{1}' AND SenderIndex=={2} AND PortIndex=={3} AND ScannerIndex=={4} ",
                    _tableName, EscapeSqlText(scanbdBitErrorInfo.ComPort), scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex,
                    scanbdBitErrorInfo.ScannerIndex);
                DataTable dt = idb.ExecuteDataTable(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Field<int> expects the column to come back as int. Any exception from the
                    // query or the conversion is caught below and reported as 0.
                    int max = dt.AsEnumerable().Select(t => t.Field<int>("ErrorBitNum")).Max();
                    // A maximum of exactly 65535 gets special handling: the result becomes 65535
                    // times the number of rows holding 65535. For example, rows 65535, 10 and
                    // 65535 give 131070, while rows 10 and 40 give 40.
                    if (max != 65535)
                    {
                        return max;
                    }
                    else
                    {
                        max = 0;
                        foreach (DataRow row in dt.Rows)
                        {
                            if ((Int32)row["ErrorBitNum"] == 65535)
                            {
                                max = max + 65535;
                            }
                        }

                        return max;
                    }
                }
                else
                {
                    // A null table or no matching rows gives 0, the same value as a card with no
                    // errors.
                    return 0;
                }
     
            }
            catch 
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取当前接收卡误码率记录信息
        /// </summary>
        public static DataTable GetCurScannerErrorBitInfo(ScanbdBitErrorInfo scanbdBitErrorInfo)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE Comport=='{1}' AND SenderIndex=={2} AND PortIndex=={3} AND ScannerIndex=={4} ",
                    _tableName, EscapeSqlText(scanbdBitErrorInfo.ComPort), scanbdBitErrorInfo.SenderIndex, scanbdBitErrorInfo.PortIndex,
                    scanbdBitErrorInfo.ScannerIndex);
            // Uses the same filter as GetAllMaxErrorCount and returns every column of the matching
            // rows as the helper delivers them.
            DataTable dt = idb.ExecuteDataTable(sql);
            return dt;
        }

        /// <summary>
        /// Doubles each single quote so that a quote in the value stays inside the SQL string
        /// literal. Null passes through unchanged and is later formatted as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        #endregion
    }
}
