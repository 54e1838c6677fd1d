extern alias NovaMatrix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading;
using Nova.Correct.CommonEnum;
using Nova.Correct.Application;
using NovaCLB.CommonClass;
using NovaMatrix::Nova.Matrix;
using Nova.Lct.DataManager;
using DbType = Lx.CSharp.Common.Other.Enum.DbType;

namespace Nova.Database
{
    /// <summary>
    /// 全屏系数库（SQLite 文件）的访问类，与 FullScreenAccessor（Access）同样的表、列和返回码：
    /// ScreenInfo 表记屏信息，Coefficients / CoefficientsLowLum 表每点一行（PixelCol、PixelRow、x1..x11）。
    /// 读写系数在各自的工作线程上进行，完成后触发 ReadCoefsCompletedEvent / WriteCoefsCompletedEvent。
    /// (Written for the build: no file of the tree declares it. Screen info and the low-luminance
    /// check go through Nova.Lct.DataManager's SQLite readers.)
    /// </summary>
    public class FullScreenSqliteHandler : IFullScreenAccessor
    {
        private const string CoefTable = "Coefficients";
        private const string LowLumCoefTable = "CoefficientsLowLum";
        private readonly int JOIN_TIME = 1000;      //等待线程正常的结束时间

        private SQLiteConnection _dbconn;
        private string _filePath = string.Empty;
        private string _passWord = string.Empty;
        private long _totalPixelCols;
        private long _totalPixelRows;

        private readonly object _writeCoefsObject = new object();
        private readonly List<CoefsZoneInfo> _writeCoefsCommandsList = new List<CoefsZoneInfo>();
        private Thread _writeCoefsThread;
        private volatile bool _bCoefsThreadExit;
        private volatile bool _bCoefsWriting;

        private readonly object _readCoefsObject = new object();
        private readonly List<KeyValuePair<string, ZoneBaseInfo>> _readCoefsCommandsList = new List<KeyValuePair<string, ZoneBaseInfo>>();
        private Thread _readCoefsThread;
        private volatile bool _bReadCoefsThreadExit;
        private volatile bool _bCoefsReading;

        /// <summary>
        /// 写系数完成事件（在写系数线程上触发）
        /// </summary>
        public event WriteCompletedEventHandler WriteCoefsCompletedEvent;

        /// <summary>
        /// 读系数完成事件（在读系数线程上触发）
        /// </summary>
        public event ReadCoefsCompletedEventHandler ReadCoefsCompletedEvent;

        #region 连接

        /// <summary>
        /// 打开已存在的 SQLite 文件（不新建）；空密码即不加密。
        /// </summary>
        internal static SQLiteConnection OpenConnection(string DatabasePath, string Password)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = DatabasePath;
            builder.Version = 3;
            builder.FailIfMissing = true;
            if (!string.IsNullOrEmpty(Password))
                builder.Password = Password;
            SQLiteConnection conn = new SQLiteConnection(builder.ConnectionString);
            try
            {
                conn.Open();
                // A wrong password shows only at the first read of the file.
                using (SQLiteCommand cmd = new SQLiteCommand("select count(*) from sqlite_master", conn))
                    cmd.ExecuteScalar();
            }
            catch
            {
                conn.Dispose();
                throw;
            }
            return conn;
        }

        /// <summary>
        /// 能否以该密码打开该文件
        /// </summary>
        internal static bool CanOpen(string DatabasePath, string Password)
        {
            if (string.IsNullOrEmpty(DatabasePath) || !File.Exists(DatabasePath))
                return false;
            try
            {
                using (OpenConnection(DatabasePath, Password))
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region 基本数据管理

        /// <summary>
        /// 新建全屏系数库：已有的同名文件被替换，建 ScreenInfo 与 Coefficients 表并写入屏信息。
        /// 与 FullScreenAccessor 一样，新建后不保持连接，须再 LoadDatabase。
        /// </summary>
        public DBOperationType CreatDatabase(string DatabasePath, string Password, string Description, long PixelCols, long PixelRows, AccessDatabaseType DBType)
        {
            if (PixelCols == 0 || PixelRows == 0)
                return DBOperationType.DB_INVALID_PARAS;

            if (_dbconn != null)
                CloseDatabase();

            try
            {
                if (File.Exists(DatabasePath))
                    File.Delete(DatabasePath);
                SQLiteConnection.CreateFile(DatabasePath);

                using (SQLiteConnection conn = OpenConnection(DatabasePath, Password))
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.CommandText = "create table ScreenInfo (Description text, PixelCols integer, PixelRows integer, DBType text)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "create table " + CoefTable + " (PixelCol integer, PixelRow integer, x1 integer, x2 integer, x3 integer, x4 integer, x5 integer, x6 integer, x7 integer, x8 integer, x9 integer, x10 integer, x11 integer)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "create index IX_" + CoefTable + "_Pixel on " + CoefTable + " (PixelRow, PixelCol)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into ScreenInfo (Description, PixelCols, PixelRows, DBType) values (@Description, @PixelCols, @PixelRows, @DBType)";
                    cmd.Parameters.AddWithValue("@Description", Description ?? string.Empty);
                    cmd.Parameters.AddWithValue("@PixelCols", PixelCols);
                    cmd.Parameters.AddWithValue("@PixelRows", PixelRows);
                    cmd.Parameters.AddWithValue("@DBType", DBType.ToString());
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return DBOperationType.DB_OTHERS;
            }

            _totalPixelCols = PixelCols;
            _totalPixelRows = PixelRows;
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 加载全屏系数库。打不开（文件不存在或密码错）返回 DB_INVALID_PASSWORD，
        /// 读不到屏信息返回 DB_NOFOUND_SPECIFIEDDATA。
        /// </summary>
        public DBOperationType LoadDatabase(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.Screen;

            if (_dbconn != null)
                CloseDatabase();

            if (!CanOpen(DatabasePath, Password))
                return DBOperationType.DB_INVALID_PASSWORD;

            DBOperationType res = CorrectionDataManagerApiLayer.LoadDatabase(DbType.SqlLite, DatabasePath, Password, out Description, out PixelCols, out PixelRows, out DBType);
            if (res != DBOperationType.Success)
                return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;

            try
            {
                _dbconn = OpenConnection(DatabasePath, Password);
            }
            catch (Exception)
            {
                _dbconn = null;
                return DBOperationType.DB_INVALID_PASSWORD;
            }

            _filePath = DatabasePath;
            _passWord = Password;
            _totalPixelCols = PixelCols;
            _totalPixelRows = PixelRows;
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 数据库中是否有该类系数的表（低亮系数：CoefficientsLowLum）
        /// </summary>
        public bool ValidateCoefTypeExist(CoefType coefType)
        {
            if (_dbconn == null)
                return false;
            try
            {
                return CorrectionDataManagerApiLayer.ValidateCoefTypeExist_FullScreenSqlLite(coefType, _filePath, _passWord);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭数据库：停止读写线程并关闭连接
        /// </summary>
        public void CloseDatabase()
        {
            _bCoefsThreadExit = true;
            _bReadCoefsThreadExit = true;
            CancelWriteCoefs();
            CancelReadCoefs();

            if (_dbconn != null)
            {
                try
                {
                    _dbconn.Close();
                    _dbconn.Dispose();
                }
                catch (Exception)
                {
                }
                _dbconn = null;
            }
            _filePath = string.Empty;
            _passWord = string.Empty;
        }

        #endregion

        #region 写系数

        /// <summary>
        /// 往数据库中写系数（异步）：区域含首尾行列，每点 9 个系数按区域内行优先排列。
        /// 写入前删去区域内原有的系数；写完触发 WriteCoefsCompletedEvent。
        /// </summary>
        public DBOperationType WriteCoefficients(string AreaID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            if (BegPixCol > EndPixCol || BegPixRow > EndPixRow)
                return DBOperationType.DB_INVALID_PARAS;
            if (EndPixCol > _totalPixelCols - 1 || EndPixRow > _totalPixelRows - 1)
                return DBOperationType.DB_INVALID_PARAS;

            long iNum = (EndPixCol - BegPixCol + 1) * (EndPixRow - BegPixRow + 1);
            if (Coefficients == null || Coefficients.Length < iNum * 9)
                return DBOperationType.DB_DATALACK;
            if (Coefficients.Length > iNum * 9)
                return DBOperationType.DB_OVERFLOW;

            if (_dbconn == null)
                return DBOperationType.DB_NOCONNECTION;
            if (_bCoefsReading)
                return DBOperationType.DB_OCCUPY;

            CoefsZoneInfo cZoneInfo = new CoefsZoneInfo();
            cZoneInfo.AreaID = AreaID;
            cZoneInfo.BegPixCol = BegPixCol;
            cZoneInfo.BegPixRow = BegPixRow;
            cZoneInfo.EndPixCol = EndPixCol;
            cZoneInfo.EndPixRow = EndPixRow;
            cZoneInfo.Coefficients = (ushort[])Coefficients.Clone();

            lock (_writeCoefsObject)
            {
                _writeCoefsCommandsList.Add(cZoneInfo);
                _bCoefsWriting = true;
                _bCoefsThreadExit = false;
                if (_writeCoefsThread == null)
                {
                    _writeCoefsThread = new Thread(WriteCoefsThreadFunc);
                    _writeCoefsThread.IsBackground = true;
                    _writeCoefsThread.Start();
                }
            }
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 写系数线程：依次写完队列中的区域，队列空时结束
        /// </summary>
        private void WriteCoefsThreadFunc()
        {
            while (true)
            {
                CoefsZoneInfo cz;
                lock (_writeCoefsObject)
                {
                    if (_bCoefsThreadExit || _writeCoefsCommandsList.Count == 0)
                    {
                        _writeCoefsThread = null;
                        _bCoefsWriting = false;
                        return;
                    }
                    cz = _writeCoefsCommandsList[0];
                    _writeCoefsCommandsList.RemoveAt(0);
                }

                DBOperationType res = OnWriteCoficient(cz);
                // A caller that reacts to the last completion may read at once.
                lock (_writeCoefsObject)
                {
                    if (_writeCoefsCommandsList.Count == 0)
                        _bCoefsWriting = false;
                }

                WriteCompletedEventHandler handler = WriteCoefsCompletedEvent;
                if (handler != null)
                {
                    try
                    {
                        handler(this, new WriteCompletedEventArgs(res, cz));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 往数据库中写一个区域的系数（一个事务）。x1,x2,x4 取第 0,3,6 个系数，x5,x6,x7 取 1,4,7，
        /// x9,x10,x11 取 2,5,8，x3、x8 为 0；系数大于 4095 的记为 4095，与 FullScreenAccessor 相同。
        /// </summary>
        private DBOperationType OnWriteCoficient(CoefsZoneInfo cofZoneInfo)
        {
            long intCol = cofZoneInfo.EndPixCol - cofZoneInfo.BegPixCol + 1;
            long intRow = cofZoneInfo.EndPixRow - cofZoneInfo.BegPixRow + 1;
            SQLiteConnection conn = _dbconn;
            if (conn == null)
                return DBOperationType.DB_NOCONNECTION;

            try
            {
                using (SQLiteTransaction tran = conn.BeginTransaction())
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Transaction = tran;
                    cmd.CommandText = "delete from " + CoefTable + " where PixelRow >= @BegPixRow and PixelRow <= @EndPixRow and PixelCol >= @BegPixCol and PixelCol <= @EndPixCol";
                    cmd.Parameters.AddWithValue("@BegPixRow", cofZoneInfo.BegPixRow);
                    cmd.Parameters.AddWithValue("@EndPixRow", cofZoneInfo.EndPixRow);
                    cmd.Parameters.AddWithValue("@BegPixCol", cofZoneInfo.BegPixCol);
                    cmd.Parameters.AddWithValue("@EndPixCol", cofZoneInfo.EndPixCol);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    cmd.CommandText = "insert into " + CoefTable + " (PixelCol, PixelRow, x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11) values (@c, @r, @x1, @x2, @x3, @x4, @x5, @x6, @x7, @x8, @x9, @x10, @x11)";
                    string[] names = { "@c", "@r", "@x1", "@x2", "@x3", "@x4", "@x5", "@x6", "@x7", "@x8", "@x9", "@x10", "@x11" };
                    SQLiteParameter[] p = new SQLiteParameter[names.Length];
                    for (int n = 0; n < names.Length; n++)
                        p[n] = cmd.Parameters.Add(names[n], System.Data.DbType.Int64);

                    ushort[] c = cofZoneInfo.Coefficients;
                    for (int row = 0; row < intRow; row++)
                    {
                        for (int col = 0; col < intCol; col++)
                        {
                            // Leaving mid-zone keeps what is written, as FullScreenAccessor does.
                            if (_bCoefsThreadExit)
                            {
                                tran.Commit();
                                return DBOperationType.DB_SUCCESS;
                            }
                            int i = (int)((row * intCol + col) * 9);
                            p[0].Value = cofZoneInfo.BegPixCol + col;
                            p[1].Value = cofZoneInfo.BegPixRow + row;
                            p[2].Value = ConvertToSomeUInt16(c[i]);
                            p[3].Value = ConvertToSomeUInt16(c[i + 3]);
                            p[4].Value = 0;
                            p[5].Value = ConvertToSomeUInt16(c[i + 6]);
                            p[6].Value = ConvertToSomeUInt16(c[i + 1]);
                            p[7].Value = ConvertToSomeUInt16(c[i + 4]);
                            p[8].Value = ConvertToSomeUInt16(c[i + 7]);
                            p[9].Value = 0;
                            p[10].Value = ConvertToSomeUInt16(c[i + 2]);
                            p[11].Value = ConvertToSomeUInt16(c[i + 5]);
                            p[12].Value = ConvertToSomeUInt16(c[i + 8]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
            }
            catch (Exception)
            {
                return DBOperationType.DB_OTHERS;
            }
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 取消正在执行的写系数任务
        /// </summary>
        public void CancelWriteCoefs()
        {
            Thread worker;
            lock (_writeCoefsObject)
            {
                _bCoefsThreadExit = true;
                _writeCoefsCommandsList.Clear();
                worker = _writeCoefsThread;
            }
            if (worker != null && worker != Thread.CurrentThread)
                worker.Join(JOIN_TIME);
            _bCoefsWriting = false;
        }

        #endregion

        #region 读系数

        /// <summary>
        /// 往数据库中读系数（异步）：区域含首尾行列；读完触发 ReadCoefsCompletedEvent。
        /// </summary>
        public DBOperationType ReadCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow)
        {
            return QueueRead(CoefTable, BegPixCol, BegPixRow, EndPixCol, EndPixRow);
        }

        /// <summary>
        /// 往数据库中读低亮系数（CoefficientsLowLum 表，异步），同 ReadCoefficients。
        /// </summary>
        public DBOperationType ReadCoefficientsLowLum(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow)
        {
            return QueueRead(LowLumCoefTable, BegPixCol, BegPixRow, EndPixCol, EndPixRow);
        }

        private DBOperationType QueueRead(string tableName, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow)
        {
            if (_dbconn == null)
                return DBOperationType.DB_NOCONNECTION;
            if (BegPixCol > EndPixCol || BegPixRow > EndPixRow)
                return DBOperationType.DB_INVALID_PARAS;
            if (EndPixCol > _totalPixelCols - 1 || EndPixRow > _totalPixelRows - 1)
                return DBOperationType.DB_INVALID_PARAS;
            if (_bCoefsWriting)
                return DBOperationType.DB_OCCUPY;

            ZoneBaseInfo zoneBaseInfo = new ZoneBaseInfo();
            zoneBaseInfo.BegPixCol = BegPixCol;
            zoneBaseInfo.BegPixRow = BegPixRow;
            zoneBaseInfo.EndPixCol = EndPixCol;
            zoneBaseInfo.EndPixRow = EndPixRow;

            lock (_readCoefsObject)
            {
                _readCoefsCommandsList.Add(new KeyValuePair<string, ZoneBaseInfo>(tableName, zoneBaseInfo));
                _bCoefsReading = true;
                _bReadCoefsThreadExit = false;
                if (_readCoefsThread == null)
                {
                    _readCoefsThread = new Thread(ReadCoefsDataThreadFunc);
                    _readCoefsThread.IsBackground = true;
                    _readCoefsThread.Start();
                }
            }
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 读系数线程：依次读完队列中的区域，队列空时结束
        /// </summary>
        private void ReadCoefsDataThreadFunc()
        {
            while (true)
            {
                KeyValuePair<string, ZoneBaseInfo> item;
                lock (_readCoefsObject)
                {
                    if (_bReadCoefsThreadExit || _readCoefsCommandsList.Count == 0)
                    {
                        _readCoefsThread = null;
                        _bCoefsReading = false;
                        return;
                    }
                    item = _readCoefsCommandsList[0];
                    _readCoefsCommandsList.RemoveAt(0);
                }

                CoefsZoneInfo readZoneInfo;
                List<Point> emptyPixList;
                DBOperationType res = OnReadCoficients(item.Key, item.Value, out readZoneInfo, out emptyPixList);
                lock (_readCoefsObject)
                {
                    if (_readCoefsCommandsList.Count == 0)
                        _bCoefsReading = false;
                }

                ReadCoefsCompletedEventHandler handler = ReadCoefsCompletedEvent;
                if (handler != null && !_bReadCoefsThreadExit)
                {
                    try
                    {
                        handler(this, new ReadCoefsCompletedEventArgs(res, readZoneInfo, emptyPixList));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void CancelReadCoefs()
        {
            Thread worker;
            lock (_readCoefsObject)
            {
                _bReadCoefsThreadExit = true;
                _readCoefsCommandsList.Clear();
                worker = _readCoefsThread;
            }
            if (worker != null && worker != Thread.CurrentThread)
                worker.Join(JOIN_TIME);
            _bCoefsReading = false;
        }

        /// <summary>
        /// 读系数（同步）：区域含首尾行列。区域内没有记录返回 DB_NOFOUND_SPECIFIEDDATA；
        /// 记录多于区域点数返回 DB_OVERFLOW；缺点返回 DB_DATALACK，缺的点列在 EmptyPixList 中，其系数为 0。
        /// </summary>
        public DBOperationType ReadCoficientsEx(ZoneBaseInfo zoneBaseInfo, out CoefsZoneInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            return OnReadCoficients(CoefTable, zoneBaseInfo, out ReadZoneInfo, out EmptyPixList);
        }

        private DBOperationType OnReadCoficients(string tableName, ZoneBaseInfo zoneBaseInfo, out CoefsZoneInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            ReadZoneInfo = new CoefsZoneInfo();
            EmptyPixList = new List<Point>();

            ReadZoneInfo.BegPixCol = zoneBaseInfo.BegPixCol;
            ReadZoneInfo.EndPixCol = zoneBaseInfo.EndPixCol;
            ReadZoneInfo.BegPixRow = zoneBaseInfo.BegPixRow;
            ReadZoneInfo.EndPixRow = zoneBaseInfo.EndPixRow;

            SQLiteConnection conn = _dbconn;
            if (conn == null)
                return DBOperationType.DB_NOCONNECTION;

            long cols = zoneBaseInfo.EndPixCol - zoneBaseInfo.BegPixCol + 1;
            long rows = zoneBaseInfo.EndPixRow - zoneBaseInfo.BegPixRow + 1;
            long iNum = cols * rows;
            ushort[] coefficients = new ushort[iNum * 9];
            bool[] found = new bool[iNum];
            long recordCount = 0;

            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("select PixelCol, PixelRow, x1, x5, x9, x2, x6, x10, x4, x7, x11 from " + tableName
                    + " where PixelRow >= @BegPixRow and PixelRow <= @EndPixRow and PixelCol >= @BegPixCol and PixelCol <= @EndPixCol", conn))
                {
                    cmd.Parameters.AddWithValue("@BegPixRow", zoneBaseInfo.BegPixRow);
                    cmd.Parameters.AddWithValue("@EndPixRow", zoneBaseInfo.EndPixRow);
                    cmd.Parameters.AddWithValue("@BegPixCol", zoneBaseInfo.BegPixCol);
                    cmd.Parameters.AddWithValue("@EndPixCol", zoneBaseInfo.EndPixCol);
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            recordCount++;
                            long index = (Convert.ToInt64(dr.GetValue(1)) - zoneBaseInfo.BegPixRow) * cols
                                         + Convert.ToInt64(dr.GetValue(0)) - zoneBaseInfo.BegPixCol;
                            if (index < 0 || index >= iNum)
                                continue;
                            // Entries 0..8 of a pixel come from x1,x5,x9,x2,x6,x10,x4,x7,x11.
                            for (int k = 0; k < 9; k++)
                                coefficients[index * 9 + k] = ConvertToUInt16(dr.GetValue(2 + k));
                            found[index] = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return DBOperationType.DB_OTHERS;
            }

            if (recordCount == 0)
                return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
            if (recordCount > iNum)
                return DBOperationType.DB_OVERFLOW;

            DBOperationType res = DBOperationType.DB_SUCCESS;
            for (long i = 0; i < iNum; i++)
            {
                if (!found[i])
                {
                    EmptyPixList.Add(new Point((int)(zoneBaseInfo.BegPixCol + i % cols), (int)(zoneBaseInfo.BegPixRow + i / cols)));
                    res = DBOperationType.DB_DATALACK;
                }
            }
            ReadZoneInfo.Coefficients = coefficients;
            return res;
        }

        #endregion

        #region 系数转换

        /// <summary>
        /// 写入的系数不超过 4095（12 位）
        /// </summary>
        private static ushort ConvertToSomeUInt16(ushort coef)
        {
            return coef > 4095 ? (ushort)4095 : coef;
        }

        /// <summary>
        /// 读出的系数：转换不了或超过 4095 的记为 4095
        /// </summary>
        private static ushort ConvertToUInt16(object coef)
        {
            try
            {
                ushort value = Convert.ToUInt16(coef);
                return value > 4095 ? (ushort)4095 : value;
            }
            catch (Exception)
            {
                return 4095;
            }
        }

        #endregion

        #region IFullScreenAccessor members not used on SQLite files

        // The SQLite coefficient files are only read and written through the members above;
        // the rest of the interface (measurements, targets, visual angles, area and temporary
        // coefficients, precision, dead LEDs, ...) is not used on them and refuses.
        private static NotSupportedException NotSupported()
        {
            return new NotSupportedException("FullScreenSqliteHandler: not used on SQLite coefficient files.");
        }

        double IFullScreenAccessor.CoefficientsFillRatio
        {
            get { throw NotSupported(); }
        }

        double IFullScreenAccessor.PixelMeasureFillRatio
        {
            get { throw NotSupported(); }
        }

        bool IFullScreenAccessor.IsDatabaseBusy
        {
            get { throw NotSupported(); }
        }

        bool IFullScreenAccessor.IsLoadDataBase
        {
            get { throw NotSupported(); }
            set { throw NotSupported(); }
        }

        event EventHandler IFullScreenAccessor.DatabaseCloseEvent
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        event GetDatabasePropertyEventHandler IFullScreenAccessor.GetDatabasePropertyEvent
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        event WriteCompletedEventHandler IFullScreenAccessor.WriteMeasuresCompletedEvent
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        event ReadMeasCompletedEventHandler IFullScreenAccessor.ReadMeasCompletedEvent
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        event DataBaseChangeEvnetHandler IFullScreenAccessor.DataBaseChangeEvnet
        {
            add { throw NotSupported(); }
            remove { throw NotSupported(); }
        }

        DBOperationType IFullScreenAccessor.LoadDatabaseCheck(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadScreenInfo(out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteCorrectTime(string softwareVersion, DateTime currentTime)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadLastCorrectTime(out string softwareVersion, out DateTime currentTime)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadAllCorrectTime(out string[] softwareVersion, out DateTime[] currentTime)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteCoficientEx(CoefsZoneInfo cofZoneInfo)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteCoefficients(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteAreaCoefficients(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteAreaCoefficientsBlob(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadAreaCoefficientsBlob(int ID, ref CoefsZoneInfo coefszone)
        {
            throw NotSupported();
        }

        Dictionary<int, CoefsZoneInfo> IFullScreenAccessor.ReadAllIDAreaCoef()
        {
            throw NotSupported();
        }

        Dictionary<int, CoefsZoneInfo> IFullScreenAccessor.ReadAllIDAreaCoefIDs()
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.DeleteAreaCoefficientsTemp()
        {
            throw NotSupported();
        }

        Dictionary<int, CoefsZoneInfo> IFullScreenAccessor.ReadAllIDCoef()
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.DeleteAllIDCoef()
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteMeasures(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, CIE_XYZ[] RGBMeasures)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadMeasures(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteTargets(CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CIE_XYZ WLed, CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadTargets(out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CIE_XYZ WLed, out CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ModifyScreenSize(long PixelCols, long PixelRows, string Description, AccessDatabaseType DBType)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.AddDeadLed(DeadPixPos DeadLedInfo)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.AddDeadLed(List<DeadPixPos> DeadLedInfoList)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadDeadLed(out long DeadLedNum, out DeadPixPos[] DeadLedInfo)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WritePixelPrecision(LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadPixelPrecision(LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteCofPrecision(LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadCofPrecision(LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode)
        {
            throw NotSupported();
        }

        void IFullScreenAccessor.CancelReadCoefs()
        {
            throw NotSupported();
        }

        void IFullScreenAccessor.CancelReadMeatures()
        {
            throw NotSupported();
        }

        void IFullScreenAccessor.CancelWriteMeatures()
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteConfigFile(string CfgFileNameWithoutExteion, byte[] FileBuffer)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadConfigFile(string CfgFileNameWithoutExteion, out byte[] FileBuffer)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteVisualAngleUintRatio(string subAreaID, int uintCol, int uintRow)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.GetVisualAngleUintRatioBySubAreaID(string databasePath, string passWord, string subAreaID, out int uintCol, out int uintRow)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.GetVisualAngleUintRatioBySubAreaID(string subAreaID, out int uintCol, out int uintRow)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.DeleteAllVisualAngleBySubAreaID(string subAreaID, string ledColor)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.DeleteAllVisualAngle()
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.DeleteAllVisualAngleRGBAndSubPositon()
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteVisualAngleInfo(VisualAngleLumInfo vali)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteVisualAngleInfoRGBLum(VisualAngleLumInfo vali)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteVisualAngleInfo(string databasePath, string passWord, VisualAngleLumInfo vali)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.GetVisualAngleStartColAndRowBySubAreaID(string databasePath, string passWord, string subAreaID, string ledColor, out int startCol, out int startRow)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.GetVisualAngleStartColAndRowBySubAreaID(string subAreaID, string ledColor, out int startCol, out int startRow)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.GetAllColorLumBySubAreaID(string subAreaID, out List<VisualAngleLumInfo> valiList)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.GetAllColorSubPositionBySubAreaID(string subAreaID, out List<VisualAngleLumInfo> valiList)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteByteCoef(ushort[] coef)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadByteCoef(out ushort[] coef)
        {
            throw NotSupported();
        }

        bool IFullScreenAccessor.CheckCoefIsFull(int startCol, int startRow, int endCol, int endRow)
        {
            throw NotSupported();
        }

        bool IFullScreenAccessor.CompactAccessDB()
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.WriteGapArea(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, float[] GapArea)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadGapArea(int ID, ref float[] GapArea)
        {
            throw NotSupported();
        }

        DBOperationType IFullScreenAccessor.ReadAllIDGapArea(out Dictionary<string, GapAreaZoneInfo> allGapAreas)
        {
            throw NotSupported();
        }

        #endregion
    }
}
