/*
 * Shows a live table of the sending cards on one port while they dry, and ends when they are done.
 * The constructor reads each card's control register once to fill DeviceList, and Load puts those
 * rows in the grid. After that the form timer polls each card, rebuilds DeviceList with the
 * highest flag first, and redraws the grid. Before each card is read, GetSenderLink finds its
 * linked port index, which CurrentBright then uses. When every card has finished or lost link,
 * smart brightness is switched on and the form closes, while the exit button sends a stop command
 * instead.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.GigabitSystem.UI.src.service;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_DehumidStart : Form
    {
        private SendDataToSenderService _sendDataToSenderService;
        private readonly ReceiveFromSenderService _receiveFromSenderService;

        /// <summary>
        /// Rows for the grid, one per card that answered; it is rebuilt from scratch on each timer
        /// tick.
        /// </summary>
        private List<SenderState> DeviceList = new List<SenderState>();

        public string SelectedPortName { get; set; }
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// Scratch buffer for the last reply, shared by the constructor and the tick loop.
        /// </summary>
        private byte[] recPackage;

        private Hashtable _hsLangTable;

        private string _windowText = string.Empty;

        /// <summary>
        /// Time holds the remaining time of the last card read; Hour and Minute are only the split
        /// that GetDeviceList writes.
        /// </summary>
        private int Time, Hour, Minute;
        private int dehumidFlag;

        private int currentBright;
        private int _NumberOfSenders;
        /// <summary>
        /// Localized words, filled by UpdateLanguage; until it runs they stay empty, so the grid
        /// would show blank yes/no and unit text.
        /// </summary>
        private string yes = "", no = "", hour = "", min = "";
        /// <summary>
        /// Carries the link index from one card to the next: GetSenderLink returns the previous
        /// value when no status arrives in time.
        /// </summary>
        private int portIndex;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">服务代理</param>
        /// <param name="portName">端口名称</param>
        public Frm_DehumidStart(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string portName)
        {
            InitializeComponent();
            SelectedPortName = portName;
            ServerProxy = serverProxy;

            _sendDataToSenderService = new SendDataToSenderService(ServerProxy, SelectedPortName);
            _receiveFromSenderService = new ReceiveFromSenderService(ServerProxy, SelectedPortName);
            _NumberOfSenders = ServerProxy.EquipmentTable[SelectedPortName].EquipTypeCount;
            for (int sendindex = 0; sendindex < _NumberOfSenders; sendindex++)
            {
                portIndex = GetSenderLink(sendindex, portIndex);
                // A null reply skips the card, so it has no row until a later tick answers.
                recPackage = _receiveFromSenderService.ReceiveControlReg(sendindex);
                if (recPackage != null)
                {
                    dehumidFlag = recPackage[12];
                    // Little-endian 16-bit time from bytes 13 and 14: with bytes 44 and 1 it is 44
                    // + 256 = 300.
                    Time = recPackage[13] + (recPackage[14] << 8);
                    currentBright = _receiveFromSenderService.CurrentBright(sendindex, portIndex);
                    DeviceList.Add(new SenderState(sendindex + 1, dehumidFlag, Time, currentBright));
                }
            }
            // Sorted by flag, highest first, then by card number, the same order the tick uses, so
            // the first view matches later refreshes.
            DeviceList = DeviceList.OrderByDescending(x => x.DehumidFlag).ThenBy(x => x.Index).ToList();
        }

        private void timer_Receive_Tick(object sender, EventArgs e)
        {
            // With no equipment at all, polling stops for good: the timer is disabled before the
            // message box so no further tick fires while it is open.
            if(ServerProxy.EquipmentTable == null || ServerProxy.EquipmentTable.Count == 0)
            {
                timer_Receive.Enabled = false;
                string getBoxDehumidControlInfoFail = string.Empty;
                if (!CustomTransform.GetLanguageString("GetBoxDehumidControlInfoFail", _hsLangTable, out getBoxDehumidControlInfoFail))
                {
                    getBoxDehumidControlInfoFail = "获取除湿信息失败，请检查设备连接";
                }
                CustomMessageBox.ShowCustomMessageBox(this, getBoxDehumidControlInfoFail, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                this.Close();
                return;
            }
            
            this.DeviceList.Clear();
            // DeviceList is already cleared here, but the grid keeps its old rows and the timer
            // keeps running until the port reappears.
            if (!ServerProxy.EquipmentTable.ContainsKey(SelectedPortName))
            {
                return;
            }
            this._NumberOfSenders = ServerProxy.EquipmentTable[SelectedPortName].EquipTypeCount;
            // The interval grows with the card count, because each card costs a link query plus
            // reads: 3 cards give (2*3+5)*1000 = 11000 ms.
            this.timer_Receive.Interval = ( 2 * _NumberOfSenders + 5) * 1000;//2*卡数量+5
            int flag = 0;
            int iFaultCount = 0;
            int nolinkcount = 0;
            for (int sendindex = 0; sendindex < _NumberOfSenders; sendindex++)
            {
                portIndex = GetSenderLink(sendindex, portIndex);
                // A good reply is exactly 3 bytes: byte 0 is 0 when the card has finished, 255
                // when it has no link, and any other value while it is drying.
                recPackage = _receiveFromSenderService.ReceiveData(42205196, "getProcess", 3, sendindex);
                if (recPackage == null || recPackage.Length != 3)
                {
                    iFaultCount++;
                }
                else if (recPackage[0] == 0)
                {
                    flag++;
                }
                else if (recPackage[0] == 255)
                {
                    nolinkcount++;
                }
                else
                {
                    dehumidFlag = recPackage[0];
                    // Bytes 1 and 2 form the remaining time, low byte first, as in the
                    // constructor.
                    Time = recPackage[1] + (recPackage[2] << 8);
                    currentBright = _receiveFromSenderService.CurrentBright(sendindex, portIndex);
                    DeviceList.Add(new SenderState(sendindex + 1, dehumidFlag, Time, currentBright));
                }
            }
            SystemLogCtrl.Error(string.Format("发送卡总数量：{0} - 发送卡异常数量：{1} - 发送卡完成数量：{2} - 发送卡无link数量：{3}", _NumberOfSenders, iFaultCount, flag, nolinkcount));
            // Reached when no card gave a usable reply. With zero cards, 0 + 0 equals 0, so this
            // branch also closes the form.
            if (nolinkcount + iFaultCount == _NumberOfSenders)
            {
                timer_Receive.Enabled = false;
                string getBoxDehumidControlInfoFail = string.Empty;
                if (!CustomTransform.GetLanguageString("GetBoxDehumidControlInfoFail", _hsLangTable, out getBoxDehumidControlInfoFail))
                {
                    getBoxDehumidControlInfoFail = "获取除湿信息失败，请检查设备连接";
                }
                CustomMessageBox.ShowCustomMessageBox(this, getBoxDehumidControlInfoFail, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                // Every card answered with no link: automatic brightness is switched back on, as
                // when drying ends.
                if (iFaultCount == 0)
                {
                    _sendDataToSenderService.SetIsEnableSmartBright(ServerProxy.EquipmentTable[SelectedPortName].FirstSenderSN, true);
                }
                this.Close();
                return;
            }
            // When no card is still drying, the grid is not cleared and keeps its last rows.
            if (DeviceList != null && DeviceList.Count > 0)
            {
                this.dataGridView1.Rows.Clear();
                DeviceList = DeviceList.OrderByDescending(x => x.DehumidFlag).ThenBy(x => x.Index).ToList();
                GetDeviceList(DeviceList);
            }

            // The second test alone holds whenever every card is either finished or without link.
            // For 4 cards with 2 finished and 2 unlinked, it gives 4 - 2 - 2 = 0 and the form
            // closes; with 3 finished and 1 faulty, it gives 1 and polling goes on.
            if (flag == _NumberOfSenders || _NumberOfSenders - flag - nolinkcount == 0)
            {
                _sendDataToSenderService.SetIsEnableSmartBright(ServerProxy.EquipmentTable[SelectedPortName].FirstSenderSN, true);
                timer_Receive.Enabled = false;
                string boxDehumidFinished = string.Empty;
                if (!CustomTransform.GetLanguageString("BoxDehumidFinished", _hsLangTable, out boxDehumidFinished))
                {
                    boxDehumidFinished = "除湿已结束";
                }
                CustomMessageBox.ShowCustomMessageBox(this, boxDehumidFinished, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                Close();
            }
        }

        /// <summary>
        /// Appends rows without clearing, so callers must clear the grid first; at Load it is still
        /// empty.
        /// </summary>
        private void GetDeviceList(List<SenderState> DeviceList) 
        {
            foreach (SenderState sendstate in DeviceList)
            {
                // Only a flag of exactly 1 shows yes, so any other drying value kept by the tick
                // is shown as no.
                string isDehumids = sendstate.DehumidFlag == 1 ? yes : no;

                // RemainTime is split by 60 into hours and the rest: 125 gives "2 hour 5 min", and
                // 45 gives only "45 min".
                Hour = sendstate.RemainTime / 60;
                Minute = sendstate.RemainTime % 60;
                string ReTime;
                if (Hour > 0)
                {
                    ReTime = string.Format("{0} {1} {2} {3}", Hour.ToString(), hour, Minute.ToString(), min);
                }
                else
                {
                    ReTime = string.Format("{0} {1}", Minute.ToString(), min);
                }
                Object[] objCopy = { sendstate.Index, isDehumids, ReTime, sendstate.CurrentBright.ToString() + "%" };
                dataGridView1.Rows.Add(objCopy);
            }
        }

        /// <summary>
        /// Blocks the UI thread for up to one second waiting for the asynchronous link status. The
        /// callback writes the captured parameter, so with several statuses the last one wins.
        /// </summary>
        private int GetSenderLink(int sendindex, int portIndex)
        {
            SenderPortLinkStatusAccessor senderPortLinkAccessor = new SenderPortLinkStatusAccessor(ServerProxy);
            AutoResetEvent asenRst = new AutoResetEvent(false);
            senderPortLinkAccessor.GetSenderPortLinkStateByComSenderIndex(SelectedPortName, sendindex, (senderPortStatusLst) =>
            {
                foreach (SenderPortStatus sd in senderPortStatusLst)
                {
                    // The result is the position of the first linked port in the status's
                    // LinkList, searched from the start.
                    portIndex = sd.LinkList.IndexOf(true, 0);
                    asenRst.Set();
                }
                return;
            });
            // If the callback comes too late, the wait ends and the value passed in is returned
            // unchanged.
            asenRst.WaitOne(1000);
            return portIndex;
        }

        private void crystalButton1_Click(object sender, EventArgs e)
        {
            string dehumidifitionExit = string.Empty;
            if (!CustomTransform.GetLanguageString("DehumidifitionExit", _hsLangTable, out dehumidifitionExit))
            {
                dehumidifitionExit = "正在除湿中，是否退出？";
            }
            // On Cancel nothing is sent, and drying and polling both go on.
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, dehumidifitionExit, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (dr == DialogResult.OK)
            {
                // Stops drying on the device side. The timer is stopped afterwards so that no tick
                // reads the cards once the stop has been sent.
                _sendDataToSenderService.SendControlStopReg(new byte[] { 1 });
                SystemLogCtrl.Debug("通过退出按钮退出除湿发-除湿停止发01");
                this.timer_Receive.Enabled = false;
                // The form is disposed inside its own ShowDialog, so the Close below finds it gone.
                // The result is set first: Mono re-enables the windows ShowDialog disabled only when
                // the modal loop ends with a result, as Close would give a dialog.
                this.DialogResult = DialogResult.Cancel;
                base.Dispose();
                this.Close();
            }
        }
        private void Start_closing(object sender, FormClosingEventArgs e)
        {
            // Stops polling on any kind of close, so no tick runs against a form that is closing.
            this.timer_Receive.Enabled = false;
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DehumidStart_Load(object sender, EventArgs e)
        {
            // The title is looked up by the lowercased form name. When it is missing, _windowText
            // stays empty and the title is just "-" plus the port name.
            if (this._hsLangTable != null && _hsLangTable.Contains(this.Name.ToLower()))
            {
                _windowText = (string)_hsLangTable[this.Name.ToLower()];
                
            }
            this.Text = _windowText + "-" + SelectedPortName;
            // Shows the rows that the constructor gathered, before the first timer tick replaces
            // them.
            GetDeviceList(DeviceList);
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        /// <param name="langFileName">语言文件名称</param>
        /// <param name="proxyLangName">连接类型</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // The table loaded here also feeds the message lookups in the tick and on exit; each
            // lookup falls back to its Chinese text when a key is missing.
            MultiLanguageUtils.ReadLanguageResource(langFileName, this.Name, out this._hsLangTable);
            this.dataGridView1.Columns["Column1"].HeaderText = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "sender", "发送卡");
            this.dataGridView1.Columns["Column2"].HeaderText = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "isDehumid", "是否正在除湿中");
            this.dataGridView1.Columns["Column3"].HeaderText = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "ReTime", "除湿剩余时间");
            this.dataGridView1.Columns["Column4"].HeaderText = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "currentBright", "当前亮度");
            this.yes = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "Yes", "是");
            this.no = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "No", "否");
            this.hour = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "hour", "小时");
            this.min = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "min", "分钟");

            // Always returns true; nothing here reports a failure to the caller.
            return true;
        }


    }
}
