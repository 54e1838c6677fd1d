/*
 * Provides the settings panel for the XM11202G chip: it edits a chip property object and a scan
 * board property, exchanges them with CSV register files, and pushes registers, gamma tables and
 * command sequences to scan boards through ServerProxy. The ScanBdProp setter must run before
 * Load, because Load, the mode switch and SaveDataParam all read _extendProperty and _scanBdProp.
 * Two panels share one screen spot, and the visible one decides which controls SaveDataParam reads
 * back. Each hardware write goes through SendDataToScanBoard with a string tag.
 * CompleteRequestSendExtendData checks that tag on each successful reply to send the next command
 * in the chain or to show the final message.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Control.Button;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Control;
using Nova.IO.Port;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_XM11202GExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working chip settings that the controls read and write. It is filled only by the
        /// ScanBdProp setter and by loading a CSV file, and SaveDataParam copies it back into
        /// _scanBdProp.ChipPropey.
        /// </summary>
        private ChipXM11202GRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Scan board settings handed in by the host. Gamma changes are written straight into its
        /// Red/Green/Blue gamma tables and GammaValue, without going through _extendProperty.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// 配置参数
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Returns the object last assigned, not a rebuilt one. Edits reach its ChipPropey only
            // when SaveDataParam runs.
            get { return _scanBdProp; }
            // The board object is stored even when its chip property is null or of another type.
            // In that case _extendProperty keeps whatever it held before, which may be null.
            set
            {
                // The `is` test already fails on null, so the explicit null check only makes the
                // intent plain.
                if ((value.ChipPropey != null) && (value.ChipPropey is ChipXM11202GRGBVExtendProperty))
                {
                    // The control keeps the result of Clone rather than the board's own chip
                    // property object. SaveDataParam later uses CopyTo to write the edits back.
                    this._extendProperty = (value.ChipPropey as ChipXM11202GRGBVExtendProperty).Clone() as ChipXM11202GRGBVExtendProperty;
                }
                // The board is assigned after the chip property, so _extendProperty already
                // matches the new board when a caller reads ScanBdProp back.
                this._scanBdProp = value;
            }
        }

        /// <summary>
        /// Passed to Frm_SetCustomGammaTable so the dialog knows whether a preset or a custom table
        /// is active. The preset buttons and InitialPopButton update it.
        /// </summary>
        public DefaultGammaType GammaType
        {
            get { return _gammaType; }
            set { _gammaType = value; }
        }

        #region 字段
        /// <summary>
        /// Holds the gamma table as it would be sent. SendGammaTable refuses to send anything
        /// shorter than 512 bytes. Preset loads and the manual dialog replace the whole array, so
        /// its length follows whatever those sources return.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// The preset button last pressed down. After a cancelled manual edit, that button is
        /// pressed down again.
        /// </summary>
        private PopButton _popButton = null;
        /// <summary>
        /// File names of the four preset gamma tables, looked up under ConstValue.COMMONDATA_PATH.
        /// </summary>
        private string GAMMANAMEA = "AAAAA_XMCHIP.gamdat";
        private string GAMMANAMEB = "BBBBB_XMCHIP.gamdat";
        private string GAMMANAMEC = "CCCCC_XMCHIP.gamdat";
        private string GAMMANAMED = "DDDDD_XMCHIP.gamdat";
        /// <summary>
        /// Set only while the mode button is being handled. It tells UpDateModel to read the panel
        /// being left into _extendProperty before the other panel is filled.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 初始化状态标记
        /// </summary>
        private bool _isInitial = false;
        /// <summary>
        /// Title, yes and no texts for the warning dialog, passed in this order after the message.
        /// Translate replaces them with the localized strings.
        /// </summary>
        private string[] _strWaringForm = new []
                                        { "警告",
                                          "是",
                                          "否"
                                        };

        //默认Gamma 类型,是系统预设的gamma 还是自定义的gamma
        private DefaultGammaType _gammaType = DefaultGammaType.CustomerGamma;
        /// <summary>
        /// Container disposed by the designer's Dispose override.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 事件

        /// <summary>
        /// Builds the designer controls first, then tags the control with its chip type so the host
        /// can tell which chip it edits.
        /// </summary>
        public UC_XM11202GExtend()
        {
            InitializeComponent();

            this.ChipType = ChipType.XM11202G;
        }

        /// <summary>
        /// Load order: mark the control as initializing, apply language, fill the panel chosen by
        /// the stored mode, pick the gamma button, then line up the panels. This needs ScanBdProp
        /// set with an XM11202G chip property beforehand.
        /// </summary>
        private void UC_XM11920GExtend_Load(object sender, System.EventArgs e)
        {
            // While this flag is true, UpdateCurrentOutput ignores the ValueChanged events fired
            // as controls are filled in code.
            _isInitial = true;
            UpdateLanguage();
            // Shows the expert or the normal panel and fills it from _extendProperty according to
            // the stored mode.
            UpDateModel(_extendProperty.IsAdvancedMode);
            // Works out which gamma button should appear pressed and loads the matching table into
            // _gammaTable.
            InitialPopButton();

            // The designer places the expert panel at x=681, beside the normal panel. Moving it
            // onto the normal panel's location stacks the two, so only the Visible flag decides
            // which one shows.
            panel_Expert.Location = panel_Normal.Location;
            // Cuts the designer width of 1359 down to one panel width (662), so the panel that is
            // not shown no longer takes space.
            this.Size = new Size(662, this.Size.Height);
            // Runs after UpDateModel, so the register group names set here overwrite the designer
            // defaults.
            Translate();
            _isInitial = false;
        }

        /// <summary>
        /// Getting languages
        /// </summary>
        private void Translate()
        {
            // Replaces the dialog texts with their localized versions, keeping the current text as
            // fallback. Then it names the six register groups from StrRegList, which needs at
            // least six entries.
            _strWaringForm[0] = GetLangControlText(LanguageTable, "Waring", _strWaringForm[0]);
            _strWaringForm[1] = GetLangControlText(LanguageTable, "Yes", _strWaringForm[1]);
            _strWaringForm[2] = GetLangControlText(LanguageTable, "No", _strWaringForm[2]);

            // Group controls 1–6 match RegisterArray indices 24–29 in UpdateGlobalReg and
            // GetAdvancedFromUI.
            uC_GlobalReg1.RegName = StrRegList[0];
            uC_GlobalReg2.RegName = StrRegList[1];
            uC_GlobalReg3.RegName = StrRegList[2];
            uC_GlobalReg4.RegName = StrRegList[3];
            uC_GlobalReg5.RegName = StrRegList[4];
            uC_GlobalReg6.RegName = StrRegList[5];
        }

        /// <summary>
        /// 去除坏点功能配置
        /// </summary>
        private void UpdateUIShow()
        {
            // Refreshes the six register group editors and the bad-point controls from
            // _extendProperty. The button mirrors the checkbox, so the set command can only be
            // clicked while the feature is on.
            UpdateGlobalReg();

            checkBox_SetConfig.Checked = _extendProperty.FailureEliminationEn;
            crystalButton_SetConfig.Enabled = _extendProperty.FailureEliminationEn;
            
            // Setting this control also fires numericUpDown_ConfigRegisterNum_ValueChanged, which
            // writes the same value back into the property.
            SetNumericUpDownControlValue(numericUpDown_ConfigRegisterNum, _extendProperty.ConfigRegisterNum);

        }

        /// <summary>
        /// Commits the visible panel into _extendProperty, records which mode was active, and
        /// copies everything into the board's chip property. Send and Save XM config call this
        /// first, so hardware and files get the values on screen.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty != null)
            {
                // 更新配置参数
                if (panel_Expert.Visible)
                {
                    // Only the visible panel's controls are read. Values in the hidden panel keep
                    // whatever the property held.
                    this.GetAdvancedFromUI(this._extendProperty);
                    this._extendProperty.IsAdvancedMode = true;
                }
                else
                {
                    this.GetOrdinaryFromUI(this._extendProperty);
                    this._extendProperty.IsAdvancedMode=false;
                }
                // Needs _scanBdProp to be set. The target is the board's own chip property, so the
                // host sees the edits through ScanBdProp.
                this._extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipXM11202GRGBVExtendProperty);
            }
        }

        /// <summary>
        /// Shows registers 24–29 in the six group editors, one 64-bit value per editor, converted
        /// by the property's ULongToBytes.
        /// </summary>
        private void UpdateGlobalReg()
        {
            if (_extendProperty != null)
            {
                // Unlike UpdateAdvancedUI, this does not check the array length first.
                uC_GlobalReg1.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[24]));
                uC_GlobalReg2.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[25]));
                uC_GlobalReg3.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[26]));
                uC_GlobalReg4.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[27]));
                uC_GlobalReg5.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[28]));
                uC_GlobalReg6.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[29]));

            }

        }

        /// <summary>
        /// Reverse of UpdateGlobalReg: each group editor's bytes go through BytesToULong back into
        /// RegisterArray[24..29].
        /// </summary>
        private void GetRegDataFromUI()
        {
            if (_extendProperty != null)
            {
                _extendProperty.RegisterArray[24] = _extendProperty.BytesToULong(uC_GlobalReg1.GetRegValue());
                _extendProperty.RegisterArray[25] = _extendProperty.BytesToULong(uC_GlobalReg2.GetRegValue());
                _extendProperty.RegisterArray[26] = _extendProperty.BytesToULong(uC_GlobalReg3.GetRegValue());
                _extendProperty.RegisterArray[27] = _extendProperty.BytesToULong(uC_GlobalReg4.GetRegValue());
                _extendProperty.RegisterArray[28] = _extendProperty.BytesToULong(uC_GlobalReg5.GetRegValue());
                _extendProperty.RegisterArray[29] = _extendProperty.BytesToULong(uC_GlobalReg6.GetRegValue());
            }
        }


        /// <summary>
        /// 启用十字架消除：取消启用时立即下发复位命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // Checking the box only enables the set button and stores the flag. Unchecking also
            // sends the reset straight away, so the feature is switched off on the hardware
            // without a second click.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

            _extendProperty.FailureEliminationEn = checkBox_SetConfig.Checked;

            if (!checkBox_SetConfig.Checked)
            {
                // Starts the same chain as the set button. With the flag now false, the
                // RemovePointEnable step writes six zero bytes.
                SendDataToScanBoard(0x0100009E, new byte[]{0x02}, "RemovePointResetCmd");
            }
        }

        /// <summary>
        /// 执行十字架消除设置：点击下发设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the chain reaches RemovePointCmd successfully with
            // the feature enabled, which stops overlapping sequences.
            crystalButton_SetConfig.Enabled = false;
            // First step of a three-step chain: reset, then RemovePointEnable, then
            // RemovePointCmd. CompleteRequestSendExtendData moves it forward on each successful
            // reply.
            SendDataToScanBoard(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
        }


        /// <summary>
        /// Asks for confirmation before starting the OTP chain. Cancelling or closing the dialog
        /// sends nothing.
        /// </summary>
        private void crystalButton_OTPSave_Click(object sender, EventArgs e)
        {
            string strWaringLabel = string.Empty;
            // Falls back to the built-in Chinese prompt when the language table has no SaveOPT
            // entry.
            if (!CustomTransform.GetLanguageString("SaveOPT", LanguageTable, out strWaringLabel))
            {
                strWaringLabel = "OTP功能出发后将固化驱动芯片寄存器，是否要执行该功能？";
            }
            Frm_WarningTips warningFrm = new Frm_WarningTips(strWaringLabel, _strWaringForm[0], _strWaringForm[1], _strWaringForm[2]);
            // Owned by the parent form so it stays on top of the host window. It is disposed right
            // away because only the result is needed.
            DialogResult warningResult = warningFrm.ShowDialog(this.ParentForm);
            warningFrm.Dispose();

            if (warningResult == DialogResult.OK)
            {
                // Sends one zero byte tagged OTPCmdStart. A successful reply leads to a second
                // write of 0x05 to the same address, tagged OTPCmdEnd.
                SendDataToScanBoard(0x020000FC, new byte[1], "OTPCmdStart");
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Send button: forwards to SendDataToHW.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendDataToHW();
        }

        /// <summary>
        /// Full download: saves the screen values, sends the register group count, sends the gamma
        /// tables, waits, sends the register block, and then sets the mode flag. The success
        /// message appears only after the register block and its follow-up command get replies.
        /// </summary>
        private void SendDataToHW()
        {
            // Stops silently when there is nothing to send or no link. In that case SaveDataParam
            // is not run either.
            if ((_extendProperty == null) || (this.ServerProxy == null) || (this.SelectedPortName == ""))
                return;
            // Copies the visible panel into the property, so the bytes built below match the
            // screen.
            SaveDataParam();
            // The checkbox is read again, so the flag is set from the checkbox even when the
            // expert panel was the one saved.
            _extendProperty.FailureEliminationEn = checkBox_SetConfig.Checked;

            // Packs the count low byte first. For example, 325 = 0x0145 gives {0x45, 0x01}, and
            // the designer minimum 16 gives {0x10, 0x00}.
            byte[] uintRegNum = new byte[2];
            // The int is cut to 16 bits. Values above 65535 would lose their high part, but the
            // spin box limits it to 16–325.
            uintRegNum[0] = (byte)(_extendProperty.ConfigRegisterNum& 0xFF);
            // Because >> binds tighter than &, this is (ConfigRegisterNum >> 8) & 0xFF.
            uintRegNum[1] = (byte)(_extendProperty.ConfigRegisterNum >> 8 & 0xFF);

            //发送配置寄存器
            SendDataToScanBoard(0x02000027, uintRegNum, "configRegNum");
            //发送一组特殊寄存器
            byte[] dataBytes = _extendProperty.GetSpecialGroupBytes();

            // 发送寄存器前先发送Gammaz数据
            SendGammaTable();
            //添加延时
            CustomTransform.Delay(100, 10);
            //发送寄存器
            SendDataToScanBoard(0x1B000000, dataBytes, "SendRegistorBytes");
            //设置特殊寄存器是否生效：true 特殊寄存器一直生效; false：特殊寄存器无效
            SendDataToScanBoard(0x02000093,
                                    new byte[1] { (byte)(_extendProperty.IsAdvancedMode ? 1 : 0) }
                                    , "");
        }

        /// <summary>
        /// 发送Gamma 表
        /// </summary>
        private void SendGammaTable()
        {
            // Needs a table of at least 512 bytes, a port name and a proxy. If any is missing it
            // returns before writing the temporary files.
            if (_gammaTable == null || _gammaTable.Length < 512)
                return;
            else if (string.IsNullOrEmpty(this.SelectedPortName) || this.ServerProxy == null)
                return;

            // The same table is written to all three temporary files, so the red, green and blue
            // chips get identical gamma data.
            SaveGammaTableToFile(_gammaTable, Common.ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, Common.ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, Common.ConstValue.TEMP_BLUE_GAMMA_FILE);
            //写红芯片
            PackageRequestWriteFile request = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                                                                                   SystemAddress.SENDER_BROADCAST_ADDRESS,       //单板接收时标识发送者的字节定义
                                                                                   SystemAddress.PORT_BROADCAST_ADDRESS,	        //发送目标：端口号（0XFE广播、0XFF广播，0~7为具体端口号）：
                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,    //发送目标：接收单板的地址：254广播给下级；255广播给本机
                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,  //命令字发送的时间间隔
                                                                                   "SetGammaTable", false, Common.ConstValue.TEMP_GAMMA_FILE, 0, null, null);
            // Each request names its temporary file, so the file must be written before the
            // request is queued. No completion callback is passed for these three requests.
            ServerProxy.SendRequestWriteFile(request);

            //写绿芯片
            request = TGProtocolParser.SetGreenGammaTable(this.SelectedPortName,
                                                                                   SystemAddress.SENDER_BROADCAST_ADDRESS,       //单板接收时标识发送者的字节定义
                                                                                   SystemAddress.PORT_BROADCAST_ADDRESS,	        //发送目标：端口号（0XFE广播、0XFF广播，0~7为具体端口号）：
                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,    //发送目标：接收单板的地址：254广播给下级；255广播给本机
                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,  //命令字发送的时间间隔
                                                                                   "SetGreenGammaTable", false, Common.ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, null);
            ServerProxy.SendRequestWriteFile(request);

            //写蓝芯片
            request = TGProtocolParser.SetBlueGammaTable(this.SelectedPortName,
                                                                                   SystemAddress.SENDER_BROADCAST_ADDRESS,       //单板接收时标识发送者的字节定义
                                                                                   SystemAddress.PORT_BROADCAST_ADDRESS,	        //发送目标：端口号（0XFE广播、0XFF广播，0~7为具体端口号）：
                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,    //发送目标：接收单板的地址：254广播给下级；255广播给本机
                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,  //命令字发送的时间间隔
                                                                                   "SetBlueGammaTable", false, Common.ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, null);
            ServerProxy.SendRequestWriteFile(request);
        }

        /// <summary>
        /// 门机发送配置数据
        /// </summary>
        private void SendDataToScanBoard(uint regAddress, byte[] sendData, string strTag)
        {
            // Builds one broadcast write request for a 32-bit register address and sends it. Null
            // or empty data, an empty port name or a missing proxy return without sending, so no
            // completion callback runs and any chain waiting on it stops.
            if ((sendData == null) || (sendData.Length == 0)
                || (SelectedPortName == ""))
                return;
            if (this.ServerProxy == null)
                return;

            // The address is split into two 16-bit halves, for example 0x0100009E gives 0x0100
            // high and 0x009E low. The target is all ports and all scan boards. The tag returns in
            // the reply so the callback can pick the next step.
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName,
                                                                            254,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,  //广播发送
                                                                    1,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS, // 发给所有端口
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, // 广播
                                                                    (ushort)((regAddress >> 16) & 0xFFFF),//地址高16位
                                                                    (ushort)(regAddress & 0xFFFF),  //地址低16位
                                                                    0, // 偏移值
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, //命令超时时间
                                                                    strTag,
                                                                    false,
                                                                    sendData,//发送的数据
                                                                    sendData.Length,
                                                                    null, CompleteRequestSendExtendData);
            // Returns at once. The result arrives in CompleteRequestSendExtendData, which may run
            // on another thread.
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Dispatches every reply to a SendDataToScanBoard request on the UI thread. A success
        /// moves the tagged chain on or ends it with a message. Any failure shows one generic
        /// warning whatever the tag. Successful replies with other tags, such as configRegNum or
        /// the empty mode-flag tag, do nothing.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Controls and message boxes may only be touched on the UI thread, so calls from other
            // threads go to the else branch and re-enter through Invoke.
            if (!this.InvokeRequired)
            {
                string strResult = string.Empty;
                // All three conditions are needed: the device ack code must be zero, the link
                // result Ok and the package result ok.
                if (e.Request.AckCode == 0 && (e.Request.CommResult == CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                    // After the reset, the six-byte enable block is chosen from
                    // FailureEliminationEn as it is at this moment, not as it was when the chain
                    // started.
                    if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        // Blocks the UI thread for 50 ms before the next write, giving the
                        // previous command time to settle.
                        Thread.Sleep(50);
                        if (_extendProperty.FailureEliminationEn)
                        {
                            // Enable pattern written when the feature is on. The all-zero block in
                            // the else branch is written when it is off.
                            SendDataToScanBoard(0x1B0000B4, new byte[] { 0x00, 0x00, 0x00, 0x13, 0x00, 0x00 },
                                                "RemovePointEnable");
                        }
                        else
                        {
                            SendDataToScanBoard(0x1B0000B4, new byte[6],
                                                "RemovePointEnable");
                        }

                    }
                    else if (e.Request.Tag == "RemovePointEnable")
                    {
                        // The enable block is followed by a one-byte 0x01 command tagged
                        // RemovePointCmd, which ends the chain.
                        Thread.Sleep(50);
                        SendDataToScanBoard(0x01000090, new byte[] { 0x01 }, "RemovePointCmd");
                    }
                    else if (e.Request.Tag == "RemovePointCmd")
                    {
                        // The final message depends on the flag. The set button is enabled again
                        // only when the feature is still on.
                        if (_extendProperty.FailureEliminationEn)
                        {
                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strResult))
                            {
                                strResult = "去除成功！";
                            }
                            crystalButton_SetConfig.Enabled = true;
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strResult))
                            {
                                strResult = "取消去除坏点功能成功！";
                            }
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "OTPCmdStart")
                    {
                        // Pause between the two OTP writes. The end command uses the same address
                        // as the start command, with 0x05 instead of 0.
                        CustomTransform.Delay(50, 5);
                        SendDataToScanBoard(0x020000FC, new byte[]{ 0x05 }, "OTPCmdEnd");
                    }
                    else if (e.Request.Tag == "OTPCmdEnd")
                    {
                        if (!CustomTransform.GetLanguageString("OTPCmdSuccessd", LanguageTable, out strResult))
                        {
                            strResult = "固化驱动芯片寄存器成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                    else if (e.Request.Tag == "SendRegistorBytes")
                    {
                        // After the register block is accepted, a one-byte 0x01 command follows.
                        // Its reply brings up the send-success message.
                        CustomTransform.Delay(50, 5);
                        SendDataToScanBoard(0x01000090, new byte[] { 0x01 }, "SendRegistorBytesEnd");
                    }
                    else if (e.Request.Tag == "SendRegistorBytesEnd")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strResult))
                        {
                            strResult = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Reached for any tag whose reply fails, including the silent configRegNum and
                    // mode-flag writes.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strResult))
                    {
                        strResult = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has run the same method
                // with the same arguments.
                this.Invoke(new MethodInvoker(delegate()
                {
                    CompleteRequestSendExtendData(sender, e);
                }));
            }
        }

        /// <summary>
        /// Keeps the property in step with the spin box on every change, including changes made in
        /// code. The range is 16–325 as set in the designer.
        /// </summary>
        private void numericUpDown_ConfigRegisterNum_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                _extendProperty.ConfigRegisterNum = (int)numericUpDown_ConfigRegisterNum.Value;
            }
        }

        #endregion


        /// <summary>
        /// 加载XM Config 配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            // Loads a CSV register file into _extendProperty. A cancelled dialog returns silently.
            // A wrong extension, a failed read or an exception all fall through to one failure
            // message.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string sFileFilter = string.Empty;
            string strResult = string.Empty;
            try
            {
                if (!CustomTransform.GetLanguageString("XMConfigFile", LanguageTable, out sFileFilter))
                {
                    sFileFilter = "寄存器配置文件";
                }
                openFileDialog.Filter = sFileFilter + "(*.csv)|*.csv";

                // Cancelling ends the method without any message.
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The filter can be bypassed by typing a name, so the extension is checked again,
                // ignoring case: ".CSV" is accepted.
                if (string.Equals(Path.GetExtension(openFileDialog.FileName), ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    // The read hands back its own object through the out parameter, so this
                    // instance is only an initial value.
                    ChipXM11202GRGBVExtendProperty fileReadRegisterData = new ChipXM11202GRGBVExtendProperty();
                    if (XM11202FileReadAndWrite.ReadRegisterDataFromFile(openFileDialog.FileName, out fileReadRegisterData))
                    {
                        // The file values overwrite the working property field by field through
                        // CopyTo, so the object reference stays the same.
                        fileReadRegisterData.CopyTo(this._extendProperty);
                        // The file's mode is replaced by the panel shown now, so loading a file
                        // never switches panels.
                        if (this.panel_Expert.Visible)
                        {
                            _extendProperty.IsAdvancedMode = true;
                        }
                        else
                        {
                            _extendProperty.IsAdvancedMode = false;
                        }
                        // Marks the refresh as code-driven, so the current spin boxes do not write
                        // values back into the property while it is being filled.
                        _isInitial = true;
                        UpDateModel(_extendProperty.IsAdvancedMode);
                        _isInitial = false;

                        if (!CustomTransform.GetLanguageString("LoadXMConfigFileSucceed", LanguageTable, out strResult))
                        {
                            strResult = "加载成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Information); 
                        return;
                    }
                }


            }
            catch (Exception ex)
            {
                // The exception goes only to debug output. The user sees the generic failure
                // message below.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // Shared failure path for a wrong extension, a false read result and exceptions. A
            // successful load returned earlier.
            if (!CustomTransform.GetLanguageString("LoadXMConfigFileFault", LanguageTable, out strResult))
            {
                strResult = "加载失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Warning); 
        }

        /// <summary>
        /// 保存XM Config配置到文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SaveXMConfig_Click(object sender, EventArgs e)
        {
            // Commits the visible panel first, so the file holds the values on screen rather than
            // older property values.
            SaveDataParam();
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            string sFileFilter = string.Empty;
            if (!CustomTransform.GetLanguageString("XMConfigFile", LanguageTable, out sFileFilter))
            {
                sFileFilter = "寄存器配置文件";
            }
            saveFileDialog1.Filter = sFileFilter + "(*.csv)|*.csv";

            // Adds .csv when the user types a name without an extension.
            saveFileDialog1.DefaultExt = ".csv";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string strResult = string.Empty;
            string saveFileNameAndPath = saveFileDialog1.FileName;
            // The return value alone decides the success or failure message. No exception handling
            // is done here.
            if (XM11202FileReadAndWrite.WriteRegisterToFile(saveFileNameAndPath, _extendProperty))
            {
                if (!CustomTransform.GetLanguageString("ExportXMConfigFileSuceed", LanguageTable, out strResult))
                {
                    strResult = "导出成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Information); 
            }
            else
            {
                if (!CustomTransform.GetLanguageString("ExportXMConfigFileFault", LanguageTable, out strResult))
                {
                    strResult = "导出失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Warning); 
            }
        }
        #region 预设GAMMA表
        /// <summary>
        /// 加载预设Gamma表A
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Preset A: loads the table file, selects the A button, and writes the table into all
            // three colour tables of the board with GammaValue 255. B, C and D do the same with
            // their own file and type.
            var gammaFile = ConstValue.COMMONDATA_PATH + GAMMANAMEA;
            var gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(gammaFile);
            // Replaces _gammaTable with a new array of whatever length the file gives.
            // SendGammaTable later needs at least 512 bytes.
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);
            AllowSenderSingleRidge(popButton_AType);
            // Sets the board's gamma value to 255 whenever a preset table is chosen.
            _scanBdProp.GammaValue = 255;
            // Copies _gammaTable into the board's red, green and blue tables.
            ChangeGammaValue();
            // Set last, so it only records the choice after the table has been applied.
            _gammaType = DefaultGammaType.DefaultGammaTableA;
        }

        /// <summary>
        /// 加载预设Gamma表B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Preset B: same steps as preset A, using the B file and DefaultGammaTableB.
            var gammaFile = ConstValue.COMMONDATA_PATH + GAMMANAMEB;
            var gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(gammaFile);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);
            AllowSenderSingleRidge(popButton_BType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DefaultGammaTableB;
        }

        /// <summary>
        /// 加载预设Gamma表C
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Preset C: same steps as preset A, using the C file and DefaultGammaTableC.
            var gammaFile = ConstValue.COMMONDATA_PATH + GAMMANAMEC;
            var gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(gammaFile);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);
            AllowSenderSingleRidge(popButton_CType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DefaultGammaTableC;
        }

        /// <summary>
        /// 加载预设Gamma表D
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Preset D: same steps as preset A, using the D file and DefaultGammaTableD.
            var gammaFile = ConstValue.COMMONDATA_PATH + GAMMANAMED;
            var gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(gammaFile);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);
            AllowSenderSingleRidge(popButton_DType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DefaultGammaTableD;
        }

        /// <summary>
        /// Opens the custom gamma editor with the current table and board. On OK the edited table
        /// goes into all three colour tables. On cancel nothing changes, except that the previous
        /// button is shown pressed again.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (Frm_SetCustomGammaTable frm = new Frm_SetCustomGammaTable())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                // The dialog receives the _gammaTable array itself, so the table it hands back on
                // OK is stored in place of this one.
                frm.GammaTable = _gammaTable;
                frm.ScanBoardProp = this.ScanBdProp;
                frm.GammaType = this.GammaType;
                var result = frm.ShowDialog();
                // Any result other than OK is treated as cancel.
                if (result != DialogResult.OK)
                {
                    // Presses the earlier button down again, so the display still shows the table
                    // in use.
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                    return;
                }

                // Unlike the presets, this path neither changes _gammaType nor resizes the board
                // tables. Array.Copy needs each colour table to be at least as long as the edited
                // one.
                _gammaTable = frm.GammaTable;
                Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);
                // Manual tables also set the board gamma value to 255, the same as the presets.
                _scanBdProp.GammaValue = 255;
                //当编辑好后按钮进入凹陷状态
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 窗口初始化依据文件中的Gamma值决定哪个按钮进入凹陷状态
        /// </summary>
        private void InitialPopButton()
        {
            // Picks the button to show pressed by comparing the board's red gamma table with
            // preset A, then B, C and D. The first match wins and its table goes into _gammaTable.
            // If none matches, the manual button is pressed. Only the red table is compared.
            if (this.ScanBdProp != null)
            {
                //首先比较预设的四个Gamma表是否与当前Gamma表一致
                var NameAGamma = this.GetFileGammaTable(GAMMANAMEA);
                // The comparison itself happens in GammaTableInfo.CompareGetSelectedType, which
                // receives the board's red table and the preset values.
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, NameAGamma))
                {
                    _gammaType = DefaultGammaType.DefaultGammaTableA;
                    AllowSenderSingleRidge(popButton_AType);
                    // Copies the preset into the existing 512-byte buffer. A preset longer than
                    // _gammaTable would make Array.Copy throw.
                    Array.Copy(NameAGamma, _gammaTable, NameAGamma.Length);
                    return;
                }
                //如果非预设Gamma表A则比较预设Gamma表B
                NameAGamma = this.GetFileGammaTable(GAMMANAMEB);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, NameAGamma))
                {
                    _gammaType = DefaultGammaType.DefaultGammaTableB;
                    AllowSenderSingleRidge(popButton_BType);
                    Array.Copy(NameAGamma, _gammaTable, NameAGamma.Length);
                    return;
                }
                //如果非预设Gamma表A和B则比较Gamma表C
                NameAGamma = this.GetFileGammaTable(GAMMANAMEC);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, NameAGamma))
                {
                    _gammaType = DefaultGammaType.DefaultGammaTableC;
                    AllowSenderSingleRidge(popButton_CType);
                    Array.Copy(NameAGamma, _gammaTable, NameAGamma.Length);
                    return;
                }
                //如果非预设Gamma表A和B和C则比较Gamma表D
                NameAGamma = this.GetFileGammaTable(GAMMANAMED);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, NameAGamma))
                {
                    _gammaType = DefaultGammaType.DefaultGammaTableD;
                    AllowSenderSingleRidge(popButton_DType);
                    Array.Copy(NameAGamma, _gammaTable, NameAGamma.Length);
                    return;
                }

                //如果用户曾经自定义存储过GAMMA 文件
                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                {
                    //比较
                    NameAGamma = this.GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    // A saved custom table is checked only after all four presets. Both outcomes
                    // press the manual button and leave _gammaType unchanged.
                    if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, NameAGamma))
                    {
                            AllowSenderSingleRidge(popButton_ManuallySet);
                            Array.Copy(NameAGamma, _gammaTable, NameAGamma.Length);
                            return;
                    }
                    // Without a match, the board's own red table becomes the working table. The
                    // copy length is the length of the table just loaded.
                    Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, NameAGamma.Length);
                    AllowSenderSingleRidge(popButton_ManuallySet);
                    return;
                }
                // With no custom file, NameAGamma still holds preset D from the last comparison,
                // and its length sets how many bytes are copied.
                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, NameAGamma.Length);
                AllowSenderSingleRidge(popButton_ManuallySet);
            }

        }
        /// <summary>
        /// 从文件中获取Gamma 表
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Builds the full path from the common data folder and the file name, and returns the
            // gamma values GammaTableInfo reads from it.
            var gammaFile = ConstValue.COMMONDATA_PATH + name;
            var gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(gammaFile);
            var result = GammaTableInfo.GetGammaTableValue(gammaTableInfo);
            return result;
        }

        /// <summary>
        /// 设置对应的按钮为凹陷状态，其它按钮为非凹陷按钮
        /// </summary>
        /// <param name="popButton">当前选中的按钮</param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Raises all five gamma buttons and then lowers the chosen one, so at most one looks
            // pressed. It also records the choice for the cancel path of the manual editor.
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Down;
            _popButton = popButton;
        }

        /// <summary>
        /// 将临时数组中的Gamma 值更新到Property 中
        /// </summary>
        private void ChangeGammaValue()
        {
            // Copies _gammaTable into each colour table of the board. A table is replaced by a new
            // array when it is null or too short, so the copy always fits.
            if (this._scanBdProp != null)
            {
                // A table that is already longer is kept, and its bytes past _gammaTable.Length
                // stay as they were. For example, a 1024-byte table keeps bytes 512–1023.
                if (this._scanBdProp.RedGammaTable == null ||
                    this._scanBdProp.RedGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBdProp.RedGammaTable = new byte[this._gammaTable.Length];
                }
                if (this._scanBdProp.GreenGammaTable == null ||
                    this._scanBdProp.GreenGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBdProp.GreenGammaTable = new byte[this._gammaTable.Length];
                }
                if (this._scanBdProp.BlueGammaTable == null ||
                    this._scanBdProp.BlueGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBdProp.BlueGammaTable = new byte[this._gammaTable.Length];
                }

                // Each of the three copies starts at index 0 and covers the whole working table.
                Array.Copy(this._gammaTable, 0, this._scanBdProp.RedGammaTable, 0, this._gammaTable.Length);
                Array.Copy(this._gammaTable, 0, this._scanBdProp.GreenGammaTable, 0, this._gammaTable.Length);
                Array.Copy(this._gammaTable, 0, this._scanBdProp.BlueGammaTable, 0, this._gammaTable.Length);

            }

        }

        #endregion
        /// <summary>
        /// 保存Gamma 表到文件
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // Writes the raw table bytes to a file, replacing any existing file. A null table
            // returns false, and any I/O exception is caught and returns false.
            if (gammaTable == null)
            {
                return false;
            }
            FileStream fileStream = null;
            try
            {
                // Creates the missing folder, so the first send works on a fresh install.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file. FileShare.None keeps other readers
                // out until Close.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fileStream.Write(gammaTable, 0, gammaTable.Length);
                fileStream.Close();
                return true;
            }
            catch (Exception)
            {
                // Closes the stream when the failure came after it was opened. If opening failed,
                // the stream is still null.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            // Reached only after an exception. The success path returned inside the try.
            return false;
        }

        /// <summary>
        /// Flips the stored mode and redraws. The _isClick flag makes UpDateModel first save the
        /// values of the panel being left.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The new mode is stored before UpDateModel runs, and UpDateModel stores the same
            // value again at its end.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
            _isClick = false;
        }


        /// <summary>
        /// Shows the expert panel when enable is true and the normal panel otherwise, labels the
        /// button with the mode it would switch to, and fills the shown panel from _extendProperty.
        /// It does nothing when either property object is null.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if ((_scanBdProp == null) || (_extendProperty == null))
            {
                return;
            }
            // Gives the chip property the board settings before any panel is filled.
            _extendProperty.UpdateParamer(_scanBdProp);
            string buttonText = string.Empty;
            // The button text names the other mode: in expert mode it offers the normal mode, and
            // the reverse.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out buttonText))
                {
                    buttonText = "普通模式";
                }
                crystalButton_expert.Text = buttonText;
                panel_Expert.Visible = true;
                // Only a mode-button click saves the normal panel here. Load and file loading skip
                // it, so their values are not overwritten by stale controls.
                if (_isClick)
                {
                    this.GetOrdinaryFromUI(_extendProperty);
                    _isClick = false;
                }
                // Fills the expert controls from the property after any values were saved from the
                // normal panel, so nothing entered before the switch is lost.
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out buttonText))
                {
                    buttonText = "高级模式";
                }
                panel_Expert.Visible = false;
                crystalButton_expert.Text = buttonText;
                // Mirror of the expert branch: a click saves the expert registers before the
                // normal panel is filled.
                if (_isClick)
                {
                    this.GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateNormalUI(_extendProperty);
            }
            // Keeps the stored mode equal to the panel now shown. SaveDataParam relies on this
            // when it records the mode.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Fills the six register editors from RegisterArray[24..29] and the group count. It skips
        /// everything when the array has fewer than 30 entries, since index 29 would be out of
        /// range.
        /// </summary>
        private void UpdateAdvancedUI(ChipXM11202GRGBVExtendProperty extendProp)
        {
            if (extendProp == null || extendProp.RegisterArray.Length < 30)
            {
                return;
            }
            uC_GlobalReg1.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[24]));
            uC_GlobalReg2.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[25]));
            uC_GlobalReg3.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[26]));
            uC_GlobalReg4.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[27]));
            uC_GlobalReg5.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[28]));
            uC_GlobalReg6.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[29]));
            SetNumericUpDownControlValue(numericUpDown_ConfigRegisterNum, extendProp.ConfigRegisterNum);
        }

        /// <summary>
        /// Reads the six register editors into RegisterArray[24..29] and takes the group count from
        /// the spin box. A null property is skipped.
        /// </summary>
        private void GetAdvancedFromUI(ChipXM11202GRGBVExtendProperty extendProp)
        {
            if (extendProp != null)
            {
                extendProp.RegisterArray[24] = extendProp.BytesToULong(uC_GlobalReg1.GetRegValue());
                extendProp.RegisterArray[25] = extendProp.BytesToULong(uC_GlobalReg2.GetRegValue());
                extendProp.RegisterArray[26] = extendProp.BytesToULong(uC_GlobalReg3.GetRegValue());
                extendProp.RegisterArray[27] = extendProp.BytesToULong(uC_GlobalReg4.GetRegValue());
                extendProp.RegisterArray[28] = extendProp.BytesToULong(uC_GlobalReg5.GetRegValue());
                extendProp.RegisterArray[29] = extendProp.BytesToULong(uC_GlobalReg6.GetRegValue());
                // The spin box range is 16–325, so the cast to int never loses data.
                extendProp.ConfigRegisterNum = (int)numericUpDown_ConfigRegisterNum.Value;
            }
        }

        /// <summary>
        /// Fills every normal-panel control from the property and then shows the three computed
        /// output currents. The _isInitial flag keeps the current handlers quiet while the spin
        /// boxes change one by one.
        /// </summary>
        private void UpdateNormalUI(ChipXM11202GRGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return;
            }
            // Without this flag, setting RCurrentAdjust1 would fire UpdateCurrentOutput, which
            // reads G/B values not yet loaded back into the property.
            _isInitial = true;
            //电流设置
            SetNumericUpDownControlValue(this.numericUpDown_RCurrentAdjust1, extendProp.RCurrentAdjust1);
            SetNumericUpDownControlValue(this.numericUpDown_GCurrentAdjust1, extendProp.GCurrentAdjust1);
            SetNumericUpDownControlValue(this.numericUpDown_BCurrentAdjust1, extendProp.BCurrentAdjust1);
            SetNumericUpDownControlValue(this.numericUpDown_RCurrentAdjust2, extendProp.RCurrentAdjust2);
            SetNumericUpDownControlValue(this.numericUpDown_GCurrentAdjust2, extendProp.GCurrentAdjust2);
            SetNumericUpDownControlValue(this.numericUpDown_BCurrentAdjust2, extendProp.BCurrentAdjust2);
            SetNumericUpDownControlValue(this.numericUpDown_RCurrentGain, extendProp.RCurrentGain);
            SetNumericUpDownControlValue(this.numericUpDown_GCurrentGain, extendProp.GCurrentGain);
            SetNumericUpDownControlValue(this.numericUpDown_BCurrentGain, extendProp.BCurrentGain);

            //消影等级
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel, extendProp.RShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel, extendProp.GShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel, extendProp.BShadowEliminationLevel);
            //低灰偏色补偿微调

            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayClorCompsentionFineTuning, extendProp.RLowGrayClorCompsentionFineTuning);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayClorCompsentionFineTuning, extendProp.GLowGrayClorCompsentionFineTuning);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayClorCompsentionFineTuning, extendProp.BLowGrayClorCompsentionFineTuning);
            //低灰偏色补偿粗调
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning, extendProp.RLowGrayClorCompsentionCoarseTuning);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning, extendProp.GLowGrayClorCompsentionCoarseTuning);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning, extendProp.BLowGrayClorCompsentionCoarseTuning);

            //渐变过渡优化
            SetNumericUpDownControlValue(this.numericUpDown_RGradualTransitionOptimization, extendProp.RGradualTransitionOptimization);
            SetNumericUpDownControlValue(this.numericUpDown_GGradualTransitionOptimization, extendProp.GGradualTransitionOptimization);
            SetNumericUpDownControlValue(this.numericUpDown_BGradualTransitionOptimization, extendProp.BGradualTransitionOptimization);
            //低灰均匀性
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshUniformity, extendProp.RLowAshUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshUniformity, extendProp.GLowAshUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshUniformity, extendProp.BLowAshUniformity);
            //去坏点侦测等级
            SetNumericUpDownControlValue(this.numericUpDown_RRemoveBadPointDecectionLevel, extendProp.RRemovePointDectLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GRemoveBadPointDecectionLevel, extendProp.GRemovePointDectLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BRemoveBadPointDecectionLevel, extendProp.BRemovePointDectLevel);
            //低灰校正启用
            this.checkBox_LowGrayCorrectionEn.Checked = extendProp.LowGrayCorrectionEn;
            //节能模式启用
            this.checkBox_IsSavingEnergy.Checked = extendProp.IsSavingEnergying;
            // The checkbox and the set button are restored together: the button is enabled only
            // while the feature flag is on.
            checkBox_SetConfig.Checked = extendProp.FailureEliminationEn;
            crystalButton_SetConfig.Enabled = extendProp.FailureEliminationEn;
            //去除坏点
            SetNumericUpDownControlValue(this.numericUpDown_ConfigRegisterNum, extendProp.ConfigRegisterNum);
            //电流输出
            this.textBox_RCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.RCurrentAdjust1,
                                                                           extendProp.RCurrentAdjust2,
                                                                           extendProp.RCurrentGain).ToString("f4");
            this.textBox_GCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.GCurrentAdjust1,
                                                                           extendProp.GCurrentAdjust2,
                                                                           extendProp.GCurrentGain).ToString("f4");
            this.textBox_BCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.BCurrentAdjust1,
                                                                           extendProp.BCurrentAdjust2,
                                                                           extendProp.BCurrentGain).ToString("f4");
            // The flag is cleared here even when the caller set it, so whatever the caller runs
            // next is no longer treated as initialization.
            _isInitial = false;
        }

        /// <summary>
        /// Reverse of UpdateNormalUI: copies every normal-panel control into the property. A null
        /// property is skipped.
        /// </summary>
        private void GetOrdinaryFromUI(ChipXM11202GRGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return;
            }
            // The byte casts are safe because the designer limits every spin box here to at most
            // 63 and at least 0.
            extendProp.RCurrentAdjust1 = (byte)this.numericUpDown_RCurrentAdjust1.Value;
            extendProp.GCurrentAdjust1 = (byte)this.numericUpDown_GCurrentAdjust1.Value;
            extendProp.BCurrentAdjust1 = (byte)this.numericUpDown_BCurrentAdjust1.Value;
            extendProp.RCurrentAdjust2 = (byte)this.numericUpDown_RCurrentAdjust2.Value;
            extendProp.GCurrentAdjust2 = (byte)this.numericUpDown_GCurrentAdjust2.Value;
            extendProp.BCurrentAdjust2 = (byte)this.numericUpDown_BCurrentAdjust2.Value;
            extendProp.RCurrentGain = (byte)this.numericUpDown_RCurrentGain.Value;
            extendProp.GCurrentGain = (byte)this.numericUpDown_GCurrentGain.Value;
            extendProp.BCurrentGain = (byte)this.numericUpDown_BCurrentGain.Value;
            //消影等级
            extendProp.RShadowEliminationLevel = (byte)this.numericUpDown_RShadowEliminationLevel.Value;
            extendProp.GShadowEliminationLevel = (byte)this.numericUpDown_GShadowEliminationLevel.Value;
            extendProp.BShadowEliminationLevel = (byte)this.numericUpDown_BShadowEliminationLevel.Value;
            //低灰偏色补偿微调
            extendProp.RLowGrayClorCompsentionFineTuning = (byte)this.numericUpDown_RLowGrayClorCompsentionFineTuning.Value;
            extendProp.GLowGrayClorCompsentionFineTuning = (byte)this.numericUpDown_GLowGrayClorCompsentionFineTuning.Value;
            extendProp.BLowGrayClorCompsentionFineTuning = (byte)this.numericUpDown_BLowGrayClorCompsentionFineTuning.Value;
            //低灰偏色补偿粗调
            extendProp.RLowGrayClorCompsentionCoarseTuning = (byte)this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.GLowGrayClorCompsentionCoarseTuning = (byte)this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.BLowGrayClorCompsentionCoarseTuning = (byte)this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Value;
            //渐变过渡优化
            extendProp.RGradualTransitionOptimization = (byte)this.numericUpDown_RGradualTransitionOptimization.Value;
            extendProp.GGradualTransitionOptimization = (byte)this.numericUpDown_GGradualTransitionOptimization.Value;
            extendProp.BGradualTransitionOptimization = (byte)this.numericUpDown_BGradualTransitionOptimization.Value;
            //低灰均匀性
            extendProp.RLowAshUniformity = (byte)this.numericUpDown_RLowAshUniformity.Value;
            extendProp.GLowAshUniformity = (byte)this.numericUpDown_GLowAshUniformity.Value;
            extendProp.BLowAshUniformity = (byte)this.numericUpDown_BLowAshUniformity.Value;
            //去坏点侦测等级
            extendProp.RRemovePointDectLevel = (byte)this.numericUpDown_RRemoveBadPointDecectionLevel.Value;
            extendProp.GRemovePointDectLevel = (byte)this.numericUpDown_GRemoveBadPointDecectionLevel.Value;
            extendProp.BRemovePointDectLevel = (byte)this.numericUpDown_BRemoveBadPointDecectionLevel.Value;
            //低灰校正启用
            extendProp.LowGrayCorrectionEn=this.checkBox_LowGrayCorrectionEn.Checked;
            //节能模式启用
            extendProp.IsSavingEnergying=this.checkBox_IsSavingEnergy.Checked;
            // The checkbox state is stored even though it sits in the normal panel, so the
            // bad-point flag always reflects the checkbox.
            extendProp.FailureEliminationEn = checkBox_SetConfig.Checked;
            extendProp.ConfigRegisterNum = (int) numericUpDown_ConfigRegisterNum.Value;
        }



        /// <summary>
        /// Shared ValueChanged handler for all nine current spin boxes (adjust 1, adjust 2 and gain
        /// for R, G and B).
        /// </summary>
        private void numericUpDown_RCurrentAdjust1_ValueChanged(object sender, EventArgs e)
        {
            UpdateCurrentOutput(this._extendProperty);
        }

        /// <summary>
        /// Stores the nine current settings and recalculates the three output currents as the user
        /// edits. It returns at once during initialization or when no property is loaded.
        /// </summary>
        private void UpdateCurrentOutput(ChipXM11202GRGBVExtendProperty extendProp)
        {
            // Skipping while _isInitial is set stops code-driven fills from writing half-loaded
            // control values into the property.
            if (extendProp == null||_isInitial)
            {
                return;
            }
            // All nine values are read on every change, not just the one that changed, so the
            // property always matches the whole group.
            extendProp.RCurrentAdjust1 = (byte)this.numericUpDown_RCurrentAdjust1.Value;
            extendProp.GCurrentAdjust1 = (byte)this.numericUpDown_GCurrentAdjust1.Value;
            extendProp.BCurrentAdjust1 = (byte)this.numericUpDown_BCurrentAdjust1.Value;
            extendProp.RCurrentAdjust2 = (byte)this.numericUpDown_RCurrentAdjust2.Value;
            extendProp.GCurrentAdjust2 = (byte)this.numericUpDown_GCurrentAdjust2.Value;
            extendProp.BCurrentAdjust2 = (byte)this.numericUpDown_BCurrentAdjust2.Value;
            extendProp.RCurrentGain = (byte)this.numericUpDown_RCurrentGain.Value;
            extendProp.GCurrentGain = (byte)this.numericUpDown_GCurrentGain.Value;
            extendProp.BCurrentGain = (byte)this.numericUpDown_BCurrentGain.Value;

            // GetCurrentOutput takes adjust 1, adjust 2 and gain for one colour. "f4" shows four
            // decimals, so 12.5 displays as 12.5000 next to the mA label.
            this.textBox_RCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.RCurrentAdjust1,
                                                                           extendProp.RCurrentAdjust2,
                                                                           extendProp.RCurrentGain).ToString("f4");
            this.textBox_GCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.GCurrentAdjust1,
                                                                           extendProp.GCurrentAdjust2,
                                                                           extendProp.GCurrentGain).ToString("f4");
            this.textBox_BCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.BCurrentAdjust1,
                                                                           extendProp.BCurrentAdjust2,
                                                                           extendProp.BCurrentGain).ToString("f4");
        }
    }
}
