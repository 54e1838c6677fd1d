/*
 * Drives the bad-point removal and restore-default controls of the MBI5850 extend page and reacts
 * to the results of its register writes. Ticking the check box stores the flag, saves the
 * parameters and writes the special-group bytes tagged RemoveBadPointEn. The config button starts
 * a two-step exchange: RequestComplete sees RemovePointData succeed and only then sends
 * RemovePointResetCmd, whose success re-enables the button. RequestComplete moves itself onto the
 * UI thread and picks its message or next step by tag. The shared state is the _extendProperty
 * object and the check box, which also decides whether the button is enabled.
 */
using System;
using System.Windows.Forms;
using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5850Extend
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 删除坏点
        /// <summary>
        /// 去除使能响应方法
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // The prompt and the config button follow the check box, so the two-step send can only
            // be started while removal is enabled.
            if (this.checkBox_SetConfig.Checked)
            {
                this.label_Prompt.Visible = true;
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                this.label_Prompt.Visible = false;
                this.crystalButton_SetConfig.Enabled = false;
            }
            // Without property data, only the controls change and nothing is saved or sent.
            if (_extendProperty == null) return;
            _extendProperty.ChipMBI5850ExtendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;
            SaveDataParam();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            // An empty or null group makes the method skip the write, so RequestComplete gets no
            // RemoveBadPointEn result.
            if(data != null && data.Length >0)
            SendRegDataToHW(0x1B000000u, data, "RemoveBadPointEn");
        }

        /// <summary>
        /// 配置函数response方法
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Disabled for the two-step send. The RemovePointResetCmd response, a failed send, no
            // data to send, or ticking the check box enables it again.
            this.crystalButton_SetConfig.Enabled = false;
            if (this.checkBox_SetConfig.Checked)
            {
               
                // Only the first step is sent here; the second is sent from RequestComplete once
                // this one succeeds.
                byte[] sendBytes = this.GetRemoveBadPointData();
                if(sendBytes!=null && sendBytes.Length>0)
                    this.SendRegDataToHW(0x1B0003D0u, sendBytes, "RemovePointData");
                else
                    this.crystalButton_SetConfig.Enabled = true;
            }        
        }

        /// <summary>
        /// 获取去除坏点数据
        /// </summary>
        /// <returns>去除坏点数据</returns>
        private byte[] GetRemoveBadPointData()
        {
            if (_extendProperty == null) return null;
            // The property's group must hold at least 48 bytes for the copy below; bytes past 48
            // are not sent.
            byte[] sendBytes = _extendProperty.GetSpecialGroupBytes();
            if (sendBytes == null) return null;
            byte[] sendData = new byte[48];
            Array.Copy(sendBytes, sendData, sendData.Length);
            // Clears the top bit of bytes 13, 25, 37, 17, 29 and 41 and keeps their low seven
            // bits: for example 0xC5 becomes 0x45. The same bytes in the property are left as they
            // were.
            sendData[13] = (byte)(sendData[13] & 0x7f);
            sendData[25] = (byte)(sendData[25] & 0x7f);
            sendData[37] = (byte)(sendData[37] & 0x7f);
            sendData[17] = (byte)(sendData[17] & 0x7f);
            sendData[29] = (byte)(sendData[29] & 0x7f);
            sendData[41] = (byte)(sendData[41] & 0x7f);
            return sendData;
        }
        #endregion

        #region 基础Response
        /// <summary>
        /// 数据发送完成执行函数，包括成功与失败
        /// </summary>
        /// <param name="packageRes">返回数据为Response的PackageRes</param>
        /// <param name="comRes">串口返回数据为Response的CommRes</param>
        /// <param name="ackType">异步发送返回ResponseType或者同步发送响应的ackType</param>
        /// <param name="strTag">传入标志</param>
        protected override void RequestComplete(Nova.Message.Common.PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag)
        {
            if (InvokeRequired)
            {
                // Invoke runs the same method again on the UI thread and waits for it, so every
                // branch below may touch controls.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.RequestComplete(packageRes, comRes, ackType, strTag);
                }));
            }
            else
            {
                string var;

                // A failure at any layer (ack, port or package) counts as a failed send and shows
                // one error box, whatever the tag.
                if (ackType != AckResults.OK || comRes != Nova.IO.Port.CommResults.OK || packageRes != Nova.Message.Common.PackageResults.OK)
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out var)) var = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, var, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    // After a failed removal step, the button is enabled again only while the
                    // check box is ticked, so the user can retry.
                    if (strTag == "RemovePointData" || strTag == "RemovePointResetCmd")
                        this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
                    return;
                }

                switch (strTag)
                {
                    case "SetRegConfigData":
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out var)) var = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, var, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                        break;
                    case "RemoveBadPointEn":
                        // Enabling removal succeeds silently; only turning it off shows a message.
                        if (checkBox_SetConfig.Checked)
                            return;
                        if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out var)) var = "取消去除坏点功能成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, var, "", MessageBoxButtons.OK, MessageBoxIconType.OK);

                        break;
                    case "RemovePointData":
                        // This branch runs only after the data write succeeded, so the reset
                        // command always goes out after it.
                        CustomTransform.Delay(200, 5);
                        SendRegDataToHW(0x0100009Eu, new byte[] { 0x02 }, "RemovePointResetCmd");

                        break;
                    case "RemovePointResetCmd":
                        // If the language table has no entry, the built-in text is shown.
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out var)) var = "去除成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, var, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                        this.crystalButton_SetConfig.Enabled = true;
                        break;
                }
            }
        }
        #endregion

        #region 增益
        /// <summary>
        /// 增益修调checkBox单击响应事件
        /// </summary>
        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            // The gain group is hidden rather than cleared, so its values stay as they were while
            // unchecked.
            groupBox_Gain.Visible = checkBox_Gain.Checked;
        }
        #endregion

        #region 恢复默认值
        /// <summary>
        /// 恢复默认值响应方法
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string showInfo = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, showInfo, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            // Cancel or closing the box leaves the registers and the UI unchanged.
            if (result == DialogResult.OK)
            {
                if (_extendProperty != null)
                {
                    _extendProperty.SetChipRegisterDefaultValue();
                    // Only the selected tab is reloaded from the reset property: index 0 gets the
                    // ordinary page, any other index the senior page.
                    if (tabControl.SelectedIndex == 0)
                    {
                        InitialOrdinaryUI(_extendProperty);
                    }
                    else
                    {
                        InitialSeniorUI(_extendProperty);
                    }
                }
            }
            
        }
        #endregion
    }
}
