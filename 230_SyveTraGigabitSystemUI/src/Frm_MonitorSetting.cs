using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控设置窗口：刷新方式(周期/手动)、周期、读卡失败重试次数，以及各显示屏(或所有屏共用)的监控项设置。
    /// 确定后 MonitorSysData 为设置结果。
    /// </summary>
    public class Frm_MonitorSetting : Form
    {
        /// <summary>
        /// 多语言文件，子窗口(风扇/电源个数设置)也用它
        /// </summary>
        public static string LangFileName = "";

        private List<PhysicalDisplayInfo> _physicalDisplayInfoList;
        private MonitorSysData _monitorSysData;
        private List<UC_OneDisplayMonitorSetting> _displaySettingList = new List<UC_OneDisplayMonitorSetting>();

        private CheckBox checkBox_IsCycleMonitor;
        private NumericUpDown numericUpDown_MonitorPeriod;
        private NumericUpDown numericUpDown_RetryReadTimes;
        private CheckBox checkBox_IsConfigInfoSame;
        private TabControl tabControl_Display;
        private Button button_OK;
        private Button button_Cancel;

        /// <summary>
        /// 设置结果(副本)
        /// </summary>
        public MonitorSysData MonitorSysData
        {
            get { return (MonitorSysData)_monitorSysData.Clone(); }
        }

        public Frm_MonitorSetting(List<PhysicalDisplayInfo> physicalDisplayInfoList, MonitorSysData monitorSysData)
        {
            _physicalDisplayInfoList = physicalDisplayInfoList ?? new List<PhysicalDisplayInfo>();
            _monitorSysData = monitorSysData == null ? new MonitorSysData() : (MonitorSysData)monitorSysData.Clone();
            if (LangFileName == "")
            {
                LangFileName = Frm_MonitorStatusDisplay.LanFileName;
            }
            InitializeComponent();

            checkBox_IsCycleMonitor.Checked = _monitorSysData.IsCycleMonitor;
            numericUpDown_MonitorPeriod.Value = Math.Max(numericUpDown_MonitorPeriod.Minimum,
                Math.Min(numericUpDown_MonitorPeriod.Maximum, _monitorSysData.MonitorPeriod / 1000));
            numericUpDown_RetryReadTimes.Value = Math.Max(0, Math.Min(numericUpDown_RetryReadTimes.Maximum, _monitorSysData.RetryReadTimes));
            checkBox_IsConfigInfoSame.Checked = _monitorSysData.IsConfigInfoSame;
            checkBox_IsConfigInfoSame.CheckedChanged += (s, e) => UpdateDisplaySettingPages();
            checkBox_IsCycleMonitor.CheckedChanged += (s, e) => numericUpDown_MonitorPeriod.Enabled = checkBox_IsCycleMonitor.Checked;
            numericUpDown_MonitorPeriod.Enabled = checkBox_IsCycleMonitor.Checked;
            UpdateDisplaySettingPages();
            if (Frm_MonitorStatusDisplay.CurrentFont != null)
            {
                Font = Frm_MonitorStatusDisplay.CurrentFont;
            }
            MultiLanguageUtils.UpdateLanguage(LangFileName, this);
        }

        /// <summary>
        /// 共用设置时一页，否则每个显示屏一页；切换前各页的设置先收回
        /// </summary>
        private void UpdateDisplaySettingPages()
        {
            SaveDisplaySetting(!checkBox_IsConfigInfoSame.Checked);
            tabControl_Display.TabPages.Clear();
            _displaySettingList.Clear();
            if (checkBox_IsConfigInfoSame.Checked)
            {
                AddDisplaySettingPage(StaticValueInfo.AllDisplayMonitorConfigSameStr,
                    _physicalDisplayInfoList.Count > 0 ? _physicalDisplayInfoList[0] : null, true, _monitorSysData.SameMonitorSysData);
                return;
            }
            for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
            {
                if (i >= _monitorSysData.AllDisplayMonitorSysDataList.Count)
                {
                    _monitorSysData.AllDisplayMonitorSysDataList.Add((OneDisplayMonitorSysData)_monitorSysData.SameMonitorSysData.Clone());
                }
                AddDisplaySettingPage(_physicalDisplayInfoList[i].PhysicalScreenName, _physicalDisplayInfoList[i], false,
                    _monitorSysData.AllDisplayMonitorSysDataList[i]);
            }
        }

        private void AddDisplaySettingPage(string name, PhysicalDisplayInfo displayInfo, bool isSame, OneDisplayMonitorSysData sysData)
        {
            UC_OneDisplayMonitorSetting settingUC = new UC_OneDisplayMonitorSetting(displayInfo, isSame, sysData ?? new OneDisplayMonitorSysData());
            settingUC.Dock = DockStyle.Fill;
            TabPage page = new TabPage(name);
            page.Controls.Add(settingUC);
            tabControl_Display.TabPages.Add(page);
            _displaySettingList.Add(settingUC);
        }

        /// <summary>
        /// 收回当前各页的设置(页面是共用设置时存入SameMonitorSysData，否则按屏存入)
        /// </summary>
        private void SaveDisplaySetting(bool isSamePages)
        {
            for (int i = 0; i < _displaySettingList.Count; i++)
            {
                if (isSamePages)
                {
                    _monitorSysData.SameMonitorSysData = _displaySettingList[i].SysData;
                }
                else
                {
                    _monitorSysData.AllDisplayMonitorSysDataList[i] = _displaySettingList[i].SysData;
                }
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            _monitorSysData.IsCycleMonitor = checkBox_IsCycleMonitor.Checked;
            _monitorSysData.MonitorPeriod = (int)numericUpDown_MonitorPeriod.Value * 1000;
            _monitorSysData.RetryReadTimes = (int)numericUpDown_RetryReadTimes.Value;
            _monitorSysData.IsConfigInfoSame = checkBox_IsConfigInfoSame.Checked;
            SaveDisplaySetting(checkBox_IsConfigInfoSame.Checked);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            checkBox_IsCycleMonitor = new CheckBox { Name = "checkBox_IsCycleMonitor", Text = "周期刷新(秒)", AutoSize = true, Location = new System.Drawing.Point(12, 14) };
            numericUpDown_MonitorPeriod = new NumericUpDown { Name = "numericUpDown_MonitorPeriod", Minimum = 10, Maximum = 86400, Location = new System.Drawing.Point(140, 12) };
            Label label_RetryReadTimes = new Label { Name = "label_RetryReadTimes", Text = "读卡失败重试次数", AutoSize = true, Location = new System.Drawing.Point(280, 14) };
            numericUpDown_RetryReadTimes = new NumericUpDown { Name = "numericUpDown_RetryReadTimes", Maximum = 10, Location = new System.Drawing.Point(400, 12), Width = 60 };
            checkBox_IsConfigInfoSame = new CheckBox { Name = "checkBox_IsConfigInfoSame", Text = StaticValueInfo.AllDisplayMonitorConfigSameStr, AutoSize = true, Location = new System.Drawing.Point(12, 44) };
            tabControl_Display = new TabControl { Name = "tabControl_Display", Location = new System.Drawing.Point(12, 72), Size = new System.Drawing.Size(660, 420),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            button_OK = new Button { Name = "button_OK", Text = "确定", Location = new System.Drawing.Point(496, 502), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button_Cancel = new Button { Name = "button_Cancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(590, 502), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { checkBox_IsCycleMonitor, numericUpDown_MonitorPeriod, label_RetryReadTimes, numericUpDown_RetryReadTimes,
                checkBox_IsConfigInfoSame, tabControl_Display, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new System.Drawing.Size(684, 536);
            Name = "Frm_MonitorSetting";
            Text = "监控设置";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }
    }
}
