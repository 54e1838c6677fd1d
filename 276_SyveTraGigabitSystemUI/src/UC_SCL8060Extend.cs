/*
 * A Windows Forms user control that lets the user pick a current rising time and a current range
 * for the SCL8060 chip from two drop-down lists. It exposes both choices as enum properties. On
 * Load it fills each list with every value of its enum, using CommonCaculator to make the display
 * text. It then preselects the stored value. Closing a drop-down copies the chosen enum back into
 * the backing field. NotifyPropertyObject is a separate base class that raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Subclasses call NotifyPropertyChanged with a property name to raise PropertyChanged; nothing
    /// is raised when no handler is subscribed.
    /// </summary>
    public class NotifyPropertyObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

        }
    }

    public class UC_SCL8060Extend : UserControl
    {
        private ChipCfgCurrentRange _currentRange;
        private IContainer components;
        private Nova.Control.ComboBoxWithTooltip comboBox_curRisingTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_curRange;
        private Label label_currentRisingTime;
        private Label label_currentRange;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Set this before the control loads, because InitUI reads it only once to preselect the
        /// list; a later set does not move the selection.
        /// </summary>
        public ChipCfgCurrentRisingTime CurrentRisingTime
        {
            get { return _currentRisingTime; }
            set { _currentRisingTime = value; }
        }
        public ChipCfgCurrentRange CurrentRange
        {
            get { return _currentRange; }
            set { _currentRange = value; }
        }
        private ChipCfgCurrentRisingTime _currentRisingTime = ChipCfgCurrentRisingTime.Time_20525ns;

        private BindingSource _curRisingTimeBs = new BindingSource();
        private BindingSource _curRangeBs = new BindingSource();
        public UC_SCL8060Extend()
        {
            InitializeComponent();
        }

        private void InitUI()
        {
            foreach (ChipCfgCurrentRisingTime item in Enum.GetValues(typeof(ChipCfgCurrentRisingTime)))
            {
                // The value is shown with one decimal, for example 20.5 becomes "20.5"; the unit
                // "ns" comes from label3.
                float value = CommonCaculator.GetCurrentRisingTimeValue(ChipType.Chip_SCL8060, item);
                ComboBoxDataSet ds = new ComboBoxDataSet(value.ToString("f1"), item);
                _curRisingTimeBs.Add(ds);
            }
            // Each row is a ComboBoxDataSet, so "Name" supplies the shown text and "Data" supplies
            // the enum value.
            comboBox_curRisingTime.DisplayMember = "Name";
            comboBox_curRisingTime.ValueMember = "Data";
            comboBox_curRisingTime.DataSource = _curRisingTimeBs;
            // This assignment follows DataSource because it is matched against the Data values of
            // the bound rows.
            comboBox_curRisingTime.SelectedValue = _currentRisingTime;

            foreach (ChipCfgCurrentRange item in Enum.GetValues(typeof(ChipCfgCurrentRange)))
            {
                float min = 0, max = 0;
                CommonCaculator.GetCurrentRangeValue(ChipType.Chip_SCL8060, item, out min, out max);
                // For example, min 2 and max 10 give "2.0~10.0"; the unit "mA" comes from label4.
                string name = min.ToString("f1") + "~" + max.ToString("f1");

                ComboBoxDataSet ds = new ComboBoxDataSet(name, item);
                _curRangeBs.Add(ds);
            }
            comboBox_curRange.DisplayMember = "Name";
            comboBox_curRange.ValueMember = "Data";
            comboBox_curRange.DataSource = _curRangeBs;
            comboBox_curRange.SelectedValue = _currentRange;
        }
        /// <summary>
        /// 界面加载
        /// </summary>
        private void UC_SCL8060Extend_Load(object sender, EventArgs e)
        {
            InitUI();
        }
        /// <summary>
        /// 更新配置电流上升沿时间选择状态
        /// </summary>
        private void comboBox_curRisingTime_DropDownClosed(object sender, EventArgs e)
        {
            // An index of -1 means no row is chosen, so the stored value is kept rather than
            // casting a missing SelectedValue.
            if (comboBox_curRisingTime.SelectedIndex == -1)
            {
                return;
            }
            this._currentRisingTime = (ChipCfgCurrentRisingTime)comboBox_curRisingTime.SelectedValue;
        }
        /// <summary>
        /// 更新配置电流范围选择状态
        /// </summary>
        private void comboBox_curRange_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBox_curRange.SelectedIndex == -1)
            {
                return;
            }
            this._currentRange = (ChipCfgCurrentRange)comboBox_curRange.SelectedValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout places each list right of its label, with a unit label after it, and wires
        /// the Load and DropDownClosed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_curRisingTime = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_curRange = new Nova.Control.ComboBoxWithTooltip();
            this.label_currentRisingTime = new Label();
            this.label_currentRange = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // comboBox_curRisingTime
            // 
            this.comboBox_curRisingTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_curRisingTime.FormattingEnabled = true;
            this.comboBox_curRisingTime.Location = new Point(162, 12);
            this.comboBox_curRisingTime.Name = "comboBox_curRisingTime";
            this.comboBox_curRisingTime.Size = new Size(80, 20);
            this.comboBox_curRisingTime.TabIndex = 0;
            this.comboBox_curRisingTime.DropDownClosed += new EventHandler(this.comboBox_curRisingTime_DropDownClosed);
            // 
            // comboBox_curRange
            // 
            this.comboBox_curRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_curRange.FormattingEnabled = true;
            this.comboBox_curRange.Location = new Point(162, 47);
            this.comboBox_curRange.Name = "comboBox_curRange";
            this.comboBox_curRange.Size = new Size(80, 20);
            this.comboBox_curRange.TabIndex = 1;
            this.comboBox_curRange.DropDownClosed += new EventHandler(this.comboBox_curRange_DropDownClosed);
            // 
            // label_currentRisingTime
            // 
            this.label_currentRisingTime.AutoEllipsis = true;
            this.label_currentRisingTime.Location = new Point(11, 11);
            this.label_currentRisingTime.Name = "label_currentRisingTime";
            this.label_currentRisingTime.Size = new Size(145, 24);
            this.label_currentRisingTime.TabIndex = 2;
            this.label_currentRisingTime.Text = "芯片输出电流上升时间：";
            this.label_currentRisingTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_currentRange
            // 
            this.label_currentRange.AutoEllipsis = true;
            this.label_currentRange.Location = new Point(11, 45);
            this.label_currentRange.Name = "label_currentRange";
            this.label_currentRange.Size = new Size(145, 24);
            this.label_currentRange.TabIndex = 3;
            this.label_currentRange.Text = "芯片输出电流范围：";
            this.label_currentRange.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(250, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "ns";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(250, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(17, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "mA";
            // 
            // UC_SCL8060Extend
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_currentRange);
            this.Controls.Add(this.label_currentRisingTime);
            this.Controls.Add(this.comboBox_curRange);
            this.Controls.Add(this.comboBox_curRisingTime);
            this.Name = "UC_SCL8060Extend";
            this.Size = new Size(277, 82);
            this.Load += new EventHandler(this.UC_SCL8060Extend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
