using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发送卡页：the sending-card tab of Form_LEDScreenConfig. Through 276's UC_SendCard_Presenter it shows
    /// the sending card's input (DVI) selection, reads it from the card (刷新) and sets it on every
    /// sending card of the port (设置); the presenter's messages show below. Beside it the DVI size
    /// (GraphicsDVIInfo, the object the window saves with the screens). Under it the port backups
    /// (SenderReduInfoList, the list the window's save to hardware sends): a backup pairs a master
    /// sending card's port with a slave one; 添加 and 删除 edit the list.
    /// </summary>
    public class UC_SendCard : UserControl
    {
        private readonly GroupBox groupBox_Input = new GroupBox();
        private readonly Label label_DviSelect = new Label();
        private readonly ComboBox comboBox_DviSelect = new ComboBox();
        private readonly Button button_Refresh = new Button();
        private readonly Button button_Set = new Button();
        private readonly Label label_Message = new Label();
        private readonly GroupBox groupBox_Dvi = new GroupBox();
        private readonly NumericUpDown numericUpDown_DviWidth = new NumericUpDown();
        private readonly NumericUpDown numericUpDown_DviHeight = new NumericUpDown();
        private GraphicsDVIPortInfo _graphicsDVIInfo;
        private bool _isShowingDvi;
        private readonly GroupBox groupBox_Redundancy = new GroupBox();
        private readonly ListBox listBox_Redundancy = new ListBox();
        private readonly NumericUpDown[] numericUpDown_Redundancy = new NumericUpDown[4];
        private readonly Button button_AddRedundancy = new Button();
        private readonly Button button_DeleteRedundancy = new Button();
        private List<SenderRedundancyInfo> _senderReduInfoList;
        private UC_SendCard_Presenter _presenter;
        private ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName;
        private SenderProperty _senderProp;

        public UC_SendCard()
        {
            groupBox_Input.Name = "groupBox_Input";
            groupBox_Input.Text = "输入源";
            groupBox_Input.Location = new System.Drawing.Point(10, 10);
            groupBox_Input.Size = new System.Drawing.Size(420, 95);
            label_DviSelect.Name = "label_DviSelect";
            label_DviSelect.Text = "DVI选择:";
            label_DviSelect.AutoSize = true;
            label_DviSelect.Location = new System.Drawing.Point(15, 28);
            comboBox_DviSelect.Name = "comboBox_DviSelect";
            comboBox_DviSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_DviSelect.DisplayMember = "Name";
            comboBox_DviSelect.Location = new System.Drawing.Point(100, 25);
            comboBox_DviSelect.Size = new System.Drawing.Size(180, 20);
            button_Refresh.Name = "button_Refresh";
            button_Refresh.Text = "刷新";
            button_Refresh.Location = new System.Drawing.Point(100, 58);
            button_Refresh.Size = new System.Drawing.Size(80, 26);
            button_Refresh.Click += (sender, e) => { if (Presenter != null) Presenter.RefreshHDMISetting(); };
            button_Set.Name = "button_Set";
            button_Set.Text = "设置";
            button_Set.Location = new System.Drawing.Point(200, 58);
            button_Set.Size = new System.Drawing.Size(80, 26);
            button_Set.Click += button_Set_Click;
            label_Message.Name = "label_Message";
            label_Message.AutoSize = true;
            label_Message.Location = new System.Drawing.Point(15, 115);
            groupBox_Input.Controls.AddRange(new System.Windows.Forms.Control[] { label_DviSelect, comboBox_DviSelect, button_Refresh, button_Set });
            groupBox_Dvi.Name = "groupBox_Dvi";
            groupBox_Dvi.Text = "DVI信息";
            groupBox_Dvi.Location = new System.Drawing.Point(440, 10);
            groupBox_Dvi.Size = new System.Drawing.Size(230, 95);
            string[] dviTitles = { "宽度:", "高度:" };
            NumericUpDown[] dviSizes = { numericUpDown_DviWidth, numericUpDown_DviHeight };
            for (int i = 0; i < dviSizes.Length; i++)
            {
                dviSizes[i].Name = i == 0 ? "numericUpDown_DviWidth" : "numericUpDown_DviHeight";
                dviSizes[i].Maximum = ushort.MaxValue;
                dviSizes[i].Location = new System.Drawing.Point(70, 25 + i * 33);
                dviSizes[i].Size = new System.Drawing.Size(80, 21);
                dviSizes[i].ValueChanged += numericUpDown_Dvi_ValueChanged;
                groupBox_Dvi.Controls.AddRange(new System.Windows.Forms.Control[] { new Label() { Text = dviTitles[i], AutoSize = true, Location = new System.Drawing.Point(15, 28 + i * 33) }, dviSizes[i] });
            }

            groupBox_Redundancy.Name = "groupBox_Redundancy";
            groupBox_Redundancy.Text = "网口备份";
            groupBox_Redundancy.Location = new System.Drawing.Point(10, 140);
            groupBox_Redundancy.Size = new System.Drawing.Size(560, 230);
            listBox_Redundancy.Name = "listBox_Redundancy";
            listBox_Redundancy.Location = new System.Drawing.Point(15, 25);
            listBox_Redundancy.Size = new System.Drawing.Size(530, 130);
            string[] titles = { "主发送卡:", "主网口:", "备发送卡:", "备网口:" };
            for (int i = 0; i < numericUpDown_Redundancy.Length; i++)
            {
                Label title = new Label() { Text = titles[i], AutoSize = true, Location = new System.Drawing.Point(15 + i * 130, 168) };
                numericUpDown_Redundancy[i] = new NumericUpDown()
                {
                    Name = "numericUpDown_Redundancy" + i,
                    Minimum = 1,
                    Maximum = 255,
                    Location = new System.Drawing.Point(80 + i * 130, 165),
                    Size = new System.Drawing.Size(55, 21)
                };
                groupBox_Redundancy.Controls.AddRange(new System.Windows.Forms.Control[] { title, numericUpDown_Redundancy[i] });
            }
            button_AddRedundancy.Name = "button_AddRedundancy";
            button_AddRedundancy.Text = "添加";
            button_AddRedundancy.Location = new System.Drawing.Point(15, 195);
            button_AddRedundancy.Size = new System.Drawing.Size(80, 26);
            button_AddRedundancy.Click += button_AddRedundancy_Click;
            button_DeleteRedundancy.Name = "button_DeleteRedundancy";
            button_DeleteRedundancy.Text = "删除";
            button_DeleteRedundancy.Location = new System.Drawing.Point(110, 195);
            button_DeleteRedundancy.Size = new System.Drawing.Size(80, 26);
            button_DeleteRedundancy.Click += button_DeleteRedundancy_Click;
            groupBox_Redundancy.Controls.AddRange(new System.Windows.Forms.Control[] { listBox_Redundancy, button_AddRedundancy, button_DeleteRedundancy });
            Controls.AddRange(new System.Windows.Forms.Control[] { groupBox_Input, groupBox_Dvi, label_Message, groupBox_Redundancy });
        }

        #region DVI信息
        /// <summary>
        /// The DVI size of GraphicsDVIInfo; none handed in leaves the group disabled.
        /// </summary>
        private void ShowDviInfo()
        {
            groupBox_Dvi.Enabled = _graphicsDVIInfo != null;
            if (_graphicsDVIInfo == null)
            {
                return;
            }
            _isShowingDvi = true;
            numericUpDown_DviWidth.Value = _graphicsDVIInfo.GraphicsWidth;
            numericUpDown_DviHeight.Value = _graphicsDVIInfo.GraphicsHeight;
            _isShowingDvi = false;
        }

        /// <summary>
        /// The size edited goes into GraphicsDVIInfo, which the window's save to hardware writes.
        /// </summary>
        private void numericUpDown_Dvi_ValueChanged(object sender, EventArgs e)
        {
            if (_isShowingDvi || _graphicsDVIInfo == null)
            {
                return;
            }
            _graphicsDVIInfo.GraphicsWidth = (ushort)numericUpDown_DviWidth.Value;
            _graphicsDVIInfo.GraphicsHeight = (ushort)numericUpDown_DviHeight.Value;
        }
        #endregion

        #region 网口备份
        private static string RedundancyText(SenderRedundancyInfo info)
        {
            return string.Format("发送卡{0}-网口{1} → 发送卡{2}-网口{3}", info.MasterSenderIndex + 1, info.MasterPortIndex + 1,
                info.SlaveSenderIndex + 1, info.SlavePortIndex + 1);
        }

        private void ShowRedundancy()
        {
            listBox_Redundancy.Items.Clear();
            if (_senderReduInfoList != null)
            {
                listBox_Redundancy.Items.AddRange(_senderReduInfoList.Select(RedundancyText).Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// 添加：a backup of the master port by the slave port (numbers from 1), unless the list holds it
        /// already; the window's save to hardware sends the list.
        /// </summary>
        private void button_AddRedundancy_Click(object sender, EventArgs e)
        {
            if (_senderReduInfoList == null)
            {
                return;
            }
            SenderRedundancyInfo info = new SenderRedundancyInfo((byte)(numericUpDown_Redundancy[0].Value - 1), (byte)(numericUpDown_Redundancy[1].Value - 1),
                (byte)(numericUpDown_Redundancy[2].Value - 1), (byte)(numericUpDown_Redundancy[3].Value - 1));
            if (!_senderReduInfoList.Contains(info))
            {
                _senderReduInfoList.Add(info);
            }
            ShowRedundancy();
        }

        private void button_DeleteRedundancy_Click(object sender, EventArgs e)
        {
            if (_senderReduInfoList == null || listBox_Redundancy.SelectedIndex < 0)
            {
                return;
            }
            _senderReduInfoList.RemoveAt(listBox_Redundancy.SelectedIndex);
            ShowRedundancy();
        }
        #endregion

        public bool CanProccessChangedEvent { get; set; }

        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get { return _graphicsDVIInfo; }
            set
            {
                _graphicsDVIInfo = value;
                ShowDviInfo();
            }
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                _presenter = null;
            }
        }

        /// <summary>
        /// 发送卡页的控制器：made for the port and proxy the form hands the page.
        /// </summary>
        private UC_SendCard_Presenter Presenter
        {
            get
            {
                if (_presenter == null && _serverProxy != null && !string.IsNullOrEmpty(_selectedPortName))
                {
                    _presenter = new UC_SendCard_Presenter(_serverProxy, _selectedPortName, this);
                    _presenter.MessageOccurEvent += (sender, e) => ShowMessage(e.Message);
                    _presenter.PropertyChanged += (sender, e) => ShowDviSelect();
                    _presenter.SenderProp = _senderProp;
                    comboBox_DviSelect.Items.Clear();
                    comboBox_DviSelect.Items.AddRange(_presenter.GetDviSelectedModeList().Cast<object>().ToArray());
                    ShowDviSelect();
                }
                return _presenter;
            }
        }

        private void ShowDviSelect()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ShowDviSelect));
                return;
            }
            comboBox_DviSelect.SelectedItem = comboBox_DviSelect.Items.Cast<ComboBoxDataSet>().FirstOrDefault(i => Equals(i.Data, _presenter.DviSelect));
        }

        private void ShowMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(ShowMessage), message);
                return;
            }
            label_Message.Text = message;
        }

        /// <summary>
        /// 设置：the chosen input is sent to the port's sending cards.
        /// </summary>
        private void button_Set_Click(object sender, EventArgs e)
        {
            ComboBoxDataSet item = comboBox_DviSelect.SelectedItem as ComboBoxDataSet;
            if (Presenter == null || item == null)
            {
                return;
            }
            label_Message.Text = "";
            Presenter.DviSelect = (DviSelectMode)item.Data;
            Presenter.SendHDMISetting();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Presenter != null)
            {
                ShowDviSelect();
            }
        }

        /// <summary>
        /// 冗余信息已发送到硬件，等待固化
        /// </summary>
        public bool IsSentReduInfo { get; set; }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                _presenter = null;
            }
        }

        public SenderProperty SenderProp
        {
            get { return _senderProp; }
            set
            {
                _senderProp = value;
                if (_presenter != null)
                {
                    _presenter.SenderProp = value;
                }
            }
        }

        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            set
            {
                _senderReduInfoList = value;
                ShowRedundancy();
            }
        }

        /// <summary>
        /// 返回出厂设置已被硬件接受：the page's sender values no longer match the hardware
        /// until they are read again, and nothing is waiting to be saved.
        /// </summary>
        public void SetReturnFactory()
        {
            IsSentReduInfo = false;
        }

        /// <summary>
        /// 清除冗余信息：the hardware redundancy data was cleared, so the page's list is emptied.
        /// </summary>
        public void ClearReduInfo()
        {
            if (SenderReduInfoList != null)
            {
                SenderReduInfoList.Clear();
            }
            IsSentReduInfo = false;
            ShowRedundancy();
        }

        /// <summary>
        /// 刷新音频界面：called as the tab is shown, so the page shows the DVI info as it is now (the port
        /// dialog reads it from the card into the same object) rather than as it was handed in.
        /// </summary>
        public void AudioUIRefresh()
        {
            ShowDviInfo();
        }
    }
}
