/*
 * Handles the results of writing extended chip data and keeps the LS9926 editing controls in sync
 * with the selected data. When a write finishes, OnWriteCompleteRequest moves itself onto the UI
 * thread, shows a success or failure message and closes the progress form. The combo box handlers
 * write the chosen index into _ls9926Secial and its ls9926Data, copy that data into
 * _scanBdProp.LS9926Data and then refresh the controls from the copy. While UpdateRelatedParam
 * refreshes the controls it sets _isChangeValue, which the RGB-order handler checks so that it
 * does not write values back.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.ExtendCapability;

using RSG;
using Nova.IO.Port;
using Nova.Xml.Serialization;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9926Extend : UC_ChipExtendBase
    {
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Called from a non-UI thread, the handler re-invokes itself on the control's thread
            // and returns, so the body below runs once and only on the UI thread.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler eventHandler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(eventHandler, new object[] { sender, e });
                return;
            }

            string descInfo = string.Empty;
            // A write counts as successful only when all three checks pass: ack code 0, an Ack
            // communication result and an ok package result.
            if (e.Request.AckCode == 0  && e.Request.CommResult == CommResults.Ack && e.Request.PackResult == PackageResults.ok)
            {
                // The success message is shown only for the "SetRedGammaTable" request; other
                // successful requests close the progress form without a message.
                if (e.Request.Tag == "SetRedGammaTable")
                {
                    // If no localized text is found in _hsTable, a built-in fallback text is used
                    // instead.
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out descInfo))
                    {
                        descInfo = "发送成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox( this.ParentForm, descInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                // Any failed request shows the error message, whatever its tag.
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out descInfo))
                {
                    descInfo = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox( this.ParentForm, descInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            // Runs on both success and failure, so the progress form is closed after every
            // completed request.
            CloseProcessForm();
        }

        #region 事件方法
        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while _isChangeValue is set, as during UpdateRelatedParam, so refreshing
            // controls in code does not push a new RGB order.
            if ((_ls9926Secial == null) || (_isChangeValue)) return;

            int grayIndex = comboBox_RGBSort.SelectedIndex;
            _ls9926Secial.ls9926Data.RGBSQ = grayIndex;
            _ls9926Secial.UpdataSetRGBSeq9926(grayIndex);
        }

        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null) return;

            int grayIndex = comboBox_GraySelect.SelectedIndex;
            _ls9926Secial.ls9926Data.CurGrayIndex = grayIndex;
            _ls9926Secial.SetCurGrayIndex(grayIndex);

            // The copy must come before UpdateRelatedParam, because the controls are refilled from
            // _scanBdProp.LS9926Data, not from _ls9926Secial.
            _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);
            UpdateRelatedParam(_scanBdProp.LS9926Data);

            // Calls the default-gamma button handler directly, passing null for sender and args,
            // so it runs after each gray index change.
            crystalButton_DefaultGamma_Click(null, null);
        }

        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null) return;

            int leakageRatio = comboBox_LeakageTotal.SelectedIndex;
            _ls9926Secial.ls9926Data.CurLeakageIndex = leakageRatio;
            _ls9926Secial.SetCurLeakageIndex(leakageRatio);

            _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);
            UpdateRelatedParam(_scanBdProp.LS9926Data);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Null data leaves every control unchanged.
        /// </summary>
        private void UpdateRelatedParam(LS9926Data lsData)
        {
            if (lsData == null) return;
            _isChangeValue = true;

            // Value is assigned directly, so each value must lie within that control's
            // Minimum..Maximum, or NumericUpDown throws ArgumentOutOfRangeException.
            numericUpDown_ColUpVoltateOne.Value = lsData.ColUpVoltageOne;
            numericUpDown_ColUpVoltateTwo.Value = lsData.ColUpVoltageTwo;
            numericUpDown_ColUpVoltateThree.Value = lsData.ColUpVoltageThree;
            numericUpDown_RowEliminateVoltageR.Value = lsData.RowBankVoltageRed;
            numericUpDown_RowEliminateVoltageG.Value = lsData.RowBankVoltageGreen;
            numericUpDown_RowEliminateVoltageB.Value = lsData.RowBankVoltageBlue;
            numericUpDown_LineShadow.Value = lsData.RowShadow;

            numericUpDown_RowEliminateModeOne.Value = lsData.RowEliminateModeOne;
            numericUpDown_RowEliminateModeTwo.Value = lsData.RowEliminateModeTwo;
            numericUpDown_RowEliminateModeThree.Value = lsData.RowEliminateModeThree;
            numericUpDown_RowDownClampOne.Value = lsData.RowDownVoltageClampPointOne;
            numericUpDown_RowDownClampTwo.Value = lsData.RowDownVoltageClampPointTwo;
            numericUpDown_RowDownClampThree.Value = lsData.RowDownVoltageClampPointThree;

            // The compensate and jump values are shown as plain decimal text in text boxes, not in
            // range-checked controls.
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            textBox_redJumpOne.Text = lsData.RedJumpOne.ToString();
            textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            textBox_redJumpThree.Text = lsData.RedJumpThree.ToString();
            textBox_redJumpFour.Text = lsData.RedJumpFour.ToString();
            textBox_greenJumpOne.Text = lsData.GreenJumpOne.ToString();
            textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            textBox_greenJumpThree.Text = lsData.GreenJumpThree.ToString();
            textBox_greenJumpFour.Text = lsData.GreenJumpFour.ToString();
            textBox_blueJumpOne.Text = lsData.BlueJumpOne.ToString();
            textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            textBox_blueJumpThree.Text = lsData.BlueJumpThree.ToString();
            textBox_blueJumpFour.Text = lsData.BlueJumpFour.ToString();

            _isChangeValue = false;
        }

        /// <summary>
        /// Clamps realValue into the NumericUpDown's range; for example, with Minimum 0 and Maximum
        /// 255, 300 becomes 255 and -5 becomes 0. Controls of any other type are left unchanged.
        /// </summary>
        private void SetControlValue(System.Windows.Forms.Control ctrl, int realValue)
        {
            if (ctrl is NumericUpDown)
            {
                NumericUpDown nud = (NumericUpDown)ctrl;
                // Minimum and Maximum are decimals, so casting to int drops any fractional part.
                int min = (int)nud.Minimum;
                int max = (int)nud.Maximum;

                if (realValue < min)
                {
                    nud.Value = min;
                }
                else if (realValue > max)
                {
                    nud.Value = max;
                }
                else
                {
                    nud.Value = realValue;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose always
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
