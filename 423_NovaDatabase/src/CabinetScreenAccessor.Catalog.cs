using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Nova.Correct.Application;

namespace Nova.Database
{
    /// <summary>
    /// 箱体目录与 config 表的访问 (written for the build with the main piece: the tables and
    /// columns are the ones the other pieces and Nova.Lct.DataManager read).
    /// </summary>
    public partial class CabinetScreenAccessor : ICabinetScreenAccessor
    {
        private CabinetDBOperateResType ExecuteWithParams(string sql, params object[] values)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, _dbconn))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// 从config表中读取标志位
        /// </summary>
        public CabinetDBOperateResType ReadConfig(out Dictionary<string, string> dicConfig)
        {
            dicConfig = new Dictionary<string, string>();
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select * from config", _dbconn))
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dicConfig[dr["ConfigName"].ToString()] = dr["ConfigValue"].ToString();
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        public CabinetDBOperateResType UpdateConfig(string configName, string configValue)
        {
            return ExecuteWithParams("update config set ConfigValue = ? where ConfigName = ?", configValue, configName);
        }

        public CabinetDBOperateResType InsertConfig(string configName, string configValue)
        {
            return ExecuteWithParams("insert into config (ConfigName, ConfigValue) values (?, ?)", configName, configValue);
        }

        public CabinetDBOperateResType DeletConifg(string configName)
        {
            return ExecuteWithParams("delete from config where ConfigName = ?", configName);
        }

        public CabinetDBOperateResType DeleteCabinetInfo(string CabinetName)
        {
            return ExecuteWithParams("delete from CabinetCatalog where CabinetName = ?", CabinetName);
        }

        public CabinetDBOperateResType DeleteCabinetCoef(string cabinetName)
        {
            return ExecuteWithParams("delete from Coefficients where CabinetName = ?", cabinetName);
        }

        public CabinetDBOperateResType UpdateCabCorrectTime(string CabinetName, DateTime currentTime)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("update CabinetCatalog set CorrectTime = ? where CabinetName = ?", _dbconn))
                {
                    cmd.Parameters.Add("@CorrectTime", OleDbType.Date).Value = currentTime;
                    cmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// 改箱体名称（箱体目录和系数）
        /// </summary>
        public CabinetDBOperateResType ModifyCabinetName(string originalCabinetName, string targetCabinetName)
        {
            CabinetDBOperateResType res = ExecuteWithParams("update CabinetCatalog set CabinetName = ? where CabinetName = ?", targetCabinetName, originalCabinetName);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return res;
            return ExecuteWithParams("update Coefficients set CabinetName = ? where CabinetName = ?", targetCabinetName, originalCabinetName);
        }

        /// <summary>
        /// 箱体个数；isCorrectComplated 为 'true' 或 'false' 时只数该状态的箱体
        /// </summary>
        public int GetCabinetNum(string isCorrectComplated)
        {
            if (_dbconn == null)
                return 0;
            using (OleDbCommand cmd = new OleDbCommand("select count(*) from CabinetCatalog", _dbconn))
            {
                if (!string.IsNullOrEmpty(isCorrectComplated))
                {
                    cmd.CommandText += " where IsCorrectCompleted = ?";
                    cmd.Parameters.AddWithValue("@IsCorrectCompleted", isCorrectComplated);
                }
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public CabinetDBOperateResType GetCabinetPixel(ref CainetCorrectInfo cabinetCorrectInfo)
        {
            int row, col;
            CabinetDBOperateResType res = GetOneCabinetResolution(cabinetCorrectInfo.CabinetName, out row, out col);
            if (res == CabinetDBOperateResType.DB_SUCCESS)
            {
                cabinetCorrectInfo.Cols = col;
                cabinetCorrectInfo.Rows = row;
            }
            return res;
        }

        public CabinetDBOperateResType GetOneCabinetResolution(string cabinetName, out int row, out int col)
        {
            bool completed;
            double ratio;
            long cols, rows;
            DateTime time;
            string ver;
            CabinetDBOperateResType res = GetCabinetInfo(cabinetName, out completed, out ratio, out cols, out rows, out time, out ver);
            row = (int)rows;
            col = (int)cols;
            return res;
        }

        public CabinetDBOperateResType GetAllCabinetName(out List<string> cabinetName)
        {
            cabinetName = new List<string>();
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select CabinetName from CabinetCatalog", _dbconn))
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        cabinetName.Add(dr["CabinetName"].ToString().Trim());
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        public CabinetDBOperateResType GetCorrectTimeByName(string cabinetName, out DateTime correctTime)
        {
            bool completed;
            double ratio;
            long cols, rows;
            string ver;
            return GetCabinetInfo(cabinetName, out completed, out ratio, out cols, out rows, out correctTime, out ver);
        }

        public int ExecuteSql(string sql)
        {
            if (_dbconn == null)
                return -1;
            using (OleDbCommand cmd = new OleDbCommand(sql, _dbconn))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public bool CheckTableIsHas(string strTableName)
        {
            if (_dbconn == null)
                return false;
            DataTable tables = _dbconn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            foreach (DataRow row in tables.Rows)
            {
                if (string.Equals(row["TABLE_NAME"].ToString(), strTableName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
