/*
 * Part of a WinForms user control that reads program versions from sender and receiver cards
 * through Accessor and shows them in tree views and a message list. It also reports program-load
 * outcomes, loads language strings and handles package files on disk. A read click checks the
 * selected port in _serverProxy.EquipmentTable, disables the buttons, clears old results and
 * trees, then hands Param to Accessor.UpdateMCUAndFPGAEditMessage. Completion callbacks check
 * InvokeRequired and re-enter themselves on the UI thread before touching controls. Once
 * _bFormColse is set they do nothing. The one-shot UpdateUserMessageEvent, together with
 * Accessor._isInvoke, re-enables the buttons once per read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using System.Text;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ConfigFile;
using SyveTra.GigabitSystem.Files;
using Nova.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Nova.Communication.LCTServer;
using SyveTra.GigabitSystem.VersionInformation;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Resource.Language;
using System.Drawing.Drawing2D;
using SyveTra.GigabitSystem.BurningPackages;
using SyveTra.GigabitSystem.CloudConfigManager;
using SyveTra.GigabitSystem.UI.LoadProgramEx;
using System.Linq;
using Nova.UI.Constants;
using Nova.UI.Controls;
using Nova.Windows.Forms;
using UnitConvert = SyveTra.GigabitSystem.Common.UnitConvert;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// GS，S6设备的程序加载
    /// </summary>
    public partial class UC_ProProgramLoader_New : UserControl
    {
        #region 事件相关

        /// <summary>
        /// Handlers attached here fire once: OnUpdateUserMessageEvent raises the event and then
        /// sets it to null, so the read button has to subscribe
        /// Frm_ProProgramLoader_UpdateUserMessageEvent again on every click.
        /// </summary>
        public event UpdateUserMessageEventHandler UpdateUserMessageEvent;

        #endregion

        #region 主要方法

        #region 点击事件

        /// <summary>
        /// 读接收卡 发送卡所有程序

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_UpdateEditMessage_Click(object sender, EventArgs e)
        {
            // Serializes the body so two clicks cannot reset the shared result fields and trees
            // while the other is still setting up a read.
            lock (lockUpdateEditMessage_Click)
            {
                // A read needs a port name that is present in the equipment table and has at least
                // one equipment type. Otherwise an error is shown and the buttons stay enabled.
                if (string.IsNullOrEmpty(_portName)
                    || !_serverProxy.EquipmentTable.ContainsKey(_portName)
                    || _serverProxy.EquipmentTable[_portName].EquipTypeCount <= 0)
                {
                    ShowMessageInfo("PortConfilError", MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }

                // Buttons are disabled from here until a completion callback calls
                // Update_UI_status(true). Every early return below re-enables them itself.
                Update_UI_status(false);
                Param.RemoteIPAndPort = _portName;
                Param.IsRefrshAll = radioButton_All.Checked;
                // The previous read's version text is cleared so Update_viewTree_MCU and
                // Update_viewTree_ScanerMCU skip their trees until the new read fills it again.
                _strScanerFPGAEditResult = "";
                _strScanerMCUEditResult = "";
                _strMCUEditResult = "";
                // An empty combo box text stops the read after a prompt. The control and its
                // parent form are re-enabled in case an earlier step left them disabled.
                if (comboBox_RemoteIPAndPort.Text == "")
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        _strSelectedRemotePort, _strTitleInfo,
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                    Enabled = true;
                    ParentForm.Enabled = true;
                    Update_UI_status(true);
                    return;
                }

                // The trees and the per-version count dictionaries are cleared together.
                // Update_viewTree_ScanerMCU adds to _scanerCountDicMCU only for keys missing from
                // the tree, so both must start out empty.
                treeView_SenderCardMCU.Nodes.Clear();
                treeView_ScanderFPGA.Nodes.Clear();
                TreeView_MoudelMcuVer.Nodes.Clear();
                treeView_ScanderMCU.Nodes.Clear();
                _scanerCountDic.Clear();
                _scanerCountDicMCU.Clear();
                // The numeric boxes are 1-based and Accessor takes 0-based bytes, so a box showing
                // 1 becomes 0 and 4 becomes 3. A box value of 0 would wrap to 255 in an unchecked
                // context.
                Accessor.GetByteSendBo = (byte)((byte)(numericUpDown_SenderBo.Value) - 1);
                Accessor.GetBytePort = (byte)((byte)(numericUpDown_Port.Value) - 1);
                Accessor.GetScanAddr = (byte)((byte)(numericUpDown_ScanerBo.Value) - 1);
                // Reset so Frm_ProProgramLoader_UpdateUserMessageEvent marshals its UI update
                // exactly once for this read.
                Accessor._isInvoke = false;
                // Chooses whether the read request also covers the smart module MCU, taken
                // straight from the checkbox.
                if (checkBox_SmartModule.Checked)
                {
                    Param.IsSendModuleMCUFile = true;
                }
                else
                {
                    Param.IsSendModuleMCUFile = false;
                }

                // Starts the read. Accessor then reports back through the completion and progress
                // handlers in this class.
                Accessor.UpdateMCUAndFPGAEditMessage(Param);
                // Added after every click because OnUpdateUserMessageEvent clears all subscribers
                // each time it raises the event.
                UpdateUserMessageEvent += Frm_ProProgramLoader_UpdateUserMessageEvent;
                UpdataListBox();
            }
        }

        /// <summary>
        /// 获取版本信息完成
        /// </summary>
        /// <param name="result"></param>
        private void GetVisionComplete(VersionCont result)
        {
            // Calls from other threads are re-run on the UI thread, which blocks the caller until
            // the tree is updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        GetVisionComplete(result);
                    }));

            }
            else
            {
                // Results without IsThirdAgreement are dropped and leave the sender tree as it is.
                if (result.IsThirdAgreement)
                {//支持双bin
                    AddTreeNodes(result);
                }
            }
        }

        /// <summary>
        /// 更新列表
        /// </summary>
        private void UpdataListBox()
        {
            // Marshals to the UI thread, then forces the message list to repaint at once.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        UpdataListBox();
                    }));
            }
            else
            {
                listBoxUserMessage.Update();
            }
        }

        /// <summary>
        /// 添加树节点
        /// </summary>
        /// <param name="info"></param>
        private void AddTreeNodes(VersionCont info)
        {
            if (this.InvokeRequired)
            {
                // Re-invokes itself on the UI thread with the same VersionCont.
                Action<VersionCont> act = new Action<VersionCont>(AddTreeNodes);
                this.Invoke(act, info);
            }
            else
            {
                string total = GetLanguageInfo("Total");
                // The sender tree is rebuilt from scratch, so only the latest result stays
                // visible.
                this.treeView_SenderCardMCU.Nodes.Clear();
                // Only Send_FPGA entries are shown. Other version types in the list are ignored.
                List<VersionItem> senderList = info.VersionList.FindAll(x => x.VersionType == EVersionType.Send_FPGA);

                if (senderList.Count > 0)
                {
                    // One root per entry, keyed by SendName. The "Total" count is the size of the
                    // whole filtered list, not a per-version count, so with two sender cards each
                    // root reads Total2.
                    senderList.ForEach(x =>
                    {
                        treeView_SenderCardMCU.Nodes.Add(x.SendName,
                            string.Format("{0} {1},{2}", x.VersionName, total + senderList.Count.ToString(),
                                _strRemarks + x.Remark));
                    });

                    // Children are added in a second pass because the roots must exist first. The
                    // indexer returns the first node with that key, so entries sharing a SendName
                    // add their children under the same root.
                    senderList.ForEach(x =>
                    {
                        treeView_SenderCardMCU.Nodes[x.SendName].Nodes.Add(x.SendName,
                            string.Format("{0}{1}", _strSenderCardPosition, x.SendName));
                    });
                }

            }
        }

        /// <summary>
        /// 状态停止栏
        /// </summary>
        /// <param name="isCompleted">读写完成标识符</param>
        private void Update_UI_status(bool isCompleted)
        {
            // Marshals to the UI thread so the enable flags are set where the controls live.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    Update_UI_status(isCompleted);
                }));
            }
            else
            {
                try
                {
                    // false disables the whole set of buttons and the port combo box, and true
                    // enables the same set, so the two lists must stay in step. The embedded
                    // version-info control is told to do the same when it exists.
                    if (isCompleted == false)
                    {
                        button_Update.Enabled = false;
                        buttom_selectFiles.Enabled = false;
                        button_BrowseFilePath.Enabled = false;
                        button_ReConnected.Enabled = false;
                        button_UpdateEditMessage.Enabled = false;
                        button_ReadBack.Enabled = false;
                        comboBox_RemoteIPAndPort.Enabled = false;
                        button_RefreshGoldenVer.Enabled = false;
                        button_LoadFPGAGolden.Enabled = false;
                        if (uC_HWVersionInfo1 != null)
                        {
                            uC_HWVersionInfo1.Update_UI_Status(false);
                        }
                    }
                    else
                    {
                        buttom_selectFiles.Enabled = true;
                        button_ReadBack.Enabled = true;
                        button_Update.Enabled = true;
                        button_BrowseFilePath.Enabled = true;
                        button_ReConnected.Enabled = true;
                        button_UpdateEditMessage.Enabled = true;
                        comboBox_RemoteIPAndPort.Enabled = true;
                        button_RefreshGoldenVer.Enabled = true;
                        button_LoadFPGAGolden.Enabled = true;

                        if (uC_HWVersionInfo1 != null)
                        {
                            uC_HWVersionInfo1.Update_UI_Status(true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while toggling controls is only logged, so the caller carries on.
                    SystemLogCtrl.Error(string.Format("Exception:{0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// 读消息委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateUserMessageEvent(object sender, UpdateUserMessageEventArgs e)
        {
            // Once the form is flagged as closing, callbacks must not touch its controls.
            if (_bFormColse)
            {
                return;
            }

            // The buttons are re-enabled before the handlers run, and the event is cleared
            // afterwards, so a second completion for the same read does nothing until the next
            // click subscribes again.
            if (UpdateUserMessageEvent != null)
            {
                Update_UI_status(true);
                UpdateUserMessageEvent(sender, e);
                UpdateUserMessageEvent = null;
            }
        }

        /// <summary>
        /// 读所有接收卡程序完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Accessor_CompeltedLoadProgramProgressEvent(object sender, CompletedLoadProgramProgressEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            // Accessor reports progress as a fraction and this stores it as a whole percent,
            // truncated: 0.456 becomes 45.
            _programProgressBarValue = (int)(e.LoadProgramProgress * 100);
        }

        private void Frm_ProProgramLoader_UpdateUserMessageEvent(object sender, UpdateUserMessageEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }
            // Invoke blocks until Update_userMessageList has run on the UI thread. The flag then
            // stops later raises from this read from repeating it.
            if (!Accessor._isInvoke)
            {
                Update_MCUTreeView_status Update_MCU = this.Update_userMessageList;
                this.Invoke(Update_MCU);
                Accessor._isInvoke = true;
            }
        }

        private void Accessor_CompletedReadAllResultEvent(object sender, CompletedMcuResultEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            // Turns Accessor's read-all completion into the one-shot user-message event, which
            // restores the UI.
            OnUpdateUserMessageEvent(this, new UpdateUserMessageEventArgs());
        }

        private void OnReadHWProstionInfoEventComplete(object sender, CardPositionInfo info)
        {
            // On the UI thread, builds one result line per card that was read. Off it, the same
            // call is re-invoked with the same arguments.
            if (!this.InvokeRequired)
            {
                string strUserResultMessage = "";
                // The message format depends on the card and chip type. A ReadType not matched
                // here leaves an empty string, which is still passed to AddMessageToListBox.
                if (info.ReadType == CardPositionInfo.ReadProgramType.ScannerFpga)
                    strUserResultMessage = returnScanerFPGAResultMessage(info.SenderCardIndex, info.PortIndex,
                        info.ConnectIndex, info.IsReadSuccess);
                else if (info.ReadType == CardPositionInfo.ReadProgramType.SenderMcu)
                    strUserResultMessage = returnMCUResultMessage(info.SenderCardIndex, info.IsReadSuccess);
                else if (info.ReadType == CardPositionInfo.ReadProgramType.ScannerMcu)
                    strUserResultMessage = returnScanerMCUResultMessage(info.SenderCardIndex, info.PortIndex,
                        info.ConnectIndex, info.IsReadSuccess);

                AddMessageToListBox(strUserResultMessage);
            }
            else
            {
                ReadHWProstionInfoEventHander hw = OnReadHWProstionInfoEventComplete;
                this.Invoke(hw, new object[] { sender, info });
            }

        }
        /// <summary>
        /// 显示发送卡mcu程序结果信息
        /// </summary>
        private void Update_viewTree_MCU()
        {
            // Does nothing until a sender MCU version string has been set. It then replaces the
            // tree with a single root and one position child.
            if (_strMCUEditResult != "")
            {
                treeView_SenderCardMCU.Nodes.Clear();
                // BeginUpdate/EndUpdate suspend repainting while the nodes are added.
                treeView_SenderCardMCU.BeginUpdate();
                treeView_SenderCardMCU.Nodes.Add(_strMCUEditResult);
                treeView_SenderCardMCU.Nodes[0].Nodes.Add(_strSenderCardPosition);
                treeView_SenderCardMCU.EndUpdate();
            }
        }

        /// <summary>
        /// 读完成后恢复界面状态
        /// </summary>
        private void Update_userMessageList()
        {
            Update_UI_status(true);
        }

        /// <summary>
        /// 返回发送卡MCU读取结果信息
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        private string returnMCUResultMessage(int senderIndex, bool isSuccess)
        {
            // Also stores the success or failure word in _strUserMCUResult as a side effect.
            if (isSuccess)
            {
                _strUserMCUResult = _strSucceed;
            }
            else
            {
                _strUserMCUResult = _strFailed;
            }
            // The sender index is 0-based, so index 0 is shown as controller address 1.
            return System.DateTime.Now.ToString() + _strCurrentControllerAddr + (senderIndex + 1).ToString()
                   + " " + _strReadNovaProHDEdit + " " + _strUserMCUResult;
        }

        /// <summary>
        /// 返回发送卡FPGA读取结果信息
        /// </summary>
        /// <returns></returns>
        private string returnFPGAResultMessage()
        {
            // Success is judged only by whether a sender FPGA version string was captured. The
            // address comes from Accessor.GetByteSendBo plus one.
            if (_strFPGAEditResult != "")
            {
                _strUserFPGAResult = _strSucceed;
            }
            else
            {
                _strUserFPGAResult = _strFailed;
            }
            return System.DateTime.Now.ToString() + _strCurrentControllerAddr + (Accessor.GetByteSendBo + 1).ToString()
                   + " " + _strReadFPGAEdit + " " + _strUserFPGAResult;
        }

        /// <summary>
        /// 返回接收卡FPGA读取结果信息
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        private string returnScanerFPGAResultMessage(int senderIndex, int portIndex, int connectIndex, bool isSuccess)
        {
            // The outcome word is also kept in _strUserScanerFPGAResult.
            if (isSuccess)
            {
                _strUserScanerFPGAResult = _strSucceed;
            }
            else
            {
                _strUserScanerFPGAResult = _strFailed;
            }
            // All three indices are shown 1-based. Sender 0, port 2, connection 4 appear as 1, 3
            // and 5, with the localized "Port" and "ScanerBo" labels in between.
            return System.DateTime.Now.ToString() + _strCurrentControllerAddr + " " + (senderIndex + 1).ToString()
                   + GetLanguageInfo("Port") + (portIndex + 1).ToString()
                   + " " + GetLanguageInfo("ScanerBo") + (connectIndex + 1).ToString()
                   + " " + _strReadScanerFPGAEdit + " " + _strUserScanerFPGAResult;
        }

        /// <summary>
        /// 返回接收卡MCU读取结果信息
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        private string returnScanerMCUResultMessage(int senderIndex, int portIndex, int connectIndex, bool isSuccess)
        {
            // Same layout as the receiver FPGA message. The outcome word is kept in
            // _strUserScanerMCUResult.
            if (isSuccess)
            {
                _strUserScanerMCUResult = _strSucceed;
            }
            else
            {
                _strUserScanerMCUResult = _strFailed;
            }
            return System.DateTime.Now.ToString() + _strCurrentControllerAddr + " " + (senderIndex + 1).ToString()
                   + GetLanguageInfo("Port") + (portIndex + 1).ToString()
                   + " " + GetLanguageInfo("ScanerBo") + (connectIndex + 1).ToString()
                   + " " + _strReadScanerMCUEdit + " " + _strUserScanerMCUResult;
        }

        /// <summary>
        /// 显示扫描卡Mcu程序结果信息
        /// </summary>
        private void Update_viewTree_ScanerMCU()
        {
            try
            {
                // Skips the whole tree when no receiver MCU version text was set by the current
                // read.
                if (_strScanerMCUEditResult == "")
                {
                    return;
                }

                string strNodeText = "";
                Common.VersionDetailInfo item = null;
                string total = GetLanguageInfo("Total");
                string port = GetLanguageInfo("Port");
                string scanerbo = GetLanguageInfo("ScanerBo");

                // Each version number in Accessor.ScanerMCUVersionInfo maps to a root node keyed
                // by its version text plus remark.
                foreach (int version in Accessor.ScanerMCUVersionInfo.Keys)
                {
                    string temp = "V" + GetVerInfo(version) + " " + _strRemarks + Accessor.ScanerMCUVersionInfo[version].Remarks;
                    // NUL characters are stripped so padded remark text from the device gives the
                    // same key and clean display text.
                    temp = temp.Replace("\0", "");
                    // Different version numbers can produce the same key. The first one creates
                    // the node and records its card count.
                    if (!treeView_ScanderMCU.Nodes.ContainsKey(temp))
                    {
                        _scanerCountDicMCU.Add(temp, Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo.Count);
                        strNodeText = "V" + GetVerInfo(version) + " " + total +
                                      Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo.Count.ToString() + "," + _strRemarks +
                                      Accessor.ScanerMCUVersionInfo[version].Remarks;

                        strNodeText = strNodeText.Replace("\0", "");
                        treeView_ScanderMCU.Nodes.Add(temp, strNodeText);
                        SystemLogCtrl.Info(strNodeText);
                    }
                    else
                    {
                        // Later versions with the same key add to the stored count and rewrite the
                        // root text. Counts of 3 and 2 under one key show as Total5.
                        _scanerCountDicMCU[temp] += Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo.Count;
                        strNodeText = "V" + GetVerInfo(version) + " " + total + _scanerCountDicMCU[temp].ToString() + "," + _strRemarks +
                                      Accessor.ScanerMCUVersionInfo[version].Remarks;

                        strNodeText = strNodeText.Replace("\0", "");
                        treeView_ScanderMCU.Nodes[temp].Text = strNodeText;
                    }

                    // Adds one child per card position under the version's root, keyed by its text
                    // so a position already listed is not added twice.
                    for (int num = 0; num < Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo.Count; num++)
                    {
                        item = Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo[num];
                        string nodeText = _strSenderCardPosition
                                          + (Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo[num].SenderIndex + 1).ToString()
                                          + "-" + port + (Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo[num].PortIndex + 1).ToString()
                                          + "-" + scanerbo + (Accessor.ScanerMCUVersionInfo[version].VersionDetailInfo[num].ScanIndex + 1).ToString();

                        if (item != null)
                        {
                            if (!treeView_ScanderMCU.Nodes[temp].Nodes.ContainsKey(nodeText))
                            {
                                treeView_ScanderMCU.Nodes[temp].Nodes.Add(nodeText, nodeText);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while building the tree is logged and the tree is left as far as it
                // got.
                SystemLogCtrl.Error(ex.Message.ToString());
            }
        }

        #endregion

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public bool UpdateFont(Font font)
        {
            // Always returns true. FontAdjuster applies the font.
            FontAdjuster.UpdateFont(font);
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // The language file name is kept for later use, and the control's own texts are
            // translated first.
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(_langFileName, this);
            // The "Frm_ProProgramLoader_String" section supplies the table that LoadCurLanguage
            // reads, so it must be loaded before that call.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ProProgramLoader_String", out _hsLang);
            _hsLangTable = _hsLang;
            LoadCurLanguage();
            if (uC_HWVersionInfo1 != null)
            {
                // The embedded version-info control takes its texts from HWInfoLangFileName rather
                // than the file passed in here.
                uC_HWVersionInfo1.UpdateLanguage(HWInfoLangFileName, null);
            }
            return true;
        }

        #region 私有方法

        /// <summary>
        /// 加载当前语言资源
        /// </summary>
        private void LoadCurLanguage()
        {
            // Each string comes from the language table by key, and a built-in Chinese default is
            // used when the key is missing. The title alone falls back to an empty string.
            if (!CustomTransform.GetLanguageString("StrTitleInfo", _hsLangTable, out _strTitleInfo))
            {
                _strTitleInfo = "";
            }
            if (!CustomTransform.GetLanguageString("RestoreFactory", _hsLangTable, out RestoreFactory))
            {
                RestoreFactory = "本次升级设备会恢复出厂设置";
            }
            if (!CustomTransform.GetLanguageString("LoadExistForm", _hsLangTable, out _loadExistForm))
            {
                _loadExistForm = "正在更改程序，若强制退出窗口，控制器可能会工作异常，确认退出?";
            }
            if (!CustomTransform.GetLanguageString("StrSelectFilePath", _hsLangTable, out _strSelectFilePath))
            {
                _strSelectFilePath = "请选择文件路径";
            }
            if (!CustomTransform.GetLanguageString("StrCurrentControllerAddr", _hsLangTable, out _strCurrentControllerAddr))
            {
                _strCurrentControllerAddr = "当前控制器地址:";
            }
            // The key name and the field differ here: "StrReadMcuEdit" fills
            // _strReadNovaProHDEdit.
            if (!CustomTransform.GetLanguageString("StrReadMcuEdit", _hsLangTable, out _strReadNovaProHDEdit))
            {
                _strReadNovaProHDEdit = "读NovaProHD程序版本";
            }
            if (!CustomTransform.GetLanguageString("StrReadFPGAEdit", _hsLangTable, out _strReadFPGAEdit))
            {
                _strReadFPGAEdit = "读FPGA程序版本";
            }
            if (!CustomTransform.GetLanguageString("StrReadScanerFPGAEdit", _hsLangTable, out _strReadScanerFPGAEdit))
            {
                _strReadScanerFPGAEdit = "读接收卡FPGA程序版本";
            }
            if (!CustomTransform.GetLanguageString("StrReadScanerMCUEdit", _hsLangTable, out _strReadScanerMCUEdit))
            {
                _strReadScanerMCUEdit = "读接收卡MCU程序版本";
            }
            if (!CustomTransform.GetLanguageString("StrSenderCardPosition", _hsLangTable, out _strSenderCardPosition))
            {
                _strSenderCardPosition = "位置：发送卡 ";
            }
            if (!CustomTransform.GetLanguageString("StrSucceed", _hsLangTable, out _strSucceed))
            {
                _strSucceed = "成功";
            }
            if (!CustomTransform.GetLanguageString("StrFailed", _hsLangTable, out _strFailed))
            {
                _strFailed = "失败";
            }
            if (!CustomTransform.GetLanguageString("StrYesNoSendProgram", _hsLangTable, out _strYesNoSendProgram))
            {
                _strYesNoSendProgram = "是否确定要更新程序？";
            }
            if (!CustomTransform.GetLanguageString("StrSelectedProgramFile", _hsLangTable, out _strSelectedProgramFile))
            {
                _strSelectedProgramFile = "请选择要加载的程序！";
            }
            if (!CustomTransform.GetLanguageString("StrSelectedRightProgramFile", _hsLangTable, out _strSelectedRightProgramFile))
            {
                _strSelectedRightProgramFile = "选择要发送的数据包有误，重新选择！";
            }
            if (!CustomTransform.GetLanguageString("StrSendSucceeded", _hsLangTable, out _strSendSucceeded))
            {
                _strSendSucceeded = "程序加载成功!";
            }
            if (!CustomTransform.GetLanguageString("StrSendFailed", _hsLangTable, out _strSendFailed))
            {
                _strSendFailed = "程序加载失败,请确保设备连接正常后再次尝试！";
            }
            if (!CustomTransform.GetLanguageString("StrConnectedFailed", _hsLangTable, out _strConnectedFailed))
            {
                _strConnectedFailed = "控制器连接失败，请重新连接！";
            }
            if (!CustomTransform.GetLanguageString("StrConnectedSucceeded", _hsLangTable, out _strConnectedSucceeded))
            {
                _strConnectedSucceeded = "控制器连接成功！";
            }
            // These two tip strings are stored in public-style fields without the underscore
            // prefix, unlike the others.
            if (!CustomTransform.GetLanguageString("StrTipExistEquipment", _hsLangTable, out StrTipExistEquipment))
            {
                StrTipExistEquipment = "程序加载---当前通信口已有设备接入";
            }
            if (!CustomTransform.GetLanguageString("StrTipNoExistEquipment", _hsLangTable, out StrTipNoExistEquipment))
            {
                StrTipNoExistEquipment = "程序加载---当前通信口无设备接入";
            }
            if (!CustomTransform.GetLanguageString("StrTipSending", _hsLangTable, out _strTipSending))
            {
                _strTipSending = "正在加载程序...";
            }
            if (!CustomTransform.GetLanguageString("StrTipTryConnectEquipment", _hsLangTable, out _strTipTryConnectEquipment))
            {
                _strTipTryConnectEquipment = "正在连接设备...";
            }
            if (!CustomTransform.GetLanguageString("StrMCUSendSucceeded", _hsLangTable, out _strMCUSendSucceeded))
            {
                _strMCUSendSucceeded = "MCU程序加载成功！";
            }
            if (!CustomTransform.GetLanguageString("Str5CSendSucceeded", _hsLangTable, out _str5CSendSucceeded))
            {
                _str5CSendSucceeded = "5C程序加载成功！";
            }
            if (!CustomTransform.GetLanguageString("Str4CSendSucceeded", _hsLangTable, out _str4CSendSucceeded))
            {
                _str4CSendSucceeded = "4C程序加载成功！";
            }
            if (!CustomTransform.GetLanguageString("Str8028SendSucceeded", _hsLangTable, out _str8028SendSucceeded))
            {
                _str8028SendSucceeded = "8028程序加载成功！";
            }
            if (!CustomTransform.GetLanguageString("StrRemarks", _hsLangTable, out _strRemarks))
            {
                _strRemarks = "备注： ";
            }
            if (!CustomTransform.GetLanguageString("StrSelectedRemotePort", _hsLangTable, out _strSelectedRemotePort))
            {
                _strSelectedRemotePort = "请选择要发送的通信口地址!";
            }
            if (!CustomTransform.GetLanguageString("StrNotFindFile", _hsLangTable, out _strNotFindFile))
            {
                _strNotFindFile = "未找到要加载的程序包文件!";
            }
            if (!CustomTransform.GetLanguageString("StrErrorPath", _hsLangTable, out _strErrorPath))
            {
                _strErrorPath = "选择文件夹路径错误或文件夹不存在，请重新选择！";
            }
            if (!CustomTransform.GetLanguageString("StrScanCardPosition", _hsLangTable, out _strScanCardPosition))
            {
                _strScanCardPosition = "位置：接收卡";
            }
            // Another key whose name differs from its field: "FileNotMacthCurController" fills
            // _strFileNotMacthControl.
            if (!CustomTransform.GetLanguageString("FileNotMacthCurController", _hsLangTable, out _strFileNotMacthControl))
            {
                _strFileNotMacthControl = "程序包和当前控制器不匹配！";
            }
            if (!CustomTransform.GetLanguageString("StrReadMcuFailed", _hsLangTable, out _strReadMcuFailed))
            {
                _strReadMcuFailed = "读程序版本失败！";
            }
            // "NoSupportNCP" fills _strSupportNCP.
            if (!CustomTransform.GetLanguageString("NoSupportNCP", _hsLangTable, out _strSupportNCP))
            {
                _strSupportNCP = "存在接收卡程序版本不支持rcfgx配置，无法在此更新程序";
            }
        }

        /// <summary>
        /// 更新程序显示
        /// </summary>
        public void UpdateProgramDisplay()
        {
            // No-op while the form is closing.
            if (_bFormColse)
            {
                return;
            }

            bool isfile = false;
            // Opens LCTDictionary.xml in the folder shown in the text box, with NoCreate, and
            // reports back through the out flag.
            LCTDictionary _objLctDictionary = new LCTDictionary(textBox_FolderFileName.Text + @"\LCTDictionary.xml", XmlFile.XmlFileFlag.NoCreate,
            out isfile);

            // A true flag replaces _versionInfo with a fresh instance. A false flag only clears
            // _isLoadForm.
            if (isfile)//文件不存在的情况
            {
                _versionInfo = new VersionInfo();
            }
            else
            {
                if (_isLoadForm)
                {
                    _isLoadForm = false;
                }
            }
        }

        /// <summary>
        /// 从程序压缩文件里找以前台配置文网版名的列表文件，并返回
        /// </summary>
        /// <param name="folderName">保存程序文网的文件夹的绝对路径</param>
        /// <returns>以前台配置的控制器程序文件名列表文件的绝对路径, </returns>
        private void GetSenderPackageStructXmlFile(string folderName)
        {
            // Only XML files directly inside the folder are checked, with no subfolders.
            string[] strFileARRFiles = Directory.GetFiles(folderName, "*.xml", SearchOption.TopDirectoryOnly);
            string strConfigFileName = string.Empty;
            // Reset first, so every early return leaves the property list null.
            _xmlAboutProgramProperty = null;
            foreach (string fileNameInDirectory in strFileARRFiles)
            {
                string shortFileName = Path.GetFileName(fileNameInDirectory);
                NSCardType cardType = NSCardType.NSCardType_Default;
                // With no port, or a port missing from the equipment table, the method stops
                // without choosing a dictionary.
                if (string.IsNullOrEmpty(_portName))
                {
                    return;
                }

                if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
                {
                    return;
                }

                // The card type depends only on the connected equipment, so it is the same on
                // every pass.
                cardType = CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[_portName].ModuleID);
                // A NovaMars card picks NovaProHDDictionary.xml on the first XML file whatever its
                // name. A NovaProHD card picks it only when the ProHD list file is seen. Both stop
                // the search.
                if ((shortFileName == _xmlProHDFilesListName && cardType == NSCardType.NSCardType_NovaProHD)
                    || (cardType == NSCardType.NSCardType_NovaMars))
                {
                    strConfigFileName = folderName + "\\NovaProHDDictionary.xml";
                    break;

                }
                else if (shortFileName == _commonFilesListName)
                {
                    // The common list file selects NovaDictionary.xml but the loop keeps going, so
                    // a later ProHD match still replaces it.
                    strConfigFileName = folderName + "\\NovaDictionary.xml";
                }

            }

            // The chosen dictionary must exist on disk. Otherwise nothing is parsed and the
            // property list stays null.
            if (string.IsNullOrEmpty(strConfigFileName) || !File.Exists(strConfigFileName))
            {
                return;
            }

            XmlParser.ReadProgramFileXmlConfig(strConfigFileName, out _xmlAboutProgramProperty);
            return;
        }

        /// <summary>
        /// 删除发送卡程序文件
        /// </summary>
        private void DelProgramFiles()
        {
            // Does nothing when the sender program folder does not exist.
            DirectoryInfo info = new DirectoryInfo(Param.SenderFileNamePath);

            if (info.Exists)
            {
                //将子目录删除
                DirectoryInfo[] dirInfo = info.GetDirectories();
                // Each subfolder is deleted recursively before the folder itself is deleted
                // recursively.
                foreach (DirectoryInfo item in dirInfo)
                {
                    item.Delete(true);
                }
                //将主目录删除
                info.Delete(true);
            }
        }

        /// <summary>
        /// uint转换到bytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] UshortToBytes(int data)
        {
            // Writes the low byte first and drops bits above 16: 0x1234 gives {0x34, 0x12}, and
            // 0x12345 gives {0x45, 0x23}.
            byte[] bytes = new byte[2];
            for (int i = 0; i < 2; i++)
            {
                bytes[i] = (byte)(data >> (i * 8));
            }
            return bytes;
        }

        private bool CreateTempDirectory()
        {
            try
            {
                // Creates the temp folder if needed and marks it hidden. Returns false only if an
                // exception was logged.
                DirectoryInfo info = new DirectoryInfo(_tempFile);
                if (!info.Exists)
                {
                    info.Create();
                    info.Attributes = FileAttributes.Hidden;
                }
                else
                {
                    // The check is exact equality, so the assignment runs whenever any flag
                    // besides Hidden is present.
                    if (info.Attributes != FileAttributes.Hidden)
                    {
                        info.Attributes = FileAttributes.Hidden;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("程序下载--创建临时目录异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 读取多语言中对应mark的值
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        private string GetLanguageInfo(string mark)
        {

            // Keys are lowercased before lookup, so "ScanerBo" is looked up as "scanerbo". A
            // missing table or key gives an empty string.
            if (LoadProgramsForm.InfoTable != null
                && LoadProgramsForm.InfoTable.Contains(mark.ToLower()))
            {
                return (string)LoadProgramsForm.InfoTable[mark.ToLower()];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 读取发送卡程序压缩包文件头文件名和版本信息，放在 ProgramsFile下
        /// </summary>
        private bool ReadSenderFileHeader()
        {
            // Returns false without reading while the form is closing.
            if (_bFormColse)
            {
                return false;
            }

            try
            {
                // FileShare.None keeps other openers out of the package while the header is read.
                using (FileStream objFileStream = new FileStream(_strEncryptionPackageFileFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // The first four bytes must read in full and decode as ASCII equal to
                    // FILE_FLAG, or the file is rejected.
                    Byte[] byteFlag = new Byte[4];
                    //程序头校验
                    if (objFileStream.Read(byteFlag, 0, byteFlag.Length) < byteFlag.Length)
                        return false;
                    if (Encoding.ASCII.GetString(byteFlag) != FILE_FLAG)
                    {
                        return false;
                    }
                    // The next four bytes are the package version, formatted into _strFileVer.
                    Byte[] byVerInfo = new Byte[4];
                    objFileStream.Read(byVerInfo, 0, byVerInfo.Length);
                    _strFileVer = GetVerInfo(byVerInfo);
                }
            }
            catch (System.Exception exp)
            {
                // Missing or unreadable files end up here and return false.
                SystemLogCtrl.Error(exp.ToString());
                return false;
            }
            return true;
        }

        private string GetVerInfo(Byte[] verByte)
        {
            string str = "";
            // Each of the four bytes is printed in hex, using one digit when it is 0x0F or less.
            // {1, 0x0A, 0x10, 0xFF} gives "1.A.10.FF" once the trailing dot is removed.
            for (int i = 0; i < 4; i++)
            {
                if (verByte[i] <= 0x0F)
                {
                    str += verByte[i].ToString("X1") + ".";
                }
                else
                {
                    str += verByte[i].ToString("X2") + ".";
                }
            }
            if (str.Length > 0)
            {
                str = str.Remove(str.Length - 1);
            }
            return str;
        }

        #region 程序更新状态

        /// <summary>
        /// 程序加载是否成功
        /// </summary>
        /// <param name="isUpdateSucceed"></param>
        private void IsUpdateProgramSucceed(bool isUpdateSucceed, int sendIndex)
        {
            // No-op while closing. Otherwise the buttons are always re-enabled at the end,
            // whatever the outcome.
            if (_bFormColse)
            {
                return;
            }

            if (isUpdateSucceed)
            {
                // On success, sendIndex picks the follow-up: 0 reports that no file was found, and
                // 1 fills the bar to 100% and shows success. Any other value only re-enables the
                // buttons.
                if (sendIndex == 0)//没找到文件
                {
                    NotFindLoadFile();
                }
                if (sendIndex == 1)
                {
                    progressBar.Value = 100;
                    label_LoadProgramRate.Text = progressBar.Value.ToString() + "%";
                    UpdateUISucceeded();
                }
            }
            else
            {
                UpdateUIFailed();
            }
            Update_UI_status(true);
        }

        private void UpdateUISucceeded()
        {
            if (_bFormColse)
            {
                return;
            }

            // The result is logged in the list and shown in green, and a modal box is raised. The
            // progress bar and its label are hidden only after the box is dismissed.
            string strDateTime = System.DateTime.Now + "--" + _strSendSucceeded;
            AddMessageToListBox(strDateTime);
            label_TipStatus.ForeColor = Color.Green;
            label_TipStatus.Text = _strSendSucceeded;
            CustomMessageBox.ShowCustomMessageBox(ParentForm, _strSendSucceeded, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);

            progressBar.Hide();
            label_LoadProgramRate.Hide();
        }

        private void UpdateUIFailed()
        {
            if (_bFormColse)
            {
                return;
            }

            string strDateTime = System.DateTime.Now + "--" + _strSendFailed;
            AddMessageToListBox(strDateTime);
            label_TipStatus.ForeColor = Color.Red;
            label_TipStatus.Text = _strSendFailed;

            // The progress timer is stopped before the modal box so it cannot keep moving the bar
            // behind the error message.
            timerProgressBar.Stop();
            CustomMessageBox.ShowCustomMessageBox(ParentForm, _strSendFailed, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
            progressBar.Hide();
            label_LoadProgramRate.Hide();
        }

        /// <summary>
        /// 没找到加载的文件
        /// </summary>
        private void NotFindLoadFile()
        {
            if (_bFormColse)
            {
                return;
            }

            // The list logs the generic send-failed text, while the status label and the box show
            // the more specific file-not-found text.
            string strDateTime = System.DateTime.Now + "--" + _strSendFailed;
            AddMessageToListBox(strDateTime);
            label_TipStatus.ForeColor = Color.Red;
            label_TipStatus.Text = _strNotFindFile;
            progressBar.Hide();
            label_LoadProgramRate.Hide();

            CustomMessageBox.ShowCustomMessageBox(ParentForm, _strNotFindFile, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
        }

        #endregion

        #endregion
        #endregion

        /// <summary>
        /// 清除操作结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Re-runs on the UI thread and returns, so the list is cleared only once.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    button_Clear_Click(sender, e);
                }));

                return;
            }

            listBoxUserMessage.Items.Clear();
        }


    }
}
