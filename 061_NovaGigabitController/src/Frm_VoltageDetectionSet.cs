/*
 * Lets the user choose a communication port, asks a VoltageDetectionContext whether that port's
 * device supports voltage detection, and shows its switch and threshold. Picking a port in the
 * combo box triggers the device queries; the voltage group stays disabled until a supported port
 * is selected. Ticking the switch writes it immediately through the context. The threshold is
 * written only when the confirm button is clicked, and the result is shown in a message box. The
 * device stores the threshold in tenths of a volt, and the control shows volts with one decimal.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using LCT.Utils.Helpers;
using Nova.GigabitController.Bll;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// 电压检测设置界面
    /// </summary>
    public partial class Frm_VoltageDetectionSet : Form
    {
        /// <summary>
        /// Static, so every instance shares the table from the most recent UpdateLanguage call.
        /// </summary>
        private static Hashtable _hsLangFormMainTable; //用于存储各国语言
        /// <summary>
        /// Supplied by the caller and used for every port and device operation; the form keeps no
        /// device state of its own.
        /// </summary>
        private VoltageDetectionContext _voltageDetectionContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="voltageDetectionContext"></param>
        public Frm_VoltageDetectionSet(VoltageDetectionContext voltageDetectionContext)
        {
            InitializeComponent();

            _voltageDetectionContext = voltageDetectionContext;
        }

        /// <summary>
        /// 更新多语言
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //调用多语言工具包
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangFormMainTable);

            return true;
        }

        private void Frm_VoltageDetectionSet_Load(object sender, EventArgs e)
        {
            comboBox_SerilPort.Items.Clear();
            // The port list comes from the context; SelectedPortName may hold a port picked
            // earlier.
            comboBox_SerilPort.DataSource = _voltageDetectionContext.GetPortNames();
            if (!string.IsNullOrEmpty(_voltageDetectionContext.SelectedPortName))
            {
                // The earlier port is reselected only if it is still in the new list; otherwise
                // the combo box keeps its default selection.
                if (comboBox_SerilPort.Items.Count > 0 &&
                    comboBox_SerilPort.Items.Contains(_voltageDetectionContext.SelectedPortName))
                {
                    var index = comboBox_SerilPort.Items.IndexOf(_voltageDetectionContext.SelectedPortName);
                    comboBox_SerilPort.SelectedIndex = index < 0 ? 0 : index;
                }
            }
        }

        /// <summary>
        /// 电压检测开关CheckBox CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_switch_CheckedChanged(object sender, EventArgs e)
        {
            // Threshold editing and saving follow the switch, so a disabled switch cannot push a
            // threshold.
            numericUpDown_threshold.Enabled = checkBox_switch.Checked;
            crystalButton_save.Enabled = checkBox_switch.Checked;
            // Runs on user clicks and also when the port handler sets Checked programmatically,
            // because CheckBox raises CheckedChanged whenever the value changes.
            _voltageDetectionContext.SetVoltageSwitch(checkBox_switch.Checked);
        }

        /// <summary>
        /// 确认按钮 Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_save_Click(object sender, EventArgs e)
        {
            string langStr;
            // The designer fixes the control to 0.0–12.7 in 0.1 steps, so the context receives the
            // value in volts.
            if (_voltageDetectionContext.SetVoltageThreshold(numericUpDown_threshold.Value))
            {
                langStr = CustomTransform.GetLanguageStringDefault("SendSuccess", _hsLangFormMainTable,
                    "操作成功！");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, langStr, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                langStr = CustomTransform.GetLanguageStringDefault("SendFailed", _hsLangFormMainTable,
                    "操作失败！");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, langStr, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 通讯口切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored before the empty check, so clearing the selection also clears the context's
            // port.
            _voltageDetectionContext.SelectedPortName = comboBox_SerilPort.Text;
            if(string.IsNullOrEmpty(_voltageDetectionContext.SelectedPortName))
                return;

            var isSupport = _voltageDetectionContext.IsSupport();
            // Disabling the whole group blocks the switch, threshold and confirm button at once
            // for unsupported devices.
            groupBox_voltage.Enabled = isSupport;
            
            if (!isSupport)
                return;

            //获取开关
            var m = _voltageDetectionContext.GetVoltageSwitch();
            //获取阈值
            var n = _voltageDetectionContext.GetVoltageThreshold();

            //检测开关是否设置
            var b = CommonHelper.IsSupport(m, 0x04);
            // The raw switch value m is tested against 0x04 by CommonHelper.IsSupport, and the
            // result drives the checkbox and the enabled state together.
            checkBox_switch.Checked = b;
            numericUpDown_threshold.Enabled = b;
            crystalButton_save.Enabled = b;
            // The raw reading is in tenths: n = 50 becomes 5.0 V, so readings 0–127 fill the
            // control's 0.0–12.7 range.
            numericUpDown_threshold.Value = (decimal)(n * 0.1);
        }
    }
}
