using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.ChipChannel
{
    /// <summary>
    /// 芯片抽通道表：每行一个驱动芯片，每个勾选框一个芯片输出通道，勾选表示该通道在用。
    /// 表的大小为 IcNumber 行 × IcChannelNumber 列，改变任何一个都会重排表格，原有位置的勾选状态保留，
    /// 新增的通道默认在用。通道状态按芯片顺序、芯片内按通道顺序排成一个列表读写。
    /// </summary>
    public class UC_RemoveChannel : UserControl
    {
        private const int CellWidth = 26;
        private const int RowHeight = 22;
        private const int LabelWidth = 60;

        private int _icChannelNumber = 16;
        private int _icNumber = 0;
        private List<bool> _channelList = new List<bool>();
        private List<CheckBox> _channelBoxes = new List<CheckBox>();
        private Panel panel_Channel;

        public UC_RemoveChannel()
        {
            this.panel_Channel = new Panel();
            this.panel_Channel.AutoScroll = true;
            this.panel_Channel.Dock = DockStyle.Fill;
            this.panel_Channel.Name = "panel_Channel";
            this.Controls.Add(this.panel_Channel);
            this.Name = "UC_RemoveChannel";
        }

        /// <summary>
        /// 每个芯片的通道数
        /// </summary>
        [DefaultValue(16)]
        public int IcChannelNumber
        {
            get { return _icChannelNumber; }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("IcChannelNumber", value, "IcChannelNumber must be greater than 0");
                }
                _icChannelNumber = value;
                RebuildChannels();
            }
        }

        /// <summary>
        /// 芯片个数
        /// </summary>
        [DefaultValue(0)]
        public int IcNumber
        {
            get { return _icNumber; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("IcNumber", value, "IcNumber must not be negative");
                }
                _icNumber = value;
                RebuildChannels();
            }
        }

        /// <summary>
        /// 取全部通道的状态(true为在用)，按芯片顺序排列
        /// </summary>
        public List<bool> GetChannelBoolList()
        {
            return new List<bool>(_channelList);
        }

        /// <summary>
        /// 按芯片顺序设置通道状态；超出表格的值不用，表格中没有给出的通道保持原状态
        /// </summary>
        public void SetChannelBoolList(List<bool> channelList)
        {
            if (channelList == null)
            {
                return;
            }
            int count = Math.Min(channelList.Count, _channelList.Count);
            for (int i = 0; i < count; i++)
            {
                _channelList[i] = channelList[i];
                _channelBoxes[i].Checked = channelList[i];
            }
        }

        private void RebuildChannels()
        {
            int total = _icNumber * _icChannelNumber;
            List<bool> oldList = _channelList;
            _channelList = new List<bool>(total);
            for (int i = 0; i < total; i++)
            {
                _channelList.Add(i < oldList.Count ? oldList[i] : true);
            }

            this.panel_Channel.SuspendLayout();
            System.Windows.Forms.Control[] oldControls = new System.Windows.Forms.Control[this.panel_Channel.Controls.Count];
            this.panel_Channel.Controls.CopyTo(oldControls, 0);
            this.panel_Channel.Controls.Clear();
            foreach (System.Windows.Forms.Control ctrl in oldControls)
            {
                ctrl.Dispose();
            }
            _channelBoxes = new List<CheckBox>(total);
            for (int ic = 0; ic < _icNumber; ic++)
            {
                Label label = new Label();
                label.Text = "IC" + (ic + 1);
                label.Location = new Point(0, ic * RowHeight + 3);
                label.Size = new Size(LabelWidth, RowHeight - 4);
                this.panel_Channel.Controls.Add(label);
                for (int ch = 0; ch < _icChannelNumber; ch++)
                {
                    int index = ic * _icChannelNumber + ch;
                    CheckBox box = new CheckBox();
                    box.Location = new Point(LabelWidth + ch * CellWidth, ic * RowHeight);
                    box.Size = new Size(CellWidth, RowHeight);
                    box.Checked = _channelList[index];
                    box.Tag = index;
                    box.CheckedChanged += new EventHandler(channelBox_CheckedChanged);
                    _channelBoxes.Add(box);
                    this.panel_Channel.Controls.Add(box);
                }
            }
            this.panel_Channel.ResumeLayout(true);
        }

        private void channelBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            _channelList[(int)box.Tag] = box.Checked;
        }
    }
}
