/*
 * Lets the user choose a correction file for LED screen coefficients, shows what it holds, and
 * hands per-pixel coefficients to callers. Depending on the checked radio button, the browse
 * handler loads a bright/dark-line file, a multi-layer database or a correction database, and
 * stores the database type, size, description and cabinet list in control Tags that
 * UpdateDatabaseInfo renders. GetCoefs reads the selected scan-board areas through one pair of
 * accessors and reports through CompletedGetCoefsEvent, after which the database is closed on the
 * control's thread. The upload getters open a second pair of accessors per call and return
 * assembled coefficient objects, choosing serial-port or DVI paths by _uploadMode.
 */
using Lx.CSharp.Common.Database;
using Lx.CSharp.Common.Log;
using Lx.CSharp.Common.Other.Enum;
using Nova.Control;
using Nova.Database;
using SyveTra.CorrectionProtocol;
using Nova.Lct.DataManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.NewCorrectionForms;
using SyveTra.LctCommon;
using Nova.Windows.Forms;
using RSG;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static SyveTra.GigabitSystem.Common.CustomMessageManager;
using MatrixEx;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using DbType = Lx.CSharp.Common.Other.Enum.DbType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Derives from UC_CorrectionBase, and UpdateLanguage extends the base to re-render the
    /// database labels. Much of the state lives in the Tag properties of display controls, so
    /// methods read Tags rather than parameters: label_databaseType.Tag, for example, decides
    /// screen versus cabinet handling for most read paths, and it is only set after a correction
    /// database opens successfully in the browse handler.
    /// </summary>
    public class UC_CoefFromDB_New : UC_CorrectionBase
    {
        #region 属性和变量

        /// <summary>
        /// Signature used with BeginInvoke so that CloseDatabase(false) can be queued onto the
        /// control's thread from whatever thread raised a completion.
        /// </summary>
        private delegate void CloseDatabaseDele(bool isSetNull);
        /// <summary>
        /// Bright/dark-line entries loaded from a .qal file by the browse handler; GetAdjustLines
        /// refuses to run while this is null or empty, and GetAdjustLineCoefs filters it per
        /// selected scan board.
        /// </summary>
        List<OutputCoefficientInfo> _listOutput = null;

        /// <summary>
        /// 数据库类型
        /// </summary>
        public AccessDatabaseType DatabaseType
        {
            get
            {
                // Falls back to Screen when no correction database has been opened yet, because
                // this Tag is only assigned after GetDatabaseInfo succeeds in the browse handler.
                if (this.label_databaseType.Tag != null)
                {
                    return (AccessDatabaseType)this.label_databaseType.Tag;
                }
                return AccessDatabaseType.Screen;
            }
        }

        /// <summary>
        /// Tracks the coefficient kind chosen in comboBox_CoefType; only
        /// comboBox_CoefType_SelectedIndexChanged writes it, and ReadCabinetCoefsCallBack reads it
        /// through CurCoefType for its low-luminance branch.
        /// </summary>
        private CoefType _curcoeftype = CoefType.common;
        public CoefType CurCoefType
        {
            get
            {
                return _curcoeftype;
            }
        }
        /// <summary>
        /// Gates whether a low-luminance entry is offered in comboBox_CoefType. It is consulted
        /// only when a correction database is opened, so changing it later does not alter an
        /// already filled combo box.
        /// </summary>
        private bool isShowLowLum = true;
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

        #endregion

        #region 自定义事件

        /// <summary>
        /// Raised once per read request with a ReadCoefsError and the two coefficient lists; error
        /// results carry null lists, except the missing low-luminance table case, which passes the
        /// lists collected so far.
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;

        /// <summary>
        /// Every read outcome, success or failure, funnels through here. Handlers run synchronously
        /// on the raising thread, which for cabinet reads is a thread-pool thread. The close is
        /// then posted with BeginInvoke, so the database stays open until the handlers return and
        /// the control's message loop runs CloseDatabase(false), which closes both accessors but
        /// keeps them for reuse.
        /// </summary>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
            BeginInvoke(new CloseDatabaseDele(CloseDatabase), false);
        }

        /// <summary>
        /// Raised by GetAdjustLines and GetAdjustLineCoefs with the selection, the isDB flag and
        /// the matched line entries, which are null on failure.
        /// </summary>
        public event CompletedAdjustLineEventHandler CompletedAdjustLineEvent;

        /// <summary>
        /// Same closing pattern as OnCompletedGetCoefsEvent, although the line path itself reads
        /// from _listOutput rather than from a database.
        /// </summary>
        private void OnCompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            if (CompletedAdjustLineEvent != null)
            {
                CompletedAdjustLineEvent(sender, e);
            }
            BeginInvoke(new CloseDatabaseDele(CloseDatabase), false);
        }

        #endregion

        #region 全屏数据库相关方法、变量

        /// <summary>
        /// 密码
        /// </summary>
        private string _dataBasePassWord = "<COEF_DB_PASSWORD>";

        /// <summary>
        /// 用在发送系数前读取键值表里面坐标信息读取系数的情况，存储已读取的系数。
        /// </summary>
        private List<WriteCoefficientInfo> _readCoefsInfoList = null;

        /// <summary>
        /// Low-luminance counterpart of _readCoefsInfoList. Each read pass recreates both lists and
        /// fills only the one matching the requested kind, so the other reaches the completion
        /// event empty.
        /// </summary>
        private List<WriteCoefficientInfo> _readLowLumCoefsInfoList = null;

        /// <summary>
        /// 用于存储选中扫描板区域
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _readSbSelectedAreaList = null;
        /// <summary>
        /// 当前读取的扫描板索引
        /// </summary>
        private int _currentReadIndex = 0;

        /// <summary>
        /// Accessors for the interactive read path. CreateDBObject replaces them on each successful
        /// file check and subscribes the full-screen one's completion event; CloseDatabase(true)
        /// unsubscribes and drops them, while CloseDatabase(false) only closes the underlying
        /// database so they can be loaded again.
        /// </summary>
        private IFullScreenAccessor _fullScreenAccessor = null;
        private ICabinetScreenAccessor _cabinetScreenAccssor = null;

        #endregion

        #region 箱体数据库相关方法、变量

        /// <summary>
        /// Cabinet chosen in comboBox_cabinetID. GetDatabaseCoefs and CheckUIValid refresh it, and
        /// both the interactive cabinet reads and the upload-time worker pass it to the accessor.
        /// </summary>
        private string _cabinetID = "";
        /// <summary>
        /// Chooses between the Access readers and the SQLite readers, and which password the upload
        /// accessors use. It starts as the SQLite kind, and GetDatabaseInfo overwrites it only
        /// after the file check passes.
        /// </summary>
        private EnumFileType _fileType = EnumFileType.ENUM_TYPE_DBFILE;

        /// <summary>
        /// Set when a full-screen read pass starts. OnFullScreenReadCoefsCompletedEvent uses it to
        /// pick the destination list, the follow-up read call and the CoefType reported on
        /// completion, so it must not change while a pass is running.
        /// </summary>
        private bool _isReadLowLum = false;
        #endregion

        #region 全灰阶数据库任务中方法、变量

        /// <summary>
        /// 全屏校正系数返回值临时变量
        /// </summary>
        private ushort[] _coefArrayTmp = null;

        /// <summary>
        /// 全屏校正系数返回值为空坐标点集合气
        /// </summary>
        private List<Point> _emptyListTmp = null;

        #endregion

        #region 上传过程需要数据库操作方法、变量

        /// <summary>
        /// Upload-path accessors, created fresh at the start of each upload read by
        /// CreateFullScreenAccessor or CreateCabinetScreenAccessor, which also close and drop any
        /// previous instance; they are kept apart from the interactive pair.
        /// </summary>
        private IFullScreenAccessor _fullScreenAccessor2 = null;
        private ICabinetScreenAccessor _cabinetScreenAccssor2 = null;

        /// <summary>
        /// 箱体系数返回值临时变量事件
        /// </summary>
        private AutoResetEvent _autoResetEventCabinet = new AutoResetEvent(false);

        /// <summary>
        /// 箱体系数返回值临时变量
        /// </summary>
        private Tuple<CabinetScreenAccessor.CabinetCoefsInfo, List<Point>> _cabinetCoefResult = null;

        /// <summary>
        /// Background worker for a single cabinet read during upload; the completion handler stops
        /// and clears it before signalling _autoResetEventCabinet.
        /// </summary>
        private AsyncWork _asyncWork = null;
        /// <summary>
        /// Holds two boxed Int64 values, width then height, because GetCabinetCoefsInfo unboxes
        /// them with (long) casts; boxing an int here would make those casts throw
        /// InvalidCastException.
        /// </summary>
        private object[] _getCabinetCoefsInfoArgs = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CoefFromDB_New()
        {
            // Builds the designer controls only; no database is opened until the browse button is
            // used.
            InitializeComponent();
        }

        #endregion [构造函数1]

        #region 获取高灰系数库信息和判断扩展名为.coef的数据库的类型

        /// <summary>
        /// 获取文件类型
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        private EnumFileType GetFileType(string strFile)
        {
            // Maps the two-byte header text built by IsAllowedExtension to a file kind. Each byte
            // is written as its decimal number with no separator, so bytes 0 and 1 give "01" and
            // select the Access coefficient kind; the three longer strings select the SQLite kind,
            // and anything else, including a header cut short, stays unknown.
            EnumFileType CFT = EnumFileType.ENUM_TYPE_UNKNOW;
            switch (strFile)
            {
                case "01":
                    {
                        CFT = EnumFileType.ENUM_TYPE_COEF;
                    }
                    break;
                case "173188":
                case "8381":
                case "13393":
                    {
                        CFT = EnumFileType.ENUM_TYPE_DBFILE;
                    }
                    break;
                default:
                    break;
            }
            return CFT;
        }

        /// <summary>
        /// 判断文件类型
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        private EnumFileType IsAllowedExtension(string strFilePath)
        {
            // Reads only the first two bytes, opening with FileShare.ReadWrite so a file held open
            // elsewhere can still be probed. A short file leaves a shorter string because the
            // inner catch swallows the end-of-stream error, and that string then maps to unknown.
            try
            {
                FileStream f = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BinaryReader r = new BinaryReader(f);
                string strFile = "";
                try
                {
                    // Each byte is appended as decimal text, so header bytes 1 and 23 give "123";
                    // GetFileType matches on that text.
                    strFile = r.ReadByte().ToString();
                    strFile += r.ReadByte().ToString();
                }
                catch
                {
                }
                finally
                {
                    r.Close();
                    f.Close();
                    f.Dispose();
                }
                // Mapping happens after the finally block has closed the reader and stream, so the
                // probe does not keep the file open.
                return GetFileType(strFile);
            }
            catch (IOException)
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // a missing path lands here as ENUM_TYPE_CORRECTION_DIRECTORY; errors of other
                // types, such as UnauthorizedAccessException, fall to the unknown result below.
                return EnumFileType.ENUM_TYPE_CORRECTION_DIRECTORY;
            }
            catch (Exception)
            {
                return EnumFileType.ENUM_TYPE_UNKNOW;
            }
        }

        /// <summary>
        /// 获取数据库信息
        /// </summary>
        public bool GetDatabaseInfo(string fileName, string password, out string description, out long pixelCols, out long pixelRows,
            out AccessDatabaseType databaseType, out List<string> cabinetList, out bool hasLowlumCoef)
        {
            // Outputs are reset first so every early return leaves the caller with empty values:
            // no cabinets, zero size, Screen type and no low-luminance flag.
            cabinetList = null;
            description = "";
            pixelCols = 0;
            pixelRows = 0;
            databaseType = AccessDatabaseType.Screen;
            hasLowlumCoef = false;
            #region 获取文件类型

            // Unknown and directory results end here before any accessor is touched, so a failed
            // probe keeps the previously opened database's accessors, password and _fileType.
            EnumFileType FileType = IsAllowedExtension(fileName);
            if (FileType == EnumFileType.ENUM_TYPE_UNKNOW || FileType == EnumFileType.ENUM_TYPE_CORRECTION_DIRECTORY)
            {
                return false;
            }

            // 1:Access类型 2:SQLLite类型
            if (FileType == EnumFileType.ENUM_TYPE_DBFILE)
            {
                // SQLite files get their password in the field, and the assignment below copies it
                // over the password argument, so for SQLite files the caller's password is not
                // used.
                _dataBasePassWord = "<SQLITE_DB_PASSWORD>";
            }
            else if (FileType == EnumFileType.ENUM_TYPE_COEF)
            {
                password = "<COEF_DB_PASSWORD>";
                // This type is rejected here, so the Access readers are reached only if _fileType
                // is set to it some other way. A rejected file leaves the type and password of the
                // database already loaded.
                return false;
            }

            _fileType = FileType;
            password = _dataBasePassWord;

            #endregion [获取文件类型]

            #region 初始化数据库访问对象

            // Closes and discards the previous accessors before creating SQLite handlers; this
            // must precede any read, since GetCoefs and updataLabelInfo use these instances.
            CreateDBObject(FileType);

            #endregion

            #region 打开数据库

            // Opening through the API layer yields description, size and type. A cabinet database
            // opens here first and reports databaseType Cabinet; it is then loaded again with the
            // cabinet loader below, whose description and size overwrite these outputs.
            DBOperationType res = CorrectionDataManagerApiLayer.LoadDatabase(DbType.SqlLite, fileName, password, out description, out pixelCols, out pixelRows, out databaseType);
            if (res != DBOperationType.Success)
            {
                // A load failure returns false after CreateDBObject has already replaced the
                // earlier accessors.
                return false;
            }

            // 判断是否是低灰系数文件
            if (CorrectionDataManagerApiLayer.ValidateCoefTypeExist_FullScreenSqlLite(Nova.Database.CoefType.ENUM_COEF_TYPE_LOW2COEF, fileName, password))
            {
                // A low-luminance table found by the full-screen check sets the flag; the cabinet
                // branch can only add to it, never clear it.
                hasLowlumCoef = true;
            }

            if (databaseType == AccessDatabaseType.Cabinet)
            {
                // Closes the control's full-screen accessor before the cabinet load; the cabinet
                // accessor is left as CreateDBObject created it.
                CloseFullScreenDB(false);
                CabinetDBOperateResType resCabinet = CorrectionDataManagerApiLayer.LoadDatabase_CabinetSqlLite(fileName, password, out description, out pixelCols, out pixelRows, out databaseType);
                if (resCabinet != CabinetDBOperateResType.Success)
                {
                    // A cabinet load failure closes both accessors before returning false.
                    CloseDatabase(false);
                    return false;
                }

                if (CorrectionDataManagerApiLayer.ValidateCoefTypeExist_CabinetSqlLite(Nova.Database.CoefType.ENUM_COEF_TYPE_LOW2COEF, fileName, password))
                {
                    hasLowlumCoef = true;
                }

                // A missing or empty cabinet list makes the file unusable as a cabinet database,
                // so it fails like a load error. The list is then sorted with the default string
                // comparer, so "C10" comes before "C2".
                cabinetList = CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(fileName, password);
                if (cabinetList == null || cabinetList.Count == 0)
                {
                    CloseDatabase(false);
                    return false;
                }
                //对接收到的箱体ID进行排序
                cabinetList.Sort();
            }

            // Success also closes the database; later reads load the file again through the kept
            // accessors.
            CloseDatabase(false);
            #endregion [打开数据库]

            return true;
        }

        /// <summary>
        /// 更新数据库信息
        /// </summary>
        public void UpdateDatabaseInfo()
        {
            // Rebuilds every label from the Tags the browse handler stored, so it can run again
            // after a language change. Missing Tags show the localized Unknown text, falling back
            // to a built-in default when the language table has no entry.
            string DBType = "";
            string unKnownName = "";
            if (!CustomTransform.GetLanguageString("Unknown", Frm_CorrectionConfig.HsLangTable, out unKnownName))
            {
                unKnownName = "未知";
            }

            if (this.label_databaseType.Tag != null)
            {
                AccessDatabaseType DBtype = (AccessDatabaseType)this.label_databaseType.Tag;
                // A type that is neither Screen nor Cabinet leaves DBType empty, so the label goes
                // blank rather than showing Unknown; the cabinet combo is enabled only for cabinet
                // databases.
                if (DBtype == AccessDatabaseType.Screen)         //全屏类型
                {
                    if (!CustomTransform.GetLanguageString("ScreenDataBase", Frm_CorrectionConfig.HsLangTable, out DBType))
                    {
                        DBType = "全屏数据库";
                    }
                    comboBox_cabinetID.Enabled = false;
                }
                else if (DBtype == AccessDatabaseType.Cabinet)//箱体类型
                {
                    if (!CustomTransform.GetLanguageString("CabinetDataBase", Frm_CorrectionConfig.HsLangTable, out DBType))
                    {
                        DBType = "箱体数据库";
                    }
                    comboBox_cabinetID.Enabled = true;
                }

                this.label_databaseType.Text = DBType;
            }
            else
            {
                this.label_databaseType.Text = unKnownName;
            }

            if (this.label_pixelCols.Tag != null)
            {
                this.label_pixelCols.Text = this.label_pixelCols.Tag.ToString();
            }
            else
            {
                this.label_pixelCols.Text = unKnownName;
            }

            if (this.label_pixelRows.Tag != null)
            {
                this.label_pixelRows.Text = this.label_pixelRows.Tag.ToString();
            }
            else
            {
                this.label_pixelRows.Text = unKnownName;
            }

            if (this.label_discription.Tag != null)
            {
                this.label_discription.Text = (string)this.label_discription.Tag;
            }
            else
            {
                this.label_discription.Text = unKnownName;
            }

            // The combo's Tag holds the sorted cabinet list. Items are rebuilt and the earlier
            // choice is kept when it still exists: with a previous pick of "C2" and list [C1, C2,
            // C3], IndexOf returns 1 and index 1 is selected; a pick no longer in the list falls
            // back to the first entry. Setting SelectedIndex raises SelectedIndexChanged, which
            // runs updataLabelInfo and reloads that cabinet's pixel size.
            if (this.comboBox_cabinetID.Tag != null)
            {
                object obj = comboBox_cabinetID.SelectedItem;
                string CiD = "";
                List <string> CabinetList = (List<string>)this.comboBox_cabinetID.Tag; 
                if (obj != null)
                {
                    CiD = (string)obj; 
                }
                this.comboBox_cabinetID.Items.Clear();  
                for (int i = 0; i < CabinetList.Count; i++) 
                {
                    this.comboBox_cabinetID.Items.Add(CabinetList[i]);
                }
                int index = CabinetList.IndexOf(CiD);
                if (index != -1) 
                {
                    this.comboBox_cabinetID.SelectedIndex = index;
                }
                else if (CabinetList.Count > 0) 
                {
                    this.comboBox_cabinetID.SelectedIndex = 0;
                }
            }
            else
            {
                this.comboBox_cabinetID.Items.Clear();  
            }

            // The text box path comes from its Tag; the browse handler relies on this to fill Text
            // before copying it into CorrectionGlobal.FilePath.
            if (this.textBox_databaseName.Tag != null)
            {
                this.textBox_databaseName.Text = this.textBox_databaseName.Tag.ToString(); 
            }


        }

        #endregion 获取高灰系数库信息和判断扩展名为.coef的数据库的类型]

        #region 从选定的数据库中读取

        /// <summary>
        /// 获取数据库系数
        /// </summary>
        /// <param name="fileName">数据库名称</param>
        /// <param name="selectScanbdAreaInfo">选中的区域信息</param>
        private void GetDatabaseCoefs(string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, CoefType CurCoefType)
        {
            // Validates in a fixed order, each failure reported through the completion event
            // instead of an exception: missing file, no selected area, then, for cabinet
            // databases, no cabinet chosen. Early failures therefore look to callers just like
            // read failures.
            if (!File.Exists(fileName))
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_FILENOTEXIST, null, null));
                return;
            }

            if (selectScanbdAreaInfo == null || selectScanbdAreaInfo.Count == 0)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                return;
            }

            #region
            // Unboxes the Tag set when a correction database was opened, so a database must have
            // been loaded first; with no Tag the unboxing cast throws NullReferenceException.
            AccessDatabaseType accesstype = (AccessDatabaseType)this.label_databaseType.Tag;
            if (accesstype == AccessDatabaseType.Screen)
            {
                GetFullScreenCoefs(fileName, selectScanbdAreaInfo, CurCoefType);
            }
            else
            {
                // The cabinet is taken from the combo box at call time, replacing any value
                // CheckUIValid stored.
                _cabinetID = GetCabinetID();
                if (_cabinetID == string.Empty)
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, null, null));
                    return;
                }
                GetCabinetCoefs(fileName, _cabinetID, selectScanbdAreaInfo, CurCoefType);
            }
            #endregion
        }

        /// <summary>
        /// 得到箱体ID
        /// </summary>
        /// <returns></returns>
        private string GetCabinetID()
        {
            // Returns an empty string when nothing, or only whitespace, is selected, which callers
            // treat as no cabinet chosen.
            if (string.IsNullOrWhiteSpace((string)this.comboBox_cabinetID.SelectedItem))
                return string.Empty;
            else
                return (string)comboBox_cabinetID.SelectedItem;
        }

        /// <summary>
        /// Collects every loaded line entry whose sender, port and connect indexes match a selected
        /// scan board. The FindAll predicate also stamps the chosen port name onto each match, so
        /// the shared _listOutput items are changed in place. An entry matching two selected areas
        /// is added twice, and the result is reported as SUCCEED even when nothing matched.
        /// </summary>
        private void GetAdjustLineCoefs(string selectedPortName, bool isDB, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo)
        {
            var input = new List<OutputCoefficientInfo>();
            foreach (ScanBoardSelectedAreaInfo scanInfo in selectScanbdAreaInfo)
            {
                input.AddRange(_listOutput.FindAll(item =>
                {
                    if (item.ScanBoardInfo.SenderIndex == scanInfo.ScanBoardInfo.SenderIndex &&
                                    item.ScanBoardInfo.PortIndex == scanInfo.ScanBoardInfo.PortIndex &&
                                    item.ScanBoardInfo.ConnectIndex == scanInfo.ScanBoardInfo.ConnectIndex)
                    {
                        item.CommPort = selectedPortName;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }));
            }
            OnCompletedAdjustLineEvent(this, new CompletedAdjustLineEventArgs(ReadCoefsError.SUCCEED, isDB, selectScanbdAreaInfo, input));
        }

        /// <summary>
        /// 从全屏数据库中读取指定坐标集合区域的系数。
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="selectScanbdAreaInfo"></param>
        /// <returns></returns>
        private void GetFullScreenCoefs(string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo,
            CoefType CurCoefType)
        {
            #region 打开数据库

            // Loads the file into the interactive full-screen accessor and starts an event-driven
            // chain: only the first area is requested here, and
            // OnFullScreenReadCoefsCompletedEvent stores each result and requests the next. On a
            // successful start this method raises no completion itself.
            long dataBasePixelCols = 0;
            long dataBasePixelRows = 0;
            string dataBaseDescription = string.Empty;
            AccessDatabaseType dataBaseType = AccessDatabaseType.Screen;
            // The accessor is loaded on every call, since each finished or failed pass closes it
            // again through the posted CloseDatabase(false).
            DBOperationType resDb = _fullScreenAccessor.LoadDatabase(fileName, _dataBasePassWord,
                out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out dataBaseType);
            if (resDb != DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }

            #endregion

            _readCoefsInfoList = new List<WriteCoefficientInfo>();
            _readLowLumCoefsInfoList = new List<WriteCoefficientInfo>();
            //去掉未知设备列表
            _readSbSelectedAreaList = selectScanbdAreaInfo.FindAll(a => a.ScanBoardInfo.SenderIndex != 0xff);

            // Areas with sender index 0xff have just been removed, so at least one area with
            // another sender index must be selected, because element 0 is read next. Only the
            // first rectangle of each area, SelectedRectInSB[0], is ever read.
            _currentReadIndex = 0;
            //获取第一个选中区域和对应的传送坐标
            Rectangle readRect = _readSbSelectedAreaList[0].SelectedRectInSB[0];
            //获取选中区域的传送坐标
            Point sbPosInScreen = _readSbSelectedAreaList[0].SelectedSbPosInScreen;
            //默认值为切换服务端不成功
            DBOperationType resCoef = DBOperationType.DB_OTHERS;
            //用来标识提取低亮还是高亮的系数
            if (CurCoefType == CoefType.common)
            {
                // The accessor receives inclusive screen corners. With readRect (2, 0, 8, 4) on a
                // board at (64, 32), the start is (66, 32) and the end is (2+8+64-1, 0+4+32-1) =
                // (73, 35).
                _isReadLowLum = false;
                resCoef = _fullScreenAccessor.ReadCoefficients(readRect.X + sbPosInScreen.X,
                readRect.Y + sbPosInScreen.Y, readRect.Width + readRect.X + sbPosInScreen.X - 1, readRect.Height + readRect.Y + sbPosInScreen.Y - 1);
            }
            else if (CurCoefType == CoefType.lowlum)
            {
                // Low luminance is read only if the database has that coefficient table; otherwise
                // the pass ends with DB_CANNOTOPEN and the empty lists, and the accessor is closed
                // here as well as by the posted close.
                if (_fullScreenAccessor.ValidateCoefTypeExist(Nova.Database.CoefType.ENUM_COEF_TYPE_LOW2COEF))
                {
                    _isReadLowLum = true;
                    resCoef = _fullScreenAccessor.ReadCoefficientsLowLum(readRect.X + sbPosInScreen.X,
                    readRect.Y + sbPosInScreen.Y, readRect.Width + readRect.X + sbPosInScreen.X - 1, readRect.Height + readRect.Y + sbPosInScreen.Y - 1);
                }
                else
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, this._readCoefsInfoList, this._readLowLumCoefsInfoList));
                    this._fullScreenAccessor.CloseDatabase();
                    return;
                }
            }

            //读取有误
            if (resCoef != DBOperationType.Success)
            {
                // Also reached when CurCoefType is neither common nor lowlum, because resCoef then
                // keeps its DB_OTHERS default.
                ReadCoefsError error = DBErrorToReadError(resCoef);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
            }
        }

        /// <summary>
        /// 从箱体数据库中读取指定坐标集合区域的系数。
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="cabinetID">箱体ID</param>
        /// <param name="selectScanbdAreaInfo">扫描版信息</param>
        /// <returns></returns>
        private void GetCabinetCoefs(string fileName, string cabinetID, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo,
            CoefType CurCoefType)
        {
            #region 打开数据库

            long dataBasePixelCols = 0;
            long dataBasePixelRows = 0;
            string dataBaseDescription = string.Empty;
            AccessDatabaseType dataBaseType = AccessDatabaseType.Screen;
            // Unlike the full-screen path, no 0xff filter is applied; the whole selection goes to
            // a thread-pool callback that reads the areas one after another, so this method
            // returns before any result exists.
            DBOperationType resDb = _cabinetScreenAccssor.LoadDatabase(fileName, _dataBasePassWord,
                out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out dataBaseType);
            if (resDb != DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }

            #endregion

            _readCoefsInfoList = new List<WriteCoefficientInfo>();
            _readLowLumCoefsInfoList = new List<WriteCoefficientInfo>();
            _readSbSelectedAreaList = selectScanbdAreaInfo;
            _currentReadIndex = 0;
            _cabinetID = cabinetID;

            //读取系数
            ThreadPool.QueueUserWorkItem(new WaitCallback(ReadCabinetCoefsCallBack), CurCoefType);
        }

        /// <summary>
        /// 箱体数据库读取线程
        /// </summary>
        /// <param name="state"></param>
        private void ReadCabinetCoefsCallBack(object state)
        {
            // Runs on a thread-pool thread, so the completion event is raised off the UI thread.
            // Areas are read strictly in list order. The first failure raises an error and ends
            // the loop; a full run raises SUCCEED with both lists and the requested CoefType.
            CoefType coefType = (CoefType)state;
            for (int startIndex = 0; startIndex < _readSbSelectedAreaList.Count; startIndex++)
            {
                CabinetScreenAccessor.CabinetCoefsInfo coefsInfo;
                var emptyList = new List<Point>();
                Rectangle readRect = _readSbSelectedAreaList[startIndex].SelectedRectInSB[0];
                CabinetDBOperateResType resCoef = CabinetDBOperateResType.Success;

                Point sbPosInScreen = _readSbSelectedAreaList[startIndex].SelectedSbPosInScreen;

                // The accessor is asked for readRect without the board offset, while areaRect adds
                // it: readRect (2, 0, 8, 4) on a board at (64, 32) is requested as (2, 0) to (9,
                // 3) and stored as (66, 32, 8, 4).
                var areaRect = new Rectangle(sbPosInScreen.X + readRect.X, sbPosInScreen.Y + readRect.Y,
                        readRect.Width, readRect.Height);

                if (coefType == CoefType.common)
                {
                    //读取第N个选中区域内的系数。
                    resCoef = _cabinetScreenAccssor.ReadCoefficients(_cabinetID, readRect.X,
                        readRect.Y, readRect.Width + readRect.X - 1, readRect.Height + readRect.Y - 1, out coefsInfo,
                        out emptyList);

                    // The entry is appended before the result is checked, so after a failed read
                    // it is added with whatever coefficients came back, null allowed by the ?.,
                    // and the check below then stops the loop.
                    var writeCoefficientInfo = new WriteCoefficientInfo();
                    writeCoefficientInfo.BaseX = sbPosInScreen.X;
                    writeCoefficientInfo.BaseY = sbPosInScreen.Y;
                    writeCoefficientInfo.areaRect = areaRect; 
                    writeCoefficientInfo.Coefficient = coefsInfo?.Coefficients;
                    writeCoefficientInfo.EnptyCoefsPoint = emptyList;
                    _readCoefsInfoList.Add(writeCoefficientInfo);
                }
                else if (CurCoefType == CoefType.lowlum)
                {
                    // This branch is chosen by the control's CurCoefType property, not the
                    // coefType argument, and is only tested when the argument is not common. If
                    // neither branch runs, resCoef stays Success and the area adds nothing.
                    // Low-luminance read failures are reported before any entry is added.
                    if (_cabinetScreenAccssor.ValidateCoefTypeExist(Nova.Database.CoefType.ENUM_COEF_TYPE_LOW2COEF))
                    {
                        resCoef = _cabinetScreenAccssor.ReadCoefficientsLowLum(_cabinetID, readRect.X,
                            readRect.Y, readRect.Width + readRect.X - 1, readRect.Height + readRect.Y - 1, out coefsInfo,
                            out emptyList);
                        if (resCoef != CabinetDBOperateResType.Success)
                        {
                            ReadCoefsError error1 = CabinetErrorToReadError(resCoef);
                            var Arg = new CompletedCoefsEventArgs(error1, null, null);
                            Arg.CoefType = coefType;
                            OnCompletedGetCoefsEvent(this, Arg);
                            return;
                        }

                        var writeCoefficientInfo = new WriteCoefficientInfo();
                        writeCoefficientInfo.BaseX = sbPosInScreen.X;
                        writeCoefficientInfo.BaseY = sbPosInScreen.Y;
                        writeCoefficientInfo.areaRect = areaRect;
                        // Reaching this line means the low-luminance read returned Success, and
                        // Coefficients is read without a null check.
                        writeCoefficientInfo.Coefficient = coefsInfo.Coefficients;
                        writeCoefficientInfo.EnptyCoefsPoint = emptyList;
                        _readLowLumCoefsInfoList.Add(writeCoefficientInfo);
                    }
                    else
                    {
                        // A database without the low-luminance table ends the pass with
                        // DB_CANNOTOPEN and whatever was collected, closing the accessor directly
                        // as well as through the posted close.
                        var Arg = new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, this._readCoefsInfoList, this._readLowLumCoefsInfoList);
                        Arg.CoefType = coefType;
                        OnCompletedGetCoefsEvent(this, Arg);
                        this._cabinetScreenAccssor.CloseDatabase();
                        return;
                    }
                }

                //读取有误
                if (resCoef != CabinetDBOperateResType.Success)
                {
                    ReadCoefsError error = CabinetErrorToReadError(resCoef);
                    var Arg = new CompletedCoefsEventArgs(error, null, null);
                    Arg.CoefType = coefType;
                    OnCompletedGetCoefsEvent(this, Arg);
                    return;
                }
            }

            // Reached only after every area succeeded; both lists travel in the event arguments,
            // the unused one empty.
            var readCompletedEventArgs = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, _readCoefsInfoList, _readLowLumCoefsInfoList);
            readCompletedEventArgs.CoefType = coefType;
            OnCompletedGetCoefsEvent(this, readCompletedEventArgs);
        }

        #endregion

        #region 数据库操作

        /// <summary>
        /// 关闭数据库操作
        /// </summary>
        /// <param name="isSetNull"></param>
        private void CloseDatabase(bool isSetNull)
        {
            // Closes both accessors. Passing true also drops them and unsubscribes the full-screen
            // completion handler, which CreateDBObject relies on so an old accessor no longer
            // calls OnFullScreenReadCoefsCompletedEvent.
            CloseFullScreenDB(isSetNull);
            CloseCabinetDB(isSetNull);
        }

        /// <summary>
        /// 关闭全屏数据库操作
        /// </summary>
        /// <param name="isSetNull"></param>
        private void CloseFullScreenDB(bool isSetNull)
        {
            if (_fullScreenAccessor != null)
            {
                _fullScreenAccessor.CloseDatabase();
                if (isSetNull)
                {
                    _fullScreenAccessor.ReadCoefsCompletedEvent -= OnFullScreenReadCoefsCompletedEvent;
                    _fullScreenAccessor = null;
                }
            }
        }

        /// <summary>
        /// 关闭箱体数据库操作
        /// </summary>
        /// <param name="isSetNull"></param>
        private void CloseCabinetDB(bool isSetNull)
        {
            if (_cabinetScreenAccssor != null)
            {
                _cabinetScreenAccssor.CloseDatabase();
                if (isSetNull)
                {
                    _cabinetScreenAccssor = null;
                }
            }
        }

        /// <summary>
        /// 创建全屏或箱体数据库操作对象
        /// </summary>
        /// <param name="dbType"></param>
        private void CreateDBObject(EnumFileType dbType)
        {
            // Only the Access coefficient kind and the SQLite kind create accessors;
            // GetDatabaseInfo calls this only for the SQLite kind, since the Access kind is
            // rejected earlier.
            CloseDatabase(true);

            if (dbType == EnumFileType.ENUM_TYPE_COEF)
            {
                _fullScreenAccessor = new FullScreenAccessor();
                _cabinetScreenAccssor = new CabinetScreenAccessor();
            }
            if (dbType == EnumFileType.ENUM_TYPE_DBFILE)
            {
                _fullScreenAccessor = new FullScreenSqliteHandler();
                _cabinetScreenAccssor = new CabinetSqliteHandler();
            }

            // Subscribing here ties every interactive full-screen read to
            // OnFullScreenReadCoefsCompletedEvent, which advances the area chain.
            _fullScreenAccessor.ReadCoefsCompletedEvent += OnFullScreenReadCoefsCompletedEvent;
        }

        /// <summary>
        /// 读取全屏系数的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args"></param>
        private void OnFullScreenReadCoefsCompletedEvent(object sender, ReadCoefsCompletedEventArgs Args)
        {
            // Drives the full-screen read chain one area per event. The rectangle is rebuilt from
            // inclusive zone corners: begin column 66 and end column 73 give width 73-66+1 = 8.
            // The board base comes from the area at _currentReadIndex, so results must arrive in
            // the order the areas were requested.
            if (Args.ReadCoefsRes != DBOperationType.Success)
            {
                ReadCoefsError error = DBErrorToReadError(Args.ReadCoefsRes);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
                return;
            }

            var readRect = new Rectangle((int)Args.ReadZone.BegPixCol,
                (int)Args.ReadZone.BegPixRow,
                (int)(Args.ReadZone.EndPixCol - Args.ReadZone.BegPixCol + 1),
                (int)(Args.ReadZone.EndPixRow - Args.ReadZone.BegPixRow + 1));
            var coefficients = Args.ReadZone.Coefficients;
            #region 清除旧系数列表的数据,以及 填充系数表，准备发送所有系数
            var writeCoefficientInfo = new WriteCoefficientInfo();
            var sbPosInScreen = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;

            writeCoefficientInfo.BaseX = sbPosInScreen.X;
            writeCoefficientInfo.BaseY = sbPosInScreen.Y;
            writeCoefficientInfo.areaRect = readRect;
            writeCoefficientInfo.Coefficient = coefficients;
            writeCoefficientInfo.EnptyCoefsPoint = Args.ReadEmptyCoefsPixList;
            if (!_isReadLowLum)
            {
                _readCoefsInfoList.Add(writeCoefficientInfo);
            }
            else
            {
                _readLowLumCoefsInfoList.Add(writeCoefficientInfo);
            }

            #endregion

            // With three areas, results for indexes 0 and 1 move the cursor to 1 and 2 and the
            // next area is requested; after the third it becomes 3, which exceeds Count-1 = 2, so
            // SUCCEED is raised with the matching CoefType and the accessor is closed.
            _currentReadIndex++;
            //读取完毕
            if (_currentReadIndex > _readSbSelectedAreaList.Count - 1)
            {
                var readCompletedEventArgs = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, _readCoefsInfoList,_readLowLumCoefsInfoList);
                if (_isReadLowLum)
                {
                    readCompletedEventArgs.CoefType = CoefType.lowlum;
                }
                else
                {
                    readCompletedEventArgs.CoefType = CoefType.common;
                }
                OnCompletedGetCoefsEvent(this, readCompletedEventArgs);
                // Closed right after raising; the posted CloseDatabase(false) then closes it again
                // together with the cabinet accessor.
                _fullScreenAccessor.CloseDatabase();
            }
            else
            {
                //默认值为切换服务端不成功
                DBOperationType resCoef = DBOperationType.DB_OTHERS;
                //读取下一个选中区域
                var readRectTmp = _readSbSelectedAreaList[_currentReadIndex].SelectedRectInSB[0];
                var sbPosInScreenTmp = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
                // The follow-up request uses the same kind as the first, chosen by _isReadLowLum,
                // and the same inclusive corner arithmetic as GetFullScreenCoefs.
                if (!_isReadLowLum)
                {
                    resCoef = _fullScreenAccessor.ReadCoefficients(readRectTmp.X + sbPosInScreenTmp.X,
                        readRectTmp.Y + sbPosInScreenTmp.Y, readRectTmp.Width + readRectTmp.X + sbPosInScreenTmp.X - 1,
                        readRectTmp.Height + readRectTmp.Y + sbPosInScreenTmp.Y - 1);
                }
                else
                {
                    resCoef = _fullScreenAccessor.ReadCoefficientsLowLum(readRectTmp.X + sbPosInScreenTmp.X,
                        readRectTmp.Y + sbPosInScreenTmp.Y, readRectTmp.Width + readRectTmp.X + sbPosInScreenTmp.X - 1,
                        readRectTmp.Height + readRectTmp.Y + sbPosInScreenTmp.Y - 1);
                }
                //读取有误
                if (resCoef != DBOperationType.Success)
                {
                    // A failed follow-up request ends the chain; areas already stored are not
                    // reported, because the event carries null lists.
                    ReadCoefsError error = DBErrorToReadError(resCoef);
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
                }
            }
        }

        #endregion

        #region 对外共用方法

        public void GetCoefs(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, CoefType CurCoefType)
        {
            #region

            // An empty text box means no database was browsed; crystalButton1_Click also empties
            // it.
            if (textBox_databaseName.Text == "")
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_FILENOTSELECT, null, null));
                return;
            }
            GetDatabaseCoefs(textBox_databaseName.Text, selectScanbdAreaInfo, CurCoefType);

            #endregion [非系数文件]
        }
        /// <summary>
        /// 是否显示从文件选择caseid
        /// </summary>
        /// <param name="isShow"></param>
        public void IsShowSelectCaseidFromFile(bool isShow)
        {
            // Moves the settings panel to y 145 when the extra row is shown or 105 when it is not,
            // and lays the pixel-count panel exactly over it, hidden, so the radio handlers can
            // show it in the same place.
            PLcontrols.Location = new Point(3, isShow == true ? 145 : 105);
            PLcontrols2.Location = PLcontrols.Location;
            PLcontrols2.Size = PLcontrols.Size;
            PLcontrols2.Visible =false;
        }


        public void GetAdjustLines(string selectedPortName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo)
        {
            // isDB becomes false when no file is chosen while the correction-database mode is set,
            // or whenever the current type is the bright/dark-line document. The run fails with
            // DB_NOTSELECTCABINETID when no .qal entries are loaded, or when the name is empty in
            // document mode.
            bool isDB = true;
            if (String.IsNullOrEmpty(textBox_databaseName.Text))
            {
                if (CorrectionGlobal.DataFileType == DataFileType.CorrectionDb)
                {
                    isDB = false;
                }
            }

            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)
            {
                isDB = false;
            }
            
            if ((String.IsNullOrEmpty(textBox_databaseName.Text) && CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc) || _listOutput == null || _listOutput.Count == 0)
            {
                OnCompletedAdjustLineEvent(this, new CompletedAdjustLineEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, isDB, selectScanbdAreaInfo, null));
                return;
            }

            GetAdjustLineCoefs(selectedPortName, isDB, selectScanbdAreaInfo);
        }

        public bool VerifyIsAdjustLine()
        {
            // True only when a file name is present, the data file type is not the correction
            // database, and the current coefficient type is the bright/dark-line document; every
            // other combination returns false.
            if (!String.IsNullOrEmpty(textBox_databaseName.Text))
            {
                if (CorrectionGlobal.DataFileType == DataFileType.CorrectionDb)
                {
                    return false;
                }
            }

            if (!String.IsNullOrEmpty(textBox_databaseName.Text))
            {
                if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 检查输入逻辑
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool CheckUIValid(out string error)
        {
            // Issure is false only for an empty name, but an empty name returns at the next check,
            // so by the cabinet check Issure is always true and that check depends on the data
            // file type alone.
            bool Issure = true;
            error = "";
            if (String.IsNullOrEmpty(textBox_databaseName.Text))
            {
                if (CorrectionGlobal.DataFileType == DataFileType.CorrectionDb)
                {
                    Issure = false;
                }
            }
            if (String.IsNullOrEmpty(textBox_databaseName.Text))
            {
                if (!CustomTransform.GetLanguageString("PleaseSelDb", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "请选择数据库！";
                }
                return false;
            }
            // Low-luminance coefficients are refused in Comb mode even when a valid database is
            // loaded.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection &&
                CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                if (!CustomTransform.GetLanguageString("NotSupportLowLum", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "不支持低灰系数！";
                }
                return false;
            }
            //系数数据库模式时，箱体数据库勾选，并且数据库类型为箱体数据库时，则检测是否已选择箱体ID
            if (CorrectionGlobal.DataFileType == DataFileType.CorrectionDb & Issure == true)
                if (this.label_databaseType.Tag != null &&
                (AccessDatabaseType)this.label_databaseType.Tag == AccessDatabaseType.Cabinet)
                {
                    // For a cabinet database a cabinet must be selected; when one is, the method
                    // also stores it in _cabinetID, a side effect later reads depend on.
                    if (comboBox_cabinetID.SelectedIndex == -1)
                    {
                        if (!CustomTransform.GetLanguageString("PleaseSelCabinetID", Frm_CorrectionConfig.HsLangTable, out error))
                        {
                            error = "请选择箱体的ID！";
                        }
                        return false;
                    }
                    _cabinetID = GetCabinetID();
                }

            return true;
        }

        public void SetUploadModeVisible(bool isVisible)
        {
            this.panel_uploadMode.Visible = isVisible;
        }

        #endregion

        #region 箱体数据库任务中方法

        /// <summary>
        /// 读取箱体系数信息数据
        /// </summary>
        /// <param name="coefType"></param>
        private void GetCabinetCoefsInfo(CoefType2 coefType)
        {

            // Runs inside the AsyncWork worker and reads the whole cabinet from (0, 0) to
            // (width-1, height-1): width 64 and height 32 read columns 0 to 63 and rows 0 to 31.
            // The caller's startX and startY are not passed here, and the accessor's status is not
            // checked; whatever the out parameters return is stored for the waiting thread.
            var width = (long)this._getCabinetCoefsInfoArgs[0];
            var height = (long)this._getCabinetCoefsInfoArgs[1];
            CabinetScreenAccessor.CabinetCoefsInfo cabCoefArray = null;
            List<Point> emptyList = null;
            // The coefficient kind selects the accessor call; both read the same full-cabinet
            // rectangle.
            if (coefType == CoefType2.LowLumCorrection)
            {
                //坐标从0开始
                this._cabinetScreenAccssor2.ReadCoefficientsLowLum(_cabinetID, 0, 0, width-1, height-1, out cabCoefArray, out emptyList);
            }
            else
            {
                this._cabinetScreenAccssor2.ReadCoefficients(_cabinetID, 0, 0, width - 1, height - 1, out cabCoefArray, out emptyList);
            }

            // Stored as a pair so the waiting thread receives the coefficients and the empty-pixel
            // list together after the signal.
            this._cabinetCoefResult = new Tuple<CabinetScreenAccessor.CabinetCoefsInfo, List<Point>>(cabCoefArray, emptyList);
        }

        /// <summary>
        /// 箱体数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bWorker_DoWork_Commmon_Cabinet(object sender, DoWorkEventArgs e)
        {
            // Exceptions are logged and swallowed so the completion handler still runs and
            // releases the waiting thread; _cabinetCoefResult then keeps its previous value.
            try
            {
                GetCabinetCoefsInfo(CoefType2.CommonCorrection);
            }
            catch (Exception error)
            {
                SystemLogCtrl.Error(error.Message);
            }
        }

        /// <summary>
        /// 箱体数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bWorker_DoWork_LowLum_Cabinet(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetCabinetCoefsInfo(CoefType2.LowLumCorrection);
            }
            catch (Exception error)
            {
                SystemLogCtrl.Error(error.Message);
            }
        }

        /// <summary>
        /// 箱体数据库异步完成后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bWorker_RunWorkerCompleted_Cabinet(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stops and clears the worker, then signals the event that
            // ReadCommonCorrectionCoefFromFile or ReadLowLumCorrectionCoefFromFile is blocked on.
            if (_asyncWork != null)
            {
                _asyncWork.Stop();
                _asyncWork = null;
            }
            this._autoResetEventCabinet.Set();
        }

        #endregion

        #region 全灰阶数据库任务中方法

        /// <summary>
        /// 读取全屏校正系数
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <param name="emptyList"></param>
        /// <returns></returns>
        private void ReadCommonCorrectionCoefFromFile(Int64 startX, Int64 startY, Int64 width, Int64 height,
            out ushort[] coefArray, out List<Point> emptyList)
        {
            // Synchronous wrapper over two asynchronous sources. For a screen database it
            // subscribes a handler and waits up to 1000*60*5 = 300000 ms, five minutes, on
            // CorrectionGlobal.CommonCoefReadEvent, then returns whatever the handler last stored,
            // which after a timeout may be an earlier result or null. For a cabinet it starts a
            // worker and blocks on _autoResetEventCabinet with no timeout.
            AccessDatabaseType accesstype = (AccessDatabaseType)this.label_databaseType.Tag;
            if (accesstype == AccessDatabaseType.Screen)
            {
                this._fullScreenAccessor2.ReadCoefsCompletedEvent += FullScreenAccessor_ReadCoefsCompletedEvent;
                CorrectionGlobal.CommonCoefReadEvent.WaitOne(1000 * 60 * 5);
                coefArray = this._coefArrayTmp;
                emptyList = this._emptyListTmp;
                // Unsubscribing after the wait stops later completions from overwriting the
                // temporary fields.
                this._fullScreenAccessor2.ReadCoefsCompletedEvent -= FullScreenAccessor_ReadCoefsCompletedEvent;
            }
            else
            {
                //箱体
                this._getCabinetCoefsInfoArgs = new object[] { width, height };
                // The worker reads _getCabinetCoefsInfoArgs, so the array must be set before
                // Start; startX and startY are not passed on.
                this._asyncWork = new AsyncWork(this.bWorker_DoWork_Commmon_Cabinet, this.bWorker_RunWorkerCompleted_Cabinet);
                this._asyncWork.Start();
                // Blocks the calling thread until bWorker_RunWorkerCompleted_Cabinet sets the
                // event; the AutoResetEvent resets itself, so each read consumes one signal.
                this._autoResetEventCabinet.WaitOne();
                coefArray = this._cabinetCoefResult.Item1.Coefficients;
                emptyList = this._cabinetCoefResult.Item2;
            }
        }

        /// <summary>
        /// 高灰系数 Access数据库的读取
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <param name="emptyList"></param>
        /// <returns></returns>
        private DBOperationType ReadCoficients_access(string filePath, Int64 startX, Int64 startY,
          Int64 width, Int64 height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // Reads one rectangle from the Access Coefficients table into a flat array of nine
            // values per pixel, row-major from (startX, startY). Rows may come back in any order,
            // so each is placed by its own PixelCol and PixelRow. Fewer rows than pixels still
            // yields an array, with gaps listed in emptyList and left as zeros, and returns
            // DB_DATALACK.
            DBOperationType res = DBOperationType.DB_OTHERS;
            coefArray = null;
            emptyList = new List<Point>();

            #region 从scrcoef数据库中读取系数

            ushort[] coefTemp;
            Int64 rows = height;
            Int64 cols = width;
            // numTotal is width*height pixels and the array holds nine coefficients for each: a
            // 4x2 area gives 8 pixels and 72 slots.
            Int64 numTotal = rows * cols;
            coefTemp = new ushort[numTotal * 9];
            try
            {
                //查询系数的sql语句
                string strCmd = "select * from Coefficients where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                      + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString();
                // The query bounds are inclusive: startY 20 and height 2 select PixelRow 20
                // through 21.
                string connectString = string.Format("Data Source = {0};User Id = admin;Password = {1};",
                    filePath, _dataBasePassWord);

                var reader = DbHelperFactory.GetDb(DbType.Access).ExecuteReader(connectString, CommandType.Text, strCmd) as System.Data.OleDb.OleDbDataReader;
                // No matching rows returns DB_NOFOUND_SPECIFIEDDATA with coefArray still null.
                if (!reader.HasRows)
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;

                // Binding the reader to a BindingSource copies its rows into content.List, so they
                // can be counted and revisited by index in the passes below.
                BindingSource content = new BindingSource();
                content.DataSource = (object)reader;
                //读取的行数
                Int64 readRows = content.List.Count;
                //有些数据库实在早先版本中创建的，其中的字段名有可能是大小写的
                DbDataRecord dataRow = ((DbDataRecord)(content.List[0]));
                // Field positions are looked up by name once, from the first row, and reused for
                // every row; the nine values are taken in the order x1, x5, x9, x2, x6, x10, x4,
                // x7, x11, which is the layout of each nine-slot group.
                int PixelColPos = dataRow.GetOrdinal("PixelCol");
                int PixelRowPos = dataRow.GetOrdinal("PixelRow");
                int x1Pos = dataRow.GetOrdinal("x1");
                int x5Pos = dataRow.GetOrdinal("x5");
                int x9Pos = dataRow.GetOrdinal("x9");
                int x2Pos = dataRow.GetOrdinal("x2");
                int x6Pos = dataRow.GetOrdinal("x6");
                int x10Pos = dataRow.GetOrdinal("x10");
                int x4Pos = dataRow.GetOrdinal("x4");
                int x7Pos = dataRow.GetOrdinal("x7");
                int x11Pos = dataRow.GetOrdinal("x11");

                // The count decides the outcome early: fewer rows than pixels marks a shortage but
                // continues, while more rows returns DB_OVERFLOW with coefArray still null.
                if (readRows < numTotal)
                {
                    res = DBOperationType.DB_DATALACK;
                }
                else if (readRows > numTotal)
                {
                    return DBOperationType.DB_OVERFLOW;
                }
                // indexTemp maps each pixel position to its row number in content.List, with
                // position = (row - startY) * cols + (col - startX): with start (10, 20) and width
                // 4, the row for pixel (12, 21) goes to 1*4 + 2 = 6. Positions no row claims keep
                // 0, which is also the real value for the pixel held by row 0.
                int[] indexTemp = new int[numTotal];
                Int64 curCol = 0;
                Int64 curRow = 0;
                Int64 curIndex = 0;
                for (int index = 0; index < readRows; index++)
                {
                    dataRow = (DbDataRecord)(content.List[index]);
                    curCol = Convert.ToInt64(dataRow.GetValue(PixelColPos));
                    curRow = Convert.ToInt64(dataRow.GetValue(PixelRowPos));
                    curIndex = ((curRow - startY) * cols + curCol - startX);
                    // Positions at or beyond numTotal are skipped rather than stored.
                    if (curIndex < numTotal)
                    {
                        indexTemp[curIndex] = index;
                    }
                }
                // Only when rows are missing: every position still 0 is a gap except the one held
                // by row 0, whose position is recomputed below. Each gap is turned back into
                // screen coordinates, recorded in emptyList and marked -1 so the fill pass skips
                // it.
                if (res == DBOperationType.DB_DATALACK)
                {
                    int curColTmp = 0;
                    int curRowTmp = 0;
                    dataRow = (DbDataRecord)(content.List[0]);
                    curCol = Convert.ToInt64(dataRow.GetValue(PixelColPos));
                    curRow = Convert.ToInt64(dataRow.GetValue(PixelRowPos));
                    long curIndexTmp = (int)(curRow - startY) * cols + curCol - startX;
                    for (int index = 0; index < numTotal; index++)
                    {
                        if (indexTemp[index] == 0)
                        {
                            // Position back to coordinates: with cols 4 and start (10, 20),
                            // position 3 gives row 0 and column 3, so (13, 20) is recorded.
                            curRowTmp = index / (int)cols;
                            curColTmp = index % (int)cols;

                            curRowTmp += (int)startY;
                            curColTmp += (int)startX;

                            //不等于第一个坐标时才加入集合
                            if (index != curIndexTmp)
                            {
                                emptyList.Add(new Point(curColTmp, curRowTmp));
                                indexTemp[index] = -1;
                            }
                        }
                    }
                }
                // Fills nine slots per pixel starting at index*9 from the row indexTemp points to;
                // pixels marked -1 keep zeros.
                int tempStartPos = 0;
                int readInex = 0;
                for (int index = 0; index < numTotal; index++)
                {
                    tempStartPos = index * 9;
                    readInex = indexTemp[index];
                    if (readInex != -1)
                    {
                        dataRow = (DbDataRecord)(content.List[readInex]);
                        coefTemp[tempStartPos] = ConvertToUInt16(dataRow.GetValue(x1Pos));
                        coefTemp[tempStartPos + 1] = ConvertToUInt16(dataRow.GetValue(x5Pos));
                        coefTemp[tempStartPos + 2] = ConvertToUInt16(dataRow.GetValue(x9Pos));
                        coefTemp[tempStartPos + 3] = ConvertToUInt16(dataRow.GetValue(x2Pos));
                        coefTemp[tempStartPos + 4] = ConvertToUInt16(dataRow.GetValue(x6Pos));
                        coefTemp[tempStartPos + 5] = ConvertToUInt16(dataRow.GetValue(x10Pos));
                        coefTemp[tempStartPos + 6] = ConvertToUInt16(dataRow.GetValue(x4Pos));
                        coefTemp[tempStartPos + 7] = ConvertToUInt16(dataRow.GetValue(x7Pos));
                        coefTemp[tempStartPos + 8] = ConvertToUInt16(dataRow.GetValue(x11Pos));
                    }
                }

                reader.Close();
                reader.Dispose();
                coefArray = coefTemp;

                // A shortage keeps DB_DATALACK even though the array is returned; only a full read
                // becomes Success. Any exception, including a failed connection, becomes
                // DB_OTHERS.
                if (res != DBOperationType.DB_DATALACK)
                {
                    res = DBOperationType.Success;
                }
            }
            catch (Exception)
            {
                res = DBOperationType.DB_OTHERS;
            }
            #endregion
            return res;
        }

        private UInt16 ConvertToUInt16(object coef)
        {
            // Turns a database value into a coefficient capped at 0xFFF, that is 4095. A value
            // such as 5000 becomes 4095, and so does anything Convert.ToUInt16 rejects: a negative
            // number overflows and DBNull throws InvalidCastException, both caught here.
            UInt16 coefR = 0xFFF;
            try
            {
                coefR = Convert.ToUInt16(coef);
                if (coefR > 0xFFF)
                {
                    coefR = 0xFFF;
                }
            }
            catch (Exception)
            {
                coefR = 0xFFF;
            }
            return coefR;
        }

        /// <summary>
        /// 低灰系数 Access数据库的读取
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <param name="emptyList"></param>
        /// <returns></returns>
        private DBOperationType ReadCoficientsLowLum_access(string filePath, Int64 startX, Int64 startY,
           Int64 width, Int64 height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // Same algorithm as ReadCoficients_access, reading the CoefficientsLowLum table
            // instead; placement, gap handling, the 0xFFF cap and the status codes all match.
            DBOperationType res = DBOperationType.DB_OTHERS;
            coefArray = null;
            emptyList = new List<Point>();

            #region 从scrcoef数据库中读取系数

            ushort[] coefTemp;
            Int64 rows = height;
            Int64 cols = width;
            Int64 numTotal = rows * cols;
            coefTemp = new ushort[numTotal * 9];
            try
            {
                //查询系数的sql语句
                string strCmd = "select * from CoefficientsLowLum where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                      + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString();
                string connectString = string.Format("Data Source = {0};User Id = admin;Password = {1};",
                    filePath, _dataBasePassWord);

                var reader = DbHelperFactory.GetDb(DbType.Access).ExecuteReader(connectString, CommandType.Text, strCmd) as System.Data.OleDb.OleDbDataReader;
                if (!reader.HasRows)
                    return DBOperationType.DB_NOFOUND_SPECIFIEDDATA;

                BindingSource content = new BindingSource();
                content.DataSource = (object)reader;
                //读取的行数
                Int64 readRows = content.List.Count;
                //有些数据库实在早先版本中创建的，其中的字段名有可能是大小写的
                DbDataRecord dataRow = ((DbDataRecord)(content.List[0]));
                int PixelColPos = dataRow.GetOrdinal("PixelCol");
                int PixelRowPos = dataRow.GetOrdinal("PixelRow");
                int x1Pos = dataRow.GetOrdinal("x1");
                int x5Pos = dataRow.GetOrdinal("x5");
                int x9Pos = dataRow.GetOrdinal("x9");
                int x2Pos = dataRow.GetOrdinal("x2");
                int x6Pos = dataRow.GetOrdinal("x6");
                int x10Pos = dataRow.GetOrdinal("x10");
                int x4Pos = dataRow.GetOrdinal("x4");
                int x7Pos = dataRow.GetOrdinal("x7");
                int x11Pos = dataRow.GetOrdinal("x11");

                if (readRows < numTotal)
                {
                    res = DBOperationType.DB_DATALACK;
                }
                else if (readRows > numTotal)
                {
                    return DBOperationType.DB_OVERFLOW;
                }
                int[] indexTemp = new int[numTotal];
                Int64 curCol = 0;
                Int64 curRow = 0;
                Int64 curIndex = 0;
                for (int index = 0; index < readRows; index++)
                {
                    dataRow = (DbDataRecord)(content.List[index]);
                    curCol = Convert.ToInt64(dataRow.GetValue(PixelColPos));
                    curRow = Convert.ToInt64(dataRow.GetValue(PixelRowPos));
                    curIndex = ((curRow - startY) * cols + curCol - startX);
                    if (curIndex < numTotal)
                    {
                        indexTemp[curIndex] = index;
                    }
                }
                if (res == DBOperationType.DB_DATALACK)
                {
                    int curColTmp = 0;
                    int curRowTmp = 0;
                    dataRow = (DbDataRecord)(content.List[0]);
                    curCol = Convert.ToInt64(dataRow.GetValue(PixelColPos));
                    curRow = Convert.ToInt64(dataRow.GetValue(PixelRowPos));
                    long curIndexTmp = (int)(curRow - startY) * cols + curCol - startX;
                    for (int index = 0; index < numTotal; index++)
                    {
                        if (indexTemp[index] == 0)
                        {
                            curRowTmp = index / (int)cols;
                            curColTmp = index % (int)cols;

                            curRowTmp += (int)startY;
                            curColTmp += (int)startX;

                            //不等于第一个坐标时才加入集合
                            if (index != curIndexTmp)
                            {
                                emptyList.Add(new Point(curColTmp, curRowTmp));
                                indexTemp[index] = -1;
                            }
                        }
                    }
                }
                int tempStartPos = 0;
                int readInex = 0;
                for (int index = 0; index < numTotal; index++)
                {
                    tempStartPos = index * 9;
                    readInex = indexTemp[index];
                    if (readInex != -1)
                    {
                        dataRow = (DbDataRecord)(content.List[readInex]);
                        coefTemp[tempStartPos] = ConvertToUInt16(dataRow.GetValue(x1Pos));
                        coefTemp[tempStartPos + 1] = ConvertToUInt16(dataRow.GetValue(x5Pos));
                        coefTemp[tempStartPos + 2] = ConvertToUInt16(dataRow.GetValue(x9Pos));
                        coefTemp[tempStartPos + 3] = ConvertToUInt16(dataRow.GetValue(x2Pos));
                        coefTemp[tempStartPos + 4] = ConvertToUInt16(dataRow.GetValue(x6Pos));
                        coefTemp[tempStartPos + 5] = ConvertToUInt16(dataRow.GetValue(x10Pos));
                        coefTemp[tempStartPos + 6] = ConvertToUInt16(dataRow.GetValue(x4Pos));
                        coefTemp[tempStartPos + 7] = ConvertToUInt16(dataRow.GetValue(x7Pos));
                        coefTemp[tempStartPos + 8] = ConvertToUInt16(dataRow.GetValue(x11Pos));
                    }
                }

                reader.Close();
                reader.Dispose();
                coefArray = coefTemp;

                if (res != DBOperationType.DB_DATALACK)
                {
                    res = DBOperationType.Success;
                }
            }
            catch (Exception)
            {
                res = DBOperationType.DB_OTHERS;
            }
            #endregion
            return res;
        }

        /// <summary>
        /// 高灰系数 SQLite数据库的读取
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <param name="emptyList"></param>
        /// <returns></returns>
        private DBOperationType ReadCoficients(string filePath, Int64 startX, Int64 startY,
            Int64 width, Int64 height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // SQLite counterpart of the Access reader. Rows are ordered by PixelRow then PixelCol
            // and written sequentially, so the n-th row fills slots n*9 to n*9+8 without its
            // coordinates being checked; correct placement relies on every pixel of the rectangle
            // being present. A shortage returns DB_DATALACK with coefArray null and an empty gap
            // list.
            coefArray = null;
            emptyList = new List<Point>();

            #region 从scrcoef数据库中读取系数

            ushort[] coefTemp;
            Int64 rows = height;
            Int64 cols = width;
            Int64 numTotal = rows * cols;
            coefTemp = new ushort[numTotal * 9];
            try
            {
                string query = "select * from Coefficients where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                       + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString() + " order by PixelRow,PixelCol";
                var connectString = string.Format("Data Source = {0};Version = 3;Password = {1}",
                  filePath, _dataBasePassWord);
                DbDataReader reader = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(connectString, CommandType.Text, query);

                int readRows = 0;
                int PixelCol;
                int PixelRow;
                // Each row's nine values, in the order x1, x5, x9, x2, x6, x10, x4, x7, x11, pass
                // through DeEncryptionCoefByOffset with offset 0 before the ushort cast; no 0xFFF
                // cap is applied, and the cast keeps only the low 16 bits.
                while (reader.Read())
                {
                    PixelCol = int.Parse(reader["PixelCol"].ToString());
                    PixelRow = int.Parse(reader["PixelRow"].ToString());
                    int[] Coef = new int[] {
                        int.Parse(reader["x1"].ToString()),
                        int.Parse(reader["x5"].ToString()),
                        int.Parse(reader["x9"].ToString()),
                        int.Parse(reader["x2"].ToString()),
                        int.Parse(reader["x6"].ToString()),
                        int.Parse(reader["x10"].ToString()),
                        int.Parse(reader["x4"].ToString()),
                        int.Parse(reader["x7"].ToString()),
                        int.Parse(reader["x11"].ToString())
                    };
                    DeEncryptionCoefByOffset(PixelCol, PixelRow, 0, Coef);
                    coefTemp[readRows * 9] = (ushort)Coef[0];
                    coefTemp[readRows * 9 + 1] = (ushort)Coef[1];
                    coefTemp[readRows * 9 + 2] = (ushort)Coef[2];
                    coefTemp[readRows * 9 + 3] = (ushort)Coef[3];
                    coefTemp[readRows * 9 + 4] = (ushort)Coef[4];
                    coefTemp[readRows * 9 + 5] = (ushort)Coef[5];
                    coefTemp[readRows * 9 + 6] = (ushort)Coef[6];
                    coefTemp[readRows * 9 + 7] = (ushort)Coef[7];
                    coefTemp[readRows * 9 + 8] = (ushort)Coef[8];
                    readRows++;
                }
                reader.Close();
                reader.Dispose();

                //判断是否数据库记录数据少于读取的数据
                if (readRows < numTotal)
                {
                    return DBOperationType.DB_DATALACK;
                }
                //判断是否数据库记录数据多于读取的数据
                if (readRows > numTotal)
                {
                    return DBOperationType.DB_OVERFLOW;
                }

                // coefArray is assigned only after both count checks pass, so every result other
                // than Success leaves it null.
                coefArray = coefTemp;
            }
            catch (Exception)
            {
                return DBOperationType.DB_OTHERS;
            }
            #endregion

            return DBOperationType.Success;
        }

        /// <summary>
        /// 低灰系数 SQLite数据库的读取
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <param name="emptyList"></param>
        /// <returns></returns>
        private DBOperationType ReadCoficientsLowLum(string filePath, Int64 startX, Int64 startY,
          Int64 width, Int64 height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // Identical to ReadCoficients except for the CoefficientsLowLum table; the same
            // per-pixel transformation runs on every row.
            coefArray = null;
            emptyList = new List<Point>();

            #region 从scrcoef数据库中读取系数

            ushort[] coefTemp;
            Int64 rows = height;
            Int64 cols = width;
            Int64 numTotal = rows * cols;
            coefTemp = new ushort[numTotal * 9];
            try
            {
                string query = "select * from CoefficientsLowLum where PixelRow >=" + startY.ToString() + " and  PixelRow <=" + (startY + height - 1).ToString()
                       + " and PixelCol >=" + startX.ToString() + " and PixelCol <= " + (startX + width - 1).ToString() + " order by PixelRow,PixelCol";
                var connectString = string.Format("Data Source = {0};Version = 3;Password = {1}",
                  filePath, _dataBasePassWord);

                var reader = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(connectString, CommandType.Text, query);

                int readRows = 0;
                int PixelCol;
                int PixelRow;
                while (reader.Read())
                {
                    PixelCol = int.Parse(reader["PixelCol"].ToString());
                    PixelRow = int.Parse(reader["PixelRow"].ToString());
                    int[] Coef = new int[] {
                        int.Parse(reader["x1"].ToString()),
                        int.Parse(reader["x5"].ToString()),
                        int.Parse(reader["x9"].ToString()),
                        int.Parse(reader["x2"].ToString()),
                        int.Parse(reader["x6"].ToString()),
                        int.Parse(reader["x10"].ToString()),
                        int.Parse(reader["x4"].ToString()),
                        int.Parse(reader["x7"].ToString()),
                        int.Parse(reader["x11"].ToString())
                    };
                    DeEncryptionCoefByOffset(PixelCol, PixelRow, 0, Coef);
                    coefTemp[readRows * 9] = (ushort)Coef[0];
                    coefTemp[readRows * 9 + 1] = (ushort)Coef[1];
                    coefTemp[readRows * 9 + 2] = (ushort)Coef[2];
                    coefTemp[readRows * 9 + 3] = (ushort)Coef[3];
                    coefTemp[readRows * 9 + 4] = (ushort)Coef[4];
                    coefTemp[readRows * 9 + 5] = (ushort)Coef[5];
                    coefTemp[readRows * 9 + 6] = (ushort)Coef[6];
                    coefTemp[readRows * 9 + 7] = (ushort)Coef[7];
                    coefTemp[readRows * 9 + 8] = (ushort)Coef[8];
                    readRows++;
                }
                reader.Close();
                reader.Dispose();

                //判断是否数据库记录数据少于读取的数据
                if (readRows < numTotal)
                {
                    return DBOperationType.DB_DATALACK;
                }
                //判断是否数据库记录数据多于读取的数据
                if (readRows > numTotal)
                {
                    return DBOperationType.DB_OVERFLOW;
                }

                coefArray = coefTemp;
            }
            catch (Exception)
            {
                return DBOperationType.DB_OTHERS;
            }
            #endregion

            return DBOperationType.Success;
        }

        /// <summary>
        /// 偏移地址解密系数
        /// </summary>
        /// <param name="cols"></param>
        /// <param name="rows"></param>
        /// <param name="offset"></param>
        /// <param name="coef"></param>
        /// 
        private void DeEncryptionCoefByOffset(int cols, int rows, int offset, int[] coef)
        {
            // Transforms only pixels in the top-left 8x8 block of each 16x16 tile: column 5, row 3
            // leaves remainders 5 and 3, both below 8, so its nine values are replaced; column 10,
            // row 3 fails the column test and is left as read. The parameters named cols and rows
            // receive one pixel's column and row, and the values at offset are rewritten in place.
            int[] coefTemp = new int[9];
            if ((cols % 16 < 8) && (rows % 16 < 8))
            {
                coefTemp[0] = coef[offset];
                coefTemp[1] = coef[offset + 1];
                coefTemp[2] = coef[offset + 2];
                coefTemp[3] = coef[offset + 3];
                coefTemp[4] = coef[offset + 4];
                coefTemp[5] = coef[offset + 5];
                coefTemp[6] = coef[offset + 6];
                coefTemp[7] = coef[offset + 7];
                coefTemp[8] = coef[offset + 8];
                int[] NewCoef = DeEncryptionCoef(coefTemp);
                coef[offset] = NewCoef[0];
                coef[offset + 1] = NewCoef[1];
                coef[offset + 2] = NewCoef[2];
                coef[offset + 3] = NewCoef[3];
                coef[offset + 4] = NewCoef[4];
                coef[offset + 5] = NewCoef[5];
                coef[offset + 6] = NewCoef[6];
                coef[offset + 7] = NewCoef[7];
                coef[offset + 8] = NewCoef[8];
            }
        }

        private int[] DeEncryptionCoef(int[] coefs)
        {
            // Arranges the nine values as a 3x3 matrix in input order and applies three steps: XOR
            // with sendMask, subtraction of 1503 from the three diagonal entries only, and
            // DeEncryption8B10B on every entry. The matrix returned by
            // MatrixOperation.GetTransportMartrix is then flattened row by row into the result,
            // and both matrices are disposed.
            UInt32 sendMask = 0xC1B;
            Matrix matrix = new Matrix(3, 3);
            Matrix matrixDue;
            matrix[0, 0] = coefs[0] ^ sendMask;
            matrix[0, 1] = coefs[1] ^ sendMask;
            matrix[0, 2] = coefs[2] ^ sendMask;
            matrix[1, 0] = coefs[3] ^ sendMask;
            matrix[1, 1] = coefs[4] ^ sendMask;
            matrix[1, 2] = coefs[5] ^ sendMask;
            matrix[2, 0] = coefs[6] ^ sendMask;
            matrix[2, 1] = coefs[7] ^ sendMask;
            matrix[2, 2] = coefs[8] ^ sendMask;

            // The subtraction sits between the XOR and the bit conversion; reordering these steps
            // changes every diagonal value.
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

            MatrixOperation matrixOperation = new MatrixOperation();
            matrixDue = matrixOperation.GetTransportMartrix(matrix);

            int[] coefNew = new int[9];
            matrix.Dispose();
            coefNew[0] = (int)matrixDue[0, 0];
            coefNew[1] = (int)matrixDue[0, 1];
            coefNew[2] = (int)matrixDue[0, 2];
            coefNew[3] = (int)matrixDue[1, 0];
            coefNew[4] = (int)matrixDue[1, 1];
            coefNew[5] = (int)matrixDue[1, 2];
            coefNew[6] = (int)matrixDue[2, 0];
            coefNew[7] = (int)matrixDue[2, 1];
            coefNew[8] = (int)matrixDue[2, 2];
            matrixDue.Dispose();
            return coefNew;
        }

        /// <summary>
        /// Decrypt 8B10B
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int DeEncryption8B10B(int data)
        {
            // Splits the value at bit 9: the high part is data >> 9 and the low part the bottom
            // nine bits; each then drops its lowest bit and the two are joined as high*256 + low.
            // For 1030, high is 2 and low is 6, halved to 1 and 3, giving 259.
            int data8b10bH = data >> 9;//0x1FF
            int data8b10bL = data & (0x1FF);
            data8b10bH = data8b10bH >> 1;
            data8b10bL = data8b10bL >> 1;
            return (data8b10bH * 256 + data8b10bL);
        }

        #endregion

        #region 上传过程中读取系数方法代码

        /// <summary>
        /// 读取全屏校正系数
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <param name="emptyList"></param>
        /// <returns></returns>
        private void ReadLowLumCorrectionCoefFromFile(Int64 startX, Int64 startY, Int64 width, Int64 height,
            out ushort[] coefArray, out List<Point> emptyList)
        {
            // Same wait pattern as ReadCommonCorrectionCoefFromFile, including the five-minute
            // wait on the shared CommonCoefReadEvent for screen databases; only the cabinet worker
            // differs, reading low-luminance coefficients.
            AccessDatabaseType accesstype = (AccessDatabaseType)this.label_databaseType.Tag;
            if (accesstype == AccessDatabaseType.Screen)
            {
                this._fullScreenAccessor2.ReadCoefsCompletedEvent += FullScreenAccessor_ReadCoefsCompletedEvent;
                CorrectionGlobal.CommonCoefReadEvent.WaitOne(1000 * 60 * 5);
                coefArray = this._coefArrayTmp;
                emptyList = this._emptyListTmp;
                this._fullScreenAccessor2.ReadCoefsCompletedEvent -= FullScreenAccessor_ReadCoefsCompletedEvent;
            }
            else
            {
                //箱体
                this._getCabinetCoefsInfoArgs = new object[] { width, height };
                this._asyncWork = new AsyncWork(this.bWorker_DoWork_LowLum_Cabinet, this.bWorker_RunWorkerCompleted_Cabinet);
                this._asyncWork.Start();
                this._autoResetEventCabinet.WaitOne();
                coefArray = this._cabinetCoefResult.Item1.Coefficients;
                emptyList = this._cabinetCoefResult.Item2;
            }
        }

        void FullScreenAccessor_ReadCoefsCompletedEvent(object sender, ReadCoefsCompletedEventArgs Args)
        {
            // Stores the zone's coefficients and empty pixels before signalling, so the waiting
            // reader sees both; the read status in the arguments is not inspected.
            this._coefArrayTmp = Args.ReadZone.Coefficients;
            this._emptyListTmp = Args.ReadEmptyCoefsPixList;
            CorrectionGlobal.CommonCoefReadEvent.Set();
        }

        /// <summary>
        /// 从文件中读取亮暗线系数
        /// </summary>
        /// <returns></returns>
        public BaseCoef GetBrightDarkLineCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Serial-port mode calls the New loader without a file path, while DVI mode reads the
            // fixed-file path recorded by the browse handler; layerIndex is not used.
            return _uploadMode == UploadMode.SerialPort ? CorrectionGlobal.GetBrightDarkLineCoefsFromFileNew(selectScanbdAreaInfos, ledScreenInfo) : CorrectionGlobal.GetBrightDarkLineCoefsFromFile(CorrectionGlobal.BrightDarkLineFixFilePath, selectScanbdAreaInfos, ledScreenInfo);
        }

        /// <summary>
        /// 获取常规数据库的逐点系数
        /// </summary>
        /// <param name="layerIndex"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        public BaseCoef GetCommonCorrectionCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Serial-port mode returns area descriptors without coefficient arrays from
            // GetCommonCorrectionCoefsFromFileNew; DVI mode reads the data from the path in the
            // text box.
            return _uploadMode == UploadMode.SerialPort ? GetCommonCorrectionCoefsFromFileNew(selectScanbdAreaInfos, ledScreenInfo) : GetCommonCorrectionCoefsFromFile(textBox_databaseName.Text, selectScanbdAreaInfos, ledScreenInfo);
        }

        /// <summary>
        /// 获取低灰系数数据库的逐点系数
        /// </summary>
        /// <param name="layerIndex"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        public BaseCoef GetLowLumCorrectionCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Same mode switch as the common getter, for low-luminance coefficients.
            return _uploadMode == UploadMode.SerialPort ? GetLowLumCorrectionCoefsFromFileNew(selectScanbdAreaInfos, ledScreenInfo) : GetLowLumCorrectionCoefsFromFile(textBox_databaseName.Text, selectScanbdAreaInfos, ledScreenInfo);
        }

        /// <summary>
        /// 获取全灰阶系数
        /// </summary>
        /// <param name="multiLayerAreaCoefFileHeader"></param>
        /// <param name="multiLayerBrightCoef"></param>
        /// <param name="commonCorrectionCoef"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        public int GetMultiLayerCorrectionCoefsFromFile(ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader, ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // Both branches pass the text box path; the mode only chooses between the two
            // CorrectionGlobal loaders.
            return _uploadMode == UploadMode.SerialPort ? CorrectionGlobal.GetMultiLayerCorrectionCoefsFromFileNew(textBox_databaseName.Text, ref multiLayerAreaCoefFileHeader, ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo) : CorrectionGlobal.GetMultiLayerCorrectionCoefsFromFile(textBox_databaseName.Text, ref multiLayerAreaCoefFileHeader, ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
        }

        /// <summary>
        /// 不需要系数二维数组的全灰阶系数，用私下运输（逐点校正）
        /// </summary>
        public int GetMultiLayerCorrectionCoefsFromFile(ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // Ignores _uploadMode and always uses the loader without the New suffix.
            return CorrectionGlobal.GetMultiLayerCorrectionCoefsFromFile(textBox_databaseName.Text, ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
        }

        #endregion

        #region 上传过程中读取系数专用数据库

        /// <summary>
        /// 创建全屏数据库操作对象
        /// </summary>
        private void CreateFullScreenAccessor()
        {
            // Closes and drops any previous upload accessor, then picks the Access or SQLite
            // implementation by _fileType and sets the matching password on the shared field; for
            // any other _fileType, _fullScreenAccessor2 stays null.
            FreeFullScreenAccessor();
            if (_fileType == EnumFileType.ENUM_TYPE_COEF)
            {
                _fullScreenAccessor2 = new FullScreenAccessor();
                _dataBasePassWord = "<COEF_DB_PASSWORD>";
            }
            if (_fileType == EnumFileType.ENUM_TYPE_DBFILE)
            {
                _fullScreenAccessor2 = new FullScreenSqliteHandler();
                _dataBasePassWord = "<SQLITE_DB_PASSWORD>";
            }
        }

        /// <summary>
        /// 关闭全屏数据库操作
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
        /// 创建箱体数据库操作对象
        /// </summary>
        private void CreateCabinetScreenAccessor()
        {
            // Cabinet counterpart of CreateFullScreenAccessor; it also rewrites the shared
            // password field.
            FreeCabinetScreenAccessor();
            if (_fileType == EnumFileType.ENUM_TYPE_COEF)
            {
                _cabinetScreenAccssor2 = new CabinetScreenAccessor();
                _dataBasePassWord = "<COEF_DB_PASSWORD>";
            }
            if (_fileType == EnumFileType.ENUM_TYPE_DBFILE)
            {
                _cabinetScreenAccssor2 = new CabinetSqliteHandler();
                _dataBasePassWord = "<SQLITE_DB_PASSWORD>";
            }
        }

        /// <summary>
        /// 关闭箱体数据库操作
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
        /// 获取普通数据库的逐点系数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        private CommonCorrectionCoef GetCommonCorrectionCoefsFromFile(string filePath, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Upload path for DVI mode. It loads the file on a fresh upload accessor to confirm it
            // opens, reads each selected area into a SelectedAreaCoefs entry, then frees the
            // accessor. A screen database that fails to load returns null without an event, while
            // a cabinet one also raises CompletedGetCoefsEvent with DB_CANNOTOPEN.
            DBOperationType res = DBOperationType.DB_OTHERS;
            long dataBasePixelCols = 0;
            long dataBasePixelRows = 0;
            string dataBaseDescription = string.Empty;
            AccessDatabaseType accesstype = (AccessDatabaseType)this.label_databaseType.Tag;
            if (accesstype == AccessDatabaseType.Screen)
            {
                CreateFullScreenAccessor();
                // accesstype is passed as an out argument, so from here on it holds the type the
                // database itself reports rather than the one read from the label Tag.
                res = this._fullScreenAccessor2.LoadDatabase(filePath, _dataBasePassWord,
                    out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out accesstype);
                if (res != DBOperationType.Success)
                {
                    return null;
                }
            }
            else
            {
                CreateCabinetScreenAccessor();
                res = this._cabinetScreenAccssor2.LoadDatabase(filePath, _dataBasePassWord,
                out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out accesstype);
                if (res != DBOperationType.Success)
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                    return null;
                }
            }

            List<ScanBoardSelectedAreaInfo> CommonList = selectScanbdAreaInfos;
            #region 获取坐标偏移量
            ushort xOffPixel = 0;
            ushort yOffPixel = 0;
            // The screen origin is used only through startPoint, and only in regional upload mode.
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                xOffPixel = ledScreenInfo.screen.ScreenX;
                yOffPixel = ledScreenInfo.screen.ScreenY;
            }
            #endregion
            // StartX and StartY come from the first selected area; width and height from
            // CorrectionGlobal.GetSelectAreaWidthAndHeight over the whole selection.
            CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
            commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var correctionweightlist = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = correctionweightlist.Item1;
            commonCorrectionCoef.Height = correctionweightlist.Item2;
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            // Area coordinates are made relative to startPoint. In regional mode with a zero
            // screen offset, a first area at board (64, 0) with rect X 8 gives startPoint.X 72,
            // and an area on board (128, 0) with rect X 0 reads from column 56; otherwise
            // startPoint is (0, 0) and column 128 is used as is.
            var startPoint = CorrectionGlobal.IsRegionalUpload
            ? new Point(xOffPixel + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X,
            yOffPixel + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y)
            : new Point(0, 0);


            for (int index = 0; index < CommonList.Count; index++)
            {
                var readInfo = CommonList[index];
                ushort[] coefsCopy = null;
                List<Point> emptyPointList = null;
                long startX = readInfo.SelectedRectInSB[0].X + readInfo.SelectedSbPosInScreen.X - startPoint.X;
                long startY = readInfo.SelectedRectInSB[0].Y + readInfo.SelectedSbPosInScreen.Y - startPoint.Y;
                long width = readInfo.SelectedRectInSB[0].Width;
                long height = readInfo.SelectedRectInSB[0].Height;
                // Screen databases are read straight from the file by the Access or SQLite reader
                // chosen by _fileType rather than through _fullScreenAccessor2, and their return
                // codes are ignored; cabinet databases go through ReadCommonCorrectionCoefFromFile
                // and its worker.
                if (accesstype == AccessDatabaseType.Screen)
                {
                    if (accesstype == AccessDatabaseType.Screen)
                    {
                        if (this._fileType == EnumFileType.ENUM_TYPE_COEF)
                        {
                            this.ReadCoficients_access(filePath, startX, startY, width, height, out coefsCopy, out emptyPointList);
                        }
                        else if (this._fileType == EnumFileType.ENUM_TYPE_DBFILE)
                        {
                            this.ReadCoficients(filePath, startX, startY, width, height, out coefsCopy, out emptyPointList);
                        }
                    }
                }
                else
                {
                    this.ReadCommonCorrectionCoefFromFile(startX, startY, width, height, out coefsCopy,
                           out emptyPointList);
                }

                // Only areas that produced an array are kept: an SQLite shortage leaves coefsCopy
                // null and drops the area, while an Access shortage keeps it with zero-filled gaps
                // listed in emptyPointList.
                if (coefsCopy != null)
                {
                    SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(readInfo.ScanBoardInfo,
                                        readInfo.SelectedRectInSB[0], readInfo.SelectedSbPosInScreen,
                                        coefsCopy, emptyPointList);
                    commonCorrectionCoef.Coefs.Add(selectedAreaCoefs);
                }
            }

            commonCorrectionCoef.LedScreenInfo = ledScreenInfo;

            // Frees the upload accessor matching the type the database reported.
            if (accesstype == AccessDatabaseType.Screen)
            {
                FreeFullScreenAccessor();//关掉资源读取文件
            }
            else
            {
                FreeCabinetScreenAccessor();
            }

            return commonCorrectionCoef;
        }

        /// <summary>
        /// 获取普通数据库的逐点系数
        /// </summary>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        private CommonCorrectionCoef GetCommonCorrectionCoefsFromFileNew(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Builds the same descriptor as the DVI path but with null coefficient and gap lists
            // for every area, and without opening any database.
            CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
            commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var correctionweightlist = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = correctionweightlist.Item1;
            commonCorrectionCoef.Height = correctionweightlist.Item2;
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();

            for (int index = 0; index < selectScanbdAreaInfos.Count; index++)
            {
                SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(
                    selectScanbdAreaInfos[index].ScanBoardInfo,
                    selectScanbdAreaInfos[index].SelectedRectInSB[0],
                    selectScanbdAreaInfos[index].SelectedSbPosInScreen,
                    null, null);

                commonCorrectionCoef.Coefs.Add(selectedAreaCoefs);
            }

            commonCorrectionCoef.LedScreenInfo = ledScreenInfo;

            return commonCorrectionCoef;
        }

        /// <summary>
        /// 获取低灰系数数据库的逐点系数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        private LowLumCorrectionCoef GetLowLumCorrectionCoefsFromFile(string filePath, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Low-luminance version of GetCommonCorrectionCoefsFromFile with the same loading,
            // offset and per-area rules, using the CoefficientsLowLum readers and
            // ReadLowLumCorrectionCoefFromFile.
            DBOperationType res=DBOperationType.DB_OTHERS;
            long dataBasePixelCols = 0;
            long dataBasePixelRows = 0;
            string dataBaseDescription = string.Empty;
            AccessDatabaseType accesstype = (AccessDatabaseType)this.label_databaseType.Tag;
            if (accesstype == AccessDatabaseType.Screen)
            {
                CreateFullScreenAccessor();
                res = this._fullScreenAccessor2.LoadDatabase(filePath, _dataBasePassWord,
                    out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out accesstype);
                if (res != DBOperationType.Success)
                {
                    return null;
                }
            }
            else
            {
                CreateCabinetScreenAccessor();
                res = this._cabinetScreenAccssor2.LoadDatabase(filePath, _dataBasePassWord,
                out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out accesstype);
                if (res != DBOperationType.Success)
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                    return null;
                }
            }
            var CommonList = selectScanbdAreaInfos;
            #region 获取坐标偏移量
            ushort xOffPixel = 0;
            ushort yOffPixel = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                xOffPixel = ledScreenInfo.screen.ScreenX;
                yOffPixel = ledScreenInfo.screen.ScreenY;
            }
            #endregion
            LowLumCorrectionCoef commonCorrectionCoef = new LowLumCorrectionCoef();
            commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var correctionweightlist = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = correctionweightlist.Item1;
            commonCorrectionCoef.Height = correctionweightlist.Item2;
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            var startPoint = CorrectionGlobal.IsRegionalUpload
            ? new Point(xOffPixel + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X,
            yOffPixel + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y)
            : new Point(0, 0);

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var readInfo = selectScanbdAreaInfos[i];
                ushort[] coefsCopy = null;
                List<Point> emptyPointList = null;
                long startX = readInfo.SelectedRectInSB[0].X + readInfo.SelectedSbPosInScreen.X - startPoint.X;
                long startY = readInfo.SelectedRectInSB[0].Y + readInfo.SelectedSbPosInScreen.Y - startPoint.Y;
                long width = readInfo.SelectedRectInSB[0].Width;
                long height = readInfo.SelectedRectInSB[0].Height;
                if (accesstype == AccessDatabaseType.Screen)
                {
                    if (this._fileType == EnumFileType.ENUM_TYPE_COEF)
                    {
                        this.ReadCoficientsLowLum_access(filePath, startX, startY, width, height, out coefsCopy, out emptyPointList);
                    }
                    else if (this._fileType == EnumFileType.ENUM_TYPE_DBFILE)
                    {
                        this.ReadCoficientsLowLum(filePath, startX, startY, width, height, out coefsCopy, out emptyPointList);
                    }
                }
                else
                {
                    this.ReadLowLumCorrectionCoefFromFile(startX, startY, width, height, out coefsCopy,out emptyPointList);
                }
                if (coefsCopy != null)
                {
                    SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(readInfo.ScanBoardInfo,
                                        readInfo.SelectedRectInSB[0], readInfo.SelectedSbPosInScreen,
                                        coefsCopy, emptyPointList);
                    commonCorrectionCoef.Coefs.Add(selectedAreaCoefs);
                }
            }

            commonCorrectionCoef.LedScreenInfo = ledScreenInfo;
            this._fullScreenAccessor2.CloseDatabase();
            return commonCorrectionCoef;
        }

        /// <summary>
        /// 获取低灰阶系数数据库的逐点系数
        /// </summary>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        private LowLumCorrectionCoef GetLowLumCorrectionCoefsFromFileNew(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Low-luminance counterpart of GetCommonCorrectionCoefsFromFileNew: area descriptors
            // with null coefficient and gap lists, no database opened.
            LowLumCorrectionCoef commonCorrectionCoef = new LowLumCorrectionCoef();
            commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var correctionweightlist = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = correctionweightlist.Item1;
            commonCorrectionCoef.Height = correctionweightlist.Item2;
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(
                    selectScanbdAreaInfos[i].ScanBoardInfo,
                    selectScanbdAreaInfos[i].SelectedRectInSB[0],
                    selectScanbdAreaInfos[i].SelectedSbPosInScreen,
                    null, null);

                commonCorrectionCoef.Coefs.Add(selectedAreaCoefs);
            }

            commonCorrectionCoef.LedScreenInfo = ledScreenInfo;

            return commonCorrectionCoef;
        }

        /// <summary>
        /// 从数据库中读取最新数据
        /// </summary>
        /// <returns></returns>
        private CommonCorrectionCoef GetCoefFromDb(byte layerIndex, string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Starts the same event-driven full-screen read as GetFullScreenCoefs, for common
            // coefficients only, then waits up to 1000*60*2 = 120000 ms, two minutes, on
            // CorrectionGlobal.CommonCoefReadEvent. A result is built only if that wait succeeds
            // and _readCoefsInfoList has entries; a timed-out wait returns null without raising an
            // event.
            CommonCorrectionCoef commonCorrectionCoef = null;

            #region 打开数据库
            long dataBasePixelCols = 0;
            long dataBasePixelRows = 0;
            string dataBaseDescription = string.Empty;
            AccessDatabaseType dataBaseType = AccessDatabaseType.Screen;
            DBOperationType resDb = this._fullScreenAccessor.LoadDatabase(fileName, _dataBasePassWord,
            out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out dataBaseType);
            if (resDb != DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return null;
            }
            #endregion

            this._readCoefsInfoList = new List<WriteCoefficientInfo>();
            //去掉未知设备列表
            this._readSbSelectedAreaList = selectScanbdAreaInfos.FindAll(a => a.ScanBoardInfo.SenderIndex != 0xff);

            this._currentReadIndex = 0;
            //获取第一个选中区域和对应的传送坐标
            Rectangle readRect = _readSbSelectedAreaList[0].SelectedRectInSB[0];
            //获取选中区域的传送坐标
            Point sbPosInScreen = _readSbSelectedAreaList[0].SelectedSbPosInScreen;
            this._isReadLowLum= false;
            DBOperationType resCoef = this._fullScreenAccessor.ReadCoefficients(readRect.X + sbPosInScreen.X, readRect.Y + sbPosInScreen.Y,
                    readRect.Width + readRect.X + sbPosInScreen.X - 1, readRect.Height + readRect.Y + sbPosInScreen.Y - 1);
            //读取有误
            if (resCoef != DBOperationType.Success)
            {
                ReadCoefsError error = DBErrorToReadError(resCoef);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(error, null, null));
                return null;
            }

            //读取完毕
            if (CorrectionGlobal.CommonCoefReadEvent.WaitOne(1000 * 60 * 2) && this._readCoefsInfoList != null && this._readCoefsInfoList.Count != 0)
            {
                if (commonCorrectionCoef == null)
                {
                    commonCorrectionCoef = new CommonCorrectionCoef();
                }

                commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
                commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
                var correctionweightlist = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
                commonCorrectionCoef.Width = correctionweightlist.Item1;
                commonCorrectionCoef.Height = correctionweightlist.Item2;
                commonCorrectionCoef.LedScreenInfo = ledScreenInfo;
                if (commonCorrectionCoef.Coefs == null)
                {
                    commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
                }
                // Each stored entry supplies its own screen rectangle, base point and
                // coefficients; the scan-board info is taken from selectScanbdAreaInfos at the
                // same index.
                for (int index = 0; index < this._readCoefsInfoList.Count; index++)
                {
                    WriteCoefficientInfo coefInfo = this._readCoefsInfoList[index];
                    SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(
                        selectScanbdAreaInfos[index].ScanBoardInfo,
                        coefInfo.areaRect,
                        new Point(coefInfo.BaseX, coefInfo.BaseY),
                        coefInfo.Coefficient,
                        coefInfo.EnptyCoefsPoint);

                    commonCorrectionCoef.Coefs.Add(selectedAreaCoefs); 
                }
            }

            return commonCorrectionCoef;
        }

        /// <summary>
        /// 选择多层校正
        /// </summary>
        private void radioButton_MultiLayerCorrectionDb_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the pixel-count panel and locks upload to the serial port, because
            // SetUploadMode(false) disables the DVI option.
            PLcontrols2.Visible = true;
            SetUploadMode(false);
        }

        private void SetUploadMode(bool status)
        {
            // Always resets to serial-port upload, in the radio buttons, in _uploadMode and in
            // CorrectionGlobal.CoefUploadMode; status only decides whether the user may switch to
            // DVI afterwards.
            this.radioButton_dviUpload.Checked = false;
            this.radioButton_serPortUpload.Checked = true;

            _uploadMode = UploadMode.SerialPort;
            CorrectionGlobal.CoefUploadMode = UploadMode.SerialPort;
            this.radioButton_dviUpload.Enabled = status;
        }

        public void AddOrDeleteLayerSelectDbAndInfo(byte layerIndex, bool isSelected)
        {
            // Enables or disables the per-layer control named with a one-based suffix, so
            // layerIndex 0 finds "uC_SingleLayerSelectDbAndInfo1" anywhere among the child
            // controls, and keeps CorrectionGlobal.SelectLayerIndeices in step. The Contains check
            // keeps an index from being listed twice, and removing an absent index changes
            // nothing.
            if (CorrectionGlobal.SelectLayerIndeices == null)
            {
                CorrectionGlobal.SelectLayerIndeices = new List<byte>();
            }
            (Controls.Find("uC_SingleLayerSelectDbAndInfo" + (layerIndex + 1), true)[0] as UC_SingleLayerSelectDbAndInfo).Enabled = isSelected;
            if (isSelected)
            {
                try
                {
                    if (!CorrectionGlobal.SelectLayerIndeices.Contains(layerIndex))
                        CorrectionGlobal.SelectLayerIndeices.Add(layerIndex);
                }
                catch { }
            }
            else
            {
                try
                {
                    CorrectionGlobal.SelectLayerIndeices.Remove(layerIndex);
                }
                catch { }
            }
        }

        private void radioButton_uploadMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both upload radio buttons share this handler, so a switch fires it twice; each call
            // reads radioButton_dviUpload directly, so both calls leave the same mode.
            if (radioButton_dviUpload.Checked)
            {
                this._uploadMode = UploadMode.DVI;
                CorrectionGlobal.CoefUploadMode = UploadMode.DVI;
            }
            else
            {
                this._uploadMode = UploadMode.SerialPort;
                CorrectionGlobal.CoefUploadMode = UploadMode.SerialPort;
            }
        }

        /// <summary>
        /// 加载数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_CoefFromDB_Load(object sender, EventArgs e)
        {
            // Outside the resend module the two extra database options are disabled. Inside it,
            // they follow CorrectionGlobal.IsSupportNew, the correction option is checked, and the
            // whole control is disabled if all three options end up disabled.
            if (!CorrectionGlobal.IsResendCoefModuleClick)
            {
                this.radioButton_BrightDarkLineDb.Enabled = this.radioButton_MultiLayerCorrectionDb.Enabled = false;
            }
            else
            {
                radioButton_CorrectionDb.Checked = true;
                this.radioButton_BrightDarkLineDb.Enabled = CorrectionGlobal.IsSupportNew(ScannerFunctionList.BrightDarkLineFix);
                this.radioButton_MultiLayerCorrectionDb.Enabled = CorrectionGlobal.IsSupportNew(ScannerFunctionList.MultiLayerCorrection);
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.CardSynDoubleScreen)
                {
                    IsShowSelectCaseidFromFile(false);
                }
                if (!radioButton_CorrectionDb.Enabled && !radioButton_MultiLayerCorrectionDb.Enabled && !radioButton_BrightDarkLineDb.Enabled)
                {
                    this.Enabled = false;
                }

                IsVisibleSendFF();
            }
        }

        /// <summary>
        /// 是否显示广播发送功能
        /// </summary>
        public void IsVisibleSendFF()
        {
            if (CorrectionGlobal.IsResendCoefModuleClick)
            {
                // The broadcast panel shows only when the CoefDbSendFF setting parses to exactly
                // 1; a value that does not parse leaves option at 0 and hides it.
                int.TryParse(Nova.Lct.Framework.Common.Config.Config.GetSetting("CoefDbSendFF"), out int option);
                panel_sendFF.Visible = (option == 1);
            }
            else
            {
                panel_sendFF.Visible = false;
            }
        }

        /// <summary>
        /// 浏览按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_openDB_Click(object sender, EventArgs e)
        {
            // The checked radio button decides what the dialog opens: a bright/dark-line file, a
            // multi-layer database or a correction database. Each branch shows a message and
            // returns when validation fails, and writes the chosen path into textBox_databaseName
            // only at its end.
            if (this.radioButton_BrightDarkLineDb.Checked)
            {
                // The using block disposes the dialog on every path, including the early returns.
                using (OpenFileDialog op = new OpenFileDialog())
                {
                    string txt="";
                    if(!CustomTransform.GetLanguageString("AdjustLineFile",Frm_CorrectionConfig.HsLangTable,out txt)){
                        txt="亮暗线文件";
                    }
                    // The .qal extension is offered only in CardSynDoubleScreen mode.
                    string Out1 = txt + (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.CardSynDoubleScreen ? "(*.qal;*.linecoef)|*.qal;*.linecoef" : "(*.linecoef)|*.linecoef");
                    op.Filter = Out1;
                    if (op.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    bool isread = false;
                    string messge = string.Empty;
                    // .qal files are parsed into _listOutput for GetAdjustLines, and the global
                    // path and type are set to the document kind right away.
                    if (new FileInfo(op.FileName).Extension.ToLower().Equals(".qal"))
                    {
                        var PByte = new WriteOrReadLines();
                        if (!PByte.Readlines(op.FileName, out _listOutput))
                        {
                            if (!CustomTransform.GetLanguageString("OpenBrightDarkLineAdjustFileFailed",Frm_CorrectionConfig.HsLangTable,out messge))
                            {
                                messge = "打开亮暗线调节文件失败";
                            }
                            messge += "！";
                        }

                        CorrectionGlobal.FilePath = op.FileName;
                        CorrectionGlobal.CorrectionCoefType = CoefType2.BrightDarkLineDoc;
                    }
                    else
                    {
                        try
                        {
                            BrightDarkLineFileOperate.CoefFileOperate Fomat = new BrightDarkLineFileOperate.CoefFileOperate();
                            var file = op.FileName;
                            // A file whose header does not check out is decrypted to a second file
                            // and checked again; later steps then use that output path, while the
                            // text box still receives the file the user picked.
                            isread = Fomat.CheckCoefFileHeader(op.FileName);
                            if (!isread)//对文件进行解密
                            {
                                string Outfile;
                                isread = Fomat.BrightDarkLineFileDecryption(op.FileName, out Outfile);
                                if (!isread)
                                {
                                    if (!CustomTransform.GetLanguageString("OpenBrightDarkLineFixCoefFileFailed",Frm_CorrectionConfig.HsLangTable,out messge))
                                    {
                                        messge = "文件解密失败！";
                                    }
                                    ShowCustomMessageBox(ParentForm, messge, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                                    return;
                                }

                                isread = Fomat.CheckCoefFileHeader(Outfile);
                                if (!isread)
                                {
                                    if (!CustomTransform.GetLanguageString("OpenBrightDarkLineFixCoefFileFailed",Frm_CorrectionConfig.HsLangTable,out messge))
                                    {
                                        messge = "文件错误,请核对文件！";
                                    }
                                    ShowCustomMessageBox(ParentForm, messge, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                                    return;
                                }
                                file = Outfile;
                            }
                            // Pixel size comes from the file header and goes both into the
                            // pixel-count labels and into CorrectionGlobal's column and row
                            // counts.
                            var coeffileheader = Fomat.ReadCoefFileHeaderFromFile(file);
                            this.label_pixelRowCount.Text = coeffileheader.screenHeight.ToString();
                            this.label_pixelColumnCount.Text = coeffileheader.screenWidth.ToString();
                            CorrectionGlobal.ColumnCount = coeffileheader.screenWidth;
                            CorrectionGlobal.RowCount = coeffileheader.screenHeight;
                            CorrectionGlobal.BrightDarkLineFixFilePath = file;
                            CorrectionGlobal.FilePath = file;
                            CorrectionGlobal.CorrectionCoefType = CoefType2.BrightDarkLineFix;
                            isread = true;
                        }
                        catch (Exception E)
                        {
                            if (!CustomTransform.GetLanguageString("OpenBrightDarkLineFixCoefFileFailed",Frm_CorrectionConfig.HsLangTable,out messge))
                            {
                                messge = "打开亮暗线修正系数文件失败";
                            }
                            messge += "！";

                            SystemLogCtrl.Error(E.Message);
                        }
                    }

                    if (!isread)
                    {
                        // A localized generic failure text is preferred; the branch-specific
                        // message is used only when that entry is missing.
                        if (!CustomTransform.GetLanguageString("OpenAdjustLineFileFail",Frm_CorrectionConfig.HsLangTable,out txt))
                        {
                            txt=messge;
                        }
                        ShowCustomMessageBox(ParentForm, txt, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                        return;
                    }

                    textBox_databaseName.Tag = op.FileName;
                    textBox_databaseName.Text = op.FileName;
                }
            }
            else if (this.radioButton_MultiLayerCorrectionDb.Checked)
            {
                using (OpenFileDialog op = new OpenFileDialog())
                {
                    string txt = "";
                    if (!CustomTransform.GetLanguageString("MultiLayerDatabase", Frm_CorrectionConfig.HsLangTable, out txt))
                    {
                        txt = "全灰阶数据库";
                    }
                    string Out1 = txt + "(*.db)|*.db";
                    op.Filter = Out1;
                    if (op.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    MultiLayerCorrectionFileOperate.CoefFileOperate Fomat = new MultiLayerCorrectionFileOperate.CoefFileOperate();
                    int ScreenWidth = 0;
                    int ScreenHeight = 0;
                    // Screen size is read first, so a file that fails this is rejected before the
                    // layer comparison.
                    bool isok = Fomat.ReadScreenInfo(op.FileName, ref ScreenWidth, ref ScreenHeight);
                    if (!isok)
                    {
                        if (!CustomTransform.GetLanguageString("OpenDataBaseFail", Frm_CorrectionConfig.HsLangTable, out txt))
                        {
                            txt = "打开数据库失败！";
                        }
                        ShowCustomMessageBox(ParentForm, txt, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                        return;
                    }
                    // The display info comes from the UC_UploadCoef four parents up; in Comb mode
                    // the first entry of the first physical display is used. This only works while
                    // the control is hosted at that depth.
                    var ledDisplayInfo = CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb
                        ? (Parent.Parent.Parent.Parent as UC_UploadCoef).PhyDisplayInfo.LedInfoDic.Values.ElementAt(0)[0]
                        : (Parent.Parent.Parent.Parent as UC_UploadCoef).LEDDisplayInfo;
                    var UploadLayerNum = CorrectionGlobal.GetUploadLayer((Parent.Parent.Parent.Parent as UC_UploadCoef).ServerProxy,
                        (Parent.Parent.Parent.Parent as UC_UploadCoef).SelectedPortName,
                            ledDisplayInfo);
                    // A layer count of 3 is compared as 4, so a four-layer database is accepted
                    // for it.
                    UploadLayerNum = UploadLayerNum == 3 ? 4 : UploadLayerNum;
                    int LayerNum = 0;
                    bool isRight = Fomat.GetUploadLayer(op.FileName, ref LayerNum);
                    if (!isRight)
                    {
                        if (!CustomTransform.GetLanguageString("GetUploadLayerFail", Frm_CorrectionConfig.HsLangTable, out txt))
                        {
                            txt = "获取多层校正层数失败！";
                        }
                        ShowCustomMessageBox(ParentForm, txt, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                        return;
                    }
                    // The NonExitSingelLayer system type skips the layer comparison entirely.
                    if (Global.G_SystemType != SystemType.NonExitSingelLayer && LayerNum != UploadLayerNum)
                    {
                        string Out2 = String.Empty, Out3 = string.Empty;
                        if (!CustomTransform.GetLanguageString("UploadLayerScan", Frm_CorrectionConfig.HsLangTable, out Out2))
                        {
                            Out2 = "数据库支持的全灰阶校正层数({0})不等于当前接收卡支持的全灰阶校正层数({1})";
                        }
                        if (!CustomTransform.GetLanguageString("PleaseCheck", Frm_CorrectionConfig.HsLangTable, out Out3))
                        {
                            Out3 = "请核对！";
                        }
                        txt = String.Format(Out2, LayerNum.ToString(), UploadLayerNum.ToString()) + Out3;
                        ShowCustomMessageBox(ParentForm, txt, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                        return;
                    }
                    this.label_pixelRowCount.Text = ScreenHeight.ToString();
                    this.label_pixelColumnCount.Text = ScreenWidth.ToString();
                    // Tag and Text receive the same path in one chained assignment.
                    this.textBox_databaseName.Tag = this.textBox_databaseName.Text = op.FileName;
                    CorrectionGlobal.ColumnCount = ScreenWidth;
                    CorrectionGlobal.RowCount = ScreenHeight;
                    CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrection;
                    CorrectionGlobal.FilePath = textBox_databaseName.Text;
                }
            }
            else
            {
                using (OpenFileDialog op = new OpenFileDialog())
                {
                    string txt = "";
                    if(!CustomTransform.GetLanguageString("AccessDatabase",Frm_CorrectionConfig.HsLangTable,out txt))
                    {
                        txt="校正数据库";
                    }
                    string Out1 = txt + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
                    op.Filter = Out1;
                    if (op.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    string description;
                    long pixelCols;
                    long pixelRows;
                    AccessDatabaseType databaseType;
                    List<string> cabinetList;
                    bool hasLowlumCoefs;
                    // The field password is passed, but GetDatabaseInfo replaces it for SQLite
                    // files and rejects the Access coefficient kind, so this argument does not
                    // decide the password.
                    bool isright = this.GetDatabaseInfo(op.FileName, this._dataBasePassWord, out description, out pixelCols, out pixelRows, out databaseType, out cabinetList, out hasLowlumCoefs);
                    if (!isright)
                    {
                        if (!CustomTransform.GetLanguageString("OpenDataBaseFail",Frm_CorrectionConfig.HsLangTable,out txt))
                        {
                            txt="打开数据库失败！";
                        }
                        ShowCustomMessageBox(ParentForm, txt, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                        return;
                    }
                    // Cabinet databases are refused in Comb mode only after a successful probe, so
                    // the Tags from the previous database remain in place.
                    if (databaseType == AccessDatabaseType.Cabinet && CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                    {
                        ShowCustomMessageBox(ParentForm, "组合屏模式下不支持箱体数据库！", String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                        return;
                    }

                    // These Tags are what UpdateDatabaseInfo renders and what later reads consult,
                    // so they must be set before it runs.
                    this.label_databaseType.Tag = databaseType;
                    this.label_pixelCols.Tag = pixelCols;
                    this.label_pixelRows.Tag = pixelRows;
                    this.label_discription.Tag = description;
                    this.comboBox_cabinetID.Tag = cabinetList;
                    this.textBox_databaseName.Tag = op.FileName;

                    CorrectionGlobal.AccessDbType = databaseType;
                    // Convert.ToInt32 throws OverflowException for sizes above int.MaxValue.
                    CorrectionGlobal.ColumnCount = Convert.ToInt32(pixelCols);
                    CorrectionGlobal.RowCount = Convert.ToInt32(pixelRows);

                    // Rebuilt on each open: common is always listed, low luminance only when the
                    // file has that table and IsShowLowLum allows it.
                    this.comboBox_CoefType.Items.Clear();
                    //全灰阶系数
                    var coefType = new DatabaseCoefType(CoefType.common);
                    this.comboBox_CoefType.Items.Add(coefType);
                    //是否有低灰库
                    if (hasLowlumCoefs && isShowLowLum)
                    {
                        coefType = new DatabaseCoefType(CoefType.lowlum);
                        this.comboBox_CoefType.Items.Add(coefType);
                    }
                    this.comboBox_CoefType.ValueMember = "CurCoefType";
                    this.comboBox_CoefType.DisplayMember = "CurCoefMes";
                    // The count test always passes because common was just added. Selecting index
                    // 0 raises SelectedIndexChanged, which sets _curcoeftype to common and
                    // re-enables DVI upload through SetUploadMode(true).
                    if (this.comboBox_CoefType.Items.Count > 0)
                    {
                        this.comboBox_CoefType.SelectedIndex = 0;
                        CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                    }

                    // UpdateDatabaseInfo copies the Tag into the text box, which must happen
                    // before FilePath reads textBox_databaseName.Text.
                    UpdateDatabaseInfo();
                    CorrectionGlobal.FilePath = textBox_databaseName.Text;
                    CorrectionGlobal.DataFileType = DataFileType.CorrectionDb;
                }
            }
        }

        private void comboBox_cabinetID_SelectedIndexChanged(object sender, EventArgs e)
        {
            updataLabelInfo();
        }

        private void updataLabelInfo()
        {
            // Does nothing before a correction database has created the accessors. Otherwise it
            // loads the file named by the text box Tag, asks for the selected cabinet's size,
            // pushes it into the labels and CorrectionGlobal, records the cabinet ID, and closes
            // the database again while keeping the accessor.
            if (_cabinetScreenAccssor == null)
            {
                return;
            }
            long dataBasePixelCols, dataBasePixelRows;
            string dataBaseDescription;
            AccessDatabaseType dataBaseType;
            DBOperationType resDb = this._cabinetScreenAccssor.LoadDatabase(this.textBox_databaseName.Tag.ToString(), this._dataBasePassWord,
            out dataBaseDescription, out dataBasePixelCols, out dataBasePixelRows, out dataBaseType);
            if (resDb != DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }
            bool cabinetFlag;
            double cabinetValue;
            DateTime cabinetTime;
            this._cabinetScreenAccssor.GetCabinetInfo(GetCabinetID(),
                out cabinetFlag, out cabinetValue, out dataBasePixelCols, out dataBasePixelRows, out cabinetTime, out dataBaseDescription);

            this.label_pixelCols.Tag = dataBasePixelCols;
            this.label_pixelRows.Tag = dataBasePixelRows;
            // The Tags were just assigned boxed longs, so these null tests always pass.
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
            CloseCabinetDB(false);

        }

        private void comboBox_CoefType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the chosen entry to the control's coefficient kind and the global correction
            // type; low luminance also forces serial-port upload with DVI disabled.
            var coefType = (DatabaseCoefType)this.comboBox_CoefType.SelectedItem;
            switch (coefType.CurCoefType)
            {
                case CoefType.common:
                    _curcoeftype = CoefType.common;
                    CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                    SetUploadMode(true);
                    break;
                case CoefType.lowlum:
                    _curcoeftype = CoefType.lowlum;
                    CorrectionGlobal.CorrectionCoefType = CoefType2.LowLumCorrection;
                    SetUploadMode(false);
                    break;
            }
        }

        private void radioButton_CorrectionDb_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the pixel-count panel and re-enables DVI upload.
            PLcontrols2.Visible = false;
            SetUploadMode(true);
        }

        private void radioButton_BrightDarkLineDb_CheckedChanged(object sender, EventArgs e)
        {
            // Like the multi-layer option, shows the pixel-count panel and restricts upload to the
            // serial port.
            PLcontrols2.Visible = true;
            SetUploadMode(false);
        }

        /// <summary>
        /// 广播按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton1_Click(object sender, EventArgs e)
        {
            // Empties the path text, so GetCoefs and CheckUIValid afterwards find no database,
            // then opens the broadcast form modally with the host's proxy and port and this
            // control's IledDisplayInfo.
            textBox_databaseName.Text = "";
            var frm_AsyncCustomSendFF = new Frm_AbsCustomSendFF((Parent.Parent.Parent.Parent as UC_UploadCoef).ServerProxy, (Parent.Parent.Parent.Parent as UC_UploadCoef).SelectedPortName, Frm_CorrectionConfig.HsLangTable);
            frm_AsyncCustomSendFF.LEDDisplayInfo = IledDisplayInfo;
            frm_AsyncCustomSendFF.StartPosition = FormStartPosition.CenterParent;
            frm_AsyncCustomSendFF.ShowDialog();
        }

        /// <summary>
        /// Set by the host and read only by crystalButton1_Click; the getter is private.
        /// </summary>
        public ILEDDisplayInfo IledDisplayInfo { private get; set; } = null;
        #endregion

        #region 必须功能

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);

            // Running after the base update lets the database labels pick up the new language's
            // Unknown and type strings from the same Tags.
            this.UpdateDatabaseInfo();
        }

        /// <summary>
        /// 类被释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 设计器自动生成

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_cabinetIDInfo = new System.Windows.Forms.Label();
            this.comboBox_cabinetID = new ComboBoxWithTooltip();
            this.label_pixelRows = new System.Windows.Forms.Label();
            this.label_pixelCols = new System.Windows.Forms.Label();
            this.label_PixRowInfo = new System.Windows.Forms.Label();
            this.label_PixColnumInfo = new System.Windows.Forms.Label();
            this.label_discriptionInfo = new System.Windows.Forms.Label();
            this.label_databaseType = new System.Windows.Forms.Label();
            this.label_dbTypeInfo = new System.Windows.Forms.Label();
            this.crystalButton_openDB = new Nova.Control.CrystalButton();
            this.textBox_databaseName = new System.Windows.Forms.TextBox();
            this.label_databasePath = new System.Windows.Forms.Label();
            this.label_discription = new System.Windows.Forms.Label();
            this.PLcontrols = new System.Windows.Forms.Panel();
            this.comboBox_CoefType = new ComboBoxWithTooltip();
            this.label_CoefType = new System.Windows.Forms.Label();
            this.radioButton_CorrectionDb = new System.Windows.Forms.RadioButton();
            this.radioButton_BrightDarkLineDb = new System.Windows.Forms.RadioButton();
            this.PLcontrols2 = new System.Windows.Forms.Panel();
            this.label_pixelColumnCountInfo = new System.Windows.Forms.Label();
            this.label_pixelRowCountInfo = new System.Windows.Forms.Label();
            this.label_pixelColumnCount = new System.Windows.Forms.Label();
            this.label_pixelRowCount = new System.Windows.Forms.Label();
            this.radioButton_MultiLayerCorrectionDb = new System.Windows.Forms.RadioButton();
            this.panel_uploadMode = new System.Windows.Forms.Panel();
            this.label_uploadMode = new System.Windows.Forms.Label();
            this.radioButton_dviUpload = new System.Windows.Forms.RadioButton();
            this.radioButton_serPortUpload = new System.Windows.Forms.RadioButton();
            this.panel_sendFF = new System.Windows.Forms.Panel();
            this.crystalButton1 = new Nova.Control.CrystalButton();
            this.label_sendFF = new System.Windows.Forms.Label();
            this.PLcontrols.SuspendLayout();
            this.PLcontrols2.SuspendLayout();
            this.panel_uploadMode.SuspendLayout();
            this.panel_sendFF.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_cabinetIDInfo
            // 
            this.label_cabinetIDInfo.AutoEllipsis = true;
            this.label_cabinetIDInfo.Location = new System.Drawing.Point(260, 11);
            this.label_cabinetIDInfo.Name = "label_cabinetIDInfo";
            this.label_cabinetIDInfo.Size = new System.Drawing.Size(90, 20);
            this.label_cabinetIDInfo.TabIndex = 55;
            this.label_cabinetIDInfo.Text = "箱体ID：";
            // 
            // comboBox_cabinetID
            // 
            this.comboBox_cabinetID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cabinetID.Enabled = false;
            this.comboBox_cabinetID.FormattingEnabled = true;
            this.comboBox_cabinetID.Location = new System.Drawing.Point(368, 8);
            this.comboBox_cabinetID.Name = "comboBox_cabinetID";
            this.comboBox_cabinetID.Size = new System.Drawing.Size(121, 20);
            this.comboBox_cabinetID.TabIndex = 2;
            this.comboBox_cabinetID.SelectedIndexChanged += new System.EventHandler(this.comboBox_cabinetID_SelectedIndexChanged);
            // 
            // label_pixelRows
            // 
            this.label_pixelRows.AutoEllipsis = true;
            this.label_pixelRows.Location = new System.Drawing.Point(368, 45);
            this.label_pixelRows.Name = "label_pixelRows";
            this.label_pixelRows.Size = new System.Drawing.Size(121, 20);
            this.label_pixelRows.TabIndex = 53;
            this.label_pixelRows.Text = "未知";
            // 
            // label_pixelCols
            // 
            this.label_pixelCols.AutoEllipsis = true;
            this.label_pixelCols.Location = new System.Drawing.Point(131, 45);
            this.label_pixelCols.Name = "label_pixelCols";
            this.label_pixelCols.Size = new System.Drawing.Size(77, 20);
            this.label_pixelCols.TabIndex = 51;
            this.label_pixelCols.Text = "未知";
            // 
            // label_PixRowInfo
            // 
            this.label_PixRowInfo.AutoEllipsis = true;
            this.label_PixRowInfo.Location = new System.Drawing.Point(260, 45);
            this.label_PixRowInfo.Name = "label_PixRowInfo";
            this.label_PixRowInfo.Size = new System.Drawing.Size(90, 20);
            this.label_PixRowInfo.TabIndex = 50;
            this.label_PixRowInfo.Text = "像素行数：";
            // 
            // label_PixColnumInfo
            // 
            this.label_PixColnumInfo.AutoEllipsis = true;
            this.label_PixColnumInfo.Location = new System.Drawing.Point(14, 45);
            this.label_PixColnumInfo.Name = "label_PixColnumInfo";
            this.label_PixColnumInfo.Size = new System.Drawing.Size(103, 20);
            this.label_PixColnumInfo.TabIndex = 49;
            this.label_PixColnumInfo.Text = "像素列数：";
            // 
            // label_discriptionInfo
            // 
            this.label_discriptionInfo.AutoEllipsis = true;
            this.label_discriptionInfo.Location = new System.Drawing.Point(14, 80);
            this.label_discriptionInfo.Name = "label_discriptionInfo";
            this.label_discriptionInfo.Size = new System.Drawing.Size(103, 20);
            this.label_discriptionInfo.TabIndex = 48;
            this.label_discriptionInfo.Text = "描述：";
            // 
            // label_databaseType
            // 
            this.label_databaseType.AutoEllipsis = true;
            this.label_databaseType.Location = new System.Drawing.Point(131, 11);
            this.label_databaseType.Name = "label_databaseType";
            this.label_databaseType.Size = new System.Drawing.Size(77, 20);
            this.label_databaseType.TabIndex = 47;
            this.label_databaseType.Text = "未知";
            // 
            // label_dbTypeInfo
            // 
            this.label_dbTypeInfo.AutoEllipsis = true;
            this.label_dbTypeInfo.Location = new System.Drawing.Point(14, 11);
            this.label_dbTypeInfo.Name = "label_dbTypeInfo";
            this.label_dbTypeInfo.Size = new System.Drawing.Size(103, 20);
            this.label_dbTypeInfo.TabIndex = 46;
            this.label_dbTypeInfo.Text = "类型：";
            // 
            // crystalButton_openDB
            // 
            this.crystalButton_openDB.AutoEllipsis = true;
            this.crystalButton_openDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_openDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_openDB.ButtonCornorRadius = 5;
            this.crystalButton_openDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_openDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_openDB.IsButtonFoucs = false;
            this.crystalButton_openDB.Location = new System.Drawing.Point(516, 65);
            this.crystalButton_openDB.Name = "crystalButton_openDB";
            this.crystalButton_openDB.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_openDB.TabIndex = 1;
            this.crystalButton_openDB.Text = "浏览";
            this.crystalButton_openDB.Transparency = 50;
            this.crystalButton_openDB.UseVisualStyleBackColor = false;
            this.crystalButton_openDB.Click += new System.EventHandler(this.crystalButton_openDB_Click);
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new System.Drawing.Point(139, 70);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new System.Drawing.Size(358, 21);
            this.textBox_databaseName.TabIndex = 0;
            // 
            // label_databasePath
            // 
            this.label_databasePath.AutoEllipsis = true;
            this.label_databasePath.Location = new System.Drawing.Point(20, 74);
            this.label_databasePath.Name = "label_databasePath";
            this.label_databasePath.Size = new System.Drawing.Size(113, 20);
            this.label_databasePath.TabIndex = 43;
            this.label_databasePath.Text = "选择数据库：";
            // 
            // label_discription
            // 
            this.label_discription.AutoEllipsis = true;
            this.label_discription.Location = new System.Drawing.Point(131, 80);
            this.label_discription.Name = "label_discription";
            this.label_discription.Size = new System.Drawing.Size(77, 20);
            this.label_discription.TabIndex = 52;
            this.label_discription.Text = "未知";
            // 
            // PLcontrols
            // 
            this.PLcontrols.Controls.Add(this.comboBox_CoefType);
            this.PLcontrols.Controls.Add(this.label_CoefType);
            this.PLcontrols.Controls.Add(this.label_discription);
            this.PLcontrols.Controls.Add(this.label_dbTypeInfo);
            this.PLcontrols.Controls.Add(this.label_databaseType);
            this.PLcontrols.Controls.Add(this.label_discriptionInfo);
            this.PLcontrols.Controls.Add(this.label_PixColnumInfo);
            this.PLcontrols.Controls.Add(this.label_PixRowInfo);
            this.PLcontrols.Controls.Add(this.label_pixelCols);
            this.PLcontrols.Controls.Add(this.label_cabinetIDInfo);
            this.PLcontrols.Controls.Add(this.label_pixelRows);
            this.PLcontrols.Controls.Add(this.comboBox_cabinetID);
            this.PLcontrols.Location = new System.Drawing.Point(6, 109);
            this.PLcontrols.Name = "PLcontrols";
            this.PLcontrols.Size = new System.Drawing.Size(618, 106);
            this.PLcontrols.TabIndex = 66;
            // 
            // comboBox_CoefType
            // 
            this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoefType.FormattingEnabled = true;
            this.comboBox_CoefType.Location = new System.Drawing.Point(368, 73);
            this.comboBox_CoefType.Name = "comboBox_CoefType";
            this.comboBox_CoefType.Size = new System.Drawing.Size(121, 20);
            this.comboBox_CoefType.TabIndex = 66;
            this.comboBox_CoefType.SelectedIndexChanged += new System.EventHandler(this.comboBox_CoefType_SelectedIndexChanged);
            // 
            // label_CoefType
            // 
            this.label_CoefType.AutoEllipsis = true;
            this.label_CoefType.Location = new System.Drawing.Point(260, 80);
            this.label_CoefType.Name = "label_CoefType";
            this.label_CoefType.Size = new System.Drawing.Size(90, 20);
            this.label_CoefType.TabIndex = 65;
            this.label_CoefType.Text = "系数类型：";
            // 
            // radioButton_CorrectionDb
            // 
            this.radioButton_CorrectionDb.AutoEllipsis = true;
            this.radioButton_CorrectionDb.Checked = true;
            this.radioButton_CorrectionDb.Location = new System.Drawing.Point(16, 26);
            this.radioButton_CorrectionDb.Name = "radioButton_CorrectionDb";
            this.radioButton_CorrectionDb.Size = new System.Drawing.Size(177, 20);
            this.radioButton_CorrectionDb.TabIndex = 67;
            this.radioButton_CorrectionDb.TabStop = true;
            this.radioButton_CorrectionDb.Text = "逐点校正数据库";
            this.radioButton_CorrectionDb.UseVisualStyleBackColor = true;
            this.radioButton_CorrectionDb.CheckedChanged += new System.EventHandler(this.radioButton_CorrectionDb_CheckedChanged);
            // 
            // radioButton_BrightDarkLineDb
            // 
            this.radioButton_BrightDarkLineDb.AutoEllipsis = true;
            this.radioButton_BrightDarkLineDb.Location = new System.Drawing.Point(209, 26);
            this.radioButton_BrightDarkLineDb.Name = "radioButton_BrightDarkLineDb";
            this.radioButton_BrightDarkLineDb.Size = new System.Drawing.Size(166, 20);
            this.radioButton_BrightDarkLineDb.TabIndex = 68;
            this.radioButton_BrightDarkLineDb.Text = "亮暗线数据库";
            this.radioButton_BrightDarkLineDb.UseVisualStyleBackColor = true;
            this.radioButton_BrightDarkLineDb.CheckedChanged += new System.EventHandler(this.radioButton_BrightDarkLineDb_CheckedChanged);
            // 
            // PLcontrols2
            // 
            this.PLcontrols2.Controls.Add(this.label_pixelColumnCountInfo);
            this.PLcontrols2.Controls.Add(this.label_pixelRowCountInfo);
            this.PLcontrols2.Controls.Add(this.label_pixelColumnCount);
            this.PLcontrols2.Controls.Add(this.label_pixelRowCount);
            this.PLcontrols2.Location = new System.Drawing.Point(532, 3);
            this.PLcontrols2.Name = "PLcontrols2";
            this.PLcontrols2.Size = new System.Drawing.Size(71, 56);
            this.PLcontrols2.TabIndex = 67;
            // 
            // label_pixelColumnCountInfo
            // 
            this.label_pixelColumnCountInfo.AutoEllipsis = true;
            this.label_pixelColumnCountInfo.Location = new System.Drawing.Point(15, 17);
            this.label_pixelColumnCountInfo.Name = "label_pixelColumnCountInfo";
            this.label_pixelColumnCountInfo.Size = new System.Drawing.Size(103, 20);
            this.label_pixelColumnCountInfo.TabIndex = 49;
            this.label_pixelColumnCountInfo.Text = "像素列数：";
            // 
            // label_pixelRowCountInfo
            // 
            this.label_pixelRowCountInfo.AutoEllipsis = true;
            this.label_pixelRowCountInfo.Location = new System.Drawing.Point(261, 17);
            this.label_pixelRowCountInfo.Name = "label_pixelRowCountInfo";
            this.label_pixelRowCountInfo.Size = new System.Drawing.Size(90, 20);
            this.label_pixelRowCountInfo.TabIndex = 50;
            this.label_pixelRowCountInfo.Text = "像素行数：";
            // 
            // label_pixelColumnCount
            // 
            this.label_pixelColumnCount.AutoEllipsis = true;
            this.label_pixelColumnCount.Location = new System.Drawing.Point(132, 17);
            this.label_pixelColumnCount.Name = "label_pixelColumnCount";
            this.label_pixelColumnCount.Size = new System.Drawing.Size(77, 20);
            this.label_pixelColumnCount.TabIndex = 51;
            this.label_pixelColumnCount.Text = "未知";
            // 
            // label_pixelRowCount
            // 
            this.label_pixelRowCount.AutoEllipsis = true;
            this.label_pixelRowCount.Location = new System.Drawing.Point(367, 17);
            this.label_pixelRowCount.Name = "label_pixelRowCount";
            this.label_pixelRowCount.Size = new System.Drawing.Size(123, 20);
            this.label_pixelRowCount.TabIndex = 53;
            this.label_pixelRowCount.Text = "未知";
            // 
            // radioButton_MultiLayerCorrectionDb
            // 
            this.radioButton_MultiLayerCorrectionDb.AutoEllipsis = true;
            this.radioButton_MultiLayerCorrectionDb.Location = new System.Drawing.Point(391, 26);
            this.radioButton_MultiLayerCorrectionDb.Name = "radioButton_MultiLayerCorrectionDb";
            this.radioButton_MultiLayerCorrectionDb.Size = new System.Drawing.Size(173, 20);
            this.radioButton_MultiLayerCorrectionDb.TabIndex = 69;
            this.radioButton_MultiLayerCorrectionDb.Text = "全灰阶校正数据库";
            this.radioButton_MultiLayerCorrectionDb.UseVisualStyleBackColor = true;
            this.radioButton_MultiLayerCorrectionDb.CheckedChanged += new System.EventHandler(this.radioButton_MultiLayerCorrectionDb_CheckedChanged);
            // 
            // panel_uploadMode
            // 
            this.panel_uploadMode.Controls.Add(this.label_uploadMode);
            this.panel_uploadMode.Controls.Add(this.radioButton_dviUpload);
            this.panel_uploadMode.Controls.Add(this.radioButton_serPortUpload);
            this.panel_uploadMode.Location = new System.Drawing.Point(6, 270);
            this.panel_uploadMode.Name = "panel_uploadMode";
            this.panel_uploadMode.Size = new System.Drawing.Size(565, 42);
            this.panel_uploadMode.TabIndex = 71;
            // 
            // label_uploadMode
            // 
            this.label_uploadMode.AutoEllipsis = true;
            this.label_uploadMode.Location = new System.Drawing.Point(3, 12);
            this.label_uploadMode.Name = "label_uploadMode";
            this.label_uploadMode.Size = new System.Drawing.Size(103, 20);
            this.label_uploadMode.TabIndex = 58;
            this.label_uploadMode.Text = "上传方式：";
            // 
            // radioButton_dviUpload
            // 
            this.radioButton_dviUpload.AutoEllipsis = true;
            this.radioButton_dviUpload.Location = new System.Drawing.Point(122, 8);
            this.radioButton_dviUpload.Name = "radioButton_dviUpload";
            this.radioButton_dviUpload.Size = new System.Drawing.Size(103, 21);
            this.radioButton_dviUpload.TabIndex = 56;
            this.radioButton_dviUpload.Text = "快速上传";
            this.radioButton_dviUpload.UseVisualStyleBackColor = true;
            this.radioButton_dviUpload.CheckedChanged += new System.EventHandler(this.radioButton_uploadMode_CheckedChanged);
            // 
            // radioButton_serPortUpload
            // 
            this.radioButton_serPortUpload.AutoEllipsis = true;
            this.radioButton_serPortUpload.Checked = true;
            this.radioButton_serPortUpload.Location = new System.Drawing.Point(237, 8);
            this.radioButton_serPortUpload.Name = "radioButton_serPortUpload";
            this.radioButton_serPortUpload.Size = new System.Drawing.Size(103, 21);
            this.radioButton_serPortUpload.TabIndex = 57;
            this.radioButton_serPortUpload.TabStop = true;
            this.radioButton_serPortUpload.Text = "稳定上传";
            this.radioButton_serPortUpload.UseVisualStyleBackColor = true;
            this.radioButton_serPortUpload.CheckedChanged += new System.EventHandler(this.radioButton_uploadMode_CheckedChanged);
            // 
            // panel_sendFF
            // 
            this.panel_sendFF.Controls.Add(this.crystalButton1);
            this.panel_sendFF.Controls.Add(this.label_sendFF);
            this.panel_sendFF.Location = new System.Drawing.Point(3, 330);
            this.panel_sendFF.Name = "panel_sendFF";
            this.panel_sendFF.Size = new System.Drawing.Size(618, 81);
            this.panel_sendFF.TabIndex = 73;
            // 
            // crystalButton1
            // 
            this.crystalButton1.AutoEllipsis = true;
            this.crystalButton1.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton1.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton1.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton1.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton1.ButtonCornorRadius = 5;
            this.crystalButton1.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton1.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton1.ForeColor = System.Drawing.Color.Black;
            this.crystalButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton1.IsButtonFoucs = false;
            this.crystalButton1.Location = new System.Drawing.Point(510, 33);
            this.crystalButton1.Name = "crystalButton1";
            this.crystalButton1.Size = new System.Drawing.Size(87, 28);
            this.crystalButton1.TabIndex = 48;
            this.crystalButton1.Text = "广播发送";
            this.crystalButton1.Transparency = 50;
            this.crystalButton1.UseVisualStyleBackColor = false;
            this.crystalButton1.Click += new System.EventHandler(this.crystalButton1_Click);
            // 
            // label_sendFF
            // 
            this.label_sendFF.AutoEllipsis = true;
            this.label_sendFF.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_sendFF.Location = new System.Drawing.Point(13, 10);
            this.label_sendFF.Name = "label_sendFF";
            this.label_sendFF.Size = new System.Drawing.Size(428, 59);
            this.label_sendFF.TabIndex = 47;
            this.label_sendFF.Text = "注：\r\n1、此处为特殊定制功能，仅支持单箱体逐点校正数据库指定串口广播发送。\r\n2、使用此处下发，" +
    "无需在上方载入数据库。\r\n\r\n";
            // 
            // UC_CoefFromDB_New
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_sendFF);
            this.Controls.Add(this.panel_uploadMode);
            this.Controls.Add(this.radioButton_MultiLayerCorrectionDb);
            this.Controls.Add(this.PLcontrols2);
            this.Controls.Add(this.radioButton_BrightDarkLineDb);
            this.Controls.Add(this.radioButton_CorrectionDb);
            this.Controls.Add(this.PLcontrols);
            this.Controls.Add(this.textBox_databaseName);
            this.Controls.Add(this.label_databasePath);
            this.Controls.Add(this.crystalButton_openDB);
            this.Name = "UC_CoefFromDB_New";
            this.Size = new System.Drawing.Size(624, 693);
            this.Load += new System.EventHandler(this.UC_CoefFromDB_Load);
            this.PLcontrols.ResumeLayout(false);
            this.PLcontrols2.ResumeLayout(false);
            this.panel_uploadMode.ResumeLayout(false);
            this.panel_sendFF.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 属性

        private System.ComponentModel.IContainer components = null;

        private Label label_cabinetIDInfo;

        /// <summary>
        /// 箱体ID
        /// </summary>
        private ComboBoxWithTooltip comboBox_cabinetID;

        private Label label_pixelRows;

        private Label label_pixelCols;

        private Label label_PixRowInfo;

        private Label label_PixColnumInfo;

        private Label label_discriptionInfo;

        private Label label_databaseType;

        private Label label_dbTypeInfo;
        /// <summary>
        /// 打开数据库
        /// </summary>
        private CrystalButton crystalButton_openDB;

        /// <summary>
        /// 数据库名称
        /// </summary>
        private TextBox textBox_databaseName;

        /// <summary>
        /// 数据库路径
        /// </summary>
        private Label label_databasePath;

        /// <summary>
        /// 描述
        /// </summary>
        private Label label_discription;
        /// <summary>
        /// 数据库设置面板
        /// </summary>
        private Panel PLcontrols;
        /// <summary>
        /// Holds DatabaseCoefType entries; its SelectedIndexChanged handler sets _curcoeftype and
        /// the upload mode.
        /// </summary>
        private ComboBoxWithTooltip comboBox_CoefType;
        private Label label_CoefType;
        private RadioButton radioButton_CorrectionDb;
        private RadioButton radioButton_BrightDarkLineDb;
        /// <summary>
        /// Pixel-count panel shown for bright/dark-line and multi-layer files, laid over the
        /// correction-database details by IsShowSelectCaseidFromFile.
        /// </summary>
        private Panel PLcontrols2;
        private Label label_pixelColumnCountInfo;
        private Label label_pixelRowCountInfo;
        private Label label_pixelColumnCount;
        private Label label_pixelRowCount;
        private RadioButton radioButton_MultiLayerCorrectionDb;
        private System.Windows.Forms.Panel panel_uploadMode;
        private System.Windows.Forms.Label label_uploadMode;
        private System.Windows.Forms.RadioButton radioButton_dviUpload;
        private System.Windows.Forms.RadioButton radioButton_serPortUpload;
        private System.Windows.Forms.Panel panel_sendFF;
        private Nova.Control.CrystalButton crystalButton1;
        private System.Windows.Forms.Label label_sendFF;
        #endregion

        #endregion [设计器自动生成]
    }
}
