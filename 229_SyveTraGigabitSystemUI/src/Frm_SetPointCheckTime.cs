/*
 * Lets the user view and edit a scheduled point-check configuration stored as XML. On load it
 * reads the file, or falls back to a default object, and copies each value into the controls.
 * Out-of-range numbers are clamped, and the clamped value is written back to the object as well.
 * Radio-button and checkbox handlers keep the selections mutually exclusive and enable the
 * matching panels. They use the _isInital flag so that programmatic Checked changes do not feed
 * back into the handlers. On OK the control values are copied back into the same object and
 * written to the file; Cancel closes without writing.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_SetPointCheckTime :Form
    {
        /// <summary>
        /// The path is built by plain string concatenation, so any separator between folder and
        /// file name has to come from the folder constant.
        /// </summary>
        private static readonly string FILENAME = ConstValue.CONFIG_FOLDER + "TimePointDetectInfo.xml";
        /// <summary>
        /// 周几检测
        /// </summary>
        private DayOfWeek _weekTimeTypeSelete = DayOfWeek.Monday;
        /// <summary>
        /// 按 日期 / 每周几 检测
        /// </summary>
        private TimePointDetectModel _timePointDetectModel = TimePointDetectModel.EveryDay;
        /// <summary>
        /// 定时点检信息
        /// </summary>
        private TimePointDetectInfo _timePointDetectInfo = null;
        /// <summary>
        /// 控件是否初始化
        /// </summary>
        private bool _isInital = false;
        #region Constructor
        /// <summary>
        /// The controls are created here, but their values are filled in only when the Load event
        /// runs.
        /// </summary>
        public Frm_SetPointCheckTime()
        {
            InitializeComponent();
        }
        #endregion
        #region public

        #endregion 
        #region private

        /// <summary>
        /// 初始化
        /// </summary>
        private void InititalUI()
        {
            // A default object is created here as well as in LoadConfigFile, so this method still
            // works if it is called without a prior load.
            if (_timePointDetectInfo == null)
                _timePointDetectInfo = new TimePointDetectInfo();
            // 每月几号
            if (_timePointDetectInfo.PointDetectDay > numericUpDown_SomeDay.Maximum)
            {
                // The day control's range is 1 to 31. For example, a stored value of 40 becomes 31
                // and a stored 0 becomes 1. The object is corrected too, so a later save writes
                // the clamped day.
                _timePointDetectInfo.PointDetectDay = (int)numericUpDown_SomeDay.Maximum;
                numericUpDown_SomeDay.Value = numericUpDown_SomeDay.Maximum;
            }
            else if (_timePointDetectInfo.PointDetectDay < numericUpDown_SomeDay.Minimum)
            {
                _timePointDetectInfo.PointDetectDay = (int)numericUpDown_SomeDay.Minimum;
                numericUpDown_SomeDay.Value = numericUpDown_SomeDay.Minimum;
            }
            else
                numericUpDown_SomeDay.Value = _timePointDetectInfo.PointDetectDay;
            // 周时间属性
            SetWeekSelect(_timePointDetectInfo.WeekTimeTypeInfo);
            // 点检模型
            SetTimeModleSelete(_timePointDetectInfo.TimePointDetectModelInfo);
            // 点检时间
            dateTimePicker_Time.Value = _timePointDetectInfo.PointDetectTime;
            // 错点阈值类型
            if (_timePointDetectInfo.ErrPointPersentType == ErrPointSendMailType.ErrPersent)
            {
                checkBox_Persent.Checked = true;
                checkBox_ErrCount.Checked = false;
                numericUpDown_Persent.Enabled = true;
                numericUpDown_ErrCount.Enabled = false;
            }
            else
            {
                checkBox_ErrCount.Checked = true;
                checkBox_Persent.Checked = false;
                numericUpDown_Persent.Enabled = false;
                numericUpDown_ErrCount.Enabled = true;
            }
            // 错点个数
            if (_timePointDetectInfo.ErrPointCount > numericUpDown_ErrCount.Maximum)
            {
                _timePointDetectInfo.ErrPointCount = (int)numericUpDown_ErrCount.Maximum;
                numericUpDown_ErrCount.Value = numericUpDown_ErrCount.Maximum;
            }
            else if (_timePointDetectInfo.ErrPointCount < numericUpDown_ErrCount.Minimum)
            {
                _timePointDetectInfo.ErrPointCount = (int)numericUpDown_ErrCount.Minimum;
                numericUpDown_ErrCount.Value = numericUpDown_ErrCount.Minimum;
            }
            else
                numericUpDown_ErrCount.Value = _timePointDetectInfo.ErrPointCount;
            // 错点百分比
            if (_timePointDetectInfo.ErrorPointPersent > (float)numericUpDown_Persent.Maximum)
            {
                _timePointDetectInfo.ErrorPointPersent = (int)numericUpDown_Persent.Maximum;
                numericUpDown_Persent.Value = numericUpDown_Persent.Maximum;
            }
            else if (_timePointDetectInfo.ErrorPointPersent < (float)numericUpDown_Persent.Minimum)
            {
                _timePointDetectInfo.ErrorPointPersent = (int)numericUpDown_Persent.Minimum;
                numericUpDown_Persent.Value = numericUpDown_Persent.Minimum;
            }
            else
                numericUpDown_Persent.Value = (decimal)_timePointDetectInfo.ErrorPointPersent;
            // The enabled state of the three setting groups follows this checkbox. It is applied
            // explicitly here because the CheckedChanged handler does not fire when the value is
            // unchanged.
            checkBox_Open.Checked = _timePointDetectInfo.OpenTimePointDetect;
            EnableControl(checkBox_Open.Checked);
        }
        /// <summary>
        /// 加载配置
        /// </summary>
        private void LoadConfigFile()
        {
            // The object is filled only when the file exists. If it does not exist, or the read
            // yields null, a default object is used.
            if (File.Exists(FILENAME))
                TimePointDetectInfo.ReadXmlFile(FILENAME, out _timePointDetectInfo);
            if (_timePointDetectInfo == null)
                _timePointDetectInfo = new TimePointDetectInfo();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveConfigFile()
        {
            int timeHour = DateTime.Now.Hour;
            DateTime tempData = DateTime.Now.Date;
            // The saved time is today's date plus only the picker's hour and minute, with seconds
            // dropped. For example, a picker showing 09:04 on any date is stored as today at
            // 09:04:00.
            DateTime tempTime = tempData.AddHours(dateTimePicker_Time.Value.Hour);
            DateTime now = tempTime.AddMinutes(dateTimePicker_Time.Value.Minute);
            _timePointDetectInfo.OpenTimePointDetect = checkBox_Open.Checked;
            _timePointDetectInfo.PointDetectTime = now;
            // The weekday and mode come from the fields that the selection methods maintain, not
            // from reading the radio buttons directly.
            _timePointDetectInfo.WeekTimeTypeInfo = _weekTimeTypeSelete;
            _timePointDetectInfo.TimePointDetectModelInfo = _timePointDetectModel;
            // Both thresholds are stored whatever type is chosen. Only the type field decides
            // which one is meant.
            _timePointDetectInfo.PointDetectDay = (int)numericUpDown_SomeDay.Value;
            _timePointDetectInfo.ErrorPointPersent = (float)numericUpDown_Persent.Value;
            _timePointDetectInfo.ErrPointCount = (int)numericUpDown_ErrCount.Value;
            // When neither checkbox is checked, the type falls to ErrPersent.
            if (checkBox_ErrCount.Checked)
                _timePointDetectInfo.ErrPointPersentType = ErrPointSendMailType.ErrCount;
            else
                _timePointDetectInfo.ErrPointPersentType = ErrPointSendMailType.ErrPersent;
            TimePointDetectInfo.SaveXmlFile(FILENAME, _timePointDetectInfo);
        }
        #endregion
        #region UI Operation
        /// <summary>
        /// The object is saved before the form closes, so edits reach the file only through this
        /// button.
        /// </summary>
        private void crystalButton_Ok_Click(object sender, EventArgs e)
        {
            SaveConfigFile();
            Close();
        }

        /// <summary>
        /// Closing without saving leaves the file as it was. The edited values live only in this
        /// form instance.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Frm_SetPointCheckTime_Load(object sender, EventArgs e)
        {
            // The config must be loaded before InititalUI copies it into the controls. The
            // language update and font adjuster are applied after the values are set.
            _isInital = true;
            LoadConfigFile();
            InititalUI();
            UpdateLanguage(FrmPointDetect.LanguageFileName, null);
            FrmPointDetect.FontAdjuster.Attach(this);
            _isInital = false;
        }
        /// <summary>
        /// This handler fires both for the button being checked and for it being unchecked by a
        /// sibling. SetTimeModleSelete is then called with EveryDay either way, and the flag check
        /// is what keeps programmatic changes out.
        /// </summary>
        private void radioButton_everyDay_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                SetTimeModleSelete(TimePointDetectModel.EveryDay);
        }
        private void radioButton_week_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                 SetTimeModleSelete(TimePointDetectModel.EveryWeek);
        }
        private void radioButton_mouth_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                SetTimeModleSelete(TimePointDetectModel.EveryMouth);
        }
        /// <summary>
        /// All seven weekday handlers follow the same pattern: they return while the flag is
        /// raised, otherwise they pass their own day to SetWeekSelect.
        /// </summary>
        private void radioButton_Monday_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                SetWeekSelect(DayOfWeek.Monday);
        }
        private void radioButton_Tuesday_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                SetWeekSelect(DayOfWeek.Tuesday);
        }
        private void radioButton_Wednesday_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                 SetWeekSelect(DayOfWeek.Wednesday);
        }
        private void radioButton_Thursday_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                SetWeekSelect(DayOfWeek.Thursday);
        }
        private void radioButton_Friday_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                SetWeekSelect(DayOfWeek.Friday);
        }
        private void radioButton_Saturday_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                SetWeekSelect(DayOfWeek.Saturday);
        }
        private void radioButton_Sunday_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
                 SetWeekSelect(DayOfWeek.Sunday);
        }
        /// <summary>
        /// This method clears all seven buttons before checking one. It also records the day in the
        /// field that SaveConfigFile reads.
        /// </summary>
        private void SetWeekSelect(DayOfWeek timeType)
        {
            _isInital = true;
            radioButton_Monday.Checked = false;
            radioButton_Tuesday.Checked = false;
            radioButton_Wednesday.Checked = false;
            radioButton_Thursday.Checked = false;
            radioButton_Friday.Checked = false;
            radioButton_Saturday.Checked = false;
            radioButton_Sunday.Checked = false;
            _weekTimeTypeSelete = timeType;
            // Any value other than Monday through Saturday ends up selecting Sunday.
            if (timeType == DayOfWeek.Monday)
                radioButton_Monday.Checked = true;
            else if (timeType == DayOfWeek.Tuesday)
                radioButton_Tuesday.Checked = true;
            else if (timeType == DayOfWeek.Wednesday)
                radioButton_Wednesday.Checked = true;
            else if (timeType == DayOfWeek.Thursday)
                radioButton_Thursday.Checked = true;
            else if (timeType == DayOfWeek.Friday)
                radioButton_Friday.Checked = true;
            else if (timeType == DayOfWeek.Saturday)
                radioButton_Saturday.Checked = true;
            else radioButton_Sunday.Checked = true;
            _isInital = false;
        }
        /// <summary>
        /// This method checks one mode button and enables only the panel that mode uses. The time
        /// panel is never disabled here.
        /// </summary>
        private void SetTimeModleSelete(TimePointDetectModel timeType)
        {
            _isInital = true;
            _timePointDetectModel = timeType;
            // Every day needs neither the weekday nor the day-of-month panel, so both are
            // disabled.
            if (timeType == TimePointDetectModel.EveryDay)
            {
                radioButton_everyDay.Checked = true;
                radioButton_week.Checked = false;
                radioButton_mouth.Checked = false;
                panel_Week.Enabled = false;
                panel_day.Enabled = false;
            }
            else if (timeType == TimePointDetectModel.EveryMouth)
            {
                radioButton_everyDay.Checked = false;
                radioButton_week.Checked = false;
                radioButton_mouth.Checked = true;
                panel_Week.Enabled = false;
                panel_day.Enabled = true;
            }
            else
            {
                radioButton_everyDay.Checked = false;
                radioButton_week.Checked = true;
                radioButton_mouth.Checked = false;
                panel_Week.Enabled = true;
                panel_day.Enabled = false;
            }
            _isInital = false;
        }
        #endregion

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // This method always returns true. Only the file name is passed on, and proxyLangName
            // is not read.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            return true;
        }

        private void checkBox_Persent_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
            {
                // Only checking a box acts. Unchecking it leaves both checkboxes clear and the
                // numeric enabled states unchanged. Clearing the other box does fire its handler,
                // but that handler does nothing because its box is unchecked.
                if (checkBox_Persent.Checked)
                {
                    checkBox_ErrCount.Checked = false;
                    numericUpDown_Persent.Enabled = true;
                    numericUpDown_ErrCount.Enabled = false;
                }
            }
        }

        private void checkBox_ErrCount_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInital)
                return;
            else
            {
                // This mirrors the percent handler: checking this box clears the other box and
                // swaps which numeric control is enabled.
                if (checkBox_ErrCount.Checked)
                {
                    checkBox_Persent.Checked = false;
                    numericUpDown_Persent.Enabled = false;
                    numericUpDown_ErrCount.Enabled = true;
                }
            }
        }

        /// <summary>
        /// This handler is not guarded by the flag, so it also runs when InititalUI sets the
        /// checkbox.
        /// </summary>
        private void checkBox_Open_CheckedChanged(object sender, EventArgs e)
        {
            EnableControl(checkBox_Open.Checked);
        }

        /// <summary>
        /// The master checkbox and the OK and Cancel buttons sit outside these three containers, so
        /// they stay usable when scheduling is off.
        /// </summary>
        private void EnableControl(bool enable)
        {
            groupBox_CheckModle.Enabled = enable;
            tableLayoutPanel_Set.Enabled = enable;
            groupBox_EMail.Enabled = enable;
        }


    }
}
