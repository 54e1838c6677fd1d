/*
 * Holds the helpers of the online correction control that move work onto the UI thread, load scan
 * board settings, push configuration bytes to scan boards and answer correction commands from the
 * hardware side. LoadComScanBdConfigFile fills _binByteData, and SendComScanBdFile later sends
 * those bytes, so the load must come first. Screen-name and screen-mode commands change
 * _currentScreenIndex and _screenOperationMode, which the display-check and DVI handlers then read
 * to pick their senders. The DVI check fires one asynchronous read per sender. Each reply adds to
 * _dviConnResult and HardwareScreen.Instance, and the reply tagged as last turns the collected
 * results into one connection state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.Chip;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using Nova.Message.Common;
using MultiLayerCorrectionFileOperate;
using Nova.Windows.Forms;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;
using SenderDVIRectInfo = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.SenderDVIRectInfo;
namespace SyveTra.GigabitSystem.UI
{    
    public partial class UC_OnLineCorrection:UC_CorrectionUIBase
    {
        private delegate void ShowCoefficientFormDele(bool bShow, Point frmPosition, Size frmSize);
        /// <summary>
        /// Shows or hides the coefficient window. A call from a worker thread re-invokes itself on
        /// the UI thread, and any exception from Invoke is dropped, so the call just ends with
        /// nothing done.
        /// </summary>
        private void ShowCoefficientForm(bool bShow, Point frmPosition, Size frmSize)
        {
            // Returns early while the control is being torn down, so the window is never shown for
            // a control that is going away.
            if (this == null || this.Disposing || this.IsDisposed)
            {
                return;
            }
            if (!InvokeRequired)
            {
                if (bShow)
                {
                    // The window is shown only when hidden, with ParentForm as owner. Location,
                    // size and TopMost are applied on every call, so calling again on a visible
                    // window just moves and resizes it.
                    if (!_writeCoefficientFrm.Visible)
                        _writeCoefficientFrm.Show(ParentForm);
                    _writeCoefficientFrm.Location = frmPosition;
                    _writeCoefficientFrm.Size = frmSize;
                    _writeCoefficientFrm.TopMost = true;
                }
                else
                    _writeCoefficientFrm.Hide();
            }
            else
            {
                try
                {
                    ShowCoefficientFormDele dele = ShowCoefficientForm;
                    Invoke(dele, bShow, frmPosition, frmSize);
                }
                catch { }
            }
        }
        private delegate void delegateUpdateRecv(string msg);
        /// <summary>
        /// Appends a line stamped with the local time and selects it, so the list scrolls to the
        /// newest message. Invoke blocks the calling thread until the UI thread has added the line.
        /// </summary>
        private void UpdateRecv(string msg)
        {
            if (!this.InvokeRequired)
            {
                listBox_communication.Items.Add(DateTime.Now.ToLongTimeString() + "  " + msg);
                listBox_communication.SelectedIndex = listBox_communication.Items.Count - 1;
            }
            else
            {
                try
                {
                    delegateUpdateRecv del = UpdateRecv;
                    Invoke(del, msg);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Overwrites the last list entry instead of appending, so a running status line can be
        /// updated in place. The list must already hold at least one entry.
        /// </summary>
        private void UpdateRecv2(string msg)
        {
            if (!this.InvokeRequired)
            {
                listBox_communication.Items[listBox_communication.Items.Count - 1] = DateTime.Now.ToLongTimeString() + "  " + msg;
            }
            else
            {
                try
                {
                    delegateUpdateRecv del = UpdateRecv2;
                    Invoke(del, msg);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Only a right click opens the menu. The click point is relative to the color zone form,
        /// so it is converted to screen coordinates first.
        /// </summary>
        private void OnColorZoneFrmMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point mousePos = _colorZoneFrm.PointToScreen(e.Location);
                contextMenuStrip_colorZoneMenu.Show(mousePos);
            }
        }
        private bool LoadScanBdConfigFile(string openFileName, ref ScanBoardProperty scanBdProp)
        {
            return LoadScanProFile(openFileName, ref scanBdProp);
        }
        /// <summary>
        /// Deserializes the XML into a temporary object, patches the driver chip type, then copies
        /// it into the caller's instance through CopyTo. Returns false when the root element does
        /// not match, the copy fails or any exception occurs, and exceptions are logged.
        /// </summary>
        private bool LoadScanProFile(string openFileName, ref ScanBoardProperty scanBdProp)
        {
            StreamReader sr = null;
            XmlReader xmlReader = null;
            bool bSuccess = false;
            try
            {
                // The serializer is created once and cached in _xmls. It is built with the extra
                // types from ChipDataMaker so that the derived property types in the file can be
                // deserialized.
                if (_xmls == null)
                {
                    _xmls = new XmlSerializer(typeof(ScanBoardProperty), ChipDataMaker.GetExtendPropertyTypeArr());
                }
                sr = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(sr);
                if (!_xmls.CanDeserialize(xmlReader))
                {
                    bSuccess = false;
                    return bSuccess;
                }
                ScanBoardProperty scanBdTmp;
                scanBdTmp = (ScanBoardProperty)_xmls.Deserialize(xmlReader);
                ChipType driverChipType;
                // When GetChipType finds a "DriverChipType" value in the file, it overrides the
                // deserialized value on the standard module and on every module of the cabinet, so
                // they all agree.
                if (ChipTypeCompatible.GetChipType(openFileName, "DriverChipType", out driverChipType))
                {
                    scanBdTmp.StandardLedModuleProp.DriverChipType = driverChipType;
                    if (scanBdTmp.IrCabinetProp != null)
                    {
                        foreach (var module in scanBdTmp.IrCabinetProp.ModuleListInCabinet)
                        {
                            module.ModuleProperty.DriverChipType = driverChipType;
                        }
                    }
                }
                // CopyTo fills the caller's object rather than replacing it, which is why
                // scanBdProp is passed by ref but never reassigned.
                if (false == scanBdTmp.CopyTo(scanBdProp))
                {
                    bSuccess = false;
                    return bSuccess;
                }

                bSuccess = true;
                return bSuccess;
            }
            catch (Exception e)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(e.ToString());
                bSuccess = false;
                return bSuccess;
            }
            finally
            {
                // Both readers are closed in finally, so the file is released on success, early
                // return and exception alike.
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }

                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }
        /// <summary>
        /// 把需要传送的串口配置卡文件读入数据
        /// </summary>
        private bool LoadComScanBdConfigFile(string fileName)
        {
            try
            {
                // The extension check is case-sensitive, so only a lowercase ".rcfgx" is accepted.
                // On any failure _binByteData keeps whatever it held before.
                if (Path.GetExtension(fileName) == ".rcfgx")
                {
                    string tmpPath = ConstValue.TEMP_FOLDER + "tmpFile";
                    if (Directory.Exists(tmpPath))
                    {
                        // Leftover files from an earlier unpack are removed first, so the two-file
                        // check below sees only this package.
                        Directory.Delete(tmpPath, true);
                    }
                    if (!global::Nova.SampleFrameWork.Utilities.ZipUtils.UnZip(fileName, tmpPath))
                    {
                        SystemLogCtrl.Info("解压rcfgx失败");
                        return false;
                    }
                    string[] files = Directory.GetFiles(tmpPath);
                    // The package must unpack to exactly two top-level files, one ending in "xml"
                    // and one in "bin". Only the bin bytes are kept; the xml file is not read
                    // here.
                    if (2 != files.Length)
                    {
                        SystemLogCtrl.Info("解压rcfgx失败，缺少rcfgx或bin文件");
                        return false;
                    }
                    // Each extension is the text after the last dot, compared case-sensitively.
                    // For example, files {"a.xml", "a.bin"} match the first branch and files[1] is
                    // read.
                    string file1Extend = files[0].Substring(files[0].LastIndexOf(".") + 1);
                    string file2Extend = files[1].Substring(files[1].LastIndexOf(".") + 1);
                    if (file1Extend == "xml" && file2Extend == "bin")
                    {
                        _binByteData = File.ReadAllBytes(files[1]);
                    }
                    else if (file1Extend == "bin" && file2Extend == "xml")
                    {
                        _binByteData = File.ReadAllBytes(files[0]);
                    }
                    else
                    {
                        SystemLogCtrl.Info("解压rcfgx失败，缺少rcfgx或bin文件");
                        return false;
                    }
                    return true;
                }
                else
                {
                    SystemLogCtrl.Info("载入文件非.rcfgx文件");
                    return false;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(ex.Message + ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// 发送指定串口配置卡数据到终端
        /// </summary>
        /// <param name="scanBdPos">串口扫描板位置信息(发送器序号-端口序号-扫描板序号)</param>
        private bool SendComScanBdFile(string scanBdPos)
        {
            // Sends _binByteData, loaded by LoadComScanBdConfigFile, to one scan board or to all
            // of them, then logs the result in the UI list and returns it.
            bool success = false;
            int iModuleId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
            string fsSn = _serverProxy.EquipmentTable[_selectedPortName].FirstSenderSN;
            List<ScanBoardPosition> scanBoardList = new List<ScanBoardPosition>();
            if (!string.IsNullOrEmpty(scanBdPos))
            {
                // The address must split into three parts. For example, "1-2-15" targets sender 1,
                // port 2, scan board 15. An empty string or any other part count broadcasts to
                // every board. Parts that are not numbers, or sender and port values over 255,
                // make Parse throw, and that exception is not caught here.
                string[] strArr = scanBdPos.Split('-');
                if (strArr.Count() != 3)
                {
                    scanBoardList.Add(new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS });
                }
                else
                {
                    scanBoardList.Add(new ScanBoardPosition() { SenderIndex = byte.Parse(strArr[0]), PortIndex = byte.Parse(strArr[1]), ScanBdIndex = ushort.Parse(strArr[2]) });
                }
            }
            else
            {
                scanBoardList.Add(new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS });
            }

            // On asynchronous hardware that has a first-sender serial number, player activity is
            // locked before the send and unlocked after it.
            if (HardwareInfo.HardwareInfoList.IsAsynchronous(iModuleId) && string.IsNullOrEmpty(fsSn) == false)
            {
                AsyncProgramUpdateHelper.LockedTPlayerBusiness(fsSn, null);
            }
            ScanBoradParamAccessor scanBoradParamAccessor = new ScanBoradParamAccessor(_serverProxy);
            success = scanBoradParamAccessor.SendConfigArray(_selectedPortName, scanBoardList, _binByteData, false);
            if (HardwareInfo.HardwareInfoList.IsAsynchronous(iModuleId) && string.IsNullOrEmpty(fsSn) == false)
            {
                AsyncProgramUpdateHelper.UnLockedTPlayerBusiness(fsSn, null);
            }
            if (success)
            {
                string msg = CustomTransform.GetLanguageStringDefault("SendParametersSuccessful", Frm_CorrectionConfig.HsLangTable, "发送参数成功！");
                UpdateRecv(msg);
            }
            else
            {
                string msg = CustomTransform.GetLanguageStringDefault("SendParametersError", Frm_CorrectionConfig.HsLangTable, "发送参数失败！");
                UpdateRecv(msg);
            }
            return success;
        }
        private bool ReadCoefsFromHW(List<ILEDDisplayInfo> ledDisplayInfoList, int screenIndex, Rectangle rect)
        {
            // 根据当前指定的坐标区域，得到相关扫描板选定的坐标区域
            List<ScanBoardSelectedAreaInfo> areaInfoList = new List<ScanBoardSelectedAreaInfo>();
            // Collects the selected area for each affected scanner, then reads their coefficients,
            // stopping at the first step that fails.
            bool success = GetRequestAreaInfoList(ledDisplayInfoList, screenIndex, rect, ref areaInfoList);
            if (!success) return false;
            success = ReadScannerRectCoef(areaInfoList);
            if (!success) return false;
            return true;
        }
        /// <summary>
        /// Returns false only for a null list or an index past the end. A rectangle that touches no
        /// scanner still returns true and adds nothing. Results are appended to areaInfoList, which
        /// is not cleared first.
        /// </summary>
        private bool GetRequestAreaInfoList(List<ILEDDisplayInfo> ledDisplayInfoList, int screenIndex, Rectangle rect, ref List<ScanBoardSelectedAreaInfo> areaInfoList)
        {
            if (ledDisplayInfoList == null || screenIndex >= ledDisplayInfoList.Count) return false;

            int scannerCount = ledDisplayInfoList[screenIndex].ScannerCount;
            Point screenPos = ledDisplayInfoList[screenIndex].GetScreenPosition();
            for (int i = 0; i < scannerCount; i++)
            {
                ScanBoardRegionInfo regionInfo = ledDisplayInfoList[screenIndex][i];
                // Scanner regions are stored in display coordinates, so each one is first shifted
                // to be relative to the screen origin before it is tested against rect.
                Point absRegionPos = new Point(regionInfo.X - screenPos.X, regionInfo.Y - screenPos.Y);
                Rectangle absRegionRect = new Rectangle(absRegionPos.X, absRegionPos.Y, regionInfo.Width, regionInfo.Height);
                if (absRegionRect.IntersectsWith(rect))
                {
                    // 得到相关选定的较正区域
                    absRegionRect.Intersect(rect);
                    // The overlap is then shifted again into the scanner's own coordinates. For
                    // example, screen at (100,50) and scanner at (228,50), size 128x64, give
                    // region position (128,0). With rect (100,10,100,20) the overlap is
                    // (128,10,72,20), which becomes local (0,10,72,20).
                    absRegionRect = new Rectangle(absRegionRect.X - absRegionPos.X, absRegionRect.Y - absRegionPos.Y, absRegionRect.Width, absRegionRect.Height);
                    List<Rectangle> rectList = new List<Rectangle>();
                    rectList.Add(absRegionRect);
                    ScanBoardSelectedAreaInfo areaInfo = new ScanBoardSelectedAreaInfo(regionInfo, rectList, absRegionPos);
                    areaInfoList.Add(areaInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// Orders pixel coefficient blocks row by row: Y first, then X. For example, (5,2) sorts
        /// before (1,3), and equal X and Y compare as 0.
        /// </summary>
        private int RequestCoefsSoft(PixelCoefsMatrixInfo first, PixelCoefsMatrixInfo second)
        {
            if (first.Y < second.Y)
            {
                return -1;
            }
            else if (first.Y > second.Y)
            {
                return 1;
            }
            else
            {
                if (first.X < second.X)
                {
                    return -1;
                }
                else if (first.X > second.X)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// End column and end row are inclusive, so the width is end minus begin plus one. For
        /// example, columns 0 to 127 give width 128. The request is valid only when it lies wholly
        /// inside the screen rectangle. A missing display list, an index past the end or reversed
        /// bounds return false.
        /// </summary>
        private bool CheckRequsetAreaValid(int begPixelCol, int begPixelRow, int endPixelCol, int endPixelRow, int screenIndex)
        {
            if (_ledDisplayList == null || _ledDisplayList.Count <= screenIndex) return false;

            if (begPixelCol > endPixelCol || begPixelRow > endPixelRow) return false;

            Rectangle screenRegion = CommonMethod.GetScreenRectangle(_screenOperationMode, screenIndex, _ledDisplayList, _phyDisplayInfoList);
            Rectangle requestRegion = new Rectangle(begPixelCol, begPixelRow, endPixelCol - begPixelCol + 1, endPixelRow - begPixelRow + 1);
            return screenRegion.Contains(requestRegion);
        }
        /// <summary>
        /// 根据系数上传模式改变标志量
        /// </summary>
        private delegate void UpdateCoefsUploadModeDele(UploadCoefsMode mode);
        /// <summary>
        /// Writes _uploadMode only on the UI thread. A call from another thread waits on Invoke,
        /// and exceptions from Invoke are dropped.
        /// </summary>
        private void UpdateCoefsUploadMode(UploadCoefsMode mode)
        {
            if (!this.InvokeRequired)
            {
                _uploadMode = mode;
            }
            else
            {
                try
                {
                    UpdateCoefsUploadModeDele updateModeDele = new UpdateCoefsUploadModeDele(UpdateCoefsUploadMode);
                    this.Invoke(updateModeDele, mode);
                }
                catch { }
            }
        }
        /// <summary>
        /// This and the following Notify methods pass internal events straight on to the control's
        /// public events, and do nothing when no handler is attached.
        /// </summary>
        private void NetConnectedNotify(object sender, EventArgs e)
        {
            if (NetConnectedEvent != null)
                NetConnectedEvent(sender, e);
        }
        private void NetDisconnectedNotify(object sender, EventArgs e)
        {
            if (NetDisconnectedEvent != null)
                NetDisconnectedEvent(sender, e);
        }
        private void SwitchStateChangingNotify(object sender, SwitchStateChangingEventArgs e)
        {
            if (this.SwitchStateChangingEvent != null)
                SwitchStateChangingEvent(sender, e);
        }
        private void DisplayScreenMethodNotify(object sender, DisplayScreenMethodEventArgs e)
        {
            if (DisplayScreenMethodEvent != null)
                DisplayScreenMethodEvent(sender, e);
        }
        private void ScreenIndexChangingNotify(object sender, ScreenIndexChangingEventArgs e)
        {
            if (this.ScreenIndexChangingEvent != null)
                ScreenIndexChangingEvent(sender, e);
        }
        /// <summary>
        /// Receive and response log lines share the command name and differ only in their prefix.
        /// </summary>
        private void WriteRecvLogToUI(ReplyPackageResult res)
        {
            UpdateRecv(RecvInfo + "SetCorrectionScreenName" + ChangeCommuResultToString(res));
        }
        private void WriteResponseLogToUI(ReplyPackageResult res)
        {
            UpdateRecv(ResponseInfo + "SetCorrectionScreenName" + ChangeCommuResultToString(res));
        }
        /// <summary>
        /// On a successful request, selects the physical screen whose name matches, ignoring case,
        /// then enters correction on it. The result is written back into e.EventRes so the caller
        /// sees whether it was accepted. A failed incoming result is only logged.
        /// </summary>
        private void OnSetCorrectionScreenNameEvent(object sender, SetCorrectionScreenNameEventArgs e)
        {
            WriteRecvLogToUI(e.EventRes);

            if (e.EventRes == ReplyPackageResult.Success)
            {
                string msg = Frm_CorrectionConfig.GetLanguageInfo("SetCorrScreenName") + e.CorrectionScreenName;
                UpdateRecv(msg);

                // The name is looked up only in single-screen mode. Any other mode, or a name with
                // no match, sets ParameterError and returns before correction state changes. Only
                // the no-match case logs the screen count.
                if (_screenOperationMode == ScreenOperationMode.Single)
                {
                    int sameScreenIndex = _phyDisplayInfoList.FindIndex(a => string.Compare(e.CorrectionScreenName, a.PhysicalScreenName, true) == 0);
                    if (sameScreenIndex <= -1)
                    {
                        e.EventRes = ReplyPackageResult.ParameterError;
                        UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("SetCorrScreenIndexOut") + _phyDisplayInfoList.Count.ToString());
                        return;
                    }
                    else
                    {
                        _currentScreenIndex = sameScreenIndex;
                    }
                }
                else
                {
                    e.EventRes = ReplyPackageResult.ParameterError;
                    return;
                }

                // Correction is left on every screen before the new one is entered, so two screens
                // are never in correction at once.
                AllExitCorrection(SetGammaType.SetGamma_ExitLast);

                // When _whetherConnectNew is set, the screen is only marked for correction in
                // _lastInfoList instead of being entered now.
                if (!_whetherConnectNew)
                {
                    EnterCorretion(_currentScreenIndex);
                    ShowScreenByScreenInfo(true, Color.Black);
                }
                else
                {
                    _lastInfoList[_currentScreenIndex].IsEnterCorrenct = true;
                }

                ScreenIndexChangingNotify(this, new ScreenIndexChangingEventArgs(_currentScreenIndex));
                e.EventRes = ReplyPackageResult.Success;
                WriteResponseLogToUI(e.EventRes);
            }
        }
        /// <summary>
        /// Logs the requested mode and saves the current mode into _lastScreenMode, even when they
        /// are the same. A new mode is applied at once. Opening every display and releasing cabinet
        /// locks then runs on a background task.
        /// </summary>
        private void OnSetCurrentScreenUseModeEvent(object sender, SetCurrentScreenUseModeEventArgs e)
        {
            string msg = string.Empty;

            byte packId = 0;

            msg = Frm_CorrectionConfig.GetLanguageInfo("SetCurrentScreenUseMode") + e.ScreenOperationModeValue.ToString();
            this.UpdateRecv(msg);
            _lastScreenMode = this._screenOperationMode;
            if (e.ScreenOperationModeValue == _screenOperationMode)
                return;

            _screenOperationMode = e.ScreenOperationModeValue;
            //打开所有屏的亮灯，关闭所有锁箱
            Task.Factory.StartNew(() =>
            {
                //打开所有屏幕 

                if (_phyDisplayInfoList != null)
                {
                    foreach (PhysicalDisplayInfo phydis in _phyDisplayInfoList)
                    {
                        _coefManger.SendAllScreenDisplaySwitchCmd(true, packId, phydis.LedInfoDic);
                    }
                }


                //关闭所有智能彩屏箱体锁
                _coefManger.SendAllScreenLockSwitchCmd(false, 0, this._ScreenInfo);

                // This notification is raised from the background task, not the UI thread, so its
                // subscribers must marshal to the UI thread themselves.
                ScreenOperationModeChangingNotify(this, new ScreenOperationModeChangingEventArgs(_screenOperationMode));
            });
        }

        /// <summary>
        /// Reads one byte from every sender of the current screen and returns true only if each
        /// sender replies with one of the four HWDisplayDefault values. The first missing reply or
        /// other value returns false, and a screen with no senders also returns false.
        /// </summary>
        private bool IsHWDisplayScreen()
        {
            Dictionary<string, List<byte>> dicSenderIndex = CommonMethod.GetScreenSenders(_screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList);
            if (dicSenderIndex == null || dicSenderIndex.Count == 0)
                return false;
            string tag = "ReadHwDisplayFlag";
            foreach (string port in dicSenderIndex.Keys)
            {
                SystemLogCtrl.Error("IsHWDisplayScreen >> " + port);
                foreach (var senderIndex in dicSenderIndex[port])
                {
                    byte[] data = CorrectionGlobal.CommonReceiveCommand_Sender(this._serverProxy, port, senderIndex, 0x12010000, tag, 1);


                    if (data != null)
                    {
                        if (data[0] != HWDisplayDefault1 && data[0] != HWDisplayDefault2 && data[0] != HWDisplayDefault3 && data[0] != HWDisplayDefault4)    //不是直显方式
                        {
                            SystemLogCtrl.Error("IsHWDisplayScreen >> " + data[0].ToString());
                            return false;
                        }
                    }
                    else
                    {
                        SystemLogCtrl.Error("IsHWDisplayScreen >> 硬件回包失败 ");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// With DVI in use, success is reported without any hardware read and no response line is
        /// logged. Otherwise the hardware is checked, and display data is written only when the
        /// check passes.
        /// </summary>
        private void OnNotifyHWDisplayScreenEvent(object sender, NotifyHWDisplayScreenEventArgs args)
        {
            string msg = string.Empty;
            msg = RecvInfo + "OnNotifyHWDisplayScreenEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(msg);
            if (args.EventRes == ReplyPackageResult.Success)
            {
                bool res = true;
                if (IsuseDvi)
                {
                    this._CorrectionTransactor.NotifyReadHwDisplayFlag(true);
                    msg = Frm_CorrectionConfig.GetLanguageInfo("NotifyHWDisplayScreen") + res;
                    UpdateRecv(msg);
                }
                else
                {
                    res = IsHWDisplayScreen();

                    if (res)
                    {
                        WriteHwDisplayData();
                    }

                    this._CorrectionTransactor.NotifyReadHwDisplayFlag(res);
                    msg = Frm_CorrectionConfig.GetLanguageInfo("NotifyHWDisplayScreen") + res;
                    UpdateRecv(msg);

                    msg = ResponseInfo + "OnNotifyHWDisplayScreenEvent" + ChangeCommuResultToString(args.EventRes);
                    UpdateRecv(msg);
                }
            }
        }

        /// <summary>
        /// Groups the screen's port areas by sender index, in order of first appearance, and sends
        /// one data block per sender through _selectedPortName. For example, areas with senders 0,
        /// 0, 1 give two sends, holding two and one areas.
        /// </summary>
        private void WriteHwDisplayData()
        {
            List<ScreenPortAreaInfo> lstScreenPortAreaInfo = CommonMethod.GetScreen(_screenOperationMode, _currentScreenIndex, _ledDisplayList, _phyDisplayInfoList);
            if (lstScreenPortAreaInfo != null && lstScreenPortAreaInfo.Count > 0)
            {
                List<byte> senderList = new List<byte>();
                foreach (ScreenPortAreaInfo info in lstScreenPortAreaInfo)
                {
                    if (!senderList.Contains(info.SenderIndex))
                    {
                        senderList.Add(info.SenderIndex);
                    }
                }
                List<ScreenPortAreaInfo> DetaillstScreenPortAreaInfo = new List<ScreenPortAreaInfo>();
                for (int i = 0; i < senderList.Count; i++)
                {
                    DetaillstScreenPortAreaInfo = lstScreenPortAreaInfo.FindAll(c => c.SenderIndex == senderList[i]);
                    byte[] data = CommonMethod.GetData(DetaillstScreenPortAreaInfo);
                    CorrectionGlobal.CommonSendCommand(_serverProxy, _selectedPortName, DeviceTypes.Sender, senderList[i], 0, 0, 0x12010039, "WriteHwDisplayData", data);

                }
            }
        }

        /// <summary>
        /// Starts one asynchronous DVI read per sender in the selected area and returns before any
        /// reply comes back. The overall result is reported later by ReadSenderDviCompleteRequest.
        /// Only the empty case sets e.DVIConnRes here.
        /// </summary>
        private void OnGetDVIConnectResEvent(object sender, GetDVIConnectResEventArgs e)
        {
            Rectangle rectArea = e.Rect;
            Dictionary<string, List<byte>> dicSenderIndex = CommonMethod.GetSendersFromScreenWithSpecifArea(rectArea, _screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList);
            //记录当前选框下对应的发送器dvi连接状况
            if (HardwareScreen.Instance.CurruntRectDVIRectInfoList == null)
            {
                HardwareScreen.Instance.CurruntRectDVIRectInfoList = new List<SenderDVIRectInfo>();
            }
            else
            {
                HardwareScreen.Instance.CurruntRectDVIRectInfoList.Clear();
            }

            if (dicSenderIndex == null || dicSenderIndex.Count == 0)
            {
                e.DVIConnRes = DVIConnectRes._Null;
                return;
            }

            int portCount = dicSenderIndex.Count;
            string tag = "ReadDVIFlag";
            _dviConnResult.Clear();
            foreach (string port in dicSenderIndex.Keys)
            {
                // Both counters reach zero only on the last sender of the last port, so only that
                // request carries the "_Complate" suffix. For example, ports with 3 and 1 senders
                // tag only the single sender of the second port. If the last port's list is empty,
                // no request is tagged.
                portCount--;
                int senderCount = dicSenderIndex[port].Count;
                foreach (var senderIndex in dicSenderIndex[port])
                {
                    senderCount--;
                    if (portCount == 0 && senderCount == 0)
                    {
                        tag = tag + "_Complate";
                    }
                    SystemLogCtrl.Info(string.Format("COM:{0} senderIndex:{1} tag:{2}", port, senderIndex, tag));
                    ReadDVIFlag(port, senderIndex, tag);
                }
            }
        }

        /// <summary>
        /// Sends the read request without waiting. The reply is handled in
        /// ReadSenderDviCompleteRequest.
        /// </summary>
        private void ReadDVIFlag(string commPort, byte senderIndex, string tag)
        {
            PackageRequestReadData readDVIRequest = TGProtocolParser.ReadIsHasDVI(commPort, senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, ReadSenderDviCompleteRequest);
            _serverProxy.SendRequestReadData(readDVIRequest);
        }

        /// <summary>
        /// Each reply adds 2 to _dviConnResult when DVI is present, and 1 when it is absent,
        /// unparsable, or when the package, link or ack code failed. A sender is added to the
        /// shared list only once per port and address.
        /// </summary>
        private void ReadSenderDviCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            SenderDVIRectInfo newInfo = new SenderDVIRectInfo();
            newInfo.ComPort = e.Request.PortName;
            newInfo.SenderIndex = e.Request.DesAddr;
            if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                && e.Request.AckCode == 0x00)
            {
                bool isExsitDVI = false;
                if (TGProtocolParser.ParseIsHasDVI((PackageRequestReadData)e.Request, out isExsitDVI))
                {
                    if (isExsitDVI)
                    {
                        newInfo.isExsitDVI = true;
                        _dviConnResult.Add(2);
                    }
                    else
                    {
                        newInfo.isExsitDVI = false;
                        _dviConnResult.Add(1);
                    }
                }
                else
                {
                    newInfo.isExsitDVI = false;
                    _dviConnResult.Add(1);
                }
            }
            else
            {
                SystemLogCtrl.Info(string.Format("Error!!!e.Request.PackResult：{0}，e.Request.CommResult：{1}，e.Request.AckCode：{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                newInfo.isExsitDVI = false;
                _dviConnResult.Add(1);
            }

            if (HardwareScreen.Instance.CurruntRectDVIRectInfoList != null
                && !HardwareScreen.Instance.CurruntRectDVIRectInfoList.Exists(s => s.ComPort == e.Request.PortName && s.SenderIndex == e.Request.DesAddr))
            {
                HardwareScreen.Instance.CurruntRectDVIRectInfoList.Add(newInfo);
            }

            // The tagged reply summarizes the results recorded so far. Any 2 together with any 1
            // gives _UnConnected, only 2s give _IsConnected, and no 2 gives _Null. For example,
            // [2,1,2] gives _UnConnected and [1,1] gives _Null. The list is then cleared for the
            // next check.
            if (e.Request.Tag == "ReadDVIFlag_Complate")
            {
                //此处判断所有连接于软件的屏幕dvi连接情况
                DVIConnectRes res = DVIConnectRes._Null;
                if (_dviConnResult.FindIndex(a => a == 2) >= 0)
                {
                    if (_dviConnResult.FindIndex(a => a == 1) >= 0)
                    {
                        res = DVIConnectRes._UnConnected;
                    }
                    else
                    {
                        res = DVIConnectRes._IsConnected;
                    }
                }
                _CorrectionTransactor.NotifyDVICONNECTRES(res);
                string msg = string.Empty;
                msg = Frm_CorrectionConfig.GetLanguageInfo("NotifySenderDviState") + res.ToString();
                UpdateRecv(msg);
                _dviConnResult.Clear();
            }

        }
    }
}
