/*
 * Reports the progress of scan-board firmware downloads and information reads in the firmware
 * page. Each handler may be raised off the UI thread, so it re-enters itself through Invoke before
 * touching controls. The begin handlers build a localized status line from the request's protocol
 * tag and destination address, show it, show the progress bar and lock the check boxes. The FPGA
 * completion handler either logs success and continues with SendFPGAWorkProgramStore, or reports
 * failure and restores the page. ReadBeginRequest brackets its UI update with a reset and set of
 * _manualResetEvent.
 */
using System.Windows.Forms;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Language;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 下载固件页
    /// </summary>
    public partial class UC_LoadPrograms : UserControl
    {
        /// <summary>
        /// 扫描板固件下载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ScanBoard_FPGABeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Invoke runs this same method synchronously on the UI thread, where InvokeRequired is
            // false and the else branch does the work.
            if (true == this.InvokeRequired)
            {
                BeginPackageRequestEventHandler begin = new BeginPackageRequestEventHandler(ScanBoard_FPGABeginRequest);
                object[] args = new object[] { sender, e };
                this.Invoke(begin, args);
            }
            else
            {
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string state = string.Empty;              

                if (NSCardType.NCA2 == _nSCardType)
                {
                    // For NCA2 the status omits the address prefix and shows only the begin text
                    // and the parsed protocol name.
                    state = (GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......");
                }
                else
                {
                    // DesAddr is shown one-based, so a request with DesAddr 0 is displayed as
                    // address 1.
                    state = currentAddress + (e.Request.DesAddr + 1) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }
                StateShow(state, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
        }

        /// <summary>
        /// 扫描板固件下载接收完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ScanBoard_FPGACompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Checked before marshalling, so a closing form is never invoked onto and the flags
            // stay untouched.
            if (true == _bFormColse)
            {
                return;
            }

            if (true == this.InvokeRequired)
            {
                CompletePackageRequestEventHandler complete = new CompletePackageRequestEventHandler(ScanBoard_FPGACompleteRequest);
                object[] args = new object[] { sender, e };
                this.Invoke(complete, args);
            }
            else
            {                
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string state = string.Empty;               

                if (NSCardType.NCA2 == _nSCardType)
                {
                    state = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                else
                {
                    state = currentAddress + (e.Request.DesAddr + 1) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                        + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }

                //处理失败的情况下
                if (PackageResults.ok != e.Request.PackResult || CommResults.Ok != e.Request.CommResult || 0 != e.Request.AckCode)
                {
                    // Any one of a non-ok package result, a non-Ok communication result or a
                    // non-zero AckCode counts as failure.
                    VisibleProgressBar(false);
                    WriteNetInfoToList(state, Color.Red,true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, state + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Critical);
                    // On failure the temporary directory is removed before the check boxes are
                    // re-enabled, ending this send attempt.
                    DelectTempDirectory();
                    EnableCheckBox(true);
                    // The early return leaves the flag false and skips the store step below.
                    _bSendScanBoardFPGASuccess = false;
                    return;
                }
                else
                {
                    WriteNetInfoToList(state, Color.Green, true);

                    // _sendCount is cast to byte, so values above 255 wrap (256 becomes 0). The
                    // success flag is set only after this call returns.
                    SendFPGAWorkProgramStore((byte)_sendCount, _scanCardModle);
                    _bSendScanBoardFPGASuccess = true;
                }
            }
        }

        /// <summary>
        /// 读取完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Unlike the other handlers, this one does no thread or closing check itself and
            // passes sender and args straight to ReadInfoDisplay.
            ReadInfoDisplay(sender, e);           
        }

        /// <summary>
        /// 读取开始事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse) return;
            if (true == this.InvokeRequired)
            {
                BeginPackageRequestEventHandler begin = new BeginPackageRequestEventHandler(ReadBeginRequest);
                object[] args = new object[] { sender, e };
                this.Invoke(begin, args);
            }
            else
            {
                // Reset before the UI update so any thread waiting on this event blocks until the
                // status and controls have been updated. It is set again at the end of this
                // branch.
                _manualResetEvent.Reset();
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string state = string.Empty;
                // This branch tests nSCardType, not _nSCardType. For NCA2 the one-based address is
                // still shown, but without the CurrentAddress label.
                if (NSCardType.NCA2 == nSCardType)
                {
                    state = (e.Request.DesAddr + 1) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }
                else
                {
                    state = currentAddress + (e.Request.DesAddr + 1) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }


                // The tag is parsed again here to pick the branch. The status text above already
                // used the same parse.
                string protocol = ParseProtocalInterface(e.Request.Tag);

                // Every matched protocol name shows the status in green. A protocol not listed
                // shows no status but still reaches the progress bar and check box steps.
                if (protocol == "ReadScanCardModle")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadSender_McuProgramEdition")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadSender_McuProgramRemarks")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadSender_FPGAProgramEdition")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadSender_FPGAProgramRemarks")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadScanner_FPGAProgramEdition")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadScanner_FPGAProgramRemarks")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadControllerModelId")
                {
                    StateShow(state, Color.Green);

                }
                else if (protocol == "ReadScanCardGoldenFPGAProgramVerion")
                {
                    StateShow(state, Color.Green);

                }

                // These run for every read request, matched or not, so the progress bar is shown
                // and the check boxes are locked before the event is set.
                VisibleProgressBar(true);
                EnableCheckBox(false);
                _manualResetEvent.Set();//读取信息并显示成完成后设置信号量
            }
        }
    }
}
