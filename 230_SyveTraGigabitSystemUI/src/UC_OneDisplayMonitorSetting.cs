/*
 * Edits the monitoring settings of one physical display: which readings to refresh, the fan and
 * power counts, and the alarm thresholds for temperature, humidity, fan speed and voltage. The
 * constructor loads the object returned by Clone into the controls and range-checks each value. It
 * then calls the CheckedChanged handlers directly so the enabled states match the loaded flags. As
 * the user works, the handlers keep _sysData up to date, and the two setting buttons fill the
 * per-card count dictionaries through Frm_FanPowerAdvanceSetting. Reading SysData writes the
 * control states back into _sysData and returns a clone. The temperature threshold is stored in
 * Celsius and only shown in Fahrenheit when that unit is chosen.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单个物理屏的监控设置界面控件
    /// </summary>
    public partial class UC_OneDisplayMonitorSetting : UserControl
    {
        /// <summary>
        /// Used as MaxFanCount + 4, so the fan count box and the advanced dialog both allow at most
        /// 8.
        /// </summary>
        private static byte MaxFanCount = 4;
        /// <summary>
        /// Used as MaxPowerCount + 4, so the power count box and the advanced dialog both allow at
        /// most 13.
        /// </summary>
        private static byte MaxPowerCount = 9;
        /// <summary>监控卡节能电压阀值最大值<summary>
        private static byte MaxValtageValue = 12;

        /// <summary>监控卡节能电压阀值最小值<summary>
        private static byte MinValtageValue = 0;

        /// <summary>温度阀值最大值范围<summary>
        private static int MaxTempValue = 79;
        /// <summary>温度阀值最小值范围<summary>
        private static int MinTempValue = -19;

        /// <summary>
        /// True while code, not the user, is changing the temperature box's value or range.
        /// Changing Minimum or Maximum can clamp the Value and raise TextChanged, so
        /// numericUpDown_TemperatureThreshold_TextChanged returns early while this is set and such
        /// changes are not taken as user edits.
        /// </summary>
        private bool _isSetTempCtrlInfo = false;

        /// <summary>True once the user has changed the temperature threshold.</summary>
        private bool _isTempThresholdEdited = false;

        #region 读属性

        /// <summary>
        /// Each read writes the current control states into _sysData and returns a clone of it. The
        /// settings held by the control therefore also change as a side effect of reading this
        /// property.
        /// </summary>
        public OneDisplayMonitorSysData SysData
        {
            get
            {
                #region 通用信息
                // checkBox_Status is disabled and always checked after construction, so both
                // IsUpdateSBStatus and IsDisplaySBValtage come out true.
                _sysData.IsUpdateSBStatus = checkBox_Status.Checked;
                _sysData.IsUpdateMCStatus = checkBox_IsConnectMC.Checked;
                _sysData.IsUpdateTemperature = checkBox_Temperature.Checked;
                _sysData.IsUpdateHumidity = checkBox_Humidity.Checked;
                _sysData.IsUpdateSmoke = checkBox_Smoke.Checked;
                _sysData.IsUpdateFan = checkBox_Fan.Checked;
                _sysData.IsUpdateRowLine = checkBox_RowLine.Checked;
                _sysData.IsDisplaySBValtage = checkBox_Status.Checked;
                _sysData.IsUpdateMCVoltage = checkBox_MCPower.Checked;
                _sysData.IsUpdateGeneralStatus = checkBox_IsUpdateGeneralStatus.Checked;

                // The box shows the threshold in the current display unit, while
                // TemperatureThreshold is always kept in Celsius, so a Fahrenheit reading is
                // converted before it is stored.
                float tempThresholdValue = Convert.ToSingle(numericUpDown_TemperatureThreshold.Value);

                if (!_isTempThresholdEdited)
                {
                    // Not edited since loading, so the loaded threshold is kept as it is.
                }
                else if (_sysData.TempDisplayType == TemperatureType.Celsius)
                {
                    _sysData.TemperatureThreshold = tempThresholdValue;
                }
                else
                {
                    // For example, 95 shown in Fahrenheit is stored as (95 - 32) / 1.8 = 35.
                    _sysData.TemperatureThreshold = GetTempValueByFahrenheit(TemperatureType.Fahrenheit, tempThresholdValue);
                }

                _sysData.HumidityThreshold = Convert.ToSingle(numericUpDown_HumidityThreshold.Value);

                // In shared-configuration mode both counts are forced to Same and any per-card
                // dictionaries are dropped, whatever the radio buttons show.
                if (_isSameConfigInfo)
                {
                    _sysData.MCFanInfo.CountType = ScanBdMonitoredParamCountType.Same;
                    _sysData.MCFanInfo.CountDicOfScanBd = null;
                    _sysData.MCPowerInfo.CountType = ScanBdMonitoredParamCountType.Same;
                    _sysData.MCPowerInfo.CountDicOfScanBd = null;
                }
                else
                {
                    if (radioButton_SameFanCount.Checked) { _sysData.MCFanInfo.CountType = ScanBdMonitoredParamCountType.Same; }
                    else { _sysData.MCFanInfo.CountType = ScanBdMonitoredParamCountType.Different; }

                    if (radioButton_SamePowerCount.Checked) { _sysData.MCPowerInfo.CountType = ScanBdMonitoredParamCountType.Same; }
                    else { _sysData.MCPowerInfo.CountType = ScanBdMonitoredParamCountType.Different; }
                }

                // The same-count values are saved even when the Different mode is chosen. The box
                // ranges (0..8 and 0..13) keep them inside a byte.
                _sysData.MCFanInfo.SameCount = Convert.ToByte(numericUpDown_MCSameFanCount.Value);
                _sysData.MCPowerInfo.SameCount = Convert.ToByte(numericUpDown_MCSamePowerCount.Value);

                // The fan speed threshold box allows 0..100000, so this conversion to int cannot
                // overflow.
                _sysData.MCFanInfo.AlarmThreshold = Convert.ToInt32(numericUpDown_FanThreshold.Value);


                // The box is clamped to 0..12 by its TextChanged handler, so the saved value stays
                // in that range. An empty or unreadable box keeps the stored threshold.
                float valtageThreshold;
                if (float.TryParse(floatNumberTextbox_ValtageThreshold.Text, out valtageThreshold))
                {
                    _sysData.MCPowerInfo.AlarmThreshold = valtageThreshold;
                }
                #endregion

                // The caller gets a clone, so later edits in this control act on _sysData and not
                // on the returned object.
                return (OneDisplayMonitorSysData)_sysData.Clone();
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// Passed to Frm_FanPowerAdvanceSetting when a per-card count dialog is opened.
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        /// <summary>
        /// The working settings, which handlers and dialogs update as the user edits and which
        /// SysData fills from the controls.
        /// </summary>
        private OneDisplayMonitorSysData _sysData = null;
        /// <summary>
        /// When true, every card uses one fan count and one power count: the Different options and
        /// the setting buttons stay disabled.
        /// </summary>
        private bool _isSameConfigInfo = false;
        #endregion

        #region 构造函数

        /// <summary>
        /// Loads the settings into the controls. Any value outside a control's range is skipped and
        /// the designer default stays: humidity 3, fan and power counts 3, fan threshold 60,
        /// temperature 21.
        /// </summary>
        public UC_OneDisplayMonitorSetting(PhysicalDisplayInfo physicalDisplayInfo, bool isSameConfigInfo,
            OneDisplayMonitorSysData sysData)
        {
            InitializeComponent();
            // Attached after InitializeComponent, so the designer's initial value does not reach
            // the handler.
            this.numericUpDown_TemperatureThreshold.TextChanged += new EventHandler(numericUpDown_TemperatureThreshold_TextChanged);
            _physicalDisplayInfo = physicalDisplayInfo;
            // Keeps the object returned by Clone rather than the argument, so edits act on that
            // object.
            _sysData = (OneDisplayMonitorSysData)sysData.Clone();
            _isSameConfigInfo = isSameConfigInfo;

            #region 通用信息

            // The humidity box allows 1..99. For example, a stored 0 leaves it at 3, and a stored
            // 45.7 shows as 45 because the cast to int drops the fraction.
            if ((_sysData.HumidityThreshold >= Convert.ToSingle(numericUpDown_HumidityThreshold.Minimum))
                && (_sysData.HumidityThreshold <= Convert.ToSingle(numericUpDown_HumidityThreshold.Maximum)))
            {
                numericUpDown_HumidityThreshold.Value = (Int32)_sysData.HumidityThreshold;
            }
            if ((_sysData.MCFanInfo.SameCount >= numericUpDown_MCSameFanCount.Minimum)
                && (_sysData.MCFanInfo.SameCount <= numericUpDown_MCSameFanCount.Maximum))
            {
                numericUpDown_MCSameFanCount.Value = _sysData.MCFanInfo.SameCount;
            }
            if ((_sysData.MCPowerInfo.SameCount >= numericUpDown_MCSamePowerCount.Minimum)
                && (_sysData.MCPowerInfo.SameCount <= numericUpDown_MCSamePowerCount.Maximum))
            {
                numericUpDown_MCSamePowerCount.Value = _sysData.MCPowerInfo.SameCount;
            }

            // Shared-configuration mode always selects Same and locks out the Different option and
            // the advanced button, even if the stored type is Different.
            if ((_isSameConfigInfo)
                || (_sysData.MCFanInfo.CountType == ScanBdMonitoredParamCountType.Same))
            {
                this.radioButton_SameFanCount.Checked = true;
                this.radioButton_DifferentFanCount.Checked = false;
                if (_isSameConfigInfo)
                {
                    this.radioButton_DifferentFanCount.Enabled = false;
                    this.crystalButton_FanCountSetting.Enabled = false;
                }
            }
            else
            {
                this.radioButton_DifferentFanCount.Checked = true;
                this.radioButton_SameFanCount.Checked = false;
            }

            if ((_isSameConfigInfo)
                || (_sysData.MCPowerInfo.CountType == ScanBdMonitoredParamCountType.Same))
            {
                this.radioButton_SamePowerCount.Checked = true;
                this.radioButton_DifferentPowerCount.Checked = false;
                if (_isSameConfigInfo)
                {
                    this.radioButton_DifferentPowerCount.Enabled = false;
                    this.crystalButton_PowerCountSetting.Enabled = false;
                }
            }
            else
            {
                this.radioButton_DifferentPowerCount.Checked = true;
                this.radioButton_SamePowerCount.Checked = false;
            }

            if ((_sysData.MCFanInfo.AlarmThreshold >= numericUpDown_FanThreshold.Minimum)
                && (_sysData.MCFanInfo.AlarmThreshold <= numericUpDown_FanThreshold.Maximum))
            {
                numericUpDown_FanThreshold.Value = _sysData.MCFanInfo.AlarmThreshold;
            }

            // The voltage threshold is clamped to 0..12 when shown. For example, a stored 15
            // displays as "12", and a stored -1 displays as "0". Setting Text also runs the
            // TextChanged clamp.
            if (_sysData.MCPowerInfo.AlarmThreshold < MinValtageValue)
            {
                floatNumberTextbox_ValtageThreshold.Text = MinValtageValue.ToString();
            }
            else if (_sysData.MCPowerInfo.AlarmThreshold > MaxValtageValue)
            {
                floatNumberTextbox_ValtageThreshold.Text = MaxValtageValue.ToString();
            }
            else
            {
                floatNumberTextbox_ValtageThreshold.Text = _sysData.MCPowerInfo.AlarmThreshold.ToString();
            }

            // These give 8 and 13, the same limits the designer set, so the range checks above
            // agree with the final ranges.
            numericUpDown_MCSameFanCount.Maximum = MaxFanCount + 4;
            numericUpDown_MCSamePowerCount.Maximum = MaxPowerCount + 4;

            #endregion

            // The status refresh flag is forced on, which matches the disabled, checked status
            // box.
            _sysData.IsUpdateSBStatus = true;
            checkBox_Status.Checked = _sysData.IsUpdateSBStatus;
            checkBox_Temperature.Checked = _sysData.IsUpdateTemperature;

            // CheckedChanged fires only when Checked actually changes, so each handler is also
            // called directly to sync the dependent controls even when the loaded value equals the
            // designer default. The handlers ignore their arguments, so null is passed.
            checkBox_Temperature_CheckedChanged(null, null);

            // Without a monitor card connection none of the card-based readings can be refreshed,
            // so their flags are cleared before they are shown.
            if (!_sysData.IsUpdateMCStatus)
            {
                _sysData.IsUpdateSmoke = false;
                _sysData.IsUpdateRowLine = false;
                _sysData.IsUpdateHumidity = false;
                _sysData.IsUpdateFan = false;
                _sysData.IsUpdateMCVoltage = false;
                _sysData.IsUpdateGeneralStatus = false;
            }

            checkBox_Smoke.Checked = _sysData.IsUpdateSmoke;
            checkBox_RowLine.Checked = _sysData.IsUpdateRowLine;
            checkBox_Humidity.Checked = _sysData.IsUpdateHumidity;
            checkBox_IsUpdateGeneralStatus.Checked = _sysData.IsUpdateGeneralStatus;
            checkBox_Humidity_CheckedChanged(null, null);
            checkBox_Fan.Checked = _sysData.IsUpdateFan;
            checkBox_Fan_CheckedChanged(null, null);
            checkBox_MCPower.Checked = _sysData.IsUpdateMCVoltage;
            checkBox_MCPower_CheckedChanged(null, null);

            // Set last so that, when it is unchecked, its handler disables and clears the
            // card-based boxes after they were loaded. The designer default is checked, so the
            // direct call covers the case where the value does not change.
            checkBox_IsConnectMC.Checked = _sysData.IsUpdateMCStatus;
            checkBox_IsConnectMC_CheckedChanged(null, null);

            // Suppresses the threshold TextChanged handler while the unit, range and value are
            // set. Otherwise the range clamp would mark the threshold as edited.
            _isSetTempCtrlInfo = true;
            // Only the link for the other unit is visible, so each link switches to the unit it
            // names.
            if (_sysData.TempDisplayType == TemperatureType.Celsius)
            {
                this.linkLabel_CelsiusTemp.Visible = false;
                this.linkLabel_FahrenheitTemp.Visible = true;
                this.label_TempUnit.Text = CommonStaticValue.CelsiusUnit;

                this.numericUpDown_TemperatureThreshold.Maximum = MaxTempValue;
                this.numericUpDown_TemperatureThreshold.Minimum = MinTempValue;

                if ((_sysData.TemperatureThreshold >= Convert.ToSingle(numericUpDown_TemperatureThreshold.Minimum))
                    && (_sysData.TemperatureThreshold <= Convert.ToSingle(numericUpDown_TemperatureThreshold.Maximum)))
                {
                    this.numericUpDown_TemperatureThreshold.Value = (int)_sysData.TemperatureThreshold;
                }
            }
            else
            {
                this.linkLabel_CelsiusTemp.Visible = true;
                this.linkLabel_FahrenheitTemp.Visible = false;
                this.label_TempUnit.Text = CommonStaticValue.FahrenheitUnit;

                // The Fahrenheit range comes from converting the Celsius limits 79 and -19, so
                // both units cover the same span. Maximum is set before Minimum.
                this.numericUpDown_TemperatureThreshold.Maximum = (int)GetMonitorColorAndValue.GetDisplayTempValueByCelsius(
                    TemperatureType.Fahrenheit, MaxTempValue);
                this.numericUpDown_TemperatureThreshold.Minimum = (int)GetMonitorColorAndValue.GetDisplayTempValueByCelsius(
                    TemperatureType.Fahrenheit, MinTempValue);

                // The stored Celsius threshold is converted for display and cut to a whole number,
                // because the box holds integers.
                int tempValue = (int)GetMonitorColorAndValue.GetDisplayTempValueByCelsius(
                                    TemperatureType.Fahrenheit, _sysData.TemperatureThreshold);
                if ((tempValue >= Convert.ToSingle(numericUpDown_TemperatureThreshold.Minimum))
                    && (tempValue <= Convert.ToSingle(numericUpDown_TemperatureThreshold.Maximum)))
                {
                    this.numericUpDown_TemperatureThreshold.Value = tempValue;
                }
            }
            _isSetTempCtrlInfo = false;
        }

        #endregion

        /// <summary>
        /// Converts a value in the given unit back to Celsius. A Fahrenheit value gives (value -
        /// 32) / 1.8, for example 32 gives 0 and 212 gives 100. Any other unit is returned
        /// unchanged.
        /// </summary>
        private float GetTempValueByFahrenheit(TemperatureType lastTempType, float oldvalue)
        {
            if (lastTempType == TemperatureType.Fahrenheit)
            {
                return (oldvalue - 32) / 1.8F;
            }
            else
            {
                return oldvalue;
            }
        }
        /// <summary>
        /// Nothing happens on Load. All loading is done in the constructor.
        /// </summary>
        private void UC_OneDisplayMonitorSetting_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the fan flag, then enables the fan threshold and count controls only while fan
        /// refresh is on.
        /// </summary>
        private void checkBox_Fan_CheckedChanged(object sender, EventArgs e)
        {
            _sysData.IsUpdateFan = checkBox_Fan.Checked;
            label_WhenFan.Enabled = checkBox_Fan.Checked;
            numericUpDown_FanThreshold.Enabled = checkBox_Fan.Checked;
            label_FanWarn.Enabled = checkBox_Fan.Checked;
            radioButton_SameFanCount.Enabled = checkBox_Fan.Checked;
            numericUpDown_MCSameFanCount.Enabled = checkBox_Fan.Checked;
            // The Different option and the advanced button stay disabled in shared-configuration
            // mode. Otherwise the button needs both fan refresh and the Different option.
            if (_isSameConfigInfo)
            {
                radioButton_DifferentFanCount.Enabled = false;
                crystalButton_FanCountSetting.Enabled = false;
            }
            else
            {
                radioButton_DifferentFanCount.Enabled = checkBox_Fan.Checked;
                crystalButton_FanCountSetting.Enabled = checkBox_Fan.Checked & radioButton_DifferentFanCount.Checked;
            }
        }

        /// <summary>
        /// Works like the fan handler for the voltage threshold and the power count controls. The
        /// power setting button needs both power refresh and the Different option.
        /// </summary>
        private void checkBox_MCPower_CheckedChanged(object sender, EventArgs e)
        {
            _sysData.IsUpdateMCVoltage = checkBox_MCPower.Checked;
            bool isCheckedChanged = checkBox_MCPower.Checked;
            label_WhenPower.Enabled = isCheckedChanged;
            floatNumberTextbox_ValtageThreshold.Enabled = isCheckedChanged;
            label_PowerWarn.Enabled = isCheckedChanged;
            radioButton_SamePowerCount.Enabled = checkBox_MCPower.Checked;
            numericUpDown_MCSamePowerCount.Enabled = checkBox_MCPower.Checked;
            if (_isSameConfigInfo)
            {
                radioButton_DifferentPowerCount.Enabled = false;
                crystalButton_PowerCountSetting.Enabled = false;
            }
            else
            {
                radioButton_DifferentPowerCount.Enabled = checkBox_MCPower.Checked;
                crystalButton_PowerCountSetting.Enabled = radioButton_DifferentPowerCount.Checked & checkBox_MCPower.Checked;
            }
        }

        /// <summary>
        /// Stores the temperature flag and enables the threshold, its labels and both unit links
        /// only while temperature refresh is on.
        /// </summary>
        private void checkBox_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            _sysData.IsUpdateTemperature = checkBox_Temperature.Checked;
            label_WhenTemp.Enabled = checkBox_Temperature.Checked;
            numericUpDown_TemperatureThreshold.Enabled = checkBox_Temperature.Checked;
            label_TempWarn.Enabled = checkBox_Temperature.Checked;

            linkLabel_FahrenheitTemp.Enabled = checkBox_Temperature.Checked;
            linkLabel_CelsiusTemp.Enabled = checkBox_Temperature.Checked;
        }

        /// <summary>
        /// Stores the humidity flag and enables the humidity threshold controls to match.
        /// </summary>
        private void checkBox_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            _sysData.IsUpdateHumidity =  checkBox_Humidity.Checked;
            label_WhenHumidity.Enabled = checkBox_Humidity.Checked;
            numericUpDown_HumidityThreshold.Enabled = checkBox_Humidity.Checked;
            label_HumidityWarn.Enabled = checkBox_Humidity.Checked;
        }

        /// <summary>
        /// Opens the per-card fan count dialog, seeded with the stored same count and the current
        /// dictionary and capped at 8. SysData writes the count box into _sysData only when it is
        /// read, so an unsaved box edit is not seen here.
        /// </summary>
        private void crystalButton_FanCountSetting_Click(object sender, EventArgs e)
        {
            SettingCommInfo commInfo = new SettingCommInfo();
            commInfo.SameCount = _sysData.MCFanInfo.SameCount;
            commInfo.TypeStr = StaticValueInfo.AdvanceSetFanName;
            commInfo.IconImage = Properties.Resources.Fan;
            commInfo.MaxCount = (byte)(MaxFanCount + 4);

            using (Frm_FanPowerAdvanceSetting frm = new Frm_FanPowerAdvanceSetting(_physicalDisplayInfo,
                _sysData.MCFanInfo.CountDicOfScanBd, commInfo))
            {
                frm.UpdateFont(Frm_MonitorStatusDisplay.CurrentFont);
                frm.UpdateLanguage(Frm_MonitorSetting.LangFileName);
                // Only OK replaces the dictionary. Cancel or close leaves the existing per-card
                // counts as they were.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _sysData.MCFanInfo.CountDicOfScanBd = frm.CurAllSettingDic;
                }
            }
        }

        /// <summary>
        /// Same flow as the fan dialog for power counts, capped at 13. OK replaces
        /// MCPowerInfo.CountDicOfScanBd.
        /// </summary>
        private void crystalButton_PowerCountSetting_Click(object sender, EventArgs e)
        {
            SettingCommInfo commInfo = new SettingCommInfo();
            commInfo.SameCount = _sysData.MCPowerInfo.SameCount;
            commInfo.TypeStr = StaticValueInfo.AdvanceSetPowerName;
            commInfo.IconImage = Properties.Resources.Power_Setting;
            commInfo.MaxCount = (byte)(MaxPowerCount + 4);

            using (Frm_FanPowerAdvanceSetting frm = new Frm_FanPowerAdvanceSetting(_physicalDisplayInfo,
                _sysData.MCPowerInfo.CountDicOfScanBd, commInfo))
            {
                frm.UpdateFont(Frm_MonitorStatusDisplay.CurrentFont);
                frm.UpdateLanguage(Frm_MonitorSetting.LangFileName);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _sysData.MCPowerInfo.CountDicOfScanBd = frm.CurAllSettingDic;
                }
            }
        }

        /// <summary>
        /// Reacts only when this option becomes checked, and switches to one shared fan count: the
        /// count box is enabled and the per-card button is disabled.
        /// </summary>
        private void radioButton_SameFanCount_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SameFanCount.Checked)
            {
                radioButton_DifferentFanCount.Checked = false;
                this.numericUpDown_MCSameFanCount.Enabled = true;
                crystalButton_FanCountSetting.Enabled = false;
            }
        }

        /// <summary>
        /// Choosing per-card fan counts disables the shared count box and enables the advanced
        /// dialog button.
        /// </summary>
        private void radioButton_DifferentFanCount_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DifferentFanCount.Checked)
            {
                radioButton_SameFanCount.Checked = false;
                this.numericUpDown_MCSameFanCount.Enabled = false;
                crystalButton_FanCountSetting.Enabled = true;
            }
        }

        /// <summary>
        /// The power counterpart of the same-fan handler: it enables the shared power count box and
        /// disables the per-card button.
        /// </summary>
        private void radioButton_SamePowerCount_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SamePowerCount.Checked)
            {
                radioButton_DifferentPowerCount.Checked = false;
                this.numericUpDown_MCSamePowerCount.Enabled = true;
                crystalButton_PowerCountSetting.Enabled = false;
            }
        }

        /// <summary>
        /// Choosing per-card power counts disables the shared count box and enables the power
        /// dialog button.
        /// </summary>
        private void radioButton_DifferentPowerCount_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DifferentPowerCount.Checked)
            {
                radioButton_SamePowerCount.Checked = false;
                this.numericUpDown_MCSamePowerCount.Enabled = false;
                crystalButton_PowerCountSetting.Enabled = true;
            }
        }

        /// <summary>
        /// Nothing is done here, because SysData reads the row-line flag straight from its box.
        /// </summary>
        private void checkBox_RowLine_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns all card-based settings on or off together. Unchecking also clears each dependent
        /// box. That raises the humidity, fan and power handlers, which update _sysData and disable
        /// their threshold controls.
        /// </summary>
        private void checkBox_IsConnectMC_CheckedChanged(object sender, EventArgs e)
        {
            doubleBufferPanel1.Enabled = checkBox_IsConnectMC.Checked;
            doubleBufferPanel2.Enabled = checkBox_IsConnectMC.Checked;
            checkBox_Humidity.Enabled = checkBox_IsConnectMC.Checked;
            checkBox_Smoke.Enabled = checkBox_IsConnectMC.Checked;
            checkBox_RowLine.Enabled = checkBox_IsConnectMC.Checked;
            checkBox_MCPower.Enabled = checkBox_IsConnectMC.Checked;
            checkBox_Fan.Enabled = checkBox_IsConnectMC.Checked;
            checkBox_IsUpdateGeneralStatus.Enabled = checkBox_IsConnectMC.Checked;

            if (!checkBox_IsConnectMC.Checked)
            {
                checkBox_Humidity.Checked = false;
                checkBox_Smoke.Checked = false;
                checkBox_RowLine.Checked = false;
                checkBox_MCPower.Checked = false;
                checkBox_Fan.Checked = false;
                checkBox_IsUpdateGeneralStatus.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the voltage threshold within 0..12. Text that cannot be parsed, such as an empty
        /// box, is left alone.
        /// </summary>
        private void floatNumberTextbox_ValtageThreshold_TextChanged(object sender, EventArgs e)
        {
            float valtageValue;
            if (!float.TryParse(floatNumberTextbox_ValtageThreshold.Text, out valtageValue)) { return; }
            if (Convert.ToSingle(floatNumberTextbox_ValtageThreshold.Text) < MinValtageValue)
            {
                // Setting Text raises this handler again. The new value is now in range, so the
                // second pass stops. For example, "15.5" becomes "12".
                floatNumberTextbox_ValtageThreshold.Text = MinValtageValue.ToString();
            }
            else if (Convert.ToSingle(floatNumberTextbox_ValtageThreshold.Text) > MaxValtageValue)
            {
                floatNumberTextbox_ValtageThreshold.Text = MaxValtageValue.ToString();
            }

        }

        /// <summary>温度计算单位 华氏度<summary>
        private void linkLabel_FahrenheitTemp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the display unit changes. TemperatureThreshold stays in Celsius and is
            // converted for the box below.
            _sysData.TempDisplayType = TemperatureType.Fahrenheit;

            this.linkLabel_CelsiusTemp.Visible = true;
            this.linkLabel_FahrenheitTemp.Visible = false;
            this.label_TempUnit.Text = CommonStaticValue.FahrenheitUnit;

            _isSetTempCtrlInfo = true;

            // Maximum is widened first, so Minimum is never set above the current Maximum. Any
            // Value clamping during these changes is muted by _isSetTempCtrlInfo.
            this.numericUpDown_TemperatureThreshold.Maximum = (int)GetMonitorColorAndValue.GetDisplayTempValueByCelsius(TemperatureType.Fahrenheit, MaxTempValue);
            this.numericUpDown_TemperatureThreshold.Minimum = (int)GetMonitorColorAndValue.GetDisplayTempValueByCelsius(TemperatureType.Fahrenheit, MinTempValue);

            // If the converted threshold falls outside the new range, the box keeps whatever value
            // the range change left.
            int tempValue = (int)GetMonitorColorAndValue.GetDisplayTempValueByCelsius(TemperatureType.Fahrenheit, _sysData.TemperatureThreshold);
            if ((tempValue >= numericUpDown_TemperatureThreshold.Minimum)
                && (tempValue <= numericUpDown_TemperatureThreshold.Maximum))
            {
                this.numericUpDown_TemperatureThreshold.Value = tempValue;
            }
            _isSetTempCtrlInfo = false;
        }

        /// <summary>温度计算单位 摄氏度<summary>
        private void linkLabel_CelsiusTemp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Switches the display back to Celsius. Here the stored threshold can be shown
            // directly, with no conversion.
            _sysData.TempDisplayType = TemperatureType.Celsius;

            this.linkLabel_CelsiusTemp.Visible = false;
            this.linkLabel_FahrenheitTemp.Visible = true;
            this.label_TempUnit.Text = CommonStaticValue.CelsiusUnit;

            _isSetTempCtrlInfo = true;

            // Maximum is set to 79 before Minimum to -19, reversing the Fahrenheit order, so
            // Minimum never goes above Maximum.
            this.numericUpDown_TemperatureThreshold.Maximum = MaxTempValue;
            this.numericUpDown_TemperatureThreshold.Minimum = MinTempValue;
            if ((_sysData.TemperatureThreshold >= MinTempValue) && (_sysData.TemperatureThreshold <= MaxTempValue))
            {
                // A fractional threshold is cut to a whole number for display only. The stored
                // value keeps its fraction until the user edits the box.
                this.numericUpDown_TemperatureThreshold.Value = (int)_sysData.TemperatureThreshold;
            }
            _isSetTempCtrlInfo = false;

        }

        /// <summary>阀值改变执行事件<summary>
        private void numericUpDown_TemperatureThreshold_TextChanged(object sender, EventArgs e)
        {
            // Changes made by code during construction or a unit switch are not user edits.
            if (_isSetTempCtrlInfo) { return; }

            float tempthresholdValue = 0;
            // Reads Text rather than Value, so a typed number is taken as it is entered, before
            // the box commits it.
            if (float.TryParse(this.numericUpDown_TemperatureThreshold.Text, out tempthresholdValue))
            {
                // Out-of-range text is ignored and leaves both the stored threshold and the edited
                // flag unchanged.
                if ((tempthresholdValue >= Convert.ToInt32(numericUpDown_TemperatureThreshold.Minimum))
                && (tempthresholdValue <= Convert.ToInt32(numericUpDown_TemperatureThreshold.Maximum)))
                {
                    // Once set, this flag is never cleared, so every later read of SysData
                    // recomputes the threshold from the box.
                    _isTempThresholdEdited = true;
                    if (_sysData.TempDisplayType == TemperatureType.Celsius)
                    {
                        _sysData.TemperatureThreshold = tempthresholdValue;
                    }
                    else
                    {
                        // A Fahrenheit entry is stored in Celsius. For example, 50 becomes (50 -
                        // 32) / 1.8 = 10.
                        _sysData.TemperatureThreshold = GetTempValueByFahrenheit(TemperatureType.Fahrenheit, tempthresholdValue);
                    }
                }
            }
        }


    }
}
