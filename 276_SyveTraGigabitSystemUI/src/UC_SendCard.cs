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
    public partial class UC_SendCard : UserControl
    {
        private GraphicsDVIPortInfo _graphicsDVIInfo;
        private bool _isShowingDvi;
        private List<SenderRedundancyInfo> _senderReduInfoList;
        private UC_SendCard_Presenter _presenter;
        private ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName;
        private SenderProperty _senderProp;

        public UC_SendCard()
        {
            InitializeComponent();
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
        private void crystalButton_AddRedundancy_Click(object sender, EventArgs e)
        {
            if (_senderReduInfoList == null)
            {
                return;
            }
            SenderRedundancyInfo info = new SenderRedundancyInfo((byte)(numericUpDown_MasterSender.Value - 1), (byte)(numericUpDown_MasterPort.Value - 1),
                (byte)(numericUpDown_SlaveSender.Value - 1), (byte)(numericUpDown_SlavePort.Value - 1));
            if (!_senderReduInfoList.Contains(info))
            {
                _senderReduInfoList.Add(info);
            }
            ShowRedundancy();
        }

        private void crystalButton_DeleteRedundancy_Click(object sender, EventArgs e)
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
                    comboBox_DviSelect.Items.AddRange(_presenter.GetDviSelectedModeList(CustomTransform.ModelIdToNSCarType(_senderProp.ModalID)).Cast<object>().ToArray());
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
        /// 刷新：the input selection is read from the port's sending cards.
        /// </summary>
        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            if (Presenter != null)
            {
                Presenter.RefreshHDMISetting();
            }
        }

        /// <summary>
        /// 设置：the chosen input is sent to the port's sending cards.
        /// </summary>
        private void crystalButton_Set_Click(object sender, EventArgs e)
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

        public ProRudeSetType ProRudeSetTypes { get; set; }

        public ScanBoardProperty ScanBoardProp { get; set; }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                _presenter = null;
            }
        }

        public string SenderFrame { get; set; }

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

        public Dictionary<byte, bool> SenderSerdesPortInfoDic { get; set; }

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
