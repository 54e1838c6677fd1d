/*
 * Reads and sets thermal compensation (an on/off switch and a strength value) on receiving cards
 * reached through ServerProxy over the selected communication port, and can solidify the settings.
 * Setting AllCommPortLedDisplayDic fills the port list and selects the first port. That runs
 * comboBox_SerilPort_SelectedIndexChanged, which finds the first alive scanner, reads the card's
 * function list into the version flags, sets up the controls and reads back the switch and
 * strength. Read-back and solidify run on worker tasks while a modal progress form is open. Their
 * UI updates go back to the UI thread through InvokeRequired checks, and the form state they share
 * is the version flags, IsOpen, _isLoading and SelectedPortName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;
using LCT.Utils.Models;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.ThermalCompensation;
using SyveTra.GigabitSystem.ThermalCompensation.Properties;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace ThermalCompensation
{
    /// <summary>
    /// 热力补偿界面类
    /// </summary>
    public partial class Frm_ThermalCompensation : Form
    {
        #region 属性字段
        /// <summary>
        /// 热力补偿开关地址
        /// </summary>
        private const int HeatCompEnableAddress = 0x020001F9;

        /// <summary>
        /// 热力补偿强度地址
        /// </summary>
        private const int HeatCompStrengthAddress = 0x020001FA;

        /// <summary>
        /// 固化命令地址
        /// </summary>
        private const int SolidifyAddress = 0x01000011;

        /// <summary>
        /// Flash操作地址
        /// </summary>
        private const int FlashOperationAddress = 0x010000A8;

        /// <summary>
        /// 是否支持热力补偿V2.0
        /// </summary>
        private bool _heatCompensationV2;

        /// <summary>
        /// 是否支持热力补偿V2.1
        /// </summary>
        private bool _heatCompensationV2_1;

        /// <summary>
        /// 是否支持热力补偿V3
        /// </summary>
        private bool _heatCompensationV3;

        /// <summary>
        /// 是否正在读取数据
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// 多语言表，外面传入
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// The switch state as last read from a card or toggled by the user; it picks the button
        /// image and the byte that is sent, 81 (0x51) for on and 80 for off.
        /// </summary>
        private bool IsOpen = false;

        /// <summary>
        /// 当前通信口下第一个可用的接收卡位置
        /// </summary>
        private Common.FirstLinkPosition _boardPosition_port;

        /// <summary>
        /// 进度条窗口
        /// </summary>
        protected Form_ProcessingEx _processForm;
        #endregion
        #region 公开属性

        /// <summary>
        /// 获取或设置 服务代理对象。
        /// </summary>
        /// <value>
        /// 服务代理对象。
        /// </value>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get;
            set;
        }

        /// <summary>
        /// The displays on the selected port. Element 0 is the display passed to the alive-scanner
        /// polls, and the list is replaced when another port is chosen.
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// 获取或设置 LED显示屏名称。
        /// </summary>
        /// <value>
        /// LED显示屏名称。
        /// </value>, 只有当前选中的端口的显示屏信息
        public List<ILEDDisplayInfo> LEDDisplayInfo
        {
            get { return _ledDisplayInfoList; }
            set
            {
                // The list is stored first so the topology control and later polls see the same
                // instance.
                _ledDisplayInfoList = value;

                if (this.uC_TopologicalTransmission2 != null)
                {
                    this.uC_TopologicalTransmission2.LedDisplayInfoList = _ledDisplayInfoList;
                }
            }
        }

        /// <summary>
        /// Keyed by communication port name, holding that port's displays; the port-change handler
        /// reads the selected port's list from here.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        /// <summary>
        /// 所有端口下的所有显示屏信息
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set
            {
                // The dictionary is stored even when ServerProxy is null, but in that case the
                // port list is left unchanged.
                _allCommPortLedDisplayDic = value;
                if (ServerProxy != null)
                {
                    string[] keys;
                    // Clearing before refilling keeps stale ports out. A later SelectedIndex
                    // assignment is what starts the hardware read.
                    this.comboBox_SerilPort.Items.Clear();
                    // The equipment table is read only while holding ServerProxy.EquimentObject,
                    // and its keys are copied into an array before use.
                    lock (ServerProxy.EquimentObject)
                    {
                        keys = new string[ServerProxy.EquipmentTable.Keys.Count];
                        ServerProxy.EquipmentTable.Keys.CopyTo(keys, 0);
                        for (int i = 0; i < keys.Length; i++)
                        {
                            // Only equipment whose ModuleID passes
                            // CustomTransform.IsSystemController becomes a selectable port.
                            if (CustomTransform.IsSystemController(ServerProxy.EquipmentTable[keys[i]].ModuleID))
                                this.comboBox_SerilPort.Items.Add(keys[i]);
                        }
                    }
                    // Choosing index 0 raises SelectedIndexChanged, which does the first read.
                    // With no matching port nothing is selected and no read happens.
                    if (this.comboBox_SerilPort.Items.Count > 0)
                        this.comboBox_SerilPort.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 选中的通信口
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            // Set from the combo text on port change; every send, read, poll and solidify call
            // uses it as the port.
            get;
            set;
        }
        #endregion
        // ReSharper disable once FieldCanBeMadeReadOnly.Local
        private ScanFunctionList _sanFunctionList = new ScanFunctionList();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_ThermalCompensation()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 界面UI事件

        /// <summary>
        /// InitiUI only resolves the first alive link. The full version check and read happen when
        /// a port is selected.
        /// </summary>
        private void Frm_ThermalCompensation_Load(object sender, EventArgs e)
        {
            this.InitiUI();
            // ServerProxy is checked first so EquipmentTable is never read through a null proxy.
            // With no proxy or no equipment, passing true disables every control and shows the
            // unsupported tip.
            if (this.ServerProxy == null || this.ServerProxy.EquipmentTable.Count == 0)
            {
                this.ControlIsEnable(true);
            }
        }
        #endregion

        /// <summary>
        /// Applies the language file to the form's controls and loads the string table that every
        /// message lookup uses. When a lookup returns false, each caller falls back to its built-in
        /// Chinese text.
        /// </summary>
        public void UpdateLanguage(string langFileName, string proPath)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ThermalCompensationString", out _hsLangTable);
            this.uC_TopologicalTransmission2.UpdateLanguage(proPath, null);
        }
        /// <summary>
        /// 改变通信口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the current display list is null or empty, the else branch disables everything
            // and nothing is read.
            this.SelectedPortName = this.comboBox_SerilPort.Text;
            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
            {
                if (this.AllCommPortLedDisplayDic != null && this.AllCommPortLedDisplayDic.ContainsKey(this.SelectedPortName))
                {
                    // The selected port's own display list replaces the current one, and SetScreen
                    // redraws the topology control with it. If the port has no entry, the old list
                    // is kept.
                    _ledDisplayInfoList = this.AllCommPortLedDisplayDic[this.SelectedPortName];

                    if (this.uC_TopologicalTransmission2 != null)
                    {
                        this.uC_TopologicalTransmission2.LedDisplayInfoList = _ledDisplayInfoList;
                        this.uC_TopologicalTransmission2.SetScreen();
                    }
                }
                // This runs on the UI thread, and GetAliveScan blocks it for up to 20000 ms while
                // waiting for the poll.
                var packInfo = GetAliveScan(ServerProxy, this.SelectedPortName, _ledDisplayInfoList.Count > 0 ? _ledDisplayInfoList[0] : null);
                if (packInfo != null)
                {
                    // The first alive scanner is stored as the position used for the version check
                    // and the read-back below.
                    _boardPosition_port = new Common.FirstLinkPosition();
                    _boardPosition_port.SenderIndex = packInfo.Sender;
                    _boardPosition_port.PortIndex = packInfo.Port;
                    _boardPosition_port.ScanBdIndex = packInfo.Scanner;
                }
                else
                {
                    this.ControlIsEnable(true);
                    SystemLogCtrl.Info("初始化界面获取link失败！");
                    return;
                }
                // ReadOpenAndValue sets the three version flags and the enabled state of the
                // controls. It returns false when the card supports none of the versions, and the
                // early return below then leaves everything disabled.
                if (this.ReadOpenAndValue((byte)_boardPosition_port.SenderIndex, (byte)_boardPosition_port.PortIndex, _boardPosition_port.ScanBdIndex))
                {
                    int percentage;
                    // Reads the strength (only for V2 or V2.1 without V3) and the switch. The
                    // switch result goes to IsOpen and the button image; the return value is not
                    // used here.
                    this.ControlButtonIsEnable((byte)_boardPosition_port.SenderIndex, (byte)_boardPosition_port.PortIndex, (byte)_boardPosition_port.ScanBdIndex, out percentage);
                    // The raw 0 to 255 strength is shown only when V2 or V2.1 is supported and V3
                    // is not; V3 cards keep the strength inputs locked.
                    if ((_heatCompensationV2 || _heatCompensationV2_1) && !_heatCompensationV3)
                    {
                        this.ChangePercentageValue(percentage);
                    }
                }
                else
                {
                    this.ControlIsEnable(true);
                    return;
                }
            }
            else
            {
                this.ControlIsEnable(true);
            }
        }
        /// <summary>
        /// 回读开关与拉杆值
        /// </summary>
        private void crystalButton_ReadTopu_Click(object sender, EventArgs e)
        {
            // GetPositionInfo must succeed before ScanBdPosList is read; on failure nothing is
            // read and no progress form is shown.
            if (!this.uC_TopologicalTransmission2.GetPositionInfo())
            {
                return;
            }
            // The read runs on a worker because ShowProcessForm, called after StartNew, blocks the
            // UI thread in ShowDialog. Every path in this task ends with CloseProcessForm, which
            // lets that dialog return.
            Task.Factory.StartNew(() =>
            {
                var scanBoards = this.uC_TopologicalTransmission2.ScanBdPosList;
                if (scanBoards == null || scanBoards.Count == 0)
                {
                    this.CloseProcessForm();
                    this.ShowAlertFail();
                    return;
                }
                var readPos = new ScanBoardPosition();
                // Chooses one card to read from the topology selection. Sender -1 (whole system)
                // or a resolved port -1 stops the loop at once. Otherwise each later entry
                // overwrites readPos, so the last entry wins: for [(0,1,-1),(0,2,3)] the result is
                // (0,2,3).
                foreach (var item in scanBoards)
                {
                    // The -1 values are copied as they are, and the byte casts below turn them
                    // into 255 (0xFF).
                    if (item.SenderIndex == -1)
                    {
                        readPos.SenderIndex = item.SenderIndex;
                        readPos.PortIndex = item.PortIndex;
                        readPos.ScanBdIndex = item.ScanBdIndex;
                        break;
                    }
                    if (item.PortIndex == -1)
                    {
                        // For a whole-sender selection, the first alive scanner under that sender
                        // is polled for, using display 0. If the poll finds none, the form is
                        // closed with no alert.
                        var packInfo = GetSenderPort(ServerProxy, this.SelectedPortName, _ledDisplayInfoList[0], (byte)item.SenderIndex);
                        if (packInfo != null)
                        {
                            readPos.SenderIndex = packInfo.Sender;
                            readPos.PortIndex = packInfo.Port;
                            readPos.ScanBdIndex = packInfo.Scanner;
                            break;
                        }
                        SystemLogCtrl.Info("初始化界面获取link失败！");
                        this.CloseProcessForm();
                        return;
                    }
                    if (item.ScanBdIndex == -1)
                    {
                        // With a whole-port selection, board 0 of that port is read.
                        readPos.SenderIndex = item.SenderIndex;
                        readPos.PortIndex = item.PortIndex;
                        readPos.ScanBdIndex = 0;
                    }
                    else
                    {
                        readPos.SenderIndex = item.SenderIndex;
                        readPos.PortIndex = item.PortIndex;
                        readPos.ScanBdIndex = item.ScanBdIndex;
                    }
                }
                int percentage;
                // Success means the switch register answered, whatever its value; a missing
                // strength or switch read shows the failure alert.
                if (this.ControlButtonIsEnable((byte)readPos.SenderIndex, (byte)readPos.PortIndex, (byte)readPos.ScanBdIndex, out percentage))
                {
                    if ((_heatCompensationV2 || _heatCompensationV2_1) && !_heatCompensationV3)
                    {
                        this.ChangePercentageValue(percentage);
                    }
                    this.CloseProcessForm();
                    this.ShowAlertSuccess();
                    return;
                }
                this.CloseProcessForm();
                this.ShowAlertFail();
            });
            string msg;
            if (!CustomTransform.GetLanguageString("Loading", this._hsLangTable, out msg))
            {
                msg = "正在读取...";
            }
            this.ShowProcessForm(msg, true);
        }
        /// <summary>
        /// 改变拉杆值
        /// </summary>
        /// <param name="percentage">拉杆值</param>
        private void ChangePercentageValue(int percentage)
        {
            // Converts a raw 0 to 255 strength into a percent for the up-down control. For
            // example, 128 gives 12800/255 = 50.196, which rounds to 50. _isLoading is true during
            // the write so the ValueChanged handler does not send the read-back value to the cards
            // again.
            if (this.InvokeRequired == false)
            {
                this._isLoading = true;
                int value = (int)Math.Round((percentage * 100.0) / 255, MidpointRounding.ToEven);
                // The text is written only when the rounded percent differs from the current
                // value, so reading back an unchanged value triggers no send.
                if ((int)this.uC_PercentageNumericUpDown1.Value != value)
                {
                    this.uC_PercentageNumericUpDown1.Text = value.ToString();
                }
                this._isLoading = false;
            }
            else
            {
                // Invoke runs a lambda on the UI thread that only queues the real call with
                // BeginInvoke, so the worker waits for the queuing and not for the update.
                this.Invoke(new Action(() =>
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.ChangePercentageValue(percentage);
                    }));
                }));
            }
        }
        /// <summary>
        /// 提示回读成功
        /// </summary>
        private void ShowAlertSuccess()
        {
            // Runs on the UI thread; off-thread callers are re-queued with the same Invoke and
            // BeginInvoke pattern as ChangePercentageValue.
            if (this.InvokeRequired == false)
            {
                string success;
                if (!CustomTransform.GetLanguageString("Success", _hsLangTable, out success))
                {
                    success = "回读成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, success, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    this.BeginInvoke(new MethodInvoker(this.ShowAlertSuccess));
                }));
            }
        }
        /// <summary>
        /// 提示回读失败
        /// </summary>
        private void ShowAlertFail()
        {
            // Same marshalling as ShowAlertSuccess, with the failure text and a warning icon.
            if (this.InvokeRequired == false)
            {
                string fail;
                if (!CustomTransform.GetLanguageString("Fail", _hsLangTable, out fail))
                {
                    fail = "回读失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, fail, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    this.BeginInvoke(new MethodInvoker(this.ShowAlertFail));
                }));
            }
        }
        /// <summary>
        /// 令控件可用或不可
        /// </summary>
        /// <param name="isSupport">是否支持补偿,但是存在接收卡不支持时也等于false</param>
        private void ControlIsEnable(bool isSupport)
        {
            // There are three outcomes. True disables everything, shows the closed image and the
            // UnSupportTip1 text. False with V3 disables everything and shows UnSupportTip2. False
            // otherwise enables all controls and hides the tip. label6 and label_Manual sit at the
            // same spot, so the mode row shows one of them at a time.
            if (this.InvokeRequired == false)
            {
                if (isSupport)
                {
                    this.uC_TopologicalTransmission2.Enabled = false;
                    this.crystalButton_IsOpened.Enabled = false;
                    this.label_Manual.Visible = false;
                    this.label6.Visible = true;
                    this.hScrollBar_BrightValue.Enabled = false;
                    this.uC_PercentageNumericUpDown1.Enabled = false;
                    this.crystalButton_ReadTopu.Enabled = false;
                    this.crystalButton_sendToHW.Enabled = false;
                    this.label_Text.Visible = true;
                    this.label_Text.Text = CustomTransform.GetLanguageStringDefault("UnSupportTip1", _hsLangTable, "当前系统不支持热力补偿！");
                    this.crystalButton_IsOpened.Image = Resources.Close;
                    return;
                }
                if (_heatCompensationV3)
                {
                    this.uC_TopologicalTransmission2.Enabled = false;
                    this.crystalButton_IsOpened.Enabled = false;
                    this.label_Manual.Visible = false;
                    this.label6.Visible = false;
                    this.hScrollBar_BrightValue.Enabled = false;
                    this.uC_PercentageNumericUpDown1.Enabled = false;
                    this.crystalButton_ReadTopu.Enabled = false;
                    this.crystalButton_sendToHW.Enabled = false;
                    this.label_Text.Visible = true;
                    this.label_Text.Text = CustomTransform.GetLanguageStringDefault("UnSupportTip2", _hsLangTable, "当前系统不支持此热力补偿方案，请用COEX系统！");
                    return;
                }
                this.uC_TopologicalTransmission2.Enabled = true;
                this.crystalButton_IsOpened.Enabled = true;
                this.label_Manual.Visible = true;
                this.label6.Visible = false;
                this.hScrollBar_BrightValue.Enabled = true;
                this.uC_PercentageNumericUpDown1.Enabled = true;
                this.crystalButton_ReadTopu.Enabled = true;
                this.crystalButton_sendToHW.Enabled = true;
                this.label_Text.Visible = false;
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    this.BeginInvoke(new MethodInvoker(() => { this.ControlIsEnable(isSupport); }));
                }));
            }
        }
        /// <summary>
        /// Does the same first-alive lookup as the port change but only stores the position. A
        /// failed lookup is logged and leaves the controls unchanged.
        /// </summary>
        private void InitiUI()
        {
            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
            {
                var packInfo = GetAliveScan(ServerProxy, this.SelectedPortName, _ledDisplayInfoList[0]);
                if (packInfo != null)
                {
                    _boardPosition_port = new Common.FirstLinkPosition();
                    _boardPosition_port.SenderIndex = packInfo.Sender;
                    _boardPosition_port.PortIndex = packInfo.Port;
                    _boardPosition_port.ScanBdIndex = packInfo.Scanner;
                }
                else
                {
                    SystemLogCtrl.Info("初始化界面获取link失败！");
                }
            }
        }

        /// <summary>
        /// Acts only on EndScroll, converting the raw value to a percent, for example 200 gives
        /// 20000/255 = 78.43, which rounds to 78. The scroll bar sends nothing itself; only
        /// uC_PercentageNumericUpDown1_ValueChanged calls SendBright.
        /// </summary>
        private void hScrollBar_BrightValue_Scroll(object sender, ScrollEventArgs e)
        {
            if ((e != null) && (e.Type == ScrollEventType.EndScroll))
            {
                this.uC_PercentageNumericUpDown1.Text = Math.Round((this.hScrollBar_BrightValue.Value * 100.0) / 255, MidpointRounding.ToEven).ToString();
            }
        }

        /// <summary>
        /// 发送拉杆值
        /// </summary>
        /// <param name="sendData"></param>
        private void SendBright(byte[] sendData)
        {
            // Runs on the UI thread from ValueChanged, so it shows its warnings directly. With no
            // resolvable selection it returns without sending or warning.
            if (!this.uC_TopologicalTransmission2.GetPositionInfo() || this.uC_TopologicalTransmission2.ScanBdPosList == null || this.uC_TopologicalTransmission2.ScanBdPosList.Count == 0)
            {
                return;
            }
            var scanBoards = this.uC_TopologicalTransmission2.ScanBdPosList;
            // The switch is forced on (81, the same byte read back as 0x51) before the strength is
            // written. The strength is sent only if every enable write succeeded.
            var openData = new byte[] { 81 };
            if (scanBoards != null && scanBoards.Count > 0 && this.SendData(scanBoards, openData, HeatCompEnableAddress))
            {
                if (this.SendData(scanBoards, sendData, HeatCompStrengthAddress) == false)
                {
                    string setFail;
                    if (!CustomTransform.GetLanguageString("SetDataFail", _hsLangTable, out setFail))
                    {
                        setFail = "设置发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, setFail, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                string setFail;
                if (!CustomTransform.GetLanguageString("SetDataFail", _hsLangTable, out setFail))
                {
                    setFail = "设置发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, setFail, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        /// <summary>
        /// Converts the percent back to raw: 50 gives 127.5, which rounds to even as 128, and 78
        /// gives 198.9, which rounds to 199. A read-back of 200 therefore ends at 199 on the scroll
        /// bar, a drift of one step.
        /// </summary>
        private void uC_PercentageNumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            var percentage = (int)this.uC_PercentageNumericUpDown1.Value;
            this.hScrollBar_BrightValue.Value = (int)Math.Round(((percentage) * 255.0) / 100, MidpointRounding.ToEven);
            // The scroll bar is kept in sync even while loading; only the hardware write is
            // skipped.
            if (!_isLoading)
            {
                byte[] sendData = new byte[] { (byte)this.hScrollBar_BrightValue.Value };
                SendBright(sendData);
            }
        }
        /// <summary>
        /// 改变图片状态
        /// 开，true为开启，false为关闭
        /// </summary>
        /// <returns></returns>
        private void UpdateButtonImage(bool res)
        {
            // On true, the image is set to open, and the strength inputs and the manual label come
            // back only for V2 or V2.1 without V3. On false, the image is set to closed and those
            // inputs are locked whatever the version.
            if (this.InvokeRequired == false)
            {
                if (res)
                {
                    this.crystalButton_IsOpened.Image = Resources.Open;
                    if ((_heatCompensationV2 || _heatCompensationV2_1) && !_heatCompensationV3)
                    {
                        this.hScrollBar_BrightValue.Enabled = true;
                        this.uC_PercentageNumericUpDown1.Enabled = true;
                        this.label_Manual.Visible = true;
                        this.label6.Visible = false;
                    }
                }
                else
                {
                    this.crystalButton_IsOpened.Image = Resources.Close;
                    this.hScrollBar_BrightValue.Enabled = false;
                    this.uC_PercentageNumericUpDown1.Enabled = false;
                    this.label_Manual.Visible = false;
                    this.label6.Visible = true;
                }
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    this.BeginInvoke(new MethodInvoker(() => { this.UpdateButtonImage(res); }));
                }));
            }
        }
        /// <summary>
        /// 开启关闭按钮
        /// </summary>
        private void crystalButton_IsOpened_Click(object sender, EventArgs e)
        {
            // Returns without any change when the topology selection cannot be resolved or is
            // empty.
            if (!this.uC_TopologicalTransmission2.GetPositionInfo())
            {
                return;
            }
            var scanBoards = this.uC_TopologicalTransmission2.ScanBdPosList;
            if (scanBoards == null || scanBoards.Count == 0)
            {
                return;
            }
            // The state and image flip before anything is sent. On failure, only a switch-on is
            // undone below.
            this.IsOpen = !this.IsOpen;
            this.UpdateButtonImage(this.IsOpen);
            var openData = this.IsOpen ? new byte[] { 81 } : new byte[] { 80 };
            // V3 cards get only the switch byte; the send result is ignored and no strength is
            // written.
            if (_heatCompensationV3)
            {
                this.SendData(scanBoards, openData, HeatCompEnableAddress);
                return;
            }
            // The current scroll bar value is sent as the strength together with the switch, for
            // both on and off.
            var sendValue = (byte)this.hScrollBar_BrightValue.Value;
            var sendData = new byte[] { sendValue };
            bool needResotre = this.IsOpen;
            // The || short-circuits, so the strength is not sent if the switch write fails.
            if ((this.SendData(scanBoards, openData, HeatCompEnableAddress) == false) || (this.SendData(scanBoards, sendData, HeatCompStrengthAddress) == false))
            {
                // A failed switch-on is rolled back to off. A failed switch-off keeps the off
                // state and image.
                if (needResotre)
                {
                    this.IsOpen = !this.IsOpen;
                    this.UpdateButtonImage(this.IsOpen);
                }
                string fail;
                if (!CustomTransform.GetLanguageString("SetDataFail", _hsLangTable, out fail))
                {
                    fail = "设置发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, fail, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }

            // After a switch-off, the strength inputs are disabled.
            if (!needResotre)
            {
                this.IsEnableNumericUp(false);
            }
        }

        /// <summary>
        /// 令NumericUpDown可用或不可
        /// </summary>
        /// <param name="isTrue"></param>
        private void IsEnableNumericUp(bool isTrue)
        {
            // Enables or disables only the scroll bar and the up-down control, using the same
            // re-queueing when called off-thread.
            if (this.InvokeRequired == false)
            {
                this.hScrollBar_BrightValue.Enabled = isTrue;
                this.uC_PercentageNumericUpDown1.Enabled = isTrue;
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    this.BeginInvoke(new MethodInvoker(() => { this.IsEnableNumericUp(isTrue); }));
                }));
            }
        }

        /// <summary>
        /// Makes the asynchronous GetFirstAliveScan wait synchronously: the Then callback stores
        /// the result and sets the event, and the caller waits up to 20000 ms. On timeout it logs
        /// and returns linkInfo, which is null unless the callback ran. An empty port name or null
        /// display returns null without polling.
        /// </summary>
        internal static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay)
        {
            var locker = new AutoResetEvent(false);
            var pooller = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Info("通信口或显示屏为空!");
                return null;
            }
            pooller.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
            {
                linkInfo = ren;
                locker.Set();
            });

            if (!locker.WaitOne(20000, false))
            {
                SystemLogCtrl.Info("轮询超时!");
            }
            return linkInfo;
        }
        /// <summary>
        /// Same blocking wait as GetAliveScan, but asks for the first alive scanner under the given
        /// sender.
        /// </summary>
        internal static PollingScannerRegisterAccessor.PackInfo GetSenderPort(ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay, byte sender)
        {
            var locker = new AutoResetEvent(false);
            var pooller = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Info("通信口或显示屏为空!");
                return null;
            }
            pooller.GetFirstAliveOfSender(selectedPortName, ledDisplay, sender).Then(ren =>
            {
                linkInfo = ren;
                locker.Set();
            });

            if (!locker.WaitOne(20000, false))
            {
                SystemLogCtrl.Info("轮询超时!");
            }
            return linkInfo;
        }

        /// <summary>
        /// Solidifies on a worker while the modal progress form is open. Both commands go to the
        /// broadcast addresses for sender, port and scanner. The sequence is: send 0x01 to the
        /// solidify address, wait for the scanners to be free, pause 500 ms, send a single zero
        /// byte to the flash operation address, wait again, pause, then report. Any failed step
        /// reports failure and stops the sequence.
        /// </summary>
        private void crystalButton_sendToHW_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                var scanBdPos = new ScanBoardPosition
                {
                    SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                    PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                    ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                };

                if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, SyveTra.GigabitSystem.Common.DeviceTypes.Sender, scanBdPos, SolidifyAddress, "Solidify", new byte[] { 0x01 }))
                {
                    NewMethod(false);
                    return;
                }//固化
                if (CommonMarsTransportOperate.CheckOneComScannerIsFree(ServerProxy, SelectedPortName, 60000, 500, 120).ReplyPackageResult != ReplyPackageResult.OK)
                {
                    NewMethod(false);
                    return;
                }
                Thread.Sleep(500);
                if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, SyveTra.GigabitSystem.Common.DeviceTypes.Sender, scanBdPos, FlashOperationAddress, "SolidifyTwo", new byte[1]))
                {
                    NewMethod(false);
                    return;
                }
                if (CommonMarsTransportOperate.CheckOneComScannerIsFree(ServerProxy, SelectedPortName, 60000, 500, 120).ReplyPackageResult != ReplyPackageResult.OK)
                {
                    NewMethod(false);
                    return;
                }
                Thread.Sleep(500);
                NewMethod(true);
            });
            // The progress text is looked up after the task starts, because ShowProcessForm blocks
            // until the task closes the form.
            string msg;
            if (!CustomTransform.GetLanguageString("Solid", this._hsLangTable, out msg))
            {
                msg = "正在固化...";
            }
            this.ShowProcessForm(msg, true);
        }

        /// <summary>
        /// Shows the result on the UI thread with a synchronous Invoke on the button. The progress
        /// form is closed only after ShowRes returns.
        /// </summary>
        private void NewMethod(bool isSuccess)
        {
            if (crystalButton_sendToHW.InvokeRequired)
            {
                this.crystalButton_sendToHW.Invoke(new MethodInvoker(() =>
                {
                    ShowRes(isSuccess);
                }));
            }
            else
            {
                ShowRes(isSuccess);
            }

            this.CloseProcessForm();
        }

        /// <summary>
        /// Picks the success or failure text (falling back to the built-in defaults) and the
        /// matching icon.
        /// </summary>
        private void ShowRes(bool isSuccess)
        {
            string msg = "";
            if (isSuccess)
            {
                if (!CustomTransform.GetLanguageString("SendSuccess", this._hsLangTable, out msg))
                {
                    msg = "固化成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendFail", this._hsLangTable, out msg))
                {
                    msg = "固化失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 向选中的接收卡发送数据
        /// </summary>
        private bool SendData(List<ScanBoardPosition> scanBoards, byte[] send, int addr)
        {
            // Sends the same bytes to each selected entry in order and returns false at the first
            // failed send. An empty list also returns false, because isSend starts false.
            var isSend = false;
            foreach (var item in scanBoards)
            {
                ScanBoardPosition para = new ScanBoardPosition();
                // A -1 at any level becomes a broadcast from that level down: 0xFF for sender and
                // port, 0xFFFF for the board. For example, (2,-1,-1) is sent as sender 2, port
                // 0xFF, board 0xFFFF.
                if (item.SenderIndex == -1)
                {
                    para.SenderIndex = 0xFF;
                    para.PortIndex = 0xFF;
                    para.ScanBdIndex = 0xFFFF;
                }
                else if (item.PortIndex == -1)
                {
                    para.SenderIndex = item.SenderIndex;
                    para.PortIndex = 0xFF;
                    para.ScanBdIndex = 0xFFFF;
                }
                else if (item.ScanBdIndex == -1)
                {
                    para.SenderIndex = item.SenderIndex;
                    para.PortIndex = item.PortIndex;
                    para.ScanBdIndex = 0xFFFF;
                }
                else
                {
                    para.SenderIndex = item.SenderIndex;
                    para.PortIndex = item.PortIndex;
                    para.ScanBdIndex = item.ScanBdIndex;
                }
                isSend = Common.CommonSendCommand(ServerProxy,
                                                  this.SelectedPortName,
                                                  SyveTra.GigabitSystem.Common.DeviceTypes.Sender,
                                                  (byte)para.SenderIndex,
                                                  (byte)para.PortIndex,
                                                  (ushort)para.ScanBdIndex,
                                                  addr,
                                                  "",
                                                  send);
                if (!isSend)
                {
                    return false;
                }
            }
            return isSend;
        }

        /// <summary>
        /// For V2 or V2.1 without V3, the strength is read first, and a null read returns false
        /// with percentage 0, so the switch is not read. The switch read then sets IsOpen: 0x51
        /// means on and any other byte means off, and both count as supported. A null switch read
        /// means off and unsupported. UpdateButtonImage handles calls from the read-back worker.
        /// </summary>
        private bool ControlButtonIsEnable(byte sender, byte port, byte scanBoard, out int percentage)
        {
            var isSupport = false;
            percentage = 0;

            if (_heatCompensationV2 || _heatCompensationV2_1)
            {
                if (!_heatCompensationV3)
                {
                    //屏控功率：该地址默认就是最大
                    var readData2 = Common.CommonReceiveCommand(ServerProxy, this.SelectedPortName, sender, port, scanBoard, HeatCompStrengthAddress, "", 1);
                    if (readData2 != null && readData2[0] >= 0)
                    {
                        SystemLogCtrl.Info("初始化界面读取的拉杆值为" + readData2[0]);
                        percentage = readData2[0];
                    }
                    else
                    {
                        SystemLogCtrl.Info("初始化界面读取的拉杆值为空");
                        return isSupport;
                    }
                }
            }
            //开关
            var readData = Common.CommonReceiveCommand(ServerProxy, this.SelectedPortName, sender, port, scanBoard, HeatCompEnableAddress, "", 1);
            if (readData != null)
            {
                SystemLogCtrl.Info("读取的开关值为:" + readData[0]);
                if (readData[0] == 0x51)
                {
                    this.IsOpen = true;
                    this.UpdateButtonImage(this.IsOpen);
                    isSupport = true;
                }
                else
                {
                    this.IsOpen = false;
                    this.UpdateButtonImage(this.IsOpen);
                    isSupport = true;
                }
            }
            else
            {
                this.IsOpen = false;
                this.UpdateButtonImage(this.IsOpen);
                isSupport = false;
            }
            return isSupport;
        }

        /// <summary>
        /// Builds the position for the chosen card and gets its function map, then stores the three
        /// version flags that the rest of the form checks. The flags are logged at Error level.
        /// </summary>
        private bool ReadOpenAndValue(byte sender, byte port, int scanBoard)
        {
            var info = new ScanBoardPositionNew();
            info.SelectedPortName = SelectedPortName;
            info.SenderIndex = sender;
            info.PortIndex = port;
            info.ScanBdIndex = scanBoard;
            var functions = this._sanFunctionList.GetRvCardFunction(this.ServerProxy, info);
            this._heatCompensationV2 = functions[ScanFunction.heat_compensation_v2];
            this._heatCompensationV2_1 = functions[ScanFunction.heat_compensation_v2_1];
            this._heatCompensationV3 = functions[ScanFunction.heat_compensation_v3];
            SystemLogCtrl.Error($@"热力补偿功能列表详情：" +
                                $@"HeatCompensationV2【{this._heatCompensationV2}】:" +
                                $@"HeatCompensationV2_1【{this._heatCompensationV2_1}】:" +
                                $@"HeatCompensationV3【{this._heatCompensationV3}】");
            // Any supported version passes false to ControlIsEnable, which enables the controls
            // or, for V3, shows the V3 lockout. No supported version disables everything and
            // returns false.
            if (this._heatCompensationV3 || this._heatCompensationV2 || this._heatCompensationV2_1)
            {
                ControlIsEnable(false);
                return true;
            }
            else
            {
                ControlIsEnable(true);
                return false;
            }
        }
        #region 进度条消息

        protected delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        /// <summary>
        /// 显示进度条消息窗口
        /// </summary>
        /// <param name="msg">显示的消息</param>
        /// <param name="isShowCancelButton">是否显示取消按钮</param>
        protected void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // Disposes any live progress form and always creates a new one, then shows it with
            // ShowDialog. ShowDialog blocks the calling UI handler until CloseProcessForm closes
            // it, which is why callers start their worker task first.
            if (this.InvokeRequired == false)
            {
                if (this._processForm == null || this._processForm.IsDisposed)
                {
                    this._processForm = new Form_ProcessingEx();
                }
                else
                {
                    this._processForm.Dispose();
                }
                this._processForm = new Form_ProcessingEx();
                this._processForm.IsShowCancelButton = isShowCancelButton;
                this._processForm.ProcessText = msg;
                this._processForm.StartPosition = FormStartPosition.CenterScreen;
                this._processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele cp = ShowProcessForm;
                this.Invoke(cp, msg);
            }
        }

        protected delegate void CloseProcessFormDele();

        /// <summary>
        /// 关闭进度条窗口
        /// </summary>
        protected void CloseProcessForm()
        {
            // Does nothing if no progress form was ever created. Off-thread calls run
            // synchronously on the UI thread through Invoke, and a form already disposed is
            // skipped, so a second call does nothing.
            if (this._processForm != null)
            {
                if (this.InvokeRequired == false)
                {
                    if (!this._processForm.IsDisposed)
                    {
                        this._processForm.Close();
                        this._processForm.Dispose();
                    }
                }
                else
                {
                    CloseProcessFormDele cp = CloseProcessForm;
                    this.Invoke(cp);
                }
            }
        }
        #endregion
    }
}
