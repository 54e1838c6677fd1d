using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.FuncCard.Files;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 加载程序页：选 FPGA 程序文件，给当前多功能卡（或勾选时当前串口下全部已连接的卡）逐张加载：
    /// 读型号、发送程序文件、存为应用程序；“读取版本”读回各卡的 FPGA 版本。加载期间窗口不能关闭。
    /// </summary>
    public class UC_LoadProgram : UserControl
    {
        private LCTServerMessageProxy _serverProxy = null;
        private bool _isValidAddr = false;
        private List<string> _allCommPortList = new List<string>();
        private List<CommPortHWInfo> _allCommPortInfoList = new List<CommPortHWInfo>();
        private List<FuncCardAddrInfo> _failedAddrList = new List<FuncCardAddrInfo>();
        private FuncCardAddrInfo _curAddr = new FuncCardAddrInfo();
        private Queue<FuncCardAddrInfo> _loadQueue = new Queue<FuncCardAddrInfo>();
        private FuncCardAddrInfo _loadingAddr = null;
        private int _loadingModel = 0;
        private bool _isLoading = false;

        public event ProgramPathIsChangedDel ProPathIsChangedEvent;
        public event EventHandler ServerReplyComplete;
        public event EventHandler BeginLoadProgramEvent;
        public event EventHandler CompleteLoadProgram;
        public event EventHandler BeginReFreshEvent;

        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            set { _isValidAddr = value; }
        }

        /// <summary>
        /// 程序文件路径
        /// </summary>
        public string ProgramPath
        {
            get { return textBox_Path.Text; }
            set { textBox_Path.Text = value ?? ""; }
        }

        public UC_LoadProgram(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            checkBox_SelectComm.Text = StaticValueInfo.LoadProgramSelectComm;
        }

        /// <summary>
        /// 全部串口和多功能卡、未连接的卡和当前卡
        /// </summary>
        public void SetAllAddrInfo(List<string> allCommPortList, List<CommPortHWInfo> allCommPortInfoList, List<FuncCardAddrInfo> failedAddrList, FuncCardAddrInfo curAddr)
        {
            _allCommPortList = allCommPortList;
            _allCommPortInfoList = allCommPortInfoList;
            _failedAddrList = failedAddrList;
            _curAddr = curAddr;
            label_CurCard.Text = curAddr.PortName;
        }

        /// <summary>
        /// 要操作的卡：勾选时为当前串口下已连接的全部卡，否则为当前卡（已连接时）
        /// </summary>
        internal List<FuncCardAddrInfo> GetTargetCards()
        {
            List<FuncCardAddrInfo> targets = new List<FuncCardAddrInfo>();
            int comIndex = _allCommPortList.IndexOf(_curAddr.PortName);
            if (comIndex < 0)
            {
                return targets;
            }
            if (!checkBox_SelectComm.Checked)
            {
                if (!_failedAddrList.Contains(_curAddr))
                {
                    targets.Add(_curAddr);
                }
                return targets;
            }
            CommPortHWInfo commInfo = _allCommPortInfoList[comIndex];
            List<FuncCardConfigInfo> cards = new List<FuncCardConfigInfo>(commInfo.FuncCardOfCommPortList);
            foreach (PortInfoOfOneSender senderInfo in commInfo.SenderInfoList)
            {
                foreach (FCInfoOfOnePort portInfo in senderInfo.PorInfoList)
                {
                    cards.AddRange(portInfo.FuncCardList);
                }
            }
            foreach (FuncCardConfigInfo card in cards)
            {
                if (!_failedAddrList.Contains(card.AddrInfo))
                {
                    targets.Add(card.AddrInfo);
                }
            }
            return targets;
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.FileName = ProgramPath;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ProgramPath = dialog.FileName;
                    ProPathIsChangedEvent?.Invoke(ProgramPath);
                }
            }
        }

        private void button_Load_Click(object sender, EventArgs e)
        {
            if (_isLoading)
            {
                return;
            }
            if (!File.Exists(ProgramPath))
            {
                ShowFailed(Frm_FuncCardManagement.GetLangControlText("ProgramNotExist", "程序文件不存在!"));
                return;
            }
            List<FuncCardAddrInfo> targets = GetTargetCards();
            if (targets.Count == 0)
            {
                ShowFailed(StaticValueInfo.CardInvalidNotice);
                return;
            }
            listBox_Result.Items.Clear();
            _loadQueue = new Queue<FuncCardAddrInfo>(targets);
            _isLoading = true;
            BeginLoadProgramEvent?.Invoke(this, EventArgs.Empty);
            LoadNextCard();
        }

        /// <summary>
        /// 加载队列中的下一张卡：先读型号；队列空时结束
        /// </summary>
        private void LoadNextCard()
        {
            while (_loadQueue.Count > 0)
            {
                _loadingAddr = _loadQueue.Dequeue();
                FuncCardAddrInfo addr = _loadingAddr;
                PackageRequestReadData request = addr.IsDirectConnectPort
                    ? TGProtocolParser.FuncCard_ReadFuncCardModle(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.LoadProPage_ReadFCModle, null, LoadCompleteRequest)
                    : TGProtocolParser.FuncCard_ReadFuncCardModle(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.LoadProPage_ReadFCModle, null, LoadCompleteRequest);
                if (_serverProxy != null && _serverProxy.SendRequestReadData(request))
                {
                    return;
                }
                AddResult(addr, false);
            }
            _isLoading = false;
            ServerReplyComplete?.Invoke(this, EventArgs.Empty);
            CompleteLoadProgram?.Invoke(this, EventArgs.Empty);
        }

        private void LoadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CompletePackageRequestEventHandler(LoadCompleteRequest), sender, e);
                return;
            }
            FuncCardAddrInfo addr = _loadingAddr;
            bool isOk = e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.AckCode == 0;
            bool isSent = false;
            if (isOk && e.Request.Tag == StaticTag.LoadProPage_ReadFCModle && TGProtocolParser.FuncCard_ParseFuncCardModle((PackageRequestReadData)e.Request, out _loadingModel))
            {
                PackageRequestWriteFile request = addr.IsDirectConnectPort
                    ? TGProtocolParser.FuncCard_SetFuncCardFPGAData(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendFileTimeOut, StaticTag.LoadProPage_SendFCFPGAProgramFile, false, ProgramPath, 0, null, LoadCompleteRequest)
                    : TGProtocolParser.FuncCard_SetFuncCardFPGAData(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendFileTimeOut, StaticTag.LoadProPage_SendFCFPGAProgramFile, false, ProgramPath, 0, null, LoadCompleteRequest);
                isSent = _serverProxy.SendRequestWriteFile(request);
            }
            else if (isOk && e.Request.Tag == StaticTag.LoadProPage_SendFCFPGAProgramFile)
            {
                PackageRequestWriteData request = addr.IsDirectConnectPort
                    ? TGProtocolParser.FuncCard_SetStoreFpgaAppProgram(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SetHasWaitTimeOut, StaticTag.LoadProPage_SetFCSaveFPGAToApp, false, _loadingModel, null, LoadCompleteRequest)
                    : TGProtocolParser.FuncCard_SetStoreFpgaAppProgram(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SetHasWaitTimeOut, StaticTag.LoadProPage_SetFCSaveFPGAToApp, false, _loadingModel, null, LoadCompleteRequest);
                isSent = _serverProxy.SendRequestWriteData(request);
            }
            else if (isOk && e.Request.Tag == StaticTag.LoadProPage_SetFCSaveFPGAToApp)
            {
                AddResult(addr, true);
                LoadNextCard();
                return;
            }
            if (!isSent)
            {
                AddResult(addr, false);
                LoadNextCard();
            }
        }

        private void button_ReadVersion_Click(object sender, EventArgs e)
        {
            BeginReFreshEvent?.Invoke(this, EventArgs.Empty);
            listBox_Result.Items.Clear();
            foreach (FuncCardAddrInfo addr in GetTargetCards())
            {
                PackageRequestReadData request = addr.IsDirectConnectPort
                    ? TGProtocolParser.FuncCard_ReadFuncCardFPGAVersion(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.LoadProPage_ReadFCAppFPGAVer, null, ReadVersionCompleteRequest)
                    : TGProtocolParser.FuncCard_ReadFuncCardFPGAVersion(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.LoadProPage_ReadFCAppFPGAVer, null, ReadVersionCompleteRequest);
                request.UserToken = addr;
                if (_serverProxy == null || !_serverProxy.SendRequestReadData(request))
                {
                    AddResult(addr, false);
                }
            }
        }

        private void ReadVersionCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CompletePackageRequestEventHandler(ReadVersionCompleteRequest), sender, e);
                return;
            }
            FuncCardAddrInfo addr = (FuncCardAddrInfo)e.Request.UserToken;
            int version;
            if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.AckCode == 0
                && TGProtocolParser.FuncCard_ParseFuncCardFPGAVersion((PackageRequestReadData)e.Request, out version))
            {
                listBox_Result.Items.Add(AddrText(addr) + ": V" + version.ToString("X"));
            }
            else
            {
                AddResult(addr, false);
            }
            ServerReplyComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 回车开始加载
        /// </summary>
        public void LoadProgram_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter && button_Load.Enabled)
            {
                button_Load_Click(sender, EventArgs.Empty);
            }
        }

        private static string AddrText(FuncCardAddrInfo addr)
        {
            return addr.IsDirectConnectPort
                ? SaticFunction.GetOutDeviceAddr(addr.PortName, addr.FuncCardAddr, "")
                : string.Format("{0}-{1}-{2}-{3}", addr.PortName, addr.SenderAddr + 1, addr.PortAddr + 1, addr.FuncCardAddr + 1);
        }

        private void AddResult(FuncCardAddrInfo addr, bool isOk)
        {
            string text = isOk ? Frm_FuncCardManagement.GetLangControlText("Succeed", "成功") : Frm_FuncCardManagement.GetLangControlText("Failed", "失败");
            listBox_Result.Items.Add(AddrText(addr) + ": " + text);
        }

        private void ShowFailed(string text)
        {
            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        private void InitializeComponent()
        {
            this.label_CurCard = new Label() { Name = "label_CurCard", Location = new Point(12, 12), Size = new Size(300, 20) };
            this.textBox_Path = new TextBox() { Name = "textBox_Path", Location = new Point(12, 40), Size = new Size(400, 21) };
            this.button_Browse = new Button() { Name = "button_Browse", Location = new Point(420, 38), Size = new Size(75, 25), Text = "浏览" };
            this.checkBox_SelectComm = new CheckBox() { Name = "checkBox_SelectComm", Location = new Point(12, 70), Size = new Size(300, 22) };
            this.button_Load = new Button() { Name = "button_Load", Location = new Point(12, 100), Size = new Size(90, 25), Text = "加载" };
            this.button_ReadVersion = new Button() { Name = "button_ReadVersion", Location = new Point(110, 100), Size = new Size(90, 25), Text = "读取版本" };
            this.listBox_Result = new ListBox() { Name = "listBox_Result", Location = new Point(12, 134), Size = new Size(560, 240) };
            this.SuspendLayout();
            this.button_Browse.Click += new EventHandler(this.button_Browse_Click);
            this.button_Load.Click += new EventHandler(this.button_Load_Click);
            this.button_ReadVersion.Click += new EventHandler(this.button_ReadVersion_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { label_CurCard, textBox_Path, button_Browse, checkBox_SelectComm, button_Load, button_ReadVersion, listBox_Result });
            this.Name = "UC_LoadProgram";
            this.Size = new Size(600, 420);
            this.ResumeLayout(false);
        }

        private Label label_CurCard;
        private TextBox textBox_Path;
        private Button button_Browse;
        private CheckBox checkBox_SelectComm;
        private Button button_Load;
        private Button button_ReadVersion;
        private ListBox listBox_Result;
    }
}
