using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using Newtonsoft.Json;
using Nova.Control;
using Nova.Control.ModuleCabinetControl;
using Nova.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common.Config;
using Nova.Resource.Language;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;
using ConcreteOperate = Nova.SampleFrameWork.Utilities.Helper.ConcreteOperate;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        #region 公共方法

        public void RefreshUINew()
        {
            if (!InvokeRequired)
            {
                try
                {
                    // With no read-back screens and no pending click on Update, only the first tab
                    // is kept to hold the "no screen" label, and all other tabs are removed from
                    // last to first so the indexes stay valid.
                    if ((null == _oldDisplayList || _oldDisplayList.Count <= 0) && !_bClickUpdata)
                    {
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("_oldDisplayList.Count<= 0 && !_bClickUpdata");
                        label_NoScreen.Visible = true;
                        label_NoScreen.Parent = tabControl_LEDDisplay.TabPages[0];
                        label_NoScreen.BringToFront();
                        for (int i = tabControl_LEDDisplay.TabPages.Count; i > 0; i--)
                        {
                            if ((i - 1) != 0)
                            {
                                tabControl_LEDDisplay.TabPages.RemoveAt(i - 1);
                            }
                        }
                        _ledScreenList.Clear();
                    }
                    else
                    {
                        label_NoScreen.Visible = false;
                        int screenConfigNum = 20;
                        // A blank setting falls back to MAX_SCREEN_COUNT; the setting is read
                        // through Convert.ToInt16, so a value that is not a number or is outside
                        // the Int16 range throws and is logged by the catch below.
                        if (Config.GetSetting("LEDScreenConfigNum") != "" && Convert.ToInt16(Config.GetSetting("LEDScreenConfigNum")) > 0)
                        {
                            screenConfigNum  = Convert.ToInt16(Config.GetSetting("LEDScreenConfigNum"));
                        }
                        else
                        {
                            screenConfigNum = MaxValueDefine.MAX_SCREEN_COUNT;
                        }
                        // The combo index is count-1, so 3 screens select index 2; a count above
                        // the configured limit falls back to index 0 even though all screens are
                        // still loaded below.
                        if (_oldDisplayList != null && _oldDisplayList.Count >= 1 && _oldDisplayList.Count <= screenConfigNum)
                        {
                            comboBox_LEDDisplayCount.SelectedIndex = _oldDisplayList.Count - 1;
                        }
                        else
                        {
                            comboBox_LEDDisplayCount.SelectedIndex = 0;
                        }
                        if (_oldDisplayList != null && _oldDisplayList.Count != 0)
                        {
                            UpdateLEDDisplayInfo(_oldDisplayList.Count);
                        }
                        // Sync data is gathered fresh on each refresh: IsReadVideoSyncData adds
                        // per screen and ReadVideoSyncData then acts on the whole set.
                        _readVideoData.Clear();

                        if (_oldDisplayList != null && _oldDisplayList.Count != 0)
                        {
                            // This relies on UpdateLEDDisplayInfo having created at least
                            // _oldDisplayList.Count entries in _ledScreenList; if not, the indexer
                            // throws and the catch logs it.
                            for (int i = 0; i < _oldDisplayList.Count; i++)
                            {
                                _ledScreenList[i].HWDeviceType = _hwDeviceType;
                                _ledScreenList[i].SetLedDisplayInfoNew(_oldDisplayList[i]);

                                if (CustomTransform.IsSupportSync(_hwDeviceType))
                                {
                                    IsReadVideoSyncData(_ledScreenList[i], _oldDisplayList[i]);
                                }
                            }
                        }


                        if (CustomTransform.IsSupportSync(_hwDeviceType))
                           ReadVideoSyncData();

                    }

                }
                catch (System.Exception ex)
                {
                    // All exceptions here are logged; a failed refresh may leave the tabs partly
                    // updated.
                    SystemLogCtrl.Error(ex.ToString());
                }

            }
            else
            {
                // Calls from other threads are sent to the UI thread with a blocking Invoke, so
                // the caller waits until the refresh ends.
                RefreshUIDele dele = new RefreshUIDele(RefreshUINew);
                this.Invoke(dele);
            }
        }

        /// <summary>
        /// Walks the whole control tree and gives a MouseDown handler to every control that cannot
        /// take focus; removing before adding keeps repeated calls from attaching the handler
        /// twice.
        /// </summary>
        private void ResetFocus(System.Windows.Forms.Control.ControlCollection ctrlCollection)
        {
            foreach (System.Windows.Forms.Control ctrl in ctrlCollection)
            {
                if (!ctrl.CanFocus)
                {
                    ctrl.MouseDown -= new MouseEventHandler(ctrl_MouseDown);
                    ctrl.MouseDown += new MouseEventHandler(ctrl_MouseDown);
                }
                ResetFocus(ctrl.Controls);
            }
        }

        /// <summary>
        /// Clicking a non-focusable container tries to pull focus onto it; for a UserControl a Tab
        /// key is sent as well, so focus moves on to its first focusable child.
        /// </summary>
        void ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)(sender);
            if (ctrl is GroupBox || ctrl is Label || ctrl is Panel || ctrl is UserControl)
            {
                bool bfocus = ctrl.Focus();
                SystemLogCtrl.Info("MouseDown:" + bfocus.ToString());
                if (ctrl is UserControl)
                {
                    System.Windows.Forms.SendKeys.Send("{tab}");
                }
            }
        }

        private void OnReadScreenInfoFromHW(Nova.Lct.Framework.Common.ResultData result)
        {
            try
            {
                // The monitor client is told to update before the reply is looked at, on success
                // and failure alike; a send error is only logged and does not stop handling.
                MonitorClient.Instance().SendCommand(2, "Update", null);
            }
            catch (System.Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
            ProcessHelper.CloseProcessForm();
            // The object 025's ScreenInfoAccessorNew reads into (125's namespace CommonInfoAccessor, nearer here, has one too).
            HWConfigAccessor.Accessors.CommonInfoAccessor.ScreenDviInfoObj screenInfoObj = null;
            if (result.ReplyPackageResult == ReplyPackageResult.Success)
            {
                screenInfoObj = result.GetDataObject as HWConfigAccessor.Accessors.CommonInfoAccessor.ScreenDviInfoObj;
                if (screenInfoObj != null)
                {
                    _oldDisplayList = screenInfoObj.DisplayInfoList;

                    // Keep the list held before the read-back; once the UI is refreshed from the
                    // hardware list, this reference is put back into _oldDisplayList and then
                    // cleared.
                    var oldDisplayList = _ledDisplayList;

                    // Listeners are told about the hardware list before the local coordinate files
                    // are merged in, so they get the display infos before ScreenPointList is
                    // filled from disk.
                    OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(_oldDisplayList, true, _selectedPortName));

                    // From here on both fields point at the same hardware list, so any change made
                    // to one is seen through the other until _oldDisplayList is reassigned below.
                    _ledDisplayList = _oldDisplayList;

                    //解析异形屏的定制屏号，加载坐标
                    //根据本地文件
                    var baseArea = "ScreenConfigurationFile";
                    // Local cabinet coordinates sit under <startup
                    // path>/ScreenConfigurationFile/_<port name with ':' replaced by '_'>/<screen
                    // index>, so a port named "COM:3" maps to folder "_COM_3".
                    var path = Path.Combine(Application.StartupPath, baseArea);
                    var hardWareDevice = _selectedPortName.Replace(":", "_");
                    path = Path.Combine(path, "_" + hardWareDevice);

                    if (_oldDisplayList != null && _oldDisplayList.Count > 0)
                    {
                        try
                        {
                            for(var i = 0; i < _oldDisplayList.Count; i++)
                            {
                                // Only complex (irregular) screens get coordinates from disk, and
                                // only when the global display type is also ComplexDisplay; every
                                // other screen keeps the data read from hardware.
                                if (_oldDisplayList[i] is ComplexLEDDisplayInfo)
                                {
                                    if (Global.LedDisplyTypeValue == (int)LEDDisplyType.ComplexDisplay)
                                    {
                                        var localPath = Path.Combine(path, i.ToString());
                                        var dir = new DirectoryInfo(localPath);
                                        // A screen with no saved folder is skipped quietly, so its
                                        // scan-board regions keep whatever ScreenPointList they
                                        // already had.
                                        if (dir.Exists)
                                        {
                                            var sbrs = (_oldDisplayList[i] as ComplexLEDDisplayInfo).ScanBoardRegionInfoList;
                                            if (sbrs != null && sbrs.Count > 0)
                                            {
                                                var fileNames = Directory.GetFiles(localPath);
                                                for (var j = 0; j < sbrs.Count; j++)
                                                {
                                                    var sbr = sbrs[j];
                                                    // The file for each scan-board region is picked from
                                                    // the folder's file list by GetActureName, so a
                                                    // folder holding several files is matched to regions
                                                    // one by one.
                                                    var fileName = GetActureName(fileNames, sbr);

                                                    var error = string.Empty;
                                                    ScanBoardProperty sp = null;
                                                    // A file that cannot be parsed leaves
                                                    // sbr.ScanBoardProperty unchanged and is not logged;
                                                    // only a parsed file with an empty coordinate string
                                                    // reaches the read-fail log.
                                                    if (RcfgxOperation.GetScanBordInfo(Path.Combine(localPath, fileName), _hsLangTable, out error, out sp))
                                                    {
                                                        sbr.ScanBoardProperty = sp;
                                                        if (!string.IsNullOrEmpty(sp.CoordinateForCabinetJsonStr))
                                                        {
                                                            string str;
                                                            if (!CustomTransform.GetLanguageString("pro_readSuccess", _hsLangTable, out str))
                                                            {
                                                                str = "读取成功！";
                                                            }
                                                            SystemLogCtrl.Info(str);
                                                            // The JSON is nested dictionaries keyed by two ints
                                                            // with a list of points in each;
                                                            // CoordinateConstructTransform turns it into one 2D
                                                            // grid of 2-element vectors per entry.
                                                            List<Vector<double>[,]> allCoords =
                                                                ConcreteOperate.CoordinateConstructTransform(
                                                                    JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(sp.CoordinateForCabinetJsonStr));
                                                            var screenPointList = new List<Point>();
                                                            foreach (var evert in allCoords)
                                                            {
                                                                int width = evert.GetLength(0);
                                                                int height = evert.GetLength(1);
                                                                for (int x = 0; x < width; x++)
                                                                {
                                                                    for (int y = 0; y < height; y++)
                                                                    {
                                                                        // A grid cell is added only when both coordinates
                                                                        // differ from -1; any cell holding -1 is left out,
                                                                        // so the point list can be shorter than
                                                                        // width*height.
                                                                        if (evert[x, y][0] != -1 && evert[x, y][1] != -1)
                                                                        {
                                                                            // Coordinates round half away from zero, so 2.5
                                                                            // gives 3 and -2.5 gives -3, unlike Math.Round's
                                                                            // default banker's rounding, which gives 2.
                                                                            int _x = (int)Math.Round(evert[x, y][0], MidpointRounding.AwayFromZero);
                                                                            int _y = (int) Math.Round(evert[x, y][1], MidpointRounding.AwayFromZero);
                                                                            screenPointList.Add(new Point(_x, _y));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            sbr.ScreenPointList = screenPointList;
                                                        }
                                                        else
                                                        {
                                                            string str;
                                                            if (!CustomTransform.GetLanguageString("pro_readFail", _hsLangTable, out str))
                                                            {
                                                                str = "读取失败！";
                                                            }
                                                            SystemLogCtrl.Info(str);
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                                
                            }
                        
                        }
                        catch(Exception ex)
                        {
                            SystemLogCtrl.Error(ex.ToString());
                           
                        }
                    }

                    SystemLogCtrl.Info("回包成功>>_oldDisplayList.Count" + _oldDisplayList?.Count);
                    // RefreshUI must run while _oldDisplayList still holds the hardware list,
                    // because that list is what builds the tabs.
                    RefreshUI();
                    // _oldDisplayList now points at the earlier _ledDisplayList again and is
                    // emptied; this throws if _ledDisplayList was null before the read.
                    _oldDisplayList = oldDisplayList;
                    _oldDisplayList.Clear(); //清空
                    UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
                    return;
                }
            }

            if (result.ReplyPackageResult == ReplyPackageResult.NoScreenInfo)
            {
                //提示当前配置错误，请显配置显示屏
                string messageBeginning;
                if (!CustomTransform.GetLanguageString("ScreenInfoError", _hsLangTable, out messageBeginning))
                {
                    messageBeginning = "当前屏体配置错误，请配置显示屏！";
                }
                ShowCustomMessage(ParentForm, messageBeginning, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            // Failure path: both lists are emptied and the update flag reset before refreshing, so
            // RefreshUINew falls into its no-screen branch.
            _bClickUpdata = false;
            _oldDisplayList.Clear();
            _ledDisplayList.Clear();
            SystemLogCtrl.Info("回包失败");
            RefreshUI();

            // NoScreenInfo has already shown its own message above; every other failure result
            // shows this one after the UI refresh.
            if (result.ReplyPackageResult != ReplyPackageResult.NoScreenInfo)
            {
                string messageBeginning;
                if (!CustomTransform.GetLanguageString("FaultToGetScreenInfo", _hsLangTable, out messageBeginning))
                {
                    messageBeginning = "当前没有屏体信息，请配置显示屏！";
                }
                ShowCustomMessage(ParentForm, messageBeginning, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// show custom message
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="sMsg"></param>
        /// <param name="sTitle"></param>
        /// <param name="Button"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        private DialogResult ShowCustomMessage(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            DialogResult dialogResult;
            if (!InvokeRequired)
            {
                dialogResult = CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
            else
            {
                ShowCustomMessageDele _delegate = new ShowCustomMessageDele(ShowCustomMessage);
                // Runs the same method on the UI thread and passes its DialogResult back through
                // Invoke.
                dialogResult = (DialogResult)this.Invoke(_delegate, new object[] { parent, sMsg, sTitle, Button, messageType });
            }
            return dialogResult;
        }

        /// <summary>
        /// 从UI界面中读取屏的信息，并作基本的检测，包括屏的各项配置
        /// 及各个箱体组成的箱体信息
        /// </summary>
        /// <param name="ledDisplayList">UI中屏信息的列表</param>
        /// <returns>是否检测成功</returns>
        private bool GetLedDisplayInfoFromUI(ref List<ILEDDisplayInfo> ledDisplayList)
        {
            if (ledDisplayList == null)
            {
                return false;
            }
            ledDisplayList.Clear();
            for (int i = 0; i < _ledScreenList.Count; ++i)
            {
                bool result;
                ILEDDisplayInfo displayInfo = _ledScreenList[i].GetLedDisplayInfoAndSend(out result);
                if (!result)
                {
                    return false;
                }
                else
                {
                    if (CheckScrReduInfoConflict(i, displayInfo))
                    {
                        return false;
                    }
                    ledDisplayList.Add(displayInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// The list is cleared first; on any false return it holds only the screens gathered up to
        /// the failure.
        /// </summary>
        private bool GetLedDisplayInfoFromUIAndSend(ref List<ILEDDisplayInfo> ledDisplayList)
        {
            if (ledDisplayList == null)
            {
                return false;
            }
            ledDisplayList.Clear();

            //检查扫描板定制的箱体孔位信息并自动修正
            if (IsNeedCorrectDefineScannerRegionInfo())
            {
                // These MCTRL models in LVDS blank mode, and all MRV400/412/416 cards, cannot have
                // receiving-card positions left blank automatically, so configuring stops with an
                // error asking for source-blank cabinets.
                if ((((_hwDeviceType == NSCardType.MCTRL300) ||
                    (_hwDeviceType == NSCardType.NS_MCTRL600) ||
                    (_hwDeviceType == NSCardType.NS_MCTRLR5PRO) ||
                    (_hwDeviceType == NSCardType.NS_MCTRLR5S) ||
                    (_hwDeviceType == NSCardType.NS_MCTRLR5SLITE) ||
                    (_hwDeviceType == NSCardType.NS_MCTRLR5X)) &&
                    (((SenderProp.DviSelect == DviSelectMode.TS_LVDS_BLANK_MODE) ||
                    (SenderProp.DviSelect == DviSelectMode.TS_LVDSP_BLANK_MODE)))) ||
                    (_hwDeviceType == NSCardType.NS_MRV400) || (_hwDeviceType == NSCardType.NS_MRV412) || (_hwDeviceType == NSCardType.NS_MRV416))
                {
                    Assistant.Assistant.ShowCustonMessageBox(_hsLangTable, ParentForm, "ScanerIsSetDVIToBLANK", "请将留空箱体设置为源留空箱体!", "",
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return false;
                }

                string message;
                if (!CustomTransform.GetLanguageString("ScanerIsSetToBLANK", _hsLangTable, out message))
                {
                    message = "是否将接收卡位置自动留空？";
                }
                // Declining the prompt cancels the whole send; receiving-card positions are
                // blanked only after the user says Yes.
                DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                if (result != DialogResult.Yes)
                {
                    return false;
                }

                CorrectLEDScreenDefineScannerRegionInfo();
            }

            for (int i = 0; i < _ledScreenList.Count; ++i)
            {
                bool result;
                ILEDDisplayInfo displayInfo = _ledScreenList[i].GetLedDisplayInfoAndSend(out result);
                if (!result)
                {
                    return false;
                }
                else
                {
                    if (CheckScrReduInfoConflict(i, displayInfo))
                    {
                        return false;
                    }
                    ledDisplayList.Add(displayInfo);
                }
            }

            return true;
        }

        private bool IsNeedCorrectDefineScannerRegionInfo()
        {
            for (int i = 0; i < _ledScreenList.Count; ++i)
            {
                if (_ledScreenList[i].IsHaveDefineScannerRegion())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The return value is always false and carries no meaning; callers should not test it.
        /// </summary>
        private bool CorrectLEDScreenDefineScannerRegionInfo()
        {
            for (int i = 0; i < _ledScreenList.Count; ++i)
            {
                _ledScreenList[i].CorrectLEDScreenDefineScannerRegionInfo();
            }
            return false;
        }

              

        /// <summary>
        /// 检查屏幕接收卡是否和屏幕所属冗余发送卡冲突
        /// </summary>
        /// <param name="screenIndex"></param>
        /// <param name="displayInfo"></param>
        /// <returns></returns>
        private bool CheckScrReduInfoConflict(int screenIndex, ILEDDisplayInfo displayInfo)
        {
            List<ScreenPortAddrInfo> screenPortAddrInfoList;
            displayInfo.GetScreenPortAddrInfo(out screenPortAddrInfoList);
            for (int i = 0; i < screenPortAddrInfoList.Count; ++i)
            {
                byte senderIndex = screenPortAddrInfoList[i].SenderIndex;
                byte portIndex = screenPortAddrInfoList[i].PortIndex;
                SenderRedundancyInfo info;
                if (CommonCaculator.CheckNetPortForScrCfg(senderIndex, portIndex, SenderReduInfoList, out info) != CommonCaculator.ScrNetPortValidType.Valid)
                {
                    string screenMessage;
                    if (!CustomTransform.GetLanguageString("ScreenText", _hsLangTable, out screenMessage))
                    {
                        screenMessage = "显示屏";
                    }

                    string senderMessage;
                    if (!CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out senderMessage))
                    {
                        senderMessage = "发送卡";
                    }

                    string netPortMessage;
                    if (!CustomTransform.GetLanguageString("NetPortIndex", _hsLangTable, out netPortMessage))
                    {
                        netPortMessage = "网口";
                    }

                    string messageEnding;
                    if (!CustomTransform.GetLanguageString("DevUsedAsSlaveDev", _hsLangTable, out messageEnding))
                    {
                        messageEnding = "已经被配置作为冗余设备的从设备！";
                    }

                    string messageString = screenMessage + ": " + (screenIndex + 1) + ", "
                                           + senderMessage + ": " + (senderIndex + 1) + ", "
                                           + netPortMessage + ": " + (portIndex + 1) + " " + messageEnding;
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, messageString, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return true;
                }
            }
            return false;
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        private void SendCheckScreenScanBoardCmd(CheckScreenInfo info)
        {
            PackageRequestReadData request =  TGProtocolParser.ReadGamma(_selectedPortName, info.ScanBoardInfo.SenderIndex,
                info.ScanBoardInfo.PortIndex,
                info.ScanBoardInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                CONNECTION_TEST_COMMAND, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        private void SendReadVirtualFrameRateRequest()
        {
            // Frame-rate read and write go to sender index 0 only.
            PackageRequestReadData request = TGProtocolParser.ReadVirtualFrameRate(_selectedPortName, (byte)0 , CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, CONNECTION_READFRAMERATE, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        
        }

        /// <summary>
        /// 为了实现软控虚长功能
        /// </summary>
        /// <param name="iFrameRate"></param>
        private void SendSetVirtualFrameRateRequest(int iFrameRate)
        {
            PackageRequestWriteData request = TGProtocolParser.SetVirtualFrameRate(_selectedPortName, (byte)0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, CONNECTION_SETFRAMERATE, false, iFrameRate, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }
#endif

        private void ShowCheckingScreenProcess(CheckScreenInfo info)
        {
            if (!InvokeRequired)
            {
                // The progress form is created again once it is disposed, and the exit handler is
                // attached only on creation, so it is never added twice.
                if (_processForm == null ||
                    _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                    _processForm.ExitEvent += new EventHandler(CheckingScreenProcess_ExitEvent);
                }

                _processForm.IsShowCancelButton = true;
                string messageBeginning;
                string messageEnding;
                if (!CustomTransform.GetLanguageString("OnCheckScanner", _hsLangTable, out messageBeginning))
                {
                    messageBeginning = "正在检测接收卡的通信状态,接收卡序号：";
                }
                if (!CustomTransform.GetLanguageString("UserWaitMsg", _hsLangTable, out messageEnding))
                {
                    messageEnding = "请稍后......";
                }

                // Numbers shown are 1-based: an MCTRL661 shows only ConnectIndex+1, others show
                // (sender+1, port+1, connect+1), e.g. "(1,2,5)" for indexes 0,1,4.
                if (_hwDeviceType == NSCardType.NS_MCTRL661) // 如果是多台x86，则串口号后加的从0开始的连接序号
                    _processForm.ProcessText = messageBeginning + (info.ScanBoardInfo.ConnectIndex + 1) + "\n" + messageEnding;
                else
                    // 否则，串口号后加上(sender序号, port序号, connect序号)，且从0开始
                    _processForm.ProcessText = messageBeginning + "(" + (info.ScanBoardInfo.SenderIndex + 1) +
                                           "," + (info.ScanBoardInfo.PortIndex + 1) + "," +
                                               (info.ScanBoardInfo.ConnectIndex + 1) + ")，" + messageEnding;
                // ShowDialog blocks this thread until the form closes, so later calls only update
                // the text of the form already open.
                if (!_processForm.Visible)
                {
                    _processForm.ShowDialog();
                }
            }
            else
            {
                ShowCheckingScreenProcessDele _delegate = new ShowCheckingScreenProcessDele(ShowCheckingScreenProcess);
                this.Invoke(_delegate, new object[] { info });
            }
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        private void CheckingScreenProcess_ExitEvent(object sender, EventArgs e)
        {
            // Cancelling sets the flag the checking loop reads and closes the form.
            _isCancelChecking = true;
            CloseProcessForm();
        }
#endif

        //检查所有屏幕信息，发送卡对应冗余的设备存在，才可以执行配置
        private bool CheckReduSenderExist(List<ILEDDisplayInfo> ledDisplayInfoList,
            List<SenderRedundancyInfo> senderReduInfoList, out string errMsg)
        {
            // Sender count is read under the proxy's equipment lock and stays 0 unless the
            // selected device is a system controller, so then every configured redundant sender
            // counts as missing.
            errMsg = "";
            int senderCount = 0;
            // 获取发送卡个数
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    ushort moduleId = (_serverProxy.EquipmentTable[_selectedPortName]).ModuleID;
                    NSCardType hwDevceType = CustomTransform.ModelIdToNSCarType(moduleId);
                    if (CustomTransform.IsSystemController(moduleId))
                    {
                        senderCount = (_serverProxy.EquipmentTable[_selectedPortName]).EquipTypeCount; //发送卡个数
                    }
                }

            }
            for (int i = 0; i < ledDisplayInfoList.Count; ++i)
            {
                List<ScreenPortAddrInfo> screenPortAddrInfoList;
                ledDisplayInfoList[i].GetScreenPortAddrInfo(out screenPortAddrInfoList);
                for (int j = 0; j < screenPortAddrInfoList.Count; ++j)
                {
                    byte reduSenderIndex;
                    // A slave sender index at or above the number of connected senders means the
                    // redundant device is absent; with 2 senders, slave index 2 fails and is
                    // reported as sender 3.
                    if (IsReduContainSender(screenPortAddrInfoList[j].SenderIndex, senderReduInfoList, out reduSenderIndex) &&
                        reduSenderIndex >= senderCount)
                    {
                        string errorMessage = "";
                        string screenMessage;
                        if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out screenMessage))
                        {
                            screenMessage = "屏";
                        }
                        string messageBeginning;
                        if (!CustomTransform.GetLanguageString("ReduEquipmentNoExist", _hsLangTable, out messageBeginning))
                        {
                            messageBeginning = "冗余设备未连接，请连接冗余设备或者删除该显示屏的冗余信息！";
                        }
                        string messageReduSender;
                        if (!CustomTransform.GetLanguageString("ReduSenderNoExist", _hsLangTable, out messageReduSender))
                        {
                            messageReduSender = "冗余发送卡序号为：";
                        }
                        errorMessage = screenMessage + (i + 1) + ": " + messageBeginning + "\r\n";
                        errorMessage += "(" + messageReduSender + (reduSenderIndex + 1) + ")";
                        errMsg = errorMessage;
                        return false;
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// Returns the slave sender of the first redundancy entry whose master matches; slaveSender
        /// stays 0 when none is found, so the bool result must be checked.
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        public bool IsReduContainSender(byte masterSender, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender)
        {
            slaveSender = 0;
            SenderRedundancyInfo findInfo = reduInfoList.Find((SenderRedundancyInfo temp) =>
            {
                if (temp.MasterSenderIndex == masterSender)
                    return true;
                else
                    return false;
            });
            if (null != findInfo)
            {
                slaveSender = findInfo.SlaveSenderIndex;
                return true;
            }
            return false;
        }
#endif
        #endregion

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        private void UC_LEDScreen_Multiply_Load(object sender, EventArgs e)
        {
            // Without graphics DVI info the load does nothing, leaving the mapping and calculator
            // unset.
            if (_graphicsDviInf == null)
            {
                return;
            }
            InitMapping();
            VisibK16(IsSupportLoad());
            _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
        }
#endif

        #region 更新语言资源
        /// <summary>
        /// 更新语言过程
        /// </summary>
        /// <param name="langFileName">语言包资源文件</param>
        /// <param name="proxyLangName">语言包资源文件</param>
        /// <returns>更新语言情况</returns>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            if (!InvokeRequired)
            {
                // 更新窗体
                if (this.ParentForm != null)
                {
                    MultiLanguageUtils.UpdateLanguage(langFileName, this.ParentForm);
                }
                // 读取语言
                MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
                MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);

                bool ret = true;
                for (int i = 0; i < _ledScreenList.Count; ++i)
                {
                    if (!_ledScreenList[i].UpdateLanguage(langFileName, proxyLangName))
                    {
                        ret = false;
                    }
                }
                string messageBeginning;
                if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out messageBeginning))
                {
                    messageBeginning = "屏";
                }
                // Tab titles are rebuilt from position, so after tabs are removed they stay
                // numbered 1..n.
                for (int i = 0; i < tabControl_LEDDisplay.TabPages.Count; i++)
                {
                    tabControl_LEDDisplay.TabPages[i].Text = messageBeginning + (i + 1);
                }
                return ret;
            }
            else
            {
                UpdateLanguageDele _delegate = new UpdateLanguageDele(UpdateLanguage);
                return (bool)this.Invoke(_delegate, new object[] { langFileName, proxyLangName });
            }
        }
#endif

        #endregion

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        public void ClearScreen()
        {
            if (!InvokeRequired)
            {
                _ledScreenList.Clear();

                _ledDisplayList.Clear();
                _oldDisplayList.Clear();

                // Counting down to 1 removes every tab but the first, which hosts the "no screen"
                // label.
                for (int i = tabControl_LEDDisplay.TabPages.Count - 1; i > 0; i--)
                {
                    tabControl_LEDDisplay.TabPages.RemoveAt(i);
                }

                 
                _bClickUpdata = false;
                SystemLogCtrl.Info("清除屏体");
                RefreshUI();
                // Listeners get the emptied _oldDisplayList, which signals that no screen is
                // configured.
                OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(_oldDisplayList, true, _selectedPortName));
            }
            else
            {
                ClearScreenDele dele = new ClearScreenDele(ClearScreen);
                this.Invoke(dele);
            }
        }
#endif

        /// <summary>
        /// Merges, across all screens except the current one, the largest and smallest connect
        /// index per key; on a tie the later screen's value is taken, which is the same number.
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller (it skips screens without a live control, whose slots are empty, and counts their stored screens)
        private void GetMaxConnectIndex(int currentScreenIndex, out Dictionary<string, int> maxConnectIndexList,
            out Dictionary<string, int> minConnectIndexList)
        {
            maxConnectIndexList = new Dictionary<string, int>();
            Dictionary<string, int> tempMaxConnectIndexList = null;
            minConnectIndexList = new Dictionary<string, int>();
            Dictionary<string, int> tempMinConnectIndexList = null;
            if (_ledScreenList != null)
            {
                var count = _ledScreenList.Count;
                for (int i = 0; i < count; i++)
                {
                    if (currentScreenIndex != i)
                    {
                        _ledScreenList[i].GetMaxAndMinConnectIndexByCurrentScreen(out tempMaxConnectIndexList, out tempMinConnectIndexList);

                        if (tempMaxConnectIndexList != null)
                        {
                            foreach (var key in tempMaxConnectIndexList.Keys)
                            {
                                if (!maxConnectIndexList.ContainsKey(key))
                                {
                                    maxConnectIndexList.Add(key, tempMaxConnectIndexList[key]);
                                }
                                else
                                {
                                    if (tempMaxConnectIndexList[key] >= maxConnectIndexList[key])
                                    {
                                        maxConnectIndexList[key] = tempMaxConnectIndexList[key];
                                    }
                                }
                     
                            }
                        }
                        if (tempMinConnectIndexList != null)
                        {
                            foreach (var key in tempMinConnectIndexList.Keys)
                            {
                                if (!minConnectIndexList.ContainsKey(key))
                                {
                                    minConnectIndexList.Add(key, tempMinConnectIndexList[key]);
                                }
                                else
                                {
                                    if (tempMinConnectIndexList[key] <= minConnectIndexList[key])
                                    {
                                        minConnectIndexList[key] = tempMinConnectIndexList[key];
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
#endif
        /// <summary>
        /// 更新按钮单击事件
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.cs holds fuller
        private void crystalButton_Update_Click(object sender, EventArgs e)
        {
            _bClickUpdata = true;

            SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("_bClickUpdata：true");
            // The combo items are the screen counts as text, so the chosen item is parsed straight
            // into the number of screens to build.
            int count = int.Parse(comboBox_LEDDisplayCount.SelectedItem.ToString());
            UpdateLEDDisplayInfo(count);
            UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
        }
#endif

        void ThreadSendResult(object sender, ThreadSendResultChangedEventArgs args)
        {
            SystemLogCtrl.Info(string.Format("结果：{0}；内容：{1}", args.ResultStatus, args.ResultData));
        }
    }
}
