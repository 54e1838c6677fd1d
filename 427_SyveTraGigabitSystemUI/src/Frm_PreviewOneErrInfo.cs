using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单项故障或者报警具体信息预览界面：the popup that UC_ErrInfo opens for one column of its
    /// status row. It lists, under the fault, alarm and redundancy headings, each screen with a
    /// non-zero count of that kind; clicking a screen raises ClickFaultOrAlarmInfoEvent.
    /// </summary>
    public partial class Frm_PreviewOneErrInfo : Form
    {
        /// <summary>
        /// 单击某个屏的故障(告警)信息
        /// </summary>
        public event ClickOneTypeFaultOrAlarmInfoEventHandler ClickFaultOrAlarmInfoEvent;

        /// <summary>
        /// 当前预览的异常类型
        /// </summary>
        private DisplayIndexType _curDisplayType = DisplayIndexType.SBStatus;

        /// <summary>
        /// 项目名称及异常个数的字体
        /// </summary>
        private Font _errorTypeFont;

        /// <summary>
        /// 边框、分类标题的字体
        /// </summary>
        private Font _errorContentFont;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_PreviewOneErrInfo()
        {
            InitializeComponent();
            _errorTypeFont = Font;
            _errorContentFont = Font;
            UpdateLanguage();
        }

        /// <summary>
        /// 当前预览的异常类型
        /// </summary>
        public DisplayIndexType CurDisplayType
        {
            get { return _curDisplayType; }
        }

        /// <summary>
        /// 具体信息预览界面的字体(第一列:项目显示名称;第二列:异常个数显示列)
        /// </summary>
        public Font ErrorTypeFont
        {
            get { return _errorTypeFont; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _errorTypeFont = value;
                dataGridView_ErrInfo.DefaultCellStyle.Font = value;
            }
        }

        /// <summary>
        /// 具体信息预览界面的字体(边框,设备描述,异常描述)
        /// </summary>
        public Font ErrorContentFont
        {
            get { return _errorContentFont; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _errorContentFont = value;
                label_Title.Font = value;
                dataGridView_ErrInfo.ColumnHeadersDefaultCellStyle.Font = value;
                foreach (DataGridViewRow row in dataGridView_ErrInfo.Rows)
                {
                    if (row.Tag == null)
                    {
                        row.DefaultCellStyle.Font = value;
                    }
                }
            }
        }

        /// <summary>
        /// 更新语言：the texts come from StaticValue, which UC_ErrInfo fills from the language table.
        /// </summary>
        public void UpdateLanguage()
        {
            Column_ScreenName.HeaderText = StaticValue.ColumnHeaderStr[(int)ColumnHeaderIndexType.ScreenName];
            Column_Count.HeaderText = StaticValue.ColumnHeaderStr[(int)ColumnHeaderIndexType.Count];
            label_Title.Text = StaticValue.DisplayTypeStr[(int)_curDisplayType];
        }

        /// <summary>
        /// 显示一类异常的具体信息
        /// </summary>
        /// <param name="faultMonitorInfoDic">各屏故障信息</param>
        /// <param name="alarmMonitorInfoDic">各屏告警信息</param>
        /// <param name="displayType">异常类型</param>
        /// <param name="redundantStateInfoErrList">各屏冗余状态(发送卡)</param>
        public void ShowTypeErrInfo(SerializableDictionary<string, MonitorErrData> faultMonitorInfoDic,
                                    SerializableDictionary<string, MonitorErrData> alarmMonitorInfoDic,
                                    DisplayIndexType displayType,
                                    SerializableDictionary<string, SerializableDictionary<int, RedundantStateInfo>> redundantStateInfoErrList)
        {
            _curDisplayType = displayType;
            label_Title.Text = StaticValue.DisplayTypeStr[(int)displayType];
            dataGridView_ErrInfo.Rows.Clear();

            AddSection(FaultAlarmType.Fault, CountByScreen(faultMonitorInfoDic, displayType, false));
            AddSection(FaultAlarmType.Alarm, CountByScreen(alarmMonitorInfoDic, displayType, true));
            // 冗余主备状态属于发送卡
            if (displayType == DisplayIndexType.SenderDvi)
            {
                AddSection(FaultAlarmType.RedundantState, CountRedundantErrors(redundantStateInfoErrList));
            }
        }

        /// <summary>
        /// 一个屏一类异常的个数：the same fields that UC_ErrInfo sums for its status row (the alarm
        /// count of the receiving card also holds the backup-power alarms).
        /// </summary>
        private static uint GetErrCount(MonitorErrData errData, DisplayIndexType displayType, bool isAlarm)
        {
            if (errData == null)
            {
                return 0;
            }
            switch (displayType)
            {
                case DisplayIndexType.SenderDvi:
                    return errData.SenderDviExceptionCnt;
                case DisplayIndexType.SBStatus:
                    return isAlarm ? errData.SBStatusErrCount + errData.BackPowerAlarmCount : errData.SBStatusErrCount;
                case DisplayIndexType.Temperature:
                    return errData.TemperatureAlarmCount;
                case DisplayIndexType.MCStatus:
                    return errData.MCStatusErrCount;
                case DisplayIndexType.Humidity:
                    return errData.HumidityAlarmCount;
                case DisplayIndexType.Smoke:
                    return errData.SmokeAlarmCount;
                case DisplayIndexType.Fan:
                    return errData.FanAlarmSwitchCount;
                case DisplayIndexType.Power:
                    return errData.PowerAlarmSwitchCount;
                case DisplayIndexType.RowLine:
                    return errData.SoketAlarmCount;
                case DisplayIndexType.CabinetDoor:
                    return errData.GeneralSwitchErrCount;
                case DisplayIndexType.SmartModule:
                    return errData.SmartModuleStateErrCount;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 预览列对应的监控类型(监控界面按它切换页面)
        /// </summary>
        private static bool TryGetMonitorDisplayType(DisplayIndexType displayType, out MonitorDisplayType monitorType)
        {
            switch (displayType)
            {
                case DisplayIndexType.SenderDvi: monitorType = MonitorDisplayType.SenderDVI; return true;
                case DisplayIndexType.SBStatus: monitorType = MonitorDisplayType.SBStatus; return true;
                case DisplayIndexType.Temperature: monitorType = MonitorDisplayType.Temperature; return true;
                case DisplayIndexType.MCStatus: monitorType = MonitorDisplayType.MCStatus; return true;
                case DisplayIndexType.Humidity: monitorType = MonitorDisplayType.Humidity; return true;
                case DisplayIndexType.Smoke: monitorType = MonitorDisplayType.Smoke; return true;
                case DisplayIndexType.Fan: monitorType = MonitorDisplayType.Fan; return true;
                case DisplayIndexType.Power: monitorType = MonitorDisplayType.Power; return true;
                case DisplayIndexType.RowLine: monitorType = MonitorDisplayType.RowLine; return true;
                case DisplayIndexType.CabinetDoor: monitorType = MonitorDisplayType.GeneralSwitch; return true;
                default: monitorType = MonitorDisplayType.SBStatus; return false;
            }
        }

        private static List<KeyValuePair<string, uint>> CountByScreen(SerializableDictionary<string, MonitorErrData> infoDic, DisplayIndexType displayType, bool isAlarm)
        {
            List<KeyValuePair<string, uint>> counts = new List<KeyValuePair<string, uint>>();
            if (infoDic == null)
            {
                return counts;
            }
            foreach (KeyValuePair<string, MonitorErrData> screen in infoDic)
            {
                uint count = GetErrCount(screen.Value, displayType, isAlarm);
                if (count != 0)
                {
                    counts.Add(new KeyValuePair<string, uint>(screen.Key, count));
                }
            }
            return counts;
        }

        private static List<KeyValuePair<string, uint>> CountRedundantErrors(SerializableDictionary<string, SerializableDictionary<int, RedundantStateInfo>> redundantList)
        {
            List<KeyValuePair<string, uint>> counts = new List<KeyValuePair<string, uint>>();
            if (redundantList == null)
            {
                return counts;
            }
            foreach (KeyValuePair<string, SerializableDictionary<int, RedundantStateInfo>> screen in redundantList)
            {
                uint count = 0;
                if (screen.Value != null)
                {
                    foreach (RedundantStateInfo info in screen.Value.Values)
                    {
                        foreach (RedundantStateType state in info.RedundantStateTypeList.Values)
                        {
                            if (state == RedundantStateType.Error)
                            {
                                count++;
                            }
                        }
                    }
                }
                if (count != 0)
                {
                    counts.Add(new KeyValuePair<string, uint>(screen.Key, count));
                }
            }
            return counts;
        }

        private void AddSection(FaultAlarmType sectionType, List<KeyValuePair<string, uint>> counts)
        {
            if (counts.Count == 0)
            {
                return;
            }
            int titleIndex = dataGridView_ErrInfo.Rows.Add(StaticValue.FaultAlarmInfoStr[(int)sectionType], string.Empty);
            dataGridView_ErrInfo.Rows[titleIndex].DefaultCellStyle.Font = _errorContentFont;
            dataGridView_ErrInfo.Rows[titleIndex].DefaultCellStyle.BackColor = Color.FromArgb(236, 233, 216);
            foreach (KeyValuePair<string, uint> screen in counts)
            {
                int rowIndex = dataGridView_ErrInfo.Rows.Add(screen.Key, screen.Value.ToString());
                dataGridView_ErrInfo.Rows[rowIndex].Tag = screen.Key;
            }
        }

        private void dataGridView_ErrInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dataGridView_ErrInfo.RowCount)
            {
                return;
            }
            // 分类标题行没有屏名称
            string displayName = dataGridView_ErrInfo.Rows[e.RowIndex].Tag as string;
            MonitorDisplayType monitorType;
            if (displayName == null || !TryGetMonitorDisplayType(_curDisplayType, out monitorType))
            {
                return;
            }
            if (ClickFaultOrAlarmInfoEvent != null)
            {
                ClickFaultOrAlarmInfoEvent(displayName, monitorType);
            }
        }
    }
}
