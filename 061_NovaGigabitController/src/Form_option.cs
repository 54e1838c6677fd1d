/*
 * Dialog that picks a serial port from the proxy's equipment table, lists the screens configured
 * on that port, reads one screen's scanner record time and offers a button that zeroes it.
 * Selection drives everything: Load fills the port box, selecting a port fills the screen list,
 * and selecting a screen starts a background read and then shows a modal progress dialog. The
 * worker thread sends the read and blocks on an AutoResetEvent. The request callback is marshalled
 * to the UI thread, updates the text box and sets the event. If no time was obtained, the worker
 * retries once through a redundant backup sender and then closes the progress dialog. Clearing
 * sends a write to every port address of the screen and to each mapped backup sender, without
 * waiting for replies.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

namespace Nova.GigabitController
{
    public partial class Form_option : Form
    {
        /// <summary>
        /// 代理对象
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 选择的串口名字
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 显示屏列表
        /// </summary>
        private List<ILEDDisplayInfo> LEDDisplayInfoList { get; set; }

        /// <summary>
        /// 本机连接的所有显示屏配置
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set { _allCommPortLedDisplayDic = value; }
        }

        private SyveTra.GigabitSystem.UI.Form_ProcessingEx _ProcessingEx;

        private string proxyLanguageName;

        /// <summary>
        /// Prefix for list entries such as "显示屏1"; UpdateLanguage replaces this initial value from
        /// the language table, or with "屏" when the lookup fails.
        /// </summary>
        private string ScreenText = "显示屏";

        /// <summary>
        /// Filled from the "Form_option_String" section in UpdateLanguage; every localized text
        /// shown by this form is looked up here, with a built-in Chinese fallback at each use.
        /// </summary>
        private Hashtable HsLangTable = new Hashtable();

        /// <summary>
        /// Static, so one progress-dialog slot is shared by every instance of this form;
        /// SetProcCtrlText replaces it and CloseProcessForm closes it.
        /// </summary>
        protected static SyveTra.GigabitSystem.UI.Form_ProcessingEx _frmProc = null;

        /// <summary>
        /// Starts unsignalled; ReadScannerRecord resets and waits on it, and the reply handler sets
        /// it after each reply has been processed on the UI thread.
        /// </summary>
        private AutoResetEvent locker = new AutoResetEvent(false);

        /// <summary>
        /// 本机所有的显示屏配置
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        /// <summary>
        /// 记录最后传的模态窗结果
        /// </summary>
        private DialogResult _lastDialogRes = DialogResult.Cancel;

        /// <summary>
        /// 语言文件呢
        /// </summary>
        private string languageFile = string.Empty;

        /// <summary>
        /// 冗余信息
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();

        /// <summary>
        /// 窗口
        /// </summary>
        /// <param name="serverProxy">串口设备代理</param>
        /// <param name="selectedPortName">串口名字</param>
        /// <param name="allCommPortLedDisplayDic">本机连接的所有显示屏配置</param>
        /// <param name="langFileName">语言文件名字</param>
        /// <param name="proxyLangName">串口设备返回的语言</param>
        /// <param name="font">字体</param>
        public Form_option(ILCTServerBaseProxy serverProxy, string selectedPortName, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic, string langFileName, string proxyLangName, Font font)
        {
            // Controls are created first because UpdateLanguage is handed this form, and the port
            // and screen handlers later fill these controls.
            InitializeComponent();
            this.UpdateLanguage(langFileName, proxyLangName);
            this.UpdateFont(font);
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
            _allCommPortLedDisplayDic = allCommPortLedDisplayDic;
            _senderRedundancyDic = senderRedundancyDic;
            // Must run after the language is loaded and the display dictionary is assigned.
            // Setting SelectedIndex fires the port handler, which uses ScreenText and
            // AllCommPortLedDisplayDic. It runs on Load, so the form has a handle before the
            // reading dialog is shown.
            this.Load += (s, ev) => InitiaData();
            _ProcessingEx = new Form_ProcessingEx();
        }

        /// <summary>
        /// Ignores the font it is given and always returns true.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            return true;
        }

        /// <summary>
        /// Stores the proxy language name, applies the language file to this form, then loads the
        /// string table that ScreenText and the time texts are read from.
        /// </summary>
        private bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            this.proxyLanguageName = proxyLangName;
            // 加载语言
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_option_String", out this.HsLangTable);

            if (!CustomTransform.GetLanguageString("Screen", this.HsLangTable, out ScreenText))
            {
                ScreenText = "屏";
            }

            return true;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitiaData()
        {
            // With a null proxy the port box is left untouched and no read happens. Otherwise the
            // equipment table keys are copied into the box, and selecting index 0 fires the port
            // handler, which chains on to the screen handler and the first read.
            if (null != _serverProxy) // 保证连接成功才能获取服务进程代理
            {
                string[] tempStrings = new string[_serverProxy.EquipmentTable.Keys.Count];
                _serverProxy.EquipmentTable.Keys.CopyTo(tempStrings, 0);
                comboBox_SerilPort.Items.Clear();
                for (int m = 0; m < tempStrings.Length; m++)
                {
                    comboBox_SerilPort.Items.Add(tempStrings[m]);
                }

                if (tempStrings.Length > 0)
                {
                    comboBox_SerilPort.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 读取雾航记录时间
        /// </summary>
        /// <param name="portAddrList"></param>
        private void ReadScannerRecord(List<ScreenPortAddrInfo> portAddrList)
        {
            // Runs on a thread-pool thread. Only the first address is read, and the caller returns
            // earlier when the list is empty, so index 0 exists.
            ScreenPortAddrInfo portAddr = portAddrList[0];

            byte senderIndex = portAddr.SenderIndex;
            byte portIndex = portAddr.PortIndex;

            // Clears any signal left by an earlier reply (including clear-button write replies),
            // so the wait below can only end on this request's callback or its timeout.
            locker.Reset();

            PackageRequestReadData packageRequestReadStandardProtocolVerion = TGProtocolParser.ReadScannerRecordTime(_selectedPortName, senderIndex, portIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerRecordTime", null, CompleteRequestDealing);
            // A failed send is only logged; the wait below still runs and, without a callback,
            // ends at its timeout.
            if (!_serverProxy.SendRequestReadData(packageRequestReadStandardProtocolVerion))
            {
                SystemLogCtrl.Info("SendRequestWriteData False");
            }

            // Waits at most twice the command timeout. Whether the wait timed out is not checked;
            // success is judged only from textBox_ScreenTime.Tag below.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false); // 等待超时时间两倍后
            // Finds the pair list for the current port, or null when the port has no redundancy
            // entry.
            List<SenderRedundancyInfo> redundancyList = _senderRedundancyDic.Where(a => a.Key == _selectedPortName).Select(a => a.Value).FirstOrDefault();

            // Tag is cleared before each read and set only by a successful one, so null here means
            // the main sender gave no usable time. In that case the read is retried once through
            // the backup sender mapped to the same main sender and port.
            if (textBox_ScreenTime.Tag == null && redundancyList != null)
            {
                // Takes the first pair whose main sender and port match the address just read.
                var sender = redundancyList.FirstOrDefault(a => a.MasterSenderIndex == senderIndex && a.MasterPortIndex == portIndex);
                if (sender != null)
                {
                    senderIndex = sender.SlaveSenderIndex;
                    portIndex = sender.SlavePortIndex;
                    packageRequestReadStandardProtocolVerion = TGProtocolParser.ReadScannerRecordTime(_selectedPortName, senderIndex, portIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerRecordTime", null, CompleteRequestDealing);
                    if (!_serverProxy.SendRequestReadData(packageRequestReadStandardProtocolVerion))
                    {
                        SystemLogCtrl.Info("SendRequestWriteData False");
                    }
                    locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false); // 等待超时时间两倍后
                }
            }

            // Closes the progress dialog with OK whatever the read outcome was; the text box
            // already shows either the time or the "unknown" text.
            this.CloseProcessForm(DialogResult.OK);
        }

        /// <summary>
        /// 请求完成回调
        /// </summary>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // The reply can arrive on a non-UI thread. Invoke reruns this handler synchronously on
            // the UI thread, so the text box is updated there, and locker is set only after that
            // update is done.
            if (!this.InvokeRequired)
            {
                string strTag = e.Request.Tag;
                ReadReadHwDisplayFlagCompleteRequest(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
            }
            else
            {
                CompletePackageRequestEventHandler dele = CompleteRequestDealing;
                this.Invoke(dele, new object[] { sender, e });

            }
        }

        /// <summary>
        /// The tag string given when the request was built picks the branch. The reply fails if any
        /// of the ack, communication or package results is not ok.
        /// </summary>
        private void ReadReadHwDisplayFlagCompleteRequest(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            string strRecordTimeSet = string.Empty;

            if (ackType != AckResults.ok || comRes != CommResults.Ok || packageRes != PackageResults.ok)
            {
                // A failed read shows the localized "unknown" text and leaves Tag null, and that
                // null is what sends ReadScannerRecord to the backup sender.
                if (strTag == "ReadScannerRecordTime") // 读取雾航记录时间
                {
                    string tempString = string.Empty;
                    if (!CustomTransform.GetLanguageString("RecordTimeUnkonw", this.HsLangTable, out tempString))
                    {
                        tempString = "未知";
                    }
                    textBox_ScreenTime.Text = tempString;
                    textBox_ScreenTime.Tag = null;
                }
                else if (strTag == "SetScannerRecordTime") // 设置雾航记录时间
                {
                    // no Code
                }
            }
            else // 成功处理
            {
                if (strTag == "ReadScannerRecordTime") // 读取雾航记录时间
                {
                    int clearTime;
                    // The parsed value is in minutes. If parsing fails, Text and Tag stay as the
                    // screen handler left them (empty and null), so the retry still happens.
                    bool res = TGProtocolParser.ParseScannerRecordTime((PackageRequestReadData)pack, out clearTime);

                    // 过滤错误清零时间
                    if (clearTime < 0)
                    {
                        clearTime = 0;
                    }

                    if (res)
                    {
                        string tempString = string.Empty;
                        string time = string.Empty;
                        // Example: 1500 minutes gives Days 1, Hours 1, Minutes 0, shown as "1 天
                        // 1 小时   0 分钟". Days is not capped, so long runs show large day counts.
                        TimeSpan ts = TimeSpan.FromMinutes(clearTime);

                        time = ts.Days.ToString();
                        if (!CustomTransform.GetLanguageString("RecordTimeDays", this.HsLangTable, out tempString))
                        {
                            tempString = "天  ";
                        }
                        time += " " + tempString;

                        if (!CustomTransform.GetLanguageString("RecordTimeHours", this.HsLangTable, out tempString))
                        {
                            tempString = "小时  ";
                        }
                        time += " " + ts.Hours.ToString() + " " + tempString;

                        if (!CustomTransform.GetLanguageString("RecordTimeMinutes", this.HsLangTable, out tempString))
                        {
                            tempString = "分钟";
                        }
                        time += " " + ts.Minutes.ToString() + " " + tempString;
                        textBox_ScreenTime.Text = time;
                        // A non-null Tag marks a successful read for the check in
                        // ReadScannerRecord.
                        textBox_ScreenTime.Tag = time;
                    }
                }
                else if (strTag == "SetScannerRecordTime") // 设置雾航记录时间
                {
                    // A successful write shows zero days, hours and minutes without reading the
                    // device again. Main and backup replies each rewrite the same text, and Tag is
                    // left unchanged.
                    string tempString = string.Empty;

                    if (!CustomTransform.GetLanguageString("RecordTimeDays", this.HsLangTable, out tempString))
                    {
                        tempString = "天  ";
                    }
                    strRecordTimeSet = strRecordTimeSet + " 0 " + tempString;

                    if (!CustomTransform.GetLanguageString("RecordTimeHours", this.HsLangTable, out tempString))
                    {
                        tempString = "小时  ";
                    }
                    strRecordTimeSet = strRecordTimeSet + " 0 " + tempString;

                    if (!CustomTransform.GetLanguageString("RecordTimeMinutes", this.HsLangTable, out tempString))
                    {
                        tempString = "分钟";
                    }
                    strRecordTimeSet = strRecordTimeSet + " 0 " + tempString;

                    textBox_ScreenTime.Text = strRecordTimeSet;
                }
            }

            // Reached for every reply and every tag, so write replies also signal the event;
            // ReadScannerRecord resets it before each read so such a leftover signal is not taken
            // as a read reply.
            locker.Set();
        }


        #region --触发事件

        /// <summary>
        /// 串口变化
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty port name leaves the screen list and selection as they were.
            if (string.IsNullOrEmpty(comboBox_SerilPort.Text))
            {
                return;
            }
            _selectedPortName = comboBox_SerilPort.Text;
            // For a port with no configured screens, the screen list is cleared.
            if ((AllCommPortLedDisplayDic != null) && (AllCommPortLedDisplayDic.ContainsKey(_selectedPortName)))
            {
                // A null or empty list for the port leaves the screen list empty, so no read
                // starts.
                LEDDisplayInfoList = AllCommPortLedDisplayDic[this._selectedPortName];
                this.listBox_screenlist.Items.Clear();
                if (null != LEDDisplayInfoList && LEDDisplayInfoList.Count > 0)
                {
                    for (int m = 0; m < LEDDisplayInfoList.Count; m++)
                    {
                        string strDisplay = ScreenText + (m + 1).ToString();
                        this.listBox_screenlist.Items.Add(strDisplay);
                    }

                    // Selecting the first entry fires listBox_screenlist_SelectedIndexChanged,
                    // which starts the read for screen 1.
                    listBox_screenlist.SelectedIndex = 0;
                }
            }
            else
            {
                LEDDisplayInfoList = null;
                this.listBox_screenlist.Items.Clear();
            }
        }

        /// <summary>
        /// 立即清零按钮点击事件
        /// </summary>
        private void crystalButton_settime_Click(object sender, EventArgs e)
        {
            // With no screen selected the button does nothing.
            if (listBox_screenlist.SelectedIndex < 0)
            {
                return;
            }
            List<ScreenPortAddrInfo> portAddrList;
            // The list box index is used directly as an index into LEDDisplayInfoList, because
            // entries were added in that list's order.
            LEDDisplayInfoList[listBox_screenlist.SelectedIndex].GetScreenPortAddrInfo(out portAddrList);

            foreach (var addrinfo in portAddrList)
            {
                // One write per port address, sent to the scan-board broadcast address; the result
                // of this send is not checked or logged, unlike the backup write below.
                PackageRequestWriteData packageRequestWriteStandardProtocolVerion = TGProtocolParser.SetScannerRecordTime(this._selectedPortName, addrinfo.SenderIndex, addrinfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerRecordTime", false, null, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(packageRequestWriteStandardProtocolVerion);

                List<SenderRedundancyInfo> redundancyList = _senderRedundancyDic.Where(a => a.Key == _selectedPortName).Select(a => a.Value).FirstOrDefault();
                if (redundancyList != null)
                {
                    // The backup sender mapped to the same main sender and port is zeroed as well,
                    // so both paths hold the cleared time.
                    var slaveSender = redundancyList.FirstOrDefault(a => a.MasterSenderIndex == addrinfo.SenderIndex && a.MasterPortIndex == addrinfo.PortIndex);
                    if (slaveSender != null)
                    {
                        PackageRequestWriteData packageRequestWrite = TGProtocolParser.SetScannerRecordTime(this._selectedPortName, slaveSender.SlaveSenderIndex, slaveSender.SlavePortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerRecordTime", false, null, CompleteRequestDealing);
                        if (!_serverProxy.SendRequestWriteData(packageRequestWrite))
                        {
                            SystemLogCtrl.Info("SendRequestWriteData False");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 列表项改变
        /// </summary>
        private void listBox_screenlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on user clicks and also when the port handler selects index 0.
            if (listBox_screenlist.SelectedIndex < 0)
            {
                return;
            }
            List<ScreenPortAddrInfo> portAddrList;
            LEDDisplayInfoList[listBox_screenlist.SelectedIndex].GetScreenPortAddrInfo(out portAddrList);

            // A screen with no port address keeps the previous time text, because the return comes
            // before Text and Tag are cleared.
            if (portAddrList.Count == 0)
            {
                return;
            }

            string strMsgBox = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(HsLangTable, "Reading", "读取中……");

            // Tag is cleared before the worker starts, so the worker's null check sees only the
            // outcome of this read.
            textBox_ScreenTime.Tag = null;
            textBox_ScreenTime.Text = string.Empty;
            Action act = new Action(() => { ReadScannerRecord(portAddrList); });
            // The read starts before the dialog opens. The worker blocks on locker while
            // ShowDialog below keeps pumping UI messages, so the callback's Invoke can still run
            // on the UI thread.
            Task.Factory.StartNew(act);

            // Blocks the UI handler until CloseProcessForm closes the dialog from the worker.
            this.SetProcCtrlText(strMsgBox, false);
        }
        #endregion

        #region ---------------------提示处理框-----------------

        /// <summary>
        /// 功能集中在此函数 ：专门设置提示进度窗口（带CANCEL按钮）
        /// </summary>
        /// <param name="text">提示文字</param>
        /// <param name="showCancelButton">是否显示取消按键标志真显示，假不显示</param>
        protected virtual DialogResult SetProcCtrlText(string text, bool showCancelButton)
        {
            // On the UI thread, an open dialog is closed and disposed, a new one is made and shown
            // modally, and its result is returned once it closes. From another thread the call is
            // run on the UI thread through Invoke, and the caller waits for that result.
            if (!this.InvokeRequired)
            {
                if (null != _frmProc && !_frmProc.IsDisposed)
                {
                    _frmProc.DialogResult = DialogResult.OK;
                    _frmProc.Close();
                    _frmProc.Dispose();
                }

                _frmProc = new Form_ProcessingEx();
                _frmProc.IsShowCancelButton = showCancelButton;
                _frmProc.ProcessText = text;
                _frmProc.TopMost = true;
                _frmProc.StartPosition = FormStartPosition.CenterParent;
                return _frmProc.ShowDialog(this.ParentForm);
            }
            else
            {
                SetProcCtrlTextDele dele = SetProcCtrlText;
                DialogResult retDelg = (DialogResult)this.Invoke(dele, new object[] { text, showCancelButton });
                return retDelg;
            }
        }

        /// <summary>
        /// 关闭处理的窗口委托
        /// </summary>
        protected delegate void CloseProcessFormDele(DialogResult dlgRes);

        /// <summary>
        /// 设置处理框的文本委托
        /// </summary>
        /// <param name="text">处理文本</param>
        public delegate DialogResult SetProcCtrlTextDele(string text, bool showCancelButton);

        /// <summary>
        /// 关闭处理的窗口
        /// </summary>
        /// <param name="dlgRes">模态框的返回结果</param>
        protected void CloseProcessForm(DialogResult dlgRes)
        {
            // Marshals to the UI thread when needed. If a live dialog exists, its DialogResult is
            // set and it is closed; otherwise the result is only recorded. Any exception is logged
            // and not rethrown.
            try
            {
                if (!this.InvokeRequired)
                {
                    if (null != _frmProc && !_frmProc.IsDisposed)
                    {
                        // The same value goes into _lastDialogRes and the dialog's DialogResult,
                        // and that value becomes the return value of the ShowDialog call that
                        // opened it.
                        _lastDialogRes = _frmProc.DialogResult = dlgRes;
                        _frmProc.Close();
                    }
                    else
                    {
                        _lastDialogRes = dlgRes;
                    }
                }
                else
                {
                    CloseProcessFormDele dele = CloseProcessForm;
                    this.Invoke(dele, new object[] { dlgRes });
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                SystemLogCtrl.Error("UC_CorrectionBase:CloseProcessForm:Tag:" + ex.Message + ":Ex:" + ex.StackTrace);
            }
        }

        #endregion
    }
}
