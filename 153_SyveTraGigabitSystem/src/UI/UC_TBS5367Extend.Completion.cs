/*
 * Handles completion of package requests for this extended chip control on the UI thread. It shows
 * a localized success message chosen by the request tag, or an error message when the ack,
 * communication or packaging result fails. It also limits the line blanking level to 15 or 31
 * depending on row blanking enhancement, and disposes designer components.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TBS5367Extend : UC_ChipExtendBase
    {
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // When called from another thread, the handler re-invokes itself through Invoke so
            // message boxes run on the control's thread; Invoke blocks the caller until that
            // finishes.
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                // Success needs all three: ack code 0, communication result Ok and package result
                // ok. Any other combination shows the fault message whatever the tag, while a
                // successful request with an unlisted tag shows nothing.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        SendExtendDataSuccessdUtil(e, str);
                    }

                    if (e.Request.Tag == "SendDataReset")
                    {
                        SendDtatResetUtil(e, str);
                    }
                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                        SendRomoveBadPointsCommandUtil(e, str);
                    }
                }
                else
                {
                    SendExtendDataFaultUtil(e, str);
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(d, new object[]
                {
                    sender,
                    e
                });
            }
        }
        /// <summary>
        /// The key selects text from LanguageTable through the out argument; when GetLanguageString
        /// returns false, the built-in default text is shown instead.
        /// </summary>
        public void SendExtendDataSuccessdUtil(CompletePackageRequestEventArgs e,string msg)
        {
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out msg))
            {
                msg = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                       msg, "", MessageBoxButtons.OK);
        }

        public void SendDtatResetUtil(CompletePackageRequestEventArgs e, string msg)
        {
            if (!CustomTransform.GetLanguageString("SendDtatReset", base.LanguageTable, out msg))
            {
                msg = "重置成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                       msg, "", MessageBoxButtons.OK);
        }

        public void SendRomoveBadPointsCommandUtil(CompletePackageRequestEventArgs e, string msg)
        {
            if (!CustomTransform.GetLanguageString("SendRomoveBadPointsCommand", base.LanguageTable, out msg))
            {
                msg = "去除坏点成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                       msg, "", MessageBoxButtons.OK);
        }
        /// <summary>
        /// Same lookup pattern as the success messages, but the box carries the error icon.
        /// </summary>
        public void SendExtendDataFaultUtil(CompletePackageRequestEventArgs e, string msg)
        {
            if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out msg))
            {
                msg = "发送失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                       msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
        }

        private void checkBox_LineBlankEn_CheckedChanged(object sender, EventArgs e)
        {
            // For example, with enhancement off and the box unchecked the limit is 31; checking
            // the box drops it to 15, and NumericUpDown then lowers any larger current value to
            // the new maximum.
            if (this._extendProperty.RowBlankingEnhancement || this.checkBox_LineBlankEn.Checked)
            {
                this.numericUpDown_LineBlankLevel.Maximum = new decimal(15);
            }
            else
            {
                this.numericUpDown_LineBlankLevel.Maximum = new decimal(31);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base cleanup always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
