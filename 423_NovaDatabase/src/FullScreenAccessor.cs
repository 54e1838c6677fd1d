/*
 * Keeps one OLE DB connection to a Jet database file holding a screen's size, per-pixel correction
 * coefficients, per-pixel RGB measurements, correction targets, precision values, dead-LED
 * records, config files and viewing-angle data. Loading opens the file and reads ScreenInfo into
 * the cached column and row totals, which then bound every zone check and every fill-ratio
 * calculation. Zone writes and reads of coefficients and measurements are queued to four
 * background worker threads that report through completion events, while the Ex methods do the
 * same table work synchronously on the caller's thread. Busy flags shared by callers and workers
 * make a coefficient or measurement read refuse while a write of the same kind is pending, and the
 * reverse. CloseDatabase stops all four workers before it closes the connection, and many methods
 * return DB_NOCONNECTION while no file is open.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using Nova.Correct.CommonEnum;
using System.Windows.Forms ;
using System.Text ;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Nova.Database
{
    /// <summary>
    /// FullScreenAccessor类实现了全屏数据库的各种操作。该类为DatabaseManager类的一个具体实现。
    /// </summary>    
    public class FullScreenAccessor : IFullScreenAccessor
    {
        /// <summary>
        /// 数据库控制句柄。程序对数据库的所有访问都通过该句柄。
        /// </summary>
        private OleDbConnection _dbconn;
        /// <summary>
        /// 数据库中加载的ScreenInfo.PixelCols字段值。
        /// </summary> 
        private long _totalPixelCols;
        /// <summary>
        /// 数据库中加载的ScreenInfo.PixelRows字段值。
        /// </summary> 
        private long _totalPixelRows;
        /// <summary>
        /// Set by CreatDatabase and read by DatabaseChange: when true, the next change event
        /// reports New, whether or not a load follows. DatabaseChange clears it after each event.
        /// </summary>
        private bool _isCreate;
        /// <summary>
        /// Set by a successful LoadDatabase just before DatabaseChange runs. With _isCreate false,
        /// this makes the event report Open. DatabaseChange clears it afterwards.
        /// </summary>
        private bool _isLoad;
        /// <summary>
        /// Password from the last create or load. CompactAccessDB rebuilds both its connection
        /// strings from it, and an empty value selects the form without a password.
        /// </summary>
        private string _passWord = string.Empty;
        /// <summary>
        /// Path from the last create or load. CompactAccessDB compacts this file and copies the
        /// result back over it.
        /// </summary>
        private string _filePath = string.Empty;
        /// <summary>
        /// Row count of Coefficients divided by PixelCols × PixelRows, rounded to five decimals.
        /// For example, 3000 rows on a 100 × 60 screen gives 0.5. It is recomputed at load and
        /// after every coefficient zone write.
        /// </summary>
        private double _coefficientsFillRatio;
        /// <summary>
        /// Same ratio as the coefficient one, but for PixelMeasure rows. It is recomputed at load
        /// and after every measurement zone write, and no property event is raised for it.
        /// </summary>
        private double _pixelMeasureFillRatio;


        /// <summary>
        /// Path carried by the DatabaseChanged event. Both CreatDatabase and LoadDatabaseCheck
        /// record it before they try to open anything.
        /// </summary>
        private string _strDatabaseFullFileName = "";   //记录数据库的路径
        /// <summary>
        /// True only after a successful LoadDatabase. CloseDatabase resets it to false. The public
        /// setter lets callers overwrite it directly.
        /// </summary>
        private bool _isLoadDataBase  ;
         
        /// <summary>
        /// Called only by ReleaseMemory, with -1 for both sizes, to ask Windows to trim this
        /// process's working set after the database is closed.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize); 

        /// <summary>
        /// Returns the value cached by the last load or coefficient write; it does not query the
        /// database.
        /// </summary>
        public double  CoefficientsFillRatio
        {
            get { return _coefficientsFillRatio; }
        }
        /// <summary>
        /// Returns the value cached by the last load or measurement write; it does not query the
        /// database.
        /// </summary>
        public double  PixelMeasureFillRatio
        {
            get { return _pixelMeasureFillRatio; }
        }
        /// <summary>
        /// Looks only at the coefficient flags. Pending measurement writes or reads set their own
        /// flags, which this property ignores.
        /// </summary>
        public bool IsDatabaseBusy
        {
            get
            {
                if (_bCoefsWriting || _bCoefsReading)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A single instance reused for every GetDatabasePropertyEvent. DatabaseName and FillRatio
        /// are overwritten in place before each raise, and DatabaseChange reads FillRatio from it
        /// as well.
        /// </summary>
        DatabasePropertyEventArgs _databasePropertyEventArgs = new DatabasePropertyEventArgs();

        /// <summary>
        /// 获取或设置整体工作区数据库是否成功加载
        /// </summary>
        public bool IsLoadDataBase
        {
            get { return _isLoadDataBase; }
            set { _isLoadDataBase = value; }
        }
        #region 自定义事件
        /// <summary>
        /// 定义一个用于关闭数据库后触发的事件.该事件提醒和后台相关（和该数据库有关系）的模块需要执行相应的操作
        /// </summary>
        public event EventHandler DatabaseCloseEvent;
        /// <summary>
        /// 关闭数据库后触发的数据库关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDatabaseCloseEvent(object sender, EventArgs e)
        {
            // The handler runs on whichever thread closes the database.
            if (DatabaseCloseEvent != null)
            {
                DatabaseCloseEvent(sender, e);
            }

        }
        /// <summary>
        /// 数据库显示属性的事件
        /// </summary>
        public event GetDatabasePropertyEventHandler GetDatabasePropertyEvent;
        /// <summary>
        /// 引发数据库显示属性的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnGetDatabasePropertyEvent(object sender, DatabasePropertyEventArgs args)
        {
            // Besides the UI-side callers, this is raised from OnWriteCoficient, which runs on the
            // coefficient write worker. Handlers may therefore run on a background thread.
            if (GetDatabasePropertyEvent != null)
            {
                GetDatabasePropertyEvent(sender, args);
            }
        }

        /// <summary>
        ///  定义一个用于提示写系数完成的事件。
        /// </summary>
        public event WriteCompletedEventHandler WriteCoefsCompletedEvent;

        /// <summary>
        /// 定义一个用于提示读系数完成的事件。
        /// </summary>
        public event ReadCoefsCompletedEventHandler ReadCoefsCompletedEvent;

        /// <summary>
        ///  定义一个用于提示写亮色度完成的事件。
        /// </summary>
        public event WriteCompletedEventHandler WriteMeasuresCompletedEvent;

        /// <summary>
        /// 定义一个用于提示读亮色度完成的事件。
        /// </summary>
        public event ReadMeasCompletedEventHandler ReadMeasCompletedEvent;

        /// <summary>
        /// 数据库变更（新建或打开）的事件
        /// </summary>
        public event DataBaseChangeEvnetHandler DataBaseChangeEvnet;
       
        /// <summary>
        /// Raised only from DatabaseChange, and with a null sender.
        /// </summary>
        private void OnDataBaseChangeEvnet(object sender, DatabaseChangedEventArgs args)
        {
            if (DataBaseChangeEvnet != null)
            {
                DataBaseChangeEvnet(sender, args);
            }
        }
        #endregion

        /// <summary>
        /// Picks the change type from the two flags. If _isCreate is set, the result is New,
        /// whether or not a load follows. If only _isLoad is set, the result is Open. If neither is
        /// set, the default Flag is kept. Example: CreatDatabase followed by LoadDatabase reports
        /// New. A failed load with no create pending reports Flag.
        /// </summary>
        private   void DatabaseChange(bool isSuccess)
        {
            // Kept when neither flag is set, for example when LoadDatabaseCheck fails without a
            // preceding CreatDatabase.
            DatabaseChangedType dbChangeType = DatabaseChangedType.Flag;
            if ((_isCreate == true && _isLoad == true) || (_isCreate == true && _isLoad == false))
            {
                dbChangeType = DatabaseChangedType.New;
            }
            if (_isCreate == false && _isLoad == true)
            {
                dbChangeType = DatabaseChangedType.Open;
            }
            
            // FillRatio is whatever LoadDatabaseCheck last put into the shared args. After a load
            // that is the coefficient fill ratio; after a failed open it is the previous value.
            OnDataBaseChangeEvnet(null, new DatabaseChangedEventArgs(isSuccess, dbChangeType, _strDatabaseFullFileName, _databasePropertyEventArgs.FillRatio));
            // Both flags are cleared after every event, so one create or load affects only the
            // next change event.
            _isCreate = false; //系数数据库判断是否为创建的数据库
            _isLoad = false; //判断数据库是否重载
        }

        #region 基本数据管理
 
        /// <summary>
        /// 创建一个公共的数据库
        /// </summary>
        /// <param name="DatabasePath">数据库的路径及文件名</param>
        /// <param name="Password">数据库密码。如果为empty草字符串，则公共的数据库不设密码保护，否则，设置密码保护。</param>
        /// <param name="Description">数据库描述信息</param>
        /// <param name="PixelCols">显示屏的像素列数</param>
        /// <param name="PixelRows">显示屏像素行数</param>
        /// <param name="DBType">数据库类型</param>
        /// <returns></returns>
        public DBOperationType CreatDatabase(string DatabasePath, string Password, string Description, long PixelCols, long PixelRows, AccessDatabaseType DBType)
        {
            // The path and the create flag are recorded before the size check, so even a call
            // rejected for zero size leaves _isCreate set for the next DatabaseChange.
            _strDatabaseFullFileName = DatabasePath;
            _isCreate = true;


            _passWord = Password;
            _filePath = DatabasePath;

            // Only zero is rejected here. The stored totals later bound every zone check, since a
            // zone's end must be at most total − 1.
            if (PixelCols == 0 || PixelRows == 0)
            {
                return DBOperationType.DB_INVALID_PARAS;
            }

            // Closing first stops all workers and raises the close and property events, so
            // listeners see the old database go away before the file is replaced.
            if (_dbconn != null)
            {
                CloseDatabase();
            }

            string provider = "";

            try
            {
                // Both branches copy the same template file from the application folder and
                // overwrite any file already at DatabasePath. Only the connection string differs:
                // the password is added when one is given.
                if (Password == string.Empty)
                {
                    System.IO.File.Copy(System.IO.Path.Combine(Application.StartupPath, "pfullscreen.db"), DatabasePath, true);
                    provider = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + @";Jet OLEDB:Engine Type=5";
                }
                else
                {
                    System.IO.File.Copy(System.IO.Path.Combine(Application.StartupPath, "pfullscreen.db"), DatabasePath, true);
                    provider = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + @";Jet OLEDB:Database password=" + Password + ";Jet OLEDB:Engine Type=5";
                }

            }
            catch (System.Exception e)
            {
                // A missing template or an unwritable destination ends the create here, before
                // anything is written to ScreenInfo.
                return DBOperationType.DB_OTHERS;
            }

            try
            {
                // The adapter builds its own connection from the string and opens and closes it
                // around Fill and Update. _dbconn stays null after CreatDatabase, so LoadDatabase
                // must be called before methods that need a connection.
                OleDbDataAdapter dbAdapter = new OleDbDataAdapter("select * from ScreenInfo", provider);
                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                // The command builder supplies the INSERT statement that Update runs for the added
                // row.
                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);
                dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();


                // One row is appended to the template's ScreenInfo. LoadDatabaseCheck and
                // ReadScreenInfo read only Rows[0] of that table.
                DataRow newRow = dbDataSet.Tables[0].NewRow();
                newRow["Description"] = Description;
                newRow["PixelCols"] = PixelCols;
                newRow["PixelRows"] = PixelRows;
                newRow["DBType"] = DBType.ToString();
                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                // These cached totals bound the zone checks in WriteCoefficients,
                // ReadCoefficients, WriteMeasures and ReadMeasures until the next create or load.
                _totalPixelCols = PixelCols;
                _totalPixelRows = PixelRows;
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }


            // Only the name is recorded here. No property event or change event is raised by
            // CreatDatabase itself.
            _databasePropertyEventArgs.DatabaseName = DatabasePath; 

            return DBOperationType.DB_SUCCESS;
        }
 
        /// <summary>
        /// 加载指定数据库
        /// </summary>
        /// <param name="DatabasePath">数据库的路径及文件名</param>
        /// <param name="Password">数据库密码。如果无密码，可设置该参数为string.Empty。</param>
        /// <param name="Description">输出参数：数据库描述信息。</param>
        /// <param name="PixelCols">输出参数：显示屏的像素列数</param>
        /// <param name="PixelRows">输出参数：显示屏像素行数</param>
        /// <param name="DBType">输出参数：数据库类型。</param>
        /// <returns>执行该函数后的返回代码。</returns>
        public DBOperationType LoadDatabase(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            // Defaults for the out parameters. LoadDatabaseCheck sets them again and fills them on
            // success.
            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.Screen;

            // LoadDatabaseCheck opens the file and reads the screen data. On failure it has
            // already raised the change event with false, so this wrapper only passes the code
            // back.
            DBOperationType dboper = LoadDatabaseCheck(DatabasePath, Password, out Description, out PixelCols, out PixelRows, out DBType);

            if (dboper == DBOperationType.DB_SUCCESS)
            {
                // With _isLoad set, DatabaseChange reports Open, or New if CreatDatabase ran since
                // the last event.
                _isLoad = true;

                _isLoadDataBase = true;  //打开数据库判断数据库标志为真 

                _databasePropertyEventArgs.DatabaseName = DatabasePath;
                // The event carries the new name together with the coefficient fill ratio that
                // LoadDatabaseCheck just computed.
                OnGetDatabasePropertyEvent(null, _databasePropertyEventArgs);


                DatabaseChange(true);
                return DBOperationType.DB_SUCCESS;
            }
            else
            {
                return dboper;
            }

     
        }

        /// <summary>
        /// Opens the file and reads ScreenInfo without setting the load flags or raising the
        /// success events that LoadDatabase adds. On success the connection stays open in _dbconn.
        /// On failure it raises DatabaseChange(false).
        /// </summary>
        public DBOperationType LoadDatabaseCheck(string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            // Recorded before the open, so a failed open still reports this path in the change
            // event.
            _strDatabaseFullFileName = DatabasePath;

            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.Screen;
            string provider = string.Empty;

            _passWord = Password;
            _filePath = DatabasePath; 
            // Any open database is closed first. This stops its workers and raises the close event
            // before the new file is opened.
            if (_dbconn != null)
            {
                CloseDatabase();
            }

            try
            {
                if (Password == string.Empty)
                {
                    provider = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + @";Jet OLEDB:Engine Type=5";
                }
                else
                {
                    provider = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + @";Jet OLEDB:Database password=" + Password + ";Jet OLEDB:Engine Type=5";                                       
                }

                // This connection is kept in _dbconn and is used by every later method until
                // CloseDatabase.
                _dbconn = new OleDbConnection();
                _dbconn.ConnectionString = provider; ;

                _dbconn.Open();

            }
            catch (System.Exception ex)
            {
                DatabaseChange(false);
                // Every open failure is reported as DB_INVALID_PASSWORD, including a missing or
                // locked file.
                return DBOperationType.DB_INVALID_PASSWORD;
            }
           
            // 获取屏相关信息
            try
            {
                // Reads the first ScreenInfo row. An empty table, a non-numeric size or an unknown
                // DBType name throws, and the method returns DB_NOFOUND_SPECIFIEDDATA.
                OleDbCommand cmd = new OleDbCommand("select * from ScreenInfo", _dbconn);
                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(cmd.CommandText, _dbconn);
                DataSet dbDataSet = new DataSet();
 
                dbAdapter.Fill(dbDataSet);
                Description = dbDataSet.Tables[0].Rows[0]["Description"].ToString();
                PixelCols = long.Parse(dbDataSet.Tables[0].Rows[0]["PixelCols"].ToString());
                PixelRows = long.Parse(dbDataSet.Tables[0].Rows[0]["PixelRows"].ToString());
                // Enum.Parse needs the stored text to match an AccessDatabaseType member name, as
                // written by DBType.ToString() in CreatDatabase.
                DBType = (AccessDatabaseType)System.Enum.Parse(typeof(AccessDatabaseType), dbDataSet.Tables[0].Rows[0]["DBType"].ToString());

                _totalPixelCols = PixelCols;
                _totalPixelRows = PixelRows;

                // _coefficientsFillRatio、_pixelMeasureFillRatio 变量的初始化                
                if (_totalPixelCols * _totalPixelRows != 0)
                {
                    cmd.CommandText = "select count(*) from Coefficients";
                    // COUNT(*) comes back boxed as an Int32, which is why the direct int cast is
                    // used.
                    int count = (int)cmd.ExecuteScalar();
                    _coefficientsFillRatio = Math.Round((double)count / (_totalPixelCols * _totalPixelRows), 5);

                    // Only the coefficient ratio is published through the property event; the
                    // measurement ratio is kept for the property only.
                    _databasePropertyEventArgs.FillRatio = _coefficientsFillRatio;
                    OnGetDatabasePropertyEvent (null,_databasePropertyEventArgs); 
                }
                if (_totalPixelCols * _totalPixelRows != 0)
                {
                    cmd.CommandText = "select count(*) from PixelMeasure";
                    int count = (int)cmd.ExecuteScalar();
                    _pixelMeasureFillRatio = Math.Round((double)count / (_totalPixelCols * _totalPixelRows), 5);
                }
                dbAdapter.Dispose();
                dbDataSet.Dispose();
                cmd.Dispose();
 
            }
            catch (System.Exception e)
            {               
                DatabaseChange(false);
                return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
            }

            return DBOperationType.DB_SUCCESS;
        }


        /// <summary>
        /// 读取数据库中存储的屏基本信息。
        /// </summary>
        /// <param name="Description">输出参数：数据库描述信息。</param>
        /// <param name="PixelCols">输出参数：显示屏的像素列数。</param>
        /// <param name="PixelRows">输出参数：显示屏像素行数。</param>
        /// <param name="DBType">输出参数：数据库类型。</param>
        /// <returns>执行该函数后的返回代码，具体请参见Nova.Correct.DBOperationType的定义。</returns>
        public DBOperationType ReadScreenInfo(out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            // These defaults are what the caller sees when there is no connection.
            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.Screen;

            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            // This method has no try block, so an empty ScreenInfo table or a value that fails to
            // parse throws to the caller.
            OleDbCommand cmd = new OleDbCommand("select * from ScreenInfo", _dbconn);
            OleDbDataAdapter dbAdapter = new OleDbDataAdapter(cmd.CommandText, _dbconn);
            DataSet dbDataSet = new DataSet();
            dbAdapter.Fill(dbDataSet);

            Description = dbDataSet.Tables[0].Rows[0]["Description"].ToString();
            PixelCols = long.Parse(dbDataSet.Tables[0].Rows[0]["PixelCols"].ToString());
            PixelRows = long.Parse(dbDataSet.Tables[0].Rows[0]["PixelRows"].ToString());
            DBType = (AccessDatabaseType)System.Enum.Parse(typeof(AccessDatabaseType), dbDataSet.Tables[0].Rows[0]["DBType"].ToString());
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 从全屏数据库中读取之前保存的柜子名称
        /// </summary>
        /// <param name="CanbinetName">用户自定义的柜子名称</param>
        /// <param name="DBType">数据库类型</param>
        /// <returns>执行该函数后的返回代码，具体请参见Nova.Correct.DBOperationType的定义。</returns>
        public DBOperationType ReadScreenInfo(out string CanbinetName, out AccessDatabaseType DBType)
        {
            // The type is always Screen here; only the first CabinetCatalog row's name is read. An
            // empty table throws to the caller.
            DBType = AccessDatabaseType.Screen;
            if (_dbconn == null)
            {
                CanbinetName = string.Empty;
                return DBOperationType.DB_NOCONNECTION;
            }

            string strCmd = "select CabinetName from CabinetCatalog";
            OleDbCommand cmd = new OleDbCommand(strCmd, _dbconn);
            OleDbDataAdapter dbAdapter = new OleDbDataAdapter(cmd.CommandText, _dbconn);
            DataSet dbDataSet = new DataSet();
            dbAdapter.Fill(dbDataSet);

            CanbinetName = dbDataSet.Tables[0].Rows[0]["CabinetName"].ToString();              

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 修改数据库中保存的屏幕分辨率。
        /// </summary>
        /// <param name="PixelCols">显示屏的像素列数。</param>
        /// <param name="PixelRows">显示屏像素行数。</param>
        /// <returns>执行该函数后的返回代码，具体请参见Nova.Correct.DBOperationType的定义。</returns>
        public DBOperationType ModifyScreenSize(long PixelCols, long PixelRows, string Description, AccessDatabaseType DBType)
        {
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            try
            {
                // There is no WHERE clause, so every ScreenInfo row is updated. The cached totals
                // are not changed, so zone checks keep using the old size until the next load.
                cmd.CommandText = "update ScreenInfo set Description  = ?,  PixelCols = " + PixelCols + ",PixelRows = " + PixelRows + ", DBType  = ?";
                // OLE DB binds parameters by position. Description must be added first and DBType
                // second, to match the order of the two ? marks.
                cmd.Parameters.AddWithValue("@Description", Description ?? string.Empty);
                cmd.Parameters.AddWithValue("@DBType", DBType.ToString());
                int returnReault = cmd.ExecuteNonQuery();
                // A ScreenInfo table with no rows makes zero rows affected, which is reported as
                // DB_NOFOUND_SPECIFIEDDATA.
                if (returnReault == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
            finally
            {
                cmd.Dispose();
            }
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 扩展方法:修正数据库时记录时间
        /// </summary>
        /// <param name="softwareVersion">软件转件版本号</param>
        /// <param name="currentTime">当前软件时间</param>
        /// <returns>执行该函数后的返回代码，具体请参见Nova.Correct.DBOperationType的定义。</returns>       
        public DBOperationType WriteCorrectTime(string softwareVersion, DateTime currentTime)
        {

            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                // Each call appends one new row, so CorrectTime keeps a history of corrections.
                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from CorrectTime", _dbconn);
                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);
                dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                DataRow newRow = dbDataSet.Tables[0].NewRow();
                newRow["SoftwareVer"] = softwareVersion;
                // The time is stored as DateTime.ToString() in the current culture.
                // ReadLastCorrectTime and ReadAllCorrectTime parse it back with DateTime.Parse, so
                // both sides depend on the same culture settings.
                newRow["LastChangedDate"] = currentTime.ToString();
                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                dbAdapter.Dispose();
                dbDataSet.Dispose();
                dbcBuilder.Dispose();

            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 扩展方法:读取数据库最后修正时间
        /// </summary>
        /// <param name="softwareVersion">软件转件版本号</param>
        /// <param name="currentTime">最后修正时间</param>
        /// <returns>执行该函数后的返回代码，具体请参见Nova.Correct.DBOperationType的定义。</returns> 
        public DBOperationType ReadLastCorrectTime(out string softwareVersion, out DateTime currentTime)
        {


            softwareVersion = "";
            // A fixed default date is returned whenever no row is read.
            currentTime = new DateTime(2000, 1, 1, 0, 0, 0);

            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                // Sorted newest first, so Rows[0] holds the latest correction.
                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from CorrectTime order by LastChangedDate desc ", _dbconn);
                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                // An empty table returns DB_NOFOUND_SPECIFIEDDATA with the default outputs.
                if (dbDataSet.Tables[0].Rows.Count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                softwareVersion = dbDataSet.Tables[0].Rows[0]["SoftwareVer"].ToString();
                currentTime = DateTime.Parse(dbDataSet.Tables[0].Rows[0]["LastChangedDate"].ToString());

                dbAdapter.Dispose();
                dbDataSet.Dispose();

            }
            catch (Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 扩展方法:读取数据库所有修正时间
        /// </summary>
        /// <param name="softwareVersion">软件转件版本号</param>
        /// <param name="currentTime">当前软件时间</param>
        /// <returns>执行该函数后的返回代码，具体请参见Nova.Correct.DBOperationType的定义。</returns> 
        public DBOperationType ReadAllCorrectTime(out string[] softwareVersion, out DateTime[] currentTime)
        {

            // Both arrays stay null unless at least one row is read.
            softwareVersion = null;
            currentTime = null;

            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from CorrectTime order by LastChangedDate asc ", _dbconn);
                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                int count = dbDataSet.Tables[0].Rows.Count;

                if (count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                // Both arrays have one slot per row, so softwareVersion[i] and currentTime[i]
                // always describe the same CorrectTime row.
                softwareVersion = new string[count];
                currentTime = new DateTime[count];

                for (int i = 0; i < count; i++)
                {
                    softwareVersion[i] = dbDataSet.Tables[0].Rows[i]["SoftwareVer"].ToString();
                    currentTime[i] = DateTime.Parse(dbDataSet.Tables[0].Rows[i]["LastChangedDate"].ToString());
                }

                dbAdapter.Dispose();
                dbDataSet.Dispose();
            }
            catch (Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }

        #endregion

        #region 自动校正系数相关数据库操作

        #region 自动校正写系数

        /// <summary>
        /// In milliseconds. A stop waits this long for a worker to leave its loop on its own before
        /// Abort is called.
        /// </summary>
        private readonly int JOIN_TIME = 1000;      //等待线程正常的结束时间
        /// <summary>
        /// In milliseconds. Each worker wakes at least this often even without a signal, so a set
        /// exit flag is seen within about this time.
        /// </summary>
        private readonly int WAIT_TIME = 200;       //监听线程等待时间
        #region 写系数线程

        /// <summary>
        /// Created by WriteCoefsThreadStart and set to null by WriteCoefsThreadeStop.
        /// WriteCoefficients starts a new worker when this is null or the old thread has stopped.
        /// </summary>
        private Thread _writeCoefsThread;
        /// <summary>
        /// Exit request for the coefficient write worker. It is checked between queued zones and
        /// before every pixel insert in OnWriteCoficient.
        /// </summary>
        private bool _bCoefsThreadExit;
        /// <summary>
        /// True from the moment a zone is queued until the worker drains the queue or the worker is
        /// stopped. While true, ReadCoefficients returns DB_OCCUPY and IsDatabaseBusy reports true.
        /// </summary>
        private bool _bCoefsWriting;
        /// <summary>
        /// True from a queued coefficient read until the read worker drains its queue. While true,
        /// WriteCoefficients returns DB_OCCUPY.
        /// </summary>
        private bool _bCoefsReading;

        /// <summary>
        /// 开启写系数线程
        /// </summary>
        /// <returns>True创建成功，False创建失败</returns>
        private bool WriteCoefsThreadStart()
        {
            // A new Thread object is created on each start. The exit flag is cleared before Start
            // so the new worker does not leave as soon as it begins.
            try
            {
                _writeCoefsThread = new Thread(new ThreadStart(WriteCoefsThreadFunc));

                _bCoefsThreadExit = false;

                _writeCoefsThread.Start();

                return true;
            }
            catch (Exception e)
            {
                return false;
            }

        }

        /// <summary>
        /// 关闭写系数线程
        /// </summary>
        /// <returns>True关闭成功，False关闭失败</returns>
        private bool WriteCoefsThreadeStop()
        {
            try
            {
                // An unstarted thread is skipped. Otherwise the exit flag is set and the event is
                // signalled, so a worker blocked in WaitOne wakes at once instead of after the
                // poll interval.
                if (_writeCoefsThread != null && _writeCoefsThread.ThreadState != ThreadState.Unstarted)
                {
                    _bCoefsThreadExit = true;

                    _threadCoefsAutoWaitEvent.Set();

                    // Join returns false when the worker is still running after JOIN_TIME, and
                    // only then is the thread aborted.
                    if (!_writeCoefsThread.Join(this.JOIN_TIME) == true)//等待退出
                    {
                        _writeCoefsThread.Abort();
                    }
                }

                // The busy flag is cleared even if zones are still queued; CancelWriteCoefs clears
                // the queue right after this call.
                _writeCoefsThread = null;
                _bCoefsWriting = false;

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 写系数线程执行函数
        /// </summary>
        private void WriteCoefsThreadFunc()
        {
            // Polls the event, then drains the queue in first-in, first-out order. Each zone is
            // written through OnWriteCoficient and reported through WriteCoefsCompletedEvent on
            // this worker thread. The busy flag is cleared once the queue is empty.
            DBOperationType SetResult;

            CoefsZoneInfo cz = new CoefsZoneInfo();

            bool bSuccess;

            try
            {
                while (this._bCoefsThreadExit == false)
                {
                    // A timeout just loops back, so the exit flag is re-checked at least every
                    // WAIT_TIME.
                    if (this._threadCoefsAutoWaitEvent.WaitOne(WAIT_TIME, false) == false)
                    {
                        continue;
                    }

                    while (this._writeCoefsCommandsList.Count > 0)
                    {

                        // Checked between zones. Zones still in the list stay there until
                        // CancelWriteCoefs clears them.
                        if (this._bCoefsThreadExit == true)
                        {
                            return;
                        }

                        bSuccess = false;

                        try
                        {
                            // The ref overload sets bSuccess only once the lock is held, so the
                            // finally block releases only a lock that was actually taken.
                            Monitor.Enter(this._writeCoefsObject, ref bSuccess);

                            cz = this._writeCoefsCommandsList[0];

                            // The zone is taken out under the lock, but the database write happens
                            // outside it. This lets callers keep queueing while a long zone is
                            // written.
                            this._writeCoefsCommandsList.RemoveAt(0);
                        }
                        finally
                        {
                            if (bSuccess == true)
                            {
                                Monitor.Exit(this._writeCoefsObject);
                            }
                        }

                        //往数据库中写系数
                        SetResult = OnWriteCoficient(cz);

                        // Exceptions from handlers are swallowed so a failing subscriber cannot
                        // stop the worker from draining later zones.
                        if (this.WriteCoefsCompletedEvent != null)
                        {
                            try
                            {
                                WriteCoefsCompletedEvent(this, new WriteCompletedEventArgs(SetResult, cz));
                            }
                            catch (System.Exception ex)
                            {

                            }
                        }
                    }

                    // Cleared only after the inner loop empties the queue.
                    _bCoefsWriting = false;

                }

            }
            catch (System.Exception e)
            {

            }
        }
        /// <summary>
        /// 往数据库中写系数
        /// </summary>
        /// <param name="MeaZoneInfo)"></param>
        /// <returns></returns>
        private DBOperationType OnWriteCoficient(CoefsZoneInfo cofZoneInfo)
        {
            // Replaces every coefficient row in the zone's rectangle. It first deletes existing
            // rows, then inserts one row per pixel from the flat array, which holds nine values
            // per pixel in row-major order. In the finally block it recomputes the fill ratio and
            // publishes it.
            DateTime dttmStart = DateTime.Now;

            DBOperationType dboper = DBOperationType.DB_OTHERS;

            // Bounds are inclusive, hence the +1. Example: columns 10..12 and rows 5..6 give
            // intCol 3 and intRow 2, which is 6 pixels and 54 array values.
            long intCol = cofZoneInfo.EndPixCol - cofZoneInfo.BegPixCol + 1;
            long intRow = cofZoneInfo.EndPixRow - cofZoneInfo.BegPixRow + 1;

            int totalNum = Convert.ToInt32(intRow * intCol);

            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            try
            {
                // Deleting first means the inserts replace old rows rather than adding duplicates
                // for the same pixel.
                cmd.CommandText = "delete from Coefficients where PixelRow >="
                    + cofZoneInfo.BegPixRow + "and  PixelRow <=" + cofZoneInfo.EndPixRow + "and PixelCol >=" + cofZoneInfo.BegPixCol + "and PixelCol <= " + cofZoneInfo.EndPixCol;

                cmd.ExecuteNonQuery();

                #region 将采集数据保存到数据库
                try
                {

                    int iDummy = 0;
                    int i = 0;

                    string strSQLCommand = string.Empty;

                    for (int RowCount = 0; RowCount < intRow; RowCount++)
                    {
                        for (int ColCount = 0; ColCount < intCol; ColCount++)
                        {
                            // Leaving mid-zone reports a failure because only part of the zone was
                            // inserted after its old rows were deleted.
                            if (this._bCoefsThreadExit == true)
                            {
                                // The failure is returned straight away; the finally block still
                                // refreshes the fill ratio.
                                return DBOperationType.DB_OTHERS;
                            }

                            // Start of this pixel's nine values. Example: in a zone 3 pixels wide,
                            // the pixel at RowCount 1 and ColCount 1 is pixel 4, so i = 36.
                            i = (int)((RowCount * intCol + ColCount) * 9);

                            // Every value, numbers included, is written as a quoted literal in the
                            // statement text.
                            strSQLCommand = @"insert into Coefficients (pixelcol,pixelrow,x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11) 
                                values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}')";


                            // Column mapping: x1 to x11 get array offsets 0, 3, zero, 6, 1, 4, 7,
                            // zero, 2, 5, 8, so x3 and x8 always hold 0. Reading back x1, x5, x9,
                            // x2, x6, x10, x4, x7, x11 restores offsets 0 to 8 in order. Each
                            // value above 4095 is stored as 4095.
                            string sqlCommand = string.Format(strSQLCommand,
                                ColCount + cofZoneInfo.BegPixCol,
                                RowCount + cofZoneInfo.BegPixRow,
                                ConvertToSomeUInt16(cofZoneInfo.Coefficients[i]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 3]),
                                (short)iDummy, ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 6]),
                                ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 1]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 4]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 7]),
                                (short)iDummy,
                                ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 2]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 5]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 8])
                                );

                            cmd.CommandText = sqlCommand;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Reached only if every insert ran. Any exception leaves the rows inserted so
                    // far in place after the delete.
                    dboper = DBOperationType.DB_SUCCESS;
                }
                catch (System.Exception e)
                {
                    dboper = DBOperationType.DB_OTHERS;
                }

                #endregion

            }
            catch (System.Exception e)
            {
                dboper = DBOperationType.DB_OTHERS;
            }
            finally
            {
                // Runs even after a failure, so the fill ratio and property event reflect what
                // actually reached the table. The event is raised on the calling thread, which for
                // queued writes is the worker.
                if (_totalPixelCols * _totalPixelRows != 0)
                {
                    cmd.CommandText = "select count(*) from Coefficients";
                    int count = (int)cmd.ExecuteScalar();
                    _coefficientsFillRatio = Math.Round((double)count / (_totalPixelCols * _totalPixelRows), 5);

                    _databasePropertyEventArgs.FillRatio = _coefficientsFillRatio;
                    OnGetDatabasePropertyEvent(null, _databasePropertyEventArgs); 
                }
                cmd.Dispose();
            }
            TimeSpan DbSpan1 = DateTime.Now - dttmStart;
            return dboper;
        }


        #endregion

        /// <summary>
        /// 往数据库写系数(同步，马上返回结果)
        /// </summary>
        /// <param name="cofZoneInfo">系数信息</param>
        /// <returns>返回状态</returns>
        public DBOperationType WriteCoficientEx(CoefsZoneInfo cofZoneInfo)
        {
            // Runs the same delete-then-insert and column mapping as OnWriteCoficient, but
            // synchronously on the caller's thread. It does not check bounds, array length, the
            // exit flag or the read-busy flag. An array shorter than nine values per pixel throws
            // and returns DB_OTHERS.
            DateTime dttmStart = DateTime.Now;

            DBOperationType dboper = DBOperationType.DB_OTHERS;

            long intCol = cofZoneInfo.EndPixCol - cofZoneInfo.BegPixCol + 1;
            long intRow = cofZoneInfo.EndPixRow - cofZoneInfo.BegPixRow + 1;

            int totalNum = Convert.ToInt32(intRow * intCol);

            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            try
            {
                // Removes earlier rows in the rectangle so each pixel ends with one row after the
                // inserts.
                cmd.CommandText = "delete from Coefficients where PixelRow >="
                    + cofZoneInfo.BegPixRow + " and  PixelRow <=" + cofZoneInfo.EndPixRow + " and PixelCol >=" + cofZoneInfo.BegPixCol + " and PixelCol <= " + cofZoneInfo.EndPixCol;

                cmd.ExecuteNonQuery();

                #region 将采集数据保存到数据库
                try
                {

                    int iDummy = 0;
                    int i = 0;

                    string strSQLCommand = string.Empty;

                    for (int RowCount = 0; RowCount < intRow; RowCount++)
                    {
                        for (int ColCount = 0; ColCount < intCol; ColCount++)
                        {
                            // Keeps IsDatabaseBusy true for the length of the call. The flag is
                            // cleared after the finally block.
                            _bCoefsWriting = true;

                            i = (int)((RowCount * intCol + ColCount) * 9);

                            // Same literal layout as the queued writer, with each value quoted.
                            strSQLCommand = @"insert into Coefficients (pixelcol,pixelrow,x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11) 
                                values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}')";


                            // Same offset-to-column mapping as OnWriteCoficient, so
                            // ReadCoficientsEx and OnReadCoficients can read the rows back
                            // unchanged.
                            string sqlCommand = string.Format(strSQLCommand,
                                ColCount + cofZoneInfo.BegPixCol,
                                RowCount + cofZoneInfo.BegPixRow,
                                ConvertToSomeUInt16(cofZoneInfo.Coefficients[i]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 3]),
                                (short)iDummy, ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 6]),
                                ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 1]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 4]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 7]),
                                (short)iDummy,
                                ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 2]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 5]), ConvertToSomeUInt16(cofZoneInfo.Coefficients[i + 8])
                                );

                            cmd.CommandText = sqlCommand;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    dboper = DBOperationType.DB_SUCCESS;
                }
                catch (System.Exception e)
                {
                    // Debug.WriteLine is compiled only into debug builds, so release builds report
                    // just the code.
                    System.Diagnostics.Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:FullScreenAccessor--OnWriteCoficient--ERROR!!" + e.Message);
                    dboper = DBOperationType.DB_OTHERS;
                }

                #endregion

            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:FullScreenAccessor--OnWriteCoficient--ERROR!!" + e.Message);
                dboper = DBOperationType.DB_OTHERS;
            }
            finally
            {
                // The fill ratio and property event are refreshed even when the write failed part
                // way.
                if (_totalPixelCols * _totalPixelRows != 0)
                {
                    cmd.CommandText = "select count(*) from Coefficients";
                    int count = (int)cmd.ExecuteScalar();
                    _coefficientsFillRatio = Math.Round((double)count / (_totalPixelCols * _totalPixelRows), 5);

                    _databasePropertyEventArgs.FillRatio = _coefficientsFillRatio;
                    OnGetDatabasePropertyEvent(null, _databasePropertyEventArgs); 
                }
                cmd.Dispose();
            }

            _bCoefsWriting = false;
            TimeSpan DbSpan1 = DateTime.Now - dttmStart;
            return dboper;
        }

        /// <summary>
        /// Guards _writeCoefsCommandsList between WriteCoefficients, the worker and
        /// CancelWriteCoefs.
        /// </summary>
        private object _writeCoefsObject = new object();

        /// <summary>
        /// Pending coefficient zones in arrival order. The worker always takes index 0.
        /// </summary>
        private List<CoefsZoneInfo> _writeCoefsCommandsList = new List<CoefsZoneInfo>();

        /// <summary>
        /// Auto-reset: one Set releases a single WaitOne and then resets, so one signal wakes the
        /// worker once. Zones queued before that wake are still drained by its inner loop.
        /// </summary>
        private AutoResetEvent _threadCoefsAutoWaitEvent = new AutoResetEvent(false);


        /// <summary>
        /// 往数据库中写系数
        /// </summary>
        /// <param name="AreaID">此次写入的区域编号</param>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <param name="Coefficients">系数数组</param>
        /// <returns></returns>
        public DBOperationType WriteCoefficients(string AreaID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            #region 检查参数合法性

            // Validation order: zone order, screen bounds, exact array length, connection, then
            // the read-busy flag. Only after all pass is the zone copied and queued. DB_SUCCESS
            // means the zone was queued; the write result arrives later through
            // WriteCoefsCompletedEvent.
            try
            {
                if (BegPixCol > EndPixCol || BegPixRow > EndPixRow)
                {
                    return DBOperationType.DB_INVALID_PARAS;
                }
                // Uses the totals cached at load. Before any load both totals are 0, so every zone
                // fails here: EndPixCol 0 is greater than −1.
                if (EndPixCol > _totalPixelCols - 1 || EndPixRow > _totalPixelRows - 1)
                {
                    return DBOperationType.DB_INVALID_PARAS;
                }

                // Despite the names, rowNum is the zone width and colNum its height; only their
                // product is used. Example: columns 0..99 and rows 0..49 make 5000 pixels, so
                // exactly 45000 values are required.
                long rowNum = EndPixCol - BegPixCol + 1;
                long colNum = EndPixRow - BegPixRow + 1;
                long iNum = colNum * rowNum;

                // Fewer than nine values per pixel is DB_DATALACK and more is DB_OVERFLOW, so only
                // an exact length is queued.
                if (Coefficients.Length < iNum * 9)
                {
                    return DBOperationType.DB_DATALACK;
                }
                if (Coefficients.Length > iNum * 9)
                {
                    return DBOperationType.DB_OVERFLOW;
                }

                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                // A coefficient read is pending or running, so the write is refused instead of
                // being queued behind it.
                if (this._bCoefsReading)
                {
                    return DBOperationType.DB_OCCUPY;
                }

                CoefsZoneInfo cZoneInfo = new CoefsZoneInfo();


                cZoneInfo.AreaID = AreaID;
                cZoneInfo.BegPixCol = BegPixCol;
                cZoneInfo.BegPixRow = BegPixRow;
                cZoneInfo.EndPixCol = EndPixCol;
                cZoneInfo.EndPixRow = EndPixRow;

                // The array is copied element by element, so the caller may reuse or change its
                // buffer as soon as this returns.
                cZoneInfo.Coefficients = new ushort[Coefficients.Length];

                for (int i = 0; i < Coefficients.Length; i++)
                {
                    cZoneInfo.Coefficients[i] = Coefficients[i];
                }


                // A worker stopped by CancelWriteCoefs or CloseDatabase is null, and one that
                // finished is Stopped; either case starts a new worker.
                if (this._writeCoefsThread == null ||
                    this._writeCoefsThread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    bool bSuccess = this.WriteCoefsThreadStart();

                    if (bSuccess == false)
                    {
                        return DBOperationType.DB_OTHERS;
                    }
                }

                bool bRecordSuccess = false;

                try
                {
                    Monitor.Enter(this._writeCoefsObject, ref bRecordSuccess);

                    // Set when queueing and cleared by the worker when the queue empties, making
                    // IsDatabaseBusy true in between.
                    this._bCoefsWriting = true;

                    _writeCoefsCommandsList.Add(cZoneInfo);
                }
                finally
                {
                    if (bRecordSuccess == true)
                    {
                        Monitor.Exit(this._writeCoefsObject);
                    }
                }

                // The event is signalled for every queued write; an extra signal only makes the
                // worker check an empty queue.
                this._threadCoefsAutoWaitEvent.Set();
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
            #endregion

            return DBOperationType.DB_SUCCESS;
        }

 

        /// <summary>
        ///  往数据库中写系数
        /// </summary>
        /// <param name="ID">写入数据的ID对应与文本文件的行,</param>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <param name="Coefficients">系数数组</param>
        /// <returns></returns>
        public DBOperationType WriteCoefficients(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            // Stores a whole zone as one CoefficientsTemp row keyed by ID. The coefficients are
            // kept as a semicolon-joined text, which ReadAllIDCoef splits back. There is no check
            // of the zone against the screen or of the array length.
            try
            {
                CoefsZoneInfo cZoneInfo = new CoefsZoneInfo();

                cZoneInfo.BegPixCol = BegPixCol;
                cZoneInfo.BegPixRow = BegPixRow;
                cZoneInfo.EndPixCol = EndPixCol;
                cZoneInfo.EndPixRow = EndPixRow;

                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter();

                OleDbCommand dbCommand = new OleDbCommand();

                dbCommand.Connection = _dbconn;

                DataSet dbDataSet = new DataSet();
                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);

                try
                {
                    #region 将采集数据保存到数据库

                    // Any row with the same ID is removed first, so each ID keeps at most one
                    // stored zone.
                    dbCommand.CommandText = "delete from CoefficientsTemp where ID = " + ID;
                    dbCommand.ExecuteNonQuery();

                    // Fill loads the whole table; this gives NewRow the table's schema. Update
                    // then sends only the one added row.
                    dbCommand.CommandText = "select * from CoefficientsTemp";
                    dbAdapter.SelectCommand = dbCommand;
                    dbAdapter.Fill(dbDataSet);

                    dbcBuilder.DataAdapter = dbAdapter;

                    dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                    DataRow newRow = dbDataSet.Tables[0].NewRow();

                    newRow["ID"] = ID;
                    newRow["StartCol"] = BegPixCol;
                    newRow["StartRow"] = BegPixRow;
                    newRow["StopCol"] = EndPixCol;
                    newRow["StopRow"] = EndPixRow;

                    StringBuilder coefBuilder = new StringBuilder();

                    // Values are joined with ';' and no trailing separator. Example: values 10,
                    // 20, 30 become "10;20;30". An empty array stores an empty string.
                    for (int i = 0; i < Coefficients.Length; i++)
                    {
                        coefBuilder.Append(Coefficients[i].ToString());
                        if (i < (Coefficients.Length - 1))
                        {
                            coefBuilder.Append(";");
                        }
                    }

                    newRow["Coef"] = coefBuilder.ToString();

                    dbDataSet.Tables[0].Rows.Add(newRow);
                    dbAdapter.Update(dbDataSet);

                    newRow = null;

                    #endregion
                }
                catch (System.Exception e)
                {
                    // Exceptions with no entries in Exception.Data are reported as
                    // DB_NOFOUND_SPECIFIEDDATA. Only those carrying data entries give DB_OTHERS.
                    if (e.Data.Keys.Count == 0)
                    {
                        return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;

                    }

                    return DBOperationType.DB_OTHERS;
                }
                finally
                {
                    dbAdapter.Dispose();
                    dbDataSet.Dispose();
                    dbcBuilder.Dispose();
                    dbCommand.Dispose();
                }

                return DBOperationType.DB_SUCCESS;
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
        }
 

        /// <summary>
        /// 往数据库中写系数
        /// </summary>
        /// <param name="ID">写入数据的ID对应与软件区域的标号,</param>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <param name="Coefficients">系数数组</param>
        /// <returns></returns>
        public DBOperationType WriteAreaCoefficients(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            // Same replace-by-ID scheme as the CoefficientsTemp overload, but on
            // AreaCoefficientsTemp. ReadAreaCoefficientsBlob and ReadAllIDAreaCoef read these rows
            // back.
            try
            {
                CoefsZoneInfo cZoneInfo = new CoefsZoneInfo();

                cZoneInfo.BegPixCol = BegPixCol;
                cZoneInfo.BegPixRow = BegPixRow;
                cZoneInfo.EndPixCol = EndPixCol;
                cZoneInfo.EndPixRow = EndPixRow;

                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter();

                OleDbCommand dbCommand = new OleDbCommand();

                dbCommand.Connection = _dbconn;

                DataSet dbDataSet = new DataSet();
                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);

                try
                {
                    #region 将采集数据保存到数据库

                    // Removing the old row for this ID keeps the IDs unique, which
                    // ReadAllIDAreaCoef relies on when it adds each ID as a dictionary key.
                    dbCommand.CommandText = "delete from AreaCoefficientsTemp where ID = " + ID;
                    dbCommand.ExecuteNonQuery();

                    dbCommand.CommandText = "select * from AreaCoefficientsTemp";
                    dbAdapter.SelectCommand = dbCommand;
                    dbAdapter.Fill(dbDataSet);

                    dbcBuilder.DataAdapter = dbAdapter;

                    dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                    DataRow newRow = dbDataSet.Tables[0].NewRow();

                    newRow["ID"] = ID;
                    newRow["StartCol"] = BegPixCol;
                    newRow["StartRow"] = BegPixRow;
                    newRow["StopCol"] = EndPixCol;
                    newRow["StopRow"] = EndPixRow;

                    StringBuilder coefBuilder = new StringBuilder();

                    // Produces the same ';'-separated text as the CoefficientsTemp writer; for
                    // example, 5 and 7 give "5;7".
                    for (int i = 0; i < Coefficients.Length; i++)
                    {
                        coefBuilder.Append(Coefficients[i].ToString());
                        if (i < (Coefficients.Length - 1))
                        {
                            coefBuilder.Append(";");
                        }
                    }

                    newRow["Coef"] = coefBuilder.ToString();

                    dbDataSet.Tables[0].Rows.Add(newRow);
                    dbAdapter.Update(dbDataSet);

                    newRow = null;

                    #endregion
                }
                catch (System.Exception e)
                {
                    // As in the other text writers, exceptions without Data entries return
                    // DB_NOFOUND_SPECIFIEDDATA.
                    if (e.Data.Keys.Count == 0)
                    {
                        return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;

                    }

                    return DBOperationType.DB_OTHERS;
                }
                finally
                {
                    dbAdapter.Dispose();
                    dbDataSet.Dispose();
                    dbcBuilder.Dispose();
                    dbCommand.Dispose();
                }

                return DBOperationType.DB_SUCCESS;
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
        }

        /// <summary>
        /// 往数据库中以二进制方式写区域系数
        /// </summary>
        /// <param name="ID">写入数据的ID对应与软件区域的标号</param>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <param name="Coefficients">系数数组</param>
        /// <returns></returns>
        public DBOperationType WriteAreaCoefficientsBlob(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, ushort[] Coefficients)
        {
            // Stores the zone as one AreaCoefficientsBlob row. Only the coefficients are passed as
            // a binary parameter; ID and bounds are formatted into the statement. The insert must
            // report exactly one affected row.
            try
            {
                CoefsZoneInfo cZoneInfo = new CoefsZoneInfo();

                cZoneInfo.BegPixCol = BegPixCol;
                cZoneInfo.BegPixRow = BegPixRow;
                cZoneInfo.EndPixCol = EndPixCol;
                cZoneInfo.EndPixRow = EndPixRow;

                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                string sqlCommand = string.Empty;

                try
                {
                    OleDbCommand dbCommand = new OleDbCommand();
                    dbCommand.Connection = _dbconn;

                    // Removing earlier rows for this ID keeps the ID to a single row.
                    sqlCommand = "delete from AreaCoefficientsBlob where ID = " + ID;
                    dbCommand.CommandText = sqlCommand;
                    dbCommand.ExecuteNonQuery();

                    sqlCommand = string.Format("Insert into AreaCoefficientsBlob(ID,StartCol,StartRow,StopCol,StopRow,Coef) values ({0},{1},{2},{3},{4},@Coef)",
                        ID, BegPixCol, BegPixRow, EndPixCol, EndPixRow);

                    // Two bytes per value, in BitConverter's machine byte order, which is
                    // little-endian on x86 and x64. Example: 0x0102 becomes bytes 0x02, 0x01.
                    byte[] coefBytes = new byte[Coefficients.Length * 2];
                    byte[] valueBytes = new byte[2];

                    for (int i = 0; i < Coefficients.Length; i++)
                    {
                        valueBytes = BitConverter.GetBytes(Coefficients[i]);
                        coefBytes[2 * i] = valueBytes[0];
                        coefBytes[2 * i + 1] = valueBytes[1];
                    }

                    dbCommand.CommandText = sqlCommand;

                    // OLE DB binds parameters by position, so this single parameter fills the one
                    // @Coef placeholder.
                    OleDbParameter coefParameter = new OleDbParameter();
                    coefParameter.DbType = DbType.Binary;
                    coefParameter.ParameterName = "@Coef";
                    coefParameter.Value = coefBytes;
                    dbCommand.Parameters.Add(coefParameter);

                    int returnResult = dbCommand.ExecuteNonQuery();

                    // Anything other than exactly one inserted row counts as failure.
                    if (returnResult != 1)
                    {
                        return DBOperationType.DB_OTHERS;
                    }
                }
                catch (System.Exception e)
                {
                    return DBOperationType.DB_OTHERS;
                }

                return DBOperationType.DB_SUCCESS;
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
        }

        /// <summary>
        /// 从数据库中读取指定ID的区域系数
        /// </summary>
        /// <param name="ID">区域的标号</param>
        /// <param name="coefszone">读取出来的区域系数</param>
        /// <returns></returns>
        public DBOperationType ReadAreaCoefficientsBlob(int ID, ref CoefsZoneInfo coefszone)
        {
            // Reads the ';'-separated text that WriteAreaCoefficients stored in
            // AreaCoefficientsTemp and fills the caller's zone from it. Coefficients is cleared
            // first, so it stays null on every path except success. A missing ID returns
            // DB_DATALACK.
            coefszone.Coefficients = null;

            string strSQLCommand = "select * from AreaCoefficientsTemp where ID = " + ID;

            OleDbCommand dbCommand = null;
            OleDbDataReader dbDataReader = null;
            string[] strCoefs;

            try
            {
                dbCommand = new OleDbCommand(strSQLCommand);
                dbCommand.Connection = _dbconn;
                // There is no connection check here. A null _dbconn makes ExecuteReader throw, and
                // the method returns DB_OTHERS.
                dbDataReader = dbCommand.ExecuteReader();

                if (dbDataReader.Read())
                {
                    coefszone.BegPixCol = long.Parse(dbDataReader["StartCol"].ToString());
                    coefszone.BegPixRow = long.Parse(dbDataReader["StartRow"].ToString());
                    coefszone.EndPixCol = long.Parse(dbDataReader["StopCol"].ToString());
                    coefszone.EndPixRow = long.Parse(dbDataReader["StopRow"].ToString());

                    string coefString = dbDataReader["Coef"].ToString();

                    // An empty stored text splits into one empty piece, which ushort.Parse
                    // rejects, so the method returns DB_OTHERS.
                    strCoefs = coefString.Split(';');

                    coefszone.Coefficients = new ushort[strCoefs.Length];

                    for (int i = 0; i < strCoefs.Length; i++)
                    {
                        coefszone.Coefficients[i] = ushort.Parse(strCoefs[i]);
                    }

                    strCoefs = null;
                    return DBOperationType.DB_SUCCESS;
                }
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
            finally
            {
                // The reader is closed on every path, including the success return made from
                // inside the try block.
                if (dbDataReader != null)
                {
                    dbDataReader.Close();
                }
                if (dbCommand != null)
                {
                    dbCommand.Dispose();
                }
            }

            // Reached only when no row has this ID.
            return DBOperationType.DB_DATALACK;
        }

        /// <summary>
        /// 转换为UINT
        /// </summary>
        /// <param name="coef">要转换的数据</param>
        /// <returns>返回转换后的值</returns>
        private ushort ConvertToSomeUInt16(ushort coef)
        {
            // Used when writing coefficients. A ushort can never be negative, so only values above
            // 4095 change: 5000 becomes 4095, and 4095 or less is kept.
            ushort valueCoef = 0;

            try
            {
                if (coef < 0 || coef > 4095)
                {
                    valueCoef = 4095;
                }
                else
                {
                    valueCoef = coef;
                }
            }
            catch (Exception ex)
            {
                valueCoef = 4095;
            }

            return valueCoef;
        }
        /// <summary>
        /// 转换为UINT
        /// </summary>
        /// <param name="coef">要转换的数据</param>
        /// <returns>返回转换后的值</returns>
        private ushort ConvertToUInt16(object coef)
        {
            // Used when reading. Convert.ToUInt16 rounds fractional doubles to the nearest
            // integer. Values that cannot be converted, such as negatives, numbers above 65535 or
            // DBNull, throw and become 4095. Any result above 4095 is also set to 4095.
            ushort valueCoef = 4095;

            try
            {
                valueCoef = Convert.ToUInt16(coef);

                if (valueCoef > 4095)
                {
                    valueCoef = 4095;
                }
            }
            catch (Exception e)
            {
                valueCoef = 4095;
            }
            return valueCoef;
        }
        #endregion

        #region 自动校正读系数
        /// <summary>
        /// 读系数线程
        /// </summary>
        private Thread _readCoefsThread;

        /// <summary>
        /// Exit request for the coefficient read worker. It is checked after each wake and inside
        /// OnReadCoficients between records and pixels.
        /// </summary>
        private bool _bReadCoefsThreadExit;

        /// <summary>
        /// Auto-reset event that wakes the read worker once per Set.
        /// </summary>
        private AutoResetEvent _threadReadCoefsAutoWaitEvent = new AutoResetEvent(false);

        /// <summary>
        /// Guards _readCoefsCommandsList between ReadCoefficients, the worker and CancelReadCoefs.
        /// </summary>
        private object _readCoefsObject = new object();

        /// <summary>
        /// Pending coefficient read zones in arrival order; the worker takes index 0.
        /// </summary>
        private List<ZoneBaseInfo> _readCoefsCommandsList = new List<ZoneBaseInfo>();
        /// <summary>
        /// 开启读系数线程
        /// </summary>
        /// <returns>True创建成功，False创建失败</returns>
        private bool ReadCoefsThreaddStart()
        {
            // Creates a fresh thread and clears the exit flag before starting it, so the new
            // worker does not leave at once.
            try
            {
                this._readCoefsThread = new Thread(new ThreadStart(ReadCoefsDataThreadFunc));

                this._bReadCoefsThreadExit = false;

                this._readCoefsThread.Start();

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭读系数线程
        /// </summary>
        /// <returns>True关闭成功，False关闭失败</returns>
        private bool ReadCoefsThreadeStop()
        {
            try
            {
                // The exit flag is set and the event signalled so the worker wakes at once. After
                // JOIN_TIME without exiting, the thread is aborted.
                if (_readCoefsThread != null && _readCoefsThread.ThreadState != ThreadState.Unstarted)
                {
                    this._bReadCoefsThreadExit = true;

                    this._threadReadCoefsAutoWaitEvent.Set();

                    if (!_readCoefsThread.Join(this.JOIN_TIME) == true)//等待退出
                    {
                        _readCoefsThread.Abort();
                    }
                }

                _readCoefsThread = null;
                // The read-busy flag is cleared here, so WriteCoefficients stops returning
                // DB_OCCUPY right after a stop.
                _bCoefsReading = false;

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取数据线程执行函数
        /// </summary>
        private void ReadCoefsDataThreadFunc()
        {
            // Polls the event, then reads queued zones one by one through OnReadCoficients and
            // raises ReadCoefsCompletedEvent on this worker thread. The busy flag is cleared once
            // the queue is empty.
            try
            {

                DBOperationType opResult;
                ZoneBaseInfo zoneBaseInfo;

                CoefsZoneInfo readZoneInfo = null;

                List<Point> emptyPixList;

                while (this._bReadCoefsThreadExit == false)
                {
                   
                    if (this._threadReadCoefsAutoWaitEvent.WaitOne(WAIT_TIME, false) == false)
                    {
                        continue;
                    }

                    // Checked once after each wake, so a stop that signals the event ends the loop
                    // without touching the queue.
                    if (this._bReadCoefsThreadExit == true)
                    {
                        return;
                    }

                    while (this._readCoefsCommandsList.Count > 0)
                    {

                        bool bSuccess = false;

                        try
                        {
                            Monitor.Enter(this._readCoefsObject, ref bSuccess);

                            // The zone is removed under the lock; the database read then runs with
                            // the lock released.
                            zoneBaseInfo = this._readCoefsCommandsList[0];

                            this._readCoefsCommandsList.RemoveAt(0);
                        }
                        finally
                        {
                            if (bSuccess == true)
                            {
                                Monitor.Exit(this._readCoefsObject);
                            }
                        }

                        //从数据库中读系数
                        opResult = OnReadCoficients(zoneBaseInfo, out readZoneInfo, out emptyPixList);

                        if (this.ReadCoefsCompletedEvent != null)
                        {
                            try
                            {
                                // No completion event is raised for a read that was running when a
                                // stop was requested. In that case OnReadCoficients may have
                                // returned early with no coefficients.
                                if (this._bReadCoefsThreadExit == false)
                                {
                                    ReadCoefsCompletedEventArgs readCompleteArgs = new ReadCoefsCompletedEventArgs(opResult, readZoneInfo, emptyPixList);

                                    ReadCoefsCompletedEvent(this, readCompleteArgs);
                                }
                            }
                            catch (System.Exception ex)
                            {

                            }
                        }
                    }

                    // Cleared only after the inner loop has emptied the queue.
                    this._bCoefsReading = false;
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 读系数函数
        /// </summary>
        /// <param name="coefZoneInfo"></param>
        /// <returns></returns>
        private DBOperationType OnReadCoficients(ZoneBaseInfo zoneBaseInfo, out CoefsZoneInfo ReadZoneInfo, out List<Point> EmptyPixList, string tableName = "Coefficients")
        {
            // Reads every row of the chosen table inside the zone rectangle into a flat array with
            // nine values per pixel in row-major order. Rows are placed by their own PixelCol and
            // PixelRow, not by the order the query returns them. When rows are fewer than pixels,
            // the result is DB_DATALACK, missing pixels are listed in EmptyPixList, and their
            // values stay 0. The table name defaults to Coefficients; ReadCoefficientsLowLum
            // passes its own table.
            ReadZoneInfo = new CoefsZoneInfo();
            EmptyPixList = new List<Point>();

            ReadZoneInfo.BegPixCol = zoneBaseInfo.BegPixCol;
            ReadZoneInfo.EndPixCol = zoneBaseInfo.EndPixCol;
            ReadZoneInfo.BegPixRow = zoneBaseInfo.BegPixRow;
            ReadZoneInfo.EndPixRow = zoneBaseInfo.EndPixRow;

            DBOperationType dbOper = DBOperationType.DB_OTHERS;


            ushort[] Coefficients = null;

            // As in the writers, rowNum is the zone width and colNum its height. Their product
            // iNum is the expected pixel count.
            long colNum = zoneBaseInfo.EndPixRow - zoneBaseInfo.BegPixRow + 1;
            long rowNum = zoneBaseInfo.EndPixCol - zoneBaseInfo.BegPixCol + 1;
            long iNum = colNum * rowNum;

            // Zero-filled, so a missing pixel reads back as nine zeros.
            Coefficients = new ushort[iNum * 9];


            OleDbDataReader pixeldr = null;

            OleDbCommand pixelcmd;

            try
            {

                pixelcmd = new OleDbCommand("select * from " + tableName + " where PixelRow >="
                    + zoneBaseInfo.BegPixRow + "and  PixelRow <=" + zoneBaseInfo.EndPixRow + "and PixelCol >=" + zoneBaseInfo.BegPixCol + "and PixelCol <= " + zoneBaseInfo.EndPixCol, _dbconn);

                pixeldr = pixelcmd.ExecuteReader();

                // An empty rectangle returns before the binding and the ordinal lookups, which
                // need at least one record.
                if (pixeldr.HasRows == false)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                // A stop requested before the copy returns early with no coefficients. The worker
                // then raises no event for this zone.
                if (_bReadCoefsThreadExit == true)
                {
                    return DBOperationType.DB_SUCCESS;
                }

                // Binding the reader to a BindingSource lists all its records as DbDataRecord
                // objects. This gives the record count and random access by position, which a
                // forward-only reader cannot provide.
                BindingSource pixelBindingSource = new BindingSource();

                pixelBindingSource.DataSource = pixeldr;
                int recordCount = pixelBindingSource.List.Count;

                DbDataRecord pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];

                // Column ordinals are looked up once on the first record and reused for every
                // record.
                int colPixelCol = pixelDbRecord.GetOrdinal("PixelCol");
                int colPixelRow = pixelDbRecord.GetOrdinal("PixelRow");

                int colx1 = pixelDbRecord.GetOrdinal("x1");
                int colx5 = pixelDbRecord.GetOrdinal("x5");
                int colx9 = pixelDbRecord.GetOrdinal("x9");

                int colx2 = pixelDbRecord.GetOrdinal("x2");
                int colx6 = pixelDbRecord.GetOrdinal("x6");
                int colx10 = pixelDbRecord.GetOrdinal("x10");

                int colx4 = pixelDbRecord.GetOrdinal("x4");
                int colx7 = pixelDbRecord.GetOrdinal("x7");
                int colx11 = pixelDbRecord.GetOrdinal("x11");

                // Fewer records than pixels is not fatal: the read goes on and reports
                // DB_DATALACK.
                if (recordCount < iNum)
                {
                    dbOper = DBOperationType.DB_DATALACK;
                }
                // More records than pixels means some pixel has more than one row, and the read
                // stops with DB_OVERFLOW.
                if (recordCount > iNum)
                {
                    return DBOperationType.DB_OVERFLOW;
                }

                #region 记录实际值的(像素点)坐标
                // indexes[p] is the list position of the record for zone pixel p. Because the
                // array starts at 0, a 0 can mean either "record 0" or "no record"; the
                // missing-pixel pass below tells these apart.
                int[] indexes = new int[iNum];

                long a = 0;
                long rowIndex = 0;

                long nameIndex = 0;
                for (int i = 0; i < recordCount; i++)
                {
                    if (_bReadCoefsThreadExit == true)
                    {
                        return DBOperationType.DB_SUCCESS;
                    }

                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[i];

                    a = Convert.ToInt64(pixelDbRecord.GetValue(colPixelCol));
                    rowIndex = Convert.ToInt64(pixelDbRecord.GetValue(colPixelRow));

                    // Row-major pixel number inside the zone. Example: in a zone starting at
                    // column 10, row 5, with width 3, the record at column 11, row 6 gets (6 − 5)
                    // × 3 + 11 − 10 = 4.
                    nameIndex = (rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;

                    if(nameIndex < iNum)
                        indexes[nameIndex] = i;
                }
                #endregion

                #region 统计哪些点没有相应的系数存在
                // Needed only when some pixels are missing. In the other cases every slot was
                // written by a record.
                if (dbOper == DBOperationType.DB_DATALACK)
                {
                    int col = 0;
                    int row = 0;

                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];

                    a = Convert.ToInt64(pixelDbRecord.GetValue(colPixelCol));
                    rowIndex = Convert.ToInt64(pixelDbRecord.GetValue(colPixelRow));
                    // This is the pixel number of record 0, the one slot where a 0 in indexes is a
                    // real record.
                    nameIndex = (int)(rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;


                    for (int i = 0; i < iNum; i++)
                    {
                        if (_bReadCoefsThreadExit == true)
                        {
                            return DBOperationType.DB_SUCCESS;
                        }

                        int index = indexes[i];

                        // Example: a 2 × 2 zone with records for (0,0), (1,0) and (1,1) gives
                        // indexes [0, 1, 0, 2]. Slot 2 holds 0 but is not record 0's slot, so
                        // point (0,1) is listed as missing and its slot is marked −1.
                        if (index == 0)
                        {
                            // Converts the zone pixel number back to screen coordinates for the
                            // EmptyPixList entry.
                            row = i / (int)rowNum;
                            col = i % (int)rowNum;
                            row += (int)zoneBaseInfo.BegPixRow;
                            col += (int)zoneBaseInfo.BegPixCol;
                            //第一条记录所在的点不是缺失点
                            if (i != nameIndex)
                            {
                                EmptyPixList.Add(new Point(col, row));
                                indexes[i] = -1;
                            }
                        }
                    }
                }
                #endregion

                long coeffIndex = 0;
                int arrayIndex = 0;

                // Copies the nine values of every pixel that has a record. Slots marked −1 keep
                // their zeros.
                for (int i = 0; i < iNum; i++)
                {
                    if (_bReadCoefsThreadExit == true)
                    {
                        return DBOperationType.DB_SUCCESS;
                    }

                    coeffIndex = i * 9;
                    arrayIndex = indexes[i];

                    //此处不要直接进行强制转换　
                    //对于uint型的值在Access表格内是存储的double型， 直接强制转换会发生错误。
                    //比如 数据库中存为63202.11719, 使用强制转换后读出为63202.1, 因此发生错误现象
                    //：产品屏中出现红色亮点

                    if (arrayIndex != -1)
                    {
                        pixelDbRecord = (DbDataRecord)pixelBindingSource.List[arrayIndex];

                        // Reading x1, x5, x9, x2, x6, x10, x4, x7, x11 into offsets 0 to 8 undoes
                        // the column mapping used by OnWriteCoficient and WriteCoficientEx. Each
                        // value passes through ConvertToUInt16, so nothing above 4095 comes back.
                        Coefficients[coeffIndex] = ConvertToUInt16(pixelDbRecord.GetValue(colx1));
                        Coefficients[coeffIndex + 1] = ConvertToUInt16(pixelDbRecord.GetValue(colx5));
                        Coefficients[coeffIndex + 2] = ConvertToUInt16(pixelDbRecord.GetValue(colx9));

                        Coefficients[coeffIndex + 3] = ConvertToUInt16(pixelDbRecord.GetValue(colx2));
                        Coefficients[coeffIndex + 4] = ConvertToUInt16(pixelDbRecord.GetValue(colx6));
                        Coefficients[coeffIndex + 5] = ConvertToUInt16(pixelDbRecord.GetValue(colx10));

                        Coefficients[coeffIndex + 6] = ConvertToUInt16(pixelDbRecord.GetValue(colx4));
                        Coefficients[coeffIndex + 7] = ConvertToUInt16(pixelDbRecord.GetValue(colx7));
                        Coefficients[coeffIndex + 8] = ConvertToUInt16(pixelDbRecord.GetValue(colx11));
                    }
                }

                // The reader is closed here on the normal path. The finally block closes it only
                // when an early return or an exception left it open.
                pixeldr.Close();
                pixeldr.Dispose();
                pixelcmd.Dispose();
                ReadZoneInfo.Coefficients = Coefficients;

                // DB_DATALACK set above is kept, so a partial zone still hands back its
                // coefficients and the missing-pixel list.
                if (dbOper != DBOperationType.DB_DATALACK)
                {
                    dbOper = DBOperationType.DB_SUCCESS;
                }
            }
            catch (System.Exception e)
            {
                dbOper = DBOperationType.DB_OTHERS;
            }
            finally
            {
                if (pixeldr != null && pixeldr.IsClosed == false)
                {
                    pixeldr.Close();
                }
            }

            return dbOper;
        }

        /// <summary>
        /// 往数据库中读系数
        /// </summary>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <returns></returns>
        public DBOperationType ReadCoefficients(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow)
        {
            // Validation order: connection, zone order, screen bounds, then the write-busy flag.
            // It then queues the zone for the read worker. DB_SUCCESS means the zone was queued;
            // the data arrives later through ReadCoefsCompletedEvent.
            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }
                if (BegPixCol > EndPixCol || BegPixRow > EndPixRow)
                {
                    return DBOperationType.DB_INVALID_PARAS;                     
                }
                // Uses the cached totals, so before any load every zone is rejected.
                if (EndPixCol > _totalPixelCols - 1 || EndPixRow > _totalPixelRows - 1)
                {
                    return DBOperationType.DB_INVALID_PARAS;                     
                }
                // Refused while coefficient writes are queued or running.
                if (this._bCoefsWriting)
                {
                    return DBOperationType.DB_OCCUPY;
                }

                ZoneBaseInfo zoneBaseInfo = new ZoneBaseInfo();

                zoneBaseInfo.BegPixCol = BegPixCol;
                zoneBaseInfo.BegPixRow = BegPixRow;
                zoneBaseInfo.EndPixCol = EndPixCol;
                zoneBaseInfo.EndPixRow = EndPixRow;

                // A worker that is null after a stop, or has already finished, is replaced by a
                // new one.
                if (this._readCoefsThread == null ||
                this._readCoefsThread.ThreadState == ThreadState.Stopped)
                {
                    bool bSuccess = this.ReadCoefsThreaddStart();

                    if (bSuccess == false)
                    {
                        return DBOperationType.DB_OTHERS;
                    }
                }

                bool bRecordSuccess = false;

                try
                {
                    Monitor.Enter(this._readCoefsObject, ref bRecordSuccess);

                    _readCoefsCommandsList.Add(zoneBaseInfo);
                }
                finally
                {
                    if (bRecordSuccess == true)
                    {
                        Monitor.Exit(this._readCoefsObject);
                    }
                }
                this._threadReadCoefsAutoWaitEvent.Set();

                
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
            // Set after the zone is queued and signalled. The worker clears it after draining the
            // queue, and ReadCoefsThreadeStop clears it too.
            this._bCoefsReading = true;
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 读系数函数
        /// </summary>
        /// <param name="zoneBaseInfo"></param>
        /// <param name="ReadZoneInfo"></param>
        /// <param name="EmptyPixList"></param>
        /// <returns></returns>
        public DBOperationType ReadCoficientsEx(ZoneBaseInfo zoneBaseInfo, out CoefsZoneInfo ReadZoneInfo, out List<Point> EmptyPixList)
        {
            // Same zone-to-array algorithm as OnReadCoficients, run synchronously on the caller's
            // thread and always against Coefficients. It has no exit-flag checks and no
            // connection, bounds or busy checks.
            ReadZoneInfo = new CoefsZoneInfo();
            EmptyPixList = new List<Point>();

            ReadZoneInfo.BegPixCol = zoneBaseInfo.BegPixCol;
            ReadZoneInfo.EndPixCol = zoneBaseInfo.EndPixCol;
            ReadZoneInfo.BegPixRow = zoneBaseInfo.BegPixRow;
            ReadZoneInfo.EndPixRow = zoneBaseInfo.EndPixRow;

            DBOperationType dbOper = DBOperationType.DB_OTHERS;


            ushort[] Coefficients = null;

            // rowNum is the zone width and colNum its height, as in the queued reader.
            long colNum = zoneBaseInfo.EndPixRow - zoneBaseInfo.BegPixRow + 1;
            long rowNum = zoneBaseInfo.EndPixCol - zoneBaseInfo.BegPixCol + 1;
            long iNum = colNum * rowNum;

            Coefficients = new ushort[iNum * 9];


            OleDbDataReader pixeldr = null;

            OleDbCommand pixelcmd;

            try
            {

                pixelcmd = new OleDbCommand("select * from Coefficients where PixelRow >="
                    + zoneBaseInfo.BegPixRow + "and  PixelRow <=" + zoneBaseInfo.EndPixRow + "and PixelCol >=" + zoneBaseInfo.BegPixCol + "and PixelCol <= " + zoneBaseInfo.EndPixCol, _dbconn);

                pixeldr = pixelcmd.ExecuteReader();

                // A rectangle with no rows returns DB_NOFOUND_SPECIFIEDDATA before the first
                // record is read.
                if (pixeldr.HasRows == false)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                // The BindingSource lists every record, giving the count and random access used
                // below.
                BindingSource pixelBindingSource = new BindingSource();

                pixelBindingSource.DataSource = pixeldr;
                int recordCount = pixelBindingSource.List.Count;

                DbDataRecord pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];

                int colPixelCol = pixelDbRecord.GetOrdinal("PixelCol");
                int colPixelRow = pixelDbRecord.GetOrdinal("PixelRow");

                int colx1 = pixelDbRecord.GetOrdinal("x1");
                int colx5 = pixelDbRecord.GetOrdinal("x5");
                int colx9 = pixelDbRecord.GetOrdinal("x9");

                int colx2 = pixelDbRecord.GetOrdinal("x2");
                int colx6 = pixelDbRecord.GetOrdinal("x6");
                int colx10 = pixelDbRecord.GetOrdinal("x10");

                int colx4 = pixelDbRecord.GetOrdinal("x4");
                int colx7 = pixelDbRecord.GetOrdinal("x7");
                int colx11 = pixelDbRecord.GetOrdinal("x11");

                // Fewer records than pixels reports DB_DATALACK; more reports DB_OVERFLOW.
                if (recordCount < iNum)
                {
                    dbOper = DBOperationType.DB_DATALACK;
                }
                if (recordCount > iNum)
                {
                    return DBOperationType.DB_OVERFLOW;
                }

                #region 记录实际值的(像素点)坐标
                int[] indexes = new int[iNum];

                long a = 0;
                long rowIndex = 0;

                long nameIndex = 0;
                for (int i = 0; i < recordCount; i++)
                {

                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[i];

                    a = Convert.ToInt64(pixelDbRecord.GetValue(colPixelCol));
                    rowIndex = Convert.ToInt64(pixelDbRecord.GetValue(colPixelRow));

                    // Row-major pixel number within the zone, so records land in place whatever
                    // order the query returns.
                    nameIndex = (rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;

                    if (nameIndex < iNum)
                        indexes[nameIndex] = i;
                }
                #endregion

                #region 统计哪些点没有相应的系数存在
                if (dbOper == DBOperationType.DB_DATALACK)
                {
                    int col = 0;
                    int row = 0;

                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];

                    a = Convert.ToInt64(pixelDbRecord.GetValue(colPixelCol));
                    rowIndex = Convert.ToInt64(pixelDbRecord.GetValue(colPixelRow));
                    // Pixel number of record 0, the one slot where a 0 in indexes is not a gap.
                    nameIndex = (int)(rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;


                    for (int i = 0; i < iNum; i++)
                    {
                        int index = indexes[i];

                        // A 0 in any other slot means no record mapped there, so that pixel is
                        // listed and marked −1.
                        if (index == 0)
                        {
                            row = i / (int)rowNum;
                            col = i % (int)rowNum;
                            row += (int)zoneBaseInfo.BegPixRow;
                            col += (int)zoneBaseInfo.BegPixCol;
                            //第一条记录所在的点不是缺失点
                            if (i != nameIndex)
                            {
                                EmptyPixList.Add(new Point(col, row));
                                indexes[i] = -1;
                            }
                        }
                    }
                }
                #endregion

                long coeffIndex = 0;
                int arrayIndex = 0;

                for (int i = 0; i < iNum; i++)
                {

                    coeffIndex = i * 9;
                    arrayIndex = indexes[i];

                    //此处不要直接进行强制转换　
                    //对于uint型的值在Access表格内是存储的double型， 直接强制转换会发生错误。
                    //比如 数据库中存为63202.11719, 使用强制转换后读出为63202.1, 因此发生错误现象
                    //：产品屏中出现红色亮点

                    if (arrayIndex != -1)
                    {
                        pixelDbRecord = (DbDataRecord)pixelBindingSource.List[arrayIndex];

                        // Same column order as the queued reader, so offsets 0 to 8 match what the
                        // writers stored.
                        Coefficients[coeffIndex] = ConvertToUInt16(pixelDbRecord.GetValue(colx1));
                        Coefficients[coeffIndex + 1] = ConvertToUInt16(pixelDbRecord.GetValue(colx5));
                        Coefficients[coeffIndex + 2] = ConvertToUInt16(pixelDbRecord.GetValue(colx9));

                        Coefficients[coeffIndex + 3] = ConvertToUInt16(pixelDbRecord.GetValue(colx2));
                        Coefficients[coeffIndex + 4] = ConvertToUInt16(pixelDbRecord.GetValue(colx6));
                        Coefficients[coeffIndex + 5] = ConvertToUInt16(pixelDbRecord.GetValue(colx10));

                        Coefficients[coeffIndex + 6] = ConvertToUInt16(pixelDbRecord.GetValue(colx4));
                        Coefficients[coeffIndex + 7] = ConvertToUInt16(pixelDbRecord.GetValue(colx7));
                        Coefficients[coeffIndex + 8] = ConvertToUInt16(pixelDbRecord.GetValue(colx11));
                    }
                }

                pixeldr.Close();
                pixeldr.Dispose();
                pixelcmd.Dispose();
                ReadZoneInfo.Coefficients = Coefficients;

                // A partial zone keeps DB_DATALACK but still returns the filled array.
                if (dbOper != DBOperationType.DB_DATALACK)
                {
                    dbOper = DBOperationType.DB_SUCCESS;
                }
            }
            catch (System.Exception e)
            {
                dbOper = DBOperationType.DB_OTHERS;
            }

            return dbOper;
        }

        /// <summary>
        /// 往数据库中读系数，以表格形式返回
        /// </summary>
        /// <param name="zoneBaseInfo">读取的区域</param>
        /// <param name="ReadZoneInfo">读取出来的系数表</param>
        /// <returns></returns>
        public DBOperationType ReadCoficientsEx(ZoneBaseInfo zoneBaseInfo, out DataTable ReadZoneInfo)
        {
            // Returns the zone as a table with one row per stored pixel instead of a flat array;
            // missing pixels get no row at all. Rows follow zone row-major order. Each coefficient
            // is shown as its stored value divided by 2048 with five decimals.
            ReadZoneInfo = new DataTable("data");
            // PixelCol and PixelRow are Int16 columns. The nine value columns are strings, each
            // holding a formatted number.
            DataColumn dc1 = new DataColumn("PixelCol", Type.GetType("System.Int16"));
            DataColumn dc2 = new DataColumn("PixelRow", Type.GetType("System.Int16"));
            DataColumn dc3 = new DataColumn("x1", Type.GetType("System.String"));
            DataColumn dc4 = new DataColumn("x2", Type.GetType("System.String"));
            DataColumn dc5 = new DataColumn("x3", Type.GetType("System.String"));
            DataColumn dc6 = new DataColumn("x4", Type.GetType("System.String"));
            DataColumn dc7 = new DataColumn("x5", Type.GetType("System.String"));
            DataColumn dc8 = new DataColumn("x6", Type.GetType("System.String"));
            DataColumn dc9 = new DataColumn("x7", Type.GetType("System.String"));
            DataColumn dc10 = new DataColumn("x8", Type.GetType("System.String"));
            DataColumn dc11 = new DataColumn("x9", Type.GetType("System.String"));
            ReadZoneInfo.Columns.Add(dc1);
            ReadZoneInfo.Columns.Add(dc2);
            ReadZoneInfo.Columns.Add(dc3);
            ReadZoneInfo.Columns.Add(dc4);
            ReadZoneInfo.Columns.Add(dc5);
            ReadZoneInfo.Columns.Add(dc6);
            ReadZoneInfo.Columns.Add(dc7);
            ReadZoneInfo.Columns.Add(dc8);
            ReadZoneInfo.Columns.Add(dc9);
            ReadZoneInfo.Columns.Add(dc10);
            ReadZoneInfo.Columns.Add(dc11);
            DBOperationType dbOper = DBOperationType.DB_OTHERS;
            // rowNum is the zone width and colNum its height, as in the other readers.
            long colNum = zoneBaseInfo.EndPixRow - zoneBaseInfo.BegPixRow + 1;
            long rowNum = zoneBaseInfo.EndPixCol - zoneBaseInfo.BegPixCol + 1;
            long iNum = colNum * rowNum;
            OleDbDataReader pixeldr = null;
            OleDbCommand pixelcmd;
            try
            {
                pixelcmd = new OleDbCommand("select * from Coefficients where PixelRow >="
                    + zoneBaseInfo.BegPixRow + "and  PixelRow <=" + zoneBaseInfo.EndPixRow + "and PixelCol >=" + zoneBaseInfo.BegPixCol + "and PixelCol <= " + zoneBaseInfo.EndPixCol, _dbconn);
                pixeldr = pixelcmd.ExecuteReader();
                // An empty rectangle leaves the table with its columns and no rows.
                if (pixeldr.HasRows == false)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }
                BindingSource pixelBindingSource = new BindingSource();
                pixelBindingSource.DataSource = pixeldr;
                int recordCount = pixelBindingSource.List.Count;
                DbDataRecord pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];
                int colPixelCol = pixelDbRecord.GetOrdinal("PixelCol");
                int colPixelRow = pixelDbRecord.GetOrdinal("PixelRow");
                int colx1 = pixelDbRecord.GetOrdinal("x1");
                int colx5 = pixelDbRecord.GetOrdinal("x5");
                int colx9 = pixelDbRecord.GetOrdinal("x9");
                int colx2 = pixelDbRecord.GetOrdinal("x2");
                int colx6 = pixelDbRecord.GetOrdinal("x6");
                int colx10 = pixelDbRecord.GetOrdinal("x10");
                int colx4 = pixelDbRecord.GetOrdinal("x4");
                int colx7 = pixelDbRecord.GetOrdinal("x7");
                int colx11 = pixelDbRecord.GetOrdinal("x11");
                // Fewer records than pixels is reported as DB_DATALACK; the gaps simply have no
                // row.
                if (recordCount < iNum)
                {
                    dbOper = DBOperationType.DB_DATALACK;
                }
                if (recordCount > iNum)
                {
                    return DBOperationType.DB_OVERFLOW;
                }
                #region 记录实际值的(像素点)坐标
                int[] indexes = new int[iNum];
                long a = 0;
                long rowIndex = 0;
                long nameIndex = 0;
                for (int i = 0; i < recordCount; i++)
                {
                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[i];
                    a = Convert.ToInt64(pixelDbRecord.GetValue(colPixelCol));
                    rowIndex = Convert.ToInt64(pixelDbRecord.GetValue(colPixelRow));
                    // Places each record at its row-major pixel number so output rows follow zone
                    // order.
                    nameIndex = (rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;
                    if (nameIndex < iNum)
                        indexes[nameIndex] = i;
                }
                #endregion
                #region 统计哪些点没有相应的系数存在
                if (dbOper == DBOperationType.DB_DATALACK)
                {
                    int col = 0;
                    int row = 0;
                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];
                    a = Convert.ToInt64(pixelDbRecord.GetValue(colPixelCol));
                    rowIndex = Convert.ToInt64(pixelDbRecord.GetValue(colPixelRow));
                    nameIndex = (int)(rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;
                    for (int i = 0; i < iNum; i++)
                    {
                        int index = indexes[i];
                        // Only record 0's slot may hold a 0 legitimately. Other zero slots are
                        // marked −1 and get no row. This variant builds no missing-point list.
                        if (index == 0)
                        {
                            row = i / (int)rowNum;
                            col = i % (int)rowNum;
                            row += (int)zoneBaseInfo.BegPixRow;
                            col += (int)zoneBaseInfo.BegPixCol;
                            //第一条记录所在的点不是缺失点
                            if (i != nameIndex)
                            {
                                indexes[i] = -1;
                            }
                        }
                    }
                }
                #endregion
                int arrayIndex = 0;
                for (int i = 0; i < iNum; i++)
                {
                    arrayIndex = indexes[i];
                    //此处不要直接进行强制转换　
                    //对于uint型的值在Access表格内是存储的double型， 直接强制转换会发生错误。
                    //比如 数据库中存为63202.11719, 使用强制转换后读出为63202.1, 因此发生错误现象
                    //：产品屏中出现红色亮点
                    if (arrayIndex != -1)
                    {
                        pixelDbRecord = (DbDataRecord)pixelBindingSource.List[arrayIndex];
                        DataRow row = ReadZoneInfo.NewRow();
                        // Coordinates also go through ConvertToUInt16, so a coordinate above 4095
                        // appears as 4095 in the table.
                        row["PixelCol"] = ConvertToUInt16(pixelDbRecord.GetValue(colPixelCol));
                        row["PixelRow"] = ConvertToUInt16(pixelDbRecord.GetValue(colPixelRow));
                        // Table columns x1 to x9 take database columns x1, x5, x9, x2, x6, x10,
                        // x4, x7, x11, the same order as the nine-value array. Example: stored
                        // 3072 gives 3072 / 2048 = "1.50000".
                        double coef1 = (ConvertToUInt16(pixelDbRecord.GetValue(colx1)) / 2048.0);
                        row["x1"] = coef1.ToString("0.00000");
                        double coef2 = (ConvertToUInt16(pixelDbRecord.GetValue(colx5)) / 2048.0);
                        row["x2"] = coef2.ToString("0.00000");
                        double coef3 = (ConvertToUInt16(pixelDbRecord.GetValue(colx9)) / 2048.0);
                        row["x3"] = coef3.ToString("0.00000");
                        double coef4 = (ConvertToUInt16(pixelDbRecord.GetValue(colx2)) / 2048.0);
                        row["x4"] = coef4.ToString("0.00000");
                        double coef5 = (ConvertToUInt16(pixelDbRecord.GetValue(colx6)) / 2048.0);
                        row["x5"] = coef5.ToString("0.00000");
                        double coef6 = (ConvertToUInt16(pixelDbRecord.GetValue(colx10)) / 2048.0);
                        row["x6"] = coef6.ToString("0.00000");
                        double coef7 = (ConvertToUInt16(pixelDbRecord.GetValue(colx4)) / 2048.0);
                        row["x7"] = coef7.ToString("0.00000");
                        double coef8 = (ConvertToUInt16(pixelDbRecord.GetValue(colx7)) / 2048.0);
                        row["x8"] = coef8.ToString("0.00000");
                        double coef9 = (ConvertToUInt16(pixelDbRecord.GetValue(colx11)) / 2048.0);
                        row["x9"] = coef9.ToString("0.00000");
                        ReadZoneInfo.Rows.Add(row);
                    }
                }
                pixeldr.Close();
                pixeldr.Dispose();
                pixelcmd.Dispose();
                if (dbOper != DBOperationType.DB_DATALACK)
                {
                    dbOper = DBOperationType.DB_SUCCESS;
                }
            }
            catch (System.Exception e)
            {
                dbOper = DBOperationType.DB_OTHERS;
            }
            return dbOper;
        }

        /// <summary>
        /// 读取系数库中所有的ID和区域
        /// </summary>
        /// <returns>返回系数库的所有系数构成的字段</returns>
        public Dictionary<int, CoefsZoneInfo> ReadAllIDAreaCoef()
        {
            // Loads every AreaCoefficientsTemp row into a dictionary keyed by ID and splits each
            // ';' text into coefficients. An empty table gives an empty dictionary. Any failure
            // gives null, including a duplicate ID or text that does not parse.
            Dictionary<int, CoefsZoneInfo> coefDictionay = new Dictionary<int, CoefsZoneInfo>();
            OleDbDataReader dbDataReader = null;
            OleDbCommand dbCommand;

            CoefsZoneInfo coefZoneInfo;

            string[] strCoefs;

            try
            {
                dbCommand = new OleDbCommand("select * from AreaCoefficientsTemp ");

                dbCommand.Connection = _dbconn;
                // There is no connection check; a null _dbconn throws here and the method returns
                // null.
                dbDataReader = dbCommand.ExecuteReader();

                while (dbDataReader.Read())
                {
                    coefZoneInfo = new CoefsZoneInfo();

                    coefZoneInfo.BegPixCol = long.Parse(dbDataReader["StartCol"].ToString());
                    coefZoneInfo.BegPixRow = long.Parse(dbDataReader["StartRow"].ToString());
                    coefZoneInfo.EndPixCol = long.Parse(dbDataReader["StopCol"].ToString());
                    coefZoneInfo.EndPixRow = long.Parse(dbDataReader["StopRow"].ToString());

                    string coefString = dbDataReader["Coef"].ToString();

                    strCoefs = coefString.Split(';');

                    coefZoneInfo.Coefficients = new ushort[strCoefs.Length];

                    for (int i = 0; i < coefZoneInfo.Coefficients.Length; i++)
                    {
                        coefZoneInfo.Coefficients[i] = ushort.Parse(strCoefs[i]);
                    }


                    // Dictionary.Add throws on a repeated ID, which turns the whole result into
                    // null.
                    coefDictionay.Add(int.Parse(dbDataReader["ID"].ToString()), coefZoneInfo);
                    // A full collection runs after every row, so the cost grows with the number of
                    // stored zones.
                    GC.Collect();
                }

            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
                if (dbDataReader != null)
                {
                    dbDataReader.Close();
                }
            }

            return coefDictionay;
        }
        /// <summary>
        /// 扩展方法:读取系数临时表中库中所有的ID和区域
        /// </summary>
        /// <returns>返回系数库的所有系数构成的Dictionary</returns>
        public Dictionary<int, CoefsZoneInfo> ReadAllIDAreaCoefIDs()
        {
            // Same scan as ReadAllIDAreaCoef but only the bounds are filled; each entry's
            // Coefficients is left unset. The same null-on-failure rule applies.
            Dictionary<int, CoefsZoneInfo> allIDAreaCoefIDs = new Dictionary<int, CoefsZoneInfo>();
            OleDbDataReader dbDataReader = null;
            try
            {
                OleDbCommand dbCommand = new OleDbCommand("select * from AreaCoefficientsTemp ");

                dbCommand.Connection = _dbconn;
                dbDataReader = dbCommand.ExecuteReader();

                while (dbDataReader.Read())
                {
                    CoefsZoneInfo coefZoneInfo = new CoefsZoneInfo();

                    coefZoneInfo.BegPixCol = long.Parse(dbDataReader["StartCol"].ToString());
                    coefZoneInfo.BegPixRow = long.Parse(dbDataReader["StartRow"].ToString());
                    coefZoneInfo.EndPixCol = long.Parse(dbDataReader["StopCol"].ToString());
                    coefZoneInfo.EndPixRow = long.Parse(dbDataReader["StopRow"].ToString());

                    allIDAreaCoefIDs.Add(int.Parse(dbDataReader["ID"].ToString()), coefZoneInfo);

                    GC.Collect();
                }

            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
                if (dbDataReader != null)
                {
                    dbDataReader.Close();
                }
            }

            return allIDAreaCoefIDs;
        }
        /// <summary>
        /// 删除AreaCoefficientsTemp表内所有数据
        /// </summary>
        public DBOperationType DeleteAreaCoefficientsTemp()
        {
            // There is no try block, so a database error throws to the caller instead of returning
            // a code.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            cmd.CommandText = "delete from  AreaCoefficientsTemp";
            cmd.ExecuteNonQuery();
            return DBOperationType.DB_SUCCESS;
        }
        #endregion
        #region 读出整个系数库内的面板系数（用于校正过程中局部系数变化出错的时候， 将整体面板系数读出，并更新回去的操作）
        /// <summary>
        /// 读取系数库中所有的ID和区域
        /// </summary>
        /// <returns>返回系数库的所有系数构成的字段</returns>
        public Dictionary<int, CoefsZoneInfo> ReadAllIDCoef()
        {
            // Reads every CoefficientsTemp zone written by WriteCoefficients(int ID, ...) into a
            // dictionary keyed by ID. Any parse error or repeated ID returns null instead of a
            // partial result.
            Dictionary<int, CoefsZoneInfo> coefDictionay = new Dictionary<int, CoefsZoneInfo>();
            OleDbDataReader dbDataReader = null;
            OleDbCommand dbCommand;

            CoefsZoneInfo coefZoneInfo;

            string[] strCoefs;

            try
            {
                dbCommand = new OleDbCommand("select * from CoefficientsTemp ");

                dbCommand.Connection = _dbconn;
                dbDataReader = dbCommand.ExecuteReader();

                while (dbDataReader.Read())
                {
                    coefZoneInfo = new CoefsZoneInfo();

                    coefZoneInfo.BegPixCol = long.Parse(dbDataReader["StartCol"].ToString());
                    coefZoneInfo.BegPixRow = long.Parse(dbDataReader["StartRow"].ToString());
                    coefZoneInfo.EndPixCol = long.Parse(dbDataReader["StopCol"].ToString());
                    coefZoneInfo.EndPixRow = long.Parse(dbDataReader["StopRow"].ToString());

                    string coefString = dbDataReader["Coef"].ToString();

                    // Splits the text written by WriteCoefficients, so "10;20;30" becomes three
                    // values.
                    strCoefs = coefString.Split(';');

                    coefZoneInfo.Coefficients = new ushort[strCoefs.Length];

                    for (int i = 0; i < coefZoneInfo.Coefficients.Length; i++)
                    {
                        coefZoneInfo.Coefficients[i] = ushort.Parse(strCoefs[i]);
                    }

                    strCoefs = null;
                    GC.Collect();

 
                    // The ID is added after the coefficients are parsed, so a bad row never leaves
                    // a half-filled entry behind; the whole call returns null instead.
                    coefDictionay.Add(int.Parse(dbDataReader["ID"].ToString()), coefZoneInfo);
                }

            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
                if (dbDataReader != null)
                {
                    dbDataReader.Close();
                }
            }

            return coefDictionay;
        }

        /// <summary>
        /// 删除CoefficientsTemp表内所有数据
        /// </summary>
        public DBOperationType DeleteAllIDCoef()
        {

            // Removes every CoefficientsTemp row. Errors after the connection check are reported
            // as DB_OTHERS.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            try
            {
                OleDbCommand cmd = new OleDbCommand("delete from CoefficientsTemp ");
                cmd.Connection = _dbconn;
                cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {

                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }
        #endregion

        #endregion

        #region 自动校正亮色度

        #region 写亮色度
        /// <summary>
        /// 写亮色度线程
        /// </summary>
        private Thread _writeMesThread;

        /// <summary>
        /// Exit request for the measurement write worker. Unlike the coefficient writer,
        /// OnWriteMeasures does not check it part way through a zone.
        /// </summary>
        private bool _bMesThreadExit;
        /// <summary>
        /// True from a queued measurement write until the worker drains its queue or is stopped.
        /// While true, ReadMeasures returns DB_OCCUPY.
        /// </summary>
        private bool _bMeasWriting;
        /// <summary>
        /// 开启写亮色度线程
        /// </summary>
        /// <returns>True创建成功，False创建失败</returns>
        private bool WriteMesThreadStart()
        {
            // Each start creates a new thread with the exit flag cleared first.
            try
            {
                this._writeMesThread = new Thread(new ThreadStart(WriteMesThreadFunc));

                this._bMesThreadExit = false;

                this._writeMesThread.Start();

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭写亮色度线程
        /// </summary>
        /// <returns>True关闭成功，False关闭失败</returns>
        private bool WriteMesThreadeStop()
        {
            try
            {
                // Signals the event so the worker sees the exit flag at once, then aborts it if it
                // is still running after JOIN_TIME.
                if (_writeMesThread != null && _writeMesThread.ThreadState != ThreadState.Unstarted)
                {
                    this._bMesThreadExit = true;

                    this._threadMesAutoWaitEvent.Set();

                    if (!_writeMesThread.Join(this.JOIN_TIME) == true)//等待退出
                    {
                        _writeMesThread.Abort();
                    }
                }

                _writeMesThread = null;
                _bMeasWriting = false;
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 写亮色度线程执行函数
        /// </summary>
        private void WriteMesThreadFunc()
        {
            // Polls the event, drains queued measurement zones in arrival order through
            // OnWriteMeasures, and raises WriteMeasuresCompletedEvent on this thread. The busy
            // flag is cleared once the queue is empty. This loop does not check the exit flag
            // between zones.
            DBOperationType SetResult;

            MeasuresZoneInfo mz = new MeasuresZoneInfo();

            bool bSuccess;

            while (this._bMesThreadExit == false)
            {
                if (this._threadMesAutoWaitEvent.WaitOne(WAIT_TIME, false) == false)
                {
                    continue;
                }

                while (this._writeMeasCommandsList.Count > 0)
                {
                    bSuccess = false;

                    try
                    {
                        Monitor.Enter(this._writeMeasObject, ref bSuccess);

                        // The zone is removed under the lock; writing happens after the lock is
                        // released.
                        mz = this._writeMeasCommandsList[0];

                        this._writeMeasCommandsList.RemoveAt(0);
                    }
                    finally
                    {
                        if (bSuccess == true)
                        {
                            Monitor.Exit(this._writeMeasObject);
                        }
                    }

                    //往数据库中写亮色度
                    SetResult = OnWriteMeasures(mz);

                    // Handler exceptions are swallowed so the worker keeps draining.
                    if (this.WriteMeasuresCompletedEvent != null)
                    {
                        try
                        {
                            WriteMeasuresCompletedEvent(this, new WriteCompletedEventArgs(SetResult, mz));
                        }
                        catch (System.Exception ex)
                        {

                        }
                    }
                }

                _bMeasWriting = false;

            }
        }

        /// <summary>
        /// 往数据库中写亮色度
        /// </summary>
        /// <param name="MeaZoneInfo)"></param>
        /// <returns></returns>
        private DBOperationType OnWriteMeasures(MeasuresZoneInfo meaZoneInfo)
        {
            // Replaces every PixelMeasure row in the zone's rectangle. It deletes the old rows,
            // then inserts one row per pixel with three CIE_XYZ entries (red, green, blue),
            // sending each screen row to the database before building the next. The finally block
            // refreshes the measurement fill ratio.
            DBOperationType dboper = DBOperationType.DB_OTHERS;

            long intCol = meaZoneInfo.EndPixCol - meaZoneInfo.BegPixCol + 1;
            long intRow = meaZoneInfo.EndPixRow - meaZoneInfo.BegPixRow + 1;

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;

            OleDbDataAdapter dbAdapter;
            DataSet dbDataSet;
            OleDbCommandBuilder dbcBuilder;
            DataRow newRow;

            try
            {
                // Clears the rectangle so each pixel ends with a single measurement row.
                cmd.CommandText = "delete from PixelMeasure where PixelRow >="
                    + meaZoneInfo.BegPixRow + "and  PixelRow <=" + meaZoneInfo.EndPixRow + "and PixelCol >=" + meaZoneInfo.BegPixCol + "and PixelCol <= " + meaZoneInfo.EndPixCol;

                cmd.ExecuteNonQuery();

                #region 将采集数据保存到数据库
                try
                {
                    // The PixelRow < 0 filter loads the table's schema for NewRow without loading
                    // its existing rows into memory.
                    dbAdapter = new OleDbDataAdapter(
                        "select * from PixelMeasure where PixelRow < 0",
                    _dbconn);
                    dbDataSet = new DataSet();
                    dbAdapter.Fill(dbDataSet);

                    dbcBuilder = new OleDbCommandBuilder(dbAdapter);

                    dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                    int i = 0;

                    for (int RowCount = 0; RowCount < intRow; RowCount++)
                    {
                        for (int ColCount = 0; ColCount < intCol; ColCount++)
                        {
                            // Three entries per pixel. Example: pixel 4 of the zone uses entries
                            // 12, 13 and 14 for red, green and blue.
                            i = (int)((RowCount * intCol + ColCount) * 3);

                            newRow = dbDataSet.Tables[0].NewRow();
                            newRow["PixelCol"] = meaZoneInfo.BegPixCol + ColCount;
                            newRow["PixelRow"] = meaZoneInfo.BegPixRow + RowCount;

                            newRow["Rlum"] = meaZoneInfo.RGBMeasures[i].Lum;
                            newRow["RCx"] = meaZoneInfo.RGBMeasures[i].Cx;
                            newRow["RCy"] = meaZoneInfo.RGBMeasures[i].Cy;

                            newRow["Glum"] = meaZoneInfo.RGBMeasures[i + 1].Lum;
                            newRow["GCx"] = meaZoneInfo.RGBMeasures[i + 1].Cx;
                            newRow["GCy"] = meaZoneInfo.RGBMeasures[i + 1].Cy;

                            newRow["Blum"] = meaZoneInfo.RGBMeasures[i + 2].Lum;
                            newRow["BCx"] = meaZoneInfo.RGBMeasures[i + 2].Cx;
                            newRow["BCy"] = meaZoneInfo.RGBMeasures[i + 2].Cy;

                            dbDataSet.Tables[0].Rows.Add(newRow);
                        }

                        //每插入一行，数据写入磁盘
                        dbAdapter.Update(dbDataSet.Tables[0]);
                        //并清空表，以节省内存
                        dbDataSet.Tables[0].Clear();
                    }
                    // The table is already empty after the last row's Update; this clear has no
                    // further effect.
                    dbDataSet.Tables[0].Clear();

                    dbAdapter.Dispose();
                    dbDataSet.Dispose();
                    dbcBuilder.Dispose();

                    // Reached only if every row was written. A failure part way leaves the rows
                    // already sent in the table.
                    dboper = DBOperationType.DB_SUCCESS;
                }
                catch (System.Exception e)
                {
                    dboper = DBOperationType.DB_OTHERS;
                }

                #endregion
            }
            catch (System.Exception e)
            {
                dboper = DBOperationType.DB_OTHERS;
            }
            finally
            {
                // Only the measurement ratio is refreshed; no property event is raised for it.
                if (_totalPixelCols * _totalPixelRows != 0)
                {
                    cmd.CommandText = "select count(*) from PixelMeasure";
                    int count = (int)cmd.ExecuteScalar();
                    _pixelMeasureFillRatio = Math.Round((double)count / (_totalPixelCols * _totalPixelRows), 5);
                }
                cmd.Dispose();

            }

            return dboper;
        }
        #endregion

        /// <summary>
        /// Guards _writeMeasCommandsList between WriteMeasures, the worker and CancelWriteMeatures.
        /// </summary>
        private object _writeMeasObject = new object();

        /// <summary>
        /// Auto-reset event that wakes the measurement write worker.
        /// </summary>
        private AutoResetEvent _threadMesAutoWaitEvent = new AutoResetEvent(false);

        /// <summary>
        /// Pending measurement zones in arrival order.
        /// </summary>
        private List<MeasuresZoneInfo> _writeMeasCommandsList = new List<MeasuresZoneInfo>();

        /// <summary>
        /// 往数据库中写亮色度
        /// </summary>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <param name="RGBMeasures">　每色Cx、Cy、亮度</param>
        /// <returns></returns>
        public DBOperationType WriteMeasures(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, CIE_XYZ[] RGBMeasures)
        {
            // Validates, then queues the zone for the measurement write worker. DB_SUCCESS means
            // queued; the result arrives through WriteMeasuresCompletedEvent.
            try
            {
                #region 检查参数合法性
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                if (BegPixCol > EndPixCol || BegPixRow > EndPixRow)
                {
                    return DBOperationType.DB_INVALID_PARAS;
                }
                // Uses the cached totals, so every zone is rejected before a load.
                if (EndPixCol > _totalPixelCols - 1 || EndPixRow > _totalPixelRows - 1)
                {
                    return DBOperationType.DB_INVALID_PARAS;
                }

                // colNum is the zone height and rowNum its width. The array must hold exactly
                // three entries per pixel; for example, a 4 × 5 zone needs 60 entries.
                long colNum = EndPixRow - BegPixRow + 1;
                long rowNum = EndPixCol - BegPixCol + 1;

                long length = colNum * rowNum;

                if (RGBMeasures.Length < length * 3)
                {
                    return DBOperationType.DB_DATALACK;
                }
                if (RGBMeasures.Length > length * 3)
                {
                    return DBOperationType.DB_OVERFLOW;
                }

                #endregion


                // Refused while a measurement read is pending or running.
                if (this._bMeasReading)
                {
                    return DBOperationType.DB_OCCUPY;
                }

                MeasuresZoneInfo mZoneInfo = new MeasuresZoneInfo();
                mZoneInfo.BegPixCol = BegPixCol;
                mZoneInfo.BegPixRow = BegPixRow;
                mZoneInfo.EndPixCol = EndPixCol;
                mZoneInfo.EndPixRow = EndPixRow;
                // The caller's array itself is queued, not a copy, so its contents must stay
                // unchanged until the completion event for this zone.
                mZoneInfo.RGBMeasures = RGBMeasures;

                if (this._writeMesThread == null ||
                    this._writeMesThread.ThreadState == ThreadState.Stopped)
                {
                    bool bSuccess = this.WriteMesThreadStart();

                    if (bSuccess == false)
                    {
                        return DBOperationType.DB_OTHERS;
                    }
                }

                bool bRecordSuccess = false;

                try
                {
                    Monitor.Enter(this._writeMeasObject, ref bRecordSuccess);

                    _writeMeasCommandsList.Add(mZoneInfo);
                }
                finally
                {
                    if (bRecordSuccess == true)
                    {
                        Monitor.Exit(this._writeMeasObject);
                    }
                }
                this._threadMesAutoWaitEvent.Set();
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            // Set after queueing. The worker clears it when its queue is empty.
            this._bMeasWriting = true;
            return DBOperationType.DB_SUCCESS;
        }

        #endregion

        #region 自动校正读亮色度
        /// <summary>
        /// 读亮色度线程
        /// </summary>
        private Thread _readMeasThread;

        /// <summary>
        /// Exit request for the measurement read worker. It is checked only at the top of the
        /// worker loop.
        /// </summary>
        private bool _bReadMeasThreadExit;
        /// <summary>
        /// True from a queued measurement read until the read worker drains its queue. While true,
        /// WriteMeasures returns DB_OCCUPY.
        /// </summary>
        private bool _bMeasReading;
        /// <summary>
        /// 开启读亮色度线程
        /// </summary>
        /// <returns>True创建成功，False创建失败</returns>
        private bool ReadMeasThreaddStart()
        {
            try
            {
                // A fresh thread is started with the exit flag cleared first.
                this._readMeasThread = new Thread(new ThreadStart(ReadMeasThreadFunc));

                this._bReadMeasThreadExit = false;

                this._readMeasThread.Start();

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭读亮色度线程
        /// </summary>
        /// <returns>True关闭成功，False关闭失败</returns>
        private bool ReadMeasThreadeStop()
        {
            try
            {
                // The exit flag is set and the event signalled so the worker wakes. After
                // JOIN_TIME without exiting, the thread is aborted.
                if (_readMeasThread != null && _readMeasThread.ThreadState != ThreadState.Unstarted)
                {
                    this._bReadMeasThreadExit = true;

                    this._threadReadMeasAutoWaitEvent.Set();

                    if (!_readMeasThread.Join(this.JOIN_TIME) == true)//等待退出
                    {
                        _readMeasThread.Abort();
                    }
                }

                _readMeasThread = null;
                _bMeasReading = false;

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取数据线程执行函数
        /// </summary>
        private void ReadMeasThreadFunc()
        {
            // Polls the event, reads queued zones through OnReadMeasures, and raises
            // ReadMeasCompletedEvent on this thread for each zone. The busy flag is cleared once
            // the queue is empty.
            DBOperationType opResult;

            ZoneBaseInfo zoneBaseInfo;
            MeasuresZoneInfo readZoneInfo = null;
            List<Point> emptyMeasPixlist;

            while (this._bReadMeasThreadExit == false)
            {
                if (this._threadReadMeasAutoWaitEvent.WaitOne(WAIT_TIME, false) == false)
                {
                    continue;
                }

                while(this._readMeasCommandsList.Count > 0)
                {
                    bool bSuccess = false;

                    try
                    {
                        Monitor.Enter(this._readMeasObject, ref bSuccess);

                        // The zone is taken under the lock; the read runs after the lock is
                        // released.
                        zoneBaseInfo = this._readMeasCommandsList[0];

                        this._readMeasCommandsList.RemoveAt(0);
                    }
                    finally
                    {
                        if (bSuccess == true)
                        {
                            Monitor.Exit(this._readMeasObject);
                        }
                    }

                    //从数据库中读亮色度
                    opResult = OnReadMeasures(zoneBaseInfo, out readZoneInfo, out emptyMeasPixlist);

                    if (this.ReadMeasCompletedEvent != null)
                    {
                        try
                        {
                            ReadMeasCompletedEventArgs readCompleteArgs = new ReadMeasCompletedEventArgs(opResult, readZoneInfo, emptyMeasPixlist);

                            ReadMeasCompletedEvent(this, readCompleteArgs);
                        }
                        catch (System.Exception ex)
                        {

                        }
                    }

                }

                _bMeasReading = false;
            }
        }
        /// <summary>
        /// 读亮色度函数
        /// </summary>
        /// <param name="meaZoneInfo"></param>
        /// <returns></returns>
        private DBOperationType OnReadMeasures(ZoneBaseInfo zoneBaseInfo, out MeasuresZoneInfo MeasZoneInfo, out List<Point> EmptyMeasPixList)
        {
            // Reads every PixelMeasure row in the rectangle into a flat CIE_XYZ array, three
            // entries per pixel in row-major order. It places rows by pixel number as the
            // coefficient reader does. Missing pixels are listed and keep default entries. A
            // shortage is reported as DB_DATALACK and a surplus as DB_OVERFLOW.
            MeasZoneInfo = new MeasuresZoneInfo();
            EmptyMeasPixList = new List<Point>();

            MeasZoneInfo.BegPixCol = zoneBaseInfo.BegPixCol;
            MeasZoneInfo.EndPixCol = zoneBaseInfo.EndPixCol;
            MeasZoneInfo.BegPixRow = zoneBaseInfo.BegPixRow;
            MeasZoneInfo.EndPixRow = zoneBaseInfo.EndPixRow;

            DBOperationType dbOper = DBOperationType.DB_OTHERS;

            CIE_XYZ[] RGBMeasures = null;


            try
            {
                long colNum = zoneBaseInfo.EndPixRow - zoneBaseInfo.BegPixRow + 1;
                long rowNum = zoneBaseInfo.EndPixCol - zoneBaseInfo.BegPixCol + 1;
                long iNum = colNum * rowNum;

                // Default entries stay in place for pixels without a row.
                RGBMeasures = new CIE_XYZ[iNum * 3];

                OleDbDataReader pixeldr = null;
                OleDbCommand pixelcmd = new OleDbCommand("select * from PixelMeasure where PixelRow >="
                    + zoneBaseInfo.BegPixRow + "and  PixelRow <=" + zoneBaseInfo.EndPixRow + "and PixelCol >=" + zoneBaseInfo.BegPixCol + "and PixelCol <= " + zoneBaseInfo.EndPixCol, _dbconn);

                pixeldr = pixelcmd.ExecuteReader();

                if (pixeldr.HasRows == false)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                BindingSource pixelBindingSource = new BindingSource();
                pixelBindingSource.DataSource = pixeldr;

                int recordCount = pixelBindingSource.List.Count;

                // Unlike the coefficient reader, the counts are checked before the column ordinals
                // are looked up.
                if (recordCount < iNum)
                {
                    dbOper = DBOperationType.DB_DATALACK;
                }

                if (recordCount > iNum)
                {
                    return DBOperationType.DB_OVERFLOW;
                }

                DbDataRecord pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];

                int colPixelCol = pixelDbRecord.GetOrdinal("PixelCol");
                int colPixelRow = pixelDbRecord.GetOrdinal("PixelRow");

                int colRLum = pixelDbRecord.GetOrdinal("RLum");
                int colRCx = pixelDbRecord.GetOrdinal("RCx");
                int colRCy = pixelDbRecord.GetOrdinal("RCy");

                int colGLum = pixelDbRecord.GetOrdinal("GLum");
                int colGCx = pixelDbRecord.GetOrdinal("GCx");
                int colGCy = pixelDbRecord.GetOrdinal("GCy");

                int colBLum = pixelDbRecord.GetOrdinal("BLum");
                int colBCx = pixelDbRecord.GetOrdinal("BCx");
                int colBCy = pixelDbRecord.GetOrdinal("BCy");

                #region 记录实际值的(像素点)坐标
                int[] indexes = new int[iNum];

                long a = 0;
                long rowIndex = 0;

                long nameIndex = 0;
                for (int i = 0; i < recordCount; i++)
                {
                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[i];

                    // Coordinates are parsed through their text form, unlike the coefficient
                    // reader, which uses Convert.ToInt64.
                    a = long.Parse(pixelDbRecord.GetValue(colPixelCol).ToString());
                    rowIndex = long.Parse(pixelDbRecord.GetValue(colPixelRow).ToString());

                    // Row-major pixel number. Example: a zone 4 wide starting at column 0, row 0
                    // maps column 2, row 1 to 6.
                    nameIndex = (rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;
                    if (nameIndex < iNum)
                        indexes[nameIndex] = i;
                }
                #endregion

                #region 统计哪些点没有相应的系数存在
                if (dbOper == DBOperationType.DB_DATALACK)
                {
                    // Finds record 0's own slot, so its legitimate 0 in indexes is not taken as a
                    // gap.
                    pixelDbRecord = (DbDataRecord)pixelBindingSource.List[0];

                    a = long.Parse(pixelDbRecord.GetValue(colPixelCol).ToString());
                    rowIndex = long.Parse(pixelDbRecord.GetValue(colPixelRow).ToString());
                    nameIndex = (rowIndex - zoneBaseInfo.BegPixRow) * rowNum + a - zoneBaseInfo.BegPixCol;

                    int col = 0;
                    int row = 0;

                    for (int i = 0; i < iNum; i++)
                    {
                        int index = indexes[i];

                        // Zero slots other than record 0's are gaps; they are listed with screen
                        // coordinates and marked −1.
                        if (index == 0)
                        {
                            row = i / (int)rowNum;
                            col = i % (int)rowNum;
                            row += (int)zoneBaseInfo.BegPixRow;
                            col += (int)zoneBaseInfo.BegPixCol;

                            //第一条记录所在的点不是缺失点
                            if (i != nameIndex)
                            {
                                EmptyMeasPixList.Add(new Point(col, row));
                                indexes[i] = -1;
                            }
                        }

                    }
                }
                #endregion

                long iIndex = 0;
                int arrayIndex = 0;

                for (int i = 0; i < iNum; i++)
                {
                    // Three entries per pixel: red at iIndex, green at +1, blue at +2, matching
                    // how OnWriteMeasures stored them.
                    iIndex = i * 3;
                    arrayIndex = indexes[i];

                    if (arrayIndex != -1)
                    {
                        pixelDbRecord = (DbDataRecord)pixelBindingSource.List[arrayIndex];

                        RGBMeasures[iIndex].Cx = Convert.ToDouble(pixelDbRecord.GetValue(colRCx));
                        RGBMeasures[iIndex].Cy = Convert.ToDouble(pixelDbRecord.GetValue(colRCy));
                        RGBMeasures[iIndex].Lum = Convert.ToDouble(pixelDbRecord.GetValue(colRLum));

                        RGBMeasures[iIndex + 1].Cx = Convert.ToDouble(pixelDbRecord.GetValue(colGCx));
                        RGBMeasures[iIndex + 1].Cy = Convert.ToDouble(pixelDbRecord.GetValue(colGCy));
                        RGBMeasures[iIndex + 1].Lum = Convert.ToDouble(pixelDbRecord.GetValue(colGLum));

                        RGBMeasures[iIndex + 2].Cx = Convert.ToDouble(pixelDbRecord.GetValue(colBCx));
                        RGBMeasures[iIndex + 2].Cy = Convert.ToDouble(pixelDbRecord.GetValue(colBCy));
                        RGBMeasures[iIndex + 2].Lum = Convert.ToDouble(pixelDbRecord.GetValue(colBLum));
                    }
                }

                pixeldr.Close();
                pixeldr.Dispose();
                pixelcmd.Dispose();
                pixelBindingSource.Dispose();

                MeasZoneInfo.RGBMeasures = RGBMeasures;

                // A partial zone keeps DB_DATALACK but still returns the array.
                if (dbOper != DBOperationType.DB_DATALACK)
                {
                    dbOper = DBOperationType.DB_SUCCESS;
                }
            }
            catch (System.Exception e)
            {
                dbOper = DBOperationType.DB_OTHERS;
            }

            return dbOper;
        }

        /// <summary>
        /// Guards _readMeasCommandsList between ReadMeasures, the worker and CancelReadMeatures.
        /// </summary>
        private object _readMeasObject = new object();

        /// <summary>
        /// Pending measurement read zones in arrival order.
        /// </summary>
        private List<ZoneBaseInfo> _readMeasCommandsList = new List<ZoneBaseInfo>();

        /// <summary>
        /// Auto-reset event that wakes the measurement read worker.
        /// </summary>
        private AutoResetEvent _threadReadMeasAutoWaitEvent = new AutoResetEvent(false);
        /// <summary>
        /// 往数据库中读亮色度
        /// </summary>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <returns></returns>
        public DBOperationType ReadMeasures(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow)
        {
            // Validates, then queues the zone for the measurement read worker. DB_SUCCESS means
            // queued; the data arrives through ReadMeasCompletedEvent.
            try
            {
                #region 检查参数合法性

                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }
                if (BegPixCol > EndPixCol || BegPixRow > EndPixRow)
                {
                    return DBOperationType.DB_INVALID_PARAS;
                }
                if (EndPixCol > _totalPixelCols - 1 || EndPixRow > _totalPixelRows - 1)
                {
                    return DBOperationType.DB_INVALID_PARAS;
                }
                // Refused while measurement writes are queued or running.
                if (this._bMeasWriting)
                {
                    return DBOperationType.DB_OCCUPY;
                }

                #endregion


                ZoneBaseInfo zoneBaseInfo = new ZoneBaseInfo();

                zoneBaseInfo.BegPixCol = BegPixCol;
                zoneBaseInfo.BegPixRow = BegPixRow;
                zoneBaseInfo.EndPixCol = EndPixCol;
                zoneBaseInfo.EndPixRow = EndPixRow;

                if (this._readMeasThread == null ||
                this._readMeasThread.ThreadState == ThreadState.Stopped)
                {
                    bool bSuccess = this.ReadMeasThreaddStart();

                    if (bSuccess == false)
                    {
                        return DBOperationType.DB_OTHERS;
                    }
                }

                bool bRecordSuccess = false;

                try
                {
                    Monitor.Enter(this._readMeasObject, ref bRecordSuccess);

                    _readMeasCommandsList.Add(zoneBaseInfo);
                }
                finally
                {
                    if (bRecordSuccess == true)
                    {
                        Monitor.Exit(this._readMeasObject);
                    }
                }

                this._threadReadMeasAutoWaitEvent.Set();


            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }
            // Set after queueing. The worker clears it once its queue is empty.
            this._bMeasReading = true; 
            return DBOperationType.DB_SUCCESS;
        }
        #endregion

        /// <summary>
        /// 往数据库中写校正目标值
        /// </summary>
        /// <param name="RLed">校正后Ｒ色单点的色度和亮度值</param>
        /// <param name="GLed">校正后Ｇ色单点的色度和亮度值</param>
        /// <param name="BLed">校正后Ｂ色单点的色度和亮度值</param>
        /// <param name="WLed">校正后白场的色度和亮度值</param>
        /// <param name="CorrectMode">校正方式</param> 
        /// <returns></returns>
        public DBOperationType WriteTargets(CIE_XYZ RLed, CIE_XYZ GLed, CIE_XYZ BLed, CIE_XYZ WLed, CorrectModeType CorrectMode)
        {
            // Replaces the whole Targets table with four rows, one each for red, green, blue and
            // the LedColorType.Write entry, all carrying the same mode. Each row is sent with its
            // own Update. A failure part way leaves the table with fewer than four rows, which
            // ReadTargets reports as DB_DATALACK.
            try
            {

                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                // Every existing target row is removed first, so the table holds only this call's
                // four rows.
                OleDbCommand cmd = new OleDbCommand("delete from Targets", _dbconn);

                cmd.ExecuteNonQuery();

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from Targets",
                    _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);

                dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                DataRow newRow = dbDataSet.Tables[0].NewRow();
                // The colour is stored as the enum name; ReadTargets selects rows by the same
                // names.
                newRow["LEDColor"] = LedColorType.Red.ToString();
                newRow["Cx"] = RLed.Cx;
                newRow["Cy"] = RLed.Cy;
                newRow["Lum"] = RLed.Lum;
                newRow["CorrectMode"] = CorrectMode.ToString();

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                newRow = dbDataSet.Tables[0].NewRow();

                newRow["LEDColor"] = LedColorType.Green.ToString();
                newRow["Cx"] = GLed.Cx;
                newRow["Cy"] = GLed.Cy;
                newRow["Lum"] = GLed.Lum ;
                newRow["CorrectMode"] = CorrectMode.ToString();

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                newRow = dbDataSet.Tables[0].NewRow();

                newRow["LEDColor"] = LedColorType.Blue.ToString();
                newRow["Cx"] = BLed.Cx;
                newRow["Cy"] = BLed.Cy;
                newRow["Lum"] = BLed.Lum;
                newRow["CorrectMode"] = CorrectMode.ToString();

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                newRow = dbDataSet.Tables[0].NewRow();

                newRow["LEDColor"] = LedColorType.Write.ToString();
                newRow["Cx"] = WLed.Cx;
                newRow["Cy"] = WLed.Cy;
                newRow["Lum"] = WLed.Lum;
                newRow["CorrectMode"] = CorrectMode.ToString();

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                cmd.Dispose();
                dbAdapter.Dispose();
                dbDataSet.Dispose();
                newRow = null;
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        ///  往数据库读校正目标值
        /// </summary>
        /// <param name="RLed">校正后Ｒ色单点的色度和亮度值</param>
        /// <param name="GLed">校正后Ｇ色单点的色度和亮度值</param>
        /// <param name="BLed">校正后Ｂ色单点的色度和亮度值</param>
        /// <param name="WLed">校正后白场的色度和亮度值</param>
        /// <param name="CorrectMode">校正方式</param>
        /// <returns></returns>
        public DBOperationType ReadTargets(out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CIE_XYZ WLed, out CorrectModeType CorrectMode)
        {
            // Every output starts at −1 with mode Empty. These values are what the caller gets on
            // any failure.
            CIE_XYZ tempLed = new CIE_XYZ();
            tempLed.Cx = -1;
            tempLed.Cy = -1;
            tempLed.Lum = -1;

            RLed = tempLed;
            GLed = tempLed;
            BLed = tempLed;
            WLed = tempLed;
            CorrectMode = CorrectModeType.Empty;

            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter("select * from Targets", _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                int count = dbDataSet.Tables[0].Rows.Count;

                if (count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                // Exactly 4 rows are expected; each colour is found by the LEDColor that
                // WriteTargets stored with it.
                if (count != 4)
                {
                    return DBOperationType.DB_DATALACK;
                }

                // Each colour is selected by its stored name. If one of the names is absent, its
                // array is empty, indexing it throws, and the method returns DB_OTHERS.
                DataRow[] rRows = dbDataSet.Tables[0].Select("LEDColor = '" + LedColorType.Red.ToString() + "'");
                DataRow[] gRows = dbDataSet.Tables[0].Select("LEDColor = '" + LedColorType.Green.ToString() + "'");
                DataRow[] bRows = dbDataSet.Tables[0].Select("LEDColor = '" + LedColorType.Blue.ToString() + "'");
                DataRow[] wRows = dbDataSet.Tables[0].Select("LEDColor = '" + LedColorType.Write.ToString() + "'");
                RLed.Cx = Convert.ToDouble(rRows[0]["Cx"].ToString());
                RLed.Cy = Convert.ToDouble(rRows[0]["Cy"].ToString());
                RLed.Lum = Convert.ToDouble(rRows[0]["Lum"].ToString());
                // The mode is taken from the red row only; WriteTargets stores the same mode in
                // all four rows.
                CorrectMode = (CorrectModeType)Enum.Parse(typeof(CorrectModeType), rRows[0]["Correctmode"].ToString());

                GLed.Cx = Convert.ToDouble(gRows[0]["Cx"].ToString());
                GLed.Cy = Convert.ToDouble(gRows[0]["Cy"].ToString());
                GLed.Lum = Convert.ToDouble(gRows[0]["Lum"].ToString());

                BLed.Cx = Convert.ToDouble(bRows[0]["Cx"].ToString());
                BLed.Cy = Convert.ToDouble(bRows[0]["Cy"].ToString());
                BLed.Lum = Convert.ToDouble(bRows[0]["Lum"].ToString());

                WLed.Cx = Convert.ToDouble(wRows[0]["Cx"].ToString());
                WLed.Cy = Convert.ToDouble(wRows[0]["Cy"].ToString());
                WLed.Lum = Convert.ToDouble(wRows[0]["Lum"].ToString());

                dbAdapter.Dispose();
                dbDataSet.Dispose();

            }
            catch (Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 往数据库中写缺陷灯点信息
        /// </summary>
        /// <param name="DeadLedInfo">缺陷灯的信息</param>         
        /// <returns></returns>
        public DBOperationType AddDeadLed(DeadPixPos DeadLedInfo)
        {
            // Adds one dead-LED row unless a row with the same position and colour already exists,
            // in which case it returns DB_SUCCESS without writing.
            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                // The filter uses the colour's enum name, the same text the insert stores.
                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from DeadLedRecord where Pos_x = " + DeadLedInfo.PixCol + "and Pos_y = " + DeadLedInfo.PixRow + "and Color = '" + DeadLedInfo.Color + "'" ,
                    _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                //防止插入重复记录。
                if (dbDataSet.Tables[0].Rows.Count >= 1)
                {
                    return DBOperationType.DB_SUCCESS;
                }

                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);
                dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                DataRow newRow = dbDataSet.Tables[0].NewRow();
                // LEDIndex is always stored as 1.
                newRow["LEDIndex"] = 1;
                newRow["Pos_x"] = DeadLedInfo.PixCol;
                newRow["Pos_y"] = DeadLedInfo.PixRow;
                newRow["Color"] = DeadLedInfo.Color.ToString();

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                dbAdapter.Dispose();
                dbDataSet.Dispose();
                dbcBuilder.Dispose();
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 往数据库中写缺陷灯点信息
        /// </summary>
        /// <param name="DeadLedInfoList">缺陷灯的信息列表</param>         
        /// <returns></returns>
        public DBOperationType AddDeadLed(List<DeadPixPos> DeadLedInfoList)
        {
            // Replaces the rows for every listed position and colour. All deletes run first, then
            // all inserts, with LEDIndex 1, and nothing is wrapped in a transaction. A failure
            // part way leaves the earlier deletes and inserts in place.
            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = _dbconn;

                string cmdCommandText;

                for (int i = 0; i < DeadLedInfoList.Count; i++)
                {
                    cmdCommandText = string.Format("delete from DeadLedRecord where Pos_x={0} and Pos_y={1} and Color='{2}'", DeadLedInfoList[i].PixCol, DeadLedInfoList[i].PixRow, DeadLedInfoList[i].Color);
                    cmd.CommandText = cmdCommandText;
                    cmd.ExecuteNonQuery();
                }

                for (int i = 0; i < DeadLedInfoList.Count; i++)
                {
                    string strSQLCommand = @"Insert into DeadLedRecord (LEDIndex,Pos_x,Pos_y,Color) values ({0},{1},{2},'{3}')";

                    string sqlCommand = string.Format(strSQLCommand, 1, DeadLedInfoList[i].PixCol, DeadLedInfoList[i].PixRow, DeadLedInfoList[i].Color);

                    cmd.CommandText = sqlCommand;
                    cmd.ExecuteNonQuery();
                }

                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;



        }
        /// <summary>
        /// 读出倒灯点信息
        /// </summary>
        /// <param name="DeadLedNum"></param>
        /// <param name="DeadLedInfo"></param>
        /// <returns></returns>
        public DBOperationType ReadDeadLed(out long DeadLedNum, out DeadPixPos[] DeadLedInfo)
        {
            // A count of 0 and a null array are returned on any failure or missing connection.
            DeadLedNum = 0;
            DeadLedInfo = null;

            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter("select * from DeadLedRecord", _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                // An empty table gives a count of 0 and an empty, non-null array.
                DeadLedNum = dbDataSet.Tables[0].Rows.Count;
                DeadLedInfo = new DeadPixPos[DeadLedNum];

                for (int i = 0; i < DeadLedNum; i++)
                {
                    DeadLedInfo[i].PixCol = Convert.ToInt64(dbDataSet.Tables[0].Rows[i]["Pos_x"].ToString());
                    DeadLedInfo[i].PixRow = Convert.ToInt64(dbDataSet.Tables[0].Rows[i]["Pos_y"].ToString());
                    // Enum.Parse needs the stored colour text to be a LedColorType name; an
                    // unknown name throws and the method returns DB_OTHERS.
                    DeadLedInfo[i].Color = (LedColorType)Enum.Parse(typeof(LedColorType), dbDataSet.Tables[0].Rows[i]["Color"].ToString());
                }

                dbAdapter.Dispose();
                dbDataSet.Dispose();

            }
            catch (Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 往数据库中写单点校正精度值
        /// </summary>
        /// <param name="Color">Led灯的颜色</param>
        /// <param name="Cx_bias">Cx与实际值的偏差值</param>
        /// <param name="Cy_bias">Cy与实际值的偏差值</param>
        /// <param name="Lum_bias">亮度与实际值的偏差值</param>
        /// <returns></returns>
        public DBOperationType WritePixelPrecision(LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias)
        {
            // Keeps one PixelPrecision row per colour: the old row for this colour is deleted,
            // then the new biases are inserted.
            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbCommand cmd = new OleDbCommand("delete from PixelPrecision where LEDColor = '"
                    + Color.ToString() + "'", _dbconn);

                cmd.ExecuteNonQuery();

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from PixelPrecision", _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);

                dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                DataRow newRow = dbDataSet.Tables[0].NewRow();

                newRow["LEDColor"] = Color.ToString() ;
                newRow["Cx_bias"] = Cx_bias;
                newRow["Cy_bias"] = Cy_bias;
                newRow["Lum_bias"] = Lum_bias;

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                cmd.Dispose();
                dbAdapter.Dispose();
                dbDataSet.Dispose();
                dbcBuilder.Dispose();
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }


            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 从数据库中读取单点校正精度值
        /// </summary>
        /// <param name="Color">Led灯的颜色</param>
        /// <param name="Cx_bias">Cx与实际值的偏差值</param>
        /// <param name="Cy_bias">Cy与实际值的偏差值</param>
        /// <param name="Lum_bias">亮度与实际值的偏差值</param>
        /// <returns></returns>
        public DBOperationType ReadPixelPrecision(LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias)
        {
            // −1 outputs are returned on any failure, a missing connection or an absent colour.
            Cx_bias = -1;
            Cy_bias = -1;
            Lum_bias = -1;

            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from PixelPrecision where LEDColor = '" + Color.ToString() + "'", _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                // A colour that was never written returns DB_NOFOUND_SPECIFIEDDATA.
                if (dbDataSet.Tables[0].Rows.Count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                Cx_bias = Convert.ToDouble(dbDataSet.Tables[0].Rows[0]["Cx_bias"].ToString());
                Cy_bias = Convert.ToDouble(dbDataSet.Tables[0].Rows[0]["Cy_bias"].ToString());
                Lum_bias = Convert.ToDouble(dbDataSet.Tables[0].Rows[0]["Lum_bias"].ToString());

                dbAdapter.Dispose();
                dbDataSet.Dispose();
            }
            catch (Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }


            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 往数据库中系数校正精度值
        /// </summary>
        /// <param name="Color">Led灯的颜色</param>
        /// <param name="Cx_bias">Cx与实际值的偏差值</param>
        /// <param name="Cy_bias">Cy与实际值的偏差值</param>
        /// <param name="Lum_bias">亮度与实际值的偏差值</param>
        /// <returns></returns>
        public DBOperationType WriteCofPrecision(LedColorType Color, double Cx_bias, double Cy_bias, double Lum_bias, CorrectModeType CorrectMode)
        {

            // Keeps one CoePrecision row per colour, replacing any earlier one, and stores the
            // mode with it.
            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbCommand cmd = new OleDbCommand("delete from CoePrecision where LEDColor = '"
                    + Color.ToString() + "'", _dbconn);

                cmd.ExecuteNonQuery();

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from CoePrecision", _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);

                dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                DataRow newRow = dbDataSet.Tables[0].NewRow();

                newRow["LEDColor"] = Color.ToString();
                newRow["Lum_bias"] = Lum_bias;
                newRow["Cx_bias"] = Cx_bias;
                newRow["Cy_bias"] = Cy_bias;
                newRow["CorrectMode"] = CorrectMode.ToString();

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                cmd.Dispose();
                dbAdapter.Dispose();
                dbDataSet.Dispose();
                dbcBuilder.Dispose();
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }


            return DBOperationType.DB_SUCCESS;

        }

        /// <summary>
        /// 从数据库中读取系数校正精度值
        /// </summary>
        /// <param name="Color">Led灯的颜色</param>
        /// <param name="Cx_bias">Cx与实际值的偏差值</param>
        /// <param name="Cy_bias">Cy与实际值的偏差值</param>
        /// <param name="Lum_bias">亮度与实际值的偏差值</param>
        /// <returns></returns>
        public DBOperationType ReadCofPrecision(LedColorType Color, out double Cx_bias, out double Cy_bias, out double Lum_bias, out CorrectModeType CorrectMode)
        {

            // −1 biases and mode Empty are returned on any failure or missing row.
            Cx_bias = -1;
            Cy_bias = -1;
            Lum_bias = -1;
            CorrectMode = CorrectModeType.Empty;

            try
            {
                if (_dbconn == null)
                {
                    return DBOperationType.DB_NOCONNECTION;
                }

                OleDbDataAdapter dbAdapter = new OleDbDataAdapter(
                    "select * from CoePrecision where LEDColor = '" + Color.ToString() + "'", _dbconn);

                DataSet dbDataSet = new DataSet();
                dbAdapter.Fill(dbDataSet);

                if (dbDataSet.Tables[0].Rows.Count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                Lum_bias = Convert.ToDouble(dbDataSet.Tables[0].Rows[0]["Lum_bias"].ToString());
                Cx_bias = Convert.ToDouble(dbDataSet.Tables[0].Rows[0]["Cx_bias"].ToString());
                Cy_bias = Convert.ToDouble(dbDataSet.Tables[0].Rows[0]["Cy_bias"].ToString());
                CorrectMode = (CorrectModeType)Enum.Parse(typeof(CorrectModeType), dbDataSet.Tables[0].Rows[0]["Correctmode"].ToString());

                dbAdapter.Dispose();
                dbDataSet.Dispose();

            }
            catch (Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }
        #region 取消数据库进程

        /// <summary>
        /// 取消正在执行的读系数任务
        /// </summary>
        public void CancelReadCoefs()
        {
            // Stops the worker first, which may abort it after JOIN_TIME, then empties the queue.
            // Zones never started get no completion event.
            this.ReadCoefsThreadeStop();

            bool bSuccess = false;

            try
            {
                Monitor.Enter(this._readCoefsObject, ref bSuccess);

                this._readCoefsCommandsList.Clear();
            }
            finally
            {
                if (bSuccess == true)
                {
                    Monitor.Exit(this._readCoefsObject);
                }
            }
        }

        /// <summary>
        /// 取消正在执行的写系数任务
        /// </summary>
        public void CancelWriteCoefs()
        {
            // Stops the worker, then clears the queue. A zone stopped mid-write has had its old
            // rows deleted and only part of its new rows inserted.
            this.WriteCoefsThreadeStop();

            bool bSuccess = false;

            try
            {
                Monitor.Enter(this._writeCoefsObject, ref bSuccess);

                this._writeCoefsCommandsList.Clear();
            }
            finally
            {
                if (bSuccess == true)
                {
                    Monitor.Exit(this._writeCoefsObject);
                }
            }
        }

        /// <summary>
        /// 取消正在进行的读测试数据任务
        /// </summary>
        public void CancelReadMeatures()
        {
            // Stops the measurement read worker and drops queued zones without completion events.
            this.ReadMeasThreadeStop();

            bool bSuccess = false;

            try
            {
                Monitor.Enter(this._readMeasObject, ref bSuccess);

                this._readMeasCommandsList.Clear();
            }
            finally
            {
                if (bSuccess == true)
                {
                    Monitor.Exit(this._readMeasObject);
                }
            }
        }

        /// <summary>
        /// 取消正在进行写测试数据任务
        /// </summary>
        public void CancelWriteMeatures()
        {
            // Stops the measurement write worker and drops queued zones. A zone already being
            // written runs on until OnWriteMeasures returns or the thread is aborted.
            this.WriteMesThreadeStop();

            bool bSuccess = false;

            try
            {
                Monitor.Enter(this._writeMeasObject, ref bSuccess);

                this._writeMeasCommandsList.Clear();
            }
            finally
            {
                if (bSuccess == true)
                {
                    Monitor.Exit(this._writeMeasObject);
                }
            }
        }
        #endregion

        /// <summary>
        /// 把配置文件写入到数据库中，并记录下配置文件的名称
        /// </summary>
        /// <param name="CfgFileName"></param>
        /// <param name="FileBuffer"></param>
        /// <returns></returns>
        public DBOperationType WriteConfigFile(string CfgFileNameWithoutExteion, byte[] FileBuffer)
        {
            // Stores the file bytes under the given name, replacing any earlier row with that
            // name.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }


            OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            DataSet dbDataSet = new DataSet();
            OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);

            try
            {
                #region 将采集数据保存到数据库

                // A null name is passed as an empty string, so the delete and the insert's lookup
                // see the same key.
                cmd.CommandText = "delete from CfgFiles where CfgFileNameWithoutExteion = ?";
                cmd.Parameters.AddWithValue("@CfgFileNameWithoutExteion", CfgFileNameWithoutExteion ?? string.Empty);
                cmd.ExecuteNonQuery();
                // The parameter is removed before the command is reused as the adapter's plain
                // SELECT, which has no placeholder.
                cmd.Parameters.Clear();

                cmd.CommandText = "select * from CfgFiles";
                dbAdapter.SelectCommand = cmd;
                // Fill loads every stored config file, which gives NewRow its schema; only the new
                // row is sent by Update.
                dbAdapter.Fill(dbDataSet);

                dbcBuilder.DataAdapter = dbAdapter;

                dbAdapter.UpdateCommand = dbcBuilder.GetUpdateCommand();

                DataRow newRow = dbDataSet.Tables[0].NewRow();

                newRow["CfgFileNameWithoutExteion"] = CfgFileNameWithoutExteion;
                newRow["CfgFile"] = FileBuffer;

                dbDataSet.Tables[0].Rows.Add(newRow);
                dbAdapter.Update(dbDataSet);

                newRow = null;

                #endregion
            }
            catch (System.Exception e)
            {
                // Failures without Exception.Data entries come back as DB_NOFOUND_SPECIFIEDDATA;
                // others as DB_OTHERS.
                if (e.Data.Keys.Count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;

                }

                return DBOperationType.DB_OTHERS;
            }
            finally
            {
                dbAdapter.Dispose();
                dbDataSet.Dispose();
                dbcBuilder.Dispose();
                cmd.Dispose();
            }

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 从数据库中读取配置文件
        /// </summary>
        /// <param name="CfgFileName">配置文件的名称，没有扩展名. 这个名字可能变化</param>
        /// <param name="FileBuffer">用于存放读取出来的配置文件</param>
        /// <returns></returns>
        public DBOperationType ReadConfigFile(string CfgFileNameWithoutExteion, out byte[] FileBuffer)
        {
            // FileBuffer stays null on any failure, a missing connection or an unknown name.
            FileBuffer = null;

            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }


            OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            DataSet dbDataSet = new DataSet();
            try
            {
                #region 从数据库中读取配置文件

                cmd.CommandText = "select * from CfgFiles where CfgFileNameWithoutExteion = ?";
                cmd.Parameters.AddWithValue("@CfgFileNameWithoutExteion", CfgFileNameWithoutExteion ?? string.Empty);
                dbAdapter.SelectCommand = cmd;
                dbAdapter.Fill(dbDataSet);

                if (dbDataSet.Tables[0].Rows.Count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                CfgFileNameWithoutExteion = dbDataSet.Tables[0].Rows[0]["CfgFileNameWithoutExteion"].ToString();
                // The as cast gives null when the stored column is DBNull instead of bytes, while
                // the method still returns DB_SUCCESS.
                FileBuffer = dbDataSet.Tables[0].Rows[0]["CfgFile"] as byte[];

                #endregion
            }
            catch (System.Exception e)
            {
                // Same mapping of exceptions to return codes as WriteConfigFile.
                if (e.Data.Keys.Count == 0)
                {
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;

                }

                return DBOperationType.DB_OTHERS;
            }
            finally
            {
                dbAdapter.Dispose();
                dbDataSet.Dispose();
                cmd.Dispose();
            }

            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 往数据库中写数据(每分区的视觉检查系列—视角计算的时候会用到
        /// </summary>
        /// <param name="subAreaID">使用的分区编号</param> 
        /// <param name="uintCol">分区的分割比例的横坐标</param>
        /// <param name="uintRow">分区的分割比例的纵坐标</param>
        /// <returns></returns>
        public DBOperationType WriteVisualAngleUintRatio(string subAreaID, int uintCol, int uintRow)
        {
            // Resets one sub-area: its ratio row and all of its VisualAngleCorrect rows are
            // deleted, then one new ratio row is inserted. Anything other than one inserted row
            // returns DB_DATALACK.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            try
            { 
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = _dbconn;

                int cmdRowCount = 0;

                cmd.CommandText = "delete from VisualAnglereRatio where subareaid=?";
                // This single parameter stays on the command, so it also fills the ? of the second
                // delete and the ? of the insert.
                cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);

                cmd.ExecuteNonQuery();

                cmd.CommandText = "delete from VisualAngleCorrect where subareaid=?";
                cmd.ExecuteNonQuery();

                // The sub-area ID goes through the parameter, while the two ratio numbers are
                // formatted into the statement.
                cmd.CommandText = string.Format("insert into  VisualAnglereRatio (SubAreaID,uintcol,uintrow) values (?,{0},{1})",
                    uintCol, uintRow);

                cmdRowCount = cmd.ExecuteNonQuery();

                if (cmdRowCount != 1)
                {
                    return DBOperationType.DB_DATALACK;
                }
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 从数据库中读取数据通过分区(每分区的视觉检查系列—视角计算的时候会用到
        /// </summary>
        /// <param name="databasePath">数据库的路径及文件名</param>
        /// <param name="PassWord">数据库密码。如果无密码，可设置该参数为string.Empty。</param>
        /// <param name="subAreaID">使用的分区编号</param> 
        /// <param name="uintCol">分区的分割比例的横坐标</param>
        /// <param name="uintRow">分区的分割比例的纵坐标</param>
        /// <returns></returns>
        public DBOperationType GetVisualAngleUintRatioBySubAreaID(string databasePath, string passWord, string subAreaID, out int uintCol, out int uintRow)
        {
            // Zeros are returned when nothing matches; the method still returns DB_SUCCESS.
            uintCol = 0;
            uintRow = 0;
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            cmd.CommandText = "select * from VisualAnglereRatio where subareaid=?";
            cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);
            OleDbDataReader dataReader = cmd.ExecuteReader();

            // If several rows match, the last one read sets the outputs.
            while (dataReader.Read())
            {
                uintCol = int.Parse(dataReader["uintcol"].ToString());
                uintRow = int.Parse(dataReader["uintrow"].ToString());
            }

            dataReader.Close();
            dataReader.Dispose();

            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 从数据库中读取数据通过分区(每分区的视觉检查系列—视角计算的时候会用到
        /// </summary>
        /// <param name="subAreaID">使用的分区编号</param> 
        /// <param name="uintCol">分区的分割比例的横坐标</param>
        /// <param name="uintRow">分区的分割比例的纵坐标</param>
        /// <returns></returns>
        public DBOperationType GetVisualAngleUintRatioBySubAreaID(string subAreaID, out int uintCol, out int uintRow)
        {
            // Same lookup on the open connection: the last matching row wins, and no match leaves
            // both outputs at 0 with DB_SUCCESS.
            uintCol = 0;
            uintRow = 0;
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            cmd.CommandText = "select * from VisualAnglereRatio where subareaid=?";
            cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);
            OleDbDataReader dataReader = cmd.ExecuteReader();

            while (dataReader.Read())
            {
                uintCol = int.Parse(dataReader["uintcol"].ToString());
                uintRow = int.Parse(dataReader["uintrow"].ToString());
            }

            cmd.Dispose();
            dataReader.Close();
            dataReader.Dispose();
             
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 清空Color相关的视角记录及表格数据 
        /// </summary> 
        /// <param name="subAreaID">使用的分区编号</param>
        /// <param name="ledColor">视角相关颜色类型</param>
        public DBOperationType DeleteAllVisualAngleBySubAreaID(string subAreaID, string ledColor)
        {
            // Deletes the VisualAngleCorrect rows for one sub-area and colour. The two parameters
            // fill the ? marks in order: sub-area first, then colour.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            int cmdRowCount = 0;

            cmd.CommandText = "delete from  VisualAngleCorrect where subareaid=? and Color = ? ";
            cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color", ledColor ?? string.Empty);
            cmdRowCount += cmd.ExecuteNonQuery();
            cmd.Dispose();

            if (cmdRowCount < 0)
            {
                return DBOperationType.DB_DATALACK;
            }

            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 清空视角检查相关的表格数据
        /// </summary> 
        public DBOperationType DeleteAllVisualAngle()
        {
            // Empties VisualAnglereRatio and VisualAngleCorrect for all sub-areas. An exception
            // returns DB_OTHERS.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = _dbconn;
                int cmdRowCount = 0;

                cmd.CommandText = "delete from VisualAnglereRatio";
                cmdRowCount += cmd.ExecuteNonQuery();

                cmd.CommandText = "delete from  VisualAngleCorrect";
                cmdRowCount += cmd.ExecuteNonQuery();

                if (cmdRowCount < 0)
                {
                    return DBOperationType.DB_DATALACK;
                }
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 清空视角检查相关的亮度、Cx Cy表格数据
        /// </summary>  
        public DBOperationType DeleteAllVisualAngleRGBAndSubPositon()
        {
            // Empties VisualAngleSubPixelPosition and VisualAngleChroma for all sub-areas.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = _dbconn;
                int cmdRowCount = 0;

                cmd.CommandText = "delete from VisualAngleSubPixelPosition";
                cmdRowCount += cmd.ExecuteNonQuery();

                cmd.CommandText = "delete from  VisualAngleChroma";
                cmdRowCount += cmd.ExecuteNonQuery();

                if (cmdRowCount < 0)
                {
                    return DBOperationType.DB_DATALACK;
                }
            }
            catch (System.Exception e)
            {
                return DBOperationType.DB_OTHERS;
            }

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 往数据库中写视角数据
        /// </summary>
        /// <param name="vali">视角相关亮度信息类</param> 
        /// <returns></returns>
        public DBOperationType WriteVisualAngleInfo(NovaCLB.CommonClass.VisualAngleLumInfo vali)
        {
            // Replaces one pixel's viewing-angle data for a sub-area and colour in two tables:
            // first the luminance row in VisualAngleCorrect, then the sub-pixel position row. If
            // the luminance insert does not add exactly one row, the method returns before the
            // position table is touched.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            DataSet dbDataSet = new DataSet();
            OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);
            int returnResult = 0;//成功插入行数

            // Sub-area and colour are bound to the two ? marks; the pixel coordinates are
            // formatted into the text.
            cmd.CommandText = "delete from VisualAngleCorrect where subareaid=? and color =? and pixelCol=" + vali.PixelCol + " and pixelrow=" + vali.PixelRow;
            cmd.Parameters.AddWithValue("@SubAreaID", vali.SubAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color", vali.LedColor ?? string.Empty);
            cmd.ExecuteNonQuery();
            string strSQLCommand = string.Empty;
            string sqlCommand = string.Empty;
            strSQLCommand = @"insert into  VisualAngleCorrect (SubAreaID,Color,PixelCol,PixelRow,Lum) values (?,?,{0},{1},?)";

            sqlCommand = string.Format(strSQLCommand, vali.PixelCol, vali.PixelRow);
            cmd.CommandText = sqlCommand;
            // The sub-area and colour parameters are still on the command, so with Lum added the
            // three ? marks bind to sub-area, colour and luminance in that order.
            cmd.Parameters.AddWithValue("@Lum", vali.StrLum ?? string.Empty);
            returnResult = cmd.ExecuteNonQuery();

            if (returnResult != 1)
            {
                return DBOperationType.DB_DATALACK;
            }

            // Cleared so the next delete starts from a fresh pair of parameters.
            cmd.Parameters.Clear();
            cmd.CommandText = "delete from VisualAngleSubPixelPosition where subareaid=? and color =? and pixelCol=" + vali.PixelCol + " and pixelrow=" + vali.PixelRow;
            cmd.Parameters.AddWithValue("@SubAreaID", vali.SubAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color", vali.LedColor ?? string.Empty);
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            // The named placeholders are filled in the order the parameters are added below,
            // because OLE DB binds by position.
            cmd.CommandText = @"insert into  VisualAngleSubPixelPosition (SubAreaID,Color,PixelCol,PixelRow,SubPixelPosition) values (@SubAreaID,@Color,@PixelCol,@PixelRow,@SubPixelPosition)";
            cmd.Parameters.AddWithValue("@SubAreaID", vali.SubAreaID);
            cmd.Parameters.AddWithValue("@Color", vali.LedColor);
            cmd.Parameters.AddWithValue("@PixelCol", vali.PixelCol);
            cmd.Parameters.AddWithValue("@PixelRow", vali.PixelRow);

            // The position text is stored as bytes in the system default encoding;
            // GetAllColorSubPositionBySubAreaID decodes it with the same encoding.
            byte[] SubPositionbyte = System.Text.Encoding.Default.GetBytes(vali.StrSubPosition);

            cmd.Parameters.AddWithValue("@SubPixelPosition", SubPositionbyte);

            cmd.ExecuteNonQuery();
            cmd.Dispose();

            if (returnResult != 1)
            {
                return DBOperationType.DB_DATALACK;
            }
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 扩展方法:往数据库中写视角数据，包含ＲＧＢ三色亮度值(用于后面分析调整亮度)
        /// </summary>
        /// <param name="vali">视角相关亮度信息类</param>  
        /// <returns></returns>
        public DBOperationType WriteVisualAngleInfoRGBLum(NovaCLB.CommonClass.VisualAngleLumInfo vali)
        {
            // Replaces one pixel's red, green and blue luminance row in VisualAngleChroma for a
            // sub-area and colour.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            DataSet dbDataSet = new DataSet();
            OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);
            int returnResult = 0;

            cmd.CommandText = "delete from VisualAngleChroma where subareaid=? and color =? and pixelCol=" + vali.PixelCol + " and pixelrow=" + vali.PixelRow;
            cmd.Parameters.AddWithValue("@SubAreaID", vali.SubAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color", vali.LedColor ?? string.Empty);
            // The sub-area and colour parameters stay on the command and fill the insert's two ?
            // marks. The three luminance texts come from GetStrLum and are written as quoted
            // literals.
            cmd.ExecuteNonQuery();
            string strSQLCommand = string.Empty;
            string sqlCommand = string.Empty;
            strSQLCommand = @"insert into  VisualAngleChroma (SubAreaID,Color,PixelCol,PixelRow,RedLum,GreenLum,BlueLum) values (?,?,{0},{1},'{2}','{3}','{4}')";

            sqlCommand = string.Format(strSQLCommand, vali.PixelCol, vali.PixelRow, vali.GetStrLum(vali.RedLum), vali.GetStrLum(vali.GreenLum), vali.GetStrLum(vali.BlueLum));
            cmd.CommandText = sqlCommand;
            returnResult = cmd.ExecuteNonQuery();

            if (returnResult != 1)
            {
                return DBOperationType.DB_DATALACK;
            }

            cmd.Dispose();

            if (returnResult != 1)
            {
                return DBOperationType.DB_DATALACK;
            }
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 往数据库中写视角数据
        /// </summary>
        /// <param name="databasePath">数据库的路径及文件名</param>
        /// <param name="PassWord">数据库密码。如果无密码，可设置该参数为string.Empty。</param>
        /// <param name="vali">视角相关亮度信息类</param> 
        /// <returns></returns>
        public DBOperationType WriteVisualAngleInfo(string databasePath, string passWord, NovaCLB.CommonClass.VisualAngleLumInfo vali)
        {
            // Replaces only the VisualAngleCorrect luminance row for one pixel, sub-area and
            // colour. The sub-area and colour parameters are kept for the insert, where Lum is
            // added as the third.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = _dbconn;

            DataSet dbDataSet = new DataSet();
            OleDbCommandBuilder dbcBuilder = new OleDbCommandBuilder(dbAdapter);
            int returnResult = 0;//成功插入行数

            cmd.CommandText = "delete from VisualAngleCorrect where subareaid=? and color =? and pixelCol=" + vali.PixelCol + " and pixelrow=" + vali.PixelRow;
            cmd.Parameters.AddWithValue("@SubAreaID", vali.SubAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color", vali.LedColor ?? string.Empty);
            cmd.ExecuteNonQuery();
            string strSQLCommand = string.Empty;
            string sqlCommand = string.Empty;
            strSQLCommand = @"insert into  VisualAngleCorrect (SubAreaID,Color,PixelCol,PixelRow,Lum) values (?,?,{0},{1},?)";

            sqlCommand = string.Format(strSQLCommand, vali.PixelCol, vali.PixelRow);
            cmd.CommandText = sqlCommand;
            cmd.Parameters.AddWithValue("@Lum", vali.StrLum ?? string.Empty);
            returnResult = cmd.ExecuteNonQuery();


            cmd.Dispose();
            dbDataSet.Dispose();

            if (returnResult != 1)
            {
                return DBOperationType.DB_DATALACK;
            }
            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 获取最大起始Ｘ顺)
        /// </summary>
        /// <param name="databasePath">数据库的路径及文件名</param>
        /// <param name="DataBasePaswrod">数据库密码</param>
        /// <param name="subAreaID">SubAreaID</param>
        /// <param name="ledColor">LedColor</param>
        /// <param name="vali">视角相关亮度信息类</param> 
        /// <returns></returns>
        public DBOperationType GetVisualAngleStartColAndRowBySubAreaID(string databasePath, string passWord, string subAreaID, string ledColor, out int startCol, out int startRow)
        {
            // Zeros are returned when the sub-area and colour have no rows; the method still
            // returns DB_SUCCESS.
            startCol = 0;
            startRow = 0;

            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            // The subquery finds the highest row stored for this sub-area and colour; the outer
            // query takes the largest column within that row. Example: rows 0 (columns 0..4) and 1
            // (columns 0..2) give startRow 1 and startCol 2. The four ? marks take sub-area,
            // colour, sub-area, colour in order.
            cmd.CommandText = "select max(pixelcol) as startcol,max(pixelrow) as startrow from visualangleCorrect where  subareaid=? and color=?"
                + " and pixelrow = (select max(pixelrow) as startrow from visualangleCorrect  where subareaid=? and color=?)";
            cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color", ledColor ?? string.Empty);
            cmd.Parameters.AddWithValue("@SubAreaID2", subAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color2", ledColor ?? string.Empty);

            OleDbDataReader dataReader = cmd.ExecuteReader();

            while (dataReader.Read())
            {
                // With no matching rows the aggregate still returns one row of nulls, whose text
                // is empty, so the zeros are kept.
                if (!string.IsNullOrEmpty(dataReader["startcol"].ToString()))
                {
                    startCol = int.Parse(dataReader["startcol"].ToString());
                    startRow = int.Parse(dataReader["startrow"].ToString());
                }
            }
             
            dataReader.Close();
            dataReader.Dispose();

            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 获取最大起始Ｘ顺)
        /// </summary>
        /// <param name="subAreaID">SubAreaID</param>
        /// <param name="ledColor">LedColor</param>
        /// <param name="vali">视角相关亮度信息类</param> 
        /// <returns></returns>
        public DBOperationType GetVisualAngleStartColAndRowBySubAreaID(string subAreaID, string ledColor, out int startCol, out int startRow)
        {
            // Same query on the open connection: it gives the last stored pixel in row-major
            // order, or zeros when nothing is stored.
            startCol = 0;
            startRow = 0;

            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            cmd.CommandText = "select max(pixelcol) as startcol,max(pixelrow) as startrow from visualangleCorrect where  subareaid=? and color=?"
                + " and pixelrow = (select max(pixelrow) as startrow from visualangleCorrect  where subareaid=? and color=?)";
            cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color", ledColor ?? string.Empty);
            cmd.Parameters.AddWithValue("@SubAreaID2", subAreaID ?? string.Empty);
            cmd.Parameters.AddWithValue("@Color2", ledColor ?? string.Empty);

            OleDbDataReader dataReader = cmd.ExecuteReader();

            while (dataReader.Read())
            {
                if (!string.IsNullOrEmpty(dataReader["startcol"].ToString()))
                {
                    startCol = int.Parse(dataReader["startcol"].ToString());
                    startRow = int.Parse(dataReader["startrow"].ToString());
                }
            } 
            dataReader.Close();
            dataReader.Dispose();

            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 获取对应的分区和颜色所有的亮度值信息
        /// </summary> 
        /// <param name="subAreaID">SubAreaID</param>
        /// <param name="valiList">视角相关亮度信息列表类型</param> 
        /// <returns></returns>
        public DBOperationType GetAllColorLumBySubAreaID(string subAreaID, out List<NovaCLB.CommonClass.VisualAngleLumInfo> valiList)
        {
            // The list is never null; it is empty when the connection is missing or nothing
            // matches.
            valiList = new List<NovaCLB.CommonClass.VisualAngleLumInfo>();

            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            // Sorted by colour, then row, then column, so each colour's pixels come back in
            // row-major order.
            cmd.CommandText = "select * from VisualAngleCorrect  where subareaid=? order by color,pixelrow,pixelcol";
            cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);

            OleDbDataReader dataReader = cmd.ExecuteReader();

            while (dataReader.Read())
            {
                NovaCLB.CommonClass.VisualAngleLumInfo Vali = new NovaCLB.CommonClass.VisualAngleLumInfo();

                Vali.LedColor = dataReader["color"].ToString();
                Vali.StrLum = dataReader["lum"].ToString();
                Vali.SubAreaID = dataReader["subareaid"].ToString();
                Vali.PixelCol = int.Parse(dataReader["pixelcol"].ToString());
                Vali.PixelRow = int.Parse(dataReader["pixelrow"].ToString());

                valiList.Add(Vali);
            }

            dataReader.Close();
            dataReader.Dispose();
            cmd.Dispose(); 
            if (valiList.Count == 0)
            {
                return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
            }
            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 获取对应的分区和颜色所有的Sub像素值信息
        /// </summary> 
        /// <param name="subAreaID">SubAreaID</param>
        /// <param name="valiList">视角相关亮度信息列表类型</param> 
        /// <returns></returns>
        public DBOperationType GetAllColorSubPositionBySubAreaID(string subAreaID, out List<NovaCLB.CommonClass.VisualAngleLumInfo> valiList)
        {
            // Returns an empty list with DB_NOCONNECTION when no file is open.
            valiList = new List<NovaCLB.CommonClass.VisualAngleLumInfo>();

            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            cmd.CommandText = "select * from VisualAngleSubPixelPosition  where subareaid=? order by color,pixelrow,pixelcol";
            cmd.Parameters.AddWithValue("@SubAreaID", subAreaID ?? string.Empty);

            OleDbDataReader dataReader = cmd.ExecuteReader();

            while (dataReader.Read())
            {
                NovaCLB.CommonClass.VisualAngleLumInfo Vali = new NovaCLB.CommonClass.VisualAngleLumInfo();

                Vali.LedColor = dataReader["color"].ToString();
                // Decodes the stored bytes with the system default encoding, the same encoding
                // WriteVisualAngleInfo used to store them.
                Vali.StrSubPosition = System.Text.Encoding.Default.GetString((byte[])dataReader["SubPixelPosition"]);
                Vali.SubAreaID = dataReader["subareaid"].ToString();
                Vali.PixelCol = int.Parse(dataReader["pixelcol"].ToString());
                Vali.PixelRow = int.Parse(dataReader["pixelrow"].ToString());

                valiList.Add(Vali);
            }

            dataReader.Close();
            dataReader.Dispose();
            cmd.Dispose(); 
            if (valiList.Count == 0)
            {
                return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
            }
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 写coef数据（不做任何操作）
        /// </summary>
        /// <param name="coef">将要（写存储）的coef</param>
        /// <returns>返回执行运行的结果</returns>
        public DBOperationType WriteByteCoef(ushort[] coef)
        {
            // Returns success without touching the database.
            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 读取coef数据（不做任何操作）
        /// </summary>
        /// <param name="coef">要获取的coef数据</param>
        /// <returns>返回执行结果</returns>
        public DBOperationType ReadByteCoef(out ushort[] coef)
        {
            // Always hands back null with success.
            coef = null;
            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 检查系数库内所制定的指定区域内的系数是否完整
        /// </summary>
        /// <param name="startCol">检查区域的起始列</param>
        /// <param name="startRow">检查区域相应的起始行</param>
        /// <param name="endCol">检查区域的终止列</param>
        /// <param name="endRow">检查区域相应的终止行</param>
        /// <returns>返回系数是否完整</returns>
        public bool CheckCoefIsFull(int startCol, int startRow, int endCol, int endRow)
        {
            // True only when the rectangle holds as many Coefficients rows as pixels. Example:
            // columns 0..9 and rows 0..9 need exactly 100 rows. With no connection the answer is
            // false.
            if (_dbconn == null)
            {
                return false;
            }

            string query = "select count(1) from Coefficients where  PixelRow >="
                    + startRow + " and  PixelRow <=" + endRow + " and PixelCol >=" + startCol + " and PixelCol <= " + endCol + " ";

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _dbconn;
            cmd.CommandText = query;
            // As elsewhere, rowNum is the width and colNum the height; only the product is
            // compared.
            int rowNum = endCol - startCol + 1;
            int colNum = endRow - startRow + 1;
            int fullNum = int.Parse(cmd.ExecuteScalar().ToString());
            if (fullNum != rowNum * colNum)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 关闭数据库
        /// </summary>
        public void CloseDatabase()
        {
            // When a connection is open, it stops all four workers, closes and drops the
            // connection, and trims process memory. The close event and a property event with an
            // empty name and zero ratio are raised in every case, even when nothing was open.
            try
            {
                if (_dbconn != null)
                {
                    // The two coefficient exit flags are set before the stops; each stop method
                    // also sets its own flag and wakes its worker.
                    this._bCoefsThreadExit = true;
                    this._bReadCoefsThreadExit = true;

                    this.WriteCoefsThreadeStop();
                    this.WriteMesThreadeStop();

                    this.ReadCoefsThreadeStop();
                    this.ReadMeasThreadeStop();


                    // Closed only after every worker has exited or been aborted, since each worker
                    // uses this connection.
                    _dbconn.Close();
                    _dbconn.Dispose();
                    _dbconn=null ;
                    ReleaseMemory();
                }
            }
            catch (System.Exception e)
            {
            }
            // Runs after the try block, so the flag and events below are reached even when the
            // close threw.
            _isLoadDataBase = false; 

            OnDatabaseCloseEvent(this,null );

            _databasePropertyEventArgs.DatabaseName = "";
            _databasePropertyEventArgs.FillRatio = 0;
            OnGetDatabasePropertyEvent(null, _databasePropertyEventArgs); 
        }

        /// <summary>
        /// 压缩数据库
        /// </summary>
        public bool CompactAccessDB()
        {
            // Compacts the file from the last create or load through the JRO JetEngine COM object
            // into a fixed temporary file. It then copies that file over the original and deletes
            // it. Returns false when no path is known, the file is missing, or any step throws.
            try
            {
                if (_filePath == string.Empty ||
                    System.IO.File.Exists(_filePath) == false)
                {
                    return false;
                }

                // A leftover temporary file from an earlier run is removed, since the compact step
                // needs the destination to be absent.
                if (System.IO.File.Exists(@"C:\tempdb.mdb") == true)
                {
                    System.IO.File.Delete(@"C:\tempdb.mdb");
                }


                string sourcdb;
                object[] aa;


                // The password, when set, is applied to both the source and the compacted copy, so
                // the result opens with the same password.
                if (_passWord == string.Empty)
                {
                    sourcdb = sourcdb = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _filePath + @";Jet OLEDB:Engine Type=5";
                    aa = new object[] { sourcdb, @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\tempdb.mdb;Jet OLEDB:Engine Type=5" };
                }
                else
                {
                    sourcdb = sourcdb = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _filePath + @";Jet OLEDB:Database password=" + _passWord + ";Jet OLEDB:Engine Type=5";
                    aa = new object[] { sourcdb, @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\tempdb.mdb;Jet OLEDB:Database password=" + _passWord + ";Jet OLEDB:Engine Type=5" };
                }
                // Late-bound creation and InvokeMember avoid a compile-time reference to the COM
                // library; CompactDatabase takes the source and destination connection strings.
                Object objJRO = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));

                objJRO.GetType().InvokeMember("CompactDatabase",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    objJRO,
                    aa);

                //用压缩后的文件覆盖老文件
                System.IO.File.Copy(@"C:\tempdb.mdb", _filePath, true);
                //删除临时文件
                System.IO.File.Delete(@"C:\tempdb.mdb");
                System.Runtime.InteropServices.Marshal.ReleaseComObject(objJRO);
                objJRO = null;

                return true;
            }
            catch (System.Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// The second collection reclaims objects whose finalizers ran during the wait.
        /// </summary>
        private void GarbageCollect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            GC.Collect();
        }

        /// <summary>
        /// After collection, SetProcessWorkingSetSize with -1 for both sizes asks Windows to trim
        /// the process working set. That call is made only on NT-family platforms.
        /// </summary>
        private void ReleaseMemory()
        {
            GarbageCollect();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        /// <summary>
        /// 扩展方法:往数据库中写系数
        /// </summary>
        /// <param name="ID">序号</param>
        /// <param name="BegPixCol">此次写入的开始列</param>
        /// <param name="BegPixRow">此次写入的开始行</param>
        /// <param name="EndPixCol">此次写入的结束列</param>
        /// <param name="EndPixRow">此次写入的结束行</param>
        /// <param name="GapArea">缺省区域值</param>
        /// <returns></returns>
        public DBOperationType WriteGapArea(int ID, long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow, float[] GapArea)
        {
            // Returns success without storing anything.
            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 扩展方法:从数据库中读取系数
        /// </summary>
        /// <param name="ID">序号</param>
        /// <param name="GapArea">缺省区域值</param>
        /// <returns></returns>
        public DBOperationType ReadGapArea(int ID, ref float[] GapArea)
        {
            // Leaves GapArea unchanged and reports success.
            return DBOperationType.DB_SUCCESS;
        }
        /// <summary>
        /// 扩展方法:读取系数库中所有的ID和区域
        /// </summary>
        /// <returns>返回系数库的所有系数构成的字段</returns>
        public DBOperationType ReadAllIDGapArea(out Dictionary<string, GapAreaZoneInfo> allGapAreas)
        {
            // Always returns an empty dictionary with success.
            allGapAreas = null;
            allGapAreas = new Dictionary<string, GapAreaZoneInfo>();
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 读低亮系数（CoefficientsLowLum 表，与 Coefficients 表同样的列）；和 ReadCoefficients 一样，
        /// 结果通过 ReadCoefsCompletedEvent 返回
        /// </summary>
        public DBOperationType ReadCoefficientsLowLum(long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow)
        {
            // Checks like ReadCoefficients, but runs the read on a thread-pool thread instead of
            // the read worker's queue. It does not set _bCoefsReading. The result is raised
            // through ReadCoefsCompletedEvent on that pool thread.
            if (_dbconn == null)
            {
                return DBOperationType.DB_NOCONNECTION;
            }
            // Uses the cached totals, so every zone is rejected before a load.
            if (BegPixCol > EndPixCol || BegPixRow > EndPixRow || EndPixCol > _totalPixelCols - 1 || EndPixRow > _totalPixelRows - 1)
            {
                return DBOperationType.DB_INVALID_PARAS;
            }
            if (this._bCoefsWriting)
            {
                return DBOperationType.DB_OCCUPY;
            }
            ZoneBaseInfo zoneBaseInfo = new ZoneBaseInfo();
            zoneBaseInfo.BegPixCol = BegPixCol;
            zoneBaseInfo.BegPixRow = BegPixRow;
            zoneBaseInfo.EndPixCol = EndPixCol;
            zoneBaseInfo.EndPixRow = EndPixRow;
            ThreadPool.QueueUserWorkItem(state =>
            {
                CoefsZoneInfo readZoneInfo;
                List<Point> emptyPixList;
                // Same zone-to-array algorithm as the queued coefficient read, applied to the
                // CoefficientsLowLum table.
                DBOperationType opResult = OnReadCoficients(zoneBaseInfo, out readZoneInfo, out emptyPixList, "CoefficientsLowLum");
                if (this.ReadCoefsCompletedEvent != null)
                {
                    ReadCoefsCompletedEvent(this, new ReadCoefsCompletedEventArgs(opResult, readZoneInfo, emptyPixList));
                }
            });
            return DBOperationType.DB_SUCCESS;
        }

        /// <summary>
        /// 数据库中是否有该类系数的表
        /// </summary>
        public bool ValidateCoefTypeExist(CoefType coefType)
        {
            // Looks for the table in the connection's schema list. LowLumCoeff maps to
            // CoefficientsLowLum and every other CoefType maps to Coefficients. Returns false with
            // no connection.
            if (_dbconn == null)
            {
                return false;
            }
            string tableName = coefType == CoefType.LowLumCoeff ? "CoefficientsLowLum" : "Coefficients";
            DataTable tables = _dbconn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            foreach (DataRow row in tables.Rows)
            {
                // Names are compared ignoring case, so a table stored as coefficients still
                // counts.
                if (string.Equals(row["TABLE_NAME"].ToString(), tableName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
