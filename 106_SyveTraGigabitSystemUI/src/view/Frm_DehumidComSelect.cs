/*
 * A WinForms dialog that lets the user pick a system-controller communication port and then opens
 * the next dehumidification window for that port. The host fills in ServerProxy, IsSupportDehumid
 * and AllCommPortLedDisplayDic. Setting AllCommPortLedDisplayDic rebuilds the port list from the
 * proxy's equipment table and keeps only system controllers, so ServerProxy has to be set first.
 * The combo box is owner-drawn: it greys out ports that IsSupportDehumid marks unsupported, and
 * selecting such a port clears the text. On Next, the form builds receive and send services for
 * the chosen port and checks whether any sender is already dehumidifying. It then shows either the
 * start window (after turning off smart brightness) or the strategy main window, and closes.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.GigabitSystem.UI.src.service;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.src.view
{
    /// <summary>
    /// 箱体除湿功能入口选择界面。
    /// 1.当没有被选择的系统控制器或没有系统控制时点击打开将给出打开失败信息；
    /// 2.当有多个系统控制器时，需要选择对应的控制器；
    /// 3.当选择好控制器并已经建立连接时跳转到除湿策略管理界面，否则给出提示信息。
    /// </summary>
    public class Frm_DehumidComSelect : Form
    {
        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="langFileName">语言包名称</param>
        /// <param name="proxyLangName">通讯语言包名称</param>
        public Frm_DehumidComSelect(string langFileName, string proxyLangName)
        {
            // InitializeComponent must run first so that the controls exist for the language
            // update and the combo box settings below.
            InitializeComponent();

            //设置双缓存，防止刷新过快时闪烁
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //加载语言资源
            UpdateLanguage(langFileName, proxyLangName);

            // OwnerDrawFixed is what makes the combo box raise DrawItem, so myCombo_DrawItem
            // decides each row's colours. DropDownList limits the text to existing items.
            comboBox_SerilPort.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_SerilPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_SerilPort.DrawItem += new DrawItemEventHandler(myCombo_DrawItem);
                        
        }

        #endregion

        #region 公共接口属性

        /// <summary>
        /// 获取或设置运维服务代理实例
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                // Setting the proxy also refreshes HWCardType and SenderProp.SN for the current
                // port when the table contains it. The assigned value must not be null, because
                // its table is read immediately.
                if (_serverProxy.EquipmentTable.ContainsKey(this.SelectedPortName))
                {
                    int moduleID = _serverProxy.EquipmentTable[this.SelectedPortName].ModuleID;
                    HWCardType   = CustomTransform.ModelIdToNSCarType(moduleID);
                    SenderProp.SN = _serverProxy.EquipmentTable[this.SelectedPortName].FirstSenderSN;
                }
            }
        }

        /// <summary>
        /// 设备接口
        /// </summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfo { get; set; }

        /// <summary>
        /// 获取或设置扫描板属性信息
        /// </summary>
        [Browsable(false)]
        public ScanBoardProperty ScanBoardProp { get; set; }

        /// <summary>
        /// 芯片Build-in信息（不同产品的发送盒可能不同，所以按接口传入来进行处理，不能按产品型号列表数据来处理）
        /// </summary>
        [Browsable(false)] 
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }

        /// <summary>
        /// 显卡DVI接口信息
        /// </summary>
        [Browsable(false)]
        public GraphicsDVIPortInfo GraphicsDVIInfo { get; set; }

        public enum SendSysConfigRes
        {
            Success,
            ScanBdInfoError,
            ScreenInfoError,
            ReduInforError,
            FrameRateError
        }
        public SendSysConfigRes SendSysCfgRes { get; set; }

        /// <summary>
        /// 获取或设置其他通信口（除系监控控制器、非ns系列其它连接控制器)的显示状态对象容器
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set 
            { 
                _allCommPortLedDisplayDic = value;
                //更新通讯口下拉列表
                if (this._serverProxy != null)
                {
                    // The port list is built from the proxy's equipment table, not from the
                    // dictionary assigned here. With no proxy, the list is left untouched.
                    comboBox_SerilPort.Items.Clear();
                    // Holding EquimentObject while copying the keys and reading module IDs keeps
                    // this pass in step with any other code that takes the same lock.
                    lock (_serverProxy.EquimentObject)
                    {
                        int portCount = this._serverProxy.EquipmentTable.Keys.Count;
                        string[] tmpKey = new string[portCount];
                        _serverProxy.EquipmentTable.Keys.CopyTo(tmpKey, 0);
                        for (int i = 0; i < tmpKey.Length; i++)
                        {
                            // Only ports whose module ID CustomTransform classes as a system
                            // controller are listed.
                            if (CustomTransform.IsSystemController(_serverProxy.EquipmentTable[tmpKey[i]].ModuleID))
                            {
                                comboBox_SerilPort.Items.Add(tmpKey[i]);
                            }
                        }
                    }
                    if (comboBox_SerilPort.Items.Count > 0)
                    {
                        // A blank first entry is added only when at least one port was found,
                        // which gives an "unselected" choice. An empty list stays empty.
                        comboBox_SerilPort.Items.Insert(0, "");
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置发送卡冗余信息列表
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic { get; set; }

        /// <summary>
        /// 发送卡冗余信息列表
        /// </summary>
        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; } = new List<SenderRedundancyInfo>();

        /// <summary>
        /// 发送卡调制方式信息列表
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic { get; set; }

        /// <summary>
        /// 发送卡调制方式信息列表
        /// </summary>
        [Browsable(false)]
        public List<SenderModulationInfo> SenderModulationInfoList { get; set; } = new List<SenderModulationInfo>();

        /// <summary>
        /// 获取或设置当前操作的通讯口
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName { get; set; } = String.Empty;

        /// <summary>
        /// 当前操作通信口
        /// </summary>
        public string CurrentSelectSerialPort
        {
            // This is the live combo text, which the selection handler may reset to empty for an
            // unsupported port.
            get { return this.comboBox_SerilPort.Text; }
        }

        /// <summary>
        /// 发送卡属性模型
        /// </summary>
        [Browsable(false)]
        public SenderProperty SenderProp { get; set; } = new SenderProperty();

        /// <summary>
        /// 发送卡属性模型列表
        /// </summary>
        public Dictionary<string, SenderProperty> SenderPropDict { get; set; } = new Dictionary<string, SenderProperty>();


        /// <summary>
        /// 发送卡硬件类型
        /// </summary>
        [Browsable(false)]
        public NSCardType HWCardType { get; set; } = NSCardType.TalreRexCardC01;

        /// <summary>
        /// 各通信口是否支持箱体除湿，键为通信口名
        /// </summary>
        public Dictionary<string, bool> IsSupportDehumid
        {
            get;
            set;
        } = new Dictionary<string, bool>();

        /// <summary>
        /// 获取通讯口数据是否变化
        /// </summary>
        public bool IsAllCommInfoChanged
        {
            get { return this._isAllCommInfoChanged; }
        }
        #endregion

         #region 公共接口方法

        /// <summary>
        /// 更新窗口内化语言。
        /// </summary>
        /// <param name="langFileName">语言包名称</param>
        /// <param name="proxyLangName">通讯语言包名称</param>
        /// <returns>执行成功返回true，否则返回false</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //加载语言资源
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Loads this form's section of the language file into _hsLangTable. That field is
            // static, so every instance of this form shares the last table loaded.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_DehumidComSelect", out _hsLangTable);

            // The file names are kept so that the child windows opened by Next use the same
            // language files.
            LanFileName = langFileName;
            ProxyLangName = proxyLangName;
            return true;
        }
        #endregion

        #region 私有变量

        /// <summary>
        /// 声明一个与通讯口对应的对象图片集合
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;


        /// <summary>
        /// 获取或设置所有通信口的变化标识。
        /// </summary>
        private bool _isAllCommInfoChanged;
        /// <summary>
        /// 运维服务代理。
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// 语言类型哈希表。
        /// </summary>
        private static Hashtable _hsLangTable = null;

        private string LanFileName = "";
        private string ProxyLangName = "";
        #endregion

        #region 界面事件函数
        /// <summary>
        /// 点击下一步操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_NextStep_Click(object sender, EventArgs e)
        {
            //判断通讯端口是否填写正确
            string promptInfo = string.Empty;
            // Empty text stops the step here. This includes the blank first entry and a port
            // cleared as unsupported. DialogResult None keeps the dialog open.
            if (string.IsNullOrEmpty(comboBox_SerilPort.Text))
            {
                this.DialogResult = DialogResult.None;
                if (!CustomTransform.GetLanguageString("ShouldSelPort", _hsLangTable, out promptInfo))
                {
                    // This is the fallback prompt used when the language table has no
                    // ShouldSelPort entry.
                    promptInfo = "请选择当前操作通信口！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, promptInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // The services use SelectedPortName, which the selection handler sets from the combo
            // text.
            receiveFromSenderService = new ReceiveFromSenderService(this._serverProxy, this.SelectedPortName);
            sendToSenderService = new SendDataToSenderService(this._serverProxy, this.SelectedPortName);
            // This indexer lookup assumes the port is in the equipment table. EquipTypeCount is
            // passed as the number of senders to check.
            int IdOfSenders = this._serverProxy.EquipmentTable[this.SelectedPortName].EquipTypeCount;
            this.comboBox_SerilPort.Enabled = true;
            //先判断该发送卡是否正在除湿，是则进入截图确认界面，否则进入除湿策略管理界面
            if (receiveFromSenderService.IsDehumiding(IdOfSenders))
            {
                // Smart brightness is switched off on the port's first sender before the start
                // window opens.
                sendToSenderService.SetIsEnableSmartBright(this._serverProxy.EquipmentTable[this.SelectedPortName].FirstSenderSN, false);
                dehumidStart = new Frm_DehumidStart(this.ServerProxy, this.SelectedPortName);
                dehumidStart.UpdateLanguage(LanFileName, ProxyLangName);
                dehumidStart.StartPosition = FormStartPosition.CenterScreen;
                dehumidStart.ShowDialog();
                // ShowDialog blocks until the child closes. A form shown modally is not disposed
                // on close, so it is disposed here explicitly.
                dehumidStart.Dispose();
            }
            else
            {
                this.dehumidificationStrategyMain = new Frm_DehumidificationStrategyMain(_serverProxy, SelectedPortName,LanFileName,ProxyLangName);
                // The using block disposes the strategy window after its modal session ends.
                using (dehumidificationStrategyMain)
                {
                    dehumidificationStrategyMain.UpdateLanguage(LanFileName, ProxyLangName);
                    dehumidificationStrategyMain.StartPosition = FormStartPosition.CenterScreen;
                    dehumidificationStrategyMain.ShowDialog();
                }
                
            }
            // Whichever child window was shown, this dialog closes once that window returns.
            this.Close();
        }

        /// <summary>
        /// 下拉控件选择改变事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The working port is taken from the combo text before validation, so it can briefly
            // be an unsupported port that is cleared further down.
            this.SelectedPortName = comboBox_SerilPort.Text;
            // SenderProp switches to the port's own object only when the dictionary has one.
            // Otherwise a new object is used and receives the SN below.
            if (this.SenderPropDict != null
                && this.SenderPropDict.ContainsKey(this.SelectedPortName))
            {
                this.SenderProp = this.SenderPropDict[this.SelectedPortName];
            }
            else
            {
                this.SenderProp = new SenderProperty();
            }
            //对于拼接的设备，获取SN号的方式不同，如果是多设备连接需要通过设置第一个发送卡序列号
            if (_serverProxy.EquipmentTable.ContainsKey(this.SelectedPortName))
            {
                // This refreshes HWCardType and the SN in the same way as the ServerProxy setter.
                // A port missing from the table leaves HWCardType unchanged and a freshly created
                // SenderProp without an SN.
                int moduleID = _serverProxy.EquipmentTable[this.SelectedPortName].ModuleID;
                HWCardType = CustomTransform.ModelIdToNSCarType(moduleID);
                SenderProp.SN = _serverProxy.EquipmentTable[this.SelectedPortName].FirstSenderSN;
            }
            if (comboBox_SerilPort.SelectedIndex >= 0)
            {
                string currentSelect = comboBox_SerilPort.Items[comboBox_SerilPort.SelectedIndex].ToString();
                if (currentSelect != "")
                {
                    // A port is rejected when IsSupportDehumid is null or empty, lacks the port,
                    // or maps it to false. Clearing the text then makes Next show the select-port
                    // prompt.
                    if (this.IsSupportDehumid == null || IsSupportDehumid.Count == 0 || !IsSupportDehumid.ContainsKey(currentSelect) || !IsSupportDehumid[currentSelect])
                    {
                        comboBox_SerilPort.Text = "";
                    }
                }
            }
        }
        #region 重绘串口列表
        /// <summary>
        /// Paints one combo row. Supported ports are drawn in black with the normal highlight.
        /// Unsupported ports are drawn in grey on the window background even when selected, so they
        /// never look chosen.
        /// </summary>
        private void myCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index below zero has no item to draw.
            if (e.Index < 0)
            {
                return;
            }
            string text = ((ComboBox)sender).Items[e.Index].ToString();
            Rectangle r = e.Bounds;
            // The blank entry and ports with no support entry return before any background is
            // filled, so nothing is painted for them.
            if (text == "" || IsSupportDehumid == null || IsSupportDehumid.Count == 0 || !IsSupportDehumid.ContainsKey(text))
            {
                return;
            }

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                if (IsSupportDehumid[text])
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, r);
                }
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, r);
            }
            // A regular-style copy of the combo font is created for every painted row but used
            // only for grey rows, and it is disposed at the end.
            Font ft = new Font(((ComboBox)sender).Font, FontStyle.Regular);
            if (!IsSupportDehumid[text])
            {
                e.Graphics.DrawString(text, ft, Brushes.Gray, r.X, r.Y);
            }
            else
            {
                e.Graphics.DrawString(text, ((ComboBox)sender).Font, Brushes.Black, r.X, r.Y);
            }
            ft.Dispose();
        }
        #endregion

        /// <summary>
        /// 关闭操作
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel as the dialog result before closing, so a caller using ShowDialog can
            // tell that no port was confirmed.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 私有变量

        /// <summary>
        /// These child windows and services are created anew on each Next click that passes the
        /// port check.
        /// </summary>
        private Frm_DehumidificationStrategyMain dehumidificationStrategyMain;
        private Frm_DehumidStart dehumidStart;
        private ReceiveFromSenderService receiveFromSenderService;
        private SendDataToSenderService sendToSenderService;
        #endregion

        #region 窗体设计

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox_ComSelect;
        private System.Windows.Forms.Label label_CurrentSerialPort;
        private System.Windows.Forms.ComboBox comboBox_SerilPort;
        private Nova.Control.CrystalButton crystalButton_NextStep;
        private Nova.Control.CrystalButton crystalButton_cancel;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_ComSelect = new System.Windows.Forms.GroupBox();
            this.comboBox_SerilPort = new System.Windows.Forms.ComboBox();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.crystalButton_NextStep = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.groupBox_ComSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ComSelect
            // 
            this.groupBox_ComSelect.Controls.Add(this.comboBox_SerilPort);
            this.groupBox_ComSelect.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox_ComSelect.Location = new System.Drawing.Point(9, 12);
            this.groupBox_ComSelect.Name = "groupBox_ComSelect";
            this.groupBox_ComSelect.Size = new System.Drawing.Size(407, 68);
            this.groupBox_ComSelect.TabIndex = 1;
            this.groupBox_ComSelect.TabStop = false;
            this.groupBox_ComSelect.Text = "通信口选择";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(116, 31);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(267, 20);
            this.comboBox_SerilPort.TabIndex = 3;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(12, 34);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(112, 20);
            this.label_CurrentSerialPort.TabIndex = 2;
            this.label_CurrentSerialPort.Text = "当前操作通信口:";
            // 
            // crystalButton_NextStep
            // 
            this.crystalButton_NextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_NextStep.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_NextStep.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_NextStep.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_NextStep.ButtonCornorRadius = 3;
            this.crystalButton_NextStep.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_NextStep.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_NextStep.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_NextStep.IsButtonFoucs = false;
            this.crystalButton_NextStep.Location = new System.Drawing.Point(58, 90);
            this.crystalButton_NextStep.Name = "crystalButton_NextStep";
            this.crystalButton_NextStep.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_NextStep.TabIndex = 4;
            this.crystalButton_NextStep.Text = "下一步";
            this.crystalButton_NextStep.Transparency = 50;
            this.crystalButton_NextStep.UseVisualStyleBackColor = false;
            this.crystalButton_NextStep.Click += new System.EventHandler(this.crystalButton_NextStep_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(269, 90);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_cancel.TabIndex = 5;
            this.crystalButton_cancel.Text = "关闭";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // Frm_DehumidComSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 136);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_NextStep);
            this.Controls.Add(this.groupBox_ComSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DehumidComSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "箱体除湿";
            this.groupBox_ComSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
       
    }
}
