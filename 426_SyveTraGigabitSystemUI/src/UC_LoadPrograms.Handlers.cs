/*
 * Handles the buttons and radio buttons of the program-loading control: it checks a chosen program
 * folder, decrypts the selected firmware files into temp files, and starts sending them to the
 * hardware, and it also runs the golden-program store, reboot and version actions. The change
 * handler reads version data from an LCTDictionary built from the folder path plus _dataListName.
 * It saves the parsed board models in _scanCardModle and _senderModle and the decrypted file paths
 * in fields for the later send steps. It then either asks for a serial port and begins a reset and
 * handshake with the sender, or calls StartUpdateProgram directly. Each handler that talks to the
 * server first checks _lctServerProxy and _bLCTServerProviderExit, and most reset _sendCount to 0
 * before starting a chain driven by that counter.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Microsoft.VisualBasic;
    using Nova.Codec.KeyCodec;
    using Nova.Equipment.Protocol;
    using SyveTra.GigabitSystem.Files;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using Nova.Resource;
    using Nova.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class UC_LoadPrograms :UserControl
    {
        /// <summary>
        /// Runs a fixed series of checks in this order: server available, user confirms, folder
        /// chosen, dictionary parsed, version info read, checkbox states, then each selected file.
        /// Any failed check shows a message and returns, so nothing is sent until every selected
        /// file has been found, decrypted and checked.
        /// </summary>
        private void button_ChgProgram_Click(object sender, EventArgs e)
        {
            string str;
            // All three version reads share this buffer and use only its first four bytes, so each
            // read overwrites the previous one.
            byte[] buffer = new byte[5];
            // The server check comes before the confirmation dialog, so the user is not asked to
            // confirm a change that cannot run.
            if ((this._lctServerProxy == null) || this._bLCTServerProviderExit)
            {
                str = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            string confirmMessage = GetLanguageInfo("EnterChange");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(base.ParentForm, confirmMessage, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Information);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            if (this.textBox_ProgramPath.Text == "")
            {
                str = GetLanguageInfo("PleaseSelectPath");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            bool flag = false;
            // The list file path is the folder text, a backslash and _dataListName, opened
            // read-only. The constructor sets flag to report whether parsing succeeded.
            LCTDictionary dictionary = new LCTDictionary(this.textBox_ProgramPath.Text + @"\" + this._dataListName, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out flag);
            if (!flag)
            {
                str = GetLanguageInfo("XmlParseFial");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            this._versionInfo = new VersionInfo();
            // Fills the freshly created VersionInfo from the dictionary entry at index 0; if that
            // fails, the XML parse-failure message is shown.
            if (!dictionary.GetVersionInfo(0, ref this._versionInfo))
            {
                str = GetLanguageInfo("XmlParseFial");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            // Models are parsed as hexadecimal; for example "1A" gives 26. Any parse failure
            // stores -1, and button_SaveFPGAGolden_Click refuses to run while _scanCardModle is
            // -1.
            try
            {
                this._scanCardModle = Convert.ToInt32(this._versionInfo.ScanBoardModel, 0x10);
            }
            catch
            {
                this._scanCardModle = -1;
            }
            try
            {
                this._senderModle = Convert.ToInt32(this._versionInfo.SenderModel, 0x10);
            }
            catch
            {
                this._senderModle = -1;
            }
            if (this._versionInfo == null)
            {
                str = GetLanguageInfo("ReadXmlFileFail") + this.textBox_ProgramPath.Text + @"\" + this._dataListName;
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            // When all three checkboxes are disabled, the folder offered nothing loadable, so the
            // user is told to pick the right load files.
            if (!this.checkBox_SenderMCU.Enabled && !this.checkBox_SenderFPGA.Enabled && !this.checkBox_ScanBoardFPGA.Enabled)
            {
                str = GetLanguageInfo("ReadRightLoadFile");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (!this.checkBox_SenderMCU.Checked && !this.checkBox_SenderFPGA.Checked && !this.checkBox_ScanBoardFPGA.Checked)
            {
                str = GetLanguageInfo("SelectLoadItem");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // Rejects exactly one combination: sender MCU with scan-board FPGA but no sender FPGA.
            // For example, MCU checked, sender FPGA unchecked and scan board checked gives the
            // not-allowed message; every other non-empty selection passes.
            if ((this.checkBox_SenderMCU.Checked && !this.checkBox_SenderFPGA.Checked) && this.checkBox_ScanBoardFPGA.Checked)
            {
                str = GetLanguageInfo("NotAllowCombination");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (this.checkBox_SenderMCU.Checked)
            {
                // The file name comes from the version info and is joined to the chosen folder
                // with a backslash.
                string senderMcuFile = this.textBox_ProgramPath.Text + @"\" + this._versionInfo.SenderMCUFileName;
                if ((senderMcuFile == "") || !File.Exists(senderMcuFile))
                {
                    str = GetLanguageInfo("NotFindLoadFile") + senderMcuFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                // The temp directory is prepared before each decryption, and its path in _tempFile
                // is the prefix for every decrypted file name.
                if (!this.CreateTempDirectory())
                {
                    str = GetLanguageInfo("CreatDirrctoryFail") + this._tempFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                // The decrypted copy gets a fixed name under _tempFile, and its path is kept in a
                // field so the later send steps can find it.
                this._senderMCUTempFilePath = this._tempFile + "~tempSenderMCU";
                if (!DataFileKeyCodec.DecryptFile(senderMcuFile, this._senderMCUTempFilePath))
                {
                    str = GetLanguageInfo("ParseFilError") + senderMcuFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                // Checks that the decrypted file exists in addition to checking the result of
                // DecryptFile.
                if (!File.Exists(this._senderMCUTempFilePath))
                {
                    str = GetLanguageInfo("ParseFilError");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                // The proxy is checked again just before the version is read from the decrypted
                // MCU file.
                if (this._lctServerProxy == null)
                {
                    str = GetLanguageInfo("ServerObjectIsNull");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                FileStream stream = null;
                try
                {
                    stream = new FileStream(this._senderMCUTempFilePath, FileMode.Open, FileAccess.Read);
                    // The version is bytes 4 to 7 of the decrypted file, shown as "V" plus each
                    // byte in hex. For example, bytes 01 02 0A 10 become "V1.2.A.10", because
                    // Conversion.Hex drops leading zeros. Read errors are swallowed, so the label
                    // keeps its old text and loading continues.
                    stream.Seek(4L, SeekOrigin.Begin);
                    stream.Read(buffer, 0, 4);
                    this.label_SendMCUVer.Text = "V" + Conversion.Hex(buffer[0]) + "." + Conversion.Hex(buffer[1]) + "." + Conversion.Hex(buffer[2]) + "." + Conversion.Hex(buffer[3]);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The stream is closed whether or not the read succeeded, so the temp file is
                    // not left open for the send steps.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
            if (this.checkBox_SenderFPGA.Checked)
            {
                // The sender FPGA file goes through the same steps as the MCU file: find it,
                // decrypt it into a fixed temp name, check the output, then show its version.
                string senderFpgaFile = this.textBox_ProgramPath.Text + @"\" + this._versionInfo.SenderFPGAFileName;
                if ((senderFpgaFile == "") || !File.Exists(senderFpgaFile))
                {
                    str = GetLanguageInfo("NotFindLoadFile") + senderFpgaFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                if (!this.CreateTempDirectory())
                {
                    str = GetLanguageInfo("CreatDirrctoryFail") + this._tempFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                this._senderFPGATempFilePath = this._tempFile + "~tempSenderFPGA";
                if (!DataFileKeyCodec.DecryptFile(senderFpgaFile, this._senderFPGATempFilePath))
                {
                    str = GetLanguageInfo("ParseFilError") + senderFpgaFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                if (!File.Exists(this._senderFPGATempFilePath))
                {
                    str = GetLanguageInfo("ParseFilError");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                FileStream senderFpgaStream = null;
                try
                {
                    senderFpgaStream = new FileStream(this._senderFPGATempFilePath, FileMode.Open, FileAccess.Read);
                    senderFpgaStream.Seek(4L, SeekOrigin.Begin);
                    senderFpgaStream.Read(buffer, 0, 4);
                    this.label_SendFPGAVer.Text = "V" + Conversion.Hex(buffer[0]) + "." + Conversion.Hex(buffer[1]) + "." + Conversion.Hex(buffer[2]) + "." + Conversion.Hex(buffer[3]);
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (senderFpgaStream != null)
                    {
                        senderFpgaStream.Close();
                    }
                }
                // The second sender FPGA file is optional. It is processed only when its name in
                // the version info is non-empty, and any failure stops the whole change.
                if (this._versionInfo.SenderAnotherFPGAFileName != "")
                {
                    string anotherFpgaFile = this.textBox_ProgramPath.Text + @"\" + this._versionInfo.SenderAnotherFPGAFileName;
                    if ((anotherFpgaFile == "") || !File.Exists(anotherFpgaFile))
                    {
                        str = GetLanguageInfo("NotFindLoadFile") + anotherFpgaFile;
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    if (!this.CreateTempDirectory())
                    {
                        str = GetLanguageInfo("CreatDirrctoryFail") + this._tempFile;
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    this._senderAnotherFPGATempFilePath = this._tempFile + "~tempsAnotherSenderFPGA";
                    if (!DataFileKeyCodec.DecryptFile(anotherFpgaFile, this._senderAnotherFPGATempFilePath))
                    {
                        str = GetLanguageInfo("ParseFilError") + anotherFpgaFile;
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    if (!File.Exists(this._senderAnotherFPGATempFilePath))
                    {
                        str = GetLanguageInfo("ParseFilError");
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    FileStream anotherFpgaStream = null;
                    try
                    {
                        anotherFpgaStream = new FileStream(this._senderAnotherFPGATempFilePath, FileMode.Open, FileAccess.Read);
                        anotherFpgaStream.Seek(4L, SeekOrigin.Begin);
                        anotherFpgaStream.Read(buffer, 0, 4);
                        // This writes to the same sender FPGA label, so the second file's version
                        // replaces the first file's version on screen.
                        this.label_SendFPGAVer.Text = "V" + Conversion.Hex(buffer[0]) + "." + Conversion.Hex(buffer[1]) + "." + Conversion.Hex(buffer[2]) + "." + Conversion.Hex(buffer[3]);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        if (anotherFpgaStream != null)
                        {
                            anotherFpgaStream.Close();
                        }
                    }
                }
            }
            if (this.checkBox_ScanBoardFPGA.Checked)
            {
                // The scan-board FPGA file goes through the same steps, and its version is shown
                // in label_ScanFPGAVer.
                string scanBoardFpgaFile = this.textBox_ProgramPath.Text + @"\" + this._versionInfo.ScanBoardFPGAFileName;
                if ((scanBoardFpgaFile == "") || !File.Exists(scanBoardFpgaFile))
                {
                    str = GetLanguageInfo("NotFindLoadFile") + scanBoardFpgaFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                if (!this.CreateTempDirectory())
                {
                    str = GetLanguageInfo("CreatDirrctoryFail") + this._tempFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                this._scanBoardFPGATempFilePath = this._tempFile + "~tempScanBoardFPGA";
                if (!DataFileKeyCodec.DecryptFile(scanBoardFpgaFile, this._scanBoardFPGATempFilePath))
                {
                    str = GetLanguageInfo("ParseFilError") + scanBoardFpgaFile;
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                if (!File.Exists(this._scanBoardFPGATempFilePath))
                {
                    str = GetLanguageInfo("ParseFilError");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                FileStream scanBoardFpgaStream = null;
                try
                {
                    scanBoardFpgaStream = new FileStream(this._scanBoardFPGATempFilePath, FileMode.Open, FileAccess.Read);
                    scanBoardFpgaStream.Seek(4L, SeekOrigin.Begin);
                    scanBoardFpgaStream.Read(buffer, 0, 4);
                    this.label_ScanFPGAVer.Text = "V" + Conversion.Hex(buffer[0]) + "." + Conversion.Hex(buffer[1]) + "." + Conversion.Hex(buffer[2]) + "." + Conversion.Hex(buffer[3]);
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (scanBoardFpgaStream != null)
                    {
                        scanBoardFpgaStream.Close();
                    }
                }
            }
            // Waits 2000 ms on the UI thread before resetting state, so the control does not
            // respond during that time.
            Thread.Sleep(0x7d0);
            // Clears the per-run state: the scan-board success flag that the golden store needs,
            // the send counter, the handshake counter and the refreshing flag.
            this._bSendScanBoardFPGASuccess = false;
            this._sendCount = 0;
            this._EncryptHandShakeCount = 0;
            this._bRefreshing = false;
            // With _chipCount at zero, the user must pick a port first. Otherwise sending starts
            // at the last chip index; for example, 3 chips gives _sendCount 2 for
            // StartUpdateProgram.
            if (this._chipCount == 0)
            {
                SelectSerialComPortForm form = new SelectSerialComPortForm();
                // The dialog is disposed on the cancel path and after its PortName has been read.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    form.Dispose();
                    return;
                }
                PortSelected portName = form.PortName;
                form.Dispose();
                if (portName == null)
                {
                    str = GetLanguageInfo("PortConfilError");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                this._portName = portName.PortName;
                // With NoSender equipment, the scan-board FPGA is sent right away with counter 0,
                // skipping the baud change, sender reset and handshake.
                if (portName.EquipType == EquipmentType.NoSender)
                {
                    this.SendScanBoard_FPGA((byte)this._sendCount);
                    return;
                }
                // With a sender present, _bScratchone is set, the checkboxes are locked, the baud
                // rate is set to 57600 and sent to the port, the sender is reset, and the
                // encryption handshake starts. The start time is saved in _beginHandShakeTime.
                this._bScratchone = true;
                this.EnableCheckBox(false);
                this._currentBaudRate = ServerComBaudRateType.Baudrate57600;
                ((LCTServerMessageProxy)this._lctServerProxy).SendChangebaudRate(this._portName, this._currentBaudRate);
                this.SendSender_Reset(0);
                this._beginHandShakeTime = DateTime.Now;
                this.Send_EncryptHandShake(0);
            }
            else
            {
                // Both branches lock the checkboxes before starting so the selection cannot change
                // mid-run; this branch clears _bScratchone.
                this._sendCount = this._chipCount - 1;
                this._bScratchone = false;
                this.EnableCheckBox(false);
                this.StartUpdateProgram(this._sendCount);
            }
        }

        /// <summary>
        /// The save button currently does nothing.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The null check lets the clear button run even when the grid does not exist.
        /// </summary>
        private void Button_Clear_Click(object sender, EventArgs e)
        {
            if (this.dataGridView_NetInfo != null)
            {
                this.dataGridView_NetInfo.Rows.Clear();
            }
        }

        /// <summary>
        /// Child components are disposed only on explicit disposal. DelectTempDirectory runs after
        /// base.Dispose whether or not disposing is true, so the decrypted temp files are removed
        /// when the control goes away.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            this.DelectTempDirectory();
        }

        /// <summary>
        /// Each tick adds 25 until the value reaches 100, then the next tick resets it to 0, so the
        /// bar cycles 0, 25, 50, 75, 100, 0.
        /// </summary>
        private void timer_UpdateProcess_Tick(object sender, EventArgs e)
        {
            if (this.toolStripProgressBar.Value < 100)
            {
                this.toolStripProgressBar.Value += 0x19;
            }
            else
            {
                this.toolStripProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Shows the golden group: groupBox_Load grows by the golden group's height, and
        /// groupBox_VerInfo shrinks by the same amount and moves down. button_ExitLoad_Click
        /// reverses these steps exactly, so the two must alternate or the layout drifts.
        /// </summary>
        private void button_LoadGolden_Click(object sender, EventArgs e)
        {
            this.groupBox_Load.Height += this.groupBox_Golden.Height;
            this.groupBox_VerInfo.Height -= this.groupBox_Golden.Height;
            this.groupBox_VerInfo.Location = new Point(this.groupBox_VerInfo.Location.X, this.groupBox_VerInfo.Location.Y + this.groupBox_Golden.Height);
            this.groupBox_Golden.Visible = true;
            // When golden refresh is available, the golden version is read at once; the null
            // arguments are fine because Button_Ver_Click does not use them.
            if (this.button_RefreshGoldenVer.Enabled)
            {
                this.Button_Ver_Click(null, null);
            }
        }

        private void button_ExitLoad_Click(object sender, EventArgs e)
        {
            this.groupBox_Load.Height -= this.groupBox_Golden.Height;
            this.groupBox_VerInfo.Height += this.groupBox_Golden.Height;
            this.groupBox_VerInfo.Location = new Point(this.groupBox_VerInfo.Location.X, this.groupBox_VerInfo.Location.Y - this.groupBox_Golden.Height);
            this.groupBox_Golden.Visible = false;
            // Leaving golden mode also resets _keyIndex to 0.
            this._keyIndex = 0;
        }

        /// <summary>
        /// Storing the golden program requires the scan-board FPGA to have been sent successfully
        /// since the last change run (the flag is cleared there) and a scan-board model that parsed
        /// as hex.
        /// </summary>
        private void button_SaveFPGAGolden_Click(object sender, EventArgs e)
        {
            string str;
            if ((this._lctServerProxy == null) || this._bLCTServerProviderExit)
            {
                str = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                // _sendCount is reset before the checks, so it is 0 even when a check then fails.
                this._sendCount = 0;
                if (!this._bSendScanBoardFPGASuccess)
                {
                    str = GetLanguageInfo("NoSendScanBoardProgram");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                else if (this._scanCardModle == -1)
                {
                    str = GetLanguageInfo("ScanBoardModleError");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                else
                {
                    this.EnableCheckBox(false);
                    this.SendFPGAGoldenProgramStore((byte)this._sendCount, this._scanCardModle);
                }
            }
        }

        /// <summary>
        /// Reboots the golden FPGA program starting from index 0, with the checkboxes locked while
        /// it runs.
        /// </summary>
        private void button_LoadFPGAGolden_Click(object sender, EventArgs e)
        {
            if ((this._lctServerProxy != null) && !this._bLCTServerProviderExit)
            {
                this._sendCount = 0;
                this.EnableCheckBox(false);
                this.RebootGoldenFPGAProgram((byte)this._sendCount);
            }
            else
            {
                string str = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// _bApplyLoad marks that this working-FPGA reboot came from the apply button, so the reply
        /// handling can tell it apart.
        /// </summary>
        private void crystalButton_ApplyLoad_Click(object sender, EventArgs e)
        {
            if ((this._lctServerProxy != null) && !this._bLCTServerProviderExit)
            {
                this._sendCount = 0;
                this._bApplyLoad = true;
                this.EnableCheckBox(false);
                this.RebootWorkFpgaProgram((byte)this._sendCount);
            }
            else
            {
                string str = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// Reconnects on the _portName saved during the last port selection. _bReconnect is set
        /// before the attempt and stays set even if ConnectController returns false.
        /// </summary>
        private void button_ReConnect_Click(object sender, EventArgs e)
        {
            if ((this._lctServerProxy == null) || this._bLCTServerProviderExit)
            {
                string str = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                this._bReconnect = true;
                if (!this._lctServerProxy.ConnectController(this._portName))
                {
                    string failMessage = GetLanguageInfo("ConnectControllerFail");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, failMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        /// <summary>
        /// Reads the scan board's golden FPGA program version starting at index 0.
        /// </summary>
        private void Button_Ver_Click(object sender, EventArgs e)
        {
            if ((this._lctServerProxy != null) && !this._bLCTServerProviderExit)
            {
                this.ReadScanner_GoldenFPGAProgramVerion(0);
            }
            else
            {
                string str = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so each handler acts only when its
        /// own button becomes checked: all-mode disables the three index selectors, and single-mode
        /// enables them.
        /// </summary>
        private void radioButton_RefreshAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_RefreshAll.Checked)
            {
                this.numericUpDown_SenderBo.Enabled = false;
                this.numericUpDown_Port.Enabled = false;
                this.numericUpDown_ScanerBo.Enabled = false;
            }
        }

        private void radioButton_RefreshSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_RefreshSingle.Checked)
            {
                this.numericUpDown_SenderBo.Enabled = true;
                this.numericUpDown_Port.Enabled = true;
                this.numericUpDown_ScanerBo.Enabled = true;
            }
        }
    }
}
