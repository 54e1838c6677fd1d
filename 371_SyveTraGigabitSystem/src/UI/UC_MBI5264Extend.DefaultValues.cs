/*
 * Runs the register list and default-value side of the chip's pre-stage settings panel: it checks
 * hex register cells, restores defaults, and loads one of five recommended register sets from
 * files. Each recommended-value button first marks itself as the only highlighted button and asks
 * for confirmation. It then saves the current RGB gains into _sendGainInfo and reads a 128-byte
 * register file into _extendProperty. UpdateUIShow then reapplies the scan board parameters and
 * the saved gains and refreshes whichever view is showing. The handlers share _extendProperty,
 * _scanBdProp, _sendGainInfo and the visibility of panel_expert, which decides between the expert
 * and ordinary paths.
 */
using System;
using System.Windows.Forms;
using Nova.Control.Button;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///芯片前级参数设置区
    /// </summary>
    public partial class UC_MBI5264Extend : UC_ChipExtendBase
    {   
        /// <summary>
        /// Keeps realValue inside the NumericUpDown's Minimum..Maximum range before assigning it,
        /// because setting Value outside that range throws ArgumentOutOfRangeException; for
        /// example, with a range of 0..63 an input of 80 becomes 63 and -5 becomes 0. Controls of
        /// any other type are left unchanged.
        /// </summary>
        private void SetControlValue(System.Windows.Forms.Control ctrl, int realValue)
        {
            if (ctrl is NumericUpDown)
            {
                NumericUpDown upDownCtrl = ctrl as NumericUpDown;

                int min = (int)upDownCtrl.Minimum;
                int max = (int)upDownCtrl.Maximum;

                if (realValue < min)
                {
                    upDownCtrl.Value = min;
                }
                else if (realValue > max)
                {
                    upDownCtrl.Value = max;
                }
                else
                {
                    upDownCtrl.Value = realValue;
                }
            }
        }

        /// <summary>
        /// Checks an edited register cell as a four-digit hex value. Any text that does not parse,
        /// or that falls outside 0x0000..0xFFFF, is reset to "0000" and the user sees the format
        /// message.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //判断后输入的数据是否合法
            string format_err = string.Empty;
            int iRow = e.RowIndex;
            int iColumn = e.ColumnIndex;

            // Uses the built-in message when the language table has no "InputDataFormatError"
            // entry.
            if (CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out format_err) == false)
            {
                format_err = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Parses the text as base 16, so "1A2B" gives 6699. An empty cell (null Value),
                // text that is not hex, or more than eight hex digits throws and is handled by the
                // catch below.
                int regValue = Convert.ToInt32(dataGridView_RegistorList.Rows[iRow].Cells[iColumn].Value.ToString(), 16);

                // Eight-digit hex such as "FFFFFFFF" parses as a negative Int32 (-1), so the check
                // for values below zero matters as much as the check for values above 0xFFFF;
                // "10000" gives 65536 and is also rejected.
                if (regValue < 0 || regValue > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[iRow].Cells[iColumn].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,format_err, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[iRow].Cells[iColumn].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm,format_err, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// The current-gain editor is shown only while the gain checkbox is ticked.
        /// </summary>
        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            uC_ChipCurrentGain1.Visible = checkBox_Gain.Checked;
        }

        /// <summary>
        /// Restores the register defaults after the user confirms. All five recommended-set buttons
        /// lose their highlight, because no recommended set is active any more. Unlike
        /// UpdateUIShow, this path does not write the gains saved in _sendGainInfo back.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string str = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm,str, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {
                popButton_DefaultValue1.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
                popButton_DefaultValue2.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
                popButton_DefaultValue3.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
                popButton_DefaultValue4.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
                popButton_DefaultValue5.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
                //将前级参数属性界面上的值先清零
                _extendProperty.SetChipRegisterDefaultValue();
                // Scan board values are applied after the defaults are set, so the defaults do not
                // overwrite them.
                ResetParamToExtendProp( _scanBdProp,ref  _extendProperty);

                // The advanced-mode flag is set from the panel that is visible, before that
                // panel's controls are refreshed.
                if (panel_expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// Loads recommended register set 1. The gains are saved before the file is loaded, and
        /// UpdateUIShow writes them back after the load, so the new set keeps the gains that were
        /// showing before the click.
        /// </summary>
        private void popButton_DefaultValue1_Click(object sender, EventArgs e)
        {
            // The button is highlighted before the confirmation dialog, so it stays highlighted
            // even if the user cancels.
            AllowDefaultSenderSingleRidge(popButton_DefaultValue1);

            string str = GetLangControlText(LanguageTable, "SetRecommendedDefaultValue", "是否要设置寄存器的值为推荐值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm,str, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {               

                //读取增益信息码
                GetGainInfo();

                string path = ConstValue.COMMONDATA_PATH + REGISTERDATA1;
                //将获得的文件路径读取文件数据写入前提参数界面
                byte[] readData = null;
                // Expects 128 bytes. If the read fails, _extendProperty and the UI are left as
                // they were and no message is shown.
                if (ChipRegisterFile.ReadRegisterDataFromFile(path, 128, out readData))
                {
                    // Records which recommended set (1 to 5) the current registers came from.
                    _extendProperty.DefaultRegisterType = 1;
                    _extendProperty.FromSpecialGroupBytes(readData);
                    UpdateUIShow();
                }
            }
        }

        /// <summary>
        /// Same flow as set 1, but reads REGISTERDATA2 and records type 2.
        /// </summary>
        private void popButton_DefaultValue2_Click(object sender, EventArgs e)
        {
            AllowDefaultSenderSingleRidge(popButton_DefaultValue2);

            string str = GetLangControlText(LanguageTable, "SetRecommendedDefaultValue", "是否要设置寄存器的值为推荐值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {
                //读取增益信息码
                GetGainInfo();

                string path = ConstValue.COMMONDATA_PATH + REGISTERDATA2;
                //将获得的文件路径读取文件数据写入前提参数界面
                byte[] readData = null;
                if (ChipRegisterFile.ReadRegisterDataFromFile(path, 128, out readData))
                {
                    _extendProperty.DefaultRegisterType = 2;
                    _extendProperty.FromSpecialGroupBytes(readData);
                    UpdateUIShow();
                }
            }
        }

        /// <summary>
        /// Same flow as set 1, but reads REGISTERDATA3 and records type 3.
        /// </summary>
        private void popButton_DefaultValue3_Click(object sender, EventArgs e)
        {
            AllowDefaultSenderSingleRidge(popButton_DefaultValue3);

            string str = GetLangControlText(LanguageTable, "SetRecommendedDefaultValue", "是否要设置寄存器的值为推荐值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {

                //读取增益信息码
                GetGainInfo();

                string path = ConstValue.COMMONDATA_PATH + REGISTERDATA3;
                //将获得的文件路径读取文件数据写入前提参数界面
                byte[] readData = null;
                if (ChipRegisterFile.ReadRegisterDataFromFile(path, 128, out readData))
                {
                    _extendProperty.DefaultRegisterType = 3;
                    _extendProperty.FromSpecialGroupBytes(readData);
                    UpdateUIShow();
                }
            }
        }

        /// <summary>
        /// Same flow as set 1, but reads REGISTERDATA4 and records type 4.
        /// </summary>
        private void popButton_DefaultValue4_Click(object sender, EventArgs e)
        {
            AllowDefaultSenderSingleRidge(popButton_DefaultValue4);

            string str = GetLangControlText(LanguageTable, "SetRecommendedDefaultValue", "是否要设置寄存器的值为推荐值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {

                //读取增益信息码
                GetGainInfo();

                string path = ConstValue.COMMONDATA_PATH + REGISTERDATA4;
                //将获得的文件路径读取文件数据写入前提参数界面
                byte[] readData = null;
                if (ChipRegisterFile.ReadRegisterDataFromFile(path, 128, out readData))
                {
                    _extendProperty.DefaultRegisterType = 4;
                    _extendProperty.FromSpecialGroupBytes(readData);
                    UpdateUIShow();
                }
            }
        }

        /// <summary>
        /// Same flow as set 1, but reads REGISTERDATA5 and records type 5.
        /// </summary>
        private void popButton_DefaultValue5_Click(object sender, EventArgs e)
        {
            AllowDefaultSenderSingleRidge(popButton_DefaultValue5);

            string str = GetLangControlText(LanguageTable, "SetRecommendedDefaultValue", "是否要设置寄存器的值为推荐值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {

                //读取增益信息码
                GetGainInfo();

                string path = ConstValue.COMMONDATA_PATH + REGISTERDATA5;
                //将获得的文件路径读取文件数据写入前提参数界面
                byte[] readData = null;
                if (ChipRegisterFile.ReadRegisterDataFromFile(path, 128, out readData))
                {
                    _extendProperty.DefaultRegisterType = 5;
                    _extendProperty.FromSpecialGroupBytes(readData);
                    UpdateUIShow();
                }
            }
        }

        /// <summary>
        /// Tells whether extendProp's registers match the set stored in fileName, ignoring the
        /// values the user or the scan board can change. The file is loaded into a fresh property,
        /// those fields are copied over from extendProp, and then both byte groups are compared.
        /// Returns false if the file cannot be read.
        /// </summary>
        private bool CompareDafaultRegisterData(string fileName,ChipMBI5264RGBVExtendProperty extendProp)
        {
            //将获得的文件路径读取文件数据写入前提参数界面
            ChipMBI5264RGBVExtendProperty configProp = new ChipMBI5264RGBVExtendProperty();
            byte[] readData = null;
            if (ChipRegisterFile.ReadRegisterDataFromFile(fileName, 128, out readData))
            {
                configProp.FromSpecialGroupBytes(readData);
                //经过处理后，将两个数组置为一致，便于后面比较
                configProp.RedGain = extendProp.RedGain;
                configProp.GreenGain = extendProp.GreenGain;
                configProp.BlueGain = extendProp.BlueGain;
                configProp.M = extendProp.M;
                configProp.N = extendProp.N;
                configProp.Div = extendProp.Div;
                configProp.GrayDepth = extendProp.GrayDepth;
                configProp.SubField = extendProp.SubField;
                configProp.ScanCount = extendProp.ScanCount;
                configProp.GradientTransitionOptimizationTime = extendProp.GradientTransitionOptimizationTime;
                configProp.GclkAddedNumer = extendProp.GclkAddedNumer;
                configProp.CompsentionTime = extendProp.CompsentionTime;
                configProp.FailureLEDElimination = extendProp.FailureLEDElimination;
                configProp.IsGrayEnhncedMode = extendProp.IsGrayEnhncedMode;
                configProp.IsAdvancedMode = extendProp.IsAdvancedMode;
                configProp.VRedProperty = extendProp.VRedProperty;
                if (ChipRegisterFile.CompareGegisterData(extendProp.GetSpecialGroupBytes(), configProp.GetSpecialGroupBytes()))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills _sendGainInfo with the RGB gains the user currently sees. In the expert view, the
        /// gains are read from a clone, so GetParamFromAdvaced does not change _extendProperty
        /// itself. In the ordinary view, they come from the current-gain control.
        /// </summary>
        private void GetGainInfo()
        {
            if (panel_expert.Visible)
            {
                ChipMBI5264RGBVExtendProperty newPro = (ChipMBI5264RGBVExtendProperty)_extendProperty.Clone();
                GetParamFromAdvaced(newPro);
                // The gains are cast to ushort, the same as in the ordinary view below.
                _sendGainInfo.RedGain = (ushort)newPro.RedGain;
                _sendGainInfo.GreenGain = (ushort)newPro.GreenGain;
                _sendGainInfo.BlueGain = (ushort)newPro.BlueGain;
            }
            else
            {
                int _tmpRGain, _tmpGGain, _tmpBGain;
                uC_ChipCurrentGain1.GetCurrentGain(out _tmpRGain, out _tmpGGain, out _tmpBGain);
                _sendGainInfo.RedGain = (ushort)_tmpRGain;
                _sendGainInfo.GreenGain = (ushort)_tmpGGain;
                _sendGainInfo.BlueGain = (ushort)_tmpBGain;
            }
        }

        /// <summary>
        /// 只允许一个按钮有单边框存在
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowDefaultSenderSingleRidge(PopButton popButton)
        {
            // Every button is reset to a plain border first, so after the call only the given
            // button has the single-border style.
            popButton_DefaultValue1.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
            popButton_DefaultValue2.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
            popButton_DefaultValue3.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
            popButton_DefaultValue4.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;
            popButton_DefaultValue5.ButtonBorderStyle = ButtonBorderStyleType.RectBorder;

            popButton.ButtonBorderStyle = ButtonBorderStyleType.OnlyBorder;
        }

        /// <summary>
        /// Reapplies shared parameters after a register set is loaded, then refreshes the visible
        /// view. It does nothing if either the scan board property or the extend property is still
        /// null.
        /// </summary>
        private void UpdateUIShow()
        {
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }

            //从扫描板属性中获取数据,需要更新M,N
            ResetParamToExtendProp(_scanBdProp,ref _extendProperty);

            // The gains are written after ResetParamToExtendProp, so the values saved by
            // GetGainInfo take priority over anything that step sets.
            _extendProperty.RedGain = _sendGainInfo.RedGain;
            _extendProperty.GreenGain = _sendGainInfo.GreenGain;
            _extendProperty.BlueGain = _sendGainInfo.BlueGain;

            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateRegUIControl();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose(), not from a
        /// finalizer, and then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
