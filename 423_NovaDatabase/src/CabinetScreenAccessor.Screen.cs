using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using Nova.Correct.Application;

namespace Nova.Database
{
    /// <summary>
    /// 屏信息、校正时间、分辨率和系数的其他读写形式 (written for the build with the main piece; the
    /// tables are ScreenInfo, CorrectTime, CabinetCatalog, Coefficients and PixelMeasure, as the
    /// other pieces and FullScreenAccessor use them).
    /// </summary>
    public partial class CabinetScreenAccessor : ICabinetScreenAccessor
    {
        #region 屏信息

        public CabinetDBOperateResType Initialize(string DatabasePath, string passWord)
        {
            string description;
            long cols, rows;
            AccessDatabaseType type;
            return LoadDatabase(DatabasePath, passWord, out description, out cols, out rows, out type);
        }

        public CabinetDBOperateResType ModifyDatabase(string Description, long CabinetNum, long PixelCols, long PixelRows, AccessDatabaseType DBType)
        {
            CabinetDBOperateResType res = ExecuteWithParams("update ScreenInfo set Description = ?, CabinetNum = ?, PixelCols = ?, PixelRows = ?, DBType = ?",
                Description, CabinetNum, PixelCols, PixelRows, DBType.ToString());
            if (res == CabinetDBOperateResType.DB_SUCCESS)
            {
                _cabinetNum = CabinetNum;
                _totalPixelCols = PixelCols;
                _totalPixelRows = PixelRows;
            }
            return res;
        }

        public CabinetDBOperateResType WriteScreenInfo(string description, int cabinetNumber, int pixelRow, int pixelCol, IsFull isFull)
        {
            CabinetDBOperateResType res = ExecuteWithParams("update ScreenInfo set Description = ?, CabinetNum = ?, PixelRows = ?, PixelCols = ?, IsFull = ?",
                description, cabinetNumber, pixelRow, pixelCol, isFull.ToString());
            if (res == CabinetDBOperateResType.DB_SUCCESS)
            {
                _cabinetNum = cabinetNumber;
                _totalPixelCols = pixelCol;
                _totalPixelRows = pixelRow;
                _isFull = isFull;
            }
            return res;
        }

        public bool CabinetScreenInfoWrite(string Description, int Num, long PixelCols, long PixelRows)
        {
            return ExecuteWithParams("update ScreenInfo set Description = ?, CabinetNum = ?, PixelCols = ?, PixelRows = ?",
                Description, Num, PixelCols, PixelRows) == CabinetDBOperateResType.DB_SUCCESS;
        }

        public bool CabinetScreenInfoRead(out string Description, out int Num, out long PixelCols, out long PixelRows)
        {
            Description = string.Empty;
            Num = 0;
            PixelCols = -1;
            PixelRows = -1;
            if (_dbconn == null)
                return false;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select * from ScreenInfo", _dbconn))
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read())
                        return false;
                    Description = dr["Description"].ToString();
                    Num = Convert.ToInt32(dr["CabinetNum"]);
                    PixelCols = Convert.ToInt64(dr["PixelCols"]);
                    PixelRows = Convert.ToInt64(dr["PixelRows"]);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool ScreenScreenInfoRead(out string Description, out long PixelCols, out long PixelRows)
        {
            int num;
            return CabinetScreenInfoRead(out Description, out num, out PixelCols, out PixelRows);
        }

        public bool cabinetLoad(out long CabinetNum, out long totalPixelCols, out long totalPixelRows)
        {
            string description;
            int num;
            bool ok = CabinetScreenInfoRead(out description, out num, out totalPixelCols, out totalPixelRows);
            CabinetNum = num;
            return ok;
        }

        #endregion

        #region 校正时间

        public CabinetDBOperateResType WriteScreenCorrectTime(string SoftwareVersion, DateTime CorrectTime)
        {
            return ExecuteWithParams("insert into CorrectTime (SoftwareVer, LastChangedDate) values (?, ?)", SoftwareVersion, CorrectTime.ToString());
        }

        public CabinetDBOperateResType ReadScreenLastCorrectTime(out string SoftwareVersion, out DateTime LastCorrectTime)
        {
            SoftwareVersion = string.Empty;
            LastCorrectTime = new DateTime(2000, 1, 1, 0, 0, 0);
            string[] versions;
            DateTime[] times;
            CabinetDBOperateResType res = ReadScreenAllCorrectTime(out versions, out times);
            if (res == CabinetDBOperateResType.DB_SUCCESS)
            {
                SoftwareVersion = versions[versions.Length - 1];
                LastCorrectTime = times[times.Length - 1];
            }
            return res;
        }

        /// <summary>
        /// 读取所有的校正时间，按时间先后排列
        /// </summary>
        public CabinetDBOperateResType ReadScreenAllCorrectTime(out string[] SoftwareVersion, out DateTime[] CorrectTime)
        {
            SoftwareVersion = null;
            CorrectTime = null;
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                OleDbDataAdapter dbAdapter = new OleDbDataAdapter("select * from CorrectTime", _dbconn);
                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);
                DataRowCollection rows = dbDataSet.Tables[0].Rows;
                if (rows.Count == 0)
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                SoftwareVersion = new string[rows.Count];
                CorrectTime = new DateTime[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    SoftwareVersion[i] = rows[i]["SoftwareVer"].ToString();
                    CorrectTime[i] = DateTime.Parse(rows[i]["LastChangedDate"].ToString());
                }
                // LastChangedDate is text, so the order is taken from the parsed times.
                Array.Sort(CorrectTime, SoftwareVersion);
                dbAdapter.Dispose();
                dbDataSet.Dispose();
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        #endregion

        #region 分辨率

        public CabinetDBOperateResType GetResolutionCabName(int row, int col, out List<string> cabinetName)
        {
            cabinetName = new List<string>();
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select CabinetName from CabinetCatalog where CabinetPixRows = ? and CabinetPixCols = ?", _dbconn))
                {
                    cmd.Parameters.AddWithValue("@CabinetPixRows", row);
                    cmd.Parameters.AddWithValue("@CabinetPixCols", col);
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                            cabinetName.Add(dr["CabinetName"].ToString().Trim());
                    }
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// 每种箱体分辨率的箱体总数和已校正个数
        /// </summary>
        public CabinetDBOperateResType ReadAllResolution(out List<ResolutionInfo> resolutionInfo)
        {
            resolutionInfo = new List<ResolutionInfo>();
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select CabinetPixRows, CabinetPixCols, IsCorrectCompleted from CabinetCatalog", _dbconn))
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int row = Convert.ToInt32(dr["CabinetPixRows"]);
                        int col = Convert.ToInt32(dr["CabinetPixCols"]);
                        bool done = dr["IsCorrectCompleted"].ToString().Trim().ToLower() == "true";
                        int index = resolutionInfo.FindIndex(r => r.Row == row && r.Col == col);
                        ResolutionInfo info = index < 0 ? new ResolutionInfo { Row = row, Col = col } : resolutionInfo[index];
                        info.TotalNum++;
                        if (done)
                            info.SucceedNum++;
                        if (index < 0)
                            resolutionInfo.Add(info);
                        else
                            resolutionInfo[index] = info;
                    }
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        public bool cabinetReadNames(long PixelCols, long PixelRows, int Num, out string[] CabinetNames)
        {
            List<string> names;
            CabinetDBOperateResType res = GetResolutionCabName((int)PixelRows, (int)PixelCols, out names);
            CabinetNames = names.ToArray();
            return res == CabinetDBOperateResType.DB_SUCCESS && names.Count == Num;
        }

        public bool cabinetReadNum(out int Num, out List<CainetCorrectInfo> cabinerInfo)
        {
            CabinetDBOperateResType res = GetAllCabinet(out cabinerInfo);
            Num = cabinerInfo.Count;
            return res == CabinetDBOperateResType.DB_SUCCESS;
        }

        public bool cabinetSelect(string CabinetName)
        {
            bool done;
            double ratio;
            long cols, rows;
            DateTime time;
            string ver;
            return GetCabinetInfo(CabinetName, out done, out ratio, out cols, out rows, out time, out ver) == CabinetDBOperateResType.DB_SUCCESS;
        }

        #endregion

        #region 系数与测量值的其他形式

        public CabinetDBOperateResType WriteCoefficientsByPixel(string cabinetName, int col, int row, ushort[] coefs)
        {
            CabinetCoefsInfo info = new CabinetCoefsInfo();
            info.CabinetName = cabinetName;
            info.BegPixCol = col;
            info.EndPixCol = col;
            info.BegPixRow = row;
            info.EndPixRow = row;
            info.Coefficients = coefs;
            return WriteCoficientEx(info);
        }

        public bool cabinetWriteCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, uint[] Coefficients)
        {
            if (Coefficients == null)
                return false;
            ushort[] coefs = Array.ConvertAll(Coefficients, c => (ushort)c);
            return WriteCabCoefficients(CabinetName, BegPixCol, BegPixRow, EndPixCol, EndPixRow, coefs) == CabinetDBOperateResType.DB_SUCCESS;
        }

        public bool cabinetReadCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, out uint[] Coefficients)
        {
            Coefficients = null;
            CabinetCoefsInfo info;
            List<Point> empty;
            CabinetDBOperateResType res = ReadCoefficients(CabinetName, BegPixCol, BegPixRow, EndPixCol, EndPixRow, out info, out empty);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return false;
            Coefficients = Array.ConvertAll(info.Coefficients, c => (uint)c);
            return true;
        }

        /// <summary>
        /// 读整个箱体（pixelCols x pixelRows）的系数
        /// </summary>
        public CabinetDBOperateResType GetCoefByCabinetName(string cabinetName, int pixelCols, int pixelRows, out ushort[] coef)
        {
            coef = null;
            CabinetCoefsInfo info;
            List<Point> empty;
            CabinetDBOperateResType res = ReadCoefficients(cabinetName, 0, 0, pixelCols - 1, pixelRows - 1, out info, out empty);
            if (info != null)
                coef = info.Coefficients;
            return res;
        }

        /// <summary>
        /// 箱体测量值写入，写完后触发 WriteMeasuresCompletedEvent
        /// </summary>
        public CabinetDBOperateResType WriteCabMeasures(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, CIE_XYZ[] RGBMeasures)
        {
            CabinetDBOperateResType res;
            if (_dbconn == null)
                res = CabinetDBOperateResType.DB_NOCONNECTION;
            else if (CabinetName == null || CabinetName.Trim() == string.Empty || BegPixCol > EndPixCol || BegPixRow > EndPixRow
                || RGBMeasures == null || RGBMeasures.Length < (EndPixCol - BegPixCol + 1) * (EndPixRow - BegPixRow + 1) * 3)
                res = CabinetDBOperateResType.DB_INVALID_PARAS;
            else
            {
                MeasuresZoneInfo zone = new MeasuresZoneInfo();
                zone.CabinetName = CabinetName;
                zone.BegPixCol = BegPixCol;
                zone.BegPixRow = BegPixRow;
                zone.EndPixCol = EndPixCol;
                zone.EndPixRow = EndPixRow;
                zone.RGBMeasures = RGBMeasures;
                _bMeasWriting = true;
                try
                {
                    res = WriteMesDBData(zone);
                }
                finally
                {
                    _bMeasWriting = false;
                }
            }

            if (WriteMeasuresCompletedEvent != null)
            {
                try
                {
                    WriteMeasuresCompletedEvent(this, new CabinetDBWriteCompletedEventArgs(res));
                }
                catch (Exception)
                {
                }
            }
            return res;
        }

        #endregion
    }
}
