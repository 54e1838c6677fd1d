/*
 * Provides the setup and event handling of the chip-extension configuration control, with four
 * jobs. It picks which gamma preset matches the board's red gamma table. It switches between
 * ordinary and advanced register editing, filling the hex text boxes either from chip-config masks
 * or from the per-colour properties. It parses those boxes back into 16-bit register values. It
 * runs the dead-pixel configuration write as a chain of hardware requests, where each completion
 * callback builds the next mask and sends the next tagged request. The scan-board property object,
 * the shared mask field and the IsStarSwipPoint flag carry state between the click handler and the
 * callbacks.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.Control.Button;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.ChipCommon;
    using SyveTra.GigabitSystem.Common;
    using Nova.Message.Common;
    using Nova.Windows.Forms;
    using System;
    using System.Collections;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class UC_MBI5153Extend : UserControl
    {
        /// <summary>
        /// Highlights the gamma preset whose file content matches the board's red gamma table,
        /// trying A, B, C, D and then the custom file in that order, so the first match wins. The
        /// custom file is only tried if it exists. With no board properties or no match, preset A
        /// is highlighted. Only the red table is compared, so the green and blue tables play no
        /// part in the choice.
        /// </summary>
        private void InitialPopButton()
        {
            if (_scanBdProp != null)
            {
                byte[] fileGammaTable = GetFileGammaTable(GammaTableInfo.AGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_AType);
                }
                else
                {
                    fileGammaTable = GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                    {
                        AllowSenderSingleRidge(this.popButton_BType);
                    }
                    else
                    {
                        fileGammaTable = GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                        {
                            AllowSenderSingleRidge(this.popButton_CType);
                        }
                        else
                        {
                            fileGammaTable = GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                            if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                            {
                                AllowSenderSingleRidge(this.popButton_DType);
                            }
                            else if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                            {
                                fileGammaTable = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                                {
                                    AllowSenderSingleRidge(this.popButton_ManuallySet);
                                    return;
                                }
                                AllowSenderSingleRidge(this.popButton_AType);
                            }
                            else
                            {
                                AllowSenderSingleRidge(this.popButton_AType);
                            }
                        }
                    }
                }
            }
            else
            {
                AllowSenderSingleRidge(this.popButton_AType);
            }
        }

        /// <summary>
        /// Reads the integer gamma table from the common data folder and converts it to the byte
        /// form that the comparisons and _gammaTable use.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            int[] gammaArray = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name);
            return GammaTableInfo.GetGammaTableValue(gammaArray);
        }

        /// <summary>
        /// Caches the shared language table into _hsTable, which the later message lookups read.
        /// </summary>
        private void UpdateLanguage()
        {
            string cnValue = "";
            Hashtable hsLangTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hsLangTable;
            CustomTransform.GetLanguageString("ExternalProp_Fast", hsLangTable, out cnValue);
            CustomTransform.GetLanguageString("ExternalProp_Slow", hsLangTable, out cnValue);
            CustomTransform.GetLanguageString("ExternalProp_Close", hsLangTable, out cnValue);
        }

        /// <summary>
        /// Translate runs before anything else, and _isInitalPar stays true until the end, so
        /// GetConfigData (reached through EnabledControl) skips its temporary advanced-mode toggle
        /// during load. The preset file names must be assigned before InitialPopButton reads them.
        /// The Array.Copy takes its length from _gammaTable, so that array must already exist and
        /// the red gamma table must be at least that long.
        /// </summary>
        private void UC_MBI5153Extend_Load(object sender, EventArgs e)
        {
            Translate();
            _isInitalPar = true;
            GammaTableInfo.AGAMMANAME = "AAAAA.gamdat";
            GammaTableInfo.BGAMMANAME = "BBBBB.gamdat";
            GammaTableInfo.CGAMMANAME = "CCCCC.gamdat";
            GammaTableInfo.DGAMMANAME = "DDDDD.gamdat";
            this.checkBox_SetConfig.Checked = ScanBdProp.IsStarSwipPoint;
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, this._gammaTable.Length);
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            UpdateLanguage();
            InitialUI();
            InitialPopButton();
            // When the stored mode is advanced, this opens the expert panel and fills the boxes
            // from the stored register values. Otherwise it only hides the panel; since _isClick
            // is false at load, no clamping happens.
            EnabledControl(Red5153ExtendProperty.IsAdvancedMode);
            _isInitalPar = false;
        }

        /// <summary>
        /// Replaces each entry of Restoration with its translation when one exists, and otherwise
        /// keeps the current text as the default.
        /// </summary>
        private void Translate()
        {
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            this.Restoration[0] = GetLangControlText(_hsTable, "ResetSuccessfully", this.Restoration[0]);
            this.Restoration[1] = GetLangControlText(_hsTable, "AutomaticResetSuccessfully", this.Restoration[1]);
            this.Restoration[2] = GetLangControlText(_hsTable, "AutomaticResetTimeSetSuccessfully", this.Restoration[2]);
            this.Restoration[3] = GetLangControlText(_hsTable, "ResetFailed", this.Restoration[3]);
            this.Restoration[4] = GetLangControlText(_hsTable, "SettingTheAutomaticResetFailed", this.Restoration[4]);
            this.Restoration[5] = GetLangControlText(_hsTable, "SettingTheAutomaticResetTimeFailed", this.Restoration[5]);
        }

        /// <summary>
        /// Keys are looked up in lower case, so "ResetFailed" matches the entry "resetfailed". A
        /// null table or a missing key returns defaultText unchanged.
        /// </summary>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if ((hasTable != null) && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            return defaultText;
        }

        /// <summary>
        /// Applies a mode to the UI and to all four colour properties. Entering advanced mode
        /// labels the button with the ordinary-mode text, since it now offers the way back, and
        /// loads the register boxes. Leaving advanced mode reads the form back only when a user
        /// click started the change.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string cnValue = string.Empty;
            if (enable)
            {
                // If the lookup fails, a built-in default text is used instead.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out cnValue))
                {
                    cnValue = "普通模式";
                }
                this.crystalButton_expert.Text = cnValue;
                this.panel_expert.Visible = true;
                GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out cnValue))
                {
                    cnValue = "高级模式";
                }
                this.panel_expert.Visible = false;
                this.crystalButton_expert.Text = cnValue;
                // _isClick limits the read-back and clamping to user clicks, so programmatic calls
                // such as the one at load leave the properties alone.
                if (this._isClick)
                {
                    this.GetFormToBytes();
                    // EliminateAfterLow is capped at 5 for red, green and blue; for example a
                    // value of 7 becomes 5, and 3 stays 3.
                    if (this._red5153ExtendProperty.EliminateAfterLow > 5)
                    {
                        this._red5153ExtendProperty.EliminateAfterLow = 5;
                    }
                    if (this._green5153ExtendProperty.EliminateAfterLow > 5)
                    {
                        this._green5153ExtendProperty.EliminateAfterLow = 5;
                    }
                    if (this._blue5153ExtendProperty.EliminateAfterLow > 5)
                    {
                        this._blue5153ExtendProperty.EliminateAfterLow = 5;
                    }
                    this._isClick = false;
                }
            }
            this.Red5153ExtendProperty.IsAdvancedMode = enable;
            this.Green5153ExtendProperty.IsAdvancedMode = enable;
            this.Blue5153ExtendProperty.IsAdvancedMode = enable;
            this.VRed5153ExtendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Toggles the mode using the red property's flag as the source of truth; EnabledControl
        /// then copies the new value to the other three colours.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            this._isClick = true;
            this.Red5153ExtendProperty.IsAdvancedMode = !this.Red5153ExtendProperty.IsAdvancedMode;
            bool enable = this.Red5153ExtendProperty.IsAdvancedMode;
            this.EnabledControl(enable);
        }

        /// <summary>
        /// Builds the three register byte sets from a clone of the board properties, so the live
        /// ScanBdProp is not changed, then shows them in the text boxes. Outside load, advanced
        /// mode is cleared while this runs. As a result Initialize takes its ordinary branch and
        /// fills the boxes from the masks; the flag is set back to true afterwards.
        /// </summary>
        private void GetConfigData()
        {
            ScanBoardProperty scanBordData = (ScanBoardProperty)this.ScanBdProp.Clone();
            if (!this._isInitalPar)
            {
                this.Red5153ExtendProperty.IsAdvancedMode = false;
            }
            // The red property is copied into VRedProperty too, matching GetDataFromUI, which also
            // gives VRed the red register values.
            this.Red5153ExtendProperty.CopyTo((scanBordData.ChipPropey as Chip5153RGBVExtendPropey).RedProperty);
            this.Green5153ExtendProperty.CopyTo((scanBordData.ChipPropey as Chip5153RGBVExtendPropey).GreenProperty);
            this.Blue5153ExtendProperty.CopyTo((scanBordData.ChipPropey as Chip5153RGBVExtendPropey).BlueProperty);
            this.Red5153ExtendProperty.CopyTo((scanBordData.ChipPropey as Chip5153RGBVExtendPropey).VRedProperty);
            ChipRegistorConfigBase base2 = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBordData);
            base2.RedGain = this._sendGainInfo.RedGain;
            base2.GreenGain = this._sendGainInfo.GreenGain;
            base2.BlueGain = this._sendGainInfo.BlueGain;
            base2.VRedGain = this._sendGainInfo.VRedGain;
            byte[] buffer = null;
            byte[] buffer2 = null;
            byte[] buffer3 = null;
            // The first register's mask is merged with the full register bytes from ToBytes; the
            // second and third masks are passed on as they are.
            byte[] buffer4 = base2.ToBytes();
            base2.GetMask(out buffer);
            base2.GetMaskSecondReg(out buffer2);
            base2.GetMaskThirdReg(out buffer3);
            // Indexes 0 to 2 keep the mask's own bytes. From index 3 on, the config bytes are ORed
            // in; for example mask 0x10 with data 0x03 gives 0x13. The mask array must be at least
            // as long as the ToBytes result.
            for (int i = 0; i < buffer4.Length; i++)
            {
                if (i > 2)
                {
                    buffer[i] = (byte)(buffer[i] | buffer4[i]);
                }
            }
            this.Initialize(buffer, buffer2, buffer3);
            if (!this._isInitalPar)
            {
                this.Red5153ExtendProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// Fills the eighteen hex boxes. Ordinary mode takes bytes 3 to 8 of each register array,
        /// low byte at the odd index and high byte after it: 3/4 red, 5/6 green, 7/8 blue. Advanced
        /// mode splits each colour's 16-bit value instead; for 0x1A2B the high box shows "1A" and
        /// the low box "2B".
        /// </summary>
        private void Initialize(byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData)
        {
            if (!this.Red5153ExtendProperty.IsAdvancedMode)
            {
                this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
                this.textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                this.textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                this.textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                this.textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                this.textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                this.textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");
                this.textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                this.textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");
                this.textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                this.textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");
                this.textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                this.textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");
            }
            else
            {
                this.textBox_redHighReg.Text = (this.Red5153ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                this.textBox_redLowReg.Text = ((byte)this.Red5153ExtendProperty.RedRegValueConfigFirst).ToString("X2");
                this.textBox_greenHighReg.Text = (this.Green5153ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                this.textBox_greenLowReg.Text = ((byte)this.Green5153ExtendProperty.GreenRegValueConfigFirst).ToString("X2");
                this.textBox_blueHighReg.Text = (this.Blue5153ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                this.textBox_blueLowReg.Text = ((byte)this.Blue5153ExtendProperty.BlueRegValueConfigFirst).ToString("X2");
                this.textBox_redHighRegs.Text = (this.Red5153ExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
                this.textBox_redLowRegs.Text = ((byte)this.Red5153ExtendProperty.RedRegValueConfigSecond).ToString("X2");
                this.textBox_greenHighRegs.Text = (this.Green5153ExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                this.textBox_greenLowRegs.Text = ((byte)this.Green5153ExtendProperty.GreenRegValueConfigSecond).ToString("X2");
                this.textBox_blueHighRegs.Text = (this.Blue5153ExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                this.textBox_blueLowRegs.Text = ((byte)this.Blue5153ExtendProperty.BlueRegValueConfigSecond).ToString("X2");
                this.textBox_RthirdhightByte.Text = (this.Red5153ExtendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                this.textBox_RthirdlowByte.Text = ((byte)this.Red5153ExtendProperty.RedRegValueConfigThird).ToString("X2");
                this.textBox_GthirdhightByte.Text = (this.Green5153ExtendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
                this.textBox_GthirdLowByte.Text = ((byte)this.Green5153ExtendProperty.GreenRegValueConfigThird).ToString("X2");
                this.textBox_BthirdhightByte.Text = (this.Blue5153ExtendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
                this.textBox_BthirdLowByte.Text = ((byte)this.Blue5153ExtendProperty.BlueRegValueConfigThird).ToString("X2");
            }
        }

        /// <summary>
        /// Returns false only when one of the first register's three low-byte boxes is empty. Every
        /// other box is parsed as a hex byte by Convert.ToByte, which throws on text that is not a
        /// valid byte. Each high/low pair becomes one value; for example "1A" and "2B" give (0x1A
        /// &lt;&lt; 8) + 0x2B = 0x1A2B.
        /// </summary>
        public bool GetDataFromUI()
        {
            if ((string.IsNullOrEmpty(this.textBox_redLowReg.Text) || string.IsNullOrEmpty(this.textBox_greenLowReg.Text)) || string.IsNullOrEmpty(this.textBox_blueLowReg.Text))
            {
                return false;
            }
            this.Red5153ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_redHighReg.Text, 0x10) << 8) + Convert.ToByte(this.textBox_redLowReg.Text, 0x10));
            this.Green5153ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_greenHighReg.Text, 0x10) << 8) + Convert.ToByte(this.textBox_greenLowReg.Text, 0x10));
            this.Blue5153ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_blueHighReg.Text, 0x10) << 8) + Convert.ToByte(this.textBox_blueLowReg.Text, 0x10));
            // Virtual red always receives the same value as red for each of the three registers.
            this.VRed5153ExtendProperty.VRedRegValueConfigFirst = this.Red5153ExtendProperty.RedRegValueConfigFirst;
            this.Red5153ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_redHighRegs.Text, 0x10) << 8) + Convert.ToByte(this.textBox_redLowRegs.Text, 0x10));
            this.Green5153ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_greenHighRegs.Text, 0x10) << 8) + Convert.ToByte(this.textBox_greenLowRegs.Text, 0x10));
            this.Blue5153ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_blueHighRegs.Text, 0x10) << 8) + Convert.ToByte(this.textBox_blueLowRegs.Text, 0x10));
            this.VRed5153ExtendProperty.VRedRegValueConfigSecond = this.Red5153ExtendProperty.RedRegValueConfigSecond;
            this.Red5153ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_RthirdhightByte.Text, 0x10) << 8) + Convert.ToByte(this.textBox_RthirdlowByte.Text, 0x10));
            this.Green5153ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_GthirdhightByte.Text, 0x10) << 8) + Convert.ToByte(this.textBox_GthirdLowByte.Text, 0x10));
            this.Blue5153ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_BthirdhightByte.Text, 0x10) << 8) + Convert.ToByte(this.textBox_BthirdLowByte.Text, 0x10));
            this.VRed5153ExtendProperty.VRedRegValueConfigThird = this.Red5153ExtendProperty.RedRegValueConfigThird;
            return true;
        }

        /// <summary>
        /// The button stays disabled until the completion handler re-enables it. When there is no
        /// server proxy, SendDataToHW re-enables the button and returns at once.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            this.ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            this.crystalButton_SetConfig.Enabled = false;
            GetScanBordData();
            this.SendDataToHW();
        }

        /// <summary>
        /// Starts the write chain. The first request is built with IsStarSwipPoint forced to true
        /// and tagged SetConfigRegisterData0; CompleteRequestDealing sends the following steps when
        /// this one succeeds.
        /// </summary>
        private void SendDataToHW()
        {
            if (this._serverProxy == null)
            {
                this.crystalButton_SetConfig.Enabled = true;
                return;
            }
            this.ScanBdProp.IsStarSwipPoint = true;
            ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp).GetMaskSecondReg(out this.mask);
            // Bytes 1 and 2 are overwritten with fixed values before sending.
            this.mask[1] = 0;
            this.mask[2] = 0x89;
            // AND with 0x77 clears bits 3 and 7 of each of these bytes; for example 0xFF becomes
            // 0x77. The "| 0" adds nothing.
            this.mask[4] = (byte)((this.mask[4] & 0x77) | 0);
            this.mask[6] = (byte)((this.mask[6] & 0x77) | 0);
            this.mask[8] = (byte)((this.mask[8] & 0x77) | 0);
            this.mask[10] = (byte)((this.mask[10] & 0x77) | 0);
            this.SendData(mask, "SetConfigRegisterData0");
        }

        /// <summary>
        /// Sends to the sender, port and scan-board broadcast addresses, so every board on the
        /// selected port gets the data. The tag identifies the step, which CompleteRequestDealing
        /// uses to choose what to do next.
        /// </summary>
        private void SendData(byte[] mask, string tag)
        {
            PackageRequestWriteData data = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, mask, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestWriteData(data);
        }

        /// <summary>
        /// Runs on the UI thread, re-invoking itself through Invoke when called from another
        /// thread. On success the tag selects the next step: Data0 sends Data1, but only when
        /// IsStarSwipPoint is still true. Data1 sends Data2, and Data2 triggers dead-pixel removal
        /// and a success message. Any failure restores IsStarSwipPoint from the checkbox and shows
        /// an error. The set button is re-enabled after every completion handled here, including
        /// the intermediate ones.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            string cnValue;
            if (!this.InvokeRequired)
            {
                cnValue = string.Empty;
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SetConfigRegisterData2")
                    {
                        DeadPixels.SendRemoveDeadPixels(SelectedPortName, this._serverProxy);
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out  cnValue))
                        {
                            cnValue = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, cnValue, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        // Waits 50 ms before building the next request. It then rebuilds the
                        // second-register mask with IsStarSwipPoint false, and the flag is set
                        // back from the checkbox before sending the final step.
                        Thread.Sleep(50);
                        ScanBdProp.IsStarSwipPoint = false;
                        ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskSecondReg(out mask);
                        mask[1] = 0;
                        mask[2] = 0x89;
                        if (checkBox_SetConfig.Checked)
                        {
                            // AND with 247 (0xF7) clears bit 3, and OR with 8 sets it again, so
                            // bit 3 follows the checkbox; for example 0xF0 becomes 0xF8 when
                            // checked and stays 0xF0 when unchecked.
                            this.mask[4] = (byte)((this.mask[4] & 247) | 8);
                            this.mask[6] = (byte)((this.mask[6] & 247) | 8);
                            this.mask[8] = (byte)((this.mask[8] & 247) | 8);
                            this.mask[10] = (byte)((this.mask[10] & 247) | 8);
                        }
                        else
                        {
                            this.mask[4] = (byte)((this.mask[4] & 247));
                            this.mask[6] = (byte)((this.mask[6] & 247));
                            this.mask[8] = (byte)((this.mask[8] & 247));
                            this.mask[10] = (byte)((this.mask[10] & 247));
                        }
                        this.ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                        this.SendData(mask, "SetConfigRegisterData2");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // The flag was set to true in SendDataToHW; it is false here only if it
                        // was changed in between, for example by the checkbox handler. In that
                        // case the chain ends and the disable-function message is shown.
                        if (ScanBdProp.IsStarSwipPoint)
                        {
                            Thread.Sleep(50);
                            ScanBdProp.IsStarSwipPoint = false;
                            ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskSecondReg(out mask);
                            mask[1] = 0;
                            mask[2] = 0x89;
                            if (checkBox_SetConfig.Checked)
                            {
                                this.mask[4] = (byte)((this.mask[4] & 247) | 8);
                                this.mask[6] = (byte)((this.mask[6] & 247) | 8);
                                this.mask[8] = (byte)((this.mask[8] & 247) | 8);
                                this.mask[10] = (byte)((this.mask[10] & 247) | 8);
                            }
                            else
                            {
                                this.mask[4] = (byte)((this.mask[4] & 247));
                                this.mask[6] = (byte)((this.mask[6] & 247));
                                this.mask[8] = (byte)((this.mask[8] & 247));
                                this.mask[10] = (byte)((this.mask[10] & 247));
                            }
                            this.SendData(mask, "SetConfigRegisterData1");
                        }
                        else
                        {
                            DeadPixels.SendRemoveDeadPixels(SelectedPortName, this._serverProxy);

                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", _hsTable, out cnValue))
                            {
                                cnValue = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, cnValue, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Info);
                        }
                    }
                }
                else
                {
                    this.ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out  cnValue))
                    {
                        cnValue = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, cnValue, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(method, sender, e);
            }
        }

        /// <summary>
        /// Besides updating the prompt and the flag, this pushes the new enable state to the
        /// hardware right away through _badPointEnToHW, separately from the button-driven write
        /// chain.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            this.ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            this._badPointEnToHW.SetBadPointEnToHW(this.checkBox_SetConfig.Checked);
        }

        /// <summary>
        /// Each preset button loads its file into _gammaTable, highlights itself, sets GammaValue
        /// to 0xff and saves the table to the temporary gamma file; the B, C and D handlers differ
        /// only in the file name.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            int[] numArray = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(numArray);
            this.AllowSenderSingleRidge(this.popButton_AType);
            this._scanBdProp.GammaValue = 0xff;
            SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] numArray = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(numArray);
            this.AllowSenderSingleRidge(this.popButton_BType);
            this._scanBdProp.GammaValue = 0xff;
            SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            int[] numArray = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(numArray);
            this.AllowSenderSingleRidge(this.popButton_CType);
            this._scanBdProp.GammaValue = 0xff;
            SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            int[] numArray = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(numArray);
            this.AllowSenderSingleRidge(this.popButton_DType);
            this._scanBdProp.GammaValue = 0xff;
            SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
        }

        /// <summary>
        /// Only an OK result replaces _gammaTable. On cancel, the previously remembered button is
        /// highlighted again, if there is one.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (Frm_SetGammaTable table = new Frm_SetGammaTable())
            {
                table.StartPosition = FormStartPosition.CenterScreen;
                if (table.ShowDialog() == DialogResult.OK)
                {
                    this._gammaTable = table.GammaTable;
                    this.AllowSenderSingleRidge(this.popButton_ManuallySet);
                    this._scanBdProp.GammaValue = 0xff;
                    SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
                }
                else
                {
                    if (this._popButton != null)
                    {
                        this.AllowSenderSingleRidge(this._popButton);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the border style of all five preset buttons and remembers the chosen one in
        /// _popButton; the manual-set handler falls back to it when its dialog is cancelled.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            this.popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            this.popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            this.popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            this.popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            this.popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            this._popButton = popButton;
        }

        /// <summary>
        /// Sets _isSendData before sending, so SendExtendData runs with that flag already set.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            _isSendData = true;
            this.SendExtendData();
        }
    }
}
