/*
 * A user control that lets the operator pick a correction-coefficient database, shows what it
 * holds, and reads coefficients for selected scan-board areas. Opening a database runs
 * GetDatabaseInfo and stores the results in the Tag properties of the display controls;
 * UpdateDatabaseInfo then renders those tags as text. GetCoefs chooses between two read paths.
 * Full-screen reads request one area at a time, and OnFullScreenReadCoefsCompletedEvent asks for
 * the next area. Cabinet reads loop over all areas on a thread-pool thread. Both paths end in
 * CompletedGetCoefsEvent, after which CloseDatabase(false) is queued on the UI thread. A separate
 * path reads a .qal adjust-line file into _listOutput and filters it per area through
 * CompletedAdjustLineEvent.
 */
using Nova.Control;
using Nova.Database;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Resource.Language;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Database = Nova.Database;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 进行选择数据的组件
    /// </summary>
    public partial class UC_CoefFromDB : UC_CorrectionBase
    {
        /// <summary>
        /// 读取系数完成的通知
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;

        /// <summary>
        /// 读取系数完成的通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // The null check lets the control report a result even when nobody has subscribed.
            if (CompletedGetCoefsEvent!=null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
            // This may run on a thread-pool thread when called from ReadCabinetCoefsCallBack, so
            // closing the database is posted to the UI thread with BeginInvoke. It passes false,
            // so the accessor objects are kept for later reads and only their connections are
            // closed.
            BeginInvoke(new CloseDatabaseDele(CloseDatabase),false);
        }

        //读取亮暗线文件
        public event CompletedAdjustLineEventHandler CompletedAdjustLineEvent;

        /// <summary>
        /// Raises CompletedAdjustLineEvent and then posts the same non-destroying database close as
        /// the coefficient path.
        /// </summary>
        private void OnCompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            if (CompletedAdjustLineEvent!=null)
            {
                CompletedAdjustLineEvent(sender, e);
            }
            // The close is queued even when the adjust-line result came from a file and no
            // database was opened; CloseDatabase skips any accessor that is null.
            BeginInvoke(new CloseDatabaseDele(CloseDatabase),false);
        }
        /// <summary>
        /// 获取读取的数据库中的系数类型
        /// </summary>
        public Common.CoefType CurCoefType
        {
            // This value only changes in comboBox_CoefType_SelectedIndexChanged. Opening a
            // database selects the first entry, which is always common.
            get
            {
                return _curcoeftype;
            }
        }

        /// <summary>
        /// Starts as common so the property has a valid value before any database is opened.
        /// </summary>
        private Common.CoefType _curcoeftype=Common.CoefType.common;

        #region 是否读取低亮度系数
        /// <summary>
        /// 是否读取低亮度系数
        /// </summary>
        public bool IsShowLowLum
        {
            // When false, the low-luminance entry is left out of the coefficient-type combo the
            // next time a database is opened, even if the file contains such coefficients.
            get { return isShowLowLum; }
            // Only code inside the assembly can change this. The change takes effect at the next
            // database open, not on the combo that is already filled.
            internal set { isShowLowLum = value;
            }
        }
        /// <summary>
        /// Defaults to true, so low-luminance coefficients are offered whenever the opened database
        /// has them.
        /// </summary>
        private bool isShowLowLum = true;
        #endregion

        #region 获取当前数据库的相关信息
        /// <summary>
        /// 获得当前打开数据库的数据类型，是全屏数据库还是箱体数据库
        /// </summary>
        public AccessDatabaseType DatabaseType
        {
            // Reads the type stored in label_databaseType.Tag by crystalButton_openDB_Click.
            get
            {
                // The Tag stays null until a database has been opened successfully.
                if (this.label_databaseType.Tag != null)
                {
                    // The Tag is unboxed from the AccessDatabaseType that GetDatabaseInfo
                    // returned.
                    return (AccessDatabaseType)this.label_databaseType.Tag;
                }
                else return Database.AccessDatabaseType.Screen;
            }
        }
        #endregion

        /// <summary>
        /// Adjust-line entries loaded from a .qal file. GetAdjustLineCoefs filters them per
        /// selected area and overwrites the CommPort of each matching entry.
        /// </summary>
        private List<OutputCoefficientInfo> _listOutput;
        /// <summary>
        /// The full-screen accessor is always created by CreateDBObject. GetDatabaseInfo uses it to
        /// learn the database type even for cabinet files.
        /// </summary>
        private IFullScreenAccessor _fullScreenAccessor = null;
        /// <summary>
        /// Cabinet accessor created alongside the full-screen one. updataLabelInfo returns early
        /// while it is null, so it does nothing before the first database is opened.
        /// </summary>
        private ICabinetScreenAccessor _cabinetScreenAccssor = null;
        /// <summary>
        /// Initial password value; GetDatabaseInfo replaces it according to the file type before
        /// any database is loaded.
        /// </summary>
        private string _dataBasePassWord = "<access-coef-password>";

        /// <summary>
        /// Normal coefficients collected during one read. Each GetFullScreenCoefs or
        /// GetCabinetCoefs call replaces this list with a new one.
        /// </summary>
        private List<WriteCoefficientInfo> _readCoefsInfoList = null;
        /// <summary>
        /// Low-luminance coefficients collected during one read; it is filled instead of
        /// _readCoefsInfoList when low-luminance coefficients are requested.
        /// </summary>
        private List<WriteCoefficientInfo> _readLowLumCoefsInfoList = null;
        /// <summary>
        /// The areas to read in the current request. On the full-screen path, areas with
        /// SenderIndex 255 are already removed.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _readSbSelectedAreaList = null;
        /// <summary>
        /// Position of the full-screen area whose completion is expected next.
        /// OnFullScreenReadCoefsCompletedEvent advances it after each area.
        /// </summary>
        private int _currentReadIndex = 0;
        /// <summary>
        /// Cabinet name used by the thread-pool read. It is set before the work item is queued and
        /// is not changed while the work item runs.
        /// </summary>
        private string _cabinetID = "";
        /// <summary>
        /// Tells the full-screen completion handler which list to fill and which read method to
        /// call for the next area.
        /// </summary>
        private bool _isReadLowLum = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CoefFromDB()
        {
            // Builds the designer layout. The case-ID row is hidden later in the Load handler, not
            // here.
            InitializeComponent();
        }

        /// <summary>
        /// 获得数据库中的信息
        /// </summary>
        /// <param name="fileName">数据库文件名</param>
        /// <param name="password">数据库文件密码</param>
        /// <param name="description">数据库文件描述</param>
        /// <param name="pixelCols">数据库描述的像素总列数</param>
        /// <param name="pixelRows">数据库描述的像素总行数</param>
        /// <param name="databaseType">数据库描述的类型</param>
        /// <param name="cabinetList">如果是箱体数据库时，该数据库中的箱体列表</param>
        /// <param name="hasLowlumCoef">是否存储低亮度系数</param>
        /// <returns>读取成功返回True，读取失败返回False</returns>
        private bool GetDatabaseInfo(string fileName, string password, out string description, out long pixelCols, out long pixelRows, out AccessDatabaseType databaseType, out List<string> cabinetList, out bool hasLowlumCoef)
        {
            // All out values get defaults first, so every early return leaves the caller with
            // defined values.
            cabinetList = null;
            description = "";
            pixelCols = 0;
            pixelRows = 0;
            databaseType = AccessDatabaseType.Screen;
            hasLowlumCoef = false;
            // The file type comes from the extension check. It decides both the password and which
            // accessor implementations CreateDBObject builds.
            EnumFileType fileType = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.FileProperty.IsAllowedExtension(fileName);
            // Error types and SQL cabinet coefficient files are not opened by this control.
            if (fileType == EnumFileType.Err || fileType == EnumFileType.SqlCabinetCoef)
            {
                return false;
            }
            // For a Sqlite file, the password field is set here and the read continues. The Access
            // branch below sets its password but then also returns false.
            if (fileType == EnumFileType.Sqlite)
            {
                _dataBasePassWord = "<sqlite-coef-password>";
            }
            else if (fileType == EnumFileType.Access)
            {
                _dataBasePassWord = "<access-coef-password>";
                return false;
            }
            // The password argument passed in by the caller is replaced, so the field value chosen
            // above is the one that is used.
            password = _dataBasePassWord;
            // Throws away any previous accessors, unsubscribing the old full-screen event, before
            // creating new ones for this file type.
            CreateDBObject(fileType);
            // Every file is first opened as a full-screen database, because this call reports
            // whether the file is really a screen or a cabinet database.
            DBOperationType dbOptype = _fullScreenAccessor.LoadDatabase(fileName, password, out description, out pixelCols, out  pixelRows, out databaseType);
            if (dbOptype != DBOperationType.Success)
            {
                return false;
            }
            else
            {
                // Reports low-luminance support even for a cabinet file. The cabinet accessor
                // check below can only set it to true as well.
                if (_fullScreenAccessor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                {
                    hasLowlumCoef = true;
                }
                // For a cabinet database the description, size and type outputs are filled again
                // by the cabinet accessor, so its values are what the caller receives.
                if (databaseType == AccessDatabaseType.Cabinet)
                {
                    //打开箱体数据库
                    CloseFullScreenDB(false);
                    // The full-screen connection is closed first but its object is kept. Without
                    // the close, both accessors would hold the same file open.
                    CabinetDBOperateResType cabDbOpRes = _cabinetScreenAccssor.LoadDatabase(fileName, password, out description, out pixelCols, out  pixelRows, out databaseType);
                    if (cabDbOpRes != CabinetDBOperateResType.Success)
                    {
                        return false;
                    }
                    if (_cabinetScreenAccssor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                    {
                        hasLowlumCoef = true;
                    }
                    // The name list is sorted in place, so the combo lists cabinets in order.
                    // UpdateDatabaseInfo keeps this list in the combo's Tag.
                    cabinetList = _cabinetScreenAccssor.CompletedCabinetNameList;
                    cabinetList.Sort();
                }
                // Connections are closed again but the accessor objects are kept (false). GetCoefs
                // and updataLabelInfo reload the file through them later.
                CloseDatabase(false);
                return true;
            }
        }

        /// <summary>
        /// 更新数据库的信息
        /// </summary>
        private void UpdateDatabaseInfo()
        {
            // Renders the values stored in the Tags. Any Tag that is still null is shown as the
            // localized "unknown" text.
            string text = "";
            string unknownText = "";
            // Every language lookup falls back to a built-in Chinese string when the key is
            // missing from the table.
            bool res = CustomTransform.GetLanguageString("Unknown", Frm_CorrectionConfig.HsLangTable, out unknownText);
            if (!res)
            {
                unknownText = "未知";
            }
            // The cabinet combo and the case-ID button are only changed when a type is known.
            // Before the first open they keep their designer state: the combo disabled, the button
            // enabled.
            if (this.label_databaseType.Tag != null)
            {
                AccessDatabaseType dataBaseType = (AccessDatabaseType)this.label_databaseType.Tag;
                if (dataBaseType == AccessDatabaseType.Screen)
                {
                    res = CustomTransform.GetLanguageString("ScreenDataBase", Frm_CorrectionConfig.HsLangTable, out text);
                    if (!res)
                    {
                        text = "全屏数据库";
                    }
                    // Screen databases have no per-cabinet data, so cabinet selection by combo or
                    // by file is blocked.
                    comboBox_cabinetID.Enabled = false;
                    crystalButton_CaseIDFile.Enabled = false;
                }
                else if (dataBaseType == AccessDatabaseType.Cabinet)
                {
                    res = CustomTransform.GetLanguageString("CabinetDataBase", Frm_CorrectionConfig.HsLangTable, out text);
                    if (!res)
                    {
                        text = "箱体数据库";
                    }
                        // Cabinet databases need a cabinet ID, so both ways to choose one are
                        // enabled.
                        comboBox_cabinetID.Enabled = true;
                        crystalButton_CaseIDFile.Enabled = true;
                }
                label_databaseType.Text = text;
            }
            else
            {
                label_databaseType.Text = unknownText;
            }
            // For a cabinet database these Tags are later replaced with the chosen cabinet's size
            // by updataLabelInfo, which runs when the cabinet combo changes.
            if (this.label_pixelCols.Tag != null)
            {
                label_pixelCols.Text = this.label_pixelCols.Tag.ToString();
            }
            else
            {
                label_pixelCols.Text = unknownText;
            }
            if (this.label_pixelRows.Tag != null)
            {
                label_pixelRows.Text = this.label_pixelRows.Tag.ToString();
            }
            else
            {
                label_pixelRows.Text = unknownText;
            }
            if (this.label_discription.Tag != null)
            {
                label_discription.Text = (string)(this.label_discription.Tag);
            }
            else
            {
                label_discription.Text = unknownText;
            }
            // The Tag holds the sorted cabinet name list from GetDatabaseInfo. It is null for
            // screen databases.
            if (this.comboBox_cabinetID.Tag != null)
            {
                // The current name is saved before the items are cleared, so the same cabinet
                // stays selected after the list is rebuilt.
                object curOj = comboBox_cabinetID.SelectedItem;
                string curCabinetName = "";
                List<string> curList = (List<string>)comboBox_cabinetID.Tag;
                if (curOj != null)
                {
                    curCabinetName = (string)curOj;
                }
                comboBox_cabinetID.Items.Clear();
                for (int i = 0; i < curList.Count; i++)
                {
                    comboBox_cabinetID.Items.Add(curList[i]);
                }
                // Example: with "B" selected and a new list ["A","B","C"], the index is 1 and "B"
                // stays selected. If "B" is missing, the first cabinet is chosen; with an empty
                // list nothing is selected.
                int tempIndex = curList.IndexOf(curCabinetName);
                if (tempIndex != -1)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which calls
                    // updataLabelInfo. That call reopens the cabinet database and overwrites the
                    // row and column labels with this cabinet's size.
                    comboBox_cabinetID.SelectedIndex = tempIndex;
                }
                else
                {
                    if (curList.Count > 0)
                    {
                        comboBox_cabinetID.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                comboBox_cabinetID.Items.Clear();
            }

            // The path text is only filled from the Tag, so a failed open leaves the previous path
            // and database in place.
            if (this.textBox_databaseName.Tag != null)
            {
                this.textBox_databaseName.Text = this.textBox_databaseName.Tag.ToString();
            }
        }

        /// <summary>
        /// 从数据库获取系数
        /// </summary>
        /// <param name="fileName">数据库文件名</param>
        /// <param name="selectScanbdAreaInfo"></param>
        private void GetDatabaseCoefs(string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, Common.CoefType CurCoefType)
        {
            // Each failure is reported through CompletedGetCoefsEvent with null lists instead of
            // an exception, so callers only need to handle the event.
            if (!File.Exists(fileName))
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_FILENOTEXIST, null, null));
                return;
            }

            // An empty or null selection is rejected before any database is opened.
            if (selectScanbdAreaInfo == null || selectScanbdAreaInfo.Count == 0)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                return;
            }
            // The branch follows the type stored when the file was opened, not a new check of the
            // file.
            AccessDatabaseType databaseType = (AccessDatabaseType)this.label_databaseType.Tag;
            if (databaseType == AccessDatabaseType.Screen)
            {
                GetFullScreenCoefs(fileName, selectScanbdAreaInfo, CurCoefType);
            }
            else
            {
                // Takes the cabinet from the Excel file if one is chosen, otherwise from the
                // combo.
                _cabinetID = GetCabinetID();
                // Neither source gave a cabinet, so the read stops with a dedicated error code.
                if (_cabinetID == string.Empty)
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, null, null));
                    return;
                }
                GetCabinetCoefs(fileName, _cabinetID, selectScanbdAreaInfo, CurCoefType);
            }
        }

        /// <summary>
        /// 获得箱体编号
        /// </summary>
        /// <returns></returns>
        private string GetCabinetID()
        {
            // Only blank when both the combo selection and the case-ID file path are empty or
            // whitespace.
            if (string.IsNullOrWhiteSpace(comboBox_cabinetID.SelectedItem as string) && string.IsNullOrWhiteSpace(textBox_CaseIDFile.Text))
                return string.Empty;
            else if (!string.IsNullOrWhiteSpace(textBox_CaseIDFile.Text))
            {
                // The Excel file wins over the combo when both are set. Only the first region's
                // MrvID is used; the file is parsed again on every call.
                LoadExcelScanBoardInfo wbLoader = new LoadExcelScanBoardInfo(textBox_CaseIDFile.Text);

                return wbLoader.AllScanBoardRegionInfo[0].MrvID;
            }
            else
                return comboBox_cabinetID.SelectedItem as string;
        }

        //亮暗线调节
        private void GetAdjustLineCoefs(string selectedPortName, bool isDB, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo)
        {
            // For each selected area, collects every adjust-line entry whose sender, port and
            // connect indexes all match that area's scan board.
            List<OutputCoefficientInfo> listOutput = new List<OutputCoefficientInfo>();
            foreach (ScanBoardSelectedAreaInfo scanInfo in selectScanbdAreaInfo)
            {
                // An entry that matches several selected areas is added once for each of them.
                listOutput.AddRange(_listOutput.FindAll(item =>
                {
                    if (item.ScanBoardInfo.SenderIndex == scanInfo.ScanBoardInfo.SenderIndex &&
                        item.ScanBoardInfo.PortIndex == scanInfo.ScanBoardInfo.PortIndex &&
                        item.ScanBoardInfo.ConnectIndex == scanInfo.ScanBoardInfo.ConnectIndex)
                    {
                        // The matching entry in _listOutput is changed in place here, so the port
                        // name stays on it for later calls too.
                        item.CommPort = selectedPortName;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }));
            }
            // Always reported as SUCCEED, even when no entry matched and listOutput is empty.
            OnCompletedAdjustLineEvent(this, new CompletedAdjustLineEventArgs(ReadCoefsError.SUCCEED, isDB, selectScanbdAreaInfo, listOutput));
        }

        /// <summary>
        /// 从数据库获取全屏系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="selectScanbdAreaInfo"></param>
        private void GetFullScreenCoefs(string fileName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, Common.CoefType CurCoefType)
        {
            long pixelCols, pixelRows;
            string error;
            AccessDatabaseType dbtype;
            // The already-created accessor is reused with the password chosen in GetDatabaseInfo.
            // The outputs are read again but not used.
            DBOperationType dbOptype = _fullScreenAccessor.LoadDatabase(fileName, _dataBasePassWord, out error, out pixelCols, out pixelRows, out dbtype);
            if (dbOptype != DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }
            _readCoefsInfoList = new List<WriteCoefficientInfo>();
            _readLowLumCoefsInfoList = new List<WriteCoefficientInfo>();
            // Areas whose sender index is 255 are left out of full-screen reads. The cabinet path
            // does not apply this filter.
            _readSbSelectedAreaList = selectScanbdAreaInfo.FindAll(a => a.ScanBoardInfo.SenderIndex != 255);
            if (_readSbSelectedAreaList.Count == 0)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                return;
            }
            // Only the first area is requested here. Each following area is requested by
            // OnFullScreenReadCoefsCompletedEvent when the previous one completes.
            _currentReadIndex = 0;
            // Only the first rectangle of each area is read. The area's local rectangle is moved
            // by the board's screen position into screen coordinates.
            Rectangle tempRect = _readSbSelectedAreaList[0].SelectedRectInSB[0];
            Point startPointInScreen = _readSbSelectedAreaList[0].SelectedSbPosInScreen;
            // Stays at DB_INVALID_PARAS if the type is neither common nor lowlum, and that is then
            // reported as an error.
            DBOperationType dbFullScreenOpRes = DBOperationType.DB_INVALID_PARAS;
            if (CurCoefType == Common.CoefType.common)
            {
                _isReadLowLum = false;
                // The end coordinates are inclusive. Example: board at (64,0) and rectangle
                // (0,0,32,16) gives columns 64 to 95 and rows 0 to 15.
                dbFullScreenOpRes = _fullScreenAccessor.ReadCoefficients(tempRect.X + startPointInScreen.X, tempRect.Y + startPointInScreen.Y, tempRect.Width + tempRect.X + startPointInScreen.X - 1, tempRect.Height + tempRect.Y + startPointInScreen.Y - 1);
            }
            else if (CurCoefType == Common.CoefType.lowlum)
            {
                if (_fullScreenAccessor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                {
                    // Set before the read starts, so the completion handler stores results in the
                    // low-luminance list and keeps calling the low-luminance read.
                    _isReadLowLum = true;
                    dbFullScreenOpRes = _fullScreenAccessor.ReadCoefficientsLowLum(tempRect.X + startPointInScreen.X, tempRect.Y + startPointInScreen.Y, tempRect.Width + tempRect.X + startPointInScreen.X - 1, tempRect.Height + tempRect.Y + startPointInScreen.Y - 1);
                }
                else
                {
                    // The database has no low-luminance data. The error is sent with the two empty
                    // lists, and the connection is closed here because no completion will arrive.
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, _readCoefsInfoList, _readLowLumCoefsInfoList));
                    _fullScreenAccessor.CloseDatabase();
                    return;
                }
            }
            // Only a failure to start the read is reported here. Success is reported later from
            // the completion handler.
            if (dbFullScreenOpRes != DBOperationType.Success)
            {
                ReadCoefsError readErr = DBErrorToReadError(dbFullScreenOpRes);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readErr, null, null));
            }
        }

        /// <summary>
        /// 从数据库中获取箱体系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="cabinetID"></param>
        /// <param name="selectScanbdAreaInfo"></param>
        private void GetCabinetCoefs(string fileName, string cabinetID, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, Common.CoefType CurCoefType)
        {
            long pixelCols, pixelRows;
            string error;
            AccessDatabaseType dbtype;
            // Opens the file through the cabinet accessor that was kept when the database was
            // first opened.
            CabinetDBOperateResType retValue = _cabinetScreenAccssor.LoadDatabase(fileName, _dataBasePassWord, out error, out pixelCols, out pixelRows, out dbtype);
            if (retValue != CabinetDBOperateResType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }

            //从数据库获取所有的系数
            _readCoefsInfoList = new List<WriteCoefficientInfo>();
            _readLowLumCoefsInfoList = new List<WriteCoefficientInfo>();
            // Every area is used, without the sender-index filter of the full-screen path.
            _readSbSelectedAreaList = selectScanbdAreaInfo;
            _currentReadIndex = 0;
            _cabinetID = cabinetID;
            // The read loop runs on a thread-pool thread. Its completion event is therefore raised
            // off the UI thread, and subscribers that touch controls must marshal back themselves.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ReadCabinetCoefsCallBack), CurCoefType);
        }

        /// <summary>
        ///  从数据库中获取箱体系数的线程回调函数
        /// </summary>
        /// <param name="state"></param>
        private void ReadCabinetCoefsCallBack(object state)
        {
            // The coefficient type travels as the work-item state, so it is fixed for the whole
            // loop.
            Common.CoefType curCoefType = (Common.CoefType)state;

            for (int i = 0; i < _readSbSelectedAreaList.Count; i++)
            {
                CabinetScreenAccessor.CabinetCoefsInfo coefInfo = null;
                CabinetScreenAccessor.CabinetCoefsInfo lowCoefInfo = new CabinetScreenAccessor.CabinetCoefsInfo();
                List<Point> EmptyCoefsPoint;
                // Only the first rectangle of each area is read, as in the full-screen path.
                Rectangle tempRect = _readSbSelectedAreaList[i].SelectedRectInSB[0];
                CabinetDBOperateResType retValue = CabinetDBOperateResType.Success;
                Point startPointInScreen = _readSbSelectedAreaList[i].SelectedSbPosInScreen;
                // The read below uses cabinet-local coordinates, while the stored area uses screen
                // coordinates. Example: board at (128,64) with rectangle (0,0,32,32) reads 0..31
                // by 0..31 and stores (128,64,32,32).
                Rectangle absRect = new Rectangle(startPointInScreen.X + tempRect.X, startPointInScreen.Y + tempRect.Y, tempRect.Width, tempRect.Height);
                if (curCoefType == Common.CoefType.common)
                {
                    // The end bounds are inclusive, so the width and height are reduced by one.
                    // The result is stored before retValue is checked below.
                    retValue = _cabinetScreenAccssor.ReadCoefficients(_cabinetID, tempRect.X, tempRect.Y, tempRect.Width + tempRect.X - 1, tempRect.Height + tempRect.Y - 1, out  coefInfo, out EmptyCoefsPoint);

                    WriteCoefficientInfo highCoefResTemp = new WriteCoefficientInfo();
                    highCoefResTemp.BaseX = startPointInScreen.X;
                    highCoefResTemp.BaseY = startPointInScreen.Y;
                    highCoefResTemp.areaRect = absRect;
                    highCoefResTemp.Coefficient = coefInfo.Coefficients;
                    highCoefResTemp.EnptyCoefsPoint = EmptyCoefsPoint;
                    _readCoefsInfoList.Add(highCoefResTemp);
                }
                else if (curCoefType == Common.CoefType.lowlum)
                {
                    // The low-luminance check is repeated for every area. If it fails partway, the
                    // lists hold whatever was read before that point.
                    if (_cabinetScreenAccssor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                    {
                        retValue = _cabinetScreenAccssor.ReadCoefficientsLowLum(_cabinetID, tempRect.X, tempRect.Y, tempRect.Width + tempRect.X - 1, tempRect.Height + tempRect.Y - 1, out  lowCoefInfo, out EmptyCoefsPoint);
                        // On a failed low-luminance read, the error is reported with null lists
                        // and the loop stops. The database stays open until the queued close runs.
                        if (retValue != CabinetDBOperateResType.Success)
                        {
                            ReadCoefsError readerr = CabinetErrorToReadError(retValue);
                            var t = new CompletedCoefsEventArgs(readerr, null, null);
                            t.CoefType = curCoefType;
                            OnCompletedGetCoefsEvent(this, t);
                            return;
                        }
                        // The entry records both the board base point and the screen-space
                        // rectangle, just like the normal coefficient entry.
                        WriteCoefficientInfo LowCoefResTemp = new WriteCoefficientInfo();
                        LowCoefResTemp.BaseX = startPointInScreen.X;
                        LowCoefResTemp.BaseY = startPointInScreen.Y;
                        LowCoefResTemp.areaRect = absRect;
                        LowCoefResTemp.Coefficient = lowCoefInfo.Coefficients;
                        LowCoefResTemp.EnptyCoefsPoint = EmptyCoefsPoint;
                        _readLowLumCoefsInfoList.Add(LowCoefResTemp);

                    }
                    else
                    {
                        // No low-luminance table exists. The partial lists are reported and the
                        // connection is closed right away from the worker thread.
                        var t = new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, _readCoefsInfoList, _readLowLumCoefsInfoList);
                        t.CoefType = curCoefType;
                        OnCompletedGetCoefsEvent(this, t);
                        _cabinetScreenAccssor.CloseDatabase();
                        return;
                    }
                }

                // This check catches failures of the normal read; the low-luminance branch has
                // already returned on its own failures.
                if (retValue != CabinetDBOperateResType.Success)
                {
                    ReadCoefsError readerr = CabinetErrorToReadError(retValue);
                    var t = new CompletedCoefsEventArgs(readerr, null, null);
                    t.CoefType = curCoefType;
                    OnCompletedGetCoefsEvent(this, t);
                    return;
                }
            }
            // Reached only after every area has been read. For any other coefficient type, both
            // lists come back empty but marked SUCCEED.
            var t1 = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, _readCoefsInfoList, _readLowLumCoefsInfoList);
            t1.CoefType = curCoefType;
            OnCompletedGetCoefsEvent(this, t1);

        }

        /// <summary>
        /// 关闭打开的数据库
        /// </summary>
        /// <param name="isSetNull">是否需要设置为空</param>
        private void CloseDatabase(bool isSetNull)
        {
            // With false, both connections close but the objects stay for reuse; with true, the
            // objects are released as well.
            CloseFullScreenDB(isSetNull);
            CloseCabinetDB(isSetNull);
        }

        /// <summary>
        /// Closes the full-screen connection; when releasing it, also removes the completion
        /// handler so a new accessor does not leave an old subscription behind.
        /// </summary>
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
        /// The cabinet accessor has no event subscription in this control, so releasing it only
        /// clears the reference.
        /// </summary>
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
        /// 创建全屏和箱体的数据库访问类
        /// </summary>
        private void CreateDBObject(EnumFileType dbType)
        {
            // Any existing accessors are released first, so the completion handler is never
            // subscribed twice.
            CloseDatabase(true);
            if (dbType == EnumFileType.Access)
            {
                // The Access and Sqlite branches create matching full-screen and cabinet
                // implementations of the same accessor interfaces.
                _fullScreenAccessor = new FullScreenAccessor();
                _cabinetScreenAccssor = new CabinetScreenAccessor();
            }
            else if (dbType == EnumFileType.Sqlite)
            {
                _fullScreenAccessor = new FullScreenSqliteHandler();
                _cabinetScreenAccssor = new CabinetSqliteHandler();
            }
            // Subscribing here lets the full-screen read path move from one area to the next.
            _fullScreenAccessor.ReadCoefsCompletedEvent += OnFullScreenReadCoefsCompletedEvent;
        }

        /// <summary>
        /// 全屏型数据库访问类读取系数完成事件回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args"></param>
        private void OnFullScreenReadCoefsCompletedEvent(object sender, ReadCoefsCompletedEventArgs Args)
        {
            // A failed area read stops the whole read. Areas already read are dropped, because the
            // event carries null lists.
            if (Args.ReadCoefsRes != DBOperationType.Success)
            {
                ReadCoefsError readerr = DBErrorToReadError(Args.ReadCoefsRes);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readerr, null, null));
                return;
            }
            // The zone's inclusive pixel bounds become a Rectangle. Example: columns 64 to 95 give
            // a width of 95 - 64 + 1 = 32.
            Rectangle readRectAbs = new Rectangle((int)Args.ReadZone.BegPixCol, (int)Args.ReadZone.BegPixRow, (int)(Args.ReadZone.EndPixCol - Args.ReadZone.BegPixCol + 1), (int)(Args.ReadZone.EndPixRow - Args.ReadZone.BegPixRow + 1));
            ushort[] coefArr = Args.ReadZone.Coefficients;
            
            WriteCoefficientInfo CoefTemp = new WriteCoefficientInfo();
            // The base point comes from the area at _currentReadIndex. This works because the
            // requests are issued one at a time, in list order.
            Point p = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
            CoefTemp.BaseX = p.X;
            CoefTemp.BaseY = p.Y;
            CoefTemp.areaRect = readRectAbs;
            CoefTemp.Coefficient = coefArr;
            CoefTemp.EnptyCoefsPoint = Args.ReadEmptyCoefsPixList;
            // Stores the result in the list that matches the kind of read that GetFullScreenCoefs
            // started.
            if (!_isReadLowLum)
            {
                _readCoefsInfoList.Add(CoefTemp);
            }
            else
            {
                _readLowLumCoefsInfoList.Add(CoefTemp);
            }

            // After the last area, the index passes Count - 1. Example: with 3 areas, the third
            // completion sets it to 3 and ends the read.
            _currentReadIndex++;
            if (_currentReadIndex > _readSbSelectedAreaList.Count - 1)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, _readCoefsInfoList, _readLowLumCoefsInfoList));
                // The connection is closed here, and OnCompletedGetCoefsEvent has also queued a
                // close; CloseFullScreenDB is called for both.
                _fullScreenAccessor.CloseDatabase();
            }
            else
            {
                // Requests the next area with the same coordinate calculation as the first
                // request.
                Rectangle tempRect = _readSbSelectedAreaList[_currentReadIndex].SelectedRectInSB[0];
                Point startPointInScreen = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
                DBOperationType dbFullScreenOpRes = DBOperationType.DB_INVALID_PARAS;
                if (!_isReadLowLum)
                {
                    dbFullScreenOpRes = _fullScreenAccessor.ReadCoefficients(tempRect.X + startPointInScreen.X, tempRect.Y + startPointInScreen.Y, tempRect.Width + tempRect.X + startPointInScreen.X - 1, tempRect.Height + tempRect.Y + startPointInScreen.Y - 1);
                }
                else
                {
                    dbFullScreenOpRes = _fullScreenAccessor.ReadCoefficientsLowLum(tempRect.X + startPointInScreen.X, tempRect.Y + startPointInScreen.Y, tempRect.Width + tempRect.X + startPointInScreen.X - 1, tempRect.Height + tempRect.Y + startPointInScreen.Y - 1);
                }
                // If the next request cannot start, the error ends the read and no further
                // completion is expected.
                if (dbFullScreenOpRes != DBOperationType.Success)
                {
                    ReadCoefsError readErr = DBErrorToReadError(dbFullScreenOpRes);
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readErr, null, null));
                }
            }                          
        }
        #region 给用户用的方法

        /// <summary>
        /// 获取系数
        /// </summary>
        /// <param name="selectScanbdAreaInfo">外部传入的硬件信息</param>
        /// <param name="CurCoefType">需要读取的数据类型</param>
        public void GetCoefs(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, Common.CoefType CurCoefType)
        {
            // Reads the file in the path text box, which is only filled after a successful open.
            if (textBox_databaseName.Text == "")
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_FILENOTSELECT, null, null));
                return;
            }
            GetDatabaseCoefs(this.textBox_databaseName.Text, selectScanbdAreaInfo, CurCoefType);
        }

        /// <summary>
        /// 选择显示从Excel文件得出箱体的系数控件
        /// </summary>
        /// <param name="isShow">是否显示</param>
        public void IsShowSelectCaseidFromFile(bool isShow)
        {
            // Showing the case-ID row moves the main panel down to make room; hiding it moves the
            // panel up by 40 pixels.
            if (isShow)
            {
                label_CaseIDfile.Visible = true;
                textBox_CaseIDFile.Visible = true;
                crystalButton_CaseIDFile.Visible = true;
                PLcontrols.Location = new Point(3, 75);
            }
            else
            {
                label_CaseIDfile.Visible = false;
                textBox_CaseIDFile.Visible = false;
                crystalButton_CaseIDFile.Visible = false;
                // This is the layout set on Load, so the case-ID row is hidden unless a caller
                // shows it.
                PLcontrols.Location = new Point(3, 35);
            }
        }

        //获取亮暗线信息
        /// <summary>
        /// 获取亮暗线
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="selectScanbdAreaInfo"></param>
        public void GetAdjustLines(string selectedPortName, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo)
        {
            //获取选中的数据库
            bool isDB = true;
            // isDB only reports whether a database is also chosen; the adjust-line data itself
            // always comes from _listOutput.
            if (string.IsNullOrEmpty(textBox_databaseName.Text))
            {
                isDB = false;
            }
            // A missing file or an empty list is reported with the DB_NOTSELECTCABINETID code and
            // null data.
            if (string.IsNullOrEmpty(textBox_AdjustLineFile.Text) || _listOutput == null || _listOutput.Count == 0)
            {
                OnCompletedAdjustLineEvent(this, new CompletedAdjustLineEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, isDB, selectScanbdAreaInfo, null));
                return;
            }
            GetAdjustLineCoefs(selectedPortName, isDB, selectScanbdAreaInfo);
        }

        /// <summary>
        /// Returns true only when no database is chosen but an adjust-line file is, so a chosen
        /// database always takes precedence.
        /// </summary>
        public bool VerifyIsAdjustLine()
        {
            if(!string.IsNullOrEmpty(textBox_databaseName.Text))
            {
                return false;
            }
            if(!string.IsNullOrEmpty(textBox_AdjustLineFile.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validates the choices before a read. error holds a localized message only when false is
        /// returned.
        /// </summary>
        public bool CheckUIValid(out string error)
        {
            bool isDataBase = true;
            error = "";
            if (string.IsNullOrEmpty(textBox_databaseName.Text))
            {
                isDataBase = false;
            }
            // At least one source is needed: a database or an adjust-line file.
            if (!isDataBase && string.IsNullOrEmpty(textBox_AdjustLineFile.Text))
            {
                bool res = CustomTransform.GetLanguageString("PleaseSelDb", Frm_CorrectionConfig.HsLangTable, out error);
                if (!res)
                {
                    error = "请选择数据库！";
                }
                return false;
            }
            if (isDataBase)
            {
                // This cast is safe to reach only because a non-empty path means a database has
                // been opened and its type Tag is set.
                if ((AccessDatabaseType)this.label_databaseType.Tag == AccessDatabaseType.Cabinet)
                {
                    // A cabinet database needs a cabinet from either the combo or the case-ID
                    // file; either one is enough.
                    if (this.comboBox_cabinetID.SelectedIndex == -1 && string.IsNullOrWhiteSpace(textBox_CaseIDFile.Text))
                    {
                        bool res = CustomTransform.GetLanguageString("PleaseSelCabinetID", Frm_CorrectionConfig.HsLangTable, out error);
                        if (!res)
                        {
                            error = "请选择箱体的ID！";
                        }
                        return false;
                    }
                }
            }
            return true;
        }
      

        /// <summary>
        /// 是否显示上传方式
        /// </summary>
        /// <param name="isVisible"></param>
        public void SetUploadModeVisible(bool isVisible)
        {
            // Hiding the panel does not change the radio selection, so the last chosen mode stays
            // in effect.
            panel_uploadMode.Visible = isVisible;
        }

        /// <summary>
        /// 更新该组件的语言
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            // The base class is updated first; the database labels are then rendered again so
            // their "unknown" and type texts use the new language.
            base.UpdateLanguage(hsTable, hsProtocalTable);
            UpdateDatabaseInfo();
        }
        #endregion

        /// <summary>
        /// Lets CloseDatabase be posted with BeginInvoke from OnCompletedGetCoefsEvent and
        /// OnCompletedAdjustLineEvent.
        /// </summary>
        private delegate void CloseDatabaseDele(bool isSetNull);
        private void UC_CoefFromDB_Load(object sender, EventArgs e)
        {
            // Hides the case-ID row once the control loads.
            IsShowSelectCaseidFromFile(false);
        }

        /// <summary>
        /// 打开数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_openDB_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                string accessDataBase = "";
                bool res = CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out accessDataBase);
                if (!res)
                {
                    accessDataBase = "校正数据库";
                }
                // The filter text is localized, but the extension list stays the same in every
                // language.
                string format = accessDataBase + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
                dlg.Filter = format;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    long pixelCols;
                    long pixelRows;
                    string description;
                    AccessDatabaseType dataType;
                    List<string> cabinetList;
                    bool hasLowlumCoef = false;
                    // The password argument is replaced inside GetDatabaseInfo, so what is passed
                    // here has no effect.
                    bool isSuccess = GetDatabaseInfo(dlg.FileName, _dataBasePassWord, out description, out pixelCols, out pixelRows, out dataType, out cabinetList, out hasLowlumCoef);
                    // On failure none of the Tags are touched, so the previously opened database
                    // stays selected and shown.
                    if (!isSuccess)
                    {
                        //打开数据库失败
                        string hint = "";
                        bool result = CustomTransform.GetLanguageString("OpenDataBaseFail", Frm_CorrectionConfig.HsLangTable, out hint);
                        if (!result)
                        {
                            hint = "打开数据库失败！";
                        }
                        ShowCustomMessageBox(ParentForm, hint, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                        return;
                    }
                    // The Tags act as the control's record of the open database;
                    // UpdateDatabaseInfo, GetDatabaseCoefs and CheckUIValid all read them.
                    label_databaseType.Tag = dataType;
                    label_pixelCols.Tag = pixelCols;
                    label_pixelRows.Tag = pixelRows;
                    label_discription.Tag = description;
                    comboBox_cabinetID.Tag = cabinetList;
                    textBox_databaseName.Tag = dlg.FileName;
                    // The combo is rebuilt for each database. Common is always offered, while low
                    // luminance needs both support in the file and IsShowLowLum.
                    comboBox_CoefType.Items.Clear();
                    DatabaseCoefType databaseHiLow = new DatabaseCoefType(Common.CoefType.common);
                    comboBox_CoefType.Items.Add(databaseHiLow);
                    if (hasLowlumCoef && isShowLowLum)
                    {
                        databaseHiLow = new DatabaseCoefType(Common.CoefType.lowlum);
                        comboBox_CoefType.Items.Add(databaseHiLow);
                    }
                    // DatabaseCoefType items are bound by property name: CurCoefType is the value
                    // and CurCoefMes is the display text.
                    comboBox_CoefType.ValueMember = "CurCoefType";
                    comboBox_CoefType.DisplayMember = "CurCoefMes";
                    if (comboBox_CoefType.Items.Count > 0)
                    {
                        // Selecting the first entry raises SelectedIndexChanged, which resets
                        // CurCoefType to common for the new database.
                        comboBox_CoefType.SelectedIndex = 0;
                    }
                    // Renders the new Tags. For a cabinet database this also selects a cabinet and
                    // refreshes its size.
                    UpdateDatabaseInfo();
                }
            }
        }

        private void comboBox_cabinetID_SelectedIndexChanged(object sender, EventArgs e)
        {
            updataLabelInfo();
        }
        /// <summary>
        /// 更新label上的数据
        /// </summary>
        private void updataLabelInfo()
        {
            // Before any database is opened there is no accessor, so selection changes do nothing.
            if (_cabinetScreenAccssor == null)
            {
                return;
            }
            long pixelCols;
            long pixelRows;
            string description;
            AccessDatabaseType dataType;
            // Reopens the file on each cabinet change. A failure is reported through
            // CompletedGetCoefsEvent, the same event that coefficient reads use.
            CabinetDBOperateResType retValue = _cabinetScreenAccssor.LoadDatabase(textBox_databaseName.Tag.ToString(), _dataBasePassWord, out description, out pixelCols, out pixelRows, out dataType);
            if (retValue != CabinetDBOperateResType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }
            bool flipWay;
            double factor;
            long columns;
            long rows;
            DateTime lastModifyTime;
            string tspName;
            // GetCabinetID gives the Excel file's cabinet priority over the combo. Only the column
            // and row outputs are used.
            _cabinetScreenAccssor.GetCabinetInfo(GetCabinetID(), out flipWay, out factor, out columns, out rows, out lastModifyTime, out tspName);

            //更新列行
            label_pixelCols.Tag = columns;
            label_pixelRows.Tag = rows;
            if (label_pixelCols.Tag != null)
            {
                label_pixelCols.Text = this.label_pixelCols.Tag.ToString();
            }
            if (label_pixelRows.Tag != null)
            {
                label_pixelRows.Text = this.label_pixelRows.Tag.ToString();
            }
            // The connection is closed and the object kept, so later reads can open it again.
            CloseCabinetDB(false);

        }

        /// <summary>
        /// 亮暗线文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_OpenAdjustLineFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                string adjustLineFile = "";
                bool res = CustomTransform.GetLanguageString("AdjustLineFile", Frm_CorrectionConfig.HsLangTable, out adjustLineFile);
                if (!res)
                {
                    adjustLineFile = "亮暗线调节文件";
                }
                string format = adjustLineFile + "(*.qal)|*.qal";
                dlg.Filter = format;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    WriteOrReadLines wr = new WriteOrReadLines();
                    // _listOutput is assigned from the out parameter whether or not the read
                    // succeeds.
                    bool isSuccess = wr.Readlines(dlg.FileName, out _listOutput);
                    // On failure the text box keeps the previous path, so the path can differ from
                    // what _listOutput now holds.
                    if (!isSuccess)
                    {
                        //打开亮暗线文件失败
                        string hint = "";
                        bool result = CustomTransform.GetLanguageString("OpenAdjustLineFileFail", Frm_CorrectionConfig.HsLangTable, out hint);
                        if (!result)
                        {
                            hint = "打开亮暗线调节文件失败！";
                        }
                        ShowCustomMessageBox(ParentForm, hint, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    }
                    else
                    {
                        textBox_AdjustLineFile.Tag = dlg.FileName;
                        textBox_AdjustLineFile.Text = dlg.FileName;
                    }
                }
            }
        }

        private void radioButton_uploadMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs once for the button being
            // unchecked and once for the one being checked. Both runs set the same mode.
            if (radioButton_dviUpload.Checked == true)
            {
                _uploadMode = UploadMode.DVI;
            }
            else
            {
                _uploadMode = UploadMode.SerialPort;
            }
        }

        //for case id
        private void crystalButton_CaseIDFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                string CabinetIDFile = "";
                bool res = CustomTransform.GetLanguageString("CabinetIDFile", Frm_CorrectionConfig.HsLangTable, out CabinetIDFile);
                if (!res)
                {
                    CabinetIDFile = "箱体ID文件";
                }
                // Only .xlsx files are offered; the text before the bar is the localized
                // description.
                string format = CabinetIDFile + "|*.xlsx";
                dlg.Filter = format;
                dlg.ValidateNames = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    LoadExcelScanBoardInfo wbLoader = new LoadExcelScanBoardInfo(dlg.FileName);

                    // Any load error stops here. The text box and cabinet selection are left
                    // unchanged.
                    if (wbLoader.ErrorMsg != CaseIDFileErrorType.None)
                    {
                        //打开箱体ID文件失败
                        ShowCustomMessageBox(ParentForm, wbLoader.GetErrorMsg(), "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                        return;
                    }

                    // If the file has no regions, nothing changes and no message is shown.
                    if (wbLoader.AllScanBoardRegionInfo.Count > 0)
                    {
                        // The file's first cabinet must exist in the opened database. Otherwise
                        // the file is rejected, so GetCabinetID never returns an ID the database
                        // lacks.
                        if (comboBox_cabinetID.Items.IndexOf(wbLoader.AllScanBoardRegionInfo[0].MrvID) < 0)
                        {
                            //没有找到对应的箱体数据
                            string hint = "没有找到对应的箱体数据";
                            bool result = CustomTransform.GetLanguageString("strNotFoundData", Frm_CorrectionConfig.HsLangTable, out hint);
                            if (!result)
                            {
                                hint = "没有找到对应的箱体数据";
                            }
                            ShowCustomMessageBox(ParentForm, hint, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                            return;
                        }
                        textBox_CaseIDFile.Text = dlg.FileName;
                        // Selecting the matching cabinet raises SelectedIndexChanged, which
                        // refreshes the row and column labels for that cabinet.
                        comboBox_cabinetID.SelectedIndex = comboBox_cabinetID.Items.IndexOf(wbLoader.AllScanBoardRegionInfo[0].MrvID);
                    }

                }
                else
                {
                    // Cancelling the dialog clears the file choice, so GetCabinetID falls back to
                    // the combo, and the labels are refreshed for it.
                    textBox_CaseIDFile.Text = "";
                    updataLabelInfo();
                }
            }
        }

        /// <summary>
        /// 系数类型选择  高低亮度系数的选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_CoefType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each combo item is a DatabaseCoefType added in crystalButton_openDB_Click.
            DatabaseCoefType curCoefType = (DatabaseCoefType)comboBox_CoefType.SelectedItem;
            // Only the two known types update the field; any other value leaves the previous
            // selection in place.
            switch (curCoefType.CurCoefType)
            {
                case Common.CoefType.common:
                    _curcoeftype = Common.CoefType.common;
                    break;
                case Common.CoefType.lowlum:
                    _curcoeftype = Common.CoefType.lowlum;
                    break;
            }
        }
    }
}
