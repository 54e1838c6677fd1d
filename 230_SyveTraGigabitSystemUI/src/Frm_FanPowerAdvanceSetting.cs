using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 风扇/电源个数高级设置：一个显示屏的每张接收卡分别设置个数(0..MaxCount)，
    /// 键为"通讯口-发送卡-网口-接收卡"(与MonitorConfigInfoConvert的键相同)，未设置的卡取统一个数
    /// </summary>
    public class Frm_FanPowerAdvanceSetting : Form
    {
        private const char AddrSeperate = '-';
        private SettingCommInfo _commInfo;
        private List<string> _scanBdAddrList = new List<string>();
        private SerializableDictionary<string, byte> _curAllSettingDic = new SerializableDictionary<string, byte>();
        private DataGridView dataGridView_Setting;
        private Button button_OK;
        private Button button_Cancel;

        /// <summary>
        /// 确定后各接收卡的个数
        /// </summary>
        public SerializableDictionary<string, byte> CurAllSettingDic
        {
            get { return _curAllSettingDic; }
        }

        public Frm_FanPowerAdvanceSetting(PhysicalDisplayInfo physicalDisplayInfo, SerializableDictionary<string, byte> settingDic, SettingCommInfo commInfo)
        {
            _commInfo = commInfo ?? new SettingCommInfo();
            InitializeComponent();
            Text = _commInfo.TypeStr;
            if (_commInfo.IconImage is Bitmap)
            {
                Icon = Icon.FromHandle(((Bitmap)_commInfo.IconImage).GetHicon());
            }
            DataGridViewComboBoxColumn countColumn = (DataGridViewComboBoxColumn)dataGridView_Setting.Columns[1];
            for (int count = 0; count <= _commInfo.MaxCount; count++)
            {
                countColumn.Items.Add(count.ToString());
            }
            if (physicalDisplayInfo == null || physicalDisplayInfo.LedInfoDic == null)
            {
                return;
            }
            foreach (string commPort in physicalDisplayInfo.LedInfoDic.Keys)
            {
                foreach (ILEDDisplayInfo ledInfo in physicalDisplayInfo.LedInfoDic[commPort] ?? new List<ILEDDisplayInfo>())
                {
                    for (int i = 0; ledInfo != null && i < ledInfo.ScannerCount; i++)
                    {
                        ScanBoardRegionInfo region = ledInfo[i];
                        if (region == null || region.SenderIndex == byte.MaxValue)
                        {
                            continue;
                        }
                        string addr = commPort + AddrSeperate + region.SenderIndex + AddrSeperate + region.PortIndex + AddrSeperate + region.ConnectIndex;
                        if (_scanBdAddrList.Contains(addr))
                        {
                            continue;
                        }
                        byte count = _commInfo.SameCount;
                        if (settingDic != null && settingDic.ContainsKey(addr) && settingDic[addr] <= _commInfo.MaxCount)
                        {
                            count = settingDic[addr];
                        }
                        _scanBdAddrList.Add(addr);
                        dataGridView_Setting.Rows.Add(commPort + AddrSeperate + StaticValueInfo.SenderName + " " + (region.SenderIndex + 1)
                            + AddrSeperate + StaticValueInfo.SenderPortName + " " + (region.PortIndex + 1) + AddrSeperate + (region.ConnectIndex + 1),
                            count.ToString());
                    }
                }
            }
        }

        public void UpdateFont(Font font)
        {
            if (font != null)
            {
                Font = font;
            }
        }

        public void UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            dataGridView_Setting.EndEdit();
            _curAllSettingDic = new SerializableDictionary<string, byte>();
            for (int i = 0; i < _scanBdAddrList.Count; i++)
            {
                _curAllSettingDic.Add(_scanBdAddrList[i], Convert.ToByte(dataGridView_Setting.Rows[i].Cells[1].Value));
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            dataGridView_Setting = new DataGridView { Name = "dataGridView_Setting", Location = new Point(12, 12), Size = new Size(420, 340),
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            dataGridView_Setting.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column_ScanBoard", HeaderText = "接收卡", ReadOnly = true, FillWeight = 70 });
            dataGridView_Setting.Columns.Add(new DataGridViewComboBoxColumn { Name = "Column_Count", HeaderText = "个数", FillWeight = 30 });
            button_OK = new Button { Name = "button_OK", Text = "确定", Location = new Point(256, 362), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button_Cancel = new Button { Name = "button_Cancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(350, 362), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { dataGridView_Setting, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(444, 396);
            Name = "Frm_FanPowerAdvanceSetting";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }
    }
}
