/*
 * Lets the user pick a correction coefficient database, reads the first cabinet's per-pixel
 * coefficients from it into InCoefs, and writes them to receiving cards, either through each
 * checked communication port or to the addresses typed into the scan-board grid. Opening a file
 * runs IsAllowedExtension and GetDatabaseInfo, which find the type from the first two bytes and
 * load the size and cabinet names. UpdateDatabaseInfo then refreshes the size labels, and
 * GetCabinetCommonCorrectionCoefsFromFileNew loads the coefficients. Sending checks that size
 * against the first scan board recorded at Load and builds the targets in GetPositionInfo. It then
 * runs SendResult on a worker task while a modal progress form blocks the click handler, wrapping
 * each port in correction-mode switching and SendAllData's bracketing writes. The steps share
 * state through fields: the two accessors, InCoefs, ComPorts, _scanBdPosList, _fileType and the
 * size labels' Tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Nova.Lct.DataManager;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;
using Nova.Lct.Framework.Common.Config;
using SyveTra.GigabitSystem.Log;
using Nova.Database;
using SyveTra.Message.Client;
using Nova.Control;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI.NewCorrectionForms
{
    public class Frm_AbsCustomSendFF : Form
    {
        /// <summary>
        /// Index passed to GetSystemMetrics in AdjustListColumn; the value it returns is taken off
        /// the grid's usable width while the vertical scroll bar shows.
        /// </summary>
        private const int SM_CYVSCROLL = 20;
        /// <summary>
        /// Pixels left free in AdjustListColumn besides the row header, so the three scaled columns
        /// fit; the worked width is shown there.
        /// </summary>
        private const int LEFTOFFSET = 5;
        /// <summary>
        /// Coefficient reader created by CreateDBObject; its ReadCoefsCompletedEvent drives the
        /// chained area reads in OnFullScreenReadCoefsCompletedEvent. Null until a file is loaded,
        /// and again after CloseDatabase(true).
        /// </summary>
        private IFullScreenAccessor _fullScreenAccessor = null;
        /// <summary>
        /// Width and height of the first scan board, set at Load by GetScanBoardRegion;
        /// CheckDataBaseSize rejects databases smaller than this. Both stay 0 when no display info
        /// was set, so every non-negative size then passes.
        /// </summary>
        private int _scanW = 0;
        private int _scanH = 0;
        /// <summary>
        /// Cabinet reader paired with _fullScreenAccessor; updataLabelInfo reads cabinet pixel
        /// counts through it and does nothing while it is null.
        /// </summary>
        private ICabinetScreenAccessor _cabinetScreenAccssor = null;
        /// <summary>
        /// Password passed to the cabinet loader in updataLabelInfo; GetDatabaseInfo replaces it
        /// according to the detected file type.
        /// </summary>
        private string _dataBasePassWord = "<ACCESS_DB_PASSWORD>";

        /// <summary>
        /// Sets ComPortName before ServerProxy so the setter can preselect that port, and lists
        /// devices only afterwards, because GetDeviceInfoList reads the proxy that the setter has
        /// just stored.
        /// </summary>
        public Frm_AbsCustomSendFF(ILCTServerBaseProxy server, string comport, Hashtable _hsTable)
        {
            InitializeComponent();
            ComPortName = comport;
            ServerProxy = server;
            _hsLangTable = _hsTable;
            List<DeviceInfo> deviceInfos = GetDeviceInfoList();
            dataGridViewDeviceList.DataSource = deviceInfos;
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            // Stores the proxy and refills the port combo with the keys whose module is a system
            // controller, copying the keys while holding the proxy's lock. Preselecting
            // ComPortName raises SelectedIndexChanged, which writes the combo text back to
            // ComPortName and reads the card type.
            set
            {
                _serverProxy = value;
                if (_serverProxy != null)
                {
                    string[] keys = new string[_serverProxy.EquipmentTable.Keys.Count];
                    comboBox_SerilPort.Items.Clear();
                    lock (_serverProxy.EquimentObject)
                    {
                        _serverProxy.EquipmentTable.Keys.CopyTo(keys, 0);
                        for (int i = 0; i < keys.Length; i++)
                        {
                            var equipmentInfo = _serverProxy.EquipmentTable[keys[i]];
                            if (
                                Common.CustomTransform.IsSystemController(equipmentInfo.ModuleID))
                            {
                                comboBox_SerilPort.Items.Add(keys[i]);
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(ComPortName) && comboBox_SerilPort.Items.Count > 0 &&
                        comboBox_SerilPort.Items.Contains(ComPortName))
                    {
                        var comIndex = comboBox_SerilPort.Items.IndexOf(ComPortName);
                        comboBox_SerilPort.SelectedIndex = comIndex < 0 ? 0 : comIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Port used for address-mode sends and for the port-count limit in PartOfIndexOne;
        /// comboBox_SerilPort_SelectedIndexChanged_1 overwrites it whenever the selection changes.
        /// </summary>
        public string ComPortName { get; set; }

        /// <summary>
        /// 按发送卡、网口、接收卡序号排序后的接收卡地址
        /// </summary>
        public List<ScanBoardPosition> ScanBdPosList
        {
            // Sorts the backing list in place on every read, by sender, then port, then scan
            // board; for example (1,0,2), (0,1,0), (0,0,5) become (0,0,5), (0,1,0), (1,0,2). The
            // field itself is returned, so callers share and can change it.
            get
            {
                _scanBdPosList.Sort((first, second) =>
                {
                    if (first.SenderIndex != second.SenderIndex)
                    {
                        return first.SenderIndex.CompareTo(second.SenderIndex);
                    }
                    if (first.PortIndex != second.PortIndex)
                    {
                        return first.PortIndex.CompareTo(second.PortIndex);
                    }
                    return first.ScanBdIndex.CompareTo(second.ScanBdIndex);
                });
                return _scanBdPosList;
            }
        }

        /// <summary>
        /// Areas to read, one entry per scan board. OnFullScreenReadCoefsCompletedEvent takes the
        /// board's screen position and its first rectangle from the entry at _currentReadIndex, so
        /// this list must be set before the first read starts.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _readSbSelectedAreaList = null;
        /// <summary>
        /// Results of low-luminance reads, appended in read order; it must be a list, not null,
        /// when such reads complete.
        /// </summary>
        private List<WriteCoefficientInfo> _readLowLumCoefsInfoList = null;
        /// <summary>
        /// Results of normal reads, appended in read order; it must be a list, not null, when such
        /// reads complete.
        /// </summary>
        private List<WriteCoefficientInfo> _readCoefsInfoList = null;
        /// <summary>
        /// Ports written in port mode. GetPositionInfo fills it with the distinct ports of the
        /// checked devices, and the Solidify handler replaces it with the port of every listed
        /// device.
        /// </summary>
        List<string> ComPorts = new List<string>();
        /// <summary>
        /// Index in _readSbSelectedAreaList of the area whose read is in progress; it advances once
        /// for each completed read.
        /// </summary>
        private int _currentReadIndex = 0;
        /// <summary>
        /// Selects ReadCoefficientsLowLum and the low-luminance result list instead of the normal
        /// ones, and decides the CoefType set on the completion args.
        /// </summary>
        private bool _isReadLowLum = false;
        /// <summary>
        /// Raised once per read chain, whether the chain ends in success or failure.
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;

        /// <summary>
        /// Language table for localized texts; when a key is missing, each caller falls back to its
        /// own literal text.
        /// </summary>
        private Hashtable _hsLangTable = null;

        /// <summary>
        /// Set from the selected port's module ID; here it is only logged.
        /// </summary>
        private NSCardType _nsCardType = NSCardType.Unknown;
        /// <summary>
        /// Per-pixel coefficients read from the opened file; the send button refuses to start while
        /// this is null.
        /// </summary>
        ushort[] InCoefs;
        /// <summary>
        /// Hardware-format bytes built from InCoefs by SoftCoefsToHWCoefs, used when the speed-up
        /// channel is not supported.
        /// </summary>
        byte[] OutCoefs;
        /// <summary>
        /// Hardware-format bytes built from InCoefs by SoftCoefsToHWCoefsNew, used on the speed-up
        /// path.
        /// </summary>
        byte[] OutCoefsNew;

        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 柜体Id,屏体模式默认为0
        /// </summary>
        private string _cabinetId = "";
        /// <summary>
        /// 抽象
        /// </summary>
        private Form_ProcessingEx _processForm = null;
        /// <summary>
        /// Read only by GetScanBoardRegion at Load, so it must be set before the form loads for the
        /// size check to have a limit.
        /// </summary>
        public ILEDDisplayInfo LEDDisplayInfo { private get; set; } = null;
        /// <summary>
        /// Raises CompletedGetCoefsEvent, then queues CloseDatabase(false) on the UI thread with
        /// BeginInvoke, so the databases close after this call returns rather than while handlers
        /// run. The accessors are closed but kept.
        /// </summary>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
            //获取系数完成后，关闭读取的数据库
            BeginInvoke(new CloseDatabaseDele(CloseDatabase), new object[] { false });
        }

        /// <summary>
        /// Handles one finished area read and starts the next one, so the areas are read strictly
        /// one after another. A failure, either in the finished read or in starting the next, ends
        /// the chain with a CompletedCoefsEventArgs that carries the mapped error and no lists.
        /// </summary>
        private void OnFullScreenReadCoefsCompletedEvent(object sender, ReadCoefsCompletedEventArgs Args)
        {
            if (Args.ReadCoefsRes != DBOperationType.Success)
            {
                //解释读取系数失败的原因,显示到UI上
                ReadCoefsError readError = DBErrorToReadError(Args.ReadCoefsRes);
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readError, null, null));
                return;
            }

            // Turns the zone's inclusive pixel bounds into a Rectangle; for columns 100 to 163 the
            // width is 163 - 100 + 1 = 64.
            Rectangle areaRect = new Rectangle((int)Args.ReadZone.BegPixCol, (int)Args.ReadZone.BegPixRow,
                (int)(Args.ReadZone.EndPixCol - Args.ReadZone.BegPixCol + 1),
                (int)(Args.ReadZone.EndPixRow - Args.ReadZone.BegPixRow + 1));
            ushort[] coef = Args.ReadZone.Coefficients;
            WriteCoefficientInfo rtu = new WriteCoefficientInfo();
            // The result records the screen origin of the scan board it belongs to, taken from the
            // entry at the index before it advances.
            Point selectedSbScreenPoint = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
            rtu.BaseX = selectedSbScreenPoint.X;
            rtu.BaseY = selectedSbScreenPoint.Y;
            rtu.areaRect = areaRect;
            rtu.Coefficient = coef;
            rtu.EnptyCoefsPoint = Args.ReadEmptyCoefsPixList;
            if (!_isReadLowLum)
            {
                _readCoefsInfoList.Add(rtu);
            }
            else
            {
                _readLowLumCoefsInfoList.Add(rtu);
            }

            // Advances before the test, so the test sees how many areas are done; with 3 areas,
            // the read at index 2 ends the chain.
            _currentReadIndex++;
            if (_currentReadIndex > (_readSbSelectedAreaList.Count - 1))
            {
                //所有数据集获取完毕
                CompletedCoefsEventArgs CompletedArgs = new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED,
                   _readCoefsInfoList, _readLowLumCoefsInfoList);
                if (_isReadLowLum)
                {
                    CompletedArgs.CoefType = CoefType.lowlum;
                }
                else
                {
                    CompletedArgs.CoefType = CoefType.common;
                }
                OnCompletedGetCoefsEvent(this, CompletedArgs);
                // Closes the full-screen database right away; OnCompletedGetCoefsEvent has also
                // queued CloseDatabase for later.
                _fullScreenAccessor.CloseDatabase();
            }
            else
            {
                //继续读取下一个数据集的数据
                Rectangle areaBehindRect = _readSbSelectedAreaList[_currentReadIndex].SelectedRectInSB[0];
                Point currentSbPoint = _readSbSelectedAreaList[_currentReadIndex].SelectedSbPosInScreen;
                DBOperationType openRes;
                if (!_isReadLowLum)
                {
                    // Bounds are absolute and inclusive: with the board at (100,50) and the
                    // rectangle (0,0,64,32), the read covers columns 100 to 163 and rows 50 to 81.
                    openRes =
                        _fullScreenAccessor.ReadCoefficients(areaBehindRect.X + currentSbPoint.X,
                            areaBehindRect.Y + currentSbPoint.Y,
                            areaBehindRect.Width+areaBehindRect.X + currentSbPoint.X - 1,
                            areaBehindRect.Height + areaBehindRect.Y + currentSbPoint.Y - 1);
                }
                else
                {
                    openRes =
                        _fullScreenAccessor.ReadCoefficientsLowLum(areaBehindRect.X + currentSbPoint.X,
                            areaBehindRect.Y + currentSbPoint.Y,
                            areaBehindRect.Width+areaBehindRect.X + currentSbPoint.X - 1,
                            areaBehindRect.Height + areaBehindRect.Y + currentSbPoint.Y - 1);
                }

                // A successful start only queues the read; its result comes back through this same
                // handler.
                if (openRes != DBOperationType.Success)
                {
                    //解释读取系数失败的原因,显示到UI上

                    ReadCoefsError readError = DBErrorToReadError(openRes);
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(readError, null, null));

                    return;
                }
            }

        }


        #region Dll操作 将系数写入硬件  
        /// <summary>
        /// 将系数写入硬件
        /// </summary>
        /// <param name="comPort"></param>
        /// <returns></returns>

        private bool SendAllData(string comPort, bool isSuportSpeed, SendMode sendMode)
        {
            if (!SendSaveDB(comPort, 16777333, new byte[] { 5 }))
            {
                return false;
            }

            bool flag;
            // The speed-up path uses SoftCoefsToHWCoefsNew; without speed-up support the plain
            // conversion runs.
            if (isSuportSpeed)
            {
               flag = SendOutCoefs(comPort, sendMode);
            }
            else
            {
                flag = SendOutCoefsNew(comPort, sendMode);
            }
            return SendSaveDB(comPort, 16777333, new byte[] { 0 }) && flag;

        }
        /// <summary>
        /// 不支持系数加速通道
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="sendMode"></param>
        /// <returns></returns>
        private bool SendOutCoefsNew(string comPort, SendMode sendMode)
        {
            bool flag;
            if (CustomTransform.SoftCoefsToHWCoefs(
                InCoefs
                , out OutCoefs))
            {
                if (sendMode == SendMode.SendComPort)
                {
                    flag =
                    SendSaveDB(comPort, 117440512, OutCoefs);
                }
                else
                {
                    flag = SendCoefDbForAddrss(comPort, OutCoefs, 117440512, _scanBdPosList);
                }

            }
            else
            {
                return false;
            }
            return flag;
        }
        /// <summary>
        /// 支持系数加速通道
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="sendMode"></param>
        /// <returns></returns>
        private bool SendOutCoefs(string comPort, SendMode sendMode)
        {
            if (!SendAcceleratingChannel(comPort, true))
            {
                return false;
            }
            bool flag;
            if (CustomTransform.SoftCoefsToHWCoefsNew(InCoefs
                                , out OutCoefsNew))
            {
                flag = SendForMode(comPort, sendMode);
            }
            else
            {
                flag = false;
            }
            return SendAcceleratingChannel(comPort, false) && flag;

        }

        /// <summary>
        /// Writes OutCoefsNew, so it must run after SoftCoefsToHWCoefsNew has filled it. Port mode
        /// makes one write with the default addresses; address mode makes one write per
        /// _scanBdPosList entry.
        /// </summary>
        private bool SendForMode(string comPort, SendMode sendMode)
        {
            bool flag;
            if (sendMode == SendMode.SendComPort)
            {
                flag = SendSaveDB(
                    comPort,
                   117440512,
                         OutCoefsNew);
            }
            else
            {
                flag = SendCoefDbForAddrss(comPort, OutCoefsNew, 117440512, _scanBdPosList);
            }

            return flag;
        }



        #endregion
        #region Form  被嵌入窗体   其他窗体不应包含此方法 

        /// <summary>
        /// Shows the pixel counts kept in the label Tags, or the localized unknown text where a Tag
        /// is null, and copies the file name from the text box Tag. updataLabelInfo then replaces
        /// the counts with the cabinet's own.
        /// </summary>
        public void UpdateDatabaseInfo()
        {
            string unknown;
            if (!CustomTransform.GetLanguageString("Unknown", Frm_CorrectionConfig.HsLangTable, out unknown))
            unknown = "未知";
            if (label_pixelCols.Tag != null)
            {
                label_pixelCols.Text = label_pixelCols.Tag.ToString();
            }
            else
            {
                label_pixelCols.Text = unknown;//"未知";
            }

            if (label_pixelRows.Tag != null)
            {
                label_pixelRows.Text = label_pixelRows.Tag.ToString();
            }
            else
            {
                label_pixelRows.Text = unknown;//"未知";
            }
            if (textBox_databaseName.Tag != null)
            {
                textBox_databaseName.Text = textBox_databaseName.Tag.ToString();
            }
            updataLabelInfo();
        }

        /// <summary>
        /// Loads the file through the cabinet accessor and reads the info of the cabinet from
        /// GetCabinetID. Its column and row counts go into the label Tags and texts, so the labels
        /// end up showing the cabinet size rather than the database size. Needs
        /// textBox_databaseName.Tag set, since ToString is called on it. Closes the cabinet
        /// database but keeps the accessor.
        /// </summary>
        private void updataLabelInfo()
        {
            if (_cabinetScreenAccssor == null)
                return;
            long pixelCols, pixelRows;
            string Description;
            AccessDatabaseType databaseType;
            var loadRst = _cabinetScreenAccssor.LoadDatabase(textBox_databaseName.Tag.ToString(), _dataBasePassWord, out Description, out pixelCols, out pixelRows, out databaseType);
            if (loadRst != CabinetDBOperateResType.Success)
            {//如果加载数据库没成功则请求失败，不然则open数据库开始请求数据
                // Reported through the same completion event as coefficient reads, which also
                // queues CloseDatabase.
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_CANNOTOPEN, null, null));
                return;
            }
            Boolean IsMirror;   //镜像
            System.Double RotateDegree; //旋转度数
            Int64 PixColCnt;    //水平像素数
            Int64 PixRowCnt;    //垂直像素数
            DateTime CalcTime;  //计算校正系数时间
            String CabinetDesc; //箱体描述信息
            _cabinetScreenAccssor.GetCabinetInfo(GetCabinetID(),
                           out IsMirror, out RotateDegree, out PixColCnt,
                           out PixRowCnt, out CalcTime, out CabinetDesc);
            label_pixelCols.Tag = PixColCnt;
            label_pixelRows.Tag = PixRowCnt;
            if (label_pixelCols.Tag != null)
            {
                label_pixelCols.Text = label_pixelCols.Tag.ToString();
            }
            if (label_pixelRows.Tag != null)
            {
                label_pixelRows.Text = label_pixelRows.Tag.ToString();
            }
            CloseCabinetDB(false);

        }

        #region 获取参数信息
        /// <summary>
        ///  获取箱体的编号
        /// </summary>
        /// <returns></returns>
        private string GetCabinetID()
        {
            //获取箱体的编号
            if (string.IsNullOrWhiteSpace(_cabinetId))
            {
                return string.Empty;
            }
            return _cabinetId;

        }

        /// <summary>
        /// Copies the first scan board's width and height into _scanW and _scanH; the result code
        /// of GetFirstScanBoardInList is not checked. Without display info both stay at their
        /// current values and only a log entry is written.
        /// </summary>
        private void GetScanBoardRegion()
        {
            if (LEDDisplayInfo != null)
            {
                ScanBoardRegionInfo oneScanBoardInfo;
                var result = LEDDisplayInfo.GetFirstScanBoardInList(out oneScanBoardInfo);
                _scanW = oneScanBoardInfo.Width;
                _scanH = oneScanBoardInfo.Height;
            }
            else
            {
                SystemLogCtrl.Info("Frm_AbsCustomSendFF：没有屏体信息！");
            }


        }

        #endregion

        /// <summary>
        /// 检查数据库校正区域像素数
        /// </summary>
        /// <param name="width">水平像素数</param>
        /// <param name="height">垂直像素数</param>
        /// <returns>真-满足条件</returns>
        private bool CheckDataBaseSize(int width, int height)
        {
            if (width < _scanW || height < _scanH)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Delegate type that lets OnCompletedGetCoefsEvent queue CloseDatabase through
        /// BeginInvoke.
        /// </summary>
        private delegate void CloseDatabaseDele(bool isSetNull);
        /// <summary>
        /// Closes both accessors. With isSetNull true it also drops them, detaching the full-screen
        /// handler, so CreateDBObject can make fresh ones.
        /// </summary>
        private void CloseDatabase(bool isSetNull)
        {
            CloseFullScreenDB(isSetNull);
            CloseCabinetDB(isSetNull);
        }


        #endregion

        #region 选择接收卡

        /// <summary>
        /// 根据地址下发,寻址
        /// </summary>
        /// <returns></returns>
        private bool SendForAddress()
        {
            if (dataGridViewBaseEx_ScanBoard.Rows.Count == 1)//两者有区别 串口模式下发也需要获取scanList
            {
                return false;

            }
            for (int i = 0; i < dataGridViewBaseEx_ScanBoard.Rows.Count - 1; i++)//发送卡序号是这里传出去的
            {
                var sendCardIndex = dataGridViewBaseEx_ScanBoard[0, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[0, i].Value.ToString();
                var port = dataGridViewBaseEx_ScanBoard[1, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[1, i].Value.ToString();
                var scanBoard = dataGridViewBaseEx_ScanBoard[2, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[2, i].Value.ToString();
                if (sendCardIndex == "" || port == "" || scanBoard == "")
                {
                    string conversionStr;
                    if (!CustomTransform.GetLanguageString("UnfinishedRows", _hsLangTable, out conversionStr))
                     conversionStr = "行未设置完毕,行号：" + (i + 1).ToString();
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,  conversionStr);
                    return false;
                }
                else
                {
                    ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
                    // Grid indexes start at 1 and are stored from 0. A '*' fails to parse and
                    // becomes -1, and a failed sender also marks the port and scan board -1. For
                    // '2', '1', '*' the position is sender 1, port 0, scan board -1.
                    if (!int.TryParse(sendCardIndex, out scanBoardPosition.SenderIndex))
                    {
                        scanBoardPosition.SenderIndex = -1;
                        scanBoardPosition.PortIndex = -1;
                        scanBoardPosition.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanBoardPosition.SenderIndex--;
                    }
                    if (!int.TryParse(port, out scanBoardPosition.PortIndex))
                    {
                        scanBoardPosition.PortIndex = -1;
                        scanBoardPosition.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanBoardPosition.PortIndex--;
                    }     
                    if (!int.TryParse(scanBoard, out scanBoardPosition.ScanBdIndex))
                    {
                        scanBoardPosition.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanBoardPosition.ScanBdIndex--;
                    }
                    _scanBdPosList.Add(scanBoardPosition);
                    // Reading ScanBdPosList runs its getter, so the list is sorted again after
                    // each add.
                    SystemLogCtrl.Info($"获取当前的接收卡地址：{ScanBdPosList}");
                }
            }
            return true;
        }
        /// <summary>
        /// Targets for address-mode sends, rebuilt by GetPositionInfo on each send; -1 in a field
        /// means every board at that level.
        /// </summary>
        private List<ScanBoardPosition> _scanBdPosList =new List<ScanBoardPosition>();
        /// <summary>
        /// 获取地址信息
        /// </summary>
        /// <param name="sendMode"></param>
        /// <returns></returns>
        private bool GetPositionInfo(ref SendMode sendMode)
        {
            _scanBdPosList.Clear();
            if (tabControl_ModeSelect.SelectedTab ==
                 tabPage_address)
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
                //获取串口信息
                var selectDevices = (dataGridViewDeviceList.DataSource as List<DeviceInfo>)?.FindAll(c => c.IsChecked);
                // Ports from an earlier send are cleared before the empty check, so a failed
                // selection leaves the list empty.
                ComPorts.RemoveRange(0, ComPorts.Count);
                if (selectDevices == null || selectDevices.Count == 0)
                {
                    return false;
                }
                // Several devices can share a port, and each port is added once.
                foreach (var selectDevice in selectDevices)
                {
                    if (!ComPorts.Contains(selectDevice.Comport))
                        ComPorts.Add(selectDevice.Comport);
                }

            }
            else
            {
                SystemLogCtrl.Info("暂无业务场景。");
            }
            return true;
        }

        /// <summary>
        /// Header texts for the three scan-board columns in the order sender, port, scan board;
        /// CellValidating relies on that order by column index.
        /// </summary>
        private string[] _scanBdListHeadNames = new string[3] { "发送卡序号", "网口序号", "接收卡序号" };
        /// <summary>
        /// Share of the usable grid width for each column; the shares add up to 1.
        /// </summary>
        private float[] _columnScale = new float[3] { 0.3f, 0.35f, 0.35f };

        /// <summary>
        /// Adds the three columns in that fixed order, bound to property names, styles the grid and
        /// then sizes the columns.
        /// </summary>
        private void InitScanBoardSendList()
        {
            DataGridViewTextBoxColumn firstColumn = new DataGridViewTextBoxColumn();
            firstColumn.DataPropertyName = "SendCardIndex";
            firstColumn.HeaderText = _scanBdListHeadNames[0];
            firstColumn.Name = "SendCardIndex";
            dataGridViewBaseEx_ScanBoard.Columns.Add(firstColumn);

            DataGridViewTextBoxColumn secondColumn = new DataGridViewTextBoxColumn();
            secondColumn.DataPropertyName = "PortIndex";
            secondColumn.HeaderText = _scanBdListHeadNames[1];
            secondColumn.Name = "PortIndex";
            dataGridViewBaseEx_ScanBoard.Columns.Add(secondColumn);

            DataGridViewTextBoxColumn thirdColumn = new DataGridViewTextBoxColumn();
            thirdColumn.DataPropertyName = "ScanBdIndex";
            thirdColumn.HeaderText = _scanBdListHeadNames[2];
            thirdColumn.Name = "ScanBdIndex";
            dataGridViewBaseEx_ScanBoard.Columns.Add(thirdColumn);

            dataGridViewBaseEx_ScanBoard.RowHeadersWidth = 40;
            dataGridViewBaseEx_ScanBoard.AllowUserToResizeRows = false;
            dataGridViewBaseEx_ScanBoard.AllowUserToResizeColumns = false;
            dataGridViewBaseEx_ScanBoard.SelectCellBorderColor = Color.Pink;
            dataGridViewBaseEx_ScanBoard.DivideLineColor = Color.Green;

            AdjustListColumn(dataGridViewBaseEx_ScanBoard);
        }

        [DllImport("user32.dll", SetLastError = false)]
        private static extern int GetSystemMetrics(int SM_CYVSCROLL);
        /// <summary>
        /// Needs at least three columns. The usable width is the grid width minus the row header
        /// and LEFTOFFSET, and minus the GetSystemMetrics value while the vertical scroll bar
        /// shows. For a 725 pixel grid with a 40 pixel header and no scroll bar that is 680, giving
        /// columns of 204, 238 and 238.
        /// </summary>
        private void AdjustListColumn(DataGridViewBaseEx dataGridView)
        {
            if (dataGridView.Columns != null && dataGridView.Columns.Count >= _columnScale.Length)
            {
                int itemWidth = dataGridView.Width - dataGridView.RowHeadersWidth - LEFTOFFSET;
                if (dataGridView.IsVerScrollVisible)
                {
                    itemWidth -= GetSystemMetrics(SM_CYVSCROLL);
                }
                for (int i = 0; i < _columnScale.Length; i++)
                {
                    dataGridView.Columns[i].Width = (Int32)(itemWidth * _columnScale[i]);
                }
            }
        }

        /// <summary>
        /// Greys the header text and divider lines while the grid is disabled, and restores black
        /// and green when it is enabled.
        /// </summary>
        private void EnableSpecificScanBdList(bool bEnable)
        {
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
        /// Builds the scan-board grid and records the first scan board size. Any exception is only
        /// logged and the form still opens, possibly with the size limit left at 0.
        /// </summary>
        private void Frm_AbsCustomSendFF_Load(object sender, EventArgs e)
        {
            try
            {
                InitScanBoardSendList();
                EnableSpecificScanBdList(true);
                GetScanBoardRegion();
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error(exception.ToString());
            }
        }

        /// <summary>
        /// Runs only when both size labels hold integers; while they show the unknown text the
        /// click returns without a message. It then requires coefficients, asks whether the scanner
        /// supports the speed-up channel (false when the function list is missing or lacks the
        /// entry) and builds the targets.
        /// </summary>
        private void crystalButton_SendDbFF_Click(object sender, EventArgs e)
        {
            bool flag = false;
            string strInfo = string.Empty;
            int _pixCols, _pixRows;
            if (int.TryParse(label_pixelCols.Text, out _pixCols) && int.TryParse(label_pixelRows.Text, out _pixRows))
            {
                if (!CheckDataBaseSize(_pixCols, _pixRows))
                {
                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out strInfo))
                        strInfo = "当前数据较小，无法下发！";
                    CustomMessageBox.ShowCustomMessageBox(this, strInfo);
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
                if (!CustomTransform.GetLanguageString("", _hsLangTable, out strInfo))
                    strInfo = "数据库中逐点校正系数为空！";
                CustomMessageBox.ShowCustomMessageBox(this, strInfo);
                return;
            }
            SendMode sendmode = SendMode.SendAddress;
            bool isSuport = false;
            bool isSuportSpeed = false;

            if (CorrectionGlobal.FunctionListScanner != null)
            {
                CorrectionGlobal.FunctionListScanner.TryGetValue(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp, out isSuportSpeed);
            }
            if (GetPositionInfo(ref sendmode))
            {
                // The send runs off the UI thread. Its only UI work, closing the progress form,
                // goes through Invoke in CloseProcessForm. It is started from the dialog's message
                // loop, so the progress form exists before the task can close it.
                BeginInvoke(new MethodInvoker(() => Task.Factory.StartNew(() =>
                {
                    // Written on the worker and read below only after ShowProcessForm returns,
                    // which happens once CloseProcessForm has closed the modal form.
                    flag = SendResult(sendmode, isSuportSpeed);
                    CloseProcessForm();
                })));

            }
            else
            {
                // Also reached when address-mode rows are incomplete, after SendForAddress has
                // shown its own message.
                strInfo = "没有选择通信口";
                CustomMessageBox.ShowCustomMessageBox(this, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                return;
            }

            string msg = "正在下发...";

            // ShowDialog blocks here until the worker closes the form, so flag holds the send
            // result by the time it is tested.
            ShowProcessForm(msg, false);
            if (flag)
            {
                if (!CustomTransform.GetLanguageString("", _hsLangTable, out strInfo))
                    strInfo = "下发成功！";
                CustomMessageBox.ShowCustomMessageBox(this, strInfo);

            }
            else
            {
                if (!CustomTransform.GetLanguageString("", _hsLangTable, out strInfo))
                    strInfo = "下发失败！";
                CustomMessageBox.ShowCustomMessageBox(this, strInfo);

            }

        }

        /// <summary>
        /// Address mode writes through ComPortName alone. Port mode writes through each port in
        /// ComPorts and stops at the first failure, so the result is that of the last port tried.
        /// Each write is wrapped in switching correction mode on and then off for that port, and
        /// the off switch runs whatever the write returned.
        /// </summary>
        private bool SendResult(SendMode sendMode, bool isSuportSpeed)
        {
            bool flag = false;
            if (sendMode == SendMode.SendAddress)
            {
                CorrectionTransactor(ComPortName, true);
                flag = SendAllData(ComPortName, isSuportSpeed, sendMode);
                CorrectionTransactor(ComPortName, false);
            }
            else if (sendMode == SendMode.SendComPort)
            {
                foreach (string comPort in ComPorts)
                {
                    CorrectionTransactor(comPort, true);
                    flag = SendAllData(comPort, isSuportSpeed, sendMode);
                    CorrectionTransactor(comPort, false);
                    if (!flag)
                    {
                        break;
                    }
                }
            }
            else
            {
                SystemLogCtrl.Info("暂无应用场景");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Sets IsChecked on every bound DeviceInfo to the box's state, then queues a repaint so
        /// the grid shows the new values; an unbound or empty list is left alone.
        /// </summary>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            var currentData = dataGridViewDeviceList.DataSource as List<DeviceInfo>;
            if (currentData == null || currentData.Count == 0)
            {
                return;
            }
            foreach (DeviceInfo deviceInfo in currentData)
            {
                deviceInfo.IsChecked = checkBoxSelectAll.Checked;
            }

            BeginInvoke(new MethodInvoker(() =>
            {
                dataGridViewDeviceList.Refresh();
            }));
        }

        /// <summary>
        /// Loads the chosen file with GetDatabaseInfo and keeps the first sorted cabinet name as
        /// _cabinetId. Cabinet files are rejected in combined-screen mode. The sizes go into the
        /// label Tags, the display is refreshed, and the coefficients are read into InCoefs using
        /// the sizes now shown. Any exception, including Convert.ToInt32 on label text that is not
        /// a number, is only logged.
        /// </summary>
        private void crystalButton_openDB_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDlg = new OpenFileDialog())
                {
                    string strInfo = "";
                    if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable,
                     out strInfo))
                        strInfo = "校正数据库";
                    string filter = strInfo + @"(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
                    openFileDlg.Filter = filter;
                    if (openFileDlg.ShowDialog() != DialogResult.OK) { return; }
                    long pixCols, pixRows; //箱体水平位置和垂直位置像素数
                    string sFileName;
                    AccessDatabaseType openDatabaseType;
                    List<string> cabinetList;
                    bool dbopenSucceed = GetDatabaseInfo(openFileDlg.FileName, _dataBasePassWord, out sFileName,
                                       out pixCols, out pixRows, out openDatabaseType, out cabinetList);
                    if (dbopenSucceed != true)
                    {
                        /*数据库打开出错*/
                        if (!CustomTransform.GetLanguageString("OpenDataBaseFail", Frm_CorrectionConfig.HsLangTable, out strInfo))
                            strInfo = "打开数据库失败！";
                        ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    else
                    {
                        //插入箱体系数应该就这样
                        if (cabinetList != null && cabinetList.Count > 0)
                        {
                            // GetDatabaseInfo sorted the names, so this is the first one in order.
                            _cabinetId = cabinetList[0];
                            SystemLogCtrl.Info($"载入的数据库文件${openFileDlg.FileName}，{openDatabaseType.ToString()},${cabinetList.Count}");
                        }
                        if (openDatabaseType == AccessDatabaseType.Cabinet && CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                        {
                            ShowCustomMessageBox(this.ParentForm, "组合屏模式下不支持箱体数据库！", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;
                        }
                        label_pixelCols.Tag = pixCols;
                        label_pixelRows.Tag = pixRows;
                        textBox_databaseName.Tag = openFileDlg.FileName;
                        UpdateDatabaseInfo();
                    }
                }
                // Uses the file name copied into the text box, the label texts that
                // updataLabelInfo filled with the cabinet's size, and the _fileType found by
                // GetDatabaseInfo.
                InCoefs = GetCabinetCommonCorrectionCoefsFromFileNew(textBox_databaseName.Text, Convert.ToInt32(label_pixelCols.Text), Convert.ToInt32(label_pixelRows.Text), _fileType);
                if (InCoefs == null)
                {
                    string by = string.Empty;
                    SystemLogCtrl.Info("逐点校正系数为空！");
                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out by))
                        by = "数据库中逐点校正系数为空！";
                    CustomMessageBox.ShowCustomMessageBox(this, by);
                    return;
                }

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("载入校正数据库:" + ex.ToString());
            }
        }

        /// <summary>
        /// Stores the selected port name. When the proxy knows that port, its module ID is cast to
        /// NSCardType, which is only logged here.
        /// </summary>
        private void comboBox_SerilPort_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            ComPortName = comboBox_SerilPort.Text;
            if (_serverProxy != null)
            {
                if (!string.IsNullOrEmpty(ComPortName)
                    && _serverProxy.EquipmentTable.ContainsKey(ComPortName))
                {
                    _nsCardType =
                        (NSCardType)
                        _serverProxy.EquipmentTable[ComPortName].ModuleID;
                    SystemLogCtrl.Info($"当前设备类型，后续有使用场景：{_nsCardType}");
                }

            }
        }

        /// <summary>
        /// Ignores header cells, then passes how many columns lie to the right of the edited one;
        /// in the three-column grid, editing column 0 gives 2.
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
        /// A '*' makes every cell to its right read-only and fills it with '*', so '1', '*' also
        /// forces the scan board to '*'. Any other value unlocks the next cell, and each cell after
        /// it whose left neighbour is not '*'. Setting a cell's value raises CellValueChanged again
        /// for that cell, which applies the same rule from there.
        /// </summary>
        private void dataGridDataCac(DataGridViewCellEventArgs e, int cellBehind)
        {
            if (dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value != null &&
                                  dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value.ToString() == "*")
            {
                for (int i = 0; i < cellBehind; i++)
                {
                    dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].ReadOnly = true;
                    dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].Value = "*";
                }

            }
            else
            {
                for (int i = 0; i < cellBehind; i++)
                {
                    if (dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i, e.RowIndex].Value == null ||
                         dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i, e.RowIndex].Value.ToString() != "*"
                         )
                    {
                        dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].ReadOnly = false;
                    }

                }

            }
        }

        /// <summary>
        /// The editing text box can be reused between cells, so the handler is removed before it is
        /// added to keep a single subscription.
        /// </summary>
        private void dataGridViewBaseEx_ScanBoard_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl indexTextBox = (DataGridViewTextBoxEditingControl)e.Control;
            indexTextBox.TextChanged -= new EventHandler(CellTextChange);
            indexTextBox.TextChanged += new EventHandler(CellTextChange);
        }
        /// <summary>
        /// Rewrites the text as it is typed. Any non-empty text that is not an integer becomes '*',
        /// and an integer of 0 or below becomes '1'. For example 'ab' becomes '*', '0' and '-3'
        /// become '1', and '5' stays.
        /// </summary>
        private void CellTextChange(object sender, EventArgs e)
        {
            var indexTextBox = (TextBox)sender;
            int inputNumber = 0;
            if (!int.TryParse(indexTextBox.Text, out inputNumber))
            {
                if (indexTextBox.Text != "")
                {
                    indexTextBox.Text = "*";
                    indexTextBox.Focus();
                }

            }
            else
            {
                if (inputNumber <= 0)
                {
                    indexTextBox.Text = "1";
                }
            }

        }

        /// <summary>
        /// A '*' needs no limit check; other values go on to the sender limit.
        /// </summary>
        private void IndexData(DataGridViewCellValidatingEventArgs e)
        {
            string cellString = e.FormattedValue.ToString();
            if (cellString != "*")
            {
                PartOfIndexData(e, cellString);
            }
        }

        /// <summary>
        /// Rejects a sender index above the SenderMaxNumber setting, and cancelling keeps the cell
        /// in edit. Relies on CellTextChange having turned other text into '*', since int.Parse
        /// throws on text that is not an integer.
        /// </summary>
        private void PartOfIndexData(DataGridViewCellValidatingEventArgs e, string cellString)
        {
            var index = int.Parse(cellString);
            int sendLim = int.Parse(Config.GetSetting("SenderMaxNumber"));
            if (index > sendLim)
            {
                string inputSendIndexLimit = string.Empty;
                if (!CustomTransform.GetLanguageString("SenderMustLessThan", _hsLangTable, out inputSendIndexLimit))
                    inputSendIndexLimit = "发送卡序号不能大于";
                CustomMessageBox.ShowCustomMessageBox(ParentForm,  inputSendIndexLimit + sendLim.ToString() + "！", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Empty cells pass. Columns are told apart by index, 0 sender, 1 port, 2 scan board,
        /// matching the order set in InitScanBoardSendList.
        /// </summary>
        private void dataGridViewBaseEx_ScanBoard_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (e.FormattedValue.ToString() == "")
            {
                return;
            }

            int cell = e.ColumnIndex;
            if (cell == 0)
            {
                IndexData(e);
            }
            else if (cell == 1) { IndexOne(e); }
            else if (cell == 2) { IndexTwo(e); }
        }

        private void IndexTwo(DataGridViewCellValidatingEventArgs e)
        {
            string cellString = e.FormattedValue.ToString();
            if (cellString != "*")
            {
                PartOfIndexTwo(e, cellString);
            }
        }

        /// <summary>
        /// Rejects a scan board index above the ScanBdMaxNumber setting and keeps the cell in edit.
        /// </summary>
        private void PartOfIndexTwo(DataGridViewCellValidatingEventArgs e, string cellString)
        {
            var index = int.Parse(cellString);
            int scanLim = int.Parse(Config.GetSetting("ScanBdMaxNumber"));//获取配置文件
            if (index > scanLim)
            {
                string inputScanIndexLimit = string.Empty;
                if (!CustomTransform.GetLanguageString("ScanBdMustLessThan", _hsLangTable, out inputScanIndexLimit))
                    inputScanIndexLimit = "接收卡序号不能大于";
                CustomMessageBox.ShowCustomMessageBox(ParentForm,  inputScanIndexLimit + scanLim.ToString() + "！", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
        }

        private void IndexOne(DataGridViewCellValidatingEventArgs e)
        {
            string cellString = e.FormattedValue.ToString();
            if (cellString != "*")
            {
                PartOfIndexOne(e, cellString);
            }
        }

        /// <summary>
        /// The limit is the port count that CustomTransform gives for the device on ComPortName, so
        /// it follows the port chosen in the combo.
        /// </summary>
        private void PartOfIndexOne(DataGridViewCellValidatingEventArgs e, string cellString)
        {
            var index = int.Parse(cellString);
            int portLim = CustomTransform.GetPortNumberByModelID(_serverProxy, ComPortName);
            if (index > portLim)
            {
                string inputPortIndexLimit = string.Empty;
                if (!CustomTransform.GetLanguageString("NetPortMustLessThan", _hsLangTable, out inputPortIndexLimit))
                    inputPortIndexLimit = "网口序号不能大于";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, inputPortIndexLimit + portLim.ToString() + "！", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Runs on a worker task. It puts the port of every listed device, checked or not, into
        /// ComPorts and writes one zero byte to one address on each port with the default
        /// addresses. A failure is recorded but does not stop the loop. After a 5000 ms wait it
        /// closes the progress form and reports the result; with no device list it reports failure
        /// at once.
        /// </summary>
        private void crystalButton_Solidify_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                var currentData = dataGridViewDeviceList.DataSource as List<DeviceInfo>;
                if (currentData != null)
                {
                    ComPorts = currentData.Select(s => s.Comport).ToList();
                }
                else
                {
                    MessageShowBox(false);
                    BeginInvoke(new CloseProcessFormDele(CloseProcessForm));
                    return;
                }


                bool solidified = true;
                foreach (var comPort in ComPorts)
                {
                    if (!SendSaveDB(comPort, 16777220,
                        new byte[1], 255, 255, 65535))
                    {
                        solidified = false;
                    }
                }
                Thread.Sleep(5000);
                CloseProcessForm();
                MessageShowBox(solidified);
            });
            // ShowProcessForm blocks in ShowDialog until the task calls CloseProcessForm.
            string message = "正在固化...";
            ShowProcessForm(message, false);
        }

        /// <summary>
        /// On the UI thread it shows the success or failure text. From another thread it uses
        /// Invoke only to post a BeginInvoke of itself, so the worker waits just for the post and
        /// not for the user to close the box.
        /// </summary>
        private void MessageShowBox(bool isTrue)
        {
            if (!InvokeRequired)
            {
                string strInfo = string.Empty;
                if (isTrue)
                {
                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out strInfo))
                        strInfo = "固化成功！";
                    CustomMessageBox.ShowCustomMessageBox(this, strInfo);

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("", _hsLangTable, out strInfo))
                        strInfo = "固化失败！";
                    CustomMessageBox.ShowCustomMessageBox(this, strInfo);
                }

            }
            else
            {
                Invoke(new Action(() =>
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        MessageShowBox(isTrue);
                    }));
                }));
            }
        }

        /// <summary>
        /// 支持时打开校正模式开关
        /// </summary>
        /// <param name="CommPorts"></param>
        /// <param name="isOpen"></param>
        private void CorrectionTransactor(string CommPorts, bool isOpen)
        {
            if (CorrectModeInfo.IsSupport(CommPorts, _serverProxy))
            {
                CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, CommPorts, isOpen);
            }
        }

        /// <summary>
        /// 数据库操作结果转换为读取系数错误
        /// </summary>
        /// <param name="operationRes"></param>
        /// <returns></returns>
        private ReadCoefsError DBErrorToReadError(DBOperationType operationRes)
        {
            ReadCoefsError readError;
            switch (operationRes)
            {
                case DBOperationType.DB_DATALACK:
                    readError = ReadCoefsError.DB_DATALACK;
                    break;
                case DBOperationType.DB_INVALID_PARAS:
                    readError = ReadCoefsError.DB_INVALID_PARAS;
                    break;
                case DBOperationType.DB_INVALID_PASSWORD:
                    readError = ReadCoefsError.DB_INVALID_PASSWORD;
                    break;
                case DBOperationType.DB_NOCONNECTION:
                    readError = ReadCoefsError.DB_NOCONNECTION;
                    break;
                case DBOperationType.DB_NOFOUND_SPECIFIEDDATA:
                    readError = ReadCoefsError.DB_NOFOUND_SPECIFIEDDATA;
                    break;
                case DBOperationType.DB_OCCUPY:
                    readError = ReadCoefsError.DB_OCCUPY;
                    break;
                case DBOperationType.DB_OTHERS:
                    readError = ReadCoefsError.DB_OTHERS;
                    break;
                case DBOperationType.DB_OVERFLOW:
                    readError = ReadCoefsError.DB_OVERFLOW;
                    break;
                default:
                    readError = ReadCoefsError.DB_UNKNOWN;
                    break;
            }
            return readError;
        }

        /// <summary>
        /// 向指定地址发送数据
        /// </summary>
        private bool SendSaveDB(string comPort, int addr, byte[] bytes, byte senderIndex = 255, byte portIndex = 255, ushort scanBdIndex = 65535)
        {
            bool result = CorrectionGlobal.CommonSendCommand(_serverProxy, comPort, DeviceTypes.ScanBoard, senderIndex, portIndex, scanBdIndex, addr, "", bytes);
            return result;
        }

        /// <summary>
        /// 从数据库文件读取第一个箱体的校正系数
        /// </summary>
        private ushort[] GetCabinetCommonCorrectionCoefsFromFileNew(string filePath, int width, int height, EnumFileType fileType)
        {
            // Only SQLite files yield coefficients, read for the first cabinet name after sorting, as in GetDatabaseInfo, over the area
            // from 0,0 with the given width and height. Unknown or unopenable files, Access files
            // and files with no corrected cabinet give null.
            string password = string.Empty;
            if (fileType == EnumFileType.Err || fileType == EnumFileType.Err)
            {
                return null;
            }
            if (fileType == EnumFileType.Sqlite)
            {
                password = "<SQLITE_DB_PASSWORD>";
            }
            else if (fileType == EnumFileType.Access)
            {
                password = "<ACCESS_DB_PASSWORD>";
            }
            List<string> cabinetNames = CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(filePath, password);
            if (cabinetNames.Count == 0)
            {
                return null;
            }
            cabinetNames.Sort();
            ushort[] coefs = null;
            List<Point> emptyCoefsPoints = null;
            if (fileType == EnumFileType.Access)
            {
                return null;
            }
            if (fileType == EnumFileType.Sqlite)
            {
                CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(filePath, password, cabinetNames[0], 0, 0, width, height, out coefs, out emptyCoefsPoints);
            }
            return coefs;
        }

        /// <summary>
        /// Writes two switch values, pausing 50 ms after the first and 3 ms after the second: 2 and
        /// 1 to open, zeros to close. The first failed write returns false and skips the rest.
        /// </summary>
        private bool SendAcceleratingChannel(string comPort, bool isSupport)
        {
            if (isSupport)
            {
                if (!SendSaveDB(comPort, 33554807, new byte[] { 2 }))
                {
                    return false;
                }
                Thread.Sleep(50);
                if (!SendSaveDB(comPort, 33554921, new byte[] { 1 }))
                {
                    return false;
                }
                Thread.Sleep(3);
            }
            else
            {
                if (!SendSaveDB(comPort, 33554807, new byte[1]))
                {
                    return false;
                }
                Thread.Sleep(50);
                if (!SendSaveDB(comPort, 33554921, new byte[1]))
                {
                    return false;
                }
                Thread.Sleep(3);
            }
            return true;
        }
        /// <summary>
        /// Sends the bytes once per position, widening the address at the first -1 field. Sender -1
        /// uses the defaults; port -1 keeps the sender and uses the broadcast port and scan board;
        /// scan board -1 keeps sender and port. For sender 0, port 1, scan board -1 the write goes
        /// to sender 0, port 1, broadcast scan board. Stops at the first failure; an empty list
        /// returns true.
        /// </summary>
        private bool SendCoefDbForAddrss(string comPort, byte[] bytes, int addr, List<ScanBoardPosition> scanBoardPositions)
        {
            bool flag = true;

            foreach (var val in scanBoardPositions)
            {
                if (val.SenderIndex == -1 || val.PortIndex == -1 || val.ScanBdIndex == -1)
                {
                    if(val.SenderIndex==-1)
                    {
                        flag = SendSaveDB(comPort, addr, bytes);
                    }else if (val.PortIndex==-1)
                    {
                        flag = SendSaveDB(comPort, addr, bytes, (byte)val.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
                    }else if (val.ScanBdIndex==-1)
                    {
                        flag = SendSaveDB(comPort, addr, bytes, (byte)val.SenderIndex, (byte)val.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
                    }
                    
                }
                else
                {
                    flag = SendSaveDB(comPort, addr, bytes, (byte)val.SenderIndex, (byte)val.PortIndex, (ushort)val.ScanBdIndex);

                }
                if (!flag)
                {
                    break;
                }
            }
            return flag;
        }
        /// <summary>
        /// Type of the last file checked by GetDatabaseInfo, used when the coefficients are read.
        /// </summary>
        private EnumFileType _fileType = EnumFileType.Sqlite;



        #region 数据库
        /// <summary>
        /// 确定文件类型
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        private EnumFileType GetFileType(string strFile)
        {
            EnumFileType type = EnumFileType.Err;
            switch (strFile)
            {
                case "01":
                    type = EnumFileType.Access;
                    break;
                case "173188":
                case "8381":
                case "13393":
                    type = EnumFileType.Sqlite;
                    break;
                default:
                    break;
            }
            return type;
        }

        /// <summary>
        /// 确定文件类型
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        private EnumFileType IsAllowedExtension(string strFilePath)
        {
            try
            {
                FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BinaryReader r = new BinaryReader(fs);
                string strMaxValue = "";

                try
                {
                    strMaxValue = r.ReadByte().ToString();
                    strMaxValue += r.ReadByte().ToString();
                }
                catch (IOException ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }

                r.Close();
                fs.Close();
                fs.Dispose();
                return GetFileType(strMaxValue);
            }
            catch (IOException exp)
            {
                SystemLogCtrl.Error(exp.ToString());
                return EnumFileType.Err;
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.ToString());
                return EnumFileType.Err;
            }
        }
        /// <summary>
        /// Finds the file type, stores it in _fileType, then loads the file as a coefficient SQLite
        /// database to get its description, size and kind. Access and unknown types return false
        /// before loading, and the password argument is replaced by the one chosen for the type.
        /// For cabinet databases it reloads through the cabinet loader, which overwrites the
        /// outputs, and returns the corrected cabinet names in sorted order. On success both
        /// databases are closed but their accessors kept.
        /// </summary>
        public bool GetDatabaseInfo(string fileName, string password, out string description, out long pixelCols, out long pixelRows, out AccessDatabaseType databaseType, out List<string> cabinetList)
        {
            cabinetList = null;
            description = "";
            pixelCols = 0;
            pixelRows = 0;
            databaseType = AccessDatabaseType.Screen;
            var type = IsAllowedExtension(fileName);
            _fileType = type;
            if (type == EnumFileType.Err || type == EnumFileType.Err)
            {
                return false;
            }
            else
            {
                if (type == EnumFileType.Sqlite)
                {
                    _dataBasePassWord = "<SQLITE_DB_PASSWORD>";
                }
                else if (type == EnumFileType.Access)
                {
                    _dataBasePassWord = "<ACCESS_DB_PASSWORD>";
                    return false;
                }
                password = _dataBasePassWord;
                // Replaces the accessors with SQLite ones; only SQLite files reach this line.
                CreateDBObject(type);
                var loadRst =
                    CorrectionDataManagerApiLayer.LoadDatabase(Lx.CSharp.Common.Other.Enum.DbType.COEF_SQLITEDB, fileName, password, out description,
                        out pixelCols, out pixelRows, out databaseType);
                if (loadRst != DBOperationType.Success)
                {
                    return false;
                }

                if (databaseType == AccessDatabaseType.Cabinet)
                {
                    CloseFullScreenDB(false); //无法确定哪两个为空！此处可能关闭新建的箱体sqlite数据库
                    CloseCabinetDB(false);
                    var cabLoadRst = CorrectionDataManagerApiLayer.LoadDatabase_CabinetSqlLite(fileName, password,
                        out description,
                        out pixelCols, out pixelRows, out databaseType);
                    if (cabLoadRst != CabinetDBOperateResType.Success)
                    {
                        return false;
                    }

                    // Sorted so that _cabinetId and GetCabinetCommonCorrectionCoefsFromFileNew
                    // take the same first name.
                    cabinetList =
                        CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(fileName, password);
                    cabinetList.Sort();

                }
                // Closes both databases without dropping the accessors; later reads reopen the
                // file through them.
                CloseDatabase(false);
                return true;
            }
        }




        /// <summary>
        /// ShowCustomMessageBox，通过Invoke作为跨线程UI控件的桥梁;
        /// 另外，为了既保持UI线程显示效果，也满足主叫方有等待返回值的需要，使用Control.Invoke(Delegate),而不是BeginInvoke（因为异步调用，无任何返回值）。
        /// 当然也可以考虑将UI控件的部分放置UI线程中，BeginInvoke(Action).至于Delegate与Action，就个人而言，前者会更直接些，擅长添加注释。
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        protected virtual DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            if (!InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            else
            {
                UC_CorrectionUIBase.ShowCustomMessageBoxDele showDele = ShowCustomMessageBox;
                return (DialogResult)Invoke(showDele, parent, msg, title, buttons, icon);
            }
        }

        /// <summary>
        /// Releases the old accessors first, which also removes the old subscription, so the
        /// completion handler is attached once to the new reader.
        /// </summary>
        private void CreateDBObject(EnumFileType dbType)
        {
            CloseDatabase(true);
            if (dbType == EnumFileType.Access)
            {
                _fullScreenAccessor = new FullScreenAccessor();
                _cabinetScreenAccssor = new CabinetScreenAccessor();
            }
            if (dbType == EnumFileType.Sqlite)
            {
                _fullScreenAccessor = new FullScreenSqliteHandler();
                _cabinetScreenAccssor = new CabinetSqliteHandler();
            }
            _fullScreenAccessor.ReadCoefsCompletedEvent += OnFullScreenReadCoefsCompletedEvent;
        }



        /// <summary>
        /// Closing always happens; with isSetNull the handler is detached before the reference is
        /// dropped.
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
        /// Closes the cabinet database, and with isSetNull also drops the accessor so
        /// updataLabelInfo skips its work until a new one is created.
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

        #endregion

        protected delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        /// <summary>
        /// On the UI thread it replaces any existing progress form and shows a new one modally, so
        /// the call blocks until CloseProcessForm closes it. From another thread it marshals with
        /// Invoke, which blocks that thread for the same time. Exceptions are logged.
        /// </summary>
        protected void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            try
            {
                if (!this.InvokeRequired)
                {
                    if (_processForm == null || _processForm.IsDisposed)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        _processForm.Dispose();
                    }
                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    _processForm.ShowDialog(this);
                }
                else
                {
                    ShowProcessFormDele showFormDele = new ShowProcessFormDele(ShowProcessForm);
                    this.Invoke(showFormDele, msg, isShowCancelButton);
                }

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        protected delegate void CloseProcessFormDele();
        /// <summary>
        /// 关闭提示性信息
        /// </summary>
        protected void CloseProcessForm()
        {
            if (_processForm != null)
            {
                if (!this.InvokeRequired)
                {
                    if (!_processForm.IsDisposed)
                    {
                        _processForm.Close();
                        _processForm.Dispose();
                        _processForm = null;
                    }
                }
                else
                {
                    try
                    {
                        CloseProcessFormDele closeFormDele = new CloseProcessFormDele(CloseProcessForm);
                        this.Invoke(closeFormDele);
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.ToString());
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 不想过多改动 因而使用这个转化器不满足高并发情况
        /// </summary>
        /// <returns></returns>
        private List<DeviceInfo> GetDeviceInfoList()
        {
            if (_serverProxy == null ||
            _serverProxy.EquipmentTable == null ||
            _serverProxy.EquipmentTable.Count == 0)
            {
                return null;
            }
            var deviceList = new List<DeviceInfo>();
            foreach (var key in _serverProxy.EquipmentTable.Keys)
            {
                {
                    deviceList.Add(
                        new DeviceInfo
                        {
                            Comport = key,
                            DeviceNumber = _serverProxy.EquipmentTable[key].EquipTypeCount,
                            IsChecked = false,
                            DeviceName =
                     Common.CustomTransform.GetDeviceTypeLanguage(Common.CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID))
                        });
                }
            }
            return deviceList;
        }
        private enum SendMode
        {
            /// <summary>
            /// 按通讯口下发
            /// </summary>
            SendComPort = 0,
            /// <summary>
            /// 按地址下发
            /// </summary>
            SendAddress = 1
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the port tab lists the devices from GetDeviceInfoList, the address tab
        /// holds the scan-board grid with its editing handlers, and the buttons are wired to the
        /// open, send and solidify handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.crystalButton_openDB = new CrystalButton();
            this.textBox_databaseName = new TextBox();
            this.label_databasePath = new Label();
            this.label_PixColnumInfo = new Label();
            this.label_PixRowInfo = new Label();
            this.label_pixelCols = new Label();
            this.label_pixelRows = new Label();
            this.crystalButton_SendDbFF = new CrystalButton();
            this.tabControl_ModeSelect = new TabControl();
            this.tabPage_comPort = new TabPage();
            this.panel4 = new Panel();
            this.checkBoxSelectAll = new CheckBox();
            this.dataGridViewDeviceList = new DataGridView();
            this.ColumnIsCheck = new DataGridViewCheckBoxColumn();
            this.ColumnComportName = new DataGridViewTextBoxColumn();
            this.ColumnDeviceName = new DataGridViewTextBoxColumn();
            this.ColumnDeviceNumber = new DataGridViewTextBoxColumn();
            this.tabPage_address = new TabPage();
            this.dataGridViewBaseEx_ScanBoard = new DataGridViewBaseEx();
            this.pnlNotice = new Panel();
            this.label_IndexFrom1 = new Label();
            this.label_Notice1 = new Label();
            this.label_Notice2 = new Label();
            this.label_Notice3 = new Label();
            this.label_CurrentSerialPort = new Label();
            this.comboBox_SerilPort = new ComboBoxWithTooltip();
            this.label1 = new Label();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.crystalButton_Solidify = new CrystalButton();
            this.tabControl_ModeSelect.SuspendLayout();
            this.tabPage_comPort.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceList)).BeginInit();
            this.tabPage_address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBaseEx_ScanBoard)).BeginInit();
            this.pnlNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_openDB
            // 
            this.crystalButton_openDB.AutoEllipsis = true;
            this.crystalButton_openDB.BackColor = Color.DodgerBlue;
            this.crystalButton_openDB.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_openDB.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_openDB.ButtonClickColor = Color.Green;
            this.crystalButton_openDB.ButtonCornorRadius = 5;
            this.crystalButton_openDB.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_openDB.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_openDB.ForeColor = Color.Black;
            this.crystalButton_openDB.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_openDB.IsButtonFoucs = false;
            this.crystalButton_openDB.Location = new Point(571, 19);
            this.crystalButton_openDB.Name = "crystalButton_openDB";
            this.crystalButton_openDB.Size = new Size(87, 28);
            this.crystalButton_openDB.TabIndex = 45;
            this.crystalButton_openDB.Text = "浏览";
            this.crystalButton_openDB.Transparency = 50;
            this.crystalButton_openDB.UseVisualStyleBackColor = false;
            this.crystalButton_openDB.Click += new EventHandler(this.crystalButton_openDB_Click);
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new Point(190, 23);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new Size(358, 21);
            this.textBox_databaseName.TabIndex = 44;
            // 
            // label_databasePath
            // 
            this.label_databasePath.AutoEllipsis = true;
            this.label_databasePath.Location = new Point(71, 26);
            this.label_databasePath.Name = "label_databasePath";
            this.label_databasePath.Size = new Size(113, 20);
            this.label_databasePath.TabIndex = 46;
            this.label_databasePath.Text = "选择数据库：";
            // 
            // label_PixColnumInfo
            // 
            this.label_PixColnumInfo.AutoEllipsis = true;
            this.label_PixColnumInfo.Location = new Point(71, 104);
            this.label_PixColnumInfo.Name = "label_PixColnumInfo";
            this.label_PixColnumInfo.Size = new Size(103, 20);
            this.label_PixColnumInfo.TabIndex = 54;
            this.label_PixColnumInfo.Text = "像素列数：";
            // 
            // label_PixRowInfo
            // 
            this.label_PixRowInfo.AutoEllipsis = true;
            this.label_PixRowInfo.Location = new Point(317, 104);
            this.label_PixRowInfo.Name = "label_PixRowInfo";
            this.label_PixRowInfo.Size = new Size(90, 20);
            this.label_PixRowInfo.TabIndex = 55;
            this.label_PixRowInfo.Text = "像素行数：";
            // 
            // label_pixelCols
            // 
            this.label_pixelCols.AutoEllipsis = true;
            this.label_pixelCols.Location = new Point(188, 104);
            this.label_pixelCols.Name = "label_pixelCols";
            this.label_pixelCols.Size = new Size(77, 20);
            this.label_pixelCols.TabIndex = 56;
            this.label_pixelCols.Text = "未知";
            // 
            // label_pixelRows
            // 
            this.label_pixelRows.AutoEllipsis = true;
            this.label_pixelRows.Location = new Point(425, 104);
            this.label_pixelRows.Name = "label_pixelRows";
            this.label_pixelRows.Size = new Size(121, 20);
            this.label_pixelRows.TabIndex = 57;
            this.label_pixelRows.Text = "未知";
            // 
            // crystalButton_SendDbFF
            // 
            this.crystalButton_SendDbFF.AutoEllipsis = true;
            this.crystalButton_SendDbFF.BackColor = Color.DodgerBlue;
            this.crystalButton_SendDbFF.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_SendDbFF.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_SendDbFF.ButtonClickColor = Color.Green;
            this.crystalButton_SendDbFF.ButtonCornorRadius = 5;
            this.crystalButton_SendDbFF.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_SendDbFF.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_SendDbFF.ForeColor = Color.Black;
            this.crystalButton_SendDbFF.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_SendDbFF.IsButtonFoucs = false;
            this.crystalButton_SendDbFF.Location = new Point(712, 550);
            this.crystalButton_SendDbFF.Name = "crystalButton_SendDbFF";
            this.crystalButton_SendDbFF.Size = new Size(87, 28);
            this.crystalButton_SendDbFF.TabIndex = 59;
            this.crystalButton_SendDbFF.Text = "发送";
            this.crystalButton_SendDbFF.Transparency = 50;
            this.crystalButton_SendDbFF.UseVisualStyleBackColor = false;
            this.crystalButton_SendDbFF.Click += new EventHandler(this.crystalButton_SendDbFF_Click);
            // 
            // tabControl_ModeSelect
            // 
            this.tabControl_ModeSelect.Controls.Add(this.tabPage_comPort);
            this.tabControl_ModeSelect.Controls.Add(this.tabPage_address);
            this.tabControl_ModeSelect.Location = new Point(50, 138);
            this.tabControl_ModeSelect.Name = "tabControl_ModeSelect";
            this.tabControl_ModeSelect.SelectedIndex = 0;
            this.tabControl_ModeSelect.Size = new Size(739, 395);
            this.tabControl_ModeSelect.TabIndex = 60;
            // 
            // tabPage_comPort
            // 
            this.tabPage_comPort.Controls.Add(this.panel4);
            this.tabPage_comPort.Location = new Point(4, 22);
            this.tabPage_comPort.Name = "tabPage_comPort";
            this.tabPage_comPort.Size = new Size(731, 369);
            this.tabPage_comPort.TabIndex = 1;
            this.tabPage_comPort.Text = "按通讯口发送";
            this.tabPage_comPort.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.checkBoxSelectAll);
            this.panel4.Controls.Add(this.dataGridViewDeviceList);
            this.panel4.Location = new Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(725, 363);
            this.panel4.TabIndex = 40;
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxSelectAll.Location = new Point(7, 340);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new Size(129, 16);
            this.checkBoxSelectAll.TabIndex = 38;
            this.checkBoxSelectAll.Text = "全选";
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxSelectAll.CheckedChanged += new EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // dataGridViewDeviceList
            // 
            this.dataGridViewDeviceList.AllowUserToAddRows = false;
            this.dataGridViewDeviceList.AllowUserToDeleteRows = false;
            this.dataGridViewDeviceList.AllowUserToResizeRows = false;
            this.dataGridViewDeviceList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewDeviceList.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 192, 0);
            dataGridViewCellStyle1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewDeviceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDeviceList.ColumnHeadersHeight = 30;
            this.dataGridViewDeviceList.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnIsCheck,
            this.ColumnComportName,
            this.ColumnDeviceName,
            this.ColumnDeviceNumber});
            this.dataGridViewDeviceList.Location = new Point(3, 3);
            this.dataGridViewDeviceList.Name = "dataGridViewDeviceList";
            this.dataGridViewDeviceList.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewDeviceList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDeviceList.RowTemplate.Height = 23;
            this.dataGridViewDeviceList.Size = new Size(717, 319);
            this.dataGridViewDeviceList.TabIndex = 37;
            // 
            // ColumnIsCheck
            // 
            this.ColumnIsCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnIsCheck.DataPropertyName = "Ischecked";
            this.ColumnIsCheck.FillWeight = 10.69374F;
            this.ColumnIsCheck.HeaderText = "选中";
            this.ColumnIsCheck.Name = "ColumnIsCheck";
            // 
            // ColumnComportName
            // 
            this.ColumnComportName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnComportName.DataPropertyName = "Comport";
            this.ColumnComportName.FillWeight = 32.08122F;
            this.ColumnComportName.HeaderText = "通信口";
            this.ColumnComportName.Name = "ColumnComportName";
            this.ColumnComportName.ReadOnly = true;
            // 
            // ColumnDeviceName
            // 
            this.ColumnDeviceName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceName.DataPropertyName = "DeviceName";
            this.ColumnDeviceName.FillWeight = 21.38748F;
            this.ColumnDeviceName.HeaderText = "设备";
            this.ColumnDeviceName.Name = "ColumnDeviceName";
            this.ColumnDeviceName.ReadOnly = true;
            // 
            // ColumnDeviceNumber
            // 
            this.ColumnDeviceNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceNumber.DataPropertyName = "DeviceNumber";
            this.ColumnDeviceNumber.FillWeight = 15.83756F;
            this.ColumnDeviceNumber.HeaderText = "设备个数";
            this.ColumnDeviceNumber.Name = "ColumnDeviceNumber";
            this.ColumnDeviceNumber.ReadOnly = true;
            // 
            // tabPage_address
            // 
            this.tabPage_address.BackColor = Color.AliceBlue;
            this.tabPage_address.Controls.Add(this.dataGridViewBaseEx_ScanBoard);
            this.tabPage_address.Controls.Add(this.pnlNotice);
            this.tabPage_address.Location = new Point(4, 22);
            this.tabPage_address.Name = "tabPage_address";
            this.tabPage_address.Padding = new Padding(3);
            this.tabPage_address.Size = new Size(731, 369);
            this.tabPage_address.TabIndex = 0;
            this.tabPage_address.Text = "按物理地址发送";
            // 
            // dataGridViewBaseEx_ScanBoard
            // 
            this.dataGridViewBaseEx_ScanBoard.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBaseEx_ScanBoard.DivideLineColor = Color.RoyalBlue;
            this.dataGridViewBaseEx_ScanBoard.DivideLineWidth = 1;
            this.dataGridViewBaseEx_ScanBoard.Dock = DockStyle.Top;
            this.dataGridViewBaseEx_ScanBoard.EnableHeadersVisualStyles = false;
            this.dataGridViewBaseEx_ScanBoard.Location = new Point(3, 3);
            this.dataGridViewBaseEx_ScanBoard.Name = "dataGridViewBaseEx_ScanBoard";
            this.dataGridViewBaseEx_ScanBoard.RowHeadersWidth = 51;
            this.dataGridViewBaseEx_ScanBoard.RowTemplate.Height = 23;
            this.dataGridViewBaseEx_ScanBoard.SelectCellBorderColor = Color.Transparent;
            this.dataGridViewBaseEx_ScanBoard.SelectCellHeaderColor = Color.FromArgb(255, 196, 123);
            this.dataGridViewBaseEx_ScanBoard.SelectCellLineWidth = 1;
            this.dataGridViewBaseEx_ScanBoard.Size = new Size(725, 157);
            this.dataGridViewBaseEx_ScanBoard.TabIndex = 2;
            this.dataGridViewBaseEx_ScanBoard.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewBaseEx_ScanBoard_CellValidating);
            this.dataGridViewBaseEx_ScanBoard.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewBaseEx_ScanBoard_CellValueChanged);
            this.dataGridViewBaseEx_ScanBoard.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewBaseEx_ScanBoard_EditingControlShowing);
            // 
            // pnlNotice
            // 
            this.pnlNotice.Controls.Add(this.label_IndexFrom1);
            this.pnlNotice.Controls.Add(this.label_Notice1);
            this.pnlNotice.Controls.Add(this.label_Notice2);
            this.pnlNotice.Controls.Add(this.label_Notice3);
            this.pnlNotice.Dock = DockStyle.Bottom;
            this.pnlNotice.Location = new Point(3, 191);
            this.pnlNotice.Name = "pnlNotice";
            this.pnlNotice.Size = new Size(725, 175);
            this.pnlNotice.TabIndex = 16;
            // 
            // label_IndexFrom1
            // 
            this.label_IndexFrom1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_IndexFrom1.AutoEllipsis = true;
            this.label_IndexFrom1.BackColor = Color.Transparent;
            this.label_IndexFrom1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_IndexFrom1.Location = new Point(12, 9);
            this.label_IndexFrom1.Name = "label_IndexFrom1";
            this.label_IndexFrom1.Size = new Size(447, 20);
            this.label_IndexFrom1.TabIndex = 15;
            this.label_IndexFrom1.Text = "所有序号均从1开始,*表示全部。";
            // 
            // label_Notice1
            // 
            this.label_Notice1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_Notice1.BackColor = Color.Transparent;
            this.label_Notice1.Location = new Point(12, 35);
            this.label_Notice1.Name = "label_Notice1";
            this.label_Notice1.Size = new Size(447, 40);
            this.label_Notice1.TabIndex = 12;
            this.label_Notice1.Text = "1.若接收卡位置设置为:1-*-*,表示第一个发送卡的全部接收卡;";
            this.label_Notice1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Notice2
            // 
            this.label_Notice2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_Notice2.BackColor = Color.Transparent;
            this.label_Notice2.Location = new Point(12, 83);
            this.label_Notice2.Name = "label_Notice2";
            this.label_Notice2.Size = new Size(447, 40);
            this.label_Notice2.TabIndex = 13;
            this.label_Notice2.Text = "2.若接收卡位置设置为:1-1-*,表示第一个发送卡的第一个网口的全部接收卡;";
            this.label_Notice2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Notice3
            // 
            this.label_Notice3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_Notice3.BackColor = Color.Transparent;
            this.label_Notice3.Location = new Point(12, 130);
            this.label_Notice3.Name = "label_Notice3";
            this.label_Notice3.Size = new Size(447, 40);
            this.label_Notice3.TabIndex = 14;
            this.label_Notice3.Text = "3.若接收卡位置设置为:1-1-1,表示第一个发送卡的第一个网口的第一个接收卡;";
            this.label_Notice3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new Point(61, 67);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new Size(113, 20);
            this.label_CurrentSerialPort.TabIndex = 62;
            this.label_CurrentSerialPort.Text = "当前操作通信口:";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new Point(190, 64);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new Size(358, 20);
            this.comboBox_SerilPort.TabIndex = 61;
            this.comboBox_SerilPort.SelectedIndexChanged += new EventHandler(this.comboBox_SerilPort_SelectedIndexChanged_1);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new Point(568, 67);
            this.label1.Name = "label1";
            this.label1.Size = new Size(221, 20);
            this.label1.TabIndex = 63;
            this.label1.Text = "注：按物理地址发送请选择此处通讯口";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Ischecked";
            this.dataGridViewCheckBoxColumn1.FillWeight = 10.69374F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "选中";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Comport";
            this.dataGridViewTextBoxColumn1.FillWeight = 32.08122F;
            this.dataGridViewTextBoxColumn1.HeaderText = "通信口";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DeviceName";
            this.dataGridViewTextBoxColumn2.FillWeight = 21.38748F;
            this.dataGridViewTextBoxColumn2.HeaderText = "设备";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "DeviceNumber";
            this.dataGridViewTextBoxColumn3.FillWeight = 15.83756F;
            this.dataGridViewTextBoxColumn3.HeaderText = "设备个数";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // crystalButton_Solidify
            // 
            this.crystalButton_Solidify.AutoEllipsis = true;
            this.crystalButton_Solidify.BackColor = Color.DodgerBlue;
            this.crystalButton_Solidify.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Solidify.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Solidify.ButtonClickColor = Color.Green;
            this.crystalButton_Solidify.ButtonCornorRadius = 5;
            this.crystalButton_Solidify.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Solidify.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Solidify.ForeColor = Color.Black;
            this.crystalButton_Solidify.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Solidify.IsButtonFoucs = false;
            this.crystalButton_Solidify.Location = new Point(595, 550);
            this.crystalButton_Solidify.Name = "crystalButton_Solidify";
            this.crystalButton_Solidify.Size = new Size(87, 28);
            this.crystalButton_Solidify.TabIndex = 64;
            this.crystalButton_Solidify.Text = "固化";
            this.crystalButton_Solidify.Transparency = 50;
            this.crystalButton_Solidify.UseVisualStyleBackColor = false;
            this.crystalButton_Solidify.Click += new EventHandler(this.crystalButton_Solidify_Click);
            // 
            // Frm_AbsCustomSendFF
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(849, 611);
            this.Controls.Add(this.crystalButton_Solidify);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_CurrentSerialPort);
            this.Controls.Add(this.comboBox_SerilPort);
            this.Controls.Add(this.tabControl_ModeSelect);
            this.Controls.Add(this.crystalButton_SendDbFF);
            this.Controls.Add(this.label_PixColnumInfo);
            this.Controls.Add(this.label_PixRowInfo);
            this.Controls.Add(this.label_pixelCols);
            this.Controls.Add(this.label_pixelRows);
            this.Controls.Add(this.crystalButton_openDB);
            this.Controls.Add(this.textBox_databaseName);
            this.Controls.Add(this.label_databasePath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AbsCustomSendFF";
            this.Text = "单箱体数据库广播下发";
            this.Load += new EventHandler(this.Frm_AbsCustomSendFF_Load);
            this.tabControl_ModeSelect.ResumeLayout(false);
            this.tabPage_comPort.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceList)).EndInit();
            this.tabPage_address.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBaseEx_ScanBoard)).EndInit();
            this.pnlNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CrystalButton crystalButton_openDB;
        private TextBox textBox_databaseName;
        private Label label_databasePath;
        private Label label_PixColnumInfo;
        private Label label_PixRowInfo;
        private Label label_pixelCols;
        private Label label_pixelRows;
        private CrystalButton crystalButton_SendDbFF;
        private TabControl tabControl_ModeSelect;
        private TabPage tabPage_comPort;
        private Panel panel4;
        private CheckBox checkBoxSelectAll;
        private DataGridView dataGridViewDeviceList;
        private DataGridViewCheckBoxColumn ColumnIsCheck;
        private DataGridViewTextBoxColumn ColumnComportName;
        private DataGridViewTextBoxColumn ColumnDeviceName;
        private DataGridViewTextBoxColumn ColumnDeviceNumber;
        private TabPage tabPage_address;
        private DataGridViewBaseEx dataGridViewBaseEx_ScanBoard;
        private Panel pnlNotice;
        private Label label_IndexFrom1;
        private Label label_Notice1;
        private Label label_Notice2;
        private Label label_Notice3;
        private Label label_CurrentSerialPort;
        private ComboBoxWithTooltip comboBox_SerilPort;
        private Label label1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private CrystalButton crystalButton_Solidify;

        #endregion
    }
}
