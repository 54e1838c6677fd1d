/*
 * Part of a user control that loads programs onto sender and scanner cards: it queues version,
 * remark, model and golden-reboot requests on _lctServerProxy with begin and complete callbacks,
 * turns package, communication and ack codes into localized text, reads the program list XML to
 * decide which program checkboxes can be used, and formats versions, card locations and modulation
 * port groups for display. Most UI methods return at once once _bFormColse is set. _versionInfo is
 * filled by UpdateProgramDisplay and read by EnableCheckBox. _modulationModeType is set by
 * GetPortSelectedIndex and read right after by CardLocationString. TipLoadComplete and
 * SendProcessEnable move themselves onto the UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Microsoft.VisualBasic;


using Nova.Drawing;
using Nova.Resource;
using Nova.IO.Port;
using Nova.Windows.Forms;
using Nova.Xml;
using Nova.Message.Common;
using Nova.Runtime.Serialization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using Nova.Equipment.Protocol.TGProtocol;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LoadPrograms : System.Windows.Forms.UserControl
    {
        #region 实现方法

        #region 请求包MCU处理

        /// <summary>
        /// 重启接收卡黄金程序
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void RebootGoldenFPGAProgram(byte addr)
        {
            // Builds a write package aimed at the broadcast port and broadcast scanner address, so
            // every scanner behind sender addr is targeted. Its tag is PROTOCALPREFIX, SEPARATOR
            // and the command name, and its begin and complete callbacks report progress.
            PackageRequestWriteData pkg = TGProtocolParser.SetRebootGoldenFPGAProgram(this._portName, addr, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "SetRebootGoldenFPGAProgram", false, 0,
                RebootGoldenFPGAProgramBeginRequest, RebootGoldenFPGAProgramCompleteRequest);
            // The return value is not checked here, so a refused request gives no UI feedback from
            // this method.
            _lctServerProxy.SendRequestWriteData(pkg);
        }


        /// <summary>
        /// 读取发送卡MCU程序版本
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadSender_McuProgramEdition(byte addr)
        {
            // Each read request carries the same ReadBeginRequest and ReadCompleteRequest
            // callbacks. The tag string, built from PROTOCALPREFIX, SEPARATOR and the command
            // name, is the only thing in the package that tells the replies apart.
            PackageRequestReadData pkg = TGProtocolParser.ReadSender_McuProgramEdition(this._portName,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadSender_McuProgramEdition",
                ReadBeginRequest,
                ReadCompleteRequest);

            // When the proxy refuses the request, the progress bar is hidden and the controls are
            // re-enabled at once, so the form does not stay in its busy state.
            if (!_lctServerProxy.SendRequestReadData(pkg))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }


        /// <summary>
        /// 读取发送卡MCU程序备注
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadSender_McuProgramRemarks(byte addr)
        {
            // Same pattern as the MCU version read, with the remarks command and its own tag.
            PackageRequestReadData pkg = TGProtocolParser.ReadSender_McuProgramRemarks(this._portName,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadSender_McuProgramRemarks",
                ReadBeginRequest,
                ReadCompleteRequest);

            // Undoes the busy state when the request is not accepted, as in the other read
            // methods.
            if (!_lctServerProxy.SendRequestReadData(pkg))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }


        /// <summary>
        /// 读取发送卡FPGA程序版本
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadSender_FPGAProgramEdition(byte addr)
        {
            // Same request shape as the MCU reads, for the sender FPGA version.
            PackageRequestReadData pkg = TGProtocolParser.ReadSender_FPGAProgramEdition(this._portName,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadSender_FPGAProgramEdition",
                ReadBeginRequest,
                ReadCompleteRequest);

            // A refused request restores the progress bar and controls so the user can retry.
            if (!_lctServerProxy.SendRequestReadData(pkg))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }


        /// <summary>
        /// 读取发送卡FPGA程序备注
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadSender_FPGAProgramRemarks(byte addr)
        {
            // Requests the sender FPGA remarks with the shared read callbacks.
            PackageRequestReadData pkg = TGProtocolParser.ReadSender_FPGAProgramRemarks(this._portName,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadSender_FPGAProgramRemarks",
                ReadBeginRequest,
                ReadCompleteRequest);

            // Restores the UI when the proxy does not accept the package.
            if (!_lctServerProxy.SendRequestReadData(pkg))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }



        /// <summary>
        /// 读取接收卡FPGA程序版本
        /// </summary>
        /// <param name="sendAddr">发送卡地址</param>
        /// <param name="portAddr">发送卡端口地址</param>
        /// <param name="scanAddr">接收卡地址</param>
        private void ReadScanner_FPGAProgramEdition(byte sendAddr, byte portAddr, UInt16 scanAddr)
        {
            // Scanner reads need the full route: sender address, sender port and the 16-bit
            // scanner address.
            PackageRequestReadData pkg = TGProtocolParser.ReadScanner_FPGAProgramEdition(this._portName,
                sendAddr,
                portAddr,
                scanAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadScanner_FPGAProgramEdition",
                ReadBeginRequest,
                ReadCompleteRequest);

            // Restores the UI if the request cannot be sent.
            if (!_lctServerProxy.SendRequestReadData(pkg))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }

        }


        /// <summary>
        /// 读取接收卡FPGA程序备注
        /// </summary>
        /// <param name="sendAddr">发送卡地址</param>
        /// <param name="portAddr">发送卡端口地址</param>
        /// <param name="scanAddr">接收卡地址</param>
        private void ReadScanner_FPGAProgramRemarks(byte sendAddr, byte portAddr, UInt16 scanAddr)
        {
            // Same route and callbacks as the scanner version read, with the remarks command.
            PackageRequestReadData pkg = TGProtocolParser.ReadScanner_FPGAProgramRemarks(this._portName,
                sendAddr,
                portAddr,
                scanAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadScanner_FPGAProgramRemarks",
                ReadBeginRequest,
                ReadCompleteRequest);


            // Restores the UI if the request cannot be sent.
            if (!_lctServerProxy.SendRequestReadData(pkg))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }



        /// <summary>
        /// 读取发送卡的型号
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadSenderModle(byte addr)
        {
            // The tag names the underlying command, ReadControllerModelId, not this method.
            PackageRequestReadData pkg = TGProtocolParser.ReadControllerModelId(
                this._portName,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadControllerModelId",
                ReadBeginRequest,
                ReadCompleteRequest);

            // The send result is ignored, so a refused model read leaves the UI as it is.
            _lctServerProxy.SendRequestReadData(pkg);
        }


        /// <summary>
        /// 读取接收卡黄金程序版本
        /// </summary>
        /// <param name="addr">发送卡地址</param>
        private void ReadScanner_GoldenFPGAProgramVerion(byte addr)
        {
            // Port and scanner address are passed as 0, so only the sender address selects the
            // target.
            PackageRequestReadData pkg = TGProtocolParser.ReadScanCardGoldenFPGAProgramVerion(this._portName,
                addr,
                0,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                PROTOCALPREFIX + SEPARATOR + "ReadScanCardGoldenFPGAProgramVerion",
                ReadBeginRequest,
                ReadCompleteRequest);

            // The send result is ignored here as well.
            _lctServerProxy.SendRequestReadData(pkg);
        }

        #endregion

        #region 错误信息获取

        /// <summary>
        /// 包级错误的语言处理
        /// </summary>
        /// <param name="packageResults">错误信息</param>
        /// <returns>语言错误信息</returns>
        private string PackageFailureResults(PackageResults packageResults)
        {
            // The returned text depends only on GetLanguageInfo.
            string sInfo = "";
            switch (packageResults)
            {
                case PackageResults.fileErr:
                    sInfo = "读写文件错误";
                    break;

                case PackageResults.memErr:
                    sInfo = "读写内存错误";
                    break;
                default:
                    break;
            }

            // The language key is the enum member's name, for example fileErr, so the resource
            // must hold a key spelled exactly like the member.
            sInfo = GetLanguageInfo(packageResults.ToString());

            return sInfo;
        }


        /// <summary>
        /// 通讯级错误的语言处理
        /// </summary>
        /// <param name="commResults">错误信息</param>
        /// <returns>语言错误信息</returns>
        private string CommFailureResults(CommResults commResults)
        {
            // Starts empty; the text returned is set by the lookup below.
            string sInfo = "";

            switch (commResults)
            {
                case CommResults.CommandError:
                    sInfo = "串口读写Code错误";
                    break;

                case CommResults.UnpackageError:
                    sInfo = "服务读数据校验错误";
                    break;

                case CommResults.Terminate:
                    sInfo = "强制取消";
                    break;

                case CommResults.LengthError:
                    sInfo = "服务读数据长度校验错误";
                    break;

                case CommResults.PENDING:
                    sInfo = "pending";
                    break;

                case CommResults.PortNotOpen:
                    sInfo = "服务读数据时串口错误";
                    break;

                case CommResults.TimeOut:
                    sInfo = "串口读取超时";
                    break;


                default:
                    break;
            }

            // Key is the CommResults member name, for example "TimeOut" or "PortNotOpen".
            sInfo = GetLanguageInfo(commResults.ToString());

            return sInfo;
        }

        /// <summary>
        /// 响应码的语言处理
        /// </summary>
        /// <param name="ackResults">响应信息</param>
        /// <returns>语言错误信息</returns>
        private string AckFailureResults(byte ackResults)
        {
            // Starts empty; the text returned is set by the lookup below.
            string sInfo = "";

            switch (ackResults)
            {
                case 0xFF:
                    sInfo = "无效命令";
                    break;

                case 3:
                    sInfo = "响应包校验错误r";
                    break;

                case 2:
                    sInfo = "请求包校验错误";
                    break;

                case 1:
                    sInfo = "超时";
                    break;

                case 4:
                    sInfo = "未知";
                    break;

                default:
                    break;

            }

            // The key is the byte in decimal, so code 0xFF is looked up as "255" and code 3 as
            // "3".
            sInfo = GetLanguageInfo(ackResults.ToString());
            return sInfo;
        }

        #endregion

        #region 界面及数据源更新
        //获取Dat数据文件
        private void UpdateProgramDisplay()
        {
            // Nothing is read or shown once the form is closing.
            if (_bFormColse)
            {
                return;
            }

            // Without a live proxy the checkbox state is left as it is.
            if (_lctServerProxy == null || _bLCTServerProviderExit)
            {
                return;
            }

            bool bRet = false;

            // The list file sits in the folder typed in textBox_ProgramPath, joined with a
            // backslash, and is opened read-only. bRet reports whether the XML parsed.
            LCTDictionary dic = new LCTDictionary(textBox_ProgramPath.Text + "\\" + _dataListName, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out bRet);

            if (bRet)
            {
                // The list's own version goes to label_VersionNo even if the entry read below
                // fails.
                this.label_VersionNo.Text = dic.Ver;
                _versionInfo = new VersionInfo();
                // Only entry 0 of the list is used. If it cannot be read, the code falls through
                // to the reset at the end with no message.
                if (dic.GetVersionInfo(0, ref _versionInfo))
                {
                    this.label_Name.Text = _versionInfo.Name;

                    // The sender MCU program is offered only when the list names a file and the
                    // card is a system controller other than TUL_381R.
                    if (_versionInfo.SenderMCUFileName != "" && CustomTransform.IsSystemController((int)_nSCardType) && _nSCardType != NSCardType.TUL_381R)
                    {
                        this.checkBox_SenderMCU.Enabled = true;
                        this.checkBox_SenderMCU.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SenderMCU.Enabled = false;
                        this.checkBox_SenderMCU.Checked = false;
                    }

                    // The sender FPGA program also needs a nonzero _chipCount.
                    if (_versionInfo.SenderFPGAFileName != "" && _chipCount != 0 && CustomTransform.IsSystemController((int)_nSCardType) && _nSCardType != NSCardType.TUL_381R)
                    {
                        this.checkBox_SenderFPGA.Enabled = true;
                        this.checkBox_SenderFPGA.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SenderFPGA.Enabled = false;
                        this.checkBox_SenderFPGA.Checked = false;
                    }

                    // The scanner FPGA box depends only on a file name being present, whatever the
                    // card type.
                    if (_versionInfo.ScanBoardFPGAFileName != "")
                    {
                        this.checkBox_ScanBoardFPGA.Enabled = true;
                        this.checkBox_ScanBoardFPGA.Checked = true;
                    }
                    else
                    {
                        this.checkBox_ScanBoardFPGA.Enabled = false;
                        this.checkBox_ScanBoardFPGA.Checked = false;
                    }

                    // Models are stored as hexadecimal text; for example "1A" parses to 26. A
                    // missing or malformed value becomes -1.
                    try
                    {
                        _scanCardModle = Convert.ToInt32(_versionInfo.ScanBoardModel, 16);
                    }
                    catch
                    {
                        _scanCardModle = -1;
                    }

                    try
                    {
                        _senderModle = Convert.ToInt32(_versionInfo.SenderModel,16);
                    }
                    catch
                    {
                        _senderModle = -1;
                    }

                    // Success path ends here; the reset below runs only on failure.
                    return;
                }

            }
            else
            {
                // Only a parse failure shows a message box; a missing entry 0 resets silently.
                string sInfo = GetLanguageInfo("XmlParseFial");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            // Clearing _versionInfo makes EnableCheckBox keep all three program checkboxes
            // disabled until a valid list is read.
            _versionInfo = null;

            this.checkBox_SenderMCU.Enabled = false;
            this.checkBox_SenderMCU.Checked = false;
            this.checkBox_SenderFPGA.Enabled = false;
            this.checkBox_SenderFPGA.Checked = false;
            this.checkBox_ScanBoardFPGA.Enabled = false;
            this.checkBox_ScanBoardFPGA.Checked = false;
        }

        //转换版本号
        private string GetVerInfo(int ver)
        {
            // Splits ver into four bytes, low byte first, and writes each in hex with no padding.
            // For example 0x01020A04 gives bytes 04, 0A, 02, 01, so the text is "4.A.2.1".
            string sVer = "";
            byte[] rVer = new byte[4];
            int nMove = 0;
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                rVer[nIndex] = (byte)(ver >> nMove);
                nMove += 8;
                sVer = sVer + Conversion.Hex(rVer[nIndex]) + ".";
            }
            // The loop always leaves a trailing dot, which is trimmed here.
            if (sVer.Length > 0)
            {
                sVer = sVer.Remove(sVer.Length - 1);
            }
            return sVer;
        }


        //使能选择框
        private void EnableCheckBox(bool enable)
        {
            // Controls may already be disposed while closing.
            if (this._bFormColse)
            {
                return;
            }

            try
            {
                // Checkboxes come back only when enabling and a program list is loaded. Otherwise
                // all three are disabled, whatever value enable has.
                if (enable && _versionInfo != null)
                {
                    // A checkbox with no matching file, or a card type that does not use it, gets
                    // !enable, which is false in this branch.
                    if (_versionInfo.SenderMCUFileName == "" || this._nSCardType == NSCardType.TUL_381)
                    {
                        this.checkBox_SenderMCU.Enabled = !enable;
                    }
                    else
                    {
                        this.checkBox_SenderMCU.Enabled = enable;
                    }

                    // Besides a file, the sender FPGA box needs a nonzero _chipCount and a card
                    // type other than TUL_381.
                    if (_versionInfo.SenderFPGAFileName == "" || _chipCount == 0 || this._nSCardType == NSCardType.TUL_381)
                    {
                        this.checkBox_SenderFPGA.Enabled = !enable;
                    }
                    else
                    {
                        this.checkBox_SenderFPGA.Enabled = enable;
                    }

                    // The scanner FPGA box needs a file and a nonzero _chipCount.
                    if (_versionInfo.ScanBoardFPGAFileName == "" || _chipCount == 0)
                    {
                        this.checkBox_ScanBoardFPGA.Enabled = !enable;
                    }
                    else
                    {
                        this.checkBox_ScanBoardFPGA.Enabled = enable;
                    }

                }
                else
                {
                    checkBox_SenderMCU.Enabled = false;
                    checkBox_SenderFPGA.Enabled = false;
                    checkBox_ScanBoardFPGA.Enabled = false;
                }

                // All buttons, the refresh radio buttons and the COM port list simply follow
                // enable.
                this.button_ChgProgram.Enabled = enable;
                this.button_Save.Enabled = enable;
                this.button_RefreshVer.Enabled = enable;
                this.button_Browse.Enabled = enable;

                this.button_SaveFPGAGolden.Enabled = enable;
                this.button_LoadFPGAGolden.Enabled = enable;
                this.button_ReConnect.Enabled = enable;
                this.button_RefreshGoldenVer.Enabled = enable;

                this.radioButton_RefreshAll.Enabled = enable;
                this.radioButton_RefreshSingle.Enabled = enable;
                this.comboBox_ComPort.Enabled = enable;
            }
            catch (Exception )
            {

            }
        }
        #endregion

        #region 文件相关

        /// <summary>
        /// 创建临时目录
        /// </summary>
        /// <returns>true成功，false失败</returns>
        private bool CreateTempDirectory()
        {
            try
            {
                // _tempFile is treated as a directory path here.
                DirectoryInfo dirInfo = new DirectoryInfo(_tempFile);

                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                    // Setting Attributes replaces the whole attribute set with Hidden only.
                    dirInfo.Attributes = FileAttributes.Hidden;
                }
                else
                {
                    // An existing directory is forced to Hidden as well. Any failure while
                    // creating it or setting attributes returns false.
                    if (dirInfo.Attributes != FileAttributes.Hidden)
                    {
                        dirInfo.Attributes = FileAttributes.Hidden;
                    }
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// 删除临时目录
        /// </summary>
        private void DelectTempDirectory()
        {
            try
            {
                // Deletes the whole tree recursively. Errors, such as files still in use, are
                // ignored.
                if (Directory.Exists(_tempFile))
                {
                    Directory.Delete(_tempFile, true);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 删除临时文件
        /// </summary>
        /// <param name="path">文件地址</param>
        private void DelectTempFile(string path)
        {
            try
            {
                // A missing file is skipped, and delete errors are ignored.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception )
            {
               
            }
        }


        #endregion

        #region 界面显示


        /// <summary>
        /// 将网络信息添加到界面中
        /// </summary>
        /// <param name="strInfo">信息</param>
        /// <param name="infoClr">信息颜色</param>
        /// <param name="bDisplayState">显示信息到状态栏</param>
        private void WriteNetInfoToList(string strInfo, Color infoClr, bool bDisplayState)
        {
            // Lines written after the form starts closing are dropped.
            if (_bFormColse)
            {
                return;
            }
        
            try
            {
                // bDisplayState also mirrors the message to the status area through StateShow.
                if (bDisplayState)
                {
                    StateShow(strInfo, infoClr);
                }


                // Each entry is prefixed with the current local time and "--".
                NetInfo Item = new NetInfo();
                Item.StrNetInfo = DateTime.Now.ToString() + @"--" + strInfo;
                // Adding to the bound source is expected to append a grid row, so the last row
                // below is taken to be this entry.
                _netInfoSource.Add(Item);

                if (dataGridView_NetInfo.Rows.Count > 0)
                {
                    dataGridView_NetInfo.Rows[dataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.ForeColor = infoClr;
                    // Red rows keep their color while selected; other colors use the grid's
                    // default selection color.
                    if (infoClr == Color.Red)
                    {
                        dataGridView_NetInfo.Rows[dataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = infoClr;
                    }

                    // Moving the current cell to the last row scrolls the grid to the newest line.
                    dataGridView_NetInfo.CurrentCell = dataGridView_NetInfo[0, dataGridView_NetInfo.Rows.Count - 1];
                }

                //列表数据满则清空
                if (dataGridView_NetInfo.Rows.Count > 2000)
                {
                    // Past 2000 rows the whole log is cleared rather than trimmed.
                    _netInfoSource.Clear();
                }
            }
            // 进程中UI已经被释放，附加信息丢失
            catch (Exception )
            {

            }
         }



        /// <summary>
        /// 更新界面控件
        /// </summary>
        private void UpdateVerAndRemarkDisplay()
        {
            if (_bFormColse)
            {
                return;
            }

            // TUL_381 keeps the existing tab set minus its first two pages. The count check stops
            // a second call from removing pages again.
            if (_nSCardType == NSCardType.TUL_381)
            {
                if (tabControl.TabPages.Count > 2)
                {
                    // Removing index 0 twice drops the original first and second pages, because
                    // the second page moves to index 0 after the first removal.
                    tabControl.TabPages.RemoveAt(0);
                    tabControl.TabPages.RemoveAt(0);
                }
                this.label_SendBo.Visible = false;
                this.numericUpDown_SenderBo.Visible = false;
                this.label_Port.Visible = false;
                this.numericUpDown_Port.Visible = false;
                // _portCount follows the card type: 4 for TUL_381, 1 for TUL_381R, 6 for all other
                // types.
                _portCount = 4;
            }
            else
            {
                // Other types rebuild the tabs from scratch, so the page order is fixed by the Add
                // calls below.
                tabControl.TabPages.Clear();
                if (_nSCardType == NSCardType.TUL_381R)
                {
                    // TUL_381R shows only the scanner page and hides the sender options. The
                    // sender checkboxes are also unchecked so no sender program is selected.
                    tabControl.TabPages.Add(tabPage_ScanerBoVer);
                    this.checkBox_SenderMCU.Visible = false;
                    this.checkBox_SenderFPGA.Visible = false;
                    this.checkBox_SenderMCU.Checked = false;
                    this.checkBox_SenderFPGA.Checked = false;
                    this.label_SendBo.Visible = false;
                    this.numericUpDown_SenderBo.Visible = false;
                    this.label_Port.Visible = false;
                    this.numericUpDown_Port.Visible = false;
                    _portCount = 1;
                }
                else
                {
                    // All other card types show the sender MCU, sender FPGA and scanner pages, in
                    // that order.
                    tabControl.TabPages.Add(tabPage_SenderBoVer);
                    tabControl.TabPages.Add(tabPage_SenderFPGAVer);
                    tabControl.TabPages.Add(tabPage_ScanerBoVer);
                    this.checkBox_SenderMCU.Visible = true;
                    this.checkBox_SenderFPGA.Visible = true;
                    this.label_SendBo.Visible = true;
                    this.numericUpDown_SenderBo.Visible = true;
                    this.label_Port.Visible = true;
                    this.numericUpDown_Port.Visible = true;
                    _portCount = 6;
                }
            }

        }

        /// <summary>
        /// 跟踪信息的头
        /// </summary>
        /// <returns>语言头</returns>
        private string TraceInfoHead()
        {
            // The prefix is the running app domain's friendly name followed by a fixed marker.
            string sHead = "";
            sHead = AppDomain.CurrentDomain.FriendlyName + @"--NotExclusiveCommProcessorBase: >>>>";
            return sHead;
        }




        #endregion
        /// <summary>执行完成后提示</summary>
        /// <param name="bSuccess">是否成功</param>
        /// <param name="info">信息</param>
        private void TipLoadComplete(bool bSuccess, string info)
        {

            // Nothing is shown once the form is closing.
            if (_bFormColse)
            {
                return;
            }

            // Worker threads pass through the Invoke branch below, which blocks until the UI
            // thread has run this same method.
            if (!this.InvokeRequired)
            {
                // The temp directory is removed whether the load succeeded or failed, before the
                // controls are re-enabled.
                DelectTempDirectory();
                EnableCheckBox(true);
                VisibleProgressBar(false);
                // With _bScratchone set, a successful load triggers the reconnect handler before
                // the result box appears.
                if (bSuccess && _bScratchone)
                {
                    button_ReConnect_Click(null, null);
                }

                if (bSuccess)
                {
                    // The result is logged in green or red, but not copied to the status area.
                    WriteNetInfoToList(info, System.Drawing.Color.Green, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    WriteNetInfoToList(info, System.Drawing.Color.Red, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Arguments are passed in the same order as the parameters.
                TipLoadCompleteDelegate stateTipDele = new TipLoadCompleteDelegate(TipLoadComplete);
                object[] args = new object[2] { bSuccess, info };
                this.Invoke(stateTipDele, args);
            }

        }



        /// <summary>委托控制发送问题处理进度条是否显示</summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="showText">显示的信息</param>
        private void SendProcessEnable(bool isShow, string showText)
        {
            // Nothing is shown once the form is closing.
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                if (isShow)
                {
                    // A new processing form is created on each show, and _processFrm keeps only
                    // the latest one.
                    _processFrm = new Form_Processing();
                    _processFrm.BringToFront();
                    _processFrm.ShowProcessText(this.ParentForm, showText);
                }
                else
                {
                    // Closing handles only the form last stored in _processFrm.
                    if (_processFrm != null)
                    {
                        _processFrm.Close();
                    }

                }
            }
            else
            {
                // Invoke keeps the form creation and closing on the UI thread.
                SendFailedProcessDele stateTipDele = new SendFailedProcessDele(SendProcessEnable);
                object[] args = new object[2] { isShow, showText };
                this.Invoke(stateTipDele, args);
            }
        }

        /// <summary> 审查设备配置信息表 </summary>
        /// <returns>true 查询到内容，false没有查到内容</returns>
        private bool CheckEquipmentTable()
        {
            // The lock on EquimentObject keeps the table from changing between the three checks.
            lock (_lctServerProxy.EquimentObject)
            {
                // True only when an entry exists for this port, its ModuleID is not 0xffff and it
                // lists at least one equipment type.
                if (_lctServerProxy.EquipmentTable.ContainsKey(this.PortName) &&
                   _lctServerProxy.EquipmentTable[this.PortName].ModuleID != 0xffff &&
                   _lctServerProxy.EquipmentTable[this.PortName].EquipTypeCount > 0)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 组合显示位置信息
        /// </summary>
        /// <param name="senderIndex">发送卡位置</param>
        /// <param name="portIndex">端口号</param>
        /// <param name="scannerIndex">接收序号</param>
        /// <returns>位置描述</returns>
        private string CardLocationString(int senderIndex, int portIndex, int scannerIndex)
        {
            string sInfo = "";

            // TUL_381R cards are identified by scanner index alone.
            if (_nSCardType == NSCardType.TUL_381R)
            {
                sInfo = GetLanguageInfo("ScanerBo") + scannerIndex.ToString();
            }
            else
            {
                // With sender modulation, a flat port number is mapped to a port group and an
                // offset inside it.
                if (_isUseSenderModulation)
                {
                    int newPortIndex = portIndex;
                    int offsetIndex = 0;
                    // Sets _modulationModeType as a side effect, which the check below reads.
                    GetPortSelectedIndex(portIndex, senderIndex, ref newPortIndex, ref offsetIndex);

                    {
                        // Only angle and distance groups add the modulation port offset. For
                        // example, a group-2 offset of 2 reads as SendBo s-Port
                        // 2-<SenderModulationPort> 2-ScanerBo n.
                        if (_modulationModeType ==  ModulationModeType.ANGLEMODE
                            || _modulationModeType == ModulationModeType.DISTANCEMODE)
                        {                                                     

                            sInfo = GetLanguageInfo("SendBo") + senderIndex.ToString() + "-" +
                                GetLanguageInfo("Port") + (newPortIndex + 1).ToString() +
                                "-" + _protocalLan.GetProtocalParseString("SenderModulationPort") +
                                " " + offsetIndex + "-" +
                                GetLanguageInfo("ScanerBo") + scannerIndex.ToString();
                        }
                        else
                        {
                            // Other modes show the 1-based group number as the port.
                            sInfo = GetLanguageInfo("SendBo") + senderIndex.ToString() + "-" +
                                GetLanguageInfo("Port") + (newPortIndex + 1).ToString() +
                                "-" + GetLanguageInfo("ScanerBo") + scannerIndex.ToString();
                        }
                    }
                }
                else
                {
                    // Without modulation, portIndex is shown as given, so callers pass it already
                    // 1-based.
                    sInfo = GetLanguageInfo("SendBo") + senderIndex.ToString() + "-" +
                               GetLanguageInfo("Port") + portIndex.ToString() +
                               "-" + GetLanguageInfo("ScanerBo") + scannerIndex.ToString();
                }
            }
            return sInfo;
        }

        /// <summary>
        /// Maps a 1-based flat port oldPort on sender senderIndex (1-based here, matched against
        /// SenderIndex + 1) to a group index and a 1-based offset inside that group.
        /// </summary>
        private void GetPortSelectedIndex(int oldPort, int senderIndex, ref int portIndex, ref int offsetIndex)
        {           
            // Group widths are 8 ports for ANGLEMODE, 4 for DISTANCEMODE and 1 for any other mode.
            for (int i = 0; i < _senderModulationInfoList.Count; i++)
            {
                if (_senderModulationInfoList[i].SenderIndex == senderIndex - 1)
                {
                    int sum = 0;
                    int offsetArrear = 0;
                    for (int loop = 0; loop < _senderModulationInfoList[i].ModulationModeTypeInfoList.Count; loop++)
                    {
                        if (_senderModulationInfoList[i].ModulationModeTypeInfoList[loop] == ModulationModeType.ANGLEMODE)
                        {
                            sum += 8;
                            offsetArrear = 8;
                        }
                        else if (_senderModulationInfoList[i].ModulationModeTypeInfoList[loop] == ModulationModeType.DISTANCEMODE)
                        {
                            offsetArrear = 4;
                            sum += 4;
                        }
                        else
                        {
                            offsetArrear = 1;
                            sum++;
                        }

                        // Stops at the first group whose running total reaches oldPort. For
                        // example, with modes [ANGLE, DISTANCE, OTHER] and oldPort 10: the sum is
                        // 8 after group 0 and 12 after group 1, so portIndex is 1 and offsetIndex
                        // is 10 - 12 + 4 = 2.
                        if (sum >= oldPort)
                        {
                            portIndex = loop;

                            _modulationModeType = _senderModulationInfoList[i].ModulationModeTypeInfoList[loop];

                            if (_senderModulationInfoList[i].ModulationModeTypeInfoList[loop] == ModulationModeType.ANGLEMODE
                                || _senderModulationInfoList[i].ModulationModeTypeInfoList[loop] == ModulationModeType.DISTANCEMODE)
                            {
                                // offsetIndex is set only for angle and distance groups. If no
                                // group reaches oldPort, portIndex, offsetIndex and
                                // _modulationModeType keep their previous values.
                                offsetIndex = oldPort - sum + offsetArrear;
                            }

                            break;
                        }
                    }
                }
            }

            // When the list has fewer entries than senderIndex, the mode falls back to OTHERMODE
            // and portIndex to oldPort - 1, so the caller's +1 prints the original port number.
            if (_senderModulationInfoList.Count < senderIndex)
            {
                _modulationModeType = ModulationModeType.OTHERMODE;
                portIndex = oldPort - 1;
            }

        }

        /// <summary>
        /// Starts from the card type's standard port count. With modulation, a matching sender's
        /// count becomes the sum of its group widths.
        /// </summary>
        private int GetSenderCardPortNumber(int senderIndex, NSCardType cardType)
        {
            int portCount = CustomTransform.GetPortNumber(cardType);
            if (_isUseSenderModulation)
            {
                for (int i = 0; i < _senderModulationInfoList.Count; i++)
                {
                    // senderIndex is compared with SenderIndex directly here, so callers pass the
                    // same 0-based index the list stores.
                    if (senderIndex == _senderModulationInfoList[i].SenderIndex)
                    {
                        portCount = 0;
                        for (int loop = 0; loop < _senderModulationInfoList[i].ModulationModeTypeInfoList.Count; loop++)
                        {
                            if (_senderModulationInfoList[i].ModulationModeTypeInfoList[loop] == ModulationModeType.ANGLEMODE)
                            {
                                // For example, [ANGLE, OTHER, DISTANCE] counts 8 + 1 + 4 = 13
                                // ports.
                                portCount += 8;
                            }
                            else if (_senderModulationInfoList[i].ModulationModeTypeInfoList[loop] == ModulationModeType.DISTANCEMODE)
                            {
                                portCount += 4;
                            }
                            else
                            {
                                portCount++;
                            }
                        }
                    }
                }
            }


            return portCount;
        }

        #endregion

        #region 处理界面上的数据（版本、厂家备注）的展示

        /// <summary>
        /// Rebuilds the sender MCU tree from _senderMCUVersionInfo: one root node per version key
        /// and one child per sender reporting that version.
        /// </summary>
        private void UpdataSenderMCUTreeView()
        {
            string sTotal = GetLanguageInfo("Total");
            string sRemarks = GetLanguageInfo("Remarks");
            string sSendBoardPosition = GetLanguageInfo("SendingBoardPosition");
            string sVer = "";
            int nsenderSum = 0;
            VersionDetailInfo versionInfo = null;

            // Clearing first keeps a refresh from duplicating nodes.
            TreeView_SendBoMCUVer.Nodes.Clear();
            foreach (int verKey in _senderMCUVersionInfo.Keys)
            {

                // The dictionary key is the packed version number, shown through GetVerInfo, so
                // 0x01020A04 is displayed as V4.A.2.1.
                sVer = GetVerInfo(verKey);
                // Each root line shows the version, the sender count from Cout and the remarks.
                TreeView_SendBoMCUVer.Nodes.Add("V" + sVer + sTotal + _senderMCUVersionInfo[verKey].Cout.ToString() + ", " + sRemarks + _senderMCUVersionInfo[verKey].Remarks);
                nsenderSum = _senderMCUVersionInfo[verKey].VersionDetailInfo.Count;
                for (int i = 0; i < nsenderSum; i++)
                {
                    versionInfo = _senderMCUVersionInfo[verKey].VersionDetailInfo[i];
                    if (versionInfo != null)
                    {
                        // Children go under the root just added. Null details are skipped, and the
                        // sender position is shown 1-based (SenderIndex + 1).
                        TreeView_SendBoMCUVer.Nodes[TreeView_SendBoMCUVer.Nodes.Count - 1].Nodes.Add(sSendBoardPosition + GetLanguageInfo("SendBo") + (versionInfo.SenderIndex + 1).ToString());
                    }
                }
            }
        }

        #endregion

    }
}
