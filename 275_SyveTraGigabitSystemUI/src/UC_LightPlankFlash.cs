namespace SyveTra.GigabitSystem.UI
{
    using global::LCT.DataManager;
    using global::LCT.Utils.Models;
    using Nova.Control;
    using Nova.Correct.QuickViewCorrect;
    using Nova.Correct.CommonEnum;
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Correction;
    using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;
    using SyveTra.GigabitSystem.UI.Services.FlashCheck.Application;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.PollingScannerRegister;
    using SyveTra.Message.Client;
    using Nova.IO.Port;
    using Nova.Message.Common;
    using Nova.Windows.Forms;
    using RSG;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.UI.FlashCoefScanner;

    /// <summary>
    /// 灯板校正系数配置界面类，继承UC_CorrectionBase
    /// </summary>
    public partial class UC_LightPlankFlash : SyveTra.GigabitSystem.UI.UC_CorrectionBase
    {
        private List<ILEDDisplayInfo> _ledDisplayInfoList;

        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetSystemMetrics(int nIndex);

        /// <summary>
        /// _isDemoMode starts true. Until it is set to false, the action buttons return without
        /// sending anything.
        /// </summary>
        public bool IsDemoMode
        {
            set
            {
                if (this._isDemoMode != value)
                {
                    this._isDemoMode = value;
                }
            }
        }

        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get
            {
                return _ledDisplayInfoList;
            }
            set
            {
                this._ledDisplayInfoList = value;

                this.uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = this._ledDisplayInfoList;
            }
        }

        public int CurrentScreenIndex
        {
            get
            {
                return _currentScreenIndex;
            }
            set
            {
                this._currentScreenIndex = value;
                this.uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = this._currentScreenIndex;
            }
        }
        /// <summary>
        /// 不同语系的键值表
        /// </summary>
        public static Hashtable HsLangTable;

        protected Hashtable _hsProtocalTable = null;

        private const int SM_CYVSCROLL = 20;


        private const int LEFTOFFSET = 5;

        private bool _isDemoMode = true;

        private object _isClosingMetux = new object();

        private string ScreenText = "显示屏";

        private string[] _scanBdListHeadNames = new string[3] { "发送卡序号", "网口序号", "接收卡序号" };
        private float[] _columnScale = new float[] { 0.3f, 0.35f, 0.35f };

        private event CorrectionAutoLightUploadEventHandler _autoCorrectLightUploadEvent;

        bool _suppressAutoUploadEvents;
        bool _suppressAutoHotUploadEvents;
        bool _suppressSpiEvents;
        public UC_LightPlankFlash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">与Service通信的代理</param>
        /// <param name="selectedPortName">当前连接的串口名称</param>
        /// <param name="currentScreenIndex">当前选中的屏幕序号（0开始）</param>
        public UC_LightPlankFlash(ILCTServerBaseProxy serverProxy, string selectedPortName, int currentScreenIndex, CorrectionAutoLightUploadEventHandler autoCorrectLightUploadEvent)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            // _ledDisplayInfoList is still null at this point. The map receives the real list
            // later, through the LEDDisplayInfoList setter.
            this.uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = this._ledDisplayInfoList;

            this.uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = currentScreenIndex;
            SelectedPortName = selectedPortName;
            CurrentScreenIndex = currentScreenIndex;
            Disposed += UC_LightPlankFlash_Disposed;

            comboBox_CoefType.Items.Clear();

            var coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.common);
            coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.common);
            // The item order sets the default: index 0 is the common type and is preselected
            // below.
            comboBox_CoefType.Items.Add(coef);
            coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.lowlum);
            comboBox_CoefType.Items.Add(coef);
            coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.DynamicData);
            comboBox_CoefType.Items.Add(coef);
            coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.MultiLayer);
            comboBox_CoefType.Items.Add(coef);

            comboBox_CoefType.ValueMember = "CurCoefType";
            comboBox_CoefType.DisplayMember = "CurCoefMes";
            if (comboBox_CoefType.Items.Count > 0)
            {
                comboBox_CoefType.SelectedIndex = 0;
            }
            _autoCorrectLightUploadEvent = autoCorrectLightUploadEvent;
            // The coefficient-check button is shown only when
            // CorrectionGlobal.CorrectionFlashCoefCheck is on. ControlEnableChange repeats the
            // same rule for Enabled.
            crystalButton_CheckCoef.Visible = CorrectionGlobal.CorrectionFlashCoefCheck;
        }

        // 界面Load事件处理函数
        private void Form_LightPlankFlash_Load(object sender, EventArgs e)
        {
            //修改语言
            this.UpdateLanguage(SyveTra.GigabitSystem.UI.Frm_CorrectionConfig.LanguageFileName, "Frm_CorrectionConfig_String");
            // This runs after UpdateLanguage so the grid headers use the translated names it has
            // just loaded.
            InitScanBoardSendList();
            // The SPI items must exist before GetSPISpeedUpGear sets SelectedIndex. Their texts
            // come from the HsLangTable that UpdateLanguage has just filled.
            InitSPICommbox();

            uC_ScreenAreaAcquirer_scanBDSelect.EnableScreenPixelMode(false);
            uC_ScreenAreaAcquirer_scanBDSelect.EnableTopolopyMultiple(true);
            uC_ScreenAreaAcquirer_scanBDSelect.EnableModPixelMode(false);
            uC_ScreenAreaAcquirer_scanBDSelect.EnableFullScreenMode(true);

            // The screen-map tab is preferred whenever displays are known. Otherwise the address
            // grid is the only way to pick cards.
            if (this._ledDisplayInfoList != null && this._ledDisplayInfoList.Count > 0)
            {
                this.tabControl_ModeSelect.SelectedTab = this.tabPage_topology;
            }
            else
            {
                this.tabControl_ModeSelect.SelectedTab = this.tabPage_address;
            }

            GetIsSmartMode();
            // This must run after InitSPICommbox. With no items, setting SelectedIndex throws.
            GetSPISpeedUpGear();
        }

        private void InitSPICommbox()
        {
            this.comboBox_SPI.Items.Clear();
            this.comboBox_SPI.Items.Add(this.GetGetLanguageString("SPI3", "慢速(0.75Mbps)"));
            this.comboBox_SPI.Items.Add(this.GetGetLanguageString("SPI2", "低速(1.5Mbps)"));
            this.comboBox_SPI.Items.Add(this.GetGetLanguageString("SPI0", "中速(3Mbps)"));
            this.comboBox_SPI.Items.Add(this.GetGetLanguageString("SPI1", "高速(6Mbps)"));
        }

        private string GetGetLanguageString(string key, string defalut)
        {
            string retStr;
            if (!CustomTransform.GetLanguageString(key, UC_LightPlankFlash.HsLangTable, out retStr))
            {
                retStr = defalut;
            }
            return retStr;
        }
        // 模式选择页切换联动刷新页面
        private void tabControl_ModeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl_ModeSelect.SelectedTab == tabPage_topology)
            {
                // The screen-map tab with no displays disables every action, since there is
                // nothing to select on it.
                if ((this._ledDisplayInfoList == null) || (this._ledDisplayInfoList.Count == 0))
                {
                    ControlEnableChange(false);
                }
            }
            else
            {
                // The address tab always re-enables the actions, whatever the display list holds.
                ControlEnableChange(true);
            }
        }
        private void ControlEnableChange(bool isLedDisplayInfo)
        {
            Button_CoefficientReloadFromSpiFlash.Enabled = isLedDisplayInfo;
            button_CoefficientReloadFromIIcFlash.Enabled = isLedDisplayInfo;
            button_CoefficientStore2SpiFlash.Enabled = isLedDisplayInfo;
            button_CoefficientStore2IIcFlash.Enabled = isLedDisplayInfo;
            crystalButton_flashCheck.Enabled = isLedDisplayInfo;
            // Enabling the tab alone is not enough. The check button also needs the global flag.
            crystalButton_CheckCoef.Enabled = isLedDisplayInfo && CorrectionGlobal.CorrectionFlashCoefCheck;

        }

        private void GetSPISpeedUpGear()
        {
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            PollingScannerRegisterAccessor.PackInfo AliveInfo = null;
            try
            {
                // This indexes the display list directly. A null list or an out-of-range screen
                // index throws, and the catch below handles it.
                AliveInfo = CorrectionGlobal.GetAliveScan(
               this._serverProxy,
               this._selectedPortName, this._ledDisplayInfoList[this._currentScreenIndex]);

                if (AliveInfo != null)
                {
                    scanBoardPosition.SenderIndex = AliveInfo.Sender;
                    scanBoardPosition.PortIndex = AliveInfo.Port;
                    scanBoardPosition.ScanBdIndex = AliveInfo.Scanner;
                }
                else
                {
                    ScanBoardRegionInfo screenRegion;
                    // If no card reports as alive, the first card of the current screen is read
                    // instead.
                    this._ledDisplayInfoList[this._currentScreenIndex].GetFirstScanBoardInList(out screenRegion);
                    scanBoardPosition.SenderIndex = screenRegion.SenderIndex;
                    scanBoardPosition.PortIndex = screenRegion.PortIndex;
                    scanBoardPosition.ScanBdIndex = screenRegion.ConnectIndex;
                }


                byte[] res = CorrectionGlobal.CommonReceiveCommand(this._serverProxy,
                this._selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
                (ushort)scanBoardPosition.ScanBdIndex, 0x2000176,
                "GetSPISpeedUpGear", 1);
                // An empty reply array throws on res[0] and ends in the catch below.
                if (res != null)
                {
                    // Reply byte to combo index: 3 gives 0, 2 gives 1, 1 gives 3, and any other
                    // value gives 2. This must stay the inverse of the switch in
                    // comboBox_SPI_SelectedIndexChanged.
                    if (res[0] == 3)
                    {
                        // Setting SelectedIndex raises comboBox_SPI_SelectedIndexChanged, which
                        // writes the chosen gear back to every card by broadcast. No flag
                        // suppresses that write.
                        this.comboBox_SPI.SelectedIndex = 0;
                    }
                    else if (res[0] == 2)
                    {
                        this.comboBox_SPI.SelectedIndex = 1;
                    }
                    else if (res[0] == 1)
                    {
                        this.comboBox_SPI.SelectedIndex = 3;
                    }
                    else
                    {
                        this.comboBox_SPI.SelectedIndex = 2;
                    }
                }

                // The power-up checkbox is enabled if either function is supported. When it is
                // unsupported it is also cleared, so a stale check cannot remain.
                if (CorrectionGlobal.IsSupportNew(ScannerFunctionList.ModuleFlash) || CorrectionGlobal.IsSupportNew(ScannerFunctionList.SmartModule))
                {
                    this.checkBox_AutoCorrectUploadNew.Enabled = true;
                    GetAutoCorrectUpload(scanBoardPosition);
                }
                else
                {
                    this.checkBox_AutoCorrectUploadNew.Enabled = false;
                    this.checkBox_AutoCorrectUploadNew.Checked = false;
                }
                if (CorrectionGlobal.IsSupportNew(ScannerFunctionList.AutoHotCorrectLightUploadIsSupport))
                {
                    this.checkBox_AutoHotCorrectUpload.Enabled = true;
                    GetAutoHotCorrectUpload(scanBoardPosition);
                }
                else
                {
                    this.checkBox_AutoHotCorrectUpload.Enabled = false;
                    this.checkBox_AutoHotCorrectUpload.Checked = false;
                }
            }
            catch (Exception e)
            {
                // Any failure selects index 2 without writing it back to the cards. The
                // auto-reload checkboxes keep their previous state.
                this._suppressSpiEvents = true;
                this.comboBox_SPI.SelectedIndex = 2;
                this._suppressSpiEvents = false;
                SystemLogCtrl.Error(e.Message);
            }
        }

        private void comboBox_SPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._suppressSpiEvents) return;
            byte currentSpeed;
            int selectIndex = this.comboBox_SPI.SelectedIndex;
            // Combo index to gear byte: 0 (and -1 when nothing is selected) gives 3, 1 gives 2, 2
            // gives 0, 3 gives 1. The items run from 0.75 Mbps at index 0 up to 6 Mbps at index 3.
            switch (selectIndex)
            {
                case 1:
                    currentSpeed = 2;
                    break;
                case 2:
                    currentSpeed = 0;
                    break;
                case 3:
                    currentSpeed = 1;
                    break;
                default:
                    currentSpeed = 3;
                    break;
            }
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            // The gear is written to all senders, ports and cards at once, while the reading came
            // from a single card.
            scanBoardPosition.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            scanBoardPosition.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
            scanBoardPosition.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            CorrectionGlobal.CommonSendCommand(this._serverProxy, this._selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, 0x2000176, "SetSPISpeedUpGear",
                new byte[] { currentSpeed });
        }

        private void GetAutoCorrectUpload(ScanBoardPosition scanBoardPosition)
        {
            // While this flag is set, CheckedChanged neither writes to hardware nor raises the
            // upload event. Changing Checked below would otherwise echo the value just read back
            // to every card.
            this._suppressAutoUploadEvents = true;
            // The box is cleared first, so any reply other than the exact enabled pattern leaves
            // it unchecked.
            this.checkBox_AutoCorrectUploadNew.Checked = false;
            byte[] res = CorrectionGlobal.CommonReceiveCommand(this._serverProxy,
                           this._selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
                           (ushort)scanBoardPosition.ScanBdIndex, (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutoCorrectUploadAddr,
                           "GetAutoCorrectUpload", Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutoCorrectUploadOccupancy);
            try
            {
                // The reply must be exactly the register length, and its first byte must equal
                // 0x55. Any other value, including a short reply, reads as disabled.
                if (res != null && res.Length == Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutoCorrectUploadOccupancy && res[0] == 0X55)
                {
                    this.checkBox_AutoCorrectUploadNew.Checked = true;
                }
            }
            finally
            {
                // The flag is cleared in finally so a failed parse cannot leave the handler muted.
                this._suppressAutoUploadEvents = false;
            }
        }

        private void GetAutoHotCorrectUpload(ScanBoardPosition scanBoardPosition)
        {
            this._suppressAutoHotUploadEvents = true;
            this.checkBox_AutoHotCorrectUpload.Checked = false;
            byte[] res = CorrectionGlobal.CommonReceiveCommand(this._serverProxy,
                this._selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
                (ushort)scanBoardPosition.ScanBdIndex, (int)global::LCT.DataManager.TGDataManager.AddressMappingScanner.AutoHotCorrectUploadAddr,
                "GetAutoHotCorrectUpload", global::LCT.DataManager.TGDataManager.AddressMappingScanner.AutoHotCorrectUploadOccupancy);
            try
            {
                // Only bit 7 of the first byte is tested. 0x80 and 0xFF both read as enabled, and
                // 0x7F reads as disabled.
                if (res != null && res.Length == global::LCT.DataManager.TGDataManager.AddressMappingScanner.AutoHotCorrectUploadOccupancy && (res[0] & 0x80) == 0x80)
                {
                    this.checkBox_AutoHotCorrectUpload.Checked = true;
                }
            }
            finally
            {
                this._suppressAutoHotUploadEvents = false;
            }
        }

        // 查看灯板flash系数的按钮事件处理函数
        private void button_CoefficientReloadFromIIcFlash_Click(object sender, EventArgs e)
        {

            if (this._isDemoMode)
            {
            }
            else
            {
                DatabaseCoefType coef = (DatabaseCoefType)this.comboBox_CoefType.SelectedItem;
                List<ScanBoardPosition> scanBdPosList = this.GetSelectedScanBoardPosition();
                if (scanBdPosList.Count == 0 || !this.CheckPosValid(scanBdPosList))
                {
                    return;
                }
                string okMsg = GetMessageBoxValue("SetCoefficientReloadFromIIcFlashSuccessful", "查看灯板校正系数成功！");

                string errorMsg = GetMessageBoxValue("SetCoefficientReloadFromIIcFlashError", "查看灯板校正系数失败，请重试！！");

                var coefManager = new Correction.CorrectionManager(this._serverProxy);

                // The result of the first check is only reported after the card is free. For full
                // and multiLayer a second check of the common type follows after a delay.
                coefManager.SendModuleCoefCheckCmd(this._selectedPortName, scanBdPosList, coef.CurCoefType)
                    .Then((res) =>
                    {
                        if (!res)
                        {
                            this.CloseProcessForm();
                            this.ShowCustomMessageBox(this.FindForm(), errorMsg, "",
                                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        else
                        {
                            if (!this.CheckScannerIsFree(scanBdPosList.Last()))
                            {
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(), errorMsg, "",
                                            MessageBoxButtons.OK, MessageBoxIconType.Error);
                                return;
                            }
                            // full and multiLayer need a second pass for CoefType.common. The
                            // other types report success right away without polling.
                            if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.MultiLayer || coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.DynamicData)
                            {
                                var time = this.GetMutiCoefLoadFlashDelayTime();
                                // This wait runs before the second command is issued, so the first
                                // transfer can finish.
                                CustomTransform.Delay(time, 2);
                                coefManager.SendModuleCoefCheckCmd(this._selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common).Then((s) =>
                                {
                                    if (!s)
                                    {
                                        this.CloseProcessForm();
                                        this.ShowCustomMessageBox(this.FindForm(), errorMsg, "",
                                                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                                        return;
                                    }
                                    else
                                        ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                                });
                            }
                            else
                            {
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(), okMsg, "",
                                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                            }

                        }

                    });

                // The progress form is shown after the command has been started. The callbacks
                // above close it.
                this.ShowSending();
            }
        }

        // 固化校正系数to接收卡按钮事件处理函数
        private void button_CoefficientStore2SpiFlash_Click(object sender, EventArgs e)
        {
            if (this._isDemoMode)
            {
            }
            else
            {
                DatabaseCoefType coef = (DatabaseCoefType)this.comboBox_CoefType.SelectedItem;
                List<ScanBoardPosition> scanBdPosList = this.GetSelectedScanBoardPosition();
                if (scanBdPosList.Count == 0 || !this.CheckPosValid(scanBdPosList))
                {
                    return;
                }
                string okMsg = GetMessageBoxValue("SetCoefficientStore2SpiFlashSuccessful", "保存校正系数到接收卡成功！");

                string errorMsg = GetMessageBoxValue("SetCoefficientStore2SpiFlashError", "保存校正系数到接收卡失败，请重试！");

                var coefManager = new Correction.CorrectionManager(this._serverProxy);
                // Same sequence as the lamp-board check: the selected type is saved first, then
                // common is saved after the save delay if the type is full or multiLayer.
                coefManager.SendScannerCoefSaveCmd(this._selectedPortName, scanBdPosList, coef.CurCoefType).
                    Then((res) =>
                    {
                        if (!res)
                        {
                            this.CloseProcessForm();
                            this.ShowCustomMessageBox(this.FindForm(), errorMsg, "",
                                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        else
                        {
                            if (!this.CheckScannerIsFree(scanBdPosList.Last()))
                            {
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(), errorMsg, "",
                                            MessageBoxButtons.OK, MessageBoxIconType.Error);
                                return;
                            }
                            if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.MultiLayer || coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.DynamicData)
                            {
                                var time = this.GetMutiCoefSaveScanDelayTime();
                                CustomTransform.Delay(time, 2);
                                coefManager.SendScannerCoefSaveCmd(this._selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common).Then((s) =>
                                {
                                    if (!s)
                                    {
                                        this.CloseProcessForm();
                                        this.ShowCustomMessageBox(this.FindForm(), errorMsg, "",
                                                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                                        return;
                                    }
                                    else
                                        ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                                });
                            }
                            else
                            {
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(), okMsg, "",
                                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                            }
                        }
                    });

                this.ShowSending();
            }
        }

        private void ShowResultHandle(ResultData result)
        {
            this.CloseProcessForm();
            this.ShowCustomMessageBox(this.ParentForm, result.ResultMsg, string.Empty,
                MessageBoxButtons.OK,
                result.ReplyPackageResult == ReplyPackageResult.Success ? MessageBoxIconType.Information : MessageBoxIconType.Error);
        }

        // 固化校正系数to灯板按钮事件处理函数
        private void button_CoefficientStore2IIcFlash_Click(object sender, EventArgs e)
        {
            if (this._isDemoMode)
            {
            }
            else
            {
                List<ScanBoardPosition> scanBdPosList = this.GetSelectedScanBoardPosition();

                if (scanBdPosList.Count == 0 || !this.CheckPosValid(scanBdPosList))
                {
                    return;
                }
                int time = 0;
                List<Func<ILCTServerBaseProxy, string, byte, byte, UInt16, bool, object[], bool>> writeDataBackToUI = null;
                List<object[]> objectArgs = null;
                DatabaseCoefType coef = (DatabaseCoefType)this.comboBox_CoefType.SelectedItem;
                // full and multiLayer save the multi-layer data and then the common data. The
                // other types save one kind only.
                if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.MultiLayer || coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.DynamicData)
                {
                    time = this.GetMutiCoefSaveFlashDelayTime();
                    writeDataBackToUI = new List<Func<ILCTServerBaseProxy, string, byte, byte, UInt16, bool, object[], bool>> {
                        CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash_Module,
                        CorrectionGlobal.SaveCommonCorrectionCoefsToFlash_Module };
                }
                else if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.common)
                {
                    writeDataBackToUI = new List<Func<ILCTServerBaseProxy, string, byte, byte, UInt16, bool, object[], bool>> {
                        CorrectionGlobal.SaveCommonCorrectionCoefsToFlash_Module };
                }
                else if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.lowlum)
                {
                    writeDataBackToUI = new List<Func<ILCTServerBaseProxy, string, byte, byte, UInt16, bool, object[], bool>> {
                        CorrectionGlobal.SaveLowlumCorrectionCoefsToFlash_Module};
                }
                // ShowResultHandle closes the progress form and chooses the icon from
                // ReplyPackageResult.
                CorrectionGlobal.CommonSendEx(
                    this._serverProxy,
                    CorrectionGlobal.ScreenOperationMode,
                    this._ledDisplayInfoList,
                    null,
                    this._currentScreenIndex,
                    this._selectedPortName,
                    writeDataBackToUI,
                    objectArgs, false, scanBdPosList, ShowResultHandle, time, Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));
                this.ShowSending();
            }
        }


        private bool CheckScannerIsFree(ScanBoardPosition scanBoardPosition)
        {
            // Before polling, the position is resolved to a card reported alive on the current
            // screen when that screen is known.
            ScanBoardPosition realIndex = (this._ledDisplayInfoList != null && this._currentScreenIndex >= 0 && this._currentScreenIndex < this._ledDisplayInfoList.Count)
                ? CorrectionGlobal.GetScanBoardPositionAlive(scanBoardPosition, this._serverProxy, this.SelectedPortName, this._ledDisplayInfoList[this._currentScreenIndex])
                : scanBoardPosition;
            var res = HWConfigAccessor.CommonMarsTransportOperate.CheckScannerIsFree(
                this._serverProxy,
                _selectedPortName,
                (byte)realIndex.SenderIndex,
                (byte)realIndex.PortIndex,
                (ushort)realIndex.ScanBdIndex, 480000, 500, 900);
            // Only SUCCESS counts as free. Timeouts and other replies are reported as errors by
            // the callers.
            return res.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success;
        }
        private void ShowRes(ScanBoardPosition scanBoardPosition, String errorMsg, String okMsg)
        {
            if (!CheckScannerIsFree(scanBoardPosition))
            {
                this.CloseProcessForm();
                this.ShowCustomMessageBox(this.FindForm(), errorMsg, "",
                            MessageBoxButtons.OK, MessageBoxIconType.Error);

                return;
            }
            else
            {
                this.CloseProcessForm();
                this.ShowCustomMessageBox(this.FindForm(), okMsg, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        // 查看接收卡系数的按钮事件处理函数
        private void Button_CoefficientReloadFromSpiFlash_Click(object sender, EventArgs e)
        {

            if (this._isDemoMode)
            {
            }
            else
            {
                string errorMsg;
                DatabaseCoefType coef;
                List<ScanBoardPosition> scanBdPosList = this.GetSelectedScanBoardPosition();
                if (scanBdPosList.Count == 0 || !this.CheckPosValid(scanBdPosList))
                {
                    return;
                }
                string okMsg = GetMessageBoxValue("SetCoefficientReloadFromSpiFlashSuccessful", "查看接收卡校正系数成功！");
                errorMsg = GetMessageBoxValue("SetCoefficientReloadFromSpiFlashError", "查看接收卡校正系数失败，请重试！");

                var coefManager = new Correction.CorrectionManager(this._serverProxy);
                coef = (DatabaseCoefType)this.comboBox_CoefType.SelectedItem;

                coefManager.SendScannerCoefCheckCmd(this._selectedPortName, scanBdPosList, coef.CurCoefType, false).
                    Then((res) =>
                    {
                        if (!res)
                        {
                            this.CloseProcessForm();
                            this.ShowCustomMessageBox(this.FindForm(),
                                errorMsg, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        // full and multiLayer re-read common after the load delay. lowlum re-reads
                        // common with the last argument true and no delay. common only waits for
                        // the card.
                        if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.MultiLayer || coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.DynamicData)
                        {
                            if (!this.CheckScannerIsFree(scanBdPosList.Last()))
                            {
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(), errorMsg,
                                                "",
                                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                                return;
                            }
                            var time = this.GetMutiCoefLoadScanDelayTime();
                            CustomTransform.Delay(time, 2);
                            coefManager.SendScannerCoefCheckCmd(this._selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common, false).Then((s) =>
                            {
                                if (!s)
                                {
                                    this.CloseProcessForm();
                                    this.ShowCustomMessageBox(this.FindForm(),
                                        errorMsg, "",
                                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                                    return;
                                }
                                else
                                    ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                            });

                        }
                        else if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.lowlum)
                        {
                            if (!this.CheckScannerIsFree(scanBdPosList.Last()))
                            {
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(),
                                    errorMsg, "",
                                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                                return;
                            }
                            // For lowlum the follow-up read uses true as the last argument, unlike
                            // the full and multiLayer path.
                            coefManager.SendScannerCoefCheckCmd(this._selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common, true).Then((s) =>
                            {
                                if (!s)
                                {
                                    this.CloseProcessForm();
                                    this.ShowCustomMessageBox(this.FindForm(),
                                        errorMsg, "",
                                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                                    return;
                                }
                                else
                                    ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                            });
                        }
                        else
                        {
                            ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                        }
                    });
                this.ShowSending();
            }
        }
        // 接收卡位置参数验证
        private void dataGridViewBaseEx_ScanBoard_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                // 当前设置的接收卡扫描板是否符合条件验证
                string strNewInteger = e.FormattedValue.ToString();
                // An empty cell passes here. GetSelectedScanBoardPosition rejects incomplete rows
                // later.
                if (strNewInteger == "")
                {
                    return;
                }
                if (e.ColumnIndex == 0)  // 发送卡 序号检验
                {
                    // CellTextChange has already reduced the text to a positive integer, "*" or
                    // "", so int.Parse sees digits only.
                    if (strNewInteger != "*")
                    {
                        int senderIndex = int.Parse(strNewInteger);
                        // 发送卡序号是否小于设置最大值
                        int maxSenderIndex = int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("SenderMaxNumber"));
                        // The limit is inclusive: an index equal to the configured maximum is
                        // accepted.
                        if (senderIndex > maxSenderIndex)
                        {
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("SenderMustLessThan", "发送卡序号不能大于") + maxSenderIndex.ToString() + "！",
                                "",MessageBoxButtons.OK, MessageBoxIconType.Error);
                            e.Cancel = true;
                        }
                    }
                }
                else if (e.ColumnIndex == 1)  // 网口序号 检验
                {
                    if (strNewInteger != "*")
                    {
                        int portIndex = int.Parse(strNewInteger);
                        // The port limit depends on the connected model, read through the server
                        // proxy on each validation.
                        int maxPortIndex = CustomTransform.GetPortNumberByModelID(this._serverProxy, this._selectedPortName);
                        if (portIndex > maxPortIndex)
                        {
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("NetPortMustLessThan", "网口序号不能大于") + maxPortIndex.ToString() + "！",
                                "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            e.Cancel = true;
                        }
                    }
                }
                else if (e.ColumnIndex == 2) // 接收卡 序号检验
                {
                    if (strNewInteger != "*")
                    {
                        int scanbdIndex = int.Parse(strNewInteger);
                        // 接收卡序号是否小于等于设置最大值
                        int maxScanBdIndex = int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("ScanBdMaxNumber"));
                        if (scanbdIndex > maxScanBdIndex)
                        {
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("ScanBdMustLessThan", "接收卡序号不能大于") + maxScanBdIndex.ToString() + "！"
                                ,"", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        // 单元格编辑事件响应，增加监听CellTextChange事件
        private void dataGridViewBaseEx_ScanBoard_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dataEditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            dataEditingControl.TextChanged -= new EventHandler(CellTextChange);
            dataEditingControl.TextChanged += new EventHandler(CellTextChange);
        }
        // 单元格内容更改处理函数
        private void CellTextChange(object sender, EventArgs e)
        {
            TextBox txtRight = (TextBox)sender;
            int inputNumber = 0;
            // Any non-integer text becomes "*". Zero or negative numbers become "1". Example:
            // "abc" becomes "*" and "-3" becomes "1".
            if (!int.TryParse(txtRight.Text, out inputNumber))
            {
                if (txtRight.Text != "")
                {
                    txtRight.Text = "*";
                    txtRight.Focus();
                }
            }
            else
            {
                if (inputNumber <= 0)
                {
                    txtRight.Text = "1";
                }
            }
        }

        // 单元格值变更处理函数
        private void dataGridViewBaseEx_ScanBoard_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                // Counts the columns to the right of the edited one. Editing the sender column
                // with three columns gives 2.
                int disableColumnNum = this.dataGridViewBaseEx_ScanBoard.Columns.Count - e.ColumnIndex - 1;
                if ((this.dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value != null)
                    && (this.dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value.ToString() == "*"))
                {
                    // A "*" cascades to the right. Example: sender "*" sets port and card to "*"
                    // and locks them, since a lower level cannot be fixed under a wildcard.
                    for (int columnIndex = 0; columnIndex < disableColumnNum; columnIndex++)
                    {
                        this.dataGridViewBaseEx_ScanBoard[e.ColumnIndex + columnIndex + 1, e.RowIndex].ReadOnly = true;
                        // Writing the value raises CellValueChanged again for the next column,
                        // which repeats the cascade from there.
                        this.dataGridViewBaseEx_ScanBoard[e.ColumnIndex + columnIndex + 1, e.RowIndex].Value = "*";
                    }
                }
                else
                {

                    // Each column to the right is unlocked only while the column before it is not
                    // "*". Example: sender changed to 2 unlocks port, but if port is still "*" the
                    // card column stays locked.
                    for (int columnIndex = 0; columnIndex < disableColumnNum; columnIndex++)
                    {
                        if ((this.dataGridViewBaseEx_ScanBoard[e.ColumnIndex + columnIndex, e.RowIndex].Value != null)
                            && (this.dataGridViewBaseEx_ScanBoard[e.ColumnIndex + columnIndex, e.RowIndex].Value.ToString() == "*"))
                        {

                        }
                        else
                        {
                            this.dataGridViewBaseEx_ScanBoard[e.ColumnIndex + columnIndex + 1, e.RowIndex].ReadOnly = false;
                        }
                    }
                }
            }
        }

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.FlashCheck.cs holds fuller
        private void radioButton_AllScanBoard_CheckedChanged(object sender, EventArgs e)
        {
            this.tabControl_ModeSelect.Visible = true;
            Size = this.MaximumSize;
            Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
        }
#endif

        private void crystalButton_flashCheck_Click(object sender, EventArgs e)
        {
            if (this._isDemoMode)
            {
            }
            else
            {
                List<ScanBoardRegionInfo> scanBoardRegionInfo = new List<ScanBoardRegionInfo>();

                Point screenPoint = new Point();
                if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_address)
                {
                    List<ScanBoardPosition> scanBdPosList = this.GetSelectedScanBoardPosition();
                    foreach (ScanBoardPosition info in scanBdPosList)
                    {
                        // Flash check needs concrete addresses. Any -1 left by a "*" aborts the
                        // whole request.
                        if (info.SenderIndex != -1 && info.PortIndex != -1 && info.ScanBdIndex != -1)
                        {

                        }
                        else
                        {

                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("FlashCheckNoSupport", "Flash检验不支持'*'，请重试!"),
                                "",MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        ScanBoardRegionInfo sbInfo = new ScanBoardRegionInfo();
                        sbInfo.SenderIndex = (byte)info.SenderIndex;
                        sbInfo.PortIndex = (byte)info.PortIndex;
                        // The cast through byte keeps only the low 8 bits. Example: a card index
                        // of 299 becomes 43.
                        sbInfo.ConnectIndex = (byte)info.ScanBdIndex;
                        scanBoardRegionInfo.Add(sbInfo);
                    }
                }
                else
                {
                    List<ScanBoardSelectedAreaInfo> scanInfoList;
                    this.uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out scanInfoList);

                    foreach (ScanBoardSelectedAreaInfo info in scanInfoList)
                    {
                        scanBoardRegionInfo.Add(info.ScanBoardInfo);
                    }
                    // The screen origin is needed only on the map tab. The address tab sends (0,
                    // 0).
                    screenPoint =
                        this.uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList[_currentScreenIndex].GetScreenPosition();
                }
                if (scanBoardRegionInfo.Count == 0)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("SelecteScanBoard", "请选择要操作的接收卡！"),
                        "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                // 排除没发现的接收卡
                var ScanBoardRegionInfoToUse = scanBoardRegionInfo.FindAll(w => w.SenderIndex != 255);

                IFlashCheckSyncFacade syncFacade = FlashCheckSyncServiceFactory.CreateFacade(_serverProxy);
                FlashCheckRequest request = new FlashCheckRequest
                {
                    PortName = _selectedPortName,
                    ScanBoards = ScanBoardRegionInfoToUse,
                    ScreenOrigin = screenPoint,
                    Mode = FlashCheckMode.HardwareOnly
                };

                // The continuation is scheduled on the UI context, so this handler must run on the
                // UI thread for FromCurrentSynchronizationContext to be valid.
                syncFacade.CheckAsync(request, CancellationToken.None)
                    .ContinueWith(t =>
                    {
                        this.CloseProcessForm();
                        // Faults and cancellations show the same message. Only faults are logged.
                        if (t.IsFaulted || t.IsCanceled)
                        {
                            if (t.IsFaulted)
                            {
                                var baseEx = t.Exception?.GetBaseException();
                                if (baseEx != null)
                                {
                                    SystemLogCtrl.Error(baseEx.ToString());
                                }
                                else if (t.Exception != null)
                                {
                                    SystemLogCtrl.Error(t.Exception.ToString());
                                }
                            }

                            string msg = GetMessageBoxValue("FlashCheckSyncExpect", "Flash校验异常");
                            this.ShowCustomMessageBox(this.FindForm(), msg, string.Empty,
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }

                        ShowFlashCheckSyncReport(t.Result);
                    }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                this.ShowSending();
            }
        }

        /// <summary>
        /// 处理 Flash 校验完成结果（同步门面 + 委托 UI 线程）。
        /// </summary>
        /// <param name="report">校验报告；可为null表示未执行或未传递报告。</param>
        private void ShowFlashCheckSyncReport(FlashCheckReport report)
        {
            // Success needs a report that was executed and has no errors. A null report falls
            // through with an empty error list.
            if (report != null && report.Executed && report.IsNoError)
            {
                string okTitle = GetMessageBoxValue("SetCheckModuleResultFlashSuccessful", "Flash器件正常!");
                ShowCustomMessageBox(this.FindForm(), okTitle, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            IList<ErrorFlashCoefScannerInfo> errors = report?.Errors ?? new List<ErrorFlashCoefScannerInfo>();

            ShowFlashCheckResDele showFlashCheckRes = new ShowFlashCheckResDele(ShowFlashCheckRes);
            // The errors are copied into a new list, and the result form opens after the current
            // handler returns.
            this.BeginInvoke(showFlashCheckRes, new object[] { new List<ErrorFlashCoefScannerInfo>(errors) });
        }

        /// <summary>
        /// 合并 Flash 排布与校正系数级别 06000 校验行（保存完整性列）。
        /// </summary>
        private static List<FlashCoefScannerRow> BuildMergedCoefScannerRows(
            FlashExtendedCheckReport ext,
            Point screenOrigin,
            int scanCount,
            out int isScannErrCount)
        {
            isScannErrCount = 0;
            List<FlashCoefScannerRow> rows = new List<FlashCoefScannerRow>();
            if (ext == null)
            {
                return rows;
            }

            FlashCheckReport fc = ext.FlashCheck;
            IList<CoefValidityCardAppendix> correctnessCards = ext.CoefCorrectnessByCard;

            rows = BuildCoefScannerRowsForCoefValidityUi(ext, screenOrigin, fc, out isScannErrCount);
            // 所选接收卡全部是接收卡级错误时，不再合并保存完整性
            if (isScannErrCount != 0 && isScannErrCount == scanCount)
            {
                return rows;
            }
            ApplyCorrectnessSaveIntegrityToHasRows(rows, correctnessCards, screenOrigin);
            return rows;
        }

        /// <summary>
        /// 用 06000 校验结果更新仍为「有」的行的保存完整性列。
        /// </summary>
        private static void ApplyCorrectnessSaveIntegrityToHasRows(List<FlashCoefScannerRow> rows, IList<CoefValidityCardAppendix> correctnessByCard, Point screenOrigin)
        {
            if (rows == null || rows.Count == 0 || correctnessByCard == null || correctnessByCard.Count == 0)
            {
                return;
            }

            foreach (FlashCoefScannerRow r in rows)
            {
                // Only rows still marked Has receive a 06000 result. Fault rows keep the integrity
                // value set by the error mapping.
                if (r == null || r.Presence != CoefPresence.Has)
                {
                    continue;
                }

                CoefValidityCardAppendix matchedAppendix;
                string topoKey = TryFindTopologyKeyForRow(r, correctnessByCard, screenOrigin, out matchedAppendix);
                if (string.IsNullOrEmpty(topoKey))
                {
                    continue;
                }

                if (!TryParseFlashTopologyKey(topoKey, out int flashRow, out int flashCol))
                {
                    continue;
                }

                FlashCoefValidityCell c060 = FindCoefValidityCellByPosition(matchedAppendix.Cells, flashRow, flashCol);
                if (c060 == null)
                {
                    continue;
                }

                byte raw = Get06000RawByte(c060, r.Category);
                Map06000CorrectnessByte(raw, out CoefSaveIntegrity s);
                r.SaveIntegrity = s;
            }
        }

        /// <summary>
        /// 解析Flash坐标的对应的校验数据
        /// </summary>
        private static string TryFindTopologyKeyForRow(FlashCoefScannerRow r, IList<CoefValidityCardAppendix> correctnessByCard, Point screenOrigin, out CoefValidityCardAppendix matchedAppendix)
        {
            // Stays null unless a key is returned, so callers must check the key first.
            matchedAppendix = null;
            CoefValidityCardAppendix card = TryFindMatchedAppendix(r, correctnessByCard);
            if (card == null)
                return null;

            foreach (var kvp in card.FlashTopology)
            {
                FlashTopologyAndMeaasge topo = kvp.Value;
                if (topo == null)
                    continue;

                // The flash rectangle is made relative to the screen origin so it matches the rows
                // built in BuildCoefScannerRowsFromExtendedReport. Example: card X 1280, origin X
                // 1024, flash start 64 gives sx = 320.
                int sx = card.ScanBoard.X - screenOrigin.X + topo.StartXOfThisFlash;
                int sy = card.ScanBoard.Y - screenOrigin.Y + topo.StartYOfThisFlash;
                int w = topo.PixelColsOfThisFlash;
                int h = topo.PixelRowsOfThisFlash;

                // The rectangle must match exactly in position and size. A row that has a zero
                // rectangle, because its topology entry was missing, matches only a zero-sized
                // flash.
                if (!IsSameFlashRect(r, sx, sy, w, h))
                    continue;

                matchedAppendix = card;
                return kvp.Key;
            }

            return null;
        }

        private static CoefValidityCardAppendix TryFindMatchedAppendix(FlashCoefScannerRow r, IList<CoefValidityCardAppendix> correctnessByCard)
        {
            // The first appendix that matches wins. Duplicate cards later in the list are ignored.
            foreach (var card in correctnessByCard)
            {
                if (card?.ScanBoard == null || card.FlashTopology == null || card.Cells == null)
                    continue;

                // Appendix indices are 0-based and row indices are 1-based, as set in
                // MakeCoefScannerRow. That is why 1 is added before comparing.
                if (card.ScanBoard.SenderIndex + 1 != r.SenderIndex)
                    continue;

                if (card.ScanBoard.PortIndex + 1 != r.PortIndex)
                    continue;

                if (card.ScanBoard.ConnectIndex + 1 != r.ScannerIndex)
                    continue;

                return card;
            }

            return null;
        }

        private static bool IsSameFlashRect(FlashCoefScannerRow r, int sx, int sy, int w, int h)
        {
            return sx == r.StartX &&
                   sy == r.StartY &&
                   w == r.Width &&
                   h == r.Height;
        }

        private static bool TryParseFlashTopologyKey(string topoKey, out int flashRow, out int flashCol)
        {
            flashRow = 0;
            flashCol = 0;
            if (string.IsNullOrEmpty(topoKey))
                return false;
            // The key is split at the first dash. A dash in first or last position is rejected, so
            // "3-5" gives row 3, column 5, while "-5" and "3-" fail.
            int dash = topoKey.IndexOf('-');
            if (dash <= 0 || dash >= topoKey.Length - 1)
                return false;
            return int.TryParse(topoKey.Substring(0, dash), out flashRow) &&
                   int.TryParse(topoKey.Substring(dash + 1), out flashCol);
        }

        private static FlashCoefValidityCell FindCoefValidityCellByPosition(IEnumerable<FlashCoefValidityCell> cells, int flashRow, int flashCol)
        {
            // The first cell at that position is used. Later duplicates are ignored.
            foreach (var c in cells)
            {
                if (c == null)
                    continue;
                if (c.FlashRow == flashRow && c.FlashCol == flashCol)
                    return c;
            }

            return null;
        }

        private static byte Get06000RawByte(FlashCoefValidityCell c060, CoefCategory category)
        {
            // A null cell or an unlisted category yields 0. Its high nibble is not 5, so it maps
            // to CorrectNotSupported.
            if (c060 == null)
                return 0;
            switch (category)
            {
                case CoefCategory.CommonCoef:
                    return c060.RawCommonCoefByte;
                case CoefCategory.FullGray1:
                    return c060.RawFullGrayscaleByte;
                case CoefCategory.FullGray2:
                    return c060.RawFullGrayscale2Byte;
                case CoefCategory.LowGray:
                    return c060.RawLowGrayByte;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 读06000返回值解析
        /// 高四位 = 5（版本号）
        /// 低 8 位：版本号（高四位=5）+ 保留位 + bit1 + bit0
        /// </summary>
        private static void Map06000CorrectnessByte(byte b, out CoefSaveIntegrity save)
        {
            // Byte layout: the high nibble is a version and must be 5, bit 0 means the check is
            // supported, and bit 1 flags missing data. 0x51 gives SaveComplete and 0x53 gives
            // SaveOmissions. 0x50 (bit 0 clear) and 0x41 (version 4) both give
            // CorrectNotSupported.
            int ver = (b >> 4) & 0xF;                 // V[3:0]
            bool correctOk = (b & (1 << 0)) != 0;
            bool correctFail = (b & (1 << 1)) != 0;

            // A missing bit 0 or any version other than 5 ends here. In that case bit 1 is
            // ignored.
            if (ver != 5 || !correctOk)
            {
                save = CoefSaveIntegrity.CorrectNotSupported;
                return;
            }

            save = correctFail ? CoefSaveIntegrity.SaveOmissions : CoefSaveIntegrity.SaveComplete;
        }

        /// <summary>
        /// 校正系数校验行（存在性 + Flash 校验错误合并）。
        /// </summary>
        private static List<FlashCoefScannerRow> BuildCoefScannerRowsForCoefValidityUi(FlashExtendedCheckReport extended
            , Point screenOrigin, FlashCheckReport fc, out int isScannErrCount)
        {
            isScannErrCount = 0;
            List<FlashCoefScannerRow> rows = BuildCoefScannerRowsFromExtendedReport(extended, screenOrigin);

            // There are three outcomes. With no flash error, the validity rows come back
            // unchanged. With a non-empty error list, each error is applied to those rows.
            // Otherwise the report has failed without listing any errors.
            if (fc == null || fc.IsNoError)
            {
                return rows;
            }

            if (fc.Errors != null && fc.Errors.Count > 0)
            {
                foreach (ErrorFlashCoefScannerInfo err in fc.Errors)
                {
                    // isScannErrCount counts card-level error entries, not distinct cards. Two
                    // card-level errors for one card add 2. Callers compare this count with the
                    // number of selected cards.
                    if (err.IsScanErrorLevel)
                    {
                        isScannErrCount++;
                        ApplyScanCardLevelFlashErrorToRows(err, rows);
                    }
                    else
                    {
                        ApplyModuleLevelFlashErrorToRows(err, rows);
                    }
                }
                return rows;
            }

            // This point is reached only when fc.Errors is null or empty. The loop below therefore
            // counts nothing, and BuildFlashAbnormalRowsFromFlashErrors returns an empty list. The
            // validity rows built above are dropped.
            SystemLogCtrl.Error("BuildCoefScannerRowsForCoefValidityUi - 》默认错误提示！");
            if (fc.Errors != null)
            {
                foreach (ErrorFlashCoefScannerInfo err in fc.Errors)
                {
                    if (err.IsScanErrorLevel)
                    {
                        isScannErrCount++;
                    }
                }
            }
            return BuildFlashAbnormalRowsFromFlashErrors(fc.Errors);
        }


        /// <summary>
        /// 接收卡级错误：同一接收卡 (Sender/Port/Scanner) 下的行统一应用
        /// </summary>
        private static void ApplyScanCardLevelFlashErrorToRows(ErrorFlashCoefScannerInfo err, List<FlashCoefScannerRow> rows)
        {
            bool foundAnyRowForScanner = false;
            foreach (FlashCoefScannerRow r in rows)
            {
                if (r == null)
                {
                    continue;
                }
                // Row indices are 1-based. Error indices are compared exactly as they arrive, with
                // no offset.
                if (r.SenderIndex != err.SenderIndex ||
                    r.PortIndex != err.PortIndex ||
                    r.ScannerIndex != err.ScannerIndex)
                {
                    continue;
                }

                // A card-level error overwrites every row of that card, whatever the category or
                // rectangle.
                MapFlashCheckErrorToPresenceSave(
                    err.ErrorType,
                    out CoefPresence pTarget,
                    out CoefSaveIntegrity sTarget);

                r.Presence = pTarget;
                r.SaveIntegrity = sTarget;
                foundAnyRowForScanner = true;
            }

            // If the error matches no existing row, four failure rows are appended so the card
            // still appears in the result.
            if (!foundAnyRowForScanner)
            {
                // This adds the same four categories as the module-level case, with the error's
                // own rectangle.
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.CommonCoef));
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.FullGray1));
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.FullGray2));
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.LowGray));
            }
        }

        /// <summary>
        /// 模组级错误：同一接收卡下，与错误矩形一致的行统一应用
        /// </summary>
        private static void ApplyModuleLevelFlashErrorToRows(ErrorFlashCoefScannerInfo err, List<FlashCoefScannerRow> rows)
        {
            bool found = false;
            foreach (FlashCoefScannerRow r in rows)
            {
                if (r == null)
                {
                    continue;
                }
                if (err.SenderIndex != r.SenderIndex || err.PortIndex != r.PortIndex)
                {
                    continue;
                }
                if (err.ScannerIndex != r.ScannerIndex)
                {
                    continue;
                }
                // A module-level error changes only rows whose card and rectangle both match
                // exactly. Rows with a zero rectangle match only a zero-sized error.
                if (err.StartX != r.StartX || err.StartY != r.StartY || err.Width != r.Width ||
                    err.Height != r.Height)
                {
                    continue;
                }

                MapFlashCheckErrorToPresenceSave(
                    err.ErrorType,
                    out CoefPresence pSame,
                    out CoefSaveIntegrity sSame);

                r.Presence = pSame;
                r.SaveIntegrity = sSame;
                found = true;
            }

            if (!found)
            {
                // 无法对应已有行时，追加四行以便在 UI 展示模组级错误
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.CommonCoef));
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.FullGray1));
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.FullGray2));
                rows.Add(MakeCoefScannerRowFlashFailure(err, CoefCategory.LowGray));
            }
        }

        /// <summary>
        /// 从 FlashCheck.Errors 生成错误行
        /// </summary>
        private static List<FlashCoefScannerRow> BuildFlashAbnormalRowsFromFlashErrors(
            IList<ErrorFlashCoefScannerInfo> errors)
        {
            // A null or empty list gives an empty result. Null entries are skipped.
            List<FlashCoefScannerRow> list = new List<FlashCoefScannerRow>();
            if (errors == null || errors.Count == 0)
            {
                return list;
            }

            foreach (ErrorFlashCoefScannerInfo e in errors)
            {
                if (e == null) continue;
                list.Add(MakeCoefScannerRowFlashFailure(e, CoefCategory.CommonCoef));
                list.Add(MakeCoefScannerRowFlashFailure(e, CoefCategory.FullGray1));
                list.Add(MakeCoefScannerRowFlashFailure(e, CoefCategory.FullGray2));
                list.Add(MakeCoefScannerRowFlashFailure(e, CoefCategory.LowGray));
            }

            return list;
        }

        /// <summary>
        /// 通讯/硬件/排布类错误异常行
        /// </summary>
        private static FlashCoefScannerRow MakeCoefScannerRowFlashFailure(ErrorFlashCoefScannerInfo err, CoefCategory category)
        {
            MapFlashCheckErrorToPresenceSave(
                err.ErrorType,
                out CoefPresence p,
                out CoefSaveIntegrity s);
            return new FlashCoefScannerRow
            {
                SenderIndex = err.SenderIndex,
                PortIndex = err.PortIndex,
                ScannerIndex = err.ScannerIndex,
                StartX = err.StartX,
                StartY = err.StartY,
                Width = err.Width,
                Height = err.Height,
                Category = category,
                Presence = p,
                SaveIntegrity = s
            };
        }

        private static void MapFlashCheckErrorToPresenceSave(
            FlashCheckErrorType t,
            out CoefPresence presence,
            out CoefSaveIntegrity save)
        {
            // CorrectionCode errors and any unlisted type fall to NotSupported and
            // CorrectNotSupported.
            switch (t)
            {
                case FlashCheckErrorType.CommunicationError:
                    presence = CoefPresence.CommunicationFault;
                    save = CoefSaveIntegrity.SaveCommunicationFault;
                    break;
                case FlashCheckErrorType.FlashTopologyError:
                    presence = CoefPresence.TopologyFault;
                    save = CoefSaveIntegrity.SaveTopologyFault;
                    break;
                case FlashCheckErrorType.HardwareError:
                    presence = CoefPresence.FlashAbnormal;
                    save = CoefSaveIntegrity.HardwareFault;
                    break;
                default:
                    presence = CoefPresence.NotSupported;
                    save = CoefSaveIntegrity.CorrectNotSupported;
                    break;
            }
        }

        /// <summary>由 Extended 报告中的系数有效性生成校验行。</summary>
        private static List<FlashCoefScannerRow> BuildCoefScannerRowsFromExtendedReport(
            FlashExtendedCheckReport extended,
            Point screenOrigin)
        {
            List<FlashCoefScannerRow> list = new List<FlashCoefScannerRow>();
            if (extended?.CoefValidityByCard == null)
            {
                return list;
            }

            foreach (CoefValidityCardAppendix card in extended.CoefValidityByCard)
            {
                // Cards with no cells produce no rows, so they do not appear in the result dialog.
                if (card?.ScanBoard == null || card.Cells == null || card.Cells.Count == 0)
                {
                    continue;
                }

                ScanBoardRegionInfo scanInfo = card.ScanBoard;
                IDictionary<string, FlashTopologyAndMeaasge> topo = card.FlashTopology;

                // 排布字典的 key 为 "行-列"
                foreach (FlashCoefValidityCell cell in card.Cells)
                {
                    // This must match the "row-col" keys read back by TryParseFlashTopologyKey.
                    // Changing the separator breaks the later 06000 lookup.
                    string key = cell.FlashRow.ToString() + "-" + cell.FlashCol.ToString();

                    FlashTopologyAndMeaasge fmsg = null;
                    if (topo != null)
                    {
                        topo.TryGetValue(key, out fmsg);
                    }

                    // A cell with no topology entry still produces rows, but with a zero
                    // rectangle.
                    int sx = 0, sy = 0, w = 0, h = 0;
                    if (fmsg != null)
                    {
                        sx = scanInfo.X - screenOrigin.X + fmsg.StartXOfThisFlash;
                        sy = scanInfo.Y - screenOrigin.Y + fmsg.StartYOfThisFlash;
                        w = fmsg.PixelColsOfThisFlash;
                        h = fmsg.PixelRowsOfThisFlash;
                    }

                    // Four rows are added per cell, in the order CommonCoef, FullGray1, LowGray,
                    // FullGray2. Failure rows use CommonCoef, FullGray1, FullGray2, LowGray.
                    list.Add(MakeCoefScannerRow(scanInfo, sx, sy, w, h, CoefCategory.CommonCoef, cell.Luminance));
                    list.Add(MakeCoefScannerRow(scanInfo, sx, sy, w, h, CoefCategory.FullGray1, cell.FullGrayscale));
                    list.Add(MakeCoefScannerRow(scanInfo, sx, sy, w, h, CoefCategory.LowGray, cell.LowGray));
                    list.Add(MakeCoefScannerRow(scanInfo, sx, sy, w, h, CoefCategory.FullGray2, cell.FullGrayscale2));
                }
            }

            return list;
        }

        private static FlashCoefScannerRow MakeCoefScannerRow(ScanBoardRegionInfo sb, int sx, int sy, int w, int h,
            CoefCategory category, FlashCoefValidityValue validity)
        {
            CoefPresence presence = MapValidityToPresence(validity);
            // Indices become 1-based here for display. Every row comparison in this file relies on
            // that offset.
            int sender = sb.SenderIndex + 1;
            int port = sb.PortIndex + 1;
            int scanner = sb.ConnectIndex + 1;
            return new FlashCoefScannerRow
            {
                SenderIndex = sender,
                PortIndex = port,
                ScannerIndex = scanner,
                StartX = sx,
                StartY = sy,
                Width = w,
                Height = h,
                Category = category,
                Presence = presence,
                SaveIntegrity = MapPresenceToDefaultSaveIntegrity(presence)
            };
        }


        private static CoefSaveIntegrity MapPresenceToDefaultSaveIntegrity(CoefPresence presence)
        {
            // Has maps to CorrectDash at first. For Has rows it is replaced only if the 06000
            // merge finds a matching cell.
            if (presence == CoefPresence.None)
            {
                return CoefSaveIntegrity.CorrectDash;
            }
            if (presence == CoefPresence.NotSupported)
            {
                return CoefSaveIntegrity.CorrectNotSupported;
            }
            if (presence == CoefPresence.Has)
            {
                return CoefSaveIntegrity.CorrectDash;
            }
            if (presence == CoefPresence.CommunicationFault)
            {
                return CoefSaveIntegrity.SaveCommunicationFault;
            }

            if (presence == CoefPresence.TopologyFault)
            {
                return CoefSaveIntegrity.SaveTopologyFault;
            }

            // FlashAbnormal and any other presence value also fall back to CorrectDash.
            return CoefSaveIntegrity.CorrectDash;
        }

        private static CoefPresence MapValidityToPresence(FlashCoefValidityValue v)
        {
            switch (v)
            {
                case FlashCoefValidityValue.Valid:
                    return CoefPresence.Has;
                case FlashCoefValidityValue.Invalid:
                    return CoefPresence.None;
                case FlashCoefValidityValue.NotSupported:
                    return CoefPresence.NotSupported;
                // Validity values not listed above are treated like NotSupported.
                default:
                    return CoefPresence.NotSupported;
            }
        }

        /// <summary>
        /// 校正系数校验（UI）结果弹出。
        /// </summary>
        private void ShowFlashCoefValidityReport(FlashExtendedCheckReport extended, Point screenPoint)
        {
            // Without the flash part of the report there is nothing to build rows from, so only
            // the error box is shown.
            if (extended == null || extended.FlashCheck == null)
            {
                this.ShowCustomMessageBox(this.FindForm(),
                    GetMessageBoxValue("FlashCheckSyncUnknownError", "校正系数检验失败!"), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            FlashCheckReport fc = extended.FlashCheck;

            // 模组校验结果行
            List<FlashCoefScannerRow> uiRows = BuildCoefScannerRowsForCoefValidityUi(extended, screenPoint, fc, out int isScannErrCount);
            this.uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> scanInfoList1);
            // The count is taken from the screen-map selection, whichever tab is active. It
            // matches only when every selected card has a card-level error.
            if (isScannErrCount != 0 && isScannErrCount == scanInfoList1.Count)
            {
                // 全是接收卡级错误：只提示错误，不弹结果窗口
                SystemLogCtrl.Error("ShowFlashCoefValidityReport -全是接收卡级的错误！");
                string errMessage = this.GetFirstFlashCheckErrorDialogText(fc);
                this.ShowCustomMessageBox(this.FindForm(), errMessage, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            Frm_FlashCoefScannerResult dlg = new Frm_FlashCoefScannerResult();
            //选择语言版本
            dlg.UpdateLanguage(SyveTra.GigabitSystem.UI.Frm_CorrectionConfig.LanguageFileName, "Frm_FlashCoefScannerResult_String");
            //设置字体
            dlg.Font = this.Font;
            //弹窗在父窗口中间显示
            dlg.StartPosition = FormStartPosition.CenterParent;
            //弹窗内容
            dlg.SourceRows = uiRows;
            //此界面隐藏「校正系数保存完整性」列
            dlg.ShowCoefSaveIntegrityColumn = false;
            //是否在任务栏展示弹窗，false:不展示
            dlg.ShowInTaskbar = false;

            // 准备校正系数正确性校验请求
            FlashCheckRequest coefCorrectnessReq = this.BuildCoefCorrectnessRequest(extended, screenPoint);
            // The verify action is attached only when a request could be built. It runs only when
            // the dialog asks for it.
            if (coefCorrectnessReq != null && coefCorrectnessReq.ScanBoards != null && coefCorrectnessReq.ScanBoards.Count > 0)
            {
                Point origin = screenPoint;
                int selectedScanBoardCount = scanInfoList1.Count;
                // The first-pass flash report is captured so a later error message can name its
                // first error.
                dlg.FlashCoefCorrectnessVerifyAsync = () => this.RunFlashCoefCorrectnessVerifyAsync(coefCorrectnessReq, origin, selectedScanBoardCount, fc);
            }

            dlg.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// 异步校验 Flash 校正系数正确性（CoefCorrectness），返回校验后的系数行列表。
        /// </summary>
        private Task<List<FlashCoefScannerRow>> RunFlashCoefCorrectnessVerifyAsync(FlashCheckRequest coefCorrectnessReq, Point origin, int selectedScanBoardCount, FlashCheckReport fc)
        {
            IFlashCheckSyncFacade syncFacade = FlashCheckSyncServiceFactory.CreateFacade(this._serverProxy);

            // The continuation runs on the thread pool. The progress form and any message box here
            // are shown from that thread.
            var verifyTask = syncFacade.CheckFlashCoefCorrectnessAsync(coefCorrectnessReq, CancellationToken.None)
                .ContinueWith(
                    t =>
                    {
                        this.CloseProcessForm();
                        // t.Result rethrows a faulted task's exception, so the task returned to
                        // the dialog faults too.
                        FlashExtendedCheckReport extended = t.Result;
                        List<FlashCoefScannerRow> mergedRows = BuildMergedCoefScannerRows(extended, origin, selectedScanBoardCount, out int isScannErrCount);
                        // 若全是接收卡级错误，弹窗提示
                        if (isScannErrCount != 0 && isScannErrCount == selectedScanBoardCount)
                        {
                            SystemLogCtrl.Error("FlashCoefCorrectnessVerifyAsync - 全是接收卡级的错误！");
                            string errMessage = this.GetFirstFlashCheckErrorDialogText(fc);
                            this.ShowCustomMessageBox(this.FindForm(), errMessage, string.Empty,
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                        return mergedRows;
                    },
                    TaskScheduler.Default);

            // The progress form is shown after the check starts, and the continuation closes it.
            this.ShowSending();
            return verifyTask;
        }

        /// <summary>
        /// Flash 校验失败时的概要错误文案：有错误项时取第一条错误的类型文案，否则用报告级 ErrorMessage。
        /// </summary>
        private string GetFirstFlashCheckErrorDialogText(FlashCheckReport fc)
        {
            // The first non-null error decides the text. Otherwise the report's trimmed message is
            // used, and failing that, a generic text.
            if (fc?.Errors != null)
            {
                foreach (ErrorFlashCoefScannerInfo err in fc.Errors)
                {
                    if (err == null)
                    {
                        continue;
                    }

                    return this.GetFlashCheckErrorTypeMessage(err.ErrorType);
                }
            }

            if (fc != null && !string.IsNullOrEmpty(fc.ErrorMessage))
            {
                return fc.ErrorMessage.Trim();
            }

            return this.GetMessageBoxValue("FlashCheckSyncUnknownError", "校正系数检验失败!");
        }

        /// <summary>
        /// 按错误类型取提示文案；无语言表时用默认文案。
        /// </summary>
        private string GetFlashCheckErrorTypeMessage(FlashCheckErrorType type)
        {
            switch (type)
            {
                case FlashCheckErrorType.CommunicationError:
                {
                    return this.GetMessageBoxValue("FlashCheckErrorType_Communication", "通讯异常");
                }

                case FlashCheckErrorType.HardwareError:
                {
                    return this.GetMessageBoxValue("FlashCheckErrorType_Hardware", "Flash 异常");
                }

                case FlashCheckErrorType.CorrectionCodeError:
                {
                    return this.GetMessageBoxValue("FlashCheckErrorType_CorrectionCode", "校正码错误");
                }

                case FlashCheckErrorType.FlashTopologyError:
                {
                    return this.GetMessageBoxValue("FlashCheckErrorType_Topology", "Flash 排布异常");
                }

                default:
                {
                    return this.GetMessageBoxValue("FlashCheckSyncUnknownError", "校正系数检验失败。");
                }
            }
        }

        /// <summary>
        /// 从 extended 和 screenOrigin 构建 CoefCorrectness 操作请求
        /// </summary>
        private FlashCheckRequest BuildCoefCorrectnessRequest(FlashExtendedCheckReport ext, Point screenOrigin)
        {
            // 从 extended 中提取扫描板信息（用于 CoefCorrectness 操作）
            IList<ScanBoardRegionInfo> scanBoards = ExtractScanBoardsForCoefCorrectness(ext);

            // Returns null when no card can be identified, which makes the dialog skip the
            // correctness step.
            if (scanBoards == null || scanBoards.Count == 0)
            {
                return null;
            }

            return new FlashCheckRequest
            {
                PortName = this._selectedPortName,
                ScanBoards = scanBoards,
                ScreenOrigin = screenOrigin,
                Mode = FlashCheckMode.HardwareOnly,
                PriorValidityAppendicesForTopologyReuse = ext.CoefValidityByCard // 复用排布读取结果
            };
        }

        /// <summary>
        /// 从 FlashExtendedCheckReport 中提取扫描板信息（用于 CoefCorrectness 操作）
        /// </summary>
        private static IList<ScanBoardRegionInfo> ExtractScanBoardsForCoefCorrectness(FlashExtendedCheckReport ext)
        {
            List<ScanBoardRegionInfo> result = new List<ScanBoardRegionInfo>();

            // 优先从 CardReports 中提取
            if (ext?.FlashCheck?.CardReports != null)
            {
                foreach (FlashCheckCardReport cardReport in ext.FlashCheck.CardReports)
                {
                    if (cardReport?.ScanBoard != null)
                    {
                        result.Add(cardReport.ScanBoard);
                    }
                }
            }

            // 若为空，尝试从 CoefValidityByCard 中提取
            if (result.Count == 0)
            {
                if (ext?.CoefValidityByCard != null)
                {
                    foreach (CoefValidityCardAppendix card in ext.CoefValidityByCard)
                    {
                        if (card?.ScanBoard != null)
                        {
                            result.Add(card.ScanBoard);
                        }
                    }
                }
            }

            return result;
        }


        //通知重启界面,切换调试界面或者是视频
        public event EventHandler CompleteSettingEvent;

        #region 处理校正界面进度条按钮的消息函数

        private void ShowFlashCheckRes(List<ErrorFlashCoefScannerInfo> erroScanInfo)
        {
            var senderList = new List<global::LCT.Utils.Models.ScanBoardPositionNew>();
            if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_address)
            {
                // These positions keep the 0-based values, including -1 for "*", from
                // GetSelectedScanBoardPosition.
                List<ScanBoardPosition> scanBdPosList = this.GetSelectedScanBoardPosition();
                foreach (ScanBoardPosition info in scanBdPosList)
                {
                    var pos = new global::LCT.Utils.Models.ScanBoardPositionNew();
                    pos.SelectedPortName = this._selectedPortName;
                    pos.SenderIndex = info.SenderIndex;
                    pos.PortIndex = info.PortIndex;
                    pos.ScanBdIndex = info.ScanBdIndex;
                    senderList.Add(pos);
                }
            }
            else
            {
                List<ScanBoardSelectedAreaInfo> scanInfoList;
                this.uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out scanInfoList);
                foreach (ScanBoardSelectedAreaInfo info in scanInfoList)
                {
                    var pos = new global::LCT.Utils.Models.ScanBoardPositionNew();
                    pos.SelectedPortName = this._selectedPortName;
                    pos.SenderIndex = info.ScanBoardInfo.SenderIndex;
                    pos.PortIndex = info.ScanBoardInfo.PortIndex;
                    pos.ScanBdIndex = info.ScanBoardInfo.ConnectIndex;
                    senderList.Add(pos);
                }
            }
            Frm_ErrorCoefScanner newFrm = new Frm_ErrorCoefScanner(senderList, this._serverProxy);
            //设置界面语言
            newFrm.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, "Frm_ErrorCoefScanner_String");
            //设置控件字体
            newFrm.Font = this.Font;
            //设置属性StartPosition为FormStartPosition.CenterParent，即子窗口在父窗口的中间显示
            newFrm.StartPosition = FormStartPosition.CenterParent;
            newFrm.ErrScannerList = erroScanInfo;
            newFrm.ShowInTaskbar = false;
            newFrm.ShowDialog(this);
        }

        /// <summary>
        /// 收到数据帧时响应；防止跨线程访问控件不对
        /// </summary>
        /// <param name="packageRes"></param>
        /// <param name="comRes"></param>
        /// <param name="ackType"></param>
        /// <param name="strTag"></param>
        /// <param name="request"></param>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            string sMsg = String.Empty;

            // All three results must succeed. Any failure is logged and ends here with no message
            // shown.
            if (ackType != AckResults.SUCCESS || comRes != CommResults.Ok || (packageRes != PackageResults.ok))
            {
                SystemLogCtrl.Info(string.Format("Error!!!ackType：{0}，comRes：{1}，packageRes：{2}", ackType, comRes, packageRes));
                if (strTag.Equals("SaveParams"))
                {
                    sMsg = GetMessageBoxValue("SaveParamsDefeat", "固化失败！");
                }
                return;
            }
            // Only requests tagged "SaveParams" produce a message. Other tags complete silently.
            if (strTag.Equals("SaveParams"))
            {
                sMsg = GetMessageBoxValue("SaveParamsSuccess", "固化成功！");

                ShowCustomMessageBox(this.FindForm(), sMsg, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                this.CloseProcessForm();

            }
        }


        private Promise<bool> WaitScannerFinshCoefSave(bool isSaveToIIcSucceed)
            => new Promise<bool>((resolver, reject) =>
            {
                string strKey = string.Empty;
                if (!isSaveToIIcSucceed)
                {
                    resolver(false);
                }
                else if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_topology)
                {
                    var scanBdPosList = this.GetSelectedScanBoardPosition();
                    if (scanBdPosList.Count == 0 || !this.CheckPosValid(scanBdPosList) || this._ledDisplayInfoList == null || this._ledDisplayInfoList.Count < this._currentScreenIndex)
                    {
                        resolver(false);
                        return;
                    }

                    var screen = this._ledDisplayInfoList[this._currentScreenIndex];
                    StandardLEDDisplayInfo ledDisplegyInfo = new StandardLEDDisplayInfo();
                    List<ScanBoardRegionInfo> allScanner; 
                    if(! this.GetOneScreenScaners(screen, out allScanner) || allScanner.Count < 0)
                    {
                        resolver(false);
                        return;
                    }

                    // Each screen card is paired with each selected position. Only cards whose
                    // sender, port and connect index all match are kept.
                    var selectScanner = allScanner.SelectMany(scanner => scanBdPosList, (scanner, selectScnner) => new { scanner, selectScnner })
                                      .Where(a => a.scanner.SenderIndex == a.selectScnner.SenderIndex
                                               && a.scanner.PortIndex == a.selectScnner.PortIndex
                                               && a.scanner.ConnectIndex == a.selectScnner.ScanBdIndex)
                                      .Select(a => a.scanner);

                    if (selectScanner.Count() < 0)
                    {
                        resolver(false);
                        return;
                    }
                    ledDisplegyInfo.ScannerRegionList = selectScanner.ToList();

                    var pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(this._serverProxy);
                    pollingScannerRegisterAccessor.CheckOneScreenScannerState(this._selectedPortName, ledDisplegyInfo, 5 * 4 * 3 * 4)
                        .Then((re) =>
                    {
                        if (re != CheckResult.SUCCESS)
                        {
                            resolver(false);
                            return;
                        }
                        else
                        {
                            resolver(true);
                        }
                    });
                }
                else if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_address)
                {
                    ExecuteOldWait();
                    resolver(true);
                }
            });

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.FlashCheck.cs holds fuller
        private void ExecuteOldWait()
        {
            var str = System.Configuration.ConfigurationManager.AppSettings["SetCoefficientStore2SpiFlashTimeBase"];
            int cur;
            if (!int.TryParse(str, out cur))
            {
                cur = 1000;
            }

            if (this._ledDisplayInfoList != null && this._ledDisplayInfoList.Count > 0
                && this._ledDisplayInfoList.Count > this._currentScreenIndex)
            {
                var areaa = this._ledDisplayInfoList[this._currentScreenIndex].GetScreenMaxScanCardArea()
                                                               * cur / 32 / 32;
                if (areaa < 4000)
                {
                    areaa = 4000;
                }
                CustomTransform.Delay(areaa, areaa / 150);//每32*32像素延时cur毫秒
            }
            else
            {
                int count = GetWaitTime() + 20000;
                count = count / 2000;
                for (int i = 0; i < count; i++)
                {
                    CustomTransform.Delay(1500, 20);
                }
            }
        }
#endif

        private void ExecuteOldScannerSaveWait()
        {
            var str = System.Configuration.ConfigurationManager.AppSettings["SetCoefficientStore2SpiFlashTimeBase"];
            int cur;
            if (!int.TryParse(str, out cur))
            {
                cur = 1000;
            }

            if (this._ledDisplayInfoList != null && this._ledDisplayInfoList.Count > 0
                && this._ledDisplayInfoList.Count > this._currentScreenIndex)
            {
                var areaa = this._ledDisplayInfoList[this._currentScreenIndex].GetScreenMaxScanCardArea()
                                                               * cur / 32 / 32;
                if (areaa < 4000)
                {
                    areaa = 4000;
                }
                CustomTransform.Delay(areaa, areaa / 150);//每32*32像素延时cur毫秒
            }
            else
            {
                int count = GetWaitTime() + 20000;
                count = count / 2000;
                for (int i = 0; i < count; i++)
                {
                    CustomTransform.Delay(1500, 20);
                }
            }
        }

        private void ExecuteOldModuleSaveWait()
        {
            string str = "";
            if (IsSmartMode)
            {
                str = System.Configuration.ConfigurationManager.AppSettings["SeeSmartModeFlashCoefficientTimeBase"];
            }
            else
            {
                str = System.Configuration.ConfigurationManager.AppSettings["SeeFlashCoefficientTimeBase"];
            }

            int cur;
            if (!int.TryParse(str, out cur))
            {
                cur = 1000;
            }

            if (this._ledDisplayInfoList != null && this._ledDisplayInfoList.Count > 0
                && this._ledDisplayInfoList.Count > this._currentScreenIndex)
            {
                var areaa = this._ledDisplayInfoList[this._currentScreenIndex].GetScreenMaxScanCardArea()
                                                               * cur / 32 / 32;
                if (areaa < 4000)
                {
                    areaa = 4000;
                }
                CustomTransform.Delay(areaa, areaa / 150);//每32*32像素延时cur毫秒
            }
            else
            {
                int count = GetWaitTime() + 20000;
                count = count / 2000;
                for (int i = 0; i < count; i++)
                {
                    CustomTransform.Delay(1000, 20);
                }
            }
        }

        private void GetIsSmartMode()
        {
            SyveTra.GigabitSystem.HWConfigAccessor.ScannerPropertyReader scannerPropertyReader =
                new SyveTra.GigabitSystem.HWConfigAccessor.ScannerPropertyReader(this._serverProxy, this._selectedPortName);
            var sbInfo = new SyveTra.GigabitSystem.Common.ScanBoardPosition();
            sbInfo.PortIndex = 0;
            sbInfo.ScanBdIndex = 0;
            sbInfo.SenderIndex = 0;
            // The property read is asynchronous and targets the card at sender 0, port 0, card 0.
            scannerPropertyReader.ReadScanBd200ParasInfo(sbInfo, CompletedReadScanBdProperty);
        }
        private void CompletedReadScanBdProperty(SyveTra.GigabitSystem.HWConfigAccessor.CompletedReadScanBdPropInfo info)
        {
            if (info.ReadRes == SyveTra.GigabitSystem.HWConfigAccessor.ReadConfigRes.Succeed)
            {
                if (info.ScanBdProperty.IsConnectSmartModule)
                {
                    // IsSmartMode is only ever set to true. A later read without a smart module
                    // leaves it unchanged.
                    IsSmartMode = true;
                }
                else
                {
                    return;
                }
            }
        }

        private int GetWaitTime()
        {
            int time = 4000;
            if ((this._ledDisplayInfoList != null) && (this._ledDisplayInfoList.Count > 0)
                && (this._ledDisplayInfoList.Count > this._currentScreenIndex))
            {
                ScanBoardRegionInfo scanInfo;
                this._ledDisplayInfoList[this._currentScreenIndex].GetFirstScanBoardInList(out scanInfo);
                if (scanInfo != null)
                {
                    time = (int)(scanInfo.Height * scanInfo.Width * 6.4);
                }
            }

            return time;
        }

        private void ShowSending()
        {
            string sHintMsg = string.Empty;

            if (!CustomTransform.GetLanguageString("Sending", HsLangTable, out sHintMsg))
            {
                sHintMsg = "正在发送，请等待！";
            }

            this.ShowProcessForm(sHintMsg, false);
        }
        #endregion

        #region //界面元素初始化
        // 初始化接收卡数据网格布局
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.FlashCheck.cs holds fuller
        private void InitScanBoardSendList()
        {
            DataGridViewTextBoxColumn SendCardIndex = new DataGridViewTextBoxColumn();
            SendCardIndex.DataPropertyName = "SendCardIndex";
            SendCardIndex.HeaderText = _scanBdListHeadNames[0];
            SendCardIndex.Name = "SendCardIndex";
            this.dataGridViewBaseEx_ScanBoard.Columns.Add(SendCardIndex);

            DataGridViewTextBoxColumn PortIndex = new DataGridViewTextBoxColumn();
            PortIndex.DataPropertyName = "PortIndex";
            PortIndex.HeaderText = _scanBdListHeadNames[1];
            PortIndex.Name = "PortIndex";
            this.dataGridViewBaseEx_ScanBoard.Columns.Add(PortIndex);

            DataGridViewTextBoxColumn ScanBdIndex = new DataGridViewTextBoxColumn();
            ScanBdIndex.DataPropertyName = "ScanBdIndex";
            ScanBdIndex.HeaderText = _scanBdListHeadNames[2];
            ScanBdIndex.Name = "ScanBdIndex";
            this.dataGridViewBaseEx_ScanBoard.Columns.Add(ScanBdIndex);
            this.dataGridViewBaseEx_ScanBoard.RowHeadersWidth = 40;
            this.dataGridViewBaseEx_ScanBoard.AllowUserToResizeRows = false;
            this.dataGridViewBaseEx_ScanBoard.AllowUserToResizeColumns = false;
            this.dataGridViewBaseEx_ScanBoard.SelectCellBorderColor = Color.Pink;
            this.dataGridViewBaseEx_ScanBoard.DivideLineColor = Color.Green;

            // 依据列宽度占比重调列宽
            AdjustListColumn(this.dataGridViewBaseEx_ScanBoard);
        }
#endif

        private void AdjustListColumn(DataGridViewBaseEx dataGridView)
        {
            // 判断列头是否为空
            if ((dataGridView.Columns == null) || (dataGridView.Columns.Count < this._columnScale.Length))
            {
                return;
            }

            // 计算表格显示区域总宽
            int totalColumnLength = dataGridView.Width - dataGridView.RowHeadersWidth - LEFTOFFSET;
            // The scroll bar takes width from the columns only while it is shown, so the share is
            // taken from what is left.
            if (dataGridView.IsVerScrollVisible)
            {
                totalColumnLength = totalColumnLength - GetSystemMetrics(SM_CYVSCROLL);
            }

            // 按占比设置每一列宽度
            for (int columnIndex = 0; columnIndex < this._columnScale.Length; columnIndex++)
            {
                // Example: a 806 px grid with 40 px row headers leaves 761 px, split as 228, 266
                // and 266.
                dataGridView.Columns[columnIndex].Width = (int)(totalColumnLength * this._columnScale[columnIndex]);
            }
        }

        /// <summary>
        /// 获取选中的接收卡位置。
        /// </summary>
        /// <returns>接收卡位置的集合</returns>
        private List<ScanBoardPosition> GetSelectedScanBoardPosition()
        {
            List<ScanBoardPosition> scanBdPosList = new List<ScanBoardPosition>();
            // Each call resets this to 6. Only the map tab raises it.
            this._scanMaxWaitTime = 6;
            if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_address)
            {

                string strSenderIndex;
                string strPortIndex;
                string strScanBdIndex;

                // The last row is skipped as the grid's new-row placeholder.
                for (int rowIndex = 0; rowIndex < (this.dataGridViewBaseEx_ScanBoard.Rows.Count - 1); rowIndex++)
                {
                    strSenderIndex = this.dataGridViewBaseEx_ScanBoard[0, rowIndex].Value == null ? "" : this.dataGridViewBaseEx_ScanBoard[0, rowIndex].Value.ToString();
                    strPortIndex = this.dataGridViewBaseEx_ScanBoard[1, rowIndex].Value == null ? "" : this.dataGridViewBaseEx_ScanBoard[1, rowIndex].Value.ToString();
                    strScanBdIndex = this.dataGridViewBaseEx_ScanBoard[2, rowIndex].Value == null ? "" : this.dataGridViewBaseEx_ScanBoard[2, rowIndex].Value.ToString();

                    // An incomplete row stops the scan. The positions collected before it are
                    // returned, so callers act on that partial list.
                    if (strSenderIndex == "" || strPortIndex == "" || strScanBdIndex == "")
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("UnfinishedRows", "行未设置完毕,行号：" + (rowIndex + 1).ToString()));
                        return scanBdPosList;
                    }
                    ScanBoardPosition scanInfo = new ScanBoardPosition();

                    // The grid shows 1-based indices and positions are 0-based. A "*" sender sets
                    // all three levels to -1, meaning all.
                    if (!int.TryParse(strSenderIndex, out scanInfo.SenderIndex))
                    {
                        scanInfo.SenderIndex = -1;
                        scanInfo.PortIndex = -1;
                        scanInfo.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanInfo.SenderIndex--;
                    }
                    // A "*" port sets port and card to -1, but the sender keeps its value.
                    if (!int.TryParse(strPortIndex, out scanInfo.PortIndex))
                    {
                        scanInfo.PortIndex = -1;
                        scanInfo.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanInfo.PortIndex--;
                    }
                    if (!int.TryParse(strScanBdIndex, out scanInfo.ScanBdIndex))
                    {
                        scanInfo.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanInfo.ScanBdIndex--;
                    }
                    // A card typed as 256 becomes 255 after the decrement and is dropped without a
                    // message.
                    if (scanInfo.ScanBdIndex == byte.MaxValue)
                    {
                        continue;
                    }
                    scanBdPosList.Add(scanInfo);
                }
            }
            else if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_topology)
            {
                List<ScanBoardSelectedAreaInfo> scanInfoList;
                int maxWaitTime = -1;
                this.uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out scanInfoList);
                for (int index = 0; index < scanInfoList.Count; index++)
                {
                    ScanBoardPosition scanInfo = new ScanBoardPosition();

                    scanInfo.SenderIndex = scanInfoList[index].ScanBoardInfo.SenderIndex;
                    scanInfo.PortIndex = scanInfoList[index].ScanBoardInfo.PortIndex;
                    scanInfo.ScanBdIndex = scanInfoList[index].ScanBoardInfo.ConnectIndex;
                    // Positions from the map carry 0-based indices as they are, with no decrement.
                    if (scanInfo.ScanBdIndex == byte.MaxValue)
                    {
                        // 没发现的扫描板不参与操作；
                        continue;
                    }

                    scanBdPosList.Add(scanInfo);

                    maxWaitTime = (int)(Math.Ceiling(scanInfoList[index].ScanBoardInfo.Width / 32.0) *
                                        Math.Ceiling(scanInfoList[index].ScanBoardInfo.Height / 32.0));
                    if (maxWaitTime > this._scanMaxWaitTime)
                    {
                        this._scanMaxWaitTime = maxWaitTime;
                    }
                }
            }
            return scanBdPosList;
        }

        private bool CheckPosValid(List<ScanBoardPosition> posList)
        {
            if (posList == null || posList.Count == 0)
            {
                if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_address)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("FillScanBoard", "请填写要操作的接收卡！"),
                        string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                else
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("SelecteScanBoard", "请选择要操作的接收卡！"),
                    string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                return false;
            }

            return true;
        }
        // 获取从配置文件中的消息值
        private string GetMessageBoxValue(string strKey, string strDefalut)
        {
            string value = string.Empty;
            // A missing key or a missing table falls back to the built-in text.
            if (!CustomTransform.GetLanguageString(strKey, HsLangTable, out value))
            {
                value = strDefalut;
            }
            return value;
        }

        /// <summary>
        /// 启用校正开关
        /// </summary>
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.FlashCheck.cs holds fuller
        private void SetHWCorrectionSwitchState()
        {
            this.SetHWCorrectionSwitchState(true, CorrectType.Coeff);
        }

        /// <summary>
        /// 向硬件发送数据设置校正数据开关
        /// </summary>
        /// <param name="isEnable">true:表示启用1，false:表示禁用0</param>
        /// <param name="correction">对应的校正（色度/亮度）</param>
        private void SetHWCorrectionSwitchState(bool isEnable, CorrectType correction)
        {
            string tempStr = "SetCorrectionOn";
            PackageRequestWriteData cmdPackage = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCorrectionOn(this._selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tempStr, false, isEnable, correction, true,
                null, this.CompleteRequestDealing);
            this._serverProxy.SendRequestWriteData(cmdPackage);
        }
#endif
        // 接口函数，主窗体修改Font属性后通知更改字体
        public bool UpdateFont(Font font)
        {
            //更改字体
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(this, font);
            return true;
        }
        // 接口函数，主窗体更改多语言通知函数
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // 更改界面多语言
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // 加载多语言的KeyValue
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName,
                proxyLangName, out HsLangTable);

            // HsLangTable is static, so loading one language replaces the table for every
            // instance.
            this.uC_ScreenAreaAcquirer_scanBDSelect.UpdateLanguage(HsLangTable, this._hsProtocalTable);
            string strValue = string.Empty;

            // Header names change only when a key is found. Otherwise the previous names stay.
            if (CustomTransform.GetLanguageString("SenderIndex", HsLangTable, out strValue))
            {
                this._scanBdListHeadNames[0] = strValue;
            }
            if (CustomTransform.GetLanguageString("NetPortIndex", HsLangTable, out strValue))
            {
                this._scanBdListHeadNames[1] = strValue;
            }
            if (CustomTransform.GetLanguageString("ScannerIndex", HsLangTable, out strValue))
            {
                this._scanBdListHeadNames[2] = strValue;
            }
            if (CustomTransform.GetLanguageString("Screen", HsLangTable, out strValue))
            {
                this.ScreenText = strValue;
            }

            return true;
        }
        private int _currentScreenIndex = -1;
        private string _currentScanbdAreaValue = string.Empty; // 选框的发送卡端口矩阵

        private int _scanMaxWaitTime = -1;
        /// <summary>
        /// 按键序列，依次输入后显示「保存校正系数到灯板」按钮
        /// </summary>
        private string _password = "admin";
        private int _currentIndex = 0; //当前输入密码的位置
        private AutoResetEvent _waitDBCompleteMetux = new AutoResetEvent(false);
        private bool IsSmartMode = false;
        public void OnKeyPress(KeyPressEventArgs e)
        {
            // The keys of _password must be typed in order. A non-matching key resets progress to
            // the start.
            if (e.KeyChar == this._password[this._currentIndex])
            {
                this._currentIndex++;
            }
            else
            {
                this._currentIndex = 0;
            }
            // After the full sequence, progress resets and the lamp-board save button becomes
            // visible. Nothing hides it again.
            if (this._currentIndex == this._password.Length)
            {
                this._currentIndex = 0;
                this.button_CoefficientStore2IIcFlash.Visible = true;
            }
            //调用基类的方法
            base.OnKeyPress(e);

        }

        private void checkBox_AutoCorrectUpload_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //修改自动上传状态
                if (this._suppressAutoUploadEvents) return;
                this.SetHWAutoCorrectUploadSwitch(this._selectedPortName, this.checkBox_AutoCorrectUploadNew.Checked);
                // Both checkbox states are sent together, so a listener always sees the full pair
                // after either box changes.
                this._autoCorrectLightUploadEvent.Invoke(null
                    , new AutoCorrectLightUploadEventArgs(this.checkBox_AutoCorrectUploadNew.Checked, this.checkBox_AutoHotCorrectUpload.Checked));
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("checkBox_AutoCorrectUpload_CheckedChanged ex:" + ex?.ToString());
            }
        }

        private void checkBox_AutoHotCorrectUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the power-up handler, the flag check comes before the try. The effect is the
            // same: no write and no event while the state is being read back.
            if (this._suppressAutoHotUploadEvents) return;
            try
            {
                this.SetHWAutoHotCorrectUploadSwitch(this._selectedPortName, this.checkBox_AutoHotCorrectUpload.Checked);

                this._autoCorrectLightUploadEvent.Invoke(null
                                , new AutoCorrectLightUploadEventArgs(this.checkBox_AutoCorrectUploadNew.Checked, this.checkBox_AutoHotCorrectUpload.Checked));
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("checkBox_AutoHotCorrectUpload_CheckedChanged: " + ex.ToString());
            }
        }

        private void SetHWAutoCorrectUploadSwitch(string commPort, bool AutoCorrect)
        {
            // A broadcast address, so every card on the port receives the new switch state.
            PackageRequestWriteData cmdPackage = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetAutoCorrectUpload(commPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetAutoCorrectUpload",
                true, AutoCorrect,
                null,
                null);
            this._serverProxy.SendRequestWriteData(cmdPackage);
        }

        private void SetHWAutoHotCorrectUploadSwitch(string commPort, bool AutoHotCorrect)
        {
            PackageRequestWriteData cmdPackage = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetAutoHotCorrectUpload(commPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetAutoHotCorrectUpload",
                true, AutoHotCorrect,
                null,
                null);

            this._serverProxy.SendRequestWriteData(cmdPackage);
        }

        private void crystalButton_saveSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._isDemoMode)
                {
                    return;
                }

                string strKey = "SaveCommonCoefs";
                byte[] param = new byte[1];
                int saveCommonCoefsToFlashAddr = 0x1000011;

                // The one zero byte is broadcast to every card on the port.
                CorrectionGlobal.CommonSendCommand(this._serverProxy,
                           this._selectedPortName,
                           SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                           SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                           SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, saveCommonCoefsToFlashAddr, strKey,
                           param);

                // Polling runs on a background task, so the UI thread is not blocked while the
                // cards finish.
                var screen = this._ledDisplayInfoList[this._currentScreenIndex];
                Task.Factory.StartNew(() =>
                {
                    PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(this._serverProxy);
                    // The whole current screen is polled, not just a selection. The product passed
                    // here is 240.
                    pollingScannerRegisterAccessor.CheckOneScreenScannerState(this._selectedPortName, screen, 5 * 4 * 3 * 4)
                        .Then((re) =>
                        {
                            string strMsg = "";
                            if (re != CheckResult.SUCCESS)
                            {
                                strMsg = GetMessageBoxValue("SaveParamsDefeat", "固化失败！");
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(), strMsg, "",
                              MessageBoxButtons.OK, MessageBoxIconType.Error);
                            }
                            else
                            {
                                strMsg = GetMessageBoxValue("SaveParamsSuccess", "固化成功！");
                                this.CloseProcessForm();
                                this.ShowCustomMessageBox(this.FindForm(), strMsg, "",
                              MessageBoxButtons.OK, MessageBoxIconType.Information);
                            }
                        });
                });

                string str = "";
                if (!CustomTransform.GetLanguageString("ServerSavingParams", UC_LightPlankFlash.HsLangTable, out str))
                {
                    str = "正在保存硬件信息，请稍后...";
                }
                // The progress form appears after the command and the poll have started. The poll
                // callback closes it.
                this.ShowProcessForm(str, false);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("ERROR:{0}", ex.Message));
            }

        }

        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(this, EventArgs.Empty);
            }
        }

        #endregion

        private void UC_LightPlankFlash_Disposed(object sender, EventArgs e)
        {
            // The screen-select form is closed before the acquirer is disposed, so no window is
            // left open.
            this.uC_ScreenAreaAcquirer_scanBDSelect.CloseFrmSelectOnScreen();
            this.uC_ScreenAreaAcquirer_scanBDSelect.Dispose();
        }
        #region 响应组合屏中选框选中事件函数

        public void UC_OneCombineScreen_KeyDown(object sender, KeyEventArgs e)
        {
            this.uC_ScreenAreaAcquirer_scanBDSelect.UC_ScreenAreaAcquirer_KeyDown(sender, e);
        }

        public void UC_OneCombineScreen_KeyUp(object sender, KeyEventArgs e)
        {
            this.uC_ScreenAreaAcquirer_scanBDSelect.UC_ScreenAreaAcquirer_KeyUp(sender, e);
        }
        #endregion

        #region 增加自动上传多功能设定
        private void UC_LightPlankFlash_VisibleChanged(object sender, EventArgs e)
        {
            //此界面可见时，如果选择组合屏界面不显示,则显示选择界面
            if (!this.tabControl_ModeSelect.Visible)
            {
                // The selection form always opens on the first display, whatever the current
                // screen index is.
                if (((this._ledDisplayInfoList != null) && (this._ledDisplayInfoList.Count > 0)))
                {
                    this.uC_ScreenAreaAcquirer_scanBDSelect.ShowScreenSelectForm(false, this._ledDisplayInfoList[0]);
                }
            }
        }

        public void SetScreenOperationMode()
        {
            this.uC_ScreenAreaAcquirer_scanBDSelect.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }

        #endregion
        private void crystalButton_CheckCoef_Click(object sender, EventArgs e)
        {
            if (this._isDemoMode)
            {
            }
            else
            {
                List<ScanBoardRegionInfo> scanBoardRegionInfo = new List<ScanBoardRegionInfo>();

                Point screenPoint = new Point();
                if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_address)
                {
                    List<ScanBoardPosition> scanBdPosList = this.GetSelectedScanBoardPosition();
                    foreach (ScanBoardPosition info in scanBdPosList)
                    {
                        // Same rule as the flash check: "*" addresses are refused before anything
                        // is sent.
                        if (info.SenderIndex != -1 && info.PortIndex != -1 && info.ScanBdIndex != -1)
                        {

                        }
                        else
                        {

                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("FlashCheckNoSupport", "Flash检验不支持'*'，请重试!"),
                                "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        ScanBoardRegionInfo sbInfo = new ScanBoardRegionInfo();
                        sbInfo.SenderIndex = (byte)info.SenderIndex;
                        sbInfo.PortIndex = (byte)info.PortIndex;
                        sbInfo.ConnectIndex = (byte)info.ScanBdIndex;
                        scanBoardRegionInfo.Add(sbInfo);
                    }
                }
                else
                {
                    List<ScanBoardSelectedAreaInfo> scanInfoList;
                    this.uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out scanInfoList);

                    foreach (ScanBoardSelectedAreaInfo info in scanInfoList)
                    {
                        scanBoardRegionInfo.Add(info.ScanBoardInfo);
                    }
                    screenPoint =
                        this.uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList[_currentScreenIndex].GetScreenPosition();
                }
                if (scanBoardRegionInfo.Count == 0)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.FindForm(), GetMessageBoxValue("SelecteScanBoard", "请选择要操作的接收卡！"),
                        "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                // 排除没发现的接收卡
                var ScanBoardRegionInfoToUse = scanBoardRegionInfo.FindAll(w => w.SenderIndex != 255);

                IFlashCheckSyncFacade syncFacade = FlashCheckSyncServiceFactory.CreateFacade(_serverProxy);
                FlashCheckRequest request = new FlashCheckRequest
                {
                    PortName = _selectedPortName,
                    ScanBoards = ScanBoardRegionInfoToUse,
                    ScreenOrigin = screenPoint,
                    Mode = FlashCheckMode.HardwareOnly
                };

                // Cancellation is not handled separately here. Only a faulted task takes the error
                // branch.
                syncFacade.CheckWithCoefValidityRegionAsync(request, CancellationToken.None)
                    .ContinueWith(t =>
                    {
                        this.CloseProcessForm();
                        if (t.IsFaulted)
                        {
                            var baseEx = t.Exception?.GetBaseException();
                            if (baseEx != null)
                            {
                                SystemLogCtrl.Error(baseEx.ToString());
                            }
                            else if (t.Exception != null)
                            {
                                SystemLogCtrl.Error(t.Exception.ToString());
                            }

                            string msg = GetMessageBoxValue("FlashCoefCheckSyncExpection", "校正系数校验异常");
                            this.ShowCustomMessageBox(this.FindForm(), msg, string.Empty,
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        // Runs on the UI context, which the modal result dialog requires.
                        ShowFlashCoefValidityReport(t.Result, screenPoint);
                    }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                this.ShowSending();
            }
        }
        private int GetMutiCoefSaveScanDelayTime()
        {
            int standardTime = 1000;
            // A null or empty display list, or an index outside it, gives only the 1000 ms floor
            // instead of throwing.
            if (this._ledDisplayInfoList == null || !(this._ledDisplayInfoList.Count != 0 && this._currentScreenIndex >= 0 && this._currentScreenIndex < this._ledDisplayInfoList.Count))
            {
                return standardTime;
            }
            var totalArea = this._ledDisplayInfoList[this._currentScreenIndex].GetScreenMaxScanCardArea();
            // The area comes from the card with the largest region, and the formula uses round-up
            // integer division. Example with area 262144: ceil(1048576 / 65536) = 16, giving 1600;
            // ceil(1048576 / 256) = 4096, times 0.1 gives 409.6; the total is 2009 ms.
            int retTime = (int)(((totalArea * 4 + 65535) / 65536) * 100 + ((totalArea * 4 + 255) / 256) * 0.1);//每个扫描板的区域 * 4 / 65536 * 100 + totalArea * 4 / 256 * 0.1
            // 1000 ms is the floor, so small screens still wait at least a second between the two
            // commands.
            return retTime < standardTime ? standardTime : retTime;
        }

        private int GetMutiCoefLoadScanDelayTime()
        {
            int standardTime = 1000;
            if (this._ledDisplayInfoList == null || !(this._ledDisplayInfoList.Count != 0 && this._currentScreenIndex >= 0 && this._currentScreenIndex < this._ledDisplayInfoList.Count))
            {
                return standardTime;
            }
            var totalArea = this._ledDisplayInfoList[this._currentScreenIndex].GetScreenMaxScanCardArea();
            // Example: area 262144 gives ceil(1048576 / 2048) = 512, which is raised to the 1000
            // ms floor. Area 1048576 gives 2048 ms.
            int retTime = (totalArea * 4 + 2047) / 2048; //每个扫描板的区域 * 4 / 2048
            return retTime < standardTime ? standardTime : retTime;
        }
        private int GetMutiCoefLoadFlashDelayTime()
        {
            int standardTime = 1000;
            if (this._ledDisplayInfoList == null || !(this._ledDisplayInfoList.Count != 0 && this._currentScreenIndex >= 0 && this._currentScreenIndex < this._ledDisplayInfoList.Count))
            {
                return standardTime;
            }
            var totalArea = this._ledDisplayInfoList[this._currentScreenIndex].GetScreenMaxScanCardArea();
            // Example: area 1048576 gives 2048 * 1.6 = 3276.8, truncated to 3276 ms. Area 262144
            // gives 819, which is raised to 1000.
            int retTime = (int)(((totalArea * 4 + 2047) / 2048) * 1.6); //每个扫描板的区域 * 4 / 2048 * 1.6
            return retTime < standardTime ? standardTime : retTime;
        }

        private int GetMutiCoefSaveFlashDelayTime()
        {
            int standardTime = 1000;
            if (this._ledDisplayInfoList == null || !(this._ledDisplayInfoList.Count != 0 && this._currentScreenIndex >= 0 && this._currentScreenIndex < this._ledDisplayInfoList.Count))
            {
                return standardTime;
            }
            var totalArea = this._ledDisplayInfoList[this._currentScreenIndex].GetScreenMaxScanCardArea();
            // Example with area 262144: ceil(4194304 / 65536) = 64, giving 6400; 4096 * 0.3 =
            // 1228.8; the total is 7628 ms.
            int retTime = (int)(((totalArea * 16 + 65535) / 65536) * 100 + (totalArea * 4 + 255) / 256 * 0.3); //每个扫描板的区域 * 16 / 65536 * 100 + totalArea * 4 / 256 * 0.3
            return retTime < standardTime ? standardTime : retTime;
        }
    }

}
