using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择电源：列出所有多功能卡的每一路电源(每卡 POWERCNT 路)，已选的打勾；确定后 SelectedPowerList 为打勾的电源
    /// </summary>
    public class Frm_AllPowerList : Form
    {
        private List<CtrlPowerAddrInfo> _allPowerList = new List<CtrlPowerAddrInfo>();
        private List<CtrlPowerAddrInfo> _selectedPowerList = new List<CtrlPowerAddrInfo>();
        private CheckedListBox checkedListBox_Power;
        private Button button_OK;
        private Button button_Cancel;

        public List<CtrlPowerAddrInfo> SelectedPowerList
        {
            get { return _selectedPowerList; }
        }

        public Frm_AllPowerList(List<CtrlFCAddr> allFCList, List<CtrlPowerAddrInfo> selectedPowerList)
        {
            InitializeComponent();
            foreach (CtrlFCAddr fcAddr in allFCList ?? new List<CtrlFCAddr>())
            {
                for (byte i = 0; i < Nova.FuncCard.UI.StaticValueInfo.POWERCNT; i++)
                {
                    CtrlPowerAddrInfo power = new CtrlPowerAddrInfo();
                    power.FCAddrInfo = (CtrlFCAddr)fcAddr.Clone();
                    power.PowerIndex = i;
                    _allPowerList.Add(power);
                    checkedListBox_Power.Items.Add(MonitorCtrlStaticFunction.GetPowerDetailAddrStr(power),
                        selectedPowerList != null && selectedPowerList.Exists(p => IsSamePower(p, power)));
                }
            }
        }

        private static bool IsSamePower(CtrlPowerAddrInfo a, CtrlPowerAddrInfo b)
        {
            return a != null && a.PowerIndex == b.PowerIndex && a.FCAddrInfo.CommPort == b.FCAddrInfo.CommPort
                && a.FCAddrInfo.FCIsConnectCommPort == b.FCAddrInfo.FCIsConnectCommPort && a.FCAddrInfo.SenderAddr == b.FCAddrInfo.SenderAddr
                && a.FCAddrInfo.PortAddr == b.FCAddrInfo.PortAddr && a.FCAddrInfo.FuncCardAddr == b.FCAddrInfo.FuncCardAddr;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            _selectedPowerList = new List<CtrlPowerAddrInfo>();
            foreach (int index in checkedListBox_Power.CheckedIndices)
            {
                _selectedPowerList.Add(_allPowerList[index]);
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            checkedListBox_Power = new CheckedListBox { Name = "checkedListBox_Power", CheckOnClick = true, Location = new Point(12, 12), Size = new Size(360, 320),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            button_OK = new Button { Name = "button_OK", Text = "确定", Location = new Point(196, 342), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button_Cancel = new Button { Name = "button_Cancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(290, 342), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { checkedListBox_Power, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(384, 376);
            Name = "Frm_AllPowerList";
            Text = "电源列表";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }
    }
}
