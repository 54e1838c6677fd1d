using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MatrixEx;
using Nova.Control;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewCorrectionForms;
using Nova.Lct.DataManager;
using Nova.Lct.Framework.Common.Config;
using Nova.Lct.Framework.Global;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.Log;
using Nova.Database;
using SyveTra.Correction.CorrectionCoefAnalysis;
using Nova.Drawing;
using Nova.Windows.Forms;
using Lx.CSharp.Common.Database;
using Database = Nova.Database;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// 从数据库中导出校正系数
	/// </summary>
	public partial class UC_CoefFromDB_New : UC_CorrectionBase
    {
        /// <summary>
        /// 校正数据库委托切换连接的显示器信息属性（新添加）
        /// </summary>
        public ILEDDisplayInfo IledDisplayInfo { private get; set; } = null;

        #region 亮暗线调节数据 存储结构

        /// <summary>
        /// Bright-dark line records loaded from a .qal file by ImportBrightDarkLineDb.
        /// GetAdjustLines refuses to run while it is null or empty, and GetAdjustLineCoefs filters
        /// it by receiver card for each selected area.
        /// </summary>
        private List<OutputCoefficientInfo> _listOutput = null;
        #endregion

        /// <summary>
        /// 显示当前发送的系数类型
        /// </summary>
        private SyveTra.GigabitSystem.Common.CoefType _curcoeftype = SyveTra.GigabitSystem.Common.CoefType.common;

        /// <summary>
        /// 当前发送的系数image可见性
        /// </summary>
        private bool isShowLowLum = true;

        /// <summary>
        /// 关闭数据库委托
        /// </summary>
        private delegate void CloseDatabaseDele(bool isSetNull);

        /// <summary>
        /// 数据库发送系数完毕事件，不仅用于逐点校正，也用于亮暗线调节系数
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;

        /// <summary>
        /// Funnel for every completion of a coefficient read, whether it succeeded or failed. After
        /// the handlers have run, CloseDatabase(false) is queued with BeginInvoke, so both legacy
        /// accessors are closed once the current message finishes but stay allocated for the next
        /// read.
        /// </summary>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // ReadCoefCallBackNew and ReadCabinetCoefsCallBack raise this on a thread-pool thread;
            // the handlers change controls, so it is raised again on the UI thread.
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker thread until the handlers have run on the UI thread,
                // and the return stops them from being raised a second time on the worker thread.
                this.Invoke(new CompletedCoefsEventHandler(OnCompletedGetCoefsEvent), sender, e);
                return;
            }
            if (this.CompletedGetCoefsEvent != null)
            {
                this.CompletedGetCoefsEvent(sender, e);
			}

			// BeginInvoke rather than a direct call runs the close after the current message has
			// finished. Passing false keeps _fullScreenAccessor and _cabinetScreenAccssor, so
			// updataLabelInfo and the next GetCoefs can reload the file through them by path.
			this.BeginInvoke(new CloseDatabaseDele(CloseDatabase), new object[] { false });
		}

        /// <summary>
        /// 导出数据库数据成功事件
        /// </summary>
        public event CompletedAdjustLineEventHandler CompletedAdjustLineEvent;
        /// <summary>
        /// Raised synchronously on whatever thread called GetAdjustLines. Unlike
        /// OnCompletedGetCoefsEvent it does not switch to the UI thread, though the close it queues
        /// still runs there through BeginInvoke.
        /// </summary>
        private void OnCompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            if (this.CompletedAdjustLineEvent != null)
            {
                this.CompletedAdjustLineEvent(sender, e);
            }
            this.BeginInvoke(new CloseDatabaseDele(CloseDatabase), new object[] { false });
        }

        /// <summary>
        /// 文件管理对象（全屏显示屏）
        /// </summary>
        private IFullScreenAccessor _fullScreenAccessor = null;

        /// <summary>
        /// 文件管理对象（箱体屏）
        /// </summary>
        private ICabinetScreenAccessor _cabinetScreenAccssor = null;

        /// <summary>
        /// 当前数据库访问密码
        /// </summary>
        private string _dataBasePassWord = "<mdb-password>";

        /// <summary>
        /// 用于发送的系数信息
        /// </summary>
        private List<SyveTra.GigabitSystem.Common.WriteCoefficientInfo> _readCoefsInfoList = null;


        /// <summary>
        /// 低灰用于发送的系数信息2016.8.19
        /// </summary>
        private List<SyveTra.GigabitSystem.Common.WriteCoefficientInfo> _readLowLumCoefsInfoList = null;

        /// <summary>
        /// 发送系数面积
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _readSbSelectedAreaList = null;

        /// <summary>
        /// 当前读取的发送系数面积
        /// </summary>
        private int _currentReadIndex = 0;

        /// <summary>
        /// 当前读取的箱体ID
        /// </summary>
        private string _cabinetID = "";


        /// <summary>
        /// Chooses the Access or SQLite reader in GetCoefComm, GetCoefLum and the Create*Accessor
        /// methods, and with them the password. GetDatabaseInfo sets it only for a recognised
        /// SQLite file, so a rejected file leaves the previous value in place.
        /// </summary>
        private EnumFileType _fileType = EnumFileType.Sqlite;

        /// <summary>
        /// Tells OnFullScreenReadCoefsCompletedEvent which list to append to and whether to chain
        /// ReadCoefficients or ReadCoefficientsLowLum for the next area. GetFullScreenCoefs and
        /// GetCoefFromDb set it before the first read starts.
        /// </summary>
        private bool _isReadLowLum = false;

        /// <summary>
        /// Filled by FullScreenAccessor_ReadCoefsCompletedEvent just before it sets
        /// CorrectionGlobal.CommonCoefReadEvent. The waiting reader copies them out, so they hold
        /// the most recent zone until the next event overwrites them.
        /// </summary>
        private ushort[] _coefArrayTmp = null;
        private List<Point> _emptyListTmp = null;

        /// <summary>
        /// Second accessor pair, used only by the upload-time getters and their cabinet helpers.
        /// They are created fresh and freed after each call, independently of _fullScreenAccessor
        /// and _cabinetScreenAccssor, which the GetCoefs path keeps between reads.
        /// </summary>
        private IFullScreenAccessor _fullScreenAccessor2 = null;
        private ICabinetScreenAccessor _cabinetScreenAccssor2 = null;
        /// <summary>
        /// Blocks ReadCommonCorrectionCoefFromFile and ReadLowLumCorrectionCoefFromFile until
        /// bWorker_RunWorkerCompleted_Cabinet signals that the background cabinet read has ended.
        /// It resets itself, so each Set releases exactly one wait.
        /// </summary>
        AutoResetEvent _autoResetEventCabinet = new AutoResetEvent(false);
        /// <summary>
        /// Result handed from GetCabinetCoefsInfo to the waiting reader: the cabinet coefficients
        /// and the list of points without a measurement. It is replaced on each completed
        /// background read and never cleared, so after a read that threw, the previous tuple
        /// remains.
        /// </summary>
        Tuple<CabinetScreenAccessor.CabinetCoefsInfo, List<Point>> _cabinetCoefResult = null;
        /// <summary>
        /// Current background cabinet read. The completion handler stops it and sets it back to
        /// null before releasing the waiter.
        /// </summary>
        private AsyncWork _asyncWork = null;
        /// <summary>
        /// Boxed width and height for GetCabinetCoefsInfo, stored as long values because the
        /// readers take long parameters and the worker unboxes them with (long) casts. A box of any
        /// other numeric type would fail that unboxing cast.
        /// </summary>
        object[] _getCabinetCoefsInfoArgs = null;

        /// <summary>
        /// InitializeComponent wires every control handler. No database is open until the user
        /// imports one.
        /// </summary>
        public UC_CoefFromDB_New()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Re-evaluates the DVI and serial upload buttons through UpdateDviUploadButtonVisibility
        /// each time the base class reports a connection change, after the base handling has run.
        /// </summary>
        protected override void OnDeviceConnectionChanged()
        {
            base.OnDeviceConnectionChanged();
            UpdateDviUploadButtonVisibility(this.radioButton_dviUpload, this.radioButton_serPortUpload);
        }

        /// <summary>
        /// 数据库类型（只读）
        /// </summary>
        public Database.AccessDatabaseType DatabaseType
        {
            // The enum is stored boxed in the label's Tag by ImportCommonDB or ImportV4DB. Before
            // any import, the getter reports Screen rather than an unknown value.
            get
            {
                if (this.label_databaseType.Tag != null)
                {
                    return (Database.AccessDatabaseType)this.label_databaseType.Tag;
                }
                else
                {
                    return Database.AccessDatabaseType.Screen;
                }
            }
        }

        /// <summary>
        /// 多层数据库类型（只读）
        /// </summary>
        public Database.AccessDatabaseType MulitDatabaseType
        {
            // Backed by label_MulitTypeTip.Tag, which only the V4 multi-layer and dynamic import
            // sets. ImportMulitDB leaves it untouched, so after such an import the value is
            // whatever an earlier import stored, or Screen.
            get
            {
                if (this.label_MulitTypeTip.Tag != null)
                {
                    return (Database.AccessDatabaseType)this.label_MulitTypeTip.Tag;
                }
                else
                {
                    return Database.AccessDatabaseType.Screen;
                }
            }
        }

        /// <summary>
        /// 获取当前发送的百灰校正系数
        /// </summary>
        public SyveTra.GigabitSystem.Common.CoefType CurCoefType
        {
            // Changed only by comboBox_CoefType_SelectedIndexChanged, so it reflects the entry
            // last chosen in the coefficient-type list and starts as common.
            get
            {
                return _curcoeftype;
            }
        }

        /// <summary>
        /// Read by ImportCommonDB when it fills the coefficient-type list: false keeps the low-grey
        /// entry out even when the database has low-grey data. Changing it does not rebuild a list
        /// already shown; the next import picks it up.
        /// </summary>
        public bool IsShowLowLum
        {
            get
            {
                return isShowLowLum;
            }
            internal set
            {
                isShowLowLum = value;
            }
        }

        #region 数据库文件操作

        /// <summary>
        /// 获得数据文件的类型
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        private EnumFileType GetFileType(string strFile)
        {
            // Starts as Err, so any key not listed below, such as one built from fewer than two
            // bytes, is rejected.
            EnumFileType eType = EnumFileType.Err;
            // The key is the decimal text of the first two bytes joined with no separator, so
            // bytes 12 and 3 give "123". Because nothing separates the two numbers, bytes 1 and 23
            // give the same key, and a listed key matches every byte pair whose decimal forms join
            // to it.
            switch (strFile)
            {
                case "01":
                    eType = EnumFileType.Access;
                    break;
                case "173188":
                case "8381":
                case "13393":
                    eType = EnumFileType.Sqlite;
                    break;

                default:
                    break;
            }
            return eType;
        }

        /// <summary>
        /// 获得数据文件的类型
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        private EnumFileType IsAllowedExtension(string strFilePath)
        {
            // Any failure to open or read the file, such as a missing path or denied access, is
            // turned into Err by the catches below instead of reaching the caller.
            try
            {
                // FileShare.ReadWrite lets the header be read even while another process holds the
                // file open for writing.
                FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BinaryReader r = new BinaryReader(fs);
                string strNextBytes = "";
                // A file shorter than two bytes makes ReadByte throw at the end of the stream. The
                // empty catch keeps whatever digits were read, which then match no key and give
                // Err.
                try
                {
                    strNextBytes = r.ReadByte().ToString();
                    strNextBytes += r.ReadByte().ToString();
                }
                catch
                {
                }
                // The file handle is released here, before GetFileType runs and before
                // GetDatabaseInfo opens the same path through the database layer.
                r.Close();
                fs.Close();
                fs.Dispose();
                return GetFileType(strNextBytes);
            }
            catch (IOException)
            {
                return EnumFileType.Err;
            }
            catch (System.Exception)
            {
                return EnumFileType.Err;
            }
        }

        /// <summary>
        /// 查询当前选择数据库描述、校正宽高、数据库类型
        /// </summary>
        /// <param name="fileName">数据库路径</param>
        /// <param name="password"></param>
        /// <param name="description">返回数据库描述</param>
        /// <param name="pixelCols">返回数据库校正宽度</param>
        /// <param name="pixelRows">返回数据库校正高度</param>
        /// <param name="databaseType">返回数据库类型</param>
        /// <param name="cabinetList">返回数据库箱体列表</param>
        /// <param name="hasLowlumCoef">返回是否存在低灰数据</param>
        /// <returns></returns>
        public bool GetDatabaseInfo(string fileName, string password, out string description, out long pixelCols, out long pixelRows, out Database.AccessDatabaseType databaseType, out List<string> cabinetList, out bool hasLowlumCoef)
        {
            // All outputs get defaults first. Several of them are overwritten by the load calls
            // before a later step can fail, so callers must trust the return value and not the
            // outputs.
            cabinetList = null;
            description = "";
            pixelCols = 0;
            pixelRows = 0;
            databaseType = Database.AccessDatabaseType.Screen;
            hasLowlumCoef = false;

            // The file is classified by its first two bytes, not by its extension, whatever the
            // dialog filter allowed.
            EnumFileType eType = IsAllowedExtension(fileName);

            if (eType == EnumFileType.Err || eType == EnumFileType.Err)
            {
                return false;
            }
            else
            {
                if (eType == EnumFileType.Sqlite)
                {
                    // The SQLite password is kept in _dataBasePassWord for every later reader in
                    // this control, including updataLabelInfo and the upload-time getters.
                    _dataBasePassWord = "<sqlite-password>";
                }
                else if (eType == EnumFileType.Access)
                {
                    // MDB files are rejected here: false is returned before any accessor is
                    // created and before _fullScreenAccessor, _fileType or _dataBasePassWord is
                    // touched, so the database already loaded keeps its reader and password.
                    password = "<mdb-password>";
                    return false;
                }

                // From here on the new file replaces the old one: _fileType changes, and
                // CreateDBObject closes and discards the previous accessors, even if the load
                // below then fails.
                _fileType = eType;
                // The caller's password argument is overwritten with the stored one, so the value
                // passed in has no effect for SQLite files.
                password = _dataBasePassWord;
                //设置文件访问对象
                CreateDBObject(eType);

                //打开全屏校正数据文件
                Database.DBOperationType operateRes = CorrectionDataManagerApiLayer.LoadDatabase(Lx.CSharp.Common.Other.Enum.DbType.SqLite, fileName, password, out description, out pixelCols, out pixelRows, out databaseType);
                // The first load treats the file as a full-screen database. Its databaseType
                // output decides whether a second, cabinet-specific load follows.
                if (operateRes != Database.DBOperationType.Success)
                {
                    return false;
                }

                // Low-grey data found in the full-screen tables sets hasLowlumCoef. A cabinet
                // database gets a second chance below through its own check.
                if (CorrectionDataManagerApiLayer.ValidateCoefTypeExist_FullScreenSqlLite(Database.CoefType.LowLumCoeff, fileName, password))
                {
                    hasLowlumCoef = true;
                }

                // A cabinet database is closed as full-screen and reopened through the cabinet
                // API, which overwrites description, size and type with the cabinet values.
                if (databaseType == Database.AccessDatabaseType.Cabinet)
                {
                    //关闭数据库
                    CloseFullScreenDB(false);

                    //打开箱体数据文件
                    Database.CabinetDBOperateResType operateCabinetRes = CorrectionDataManagerApiLayer.LoadDatabase_CabinetSqlLite(fileName, password, out description, out pixelCols, out pixelRows, out databaseType);
                    // On failure both accessors are closed but kept, the same as the final close
                    // at the end.
                    if (operateCabinetRes != Database.CabinetDBOperateResType.Success)
                    {
                        CloseDatabase(false);
                        return false;
                    }

                    //箱体数据库查询是否存在低灰数据
                    if (CorrectionDataManagerApiLayer.ValidateCoefTypeExist_CabinetSqlLite(Database.CoefType.LowLumCoeff, fileName, password))
                    {
                        hasLowlumCoef = true;
                    }

                    //返回箱体列表
                    cabinetList = CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(fileName, password);
                    // A cabinet database without any corrected cabinet is treated as unusable, the
                    // same as a failed load. Otherwise List.Sort orders the IDs with the default
                    // string comparison, character by character, so "C10" sorts before "C2".
                    if (cabinetList == null || cabinetList.Count == 0)
                    {
                        CloseDatabase(false);
                        return false;
                    }
                    else
                    {
                        //按升序排列,2017-2-7
                        cabinetList.Sort();
                    }
                }
                // The database is only closed, not released: the accessors from CreateDBObject
                // stay in the fields for GetFullScreenCoefs, GetCabinetCoefs and updataLabelInfo,
                // which reload the file by path when they need it.
                CloseDatabase(false);
                return true;
            }
        }

        /// <summary>
        /// 界面显示
        /// </summary>
        public void UpdateDatabaseInfo()
        {
            // Renders the state kept in control Tags as text. It reads no database and can be
            // called again, as UpdateLanguage does, to redraw the labels in another language.
            string strFull = "";
            // Placeholder for a missing Tag: the width, height and description labels show empty
            // text when their Tag is null.
            string strRemark = "";
            //标签_数据库类型
            {
                // Only Screen and Cabinet are handled. The cabinet selector is enabled only for
                // Cabinet, and module upload mode swaps both the type text and the ID caption.
                if (this.label_databaseType.Tag != null)
                {
                    Database.AccessDatabaseType eType = (Database.AccessDatabaseType)this.label_databaseType.Tag;
                    if (eType == Database.AccessDatabaseType.Screen)
                    {
                        strFull = GetLanguageTip("ScreenDataBase", "全屏数据库");
                        this.comboBox_cabinetID.Enabled = false;
                    }
                    else if (eType == Database.AccessDatabaseType.Cabinet)
                    {
                        strFull = GetLanguageTip("CabinetDataBase", "箱体数据库");
                        if (CorrectionGlobal.IsModuleCoefUpload)
                        {
                            strFull = GetLanguageTip("ModuleDataBase", "模组数据库");
                            label_cabinetIDInfo.Text = GetLanguageTip("ModuleIDInfoTip", "模组ID：");
                        }
                        this.comboBox_cabinetID.Enabled = true;
                    }
                    this.label_databaseType.Text = strFull;
                }
                else
                {
                    this.label_databaseType.Text = GetLanguageTip("Unknown", "未知");
                }
            }

            //标签_校正宽度
            if (this.label_pixelCols.Tag != null)
            {
                this.label_pixelCols.Text = this.label_pixelCols.Tag.ToString();
            }
            else
            {
                this.label_pixelCols.Text = strRemark;
            }

            //标签_校正高度
            if (this.label_pixelRows.Tag != null)
            {
                this.label_pixelRows.Text = this.label_pixelRows.Tag.ToString();
            }
            else
            {
                this.label_pixelRows.Text = strRemark;
            }

            //标签_描述
            if (this.label_discription.Tag != null)
            {
                this.label_discription.Text = (string)this.label_discription.Tag;
            }
            else
            {
                this.label_discription.Text = strRemark;
            }

            //界面_箱体ID
            if (this.comboBox_cabinetID.Tag != null)
            {
                // The current selection is remembered, so refilling the list keeps it when that ID
                // still exists. Setting SelectedIndex below raises
                // comboBox_cabinetID_SelectedIndexChanged, which reopens the database to refresh
                // the width and height for that ID.
                object SeletedItem = this.comboBox_cabinetID.SelectedItem;
                string strcabinetID = "";
                List<string> cabinetList = (List<string>)this.comboBox_cabinetID.Tag;
                if (SeletedItem != null)
                {
                    strcabinetID = (string)SeletedItem;
                }

                // The list is rebuilt from the Tag every time rather than edited in place, so it
                // matches the last imported cabinet list.
                this.comboBox_cabinetID.Items.Clear();
                for (int i = 0; i < cabinetList.Count; i++)
                {
                    this.comboBox_cabinetID.Items.Add(cabinetList[i]);
                }

                // A remembered ID that is no longer in the list falls back to the first entry.
                // With an empty list, nothing is selected.
                int index = cabinetList.IndexOf(strcabinetID);
                if (index != -1)
                {
                    this.comboBox_cabinetID.SelectedIndex = index;
                }
                else if (cabinetList.Count > 0)
                {
                    this.comboBox_cabinetID.SelectedIndex = 0;
                }
            }
            else
            {
                this.comboBox_cabinetID.Items.Clear();
            }

            //textBox框显示
            if (this.textBox_databaseName.Tag != null)
            {
                // The textbox only shows the path stored in the Tag. GetCoefs and the upload-time
                // getters later use that text as the file to open.
                this.textBox_databaseName.Text = this.textBox_databaseName.Tag.ToString();
            }
        }

        /// <summary>
        /// 从文件中获取数据
        /// </summary>
        /// <param name="fileName">要读取的数据路径</param>
        /// <param name="selectScanbdAreaInfo">得到的校正系数数据区域</param>
        private void GetDatabaseCoefs(string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, SyveTra.GigabitSystem.Common.CoefType CurCoefType)
        {
            // The checks run in order, and each failure is reported through
            // OnCompletedGetCoefsEvent instead of a return value, so callers learn the outcome
            // from CompletedGetCoefsEvent.
            if (!System.IO.File.Exists(fileName))
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_FILENOTEXIST, null, null));
            }
            else if (selectScanbdAreaInfo == null || selectScanbdAreaInfo.Count == 0)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
            }
            else if (CorrectionGlobal.IsV4DB)
            {
                GetCoefsFromDBNew(fileName, selectScanbdAreaInfo, CurCoefType);
            }
            else
            {
                // Relies on the database type stored by the last import. A cabinet database also
                // needs a cabinet picked in comboBox_cabinetID.
                Database.AccessDatabaseType eType = (Database.AccessDatabaseType)this.label_databaseType.Tag;
                if (eType == Database.AccessDatabaseType.Screen)
                {
                    GetFullScreenCoefs(fileName, selectScanbdAreaInfo, CurCoefType);
                }
                else
                {
                    // The selection is read again here rather than taken from CheckUIValid, and it
                    // is kept in _cabinetID for the worker thread.
                    _cabinetID = GetCabinetID();
                    if (_cabinetID == string.Empty)
                    {
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, null, null));
                        return;
                    }

                    GetCabinetCoefs(fileName, this._cabinetID, selectScanbdAreaInfo, CurCoefType);
                }
            }
        }

        /// <summary>
        /// Settef读取数据处理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="selectScanbdAreaInfo"></param>
        private void GetCoefsFromDBNew(string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, SyveTra.GigabitSystem.Common.CoefType CurCoefType)
        {
            // Only the common and low-grey types are read here. Any rejection, including an empty
            // current ID or a failed open, is reported as DB_NOTSELECTCABINETID. On success the
            // database stays open for the worker, and ReadCoefCallBackNew closes it.
            if ((CurCoefType != SyveTra.GigabitSystem.Common.CoefType.common && CurCoefType != SyveTra.GigabitSystem.Common.CoefType.lowlum) || string.IsNullOrEmpty(CorrectionGlobal.CurrentScreenOrCabID) || !CorrectionV4DBOperation.OpenDB(fileName))
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, null, null));
                return;
            }

            // Both lists are recreated even though only one is filled, so the completion event
            // carries one filled list and one empty list.
            this._readCoefsInfoList = new List<WriteCoefficientInfo>();
            this._readLowLumCoefsInfoList = new List<WriteCoefficientInfo>();
            this._readSbSelectedAreaList = selectScanbdAreaInfo;
            this._currentReadIndex = 0;
            // The coefficient type travels as the work item's state, so the worker never reads the
            // combo box from its own thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ReadCoefCallBackNew), CurCoefType);
        }
        /// <summary>
        /// Thread-pool worker that reads every selected area from the open V4 database in order.
        /// The first failed read closes the database and reports DB_UNKNOWN with no lists,
        /// discarding areas already read. After the last area, the database is closed before
        /// success is reported, with CoefType set so handlers know which list is filled.
        /// </summary>
        private void ReadCoefCallBackNew(object state)
        {
            SyveTra.GigabitSystem.Common.CoefType CurCoefType = (SyveTra.GigabitSystem.Common.CoefType)state;
            CompletedCoefsEventArgs args;

            // Example: an area whose receiver card sits at (128,64) on the screen, with a
            // rectangle (16,8,32,32) inside the card, gives the screen rectangle (144,72,32,32),
            // which is what areaRect stores.
            for (int i = 0; i < _readSbSelectedAreaList.Count; i++)
            {
                Rectangle selectedRectInSB = _readSbSelectedAreaList[i].SelectedRectInSB[0];
                Point pointSBInScreen = _readSbSelectedAreaList[i].SelectedSbPosInScreen;
                //区域位置为选择的区域坐标与判断出来的SB坐标相累加
                Rectangle reformedSelectedRectangle = new Rectangle(pointSBInScreen.X + selectedRectInSB.X, pointSBInScreen.Y + selectedRectInSB.Y, selectedRectInSB.Width, selectedRectInSB.Height);

                //用于存放读取出来的信息
                ushort[] coefficientArray = null;

                bool readSuccess = false;
                // A screen database is read at the area's place on the screen, a cabinet database
                // at its place inside the receiver card, as GetFullScreenCoefs and
                // ReadCabinetCoefsCallBack read theirs. The end corner is exclusive: X 0 with Width
                // 64 passes 0 and 64. Only the first rectangle of each area, SelectedRectInSB[0], is read.
                Rectangle readRect = CorrectionGlobal.DatabaseDBType == DatabaseDBType.Screen ? reformedSelectedRectangle : selectedRectInSB;
                // ReadCoefs takes start and end corners, not width and height. For the screen
                // example above it receives 144,72 and 176,104.
                readSuccess = CorrectionV4DBOperation.ReadCoefs(CorrectionGlobal.CurrentScreenOrCabID, CurCoefType, readRect.X, readRect.Y, readRect.Width + readRect.X, readRect.Height + readRect.Y, out coefficientArray);

                if (!readSuccess)
                {
                    CorrectionV4DBOperation.CloseDB();
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_UNKNOWN, null, null));
                    return;
                }
                else
                {
                    //写校正系数信息类
                    WriteCoefficientInfo CoefficientInfo = new WriteCoefficientInfo();
                    // BaseX and BaseY keep the card's screen position, while areaRect holds the
                    // absolute rectangle. Every entry gets a new empty list of missing points,
                    // because the V4 read returns none.
                    CoefficientInfo.BaseX = pointSBInScreen.X;
                    CoefficientInfo.BaseY = pointSBInScreen.Y;
                    CoefficientInfo.areaRect = reformedSelectedRectangle;
                    CoefficientInfo.Coefficient = coefficientArray;
                    CoefficientInfo.EnptyCoefsPoint = new List<Point>();
                    if (CurCoefType == SyveTra.GigabitSystem.Common.CoefType.common)
                    {
                        _readCoefsInfoList.Add(CoefficientInfo);
                    }
                    else
                    {
                        _readLowLumCoefsInfoList.Add(CoefficientInfo);
                    }
                }
            }
            args = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, _readCoefsInfoList, _readLowLumCoefsInfoList);
            args.CoefType = CurCoefType;
            CorrectionV4DBOperation.CloseDB();
            OnCompletedGetCoefsEvent(this, args);
        }

        /// <summary>
        /// 获得当前选择的箱体ID
        /// </summary>
        /// <returns></returns>
        private string GetCabinetID()
        {
            // Returns string.Empty when nothing is selected or the item is blank or not a string;
            // GetDatabaseCoefs treats that as no cabinet chosen.
            if (string.IsNullOrWhiteSpace(this.comboBox_cabinetID.SelectedItem as string))
                return string.Empty;
            else
                return this.comboBox_cabinetID.SelectedItem as string;
        }
        /// <summary>
        /// 获取多层校正的箱体ID
        /// </summary>
        /// <returns></returns>
        private string GetCabinetIDForMulit()
        {
            // Same rule for the multi-layer selector. updataMulitInfoNew passes the result
            // straight to GetDBInfo and stores it as the current screen or cabinet ID.
            if (string.IsNullOrWhiteSpace(this.comboBoxWithTooltip_MulitScreenID.SelectedItem as string))
            {
                return string.Empty;
            }
            else
                return this.comboBoxWithTooltip_MulitScreenID.SelectedItem as string;
        }

        /// <summary>
        /// 获取校正线系数
        /// </summary>
        /// <param name="selectScanbdAreaInfo"></param>
        private void GetAdjustLineCoefs(string selectedPortName, bool isDB, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo)
        {
            // Collects the line records whose sender, port and connect indices all match a
            // selected area. A matching record has its CommPort overwritten in place with
            // selectedPortName, so the shared _listOutput entries keep the last port used. A
            // record matched by two areas with the same indices is added twice.
            List<OutputCoefficientInfo> result = new List<OutputCoefficientInfo>();
            //需要在选择的箱体范围中找到对应接收卡的校正线数据
            foreach (var scanInfo in selectScanbdAreaInfo)
            {
                result.AddRange(_listOutput.FindAll(item =>
                {
                    if (item.ScanBoardInfo.SenderIndex == scanInfo.ScanBoardInfo.SenderIndex
                    && item.ScanBoardInfo.PortIndex == scanInfo.ScanBoardInfo.PortIndex
                    && item.ScanBoardInfo.ConnectIndex == scanInfo.ScanBoardInfo.ConnectIndex)
                    {
                        item.CommPort = selectedPortName;
                        return true;
                    }

                    return false;
                }));
            }
            // Reported as SUCCEED even when no record matched and the result is empty.
            OnCompletedAdjustLineEvent(this, new CompletedAdjustLineEventArgs(ReadCoefsError.SUCCEED, isDB, selectScanbdAreaInfo, result));
        }


        /// <summary>
        /// 获取全屏数据库的校正系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="selectScanbdAreaInfo"></param>
        private void GetFullScreenCoefs(string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, SyveTra.GigabitSystem.Common.CoefType CurCoefType)
        {

            //打开全屏校正数据文件
            long pixCols, pixRows;
            string strDescription;
            Database.AccessDatabaseType eType;
            // Uses the accessor made by CreateDBObject in GetDatabaseInfo. The file is reloaded by
            // path with the stored password, because the import only closed it.
            Database.DBOperationType operateRes = _fullScreenAccessor.LoadDatabase(fileName, _dataBasePassWord, out strDescription, out pixCols, out pixRows, out eType);
            if (operateRes != Database.DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }


            // The lists are reset before the area filter, so a read that fails to start still
            // leaves fresh empty lists behind.
            this._readCoefsInfoList = new List<WriteCoefficientInfo>();
            this._readLowLumCoefsInfoList = new List<WriteCoefficientInfo>();

            //收集选择区域中接收卡有效的选择区域
            this._readSbSelectedAreaList = selectScanbdAreaInfo.FindAll((ScanBoardSelectedAreaInfo a) =>
            {
                // Areas whose receiver card has SenderIndex 255 are dropped. The rest keep their
                // order, which is the order in which the chain reads and appends them.
                return a.ScanBoardInfo.SenderIndex != 255;
            }
                );

            // Only the first area is read here; the code expects at least one area to survive the
            // filter. ReadCoefficients takes inclusive corners, hence the -1: a card at (128,64)
            // with rectangle (16,8,32,32) asks for columns 144 to 175 and rows 72 to 103. The
            // remaining areas are started one by one from OnFullScreenReadCoefsCompletedEvent.
            this._currentReadIndex = 0;
            Rectangle selectedRectInSB = this._readSbSelectedAreaList[0].SelectedRectInSB[0];
            Point pointSBInScreen = this._readSbSelectedAreaList[0].SelectedSbPosInScreen;
            // Starts as DB_OTHERS, so a coefficient type other than common or lowlum reaches the
            // error report below without any read.
            Database.DBOperationType res = Database.DBOperationType.DB_OTHERS;
            if (CurCoefType == SyveTra.GigabitSystem.Common.CoefType.common)
            {
                this._isReadLowLum = false;
                res = _fullScreenAccessor.ReadCoefficients(selectedRectInSB.X + pointSBInScreen.X, selectedRectInSB.Y + pointSBInScreen.Y,
                    selectedRectInSB.Width + selectedRectInSB.X + pointSBInScreen.X - 1,
                    selectedRectInSB.Height + selectedRectInSB.Y + pointSBInScreen.Y - 1);
            }
            else if (CurCoefType == SyveTra.GigabitSystem.Common.CoefType.lowlum)
            {
                // Missing low-grey data is reported as DB_CANNOTOPEN. The accessor is closed right
                // after the report, in addition to the close that the report itself queues.
                if (_fullScreenAccessor.ValidateCoefTypeExist(Database.CoefType.LowLumCoeff))
                {
                    this._isReadLowLum = true;
                    res = _fullScreenAccessor.ReadCoefficientsLowLum(selectedRectInSB.X + pointSBInScreen.X, selectedRectInSB.Y + pointSBInScreen.Y,
                        selectedRectInSB.Width + selectedRectInSB.X + pointSBInScreen.X - 1,
                        selectedRectInSB.Height + selectedRectInSB.Y + pointSBInScreen.Y - 1);
                }
                else
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, this._readCoefsInfoList, this._readLowLumCoefsInfoList));
                    _fullScreenAccessor.CloseDatabase();
                    return;
                }

            }

            // On success nothing is reported here. The result is expected through
            // OnFullScreenReadCoefsCompletedEvent, which this accessor was subscribed to in
            // CreateDBObject.
            if (res != Database.DBOperationType.Success)
            {
                ReadCoefsError error = this.DBErrorToReadError(res);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
            }
        }

        /// <summary>
        /// 获取箱体数据库文件中校正系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="cabinetID"></param>
        /// <param name="selectScanbdAreaInfo"></param>
        private void GetCabinetCoefs(string fileName, string cabinetID, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, SyveTra.GigabitSystem.Common.CoefType CurCoefType)
        {
            //打开全屏校正数据文件
            long pixCols, pixRows;
            string strDescription;
            Database.AccessDatabaseType eType;
            // Cabinet accessor from CreateDBObject, reloaded by path. On success the database
            // stays open for ReadCabinetCoefsCallBack on a thread-pool thread, and the close comes
            // from the report in OnCompletedGetCoefsEvent.
            Database.CabinetDBOperateResType operateRes = _cabinetScreenAccssor.LoadDatabase(fileName, _dataBasePassWord, out strDescription, out pixCols, out pixRows, out eType);
            if (operateRes != Database.CabinetDBOperateResType.DB_SUCCESS)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }

            this._readCoefsInfoList = new List<WriteCoefficientInfo>();
            this._readLowLumCoefsInfoList = new List<WriteCoefficientInfo>();
            this._readSbSelectedAreaList = selectScanbdAreaInfo;
            this._currentReadIndex = 0;
            // Stored again for the worker, which reads the _cabinetID field rather than this
            // parameter.
            this._cabinetID = cabinetID;


            ThreadPool.QueueUserWorkItem(new WaitCallback(ReadCabinetCoefsCallBack), CurCoefType);
        }

        /// <summary>
        /// Worker for cabinet databases. Coordinates are relative to the receiver card, not the
        /// screen, and corners are inclusive: a rectangle (16,8,32,32) in the card asks for columns
        /// 16 to 47 and rows 8 to 39 of the cabinet. Common and low-grey entries go to separate
        /// lists, and the final success report carries both with CoefType set.
        /// </summary>
        private void ReadCabinetCoefsCallBack(object state)
        {
            SyveTra.GigabitSystem.Common.CoefType coefType = (SyveTra.GigabitSystem.Common.CoefType)state;

            CompletedCoefsEventArgs args;

            for (int i = 0; i < _readSbSelectedAreaList.Count; i++)
            {
                // Both outputs start null for each area, so no result carries over from the
                // previous area.
                CabinetScreenAccessor.CabinetCoefsInfo coefInfo = null;
                List<Point> emptyCoefList = null;

                Rectangle selectedRectInSB = this._readSbSelectedAreaList[i].SelectedRectInSB[0];

                Database.CabinetDBOperateResType res = Database.CabinetDBOperateResType.Success;

                Point pointSBInScreen = this._readSbSelectedAreaList[i].SelectedSbPosInScreen;
                //区域位置为选择的区域坐标与判断出来的SB坐标相累加
                Rectangle reformedSelectedRectangle = new Rectangle(pointSBInScreen.X + selectedRectInSB.X, pointSBInScreen.Y + selectedRectInSB.Y, selectedRectInSB.Width, selectedRectInSB.Height);

                if (coefType == SyveTra.GigabitSystem.Common.CoefType.common)
                {
                    // Runs on a thread-pool thread. Each area is read in turn, and the first
                    // failure ends the loop with a single error report. A failed read leaves
                    // coefInfo null until that report below.
                    res = _cabinetScreenAccssor.ReadCoefficients(this._cabinetID,
                        selectedRectInSB.X, selectedRectInSB.Y,
                        selectedRectInSB.Width + selectedRectInSB.X - 1,
                        selectedRectInSB.Height + selectedRectInSB.Y - 1,
                        out coefInfo, out emptyCoefList);

                    // The entry is added before res is checked below. On failure the report
                    // carries no lists, so handlers never see the partial entry.
                    WriteCoefficientInfo CoefficientInfo = new WriteCoefficientInfo();
                    CoefficientInfo.BaseX = pointSBInScreen.X;
                    CoefficientInfo.BaseY = pointSBInScreen.Y;
                    CoefficientInfo.areaRect = reformedSelectedRectangle;
                    CoefficientInfo.Coefficient = coefInfo?.Coefficients;
                    CoefficientInfo.EnptyCoefsPoint = emptyCoefList;

                    _readCoefsInfoList.Add(CoefficientInfo);
                }
                else if (this.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.lowlum)
                {
                    // The low-grey table check runs once per area. If the table is missing, the
                    // report carries the lists read so far, and the cabinet database is closed
                    // here.
                    if (_cabinetScreenAccssor.ValidateCoefTypeExist(Database.CoefType.LowLumCoeff))
                    {

                        res = _cabinetScreenAccssor.ReadCoefficientsLowLum(this._cabinetID,
                            selectedRectInSB.X, selectedRectInSB.Y,
                            selectedRectInSB.Width + selectedRectInSB.X - 1,
                            selectedRectInSB.Height + selectedRectInSB.Y - 1,
                            out coefInfo, out emptyCoefList);
                        // A failed low-grey read is reported right here, with its own error code
                        // and no lists.
                        if (res != Database.CabinetDBOperateResType.Success)
                        {
                            ReadCoefsError error = this.CabinetErrorToReadError(res);
                            CompletedCoefsEventArgs argRe = new CompletedCoefsEventArgs(error, null, null);
                            argRe.CoefType = coefType;
                            OnCompletedGetCoefsEvent(this, argRe);
                            return;
                        }

                        WriteCoefficientInfo CoefficientInfo = new WriteCoefficientInfo();
                        CoefficientInfo.BaseX = pointSBInScreen.X;
                        CoefficientInfo.BaseY = pointSBInScreen.Y;
                        CoefficientInfo.areaRect = reformedSelectedRectangle;
                        CoefficientInfo.Coefficient = coefInfo.Coefficients;
                        CoefficientInfo.EnptyCoefsPoint = emptyCoefList;

                        _readLowLumCoefsInfoList.Add(CoefficientInfo);
                    }
                    else
                    {
                        CompletedCoefsEventArgs argRe = new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, this._readCoefsInfoList, this._readLowLumCoefsInfoList);
                        argRe.CoefType = coefType;
                        OnCompletedGetCoefsEvent(this, argRe);
                        _cabinetScreenAccssor.CloseDatabase();
                        return;
                    }
                }
                // Catches a failed common read; a failed low-grey read has already returned above.
                if (res != Database.CabinetDBOperateResType.Success)
                {
                    ReadCoefsError error = this.CabinetErrorToReadError(res);
                    CompletedCoefsEventArgs argRe = new CompletedCoefsEventArgs(error, null, null);
                    argRe.CoefType = coefType;
                    OnCompletedGetCoefsEvent(this, argRe);
                    return;
                }
            }

            // Reached only when the read for every area succeeded.
            args = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, this._readCoefsInfoList, this._readLowLumCoefsInfoList);
            args.CoefType = coefType;
            OnCompletedGetCoefsEvent(this, args);
        }

        /// <summary>
        /// Closes both legacy accessors. isSetNull true also detaches and drops them, as
        /// CreateDBObject does before a new file; false keeps them for the next reload by path.
        /// </summary>
        void CloseDatabase(bool isSetNull)
        {
            CloseFullScreenDB(isSetNull);
            CloseCabinetDB(isSetNull);
        }

        void CloseFullScreenDB(bool isSetNull)
        {
            if (_fullScreenAccessor != null)
            {
                _fullScreenAccessor.CloseDatabase();

                if (isSetNull)
                {
                    // The completion handler is removed before the accessor is dropped, so a
                    // discarded accessor can no longer call back into this control.
                    _fullScreenAccessor.ReadCoefsCompletedEvent -= new Database.ReadCoefsCompletedEventHandler(OnFullScreenReadCoefsCompletedEvent);
                    _fullScreenAccessor = null;
                }
            }
        }

        void CloseCabinetDB(bool isSetNull)
        {
            if (_cabinetScreenAccssor != null)
            {
                _cabinetScreenAccssor.CloseDatabase();

                if (isSetNull)
                {
                    // The cabinet accessor has no subscription to remove, so it is only dropped.
                    _cabinetScreenAccssor = null;
                }
            }
        }

        /// <summary>
        /// 创建数据库访问对象
        /// </summary>
        /// <param name="dbType">数据库类型</param>
        private void CreateDBObject(EnumFileType dbType)
        {
            // The old accessors are closed, unsubscribed and dropped first, so only the current
            // full-screen accessor is wired to OnFullScreenReadCoefsCompletedEvent.
            CloseDatabase(true);

            //创建文件管理对象
            if (dbType == EnumFileType.Access)
            {
                // The two branches create matching Access or SQLite implementations for both
                // accessors. GetDatabaseInfo calls this only for SQLite files, because it returns
                // early for Access.
                _fullScreenAccessor = new FullScreenAccessor();
                _cabinetScreenAccssor = new CabinetScreenAccessor();
            }
            if (dbType == EnumFileType.Sqlite)
            {
                _fullScreenAccessor = new FullScreenSqliteHandler();
                _cabinetScreenAccssor = new CabinetSqliteHandler();
            }

            //注册全屏读取系数完成响应事件
            _fullScreenAccessor.ReadCoefsCompletedEvent += new Database.ReadCoefsCompletedEventHandler(this.OnFullScreenReadCoefsCompletedEvent);
        }

        /// <summary>
        /// Runs once per area read started by GetFullScreenCoefs or GetCoefFromDb, on whatever
        /// thread the accessor raises it. Success appends one WriteCoefficientInfo and either
        /// finishes or starts the read for the next area. A failure, of the read or of starting the
        /// next one, ends the chain with a single error report.
        /// </summary>
        private void OnFullScreenReadCoefsCompletedEvent(object sender, Database.ReadCoefsCompletedEventArgs Args)
        {
            if (Args.ReadCoefsRes != Database.DBOperationType.Success)
            {
                ReadCoefsError error = this.DBErrorToReadError(Args.ReadCoefsRes);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
            }
            else
            {
                // The zone's corners are inclusive, so the size is end minus begin plus one:
                // columns 144 to 175 give a width of 32.
                Rectangle ReadedRect = new Rectangle((int)Args.ReadZone.BegPixCol,(int)Args.ReadZone.BegPixRow,(int)(Args.ReadZone.EndPixCol - Args.ReadZone.BegPixCol + 1),(int)(Args.ReadZone.EndPixRow - Args.ReadZone.BegPixRow + 1));
                ushort[] Coefs = Args.ReadZone.Coefficients;

                WriteCoefficientInfo CoefficientInfo = new WriteCoefficientInfo();
                // The card position comes from the area at _currentReadIndex, which matches this
                // result only because reads are started one at a time in list order.
                Point pointSBInScreen = this._readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
                CoefficientInfo.BaseX = pointSBInScreen.X;
                CoefficientInfo.BaseY = pointSBInScreen.Y;
                CoefficientInfo.areaRect = ReadedRect;
                CoefficientInfo.Coefficient = Coefs;
                CoefficientInfo.EnptyCoefsPoint = Args.ReadEmptyCoefsPixList;

                if (!this._isReadLowLum)
                {
                    _readCoefsInfoList.Add(CoefficientInfo);
                }
                else
                {
                    _readLowLumCoefsInfoList.Add(CoefficientInfo);
                }

                // Example with three areas: after the first and second results the index becomes 1
                // and then 2, and the next read starts. After the third result it becomes 3, which
                // exceeds Count - 1 = 2 and ends the chain.
                _currentReadIndex++;
                if (_currentReadIndex > _readSbSelectedAreaList.Count - 1)
                {
                    CompletedCoefsEventArgs arg = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, _readCoefsInfoList, _readLowLumCoefsInfoList);
                    if (this._isReadLowLum)
                    {
                        arg.CoefType = SyveTra.GigabitSystem.Common.CoefType.lowlum;
                    }
                    else
                    {
                        arg.CoefType = SyveTra.GigabitSystem.Common.CoefType.common;
                    }
                    OnCompletedGetCoefsEvent(this, arg);

                    // The report above also queues CloseDatabase(false). Either way the accessor
                    // stays allocated for the next GetCoefs.
                    _fullScreenAccessor.CloseDatabase();
                }
                else
                {

                    // Same inclusive-corner arithmetic as GetFullScreenCoefs, with the coefficient
                    // type chosen for the first read.
                    Rectangle selectedRect = this._readSbSelectedAreaList[_currentReadIndex].SelectedRectInSB[0];
                    Point pointSB = this._readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;

                    Database.DBOperationType res  = Database.DBOperationType.Success;
                    if (!this._isReadLowLum)
                    {
                        res = _fullScreenAccessor.ReadCoefficients(selectedRect.X + pointSB.X, selectedRect.Y + pointSB.Y,
                            selectedRect.Width + selectedRect.X + pointSB.X - 1,
                            selectedRect.Height + selectedRect.Y + pointSB.Y - 1);
                    }
                    else
                    {
                        res = _fullScreenAccessor.ReadCoefficientsLowLum(selectedRect.X + pointSB.X, selectedRect.Y + pointSB.Y,
                            selectedRect.Width + selectedRect.X + pointSB.X - 1,
                            selectedRect.Height + selectedRect.Y + pointSB.Y - 1);
                    }

                    if (res != Database.DBOperationType.Success)
                    {
                        ReadCoefsError error = this.DBErrorToReadError(res);
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
                    }
                }
            }
        }

        /// <summary>
        /// 获取选择区域中校正数据
        /// </summary>
        /// <param name="selectScanbdAreaInfo"></param>
        public void GetCoefs(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, SyveTra.GigabitSystem.Common.CoefType CurCoefType)
        {
            // Public entry point. An empty path box is reported as DB_FILENOTSELECT; everything
            // else, including success, arrives later through CompletedGetCoefsEvent.
            if (textBox_databaseName.Text == "")
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_FILENOTSELECT, null, null));
                return;
            }

            this.GetDatabaseCoefs(this.textBox_databaseName.Text, selectScanbdAreaInfo, CurCoefType);
        }

        /// <summary>
        /// 设置是否可以选择箱体ID，校正、校正高度等信息
        /// </summary>
        /// <param name="isShow"></param>
        public void IsShowSelectCaseidFromFile(bool isShow)
        {
            // Moves the line-settings panel to y 145 or y 105 and gives the multi-layer panel the
            // same place and size. The multi-layer panel is then hidden until a type radio button
            // shows it again.
            if (isShow) this.PLcontrols.Location = new System.Drawing.Point(3, 145);
            else this.PLcontrols.Location = new System.Drawing.Point(3, 105);

            this.PLcontrols2.Location = this.PLcontrols.Location;
            this.PLcontrols2.Size = this.PLcontrols.Size;
            this.PLcontrols2.Visible = false;
        }

        /// <summary>
        /// 获取校正线数据
        /// </summary>
        /// <param name="selectScanbdAreaInfo"></param>
        public void GetAdjustLines(string selectedPortName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo)
        {
            // isDB is false when no correction database is loaded or when the line data came from
            // a document file. Handlers receive it with the result.
            bool isDB = true;
            if (string.IsNullOrEmpty(this.textBox_databaseName.Text) && CorrectionGlobal.DataFileType == DataFileType.CorrectionDb)
                isDB = false;
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)
                isDB = false;
            // Refused when a document-type line file has no path shown, or when no line records
            // are loaded. The refusal reuses the DB_NOTSELECTCABINETID code.
            if ((string.IsNullOrEmpty(this.textBox_databaseName.Text) && CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc) || _listOutput == null || _listOutput.Count == 0)
            {
                OnCompletedAdjustLineEvent(this, new CompletedAdjustLineEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, isDB, selectScanbdAreaInfo, null));
                return;
            }
            this.GetAdjustLineCoefs(selectedPortName, isDB, selectScanbdAreaInfo);
        }

        /// <summary>
        /// 校验是否是亮暗线调节系数条件
        /// </summary>
        /// <returns></returns>
        public bool VerifyIsAdjustLine()
        {
            // True only when a path is shown, the current data type is not a correction database
            // and the coefficient type is a bright-dark document.
            if (!string.IsNullOrEmpty(this.textBox_databaseName.Text) && CorrectionGlobal.DataFileType == DataFileType.CorrectionDb)
                return false;
            if (!string.IsNullOrEmpty(this.textBox_databaseName.Text) && CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)
                return true;
            return false;
        }


        /// <summary>
        /// 校验校正界面是否合法
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool CheckUIValid(out string error)
        {
			// Only checks the UI state: a path must be shown and, for a cabinet correction
			// database, a cabinet ID must be selected. Messages come from the language table, with
			// the built-in text as fallback.
			bool isDB2 = true;
            error = "";
            if (string.IsNullOrEmpty(this.textBox_databaseName.Text) && CorrectionGlobal.DataFileType == DataFileType.CorrectionDb)
                isDB2 = false;

            //数据库检查
            {
                if (string.IsNullOrEmpty(this.textBox_databaseName.Text))
                {
                    if (!CustomTransform.GetLanguageString("PleaseSelDb", Frm_CorrectionConfig.HsLangTable, out error))
                    {
                        error = "请选择数据库！";
                    }

                    return false;
                }
                if (CorrectionGlobal.DataFileType == DataFileType.CorrectionDb & isDB2)
                {
                    //数据库是箱体数据库
					if (this.label_databaseType.Tag != null && (Database.AccessDatabaseType)this.label_databaseType.Tag == Database.AccessDatabaseType.Cabinet)
					{
						if (this.comboBox_cabinetID.SelectedIndex == -1)
						{
							if (!CustomTransform.GetLanguageString("PleaseSelCabinetID", Frm_CorrectionConfig.HsLangTable, out error))
							{
								error = "请选择箱体的ID！";
							}
							return false;
						}
						// The valid cabinet choice is kept in _cabinetID for the read that
						// follows.
						this._cabinetID = GetCabinetID();
					}
                }
            }

            return true;
        }

        /// <summary>
        /// 设置上传方式界面可视化
        /// </summary>
        /// <param name="isVisible">上传方式界面是否可见</param>
        public void SetUploadModeVisible(bool isVisible)
        {
            this.panel_uploadMode.Visible = isVisible;
        }

        /// <summary>
        /// 多语言处理
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            // The base class handles the language tables first, then UpdateDatabaseInfo redraws
            // the database labels from their Tags with the new language's strings.
            base.UpdateLanguage(hsTable, hsProtocalTable);
            this.UpdateDatabaseInfo();
        }

        /// <summary>
        /// When the resend-coefficient module did not open this control, only the per-point
        /// correction database can be chosen. Otherwise each type is enabled according to device
        /// support, DVI upload is blocked in Comb mode, and the whole control is disabled when no
        /// correction, multi-layer or bright-dark type is usable; the dynamic type does not count
        /// in that test.
        /// </summary>
        private void UC_CoefFromDB_Load(object sender, EventArgs e)
        {
            if (!CorrectionGlobal.IsResendCoefModuleClick)
            {
                this.radioButton_BrightDarkLineDb.Enabled = this.radioButton_MultiLayerCorrectionDb.Enabled = false;
                this.radioButton_DynamicCorrection.Enabled = false;
            }
            else
            {
                if (CorrectionGlobal.ScreenOperationMode == SyveTra.CorrectionProtocol.ScreenOperationMode.Comb)
                {
                    this.radioButton_dviUpload.Enabled = false;
                }
                UpdateDviUploadButtonVisibility(this.radioButton_dviUpload, this.radioButton_serPortUpload);
                // The designer already checks this button, so this raises CheckedChanged only when
                // another button was checked before.
                this.radioButton_CorrectionDb.Checked = true;
                this.radioButton_BrightDarkLineDb.Enabled = CorrectionGlobal.IsSupportNew(ScannerFunctionList.BrightDarkLineFix);
                this.radioButton_MultiLayerCorrectionDb.Enabled = CorrectionGlobal.IsSupportNew(ScannerFunctionList.MultiLayerCorrection);
                this.radioButton_DynamicCorrection.Enabled = false;
                // The dynamic type is enabled when either dynamic or adaptive correction is
                // supported.
                if (CorrectionGlobal.DynamicCorrectionIsSupport || CorrectionGlobal.AdaptiveCorrectionIsSupport)
                {
                    this.radioButton_DynamicCorrection.Enabled = true;
                }

                // Zigbee mode uses the shorter panel layout.
                if (CorrectionGlobal.ScreenOperationMode == SyveTra.CorrectionProtocol.ScreenOperationMode.Zigbee)
                {
                    this.IsShowSelectCaseidFromFile(false);
                }

                if (!this.radioButton_CorrectionDb.Enabled && !this.radioButton_MultiLayerCorrectionDb.Enabled && !this.radioButton_BrightDarkLineDb.Enabled)
                {
                    this.Enabled = false;
                }
                this.IsVisibleSendFF();
            }
        }

        public void IsVisibleSendFF()
        {
            if (CorrectionGlobal.IsResendCoefModuleClick)
            {
                int res;
                // A missing or non-numeric CoefDbSendFF setting parses to 0, so the broadcast
                // panel shows only when the setting is exactly 1 and the control was opened from
                // the resend module.
                int.TryParse(Nova.Lct.Framework.Common.Config.Config.GetSetting("CoefDbSendFF"), out res);
                this.panel_sendFF.Visible = res == 1;
            }
            else
            {
                this.panel_sendFF.Visible = false;
            }
        }

        private void crystalButton_openDB_Click(object sender, EventArgs e)
        {
            // Import flow: pick a path, reset the module, regional and V4 flags, then route by
            // file kind. A V4 file goes to ImportV4DB whatever type button is checked. Otherwise
            // the checked button chooses the importer, and the dynamic type is refused, because it
            // accepts only V4 files.
            bool res = SelectDBPath(out string path);
            if (!res)
            {
                return;
            }

            if (string.IsNullOrEmpty(path))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("SelectDBPathFail", "获取选择路径失败!"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }

			//默认设置false
			CorrectionGlobal.IsModuleCoefUpload = false;
			// These globals are reset before any importer runs, so a failed import leaves them
			// cleared rather than still describing the previous file.
			CorrectionGlobal.IsRegionalUpload = false;
            CorrectionGlobal.IsV4DB = false;
			if (CorrectionV4DBOperation.IsV4DB(path))
            {
                SystemLogCtrl.Error("当前是V4数据库！");
                CorrectionGlobal.IsV4DB = true;
                ImportV4DB(path);
            }
            else if (radioButton_BrightDarkLineDb.Checked)
            {
                ImportBrightDarkLineDb(path);
            }
            else if (radioButton_MultiLayerCorrectionDb.Checked)
            {
                ImportMulitDB(path);
            }
            else if (radioButton_DynamicCorrection.Checked)
            {
                SystemLogCtrl.Error("radioButton_DynamicCorrection：当前不是V4数据库！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
            }
            else
            {
                SystemLogCtrl.Error("当前是普通数据库！");
                ImportCommonDB(path);
            }
        }

        /// <summary>
        /// Returns false only when the dialog is cancelled. The filter follows the checked type,
        /// and Zigbee mode also accepts .qal line files.
        /// </summary>
        private bool SelectDBPath(out string path)
        {
            path = string.Empty;

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string strFilter = string.Empty;
                if (radioButton_BrightDarkLineDb.Checked)
                {
                    strFilter = GetLanguageTip("AdjustLineFile", "亮暗线文件")
                        + (CorrectionGlobal.ScreenOperationMode == SyveTra.CorrectionProtocol.ScreenOperationMode.Zigbee ? "(*.qal;*.linecoef)|*.qal;*.linecoef" : "(*.linecoef)|*.linecoef");
                }
                else if (radioButton_MultiLayerCorrectionDb.Checked)
                {
                    strFilter = GetLanguageTip("MultiLayerDatabase", "全灰阶数据库") + "(*.db)|*.db";
                }
                else
                {
                    strFilter = GetLanguageTip("AccessDatabase", "校正数据库") + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
                }
                ofd.Filter = strFilter;
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                path = ofd.FileName;
                return true;
            }
        }

        private void ImportV4DB(string path)
        {
            // Reads the V4 file information and routes by the checked type. Multi-layer and
            // dynamic fill the multi-layer panel after a layer check; anything else fills the
            // per-point panel and the coefficient-type list. Exceptions show the generic info
            // error and are logged.
            try
            {
                CommonDBInfo commonDBInfo;
                // The bright-dark type is refused for V4 files, as are a failed open and a failed
                // info query. The finally block closes the database on every path, including these
                // early returns.
                if (radioButton_BrightDarkLineDb.Checked || !CorrectionV4DBOperation.OpenDB(path) || !CorrectionV4DBOperation.GetDBInfo(out commonDBInfo, string.Empty) || commonDBInfo == null)
                {
                    SystemLogCtrl.Error("ImportV4DB - 获取数据库信息异常1！");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
                    return;
                }
                // The database description is written to the log through the error channel, with
                // "null" shown for missing lists.
                var typeString = commonDBInfo.TypeList == null ? "null" : string.Join(",", commonDBInfo.TypeList.Select(item => item.ToString()).ToArray());
                var screenString = commonDBInfo.ScreenList == null ? "null" : string.Join(",", commonDBInfo.ScreenList.ToArray());
                SystemLogCtrl.Error($"获取V4数据库信息成功！DatabaseDBType={commonDBInfo.DatabaseDBType}, TypeList=[{typeString}], ScreenList=[{screenString}], Width={commonDBInfo.Width}, Height={commonDBInfo.Height}, LayerIntervalLen={commonDBInfo.LayerIntervalLen}, SelfLayerIntervalLen={commonDBInfo.SelfLayerIntervalLen}");
                CorrectionGlobal.DatabaseDBType = commonDBInfo.DatabaseDBType;
                // The first screen or cabinet in the file becomes the current ID until a selection
                // change replaces it.
                CorrectionGlobal.CurrentScreenOrCabID = commonDBInfo.ScreenList[0];
                var dbType = commonDBInfo.DatabaseDBType == DatabaseDBType.Screen ? Database.AccessDatabaseType.Screen : Database.AccessDatabaseType.Cabinet;
                CorrectionGlobal.AccessDbType = dbType;

				// V4 cabinet databases are treated as module databases, which changes the captions
				// in UpdateDatabaseInfo and SetCombox_MulitOrDynamic.
				if (commonDBInfo.DatabaseDBType == DatabaseDBType.Cabinet)
				{
					CorrectionGlobal.IsModuleCoefUpload = true;//此处为模组的设置
                }
                SystemLogCtrl.Error("当前数据库类型：" + commonDBInfo.DatabaseDBType.ToString());

                // The caption is reset to the cabinet text here, and the display methods switch it
                // to the module text when the module flag is set.
                label_cabinetIDInfo.Text = GetLanguageTip("CabinetIDInfoTip", "箱体ID：");
                if (radioButton_MultiLayerCorrectionDb.Checked)
                {
                    //全灰阶数据库
                    if (!IsCheck(commonDBInfo.LayerIntervalLen))
                    {
                        return;
                    }
                    // Multi-layer import needs the file's layer count to equal the card's, which
                    // IsCheck tested just above; a mismatch has already shown its own message.
                    SetContorlsValueForMulitOrDynamic(dbType, commonDBInfo, path, CoefType2.MultiLayerBrightCorrection);
                }
                else if (radioButton_DynamicCorrection.Checked)
                {
                    //全灰阶2.0数据库
                    if (CorrectionGlobal.DatabaseDBType != DatabaseDBType.Screen || !commonDBInfo.TypeList.Contains(SyveTra.GigabitSystem.Common.CoefType.DynamicData))
                    {
                        // Dynamic import needs a screen database that lists DynamicData among its
                        // coefficient types.
                        SystemLogCtrl.Error("ImportV4DB - 获取数据库信息异常2！");
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
                        return;
                    }
                    // The dynamic layer total is LayerIntervalLen plus SelfLayerIntervalLen and
                    // must not exceed the card's count: 4 plus 2 gives 6, which is refused on a
                    // card that reports 4.
                    if (!IsCheck(commonDBInfo.LayerIntervalLen + commonDBInfo.SelfLayerIntervalLen))
                    {
                        return;
                    }
                    SetContorlsValueForMulitOrDynamic(dbType, commonDBInfo, path, CoefType2.DynamicCorrection);
                }
                else
                {
                    //逐点校正、亮暗线、颜色常量修正
                    this.label_databaseType.Tag = dbType;
                    // Per-point path: the Tags carry type, size and path for UpdateDatabaseInfo
                    // and the readers. A screen database gets an empty cabinet list, which leaves
                    // the ID selector empty; a cabinet database lists every ID in the file.
                    this.label_pixelCols.Tag = commonDBInfo.Width;
                    this.label_pixelRows.Tag = commonDBInfo.Height;
                    this.textBox_databaseName.Tag = CorrectionGlobal.FilePath = path;
                    this.label_discription.Tag = "";
                    CorrectionGlobal.ColumnCount = commonDBInfo.Width;
                    CorrectionGlobal.RowCount = commonDBInfo.Height;
                    this.comboBox_cabinetID.Tag = commonDBInfo.DatabaseDBType == DatabaseDBType.Screen ? new List<string>() : commonDBInfo.ScreenList;

                    // SetComboBoxCoefType fills the type list before UpdateDatabaseInfo redraws
                    // the labels and refills the IDs. The data type is set to CorrectionDb last.
                    SetComboBoxCoefType(commonDBInfo.TypeList);
                    UpdateDatabaseInfo();
                    CorrectionGlobal.DataFileType = DataFileType.CorrectionDb;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
                SystemLogCtrl.Error("ImportV4DB - 获取数据库信息异常Exception：" + ex.Message);
            }
            finally
            {
                CorrectionV4DBOperation.CloseDB();
            }
        }

        private void SetContorlsValueForMulitOrDynamic(AccessDatabaseType dbType, CommonDBInfo commonDBInfo, string path, CoefType2 coefType)
        {
            // Stores the type and ID list for SetCombox_MulitOrDynamic, fills the size labels and
            // CorrectionGlobal's size, and writes the path to the box, its Tag and
            // CorrectionGlobal.FilePath in one chained assignment.
            label_MulitTypeTip.Tag = dbType;

            comboBoxWithTooltip_MulitScreenID.Tag = commonDBInfo.ScreenList;//在新版数据库中，箱体号和屏幕号用同一个字段表示

            label_pixelRowCount.Text = commonDBInfo.Width.ToString();
            label_pixelColumnCount.Text = commonDBInfo.Height.ToString();
            CorrectionGlobal.ColumnCount = commonDBInfo.Width;
            CorrectionGlobal.RowCount = commonDBInfo.Height;

            textBox_databaseName.Tag = this.textBox_databaseName.Text = CorrectionGlobal.FilePath = path;
            CorrectionGlobal.CorrectionCoefType = coefType;

            //这个方法会影响到CorrectionGlobal.AccessDbType的正确性，猜测是因为该方法中的系列事件所致，故将其放在函数最后执行
            SetCombox_MulitOrDynamic();
        }

        private bool IsCheck(int layerIntervalLen)
        {
            // Asks GetScanMulitLayer for the card's layer count and compares it with the file's.
            // The mismatch message is shown by IsMulitLayerLegal.
            int layer = GetScanMulitLayer();

            if (!IsMulitLayerLegal(layerIntervalLen, layer))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each selection change reloads the size for the chosen ID from the V4 file.
        /// </summary>
        private void comboBoxWithTooltip_MulitScreenID_SelectedIndexChanged(object sender, EventArgs e)
        {
            updataMulitInfoNew();
        }

        private void updataMulitInfoNew()
        {
            // Reopens the V4 file from the path in textBox_databaseName.Tag, because ImportV4DB
            // closed it. A failed CloseDB below is treated the same as a failed query.
            if (!CorrectionV4DBOperation.OpenDB(textBox_databaseName.Tag.ToString()))
            {
                //打开数据库方式不对
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }

            CommonDBInfo commonDBInfo;
            bool IsSuccess = CorrectionV4DBOperation.GetDBInfo(out commonDBInfo, GetCabinetIDForMulit());
            if (!IsSuccess || commonDBInfo == null || !CorrectionV4DBOperation.CloseDB())
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }
            //这里的值会影响到CorrectionUploadController的VerifyCoefParams校验是否成功
            label_pixelRowCount.Text = commonDBInfo.Height.ToString();
            label_pixelColumnCount.Text = commonDBInfo.Width.ToString();
            CorrectionGlobal.ColumnCount = commonDBInfo.Width;
            CorrectionGlobal.RowCount = commonDBInfo.Height;
            // The selected ID becomes the one that later V4 reads use.
            CorrectionGlobal.CurrentScreenOrCabID = GetCabinetIDForMulit();
        }

        /// <summary>
        /// 设置多层校正和动态校正的控件显示
        /// </summary>
        private void SetCombox_MulitOrDynamic()//通过局部变量来设置控件状态且复用
        {
            //下拉框-数据库类型
            if (this.label_MulitTypeTip.Tag != null)
            {
                // Same as UpdateDatabaseInfo, but for the multi-layer panel: the ID selector is
                // enabled only for cabinet databases, and its list is rebuilt from the Tag,
                // keeping the previous choice when it still exists.
                string strType = string.Empty;
                Database.AccessDatabaseType eType = (Database.AccessDatabaseType)this.label_MulitTypeTip.Tag;
                if (eType == Database.AccessDatabaseType.Screen)
                {
                    strType = GetLanguageTip("ScreenDataBase", "全屏数据库");
                    this.comboBoxWithTooltip_MulitScreenID.Enabled = false;
                }
                else if (eType == Database.AccessDatabaseType.Cabinet)
                {
                    strType = GetLanguageTip("CabinetDataBase", "箱体数据库");
                    if (CorrectionGlobal.IsModuleCoefUpload)
                    {
                        strType = GetLanguageTip("ModuleDataBase", "模组数据库");
                        this.label_cabinetIDInfo.Text = GetLanguageTip("ModuleIDInfoTip", "模组ID：");
                    }

                    //界面_箱体ID
                    this.comboBoxWithTooltip_MulitScreenID.Enabled = true;
                }

                this.label_MulitTypeTip.Text = strType;
            }
            else
            {
                this.label_MulitTypeTip.Text = GetLanguageTip("Unknown", "未知");
            }

            if (this.comboBoxWithTooltip_MulitScreenID.Tag != null)
            {
                // Setting SelectedIndex below raises
                // comboBoxWithTooltip_MulitScreenID_SelectedIndexChanged, which reopens the file
                // to read the size for the chosen ID.
                object SeletedItem = this.comboBoxWithTooltip_MulitScreenID.SelectedItem;
                string strcabinetID = "";
                List<string> cabinetList = (List<string>)this.comboBoxWithTooltip_MulitScreenID.Tag;
                if (SeletedItem != null)
                {
                    strcabinetID = (string)SeletedItem;
                }

                this.comboBoxWithTooltip_MulitScreenID.Items.Clear();
                for (int i = 0; i < cabinetList.Count; i++)
                {
                    this.comboBoxWithTooltip_MulitScreenID.Items.Add(cabinetList[i]);
                }

                int index = cabinetList.IndexOf(strcabinetID);
                if (index != -1)
                {
                    this.comboBoxWithTooltip_MulitScreenID.SelectedIndex = index;
                }
                else if (cabinetList.Count > 0)
                {
                    this.comboBoxWithTooltip_MulitScreenID.SelectedIndex = 0;
                }
            }
            else
            {
                this.comboBoxWithTooltip_MulitScreenID.Items.Clear();
            }
        }

        /// <summary>
        /// 导入普通数据库操作
        /// </summary>
        /// <param name="path">数据库路径</param>
        private void ImportCommonDB(string path)
        {
            //得到普通数据库信息
            long pixelCols;
            long pixelRows;
            string strRemark;
            Database.AccessDatabaseType databaseType;
            List<string> cabinetIDList;
            bool hasLowlumCoef;
            // Reads type, size, description, cabinet list and low-grey presence in one pass. Any
            // failure, Access files included, shows the same open-failure message and leaves the
            // previous database's Tags in place.
            bool isGetCabinetRes = GetDatabaseInfo(path, _dataBasePassWord, out strRemark, out pixelCols, out pixelRows, out databaseType, out cabinetIDList, out hasLowlumCoef);
            if (!isGetCabinetRes)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("OpenDataBaseFail", "打开数据库失败！"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }
            // Cabinet databases are refused in Comb screen mode after a successful read. At this
            // point the Tags still describe the previous file.
            if (databaseType == Database.AccessDatabaseType.Cabinet
                && CorrectionGlobal.ScreenOperationMode == SyveTra.CorrectionProtocol.ScreenOperationMode.Comb)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, "组合屏模式下不支持箱体数据库！", custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }

            // From here, the new file's details replace the old ones in the Tags and in
            // CorrectionGlobal, and the sizes are converted from long to int.
            this.label_databaseType.Tag = databaseType;
            this.label_pixelCols.Tag = pixelCols;
            this.label_pixelRows.Tag = pixelRows;
            this.label_discription.Tag = strRemark;
            this.comboBox_cabinetID.Tag = cabinetIDList;
            this.textBox_databaseName.Tag = path;
            CorrectionGlobal.AccessDbType = databaseType;
            CorrectionGlobal.ColumnCount = Convert.ToInt32(pixelCols);
            CorrectionGlobal.RowCount = Convert.ToInt32(pixelRows);

            //下拉框选择曲线选择
            this.comboBox_CoefType.Items.Clear();
            // The common entry is always listed; the low-grey entry is added only when the file
            // has low-grey data and IsShowLowLum is true.
            DatabaseCoefType tmpCoef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.common);
            this.comboBox_CoefType.Items.Add(tmpCoef);
            if (hasLowlumCoef && isShowLowLum)
            {
                tmpCoef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.lowlum);
                this.comboBox_CoefType.Items.Add(tmpCoef);
            }
            this.comboBox_CoefType.ValueMember = "CurCoefType";
            this.comboBox_CoefType.DisplayMember = "CurCoefMes";
            if (this.comboBox_CoefType.Items.Count > 0)
            {
                // Selecting index 0 raises comboBox_CoefType_SelectedIndexChanged, which sets
                // _curcoeftype to common and re-enables DVI upload. The next line sets the same
                // correction type again.
                this.comboBox_CoefType.SelectedIndex = 0;
                CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
            }


            // UpdateDatabaseInfo copies the path Tag into the textbox, so FilePath must be read
            // after this call to get the new path.
            this.UpdateDatabaseInfo();

            CorrectionGlobal.FilePath = this.textBox_databaseName.Text;
            CorrectionGlobal.DataFileType = DataFileType.CorrectionDb;
        }

        /// <summary>
        /// 动态校正的曝光数据库
        /// </summary>
        /// <param name="path">数据库路径</param>
        private void ImportMulitDB(string path)
        {
            // Multi-layer database outside V4: width and height first, then the file's layer
            // count, which must equal the card's. Only labels, the path and CorrectionGlobal are
            // updated, and the ID list Tag is cleared, so the multi-layer selector is emptied the
            // next time it is redrawn.
            MultiLayerCorrectionFileOperate.CoefFileOperate coefFileOperate = new MultiLayerCorrectionFileOperate.CoefFileOperate();

            int pixelColumns = 0, pixelRows = 0;
            bool Iscogreinfo = coefFileOperate.ReadScreenInfo(path, ref pixelColumns, ref pixelRows);//获取宽高
            if (!Iscogreinfo)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("OpenDataBaseFail", "打开数据库失败！"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }

            // The card's count is fetched before the file's count is read, so the card is queried
            // even when the file turns out to be unreadable.
            int layer = GetScanMulitLayer();

            int uploadLayers_db = 0;
            bool IslayerGet = coefFileOperate.GetUploadLayer(path, ref uploadLayers_db);
            if (!IslayerGet)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetUploadLayerFail", "获取多层校正层数失败！"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }

            if (!IsMulitLayerLegal(uploadLayers_db, layer))
            {
                return;
            }

            this.label_MulitTypeTip.Text = GetLanguageTip("FullGrayScale", "全灰阶");
            this.comboBoxWithTooltip_MulitScreenID.Tag = null;

            label_pixelRowCount.Text = pixelRows.ToString();
            label_pixelColumnCount.Text = pixelColumns.ToString();
            textBox_databaseName.Tag = this.textBox_databaseName.Text = path;
            CorrectionGlobal.ColumnCount = pixelColumns;
            CorrectionGlobal.RowCount = pixelRows;
            CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrection;
            CorrectionGlobal.FilePath = this.textBox_databaseName.Text;
        }

        /// <summary>
        /// 导入亮暗线数据库操作
        /// </summary>
        /// <param name="path">数据库路径</param>
        private void ImportBrightDarkLineDb(string path)
        {
            //得到普通数据库信息
            string strRemark = string.Empty;
            bool isSuccess= false;
            // .qal files are read by WriteOrReadLines into _listOutput, the records that
            // GetAdjustLines later filters, and the path and document coefficient type are
            // recorded after the read. Every other extension is handled as a line coefficient
            // file.
            if (new FileInfo(path).Extension.ToLower().Equals(".qal"))
            {
                WriteOrReadLines workOrReadLines = new WriteOrReadLines();
                if (!workOrReadLines.Readlines(path, out _listOutput))
                {
                    strRemark = GetLanguageTip("OpenBrightDarkLineAdjustFileFailed", "打开亮暗线调节文件失败") + "！";
                }
                CorrectionGlobal.FilePath = path;
                CorrectionGlobal.CorrectionCoefType = CoefType2.BrightDarkLineDoc;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("OpenAdjustLineFileFail", strRemark), custommessageboxicontype: MessageBoxIconType.Error);
            }
            else
            {
                 isSuccess=false;
                try
                {
                    // A file whose header fails the check is decrypted to a new file and checked
                    // again. From then on, the decrypted path is used to read the header and is
                    // stored in both global paths, while the textbox keeps the path the user
                    // chose.
                    BrightDarkLineFileOperate.CoefFileOperate coefFileOperate = new BrightDarkLineFileOperate.CoefFileOperate();
                    string desCoefPath = path;
                    //文件头判断
                    isSuccess = coefFileOperate.CheckCoefFileHeader(path);
                    if (!isSuccess)
                    {
                        //安全牌解密
                        string decodeFile;
                        isSuccess = coefFileOperate.BrightDarkLineFileDecryption(path, out decodeFile);
                        if (!isSuccess)
                        {
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("OpenBrightDarkLineFixCoefFileFailed", "文件解密失败！"), custommessageboxicontype: MessageBoxIconType.Error);
                            return;
                        }
                        isSuccess = coefFileOperate.CheckCoefFileHeader(decodeFile);
                        if (!isSuccess)
                        {
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("OpenBrightDarkLineFixCoefFileFailed", "文件错误,请核对文件！"), custommessageboxicontype: MessageBoxIconType.Error);
                            return;
                        }
                        desCoefPath = decodeFile;
                    }
                    //读取文件头信息
                    BrightDarkLineFileOperate.CoefFileHeader coefFileHeader = coefFileOperate.ReadCoefFileHeaderFromFile(desCoefPath);
                    // The size comes from the file header. Exceptions from here or from the
                    // decryption are logged and shown as a failure.
                    label_pixelRowCount.Text = coefFileHeader.screenHeight.ToString();
                    label_pixelColumnCount.Text = coefFileHeader.screenWidth.ToString();
                    CorrectionGlobal.ColumnCount = coefFileHeader.screenWidth;
                    CorrectionGlobal.RowCount = coefFileHeader.screenHeight;
                    CorrectionGlobal.BrightDarkLineFixFilePath = desCoefPath;
                    CorrectionGlobal.FilePath = desCoefPath;
                    CorrectionGlobal.CorrectionCoefType = CoefType2.BrightDarkLineFix;
                }
                catch (Exception ex)
                {
                    isSuccess = false;
                    strRemark = GetLanguageTip("OpenBrightDarkLineFixCoefFileFailed", "打开亮暗线修正系数文件失败") + "！";
                    SystemLogCtrl.Error(ex.Message);
                }
                if (!isSuccess)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("OpenAdjustLineFileFail", strRemark), custommessageboxicontype: MessageBoxIconType.Error);
                }
                else
                {
                    // Only a successful read updates the path box, so a failure leaves the
                    // previous path shown.
                    this.textBox_databaseName.Tag = path;
                    this.textBox_databaseName.Text = path;
                }
            }
        }

        /// <summary>
        /// 获取指定Key值的翻译文本
        /// </summary>
        /// <param name="key">指定Key值</param>
        /// <param name="defalu">默认文本</param>
        /// <returns>翻译文本</returns>
        private string GetLanguageTip(string key, string defalu)
        {
            // Falls back to the given default whenever the key is missing from the shared language
            // table.
            string restr = string.Empty;
            if (!CustomTransform.GetLanguageString(key, Frm_CorrectionConfig.HsLangTable, out restr))
            {
                restr = defalu;
            }
            return restr;
        }

        /// <summary>
        /// 校验全灰阶校正层数是否合法
        /// </summary>
        /// <param name="uploadLayers_db">数据库存取的全灰阶校正层数</param>
        /// <param name="uploadLayers_scan">配置文件存取的全灰阶校正层数</param>
        /// <returns>校验结果</returns>
        private bool IsMulitLayerLegal(int uploadLayers_db, int uploadLayers_scan)
        {
            // On non-ZigBee systems, the dynamic type fails when the file has more layers than the
            // card, and the multi-layer type fails when the counts differ. Example: file 6 with
            // card 4 fails both; file 4 with card 4 passes both; file 2 with card 4 passes only
            // the dynamic test. ZigBee systems accept any count.
            if (Nova.Lct.Framework.Global.Global.G_SystemType != Nova.Lct.Framework.Common.SystemType.ZigBee)
            {
                if (radioButton_DynamicCorrection.Checked && uploadLayers_db > uploadLayers_scan || radioButton_MultiLayerCorrectionDb.Checked && uploadLayers_db != uploadLayers_scan)
                {
                    // The message placeholders get the file's count first and the card's count
                    // second.
                    var multiCodeName = radioButton_MultiLayerCorrectionDb.Checked ? "UploadLayerScan" : "UploadDyanmicLayerScan";
                    var multiDefalu = radioButton_MultiLayerCorrectionDb.Checked ? "数据库支持的全灰阶校正层数({0})不等于当前接收卡支持的全灰阶校正层数({1})" : "数据库支持的全灰阶2.0层数({0})大于当前接收卡支持的全灰阶2.0层数({1})";
                    var totalMulitCodeTip = GetLanguageTip(multiCodeName, multiDefalu);
                    var pleaseCheck = GetLanguageTip("PleaseCheck", "请核对！");
                    var finaltip = String.Format(totalMulitCodeTip, uploadLayers_db.ToString(), uploadLayers_scan.ToString()) + pleaseCheck;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, finaltip, custommessageboxicontype: MessageBoxIconType.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取扫描板卡支持的全灰阶校正层数
        /// </summary>
        /// <returns>支持的全灰阶校正层数</returns>
        private int GetScanMulitLayer()
        {
            // The card's count is read here, from the fourth parent up (a UC_UploadCoef), for every caller.
            UC_UploadCoef uploadCoef = this.Parent.Parent.Parent.Parent as UC_UploadCoef;
            // In Comb mode the first display of the first physical entry is used. The raw count is
            // stored in MultiLightLayers_scan before the mapping below.
            CorrectionGlobal.MultiLightLayers_scan = CorrectionGlobal.GetUploadLayer(uploadCoef.ServerProxy, uploadCoef.SelectedPortName,
                CorrectionGlobal.ScreenOperationMode == SyveTra.CorrectionProtocol.ScreenOperationMode.Comb ? uploadCoef.PhyDisplayInfo.LedInfoDic.Values.ElementAt(0)[0] : uploadCoef.LEDDisplayInfo);
            // A reported count of 3 is returned as 4, while MultiLightLayers_scan keeps the raw 3;
            // every other count is returned unchanged.
            return CorrectionGlobal.MultiLightLayers_scan == 3 ? 4 : CorrectionGlobal.MultiLightLayers_scan;
        }

        /// <summary>
        /// 根据系数类型列表判断并设置控件
        /// </summary>
        /// <param name="listType">系数类型列表</param>
        private void SetComboBoxCoefType(List<SyveTra.GigabitSystem.Common.CoefType> listType)
        {
            // Builds the type list from the V4 file's types. With common and lowlum, index 0
            // selects common, and CorrectionCoefType ends as CommonCorrection. With lowlum alone,
            // selecting it sets LowLumCorrection through the change handler, and nothing
            // afterwards overrides that. With neither, the list stays empty and CorrectionCoefType
            // is left as it was.
            this.comboBox_CoefType.Items.Clear();
            DatabaseCoefType tmpCoef;
            if (listType.Contains(SyveTra.GigabitSystem.Common.CoefType.common))
            {
                tmpCoef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.common);
                this.comboBox_CoefType.Items.Add(tmpCoef);
                CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
            }
            if (listType.Contains(SyveTra.GigabitSystem.Common.CoefType.lowlum))
            {
                tmpCoef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.lowlum);
                this.comboBox_CoefType.Items.Add(tmpCoef);
                CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
            }
            this.comboBox_CoefType.ValueMember = "CurCoefType";
            this.comboBox_CoefType.DisplayMember = "CurCoefMes";
            if (this.comboBox_CoefType.Items.Count > 0)
            {
                this.comboBox_CoefType.SelectedIndex = 0;
            }
            if (this.comboBox_CoefType.Items.Count > 1)
            {
                CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
            }
        }

        /// <summary>
        /// 选择箱体变更
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">箱体变更事件参数</param>
        private void comboBox_cabinetID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The legacy path needs the cabinet accessor; the V4 path reopens the file. Both
            // update width, height and the current ID.
            if (CorrectionGlobal.IsV4DB)
            {
                updataLabelInfoNew();
            }
            else
            {
                updataLabelInfo();
            }
        }

        private void updataLabelInfoNew()
        {
            // Reopens the V4 file by its stored path and asks for information on the selected ID.
            // The database is closed inside the same condition, and a failed close counts as a
            // failure.
            if (!CorrectionV4DBOperation.OpenDB(textBox_databaseName.Tag.ToString()))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }
            CommonDBInfo commonDBInfo;
            bool IsSuccess = CorrectionV4DBOperation.GetDBInfo(out commonDBInfo, GetCabinetID());
            if (!IsSuccess || commonDBInfo == null || !CorrectionV4DBOperation.CloseDB())
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, GetLanguageTip("GetDBInfoEx", "获取数据库信息异常!"), custommessageboxicontype: MessageBoxIconType.Error);
                return;
            }
            // The selected ID's size replaces the file-wide size in the labels and in
            // CorrectionGlobal.
            label_pixelCols.Tag = commonDBInfo.Width;
            label_pixelRows.Tag = commonDBInfo.Height;
            if (this.label_pixelCols.Tag != null)
            {
                this.label_pixelCols.Text = this.label_pixelCols.Tag.ToString();
                CorrectionGlobal.ColumnCount = Convert.ToInt32(this.label_pixelCols.Tag);
            }

            if (this.label_pixelRows.Tag != null)
            {
                this.label_pixelRows.Text = this.label_pixelRows.Tag.ToString();
                CorrectionGlobal.RowCount = Convert.ToInt32(this.label_pixelRows.Tag);
            }
            CorrectionGlobal.CurrentScreenOrCabID = GetCabinetID();
        }

        /// <summary>
        /// 界面上显示信息更新，切换箱体id
        /// </summary>
        private void updataLabelInfo()
        {
            // Without an accessor from a legacy import there is nothing to query, so selection
            // changes before any import do nothing.
            if (_cabinetScreenAccssor == null)
            {
                return;
            }

            //打开全屏校正数据文件
            long pixCols, pixRows;
            string strDescription;
            Database.AccessDatabaseType eType;
            // Reloaded by path, because imports only close the database. A failed load is reported
            // through CompletedGetCoefsEvent as DB_CANNOTOPEN, even though no coefficient read was
            // requested.
            Database.CabinetDBOperateResType operateRes = _cabinetScreenAccssor.LoadDatabase(textBox_databaseName.Tag.ToString(), _dataBasePassWord, out strDescription, out pixCols, out pixRows, out eType);
            if (operateRes != Database.CabinetDBOperateResType.DB_SUCCESS)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }

            bool isSign;
            double singing;
            long pixelCols, pixelRows;
            DateTime lastModifyTime;
            string strLastOperator;
            // Only the pixel counts from the cabinet's record are used; the other outputs are
            // discarded.
            _cabinetScreenAccssor.GetCabinetInfo(GetCabinetID(), out isSign, out singing, out pixelCols, out pixelRows, out lastModifyTime, out strLastOperator);

            label_pixelCols.Tag = pixelCols;
            label_pixelRows.Tag = pixelRows;
            if (this.label_pixelCols.Tag != null)
            {
                this.label_pixelCols.Text = this.label_pixelCols.Tag.ToString();
                CorrectionGlobal.ColumnCount = Convert.ToInt32(this.label_pixelCols.Tag);
            }

            if (this.label_pixelRows.Tag != null)
            {
                this.label_pixelRows.Text = this.label_pixelRows.Tag.ToString();
                CorrectionGlobal.RowCount = Convert.ToInt32(this.label_pixelRows.Tag);
            }
            CorrectionGlobal.CabinetID = GetCabinetID();

            // Closed but kept, so the next selection change or GetCabinetCoefs can reload it.
            CloseCabinetDB(false);
        }

        private void comboBox_CoefType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Common allows DVI upload; low-grey disables the DVI button. SetUploadMode resets the
            // choice to serial in both cases.
            DatabaseCoefType tmp = (DatabaseCoefType)this.comboBox_CoefType.SelectedItem;
            switch (tmp.CurCoefType)
            {
                case SyveTra.GigabitSystem.Common.CoefType.common:
                    this._curcoeftype = SyveTra.GigabitSystem.Common.CoefType.common;
                    CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                    SetUploadMode(true);
                    break;
                case SyveTra.GigabitSystem.Common.CoefType.lowlum:
                    this._curcoeftype = SyveTra.GigabitSystem.Common.CoefType.lowlum;
                    CorrectionGlobal.CorrectionCoefType = CoefType2.LowLumCorrection;
                    SetUploadMode(false);
                    break;
            }
        }

        /// <summary>
        /// 选择逐点校正数据类型控件状态切换
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">状态切换事件</param>
        private void radioButton_CorrectionDb_CheckedChanged(object sender, EventArgs e)
        {
            // The per-point type hides the multi-layer panel and resets upload to serial with DVI
            // allowed. CheckedChanged runs both for the button that gains the check and for the
            // one that loses it, so one switch runs two of these handlers.
            InitControls(false, true);
        }

        /// <summary>
        /// 选择亮暗线数据类型控件状态切换
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">状态切换事件</param>
        private void radioButton_BrightDarkLineDb_CheckedChanged(object sender, EventArgs e)
        {
            // The bright-dark type shows the multi-layer panel and resets to serial upload with
            // DVI disabled.
            InitControls(true, false);
        }

        #region 亮暗线

        /// <summary>
        /// 通过校正页面获取亮暗线调节系数
        /// </summary>
        /// <param name="selectScanbdAreaInfos">所有选中区域的信息</param>
        /// <returns>返回获取的系数</returns>
        public BaseCoef GetBrightDarkLineCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            //亮暗线调节校正系数
            if (_uploadMode == UploadMode.SerialPort)
            {
                // Serial upload builds the coefficients from the selection through
                // CorrectionGlobal's newer reader. DVI reads the line-fix file path stored by
                // ImportBrightDarkLineDb, which can be the decrypted copy.
                return CorrectionGlobal.GetBrightDarkLineCoefsFromFileNew(selectScanbdAreaInfos, ledScreenInfo);
            }
            else
            {
                return CorrectionGlobal.GetBrightDarkLineCoefsFromFile(CorrectionGlobal.BrightDarkLineFixFilePath, selectScanbdAreaInfos, ledScreenInfo);
            }
        }

        #endregion

        /// <summary>
        /// 获取普通校正系数（逐点校正数据）
        /// </summary>
        /// <param name="selectScanbdAreaInfos">所有选中区域的信息</param>
        /// <returns>返回获取的系数</returns>
        public BaseCoef GetCommonCorrectionCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Serial upload returns placeholders without coefficient data; DVI reads every
            // selected area from the file named in the path box.
            if (_uploadMode == UploadMode.SerialPort)
            {
                return GetCommonCorrectionCoefsFromFileNew(selectScanbdAreaInfos, ledScreenInfo);
            }
            else
            {
                return GetCommonCorrectionCoefsFromFile(this.textBox_databaseName.Text, selectScanbdAreaInfos, ledScreenInfo);
            }
        }

        /// <summary>
        /// 获取低灰校正系数
        /// </summary>
        /// <param name="selectScanbdAreaInfos">所有选中区域的信息</param>
        /// <returns>返回获取的系数</returns>
        public BaseCoef GetLowLumCorrectionCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Same split as the common getter: serial upload returns placeholders, DVI reads the
            // low-grey table of the file in the path box.
            if (_uploadMode == UploadMode.SerialPort)
            {
                return GetLowLumCorrectionCoefsFromFileNew(selectScanbdAreaInfos, ledScreenInfo);
            }
            else
            {
                return GetLowLumCorrectionCoefsFromFile(this.textBox_databaseName.Text, selectScanbdAreaInfos, ledScreenInfo);
            }
        }

        #region 自适应校正系数

        /// <summary>
        /// 通过校正页面获取自适应校正相关的曝光系数
        /// </summary>
        /// <param name="multiLayerAreaCoefFileHeader">自适应相关头信息</param>
        /// <param name="multiLayerBrightCoef">获取的曝光系数结果</param>
        /// <param name="commonCorrectionCoef">获取的逐点校正系数结果</param>
        /// <param name="selectScanbdAreaInfos">所有选中区域的信息</param>
        /// <param name="ledScreenInfo">屏幕信息</param>
        /// <returns>返回是否成功，成功：1；失败：0；可继续失败：2</returns>
        public int GetMultiLayerCorrectionCoefsFromFile(ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader, ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // Both modes read from the path shown in the box; only the CorrectionGlobal routine
            // differs.
            if (_uploadMode == UploadMode.SerialPort)
            {
                return CorrectionGlobal.GetMultiLayerCorrectionCoefsFromFileNew(this.textBox_databaseName.Text, ref multiLayerAreaCoefFileHeader, ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
            }
            else
            {
                return CorrectionGlobal.GetMultiLayerCorrectionCoefsFromFile(this.textBox_databaseName.Text, ref multiLayerAreaCoefFileHeader, ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
            }
        }

        /// <summary>
        /// 获取动态相关曝光系数
        /// </summary>
        public int GetDynamicCoefsFromFile(ref DynamicAreaCoefFileHeader dynamicAreaCoefFileHeader, ref DynamicCorrectionCoef dynamicCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // Dynamic data uses the same routine for both upload modes.
            return CorrectionGlobal.GetDynamicCorrectionCoefsFromFileNew(this.textBox_databaseName.Text, ref dynamicAreaCoefFileHeader, ref dynamicCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
        }

        /// <summary>
        /// 获取自适应曝光系数
        /// </summary>
        /// <param name="multiLayerBrightCoef">获取的曝光系数结果</param>
        /// <param name="commonCorrectionCoef">获取的逐点校正系数结果</param>
        /// <param name="selectScanbdAreaInfos">所有选中区域的信息</param>
        /// <param name="ledScreenInfo">屏幕信息</param>
        /// <returns>返回是否成功，成功：1；失败：0；可继续失败：2</returns>
        public int GetMultiLayerCorrectionCoefsFromFile(ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // This overload has no header output and does not look at the upload mode.
            return CorrectionGlobal.GetMultiLayerCorrectionCoefsFromFile(this.textBox_databaseName.Text, ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
        }

        #endregion

        /// <summary>
        /// 创建全屏显示屏数据文件访问对象
        /// </summary>
        private void CreateFullScreenAccessor()
        {
            // The previous upload-time accessor is closed and dropped first. The password field is
            // overwritten to match the file kind, which also changes what the GetCoefs path uses
            // afterwards.
            FreeFullScreenAccessor();

            //创建文件管理对象
            if (_fileType == EnumFileType.Access)
            {
                _fullScreenAccessor2 = new FullScreenAccessor();
                _dataBasePassWord = "<mdb-password>";
            }
            if (_fileType == EnumFileType.Sqlite)
            {
                _fullScreenAccessor2 = new FullScreenSqliteHandler();
                _dataBasePassWord = "<sqlite-password>";
            }
        }

        /// <summary>
        /// Closes and drops the upload-time full-screen accessor; does nothing when none exists.
        /// </summary>
        private void FreeFullScreenAccessor()
        {
            if (_fullScreenAccessor2 != null)
            {
                _fullScreenAccessor2.CloseDatabase();
                _fullScreenAccessor2 = null;
            }
        }

        /// <summary>
        /// Cabinet counterpart of CreateFullScreenAccessor, with the same password update.
        /// </summary>
        private void CreateCabinetScreenAccessor()
        {
            FreeCabinetScreenAccessor();

            if (_fileType == EnumFileType.Access)
            {
                _cabinetScreenAccssor2 = new CabinetScreenAccessor();
                _dataBasePassWord = "<mdb-password>";
            }
            if (_fileType == EnumFileType.Sqlite)
            {
                _cabinetScreenAccssor2 = new CabinetSqliteHandler();
                _dataBasePassWord = "<sqlite-password>";
            }
        }

        /// <summary>
        /// Closes and drops the upload-time cabinet accessor; does nothing when none exists.
        /// </summary>
        private void FreeCabinetScreenAccessor()
        {
            if (_cabinetScreenAccssor2 != null)
            {
                _cabinetScreenAccssor2.CloseDatabase();
                _cabinetScreenAccssor2 = null;
            }
        }

        /// <summary>
        /// 异步读取数据库文件
        /// </summary>
        /// <param name="coefType">系数类型</param>
        private void GetCabinetCoefsInfo(CoefType2 coefType)
        {
            // Reads the whole cabinet from (0,0): with width 64 and height 32, the inclusive
            // corners are 0,0 and 63,31. The start position given to the calling reader is not
            // used here, and the tuple holds whatever the read put in its outputs.
            long sw = (long)_getCabinetCoefsInfoArgs[0];
            long sh = (long)_getCabinetCoefsInfoArgs[1];

            CabinetScreenAccessor.CabinetCoefsInfo tmpCoefsInfo = null;
            List<Point> tmpEmptyList = null;
            if (coefType == CoefType2.LowLumCorrection)
            {
                _cabinetScreenAccssor2.ReadCoefficientsLowLum(_cabinetID, 0, 0, sw - 1, sh - 1, out tmpCoefsInfo, out tmpEmptyList);
            }
            else
            {
                _cabinetScreenAccssor2.ReadCoefficients(_cabinetID, 0, 0, sw - 1, sh - 1, out tmpCoefsInfo, out tmpEmptyList);
            }
            _cabinetCoefResult = new Tuple<CabinetScreenAccessor.CabinetCoefsInfo, List<Point>>(tmpCoefsInfo, tmpEmptyList);
        }

        /// <summary>
        /// Exceptions from the background read are logged and swallowed, so the work ends normally,
        /// and _cabinetCoefResult keeps its earlier value.
        /// </summary>
        private void bWorker_DoWork_Commmon_Cabinet(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetCabinetCoefsInfo(CoefType2.CommonCorrection);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }

        private void bWorker_DoWork_LowLum_Cabinet(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetCabinetCoefsInfo(CoefType2.LowLumCorrection);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }

        /// <summary>
        /// Stops and clears the work object before waking the reader blocked on
        /// _autoResetEventCabinet.
        /// </summary>
        private void bWorker_RunWorkerCompleted_Cabinet(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_asyncWork != null)
            {
                _asyncWork.Stop();
                _asyncWork = null;
            }
            _autoResetEventCabinet.Set();
        }

        /// <summary>
        /// 从普通校正数据中获取选中区域的数据（逐点校正数据）
        /// </summary>
        /// <param name="startX">开始列</param>
        /// <param name="startY">开始行</param>
        /// <param name="width">需要获取的宽度</param>
        /// <param name="height">需要获取的高度</param>
        /// <param name="coefArray">返回获取的系数，返回的列表顺序按照顺序行，再列的方式</param>
        /// <param name="emptyList">返回不存在测试点系数位置列表</param>
        private void ReadCommonCorrectionCoefFromFile(long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // The cast relies on a legacy import having stored the type. Screen databases wait on
            // the shared read event; cabinet databases run the read in the background and wait for
            // its completion.
            Database.AccessDatabaseType eType = (Database.AccessDatabaseType)this.label_databaseType.Tag;
            if (eType == Database.AccessDatabaseType.Screen)
            {
                // Waits up to 300000 ms (5 * 60 * 1000) for CommonCoefReadEvent, which
                // FullScreenAccessor_ReadCoefsCompletedEvent sets after storing the zone. No read
                // is started here, and on timeout the copied fields hold their earlier values.
                _fullScreenAccessor2.ReadCoefsCompletedEvent += new Database.ReadCoefsCompletedEventHandler(FullScreenAccessor_ReadCoefsCompletedEvent);
                CorrectionGlobal.CommonCoefReadEvent.WaitOne(5 * 60 * 1000);
                coefArray = _coefArrayTmp;
                emptyList = _emptyListTmp;
                _fullScreenAccessor2.ReadCoefsCompletedEvent -= new Database.ReadCoefsCompletedEventHandler(FullScreenAccessor_ReadCoefsCompletedEvent);
            }
            else
            {
                // Width and height are boxed as long for GetCabinetCoefsInfo; startX and startY
                // are not passed on.
                _getCabinetCoefsInfoArgs = new object[] { width, height };
                _asyncWork = new AsyncWork(bWorker_DoWork_Commmon_Cabinet, bWorker_RunWorkerCompleted_Cabinet);
                _asyncWork.Start();
                // Blocks until bWorker_RunWorkerCompleted_Cabinet sets the event; this wait has no
                // timeout.
                _autoResetEventCabinet.WaitOne();
                coefArray = _cabinetCoefResult.Item1.Coefficients;
                emptyList = _cabinetCoefResult.Item2;
            }
        }

        /// <summary>
        /// 从Access普通校正数据中读取选中区域范围内校正数据（逐点校正数据）
        /// </summary>
        /// <param name="filePath">数据库校正文件</param>
        /// <param name="startX">开始X坐标（省略）</param>
        /// <param name="startY">开始Y坐标（省略）</param>
        /// <param name="width">选区宽度（省略）</param>
        /// <param name="height">选区高度（省略）</param>
        /// <param name="coefArray">返回系数列表</param>
        /// <param name="emptyList">返回范围内无测量点系数位置</param>
        /// <returns>执行成功-Success;失败-其他错误</returns>
        private Database.DBOperationType ReadCoficients_access(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // Starts as DB_OTHERS and becomes DB_DATALACK or Success below. An exception anywhere
            // sets it back to DB_OTHERS and leaves coefArray null.
            Database.DBOperationType res = Database.DBOperationType.DB_OTHERS;

            coefArray = null;
            emptyList = new List<Point>();

            ushort[] readedCoefArray;
            long pixelRows = height;
            long pixelColumns = width;
            // One slot per pixel with nine coefficients each: a 4 by 2 area has cnt 8 and a
            // 72-element array.
            long cnt = pixelRows * pixelColumns;
            //每个点包含9个系数
            readedCoefArray = new ushort[cnt * 9];
            try
            {
                //构造select语句
                string strSelect = "select * from Coefficients where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                                             + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString();

                // The query bounds are inclusive: startY 10 with height 2 selects rows 10 and 11.
                string strCon = string.Format("Data Source = {0};User Id = admin;Password = {1};", filePath, this._dataBasePassWord);

                // An empty result is reported as DB_NOFOUND_SPECIFIEDDATA before any record is
                // used.
                OleDbDataReader dataReader = DbHelperFactory.GetDb(Lx.CSharp.Common.Other.Enum.DbType.SqlServer).ExecuteReader(strCon, CommandType.Text, strSelect) as OleDbDataReader;
                if (!dataReader.HasRows)
                {
                    return Database.DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                //将读取到的数据绑定到一个BindingSource上,其中包含的将是一个DbDataRecord数组集合.
                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = dataReader;
                //获取读取到的系数个数
                int rowCount = bindingSource.List.Count;

                //得到系数的列索引
                DbDataRecord dbDataRecord = (DbDataRecord)bindingSource.List[0];
                // The ordinals are looked up once from the first record and reused for every row.
                int colIndex = dbDataRecord.GetOrdinal("PixelCol");
                int rowIndex = dbDataRecord.GetOrdinal("PixelRow");
                int x1 = dbDataRecord.GetOrdinal("x1");
                int x5 = dbDataRecord.GetOrdinal("x5");
                int x9 = dbDataRecord.GetOrdinal("x9");
                int x2 = dbDataRecord.GetOrdinal("x2");
                int x6 = dbDataRecord.GetOrdinal("x6");
                int x10 = dbDataRecord.GetOrdinal("x10");
                int x4 = dbDataRecord.GetOrdinal("x4");
                int x7 = dbDataRecord.GetOrdinal("x7");
                // The ninth coefficient comes from column x11. The nine columns are placed in the
                // order x1, x5, x9, x2, x6, x10, x4, x7, x11.
                int x14 = dbDataRecord.GetOrdinal("x11");

                //没有足够的点数，不足的点以某行的某个点为模板，
                //左上角的测量点坐标为（1，1），默认模板为（1，1）
                //如果测量点不够，需要查找出测量点不够
                if (rowCount < cnt)
                {
                    // Fewer records than pixels is not yet an error: the read continues and
                    // returns DB_DATALACK with the data it has. More records than pixels returns
                    // DB_OVERFLOW at once.
                    res = Database.DBOperationType.DB_DATALACK;
                }

                //如果大于那么报错
                if (rowCount > cnt)
                {
                    //rowCount大于实际数据点数（测试点不存在，非法）
                    return Database.DBOperationType.DB_OVERFLOW;
                }

                // Maps each pixel slot to the index of the record that holds it. Example with
                // startX 100, startY 10 and width 4: a record at column 102, row 11 lands in slot
                // (11 - 10) * 4 + 102 - 100 = 6. Slots at or past cnt are skipped.
                int[] CoefFlag = new int[cnt];

                long col = 0;
                long row = 0;
                long index = 0;
                for (int i = 0; i < rowCount; i++)
                {
                    dbDataRecord = (DbDataRecord)bindingSource.List[i];
                    col = Convert.ToInt64(dbDataRecord.GetValue(colIndex));
                    row = Convert.ToInt64(dbDataRecord.GetValue(rowIndex));
                    index = (row - startY) * pixelColumns + col - startX;

                    //不存在的测量点，直接丢弃
                    if (index >= cnt)
                    {
                        continue;
                    }

                    CoefFlag[index] = i;
                }

                // With points missing, every slot still at 0, except the first record's own slot,
                // is listed in emptyList with screen coordinates and marked -1. Zero is both the
                // default for an unfilled slot and the index of the first record, which is why
                // that record's slot is excluded.
                if (res == Database.DBOperationType.DB_DATALACK)
                {
                    //获取填充模板系数
                    int colTemp = 0;
                    int rowTemp = 0;
                    dbDataRecord = (DbDataRecord)bindingSource.List[0];
                    long lTmpCol = Convert.ToInt64(dbDataRecord.GetValue(colIndex));
                    long lTmpRow = Convert.ToInt64(dbDataRecord.GetValue(rowIndex));
                    long lTmpIndex = (int)((lTmpRow - startY) * pixelColumns + lTmpCol - startX);

                    //添加一个模板系数
                    for (int i = 0; i < cnt; i++)
                    {
                        //找到不符合条件的数据
                        if (CoefFlag[i] == 0)
                        {
                            // Slot back to coordinates: slot 6 with width 4 is row 1, column 2, so
                            // screen point (102,11) for the example start.
                            rowTemp = (int)(i / pixelColumns);
                            colTemp = i % (int)pixelColumns;
                            rowTemp = (int)(rowTemp + startY);
                            colTemp = (int)(colTemp + startX);

                            if (i != lTmpIndex)
                            {
                                //光可测量
                                emptyList.Add(new Point(colTemp, rowTemp));
                                CoefFlag[i] = -1;
                            }
                        }
                    }
                }

                // Slots marked -1 are skipped and keep zeros. Every other slot copies its record's
                // nine values, clamped by ConvertToUInt16.
                int coefIndex = 0;
                int index1 = 0;
                for (int i = 0; i < cnt; i++)
                {
                    coefIndex = i * 9;
                    index1 = CoefFlag[i];
                    if (index1 == -1)
                    {
                        //不需要处理
                        continue;
                    }

                    dbDataRecord = (DbDataRecord)bindingSource.List[index1];
                    readedCoefArray[coefIndex] = ConvertToUInt16(dbDataRecord.GetValue(x1));
                    readedCoefArray[coefIndex + 1] = ConvertToUInt16(dbDataRecord.GetValue(x5));
                    readedCoefArray[coefIndex + 2] = ConvertToUInt16(dbDataRecord.GetValue(x9));
                    readedCoefArray[coefIndex + 3] = ConvertToUInt16(dbDataRecord.GetValue(x2));
                    readedCoefArray[coefIndex + 4] = ConvertToUInt16(dbDataRecord.GetValue(x6));
                    readedCoefArray[coefIndex + 5] = ConvertToUInt16(dbDataRecord.GetValue(x10));
                    readedCoefArray[coefIndex + 6] = ConvertToUInt16(dbDataRecord.GetValue(x4));
                    readedCoefArray[coefIndex + 7] = ConvertToUInt16(dbDataRecord.GetValue(x7));
                    readedCoefArray[coefIndex + 8] = ConvertToUInt16(dbDataRecord.GetValue(x14));
                }

                //关闭dbDataRecord来释放数据库连接
                dataReader.Close();
                dataReader.Dispose();

                coefArray = readedCoefArray;

                // DB_DATALACK is returned with coefArray filled, so callers get the partial data
                // together with the missing points.
                if (res != Database.DBOperationType.DB_DATALACK)
                {
                    res = Database.DBOperationType.Success;
                }
            }
            catch (System.Exception)
            {
                res = Database.DBOperationType.DB_OTHERS;
            }

            return res;
        }

        /// <summary>
        /// Clamps to the range 0 to 4095: 5000 becomes 4095, and values that Convert cannot turn
        /// into an unsigned 16-bit number, such as -1, DBNull or text, also become 4095.
        /// </summary>
        private ushort ConvertToUInt16(Object coef)
        {
            ushort ret = 4095;
            try
            {
                ret = Convert.ToUInt16(coef);
                if (ret > 4095)
                {
                    ret = 4095;
                }
            }
            catch (System.Exception)
            {
                ret = 4095;
            }
            return ret;
        }

        /// <summary>
        /// 从Access低灰校正数据中读取选中区域范围内校正数据
        /// </summary>
        /// <param name="filePath">数据库校正文件</param>
        /// <param name="startX">开始X坐标（省略）</param>
        /// <param name="startY">开始Y坐标（省略）</param>
        /// <param name="width">选区宽度（省略）</param>
        /// <param name="height">选区高度（省略）</param>
        /// <param name="coefArray">返回系数列表</param>
        /// <param name="emptyList">返回范围内无测量点系数位置</param>
        /// <returns>执行成功-Success;失败-其他错误</returns>
        private Database.DBOperationType ReadCoficientsLowLum_access(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // Low-grey twin of ReadCoficients_access: same slot mapping, missing-point handling
            // and result codes, but it reads the CoefficientsLowLum table.
            Database.DBOperationType res = Database.DBOperationType.DB_OTHERS;

            coefArray = null;
            emptyList = new List<Point>();

            ushort[] readedCoefArray;
            long pixelRows = height;
            long pixelColumns = width;
            long cnt = pixelRows * pixelColumns;
            //每个点包含9个系数
            readedCoefArray = new ushort[cnt * 9];
            try
            {
                //构造select语句
                string strSelect = "select * from CoefficientsLowLum where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                                             + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString();

                string strCon = string.Format("Data Source = {0};User Id = admin;Password = {1};", filePath, this._dataBasePassWord);

                OleDbDataReader dataReader = DbHelperFactory.GetDb(Lx.CSharp.Common.Other.Enum.DbType.SqlServer).ExecuteReader(strCon, CommandType.Text, strSelect) as OleDbDataReader;
                if (!dataReader.HasRows)
                {
                    return Database.DBOperationType.DB_NOFOUND_SPECIFIEDDATA;
                }

                //将读取到的数据绑定到一个BindingSource上,其中包含的将是一个DbDataRecord数组集合.
                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = dataReader;
                //获取读取到的系数个数
                int rowCount = bindingSource.List.Count;

                //得到系数的列索引
                DbDataRecord dbDataRecord = (DbDataRecord)bindingSource.List[0];
                int colIndex = dbDataRecord.GetOrdinal("PixelCol");
                int rowIndex = dbDataRecord.GetOrdinal("PixelRow");
                int x1 = dbDataRecord.GetOrdinal("x1");
                int x5 = dbDataRecord.GetOrdinal("x5");
                int x9 = dbDataRecord.GetOrdinal("x9");
                int x2 = dbDataRecord.GetOrdinal("x2");
                int x6 = dbDataRecord.GetOrdinal("x6");
                int x10 = dbDataRecord.GetOrdinal("x10");
                int x4 = dbDataRecord.GetOrdinal("x4");
                int x7 = dbDataRecord.GetOrdinal("x7");
                int x14 = dbDataRecord.GetOrdinal("x11");

                //没有足够的点数，不足的点以某行的某个点为模板，
                //左上角的测量点坐标为（1，1），默认模板为（1，1）
                //如果测量点不够，需要查找出测量点不够
                if (rowCount < cnt)
                {
                    res = Database.DBOperationType.DB_DATALACK;
                }

                //如果大于那么报错
                if (rowCount > cnt)
                {
                    //rowCount大于实际数据点数（测试点不存在，非法）
                    return Database.DBOperationType.DB_OVERFLOW;
                }

                int[] CoefFlag = new int[cnt];

                long col = 0;
                long row = 0;
                long index = 0;
                for (int i = 0; i < rowCount; i++)
                {
                    dbDataRecord = (DbDataRecord)bindingSource.List[i];
                    col = Convert.ToInt64(dbDataRecord.GetValue(colIndex));
                    row = Convert.ToInt64(dbDataRecord.GetValue(rowIndex));
                    index = (row - startY) * pixelColumns + col - startX;

                    //不存在的测量点，直接丢弃
                    if (index >= cnt)
                    {
                        continue;
                    }

                    CoefFlag[index] = i;
                }

                if (res == Database.DBOperationType.DB_DATALACK)
                {
                    //获取填充模板系数
                    int colTemp = 0;
                    int rowTemp = 0;
                    dbDataRecord = (DbDataRecord)bindingSource.List[0];
                    long lTmpCol = Convert.ToInt64(dbDataRecord.GetValue(colIndex));
                    long lTmpRow = Convert.ToInt64(dbDataRecord.GetValue(rowIndex));
                    long lTmpIndex = (int)((lTmpRow - startY) * pixelColumns + lTmpCol - startX);

                    //添加一个模板系数
                    for (int i = 0; i < cnt; i++)
                    {
                        //找到不符合条件的数据
                        if (CoefFlag[i] == 0)
                        {
                            rowTemp = (int)(i / pixelColumns);
                            colTemp = i % (int)pixelColumns;
                            rowTemp = (int)(rowTemp + startY);
                            colTemp = (int)(colTemp + startX);

                            if (i != lTmpIndex)
                            {
                                //光可测量
                                emptyList.Add(new Point(colTemp, rowTemp));
                                CoefFlag[i] = -1;
                            }
                        }
                    }
                }


                int coefIndex = 0;
                int index1 = 0;
                for (int i = 0; i < cnt; i++)
                {
                    coefIndex = i * 9;
                    index1 = CoefFlag[i];
                    if (index1 == -1)
                    {
                        //不需要处理
                        continue;
                    }

                    dbDataRecord = (DbDataRecord)bindingSource.List[index1];
                    readedCoefArray[coefIndex] = ConvertToUInt16(dbDataRecord.GetValue(x1));
                    readedCoefArray[coefIndex + 1] = ConvertToUInt16(dbDataRecord.GetValue(x5));
                    readedCoefArray[coefIndex + 2] = ConvertToUInt16(dbDataRecord.GetValue(x9));
                    readedCoefArray[coefIndex + 3] = ConvertToUInt16(dbDataRecord.GetValue(x2));
                    readedCoefArray[coefIndex + 4] = ConvertToUInt16(dbDataRecord.GetValue(x6));
                    readedCoefArray[coefIndex + 5] = ConvertToUInt16(dbDataRecord.GetValue(x10));
                    readedCoefArray[coefIndex + 6] = ConvertToUInt16(dbDataRecord.GetValue(x4));
                    readedCoefArray[coefIndex + 7] = ConvertToUInt16(dbDataRecord.GetValue(x7));
                    readedCoefArray[coefIndex + 8] = ConvertToUInt16(dbDataRecord.GetValue(x14));
                }

                //关闭dbDataRecord来释放数据库连接
                dataReader.Close();
                dataReader.Dispose();

                coefArray = readedCoefArray;

                if (res != Database.DBOperationType.DB_DATALACK)
                {
                    res = Database.DBOperationType.Success;
                }
            }
            catch (System.Exception)
            {
                res = Database.DBOperationType.DB_OTHERS;
            }

            return res;
        }



        /// <summary>
        /// 从普通校正数据中获取选中区域的数据（逐点校正数据）
        /// </summary>
        /// <param name="startX">开始列</param>
        /// <param name="startY">开始行</param>
        /// <param name="width">需要获取的宽度</param>
        /// <param name="height">需要获取的高度</param>
        /// <param name="coefArray">返回获取的系数，返回的列表顺序按照顺序行，再列的方式</param>
        /// <param name="emptyList">返回不存在测试点系数位置列表</param>
        private Database.DBOperationType ReadCoficients(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // SQLite reader for the common table. Records come ordered by row, then column, and
            // are stored in arrival order from slot 0, not at the slot their coordinates name.
            // Each set of nine values is decoded by DeEncryptionCoefByOffset first, and emptyList
            // is always returned empty.
            coefArray = null;
            emptyList = new List<Point>();

            ushort[] readedCoefArray;
            long pixelRows = height;
            long pixelColumns = width;
            long cnt = pixelRows * pixelColumns;

            //每个点包含9个系数
            readedCoefArray = new ushort[cnt * 9];
            //构造select语句
            string strSelect = "select * from Coefficients where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                                         + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString() + " order by PixelRow,PixelCol";

            // SQLite connection string with Version 3 and the stored password.
            string strCon = string.Format("Data Source = {0};Version = 3;Password = {1}", filePath, this._dataBasePassWord);

            try
            {
                DbDataReader reader = DbHelperFactory.GetDb(Lx.CSharp.Common.Other.Enum.DbType.SqLite).ExecuteReader(strCon, CommandType.Text, strSelect);
                int index = 0;
                int PixelCol = 0;
                int PixelRow = 0;
                while (reader.Read())
                {
                    PixelCol = Int32.Parse(reader["PixelCol"].ToString());
                    PixelRow = Int32.Parse(reader["PixelRow"].ToString());
                    int[] coeffeints = new int[] { Int32.Parse(reader["x1"].ToString()),Int32.Parse(reader["x5"].ToString()),Int32.Parse(reader["x9"].ToString()),
                        Int32.Parse(reader["x2"].ToString()),Int32.Parse(reader["x6"].ToString()),Int32.Parse(reader["x10"].ToString()),
                        Int32.Parse(reader["x4"].ToString()),Int32.Parse(reader["x7"].ToString()),Int32.Parse(reader["x11"].ToString())};
                    DeEncryptionCoefByOffset(PixelCol, PixelRow, 0, coeffeints);
                    readedCoefArray[index * 9] = (ushort)coeffeints[0];
                    readedCoefArray[index * 9 + 1] = (ushort)coeffeints[1];
                    readedCoefArray[index * 9 + 2] = (ushort)coeffeints[2];
                    readedCoefArray[index * 9 + 3] = (ushort)coeffeints[3];
                    readedCoefArray[index * 9 + 4] = (ushort)coeffeints[4];
                    readedCoefArray[index * 9 + 5] = (ushort)coeffeints[5];
                    readedCoefArray[index * 9 + 6] = (ushort)coeffeints[6];
                    readedCoefArray[index * 9 + 7] = (ushort)coeffeints[7];
                    readedCoefArray[index * 9 + 8] = (ushort)coeffeints[8];
                    index++;
                }
                reader.Close();
                reader.Dispose();

                // A short result returns DB_DATALACK with coefArray still null, so callers get no
                // partial data from this reader.
                if (index < cnt)
                {
                    return Database.DBOperationType.DB_DATALACK;
                }
                if (index > cnt)
                {
                    return Database.DBOperationType.DB_OVERFLOW;
                }

                coefArray = readedCoefArray;

                return Database.DBOperationType.Success;
            }
            catch (System.Exception)
            {
                return Database.DBOperationType.DB_OTHERS;
            }
        }

        /// <summary>
        /// Low-grey twin of ReadCoficients over the CoefficientsLowLum table, with the same
        /// decoding and result codes.
        /// </summary>
        private Database.DBOperationType ReadCoficientsLowLum(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            coefArray = null;
            emptyList = new List<Point>();

            ushort[] readedCoefArray;
            long pixelRows = height;
            long pixelColumns = width;
            long cnt = pixelRows * pixelColumns;

            //每个点包含9个系数
            readedCoefArray = new ushort[cnt * 9];
            //构造select语句
            string strSelect = "select * from CoefficientsLowLum where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                                         + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString() + " order by PixelRow,PixelCol";

            string strCon = string.Format("Data Source = {0};Version = 3;Password = {1}", filePath, this._dataBasePassWord);

            try
            {
                DbDataReader reader = DbHelperFactory.GetDb(Lx.CSharp.Common.Other.Enum.DbType.SqLite).ExecuteReader(strCon, CommandType.Text, strSelect);
                int index = 0;
                int PixelCol = 0;
                int PixelRow = 0;
                while (reader.Read())
                {
                    PixelCol = Int32.Parse(reader["PixelCol"].ToString());
                    PixelRow = Int32.Parse(reader["PixelRow"].ToString());
                    int[] coeffeints = new int[] { Int32.Parse(reader["x1"].ToString()),Int32.Parse(reader["x5"].ToString()),Int32.Parse(reader["x9"].ToString()),
                        Int32.Parse(reader["x2"].ToString()),Int32.Parse(reader["x6"].ToString()),Int32.Parse(reader["x10"].ToString()),
                        Int32.Parse(reader["x4"].ToString()),Int32.Parse(reader["x7"].ToString()),Int32.Parse(reader["x11"].ToString())};
                    DeEncryptionCoefByOffset(PixelCol, PixelRow, 0, coeffeints);
                    readedCoefArray[index * 9] = (ushort)coeffeints[0];
                    readedCoefArray[index * 9 + 1] = (ushort)coeffeints[1];
                    readedCoefArray[index * 9 + 2] = (ushort)coeffeints[2];
                    readedCoefArray[index * 9 + 3] = (ushort)coeffeints[3];
                    readedCoefArray[index * 9 + 4] = (ushort)coeffeints[4];
                    readedCoefArray[index * 9 + 5] = (ushort)coeffeints[5];
                    readedCoefArray[index * 9 + 6] = (ushort)coeffeints[6];
                    readedCoefArray[index * 9 + 7] = (ushort)coeffeints[7];
                    readedCoefArray[index * 9 + 8] = (ushort)coeffeints[8];
                    index++;
                }
                reader.Close();
                reader.Dispose();

                if (index < cnt)
                {
                    return Database.DBOperationType.DB_DATALACK;
                }
                if (index > cnt)
                {
                    return Database.DBOperationType.DB_OVERFLOW;
                }

                coefArray = readedCoefArray;

                return Database.DBOperationType.Success;
            }
            catch (System.Exception)
            {
                return Database.DBOperationType.DB_OTHERS;
            }
        }

        /// <summary>
        /// 从选中区域校正数据进行解密
        /// </summary>
        private static void DeEncryptionCoefByOffset(int cols, int rows, int offset, int[] coef)
        {
            // Only points whose column and row both fall in the lower half of a 16-pixel block are
            // decoded: (3,5) and (3,20) are, since 20 % 16 = 4, while (9,5) is left as stored. The
            // nine values at offset are decoded together as a 3 by 3 matrix and written back in
            // place.
            int[] tmpCoefs = new int[9];
            if (cols % 16 < 8 && rows % 16 < 8)
            {
                tmpCoefs[0] = coef[offset + 0];
                tmpCoefs[1] = coef[offset + 1];
                tmpCoefs[2] = coef[offset + 2];
                tmpCoefs[3] = coef[offset + 3];
                tmpCoefs[4] = coef[offset + 4];
                tmpCoefs[5] = coef[offset + 5];
                tmpCoefs[6] = coef[offset + 6];
                tmpCoefs[7] = coef[offset + 7];
                tmpCoefs[8] = coef[offset + 8];
                int[] res = DeEncryptionCoef(tmpCoefs);

                coef[offset + 0] = res[0];
                coef[offset + 1] = res[1];
                coef[offset + 2] = res[2];
                coef[offset + 3] = res[3];
                coef[offset + 4] = res[4];
                coef[offset + 5] = res[5];
                coef[offset + 6] = res[6];
                coef[offset + 7] = res[7];
                coef[offset + 8] = res[8];
            }
        }

        /// <summary>
        /// 系数解码
        /// </summary>
        private static int[] DeEncryptionCoef(int[] coefs)
        {
            // Each value is XORed with a fixed key, the diagonal is lowered by a fixed amount,
            // every element goes through DeEncryption8B10B, and the matrix is passed to
            // MatrixOperation.GetTransportMartrix. The result is read back row by row and cast to
            // int, and both matrices are disposed.
            uint Rand = 3099;
            var matrixOperation = new MatrixOperation();
            var matrix = new MatrixEx.Matrix(3, 3);
            matrix[0, 0] = coefs[0] ^ Rand;
            matrix[0, 1] = coefs[1] ^ Rand;
            matrix[0, 2] = coefs[2] ^ Rand;
            matrix[1, 0] = coefs[3] ^ Rand;
            matrix[1, 1] = coefs[4] ^ Rand;
            matrix[1, 2] = coefs[5] ^ Rand;
            matrix[2, 0] = coefs[6] ^ Rand;
            matrix[2, 1] = coefs[7] ^ Rand;
            matrix[2, 2] = coefs[8] ^ Rand;
            matrix[0, 0] = matrix[0, 0] - 1503;
            matrix[1, 1] = matrix[1, 1] - 1503;
            matrix[2, 2] = matrix[2, 2] - 1503;
            matrix[0, 0] = DeEncryption8B10B((int)matrix[0, 0]);
            matrix[0, 1] = DeEncryption8B10B((int)matrix[0, 1]);
            matrix[0, 2] = DeEncryption8B10B((int)matrix[0, 2]);
            matrix[1, 0] = DeEncryption8B10B((int)matrix[1, 0]);
            matrix[1, 1] = DeEncryption8B10B((int)matrix[1, 1]);
            matrix[1, 2] = DeEncryption8B10B((int)matrix[1, 2]);
            matrix[2, 0] = DeEncryption8B10B((int)matrix[2, 0]);
            matrix[2, 1] = DeEncryption8B10B((int)matrix[2, 1]);
            matrix[2, 2] = DeEncryption8B10B((int)matrix[2, 2]);

            var res = matrixOperation.GetTransportMartrix(matrix);
            matrix.Dispose();

            var coefRes = new int[] { (int)res[0, 0], (int)res[0, 1], (int)res[0, 2],
                                      (int)res[1, 0], (int)res[1, 1], (int)res[1, 2],
                                      (int)res[2, 0], (int)res[2, 1], (int)res[2, 2] };

            res.Dispose();

            return coefRes;
        }

        /// <summary>
        /// 8b10b解密算法
        /// </summary>
        private static int DeEncryption8B10B(int data)
        {
            // Splits at bit 9, drops the lowest bit of each part and joins them as high * 256 +
            // low. Example: 1023 gives high 1 >> 1 = 0 and low 511 >> 1 = 255, so 255; 1024 gives
            // high 2 >> 1 = 1 and low 0, so 256.
            int decodehigh = (data >> 9);
            int decodelow = (data & 0x1ff);
            decodehigh = (decodehigh >> 1);
            decodelow = (decodelow >> 1);
            return decodehigh * 256 + decodelow;
        }

        /// <summary>
        /// 从普通校正数据中获取选中区域的数据（低灰校正数据）
        /// </summary>
        /// <param name="startX">开始列</param>
        /// <param name="startY">开始行</param>
        /// <param name="width">需要获取的宽度</param>
        /// <param name="height">需要获取的高度</param>
        /// <param name="coefArray">返回获取的系数，返回的列表顺序按照顺序行，再列的方式</param>
        /// <param name="emptyList">返回不存在测试点系数位置列表</param>
        private void ReadLowLumCorrectionCoefFromFile(long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // Low-grey twin of ReadCommonCorrectionCoefFromFile with the same waits; its cabinet
            // branch runs the low-grey background read.
            Database.AccessDatabaseType eType = (Database.AccessDatabaseType)this.label_databaseType.Tag;
            if (eType == Database.AccessDatabaseType.Screen)
            {

                _fullScreenAccessor2.ReadCoefsCompletedEvent += new Database.ReadCoefsCompletedEventHandler(FullScreenAccessor_ReadCoefsCompletedEvent);
                CorrectionGlobal.CommonCoefReadEvent.WaitOne(5 * 60 * 1000);
                coefArray = _coefArrayTmp;
                emptyList = _emptyListTmp;
                _fullScreenAccessor2.ReadCoefsCompletedEvent -= new Database.ReadCoefsCompletedEventHandler(FullScreenAccessor_ReadCoefsCompletedEvent);
            }
            else
            {
                _getCabinetCoefsInfoArgs = new object[] { width, height };
                _asyncWork = new AsyncWork(bWorker_DoWork_LowLum_Cabinet, bWorker_RunWorkerCompleted_Cabinet);
                _asyncWork.Start();
                _autoResetEventCabinet.WaitOne();
                coefArray = _cabinetCoefResult.Item1.Coefficients;
                emptyList = _cabinetCoefResult.Item2;
            }
        }

        private void FullScreenAccessor_ReadCoefsCompletedEvent(object sender, Database.ReadCoefsCompletedEventArgs Args)
        {
            // Stores the zone without looking at its result code, then wakes the waiter.
            _coefArrayTmp = Args.ReadZone.Coefficients;
            _emptyListTmp = Args.ReadEmptyCoefsPixList;

            CorrectionGlobal.CommonCoefReadEvent.Set();
        }

        /// <summary>
        /// 从数据库文件中获取通过矩形选择区域的校正数据
        /// </summary>
        /// <param name="selectScanbdAreaInfos">选择区域SB和点的信息</param>
        /// <returns>如果选择区域的集合非法则返回null，否则返回获取的数据</returns>
        private CommonCorrectionCoef GetCommonCorrectionCoefsFromFile(string filePath, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Upload-time read for DVI mode. It opens a fresh accessor for legacy files or opens
            // the V4 database, reads each area, keeps only the areas that produced coefficients,
            // and frees what it opened. A legacy load failure returns null; a cabinet load failure
            // also reports DB_CANNOTOPEN through CompletedGetCoefsEvent.
            Database.AccessDatabaseType eType = (Database.AccessDatabaseType)this.label_databaseType.Tag;
            if (!CorrectionGlobal.IsV4DB)
            {
                //打开全屏校正数据文件
                if (eType == Database.AccessDatabaseType.Screen)
                {
                    CreateFullScreenAccessor();
                    long pixCols, pixRows;
                    string strDescription;
                    Database.AccessDatabaseType dbType;
                    Database.DBOperationType operateRes = _fullScreenAccessor2.LoadDatabase(filePath, this._dataBasePassWord, out strDescription, out pixCols, out pixRows, out dbType);
                    if (operateRes != Database.DBOperationType.Success)
                    {
                        return null;
                    }
                }
                else
                {
                    CreateCabinetScreenAccessor();
                    long pixCols, pixRows;
                    string strDescription;
                    Database.CabinetDBOperateResType operateRes = _cabinetScreenAccssor2.LoadDatabase(filePath, this._dataBasePassWord, out strDescription, out pixRows, out pixCols, out eType);
                    if (operateRes != Database.CabinetDBOperateResType.DB_SUCCESS)
                    {
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                        return null;
                    }
                }
            }
            else
            {
                CorrectionV4DBOperation.OpenDB(filePath);
            }
            // Screen origin from ledScreenInfo; it stays zero when no screen is given.
            ushort siwthX = 0;
            ushort switchY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                siwthX = ledScreenInfo.screen.ScreenX;
                switchY = ledScreenInfo.screen.ScreenY;
            }
            CommonCorrectionCoef comCorCoef = new CommonCorrectionCoef();
            // StartX and StartY are the first area's screen position. The width and height of the
            // whole selection come from CorrectionGlobal.
            comCorCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            comCorCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var widthAndHeight = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            comCorCoef.Width = widthAndHeight.Item1;
            comCorCoef.Height = widthAndHeight.Item2;
            comCorCoef.Coefs = new List<SelectedAreaCoefs>();

            // Regional upload reads relative to the first area. With screen origin (0,0) and a
            // first area at card (128,64) plus (16,8), the offset is (144,72), and an area at card
            // (192,64) plus (0,8) is read from (48,0). Without regional upload the offset is zero,
            // and the same area is read from (192,72).
            Point cabinetOff = CorrectionGlobal.IsRegionalUpload ? new Point(siwthX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X, switchY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y) : new Point(0, 0);

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                ScanBoardSelectedAreaInfo selectArea = selectScanbdAreaInfos[i];

                ushort[] coefArray = null;
                List<Point> emptyList = null;
                long siwthX2 = selectArea.SelectedRectInSB[0].X + selectArea.SelectedSbPosInScreen.X - cabinetOff.X;
                long switchY2 = selectArea.SelectedRectInSB[0].Y + selectArea.SelectedSbPosInScreen.Y - cabinetOff.Y;
                long width = selectArea.SelectedRectInSB[0].Width;
                long height = selectArea.SelectedRectInSB[0].Height;
                // V4 screen databases are read at the computed start, and V4 cabinet databases
                // from 0,0 with the area's size. Legacy screen files go through GetCoefComm, and
                // legacy cabinet files through the background cabinet read.
                if (CorrectionGlobal.IsV4DB)
                {
                    emptyList = new List<Point>();
                    if (eType == Database.AccessDatabaseType.Screen)
                    {
                        CorrectionV4DBOperation.ReadCoefs(CorrectionGlobal.CurrentScreenOrCabID, CoefType2.CommonCorrection, siwthX2, switchY2, width, height, out coefArray);
                    }
                    else
                    {
                        CorrectionV4DBOperation.ReadCoefs(CorrectionGlobal.CurrentScreenOrCabID, CoefType2.CommonCorrection, 0, 0, width, height, out coefArray);
                    }
                }
                else
                {
                    if (eType == Database.AccessDatabaseType.Screen)
                    {
                        GetCoefComm(filePath, ref coefArray, ref emptyList, siwthX2, switchY2, width, height);

                    }
                    else
                    {
                        ReadCommonCorrectionCoefFromFile(siwthX2, switchY2, width, height, out coefArray, out emptyList);
                    }
                }
                // An area whose read produced no array is left out, so Coefs can be shorter than
                // the selection.
                if (coefArray != null)
                {
                    SelectedAreaCoefs areaCoef = new SelectedAreaCoefs(selectArea.ScanBoardInfo,
                        selectArea.SelectedRectInSB[0], selectArea.SelectedSbPosInScreen,
                        coefArray, emptyList, null);
                    comCorCoef.Coefs.Add(areaCoef);
                }
            }

            comCorCoef.LedScreenInfo = ledScreenInfo;
            // Frees whichever legacy accessor was created above, or closes the V4 database.
            if (!CorrectionGlobal.IsV4DB)
            {
                if (eType == Database.AccessDatabaseType.Screen)
                {
                    FreeFullScreenAccessor();
                }
                else
                {
                    FreeCabinetScreenAccessor();
                }
            }
            else
            {
                CorrectionV4DBOperation.CloseDB();
            }

            return comCorCoef;
        }

        void GetCoefComm(string filePath, ref ushort[] coefArray, ref List<Point> emptyList, long startX, long startY, long width, long height)
        {
            // Dispatches by file kind; any other _fileType leaves both references untouched.
            if (_fileType == EnumFileType.Access)
            {
                ReadCoficients_access(filePath, startX, startY, width, height, out coefArray, out emptyList);
            }
            else if (_fileType == EnumFileType.Sqlite)
            {
                ReadCoficients(filePath, startX, startY, width, height, out coefArray, out emptyList);
            }
        }

        private CommonCorrectionCoef GetCommonCorrectionCoefsFromFileNew(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Serial-upload variant: no file is opened, and each area is copied with its card and
            // rectangle but with null coefficient, empty-point and extra data.
            CommonCorrectionCoef comCorCoef = new CommonCorrectionCoef();
            comCorCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            comCorCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var widthAndHeight = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            comCorCoef.Width = widthAndHeight.Item1;
            comCorCoef.Height = widthAndHeight.Item2;
            comCorCoef.Coefs = new List<SelectedAreaCoefs>();

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                SelectedAreaCoefs selArea = new SelectedAreaCoefs(selectScanbdAreaInfos[i].ScanBoardInfo, selectScanbdAreaInfos[i].SelectedRectInSB[0],
                    selectScanbdAreaInfos[i].SelectedSbPosInScreen, null, null, null);
                comCorCoef.Coefs.Add(selArea);
            }
            comCorCoef.LedScreenInfo = ledScreenInfo;
            return comCorCoef;
        }

        private LowLumCorrectionCoef GetLowLumCorrectionCoefsFromFile(string filePath, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Low-grey twin of GetCommonCorrectionCoefsFromFile with the same offsets and cleanup;
            // its V4 reads use the computed start for both database kinds.
            Database.AccessDatabaseType eType = (Database.AccessDatabaseType)this.label_databaseType.Tag;
            if (!CorrectionGlobal.IsV4DB)
            {
                //打开全屏校正数据文件
                if (eType == Database.AccessDatabaseType.Screen)
                {
                    CreateFullScreenAccessor();
                    long pixCols, pixRows;
                    string strDescription;
                    Database.DBOperationType operateRes = _fullScreenAccessor2.LoadDatabase(filePath, this._dataBasePassWord, out strDescription, out pixCols, out pixRows, out eType);
                    if (operateRes != Database.DBOperationType.Success)
                    {
                        return null;
                    }
                }
                else
                {
                    CreateCabinetScreenAccessor();
                    long pixCols, pixRows;
                    string strDescription;
                    Database.CabinetDBOperateResType operateRes = _cabinetScreenAccssor2.LoadDatabase(filePath, this._dataBasePassWord, out strDescription, out pixRows, out pixCols, out eType);
                    if (operateRes != Database.CabinetDBOperateResType.DB_SUCCESS)
                    {
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                        return null;
                    }

                }
            }
            else
            {
                CorrectionV4DBOperation.OpenDB(filePath);
            }

            ushort siwthX = 0;
            ushort switchY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                siwthX = ledScreenInfo.screen.ScreenX;
                switchY = ledScreenInfo.screen.ScreenY;
            }
            LowLumCorrectionCoef comCorCoef = new LowLumCorrectionCoef();
            comCorCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            comCorCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            Tuple<int, int> widthAndHeight = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            comCorCoef.Width = widthAndHeight.Item1;
            comCorCoef.Height = widthAndHeight.Item2;
            comCorCoef.Coefs = new List<SelectedAreaCoefs>();

            Point cabinetOff = CorrectionGlobal.IsRegionalUpload ? new Point(siwthX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X, switchY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y) : new Point(0, 0);

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                ScanBoardSelectedAreaInfo selectArea = selectScanbdAreaInfos[i];

                ushort[] coefArray = null;
                List<Point> emptyList = null;
                long switchX2 = selectArea.SelectedRectInSB[0].X + selectArea.SelectedSbPosInScreen.X - cabinetOff.X;
                long switchY2 = selectArea.SelectedRectInSB[0].Y + selectArea.SelectedSbPosInScreen.Y - cabinetOff.Y;
                long width = selectArea.SelectedRectInSB[0].Width;
                long height = selectArea.SelectedRectInSB[0].Height;
                if (CorrectionGlobal.IsV4DB)
                {
                    emptyList = new List<Point>();
                    CorrectionV4DBOperation.ReadCoefs(CorrectionGlobal.CurrentScreenOrCabID, CoefType2.LowLumCorrection, switchX2, switchY2, width, height, out coefArray);
                }
                else
                {
                    if (eType == Database.AccessDatabaseType.Screen)
                    {
                        GetCoefLum(filePath, ref coefArray, ref emptyList, switchX2, switchY2, width, height);
                    }
                    else
                    {
                        ReadLowLumCorrectionCoefFromFile(switchX2, switchY2, width, height, out coefArray, out emptyList);
                    }
                }

                if (coefArray != null)
                {
                    SelectedAreaCoefs areaCoef = new SelectedAreaCoefs(selectArea.ScanBoardInfo,
                        selectArea.SelectedRectInSB[0], selectArea.SelectedSbPosInScreen,
                        coefArray, emptyList, null);
                    comCorCoef.Coefs.Add(areaCoef);
                }
            }

            comCorCoef.LedScreenInfo = ledScreenInfo;
            if (CorrectionGlobal.IsV4DB)
            {
                CorrectionV4DBOperation.CloseDB();
            }
            else
            {
                if (eType == Database.AccessDatabaseType.Screen)
                {
                    FreeFullScreenAccessor();
                }
                else
                {
                    FreeCabinetScreenAccessor();
                }
            }
            return comCorCoef;
        }

        void GetCoefLum(string filePath, ref ushort[] coefArray, ref List<Point> emptyList, long startX, long startY, long width, long height)
        {
            // Low-grey dispatch by file kind, matching GetCoefComm.
            if (_fileType == EnumFileType.Access)
            {
                ReadCoficientsLowLum_access(filePath, startX, startY, width, height, out coefArray, out emptyList);
            }
            else if (_fileType == EnumFileType.Sqlite)
            {
                ReadCoficientsLowLum(filePath, startX, startY, width, height, out coefArray, out emptyList);
            }
        }

        private LowLumCorrectionCoef GetLowLumCorrectionCoefsFromFileNew(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Serial-upload low-grey placeholders, built like GetCommonCorrectionCoefsFromFileNew.
            LowLumCorrectionCoef comCorCoef = new LowLumCorrectionCoef();
            comCorCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            comCorCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var widthAndHeight = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            comCorCoef.Width = widthAndHeight.Item1;
            comCorCoef.Height = widthAndHeight.Item2;
            comCorCoef.Coefs = new List<SelectedAreaCoefs>();

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                SelectedAreaCoefs selArea = new SelectedAreaCoefs(selectScanbdAreaInfos[i].ScanBoardInfo, selectScanbdAreaInfos[i].SelectedRectInSB[0],
                    selectScanbdAreaInfos[i].SelectedSbPosInScreen, null, null, null);
                comCorCoef.Coefs.Add(selArea);
            }

            comCorCoef.LedScreenInfo = ledScreenInfo;
            return comCorCoef;
        }

        /// <summary>
        /// 从数据中读取的校正系数，为了兼容v5.0.2.0协议
        /// </summary>
        /// <param name="fileName">数据文件名称</param>
        /// <param name="selectScanbdAreaInfos">选择区域信息</param>
        /// <returns>返回的校正系数，如果失败则返回null</returns>
        private CommonCorrectionCoef GetCoefFromDb(byte layerIndex, string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Reads through _fullScreenAccessor and the completion chain, then waits up to 120000
            // ms on CorrectionGlobal.CommonCoefReadEvent before building the result from
            // _readCoefsInfoList. Returns null when the load or the first read fails, when the
            // wait times out or when no entry was read.
            CommonCorrectionCoef comCorCoef = null;

            //打开全屏校正数据文件
            long pixCols, pixRows;
            string strDescription;
            Database.AccessDatabaseType databaseType;
            // Needs the accessor made by a legacy import. A load failure is also reported through
            // CompletedGetCoefsEvent.
            Database.DBOperationType operateRes = _fullScreenAccessor.LoadDatabase(fileName, _dataBasePassWord, out strDescription, out pixCols, out pixRows, out databaseType);
            if (operateRes != Database.DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return null;
            }

            {
                _readCoefsInfoList = new List<SyveTra.GigabitSystem.Common.WriteCoefficientInfo>();
            }


            //收集选择区域中接收卡有效的选择区域
            this._readSbSelectedAreaList = selectScanbdAreaInfos.FindAll((ScanBoardSelectedAreaInfo a) =>
            {
                return a.ScanBoardInfo.SenderIndex != 255;
            });

            this._currentReadIndex = 0;
            Rectangle selectedRectInSB = this._readSbSelectedAreaList[0].SelectedRectInSB[0];
            Point pointSBInScreen = this._readSbSelectedAreaList[0].SelectedSbPosInScreen;
            this._isReadLowLum = false;
            Database.DBOperationType res = _fullScreenAccessor.ReadCoefficients(selectedRectInSB.X + pointSBInScreen.X, selectedRectInSB.Y + pointSBInScreen.Y,
                selectedRectInSB.Width + selectedRectInSB.X + pointSBInScreen.X - 1,
                selectedRectInSB.Height + selectedRectInSB.Y + pointSBInScreen.Y - 1);

            if (res != Database.DBOperationType.Success)
            {
                ReadCoefsError error = this.DBErrorToReadError(res);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
                return null;
            }
            else
            {
                if (CorrectionGlobal.CommonCoefReadEvent.WaitOne(120 * 1000))
                {
                    if (_readCoefsInfoList != null && _readCoefsInfoList.Count != 0)
                    {
                        if (comCorCoef == null)
                        {
                            comCorCoef = new CommonCorrectionCoef();
                        }
                        comCorCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
                        comCorCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
                        Tuple<int, int> widthAndHeight = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
                        comCorCoef.Width = widthAndHeight.Item1;
                        comCorCoef.Height = widthAndHeight.Item2;
                        comCorCoef.LedScreenInfo = ledScreenInfo;
                        if (comCorCoef.Coefs == null)
                        {
                            comCorCoef.Coefs = new List<SelectedAreaCoefs>();
                        }

                        // Read entry i takes the receiver card of selectScanbdAreaInfos[i], while
                        // its rectangle and base point come from the read entry itself.
                        for (int i = 0; i < _readCoefsInfoList.Count; i++)
                        {
                            SyveTra.GigabitSystem.Common.WriteCoefficientInfo info = _readCoefsInfoList[i];
                            SelectedAreaCoefs tmpAreaCoef = new SelectedAreaCoefs(selectScanbdAreaInfos[i].ScanBoardInfo, info.areaRect,
                                new Point(info.BaseX, info.BaseY), info.Coefficient, info.EnptyCoefsPoint, null);
                            comCorCoef.Coefs.Add(tmpAreaCoef);
                        }
                    }
                }
                return comCorCoef;
            }

        }

        private void radioButton_DynamicCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // The dynamic type shows the multi-layer panel and forces serial upload with DVI
            // disabled.
            InitControls(true, false);
        }

        /// <summary>
        /// 选择全灰阶数据类型控件状态切换
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">状态切换事件</param>
        private void radioButton_MultiLayerCorrectionDb_CheckedChanged(object sender, EventArgs e)
        {
            InitControls(true, false);
        }

        /// <summary>
        /// 根据时机需求，对控件状态进行初始化
        /// </summary>
        /// <param name="pLcontrols2Vis">pLcontrols2Vis</param>
        /// <param name="setUploadModeVis">是否改变上传模式</param>
        private void InitControls(bool pLcontrols2Vis, bool setUploadModeVis)
        {
            // Shows or hides the multi-layer panel, then resets the upload choice.
            this.PLcontrols2.Visible = pLcontrols2Vis;
            SetUploadMode(setUploadModeVis);
        }

        private void SetUploadMode(bool status)
        {
            // Forces serial upload and stores it both here and in CorrectionGlobal; checking the
            // buttons also runs radioButton_uploadMode_CheckedChanged. DVI stays disabled in Comb
            // mode; otherwise, when the DVI button is visible, status decides whether it can be
            // chosen.
            this.radioButton_dviUpload.Checked = false;
            this.radioButton_serPortUpload.Checked = true;
            this._uploadMode = CorrectionGlobal.CoefUploadMode = UploadMode.SerialPort;
            UpdateDviUploadButtonVisibility(this.radioButton_dviUpload, this.radioButton_serPortUpload);
            if (CorrectionGlobal.ScreenOperationMode == SyveTra.CorrectionProtocol.ScreenOperationMode.Comb)
            {
                this.radioButton_dviUpload.Enabled = false;
            }
            else if (this.radioButton_dviUpload.Visible)
            {
                this.radioButton_dviUpload.Enabled = status;
            }
        }

        /// <summary>
        /// 添加或删除一个需要上传的曝光数据库和校正信息列表
        /// </summary>
        /// <param name="layerIndex">层数</param>
        /// <param name="isSelected">是否添加或删除</param>
        public void AddOrDeleteLayerSelectDbAndInfo(byte layerIndex, bool isSelected)
        {
            // Creates the shared list on first use. The layer's panel is found by name, layer 0
            // giving uC_SingleLayerSelectDbAndInfo1, and must exist among this control's children.
            // Selecting adds the index only once, deselecting removes it, and errors from either
            // are ignored.
            if (CorrectionGlobal.SelectLayerIndeices == null) CorrectionGlobal.SelectLayerIndeices = new List<byte>();
            ((this.Controls.Find("uC_SingleLayerSelectDbAndInfo" + (layerIndex + 1), true)[0]) as UC_SingleLayerSelectDbAndInfo).Enabled = isSelected;
            if (isSelected)
            {
                try { if (!CorrectionGlobal.SelectLayerIndeices.Contains(layerIndex)) CorrectionGlobal.SelectLayerIndeices.Add(layerIndex); } catch { };
            }
            else
            {
                try { CorrectionGlobal.SelectLayerIndeices.Remove(layerIndex); } catch { };
            }
        }

        /// <summary>
        /// 上传方式切换界面响应事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">切换事件</param>
        private void radioButton_uploadMode_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both upload buttons, so one switch runs it twice. Each run derives the
            // mode from the DVI button, so the final value matches the button that is checked.
            if (this.radioButton_dviUpload.Checked)
            {
                this._uploadMode = CorrectionGlobal.CoefUploadMode = UploadMode.DVI;
            }
            else
            {
                this._uploadMode = CorrectionGlobal.CoefUploadMode = UploadMode.SerialPort;
            }
        }

        /// <summary>
        /// 快速生成点击响应事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
        private void crystalButton1_Click(object sender, EventArgs e)
        {
            // Clears the shown path, so GetCoefs reports DB_FILENOTSELECT until the box is filled
            // again, for example by an import or UpdateDatabaseInfo; the Tags keep the old file's
            // details. The broadcast dialog gets the proxy and port from the UC_UploadCoef four
            // parents up and is shown modally.
            this.textBox_databaseName.Text = "";

            Frm_AbsCustomSendFF frmAbsCustomSendFF = new Frm_AbsCustomSendFF((this.Parent.Parent.Parent.Parent as UC_UploadCoef).ServerProxy,
               (this.Parent.Parent.Parent.Parent as UC_UploadCoef).SelectedPortName,
               Frm_CorrectionConfig.HsLangTable);
            frmAbsCustomSendFF.LEDDisplayInfo = IledDisplayInfo;
            frmAbsCustomSendFF.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frmAbsCustomSendFF.ShowDialog();
        }

        #endregion
    }
}
