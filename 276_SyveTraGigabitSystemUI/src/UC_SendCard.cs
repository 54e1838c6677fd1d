using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发送卡页：the sending-card tab of Form_LEDScreenConfig. It shows the graphics (DVI) resolution
    /// the form hands it (GraphicsDVIInfo, read from the sending card with the screen info) and writes
    /// a change back into it, which the form's save to hardware sends with the screen info.
    /// </summary>
    public class UC_SendCard : UserControl
    {
        private readonly GroupBox groupBox_Resolution = new GroupBox();
        private readonly Label label_Width = new Label();
        private readonly Label label_Height = new Label();
        private readonly NumericUpDown numericUpDown_Width = new NumericUpDown();
        private readonly NumericUpDown numericUpDown_Height = new NumericUpDown();
        private GraphicsDVIPortInfo _graphicsDVIInfo;
        private bool _isRefreshing;

        public UC_SendCard()
        {
            groupBox_Resolution.Name = "groupBox_Resolution";
            groupBox_Resolution.Text = "分辨率";
            groupBox_Resolution.Location = new System.Drawing.Point(10, 10);
            groupBox_Resolution.Size = new System.Drawing.Size(300, 90);
            label_Width.Name = "label_Width";
            label_Width.Text = "宽度:";
            label_Width.Location = new System.Drawing.Point(15, 28);
            label_Width.AutoSize = true;
            numericUpDown_Width.Name = "numericUpDown_Width";
            numericUpDown_Width.Location = new System.Drawing.Point(90, 25);
            label_Height.Name = "label_Height";
            label_Height.Text = "高度:";
            label_Height.Location = new System.Drawing.Point(15, 58);
            label_Height.AutoSize = true;
            numericUpDown_Height.Name = "numericUpDown_Height";
            numericUpDown_Height.Location = new System.Drawing.Point(90, 55);
            foreach (NumericUpDown n in new[] { numericUpDown_Width, numericUpDown_Height })
            {
                n.Minimum = 0;
                n.Maximum = ushort.MaxValue;
                n.Size = new System.Drawing.Size(120, 21);
                n.ValueChanged += numericUpDown_Resolution_ValueChanged;
            }
            groupBox_Resolution.Controls.AddRange(new System.Windows.Forms.Control[] { label_Width, numericUpDown_Width, label_Height, numericUpDown_Height });
            Controls.Add(groupBox_Resolution);
        }

        public bool CanProccessChangedEvent { get; set; }

        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get { return _graphicsDVIInfo; }
            set
            {
                _graphicsDVIInfo = value;
                RefreshResolution();
            }
        }

        /// <summary>
        /// 显示当前DVI分辨率
        /// </summary>
        private void RefreshResolution()
        {
            groupBox_Resolution.Enabled = _graphicsDVIInfo != null;
            if (_graphicsDVIInfo == null)
            {
                return;
            }
            _isRefreshing = true;
            numericUpDown_Width.Value = _graphicsDVIInfo.GraphicsWidth;
            numericUpDown_Height.Value = _graphicsDVIInfo.GraphicsHeight;
            _isRefreshing = false;
        }

        private void numericUpDown_Resolution_ValueChanged(object sender, System.EventArgs e)
        {
            if (_isRefreshing || _graphicsDVIInfo == null)
            {
                return;
            }
            _graphicsDVIInfo.GraphicsWidth = (ushort)numericUpDown_Width.Value;
            _graphicsDVIInfo.GraphicsHeight = (ushort)numericUpDown_Height.Value;
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                RefreshResolution();
            }
        }

        /// <summary>
        /// 冗余信息已发送到硬件，等待固化
        /// </summary>
        public bool IsSentReduInfo { get; set; }

        public ProRudeSetType ProRudeSetTypes { get; set; }

        public ScanBoardProperty ScanBoardProp { get; set; }

        public string SelectedPortName { get; set; }

        public string SenderFrame { get; set; }

        public SenderProperty SenderProp { get; set; }

        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }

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
        }

        /// <summary>
        /// 刷新音频界面：redraws the page when it is shown again.
        /// </summary>
        public void AudioUIRefresh()
        {
            Refresh();
        }
    }
}
