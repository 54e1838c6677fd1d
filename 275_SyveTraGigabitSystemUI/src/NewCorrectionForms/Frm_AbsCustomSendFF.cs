/*
 * Loads a correction database file, reads one cabinet's per-point coefficients into InCoefs, and
 * sends them over communication ports, either to each checked port or to sender/port/receiver-card
 * positions typed into a grid. Opening a file runs GetDatabaseInfo, then UpdateDatabaseInfo, then
 * the coefficient read. Sending checks the size and InCoefs, gathers targets with GetPositionInfo,
 * and runs SendResult on a worker task while a modal progress form holds the UI thread until the
 * task closes it. Each port's send is wrapped in correction-mode switching and in register writes
 * before and after. A second button writes one command to every listed port.
 */
using Nova.Control;
using Nova.Database;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DataManager = Nova.Lct.DataManager;
using Config = Nova.Lct.Framework.Common.Config;

namespace SyveTra.GigabitSystem.UI.NewCorrectionForms
{
    public partial class Frm_AbsCustomSendFF : Form
    {
        #region 成员变量

        /// <summary>
        /// Display layout used only by GetScanBoardRegion at Load. The getter is private, so
        /// callers set it after construction and before the form loads; if it is left null, the
        /// scan-board size stays 0 by 0.
        /// </summary>
        public ILEDDisplayInfo LEDDisplayInfo
        {
            private get;
            set;
        }=null;

        /// <summary>
        /// Full-screen accessor created by CreateDBObject for the detected file type. Its
        /// read-completed event drives OnFullScreenReadCoefsCompletedEvent, and CloseDatabase(true)
        /// unsubscribes that handler and drops the accessor.
        /// </summary>
        private IFullScreenAccessor _fullScreenAccessor = null;
        /// <summary>
        /// Width and height of the first scan board in LEDDisplayInfo. CheckDataBaseSize requires
        /// the loaded database to be at least this large in both directions.
        /// </summary>
        private int _scanW = 0;
        private int _scanH = 0;
        /// <summary>
        /// Cabinet accessor created alongside _fullScreenAccessor. updataLabelInfo uses it to read
        /// the chosen cabinet's size and returns early while it is null.
        /// </summary>
        private ICabinetScreenAccessor _cabinetScreenAccssor = null;
        /// <summary>
        /// Password handed to the database loaders. GetDatabaseInfo replaces it according to the
        /// file type it detects, so its value follows the last file opened.
        /// </summary>
        private string _dataBasePassWord = "<COEF_DB_PASSWORD>";

        /// <summary>
        /// Areas for the chained full-screen read, indexed by _currentReadIndex. For each entry,
        /// SelectedRectInSB[0] is offset by SelectedSbPosInScreen to get screen coordinates.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _readSbSelectedAreaList = null;
        /// <summary>
        /// Results of the chained read. _isReadLowLum decides which list an area goes to:
        /// low-luminance reads go to the first list and common reads to the second. Both lists are
        /// handed to the completion event.
        /// </summary>
        private List<WriteCoefficientInfo> _readLowLumCoefsInfoList = null;
        private List<WriteCoefficientInfo> _readCoefsInfoList = null;
        /// <summary>
        /// Win32 call used by AdjustListColumn to get the system scroll-bar size, which it
        /// subtracts from the column space when the grid's vertical scroll bar is showing.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetSystemMetrics(int SM_CYVSCROLL);
        const int SM_CYVSCROLL = 20;//垂直（Y轴或height）滚动条 行窗口的标题高度
        /// <summary>
        /// Pixels kept free on the left of the scan-board grid when column widths are shared out.
        /// </summary>
        const int LEFTOFFSET = 5;

        /// <summary>
        /// Per-point coefficients read from the opened file. They stay null until a file loads
        /// successfully, and the send button refuses to run while they are null.
        /// </summary>
        private ushort[] InCoefs;

        /// <summary>
        /// Hardware-format buffers. OutCoefs comes from SoftCoefsToHWCoefs on the plain path and
        /// OutCoefsNew from SoftCoefsToHWCoefsNew on the accelerating-channel path; both are
        /// rebuilt from InCoefs on every port's send.
        /// </summary>
        private byte[] OutCoefs;
        private byte[] OutCoefsNew;
        /// <summary>
        /// Target ports shared by two flows. GetPositionInfo fills it with the checked ports,
        /// without duplicates, for a per-port send; the solidify task overwrites it with every
        /// listed port.
        /// </summary>
        private List<string> ComPorts = new List<string>();

        /// <summary>
        /// Position in _readSbSelectedAreaList of the area whose read is in progress. It must start
        /// at 0 for a new chained read.
        /// </summary>
        private int _currentReadIndex = 0;
        private bool _isReadLowLum = false;
        /// <summary>
        /// Language table passed to the constructor and used for message text lookups.
        /// </summary>
        private System.Collections.Hashtable _hsLangTable = null;
        /// <summary>
        /// Module type of the port chosen in the combo box. The combo's selection handler sets it,
        /// and it is only logged here.
        /// </summary>
        private NSCardType _nsCardType = NSCardType.INVALID_NSCARD;
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// First cabinet name, in sorted order, of the last opened cabinet database. GetCabinetID
        /// returns it, or an empty string when it is blank.
        /// </summary>
        private string _cabinetId = "";
        /// <summary>
        /// Modal progress dialog shown by ShowProcessForm and closed by CloseProcessForm. The send
        /// and solidify flows rely on it to hold the UI thread until their worker finishes.
        /// </summary>
        private Form_ProcessingEx _processForm = null;

        #endregion

        #region 对外接口属性

        /// <summary>
        /// Port used for position-based sends and for the port-count limit in PartOfIndexOne. The
        /// constructor sets it before ServerProxy so the setter can preselect it, and the combo box
        /// handler keeps it in step with the selection.
        /// </summary>
        public string ComPortName { get; set; }

        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                // Setting the proxy refills the combo box with only the system-controller ports.
                // The keys are copied under the proxy's equipment lock so the table is read in one
                // consistent pass.
                _serverProxy = value;
                if (_serverProxy != null)
                {
                    // The key array is sized before the lock is taken, from the count at that
                    // moment.
                    string[] keys = new string[_serverProxy.EquipmentTable.Keys.Count];
                    comboBox_SerilPort.Items.Clear();
                    lock (_serverProxy.EquimentObject)
                    {
                       
                        _serverProxy.EquipmentTable.Keys.CopyTo(keys, 0);
                        for (int index = 0; index < keys.Length; ++index)
                        {
                            var equipInfo = _serverProxy.EquipmentTable[keys[index]];
                            if (CustomTransform.IsSystemController(equipInfo.ModuleID))
                            {
                                    comboBox_SerilPort.Items.Add(keys[index]);
                            }
                        }
                    }
                    // Preselects ComPortName when it is in the list. Changing SelectedIndex raises
                    // the combo's handler, which copies the text back into ComPortName and reads
                    // the module type. If the name is absent, nothing is selected.
                    if (!string.IsNullOrEmpty(ComPortName))
                    {
                        if (comboBox_SerilPort.Items.Count > 0 &&
                            comboBox_SerilPort.Items.Contains(ComPortName))
                        {
                            int index = comboBox_SerilPort.Items.IndexOf(ComPortName);
                            comboBox_SerilPort.SelectedIndex = index < 0 ? 0 : index;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按发送卡、网口、接收卡序号排序后的接收卡位置列表
        /// </summary>
        public List<ScanBoardPosition> ScanBdPosList
        {
            get
            {
                // Reading this property sorts the backing list in place by sender, then port, then
                // receiver-card index. Any read, including the log call in SendForAddress,
                // therefore also reorders the list that SendCoefDbForAddrss later walks. Example:
                // (1,0,2), (0,3,0), (0,1,5) become (0,1,5), (0,3,0), (1,0,2).
                _scanBdPosList.Sort((first, second) =>
                {
                    int result = first.SenderIndex.CompareTo(second.SenderIndex);
                    if (result == 0)
                    {
                        result = first.PortIndex.CompareTo(second.PortIndex);
                    }
                    if (result == 0)
                    {
                        result = first.ScanBdIndex.CompareTo(second.ScanBdIndex);
                    }
                    return result;
                });
                return _scanBdPosList;
            }
        }

        /// <summary>
        /// Zero-based target positions built from the grid by SendForAddress; -1 in a field marks a
        /// '*' entry.
        /// </summary>
        private List<ScanBoardPosition> _scanBdPosList = new List<ScanBoardPosition>();
        /// <summary>
        /// Parallel three-entry arrays holding the grid's headers and width shares. The shares add
        /// up to 1, and AdjustListColumn skips resizing when the grid has fewer columns than
        /// entries.
        /// </summary>
        private string[] _scanBdListHeadNames = { "发送卡序号", "网口序号", "接收卡序号" };
        private float[] _columnScale = { 0.30f, 0.35f, 0.35f };

        /// <summary>
        /// File type found by the last GetDatabaseInfo call and passed on to the coefficient read.
        /// </summary>
        private EnumFileType _fileType = EnumFileType.NOVATYPE;
        #endregion

        #region 定义枚举
        /// <summary>
        /// Chosen by GetPositionInfo from the selected tab. SendResult uses it to choose between
        /// the checked ports and the single combo port with grid addresses.
        /// </summary>
        private enum SendMode
        {
            SendComPort = 0,                    //按通信口发送
            SendAddress = 1,                    //按物理地址发送
        }
        #endregion

        #region 事件

        /// <summary>
        /// Raised when a chained coefficient read ends, carrying either the result lists or an
        /// error code.
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;

        /// <summary>
        /// Raises the event, then queues CloseDatabase(false) on the UI thread with BeginInvoke.
        /// The databases are therefore closed after the handlers run, and the accessors are not
        /// cleared.
        /// </summary>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
            this.BeginInvoke(new CloseDatabaseDele(CloseDatabase), new object[] { false });
        }

        /// <summary>
        /// 全屏校正系数读取完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args"></param>
        private void OnFullScreenReadCoefsCompletedEvent(Object sender, ReadCoefsCompletedEventArgs Args)
        {
            //说明：全屏读取系数时，不支持校正区域超过单个箱体的大小，所以不需要做相关判断
            if (DBOperationType.Success != Args.ReadCoefsRes)//数据库操作结果
            {
                // A failed read maps the database error to a read error and ends the whole chain;
                // no further area is requested.
                ReadCoefsError readCoefsError = DBErrorToReadError(Args.ReadCoefsRes);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readCoefsError, null, null));
            }
            else
            {
                //获得数据库的校正区域和系数
                Rectangle curDatabaseRect = new Rectangle((int)Args.ReadZone.BegPixCol, (int)Args.ReadZone.BegPixRow, (int)(Args.ReadZone.EndPixCol - Args.ReadZone.BegPixCol + 1), (int)(Args.ReadZone.EndPixRow - Args.ReadZone.BegPixRow + 1));
                // The rectangle above turns inclusive begin and end pixels into a width and
                // height: columns 10 to 41 give width 32. The coefficient array and the list of
                // empty-coefficient pixels are stored with it, and the box origin comes from the
                // area just read.
                ushort[] coefficients = Args.ReadZone.Coefficients;

                WriteCoefficientInfo readCoefsInfo = new WriteCoefficientInfo();
                Point selectedSbPosInScreen = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
                readCoefsInfo.BaseX = selectedSbPosInScreen.X;
                readCoefsInfo.BaseY = selectedSbPosInScreen.Y;
                readCoefsInfo.areaRect = curDatabaseRect;
                readCoefsInfo.Coefficient = coefficients;
                readCoefsInfo.EnptyCoefsPoint = Args.ReadEmptyCoefsPixList;
                if (!_isReadLowLum)
                {
                    _readCoefsInfoList.Add(readCoefsInfo);
                }
                else
                {
                    _readLowLumCoefsInfoList.Add(readCoefsInfo);
                }

                // The index is advanced before the comparison, so one handler both stores the
                // finished area and requests the next. With three areas, finishing index 2 makes
                // it 3, which passes Count - 1 = 2 and ends the chain.
                _currentReadIndex++;
                if (_currentReadIndex > _readSbSelectedAreaList.Count - 1)
                {
                    // The success event carries both lists and sets the coefficient type from
                    // _isReadLowLum.
                    CompletedCoefsEventArgs args = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, _readCoefsInfoList, _readLowLumCoefsInfoList);
                    if (_isReadLowLum)
                    {
                        args.CoefType = CoefType.lowlum;
                    }
                    else
                    {
                        args.CoefType = CoefType.common;
                    }
                    OnCompletedGetCoefsEvent(this, args);

                    //读取系数完成关闭数据库
                    _fullScreenAccessor.CloseDatabase();
                    return;
                }
                else
                {
                    // Next area: its rectangle within the box is offset by the box's screen
                    // position, and the end coordinates are inclusive. Example: rectangle
                    // (0,0,64,32) in a box at (128,0) reads columns 128 to 191 and rows 0 to 31.
                    // Completion comes back through this same handler.
                    Rectangle readRect = _readSbSelectedAreaList[_currentReadIndex].SelectedRectInSB[0];
                    Point selectSbPos = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
                    DBOperationType ret;
                    if (!_isReadLowLum)
                    {
                        ret = _fullScreenAccessor.ReadCoefficients(
                        readRect.X + selectSbPos.X,
                        readRect.Y + selectSbPos.Y,
                        readRect.Width + readRect.X + selectSbPos.X - 1,
                        readRect.Height + readRect.Y + selectSbPos.Y - 1);
                    }
                    else
                    {
                        ret = _fullScreenAccessor.ReadCoefficientsLowLum(
                        readRect.X + selectSbPos.X,
                        readRect.Y + selectSbPos.Y,
                        readRect.Width + readRect.X + selectSbPos.X - 1,
                        readRect.Height + readRect.Y + selectSbPos.Y - 1);
                    }
                    // A refused request ends the chain with the mapped error.
                    if (DBOperationType.Success != ret)
                    {
                        ReadCoefsError readCoefsError = DBErrorToReadError(ret);
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readCoefsError, null, null));

                        return;
                    }
                }
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Builds the controls and sets ComPortName before ServerProxy so the setter can preselect
        /// it. It then binds the device grid to one entry per equipment port; with no proxy or an
        /// empty table, GetDeviceInfoList returns null and the grid stays unbound.
        /// </summary>
        public Frm_AbsCustomSendFF(ILCTServerBaseProxy server, string comport, System.Collections.Hashtable _hsTable)
        {
            InitializeComponent();
            ComPortName = comport;
            ServerProxy = server;
            _hsLangTable = _hsTable;
            List<DeviceInfo> deviceInfos = GetDeviceInfoList();
            this.dataGridViewDeviceList.DataSource = deviceInfos;        
        }
       
        #endregion

        #region 事件管理
        #region 主要
        /// <summary>
        /// Builds the three position columns, enables that grid and reads the scan-board size. Any
        /// exception is only logged, and the steps after it are not run.
        /// </summary>
        private void Frm_AbsCustomSendFF_Load(object sender, EventArgs e)
        {
            try
            {
                InitScanBoardSendList();
                EnableSpecificScanBdList(true);
                GetScanBoardRegion();
            }
            catch (Exception ex)
            {

                SystemLogCtrl.Error(ex.ToString());
            }

        }

        #region 广播下发
        /// <summary>
        /// Send flow. It stops when the size labels do not parse as numbers (they still show the
        /// unknown text) or are smaller than the scan board, and when InCoefs is null. Otherwise it
        /// reads the accelerating-channel flag, gathers the targets and sends on a worker task.
        /// </summary>
        private void crystalButton_SendDbFF_Click(object sender, EventArgs e)
        {

            bool isTrue;
            SendMode sendMode;

            string str = string.Empty;


            int w, h;
            if (int.TryParse(label_pixelCols.Text, out w) && int.TryParse(label_pixelRows.Text, out h))
            {
                // With a 128 by 128 scan board, a 256 by 128 database passes and a 64 by 128 one
                // is refused.
                if (!CheckDataBaseSize(w, h))
                {
                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out str))
                    {
                        str = "当前数据较小，无法下发！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, str);
                    return;
                }
            }
            else
            {
                return;
            }

            if (InCoefs == null)
            {
                SystemLogCtrl.Info("逐点校正系数为空！");
                if (!CustomTransform.GetLanguageString("", _hsLangTable, out str))
                {
                    str = "数据库中逐点校正系数为空！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, str);
                return;
            }

            sendMode = SendMode.SendAddress;

            isTrue = false;

            // Stays false when the scanner function list is absent or lacks the entry, and false
            // selects the plain send path.
            bool isSuportSpeed = false;

            //获取客户端是否支持加速通道功能
            if (CorrectionGlobal.FunctionListScanner != null)
            {
                CorrectionGlobal.FunctionListScanner.TryGetValue(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp, out isSuportSpeed);
            }

            // GetPositionInfo also sets sendMode from the selected tab. On the address tab a false
            // result comes from SendForAddress, which may already have shown its own message for
            // an incomplete row.
            if (!GetPositionInfo(ref sendMode))
            {
                str = "没有选择通信口";
                CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.ALERT);
                return;
            }
            // The task writes isTrue through the captured local and then queues CloseProcessForm.
            // ShowProcessForm below opens the progress form modally, so this method waits there
            // and reads isTrue only after the form closes.
            Task.Factory.StartNew(() =>
            {
                isTrue = SendResult(sendMode, isSuportSpeed);
                this.BeginInvoke(new CloseProcessFormDele(CloseProcessForm));
            });
            string msg = "正在下发...";
            ShowProcessForm(msg, false);

            // Reached once the modal form has closed; the task queues that close only after
            // SendResult has set isTrue.
            if (isTrue)
            {
                if (!CustomTransform.GetLanguageString("", _hsLangTable, out str))
                {
                    str = "下发成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, str);
                return;
            }
            //失败
            else
            {
              
                if (!CustomTransform.GetLanguageString("", _hsLangTable, out str))
                {
                    str = "下发失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, str);
                return;
            }

           


        }

        /// <summary>
        /// 下发指示
        /// </summary>
        /// <param name="sendMode"></param>
        /// <param name="isSuportSpeed"></param>
        /// <returns></returns>
        private bool SendResult(SendMode sendMode, bool isSuportSpeed)
        {
           
            // Address mode sends once, on the combo port, with the grid positions; port mode sends
            // to each port in ComPorts. Correction mode is switched on before each port and off
            // after it, and the off switch runs even when that port's send fails.
            bool result = false;
            if (sendMode == SendMode.SendAddress)
            {
                CorrectionTransactor(ComPortName, true);//发过去之前先打开
                result = SendAllData(ComPortName, isSuportSpeed, sendMode);
                CorrectionTransactor(ComPortName, false);//发过去之后再关闭
            }
            else if (sendMode == SendMode.SendComPort)
            {
                // Stops at the first failing port, so later ports are not sent. The result is the
                // last port's result, which is true only when every port succeeded.
                foreach (var comport in ComPorts)
                {
                    CorrectionTransactor(comport, true);//发过去之前先打开

                    result = SendAllData(comport, isSuportSpeed, sendMode);

                    CorrectionTransactor(comport, false);//发过去之后再关闭
                    //任意一个发送失败则发送结果===失败
                
                      if (!result)
                     {
                        break;
                     }
                       
                }
            }
            else
            {
                // Any other mode value is logged and counts as a failure.
                SystemLogCtrl.Info("暂无应用场景");
                result = false;
            }

            
            return result;

           
            
        }

        /// <summary>
        /// 全选框状态变化时，清除所有已选中的选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets IsChecked on every bound device to the box state, so the box checks or unchecks
            // them all. The cast assumes the grid is bound to a List<DeviceInfo>.
            List<DeviceInfo> deviceInfoList = (List<DeviceInfo>)dataGridViewDeviceList.DataSource;
            if (deviceInfoList == null || deviceInfoList.Count == 0)
            {
                return;
            }

            foreach (var item in deviceInfoList)
            {
                item.IsChecked = checkBoxSelectAll.Checked;//是否被选中
            }
            //已是UI线程
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // The refresh is queued rather than run at once, so the grid repaints with the new
                // IsChecked values after this handler returns.
                dataGridViewDeviceList.Refresh();
            }));
        }

        /// <summary>
        /// 载入数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_openDB_Click(object sender, EventArgs e)
        {
            // Open flow: GetDatabaseInfo detects the type and loads the file, and the tags receive
            // the size and path. UpdateDatabaseInfo shows them and may replace the size with the
            // cabinet's; the coefficients are then read using the label values. Exceptions
            // anywhere, including the number conversion of the labels, are only logged.
            try
            {
                using (OpenFileDialog openFileDlg = new OpenFileDialog())
                {
                    string content = "";
                    if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out content))
                    {
                        content = "校正数据库";
                    }
                    // The filter lists four extensions, but GetDatabaseInfo decides the type from
                    // the file's first two bytes, not from its extension.
                    string strFilter = content + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
                    openFileDlg.Filter = strFilter;
                    if (openFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        long width, height;
                        string description;
                        AccessDatabaseType dataType;
                        List<string> cabinetList;
                        bool ret = GetDatabaseInfo(openFileDlg.FileName, _dataBasePassWord, out description, out width, out height, out dataType, out cabinetList);

                        if (!ret)
                        {
                            if (!CustomTransform.GetLanguageString("OpenDataBaseFail", Frm_CorrectionConfig.HsLangTable, out content))
                            {
                                content = "打开数据库失败！";
                            }
                            this.ShowCustomMessageBox(this.ParentForm, content, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                            return;
                        }

                        // Keeps the first cabinet name after the sort in GetDatabaseInfo. A screen
                        // database leaves cabinetList null and _cabinetId unchanged.
                        if (cabinetList != null && cabinetList.Count > 0)
                        {
                            _cabinetId = cabinetList[0];

                            SystemLogCtrl.Info(string.Format("载入的数据库文件${0}，{1},${2}", openFileDlg.FileName, dataType.ToString(), cabinetList.Count));
                        }
                        //如果是箱体数据库，且组合模式为组合屏模式下，给出提示
                        if (dataType == AccessDatabaseType.Cabinet && CorrectionGlobal.ScreenOperationMode == SyveTra.CorrectionProtocol.ScreenOperationMode.Comb)
                        {
                            // Cabinet files are refused in combined-screen mode before the labels
                            // or InCoefs change, so those keep the previous file's values.
                            this.ShowCustomMessageBox(this.ParentForm, "组合屏模式下不支持箱体数据库！", "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                            return;
                        }

                        // The tags hold the values, and UpdateDatabaseInfo copies them into the
                        // visible text. The coefficient read below parses that text, so this order
                        // matters.
                        label_pixelCols.Tag = width;
                        label_pixelRows.Tag = height;
                        textBox_databaseName.Tag = openFileDlg.FileName;
                        UpdateDatabaseInfo();
                        
                    }
                    else
                    {
                        return;
                    }

                   
                }//using

                  
                // Reads the coefficients using the displayed width and height; for a cabinet file,
                // updataLabelInfo has set these to the cabinet's own size.
                InCoefs = GetCabinetCommonCorrectionCoefsFromFileNew(this.textBox_databaseName.Text, Convert.ToInt32(this.label_pixelCols.Text), Convert.ToInt32(this.label_pixelRows.Text), _fileType);
                if (InCoefs == null)
                {
                    string str = string.Empty;
                    SystemLogCtrl.Info("逐点校正系数为空！");
                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out str))
                    {
                        str = "数据库中逐点校正系数为空！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, str);
                    return;
                }

            }
            catch (Exception ex)
            {


                SystemLogCtrl.Error("载入校正数据库:" + ex.ToString());
            }
        }

        private void comboBox_SerilPort_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Tracks the combo selection in ComPortName and, when the proxy knows the port,
            // records its module type.
            ComPortName = this.comboBox_SerilPort.Text;
            if (_serverProxy != null && !string.IsNullOrEmpty(ComPortName)
                && _serverProxy.EquipmentTable.ContainsKey(ComPortName))
            {
                _nsCardType = (NSCardType)_serverProxy.EquipmentTable[ComPortName].ModuleID;
                SystemLogCtrl.Info(string.Format("当前设备类型，后续有使用场景：{0}", _nsCardType));
            }
        }
        #endregion
        #region 业务场景
        #region 按物理地址发时
        /// <summary>
        /// Header cells are ignored. cellBehind is the number of columns to the right of the edited
        /// one: with three columns, editing column 0 gives 2 and editing column 2 gives 0.
        /// </summary>
        private void dataGridViewBaseEx_ScanBoard_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            int cellBehind = dataGridViewBaseEx_ScanBoard.Columns.Count - e.ColumnIndex - 1;
            dataGridDataCac(e, cellBehind);
        }

        /// <summary>
        /// A '*' locks every later cell in the row and fills it with '*'. Writing those values
        /// raises CellValueChanged again for each filled cell, which repeats this step for the
        /// columns after it.
        /// </summary>
        private void dataGridDataCac(DataGridViewCellEventArgs e, int cellBehind)
        {
            if (dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value != null && dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value.ToString() == "*")
            {
                for (int i = 0; i < cellBehind; i++)
                {
                    dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].ReadOnly = true;
                    dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].Value = "*";

                }
            }
            else
            {
                // Otherwise each later cell is unlocked only if the cell before it is not '*'.
                // Example: setting column 0 to '2' while column 1 holds '*' unlocks column 1 but
                // leaves column 2 locked until column 1 changes.
                for (int i = 0; i < cellBehind; i++)
                {
                    if (dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i, e.RowIndex].Value == null || dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i, e.RowIndex].Value.ToString() != "*")
                    {
                        dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].ReadOnly = false;

                    }
                }
            }
        }
        /// <summary>
        /// The editing text box is reused between cells, so the handler is removed before it is
        /// added, which keeps exactly one subscription. The cast holds because all three columns
        /// are text-box columns.
        /// </summary>
        private void dataGridViewBaseEx_ScanBoard_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            dataGridViewTextBoxEditingControl.TextChanged -= CellTextChange;
            dataGridViewTextBoxEditingControl.TextChanged += new EventHandler(CellTextChange);

        }

        /// <summary>
        /// 序号只能是数字，表头除外
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellTextChange(object sender, EventArgs e)
        {
            // Runs on each keystroke. Any non-empty text that is not an integer becomes '*', and
            // integers of 0 or less become '1'. Examples: 'x' gives '*', '0' and '-3' give '1',
            // and '5' stays. Empty text is left for CellValidating to skip.
            TextBox tb = (TextBox)sender;
            int cellString = 0;
            if (!int.TryParse(tb.Text, out cellString))
            {
                if (tb.Text != "")
                {
                    tb.Text = "*";
                    tb.Focus();
                }
            }
            else
            {
                if (cellString <= 0)
                {
                    tb.Text = "1";
                }
            }
        }

        /// <summary>
        /// 单元格验证，按列分别校验序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBaseEx_ScanBoard_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Empty cells pass without checks; SendForAddress reports unfinished rows when
            // sending. Columns map to sender (0), port (1) and receiver card (2).
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (e.FormattedValue.ToString() == "")
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                case 0:
                    IndexData(e);
                    break;
                case 1:
                    IndexOne(e);
                    break;
                case 2:
                    IndexTwo(e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 首列验证
        /// </summary>
        /// <param name="e">验证内容</param>
        private void IndexData(DataGridViewCellValidatingEventArgs e)
        {
            // '*' passes as every sender; any other text goes to PartOfIndexData for the numeric
            // limit.
            string cellString = e.FormattedValue.ToString();
            if (cellString == "*")
            {
                return;
            }
            PartOfIndexData(e, cellString);

        }

        /// <summary>
        /// 首列数字验证
        /// </summary>
        /// <param name="e">验证内容</param>
        /// <param name="cellString">内容</param>
        private void PartOfIndexData(DataGridViewCellValidatingEventArgs e, string cellString)
        {
            // The upper limit comes from the SenderMaxNumber setting. A larger value shows a
            // warning and sets e.Cancel, which keeps focus in the cell. Example: with a limit of
            // 4, entering 5 is refused and 4 passes.
            int senderIndex = int.Parse(cellString);
            int maxNumber = int.Parse(Config.Config.GetSetting("SenderMaxNumber"));
            if (senderIndex > maxNumber)
            {
                string str = string.Empty;
                if (!(CustomTransform.GetLanguageString("SenderMustLessThan", _hsLangTable, out str)))
                {
                    str = "发送卡序号不能大于";
                }
                string maxMsg = str + maxNumber + "！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, maxMsg, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING); ;

                e.Cancel = true;
            }
        }
        /// <summary>
        /// 二列验证
        /// </summary>
        /// <param name="e">验证内容</param>
        private void IndexTwo(DataGridViewCellValidatingEventArgs e)
        {
            // Checks the receiver-card column; '*' passes.
            string cellString = e.FormattedValue.ToString();
            if (cellString == "*")
            {
                return;
            }
            PartOfIndexTwo(e, cellString);

        }

        /// <summary>
        /// 二列数字验证
        /// </summary>
        /// <param name="e">验证内容</param>
        /// <param name="cellString">内容</param>
        private void PartOfIndexTwo(DataGridViewCellValidatingEventArgs e, string cellString)
        {
            // The receiver-card limit comes from the ScanBdMaxNumber setting and is applied as in
            // the sender column.
            int scanBdIndex = int.Parse(cellString);
            int maxNumber = int.Parse(Config.Config.GetSetting("ScanBdMaxNumber"));
            if (scanBdIndex > maxNumber)
            {
                string str = string.Empty;
                if (!(CustomTransform.GetLanguageString("ScanBdMustLessThan", _hsLangTable, out str)))
                {
                    str = "接收卡序号不能大于";
                }
                string maxMsg = str + maxNumber + "！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, maxMsg, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                e.Cancel = true;

            }
        }

        /// <summary>
        /// 一列验证
        /// </summary>
        /// <param name="e">验证内容</param>
        private void IndexOne(DataGridViewCellValidatingEventArgs e)
        {
            // Checks the port column; '*' passes.
            string cellString = e.FormattedValue.ToString();
            if (cellString == "*")
            {
                return;
            }
            PartOfIndexOne(e, cellString);

        }

        /// <summary>
        /// 一列数据验证
        /// </summary>
        /// <param name="e">验证内容</param>
        /// <param name="cellString">内容</param>
        private void PartOfIndexOne(DataGridViewCellValidatingEventArgs e, string cellString)
        {
            // The port limit depends on the device on ComPortName, so choosing another combo port
            // can change which values pass.
            int portIndex = int.Parse(cellString);
            int maxNumber = CustomTransform.GetPortNumberByModelID(_serverProxy, ComPortName);
            if (portIndex > maxNumber)
            {
                string str = string.Empty;
                if (!(CustomTransform.GetLanguageString("NetPortMustLessThan", _hsLangTable, out str)))
                {
                    str = "网口序号不能大于";
                }
                string maxMsg = str + maxNumber + "！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, maxMsg, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                e.Cancel = true;
            }
        }
        #endregion
    
        #region 固化 

        /// <summary>
        /// Solidify flow: the task collects the port of every listed device, checked or not, into
        /// ComPorts and sends one command to each. The call comes before '&amp;&amp; isSaved', so
        /// every port gets the command even after a failure, and isSaved stays false once any port
        /// fails.
        /// </summary>
        private void crystalButton_Solidify_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                var communicationPortList = (dataGridViewDeviceList.DataSource as List<DeviceInfo>);//通信口列表
                if (communicationPortList != null)
                {
                    //全部的屏列表
                    ComPorts = communicationPortList.Select(s => s.Comport).ToList();
                }
                else
                {            
                    // With no bound list, reports failure and queues the close of the progress
                    // form.
                    MessageShowBox(false);
                    this.BeginInvoke(new CloseProcessFormDele(CloseProcessForm));
                    return;
                }
                bool isSaved = true;
                foreach (var item in ComPorts)
                {
                    isSaved = SendSaveDB(item, 0x01000004, new byte[1], 0xFF, 0xFF, 0xFFFF) && isSaved;
                }

                // Waits five seconds after the last command, then closes the progress form and
                // shows the result. CloseProcessForm and MessageShowBox each move themselves onto
                // the UI thread.
                System.Threading.Thread.Sleep(5000);
                CloseProcessForm();
                MessageShowBox(isSaved);



            });
            // Opens the progress form modally, so the click handler stays here until the task
            // closes it.
            string msg = "正在固化...";
            ShowProcessForm(msg, false);

        }
        private void MessageShowBox(bool isTrue)
        {
            // On the UI thread it shows the success or failure text. From another thread, Invoke
            // runs a lambda that only queues this method with BeginInvoke, so the caller waits for
            // the queueing and not for the message box to close.
            if (!InvokeRequired)
            {
                string str = string.Empty;
                if (isTrue)
                {
                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out str))
                    {
                        str = "固化成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, str);
                    return;
                }
                //失败
                else
                {

                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out str))
                    {
                        str = "固化失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, str);
                    return;
                }

            }
            else
            {
                Invoke(new System.Action(() =>
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        MessageShowBox(isTrue);
                    }));

                }));
            }
        }
         #endregion
        #endregion
        #endregion

        #region 事件函数
        #region 主要

        #region 广播下发
        /// <summary>
        /// 发送延时参数、打开加速通道并发送系数
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="isSuportSpeed"></param>
        /// <param name="sendMode"></param>
        /// <returns></returns>
        private bool SendAllData(string comPort, bool isSuportSpeed, SendMode sendMode)
        {

            // Each port's send sits between two writes to the same address: value 5 before and 0
            // after. The closing write is joined with the non-short-circuit '&', so it runs even
            // when the coefficient send failed. A failed opening write skips everything else.
            if (!SendSaveDB(comPort, 0x01000075, new byte[] { 5 }, 0xFF, 0xFF, 0xFFFF))
            {
                return false;
            }

            bool isOut;
            // When the flag is set, SendOutCoefs converts with SoftCoefsToHWCoefsNew inside an
            // opened accelerating channel. Otherwise SendOutCoefsNew converts with
            // SoftCoefsToHWCoefs and sends directly.
            if (isSuportSpeed)
            {
                isOut = SendOutCoefs(comPort, sendMode);
            }
            else
            {
                isOut = SendOutCoefsNew(comPort, sendMode);
            }

            return SendSaveDB(comPort, 0x01000075, new byte[1], 0xFF, 0xFF, 0xFFFF) & isOut;
        }

        private bool SendOutCoefsNew(string comPort, SendMode sendMode)
        {
            bool ret;
            // Converts InCoefs into OutCoefs, and a failed conversion returns false without
            // sending. Port mode writes the whole buffer to the port once; address mode writes it
            // once per grid position.
            if (CustomTransform.SoftCoefsToHWCoefs(InCoefs, out OutCoefs))
            {
                if (sendMode == SendMode.SendComPort)
                {
                    ret = SendSaveDB(comPort, 0x07000000, OutCoefs, 0xFF, 0xFF, 0xFFFF);
                }
                else
                {
                    ret = SendCoefDbForAddrss(comPort, OutCoefs, 0x07000000, _scanBdPosList);
                }
            }
            else
            {
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Opens the accelerating channel first, and nothing is sent if that fails. After the send,
        /// the channel is closed through '&amp;', so the close runs even when conversion or sending
        /// failed. The result is true only if both the send and the close succeeded.
        /// </summary>
        private bool SendOutCoefs(string comPort, SendMode sendMode)
        {
            //20170509 加速通道总开关
            if (!SendAcceleratingChannel(comPort, true))
            {
                return false;
            }
            bool ret;
            if (CustomTransform.SoftCoefsToHWCoefsNew(InCoefs, out OutCoefsNew))
            {
                ret = SendForMode(comPort, sendMode);
            }
            else
            {
                ret = false;
            }

            return SendAcceleratingChannel(comPort, false) & ret;
        }

        /// <summary>
        /// 根据发送方式发送数据
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="sendMode"></param>
        /// <returns></returns>
        private bool SendForMode(string comPort, SendMode sendMode)
        {
            // The same split as in SendOutCoefsNew, but sending OutCoefsNew.
            bool ret;
            if (sendMode == SendMode.SendComPort)
            {
                ret = SendSaveDB(comPort, 0x07000000, OutCoefsNew, 0xFF, 0xFF, 0xFFFF);
            }
            else
            {
                ret = SendCoefDbForAddrss(comPort, OutCoefsNew, 0x07000000, _scanBdPosList);
            }
            return ret;
        }
        #endregion

        #region 数据库更改时，下发单箱体数据库可调
        /// <summary>
        /// 数据库更新，刷新界面信息
        /// </summary>
        public void UpdateDatabaseInfo()
        {
            // Copies the tags set by the open flow into the labels, with the unknown text for a
            // missing size, and shows the file path. updataLabelInfo may then replace the size for
            // a cabinet file.
            string unknown;
            if (!CustomTransform.GetLanguageString("Unknown", Frm_CorrectionConfig.HsLangTable, out unknown))
            {

                unknown = "未知";

            }
            if (label_pixelCols.Tag != null)
            {
                label_pixelCols.Text = label_pixelCols.Tag.ToString();
            }
            else
            {
                label_pixelCols.Text = unknown;
            }

            if (label_pixelRows.Tag != null)
            {
                label_pixelRows.Text = label_pixelRows.Tag.ToString();
            }
            else
            {
                label_pixelRows.Text = unknown;
            }

            if (textBox_databaseName.Tag != null)
            {
                textBox_databaseName.Text = textBox_databaseName.Tag.ToString();
            }

            //如果该文件类型为箱体数据库
            updataLabelInfo();
        }
        private void updataLabelInfo()
        {
            // Returns while no accessor exists, which holds until a file has been opened. The path
            // comes from the text box tag, so the tag must be set first.
            if (_cabinetScreenAccssor == null)
            {
                return;
            }
                long descriptionStrLen, pwdStrLen;
            string description;
            AccessDatabaseType dataType;
            // A failed load raises the completion event with DB_CANNOTOPEN, which also queues
            // CloseDatabase.
            if (DBOperationType.Success != _cabinetScreenAccssor.LoadDatabase(this.textBox_databaseName.Tag.ToString(), _dataBasePassWord, out description, out descriptionStrLen, out pwdStrLen, out dataType))
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                 
                return;
            }
            else
            {
                
                bool cabinetIsUsed;
                double brightness, gamma;
                long cabinetWidth, cabinetHeight;
                DateTime savedTime;
                string saveUser;
                // The cabinet's width and height replace the values from the initial load, so the
                // labels show the size of the cabinet named by GetCabinetID.
                _cabinetScreenAccssor.GetCabinetInfo(GetCabinetID(), out cabinetIsUsed, out brightness, out cabinetWidth, out cabinetHeight, out savedTime, out saveUser);
                label_pixelCols.Tag = cabinetWidth;
                label_pixelRows.Tag = cabinetHeight;

                if (label_pixelCols.Tag != null)
                { label_pixelCols.Text = label_pixelCols.Tag.ToString(); }
                if (label_pixelRows.Tag != null)
                { label_pixelRows.Text = label_pixelRows.Tag.ToString(); }



                
                // Closes the cabinet database but keeps the accessor for the next file.
                CloseCabinetDB(false);
            }
        }

        private string GetCabinetID()
        {
            // Returns an empty string for a null, empty or whitespace-only id.
            if (string.IsNullOrWhiteSpace(_cabinetId))
                return string.Empty;
            return _cabinetId;
        }

        /// <summary>
        /// 获取坐标的宽和高
        /// </summary>
        private void GetScanBoardRegion()
        {
            // Takes the size of the first scan board in the display layout. Without a layout the
            // size stays 0 by 0, and every non-negative database size passes CheckDataBaseSize.
            if (LEDDisplayInfo != null)
            {
                ScanBoardRegionInfo sb;
                LEDDisplayInfo.GetFirstScanBoardInList(out sb);
                _scanW = sb.Width;
                _scanH = sb.Height;
            }
            else
            {
                SystemLogCtrl.Info("Frm_AbsCustomSendFF：没有屏体信息！");
            }
        }
        /// <summary>
        /// 当下发数据较小时，显示提示信息，不可以下发。
        /// </summary>
        private bool CheckDataBaseSize(int width, int height)
        {
            // Both dimensions must reach the scan board's, and equal values pass.
            if (width >= _scanW && height >= _scanH)
            {
                return true;
            }
            return false;

        }
        #endregion

        #region 箱体数据库下发
        private void CloseDatabase(bool isSetNull)
        {
            // Closes both databases. With isSetNull true it also releases the accessors and
            // removes the full-screen event handler, as CreateDBObject does before creating new
            // ones.
            CloseFullScreenDB(isSetNull);
            CloseCabinetDB(isSetNull);
        }
        #endregion

        #endregion

        #region 业务场景
        /// <summary>
        /// 按物理地址发，获取位置信息
        /// </summary>
        /// <returns></returns>
        private bool SendForAddress()
        {
            // The loop stops before the last grid row, so a grid with a single row yields no
            // positions and returns false.
            if (dataGridViewBaseEx_ScanBoard.Rows.Count == 1)
            {
                return false;
            }
            string sendCardIndex, portIndex, scanBdIndex;

            int senderIndex, scanBdIndex1, portIndex1;

            for (int i = 0; i < dataGridViewBaseEx_ScanBoard.Rows.Count - 1; i++)
            {
                sendCardIndex = dataGridViewBaseEx_ScanBoard[0, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[0, i].Value.ToString();
                portIndex = dataGridViewBaseEx_ScanBoard[1, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[1, i].Value.ToString();
                scanBdIndex = dataGridViewBaseEx_ScanBoard[2, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[2, i].Value.ToString();
                // Any empty cell stops the whole collection with a message giving the one-based
                // row number. Positions already added stay in the list until GetPositionInfo
                // clears it next time.
                if (sendCardIndex == "" || portIndex == "" || scanBdIndex == "")
                {
                    string str = string.Empty;
                    if (!(CustomTransform.GetLanguageString("UnfinishedRows", _hsLangTable, out str)))
                    {
                        str = "行未设置完毕,行号：" + (i + 1);
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str);
                    return false;
                }

                ScanBoardPosition item = new ScanBoardPosition();

                // Grid indexes are entered one-based and stored zero-based. '*' fails parsing and
                // becomes -1; a '*' sender also marks the port and receiver card, and a '*' port
                // also marks the receiver card. Example: '2','*','*' gives (1,-1,-1) and
                // '1','2','3' gives (0,1,2).
                if (!int.TryParse(sendCardIndex, out senderIndex))
                {
                    item.SenderIndex = -1;
                    item.PortIndex = -1;
                    item.ScanBdIndex = -1;
                }
                else
                {
                    item.SenderIndex = senderIndex - 1;
                }
                if (!int.TryParse(portIndex, out portIndex1))
                {
                    item.PortIndex = -1;
                    item.ScanBdIndex = -1;
                }
                else
                {
                    item.PortIndex = portIndex1 - 1;
                }
                if (!int.TryParse(scanBdIndex, out scanBdIndex1))
                {
                    item.ScanBdIndex = -1;
                }
                else
                {
                    item.ScanBdIndex = scanBdIndex1 - 1;
                }

                // The log call reads ScanBdPosList, which sorts the list in place after each
                // addition.
                _scanBdPosList.Add(item);
                SystemLogCtrl.Info(string.Format("获取当前的接收卡地址：{0}", ScanBdPosList));
            }
            return true;
        }

        /// <summary>
        /// 获取当前界面的位置信息
        /// </summary>
        /// <param name="sendMode">发送模式</param>
        /// <returns></returns>
        private bool GetPositionInfo(ref SendMode sendMode)
        {
            // Clears the positions of any earlier send before rebuilding them for the selected
            // tab.
            _scanBdPosList.Clear();

            if (tabControl_ModeSelect.SelectedTab == tabPage_address)
            {
                sendMode = SendMode.SendAddress;
                if (!SendForAddress())
                {
                    return false;
                }


            }
            else if (tabControl_ModeSelect.SelectedTab == tabPage_comPort)
            {
                sendMode = SendMode.SendComPort;
                List<DeviceInfo> deviceList = (List<DeviceInfo>)(dataGridViewDeviceList.DataSource);
               
                // Keeps only the checked devices, and a null data source or no checked device
                // returns false. ComPorts is emptied first and then filled without duplicates, in
                // list order.
                List<DeviceInfo> deviceInfoList = deviceList?.FindAll(c => c.IsChecked);
                //清空
                ComPorts.RemoveRange(0, ComPorts.Count);
                if (deviceInfoList == null || deviceInfoList.Count == 0)
                {
                    //其中失败
                    return false;

                }
                else
                {
                    
                     foreach (var device in deviceInfoList)
                     {
                        if (!ComPorts.Contains(device.Comport))
                        {
                          //在列表中不存在此项
                         ComPorts.Add(device.Comport);
                        }
                     }  
                }
            }
            else
            {
                // Any other tab leaves sendMode unchanged and still returns true.
                SystemLogCtrl.Info("暂无业务场景。");
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 初始化位置列表样式
        /// </summary>
        private void InitScanBoardSendList()
        {
            // The column order fixes the indexes used by CellValidating and SendForAddress: 0
            // sender, 1 port, 2 receiver card.
            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            col0.DataPropertyName = "SendCardIndex";
            col0.HeaderText = _scanBdListHeadNames[0];
            col0.Name = "SendCardIndex";
            dataGridViewBaseEx_ScanBoard.Columns.Add(col0);
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.DataPropertyName = "PortIndex";
            col1.HeaderText = _scanBdListHeadNames[1];
            col1.Name = "PortIndex";
            dataGridViewBaseEx_ScanBoard.Columns.Add(col1);
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.DataPropertyName = "ScanBdIndex";
            col2.HeaderText = _scanBdListHeadNames[2];
            col2.Name = "ScanBdIndex";
            dataGridViewBaseEx_ScanBoard.Columns.Add(col2);

            dataGridViewBaseEx_ScanBoard.RowHeadersWidth = 40;
            dataGridViewBaseEx_ScanBoard.AllowUserToResizeRows = false;
            dataGridViewBaseEx_ScanBoard.AllowUserToResizeColumns = false;
            dataGridViewBaseEx_ScanBoard.SelectCellBorderColor = Color.Pink;
            dataGridViewBaseEx_ScanBoard.DivideLineColor = Color.Green;
            AdjustListColumn(dataGridViewBaseEx_ScanBoard);
        }

        /// <summary>
        /// 根据面板大小动态调整列表显示的效果
        /// </summary>
        /// <param name="dataGridView"></param>
        private void AdjustListColumn(DataGridViewBaseEx dataGridView)
        {
            // Needs at least as many columns as width shares. Example: a grid width of 725 with
            // row headers of 40 leaves 725 - 40 - 5 = 680 pixels. With no vertical scroll bar, the
            // columns get 204, 238 and 238.
            if (dataGridView.Columns == null || dataGridView.Columns.Count < _columnScale.Length)
            {
                return;
            }

            //垂直滚动条是否可见：右侧  垂直滚动条
            int totalWidth = dataGridView.Width - dataGridView.RowHeadersWidth - LEFTOFFSET;
            if (dataGridView.IsVerScrollVisible)
            {
                totalWidth -= GetSystemMetrics(SM_CYVSCROLL);
            }
            for (int i = 0; i < _columnScale.Length; ++i)
            {
                dataGridView.Columns[i].Width = (int)(totalWidth * _columnScale[i]);
            }
        }

        /// <summary>
        /// 设置指定发送卡以及指定发送卡下指定网口下的接收卡列表的可编辑
        /// </summary>
        /// <param name="bEnable"></param>
        private void EnableSpecificScanBdList(bool bEnable)
        {
            // Turns editing on or off, and greys the header text and divider lines when it is off.
            dataGridViewBaseEx_ScanBoard.Enabled = bEnable;
            if (bEnable)
            {
                dataGridViewBaseEx_ScanBoard.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
                dataGridViewBaseEx_ScanBoard.DivideLineColor = Color.Green;
            }
            else
            {
                dataGridViewBaseEx_ScanBoard.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewBaseEx_ScanBoard.DivideLineColor = Color.Gray;
            }
        }

        /// <summary>
        /// Detects the file type from its first two bytes, sets the password for that type, creates
        /// matching accessors, and loads the file to get its description, pixel size and kind. Only
        /// NOVATYPE files get past the type check: GTYPE returns false after setting its password,
        /// and NONE or ERROR return false at once. The password argument is replaced by the field's
        /// value.
        /// </summary>
        public bool GetDatabaseInfo(string fileName, string password, out string description, out long pixelCols, out long pixelRows, out AccessDatabaseType databaseType, out List<string> cabinetList)
        {
            // The outputs start as empty values, so every early return leaves them defined.
            cabinetList = null;
            description = "";
            pixelCols = 0;
            pixelRows = 0;
            databaseType = AccessDatabaseType.Screen;

            EnumFileType fileType = IsAllowedExtension(fileName);
            _fileType = fileType;
            if (fileType == EnumFileType.NONE || fileType == EnumFileType.ERROR)
            {
                return false;
            }
            else if (fileType == EnumFileType.NOVATYPE)
            {
                _dataBasePassWord = "<SCREEN_DB_PASSWORD>";
            }
            else if (fileType == EnumFileType.GTYPE)
            {
                _dataBasePassWord = "<COEF_DB_PASSWORD>";
                return false;
            }
            password = _dataBasePassWord;
           
            CreateDBObject(fileType);

            // The file is first loaded as a screen database. For a cabinet file, the size and
            // description are then taken from the cabinet loader instead.
            DBOperationType ret = DataManager.CorrectionDataManagerApiLayer.LoadDatabase(Lx.CSharp.Common.Other.Enum.DbType.NOVA_SCREEN, fileName, password, out description, out pixelCols, out pixelRows, out databaseType);

            if (ret != DBOperationType.Success)
            {
                return false;
            }
            //判断，如果加载的数据库是箱体数据库，则再次做处理
            if (databaseType == AccessDatabaseType.Cabinet)
            {
                // Both accessors are closed before the cabinet loader opens the same file.
                CloseFullScreenDB(false);
                CloseCabinetDB(false);
                CabinetDBOperateResType retCab = DataManager.CorrectionDataManagerApiLayer.LoadDatabase_CabinetSqlLite(fileName, password, out description, out pixelCols, out pixelRows, out databaseType);
                if (retCab != CabinetDBOperateResType.Success)
                {
                    return false;
                }
                //由于全部箱体数据在一个箱体表中，所以长宽需要特殊计算，要在长宽的完全确定后遍历箱体名获取添加每个箱体
                cabinetList = DataManager.CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(fileName, password);
                // The name list is sorted so that its first entry, used as the cabinet id, matches
                // the one the coefficient read picks after its own sort.
                cabinetList.Sort();
            }
            // Closes the databases but keeps the accessors, which updataLabelInfo needs straight
            // after.
            CloseDatabase(false);
            return true;
        }
        #endregion

        #region 数据校验
        /// <summary>
        /// 单独进入模式可调
        /// </summary>
        /// <param name="CommPorts"></param>
        /// <param name="isOpen"></param>
        private void CorrectionTransactor(string CommPorts, bool isOpen)
        {
            // Only ports whose device supports correction mode are switched. Each switch first
            // waits through CustomTransform.Delay, so a supported port pays this wait twice per
            // send.
            if (CorrectModeInfo.IsSupport(CommPorts, _serverProxy))
            {
                CustomTransform.Delay(1000, 2);
                CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, CommPorts, isOpen);
            }
        }
        #endregion

        /// <summary>
        /// 数据错误转换
        /// </summary>
        /// <param name="operationRes"></param>
        /// <returns></returns>
        private ReadCoefsError DBErrorToReadError(Nova.Database.DBOperationType operationRes)
        {
            // Maps each database error to the read error of the same name. Any other value,
            // Success included, becomes DB_UNKNOWN.
            ReadCoefsError res;
            switch (operationRes)
            {
                case Nova.Database.DBOperationType.DB_DATALACK:
                    res = ReadCoefsError.DB_DATALACK;
                    break;
                case Nova.Database.DBOperationType.DB_INVALID_PARAS:
                    res = ReadCoefsError.DB_INVALID_PARAS;
                    break;
                case Nova.Database.DBOperationType.DB_INVALID_PASSWORD:
                    res = ReadCoefsError.DB_INVALID_PASSWORD;
                    break;
                case Nova.Database.DBOperationType.DB_NOCONNECTION:
                    res = ReadCoefsError.DB_NOCONNECTION;
                    break;
                case Nova.Database.DBOperationType.DB_NOFOUND_SPECIFIEDDATA:
                    res = ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA;
                    break;
                case Nova.Database.DBOperationType.DB_OCCUPY:
                    res = ReadCoefsError.DB_OCCUPY;
                    break;
                case Nova.Database.DBOperationType.DB_OTHERS:
                    res = ReadCoefsError.DB_OTHERS;
                    break;
                case Nova.Database.DBOperationType.DB_OVERFLOW:
                    res = ReadCoefsError.DB_OVERFLOW;
                    break;
                default:
                    res = ReadCoefsError.DB_UNKNOWN;
                    break;
            }
            return res;
        }


        /// <summary>
        /// 下发到接受卡
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="addr"></param>
        /// <param name="bytes"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <returns></returns>
        private bool SendSaveDB(string comPort, int addr, byte[] bytes,
            byte senderIndex = 0xFF,
            byte portIndex = 0xFF,
            ushort scanBdIndex = 0xFFFF)
        {
            // Sends one command from the PC to the sender on the given port, addressed by sender,
            // port and receiver-card index. The default address values are the same ones
            // SendCoefDbForAddrss uses for a '*' sender. The result is the command's own success
            // flag.
            bool result = CorrectionGlobal.CommonSendCommand(_serverProxy, comPort, DeviceTypes.DEVICE_FROM_PC_TO_SENDER,
                 senderIndex,
                 portIndex,
                 scanBdIndex,
                 addr, string.Empty, bytes);

            return result;
        }
        /// <summary>
        /// 从数据库文件中获取并计算逐点校正系数
        /// </summary>
        /// <param name="filePath">数据库文件路径</param>
        /// <param name="width">单箱体面窗口长度</param>
        /// <param name="height">单箱体面窗口高度：用于匹配文件中存放的箱体信息</param>
        /// <param name="fileType">数据库文件类型</param>
        /// <returns>逐点校正系数</returns>
        private ushort[] GetCabinetCommonCorrectionCoefsFromFileNew(string filePath, int width, int height, EnumFileType fileType)
        {
            // Chooses a password from the file type, then reads a width-by-height block starting
            // at pixel (0,0) of the first cabinet. NONE and ERROR return null at once; GTYPE
            // returns null after the name lookup.
            string password = string.Empty;
            if (fileType == EnumFileType.NONE || fileType == EnumFileType.ERROR)
            {
                return null;
            }
            else if (fileType == EnumFileType.NOVATYPE)
            {
                password = "<SCREEN_DB_PASSWORD>";
            }
            else if (fileType == EnumFileType.GTYPE)
            {
                password = "<COEF_DB_PASSWORD>";
            }
            // The first name after sorting is taken, as in GetDatabaseInfo. An empty list gives null.
            List<string> cabinetNameList = DataManager.CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(filePath, password);
            if (cabinetNameList.Count == 0)
                return null;
            cabinetNameList.Sort();

            ushort[] valueArray = null;
            List<Point> emptyPointList = null;
            // 删除查询c版本数据库
            if (fileType == EnumFileType.GTYPE)
            {
                return null;
            }
            else if (fileType == EnumFileType.NOVATYPE)
            {
                // valueArray stays null if the read does not fill it. The empty-point list is not
                // used here.
                DataManager.CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(filePath, password, cabinetNameList[0], 0, 0, width, height, out valueArray, out emptyPointList);
            }
            return valueArray;
        }

        /// <summary>
        /// 发送并开启加速通道，或者停止并关闭加速通道
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="isSupport"></param>
        /// <returns></returns>
        private bool SendAcceleratingChannel(string comPort, bool isSupport)
        {
            // Opening writes 2 to the first address and 1 to the second, with pauses of 50 ms and
            // 3 ms. Closing writes 0 to both. The first failing write returns false and skips the
            // rest.
            if (isSupport)
            {
                //开启系数加速通道
                if (!SendSaveDB(comPort, 0x02000177, new byte[] { 2 }, 0xFF, 0xFF, 0xFFFF))
                {
                    return false;
                }
                System.Threading.Thread.Sleep(50);
                if (!SendSaveDB(comPort, 0x020001E9, new byte[] { 1 }, 0xFF, 0xFF, 0xFFFF))
                {
                    return false;
                }
                System.Threading.Thread.Sleep(3);
            }
            else
            {
                //关闭系数加速通道
                if (!SendSaveDB(comPort, 0x02000177, new byte[] { 0 }, 0xFF, 0xFF, 0xFFFF))
                {
                    return false;
                }
                System.Threading.Thread.Sleep(50);
                if (!SendSaveDB(comPort, 0x020001E9, new byte[] { 0 }, 0xFF, 0xFF, 0xFFFF))
                {
                    return false;
                }
                System.Threading.Thread.Sleep(3);
            }
            return true;
        }

        private bool SendCoefDbForAddrss(string comPort, byte[] bytes, int addr, List<ScanBoardPosition> scanBoardPositions)
        {
            // Sends the whole buffer once per position, with addressing chosen from the -1
            // markers. A sender of -1 sends with 0xFF, 0xFF, 0xFFFF. A port of -1 targets one
            // sender with the port and receiver-card broadcast addresses, and a receiver card of
            // -1 targets one port with the receiver-card broadcast address; otherwise one card is
            // targeted. Example: (0,1,-1) sends to sender 0, port 1, every card. The first failure
            // stops the loop.
            bool success = true;
            foreach (var position in scanBoardPositions)
            {
                if (position.SenderIndex == -1 || position.PortIndex == -1 || position.ScanBdIndex == -1)
                {
                    if (position.SenderIndex == -1)
                    {
                        success = SendSaveDB(comPort, addr, bytes, 0xFF, 0xFF, 0xFFFF);
                    }
                    else if (position.PortIndex == -1)
                    {
                        success = SendSaveDB(comPort, addr, bytes, (byte)(position.SenderIndex), SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
                    }
                    else
                    {
                        success = SendSaveDB(comPort, addr, bytes, (byte)(position.SenderIndex), (byte)(position.PortIndex), SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
                    }
                }
                else
                {
                    success = SendSaveDB(comPort, addr, bytes, (byte)(position.SenderIndex), (byte)(position.PortIndex), (ushort)(position.ScanBdIndex));
                }
                if (!success)
                {
                    break;
                }
            }
            return success;
        }

        private EnumFileType GetFileType(string strFile)
        {
            // Maps the header text built by IsAllowedExtension to a file type; text that matches
            // no case gives NONE.
            EnumFileType filetype = EnumFileType.NONE;
            switch (strFile)
            {
                //"G"文件数据库识别参数
                case "01":
                    filetype = EnumFileType.GTYPE;
                    break;
                //Nova文件数据库识别参数
                case "173188":
                case "8381":
                case "13393":
                    filetype = EnumFileType.NOVATYPE;
                    break;
                default:
                    break;
            }
            return filetype;
        }

        /// <summary>
        /// 判断文件类型
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        private EnumFileType IsAllowedExtension(string strFilePath)
        {
            try
            {
                // Reads the first two bytes and joins their decimal texts without a separator:
                // bytes 7 and 42 give '742', which matches no case and yields NONE. A file shorter
                // than two bytes raises EndOfStreamException, an IOException, which the inner
                // catch logs before the partial text is matched. A failure to open gives ERROR,
                // and other exceptions give NONE.
                FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                System.IO.BinaryReader reader = new System.IO.BinaryReader(fs);

                string strChmHead = "";
                try
                {
                    strChmHead = reader.ReadByte().ToString();

                    strChmHead += reader.ReadByte().ToString();
                }
                catch (System.IO.IOException ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }

                reader.Close();
                fs.Close();
                fs.Dispose();
                return GetFileType(strChmHead);
            }
            catch (System.IO.IOException ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return EnumFileType.ERROR;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return EnumFileType.NONE;
            }
        }

        /// <summary>
        /// Shows the message box on the UI thread, using Invoke when called from another thread,
        /// and returns the button chosen.
        /// </summary>
        protected virtual DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            if (!InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            UC_CorrectionUIBase.ShowCustomMessageBoxDele showCustomMessageBox = new UC_CorrectionUIBase.ShowCustomMessageBoxDele(ShowCustomMessageBox);
            return (DialogResult)this.Invoke(showCustomMessageBox, new object[] { parent, msg, title, buttons, icon });
        }
        #endregion

        #region 创建数据库对象
        /// <summary>
        /// 创建数据库对象
        /// </summary>
        /// <param name="dbType"></param>
        private void CreateDBObject(EnumFileType dbType)
        {
            // Releases the previous accessors and their event subscription, then creates a new
            // pair for GTYPE or NOVATYPE and subscribes the chained-read handler. GetDatabaseInfo
            // calls this only for NOVATYPE.
            CloseDatabase(true);
            if (dbType == EnumFileType.GTYPE)
            {
                _fullScreenAccessor = new FullScreenAccessor();
                _cabinetScreenAccssor = new CabinetScreenAccessor();
            }

            if (dbType == EnumFileType.NOVATYPE)
            {
                _fullScreenAccessor = new FullScreenSqliteHandler();
                _cabinetScreenAccssor = new CabinetSqliteHandler();

            }

            _fullScreenAccessor.ReadCoefsCompletedEvent += new ReadCoefsCompletedEventHandler(OnFullScreenReadCoefsCompletedEvent);
        }
        /// <summary>
        /// Both close helpers do nothing when the accessor is null. isSetNull also drops the
        /// reference; for the full-screen accessor the event handler is removed first.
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
        #endregion


        #region 窗体处理函数

        /// <summary>
        /// 弹出并放置提示窗口
        /// </summary>
        /// <param name="msg">提示文字</param>
        /// <param name="isShowCancelButton">对话框中是否显示 Cancel 按钮</param>
        protected void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            try
            {
                // On the UI thread it disposes any previous dialog, creates a new one and shows it
                // modally, which blocks the caller until CloseProcessForm closes it. From other
                // threads the call is passed to the UI thread with Invoke. Errors are only logged.
                if (!this.InvokeRequired)
                {
                    if (_processForm == null || this._processForm.IsDisposed)
                    {
                        this._processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        this._processForm.Dispose();
                    }
                    _processForm = new Form_ProcessingEx();
                    this._processForm.StartPosition = FormStartPosition.CenterParent;

                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    this._processForm.ShowDialog(this);
                }
                else
                {
                    ShowProcessFormDele showProcessForm = new ShowProcessFormDele(ShowProcessForm);
                    this.Invoke(showProcessForm, new object[] { msg, isShowCancelButton });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 关闭Loading窗口
        /// </summary>
        protected void CloseProcessForm()
        {
            // Does nothing when no dialog is stored. On the UI thread it closes, disposes and
            // clears the dialog, which ends the ShowDialog wait in the flow that opened it;
            // otherwise it runs itself again through Invoke.
            if (_processForm != null)
            {
                if (!this.InvokeRequired)
                {
                    if (!this._processForm.IsDisposed)
                    {
                        this._processForm.Close();
                        this._processForm.Dispose();
                        this._processForm = null;
                    }
                }
                else
                {
                    try
                    {
                        CloseProcessFormDele closeProcessForm = new CloseProcessFormDele(CloseProcessForm);
                        this.Invoke(closeProcessForm);
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Delegate types used to run the dialog and database-closing calls on the UI thread.
        /// </summary>
        protected delegate void CloseProcessFormDele();
        protected delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private delegate void CloseDatabaseDele(bool isSetNull);

        /// <summary>
        /// 获取设备相关信息
        /// </summary>
        /// <returns></returns>
        private List<DeviceInfo> GetDeviceInfoList()
        {
            // Returns null, not an empty list, when the proxy or its table is missing or empty.
            // Otherwise it returns one unchecked entry per port, with its device count and
            // localized device type.
            if (_serverProxy == null || _serverProxy.EquipmentTable == null || _serverProxy.EquipmentTable.Count == 0) return null;

            List<DeviceInfo> ret = new List<DeviceInfo>();
            foreach (string com in _serverProxy.EquipmentTable.Keys)
            {
                ret.Add(new DeviceInfo
                {
                    Comport = com,
                    DeviceNumber = _serverProxy.EquipmentTable[com].EquipTypeCount,
                    IsChecked = false,
                    DeviceName = CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[com].ModuleID))
                });
            }
            return ret;
        }
        #endregion

      

    }
}
