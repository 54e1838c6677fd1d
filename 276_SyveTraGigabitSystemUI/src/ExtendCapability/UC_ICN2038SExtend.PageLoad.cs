using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICN2038S扩展功能: the page load, the mode switches and the raw register read-back that the
    /// designer and the page's handlers call (written for the build after the sibling FM6126 and
    /// FM6182 pages; the combo boxes' option lists are not in the tree and stay unfilled).
    /// </summary>
    public partial class UC_ICN2038SExtend : UserControl
    {
        /// <summary>
        /// 界面加载: the settings that the defaults and the blanking presets write through
        /// ExtendProperty follow it by binding; the gains come from the scan board, the register
        /// boxes and the modes from ExtendProperty.
        /// </summary>
        private void UC_ICN2038SExtend_Load(object sender, EventArgs e)
        {
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            _isInitalPar = true;
            Bind(hScrollBar_RWhiteBalance, "Value", "RWhiteBalance");
            Bind(hScrollBar_GWhiteBalance, "Value", "GWhiteBalance");
            Bind(hScrollBar_BWhiteBalance, "Value", "BWhiteBalance");
            Bind(hScrollBar_RConstantCurrent, "Value", "RConstantCurrent");
            Bind(hScrollBar_GConstantCurrent, "Value", "GConstantCurrent");
            Bind(hScrollBar_BConstantCurrent, "Value", "BConstantCurrent");
            Bind(checkBox_REnableSignalSelect, "Checked", "REnableSignalSelect");
            Bind(checkBox_GEnableSignalSelect, "Checked", "GEnableSignalSelect");
            Bind(checkBox_BEnableSignalSelect, "Checked", "BEnableSignalSelect");
            Bind(checkBox_RAMSignalSelect, "Checked", "RAMSignalSelect");
            Bind(checkBox_GAMSignalSelect, "Checked", "GAMSignalSelect");
            Bind(checkBox_BAMSignalSelect, "Checked", "BAMSignalSelect");
            hScrollBar_RWhiteBalance_Scroll(null, null);
            hScrollBar_GWhiteBalance_Scroll(null, null);
            hScrollBar_BWhiteBalance_Scroll(null, null);
            hScrollBar_RConstantCurrent_Scroll(null, null);
            hScrollBar_GConstantCurrent_Scroll(null, null);
            hScrollBar_BConstantCurrent_Scroll(null, null);
            ShowGains();
            Initialize(null, null);
            checkBox_HandUpdata.Checked = ExtendProperty.HandUpdata;
            ShowUI(ExtendProperty.HandUpdata);
            comboBox_BlankingMode.Enabled = !ExtendProperty.HandUpdata;
            ShowMode();
            _isInitalPar = false;
        }

        private void Bind(System.Windows.Forms.Control control, string controlProperty, string extendProperty)
        {
            control.DataBindings.Add(controlProperty, ExtendProperty, extendProperty, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The gain scroll bars show the gain's high nibble (GetConfigData shifts it back by 4).
        /// </summary>
        private void ShowGains()
        {
            hScrollBar_RGain.Value = Math.Min(ScanBdProp.RedGain >> 4, hScrollBar_RGain.Maximum);
            hScrollBar_GGain.Value = Math.Min(ScanBdProp.GreenGain >> 4, hScrollBar_GGain.Maximum);
            hScrollBar_BGain.Value = Math.Min(ScanBdProp.BlueGain >> 4, hScrollBar_BGain.Maximum);
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// 高级模式切换: entering advanced mode fills the register boxes from the current settings.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            if (ExtendProperty.IsAdvancedMode)
            {
                GetConfigData();
            }
            ShowMode();
        }

        private void ShowMode()
        {
            string strTitle;
            string key = ExtendProperty.IsAdvancedMode ? "OrdinaryMode" : "AdvancedMode";
            if (!CustomTransform.GetLanguageString(key, _hsTable, out strTitle))
            {
                strTitle = ExtendProperty.IsAdvancedMode ? "普通模式" : "高级模式";
            }
            crystalButton_expert.Text = strTitle;
            panel_expert.Visible = ExtendProperty.IsAdvancedMode;
        }

        /// <summary>
        /// 手动修调: the manual editing areas are usable only while manual trimming is on.
        /// </summary>
        private void ShowUI(bool isTrue)
        {
            panel_expert.Enabled = isTrue;
            groupBox_WhiteBalance.Enabled = isTrue;
            groupBox_Gain.Enabled = isTrue;
            groupBox_CurrentPoint.Enabled = isTrue;
            groupBox_ConstantCurrent.Enabled = isTrue;
        }

        /// <summary>
        /// 将寄存器编辑框的值读回: the boxes' words (high and low byte in hex) replace bytes 3 to 8
        /// of both registers, which the chip's register config decodes into ExtendProperty and the
        /// gains, so the ordinary settings follow the raw edits.
        /// </summary>
        void GetFormToBytes()
        {
            ScanBoardProperty tempData = (ScanBoardProperty)ScanBdProp.Clone();
            ExtendProperty.CopyTo(tempData.ChipPropey as ChipICN2038SExtendProperty);
            ChipICN2038SRegistorConfig config = ChipRegistorConfigFactory.GetChipRegistorConfig(tempData) as ChipICN2038SRegistorConfig;
            if (config == null)
            {
                return;
            }
            byte[] first;
            byte[] second;
            config.GetMask(out first);
            config.GetMaskSecondReg(out second);
            SetWords(first, textBox_redHighRegFirst, textBox_redLowRegFirst, textBox_greenHighRegFirst, textBox_greenLowRegFirst, textBox_blueHighRegFirst, textBox_blueLowRegFirst);
            SetWords(second, textBox_redHighRegSecond, textBox_redLowRegSecond, textBox_greenHighRegSecond, textBox_greenLowRegSecond, textBox_blueHighRegSecond, textBox_blueLowRegSecond);
            config.FromBytes(first);
            config.FromBytesSecondReg(second);
            config.Extend.CopyTo(ExtendProperty);
            ScanBdProp.RedGain = config.RedGain;
            ScanBdProp.GreenGain = config.GreenGain;
            ScanBdProp.BlueGain = config.BlueGain;
            bool isInitalPar = _isInitalPar;
            _isInitalPar = true;
            ShowGains();
            _isInitalPar = isInitalPar;
        }

        private static void SetWords(byte[] reg, params System.Windows.Forms.Control[] highLow)
        {
            for (int i = 0; i < highLow.Length; i += 2)
            {
                reg[3 + i] = Convert.ToByte(highLow[i + 1].Text, 16);
                reg[4 + i] = Convert.ToByte(highLow[i].Text, 16);
            }
        }
    }
}
