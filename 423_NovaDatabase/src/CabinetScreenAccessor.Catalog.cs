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
                // Older databases have no config table; GetCurve tells that case apart.
                if (!CheckTableIsHas("config"))
                    return CabinetDBOperateResType.DB_NOEXISTTABLE;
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
    
        /// <summary>
        /// 读箱体曲线系数：箱体自己有的颜色用自己的（xxxPublic 为 false），其余颜色用公共的（为 true）
        /// </summary>
        public CabinetDBOperateResType GetCurve(string cabinetName, out double[] dRedCurveCoef, out double[] dGreenCurveCoef, out double[] dBlueCurveCoef, out bool redPublic,
                                                out bool greenPublic, out bool bluePublic)
        {
            redPublic = greenPublic = bluePublic = false;
            CabinetDBOperateResType res = GetCurve(cabinetName, false, out dRedCurveCoef, out dGreenCurveCoef, out dBlueCurveCoef);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return res;

            List<string> own = new List<string>();
            using (OleDbCommand cmd = new OleDbCommand("select ledcolor from CurveCoe where ispublic=0 and cabinetname=?", _dbconn))
            {
                cmd.Parameters.AddWithValue("@cabinetname", cabinetName);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        own.Add(dr["ledcolor"].ToString());
                }
            }
            if (own.Contains("red") && own.Contains("green") && own.Contains("blue"))
                return res;

            double[] pubRed, pubGreen, pubBlue;
            res = GetCurve(cabinetName, true, out pubRed, out pubGreen, out pubBlue);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return res;
            if (!own.Contains("red")) { dRedCurveCoef = pubRed; redPublic = true; }
            if (!own.Contains("green")) { dGreenCurveCoef = pubGreen; greenPublic = true; }
            if (!own.Contains("blue")) { dBlueCurveCoef = pubBlue; bluePublic = true; }
            return res;
        }

        /// <summary>
        /// 读多个箱体的平均亮度（各箱体 CabinetAvgLum 的平均）；没有记录的箱体不计入
        /// </summary>
        public CabinetDBOperateResType GetCabinetAvgLum(string[] cabinetNames, ref double redAvgLum, ref double greenAvgLum, ref double blueAvgLum)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            if (cabinetNames == null || cabinetNames.Length == 0)
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            double red = 0, green = 0, blue = 0;
            int count = 0;
            foreach (string name in cabinetNames)
            {
                Dictionary<string, double> avg;
                if (GetCabinetAvgLumByCabinetName(name, "0", out avg) != CabinetDBOperateResType.DB_SUCCESS)
                    continue;
                red += avg["red"];
                green += avg["green"];
                blue += avg["blue"];
                count++;
            }
            if (count == 0)
                return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
            redAvgLum = red / count;
            greenAvgLum = green / count;
            blueAvgLum = blue / count;
            return CabinetDBOperateResType.DB_SUCCESS;
        }
    }
}
