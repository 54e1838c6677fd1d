using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Nova.Control;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.Drawing;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LightPlankFlash : UC_CorrectionBase
    {
        #region Fields

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private List<ILEDDisplayInfo> _ledDisplayInfoList;
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get
            {
                return _ledDisplayInfoList;
            }
            set
            {
                _ledDisplayInfoList = value;
                uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = _ledDisplayInfoList;
            }
        }

        private int _currentScreenIndex = -1;
        public int CurrentScreenIndex
        {
            get
            {
                return _currentScreenIndex;
            }
            set
            {
                _currentScreenIndex = value;
                uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = _currentScreenIndex;
            }
        }

        public static Hashtable HsLangTable = null;
        private bool _isDemoMode = true;
        public bool IsDemoMode
        {
            set
            {
                if (_isDemoMode != value)
                {
                    _isDemoMode = value;
                }
            }
        }

        private event CorrectionAutoLightUploadEventHandler _autoCorrectLightUploadEvent;
        protected Hashtable _hsProtocalTable = null;
        private object _isClosingMetux = new object();
        private string _currentScanbdAreaValue = string.Empty;
        private int _scanMaxWaitTime = -1;
        private AutoResetEvent _waitDBCompleteMetux = new AutoResetEvent(false);
#endif
        #endregion

        #region Variables

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int SM_CYVSCROLL);
#endif
        #endregion

        #region constants

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private const int SM_CYVSCROLL = 20;
        private const int LEFTOFFSET = 5;
        private string ScreenText = "显示屏";
#endif

        #endregion

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        string[] _scanBdListHeadNames = new string[] { "发送卡序号", "网口序号", "接收卡序号" };
        float[] _columnScale = new float[] { 0.30f, 0.35f, 0.35f };

        public UC_LightPlankFlash()
        {
            InitializeComponent();
        }
#endif

        public UC_LightPlankFlash(ILCTServerBaseProxy serverProxy, List<ILEDDisplayInfo> LED, string selectedPortName, int currentScreenIndex, CorrectionAutoLightUploadEventHandler autoCorrectLightUploadEvent)
        {
            InitializeComponent();

            _serverProxy = serverProxy;
            LEDDisplayInfoList = LED;
            uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = currentScreenIndex;

            SelectedPortName = selectedPortName;
            CurrentScreenIndex = currentScreenIndex;
            Disposed += new EventHandler(UC_LightPlankFlash_Disposed);
            comboBox_CoefType.Items.Clear();
            DatabaseCoefType coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.common);
            coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.common);
            comboBox_CoefType.Items.Add(coef);
            coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.lowlum);
            comboBox_CoefType.Items.Add(coef);
            coef = new DatabaseCoefType(SyveTra.GigabitSystem.Common.CoefType.MultiLayer);
            comboBox_CoefType.Items.Add(coef);
            comboBox_CoefType.ValueMember = "CurCoefType";
            comboBox_CoefType.DisplayMember = "CurCoefMes";
            if (comboBox_CoefType.Items.Count > 0)
            {
                comboBox_CoefType.SelectedIndex = 0;
            }
            comboBox_SPI.Items.Clear();
            comboBox_SPI.Items.Add(1);
            comboBox_SPI.Items.Add(2);
            comboBox_SPI.Items.Add(3);
            comboBox_SPI.Items.Add(4);

            _autoCorrectLightUploadEvent = autoCorrectLightUploadEvent;
        }

        #region Form Event

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private void Form_LightPlankFlash_Load(object sender, EventArgs e)
        {
            UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, "Frm_CorrectionConfig_String");

            InitScanBoardSendList();

            uC_ScreenAreaAcquirer_scanBDSelect.EnableScreenPixelMode(false);
            uC_ScreenAreaAcquirer_scanBDSelect.EnableTopolopyMultiple(true);
            uC_ScreenAreaAcquirer_scanBDSelect.EnableModPixelMode(false);
            uC_ScreenAreaAcquirer_scanBDSelect.EnableFullScreenMode(true);

            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
            {
                tabControl_ModeSelect.SelectedTab = tabPage_topology;
            }
            else
            {
                tabControl_ModeSelect.SelectedTab = tabPage_address;
            }
            GetIsSmartMode();
            GetSPISpeedUpGear();
        }

        private void tabControl_ModeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_ModeSelect.SelectedTab == tabPage_topology)
            {
                if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count == 0)
                {
                    ControlEnableChange(false);
                }
            }
            else
            {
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
        }
#endif

        private void EnabledControl(bool isEnable)
        {
            panel2.Enabled = isEnable;
            tabControl_ModeSelect.Enabled = isEnable;
        }
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private void GetSPISpeedUpGear()
        {
            ScanBoardPosition selectScnner = new ScanBoardPosition();
            PollingScannerRegisterAccessor.PackInfo alivescanner = null;
            try
            {
                // The alive card is preferred. When none answers, the first receiving card in the
                // current screen's list is queried instead.
                alivescanner = CorrectionGlobal.GetAliveScan(_serverProxy, _selectedPortName, _ledDisplayInfoList[_currentScreenIndex]);
                if (alivescanner != null)
                {
                    selectScnner.SenderIndex = alivescanner.Sender;
                    selectScnner.PortIndex = alivescanner.Port;
                    selectScnner.ScanBdIndex = alivescanner.Scanner;
                }
                else
                {
                    ScanBoardRegionInfo firstScanner;
                    _ledDisplayInfoList[_currentScreenIndex].GetFirstScanBoardInList(out firstScanner);
                    selectScnner.SenderIndex = firstScanner.SenderIndex;
                    selectScnner.PortIndex = firstScanner.PortIndex;
                    selectScnner.ScanBdIndex = firstScanner.ConnectIndex;
                }
                // Reading the gear register back selects an item in comboBox_SPI, which raises
                // comboBox_SPI_SelectedIndexChanged, so the value read is also broadcast back to
                // every receiving card.
                byte[] data = CorrectionGlobal.CommonReceiveCommand(_serverProxy, _selectedPortName, (byte)selectScnner.SenderIndex, (byte)selectScnner.PortIndex, (ushort)selectScnner.ScanBdIndex, 0x02000176, "GetSPISpeedUpGear", 1);
                if (data != null)
                {
                    // Register values map back to combo items in reverse: 3 selects item 1, 2
                    // selects item 2, 1 selects item 4, and anything else (0 included) selects
                    // item 3. This mirrors the mapping in comboBox_SPI_SelectedIndexChanged.
                    if (data[0] == 3)
                    {
                        comboBox_SPI.SelectedIndex = 0;
                    }
                    else if (data[0] == 2)
                    {
                        comboBox_SPI.SelectedIndex = 1;
                    }
                    else if (data[0] == 1)
                    {
                        comboBox_SPI.SelectedIndex = 3;
                    }
                    else
                    {
                        comboBox_SPI.SelectedIndex = 2;
                    }
                }

                // Auto-upload is only offered when module flash or smart module support is
                // reported. Otherwise the box is cleared and locked.
                if (CorrectionGlobal.IsSupportNew(ScannerFunctionList.ModuleFlash) || CorrectionGlobal.IsSupportNew(ScannerFunctionList.SmartModule))
                {
                    checkBox_AutoCorrectUpload.Enabled = true;
                    GetAutoCorrectUpload(selectScnner);
                }
                else
                {
                    checkBox_AutoCorrectUpload.Enabled = false;
                    checkBox_AutoCorrectUpload.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // On any failure the combo falls back to item 3, whose register value is 0.
                comboBox_SPI.SelectedIndex = 2;
                SystemLogCtrl.Error(ex.Message);
            }

        }

        /// <summary>
        /// Items 1, 2 and 4 map to register values 3, 2 and 1. Item 3 keeps state at 0. For
        /// example, picking 4 writes 0x01. The write is broadcast to all senders, ports and
        /// receiving cards.
        /// </summary>
        private void comboBox_SPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte state = 0;
            int setval = (int)comboBox_SPI.SelectedItem;
            if (setval == 1)
            {
                state = 0x03;
            }
            else if (setval == 2)
            {
                state = 0x02;
            }
            else if (setval == 4)
            {
                state = 0x01;
            }
            ScanBoardPosition selectScnner = new ScanBoardPosition();
            selectScnner.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            selectScnner.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
            selectScnner.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            CorrectionGlobal.CommonSendCommand(_serverProxy, _selectedPortName, (byte)selectScnner.SenderIndex, (byte)selectScnner.PortIndex, (ushort)selectScnner.ScanBdIndex, 0x02000176, "SetSPISpeedUpGear", new byte[] { state });
        }

        private void GetAutoCorrectUpload(ScanBoardPosition scanBoardPosition)
        {
            // The box is cleared first, so a missing reply or one of the wrong length leaves it
            // unchecked. Only the byte 0x55 means enabled. Changing Checked raises
            // checkBox_AutoCorrectUpload_CheckedChanged, which broadcasts the switch again.
            checkBox_AutoCorrectUpload.Checked = false;
            byte[] data = CorrectionGlobal.CommonReceiveCommand(_serverProxy, _selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutoCorrectUploadAddr, "GetAutoCorrectUpload", (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutoCorrectUploadOccupancy);
            if (data != null && data.Length == (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutoCorrectUploadOccupancy)
            {
                if (data[0] == 0x55)
                {
                    checkBox_AutoCorrectUpload.Checked = true;
                }
            }
        }

        private void button_CoefficientReloadFromIIcFlash_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                return;
            }
            DatabaseCoefType coef = (DatabaseCoefType)comboBox_CoefType.SelectedItem;
            List<ScanBoardPosition> scanBdPosList = GetSelectedScanBoardPosition();
            if (scanBdPosList.Count == 0 || !CheckPosValid(scanBdPosList))
            {
                return;
            }

            String okMsg = GetMessageBoxValue("SetCoefficientReloadFromIIcFlashSuccessful", "查看灯板校正系数成功！");
            String errorMsg = GetMessageBoxValue("SetCoefficientReloadFromIIcFlashError", "查看灯板校正系数失败，请重试！！");
            var coefManager = new Correction.CorrectionManager(_serverProxy);
            // For the multilayer type, the requested coefficients are checked first. Then the last
            // selected card must report free before the common database coefficients are checked
            // for the same cards. Any step that fails closes the progress form and shows the error
            // message.
            coefManager.SendModuleCoefCheckCmd(_selectedPortName, scanBdPosList, coef.CurCoefType).Then(res =>
            {
                if (!res)
                {
                    CloseProcessForm();
                    ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                if (coef.CurCoefType == CoefType.MultiLayer)
                {
                    if (!CheckScannerIsFree(scanBdPosList.Last()))
                    {
                        CloseProcessForm();
                        ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    coefManager.SendModuleCoefCheckCmd(_selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common).Then(s =>
                    {
                        if (!s)
                        {
                            CloseProcessForm();
                            ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                    });
                    return;
                }
                // The non-multilayer types go on to WaitScannerFinsh with isMoudleWait false, so
                // the address tab uses the receiving-card wait.
                WaitScannerFinsh(false, scanBdPosList, okMsg, errorMsg);
            });
            // The promise callbacks close the progress form that is opened here.
            ShowSending();
        }

        private void button_CoefficientStore2SpiFlash_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                return;
            }
            DatabaseCoefType coef = (DatabaseCoefType)comboBox_CoefType.SelectedItem;
            List<ScanBoardPosition> scanBdPosList = GetSelectedScanBoardPosition();
            if (scanBdPosList.Count == 0 || !CheckPosValid(scanBdPosList))
            {
                return;
            }

            String okMsg = GetMessageBoxValue("SetCoefficientStore2SpiFlashSuccessful", "保存校正系数到接收卡成功！");
            String errorMsg = GetMessageBoxValue("SetCoefficientStore2SpiFlashError", "保存校正系数到接收卡失败，请重试！");
            var coefManager = new Correction.CorrectionManager(_serverProxy);
            // This follows the same two-stage pattern as the IIC reload: multilayer saves are
            // followed by a common database save, after the last card reports free.
            coefManager.SendScannerCoefSaveCmd(_selectedPortName, scanBdPosList, coef.CurCoefType).Then(res =>
            {
                if (!res)
                {
                    CloseProcessForm();
                    ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                if (coef.CurCoefType == CoefType.MultiLayer)
                {
                    if (!CheckScannerIsFree(scanBdPosList.Last()))
                    {
                        CloseProcessForm();
                        ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    coefManager.SendScannerCoefSaveCmd(_selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common).Then(s =>
                    {
                        if (!s)
                        {
                            CloseProcessForm();
                            ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                    });
                    return;
                }
                WaitScannerFinsh(false, scanBdPosList, okMsg, errorMsg);
            });
            ShowSending();
        }
        private void ShowResultHandle(ResultData result)
        {
            CloseProcessForm();
            ShowCustomMessageBox(ParentForm, result.ResultMsg, "", MessageBoxButtons.OK, result.ReplyPackageResult == ReplyPackageResult.Success ? MessageBoxIconType.Information : MessageBoxIconType.Error);
        }
        private void button_CoefficientStore2IIcFlash_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                return;
            }
            List<ScanBoardPosition> scanBdPosList = GetSelectedScanBoardPosition();
            if (scanBdPosList.Count == 0 || !CheckPosValid(scanBdPosList))
            {
                return;
            }

            List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> funs = null;
            List<object[]> paramsParameters = null;

            DatabaseCoefType coef = (DatabaseCoefType)comboBox_CoefType.SelectedItem;
            // Multilayer saves to the board write the multilayer coefficients first and then the
            // common ones. The database and low-luminance types each write a single set.
            if (coef.CurCoefType == CoefType.MultiLayer)
            {
                funs = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>() { CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash_Module, CorrectionGlobal.SaveCommonCorrectionCoefsToFlash_Module };
            }
            else if (coef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.common)
            {
                funs = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>() { CorrectionGlobal.SaveCommonCorrectionCoefsToFlash_Module };
            }
            else if (coef.CurCoefType == CoefType.lowlum)
            {
                funs = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>() { CorrectionGlobal.SaveLowlumCorrectionCoefsToFlash_Module };
            }
            // Results come back through ShowResultHandle, which closes the progress form and picks
            // the icon from ReplyPackageResult.
            CorrectionGlobal.CommonSendEx(_serverProxy, CorrectionGlobal.ScreenOperationMode, _ledDisplayInfoList, null, _currentIndex, _selectedPortName, funs, paramsParameters, false, scanBdPosList, ShowResultHandle, Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));

            ShowSending();
        }
        private bool CheckScannerIsFree(ScanBoardPosition scanBoardPosition)
        {
            // The position is first resolved to a card that answers on the current screen, and
            // that card's free state is then polled.
            ScanBoardPosition alivescanner = CorrectionGlobal.GetScanBoardPositionAlive(scanBoardPosition, _serverProxy, SelectedPortName, _ledDisplayInfoList[_currentScreenIndex]);
            var regRead = CommonMarsTransportOperate.CheckScannerIsFree(_serverProxy, _selectedPortName, (byte)alivescanner.SenderIndex, (byte)alivescanner.PortIndex, (ushort)alivescanner.ScanBdIndex, 60000, 100, 500);
            return regRead.ReplyPackageResult == Lct.Framework.Common.ReplyPackageResult.Success;
        }
        private void ShowRes(ScanBoardPosition scanBoardPosition, String errorMsg, String okMsg)
        {
            if (!CheckScannerIsFree(scanBoardPosition))
            {
                CloseProcessForm();
                ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                CloseProcessForm();
                ShowCustomMessageBox(this.FindForm(), okMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        private void Button_CoefficientReloadFromSpiFlash_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                return;
            }
            List<ScanBoardPosition> scanBdPosList = GetSelectedScanBoardPosition();
            if (scanBdPosList.Count == 0 || !CheckPosValid(scanBdPosList))
            {
                return;
            }

            String okMsg = GetMessageBoxValue("SetCoefficientReloadFromSpiFlashSuccessful", "查看接收卡校正系数成功！");
            String errorMsg = GetMessageBoxValue("SetCoefficientReloadFromSpiFlashError", "查看接收卡校正系数失败，请重试！");
            var coefManager = new Correction.CorrectionManager(_serverProxy);
            DatabaseCoefType coef = (DatabaseCoefType)comboBox_CoefType.SelectedItem;
            // Both multilayer and low-luminance reads are followed by a database-coefficient read
            // of the same cards. Only the low-luminance path passes true as the last argument.
            // Other types go straight to the free check.
            coefManager.SendScannerCoefCheckCmd(_selectedPortName, scanBdPosList, coef.CurCoefType, false).Then(res =>
            {
                if (!res)
                {
                    CloseProcessForm();
                    ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                if (coef.CurCoefType == CoefType.MultiLayer)
                {
                    if (!CheckScannerIsFree(scanBdPosList.Last()))
                    {
                        CloseProcessForm();
                        ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    coefManager.SendScannerCoefCheckCmd(_selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common, false).Then(s =>
                    {
                        if (!s)
                        {
                            CloseProcessForm();
                            ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                    });
                }
                else if (coef.CurCoefType == CoefType.lowlum)
                {
                    if (!CheckScannerIsFree(scanBdPosList.Last()))
                    {
                        CloseProcessForm();
                        ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    coefManager.SendScannerCoefCheckCmd(_selectedPortName, scanBdPosList, SyveTra.GigabitSystem.Common.CoefType.common, true).Then(s =>
                    {
                        if (!s)
                        {
                            CloseProcessForm();
                            ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                    });
                }
                else
                {
                    ShowRes(scanBdPosList.Last(), errorMsg, okMsg);
                }
            });
            ShowSending();
        }
#endif
        /// <summary>
        /// This is reached from promise callbacks that may run off the UI thread, so the call is
        /// marshalled with Invoke before any control is touched.
        /// </summary>
        private void WaitScannerFinsh(bool isMoudleWait, List<ScanBoardPosition> scanBdPosList, String okMsg, String errorMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    WaitScannerFinsh(isMoudleWait, scanBdPosList, okMsg, errorMsg);
                }));
                return;
            }

            if (tabControl_ModeSelect.SelectedTab == tabPage_topology)
            {
                // Any null or empty input here shows the error message and does not close the
                // progress form.
                if (_ledDisplayInfoList == null || scanBdPosList == null || scanBdPosList.Count == 0 || _ledDisplayInfoList.Count < _currentScreenIndex)
                {
                    ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                ILEDDisplayInfo Led = _ledDisplayInfoList[_currentScreenIndex];
                StandardLEDDisplayInfo tamp = new StandardLEDDisplayInfo();
                bool IsGetedLed = GetSelectLedInfo(Led, scanBdPosList, out tamp);
                if (!IsGetedLed)
                {
                    ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(_serverProxy);
                // In topology mode, success depends on the whole current screen passing the state
                // poll, not only the selected cards.
                pollingScannerRegisterAccessor.CheckOneScreenScannerState(_selectedPortName, Led, 8 * 60).Then(re =>
                {
                    if (re != CheckResult.Success)
                    {
                        CloseProcessForm();
                        ShowCustomMessageBox(this.FindForm(), errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    CloseProcessForm();
                    ShowCustomMessageBox(this.FindForm(), okMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                });
            }
            else
            {
                // The address tab has no screen state to poll, so it waits a computed time and
                // then always reports success.
                if (isMoudleWait)
                {
                    ExecuteOldModuleSaveWait();
                }
                else
                {
                    ExecuteOldScannerSaveWait();
                }
                CloseProcessForm();
                ShowCustomMessageBox(this.FindForm(), okMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        private bool GetSelectLedInfo(ILEDDisplayInfo led, List<ScanBoardPosition> scanBdPosList, out StandardLEDDisplayInfo tamp)
        {
            tamp = new StandardLEDDisplayInfo();
            List<ScanBoardRegionInfo> scanners = new List<ScanBoardRegionInfo>();
            // Selected positions are matched to screen cards on sender, port and ConnectIndex.
            // Positions with no matching card are dropped without any message.
            if (!GetOneScreenScaners(led, out scanners) || scanners.Count < 0)
            {
                return false;
            }
            var SelectScanners = from scanner in scanners from selectScnner in scanBdPosList where scanner.SenderIndex == selectScnner.SenderIndex && scanner.PortIndex == selectScnner.PortIndex && scanner.ConnectIndex == selectScnner.ScanBdIndex select scanner;
            if (SelectScanners.Count() < 0)
            {
                return false;
            }
            tamp.ScannerRegionList = SelectScanners.ToList();
            return true;
        }
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private void dataGridViewBaseEx_ScanBoard_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // An empty cell is allowed through here. GetSelectedScanBoardPosition rejects the row
            // later.
            if (e.FormattedValue.ToString() == "")
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                string value = e.FormattedValue.ToString();
                if (value != "*")
                {
                    // int.Parse expects the text to be a number or "*", which CellTextChange
                    // enforces while the user types.
                    int sendNum = int.Parse(value);
                    int maxSendNum = int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("SenderMaxNumber"));
                    if (sendNum > maxSendNum)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("SenderMustLessThan", "发送卡序号不能大于") + maxSendNum.ToString() + "！", "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (e.ColumnIndex == 1)
            {
                string value = e.FormattedValue.ToString();
                if (value != "*")
                {
                    int networkNum = int.Parse(value);
                    // The port limit comes from the connected device model, while the sender and
                    // card limits come from configuration settings.
                    int maxNetworkNum = CustomTransform.GetPortNumberByModelID(_serverProxy, _selectedPortName);
                    if (networkNum > maxNetworkNum)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("NetPortMustLessThan", "网口序号不能大于") + maxNetworkNum.ToString() + "！", "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (e.ColumnIndex == 2)
            {
                string value = e.FormattedValue.ToString();
                if (value != "*")
                {
                    int scanBdNum = int.Parse(value);
                    int maxScanBdNum = int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("ScanBdMaxNumber"));
                    if (scanBdNum > maxScanBdNum)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("ScanBdMustLessThan", "接收卡序号不能大于") + maxScanBdNum.ToString() + "！", "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This assumes every column uses a text box editor. A cast to a different editor type
        /// would throw.
        /// </summary>
        private void dataGridViewBaseEx_ScanBoard_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl txtEditer = (DataGridViewTextBoxEditingControl)e.Control;
            txtEditer.TextChanged += new EventHandler(CellTextChange);
        }
        private void CellTextChange(object sender, EventArgs e)
        {
            TextBox textBoxTmp = (TextBox)sender;
            int result = 0;
            // Any non-numeric text that is not empty is replaced by "*". Zero or negative numbers
            // become "1", since all indexes start at 1.
            if (!int.TryParse(textBoxTmp.Text, out result))
            {
                if (textBoxTmp.Text != "")
                {
                    textBoxTmp.Text = "*";
                    textBoxTmp.Focus();
                }
            }
            else
            {
                if (result <= 0)
                {
                    textBoxTmp.Text = "1";
                }
            }
        }

        private void dataGridViewBaseEx_ScanBoard_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // A "*" cascades to the right: every later column in the row is set to "*" and locked.
            // For example, "*" in the sender column locks both the port and card columns.
            int remainCount = dataGridViewBaseEx_ScanBoard.Columns.Count - e.ColumnIndex - 1;
            if (dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value != null && dataGridViewBaseEx_ScanBoard[e.ColumnIndex, e.RowIndex].Value.ToString() == "*")
            {
                for (int i = 0; i < remainCount; i++)
                {
                    dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].ReadOnly = true;
                    dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].Value = "*";
                }
            }
            else
            {
                // When the cell is not "*", later columns are unlocked only while no
                // earlier-scanned cell in this loop holds "*".
                for (int i = 0; i < remainCount; i++)
                {
                    if (dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i, e.RowIndex].Value == null || dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i, e.RowIndex].Value.ToString() != "*")
                    {
                        dataGridViewBaseEx_ScanBoard[e.ColumnIndex + i + 1, e.RowIndex].ReadOnly = false;
                    }
                }
            }

        }
#endif
        #endregion

        #region Event

        private void radioButton_AllScanBoard_CheckedChanged(object sender, EventArgs e)
        {
            tabControl_ModeSelect.Visible = true;
            this.Size = this.MaximumSize;
            Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2,
                (Screen.PrimaryScreen.Bounds.Height - Height) / 2);
        }

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private void crystalButton_flashCheck_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                return;
            }

            List<ScanBoardRegionInfo> regionInfoList = new List<ScanBoardRegionInfo>();

            Point startPoint = new Point();
            if (tabControl_ModeSelect.SelectedTab == tabPage_address)
            {
                List<ScanBoardPosition> scanBdPosList = GetSelectedScanBoardPosition();

                foreach (ScanBoardPosition scanBdPos in scanBdPosList)
                {
                    //如果用*号
                    if (scanBdPos.SenderIndex == -1 || scanBdPos.PortIndex == -1 || scanBdPos.ScanBdIndex == -1)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("FlashCheckNoSupport", "Flash检验不支持'*'，请重试!"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }

                    ScanBoardRegionInfo scanBdRegion = new ScanBoardRegionInfo();
                    scanBdRegion.SenderIndex = (byte)scanBdPos.SenderIndex;
                    scanBdRegion.PortIndex = (byte)scanBdPos.PortIndex;
                    // Only the low byte of the card index is kept before it is widened to ushort.
                    scanBdRegion.ConnectIndex = (ushort)(byte)scanBdPos.ScanBdIndex;

                    regionInfoList.Add(scanBdRegion);
                }
            }
            else
            {
                //获取扫描板和网口等信息
                List<ScanBoardSelectedAreaInfo> scanBdSelectedAreaInfoLIst;
                uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out scanBdSelectedAreaInfoLIst);
                foreach (ScanBoardSelectedAreaInfo scanBdSelectedAreaInfo in scanBdSelectedAreaInfoLIst)
                {
                    regionInfoList.Add(scanBdSelectedAreaInfo.ScanBoardInfo);
                }
                // The screen origin is only passed in topology mode. In address mode the start
                // point stays at (0, 0).
                startPoint = uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList[_currentScreenIndex].GetScreenPosition();
            }
            if (regionInfoList.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("SelecteScanBoard", "请选择要操作的接收卡！"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // Entries whose sender is 255 are left out of the check.
            List<ScanBoardRegionInfo> SelectScanBoardRegionInfoList = regionInfoList.FindAll((ScanBoardRegionInfo w) => w.SenderIndex != 255);
            //读取并检验Flash
            FlashCheckAccessor flashCheckAccessor = new FlashCheckAccessor(_serverProxy, _selectedPortName);
            flashCheckAccessor.FlashHWCheck(SelectScanBoardRegionInfoList, startPoint, new FlashCheckCallback(FlashCheckCallback), null);
            ShowSending();
        }
#endif

        private void FlashCheckCallback(FlashCheckCallbackParams coefsParams, object userToKen)
        {
            CloseProcessForm();

            if (coefsParams.IsNoError)
            {
                string msg = string.Empty;
                msg = GetMessageBoxValue("SetCheckModuleResultFlashSuccessful", "Flash器件正常!");
                ShowCustomMessageBox(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                var DmProcess = new ShowFlashCheckResDele(ShowFlashCheckRes);
                // Error details are shown through BeginInvoke, so the dialog opens on the UI
                // thread after this callback returns.
                BeginInvoke(DmProcess, new object[] { coefsParams.FlashErrorResults });
            }
        }

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        public event EventHandler CompleteSettingEvent;

        private void ShowFlashCheckRes(List<ErrorFlashCoefScannerInfo> erroScanInfo)
        {
            Frm_ErrorCoefScanner m_frmScanner = new Frm_ErrorCoefScanner();
            m_frmScanner.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, "Frm_ErrorCoefScanner_String");
            m_frmScanner.Font = this.Font;
            m_frmScanner.StartPosition = FormStartPosition.CenterParent;
            m_frmScanner.ErrScannerList = erroScanInfo;
            m_frmScanner.ShowInTaskbar = false;
            m_frmScanner.ShowDialog(this);
        }
        protected override void RequestComplete(Nova.Message.Common.PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, Nova.Message.Common.PackageBase request)
        {
            string msg = string.Empty;

            if (ackType != AckResults.Success ||
            comRes != Nova.IO.Port.CommResults.Success || packageRes != Nova.Message.Common.PackageResults.ok)
            {
                SystemLogCtrl.Info(string.Format("Error!!!ackType：{0}，comRes：{1}，packageRes：{2}", ackType, comRes, packageRes));
                // Only the "SaveParams" tag produces a message. On failure the text is built but
                // not shown, and the progress form is not closed.
                if (strTag.Equals("SaveParams"))//固化
                {
                    msg = GetMessageBoxValue("SaveParamsDefeat", "固化失败！");
                }
            }
            else
            {
                if (strTag.Equals("SaveParams"))//固化
                {
                    msg = GetMessageBoxValue("SaveParamsSuccess", "固化成功！");
                    ShowCustomMessageBox(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                    CloseProcessForm();
                }
            }
        }
        private RSG.Promise<bool> WaitScannerFinshCoefSave(bool isSaveToIIcSucceed)
        {
            RSG.Promise<bool> promise = new RSG.Promise<bool>((resolver, reject) =>
            {
                string msg = string.Empty;
                // A failed board save resolves false at once, without any polling.
                if (!isSaveToIIcSucceed)
                {
                    resolver(false);
                    return;
                }
                if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_topology)
                {
                    List<ScanBoardPosition> scanBdPosList = GetSelectedScanBoardPosition();
                    if (scanBdPosList.Count == 0 || !CheckPosValid(scanBdPosList) || _ledDisplayInfoList == null || _ledDisplayInfoList.Count < _currentScreenIndex)
                    {
                        resolver(false);
                        return;
                    }
                    ILEDDisplayInfo Led = _ledDisplayInfoList[_currentScreenIndex];
                    StandardLEDDisplayInfo tamp = new StandardLEDDisplayInfo();
                    List<ScanBoardRegionInfo> scanners = new List<ScanBoardRegionInfo>();
                    if (!GetOneScreenScaners(Led, out scanners) || scanners.Count < 0)
                    {
                        resolver(false);
                        return;
                    }
                    var SelectScanners = from scanner in scanners from selectScnner in scanBdPosList where scanner.SenderIndex == selectScnner.SenderIndex && scanner.PortIndex == selectScnner.PortIndex && scanner.ConnectIndex == selectScnner.ScanBdIndex select scanner;
                    if (SelectScanners.Count() < 0)
                    {
                        resolver(false);
                        return;
                    }
                    tamp.ScannerRegionList = SelectScanners.ToList();
                    PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(_serverProxy);
                    // Unlike WaitScannerFinsh, this polls only the selected cards, which are
                    // copied into tamp.
                    pollingScannerRegisterAccessor.CheckOneScreenScannerState(_selectedPortName, tamp, 4 * 60).Then(re =>
                    {
                        if (re != CheckResult.Success)
                        {
                            resolver(false);
                            return;
                        }
                        resolver(true);
                    });
                }
                else if (this.tabControl_ModeSelect.SelectedTab == this.tabPage_address)
                {
                    // The address tab cannot poll, so it blocks for the computed wait and then
                    // resolves true.
                    ExecuteOldWait();
                    resolver(true);
                }
            });
            return promise;

        }
#endif

        private void ExecuteOldWait()
        {
            // When the setting is missing or not an integer, the time base defaults to 1000.
            string tempStr = ConfigurationManager.AppSettings["SetCoefficientStore2SpiFlashTimeBase"];
            int timeBase;
            if (!int.TryParse(tempStr, out timeBase))
            {
                timeBase = 1000;
            }

            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0 && _ledDisplayInfoList.Count > _currentScreenIndex)
            {
                // The multiply happens before the two divisions, so area times timeBase must fit
                // in an int. For example, an area of 8192 with a time base of 1000 gives 8192000 /
                // 1024 = 8000 ms. Results below 4000 are raised to 4000.
                int waitTime = _ledDisplayInfoList[_currentScreenIndex].GetScreenMaxScanCardArea() * timeBase / 32 / 32;
                if (waitTime < 4000)
                {
                    waitTime = 4000;
                }
                CustomTransform.Delay(waitTime, waitTime / 150);
            }
            else
            {
                //等待处理超时(按照最长计算)
                var waitSecond = GetWaitTime() + 20000;
                waitSecond /= 2000;
                for (var i = 0; i < waitSecond; i++)
                {
                    CustomTransform.Delay(1500, 20);
                }
            }
        }

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private void ExecuteOldScannerSaveWait()
        {
            string tempStr = ConfigurationManager.AppSettings["SetCoefficientStore2SpiFlashTimeBase"];
            int timeBase;
            if (!int.TryParse(tempStr, out timeBase))
            {
                timeBase = 1000;
            }

            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0 && _ledDisplayInfoList.Count > _currentScreenIndex)
            {
                int waitTime = _ledDisplayInfoList[_currentScreenIndex].GetScreenMaxScanCardArea() * timeBase / 32 / 32;
                if (waitTime < 4000)
                {
                    waitTime = 4000;
                }
                CustomTransform.Delay(waitTime, waitTime / 150);
            }
            else
            {
                //等待处理超时(按照最长计算)
                var waitSecond = GetWaitTime() + 20000;
                waitSecond /= 2000;
                for (var i = 0; i < waitSecond; i++)
                {
                    CustomTransform.Delay(1500, 20);
                }
            }
        }

        private void ExecuteOldModuleSaveWait()
        {
            string tempStr;
            // The smart-module time base is used only after CompletedReadScanBdProperty has set
            // IsSmartMode.
            if (IsSmartMode)
            {
                tempStr = ConfigurationManager.AppSettings["SeeSmartModeFlashCoefficientTimeBase"];
            }
            else
            {
                tempStr = ConfigurationManager.AppSettings["SeeFlashCoefficientTimeBase"];
            }
            int timeBase;
            if (!int.TryParse(tempStr, out timeBase))
            {
                timeBase = 1000;
            }

            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0 && _ledDisplayInfoList.Count > _currentScreenIndex)
            {
                int waitTime = _ledDisplayInfoList[_currentScreenIndex].GetScreenMaxScanCardArea() * timeBase / 32 / 32;
                if (waitTime < 4000)
                {
                    waitTime = 4000;
                }
                CustomTransform.Delay(waitTime, waitTime / 150);
            }
            else
            {
                //等待处理超时(按照最长计算)
                var waitSecond = GetWaitTime() + 20000;
                waitSecond /= 2000;
                for (var i = 0; i < waitSecond; i++)
                {
                    CustomTransform.Delay(1000, 20);
                }
            }
        }

        private void GetIsSmartMode()
        {
            ScannerPropertyReader scannerPropertyReader = new ScannerPropertyReader(_serverProxy, _selectedPortName);
            ScanBoardPosition scanPos = new ScanBoardPosition();
            scanPos.PortIndex = 0;
            scanPos.ScanBdIndex = 0;
            scanPos.SenderIndex = 0;
            // The read completes asynchronously. IsSmartMode can only turn true and is never reset
            // to false.
            scannerPropertyReader.ReadScanBd200ParasInfo(scanPos, CompletedReadScanBdProperty);
        }
        private void CompletedReadScanBdProperty(CompletedReadScanBdPropInfo info)
        {
            if (info.ReadRes == ReadConfigRes.Successful)
            {
                if (info.ScanBdProperty.IsConnectSmartModule)
                {
                    this.IsSmartMode = true;
                }
            }
        }
        private int GetWaitTime()
        {
            int waitTime = 4000;
            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0 && _ledDisplayInfoList.Count > _currentScreenIndex)
            {
                ScanBoardRegionInfo firstScanner;
                _ledDisplayInfoList[_currentScreenIndex].GetFirstScanBoardInList(out firstScanner);
                if (firstScanner != null)
                {
                    // Derived from the first card's pixel size: 64 x 64 x 6.4 gives 26214.
                    waitTime = (int)(firstScanner.Height * firstScanner.Width * 6.4);
                }
            }
            return waitTime;
        }
        private bool IsSmartMode = false;

        private void ShowSending()
        {
            string tempStr = string.Empty;
            if (!CustomTransform.GetLanguageString("Sending", UC_LightPlankFlash.HsLangTable, out tempStr))
            {
                tempStr = "正在发送，请等待！";
            }
            ShowProcessForm(tempStr, false);
        }
#endif
        /// <summary>
        /// 初始化扫描板表格列
        /// </summary>
        private void InitScanBoardSendList()
        {
            DataGridViewTextBoxColumn sendCardIndexColumn = new DataGridViewTextBoxColumn();
            sendCardIndexColumn.DataPropertyName = "SendCardIndex";
            sendCardIndexColumn.HeaderText = _scanBdListHeadNames[0];
            sendCardIndexColumn.Name = "SendCardIndex";

            dataGridViewBaseEx_ScanBoard.Columns.Add(sendCardIndexColumn);

            DataGridViewTextBoxColumn netPortIndexColumn = new DataGridViewTextBoxColumn();
            netPortIndexColumn.DataPropertyName = "PortIndex";
            netPortIndexColumn.HeaderText = _scanBdListHeadNames[1];
            netPortIndexColumn.Name = "PortIndex";

            dataGridViewBaseEx_ScanBoard.Columns.Add(netPortIndexColumn);

            DataGridViewTextBoxColumn scanBdIndexColumn = new DataGridViewTextBoxColumn();
            scanBdIndexColumn.DataPropertyName = "ScanBdIndex";
            scanBdIndexColumn.HeaderText = _scanBdListHeadNames[2];
            scanBdIndexColumn.Name = "ScanBdIndex";

            dataGridViewBaseEx_ScanBoard.Columns.Add(scanBdIndexColumn);

            dataGridViewBaseEx_ScanBoard.RowHeadersWidth = 40;
            dataGridViewBaseEx_ScanBoard.AllowUserToResizeRows = false;
            dataGridViewBaseEx_ScanBoard.AllowUserToResizeColumns = false;
            dataGridViewBaseEx_ScanBoard.SelectCellBorderColor = System.Drawing.Color.Pink;
            dataGridViewBaseEx_ScanBoard.DivideLineColor = System.Drawing.Color.Green;

            AdjustListColumn(dataGridViewBaseEx_ScanBoard);
        }

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        private void AdjustListColumn(DataGridViewBaseEx dataGridView)
        {
            if (dataGridView.Columns == null ||
                dataGridView.Columns.Count < _columnScale.Length)
                return;

            // The row header and a fixed offset are removed first, and the scroll bar width too
            // when the scroll bar is visible. For example, 806 - 40 - 5 = 761 gives column widths
            // of 228, 266 and 266.
            int width = dataGridView.Width - dataGridView.RowHeadersWidth - LEFTOFFSET; //控件实际尺寸
            if (dataGridView.IsVerScrollVisible)
                width -= GetSystemMetrics(SM_CYVSCROLL);


            for (int i = 0; i < _columnScale.Length; i++)
            {
                dataGridView.Columns[i].Width = (int)(width * _columnScale[i]);
            }
        }

        private List<ScanBoardPosition> GetSelectedScanBoardPosition()
        {
            List<ScanBoardPosition> scanBdPosList = new List<ScanBoardPosition>();
            // Six is the floor. In topology mode it is raised to the largest ceil(w/32) *
            // ceil(h/32) over the selected cards, so a 128 x 64 card gives 4 * 2 = 8.
            _scanMaxWaitTime = 6;
            if (tabControl_ModeSelect.SelectedTab == tabPage_address)
            {
                // The last row is the grid's new-row placeholder and is skipped.
                for (int i = 0; i < dataGridViewBaseEx_ScanBoard.Rows.Count - 1; i++)
                {
                    string sendCardIndexStr = dataGridViewBaseEx_ScanBoard[0, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[0, i].Value.ToString();
                    string networkIndexStr = dataGridViewBaseEx_ScanBoard[1, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[1, i].Value.ToString();
                    string scanBdIndexStr = dataGridViewBaseEx_ScanBoard[2, i].Value == null ? "" : dataGridViewBaseEx_ScanBoard[2, i].Value.ToString();
                    // The first incomplete row stops parsing and returns only the rows read so
                    // far. The message is shown here, before callers run their own checks.
                    if (sendCardIndexStr == "" || networkIndexStr == "" || scanBdIndexStr == "")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("UnfinishedRows", "行未设置完毕,行号：" + (i + 1).ToString()));
                        return scanBdPosList;
                    }

                    ScanBoardPosition scanBdPos = new ScanBoardPosition();
                    // Input is 1-based and is stored 0-based. "*" becomes -1 and forces every
                    // later level in the row to -1 as well, so "1-*-3" becomes 0, -1, -1.
                    if (!int.TryParse(sendCardIndexStr, out scanBdPos.SenderIndex))
                    {
                        scanBdPos.SenderIndex = -1;
                        scanBdPos.PortIndex = -1;
                        scanBdPos.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanBdPos.SenderIndex--;
                    }
                    if (!int.TryParse(networkIndexStr, out scanBdPos.PortIndex))
                    {
                        scanBdPos.PortIndex = -1;
                        scanBdPos.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanBdPos.PortIndex--;
                    }
                    if (!int.TryParse(scanBdIndexStr, out scanBdPos.ScanBdIndex))
                    {
                        scanBdPos.ScanBdIndex = -1;
                    }
                    else
                    {
                        scanBdPos.ScanBdIndex--;
                    }

                    // Index 255 is skipped in both modes. In address mode that corresponds to a
                    // typed 256.
                    if (255 == scanBdPos.ScanBdIndex)
                    {
                        continue;
                    }

                    scanBdPosList.Add(scanBdPos);
                }
            }
            else if (tabControl_ModeSelect.SelectedTab == tabPage_topology)
            {
                List<ScanBoardSelectedAreaInfo> scanBdSelectedAreaInfoLIst;
                int scanMaxWaitTime = -1;
                //获取扫描板网口等信息
                uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out scanBdSelectedAreaInfoLIst);
                for (int i = 0; i < scanBdSelectedAreaInfoLIst.Count; i++)
                {
                    ScanBoardPosition scanBdPos = new ScanBoardPosition();
                    scanBdPos.SenderIndex = scanBdSelectedAreaInfoLIst[i].ScanBoardInfo.SenderIndex;
                    scanBdPos.PortIndex = scanBdSelectedAreaInfoLIst[i].ScanBoardInfo.PortIndex;
                    scanBdPos.ScanBdIndex = scanBdSelectedAreaInfoLIst[i].ScanBoardInfo.ConnectIndex;

                    //扫描板序号若为255，则不能选择
                    if (255 == scanBdPos.ScanBdIndex)
                    {
                        continue;
                    }

                    scanBdPosList.Add(scanBdPos);

                    scanMaxWaitTime = (int)(Math.Ceiling((double)scanBdSelectedAreaInfoLIst[i].ScanBoardInfo.Width / 32) * Math.Ceiling((double)scanBdSelectedAreaInfoLIst[i].ScanBoardInfo.Height / 32));
                    if (scanMaxWaitTime > _scanMaxWaitTime)
                    {
                        _scanMaxWaitTime = scanMaxWaitTime;
                    }
                }
            }
            return scanBdPosList;
        }
        /// <summary>
        /// 检测发送数据发送有效性
        /// </summary>
        /// <returns></returns>
        private bool CheckPosValid(List<ScanBoardPosition> posList)
        {
            if (posList == null || posList.Count == 0)
            {
                if (tabControl_ModeSelect.SelectedTab == tabPage_address)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("FillScanBoard", "请填写要操作的接收卡！"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                else
                {
                    CustomMessageBox.ShowCustomMessageBox(this.FindForm(), this.GetMessageBoxValue("SelecteScanBoard", "请选择要操作的接收卡！"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                return false;
            }
            return true;
        }

        private string GetMessageBoxValue(String strKey, String strDefalut)
        {
            string tempStr = string.Empty;
            if (!CustomTransform.GetLanguageString(strKey, UC_LightPlankFlash.HsLangTable, out tempStr))
            {
                tempStr = strDefalut;
            }
            return tempStr;
        }
#endif
        private void SetHWCorrectionSwitchState()
        {
            //SetCorrectionOn
            SetHWCorrectionSwitchState(true, CorrectType.BrightCorrection); //默认打开常规校正
        }

        //设置硬件校正开关
        private void SetHWCorrectionSwitchState(bool isEnable, CorrectType correction)
        {
            //SetCorrectionOn
            string strTag = "SetCorrectionOn";

            // This broadcasts to all senders, ports and cards, and the reply is routed to
            // CompleteRequestDealing.
            Nova.Message.Common.PackageRequestWriteData request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCorrectionOn(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag, false, isEnable, correction, true, null, CompleteRequestDealing);

            _serverProxy.SendRequestWriteData(request);
        }
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.cs holds fuller
        public bool UpdateFont(Font font)
        {
            FontAdjuster.UpdateCtrlFont(this, font);
            return true;
        }
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // The language table is static, so loading it here also updates every other instance
            // of this control.
            MultiLanguageUtils.ReadLanguageResource(langFileName, proxyLangName, ref UC_LightPlankFlash.HsLangTable);
            uC_ScreenAreaAcquirer_scanBDSelect.UpdateLanguage(UC_LightPlankFlash.HsLangTable, _hsProtocalTable);
            string tempStr = string.Empty;
            if (CustomTransform.GetLanguageString("SenderIndex", UC_LightPlankFlash.HsLangTable, out tempStr))
            {
                _scanBdListHeadNames[0] = tempStr;
            }
            if (CustomTransform.GetLanguageString("NetPortIndex", UC_LightPlankFlash.HsLangTable, out tempStr))
            {
                _scanBdListHeadNames[1] = tempStr;
            }
            if (CustomTransform.GetLanguageString("ScannerIndex", UC_LightPlankFlash.HsLangTable, out tempStr))
            {
                _scanBdListHeadNames[2] = tempStr;
            }
            if (CustomTransform.GetLanguageString("Screen", UC_LightPlankFlash.HsLangTable, out tempStr))
            {
                ScreenText = tempStr;
            }
            return true;
        }
        public void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == _password[_currentIndex])
            {
                _currentIndex++;
            }
            else
            {
                _currentIndex = 0;
            }
            if (_currentIndex == _password.Length)
            {
                _currentIndex = 0;
                button_CoefficientStore2IIcFlash.Visible = true;
            }
            base.OnKeyPress(e);
        }

        private string _password = "admin";
        private int _currentIndex = 0;

        private void checkBox_AutoCorrectUpload_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetHWAutoCorrectUploadSwitch(_selectedPortName, checkBox_AutoCorrectUpload.Checked);
                // Exceptions from both the hardware write and the event callback are swallowed, so
                // the check box can end up out of step with the hardware.
                _autoCorrectLightUploadEvent(null, new AutoCorrectLightUploadEventArgs(checkBox_AutoCorrectUpload.Checked));
            }
            catch (Exception)
            { }
        }
        void SetHWAutoCorrectUploadSwitch(string commPort, bool AutoCorrect)
        {
            Nova.Message.Common.PackageRequestWriteData RequestCorrection = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetAutoCorrectUpload(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetAutoCorrectUpload", true, AutoCorrect, null, null);
            _serverProxy.SendRequestWriteData(RequestCorrection);
        }

        private void crystalButton_saveSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                if (_isDemoMode)
                {
                    return;
                }
                string actionName = "SaveCommonCoefs";
                byte[] writeData = new byte[] { 0x00 };
                int occupancyStartAddress = 0x01000011;
                // A zero byte is broadcast to address 0x01000011. The result is judged afterwards
                // by polling the current screen's card state.
                CorrectionGlobal.CommonSendCommand(_serverProxy, _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, occupancyStartAddress, actionName, writeData);

                // The poll runs on a worker task so that the progress form below can be shown
                // straight away. The result callback closes that form.
                Task.Factory.StartNew(() =>
                {
                    ILEDDisplayInfo Led = _ledDisplayInfoList[_currentScreenIndex];
                    PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(_serverProxy);
                    pollingScannerRegisterAccessor.CheckOneScreenScannerState(_selectedPortName, Led, 4 * 60).Then(re =>
                    {
                        string msg = "";
                        if (re != CheckResult.Success)
                        {
                            msg = GetMessageBoxValue("SaveParamsDefeat", "固化失败！");
                            CloseProcessForm();
                            ShowCustomMessageBox(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                        else
                        {

                            msg = GetMessageBoxValue("SaveParamsSuccess", "固化成功！");
                            CloseProcessForm();
                            ShowCustomMessageBox(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    });
                });


                string tempStr1 = "";
                if (!CustomTransform.GetLanguageString("ServerSavingParams", UC_LightPlankFlash.HsLangTable, out tempStr1))
                {
                    tempStr1 = "正在保存硬件信息，请稍后...";
                }
                ShowProcessForm(tempStr1, false);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("ERROR:" + ex.Message);
            }
        }

        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(this, EventArgs.Empty);
            }
        }

        private void UC_LightPlankFlash_Disposed(object sender, EventArgs e)
        {
            // The child selector is torn down explicitly, including its on-screen selection form.
            uC_ScreenAreaAcquirer_scanBDSelect.CloseFrmSelectOnScreen();
            uC_ScreenAreaAcquirer_scanBDSelect.Dispose();
        }

        public void UC_OneCombineScreen_KeyDown(object sender, KeyEventArgs e)
        {
            uC_ScreenAreaAcquirer_scanBDSelect.UC_ScreenAreaAcquirer_KeyDown(sender, e);
        }

        public void UC_OneCombineScreen_KeyUp(object sender, KeyEventArgs e)
        {
            uC_ScreenAreaAcquirer_scanBDSelect.UC_ScreenAreaAcquirer_KeyUp(sender, e);
        }

        private void UC_LightPlankFlash_VisibleChanged(object sender, EventArgs e)
        {
            // The screen selection form opens only while the tab control is hidden, and always for
            // the first display.
            if (tabControl_ModeSelect.Visible != true)
            {
                if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
                {
                    this.uC_ScreenAreaAcquirer_scanBDSelect.ShowScreenSelectForm(false, _ledDisplayInfoList[0]);
                }
            }
        }

        public void SetScreenOperationMode()
        {
            this.uC_ScreenAreaAcquirer_scanBDSelect.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }
#endif
        #endregion

        private delegate void ShowFlashCheckResDele(List<ErrorFlashCoefScannerInfo> erroScanInfo);
        private delegate void ShowProcessFormDele(String msg, bool isShowCancelButton);
    }
}
