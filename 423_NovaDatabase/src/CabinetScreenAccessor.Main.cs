using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct.Application;

namespace Nova.Database
{
    /// <summary>
    /// 箱体数据库访问类的主体：连接、箱体目录和箱体系数。
    /// (Written for the build: the tree holds the other pieces of this class but not this one.
    /// It holds the members that the other pieces and the callers use, in the style of
    /// FullScreenAccessor; table and column names are those the other pieces and
    /// Nova.Lct.DataManager read.)
    /// </summary>
    public partial class CabinetScreenAccessor : ICabinetScreenAccessor
    {
        /// <summary>
        /// 箱体系数区域信息
        /// </summary>
        public class CabinetCoefsInfo : CoefsZoneInfo
        {
            /// <summary>
            /// 箱体名称
            /// </summary>
            public string CabinetName = string.Empty;
        }

        /// <summary>
        /// 新建数据库时复制的模板文件（程序目录下）。
        /// Placeholder name: the tree names only the full-screen template (pfullscreen.db).
        /// </summary>
        private const string TemplateFileName = "pcabinet.db";

        private OleDbConnection _dbconn;
        private string _passWord = string.Empty;
        private string _filePath = string.Empty;
        private long _totalPixelCols;
        private long _totalPixelRows;
        private long _cabinetNum;
        private bool _bCoefsWriting;
        private bool _bMeasWriting;
        private bool _isLimitInsertDB;
        private IsFull _isFull;
        private ReportInfo _cabinetReport;

        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        #region 属性

        public bool IsDatabaseBusy
        {
            get { return _bCoefsWriting || _bMeasWriting; }
        }

        public ConnectionState DBConnectionState
        {
            get { return _dbconn == null ? ConnectionState.Closed : _dbconn.State; }
        }

        public long TotalPixelCols
        {
            get { return _totalPixelCols; }
        }

        public long TotalPixelRows
        {
            get { return _totalPixelRows; }
        }

        public long CabinetNum
        {
            get { return _cabinetNum; }
        }

        public long CorrectedCabNum
        {
            get { return CompletedCabinetNameList.Count; }
        }

        /// <summary>
        /// 已完成校正的箱体名称
        /// </summary>
        public List<string> CompletedCabinetNameList
        {
            get
            {
                List<string> names = new List<string>();
                if (_dbconn == null)
                    return names;
                using (OleDbCommand cmd = new OleDbCommand("select CabinetName from CabinetCatalog where IsCorrectCompleted = 'true'", _dbconn))
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        names.Add(dr["CabinetName"].ToString().Trim());
                }
                return names;
            }
        }

        /// <summary>
        /// 已完成校正的箱体名称及其校正时间
        /// </summary>
        public Dictionary<string, DateTime> CabNameTimeDictory
        {
            get
            {
                Dictionary<string, DateTime> dic = new Dictionary<string, DateTime>();
                if (_dbconn == null)
                    return dic;
                using (OleDbCommand cmd = new OleDbCommand("select CabinetName, CorrectTime from CabinetCatalog where IsCorrectCompleted = 'true'", _dbconn))
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dic[dr["CabinetName"].ToString().Trim()] = Convert.ToDateTime(dr["CorrectTime"]);
                }
                return dic;
            }
        }

        public IsFull isFull
        {
            get { return _isFull; }
            set { _isFull = value; }
        }

        public ReportInfo CabinetReport
        {
            get { return _cabinetReport; }
            set { _cabinetReport = value; }
        }

        public bool IsLimitInsertDB
        {
            get { return _isLimitInsertDB; }
            set { _isLimitInsertDB = value; }
        }

        #endregion

        #region 事件

        public event CabinetDBWriteCompletedEventHandler WriteCoefsCompletedEvent;
        public event CabinetDBWriteCompletedEventHandler WriteMeasuresCompletedEvent;
        public event EventHandler DBCloseEvent;

        #endregion

        #region 数据库

        private static string GetProvider(string DatabasePath, string Password)
        {
            if (Password == string.Empty)
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + @";Jet OLEDB:Engine Type=5";
            return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + @";Jet OLEDB:Database password=" + Password + ";Jet OLEDB:Engine Type=5";
        }

        /// <summary>
        /// 创建箱体数据库：复制模板文件并写入屏信息
        /// </summary>
        public CabinetDBOperateResType CreatDatabase(string DatabasePath, string Password, string Description, long ScreenPixCols, long ScreenPixRows, long CabinetNum, AccessDatabaseType DBType)
        {
            if (DatabasePath == null || DatabasePath.Trim() == string.Empty)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            if (_dbconn != null)
                CloseDatabase();

            try
            {
                System.IO.File.Copy(System.IO.Path.Combine(Application.StartupPath, TemplateFileName), DatabasePath, true);
                _dbconn = new OleDbConnection(GetProvider(DatabasePath, Password));
                _dbconn.Open();
            }
            catch (Exception)
            {
                _dbconn = null;
                return CabinetDBOperateResType.DB_OTHERS;
            }

            _passWord = Password;
            _filePath = DatabasePath;

            try
            {
                using (OleDbCommand cmd = new OleDbCommand("delete from ScreenInfo", _dbconn))
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into ScreenInfo (Description, PixelCols, PixelRows, CabinetNum, DBType) values (?, ?, ?, ?, ?)";
                    cmd.Parameters.AddWithValue("@Description", Description);
                    cmd.Parameters.AddWithValue("@PixelCols", ScreenPixCols);
                    cmd.Parameters.AddWithValue("@PixelRows", ScreenPixRows);
                    cmd.Parameters.AddWithValue("@CabinetNum", CabinetNum);
                    cmd.Parameters.AddWithValue("@DBType", DBType.ToString());
                    cmd.ExecuteNonQuery();
                }
                _totalPixelCols = ScreenPixCols;
                _totalPixelRows = ScreenPixRows;
                _cabinetNum = CabinetNum;
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// 加载箱体数据库，读取屏信息
        /// </summary>
        public CabinetDBOperateResType LoadDatabase(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.Cabinet;

            if (_dbconn != null)
                CloseDatabase();

            try
            {
                _dbconn = new OleDbConnection(GetProvider(DatabasePath, Password));
                _dbconn.Open();
            }
            catch (Exception)
            {
                _dbconn = null;
                return CabinetDBOperateResType.DB_INVALID_PASSWORD;
            }

            _passWord = Password;
            _filePath = DatabasePath;

            try
            {
                OleDbDataAdapter dbAdapter = new OleDbDataAdapter("select * from ScreenInfo", _dbconn);
                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);
                DataRow row = dbDataSet.Tables[0].Rows[0];
                Description = row["Description"].ToString();
                PixelCols = long.Parse(row["PixelCols"].ToString());
                PixelRows = long.Parse(row["PixelRows"].ToString());
                DBType = (AccessDatabaseType)Enum.Parse(typeof(AccessDatabaseType), row["DBType"].ToString());
                if (dbDataSet.Tables[0].Columns.Contains("CabinetNum") && row["CabinetNum"] != DBNull.Value)
                    _cabinetNum = long.Parse(row["CabinetNum"].ToString());
                _totalPixelCols = PixelCols;
                _totalPixelRows = PixelRows;
                dbAdapter.Dispose();
                dbDataSet.Dispose();
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        private bool WriteCoefsThreadeStop()
        {
            // Coefficients are written synchronously on the caller's thread, so stopping only
            // clears the busy flag.
            _bCoefsWriting = false;
            return true;
        }

        private bool WriteMesThreadeStop()
        {
            _bMeasWriting = false;
            return true;
        }

        /// <summary>
        /// 对象序列化为字节流（存入 OLE 对象字段）
        /// </summary>
        private static byte[] SerializeObject(object obj)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 字节流反序列化为对象
        /// </summary>
        private static object DeserializeObject(byte[] bytes)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes))
            {
                return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(ms);
            }
        }

        private void ReleaseMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        #endregion

        #region 箱体库

        /// <summary>
        /// 添加箱体信息；箱体已存在时更新其尺寸、校正时间和软件版本。coefFinishedRatio 为该箱体已有系数的比例。
        /// </summary>
        public CabinetDBOperateResType AddNewCabinetInfo(string CabinetName, long PixCols, long PixRows, DateTime CorrectTime, string SoftwareVer, out double coefFinishedRatio)
        {
            coefFinishedRatio = 0.0;
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            if (CabinetName == null || CabinetName.Trim() == string.Empty || PixCols <= 0 || PixRows <= 0)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            try
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = _dbconn;
                    cmd.CommandText = "select count(*) from Coefficients where CabinetName = ?";
                    cmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                    long count = Convert.ToInt64(cmd.ExecuteScalar());
                    coefFinishedRatio = Math.Round((double)count / (PixCols * PixRows), 5);
                    cmd.Parameters.Clear();

                    cmd.CommandText = "delete from CabinetCatalog where CabinetName = ?";
                    cmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    cmd.CommandText = "insert into CabinetCatalog (CabinetName, IsCorrectCompleted, CoefFinishedRatio, CabinetPixCols, CabinetPixRows, CorrectTime, SoftwareVer) values (?, ?, ?, ?, ?, ?, ?)";
                    cmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                    cmd.Parameters.AddWithValue("@IsCorrectCompleted", (coefFinishedRatio >= 1.0).ToString().ToLower());
                    cmd.Parameters.AddWithValue("@CoefFinishedRatio", coefFinishedRatio);
                    cmd.Parameters.AddWithValue("@CabinetPixCols", PixCols);
                    cmd.Parameters.AddWithValue("@CabinetPixRows", PixRows);
                    cmd.Parameters.Add("@CorrectTime", OleDbType.Date).Value = CorrectTime;
                    cmd.Parameters.AddWithValue("@SoftwareVer", SoftwareVer ?? string.Empty);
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
        /// 读取箱体信息
        /// </summary>
        public CabinetDBOperateResType GetCabinetInfo(string CabinetName, out bool bCoefCompleted, out double CoefFinishedRatio, out long PixCols, out long PixRows, out DateTime CorrectTime, out string SoftwareVer)
        {
            bCoefCompleted = false;
            CoefFinishedRatio = 0.0;
            PixCols = -1;
            PixRows = -1;
            CorrectTime = DateTime.Now;
            SoftwareVer = string.Empty;

            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            if (CabinetName == null || CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select * from CabinetCatalog where CabinetName = ?", _dbconn))
                {
                    cmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        if (!dr.Read())
                            return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                        bCoefCompleted = Convert.ToBoolean(dr["IsCorrectCompleted"].ToString());
                        CoefFinishedRatio = Convert.ToDouble(dr["CoefFinishedRatio"].ToString());
                        PixCols = Convert.ToInt64(dr["CabinetPixCols"].ToString());
                        PixRows = Convert.ToInt64(dr["CabinetPixRows"].ToString());
                        CorrectTime = Convert.ToDateTime(dr["CorrectTime"]);
                        SoftwareVer = dr["SoftwareVer"].ToString();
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
        /// 获取已完成校正的箱体及其尺寸
        /// </summary>
        public CabinetDBOperateResType GetAllCabinet(out List<CainetCorrectInfo> cabinetNameList)
        {
            cabinetNameList = new List<CainetCorrectInfo>();
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select * from cabinetcatalog where IsCorrectCompleted='true'", _dbconn))
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CainetCorrectInfo info = new CainetCorrectInfo();
                        info.CabinetName = dr["cabinetname"].ToString().Trim();
                        info.Cols = int.Parse(dr["cabinetpixcols"].ToString());
                        info.Rows = int.Parse(dr["cabinetpixrows"].ToString());
                        cabinetNameList.Add(info);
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
        /// 写箱体系数，写完后触发 WriteCoefsCompletedEvent
        /// </summary>
        public CabinetDBOperateResType WriteCabCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            CabinetCoefsInfo info = new CabinetCoefsInfo();
            info.CabinetName = CabinetName;
            info.BegPixCol = BegPixCol;
            info.BegPixRow = BegPixRow;
            info.EndPixCol = EndPixCol;
            info.EndPixRow = EndPixRow;
            info.Coefficients = Coefficients;

            CabinetDBOperateResType res = WriteCoficientEx(info);

            if (WriteCoefsCompletedEvent != null)
            {
                try
                {
                    WriteCoefsCompletedEvent(this, new CabinetDBWriteCompletedEventArgs(res));
                }
                catch (Exception)
                {
                }
            }
            return res;
        }

        /// <summary>
        /// 往数据库写箱体系数(同步)；每个像素 9 个系数，按区域内行优先排列，与 FullScreenAccessor 的列对应相同。
        /// 写完后按已写入的系数个数更新箱体目录中的完成比例。
        /// </summary>
        public CabinetDBOperateResType WriteCoficientEx(CabinetCoefsInfo cofZoneInfo)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            long intCol = cofZoneInfo.EndPixCol - cofZoneInfo.BegPixCol + 1;
            long intRow = cofZoneInfo.EndPixRow - cofZoneInfo.BegPixRow + 1;
            if (cofZoneInfo.CabinetName == null || cofZoneInfo.CabinetName.Trim() == string.Empty
                || intCol <= 0 || intRow <= 0
                || cofZoneInfo.Coefficients == null || cofZoneInfo.Coefficients.Length < intCol * intRow * 9)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            bool bCoefCompleted;
            double ratio;
            long cabCols, cabRows;
            DateTime correctTime;
            string softwareVer;
            CabinetDBOperateResType res = GetCabinetInfo(cofZoneInfo.CabinetName, out bCoefCompleted, out ratio, out cabCols, out cabRows, out correctTime, out softwareVer);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return res;
            if (cofZoneInfo.BegPixCol < 0 || cofZoneInfo.BegPixRow < 0 || cofZoneInfo.EndPixCol > cabCols - 1 || cofZoneInfo.EndPixRow > cabRows - 1)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            _bCoefsWriting = true;
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            try
            {
                cmd.CommandText = "delete from Coefficients where PixelRow >= ? and PixelRow <= ? and PixelCol >= ? and PixelCol <= ? and CabinetName = ?";
                cmd.Parameters.AddWithValue("@BegPixRow", cofZoneInfo.BegPixRow);
                cmd.Parameters.AddWithValue("@EndPixRow", cofZoneInfo.EndPixRow);
                cmd.Parameters.AddWithValue("@BegPixCol", cofZoneInfo.BegPixCol);
                cmd.Parameters.AddWithValue("@EndPixCol", cofZoneInfo.EndPixCol);
                cmd.Parameters.AddWithValue("@CabinetName", cofZoneInfo.CabinetName);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                cmd.CommandText = "insert into Coefficients (CabinetName,PixelCol,PixelRow,x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                ushort[] c = cofZoneInfo.Coefficients;
                for (int row = 0; row < intRow; row++)
                {
                    for (int col = 0; col < intCol; col++)
                    {
                        int i = (int)((row * intCol + col) * 9);
                        // x1,x2,x4 take entries 0,3,6; x5,x6,x7 take 1,4,7; x9,x10,x11 take
                        // 2,5,8; x3 and x8 stay 0, as in FullScreenAccessor.
                        object[] values = { cofZoneInfo.CabinetName, cofZoneInfo.BegPixCol + col, cofZoneInfo.BegPixRow + row,
                                            (int)c[i], (int)c[i + 3], 0, (int)c[i + 6],
                                            (int)c[i + 1], (int)c[i + 4], (int)c[i + 7], 0,
                                            (int)c[i + 2], (int)c[i + 5], (int)c[i + 8] };
                        cmd.Parameters.Clear();
                        for (int p = 0; p < values.Length; p++)
                            cmd.Parameters.AddWithValue("@p" + p, values[p]);
                        cmd.ExecuteNonQuery();
                    }
                }
                cmd.Parameters.Clear();

                cmd.CommandText = "select count(*) from Coefficients where CabinetName = ?";
                cmd.Parameters.AddWithValue("@CabinetName", cofZoneInfo.CabinetName);
                long count = Convert.ToInt64(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                double finished = Math.Round((double)count / (cabCols * cabRows), 5);

                cmd.CommandText = "update CabinetCatalog set CoefFinishedRatio = ?, IsCorrectCompleted = ? where CabinetName = ?";
                cmd.Parameters.AddWithValue("@CoefFinishedRatio", finished);
                cmd.Parameters.AddWithValue("@IsCorrectCompleted", (finished >= 1.0).ToString().ToLower());
                cmd.Parameters.AddWithValue("@CabinetName", cofZoneInfo.CabinetName);
                cmd.ExecuteNonQuery();
                res = CabinetDBOperateResType.DB_SUCCESS;
            }
            catch (Exception)
            {
                res = CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                cmd.Dispose();
                _bCoefsWriting = false;
            }
            return res;
        }

        /// <summary>
        /// 读箱体系数。区域内缺少的点列在 EmptyPixList 中（返回 DB_DATALACK），其系数为 0。
        /// </summary>
        public CabinetDBOperateResType ReadCoefficients(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow,
            out CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            return ReadCoefficients("Coefficients", CabinetName, BegPixCol, BegPixRow, EndPixCol, EndPixRow, out ReadZoneInfo, out EmptyPixList);
        }

        /// <summary>
        /// 读箱体低亮系数（CoefficientsLowLum 表，与 Coefficients 表同样的列）
        /// </summary>
        public CabinetDBOperateResType ReadCoefficientsLowLum(string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow,
            out CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            return ReadCoefficients("CoefficientsLowLum", CabinetName, BegPixCol, BegPixRow, EndPixCol, EndPixRow, out ReadZoneInfo, out EmptyPixList);
        }

        /// <summary>
        /// 数据库中是否有该类系数的表
        /// </summary>
        public bool ValidateCoefTypeExist(CoefType coefType)
        {
            return CheckTableIsHas(coefType == CoefType.LowLumCoeff ? "CoefficientsLowLum" : "Coefficients");
        }

        private CabinetDBOperateResType ReadCoefficients(string tableName, string CabinetName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow,
            out CabinetCoefsInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            ReadZoneInfo = null;
            EmptyPixList = new List<Point>();

            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
            if (BegPixCol > EndPixCol || BegPixRow > EndPixRow || CabinetName == null || CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            bool bCoefCompleted;
            double ratio;
            long cabCols, cabRows;
            DateTime correctTime;
            string softwareVer;
            CabinetDBOperateResType res = GetCabinetInfo(CabinetName, out bCoefCompleted, out ratio, out cabCols, out cabRows, out correctTime, out softwareVer);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return res;
            if (EndPixCol > cabCols - 1 || EndPixRow > cabRows - 1)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            long cols = EndPixCol - BegPixCol + 1;
            long rows = EndPixRow - BegPixRow + 1;
            long iNum = cols * rows;
            ushort[] coefficients = new ushort[iNum * 9];
            bool[] found = new bool[iNum];
            long recordCount = 0;

            try
            {
                using (OleDbCommand cmd = new OleDbCommand("select * from " + tableName + " where PixelRow >= ? and PixelRow <= ? and PixelCol >= ? and PixelCol <= ? and CabinetName = ?", _dbconn))
                {
                    cmd.Parameters.AddWithValue("@BegPixRow", BegPixRow);
                    cmd.Parameters.AddWithValue("@EndPixRow", EndPixRow);
                    cmd.Parameters.AddWithValue("@BegPixCol", BegPixCol);
                    cmd.Parameters.AddWithValue("@EndPixCol", EndPixCol);
                    cmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        if (!dr.HasRows)
                            return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                        while (dr.Read())
                        {
                            recordCount++;
                            long index = (Convert.ToInt64(dr["PixelRow"]) - BegPixRow) * cols + Convert.ToInt64(dr["PixelCol"]) - BegPixCol;
                            if (index < 0 || index >= iNum)
                                continue;
                            long i = index * 9;
                            coefficients[i] = Convert.ToUInt16(dr["x1"]);
                            coefficients[i + 1] = Convert.ToUInt16(dr["x5"]);
                            coefficients[i + 2] = Convert.ToUInt16(dr["x9"]);
                            coefficients[i + 3] = Convert.ToUInt16(dr["x2"]);
                            coefficients[i + 4] = Convert.ToUInt16(dr["x6"]);
                            coefficients[i + 5] = Convert.ToUInt16(dr["x10"]);
                            coefficients[i + 6] = Convert.ToUInt16(dr["x4"]);
                            coefficients[i + 7] = Convert.ToUInt16(dr["x7"]);
                            coefficients[i + 8] = Convert.ToUInt16(dr["x11"]);
                            found[index] = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }

            if (recordCount > iNum)
                return CabinetDBOperateResType.DB_OVERFLOW;

            res = CabinetDBOperateResType.DB_SUCCESS;
            for (long i = 0; i < iNum; i++)
            {
                if (!found[i])
                {
                    EmptyPixList.Add(new Point((int)(BegPixCol + i % cols), (int)(BegPixRow + i / cols)));
                    res = CabinetDBOperateResType.DB_DATALACK;
                }
            }

            ReadZoneInfo = new CabinetCoefsInfo();
            ReadZoneInfo.CabinetName = CabinetName;
            ReadZoneInfo.BegPixCol = BegPixCol;
            ReadZoneInfo.BegPixRow = BegPixRow;
            ReadZoneInfo.EndPixCol = EndPixCol;
            ReadZoneInfo.EndPixRow = EndPixRow;
            ReadZoneInfo.Coefficients = coefficients;
            return res;
        }

        /// <summary>
        /// 箱体在区域内是否每个点都有系数
        /// </summary>
        public bool CheckCoefIsFull(string cabinetName, int startCol, int startRow, int endCol, int endRow)
        {
            if (_dbconn == null)
                return false;
            using (OleDbCommand cmd = new OleDbCommand("select count(1) from Coefficients where PixelRow >= ? and PixelRow <= ? and PixelCol >= ? and PixelCol <= ? and CabinetName = ?", _dbconn))
            {
                cmd.Parameters.AddWithValue("@startRow", startRow);
                cmd.Parameters.AddWithValue("@endRow", endRow);
                cmd.Parameters.AddWithValue("@startCol", startCol);
                cmd.Parameters.AddWithValue("@endCol", endCol);
                cmd.Parameters.AddWithValue("@CabinetName", cabinetName);
                int fullNum = int.Parse(cmd.ExecuteScalar().ToString());
                return fullNum == (endCol - startCol + 1) * (endRow - startRow + 1);
            }
        }

        #endregion
    }
}
