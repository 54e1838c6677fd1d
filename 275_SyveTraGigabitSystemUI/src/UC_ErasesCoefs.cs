/*
 * A WinForms control, built on UC_CorrectionBase, lets the user pick receiving cards on an
 * embedded area selector and then erase or reload correction coefficients on them through the
 * server proxy. The point-by-point erase and reload buttons send asynchronous tagged write
 * requests for each sender port or card. RequestComplete gathers failures in _isEraseOK and shows
 * one result message when the last SPI reload answers, with _erasesType choosing the wording, so
 * both fields must be set before any request goes out. The low-luminance erase runs on a
 * background task that takes each target through a blocking sequence of write, poll and wait
 * steps. The bright/dark line and multi-layer buttons instead pass a list of CorrectionGlobal
 * operations to CommonSendEx and report through ResultHandle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.LctCommon;
using SyveTra.CorrectionProtocol;
using System.Threading;
using System.Threading.Tasks;
using SyveTra.GigabitSystem.Log;
using Nova.IO.Port;
using SyveTra.Message.Client;
using Windows = Nova.Windows;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// 擦除重载系数项
	/// </summary>
    public class UC_ErasesCoefs : UC_CorrectionBase
	{
        #region 控件
        /// <summary>
        /// Card selector whose selection list, full-screen flag and display info drive all the
        /// erase and reload handlers; this control also pushes the card type and the localized head
        /// text into it.
        /// </summary>
        private UC_SelectOperatedArea uC_SelectOperatedArea_erasesCoefs;
        private Nova.Control.CrystalButton crystalButton_erasesCoefs;
        private Nova.Control.CrystalButton crystalButton_restart;
        private Nova.Control.CrystalButton crystalButton_reloadCoefs;
        private Nova.Control.CrystalButton crystalButton_lowlumerasesCoefs;
        private Nova.Control.CrystalButton crystalButton_EraseBrightDarkLineFixCoefs;
        private Nova.Control.CrystalButton crystalButton_EraseMultiLayerCorrectionCoefs;
        private Nova.Control.CrystalButton crystalButton_ReloadMultiLayerCorrectionCoefs;
        /// <summary>
        /// Designer component container, released in Dispose(bool) only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

		#region 私有变量
		/// <summary>
		/// 倍点图像模型
		/// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
        private string _headString = string.Empty;
        /// <summary>
        /// Cleared by RequestComplete when an SPI erase or reload request fails; each
        /// point-by-point click resets it to true before sending, so a failure from one run does
        /// not carry into the next.
        /// </summary>
        private bool _isEraseOK = true;
        /// <summary>
        /// Chooses whether the final result message speaks of erasing or reloading; each click
        /// handler sets it together with _isEraseOK.
        /// </summary>
        private ErasesType _erasesType = ErasesType.Erases;

		#endregion

		#region 公共属性
        /// <summary>
        /// 屏体图形模型
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                // A null value is stored but not forwarded, so the selector keeps whatever display
                // info it had before.
                if (_ledDisplayInfo != null)
                {
                    uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo = value;
                }
            }
        }

        public string HeadString
        {
            set { _headString = value; }
        }

        /// <summary>
        /// Setting the proxy also looks up the currently selected port in EquipmentTable, passes
        /// its ModuleID through CustomTransform.ModelIdToNSCarType and pushes the resulting card
        /// type to the selector. If the port name is not in the table, nothing is pushed and the
        /// selector keeps its previous card type.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable != null)
                    {
                        // Unknown is only a starting value and is never pushed, because the
                        // assignment to the selector happens inside the ContainsKey branch.
                        NSCardType port_cardType = NSCardType.Unknown;
                        if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                        {
                            int port_cardTypeId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                            port_cardType = CustomTransform.ModelIdToNSCarType(port_cardTypeId);

                            if (uC_SelectOperatedArea_erasesCoefs != null)
                            {
                                uC_SelectOperatedArea_erasesCoefs.NsCardType = port_cardType; 
                            }
                        }                       
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the ServerProxy setter: whichever of the two is set last, with the other already
        /// in place, gives the selector the card type; setting the port name before any proxy
        /// exists only stores the name.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable != null)
                    {
                        NSCardType port_cardType = NSCardType.Unknown;
                        if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                        {
                            int port_cardTypeId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                            port_cardType = CustomTransform.ModelIdToNSCarType(port_cardTypeId);

                            if (uC_SelectOperatedArea_erasesCoefs != null)
                            {
                                uC_SelectOperatedArea_erasesCoefs.NsCardType = port_cardType;  
                            }
                        }                        
                    }
                }
            }
        }
		#endregion

        #region 公共事件

        /// <summary>
        /// Raised only from OnCompleteSettingEvent, which the Return button triggers after clearing
        /// the selector's LED selection.
        /// </summary>
        public event EventHandler CompleteSettingEvent;

        #endregion

        /// <summary>
		/// 构造函数
		/// </summary>
		public UC_ErasesCoefs()
		{
			// Only the designer layout is built here; the selector modes and the language texts
			// are applied later in the Load handler.
			InitializeComponent();
        }

        /// <summary>
        /// Disables the selector's scan board pixel, screen pixel and module pixel selection modes;
        /// it is called once from the Load handler.
        /// </summary>
        private void InitUI()
        {
            uC_SelectOperatedArea_erasesCoefs.EnableScanBdPixel(false);
            uC_SelectOperatedArea_erasesCoefs.EnableScreenPixelMode(false);
            uC_SelectOperatedArea_erasesCoefs.EnableModPixelMode(false);
        }

		/// <summary>
		/// Forwards to the selector so the owning form can switch it to screen operation mode.
		/// </summary>
		public void SetScreenOperationMode()
		{
			this.uC_SelectOperatedArea_erasesCoefs.SetScreenOperationMode();
        }

        /// <summary>
        /// Builds one asynchronous reload request for the given sender, port and scan board, with
        /// CompleteRequestDealing as its callback, and sends it without waiting. RequestComplete
        /// matches the answer on the tag, and the _Complete suffix on the last target's request is
        /// what triggers the single result message. Every caller in this control passes
        /// FlashType.SPIFlash.
        /// </summary>
        private void ReloadCoefs(byte senderIndex, byte portIndex, ushort scanBdIndex, FlashType flashType, bool isLast)
        {
            PackageRequestWriteData packRequest = null;

            if (flashType == FlashType.SPIFlash)
            {
                string tag = "SetCoefficientReloadFromSpiFlash";
                // Only the last target gets the _Complete tag; RequestComplete shows the outcome
                // message for SetCoefficientReloadFromSpiFlash_Complete alone.
                if (isLast)
                {
                    tag = "SetCoefficientReloadFromSpiFlash_Complete";
                }

                packRequest = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientReloadFromSpiFlash(_selectedPortName,
                                                                                                    senderIndex,
                                                                                                    portIndex,
                                                                                                    scanBdIndex,
                                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                    tag,
                                                                                                    false,
                                                                                                    0,
                                                                                                    null,
                                                                                                    CompleteRequestDealing
                                                                                                    );
            }
            else if (flashType == FlashType.IIcFlash)
            {
                // RequestComplete's failure check never matches the IIc tags, so an IIc request
                // does not clear _isEraseOK.
                string tag = "SetCoefficientReloadFromIIcFlash";
                if (isLast)
                {
                    tag = "SetCoefficientReloadFromIIcFlash_Complete";
                }

                packRequest = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientReloadFromIIcFlash(_selectedPortName,
                                                                                                    senderIndex,
                                                                                                    portIndex,
                                                                                                    scanBdIndex,
                                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                    tag,
                                                                                                    false,
                                                                                                    0,
                                                                                                    null,
                                                                                                    CompleteRequestDealing);
            }

            // The method returns right after sending, and the card's answer comes back
            // asynchronously.
            _serverProxy.SendRequestWriteData(packRequest);
        }

        /// <summary>
        /// Same shape as ReloadCoefs but builds an erase request. Its _Complete tag is not one that
        /// RequestComplete reports on, so the result message for an erase run comes from the reload
        /// sent after it.
        /// </summary>
        private void EraseCoefs(byte senderIndex, byte portIndex, ushort scanBdIndex, FlashType flashType, bool isLast)
        {
            PackageRequestWriteData packRequest = null;

            if (flashType == FlashType.SPIFlash)
            {
                string tag = "SetCoefficientInSpiFlashErase";
                if (isLast)
                {
                    tag = "SetCoefficientInSpiFlashErase_Complete";
                }

                packRequest = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientInSpiFlashErase(_selectedPortName,
                                                                                                   senderIndex,
                                                                                                    portIndex,
                                                                                                    scanBdIndex,
                                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                    tag,
                                                                                                    false,
                                                                                                    0,
                                                                                                    null,
                                                                                                    CompleteRequestDealing
                                                                                                    );
            }
            else if (flashType == FlashType.IIcFlash)
            {
                string tag = "SetCoefficientInIIcFlashErase";
                if (isLast)
                {
                    tag = "SetCoefficientInIIcFlashErase_Complete";
                }

                packRequest = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientInIIcFlashErase(_selectedPortName,
                                                                                                    senderIndex,
                                                                                                    portIndex,
                                                                                                    scanBdIndex,
                                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                    tag,
                                                                                                    false,
                                                                                                    0,
                                                                                                    null,
                                                                                                    CompleteRequestDealing);
            }

            _serverProxy.SendRequestWriteData(packRequest);
        }

		/// <summary>
		/// 请求完成消息处理
		/// </summary>
		/// <param name="packageRes">通讯消息处理结果</param>
		/// <param name="comRes">通讯结果</param>
		/// <param name="ackType">确认消息类型</param>
		/// <param name="strTag">标记</param>
		/// <param name="request">请求消息</param>
		protected override void RequestComplete(PackageResults packageRes,
												CommResults comRes,
												AckResults ackType,
												string strTag,
												PackageBase request)
		{
			// Base handling runs first. A request counts as failed when any of the package,
			// communication or acknowledgement results is not OK, and only the four SPI reload and
			// erase tags clear _isEraseOK.
			base.RequestComplete(packageRes, comRes, ackType, strTag, request);

            if ((packageRes != PackageResults.ok || comRes != CommResults.OK || ackType != AckResults.OK))
            {
                SystemLogCtrl.Info(string.Format("RequestComplete Error!!!ackType：{0}，comRes：{1}，packageRes：{2}", ackType, comRes, packageRes));

                // IIc tags are logged above but leave _isEraseOK as it is.
                if (strTag == "SetCoefficientReloadFromSpiFlash" ||
                    strTag == "SetCoefficientReloadFromSpiFlash_Complete" ||
                    strTag == "SetCoefficientInSpiFlashErase" ||
                    strTag == "SetCoefficientInSpiFlashErase_Complete")
                {
                    _isEraseOK = false;
                }
            }
            {               
                // This brace block is not an else, so it runs after a failure as well; the last
                // SPI reload's own failure is therefore recorded before the message is picked. The
                // message appears once per run. For example, with three ports only the third
                // port's reload carries this tag, and failures on earlier ports are reflected only
                // if their responses were processed before this one.
                if (strTag == "SetCoefficientReloadFromSpiFlash_Complete")
                {
                    string strMsg = "";

                    // Four message cases: _isEraseOK picks success or failure and _erasesType
                    // picks erase or reload wording. Each case falls back to built-in Chinese text
                    // when the language table has no entry.
                    if (_isEraseOK)
                    {
                        if (_erasesType == ErasesType.Erases)
                        {
                            if (!CustomTransform.GetLanguageString("EraseCoefsSuccessful", Frm_CorrectionConfig.HsLangTable, out strMsg))
                            {
                                strMsg = "擦除校正系数成功！";
                            }
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("ReloadCoefsSuccessful", Frm_CorrectionConfig.HsLangTable, out strMsg))
                            {
                                strMsg = "重新载入校正系数成功！";
                            }
                        }

                        ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Comment);
                    }
                    else
                    {
                        if (_erasesType == ErasesType.Erases)
                        {
                            if (!CustomTransform.GetLanguageString("EraseCoefsFailed", Frm_CorrectionConfig.HsLangTable, out strMsg))
                            {
                                strMsg = "擦除校正系数失败！";
                            }
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("ReloadCoefsFailed", Frm_CorrectionConfig.HsLangTable, out strMsg))
                            {
                                strMsg = "重新载入校正系数失败！";
                            }
                        }

                        ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                    }
                }               
            }
        }

        /// <summary>
        /// The base texts are updated first, then the selector's head text with a fallback, and
        /// finally the selector's own texts from the same tables.
        /// </summary>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            string strTmp = "";

            base.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelEraseCoefsScanBd", hsTable, out strTmp))
            {
                strTmp = "选择要擦除系数的接收卡";
            }

            this.uC_SelectOperatedArea_erasesCoefs.HeadText = strTmp;
            this.uC_SelectOperatedArea_erasesCoefs.UpdateLanguage(hsTable, hsProtocalTable);
        }

		#region 事件处理
		/// <summary>
		/// Setup waits for Load rather than running in the constructor. The selector modes are
		/// disabled, the Disposed hook is added, and texts are pulled from Frm_CorrectionConfig's
		/// static tables.
		/// </summary>
		private void UC_ErasesCoefs_Load(object sender, EventArgs e)
		{
            InitUI();
            this.Disposed+=new EventHandler(UC_ErasesCoefs_Disposed);
            UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
        }

        /// <summary>
        /// Clears the selector's LED selection first and only then disposes the selector.
        /// </summary>
        void UC_ErasesCoefs_Disposed(object sender, EventArgs e)
        {
            this.uC_SelectOperatedArea_erasesCoefs.DisposeLEDSelected();
            this.uC_SelectOperatedArea_erasesCoefs.Dispose();             
        }

        /// <summary>
        /// Clears the selector's LED selection first, then raises CompleteSettingEvent if anyone
        /// has subscribed; with no subscribers only the selection is cleared.
        /// </summary>
        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            this.uC_SelectOperatedArea_erasesCoefs.DisposeLEDSelected();

            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(sender, e);
            }
        }

		/// <summary>
		/// 擦除逐点校正系数
		/// </summary>
		private void crystalButton_erasesCoefs_Click(object sender, EventArgs e)
		{
            // Erases point-by-point coefficients and then reloads them from SPI flash for each
            // target. The selection list must be non-empty even when full screen is selected,
            // because this check comes before the full-screen branch.
            string msg = "";

            List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaList;
            this.uC_SelectOperatedArea_erasesCoefs.GetSelectedArea(out scanBoardSelectedAreaList); // 获取选择的区域信息

            if (scanBoardSelectedAreaList == null || scanBoardSelectedAreaList.Count == 0)
            {
                if (!CustomTransform.GetLanguageString("NoSelectEraseArea", Frm_CorrectionConfig.HsLangTable, out msg))
                {
                    msg = "请选择擦除系数的接收卡！";
                }

                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                return;
            }           

            if (!CustomTransform.GetLanguageString("EraseLoseCoefs", Frm_CorrectionConfig.HsLangTable, out msg))
            {
                msg = "点击确定后，选择的接收卡上的校正系数将会被擦除，确认继续？";
            }

            if (ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Warnning) != DialogResult.OK)
            {
                return;
            }

            // Both fields are reset before the first request is sent, since RequestComplete reads
            // them as answers arrive.
            _isEraseOK = true;
            _erasesType = ErasesType.Erases;

            // Full screen sends to the scan board broadcast address on each sender port listed by
            // the display info. Entries are not grouped by sender and port here, unlike in the
            // low-luminance path. An empty port list sends nothing, so no result message appears.
            if (uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected)
            {
                // 全屏
                ILEDDisplayInfo ledDisplayInfo = uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo;

                List<ScreenPortAddrInfo> scrPortList;                
                ledDisplayInfo.GetScreenPortAddrInfo(out scrPortList);

                for (int i = 0; i < scrPortList.Count; i++)
                {
                    bool isLast = false;
                    // isLast marks the final entry; for example, with 3 ports only i == 2 gets the
                    // _Complete tags on both its erase and its reload.
                    if (i == scrPortList.Count - 1)
                    {
                        isLast = true;
                    }

                    EraseCoefs(scrPortList[i].SenderIndex, scrPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, FlashType.SPIFlash, isLast);
                    // Pauses with CustomTransform.Delay(50, 5) between the erase and the reload of
                    // the same port; the per-card loop below sends the pair with no pause.
                    CustomTransform.Delay(50, 5);
                    ReloadCoefs(scrPortList[i].SenderIndex, scrPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, FlashType.SPIFlash, isLast);
                }
            }
            else
            {
                // 选中接收卡
                for (int i = 0; i < scanBoardSelectedAreaList.Count; i++)
                {
                    bool isLast = false;
                    if (i == scanBoardSelectedAreaList.Count - 1)
                    {
                        isLast = true;
                    }

                    // Each selected card is addressed by its ConnectIndex as the scan board index,
                    // and its erase is sent before its reload.
                    ScanBoardRegionInfo regionInfo = scanBoardSelectedAreaList[i].ScanBoardInfo;

                    EraseCoefs(regionInfo.SenderIndex, regionInfo.PortIndex, regionInfo.ConnectIndex, FlashType.SPIFlash, isLast);
                    ReloadCoefs(regionInfo.SenderIndex, regionInfo.PortIndex, regionInfo.ConnectIndex, FlashType.SPIFlash, isLast);
                }
            }
		}

        /// <summary>
        /// 重新开始校正
        /// </summary>
        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            // Return button: sends no device traffic and only clears the selection and notifies
            // the owner.
            OnCompleteSettingEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// 撤销
        /// </summary>
        private void crystalButton_reloadCoefs_Click(object sender, EventArgs e)
        {
            // Undo button: sends only the SPI flash reload request for each target, with no erase
            // first. Target selection, isLast marking and result reporting follow the erase
            // handler.
            string msg = "";

            List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaList;
            this.uC_SelectOperatedArea_erasesCoefs.GetSelectedArea(out scanBoardSelectedAreaList); // 获取选择的区域信息

            if (scanBoardSelectedAreaList == null || scanBoardSelectedAreaList.Count == 0)
            {
                if (!CustomTransform.GetLanguageString("NoSelectReloadArea", Frm_CorrectionConfig.HsLangTable, out msg))
                {
                    msg = "请选择要重新载入系数的接收卡！";
                }

                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                return;
            }

            if (!CustomTransform.GetLanguageString("ReloadLoseCoefs", Frm_CorrectionConfig.HsLangTable, out msg))
            {
                msg = "点击确定后，选择的接收卡上的校正系数将会被重新载入，确认继续？";
            }

            if (ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Warnning) != DialogResult.OK)
            {
                return;
            }

            _isEraseOK = true;
            // Reload wording is chosen for the final message.
            _erasesType = ErasesType.Reload;

            // Full screen sends one broadcast reload per listed port entry, so no delay between
            // requests is needed here.
            if (uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected)
            {
                // 全屏
                ILEDDisplayInfo ledDisplayInfo = uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo;

                List<ScreenPortAddrInfo> scrPortList;                
                ledDisplayInfo.GetScreenPortAddrInfo(out scrPortList);

                for (int i = 0; i < scrPortList.Count; i++)
                {
                    bool isLast = false;
                    if (i == scrPortList.Count - 1)
                    {
                        isLast = true;
                    }

                    ReloadCoefs(scrPortList[i].SenderIndex, scrPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, FlashType.SPIFlash, isLast);
                }
            }
            else
            {
                // 选中接收卡
                for (int i = 0; i < scanBoardSelectedAreaList.Count; i++)
                {
                    bool isLast = false;
                    if (i == scanBoardSelectedAreaList.Count - 1)
                    {
                        isLast = true;
                    }

                    ScanBoardRegionInfo regionInfo = scanBoardSelectedAreaList[i].ScanBoardInfo;
                    ReloadCoefs(regionInfo.SenderIndex, regionInfo.PortIndex, regionInfo.ConnectIndex, FlashType.SPIFlash, isLast);
                }
            }

        }

        /// <summary>
        /// Public so the hosting form can forward key events to the selector as well;
        /// InitializeComponent also wires this handler to the control's own KeyUp.
        /// </summary>
        public void UC_ErasesCoefs_KeyUp(object sender, KeyEventArgs e)
        {
            this.uC_SelectOperatedArea_erasesCoefs.UC_SelectOperatedArea_KeyUp(sender, e);
        }

        /// <summary>
        /// Same forwarding as KeyUp, for key presses.
        /// </summary>
        public void UC_ErasesCoefs_KeyDown(object sender, KeyEventArgs e)
        {
            this.uC_SelectOperatedArea_erasesCoefs.UC_SelectOperatedArea_KeyDown(sender, e);
        }

        /// <summary>
        /// 擦除低灰系数
        /// </summary>        
        private void crystalButton_lowlumerasesCoefs_Click(object sender, EventArgs e)
        {
            // Erases low-luminance coefficients using red, green and blue values taken from
            // Frm_InputColorBase. After the selection check, the confirmation and the color
            // dialog, the device work runs on a background task, and the UI thread returns after
            // setting the progress text.
            string msg = "";

            List<ScanBoardSelectedAreaInfo> selectAreaList;
            uC_SelectOperatedArea_erasesCoefs.GetSelectedArea(out selectAreaList);

            if (selectAreaList == null || selectAreaList.Count == 0)
            {
                if (!CustomTransform.GetLanguageString("NoSelectEraseArea", Frm_CorrectionConfig.HsLangTable, out msg))
                {
                    msg = "请选择擦除系数的接收卡！";
                }

                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                return;
            }

            if (!CustomTransform.GetLanguageString("EraseLoseCoefs", Frm_CorrectionConfig.HsLangTable, out msg))
            {
                msg = "点击确定后，选择的接收卡上的校正系数将会被擦除，确认继续？";
            }

            if (ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Warnning) != DialogResult.OK)
            {
                return;
            }

            _isEraseOK = true;
            _erasesType = ErasesType.Erases;

            byte[] data;

            // Payload layout depends on ConstValue.CorrectionCoefsBitLength. A value of 16 gives 7
            // bytes: a leading 0x05, then two bytes each for red, green and blue. Any other value
            // gives 4 bytes: 0x05, then one byte per color. The leading 0x05 is never overwritten.
            if (ConstValue.CorrectionCoefsBitLength == 16)
            {
                data = new byte[7] { 0X05, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00 };
            }
            else
            {
                data = new byte[4] { 0x05, 0x00, 0x00, 0x00 };
            }

            Frm_InputColorBase frm = new Frm_InputColorBase();
            frm.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName,Frm_CorrectionConfig.ProxyLangName);
            // Cancelling the color dialog ends the click with no device traffic; the form is
            // disposed on both paths.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (ConstValue.CorrectionCoefsBitLength == 16)
                {
                    //前一个字节：占位符值为5
                    //再2个字节：红色光值的值
                    data[1] = Nova.Lct.Framework.Common.CommonHelper.UintToBytes((uint)frm.red).ToArray()[0];
                    // Each color takes the first two bytes that CommonHelper.UintToBytes returns
                    // for it, and the conversion runs twice per color, once for each byte.
                    data[2] = Nova.Lct.Framework.Common.CommonHelper.UintToBytes((uint)frm.red).ToArray()[1];

                    //再2个字节：绿色光值的值
                    data[3] = Nova.Lct.Framework.Common.CommonHelper.UintToBytes((uint)frm.green).ToArray()[0];
                    data[4] = Nova.Lct.Framework.Common.CommonHelper.UintToBytes((uint)frm.green).ToArray()[1];

                    //再2个字节：蓝色光值的值
                    data[5] = Nova.Lct.Framework.Common.CommonHelper.UintToBytes((uint)frm.blue).ToArray()[0];
                    data[6] = Nova.Lct.Framework.Common.CommonHelper.UintToBytes((uint)frm.blue).ToArray()[1];
                }
                else
                {
                    // One byte per color: the cast keeps only the low 8 bits of a wider value in
                    // an unchecked context, so 300 becomes 44.
                    data[1] = (byte)frm.red;
                    data[2] = (byte)frm.green;
                    data[3] = (byte)frm.blue;
                }
                frm.Dispose();
            }
            else
            {
                frm.Dispose();
                return;
            }

            // Set inside the task only after every target has succeeded; it gates the TBS5367
            // display prompt.
            bool showLowLumRes = false;

            // The port list is fetched for both branches because IsTbs5367ShowRes may need it
            // after a full-screen run.
            ILEDDisplayInfo lEDInfo = uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo;
            List<ScreenPortAddrInfo> scrPortList;
            lEDInfo.GetScreenPortAddrInfo(out scrPortList);

            if (uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected)
            {
                //全屏
                var portInfos = scrPortList.GroupBy(s => new { s.SenderIndex, s.PortIndex }).Select(s => new { s.Key });

                // res starts false, so an empty port list ends with the failure message.
                bool res = false;
                Task.Factory.StartNew(() =>
                {
                    foreach (var senderPort in portInfos)
                    {                    
                        // ClearLowLumCoef blocks this task until its whole write, poll and save
                        // sequence has finished for the port.
                        res = ClearLowLumCoef(_selectedPortName, senderPort.Key.SenderIndex, senderPort.Key.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, data);

                        // SetLayerFlagOpen is called with 0x060003C3 and a single 0x00 byte for
                        // the same target after every ClearLowLumCoef call, whether or not that
                        // call succeeded; a failure stops the loop only after this call.
                        CorrectionGlobal.SetLayerFlagOpen(_serverProxy, _selectedPortName,
                                                          new ScanBoardPosition()
                                                          {
                                                              SenderIndex = senderPort.Key.SenderIndex,
                                                              PortIndex = senderPort.Key.PortIndex,
                                                              ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                                          },
                                                          0x060003C3,
                                                          new byte[1] { 0X00 });
                        if (!res)
                        {
                            break;
                        }
                    }

                    if (!res)
                    {
                        if (!CustomTransform.GetLanguageString("EraseCoefsFailed", Frm_CorrectionConfig.HsLangTable, out msg))
                        {
                            msg = "擦除校正系数失败！";
                        }

                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                    }
                    else
                    {
                        showLowLumRes = true;

                        if (!CustomTransform.GetLanguageString("EraseCoefsSuccessful", Frm_CorrectionConfig.HsLangTable, out msg))
                        {
                            msg = "擦除校正系数成功！";
                        }

                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Comment);
                    }

                    // The process form is closed only after the result message box has returned.
                    CloseProcessForm(DialogResult.OK);

                    // The display prompt is offered only after success and only when the
                    // coefficient bit length is 4, the same condition ClearLowLumCoef uses for its
                    // extra free checks.
                    if (showLowLumRes && ConstValue.CorrectionCoefsBitLength == 4)
                    {
                        IsTbs5367ShowRes(uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected, scrPortList, selectAreaList);
                    }
                }
                                           );
            }
            else
            {
                // Same sequence for each selected card, addressed by ConnectIndex instead of
                // broadcast. The selection was checked as non-empty above, so res reflects at
                // least one card.
                bool res = false;
                Task.Factory.StartNew(() =>
                {
                    foreach (var areaInfo in selectAreaList)
                    {
                        ScanBoardRegionInfo regionInfo = areaInfo.ScanBoardInfo;

                        res = ClearLowLumCoef(_selectedPortName, regionInfo.SenderIndex, regionInfo.PortIndex, regionInfo.ConnectIndex, data);

                        CorrectionGlobal.SetLayerFlagOpen(_serverProxy, _selectedPortName,
                                                          new ScanBoardPosition()
                                                          {
                                                              SenderIndex = regionInfo.SenderIndex,
                                                              PortIndex = regionInfo.PortIndex,
                                                              ScanBdIndex = regionInfo.ConnectIndex
                                                          },
                                                          0x060003C3,
                                                          new byte[1] { 0X00 });
                        if (!res)
                        {
                            break;
                        }
                    }

                    if (!res)
                    {
                        if (!CustomTransform.GetLanguageString("EraseCoefsFailed", Frm_CorrectionConfig.HsLangTable, out msg))
                        {
                            msg = "擦除校正系数失败！";
                        }

                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                    }
                    else
                    {
                        showLowLumRes = true;

                        if (!CustomTransform.GetLanguageString("EraseCoefsSuccessful", Frm_CorrectionConfig.HsLangTable, out msg))
                        {
                            msg = "擦除校正系数成功！";
                        }

                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Comment);
                    }

                    CloseProcessForm(DialogResult.OK);

                    if (showLowLumRes && ConstValue.CorrectionCoefsBitLength == 4)
                    {
                        IsTbs5367ShowRes(uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected, scrPortList, selectAreaList);
                    }
                }
                                            );
            }

            // Runs right after the task is started, so the progress text is set while the task may
            // already be working.
            if (!CustomTransform.GetLanguageString("strErasesingCoefs", Frm_CorrectionConfig.HsLangTable, out msg))
            {
                msg = "正在擦除校正系数，请稍候......";
            }

            this.SetProcCtrlText(msg, false);
        }

        /// <summary>
        /// 查看低灰擦除效果
        /// </summary>
        private void IsTbs5367ShowRes(bool IsFullScreenSelected, List<ScreenPortAddrInfo> scrPortList, List<ScanBoardSelectedAreaInfo> selectAreaList)
        {
            // Asks whether to show the low-luminance erase effect and sends 0x05 for Yes or 0x00
            // for No to each target through CorrectionGlobal.TBS5367Show, stopping at the first
            // target that fails. Targets match the erase run: one broadcast per distinct sender
            // and port in full screen, otherwise each selected card.
            byte[] Isshow = new byte[1] { 0x00 };
            string strMsg = CustomTransform.GetLanguageStringDefault("IsShowLowRes", Frm_CorrectionConfig.HsLangTable, "是否查看低灰擦除效果？");

            if (DialogResult.Yes == ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.YesNo, Windows.Forms.MessageBoxIconType.Warnning))
            {
                Isshow[0] = 0x05;
            }
            else
            {
                Isshow[0] = 0x00;
            }

            if (IsFullScreenSelected)
            {                             
                var portInfos = scrPortList.GroupBy(s => new { s.SenderIndex, s.PortIndex }).Select(s => new { s.Key });

                foreach (var senderPort in portInfos)
                {
                    if (!CorrectionGlobal.TBS5367Show(_serverProxy, _selectedPortName, senderPort.Key.SenderIndex, senderPort.Key.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, Isshow))
                    {
                        break;
                    }
                }
            }
            else
            {
                foreach (var areaInfo in selectAreaList)
                {
                    ScanBoardRegionInfo regionInfo = areaInfo.ScanBoardInfo;
                    if (!CorrectionGlobal.TBS5367Show(_serverProxy, _selectedPortName, regionInfo.SenderIndex, regionInfo.PortIndex, regionInfo.ConnectIndex, Isshow))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs one low-luminance erase on a single target and blocks the calling thread until it
        /// finishes; here it is only called from the background task. The steps are: erase with the
        /// color payload, wait and poll; save, wait, poll and pause; turn low-luminance correction
        /// on and wait. Any step whose send is refused, or whose polling or free check fails, ends
        /// the method with false.
        /// </summary>
        private bool ClearLowLumCoef(string com, byte send, byte port,
                                     ushort scnaner, byte[] data)
        {
            // tbs is true only for a coefficient bit length of 4. It adds a scanner-free check
            // after the erase and after the save, plus a short final delay.
            bool tbs = false;
            ushort scannerId = scnaner;
            if (ConstValue.CorrectionCoefsBitLength == 4)
            {
                tbs = true;
            }

            // A scan board index of 0xFFFF is replaced by 0 for polling and the free checks, so a
            // full-screen call polls scanner 0; the write requests still use the original scnaner
            // value.
            if (scnaner == 0xFFFF)
            {
                scannerId = 0;
            }
            
            PollingScannerRegisterAccessor.PackInfo scannerAddr = new PollingScannerRegisterAccessor.PackInfo
                                                                  {
                                                                      Com = com,
                                                                      Sender = send,
                                                                      Port = port,
                                                                      Scanner = scannerId
                                                                  };
            bool res = false;
            // One AutoResetEvent serves every wait. Each request callback or polling continuation
            // calls Set once, and the following WaitOne consumes it, so the steps must stay
            // strictly one after another. WaitOne has no timeout here.
            using (AutoResetEvent locker = new AutoResetEvent(false))
            {

            PackageRequestWriteData startManual = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetLowlumCoefficientErase(com, send, port, scnaner, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, data, null, (sender, request) =>
            {
                res = IsRequestOk(request.Request);
                locker.Set();
            });

            // If the proxy refuses to send, the method returns false at once without waiting for a
            // callback.
            if (!_serverProxy.SendRequestWriteData(startManual))
            {
                res = false;
                return res;
            }

            // The erase callback writes its result to res, but it is not tested here; later steps
            // overwrite it, so the value finally returned is the result of the enable request.
            locker.WaitOne();

            // Polling must report success before the save request is sent.
            if (!DoPolling(locker, scannerAddr))
            {
                return false;
            }

            if (tbs) //tbs5367
            {                
                //检查接收卡是否空闲
                ResultData resultdata2 = CorrectionGlobal.CheckScannerIsFree(_serverProxy, com, send, port, scannerId, CommandTimeOut.SENDER_TBSCOMMAND_TIMEOUT, 100, 500);
                if (resultdata2.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    return false;
                }
            }

            // The save request is sent only after the erase has been confirmed by polling and, for
            // bit length 4, by the free check.
            PackageRequestWriteData setSave = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SaveCoefficienceCommon(com, send, port, scnaner, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, 1, false, null, (sender, request) =>
            {
                res = IsRequestOk(request.Request);
                locker.Set();
            });

            if (!_serverProxy.SendRequestWriteData(setSave))
            {
                res = false;
                return res;
            }

            locker.WaitOne();

            if (!DoPolling(locker, scannerAddr))
            {
                return false;
            }
            // Fixed pause of CustomTransform.Delay(1000, 5) after the save's polling, before the
            // second free check or the enable request.
            CustomTransform.Delay(1000, 5);

            // The second free check uses SENDER_TBSSOLIDCOMMAND_TIMEOUT instead of
            // SENDER_TBSCOMMAND_TIMEOUT, with the same 100 and 500 arguments.
            if (tbs) //tbs5367
            {
                //检查接收卡是否空闲
                ResultData resultdata2 = CorrectionGlobal.CheckScannerIsFree(_serverProxy, com, send, port, scannerId, CommandTimeOut.SENDER_TBSSOLIDCOMMAND_TIMEOUT, 100, 500);
                if (resultdata2.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    return false;
                }
            }

            // The last step turns low-luminance correction on with CorrectType.预矫正; its callback
            // result is what the method returns.
            PackageRequestWriteData setDisableLowLumEnable = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetLowlumCorrectionOn(com, send, port, scnaner, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, true, CorrectType.预矫正, null, (sender, request) =>
            {
                res = IsRequestOk(request.Request);
                locker.Set();
            });

            if (!_serverProxy.SendRequestWriteData(setDisableLowLumEnable))
            {
                res = false;
                return res;
            }

            locker.WaitOne();
            // For bit length 4, a further Delay(100, 5) follows before returning.
            if (tbs)
            {                
                CustomTransform.Delay(100, 5);
            }
            return res;
            }
        }

        /// <summary>
        /// Starts a register check through PollingScannerRegisterAccessor with the arguments 200
        /// and 50 and blocks on the shared event until the Then continuation runs; any result other
        /// than CheckResult.Success yields false. No Set may be pending on the event when this is
        /// called, or WaitOne would return before the check finishes.
        /// </summary>
        private bool DoPolling(
            AutoResetEvent locker,
            PollingScannerRegisterAccessor.PackInfo scannerAddr)
        {
            bool res = true;
            PollingScannerRegisterAccessor checker = new PollingScannerRegisterAccessor(_serverProxy);
            checker.ExcuteCheck(
                _serverProxy,
                scannerAddr,
                200,
                50)
                .Then(ren =>
                {
                    if (ren != CheckResult.Success)
                    {
                        res = false;
                    }

                    locker.Set();
                });

            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// A request counts as successful only when AckCode is 0 and both the communication and
        /// package results are OK, the same three conditions RequestComplete checks.
        /// </summary>
        private bool IsRequestOk(PackageBase request)
        {
            if (request.AckCode != 0 || request.CommResult != CommResults.OK || request.PackResult != PackageResults.ok)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike the point-by-point handlers, this one reads the selection list only when full
        /// screen is not selected, so full screen works with no cards picked. The erase runs
        /// through CommonSendEx with the single function
        /// CorrectionGlobal.EraseBrightDarkLineFixCoefs, whose argument array holds
        /// FlashType.SPIFlash, and reports through ResultHandle.
        /// </summary>
        private void crystalButton_EraseBrightDarkLineFixCoefs_Click(object sender, EventArgs e)
        {
            string resultMsg = string.Empty;
            ILEDDisplayInfo ledDisplayInfo = uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo;
            bool isFullScreenSelected = uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected;

            List<ScanBoardSelectedAreaInfo> selectedAreas = null;
            if (!isFullScreenSelected)
            {
                uC_SelectOperatedArea_erasesCoefs.GetSelectedArea(out selectedAreas);

                if (selectedAreas == null || selectedAreas.Count == 0)
                {
                    if (!CustomTransform.GetLanguageString("NoSelectEraseArea", Frm_CorrectionConfig.HsLangTable, out resultMsg))
                        resultMsg = "请选择需要擦除的接收卡！";
                    ShowCustomMessageBox(ParentForm, resultMsg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                    return;
                }
            }

            if (!CustomTransform.GetLanguageString("EraseBrightDarkLineConfirmTip", Frm_CorrectionConfig.HsLangTable, out resultMsg))
            {
                resultMsg = "点击确定后，选择的接收卡上的亮暗线修正系数将会被擦除，确认继续？";
            }
            if (ShowCustomMessageBox(ParentForm, resultMsg, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Warnning) != DialogResult.OK) return;
                        
            // CommonSendEx receives the proxy, the operation mode, the display info, the port
            // name, the function list with its argument list, the selection and ResultHandle. The
            // last argument falls back to 擦除 when the language entry is empty.
            CorrectionGlobal.CommonSendEx(_serverProxy,
                                          CorrectionGlobal.ScreenOperationMode,
                                          new List<ILEDDisplayInfo> { ledDisplayInfo },
                                          null,
                                          0,
                                          _selectedPortName,
                                          new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>() { CorrectionGlobal.EraseBrightDarkLineFixCoefs },
                                          new List<object[]> { new object[] { FlashType.SPIFlash } },
                                          isFullScreenSelected,
                                          selectedAreas,
                                          ResultHandle,
                                          string.IsNullOrEmpty(Frm_CorrectionConfig.GetLanguageInfo("EraseBrightDarkLineFixCoef")) ? "擦除" : Frm_CorrectionConfig.GetLanguageInfo("EraseBrightDarkLineFixCoef")
                                          );
            // The process form is shown after CommonSendEx returns, and ResultHandle closes it.
            ShowProcessForm(string.IsNullOrEmpty(Frm_CorrectionConfig.GetLanguageInfo("BrightDarkLineFixCoefErasing")) ? "正在擦除亮暗线修正系数......" : Frm_CorrectionConfig.GetLanguageInfo("BrightDarkLineFixCoefErasing"), false);
        }

        /// <summary>
        /// Erases and reloads both multi-layer and common correction coefficients in one
        /// CommonSendEx call. The function list holds four entries in this order: erase
        /// multi-layer, reload multi-layer, erase common, reload common.
        /// </summary>
        private void crystalButton_EraseMultiLayerCorrectionCoefs_Click(object sender, EventArgs e)
        {
            string resultMsg = string.Empty;
            ILEDDisplayInfo ledDisplayInfo = uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo;
            bool isFullScreenSelected = uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected;

            List<ScanBoardSelectedAreaInfo> selectedAreas = null;
            if (!isFullScreenSelected)
            {
                uC_SelectOperatedArea_erasesCoefs.GetSelectedArea(out selectedAreas);

                if (selectedAreas == null || selectedAreas.Count == 0)
                {
                    if (!CustomTransform.GetLanguageString("NoSelectEraseArea", Frm_CorrectionConfig.HsLangTable, out resultMsg))
                        resultMsg = "请选择需要擦除的接收卡！";
                    ShowCustomMessageBox(ParentForm, resultMsg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                    return;
                }
            }

            if (!CustomTransform.GetLanguageString("EraseMultiLayerConfirmTip", Frm_CorrectionConfig.HsLangTable, out resultMsg))
            {
                resultMsg = "点击确定后，选择的接收卡上的多层校正系数将会被擦除，确认继续？";
            }
            if (ShowCustomMessageBox(ParentForm, resultMsg, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Warnning) != DialogResult.OK) return;

            // The argument list has the same four positions: FlashType.SPIFlash beside each erase
            // and null beside each reload, so a new function needs its entry at the same index. No
            // fallback text is given for the operation name here, unlike in the bright/dark line
            // handler.
            CorrectionGlobal.CommonSendEx(_serverProxy,
                                          CorrectionGlobal.ScreenOperationMode,
                                          new List<ILEDDisplayInfo> { ledDisplayInfo },
                                          null,
                                          0,
                                          _selectedPortName,
                                          new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>()
                                          {  CorrectionGlobal.EraseMultiLayerCorrectionCoefs,
                                             CorrectionGlobal.ReloadMultiLayerCorrectionCoefs,
                                             CorrectionGlobal.EraseCommonCorrectionCoefs,
                                             CorrectionGlobal.ReloadCommonCorrectionCoefs},
                                          new List<object[]>() { new object[] { FlashType.SPIFlash }, null, new object[] { FlashType.SPIFlash }, null },
                                          isFullScreenSelected,
                                          selectedAreas,
                                          ResultHandle,
                                          Frm_CorrectionConfig.GetLanguageInfo("EraseMultiLayerCorrectionCoef")
                                          );
            ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionCoefErasing"), false);
        }

        /// <summary>
        /// Reloads multi-layer coefficients and then common coefficients, with null in both
        /// argument positions. Unlike the two erase handlers, it shows no confirmation dialog
        /// before sending.
        /// </summary>
        private void crystalButton_ReloadMultiLayerCorrectionCoefs_Click(object sender, EventArgs e)
        {
            string resultMsg = string.Empty;
            ILEDDisplayInfo ledDisplayInfo = uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo;
            bool isFullScreenSelected = uC_SelectOperatedArea_erasesCoefs.IsFullScreenSelected;

            List<ScanBoardSelectedAreaInfo> selectedAreas = null;
            if (!isFullScreenSelected)
            {
                uC_SelectOperatedArea_erasesCoefs.GetSelectedArea(out selectedAreas);

                if (selectedAreas == null || selectedAreas.Count == 0)
                {
                    if (!CustomTransform.GetLanguageString("NoSelectNeedReloadArea", Frm_CorrectionConfig.HsLangTable, out resultMsg))
                    {
                        resultMsg = "请选择需要重载的接收卡！";
                    }
                    ShowCustomMessageBox(ParentForm, resultMsg, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                    return;
                }
            }

            CorrectionGlobal.CommonSendEx(_serverProxy,
                                          CorrectionGlobal.ScreenOperationMode,
                                          new List<ILEDDisplayInfo> { ledDisplayInfo },
                                          null,
                                          0,
                                          _selectedPortName,
                                          new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>()
                                          {  CorrectionGlobal.ReloadMultiLayerCorrectionCoefs,
                                             CorrectionGlobal.ReloadCommonCorrectionCoefs},
                                          new List<object[]>() { null, null },
                                          isFullScreenSelected,
                                          selectedAreas,
                                          ResultHandle,
                                          Frm_CorrectionConfig.GetLanguageInfo("ReloadMultiLayerCorrectionCoef")
                                          );
            ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionCoefReloading"), false);
        }

        /// <summary>
        /// Completion callback given to CommonSendEx: it closes the process form, then shows
        /// result.ResultMsg with the Comment icon on Success and the Error icon otherwise.
        /// </summary>
        private void ResultHandle(ResultData result)
        {
            CloseProcessForm();
            ShowCustomMessageBox(ParentForm, result.ResultMsg, "", MessageBoxButtons.OK, result.ReplyPackageResult == ReplyPackageResult.Success ? Windows.Forms.MessageBoxIconType.Comment : Windows.Forms.MessageBoxIconType.Error);
        }
		#endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Releases the designer container; the selector itself is disposed by the Disposed handler
        /// hooked in Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the selector fills the upper area and seven buttons sit along the
        /// bottom, each Click wired to its handler, along with the control's Load, KeyDown and
        /// KeyUp events. The selector's Chinese HeadText set here is replaced in UpdateLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_SelectOperatedArea_erasesCoefs = new UC_SelectOperatedArea();
            this.crystalButton_erasesCoefs = new Nova.Control.CrystalButton();
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.crystalButton_reloadCoefs = new Nova.Control.CrystalButton();
            this.crystalButton_lowlumerasesCoefs = new Nova.Control.CrystalButton();
            this.crystalButton_EraseBrightDarkLineFixCoefs = new Nova.Control.CrystalButton();
            this.crystalButton_EraseMultiLayerCorrectionCoefs = new Nova.Control.CrystalButton();
            this.crystalButton_ReloadMultiLayerCorrectionCoefs = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // uC_SelectOperatedArea_erasesCoefs
            // 
            this.uC_SelectOperatedArea_erasesCoefs.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.uC_SelectOperatedArea_erasesCoefs.AutoScroll = true;
            this.uC_SelectOperatedArea_erasesCoefs.CaculateDelayExpectTime = 4000;
            this.uC_SelectOperatedArea_erasesCoefs.HeadText = "选择要擦除系数的接收卡";
            this.uC_SelectOperatedArea_erasesCoefs.IsUseExtendScreen = false;
            this.uC_SelectOperatedArea_erasesCoefs.LEDDisplayInfo = null;
            this.uC_SelectOperatedArea_erasesCoefs.Location = new System.Drawing.Point(3, 3);
            this.uC_SelectOperatedArea_erasesCoefs.Name = "uC_SelectOperatedArea_erasesCoefs";
            this.uC_SelectOperatedArea_erasesCoefs.NsCardType = NSCardType.Unknown;
            this.uC_SelectOperatedArea_erasesCoefs.PhyDisplayInfo = null;
            this.uC_SelectOperatedArea_erasesCoefs.SelectByPixelsEnable = true;
            this.uC_SelectOperatedArea_erasesCoefs.SelectedPortName = "";
            this.uC_SelectOperatedArea_erasesCoefs.ServerProxy = null;
            this.uC_SelectOperatedArea_erasesCoefs.Size = new System.Drawing.Size(780, 535);
            this.uC_SelectOperatedArea_erasesCoefs.TabIndex = 0;
            this.uC_SelectOperatedArea_erasesCoefs.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // crystalButton_erasesCoefs
            // 
            this.crystalButton_erasesCoefs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_erasesCoefs.AutoEllipsis = true;
            this.crystalButton_erasesCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_erasesCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_erasesCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_erasesCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_erasesCoefs.ButtonCornorRadius = 5;
            this.crystalButton_erasesCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_erasesCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_erasesCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_erasesCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_erasesCoefs.IsButtonFoucs = false;
            this.crystalButton_erasesCoefs.Location = new System.Drawing.Point(39, 544);
            this.crystalButton_erasesCoefs.Name = "crystalButton_erasesCoefs";
            this.crystalButton_erasesCoefs.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_erasesCoefs.TabIndex = 2;
            this.crystalButton_erasesCoefs.Text = "擦除逐点校正系数";
            this.crystalButton_erasesCoefs.Transparency = 50;
            this.crystalButton_erasesCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_erasesCoefs.Click += new System.EventHandler(this.crystalButton_erasesCoefs_Click);
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_restart.AutoEllipsis = true;
            this.crystalButton_restart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_restart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_restart.ButtonCornorRadius = 5;
            this.crystalButton_restart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_restart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_restart.IsButtonFoucs = false;
            this.crystalButton_restart.Location = new System.Drawing.Point(691, 544);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_restart.TabIndex = 3;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = 50;
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
            // 
            // crystalButton_reloadCoefs
            // 
            this.crystalButton_reloadCoefs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_reloadCoefs.AutoEllipsis = true;
            this.crystalButton_reloadCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_reloadCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_reloadCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_reloadCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_reloadCoefs.ButtonCornorRadius = 5;
            this.crystalButton_reloadCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_reloadCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_reloadCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_reloadCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_reloadCoefs.IsButtonFoucs = false;
            this.crystalButton_reloadCoefs.Location = new System.Drawing.Point(598, 544);
            this.crystalButton_reloadCoefs.Name = "crystalButton_reloadCoefs";
            this.crystalButton_reloadCoefs.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_reloadCoefs.TabIndex = 1;
            this.crystalButton_reloadCoefs.Text = "撤销";
            this.crystalButton_reloadCoefs.Transparency = 50;
            this.crystalButton_reloadCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_reloadCoefs.Click += new System.EventHandler(this.crystalButton_reloadCoefs_Click);
            // 
            // crystalButton_lowlumerasesCoefs
            // 
            this.crystalButton_lowlumerasesCoefs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_lowlumerasesCoefs.AutoEllipsis = true;
            this.crystalButton_lowlumerasesCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lowlumerasesCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lowlumerasesCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lowlumerasesCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_lowlumerasesCoefs.ButtonCornorRadius = 5;
            this.crystalButton_lowlumerasesCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lowlumerasesCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lowlumerasesCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_lowlumerasesCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_lowlumerasesCoefs.IsButtonFoucs = false;
            this.crystalButton_lowlumerasesCoefs.Location = new System.Drawing.Point(148, 544);
            this.crystalButton_lowlumerasesCoefs.Name = "crystalButton_lowlumerasesCoefs";
            this.crystalButton_lowlumerasesCoefs.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_lowlumerasesCoefs.TabIndex = 5;
            this.crystalButton_lowlumerasesCoefs.Text = "擦除低灰系数";
            this.crystalButton_lowlumerasesCoefs.Transparency = 50;
            this.crystalButton_lowlumerasesCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_lowlumerasesCoefs.Click += new System.EventHandler(this.crystalButton_lowlumerasesCoefs_Click);
            // 
            // crystalButton_EraseBrightDarkLineFixCoefs
            // 
            this.crystalButton_EraseBrightDarkLineFixCoefs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_EraseBrightDarkLineFixCoefs.AutoEllipsis = true;
            this.crystalButton_EraseBrightDarkLineFixCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EraseBrightDarkLineFixCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_EraseBrightDarkLineFixCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EraseBrightDarkLineFixCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_EraseBrightDarkLineFixCoefs.ButtonCornorRadius = 5;
            this.crystalButton_EraseBrightDarkLineFixCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EraseBrightDarkLineFixCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_EraseBrightDarkLineFixCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_EraseBrightDarkLineFixCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_EraseBrightDarkLineFixCoefs.IsButtonFoucs = false;
            this.crystalButton_EraseBrightDarkLineFixCoefs.Location = new System.Drawing.Point(241, 544);
            this.crystalButton_EraseBrightDarkLineFixCoefs.Name = "crystalButton_EraseBrightDarkLineFixCoefs";
            this.crystalButton_EraseBrightDarkLineFixCoefs.Size = new System.Drawing.Size(113, 28);
            this.crystalButton_EraseBrightDarkLineFixCoefs.TabIndex = 6;
            this.crystalButton_EraseBrightDarkLineFixCoefs.Text = "擦除亮暗线修正系数";
            this.crystalButton_EraseBrightDarkLineFixCoefs.Transparency = 50;
            this.crystalButton_EraseBrightDarkLineFixCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_EraseBrightDarkLineFixCoefs.Click += new System.EventHandler(this.crystalButton_EraseBrightDarkLineFixCoefs_Click);
            // 
            // crystalButton_EraseMultiLayerCorrectionCoefs
            // 
            this.crystalButton_EraseMultiLayerCorrectionCoefs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_EraseMultiLayerCorrectionCoefs.AutoEllipsis = true;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.ButtonCornorRadius = 5;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.IsButtonFoucs = false;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.Location = new System.Drawing.Point(360, 544);
            this.crystalButton_EraseMultiLayerCorrectionCoefs.Name = "crystalButton_EraseMultiLayerCorrectionCoefs";
            this.crystalButton_EraseMultiLayerCorrectionCoefs.Size = new System.Drawing.Size(113, 28);
            this.crystalButton_EraseMultiLayerCorrectionCoefs.TabIndex = 7;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.Text = "擦除全灰阶系数";
            this.crystalButton_EraseMultiLayerCorrectionCoefs.Transparency = 50;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_EraseMultiLayerCorrectionCoefs.Click += new System.EventHandler(this.crystalButton_EraseMultiLayerCorrectionCoefs_Click);
            // 
            // crystalButton_ReloadMultiLayerCorrectionCoefs
            // 
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.AutoEllipsis = true;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.ButtonCornorRadius = 5;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.IsButtonFoucs = false;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.Location = new System.Drawing.Point(479, 544);
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.Name = "crystalButton_ReloadMultiLayerCorrectionCoefs";
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.Size = new System.Drawing.Size(113, 28);
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.TabIndex = 8;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.Text = "重载全灰阶系数";
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.Transparency = 50;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_ReloadMultiLayerCorrectionCoefs.Click += new System.EventHandler(this.crystalButton_ReloadMultiLayerCorrectionCoefs_Click);
            // 
            // UC_ErasesCoefs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_ReloadMultiLayerCorrectionCoefs);
            this.Controls.Add(this.crystalButton_EraseMultiLayerCorrectionCoefs);
            this.Controls.Add(this.crystalButton_EraseBrightDarkLineFixCoefs);
            this.Controls.Add(this.crystalButton_lowlumerasesCoefs);
            this.Controls.Add(this.crystalButton_reloadCoefs);
            this.Controls.Add(this.crystalButton_restart);
            this.Controls.Add(this.crystalButton_erasesCoefs);
            this.Controls.Add(this.uC_SelectOperatedArea_erasesCoefs);
            this.Name = "UC_ErasesCoefs";
            this.Size = new System.Drawing.Size(783, 586);
            this.Load += new System.EventHandler(this.UC_ErasesCoefs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_ErasesCoefs_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_ErasesCoefs_KeyUp);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Chooses the result wording in RequestComplete: the point-by-point erase and
        /// low-luminance handlers set Erases, and the undo button sets Reload.
        /// </summary>
        private enum ErasesType
        {
            Erases,
            Reload
        }
    }
}
