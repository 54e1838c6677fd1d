/*
 * Part of a program-loading user control. It shows a modal progress dialog from any thread, turns
 * font-library write results into a success callback, and reads a scan-board font library binary
 * named in a folder's XML dictionary. It also imports firmware packages, either from a
 * configuration dialog or from a zip path left by an external upgrade tool. ShowProcessForm,
 * CloseProcessForm and ResetProcessFormText share the _processForm field, and each calls itself
 * again through Invoke when reached off the UI thread. UpdateProgram runs right after the upgrade
 * tool is started: it reads FirmwareInfo.txt, extracts the zip with UnZip, and picks a folder with
 * GetConfigDirectory before calling SetCheck.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MultiProgramUpdating.Model;
using Nova.Codec.Baseclass;
using Nova.Communication.Baseclass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Dictionary;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.IO;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.LogoParameterConfig;
using SyveTra.GigabitSystem.NovaProHD;
using SyveTra.GigabitSystem.UI.BLL;
using SyveTra.GigabitSystem.VersionInformation;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.Control;
using SyveTra.LowPowerSensor;
using SyveTra.GigabitSystem.UI.Utils;
using CloudConfigManager;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.CommunicationMessageForm;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using System.Resources;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.LEDConfigAccessor.Entity;
using Nova.Lct.Framework.Global;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ProProgramLoader : UserControl
    {
        #region private void & fucntion

        /// <summary>
        /// Blocks the UI thread in ShowDialog until CloseProcessForm closes the dialog; callers on
        /// other threads wait inside Invoke for the same time.
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!this.InvokeRequired)
            {
                // Both branches end with a fresh form created below; a live form from an earlier
                // call is disposed first.
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }

                _processForm = new Form_ProcessingEx();
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;

                // Centres the dialog over ParentForm, so the control must be hosted in a form.
                // Example: parent at (100,50) sized 800x600 and dialog 300x120 gives x =
                // 100+400-150 = 350 and y = 50+300-60 = 290.
                int xP = this.ParentForm.Location.X;
                int yP = this.ParentForm.Location.Y;

                int wP = this.ParentForm.Size.Width;
                int hP = this.ParentForm.Size.Height;

                int wMessage = _processForm.Size.Width;
                int hMessage = _processForm.Size.Height;

                int x = xP + wP / 2 - wMessage / 2;
                int y = yP + hP / 2 - hMessage / 2;

                _processForm.Location = new Point(x, y);
                _processForm.ShowDialog();

            }
            else
            {
                ShowProcessFormDele methoddele = new ShowProcessFormDele(ShowProcessForm);
                Invoke(methoddele, new object[] { msg,  isShowCancelButton });
            }
        }

        /// <summary>
        /// Closing the form is what releases the ShowDialog call in ShowProcessForm. The field is
        /// not cleared, so the IsDisposed checks guard later calls.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele methoddele = new CloseProcessFormDele(CloseProcessForm);
                Invoke(methoddele);
            }
        }

        /// <summary>
        /// Does nothing when no live progress form exists, so text updates sent before showing or
        /// after closing are dropped.
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele methoddele = new ResetProcessFormTextDele(ResetProcessFormText);
                Invoke(methoddele, new object[] { msg });
            }
        }

        /// <summary>
        /// Handles the end of a font-library write. Only Write_Finish counts as success, and any
        /// other result type leaves the flag false.
        /// </summary>
        void CompleteedWriteFontLibToScan(object sender, FontLibEventArgs args)
        {
            bool bWriteResult = false;
            CompletedLoadProgramResult programResult = args.Result;
            if (args.ResultType == FontLibResultType.Write_Finish)
            {
                bWriteResult = true;
            }
            else if (args.ResultType == FontLibResultType.Write_Fail)
            {
                bWriteResult = false;
            }
            UpdateProgramSucceedStatus dele = new UpdateProgramSucceedStatus(IsUpdateProgramSucceed);
            // Returns before Invoke once the form is flagged closed, because invoking on a closed
            // control would fail.
            if (_bFormColse)
            {
                return;
            }
            // Runs IsUpdateProgramSucceed on the UI thread, passing the success flag and the send
            // index that identifies which send finished.
            Invoke(dele, new object[] { bWriteResult, programResult.SendIndex });
        }

        /// <summary>
        /// 读取字库文件 
        /// </summary>
        /// <returns></returns>
        Boolean GetFontLibFromFile(out byte[] fontData)
        {
            fontData = null;
            bool bResult = false;

            // The dictionary path is built by appending to the textbox folder; for example
            // "C:\pkg" becomes "C:\pkg\LCTDictionary.xml".
            string fontFolderPath = textBox_FolderFileName.Text;
            string dictionaryFullName = fontFolderPath + string.Format("{0}", "\\LCTDictionary.xml");

            if (!Directory.Exists(fontFolderPath) || !File.Exists(dictionaryFullName))
            {
                return false;
            }

            LCTDictionary lctDic = new LCTDictionary(dictionaryFullName, Nova.Xml.XmlFile.XmlFileFlag.xff_Read, out bResult);


            // Only an XML parse failure logs and shows a message. A missing folder or file, or a
            // missing version entry, returns false without telling the user.
            if (bResult == false)
            {
                Log.SystemLogCtrl.Info("XmlParseFial");

                string messageText = GetLanguageInfo("XmlParseFial");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, messageText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                return false;
            }

            VersionInfo versionInfo = new VersionInfo();
            // Only the version entry at index 0 is consulted for the font library name.
            if (!lctDic.GetVersionInfo(0, ref versionInfo))
            {
                return false;
            }

            // fontData is filled only when this succeeds; on every failure path it stays null.
            if (!CheckFontExists(fontFolderPath, versionInfo, out fontData))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds "&lt;dir&gt;\&lt;ScanBoardFontLib&gt;.bin"; for example dir "C:\pkg" with name
        /// "F1" gives "C:\pkg\F1.bin". A null or empty name, or a missing file, returns false with
        /// fontData null.
        /// </summary>
        bool CheckFontExists(string dirPath, VersionInfo versionInfo, out byte[] fontData)
        {
            fontData = null;

            string font = versionInfo.ScanBoardFontLib;
            if (font == null)
            {
                return false;
            }

            if (font.Length <= 0)
            {
                return false;
            }

            string fonFullName = string.Format("{0}{1}{2}{3}", dirPath, "\\", font, ".bin");
            if (!File.Exists(fonFullName))
            {
                return false;
            }

            using (FileStream fontFileStream = new FileStream(fonFullName, FileMode.Open, FileAccess.Read))
            {
                // The buffer is sized to the whole file length and filled with a single Read call.
                int fileSize = (int)fontFileStream.Length;
                fontData = new byte[fileSize];
                fontFileStream.Read(fontData, 0, fileSize);
            }


            return true;
        }



        /// <summary>
        /// Disables the controls while remote information refreshes, and OnEndRreshInfoEvent
        /// enables them again.
        /// </summary>
        private void OnBegainRreshInfoEvent(object sender, UpdateUserMessageEventArgs e)
        {
            Update_UI_status(false);
        }

        private void OnEndRreshInfoEvent(object sender, UpdateUserMessageEventArgs e)
        {
            Update_UI_status(true);
        }

        /// <summary>
        /// Raises the begin event with the current port name, only when there are subscribers;
        /// OnEndUpdateProgram mirrors this for the end event.
        /// </summary>
        private void OnBeginUpdateProgram()
        {
            if (this.BegainUpdateProgramEvent != null)
            {
                UpdateProgramArgs _args = new UpdateProgramArgs();
                _args.Comport = this._portName;
                this.BegainUpdateProgramEvent(this, _args);
            }
        }

        private void OnEndUpdateProgram()
        {
            if (this.EndUpdateProgramEvent != null)
            {
                UpdateProgramArgs _args = new UpdateProgramArgs();
                _args.Comport = this._portName;
                this.EndUpdateProgramEvent(this, _args);
            }
        }


        private void CrystalButton_importcloud_Click(object sender, EventArgs e)
        {
            Frm_ScanboardConfig frm = new Frm_ScanboardConfig(TreeNodeType.Firmware, true, false);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The display name is the last backslash-separated segment; for example
                // "D:\a\b\fw.rcfgx" gives "fw.rcfgx". The firmware label and the multi-package
                // link are then hidden.
                string[] FilePath = frm.RcfgxFilePath.Split('\\');
                string FileName = FilePath[FilePath.Length - 1];
                this.SetCheck(frm.RcfgxFilePath, FileName);
                this.label_firmware.Text = FileName;
                this.label_firmware.Visible = false;
                this.linkLabel_multiPackage.Visible = false;
                FilePathConversion.OriginalFilePath = frm.RcfgxFilePath;
            }
        }

        private void CrystalButton_importlocal_Click(object sender, EventArgs e)
        {
            button_BrowseFilePath_Click(sender, e);
        }
        private void btn_ProgramLibrary_Click(object sender, EventArgs e)
        {
            // Starts AutoUpgrade.exe from the startup folder with arguments "3 <product name>
            // <product version>", then reads its result file through UpdateProgram.
            string tmpPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "AutoUpgrade\\AutoUpgrade.exe");
            Nova.Lct.Framework.Global.Global.StartProcess(tmpPath, "3 " + ConstValue._productName + " " + ConstValue._productVersion, true);
            UpdateProgram();
        }
        private void UpdateProgram()
        {
            string _saveName;

            string path = null;
            path = ConstValue.CONFIG_FOLDER + "FirmwareInfo.txt";
            try
            {
                // Waits 500 ms before opening the file, giving the writing process time before the
                // file is read.
                if (File.Exists(path))//检测是否存在该文件
                {
                    System.Threading.Thread.Sleep(500);
                    using (StreamReader sr = new StreamReader(path))
                    {
                        string s = null;
                        // Only the first line is used, as the full path of the downloaded zip.
                        s = sr.ReadLine();//读取路径文件
                        if (s != null)
                        {
                            string[] filepath = s.Split('\\');
                            // For example "E:\dl\fw_v2.zip" gives "fw_v2", extracted into
                            // TEMP_FOLDER + "Firmware\fw_v2". Replace removes every ".zip" in the
                            // name, not only the extension.
                            _saveName = filepath[filepath.Length - 1].Replace(".zip", "");
                            string savePath = ConstValue.TEMP_FOLDER + "Firmware\\" + _saveName;
                            UnZip(s, savePath);
                            if (savePath != null)
                            {
                                // An empty result means no subfolder holds an XML file, so nothing
                                // is selected and the label keeps its text.
                                string _dic = GetConfigDirectory(savePath);
                                if (!string.IsNullOrEmpty(_dic))
                                {
                                    this.SetCheck(_dic,_saveName);
                                    // The label is set directly on the UI thread, or marshalled
                                    // through Invoke from another thread.
                                    if (!this.InvokeRequired)
                                    {
                                        label_firmware.Text = _saveName;
                                    }
                                    else
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            label_firmware.Text = _saveName;
                                        }));
                                    }
                                }            
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including errors rethrown by UnZip, is logged and swallowed, so the
                // caller gets no signal.
                Log.SystemLogCtrl.Error("固件包升级异常：" + ex);
            }
        }
        /// <summary>
        /// 检测该目录下是否有需要的升级文件
        /// </summary>
        /// <param name="savePath"></param>
        /// <returns></returns>
        private string GetConfigDirectory(string savePath)
        {
            // Searches every nested subdirectory, but not savePath itself, and returns the first
            // in enumeration order that directly contains an XML file; returns an empty string if
            // none does.
            string configDir = string.Empty;
            var dir = Directory.GetDirectories(savePath, "*.*", SearchOption.AllDirectories);
            foreach (var item in dir)
            {
                if (Directory.GetFiles(item, "*.xml", SearchOption.TopDirectoryOnly).Length > 0)
                {
                    configDir = item;
                    break;
                }
            }
            return configDir;
        }
        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="fileToUnZip"></param>
        /// <param name="unZipDestination"></param>
        private void UnZip(string fileToUnZip, string unZipDestination)
        {
            ZipInputStream zipInput = null;
            try
            {
                zipInput = new ZipInputStream(File.OpenRead(fileToUnZip));
                ZipEntry entry;
                // The root is normalised with a trailing separator so the prefix test below cannot
                // match a sibling folder such as "fw_v2x".
                string rootPath = Path.GetFullPath(unZipDestination);
                if (!rootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    rootPath += Path.DirectorySeparatorChar;
                }

                unZipDestination = unZipDestination + "/";
                while ((entry = zipInput.GetNextEntry()) != null)
                {
                    // Entries whose resolved path falls outside the destination root, for example
                    // names containing "..\", are skipped and not written.
                    string targetPath = Path.GetFullPath(unZipDestination + entry.Name);
                    if (!targetPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string fileName = Path.GetFileName(entry.Name);
                    // The entry's folder is created every time. Directory entries have an empty
                    // file name, so they only create folders.
                    string folderName = Path.GetDirectoryName(unZipDestination + entry.Name) + "/";
                    Directory.CreateDirectory(folderName);
                    if (fileName != string.Empty)
                    {
                        using (FileStream streamWriter = File.Create(folderName + fileName))
                        {
                            // Copies the current entry in 2048-byte chunks until Read returns 0,
                            // which marks the end of that entry.
                            int size = 2048; byte[] data = new byte[2048];
                            while (true)
                            {
                                size = zipInput.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // The error is logged and then rethrown to the caller; finally still closes the
                // zip stream on both paths.
                Log.SystemLogCtrl.Error(error.Message.ToString());
                throw;
            }
            finally
            {
                if (zipInput != null)
                {
                    zipInput.Close();
                }
            }
        }

        /// <summary>
        /// 多包升级点击查看二级页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_multiPackage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the server proxy, remote address text, this control, IC settings, port and
            // language file to the multi-package helper. It then shows the detail form for the
            // selected path, using the link text and the stored JSON content.
            var commonMultiPackage = new CommonMultiPackage(_serverProxy,this.comboBox_RemoteIPAndPort.Text, this, DriverIC, DecodingIC, CurrentSelectedPortName, _langFileName);
            commonMultiPackage.ShowMultiPackageForm(_selectPath, this.linkLabel_multiPackage.Text, _jsonContent);
        }
        #endregion

        /// <summary>
        /// Disposes designer-created components only when called from Dispose rather than a
        /// finalizer, then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
