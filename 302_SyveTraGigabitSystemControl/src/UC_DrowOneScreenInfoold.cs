/*
 * Reads, shows and writes the ID string stored for each flash unit behind the receiving cards of
 * one physical screen, drawing them through an embedded UC_FlashInfoDisplay. A refresh broadcasts
 * a module command and then reads each receiving card's config block, one card at a time. Each
 * read completion decodes 256-byte records into entries of the display's SBInfo dictionary and
 * starts the next read. Writing IDs walks the module list one module at a time: a config write,
 * then a module write command, then removal from the list and the next write. A modal busy form
 * stays up during both chains, and the completion callbacks close it after marshalling to the UI
 * thread with Invoke or BeginInvoke.
 */
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// PhysicalScreenInfo and ScanBdInfoAndTopDic must be set before Load fires, because Load
    /// builds the flash display from them. ServerProxy must be set before either button is used,
    /// because every request is sent through it.
    /// </summary>
    public class UC_DrowOneScreenInfoold : UserControl
    {
        /// <summary>
        /// flash信息窗口
        /// </summary>
        UC_FlashInfoDisplay _uc_FlashInfoDisplay = null;
        /// <summary>
        /// 用于显示的信息
        /// </summary>
        PhysicalDisplayInfo _physicalScreenInfo = null;

        /// <summary>
        /// Every read and write request in this control goes out through this proxy. Completion
        /// callbacks arrive on other threads and are re-dispatched to the UI thread.
        /// </summary>
        ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// The modal busy form shown during the read and write chains. It is replaced on each show
        /// and disposed on close.
        /// </summary>
        Form_ProcessingEx _processForm = null;
        /// <summary>
        /// Size in bytes of one module record. The first 240 bytes (256 − 16) hold the UTF-8 ID,
        /// bytes 240–241 hold a little-endian sum of those bytes, and bytes 242–243 hold a fixed
        /// marker. The same value fills the length field of module commands and scales the expected
        /// read length.
        /// </summary>
        int MODULEIDSTR = 256;
        /// <summary>
        /// One entry per receiving card, each with its region and flash topology. ReadNextOneScanBd
        /// walks it by _curSelsectScanBdIndex, and the flash display receives it at Load.
        /// </summary>
        private ScanBdInfoAndTopList _scanBdInfoAndTopDic = null;
        /// <summary>
        /// 用于清除时间记录
        /// </summary>
        Dictionary<string, List<OneScanBoardTimeCmd>> _clearScanBdINfoList = new Dictionary<string, List<OneScanBoardTimeCmd>>();
        /// <summary>
        /// 选择的串口名称
        /// </summary>
        string _selectedCommport = "";
        /// <summary>
        /// Stored here so that Load can hand the value to a flash display that does not exist yet.
        /// </summary>
        bool _isCanDeleteData = false;
        bool _isCanSetFlashId = false;
        
        /// <summary>
        /// Replaced by ReadPhyScanBdPorstion with the receiving cards inside the chosen screen's
        /// full rectangle.
        /// </summary>
        List<ScanBoardRegionInfo> _scanBdRegInfoList = new List<ScanBoardRegionInfo>();

        /// <summary>
        /// Designer container that owns the timer. Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private Panel panel_Rect;
        private Nova.Control.CrystalButton crystalButton_Reflash;
        private GroupBox groupBox_ScalingRate;
        private Label label_Value;
        private System.Windows.Forms.Timer timer_TimeOut;
        private GroupBox groupBox_ID;
        private HScrollBar hScrollBar_PixelLength;
        private TextBox textBox_ID;
        private TextBox textBox_PerText;
        private GroupBox groupBox_setID;
        private RadioButton radioButton_TypeNumber;
        private RadioButton radioButton_TypeN;
        private RadioButton radioButton_TypeZ;
        private Nova.Control.CrystalButton crystalButton_SetModelID;
        private Nova.Control.CrystalButton crystalButton_Create;
        private CheckBox checkBox_byBox;
        private TextBox textBox_setResult;
        private Label label_Prefix;
        private Label label_order;

        public UC_DrowOneScreenInfoold()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 需要显示的信息
        /// </summary>
        public PhysicalDisplayInfo PhysicalScreenInfo
        {
            // Write-only. The value is passed to the flash display at Load and read again by
            // ReadPhyScanBdPorstion on every refresh.
            set
            {
                _physicalScreenInfo = value;
            }
        }
        
         [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            set
            {
                _serverProxy = value;
            }
        }
        /// <summary>
        /// 各个接受卡信息
        /// </summary>
        public ScanBdInfoAndTopList ScanBdInfoAndTopDic
        {
            get
            {
                return _scanBdInfoAndTopDic;
            }
            set
            {
                _scanBdInfoAndTopDic = value;
            }
        }
        /// <summary>
        /// 删除控制器
        /// </summary>
        public bool IsCanDeleteData
        {
            get
            {
                return _isCanDeleteData;
            }
            set
            {
                _isCanDeleteData = value ;
                // The value is forwarded only once the display exists. Before that, Load copies
                // the stored value into the new display.
                if (_uc_FlashInfoDisplay != null)
                {
                    _uc_FlashInfoDisplay.IsCanDeleteData = value;
                }

            } 
        }
        /// <summary>
        /// 是否可以设置flashid
        /// </summary>
        public bool IsCanSetFlashId
        {
            get { return _isCanSetFlashId; }
            set
            {
                _isCanSetFlashId = value;
                // Also sets the static CanSetFlashID, so the last instance to set this property
                // decides the program-wide value.
                CanSetFlashID = value;
                // Load hides this group unconditionally, so a true value set before Load is
                // overridden until the property is set again.
                this.groupBox_setID.Visible = value ;
            }
        }
        //程序全局设定能否设置ID
        /// <summary>
        /// 程序全局设定能否设置ID
        /// </summary>
        public static bool CanSetFlashID { get; set; }
        /// <summary>
        /// Creates the flash display, wires its selection event to textBox_ID, fills panel_Rect
        /// with it and then runs the scroll handler once. That call makes the display scale and
        /// label match the scroll bar's initial value, where 100 gives 1.00. The scroll handler
        /// dereferences _uc_FlashInfoDisplay, so it must run after the display is created.
        /// </summary>
        private void UC_DrowOneScreenInfo_Load(object sender, EventArgs e)
        {
            _uc_FlashInfoDisplay = new UC_FlashInfoDisplay(_scanBdInfoAndTopDic, _physicalScreenInfo);
            _uc_FlashInfoDisplay.Dock = DockStyle.Fill;
            _uc_FlashInfoDisplay.SelectChangeEvent += uc_FlashInfoDisplay_SelectedGridChangedEvent;
            _uc_FlashInfoDisplay.IsCanDeleteData = _isCanDeleteData;
            panel_Rect.Controls.Add(_uc_FlashInfoDisplay);
            groupBox_setID.Visible = false;
            CustomTransform.Delay(500, 10);
            hScrollBar_PixelLength_Scroll(null, null);
            this.Invalidate();

        }



        /// <summary>
        /// Shows the first selected entry in textBox_ID and assumes e.Info holds at least one item.
        /// Error and unknown states show a localized word, falling back to built-in text when the
        /// language table lacks the key. A call that arrives off the UI thread changes nothing.
        /// </summary>
        void uc_FlashInfoDisplay_SelectedGridChangedEvent(object sender, SelectedGridInfoEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string strError = "";
                SBInfoAndMonitorInfo info = e.Info[0];
                if (info.MonitorData.IsValid == ReadTimeValid.Error)
                {
                    if (CustomTransform.GetLanguageString("Error", Frm_DisplayModuleID.HsLangTable, out strError) == false)
                    {
                        strError = "出错";
                    }

                    textBox_ID.Text = strError;
                }
                else if (info.MonitorData.IsValid == ReadTimeValid.Unkonwn)
                {
                    if (CustomTransform.GetLanguageString("Unknown", Frm_DisplayModuleID.HsLangTable, out strError) == false)
                    {
                        strError = "未知";
                    }
                    textBox_ID.Text = strError;
                }
                else
                {
                    // Each '/' becomes a line break, so an ID "A/B" shows as two lines.
                    textBox_ID.Text = info.MonitorData.ID.Replace("/", "\r\n");
                }
            }
        }

        /// <summary>
        /// 获得校验和和标识
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] GetCheckAndMark(byte[] data)
        {


            // Sums bytes 0–239 and writes that 16-bit sum low byte first at offsets 240 and 241,
            // then writes the marker at 242 and 243. The array is changed in place and returned.
            // If the ID bytes sum to 0x1234, data[240] becomes 0x34 and data[241] becomes 0x12.
            // IsCheckOk reads exactly this layout, so the two methods must change together.
            byte[] databkup = new byte[MODULEIDSTR - 16];
            Array.Copy(data, databkup, databkup.Length);


            ushort check = GetCheck(databkup);
            /// 取校验和
            data[databkup.Length] = (byte)check;
            data[databkup.Length + 1] = (byte)(check >> 8);

            ////取标识
            data[databkup.Length + 2] = 0x5a;
            data[databkup.Length + 3] = 0xa5;


            return data;
        }

        /// <summary>
        /// Builds an Ok entry carrying the given text as its ID and adds it to the display's SBInfo
        /// under its rectangle key, using the port stored in _selectedCommport. An entry already
        /// stored under that key is kept, yet the new info and key are still returned through the
        /// ref parameters.
        /// </summary>
        private void ClearOneLightModeData(ScanBoardProperty scanBddProperty, int senderIndex, int portIndex, int connectIndex, int busIndex, int connectFlashIndex, string msg, ref SBInfoAndMonitorInfo info, ref string key)
        {
            info = new SBInfoAndMonitorInfo();
            info.MonitorData = new FlashRunTimeInfo();
            info.MonitorData.BusIndex = busIndex;
            info.MonitorData.ConnectFlashIndex = connectFlashIndex;
            info.MonitorData.IsValid = ReadTimeValid.Ok;
            scanBddProperty.CopyTo(info.MonitorData.ScanBd);
            key = GetMonitorColorAndValue.GetRectangleKey(_selectedCommport,
                senderIndex, portIndex, connectIndex, info.MonitorData.BusIndex, info.MonitorData.ConnectFlashIndex);
            info.MonitorData.ID = msg;
            info.MonitorData.ModuleMsg = GetCardMsg(senderIndex, portIndex, connectIndex, info.MonitorData.BusIndex, info.MonitorData.ID, info.MonitorData.ConnectFlashIndex);
            if (!_uc_FlashInfoDisplay.SBInfo.ContainsKey(key))
            {
                _uc_FlashInfoDisplay.SBInfo.Add(key, info);
            }
        }
        /// <summary>
        /// Builds a multi-line description in which every index is shown one-based, so sender 0
        /// shows as 1. Each line starts with a localized label that falls back to built-in text. An
        /// ID longer than 4 characters is cut to its first 4 plus "...", so "ABCDEF" shows as
        /// "ABCD...". A null or empty ID shows as NULL.
        /// </summary>
        private string GetCardMsg(int sender, int port, int scanBd, int Bus, string id, int connectInde)
        {
            string msg = "";
            string str;
            if (CustomTransform.GetLanguageString("SenderCard", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "发送卡:";
            }
            msg = msg + str + (sender + 1).ToString() + "\r\n";
            if (CustomTransform.GetLanguageString("PortIndex", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "网口:";
            }
            msg += str + (port + 1).ToString() + "\r\n";
            if (CustomTransform.GetLanguageString("ScanBdIndex", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "接收卡:";
            }
            msg = msg + str + (scanBd + 1).ToString() + "\r\n";
            msg += ("BUS:" + (Bus + 1).ToString() + "\r\n");
            if (CustomTransform.GetLanguageString("FlashIndex", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "Flash 序号:";
            }
            msg = msg + str + (connectInde + 1).ToString() + "\r\n";
            if (string.IsNullOrEmpty(id))
            {
                msg += "ID：NULL";
            }
            else if (id.Length > 4)
            {
                msg += ("ID：" + id.Substring(0, 4) + "...");
            }
            else
            {
                msg += ("ID：" + id);
            }
            return msg;
        }

        /// <summary>
        /// Second step of writing one module. It sends an 11-byte module payload with byte 0 set to
        /// 1 (the read broadcast uses 0) and MODULEIDSTR little-endian in bytes 9–10, so 256 gives
        /// 0x00, 0x01. Bytes 2–4 start at 0xFF and are replaced by the flash's bus index, the
        /// cascaded count on that bus and its connect index when the token carries a flash. Byte 1
        /// stays 0.
        /// </summary>
        private void SendWriteCmd(Byte SenderIndex, Byte PortIndex, ushort ScanBdIndex, object flashList)
        {
            int len = MODULEIDSTR;

            byte[] sendData = new byte[11];
            sendData[0] = 1;
            sendData[2] = 0xff;
            sendData[3] = 0xff;
            sendData[4] = 0xff;
            sendData[5] = 0;
            sendData[6] = 0;
            sendData[7] = 32;
            sendData[8] = 0;
            sendData[9] = (byte)len;
            sendData[10] = (byte)(len >> 8);
            // The token must be a ScanObj, because the cast throws for any other type.
            ScanBoardGridBindObj flash = ((ScanObj)flashList).ScanBoard;
            if (flash != null)
            {
                //flash的管理下和端口序号下的级联总数
                sendData[2] = (byte)(flash.ScanBoardAndMonitorInfo.MonitorData.BusIndex);
                sendData[4] = (byte)flash.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex;
                // Looks up the topology entry whose bus number equals the bus index just stored in
                // byte 2. If no entry matches, byte 3 keeps 0xFF.
                var tempPtem = flash.ScanBoardAndMonitorInfo.MonitorData.ScanBd.FlashPTopology.FlashTopologyAndMeaasges.FirstOrDefault(x => x.SerialNumOfThisBus == sendData[2]);
                if (tempPtem != null)
                {
                    sendData[3] = (byte)tempPtem.TotalFlashCascadedOnThisBus;
                }
            }
            // The tag "ModuleOperCmd_Write" never matches the SetModuleConfigInfo tag pattern,
            // which is how the shared completion handler tells this reply apart from the config
            // write.
            PackageRequestWriteData pack = TGProtocolParser.ModuleOperCmd(_selectedCommport, SenderIndex, PortIndex,
                ScanBdIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ModuleOperCmd_Write",
                false, sendData, null, CompleteClearPackRequest);
            // The ScanObj travels on as the token so that the completion handler can remove this
            // module and start the next one.
            pack.UserToken = flashList;
            this._serverProxy.SendRequestWriteData(pack);
        }
        /// <summary>
        /// First step of writing one module. It sends the 256-byte record to the card's config area
        /// with a tag built from sender, port and card index, for example
        /// "SetModuleConfigInfo0-1-2". CompleteClearPackRequest rebuilds that tag from the reply
        /// addresses to recognise the reply, so both places must build it the same way.
        /// </summary>
        private void SetModuleConfigInfo(byte[] data, ScanBoardPosition temp, object flashList)
        {
            PackageRequestWriteData pack = TGProtocolParser.SetModuleConfigInfo(this._selectedCommport, (byte)temp.SenderIndex,
                (byte)temp.PortIndex, (ushort)temp.ScanBdIndex,
            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetModuleConfigInfo" + temp.SenderIndex.ToString() + "-" + temp.PortIndex.ToString() + "-" + temp.ScanBdIndex.ToString(),
                false,
                data, null, CompleteClearPackRequest);
            pack.UserToken = flashList;
            this._serverProxy.SendRequestWriteData(pack);
        }
        /// <summary>
        /// 一次一个进行设置
        /// </summary>
        private void SetModuleFlashId(List<ScanBoardGridBindObj> flashList)
        {
            // Writes only the first module of the list. The chain continues from
            // CompleteClearPackRequest, which removes the confirmed module and calls back here. An
            // empty list ends the chain by closing the busy form from a worker task, and
            // CloseProcessForm moves that work back to the UI thread.
            if (flashList.Any())
            {
                var flash = flashList.FirstOrDefault();
                byte[] data = new byte[MODULEIDSTR];

                byte[] temp = System.Text.Encoding.UTF8.GetBytes(flash.ScanBoardAndMonitorInfo.MonitorData.ID);
                // An ID longer than 256 UTF-8 bytes is cut to 256, and GetCheckAndMark then
                // overwrites bytes 240–243. At most the first 240 bytes of an ID are therefore
                // stored, and shorter IDs are zero-padded.
                int length = temp.Length > MODULEIDSTR ? MODULEIDSTR : temp.Length;
                Array.Copy(temp, data, length);
                ScanBoardPosition position = new ScanBoardPosition();
                //灯板位置管理连接序号
                position.SenderIndex = flash.ScanBoardAndMonitorInfo.ScanBordInfo.SenderIndex;
                position.PortIndex = flash.ScanBoardAndMonitorInfo.ScanBordInfo.PortIndex;
                // The write is addressed by the card's connect index within its port, which
                // becomes the scan-board address in the request.
                position.ScanBdIndex = flash.ScanBoardAndMonitorInfo.ScanBordInfo.ConnectIndex;
                data = GetCheckAndMark(data);
                ScanObj scanObj = new ScanObj();
                scanObj.ScanBoardList = flashList;
                scanObj.ScanBoard = flash;
                SetModuleConfigInfo(data, position, scanObj);
            }
            else
            {
                Task.Factory.StartNew(CloseProcessForm);
            }
        }

        /// <summary>
        /// Completion handler for both write steps, re-entered on the UI thread through Invoke when
        /// needed. A successful reply whose tag matches the rebuilt SetModuleConfigInfo tag leads,
        /// after a delay, to the module write command for the same address with the same token. Any
        /// other successful reply sharing this handler counts as the final step for the token's
        /// module. A failed reply closes the busy form and stops the chain.
        /// </summary>
        private void CompleteClearPackRequest(object sender, CompletePackageRequestEventArgs e)
        {

            if (this.InvokeRequired == false)
            {
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == ("SetModuleConfigInfo" + e.Request.DesAddr.ToString() + "-" + e.Request.PortAddr.ToString() + "-" + e.Request.ScanBoardAddr.ToString()))
                    {
                        CustomTransform.Delay(500,60);
                        SendWriteCmd(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, e.Request.UserToken);


                    }
                    else
                    {
                        ScanObj scanObj = e.Request.UserToken as ScanObj;
                        if (scanObj != null)
                        {
                            // The list is consumed: each confirmed write removes its module and
                            // starts the next one. A reply that is not successful closes the
                            // busy form and ends the sequence at that module.
                            scanObj.ScanBoardList.Remove(scanObj.ScanBoard);
                            // The next request goes out before the result line is written.
                            // scanObj.ScanBoard still refers to the removed module, so its ID is
                            // the one reported.
                            SetModuleFlashId(scanObj.ScanBoardList);
                            string str;
                            if (CustomTransform.GetLanguageString("setSucceefuly", Frm_DisplayModuleID.HsLangTable, out str) == false)
                            {
                                str = "发送成功！:";
                            }
                            // Appends one line per confirmed module, for example "ID：A01" followed
                            // by the localized success text.
                            textBox_setResult.Text = textBox_setResult.Text + string.Format("ID：{0}{1}!\r\n", scanObj.ScanBoard.ScanBoardAndMonitorInfo.MonitorData.ID, str);
                            _uc_FlashInfoDisplay.RefreshDisplayAndStatisticsInfo();
                        }
                    }
                }
                else
                {
                    Task.Factory.StartNew(CloseProcessForm);
                }

            }
            else
            {
                CompletePackageRequestEventHandler mydele = new CompletePackageRequestEventHandler(CompleteClearPackRequest);
                this.Invoke(mydele, sender, e);
            }
        }

        /// <summary>
        /// The target port is chosen from the screen info first, because SendReadCmd and every
        /// later read use _selectedCommport. A broadcast module command follows, then the card
        /// index and the display's dictionary are reset, the busy form is queued and the per-card
        /// read chain begins.
        /// </summary>
        private void crystalButton_Reflash_Click(object sender, EventArgs e)
        {
            ReadPhyScanBdPorstion();
            SendReadCmd();
            _curSelsectScanBdIndex = 0;
            _uc_FlashInfoDisplay.SBInfo.Clear();
            // ShowBusy runs on a worker thread, so ShowProcessForm only queues the dialog with
            // BeginInvoke and this wait returns at once. The dialog opens when the UI thread next
            // processes messages, after the first read has been sent.
            Task.Factory.StartNew(ShowBusy).Wait();

            ReadNextOneScanBd();
        }
        private void ShowBusy()
        {
            string str;
            if (CustomTransform.GetLanguageString("ReadModuleID", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "正在读取灯板的ID信息，请等待.......";
            }
            ShowProcessForm(str, false);
        }

        #region 读取ID信息
        /// <summary>
        /// Returns 5000, or FlashCols × FlashRows × 1000 taken from the last card in the list that
        /// has grid data. A 2 × 3 grid gives 6000.
        /// </summary>
        private int GetWiteTime()
        {
            int writetime = 5000;
            if (_scanBdInfoAndTopDic != null && _scanBdInfoAndTopDic.ScanBdInfoAndTopDic != null)
            {
                for (int i = 0; i < _scanBdInfoAndTopDic.ScanBdInfoAndTopDic.Count; i++)
                {
                    ScanBdInfoAndTop scanBdInfotemp = _scanBdInfoAndTopDic.ScanBdInfoAndTopDic[i];
                    if (scanBdInfotemp.scanBdPro != null && scanBdInfotemp.scanBdPro.FlashPTopology != null && scanBdInfotemp.scanBdPro.FlashPTopology.FlashPubTopology != null)
                    {
                        writetime = scanBdInfotemp.scanBdPro.FlashPTopology.FlashPubTopology.FlashCols * scanBdInfotemp.scanBdPro.FlashPTopology.FlashPubTopology.FlashRows;
                        writetime *= 1000;
                    }

                }
            }
            return writetime;
        }

        /// <summary>
        /// Broadcasts to every sender, port and card a module payload with byte 0 set to 0, bytes
        /// 2–4 set to 0xFF and a length of 256 in bytes 9–10. No completion handler is attached, so
        /// its reply drives nothing here.
        /// </summary>
        private void SendReadCmd()
        {
            int Length = MODULEIDSTR;
            byte[] data = new byte[11];
            data[0] = 0;
            data[2] = 0xff;
            data[3] = 0xff;
            data[4] = 0xff;
            data[5] = 0;
            data[6] = 0;
            data[7] = 32;
            data[8] = 0;
            data[9] = (byte)Length;
            data[10] = (byte)(Length >> 8);
            var sendCmd = TGProtocolParser.ModuleOperCmd(this._selectedCommport, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ModuleOperCmd", false, data, null, null);
            this._serverProxy.SendRequestWriteData(sendCmd);
        }

        /// <summary>
        /// Visits the port keys of LedInfoDic in enumeration order and stores each in
        /// _selectedCommport. It stops at the first simple or standard screen, whose full-area
        /// receiving-card list becomes _scanBdRegInfoList. If no such screen exists,
        /// _selectedCommport keeps the last key visited and _scanBdRegInfoList keeps its earlier
        /// value. An empty dictionary changes neither field.
        /// </summary>
        private void ReadPhyScanBdPorstion()
        {
            foreach (var key in _physicalScreenInfo.LedInfoDic.Keys)
            { 
                _selectedCommport = key;

                for (int i = 0; i < _physicalScreenInfo.LedInfoDic[key].Count; i++)
                {
                    var phyScreenTemp = _physicalScreenInfo.LedInfoDic[key][i];
                   
                    if (phyScreenTemp != null)
                    {
                        if (phyScreenTemp.Type == LEDDisplyType.Simple)
                        {
                            SimpleLEDDisplayInfo simpleLedtemp = (SimpleLEDDisplayInfo)_physicalScreenInfo.LedInfoDic[key][i];
                            _scanBdRegInfoList = simpleLedtemp.GetAreaScanBdList(new Rectangle(simpleLedtemp.GetScreenPosition(), simpleLedtemp.GetScreenSize()));
                            return;
                           
                        }
                       else if (phyScreenTemp.Type == LEDDisplyType.Standard)
                        {
                            StandardLEDDisplayInfo standLedtemp = (StandardLEDDisplayInfo)_physicalScreenInfo.LedInfoDic[key][i];
                            _scanBdRegInfoList = standLedtemp.GetAreaScanBdList(new Rectangle(standLedtemp.GetScreenPosition(), standLedtemp.GetScreenSize()));
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Position in ScanBdInfoAndTopDic of the card being read. Refresh resets it to 0 and the
        /// read completion handler advances it.
        /// </summary>
        private int _curSelsectScanBdIndex = 0;

        /// <summary>
        /// Sends a read for the current card if its topology lists any flash. A card with none is
        /// skipped by recursing with the next index, so the number of consecutive empty cards sets
        /// the recursion depth. Past the end, the display is refreshed and the busy form closed. A
        /// null card list does nothing at all.
        /// </summary>
        private void ReadNextOneScanBd()
        {
            if (this._scanBdInfoAndTopDic != null)
            {
                if (this._scanBdInfoAndTopDic.ScanBdInfoAndTopDic.Count > _curSelsectScanBdIndex)
                {
                    if (_scanBdInfoAndTopDic.ScanBdInfoAndTopDic[_curSelsectScanBdIndex].scanBdPro.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
                    {
                        ScanBoardRegionInfo tempScanInfo = _scanBdInfoAndTopDic.ScanBdInfoAndTopDic[_curSelsectScanBdIndex].scanBdRegionInfo;
                        // The cloned card properties travel as the request token. On reply they
                        // decide both the expected length and the records that are decoded.
                        ReadOneScanBoardIDInfo(tempScanInfo.SenderIndex, tempScanInfo.PortIndex, tempScanInfo.ConnectIndex, (ScanBoardProperty)_scanBdInfoAndTopDic.ScanBdInfoAndTopDic[_curSelsectScanBdIndex].scanBdPro.Clone());
                    }
                    else
                    {
                        this._curSelsectScanBdIndex++;
                        ReadNextOneScanBd();
                    }
                }
                else
                {
                    this._uc_FlashInfoDisplay.RefreshDisplayAndStatisticsInfo();
                    Task.Factory.StartNew(CloseProcessForm).Wait();
                }
            }
        }

        private void ReadOneScanBoardIDInfo(byte senderIndex, byte portIndex, ushort connectIndex, ScanBoardProperty scanBd)
        {
            int len = GetReadScanBdInfoLength(scanBd);
            PackageRequestReadData pack = TGProtocolParser.ReadModuleConfigInfo(this._selectedCommport, senderIndex, portIndex, connectIndex,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, len, "ReadModuleConfigInfo", null, CompleteReadPackRequest);
            pack.UserToken = scanBd;
            this._serverProxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// Expected reply size is 256 bytes per position in the card's flash grid, so a 2 × 4 grid
        /// gives 8 × 256 = 2048. Without grid data it is one 256-byte record. The completion
        /// handler compares the reply length with this value using the same token.
        /// </summary>
        private int GetReadScanBdInfoLength(ScanBoardProperty scanBd)
        {
            int len = MODULEIDSTR;
            if (scanBd != null && scanBd.FlashPTopology != null && scanBd.FlashPTopology.FlashPubTopology != null)
            {
                len = scanBd.FlashPTopology.FlashPubTopology.FlashCols * scanBd.FlashPTopology.FlashPubTopology.FlashRows;
                len *= MODULEIDSTR;
            }
            return len;
        }
        /// <summary>
        /// Replies with any other tag are ignored and do not advance the chain. A successful reply
        /// of the expected length is decoded, while a failed or wrong-length reply marks every
        /// flash of that card as Error. In both cases the index advances and the next card is read,
        /// so one bad card does not end the sequence.
        /// </summary>
        private void CompleteReadPackRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                if (e.Request.Tag != "ReadModuleConfigInfo")
                {
                    return;
                }
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {

                    if (e.Request.Tag == "ReadModuleConfigInfo")
                    {

                        PackageRequestReadData readRquest = (PackageRequestReadData)(e.Request);
                        if (GetReadScanBdInfoLength((ScanBoardProperty)(e.Request.UserToken)) == readRquest.DataLength)
                        {
                            ReadCompleteData(e, readRquest);
                        }
                        else
                        {
                            ReadCompleteDataFault(e);
                        }



                    }
                    else
                    {
                        ReadCompleteDataFault(e);
                    }
                }
                else
                {
                    ReadCompleteDataFault(e);
                }
                this._curSelsectScanBdIndex++;
                ReadNextOneScanBd();
            }
            else
            {
                CompletePackageRequestEventHandler mydele = new CompletePackageRequestEventHandler(CompleteReadPackRequest);
                this.Invoke(mydele, sender, e);
            }
        }

        /// <summary>
        /// Decodes one 256-byte record per topology entry, in topology order, so entry 2 reads
        /// bytes 512–767 of the reply. The reply must hold at least as many records as the topology
        /// lists. A failed checksum or marker marks the entry Error, but its ID is still decoded.
        /// If an entry's key is already in SBInfo, the earlier entry is kept.
        /// </summary>
        private void ReadCompleteData(CompletePackageRequestEventArgs e, PackageRequestReadData readRquest)
        {
            SBInfoAndMonitorInfo info = null;
            var scanBdtemp = (ScanBoardProperty)(e.Request.UserToken);
            if (scanBdtemp == null || scanBdtemp.FlashPTopology == null)
            {
                return;
            }
            string key = "";
            int needDatalength = 0;
          
            for (int i = 0; i < scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                info = new SBInfoAndMonitorInfo();
                info.MonitorData = new FlashRunTimeInfo();
                info.MonitorData.BusIndex = scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges[i].SerialNumOfThisBus;
                info.MonitorData.ConnectFlashIndex = scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges[i].FlashSerialNumOnThisBus;
                info.MonitorData.IsValid = ReadTimeValid.Ok;
                info.MonitorData.XInScanBd = scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges[i].StartXOfThisFlash;
                info.MonitorData.YInScanBd = scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges[i].StartYOfThisFlash;

                scanBdtemp.CopyTo(info.MonitorData.ScanBd);
                // The key joins the reply's port name and addresses with the bus and flash index,
                // so a flash maps to the same rectangle key on every refresh.
                key = GetMonitorColorAndValue.GetRectangleKey(e.Request.PortName, e.Request.DesAddr, e.Request.PortAddr,
                    e.Request.ScanBoardAddr, info.MonitorData.BusIndex, info.MonitorData.ConnectFlashIndex);
                byte[] matchByte = new byte[MODULEIDSTR];
                Array.Copy(readRquest.Data, needDatalength, matchByte, 0, matchByte.Length);
                if (IsCheckOk(matchByte) == false)
                {
                    info.MonitorData.IsValid = ReadTimeValid.Error;
                }
                byte[] tempforID = new byte[MODULEIDSTR - 16];
                Array.Copy(matchByte, tempforID, tempforID.Length);

                // Only the first 240 bytes are text. Invalid UTF-8 decodes to U+FFFD, and those
                // characters are trimmed from both ends first, then NUL padding, so "ID" followed
                // by zero bytes becomes "ID".
                info.MonitorData.ID = System.Text.Encoding.UTF8.GetString(tempforID).Trim(new char[] { '�' }).Trim(new char[] { '\0' });
                info.MonitorData.ModuleMsg = GetCardMsg(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, info.MonitorData.BusIndex, info.MonitorData.ID, info.MonitorData.ConnectFlashIndex);

                if (!_uc_FlashInfoDisplay.SBInfo.ContainsKey(key))
                {
                    _uc_FlashInfoDisplay.SBInfo.Add(key, info);
                }
                // Moves the read offset to the next 256-byte record.
                needDatalength += MODULEIDSTR;
            }
         
        }
        /// <summary>
        /// Adds an Error entry for every flash of the card. The entries carry no ID, so each
        /// message ends with ID：NULL. Keys already present keep their existing entries.
        /// </summary>
        private void ReadCompleteDataFault(CompletePackageRequestEventArgs e)
        {
            SBInfoAndMonitorInfo info = null;
            var scanBdtemp = (ScanBoardProperty)(e.Request.UserToken);
            if (scanBdtemp == null || scanBdtemp.FlashPTopology == null)
            {
                return;
            }
            string key = "";

            for (int i = 0; i < scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                info = new SBInfoAndMonitorInfo();
                info.MonitorData = new FlashRunTimeInfo();
                info.MonitorData.BusIndex = scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges[i].SerialNumOfThisBus;
                info.MonitorData.ConnectFlashIndex = scanBdtemp.FlashPTopology.FlashTopologyAndMeaasges[i].FlashSerialNumOnThisBus;
                info.MonitorData.IsValid = ReadTimeValid.Error;
                scanBdtemp.CopyTo(info.MonitorData.ScanBd);
                key = GetMonitorColorAndValue.GetRectangleKey(e.Request.PortName, e.Request.DesAddr, e.Request.PortAddr,
                    e.Request.ScanBoardAddr, info.MonitorData.BusIndex, info.MonitorData.ConnectFlashIndex);
               
                info.MonitorData.ModuleMsg = GetCardMsg(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, info.MonitorData.BusIndex, info.MonitorData.ID, info.MonitorData.ConnectFlashIndex);

                if (!_uc_FlashInfoDisplay.SBInfo.ContainsKey(key))
                {
                    _uc_FlashInfoDisplay.SBInfo.Add(key, info);
                }

            }
           
        }
        #endregion


        #region Common
        /// <summary>
        /// Keeps only the low 8 bits of each UTF-16 character, one byte per character. 'A' gives
        /// 0x41, and a character above U+00FF loses its high byte.
        /// </summary>
        private static byte[] GetStrToBytes(string str)
        {
            byte[] bytedata = new byte[str.Length];
            int chartemp = 0;
            for (int i = 0; i < str.Length; i++)
            {
                chartemp = str[i];
                bytedata[i] = (byte)chartemp;
            }
            return bytedata;
        }
        #endregion

        #region ProcessForm
        /// <summary>
        /// 显示进度框
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (this.InvokeRequired == false)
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
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.StartPosition = FormStartPosition.CenterScreen;
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele dele = new ShowProcessFormDele(ShowProcessForm);
                this.BeginInvoke(dele, msg, isShowCancelButton);
                
            }

        }
        /// <summary>
        /// 关闭等待窗口
        /// </summary>
        private void CloseProcessForm()
        {
            if (this.InvokeRequired == false)
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele dele = new CloseProcessFormDele(CloseProcessForm);
                this.BeginInvoke(dele);
            }
        }
        /// <summary>
        /// 重置等待窗口内容
        /// </summary>
        /// <param name="msg"></param>
        private void ResetProcessFormText(string msg)
        {
            if (this.InvokeRequired == false)
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele dele = new ResetProcessFormTextDele(ResetProcessFormText);
                this.Invoke(dele, msg);
            }
        }

        private delegate void CloseProcessFormDele();
        private delegate void ResetProcessFormTextDele(string msg);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        #endregion


        #region 语言设置

        /// <summary>
        /// Applies the language file to the control, then sets the listed captions from
        /// Frm_DisplayModuleID.HsLangTable. Each caption falls back to built-in Chinese text when
        /// its key is absent, and the method returns true in every case.
        /// </summary>
        public bool UpdateLanguage(string langFileName)
        {

            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            string str = "";
            if (CustomTransform.GetLanguageString("groupBox_ScalingRate", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "缩放率";
            }
            this.groupBox_ScalingRate.Text = str;
            if (CustomTransform.GetLanguageString("crystalButton_Reflash", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "刷新";
            }
            this.crystalButton_Reflash.Text = str;

            if (CustomTransform.GetLanguageString("groupBox_setID", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "设置ID";
            }
            this.groupBox_setID.Text = str;
            if (CustomTransform.GetLanguageString("label_Prefix", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "前缀：";
            }
            this.label_Prefix.Text = str;

            if (CustomTransform.GetLanguageString("label_order", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "排序：";
            }
            this.label_order.Text = str;
            if (CustomTransform.GetLanguageString("radioButton_TypeZ", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "Z型";
            }
            this.radioButton_TypeZ.Text = str;
            if (CustomTransform.GetLanguageString("radioButton_TypeN", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "N型";
            }
            this.radioButton_TypeN.Text = str;
            if (CustomTransform.GetLanguageString("radioButton_TypeNumber", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "序号";
            }
            this.radioButton_TypeNumber.Text = str;
            if (CustomTransform.GetLanguageString("checkBox_byBox", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "按照箱体";
            }
            this.checkBox_byBox.Text = str;
            if (CustomTransform.GetLanguageString("crystalButton_Create", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "生成";
            }
            this.crystalButton_Create.Text = str;
            if (CustomTransform.GetLanguageString("crystalButton_SetModelID", Frm_DisplayModuleID.HsLangTable, out str) == false)
            {
                str = "固化";
            }
            this.crystalButton_SetModelID.Text = str;

            return true;


        }

        #endregion

        /// <summary>
        /// Continues the read chain from the current index and then disables the timer, so it fires
        /// once per enable. The designer sets the interval to 5000 ms.
        /// </summary>
        private void timer_TimeOut_Tick(object sender, EventArgs e)
        {

            ReadNextOneScanBd();
            timer_TimeOut.Enabled = false;
        }


        #region Reset:修改时间的

        /// <summary>
        /// Pairs a card position with a bus index and a connect index. It is the element type of
        /// the lists in _clearScanBdINfoList.
        /// </summary>
        private class OneScanBoardTimeCmd
        {
            private ScanBoardPosition _scanBd;
            public ScanBoardPosition ScanBd
            {
                get { return _scanBd; }
                set { _scanBd = value; }
            }

            private int _busIndex = 0;
            public int BusIndex
            {
                get { return _busIndex; }
                set { _busIndex = value; }
            }
            private int _connectIndex = 0;
            public int ConnectIndex
            {
                get { return _connectIndex; }
                set { _connectIndex = value; }
            }
        }
        /// <summary>
        /// 发送请求清除时间的指令
        /// </summary>
        /// <param name="SenderIndex"></param>
        /// <param name="PortIndex"></param>
        /// <param name="ScanBdIndex"></param>
        private void SendClearTimeCmd(Byte SenderIndex, Byte PortIndex, ushort ScanBdIndex)
        {
            byte[] sendData = new byte[11];
            sendData[0] = 1;
            sendData[2] = 0xff;
            sendData[3] = 0xff;
            sendData[4] = 0xff;
            sendData[5] = 4;
            sendData[6] = 0;
            sendData[7] = 0;
            sendData[8] = 0;
            sendData[9] = 4;
            sendData[10] = 0;
            var pack = TGProtocolParser.ModuleOperCmd(_selectedCommport, SenderIndex, PortIndex, ScanBdIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ModuleOperCmd_ClearTime",
                false, sendData, null, CompleteClearTimePackRequest);

            this._serverProxy.SendRequestWriteData(pack);
        }
        #region RemoveTime

        private void SendClearTimeData()
        {
            
        }

        /// <summary>
        /// Writes the data to the card's config area, tagged "SetModuleClearTime" plus
        /// sender-port-card. A successful reply makes CompleteClearTimePackRequest follow with
        /// SendClearTimeCmd for the same address.
        /// </summary>
        private void SetModuleClearTime(byte[] data, ScanBoardPosition temp)
        {
            PackageRequestWriteData pack = TGProtocolParser.SetModuleConfigInfo(this._selectedCommport, (byte)temp.SenderIndex,
                (byte)temp.PortIndex, (ushort)temp.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetModuleClearTime" + temp.SenderIndex.ToString() + "-" + temp.PortIndex.ToString() + "-" + temp.ScanBdIndex.ToString(), false,
                data, null, CompleteClearTimePackRequest);

            this._serverProxy.SendRequestWriteData(pack);
        }
        /// <summary>
        /// Failed replies are dropped without any change to the UI, and the busy form is not
        /// touched here.
        /// </summary>
        private void CompleteClearTimePackRequest(object sender, CompletePackageRequestEventArgs e)
        {

            if (this.InvokeRequired == false)
            {
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == ("SetModuleClearTime" + e.Request.DesAddr.ToString() + "-" + e.Request.PortAddr.ToString() + "-" + e.Request.ScanBoardAddr.ToString()))
                    {
                        SendClearTimeCmd(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    }
                }

            }
            else
            {
                CompletePackageRequestEventHandler mydele = new CompletePackageRequestEventHandler(CompleteClearTimePackRequest);
                this.Invoke(mydele, sender, e);
            }
        }
        #endregion
        #endregion Reset


        /// <summary>
        /// Rebuilds the stored sum little-endian from bytes 240–241, so 0x34, 0x12 gives 0x1234. It
        /// compares that with the sum of bytes 0–239, then checks the marker at 242–243. The record
        /// passes only if both checks hold.
        /// </summary>
        private bool IsCheckOk(byte[] data)
        {
            byte[] databkup = new byte[MODULEIDSTR - 16];
            Array.Copy(data, databkup, databkup.Length);

            ushort clientCheck = GetCheck(databkup);

            /// 校验和			
            if ((ushort)(data[databkup.Length] + (data[databkup.Length + 1] << 8)) != clientCheck)
            {
                return false;
            }


            /// 标识
            if ((data[databkup.Length + 2] != 0x5a) || (data[databkup.Length + 3] != 0xa5))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Plain byte sum held in a ushort, where compound addition wraps modulo 65536. Over 240
        /// bytes the largest sum is 240 × 255 = 61200, so no wrap occurs at this size.
        /// </summary>
        private ushort GetCheck(byte[] data)
        {
            ushort checkSum = 0;
            for (int i = 0; i < data.Length; i++)
            {
                checkSum += data[i];
            }

            return checkSum;
        }

        /// <summary>
        /// Maps scroll values 1–800 to 0.01–8.00 for the display scale, so 100 gives 1.00. Load
        /// calls this with null arguments, which the handler never reads.
        /// </summary>
        private void hScrollBar_PixelLength_Scroll(object sender, ScrollEventArgs e)
        {
            _uc_FlashInfoDisplay.LengthForOnePixel = hScrollBar_PixelLength.Value / 100f;
            label_Value.Text = (hScrollBar_PixelLength.Value / 100f).ToString("f2");
        }

        /// <summary>
        /// Rejects a prefix longer than 110 characters with a message box. Otherwise it reads the
        /// box and ordering choices into local variables.
        /// </summary>
        private void crystalButton_Create_Click(object sender, EventArgs e)
        {
            if (textBox_PerText.Text.Length > 110)
            {
                string str;
                if (CustomTransform.GetLanguageString("PreIsTooLong", Frm_DisplayModuleID.HsLangTable, out str) == false)
                {
                    str = "前缀过长，请检查！";
                }
               CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str);

                return;
            }
            bool isChecked = checkBox_byBox.Checked;
            bool zChecked = radioButton_TypeZ.Checked;
            bool nChecked = radioButton_TypeN.Checked;
            bool numbetChecked = radioButton_TypeNumber.Checked;
        }

        /// <summary>
        /// Clears the result box, then starts the one-at-a-time write chain before queuing the busy
        /// form, so the first request is already sent when the dialog opens. An empty list puts a
        /// localized message in the result box instead.
        /// </summary>
        private void crystalButton_SetModelID_Click(object sender, EventArgs e)
        {
            var flashList = _uc_FlashInfoDisplay.GetFlashList();
            textBox_setResult.Text = null;
            if (flashList.Any())
            {
                SetModuleFlashId(flashList);
                Task.Factory.StartNew(ShowBusy);
            }
            else
            {
                string str;
                if (CustomTransform.GetLanguageString("allIdIsNull", Frm_DisplayModuleID.HsLangTable, out str) == false)
                {
                    str = "设置成功！:";
                }
                textBox_setResult.Text = str;
            }
        }
        private void ChangeModuleID(ScanBoardGridBindObj scanFlash)
        {
        }

        /// <summary>
        /// First blocks any key whose character code is 128 or above. For a box whose Tag is "ABC"
        /// and that already holds more than 9 characters, digits and backspace (code 8) are allowed
        /// and every other key is blocked. If Tag is null, ToString throws, the empty catch
        /// swallows it and the first rule's result stands.
        /// </summary>
        private void textBox_PerText_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = IsChina(e.KeyChar.ToString());
                var textBox = sender as TextBox;
                if (textBox != null && textBox.Tag.ToString() == "ABC" && textBox.Text.Length>9)
                {
                    if (e.KeyChar < 48 || e.KeyChar > 57)
                    {
                        if (e.KeyChar != 8)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    e.Handled = false;

                }
            }
            catch
            {
                
                
            }
        }
        /// <summary>
        /// Each iteration overwrites the result, so only the last character decides: the result is
        /// true when its code is 128 or more. KeyPress passes one character, and an empty string
        /// gives false.
        /// </summary>
        private bool IsChina(string CString)
        {
            bool BoolValue = false;
            for (int i = 0; i < CString.Length; i++)
            {
                if (System.Convert.ToInt32(System.Convert.ToChar(CString.Substring(i, 1))) < System.Convert.ToInt32(System.Convert.ToChar(128)))
                {
                    BoolValue = false;
                }
                else
                {
                    BoolValue = true;
                }
            }
            return BoolValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the flash panel on the left and a right column holding the scale, ID and
        /// ID-writing groups. It wires the Load, button, scroll, key-press and timer handlers used
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Rect = new System.Windows.Forms.Panel();
            this.crystalButton_Reflash = new Nova.Control.CrystalButton();
            this.groupBox_ScalingRate = new System.Windows.Forms.GroupBox();
            this.hScrollBar_PixelLength = new System.Windows.Forms.HScrollBar();
            this.label_Value = new System.Windows.Forms.Label();
            this.timer_TimeOut = new System.Windows.Forms.Timer(this.components);
            this.groupBox_ID = new System.Windows.Forms.GroupBox();
            this.textBox_ID = new System.Windows.Forms.TextBox();
            this.textBox_PerText = new System.Windows.Forms.TextBox();
            this.groupBox_setID = new System.Windows.Forms.GroupBox();
            this.label_order = new System.Windows.Forms.Label();
            this.label_Prefix = new System.Windows.Forms.Label();
            this.textBox_setResult = new System.Windows.Forms.TextBox();
            this.checkBox_byBox = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetModelID = new Nova.Control.CrystalButton();
            this.crystalButton_Create = new Nova.Control.CrystalButton();
            this.radioButton_TypeNumber = new System.Windows.Forms.RadioButton();
            this.radioButton_TypeN = new System.Windows.Forms.RadioButton();
            this.radioButton_TypeZ = new System.Windows.Forms.RadioButton();
            this.groupBox_ScalingRate.SuspendLayout();
            this.groupBox_ID.SuspendLayout();
            this.groupBox_setID.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Rect
            // 
            this.panel_Rect.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel_Rect.AutoScroll = true;
            this.panel_Rect.Location = new System.Drawing.Point(3, 3);
            this.panel_Rect.Name = "panel_Rect";
            this.panel_Rect.Size = new System.Drawing.Size(599, 504);
            this.panel_Rect.TabIndex = 0;
            // 
            // crystalButton_Reflash
            // 
            this.crystalButton_Reflash.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Reflash.AutoEllipsis = true;
            this.crystalButton_Reflash.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Reflash.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Reflash.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Reflash.ButtonClickColor = System.Drawing.Color.DarkGreen;
            this.crystalButton_Reflash.ButtonCornorRadius = 3;
            this.crystalButton_Reflash.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Reflash.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Reflash.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Reflash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Reflash.IsButtonFoucs = false;
            this.crystalButton_Reflash.Location = new System.Drawing.Point(666, 474);
            this.crystalButton_Reflash.Name = "crystalButton_Reflash";
            this.crystalButton_Reflash.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Reflash.TabIndex = 5;
            this.crystalButton_Reflash.Text = "刷新";
            this.crystalButton_Reflash.Transparency = 50;
            this.crystalButton_Reflash.UseVisualStyleBackColor = false;
            this.crystalButton_Reflash.Click += new System.EventHandler(this.crystalButton_Reflash_Click);
            // 
            // groupBox_ScalingRate
            // 
            this.groupBox_ScalingRate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_ScalingRate.Controls.Add(this.hScrollBar_PixelLength);
            this.groupBox_ScalingRate.Controls.Add(this.label_Value);
            this.groupBox_ScalingRate.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ScalingRate.Location = new System.Drawing.Point(605, 3);
            this.groupBox_ScalingRate.Name = "groupBox_ScalingRate";
            this.groupBox_ScalingRate.Size = new System.Drawing.Size(141, 48);
            this.groupBox_ScalingRate.TabIndex = 18;
            this.groupBox_ScalingRate.TabStop = false;
            this.groupBox_ScalingRate.Text = "缩放率";
            // 
            // hScrollBar_PixelLength
            // 
            this.hScrollBar_PixelLength.LargeChange = 1;
            this.hScrollBar_PixelLength.Location = new System.Drawing.Point(3, 17);
            this.hScrollBar_PixelLength.Maximum = 800;
            this.hScrollBar_PixelLength.Minimum = 1;
            this.hScrollBar_PixelLength.Name = "hScrollBar_PixelLength";
            this.hScrollBar_PixelLength.Size = new System.Drawing.Size(113, 17);
            this.hScrollBar_PixelLength.TabIndex = 9;
            this.hScrollBar_PixelLength.Value = 100;
            this.hScrollBar_PixelLength.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_PixelLength_Scroll);
            // 
            // label_Value
            // 
            this.label_Value.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_Value.Location = new System.Drawing.Point(124, 22);
            this.label_Value.Name = "label_Value";
            this.label_Value.Size = new System.Drawing.Size(11, 12);
            this.label_Value.TabIndex = 8;
            this.label_Value.Text = "1";
            // 
            // timer_TimeOut
            // 
            this.timer_TimeOut.Interval = 5000;
            this.timer_TimeOut.Tick += new System.EventHandler(this.timer_TimeOut_Tick);
            // 
            // groupBox_ID
            // 
            this.groupBox_ID.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_ID.Controls.Add(this.textBox_ID);
            this.groupBox_ID.Location = new System.Drawing.Point(605, 50);
            this.groupBox_ID.Name = "groupBox_ID";
            this.groupBox_ID.Size = new System.Drawing.Size(141, 89);
            this.groupBox_ID.TabIndex = 21;
            this.groupBox_ID.TabStop = false;
            this.groupBox_ID.Text = "ID";
            // 
            // textBox_ID
            // 
            this.textBox_ID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_ID.Location = new System.Drawing.Point(3, 17);
            this.textBox_ID.Multiline = true;
            this.textBox_ID.Name = "textBox_ID";
            this.textBox_ID.ReadOnly = true;
            this.textBox_ID.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_ID.Size = new System.Drawing.Size(135, 69);
            this.textBox_ID.TabIndex = 0;
            // 
            // textBox_PerText
            // 
            this.textBox_PerText.Location = new System.Drawing.Point(51, 36);
            this.textBox_PerText.Name = "textBox_PerText";
            this.textBox_PerText.Size = new System.Drawing.Size(86, 21);
            this.textBox_PerText.TabIndex = 23;
            this.textBox_PerText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_PerText_KeyPress);
            // 
            // groupBox_setID
            // 
            this.groupBox_setID.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_setID.Controls.Add(this.label_order);
            this.groupBox_setID.Controls.Add(this.label_Prefix);
            this.groupBox_setID.Controls.Add(this.textBox_setResult);
            this.groupBox_setID.Controls.Add(this.checkBox_byBox);
            this.groupBox_setID.Controls.Add(this.crystalButton_SetModelID);
            this.groupBox_setID.Controls.Add(this.crystalButton_Create);
            this.groupBox_setID.Controls.Add(this.radioButton_TypeNumber);
            this.groupBox_setID.Controls.Add(this.radioButton_TypeN);
            this.groupBox_setID.Controls.Add(this.radioButton_TypeZ);
            this.groupBox_setID.Controls.Add(this.textBox_PerText);
            this.groupBox_setID.Location = new System.Drawing.Point(605, 145);
            this.groupBox_setID.Name = "groupBox_setID";
            this.groupBox_setID.Size = new System.Drawing.Size(141, 323);
            this.groupBox_setID.TabIndex = 24;
            this.groupBox_setID.TabStop = false;
            this.groupBox_setID.Text = "设置ID";
            // 
            // label_order
            // 
            this.label_order.AutoEllipsis = true;
            this.label_order.Location = new System.Drawing.Point(6, 66);
            this.label_order.Name = "label_order";
            this.label_order.Size = new System.Drawing.Size(41, 20);
            this.label_order.TabIndex = 31;
            this.label_order.Text = "排序：";
            // 
            // label_Prefix
            // 
            this.label_Prefix.AutoEllipsis = true;
            this.label_Prefix.Location = new System.Drawing.Point(6, 39);
            this.label_Prefix.Name = "label_Prefix";
            this.label_Prefix.Size = new System.Drawing.Size(41, 20);
            this.label_Prefix.TabIndex = 25;
            this.label_Prefix.Text = "前缀：";
            // 
            // textBox_setResult
            // 
            this.textBox_setResult.Location = new System.Drawing.Point(3, 174);
            this.textBox_setResult.Multiline = true;
            this.textBox_setResult.Name = "textBox_setResult";
            this.textBox_setResult.ReadOnly = true;
            this.textBox_setResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_setResult.Size = new System.Drawing.Size(135, 95);
            this.textBox_setResult.TabIndex = 30;
            // 
            // checkBox_byBox
            // 
            this.checkBox_byBox.AutoSize = true;
            this.checkBox_byBox.Location = new System.Drawing.Point(31, 147);
            this.checkBox_byBox.Name = "checkBox_byBox";
            this.checkBox_byBox.Size = new System.Drawing.Size(72, 16);
            this.checkBox_byBox.TabIndex = 29;
            this.checkBox_byBox.Text = "按照箱体";
            this.checkBox_byBox.UseVisualStyleBackColor = true;
            // 
            // crystalButton_SetModelID
            // 
            this.crystalButton_SetModelID.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_SetModelID.AutoEllipsis = true;
            this.crystalButton_SetModelID.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetModelID.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetModelID.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetModelID.ButtonClickColor = System.Drawing.Color.DarkGreen;
            this.crystalButton_SetModelID.ButtonCornorRadius = 3;
            this.crystalButton_SetModelID.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetModelID.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetModelID.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetModelID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetModelID.IsButtonFoucs = false;
            this.crystalButton_SetModelID.Location = new System.Drawing.Point(76, 287);
            this.crystalButton_SetModelID.Name = "crystalButton_SetModelID";
            this.crystalButton_SetModelID.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_SetModelID.TabIndex = 28;
            this.crystalButton_SetModelID.Text = "固化";
            this.crystalButton_SetModelID.Transparency = 50;
            this.crystalButton_SetModelID.UseVisualStyleBackColor = false;
            this.crystalButton_SetModelID.Click += new System.EventHandler(this.crystalButton_SetModelID_Click);
            // 
            // crystalButton_Create
            // 
            this.crystalButton_Create.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Create.AutoEllipsis = true;
            this.crystalButton_Create.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Create.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Create.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Create.ButtonClickColor = System.Drawing.Color.DarkGreen;
            this.crystalButton_Create.ButtonCornorRadius = 3;
            this.crystalButton_Create.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Create.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Create.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Create.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Create.IsButtonFoucs = false;
            this.crystalButton_Create.Location = new System.Drawing.Point(0, 287);
            this.crystalButton_Create.Name = "crystalButton_Create";
            this.crystalButton_Create.Size = new System.Drawing.Size(59, 30);
            this.crystalButton_Create.TabIndex = 25;
            this.crystalButton_Create.Text = "生成";
            this.crystalButton_Create.Transparency = 50;
            this.crystalButton_Create.UseVisualStyleBackColor = false;
            this.crystalButton_Create.Click += new System.EventHandler(this.crystalButton_Create_Click);
            // 
            // radioButton_TypeNumber
            // 
            this.radioButton_TypeNumber.AutoSize = true;
            this.radioButton_TypeNumber.Location = new System.Drawing.Point(60, 108);
            this.radioButton_TypeNumber.Name = "radioButton_TypeNumber";
            this.radioButton_TypeNumber.Size = new System.Drawing.Size(47, 16);
            this.radioButton_TypeNumber.TabIndex = 27;
            this.radioButton_TypeNumber.Text = "序号";
            this.radioButton_TypeNumber.UseVisualStyleBackColor = true;
            // 
            // radioButton_TypeN
            // 
            this.radioButton_TypeN.AutoSize = true;
            this.radioButton_TypeN.Location = new System.Drawing.Point(60, 86);
            this.radioButton_TypeN.Name = "radioButton_TypeN";
            this.radioButton_TypeN.Size = new System.Drawing.Size(53, 16);
            this.radioButton_TypeN.TabIndex = 26;
            this.radioButton_TypeN.Text = "\"N\"型";
            this.radioButton_TypeN.UseVisualStyleBackColor = true;
            // 
            // radioButton_TypeZ
            // 
            this.radioButton_TypeZ.AutoSize = true;
            this.radioButton_TypeZ.Checked = true;
            this.radioButton_TypeZ.Location = new System.Drawing.Point(60, 64);
            this.radioButton_TypeZ.Name = "radioButton_TypeZ";
            this.radioButton_TypeZ.Size = new System.Drawing.Size(53, 16);
            this.radioButton_TypeZ.TabIndex = 25;
            this.radioButton_TypeZ.TabStop = true;
            this.radioButton_TypeZ.Text = "\"Z\"型";
            this.radioButton_TypeZ.UseVisualStyleBackColor = true;
            // 
            // UC_DrowOneScreenInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_setID);
            this.Controls.Add(this.groupBox_ID);
            this.Controls.Add(this.groupBox_ScalingRate);
            this.Controls.Add(this.crystalButton_Reflash);
            this.Controls.Add(this.panel_Rect);
            this.Name = "UC_DrowOneScreenInfo";
            this.Size = new System.Drawing.Size(749, 510);
            this.Load += new System.EventHandler(this.UC_DrowOneScreenInfo_Load);
            this.groupBox_ScalingRate.ResumeLayout(false);
            this.groupBox_ID.ResumeLayout(false);
            this.groupBox_ID.PerformLayout();
            this.groupBox_setID.ResumeLayout(false);
            this.groupBox_setID.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
