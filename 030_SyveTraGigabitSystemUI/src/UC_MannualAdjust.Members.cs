using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using HardwareFunctionManager.Mode;
using LCT.Utils.Models;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 开始向硬件发送数据: the display index, what is sent and the value sent.
    /// </summary>
    public delegate void BegeinSendDataToHardWareEventHandler(int displayIndex, OperateType operateType, object sendData);

    /// <summary>
    /// The members of UC_MannualAdjust that no file of this part holds (written for the build): the
    /// constructor, events, state read by the other files and the designer's handlers.
    /// </summary>
    public partial class UC_MannualAdjust
    {
        private delegate void SendWaitProcessDele(bool isShow, string showText);

        /// <summary>
        /// Raised before a brightness, gain or register frame is queued.
        /// </summary>
        public event BegeinSendDataToHardWareEventHandler BegeinSendDataToHardWareEvent;
        /// <summary>
        /// Raised after the receiving-card parameters were read or changed; sender is the gain-support flag or EventArgs.Empty.
        /// </summary>
        public event EventHandler RefreshSBParametersInfoEvent;
        /// <summary>
        /// The view model's communication messages, prefixed with the screen name.
        /// </summary>
        public event OutPutCommunicateInfoEventHandler VMCommunicateMsgEvent;

        private const int MAX_GAMMTABLE_LENGTH = 512;
        private readonly string SetGreenGammaTableTag = StaticValue.FrmTag + StaticValue.CommonProtocalTagSeperate + "SetGreenGammaTable";
        private readonly string SetBlueGammaTableTag = StaticValue.FrmTag + StaticValue.CommonProtocalTagSeperate + "SetBlueGammaTable";

        private Frm_CustomGamma _frmCustomGamma;
        private Frm_Processing _processFrm;
        private ProfessorSettingUIChipGainDecorator _newChipSystem;
        private ReadSBPropertyReason _curReadSBReason;
        private DistrubutedModel _distrubuted = DistrubutedModel.unkown;
        private GammaSource videoSource = GammaSource.unkown;
        private PriorityMode _priorityMode = PriorityMode.Graylevel;
        private FactroySettingObject _factroySettingCfg;
        private Dictionary<SendFunction, bool> _senderFunction;
        private NSCardType _oneSystemCardType;
        private ScanBoardPositionNew _firstLinkScan = new ScanBoardPositionNew();
        private List<SenderAddrInfo> _senderAddrInfoList = new List<SenderAddrInfo>();
        private byte _pQMode;
        /// <summary>
        /// The drive gain read back, shifted right by 4, over this is the percent: 2080 >> 4 = 130 gives 130%.
        /// </summary>
        private float _superDriveValue = 100f;
        /// <summary>
        /// PLACEHOLDER: the adaptive fourth-system brightness bytes; no code in the tree fills them.
        /// </summary>
        private byte[] fourthSystemBrightData = new byte[0];
        private byte gammaModeType;
        private bool isSendFailed;
        private int InitCount;
        private Point radioButtonAdvanceUILocation;
        private Action<bool> _closeMsgFrm;
        private readonly Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;

        /// <summary>
        /// The custom gamma settings read back with the receiving-card parameters.
        /// </summary>
        public CustomGammaInfo CustomGammaInfo { get; set; }

        /// <summary>
        /// 强弱色度开关: true checks the strong mode; false turns the switch off (neither mode checked).
        /// </summary>
        public bool IsContrastStrength
        {
            get { return _isContrastStrength; }
            set
            {
                _isContrastStrength = value;
                radioButton_Strengthen.Checked = value;
                if (!value)
                {
                    radioButton_Soft.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mode B of the gamma adjustment; cleared with the strong/soft choice.
        /// </summary>
        public bool IsModeB { get; set; }

        /// <summary>
        /// Applies the colour-temperature brightness info to the page's gain and colour values.
        /// </summary>
        private ColorTempBrightInfo SetColorBrightInfo
        {
            set
            {
                _colorTempBrightInfo = value;
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain && value != null)
                {
                    _strGain = " R " + value.RedGain + " G " + value.GreenGain + " B " + value.BlueGain;
                }
            }
        }

        /// <param name="serverProxy">the server connection</param>
        /// <param name="physicalDisplayInfo">the screen adjusted</param>
        /// <param name="displayIndex">its index (passed with BegeinSendDataToHardWareEvent)</param>
        public UC_MannualAdjust(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalDisplayInfo, int displayIndex, ScanBoardProperty scanBoardProp,
            Dictionary<ChipType, ChipInfo> chipInherentPropertyDict, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic, SaveDataToHWInfo saveDataToHW)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            _physicalDisplayInfo = physicalDisplayInfo;
            _displayIndex = displayIndex;
            _scanBoardProp = scanBoardProp ?? new ScanBoardProperty();
            _screenGainStepInfoDict = chipInherentPropertyDict ?? new Dictionary<ChipType, ChipInfo>();
            _senderRedundancyDic = senderRedundancyDic;
            _curSenderRedundancyDic = senderRedundancyDic;
            _saveDataToHWInfo = saveDataToHW;
            _curDisplayChipInfo = new CurChipInfo();
            _closeMsgFrm = isClose => { if (isClose) CloseProcessFormSafely(); };
            radioButtonAdvanceUILocation = pictureBox_AdvanceUI.Location;
            GetAllAddrOfDisplay();
            GetSenderRedundancyInfoDic();
            _viewModel = new UC_OneScr_ColorRestore_VM(a => { if (InvokeRequired) Invoke(a, new object[] { null }); else a(null); });
            _viewModel.VMCommunicateMsgEvent += _viewModel_VMCommunicateMsgEvent;
            // What its writes go through, as 176's UC_OneScr_ColorRestore gives its own: the proxy, the port (below) and the screen.
            _viewModel.ServerProxy = serverProxy;
            _viewModel.PhyDisInfo = physicalDisplayInfo;
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                List<SenderRedundancyInfo> redundancy = null;
                senderRedundancyDic?.TryGetValue(commPort, out redundancy);
                _viewModel.SelectedPortName = commPort;
                _readScanBoardParameter = new ReadScanBoardParameters(serverProxy, commPort, physicalDisplayInfo.LedInfoDic[commPort][0], redundancy);
                _readScanBoardParameter.BeginReadScanBoardParamtersEvent += ReadScanBoardParameter_BeginReadParamtersEvent;
                _readScanBoardParameter.CompleteScanBoardParamtersEvent += ReadScanBoardParameter_CompleteParamtersEvent;
                break;
            }
            Disposed += UC_MannualAdjust_Disposed;
        }

        /// <summary>
        /// Each comm port's sender and port addresses of the screen, as the senders use them.
        /// </summary>
        private void GetAllAddrOfDisplay()
        {
            _curAllScreenPortAddrDic = new Dictionary<string, List<ScreenPortAddrInfo>>();
            _curAllScreenSenderAddrDic = new Dictionary<string, List<ScreenSenderAddrInfo>>();
            if (_physicalDisplayInfo == null || _physicalDisplayInfo.LedInfoDic == null)
            {
                return;
            }
            foreach (string commPort in _physicalDisplayInfo.LedInfoDic.Keys)
            {
                List<ScreenPortAddrInfo> ports = new List<ScreenPortAddrInfo>();
                List<ScreenSenderAddrInfo> senders = new List<ScreenSenderAddrInfo>();
                foreach (ILEDDisplayInfo led in _physicalDisplayInfo.LedInfoDic[commPort])
                {
                    List<ScreenPortAddrInfo> portList;
                    List<ScreenSenderAddrInfo> senderList;
                    if (led == null)
                    {
                        continue;
                    }
                    led.GetScreenPortAddrInfo(out portList);
                    led.GetScreenSenderAddrInfo(out senderList);
                    if (portList != null) ports.AddRange(portList);
                    if (senderList != null) senders.AddRange(senderList);
                }
                if (ports.Count > 0)
                {
                    _curAllScreenPortAddrDic.Add(commPort, ports);
                    _curAllScreenSenderAddrDic.Add(commPort, senders);
                }
            }
        }

        private void UC_OneDisPlayAdjust_Load(object sender, EventArgs e)
        {
            // The boards the first commit's page leaves to its set-up: 色域 from the screen's colour-restore list (else
            // CommonData\DefaultColorRestore.bin) and 色温 from the screen's table, the one 176's 色温表 saves in the same
            // folder (UC_ConfigColorTempTable.CORTEMPFILENAME); each ends with its "+". The colour-temperature board's
            // read is the one below (re-entry guard), which takes reason 0. The original-gamut board's one button, 不启用,
            // comes first: the 色域 board's code reads it as its button 0.
            popButtonBoard_Original.AddButton(FrmMain_DisplayAdjustment.GetLangControlText("Disable", "不启用"), "");
            LoadAddColorRestoreListFromFile(_physicalDisplayInfo.PhysicalScreenSN);
            InitColorRestoreInfoTable();
            _colorTempTableFilePath = Path.Combine(_screenInfoPath, "ClrTempFile.clrtemp");
            SetCommunicateResultWithBT(true);
            // Reason 0, as on connecting: the completion handler shows what the cards hold only for 0 and 刷新.
            _curReadSBReason = default(ReadSBPropertyReason);
            RefreshSBParametersInfo();
        }

        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            ClickedRefreshSBParameterInfo();
        }

        private void crystalButton_SaveToHW_Click(object sender, EventArgs e)
        {
            if (!DetectSeverWhenSetInfo() || !DetectScreenInfoIsValid(true))
            {
                return;
            }
            SaveDataToHW();
        }

        /// <summary>
        /// Gray priority (0x55) or contrast priority, the byte 369 the parameters read back carries.
        /// </summary>
        private void radioButton_PriorityMode_Click(object sender, EventArgs e)
        {
            bool isGray = sender == radioButton_graylevel1;
            radioButton_graylevel1.Checked = isGray;
            radioButton_contrast1.Checked = !isGray;
            _priorityMode = isGray ? PriorityMode.Graylevel : PriorityMode.Contrast;
            // Byte 369 of the parameter block the cards take (ScanBoardProperty.ToArray).
            _scanBoardProp.BrightPriorityMode = _priorityMode;
            SwitchModeStateICON(isGray);
        }

        private void SwitchModeStateICON(bool isGrayPriority)
        {
            pictureBox_GrayPriorityMode.BorderStyle = isGrayPriority ? BorderStyle.FixedSingle : BorderStyle.None;
            pictureBox_ContrastPriorityMode.BorderStyle = isGrayPriority ? BorderStyle.None : BorderStyle.FixedSingle;
        }

        private void pictureBox_ContrastPriorityMode_MouseEnter(object sender, EventArgs e)
        {
            toolTip_ShowOperate.SetToolTip(pictureBox_ContrastPriorityMode, FrmMain_DisplayAdjustment.GetLangControlText("ContrastPriority", "对比度优先"));
        }

        private void pictureBox_ContrastPriorityMode_MouseLeave(object sender, EventArgs e)
        {
            toolTip_ShowOperate.Hide(pictureBox_ContrastPriorityMode);
        }

        private void pictureBox_GrayPriorityMode_MouseEnter(object sender, EventArgs e)
        {
            toolTip_ShowOperate.SetToolTip(pictureBox_GrayPriorityMode, FrmMain_DisplayAdjustment.GetLangControlText("GrayPriority", "灰度优先"));
        }

        private void pictureBox_GrayPriorityMode_MouseLeave(object sender, EventArgs e)
        {
            toolTip_ShowOperate.Hide(pictureBox_GrayPriorityMode);
        }

        private void checkBox_abl_CheckedChanged(object sender, EventArgs e)
        {
            hScrollBar_abl.Enabled = checkBox_abl.Checked;
            SendSuperDrive();
        }

        /// <summary>
        /// Shows the drive gain (100-130%) while scrolling; the gain is written when the drag ends.
        /// </summary>
        private void hScrollBar_abl_Scroll(object sender, ScrollEventArgs e)
        {
            label_ablValue.Text = $"({hScrollBar_abl.Value}%)";
            if (e.Type == ScrollEventType.EndScroll)
            {
                SendSuperDrive();
            }
        }

        /// <summary>
        /// Writes the drive state as GetSuperDriveInfo reads it: 0x55 when on, then the gain (percent
        /// times _superDriveValue / 100, shifted left by 4) high byte first, to every port of the screen.
        /// </summary>
        private void SendSuperDrive()
        {
            if (!panel_abl.Visible || !DetectSeverWhenSetInfo())
            {
                return;
            }
            int gain = (int)Math.Round(hScrollBar_abl.Value * _superDriveValue / 100f) << 4;
            byte[] data = { checkBox_abl.Checked ? (byte)0x55 : (byte)0x00, (byte)(gain >> 8), (byte)gain };
            foreach (string commPort in _curAllScreenPortAddrDic.Keys)
            {
                foreach (ScreenPortAddrInfo port in _curAllScreenPortAddrDic[commPort])
                {
                    global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, new ScanBoardPositionNew { SelectedPortName = commPort, SenderIndex = port.SenderIndex, PortIndex = port.PortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                        global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_SuperDriveStatusAddr, "SetSuperDriveInfo", data);
                }
            }
        }

        /// <summary>
        /// A typed brightness in range goes through the brightness bar's send path (as the colour
        /// temperature box does); one out of range puts the bar's value back.
        /// </summary>
        private void numberTextBox_Bright_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int number = Convert.ToInt32(numberTextBox_Bright.Text);
            if (number > hScrollBar_BrightValue.Maximum || number < hScrollBar_BrightValue.Minimum)
            {
                numberTextBox_Bright.Text = hScrollBar_BrightValue.Value.ToString();
                return;
            }
            hScrollBar_BrightValue.Value = number;
            hScrollBar_BrightValue_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, number));
        }

        private void numberTextBox_Bright_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numberTextBox_Bright.Text))
            {
                numberTextBox_Bright.Text = "0";
            }
        }

        /// <summary>
        /// Leaving the box only range-checks it; nothing is sent until Enter or the end of a scroll.
        /// </summary>
        private void numberTextBox_Bright_Leave(object sender, EventArgs e)
        {
            int number = Convert.ToInt32(numberTextBox_Bright.Text);
            if (number > hScrollBar_BrightValue.Maximum || number < hScrollBar_BrightValue.Minimum)
            {
                numberTextBox_Bright.Text = hScrollBar_BrightValue.Value.ToString();
            }
        }

        /// <summary>
        /// The global brightness read back, shown on the brightness bar.
        /// </summary>
        private void ParseAndUpdateGlobalBright(ScanBoardProperty info)
        {
            hScrollBar_BrightValue.Value = Math.Max(hScrollBar_BrightValue.Minimum, Math.Min(hScrollBar_BrightValue.Maximum, info.Brightness));
            numberTextBox_Bright.Text = hScrollBar_BrightValue.Value.ToString();
            label_BrightValue.Text = "(" + Math.Round(hScrollBar_BrightValue.Value * MaxBrightPercent / MaxFixeledBrightValue, 1) + "%)";
        }

        /// <summary>
        /// The low-gray slope the cards hold, shown on its bar as UpdateTBSGammaUI shows it. Each read takes in a
        /// new _scanBoardProp, whose slope no parameter read fills: on the first, the handler's one-time load then
        /// reads the software space and shows it; on each later one (刷新) that space is read again here, off the
        /// UI thread.
        /// </summary>
        private void InitJuJiChipBrightLowGray(ScanBoardProperty info)
        {
            if (InitCount == 0)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                GetLowGreySlopeValue();
                int lowGray = Math.Max(hScrollBar_LowGreyPull.Minimum, Math.Min(hScrollBar_LowGreyPull.Maximum, _scanBoardProp.Enable22BitModel ? _scanBoardProp.LowGrayXbitOpen : _scanBoardProp.LowGrayXbitClose));
                BeginInvoke((MethodInvoker)(() => { hScrollBar_LowGreyPull.Value = lowGray; label_LowGreyNum.Text = ConverthGradeToValue(lowGray); }));
            });
        }

        /// <summary>
        /// The gamma value read back, shown on the gamma bar (from a worker thread).
        /// </summary>
        private void InitBrightAndGammaControl()
        {
            MethodInvoker update = () => SethScrollBar_GammaValue(_scanBoardProp.GammaValue);
            if (InvokeRequired) BeginInvoke(update); else update();
        }

        /// <summary>
        /// The low-gray slope follows the brightness: the bar's label shows the slope for the brightness now set.
        /// </summary>
        private void LowGrayBright()
        {
            label_LowGreyNum.Text = ConverthGradeToValue(hScrollBar_LowGreyPull.Value);
        }
    }
}
