using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 快速配屏：the quick screen configuration of the selected port. 加载配置文件 reads a receiving-card
    /// configuration file (rcfgx, 276's RcfgxOperation) into ScanBoardProp; 发送 sends those receiving-card
    /// parameters to all receiving cards (ScannerPropertyAccessor), then one screen of cabinet columns x rows
    /// of that receiving-card size, chained on the first sender's first port row by row (a snake from the
    /// top left), to the senders (ScreenCofigAccessorNew), and saves it as the port's screen info
    /// (ScreenInfoAccessor), which the screen configuration reads back. 高级设置 hands over to FormMain's full
    /// screen-config window. FormMain keeps the window: closing only hides it until SetCloseWindow allows it.
    /// </summary>
    public class Frm_SmartConfigScreen : Form, ILCTFunctionForm
    {
        private bool _isCloseWindow;
        private bool _isLoadConfigFileSuccess;
        private ScanBoardProperty _scanBoardProp;
        private string _selectedPortName;
        private List<ILEDDisplayInfo> _ledDisplayInfo;
        private SenderProperty _senderProp;
        private Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict;
        private List<ILEDDisplayInfo> _sendingDisplayList;
        private Hashtable _hsLangTable = new Hashtable();

        private System.Windows.Forms.Label label_CurrentPort;
        private System.Windows.Forms.GroupBox groupBox_ReceiveCard;
        private System.Windows.Forms.Label label_ReceiveCardSize;
        private Nova.Control.CrystalButton crystalButton_LoadConfigFile;
        private System.Windows.Forms.GroupBox groupBox_Screen;
        private System.Windows.Forms.Label label_Cols;
        private System.Windows.Forms.Label label_Rows;
        private System.Windows.Forms.NumericUpDown numericUpDown_Cols;
        private System.Windows.Forms.NumericUpDown numericUpDown_Rows;
        private System.Windows.Forms.Label label_Result;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advanced;
        private System.Windows.Forms.OpenFileDialog openFileDialog_ConfigFile;

        public ILCTServerBaseProxy ServerProxy { get; set; }
        public ScanBoardProperty ScanBoardProp
        {
            get { return _scanBoardProp; }
            set
            {
                _scanBoardProp = value;
                ShowReceiveCardSize();
            }
        }
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                label_CurrentPort.Text = "当前操作通信口: " + value;
                crystalButton_Send.Enabled = !string.IsNullOrEmpty(value);
            }
        }
        /// <summary>The port's screens; the first standard screen's cabinet columns and rows are shown.</summary>
        public List<ILEDDisplayInfo> LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                StandardLEDDisplayInfo screen = value == null ? null : value.Find(s => s is StandardLEDDisplayInfo) as StandardLEDDisplayInfo;
                if (screen != null && screen.ScanBoardCols > 0 && screen.ScanBoardRows > 0)
                {
                    numericUpDown_Cols.Value = Math.Min(screen.ScanBoardCols, numericUpDown_Cols.Maximum);
                    numericUpDown_Rows.Value = Math.Min(screen.ScanBoardRows, numericUpDown_Rows.Maximum);
                }
            }
        }
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }
        public GraphicsDVIPortInfo GraphicsDVIInfo { get; set; }
        public NSCardType HWCardType { get; set; }
        public ScanBoardProgramVersion ScanBoardVersionInfo { get; set; }

        /// <summary>高级设置: FormMain then opens the full screen-config window for SelectedPortName.</summary>
        public event EnterAdvancedConfigModeEventHandler EnterAdvancedConfigModeEvent;

        public Frm_SmartConfigScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormMain's quick configuration of one port. The module/cabinet base, program config and the
        /// asynchronous flag are what the full window is given in turn; this window needs none of them.
        /// </summary>
        public Frm_SmartConfigScreen(ILCTServerBaseProxy proxy, SenderProperty senderProp, ScanBoardProperty scanBoardProp, SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase moduleCabinetDB,
            Dictionary<ChipType, ChipInfo> chipInherentPropertyDict, NSCardType hwCardType, string selectedPortName, ProgramConfig programConfig, bool isAsynchronous) : this()
        {
            ServerProxy = proxy;
            _senderProp = senderProp;
            ScanBoardProp = scanBoardProp;
            _chipInherentPropertyDict = chipInherentPropertyDict;
            HWCardType = hwCardType;
            SelectedPortName = selectedPortName;
        }

        public void SetCloseWindow(bool isCloseWindow)
        {
            _isCloseWindow = isCloseWindow;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_isCloseWindow && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_SmartConfigScreen_String", out _hsLangTable);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return true;
        }

        private void ShowReceiveCardSize()
        {
            label_ReceiveCardSize.Text = _scanBoardProp == null ? "" : "接收卡宽度: " + _scanBoardProp.Width + "  接收卡高度: " + _scanBoardProp.Height;
        }

        #region 界面事件函数
        /// <summary>
        /// 加载配置文件：the receiving-card configuration file becomes ScanBoardProp.
        /// </summary>
        private void crystalButton_LoadConfigFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog_ConfigFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string msg;
            ScanBoardProperty scanBoardProp;
            if (RcfgxOperation.GetScanBordInfo(openFileDialog_ConfigFile.FileName, _hsLangTable, out msg, out scanBoardProp))
            {
                _isLoadConfigFileSuccess = true;
                ScanBoardProp = scanBoardProp;
                label_Result.Text = "";
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this, string.IsNullOrEmpty(msg) ? "加载配置文件失败！" : msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 发送：the receiving-card parameters to all receiving cards, then the screen to the senders and its
        /// screen info saved; each step only after the one before succeeded.
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            if (ServerProxy == null || string.IsNullOrEmpty(_selectedPortName) || _scanBoardProp == null)
            {
                return;
            }
            ushort cols = (ushort)numericUpDown_Cols.Value;
            ushort rows = (ushort)numericUpDown_Rows.Value;
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(cols, rows);
            ushort connectIndex = 0;
            for (int row = 0; row < rows; row++)
            {
                for (int i = 0; i < cols; i++)
                {
                    int col = row % 2 == 0 ? i : cols - 1 - i;
                    ScanBoardRegionInfo region = screen[col, row];
                    region.SenderIndex = 0;
                    region.PortIndex = 0;
                    region.ConnectIndex = connectIndex++;
                    region.ColIndexInScreen = col;
                    region.RowIndexInScreen = row;
                    region.X = (ushort)(col * _scanBoardProp.Width);
                    region.Y = (ushort)(row * _scanBoardProp.Height);
                    region.Width = (ushort)_scanBoardProp.Width;
                    region.Height = (ushort)_scanBoardProp.Height;
                }
            }
            _sendingDisplayList = new List<ILEDDisplayInfo>() { screen };

            crystalButton_Send.Enabled = false;
            label_Result.Text = "正在发送接收卡参数...";
            List<ScanBoardPosition> allScanBoards = new List<ScanBoardPosition>() { new ScanBoardPosition() { SenderIndex = 0xFF, PortIndex = 0xFF, ScanBdIndex = 0xFFFF } };
            ScannerPropertyAccessor accessor = new ScannerPropertyAccessor(ServerProxy, _scanBoardProp, _selectedPortName, 0,
                _chipInherentPropertyDict, _scanBoardProp.IsIrRegular, _scanBoardProp.IrCabinetProp, OnCompleteWriteScanBdProperty, false);
            accessor.SendParametersToAllScanBd(false, allScanBoards, false);
        }

        private void OnCompleteWriteScanBdProperty(WriteConfigRes res)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CompleteWriteConfig(OnCompleteWriteScanBdProperty), res);
                return;
            }
            if (res != WriteConfigRes.Succeed)
            {
                SendFinished("发送接收卡参数失败！");
                return;
            }
            label_Result.Text = "正在发送屏体信息，请稍后...";
            // The port's DVI info as FormMain holds it (read from the card, edited on the sending-card page).
            GraphicsDVIPortInfo dviInfo = GraphicsDVIInfo;
            List<SenderRedundancyInfo> reduList = SenderReduInfoList ?? new List<SenderRedundancyInfo>();
            Task.Factory.StartNew(() =>
            {
                ScreenCofigAccessorNew screenAccessor = new ScreenCofigAccessorNew(ServerProxy, _senderProp, dviInfo, _selectedPortName);
                Nova.Lct.Framework.Common.ResultData sent = screenAccessor.SendScreenInfoToHW(_sendingDisplayList, reduList);
                BeginInvoke(new Action(() => OnSendScreenInfoComplete(sent.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success, dviInfo)));
            });
        }

        private void OnSendScreenInfoComplete(bool isSuccess, GraphicsDVIPortInfo dviInfo)
        {
            if (!isSuccess)
            {
                SendFinished("屏体信息发送失败！");
                return;
            }
            ScreenInfoAccessor screenInfoAccessor = new ScreenInfoAccessor(ServerProxy, HWCardType, _selectedPortName);
            if (screenInfoAccessor.SaveDviScreenInfoToHW(dviInfo, _sendingDisplayList, OnSaveScreenInfoComplete) != HWSoftwareSpaceRes.OK)
            {
                SendFinished("保存信息到硬件失败!");
            }
        }

        private void OnSaveScreenInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SaveCommonInfoCompeleteCallBack(OnSaveScreenInfoComplete), sender, args);
                return;
            }
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                SystemLogCtrl.Info("Frm_SmartConfigScreen: 保存屏体信息失败:" + args.Result.ToString());
                SendFinished("保存信息到硬件失败!");
                return;
            }
            LEDDisplayInfo = _sendingDisplayList;
            SendFinished("发送成功！");
        }

        private void SendFinished(string result)
        {
            label_Result.Text = result;
            crystalButton_Send.Enabled = true;
        }

        /// <summary>
        /// 高级设置：FormMain takes ScanBoardProp when a configuration file was loaded and opens the full window.
        /// </summary>
        private void crystalButton_Advanced_Click(object sender, EventArgs e)
        {
            Hide();
            if (EnterAdvancedConfigModeEvent != null)
            {
                EnterAdvancedConfigModeEvent(this, new EnterAdvancedConfigModeEventArgs(_isLoadConfigFileSuccess, _scanBoardProp, ScanBoardVersionInfo));
            }
        }
        #endregion

        #region 窗体设计
        private void InitializeComponent()
        {
            this.label_CurrentPort = new System.Windows.Forms.Label();
            this.groupBox_ReceiveCard = new System.Windows.Forms.GroupBox();
            this.label_ReceiveCardSize = new System.Windows.Forms.Label();
            this.crystalButton_LoadConfigFile = new Nova.Control.CrystalButton();
            this.groupBox_Screen = new System.Windows.Forms.GroupBox();
            this.label_Cols = new System.Windows.Forms.Label();
            this.label_Rows = new System.Windows.Forms.Label();
            this.numericUpDown_Cols = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Rows = new System.Windows.Forms.NumericUpDown();
            this.label_Result = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advanced = new Nova.Control.CrystalButton();
            this.openFileDialog_ConfigFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox_ReceiveCard.SuspendLayout();
            this.groupBox_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Cols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rows)).BeginInit();
            this.SuspendLayout();
            // 
            // label_CurrentPort
            // 
            this.label_CurrentPort.Location = new System.Drawing.Point(12, 12);
            this.label_CurrentPort.Name = "label_CurrentPort";
            this.label_CurrentPort.Size = new System.Drawing.Size(404, 18);
            this.label_CurrentPort.TabIndex = 0;
            this.label_CurrentPort.Text = "当前操作通信口: ";
            // 
            // groupBox_ReceiveCard
            // 
            this.groupBox_ReceiveCard.Controls.Add(this.label_ReceiveCardSize);
            this.groupBox_ReceiveCard.Controls.Add(this.crystalButton_LoadConfigFile);
            this.groupBox_ReceiveCard.Location = new System.Drawing.Point(9, 36);
            this.groupBox_ReceiveCard.Name = "groupBox_ReceiveCard";
            this.groupBox_ReceiveCard.Size = new System.Drawing.Size(407, 68);
            this.groupBox_ReceiveCard.TabIndex = 1;
            this.groupBox_ReceiveCard.TabStop = false;
            this.groupBox_ReceiveCard.Text = "接收卡";
            // 
            // label_ReceiveCardSize
            // 
            this.label_ReceiveCardSize.Location = new System.Drawing.Point(12, 30);
            this.label_ReceiveCardSize.Name = "label_ReceiveCardSize";
            this.label_ReceiveCardSize.Size = new System.Drawing.Size(260, 20);
            this.label_ReceiveCardSize.TabIndex = 0;
            // 
            // crystalButton_LoadConfigFile
            // 
            this.crystalButton_LoadConfigFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadConfigFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadConfigFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadConfigFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadConfigFile.ButtonCornorRadius = 3;
            this.crystalButton_LoadConfigFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadConfigFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadConfigFile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_LoadConfigFile.IsButtonFoucs = false;
            this.crystalButton_LoadConfigFile.Location = new System.Drawing.Point(283, 24);
            this.crystalButton_LoadConfigFile.Name = "crystalButton_LoadConfigFile";
            this.crystalButton_LoadConfigFile.Size = new System.Drawing.Size(110, 30);
            this.crystalButton_LoadConfigFile.TabIndex = 1;
            this.crystalButton_LoadConfigFile.Text = "加载配置文件";
            this.crystalButton_LoadConfigFile.Transparency = 50;
            this.crystalButton_LoadConfigFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadConfigFile.Click += new System.EventHandler(this.crystalButton_LoadConfigFile_Click);
            // 
            // groupBox_Screen
            // 
            this.groupBox_Screen.Controls.Add(this.label_Cols);
            this.groupBox_Screen.Controls.Add(this.numericUpDown_Cols);
            this.groupBox_Screen.Controls.Add(this.label_Rows);
            this.groupBox_Screen.Controls.Add(this.numericUpDown_Rows);
            this.groupBox_Screen.Location = new System.Drawing.Point(9, 110);
            this.groupBox_Screen.Name = "groupBox_Screen";
            this.groupBox_Screen.Size = new System.Drawing.Size(407, 68);
            this.groupBox_Screen.TabIndex = 2;
            this.groupBox_Screen.TabStop = false;
            this.groupBox_Screen.Text = "屏体";
            // 
            // label_Cols
            // 
            this.label_Cols.Location = new System.Drawing.Point(12, 32);
            this.label_Cols.Name = "label_Cols";
            this.label_Cols.Size = new System.Drawing.Size(80, 20);
            this.label_Cols.TabIndex = 0;
            this.label_Cols.Text = "箱体列数:";
            // 
            // numericUpDown_Cols
            // 
            this.numericUpDown_Cols.Location = new System.Drawing.Point(95, 29);
            this.numericUpDown_Cols.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Cols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Cols.Name = "numericUpDown_Cols";
            this.numericUpDown_Cols.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_Cols.TabIndex = 1;
            this.numericUpDown_Cols.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_Rows
            // 
            this.label_Rows.Location = new System.Drawing.Point(210, 32);
            this.label_Rows.Name = "label_Rows";
            this.label_Rows.Size = new System.Drawing.Size(80, 20);
            this.label_Rows.TabIndex = 2;
            this.label_Rows.Text = "箱体行数:";
            // 
            // numericUpDown_Rows
            // 
            this.numericUpDown_Rows.Location = new System.Drawing.Point(293, 29);
            this.numericUpDown_Rows.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Rows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Rows.Name = "numericUpDown_Rows";
            this.numericUpDown_Rows.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_Rows.TabIndex = 3;
            this.numericUpDown_Rows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_Result
            // 
            this.label_Result.Location = new System.Drawing.Point(12, 186);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(404, 18);
            this.label_Result.TabIndex = 3;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 3;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(58, 210);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Send.TabIndex = 4;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_Advanced
            // 
            this.crystalButton_Advanced.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advanced.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advanced.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advanced.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advanced.ButtonCornorRadius = 3;
            this.crystalButton_Advanced.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advanced.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advanced.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Advanced.IsButtonFoucs = false;
            this.crystalButton_Advanced.Location = new System.Drawing.Point(269, 210);
            this.crystalButton_Advanced.Name = "crystalButton_Advanced";
            this.crystalButton_Advanced.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Advanced.TabIndex = 5;
            this.crystalButton_Advanced.Text = "高级设置";
            this.crystalButton_Advanced.Transparency = 50;
            this.crystalButton_Advanced.UseVisualStyleBackColor = false;
            this.crystalButton_Advanced.Click += new System.EventHandler(this.crystalButton_Advanced_Click);
            // 
            // openFileDialog_ConfigFile
            // 
            this.openFileDialog_ConfigFile.Filter = "rcfgx|*.rcfgx";
            // 
            // Frm_SmartConfigScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 256);
            this.Controls.Add(this.label_CurrentPort);
            this.Controls.Add(this.groupBox_ReceiveCard);
            this.Controls.Add(this.groupBox_Screen);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advanced);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_SmartConfigScreen";
            this.Text = "快速配屏";
            this.groupBox_ReceiveCard.ResumeLayout(false);
            this.groupBox_Screen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Cols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rows)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
