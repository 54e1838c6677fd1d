/*
 * Edits per-pixel colour correction coefficients for a selected screen region. It reads them from
 * a coefficient database, shows red, green and blue as three normalised grids, and writes the
 * adjusted grids back into the coefficient arrays on request. SelectedAreaInfo must be set first,
 * because InitUI derives the selection origin and size and allocates the three float arrays that
 * every later read and write indexes. Opening or reloading a file runs GetDatabaseCoefs, whose
 * background task loads the file either as a full-screen database, finished through the accessor's
 * completion event, or as a cabinet database, read board by board in the task itself; both paths
 * fill the arrays through SetFloatValue and end in OnCompletedGetCoefsEvent. After the progress
 * step returns OK the arrays are attached to the views, the buttons and text box adjust the active
 * tab's view, and GetData copies the view values back through GetUshortValue into the
 * WriteCoefficientInfo list built during the read.
 */
using Nova.Control.ScreenViewLib;
using Nova.Database;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Windows.Forms;
using GalaSoft.MvvmLight.Messaging;
using System.Drawing;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using FileProperty = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.FileProperty;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_FinetuningCoef : UC_CorrectionBase
    {
        #region Fields
        //全屏数据库对象
        private IFullScreenAccessor _fullScreenAccessor = null;
        //箱体数据库对象
        private ICabinetScreenAccessor _cabinetScreenAccssor = null;
        //是否采用16位系数
        private bool is16Bit = false;
        //系数类型
        public CoefType curCoefType;
        //要调整区域的起点位置
        private Point _Startpoint= new Point(0,0);
        /// <summary>
        /// Selection size in pixels, Width columns by Height rows, set by InitUI; SizeIsOK compares
        /// it with the loaded grid, and every rectangle intersection in this class pairs it with
        /// _Startpoint.
        /// </summary>
        private Size _SelectZonSize=new Size(0,0);
        /// <summary>
        /// Divisor between stored coefficient values and the shown floats, set from GetMaxValue
        /// through CurCoefType; when checkBox_EnabledOne is checked, 1 is used instead.
        /// </summary>
        private int curCoefMaxValue;
        //数据库密码
        private string _dataBasePassWord = "<DB_PASSWORD>";

        //screenview数据
        private float[,] _Rdata = null;
        /// <summary>
        /// Like _Rdata, indexed [row, column] relative to _Startpoint and allocated Height by Width
        /// in InitUI; GetData reloads all three from the views before writing back.
        /// </summary>
        private float[,] _Gdata = null;
        private float[,] _Bdata = null;

        //要调整的区域信息
        private List<WriteCoefficientInfo> _CoefficientInfo = new List<WriteCoefficientInfo>();

        /// <summary>
        /// Boards in the current selection; each entry's SelectedSbPosInScreen plus its
        /// SelectedRectInSB[0] gives that board's selected area in screen pixels, and only the
        /// first rectangle of each board is used.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _SelectedAreaInfo;
        private ILEDDisplayInfo _ledDisplayInfo = null;
        //系数转换是否出错
        private bool _coefConvertFailed = false;
        #endregion

        #region Attributes

        [System.ComponentModel.Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                }
            }
        }
        /// <summary>
        /// 当前的系数类型
        /// </summary>
        public CoefType CurCoefType
        {
            get {
            
             return curCoefType; }
           
            set
            {
                curCoefType = value;
                // Switching type also changes the scale: common gives 2048, so a stored 1024 shows
                // as 0.5, and the same limit is pushed to all three views.
                curCoefMaxValue= GetMaxValue(value);
                screenViewNew_red.Limitval = screenViewNew_green.Limitval=screenViewNew_blue.Limitval=curCoefMaxValue;
            }
        }
        /// <summary>
        /// 设置所选区域信息
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> SelectedAreaInfo
        {
            get { return _SelectedAreaInfo; }
            set {
                // Assigning a selection rebuilds the grids and discards any coefficients already
                // shown, so it has to happen before a database is opened.
                _SelectedAreaInfo = value;
                InitUI();
            
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Drag state for the marker panel InitUI puts in panel1: set on left button down, cleared
        /// on button up, read by lable_MouseMove; lableLocation and mouseOffset hold the panel
        /// position and the screen mouse position at the press.
        /// </summary>
        private bool isMouseDown = false;
        private Point lableLocation;
        private Point mouseOffset;
        #endregion
        #region  Constructors
        /// <summary>
        /// The type list holds low-grey first and common second, and index 0 is selected, so
        /// low-grey is the starting type. Selecting the index raises SelectedValueChanged, which
        /// reloads nothing while no database path is shown.
        /// </summary>
        public UC_FinetuningCoef()
        {
            InitializeComponent();
            comboBox_CoefType.Items.Clear();
            DatabaseCoefType newDatabaseCoefType = new DatabaseCoefType(CoefType.common);
            newDatabaseCoefType = new DatabaseCoefType(CoefType.lowlum);
            comboBox_CoefType.Items.Add(newDatabaseCoefType);
            newDatabaseCoefType = new DatabaseCoefType(CoefType.common);
            comboBox_CoefType.Items.Add(newDatabaseCoefType);
            comboBox_CoefType.ValueMember = "CurCoefType";
            comboBox_CoefType.DisplayMember = "CurCoefMes";
            if (comboBox_CoefType.Items.Count > 0)
            {
                comboBox_CoefType.SelectedIndex = 0;
            }
            
            try
            {
                // An exception while reading the configured bit length is swallowed and is16Bit
                // stays false.
                is16Bit = SyveTra.GigabitSystem.Common.ConstValue.CorrectionCoefsBitLength == 16;
            }
            catch { }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// 关闭选择器
        /// </summary>
        public void CloseFrmSelectOnScreen()
        {
           // Sends a Box message carrying false through the MvvmLight default messenger to
           // whichever receiver is registered for it.
           Messenger.Default.Send(new MessageElement<object>(MessageType.Box, false));
        }
        /// <summary>
        /// 选择区域的宽高和数据库一致则返回真，否者返回假
        /// </summary>
        /// <returns></returns>
        public bool SizeIsOK(out string str)
        {
            // str is always filled with the size-mismatch message, even when the method returns
            // true, so callers should read it only on false. The red view's rows must equal the
            // selection height and its columns the width; a null grid, meaning nothing was loaded,
            // fails as well.
            str = string.Empty;
            float[,] data = screenViewNew_red.DataSouce;
            if (!CustomTransform.GetLanguageString("SelectArearNotfindCoefs", Frm_CorrectionConfig.HsLangTable, out str))
            {
                str = "选择区域的大小与当前加载的数据库大小不一致，请重置数据库后再试！";
            }
            if (data == null)
            {
                return false;
            }
            else if(_SelectZonSize.Height!=data.GetLength(0)
                || _SelectZonSize.Width!= data.GetLength(1))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="hsTable"></param>
        public override void UpdateLanguage(Hashtable hsTable,Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            string str=string.Empty;
            if (!CustomTransform.GetLanguageString("RowText", Frm_CorrectionConfig.HsLangTable, out str))
            {
                str = "行";
            }
            // RowText and ColumnText are static on ScreenViewNew, so every view in the process
            // takes the new captions, not just the three here; the Chinese literals are the
            // fallbacks when the language table lacks the key.
            Nova.Control.ScreenViewLib.ScreenViewNew.RowText = str;
            if (!CustomTransform.GetLanguageString("ColumnText", Frm_CorrectionConfig.HsLangTable, out str))
            {
                str = "列";
            }
            Nova.Control.ScreenViewLib.ScreenViewNew.ColumnText = str;

        }
        /// <summary>
        /// 获取修改后的数据
        /// </summary>
        /// <returns></returns>
        public List<WriteCoefficientInfo> GetData()
        {
            // Reloads the arrays from the views so that edits made in the views are what gets
            // written. Each item's ushort array is changed in place and the same list is returned;
            // pixels of an item outside the selection keep the values read from the database.
            _Rdata = screenViewNew_red.DataSouce;
            _Gdata = screenViewNew_green.DataSouce;
            _Bdata = screenViewNew_blue.DataSouce;
            //更新系数
            foreach (WriteCoefficientInfo item in _CoefficientInfo)
            {
                Rectangle rect = item.areaRect;
                Rectangle loopRect = Rectangle.Intersect(rect, new Rectangle(_Startpoint, _SelectZonSize));
              // The loop runs over the part of each item's rectangle that lies inside the
              // selection InitUI measured. GetUshortValue subtracts _Startpoint to index the view
              // arrays and uses rect to index the coefficients.
              for (int i = loopRect.Y; i < loopRect.Height+loopRect.Y; i++)
                {
                    for (int j = loopRect.X; j < loopRect.Width+loopRect.X; j++)
                    {
                        GetUshortValue(new Point(j, i), rect, item.Coefficient);
                    }
                }
            }
            return _CoefficientInfo;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// 按选择区域初始化数据,将所选区域内容显示到screenview上
        /// </summary>
        private void InitUI()
        {
            // Resets the step choice whenever a selection is set. A null or empty selection does
            // nothing more, leaving the previous grids, origin and size in place.
            comboBox_Stepping.Text = "0.005";
            if (SelectedAreaInfo != null && SelectedAreaInfo.Count > 0)
            {
                Int64 minX = 0, minY = 0, maxX = 0, maxY = 0;
                // Bounding box of all selected rectangles in screen pixels. Example: boards at
                // (0,0) and (64,0), each with a selected rectangle (0,0,64,32), give minimum (0,0)
                // and maximum (128,32), so _Startpoint is (0,0) and the size 128 by 32.
                minX = SelectedAreaInfo.Select(a => a.SelectedSbPosInScreen.X + a.SelectedRectInSB[0].X).Min();
                minY = SelectedAreaInfo.Select(a => a.SelectedSbPosInScreen.Y + a.SelectedRectInSB[0].Y).Min();
                _Startpoint = new Point(Convert.ToInt32(minX), Convert.ToInt32(minY));
                maxX = SelectedAreaInfo.Select(a => a.SelectedSbPosInScreen.X + a.SelectedRectInSB[0].X + a.SelectedRectInSB[0].Width).Max();
                maxY = SelectedAreaInfo.Select(a => a.SelectedSbPosInScreen.Y + a.SelectedRectInSB[0].Y + a.SelectedRectInSB[0].Height).Max();
                Rectangle rect = new Rectangle(Convert.ToInt32(minX), Convert.ToInt32(minY), Convert.ToInt32(maxX - minX), Convert.ToInt32(maxY - minY));
                _SelectZonSize = new Size(Convert.ToInt32(maxX - minX), Convert.ToInt32(maxY - minY));
                screenViewNew_red.SetColumnAndRow(rect.Width, rect.Height);
                screenViewNew_green.SetColumnAndRow(rect.Width, rect.Height);
                screenViewNew_blue.SetColumnAndRow(rect.Width, rect.Height);
                // Arrays are [row, column], Height first, which is how SetFloatValue,
                // GetUshortValue and SizeIsOK index them.
                _Rdata = new float[rect.Height, rect.Width];
                _Gdata = new float[rect.Height, rect.Width];
                _Bdata = new float[rect.Height, rect.Width];
                // Old marker panels are disposed before Clear, since Clear only removes controls
                // from panel1 without disposing them.
                foreach (System.Windows.Forms.Control old in panel1.Controls.Cast<System.Windows.Forms.Control>().ToList()) old.Dispose();
                panel1.Controls.Clear();
                // A new red marker, 20 by 10, placed at the centre of panel1; its mouse handlers
                // drag it and scroll the active view through SetZoom.
                Panel panel=new Panel();
                panel.BackColor = Color.Red;
                int w = (rect.Width * screenViewNew_red.ModuleWidth) / panel1.Width;
                int h = (rect.Height * screenViewNew_red.ModuleHeight) / panel1.Height;
                panel.Location = new Point(panel1.Width/2, panel1.Height /2);
                panel.Width = 20;
                panel.Height = 10;
                panel.MouseDown += lable_MouseDown;
                panel.MouseMove += lable_MouseMove;
                panel.MouseUp += lable_MouseUp;
                panel1.Controls.Add(panel);
            }
        }
        /// <summary>
        /// Probes a file and reports its size, kind, cabinet names and whether low-grey
        /// coefficients exist; it returns false for unrecognised, ADJ and Access types before
        /// anything is opened. A Sqlite file sets the password field that this probe and the later
        /// loads in GetDatabaseCoefs and GetFullScreenCoefs use.
        /// </summary>
        private bool GetDatabaseInfo(string fileName, out string description,
            out Int64 pixelCols, out Int64 pixelRows, out AccessDatabaseType databaseType, out List<string> cabinetList,
            out bool hasLowlumCoef)
        {


            cabinetList = null;
            description = "";
            pixelCols = 0;
            pixelRows = 0;
            databaseType = AccessDatabaseType.Screen;
            hasLowlumCoef = false;

            EnumFileType fileType = FileProperty.IsAllowedExtension(fileName);
            if (fileType == EnumFileType.Err)
            {
                return false;
            }
            else if (fileType == EnumFileType.ADJ)
            {
                return false;
            }
            else if (fileType == EnumFileType.Sqlite)
            {
                _dataBasePassWord = "<COEF_PASSWORD>";
            }
            else if (fileType == EnumFileType.Access)
            {
                _dataBasePassWord = "<DB_PASSWORD>";
                //2023-04-18 五代不能导入db格式
                return false;
            }
            {
                string testDataBasePwd = _dataBasePassWord;
                // CreateDBObject replaces both accessors, so the objects GetDatabaseCoefs and the
                // read methods use afterwards are the ones made here.
                CreateDBObject(fileType);
                DBOperationType retType = _fullScreenAccessor.LoadDatabase(fileName, testDataBasePwd, out description, out pixelCols, out pixelRows,
                    out databaseType);
                if (retType != DBOperationType.Success)
                {
                    return false;
                }
                if (_fullScreenAccessor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                {
                    hasLowlumCoef = true;
                }
                //箱体可能有低灰系数
                if (databaseType == AccessDatabaseType.Cabinet)
                {
                    // A cabinet file is first opened through the full-screen accessor to learn its
                    // type, which is then closed without dropping the object, and the file is
                    // reopened through the cabinet accessor; its results overwrite description,
                    // size and type.
                    CloseFullScreenDB(false);
                    CabinetDBOperateResType retCbType = _cabinetScreenAccssor.LoadDatabase(fileName, testDataBasePwd, out description, out pixelCols, out pixelRows,
                        out databaseType);
                    if(retCbType != CabinetDBOperateResType.Success)
                    {
                        return false;
                    }
                    if (_cabinetScreenAccssor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                    {
                        hasLowlumCoef = true;
                    }
                    cabinetList = _cabinetScreenAccssor.CompletedCabinetNameList;
                    // Sort works in place on the list the property returned.
                    cabinetList.Sort();
                }
                // Both databases are closed but their objects kept, because GetDatabaseCoefs
                // reopens them through the same accessors. On the false paths above they are left
                // open and the caller closes them.
                CloseDatabase(false);
                return true;
            }
        }
        /// <summary>
        /// 创建数据库操作对象
        /// </summary>
        private void CreateDBObject(EnumFileType dbType)
        {
            // Closing with true also detaches the handler from the old full-screen accessor, so a
            // replaced accessor no longer calls OnFullScreenReadCoefsCompletedEvent.
            CloseDatabase(true);
            if (dbType == EnumFileType.Access)
            {
                _fullScreenAccessor = new FullScreenAccessor();
                _cabinetScreenAccssor = new CabinetScreenAccessor();
            }
            else if (dbType == EnumFileType.Sqlite)
            {
                _fullScreenAccessor = new FullScreenSqliteHandler();
                _cabinetScreenAccssor = new CabinetSqliteHandler();
            }
            _fullScreenAccessor.ReadCoefsCompletedEvent += OnFullScreenReadCoefsCompletedEvent;
        }
        /// <summary>
        /// 关闭数据库
        /// </summary>
        /// <param name="isSetNull"></param>
        private void CloseDatabase(bool isSetNull)
        {
            CloseFullScreenDB(isSetNull);
            CloseCabinetDB(isSetNull);
        }
        /// <summary>
        /// 关闭全屏数据库
        /// </summary>
        /// <param name="isSetNull"></param>
        private void CloseFullScreenDB(bool isSetNull)
        {
            // With isSetNull false the accessor is only closed and stays subscribed, so it can be
            // loaded again; true also detaches the read-completed handler and drops the object.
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
        /// 关闭箱体数据库
        /// </summary>
        /// <param name="isSetNull"></param>
        private void CloseCabinetDB(bool isSetNull)
        {
            // Same split as CloseFullScreenDB, without an event to detach.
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
        /// 获取数据库系数
        /// </summary>
        /// <param name="fileName"></param>
        private void GetDatabaseCoefs(string fileName)
        {
            string desc;
            long col, row;
            AccessDatabaseType dbtype;
            List<string> list;
            bool has;
            string msg = "";

            // The type is taken from the combo on the UI thread before the task starts; setting
            // CurCoefType refreshes curCoefMaxValue and the view limits, which SetFloatValue then
            // uses. The constructor selects index 0, so an item is selected.
            DatabaseCoefType databaseCoefType = comboBox_CoefType.SelectedItem as DatabaseCoefType;
            CurCoefType = databaseCoefType.CurCoefType;
           
            // Loading runs on a worker thread. The labels are updated through Invoke, while the
            // failure path and OnCompletedGetCoefsEvent call the progress and message helpers
            // directly from that thread.
            Task.Factory.StartNew(() =>
            {
                if (!GetDatabaseInfo(fileName, out desc, out col, out row, out dbtype, out list, out has))
                {
                    if (!CustomTransform.GetLanguageString("OpenDataBaseFail", Frm_CorrectionConfig.HsLangTable, out msg))
                    {
                        msg = "打开数据库失败！";
                    }
                    if (_fullScreenAccessor != null)
                    {
                        CloseDatabase(false);
                    };
                    //关闭调节界面
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.OK);

                    // The failure message is shown from the worker after the progress controls are
                    // turned off and the progress form is closed with OK.
                    ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                else if ( dbtype == AccessDatabaseType.Screen)
                {
                    if (!CustomTransform.GetLanguageString("ScreenDataBase", Frm_CorrectionConfig.HsLangTable, out msg))
                    {
                        msg = "全屏数据库";
                    }
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        label_Type.Text = msg;
                        textBox_databaseName.Text = fileName;
                    }));
                    // The grids are not filled here; they are filled in
                    // OnFullScreenReadCoefsCompletedEvent, which the accessor raises after
                    // ReadCoefficients.
                    GetFullScreenCoefs(fileName, CurCoefType);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("CabinetDataBase", Frm_CorrectionConfig.HsLangTable, out msg))
                    {
                        msg = "箱体数据库";
                    }
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        label_Type.Text = msg;
                        textBox_databaseName.Text = fileName;
                    }));
                    // GetDatabaseInfo closed the cabinet database, so it is reopened with the same
                    // accessor before the board-by-board read, which runs synchronously on this
                    // worker thread.
                    CabinetDBOperateResType retopen=_cabinetScreenAccssor.LoadDatabase(fileName, _dataBasePassWord,
                         out desc, out col, out row,
                        out dbtype); 
                    if (retopen != CabinetDBOperateResType.Success)
                    {
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null)); 
                    }
                    else
                    ReadCabinetCoefsCallBack(CurCoefType);
                }

            });
            string busyMsg;
            if (!CustomTransform.GetLanguageString("BusyPreAdjustArea", Frm_CorrectionConfig.HsLangTable, out busyMsg))
            {
                busyMsg = "正在预处理要调整系数的区域校正数据，请稍后...";
            }
            // The progress step starts after the task has been launched, and only an OK result
            // lets the filled arrays be attached to the views. OnCompletedGetCoefsEvent closes the
            // progress form with OK on both success and failure.
            SetProcCtrlEnable(true);
            DialogResult res = SetProcCtrlText(busyMsg, false);
            {
                if (res != DialogResult.OK)
                {
                    return;
                }
            }
            // These assignments run on the UI thread after the worker has filled the arrays,
            // replacing whatever the views showed before.
            screenViewNew_red.DataSouce = _Rdata;
            screenViewNew_green.DataSouce = _Gdata;
            screenViewNew_blue.DataSouce = _Bdata;
            CloseDatabase(false);
        }
        /// <summary>
        /// 读取箱体系数回调
        /// </summary>
        /// <param name="state"></param>
        private void ReadCabinetCoefsCallBack(object state)
        {
            // state is the boxed CoefType passed by GetDatabaseCoefs.
            CoefType curType = (CoefType)state;
            // The write list and the failure flag are rebuilt from scratch, so a read that stops
            // early keeps only the boards processed before the stop.
            _CoefficientInfo.Clear();
            _coefConvertFailed = false;
            WriteCoefficientInfo info = null;
            //读取数据库
            CabinetScreenAccessor.CabinetCoefsInfo cabinetCoefs = new CabinetScreenAccessor.CabinetCoefsInfo();
            List<Point> emptyCoefsPointList = new List<Point>();

            for (int i = 0; i < _SelectedAreaInfo.Count; i++)
            {

                ScanBoardRegionInfo sacnInfo = _SelectedAreaInfo[i].ScanBoardInfo;
                info = new WriteCoefficientInfo();

                // Unused, but kept: indexing [0] throws for a board with no selected rectangle,
                // which stops the read.
                Rectangle selected = _SelectedAreaInfo[i].SelectedRectInSB[0];
                // A board without a cabinet name stops the whole read and reports
                // DB_NOTSELECTCABINETID.
                string cabinetName = _SelectedAreaInfo[i].ScanBoardInfo.MrvID;  
                if (string.IsNullOrEmpty(cabinetName))
                {
                    SystemLogCtrl.Info(string.Format("没有找到箱体ID：ID is null,i is{0}", i.ToString()));
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_NOTSELECTCABINETID, null, null));
                    return;
                }
                CabinetDBOperateResType dbResult = CabinetDBOperateResType.Success;

                Point scanStartPoint = _SelectedAreaInfo[i].SelectedSbPosInScreen;

                // The board's area in screen pixels, sized by its cabinet correction area; only
                // its overlap with the selection, shownRect, is copied into the grids. Example: a
                // board at (64,0) with a 64 by 32 area and a selection (0,0,100,32) gives
                // shownRect (64,0,36,32).
                Rectangle boardRect = new Rectangle(scanStartPoint.X, scanStartPoint.Y,
                    Convert.ToInt32(sacnInfo.CabinetCorrectLocationSize.Width), Convert.ToInt32(sacnInfo.CabinetCorrectLocationSize.Height));
                Rectangle shownRect = Rectangle.Intersect(boardRect, new Rectangle(_Startpoint, _SelectZonSize));

                if (curType == CoefType.common)
                {
                    // The cabinet read covers the board's whole correction area (end = start +
                    // size - 1, both inclusive), and boardRect, the board's area in screen
                    // coordinates, indexes it.
                    dbResult = _cabinetScreenAccssor.ReadCoefficients(cabinetName, sacnInfo.CabinetCorrectLocationSize.StartCol,
                    sacnInfo.CabinetCorrectLocationSize.StartRow,
                    (sacnInfo.CabinetCorrectLocationSize.StartCol + sacnInfo.CabinetCorrectLocationSize.Width - 1),
                    (sacnInfo.CabinetCorrectLocationSize.StartRow + sacnInfo.CabinetCorrectLocationSize.Height - 1),
                    out cabinetCoefs
                    , out emptyCoefsPointList);
                  
                }
                else if (CurCoefType == CoefType.lowlum)
                {

                    // Low-grey needs that coefficient table in the cabinet file; without it the
                    // read stops with DB_CANNOTOPEN and the cabinet database is closed.
                    if (_cabinetScreenAccssor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                    {
                        dbResult = _cabinetScreenAccssor.ReadCoefficientsLowLum(cabinetName, sacnInfo.CabinetCorrectLocationSize.StartCol,
                                            sacnInfo.CabinetCorrectLocationSize.StartRow,
                                            (sacnInfo.CabinetCorrectLocationSize.StartCol + sacnInfo.CabinetCorrectLocationSize.Width - 1),
                                            (sacnInfo.CabinetCorrectLocationSize.StartRow + sacnInfo.CabinetCorrectLocationSize.Height - 1),
                                            out cabinetCoefs
                                            , out emptyCoefsPointList);
                        if (dbResult != CabinetDBOperateResType.Success)
                        {
                            SystemLogCtrl.Info(string.Format("读取数据库a失败,{0}", dbResult));
                            ReadCoefsError readError = CabinetErrorToReadError(dbResult);
                            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readError, null, null));
                            return;

                        }
                    }
                    else
                    {
                        SystemLogCtrl.Info("数据库无法打开，因为数据不包含合理的低灰数据。");
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                        _cabinetScreenAccssor.CloseDatabase();
                        return;

                    }
                }
                // Catches a failed common read; a failed low-grey read has already returned above.
                if (dbResult != CabinetDBOperateResType.Success)
                {
                    SystemLogCtrl.Info(string.Format("读取数据库b失败,{0}", dbResult));
                    ReadCoefsError readError = CabinetErrorToReadError(dbResult);
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readError, null, null));
                    return;
                }
                // BaseX and BaseY hold the cabinet's correction start column and row, while
                // areaRect stays in screen coordinates, so SetFloatValue and GetData index the
                // coefficients relative to the board's screen origin.
                info.BaseX = sacnInfo.CabinetCorrectLocationSize.StartCol;
                info.BaseY = sacnInfo.CabinetCorrectLocationSize.StartRow;
                info.areaRect = boardRect;
                info.Coefficient = cabinetCoefs.Coefficients;
                info.EnptyCoefsPoint = emptyCoefsPointList;
                _CoefficientInfo.Add(info);

                // The loop bounds already keep each point inside shownRect, so the PointInRect
                // test always passes here.
                for (int y = shownRect.Y; y < shownRect.Height+ shownRect.Y; y++)
                {
                    for (int x = shownRect.X; x < shownRect.Width+shownRect.X; x++)
                    {
                        if (PointInRect(new Point(x, y), shownRect))
                        {
                            SetFloatValue(new Point(x, y), boardRect, info.Coefficient);
                        }
                    }
                }
            }
            // Any pixel that failed to convert turns the result into the ReadFail error, even
            // though the remaining pixels were filled.
            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(_coefConvertFailed ? DBErrorToReadError(DBOperationType.ReadFail) : ReadCoefsError.SUCCEED, null, null));
        }
        /// <summary>
        /// 获取全屏数据库系数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="CurCoefType"></param>
        private void GetFullScreenCoefs(string fileName, CoefType CurCoefType)
        {
            long col, row;
            AccessDatabaseType dbtype;
            string desc;
            // Reopens the file that GetDatabaseInfo closed, still on the worker thread.
            DBOperationType openResult=_fullScreenAccessor.LoadDatabase(fileName, _dataBasePassWord,
                out desc, out col, out row, out dbtype);
            if (openResult!= DBOperationType.Success)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }
            long beginPixelColumn = _Startpoint.X;
            long beginPixelRow = _Startpoint.Y;
            // The read covers the selection, starting at its screen offset and spanning its size.
            long endPixelColumn = beginPixelColumn + _Rdata.GetLength(1) - 1;
            // Example: _Startpoint (64,32) with 32 by 128 arrays reads columns 64 to 191 and rows
            // 32 to 63, both ends inclusive.
            long endPixelRow = beginPixelRow + _Rdata.GetLength(0) - 1;
            DBOperationType readResult = DBOperationType.ReadFail;
            // On success nothing more happens in this method. The grids are filled when the
            // completion event arrives, and low-grey without its table reports NOSELECTRECT
            // instead.
            if (CurCoefType == CoefType.common)
            {  
                readResult = _fullScreenAccessor.ReadCoefficients(beginPixelColumn, beginPixelRow, endPixelColumn, endPixelRow);
               
            }
            else if (CurCoefType == CoefType.lowlum)
            {

                if (_fullScreenAccessor.ValidateCoefTypeExist(Nova.Database.CoefType.LowLumCoeff))
                {   
                    readResult = _fullScreenAccessor.ReadCoefficientsLowLum(beginPixelColumn, beginPixelRow, endPixelColumn, endPixelRow);
                }
                else
                {

                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));

                    return;
                }
            }
            
            if (readResult != DBOperationType.Success)
            {
                ReadCoefsError errLoad= DBErrorToReadError(readResult);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(errLoad, null, null));
            }
        }
        /// <summary>
        /// 读取全屏系数 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args"></param>
        private void OnFullScreenReadCoefsCompletedEvent(object sender, ReadCoefsCompletedEventArgs Args)
        {
            if (Args.ReadCoefsRes != DBOperationType.Success)
            {   
                ReadCoefsError errLoad = DBErrorToReadError(Args.ReadCoefsRes);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(errLoad, null, null));
                return;
            }
            // End column and row are inclusive, hence the +1: a zone of columns 64 to 191 and rows
            // 32 to 63 gives rect (64,32,128,32), matching the selection GetFullScreenCoefs asked
            // for.
            Rectangle rect = new Rectangle((int)Args.ReadZone.BegPixCol, (int)Args.ReadZone.BegPixRow,
                (int)(Args.ReadZone.EndPixCol - Args.ReadZone.BegPixCol + 1),
                (int)(Args.ReadZone.EndPixRow - Args.ReadZone.BegPixRow + 1));
            ushort[] value = Args.ReadZone.Coefficients;
            // _CoefficientInfo is replaced by a single item covering the whole read zone.
            _CoefficientInfo.Clear();
            WriteCoefficientInfo info = new WriteCoefficientInfo();
            //只支持多个屏体选择一个区域
            Point start= SelectedAreaInfo[0].SelectedSbPosInScreen;
            info.BaseX= start.X;
            info.BaseY= start.Y;
            info.areaRect = rect;
            info.Coefficient = value;
            info.EnptyCoefsPoint = Args.ReadEmptyCoefsPixList;
            _CoefficientInfo.Add(info);
            // j and i run over the rect and are passed as absolute points.
            _coefConvertFailed = false;
            for (int i = rect.Y; i < rect.Y + rect.Height; i++)
            {
                for (int j = rect.X; j < rect.X + rect.Width; j++)
                {
                    if(PointInRect(new Point(j,i), rect))
                    {
                        SetFloatValue(new Point(j, i), rect, value);
                    }
                   
                }
            }
            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(_coefConvertFailed ? DBErrorToReadError(DBOperationType.ReadFail) : ReadCoefsError.SUCCEED, null, null));
        }

        /// <summary>
        /// Converts one pixel's stored values into the shown floats. Each pixel owns nine ushorts,
        /// row-major within rect, with red at offset 0, green at 4 and blue at 8. Example: rect
        /// width 10 and a point 3 columns and 2 rows inside it give (2*10+3)*9 = 207, so red is
        /// 207, green 211 and blue 215.
        /// </summary>
        private void SetFloatValue(Point point, Rectangle rect, ushort[] value)
        {
            int tag = 0;
            int tag1 = 0;
            try
            {
                tag = ((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9;//每个DWORD包含2个系数和6个未用系数
                // tag1 follows the last offset reached, so the log names the index that failed.
                tag1 = tag;
                //绿和蓝的系数值紧跟在红的系数值的后面
                float max = checkBox_EnabledOne.Checked?1:curCoefMaxValue;
                _Rdata[point.Y-_Startpoint.Y, point.X - _Startpoint.X] =float.Parse( value[tag].ToString())/ max;
                _Gdata[point.Y - _Startpoint.Y, point.X - _Startpoint.X] = float.Parse(value[tag + 4].ToString()) / max; 
                tag1 = tag + 4;
                _Bdata[point.Y - _Startpoint.Y, point.X - _Startpoint.X] = float.Parse(value[tag + 8].ToString()) / max;
                tag1 = tag + 8;
            }
            catch (Exception e)
            {
                // An exception leaves that pixel's grid value unchanged and sets the flag that
                // makes the completion report ReadFail.
                _coefConvertFailed = true;
                SystemLogCtrl.Error(string.Format(
                    "系数调整，得到数据出错范围：X={0},Y={1},reX={2},reY={3},Width={4},Height={5}:出错位置((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9:{6},异常：{7}"
                    ,point.X,point.Y,rect.X,rect.Y,rect.Width,rect.Height,tag1,e.Message));
            }
        }
        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int GetMaxValue(CoefType type)
        {
            // Common is 2048 whatever the bit length; low-grey follows
            // ConstValue.CorrectionCoefsBitLength: 16 bits give 65535, 8 bits give 255, and any
            // other length gives 63.
            int retnum;
            if (type == CoefType.common)
            {
                retnum = 2048;
            }
            else
            {
                  if (ConstValue.CorrectionCoefsBitLength == 16)
                {
                    retnum = 65535;
                }
                  else if (ConstValue.CorrectionCoefsBitLength == 8)
                {
                    retnum = 255;
                }
                else
                {
                    retnum = 63;
                }
            }
            return retnum;
        }
        /// <summary>
        /// Inverse of SetFloatValue at the same offsets: 0.5 with max 2048 rounds back to 1024.
        /// Math.Round rounds halves to even, so 2.5 becomes 2.
        /// </summary>
        private void GetUshortValue(Point point, Rectangle rect, ushort[] value)
        {
            int tag = 0;
            int tag1 = 0;
            try {
                tag = ((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9;//每个DWORD包含2个系数和6个未用系数
                tag1 = tag;
                //绿和蓝的系数值紧跟在红的系数值的后面
                float max = checkBox_EnabledOne.Checked ? 1 : curCoefMaxValue;
                value[tag] = (ushort)Math.Round(_Rdata[point.Y - _Startpoint.Y, point.X - _Startpoint.X] * max);
                value[tag + 4] = (ushort)Math.Round(_Gdata[point.Y - _Startpoint.Y, point.X - _Startpoint.X] * max);
                value[tag + 8] = (ushort)Math.Round(_Bdata[point.Y - _Startpoint.Y, point.X - _Startpoint.X] * max);
            }
            catch(Exception e)
            {
                // Failures are only logged; the pixel keeps its database value and GetData reports
                // nothing.
                SystemLogCtrl.Error(string.Format(
                    "系数调整，得到数据出错范围：X={0},Y={1},reX={2},reY={3},Width={4},Height={5}:出错位置((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9:{6},异常：{7}"
                    , point.X, point.Y, rect.X, rect.Y, rect.Width, rect.Height, tag1, e.Message));
            }
        }
        /// <summary>
        /// 判断点是否在区域内
        /// </summary>
        /// <param name="point"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private bool PointInRect(Point point, Rectangle rect)
        {
            // All four bounds are inclusive, and Rectangle.Right and Bottom are X+Width and
            // Y+Height, so a point one column right of or one row below the rectangle also counts
            // as inside.
            if (point.X >= rect.Left && point.X <= rect.Right && point.Y >= rect.Top && point.Y <= rect.Bottom)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 获取系数完成时回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // Called from the worker thread at every end of a read. It shows the failure message
            // only for a non-success result, then always turns off the progress controls, closes
            // the progress form with OK and closes both databases while keeping the accessors.
            int tid = Thread.CurrentThread.ManagedThreadId;
            if (e.Result != ReadCoefsError.SUCCEED)
            {
                string msg="";
                if (!CustomTransform.GetLanguageString("PreAdjustAreaFial", Frm_CorrectionConfig.HsLangTable, out msg))
                {
                    msg = "系数预处理失败！";
                }
                ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            SetProcCtrlEnable(false);
            CloseProcessForm(DialogResult.OK);
            CloseDatabase(false);
        }

        private void crystalButton_openDB_Click(object sender, EventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                string con1 = "";
                if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out con1))
                {
                    con1 = "校正数据库";
                }
                // The filter offers four extensions; which of them actually load is decided by
                // FileProperty inside GetDatabaseInfo.
                string con = con1 + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
                dialog.Filter = con;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                GetDatabaseCoefs(dialog.FileName);
            }
        }

        private void button_reduce_Click(object sender, EventArgs e)
        {
            AdjustValue(sender);
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            AdjustValue(sender);
        }
        /// <summary>
        /// Tab 0 is red and tab 1 green; any other index goes to blue. The step and operator come
        /// from GetOperatorAndVal, and AjustValue on that view applies them.
        /// </summary>
        private void AdjustValue(object sender)
        {
            Operator oper;
            float val;
            GetOperatorAndVal(sender, out oper, out val);
            
            if (tabControl_coef.SelectedIndex == 0)
            {
                screenViewNew_red.AjustValue(val, oper);
            }
            else if (tabControl_coef.SelectedIndex == 1)
            {
                screenViewNew_green.AjustValue(val, oper);
            }
            else
            {
                screenViewNew_blue.AjustValue(val, oper);
            }
        }

        private void GetOperatorAndVal(object sender, out Operator oper,out float val)
        {
            // Percentage steps become multiplications when not in raw mode: + with 5% gives ×1.05
            // and - gives ×0.95. Fixed steps such as 0.01 are added or subtracted, and the ×
            // button always multiplies by the step.
            bool coefbit14 = !checkBox_EnabledOne.Checked && comboBox_Stepping.Text.Contains("%");
            val = GetStepValue();

            if (sender == button_mul)
            {
                oper = Operator.Muliply;
            }
            else if (sender == button_add)
            {
                if (coefbit14)
                {
                    val = val + 1;
                    oper = Operator.Muliply;
                }
                else
                    oper = Operator.Add;
            }
            else
            {
                if (coefbit14)
                {
                    val = 1 - val;
                    oper = Operator.Muliply;
                }
                else
                    oper = Operator.Substract;
            }
        }

        private float GetStepValue()
        {
            float ret;
            // In raw mode the step comes from tb_StepInput; text that does not parse shows a
            // message and returns 0, the value TryParse leaves in ret.
            if (checkBox_EnabledOne.Checked)
            {
                if (!float.TryParse(tb_StepInput.Text, out ret))
                {
                    ShowCustomMessageBox(this.ParentForm, "输入的微调值有误", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                 ret = StepToActVal(comboBox_Stepping.Text);
            }
            
            return ret;
        }

        /// <summary>
        /// Maps each combo entry to a number: 1/63 gives 0.016, 1/225 gives 0.004, and percentages
        /// give their fraction, so 5% is 0.05. Text not in the list gives 0.
        /// </summary>
        private float StepToActVal(string text)
        {
            float ret;
            switch (text)
            {
                case "0.005":
                    ret = float.Parse(text);
                    break;
                case "0.01":
                    ret = float.Parse(text);
                    break;
                case "0.02":
                    ret = float.Parse(text);
                    break;
                case "1/63":
                    ret = 16.0f / 1000;
                    break;
                case "1/225":
                    ret = 4.0f / 1000;
                    break;
                case "1%":
                    ret = 1f / 100;
                    break;
                case "2%":
                    ret = 2f / 100;
                    break;
                case "5%":
                    ret = 5f / 100;
                    break;
                default:
                    ret = 0;
                    break;
            }
            return ret;
        }

        private void crystalButton_Reload_Click(object sender, EventArgs e)
        {
            // Rereads the file named in the box with the current type and mode, replacing any
            // edits in the grids once the load completes.
            if (textBox_databaseName.Text != "")
            {
                GetDatabaseCoefs(textBox_databaseName.Text);
            }
        }

        private void textBox_edit_TextChanged(object sender, EventArgs e)
        {
            float step = 0;
            // Text that does not parse is ignored; a valid number goes to SetValues on the active
            // tab's view only.
            bool ret = float.TryParse(textBox_edit.Text.Trim(), out step);
            if (!ret)
            {
                return;
            }

            if (tabControl_coef.SelectedIndex == 0)
            {
                screenViewNew_red.SetValues(step);
            }
            else if (tabControl_coef.SelectedIndex == 1)
            {
                screenViewNew_green.SetValues(step);
            }
            else
            {
                screenViewNew_blue.SetValues(step);
            }
        }

        private void textBox_edit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits, backspace and the point. A digit above 1 is refused as the first
            // character, and a point is refused in an empty box.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
                e.Handled = true;
            else
            {
                // 如果1开头, str长度不大于1，不允许输入, 因为一开头就是1.x的数， 不合法
                if (e.KeyChar > '1' && !(textBox_edit.Text.Length > 0))
                {
                    e.Handled = true;
                }
            }
            float testVal;
            bool ret1 = false;
            bool ret2 = false;
            if (e.KeyChar == '.')
            {
                if (!(textBox_edit.Text.Length > 0))
                    e.Handled = true;
                else
                {
                    ret1 = float.TryParse(textBox_edit.Text, out testVal);
                    // A second point is refused: '0.5' parses but '0.5.' does not, so Handled is
                    // set.
                    ret2 = float.TryParse(textBox_edit.Text + e.KeyChar, out testVal); // 如果当前是整数，则又按了一次小数点，肯定是非法的
                    if (!ret2)
                    {
                        // 从整数变到小数
                        if (ret1)
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }
                }
            }
            // Any key whose result, appended to the current text, would exceed 1 is refused: '1'
            // then '5' gives 15 and '0' then '5' gives 5, while '1.' parses as 1 and is kept.
            // Backspace appended never parses, so this check never blocks it.
            ret2 = float.TryParse(textBox_edit.Text + e.KeyChar, out testVal);
            if (ret2)
            {
                // 如果输入值超过1， 禁止输入
                if (testVal > 1)
                    e.Handled = true;
            }
        }

        private void comboBox_CoefType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the type reloads the current file, so the grids are rescaled with the new
            // maximum; before a file is chosen nothing happens.
            if (textBox_databaseName.Text != "")
            {
                GetDatabaseCoefs(textBox_databaseName.Text);
            }
        }

        private void checkBox_EnabledOne_CheckedChanged(object sender, EventArgs e)
        {
            // Raw mode swaps the step combo for the free step box and the × button and sets
            // SuperOne on all views. The file is reloaded because SetFloatValue and GetUshortValue
            // read the checkbox at call time, so a grid left loaded in the old mode would be
            // written back with the new scale.
            comboBox_Stepping.Visible = !checkBox_EnabledOne.Checked;
            button_mul.Visible = checkBox_EnabledOne.Checked;
            tb_StepInput.Visible = checkBox_EnabledOne.Checked;
            screenViewNew_red.SuperOne = screenViewNew_green.SuperOne = screenViewNew_blue.SuperOne = checkBox_EnabledOne.Checked;
            if (textBox_databaseName.Text != "")
            {
                GetDatabaseCoefs(textBox_databaseName.Text);
            }
        }

        
        private void lable_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                lableLocation = ((Panel)sender).Location;
                // Positions come from Control.MousePosition in screen coordinates, so the offset
                // stays right while the panel moves under the cursor.
                mouseOffset = System.Windows.Forms.Control.MousePosition;
            }

        }

        private void lable_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        private void lable_MouseMove(object sender, MouseEventArgs e)
        {
            
                int xOffset = 0;
                int yOffset = 0;
            if (isMouseDown)
            {
                Point pt = System.Windows.Forms.Control.MousePosition;
                // Offsets are press minus current: moving the mouse 30 pixels right makes xOffset
                // -30, and the panel's X grows by 30.
                xOffset = mouseOffset.X - pt.X;
                yOffset = mouseOffset.Y - pt.Y;
                Panel panel = (Panel)sender;
                Point p = new Point(lableLocation.X - xOffset, lableLocation.Y - yOffset);
                // The panel is clamped inside panel1: X between 0 and panel1.Width - panel.Width,
                // and Y likewise.
                if (lableLocation.X - xOffset < 0)
                {
                    p.X = 0;
                
                }
                else if (lableLocation.X - xOffset> panel1.Width- panel.Width)
                {
                    p.X = panel1.Width - panel.Width;
                }
                if (lableLocation.Y - yOffset<0)
                {
                    p.Y = 0;
                }
                else if (lableLocation.Y - yOffset > panel1.Height - panel.Height)
                {
                    p.Y = panel1.Height - panel.Height;
                }
                panel.Location = p;

                // The zoom fraction uses the unclamped position and is floored at 0 only: X 126 in
                // a 252-wide panel1 gives 0.5, and dragging past the right edge can give more than
                // 1. Only the active tab's view is scrolled.
                float xf = (lableLocation.X - xOffset) / (float)panel1.Width;
                float yf = (lableLocation.Y - yOffset) / (float)panel1.Height;
                xf= xf<0 ? 0 : xf;
                yf= yf <0 ? 0 : yf;
                if (tabControl_coef.SelectedIndex == 0)
                {
                    screenViewNew_red.SetZoom(xf, yf);
                }
                else if (tabControl_coef.SelectedIndex == 1)
                {
                    screenViewNew_green.SetZoom(xf,yf);
                }
                else
                {
                    screenViewNew_blue.SetZoom(xf, yf);
                }
            }
        }

        private void screenViewNew_red_SelectedRegionChanged(object sender, RegionInfo args)
        {

        }

        private void bt_mul_Click(object sender, EventArgs e)
        {
            AdjustValue(sender);

        }
    }
    #endregion
}
