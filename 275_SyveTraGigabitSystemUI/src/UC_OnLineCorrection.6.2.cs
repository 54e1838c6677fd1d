/*
 * Writes correction coefficients to LED screen hardware on a worker thread, reacts to
 * correction-protocol events, and loads and sends scan-board configuration. Most methods resolve
 * ports and senders from the shared _screenOperationMode, _currentScreenIndex, _selectedPortName,
 * _ledDisplayList and _phyDisplayInfoList, so those must be set before any event or upload
 * arrives. UI helpers check InvokeRequired and re-invoke themselves through a delegate, which lets
 * the upload thread and protocol callbacks report to the log list and forms.
 * LoadComScanBdConfigFile fills _binByteData, and SendComScanBdFile sends it, so the load has to
 * run first. Reading coefficients for an area converts the selected wall rectangle into one
 * board-local rectangle per intersecting scan board.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.IO;
using SyveTra.GigabitSystem.Log;
using SyveTra.CorrectionProtocol;
using SyveTra.Correction;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common.Chip;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using System.Threading.Tasks;
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region Function

        /// <summary>
        /// 写系数的线程回调方法
        /// </summary>
        /// <param name="state">写系数的条件</param>
        private void WriteCoefficientCallBack(object state)
        {
            // Used as a thread callback, so the control may already be closing. The upload is then
            // reported as failed and _writeCoffThread is cleared without touching any hardware.
            if ((this == null || Disposing || IsDisposed))
            {
                _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.UploadFailed);
                _writeCoffThread = null;
                return;
            }
            try
            {
                // In asynchronous mode a lock switch command with false is sent for every physical
                // display before any coefficient is written. The first display that fails aborts
                // the whole write with SendDeviceParamsError, so nothing is uploaded.
                if (_screenOperationMode == ScreenOperationMode.Asynchronous)
                {
                    //关亮度模式亮度关掉
                    bool bRet = false;
                    foreach (PhysicalDisplayInfo item in _phyDisplayInfoList)
                    {
                        bRet = _coefManger.SendAllScreenLockSwitchCmd(false, 0, item.LedInfoDic);
                        if (!bRet)
                        { 
                            SystemLogCtrl.Info("Can not SendAllScreenLockSwitchCmd");
                             _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.SendDeviceParamsError);
                            _writeCoffThread = null;
                            return;
                        }
                    }
                }
                // Raised only after the asynchronous lock step has succeeded, so listeners are
                // never told about an upload that was rejected at that step.
                OnBeginUploadCoefsEvent(this, new EventArgs());
                // state must be an UploadCoefsParamsters. Any other type throws
                // InvalidCastException, which the catch below turns into UploadFailed.
                UploadCoefsParamsters parm = (UploadCoefsParamsters)state;
                // count is a countdown used to find the last item. With 3 items it becomes 2, 1
                // and 0, so only the third item sets _isLastUpdateData. With an empty list the
                // loop never runs and the flag stays false.
                int count = parm.WriteCoefsInfos.Count;
                _isLastUpdateData = false;
                // Both flags are reset before each run. _isUpdateDataError is checked after every
                // item so that one failed item stops the rest.
                _isUpdateDataError = false;
                foreach (UpdateCoefParams item in parm.WriteCoefsInfos)
                {
                    count--;
                    //异步模式实时显示上传系数信息
                    if (_screenOperationMode == ScreenOperationMode.Asynchronous)
                    {
                        String msg = string.Empty;
                        Rectangle rect = new Rectangle(item.LedInfo.GetScreenPosition(), item.LedInfo.GetScreenSize());
                        // Only the first WriteCoefInfo entry is shown in the progress line. An
                        // empty WriteCoefInfo list throws here and ends the run through the catch
                        // with UploadFailed.
                        Rectangle rect2 = new Rectangle(item.WriteCoefInfo[0].areaRect.Location, item.WriteCoefInfo[0].areaRect.Size);
                        msg = string.Format("{0}\n{1}", Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + rect.ToString(), rect2.ToString());
                        UpdateRecv(msg);
                    }
                    if (count == 0)
                    {
                        _isLastUpdateData = true;
                    }
                    // Each item carries its own port, so whichever uploaders exist are pointed at
                    // it before the upload. A null uploader is skipped.
                    if (_dviUploader != null)
                    {
                        _dviUploader.SelectedPortName = item.CommPort;
                    }
                    if (_serUploader != null)
                    {
                        _serUploader.SelectedPortName = item.CommPort;
                    }

                    if (parm.UploadCoefsModeType == UploadCoefsMode.DVIUpload)
                    {
                        Dictionary<string, List<ScreenPortAddrInfo>> dicpa = null;
                        // The DVI path resolves the port addresses for the current screen on every
                        // item. An IndexOut result or an empty dictionary aborts the whole write
                        // with ScreenInfoFailed, and the remaining items are not sent.
                        ScreenGetPortEnum ret = CommonMethod.ScreenPortProcess(_screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList, out dicpa);
                        if (ret == ScreenGetPortEnum.IndexOut || dicpa.Count == 0)
                        {
                            SystemLogCtrl.Info(string.Format("ScreenGetPortEnum:{0}", ret));
                            _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.ScreenInfoFailed);
                            _writeCoffThread = null;
                            return;
                        }
                        else
                        {
                            _dviUploader.IsUseExtendScreen = BoolCurScreen;
                            // This branch does not wait after StartUpload. The serial branch below
                            // does wait on _autoUploading before the next item is started.
                            _dviUploader.StartUpload(_screenOperationMode, item.LedInfo, dicpa, _currentScreenIndex, item.WriteCoefInfo, parm.CoefType);
                        }
                    }
                    else if (parm.UploadCoefsModeType == UploadCoefsMode.SerialPortUpload)
                    {
                        // The event is reset before the upload starts, so a signal left over from
                        // the previous item cannot release WaitOne early. WaitOne then blocks this
                        // thread until the event is set again, which keeps serial items strictly
                        // one at a time.
                        _autoUploading.Reset();
                        _serUploader.StartUpload(parm.CoefType, item.LedInfo, _currentScreenIndex, item.WriteCoefInfo);
                        _autoUploading.WaitOne();
                    }
                    // A break still falls through to the port restore and the thread reset below,
                    // the same as a normal finish.
                    if (_isUpdateDataError)
                        break;
                }
                // The loop switched the uploaders to each item's port. This line re-applies
                // _selectedPortName through the SelectedPortName property afterwards.
                this.SelectedPortName = _selectedPortName;   //恢复端口号
                // The thread reference is also cleared on the normal path, so every exit of this
                // method leaves _writeCoffThread null.
                _writeCoffThread = null;

            }
            catch (Exception ex)
            {
                // Any exception gets the same treatment: UploadFailed is reported, the thread
                // reference is cleared, and only the message is logged, without the stack trace.
                _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.UploadFailed);
                _writeCoffThread = null;
                SystemLogCtrl.Error(ex.Message);
            }
        }
        /// <summary>
        /// 重绘写系数显示窗体
        /// </summary>
        /// <param name="bmp">背景位图</param>
        private void RePaintWriteCoefficientFrm(Bitmap bmp)
        {
            // On the UI thread the colour-zone form is hidden and the previous background is
            // disposed before being replaced. The new background is a clone, so the caller keeps
            // ownership of bmp and may dispose it.
            if (this.InvokeRequired == false)
            {
                _colorZoneFrm.Hide();
                if (_writeCoefficientFrm.BackgroundImage != null)
                {
                    _writeCoefficientFrm.BackgroundImage.Dispose();
                }
                _writeCoefficientFrm.BackgroundImage = (Bitmap)bmp.Clone();
            }
            else
            {
                try
                {
                    // From other threads the method calls itself synchronously through Invoke.
                    // Exceptions from Invoke, such as a missing window handle, are swallowed so
                    // the calling thread carries on.
                    RePaintWriteCoefficientFrmDele p = new RePaintWriteCoefficientFrmDele(RePaintWriteCoefficientFrm);
                    this.Invoke(p, new object[] { bmp });
                }
                catch { }
            }
        }
        /// <summary>
        /// 显示和隐藏写系数窗体
        /// </summary>
        /// <param name="bShow">状态</param>
        /// <param name="frmPosition">写系数窗体位置</param>
        /// <param name="frmSize">写系数窗体大小</param>
        private void ShowCoefficientForm(bool bShow, Point frmPosition, Size frmSize)
        {
            // Returns silently on a disposing control instead of reporting an error.
            if ((this == null || Disposing || IsDisposed))
            {
                return;
            }

            if (this.InvokeRequired == false)
            {
                if (bShow)
                {
                    if (_writeCoefficientFrm.Visible == false)
                    {
                        // Show is called only when the form is hidden, with the parent form as
                        // owner. Position, size and TopMost are then applied on every call, so a
                        // visible form can be moved by calling this again.
                        _writeCoefficientFrm.Show(this.ParentForm);
                    }
                    _writeCoefficientFrm.Location = frmPosition;
                    _writeCoefficientFrm.Size = frmSize;
                    _writeCoefficientFrm.TopMost = true;
                }
                else
                {
                    // Hiding ignores frmPosition and frmSize.
                    _writeCoefficientFrm.Hide();
                }
            }
            else
            {
                try
                {
                    ShowCoefficientFormDele p = new ShowCoefficientFormDele(ShowCoefficientForm);
                    this.Invoke(p, new object[] { bShow, frmPosition, frmSize });
                }
                catch { }
            }
        }
        /// <summary>
        /// 显示与设备间的网络交互信息
        /// </summary>
        /// <param name="msg">传送需要显示的信息</param>
        private void UpdateRecv(string msg)
        {
            if (this.InvokeRequired == false)
            {
                // Each message gets a time prefix. Selecting the new last item makes the list
                // scroll to it.
                listBox_communication.Items.Add(DateTime.Now.ToLongTimeString() + "  " + msg);
                listBox_communication.SelectedIndex = listBox_communication.Items.Count - 1;
            }
            else
            {
                try
                {
                    delegateUpdateRecv p = new delegateUpdateRecv(UpdateRecv);
                    this.Invoke(p, new object[] { msg });
                }
                catch { }
            }
        }

        /// <summary>
        /// 显示与设备间的网络交互信息
        /// </summary>
        /// <param name="msg">传送需要显示的信息</param>
        private void UpdateRecv2(string msg)
        {
            if (this.InvokeRequired == false)
            {
                // Overwrites the last line in place instead of appending, for progress that
                // updates one entry. At least one line must already be in the list, for example
                // one added by UpdateRecv.
                listBox_communication.Items[listBox_communication.Items.Count - 1] = DateTime.Now.ToLongTimeString() + "  " + msg;
            }
            else
            {
                try
                {
                    delegateUpdateRecv p = new delegateUpdateRecv(UpdateRecv2);
                    this.Invoke(p, new object[] { msg });
                }
                catch { }
            }
        }
        /// <summary>
        /// 选择着色显示区域的鼠标右键菜单
        /// </summary>
        /// <param name="sender">方法的发送对像</param>
        /// <param name="e">鼠标事件的相关数据</param>
        private void OnColorZoneFrmMouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu. e.Location is relative to the form, so it is
            // converted to screen coordinates, which ContextMenuStrip.Show(Point) expects.
            if (e.Button == MouseButtons.Right)
            {
                Point point = _colorZoneFrm.PointToScreen(e.Location);
                contextMenuStrip_colorZoneMenu.Show(point);
            }
        }

        /// <summary>
        /// 加载扫描板配置文件
        /// </summary>
        /// <param name="openFileName">打开扫描板属性配置文件名</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>true 成功 false 失败</returns>
        private bool LoadScanBdConfigFile(string openFileName, ref ScanBoardProperty scanBdProp)
        {
            // Delegates straight to LoadScanProFile with the same arguments.
            return LoadScanProFile(openFileName, ref scanBdProp);
        }

        /// <summary>
        /// 加载XML配置文件
        /// </summary>
        /// <param name="openFileName">打开扫描板属性配置文件名</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>true 成功 false 失败</returns>
        private bool LoadScanProFile(string openFileName, ref ScanBoardProperty scanBdProp)
        {
            StreamReader sr = null;
            System.Xml.XmlReader xr = null;
            bool ret = false;
            try
            {
                // The serializer is built once and cached in _xmls. The extra types from
                // ChipDataMaker let derived property types inside the file be deserialized.
                if (_xmls == null)
                {
                    _xmls = new System.Xml.Serialization.XmlSerializer(typeof(ScanBoardProperty), ChipDataMaker.GetExtendPropertyTypeArr());
                }
                sr = new StreamReader(openFileName);
                xr = System.Xml.XmlReader.Create(sr);
                // CanDeserialize checks that the root element fits ScanBoardProperty. A mismatch
                // returns false and leaves scanBdProp untouched.
                if (_xmls.CanDeserialize(xr) ==false)
                {
                    ret = false;
                    return ret;
                }
                ScanBoardProperty _scanBdPropertyTmp = (ScanBoardProperty)_xmls.Deserialize(xr);
                ChipType chipType = default(ChipType);
                // When a DriverChipType can be read from the file, it overrides the deserialized
                // value on the standard module. If cabinet properties exist, it also overrides it
                // on every module in the cabinet.
                if (ChipTypeCompatible.GetChipType(openFileName, "DriverChipType", out chipType))
                {
                    _scanBdPropertyTmp.StandardLedModuleProp.DriverChipType = chipType;
                    if (_scanBdPropertyTmp.IrCabinetProp != null)
                    {
                        foreach (var tmpItem in _scanBdPropertyTmp.IrCabinetProp.ModuleListInCabinet)
                        {
                            tmpItem.ModuleProperty.DriverChipType = chipType;
                        }

                    }
                }
                // The loaded values are copied into the caller's object instead of replacing the
                // reference, so holders of scanBdProp see the update. A failed CopyTo returns
                // false.
                if (_scanBdPropertyTmp.CopyTo(scanBdProp) == false)   //拷贝模组属性
                {
                    ret = false;
                    return ret;
                }
                ret = true;
                return ret;
            }
            catch (Exception e)
            {
                // A missing file or malformed XML lands here and is logged with its full text
                // before returning false.
                SystemLogCtrl.Error(e.ToString());
                ret = false;
                return ret;
            }
            finally
            {
                // Runs on every return path, including the early false returns, so the file handle
                // is always released.
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (xr != null)
                {
                    xr.Close();
                }
            }
        }
        /// <summary>
        /// 加载rcfgx文件
        /// </summary>
        /// <param name="fileName">打开bin属性配置文件名</param>
        /// <returns>true 成功，false 失败</returns>
        private bool LoadComScanBdConfigFile(string fileName)
        {
            try
            {
                // Path.GetExtension keeps the dot, and == is case-sensitive, so only the exact
                // lower-case ".rcfgx" is accepted.
                if (Path.GetExtension(fileName) == ".rcfgx")
                {
                    // The extraction folder is deleted recursively first, so files left from an
                    // earlier archive cannot be counted below.
                    string tmpPath = ConstValue.TEMP_FOLDER + @"tmpFile";
                    if (Directory.Exists(tmpPath))
                    {
                        Directory.Delete(tmpPath, true);
                    }
                    if (Nova.Lct.Framework.Common.Helper.FileHelper.UnZip(fileName, tmpPath) == false)
                    {
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("解压rcfgx失败");
                        return false;
                    }
                    string[] outFiles = Directory.GetFiles(tmpPath);
                    // The archive must unpack into exactly two files, an xml and a bin. Any other
                    // count fails.
                    if (outFiles.Length != 2)
                    {
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("解压rcfgx失败，缺少rcfgx或bin文件");
                        return false;
                    }
                    // The extension is whatever follows the last dot. Both file orders are
                    // handled. If neither pairing matches, false is returned.
                    string model = outFiles[0].Substring(outFiles[0].LastIndexOf(".") + 1);
                    string silebin = outFiles[1].Substring(outFiles[1].LastIndexOf(".") + 1);
                    if (model == "xml" && silebin == "bin")
                    {
                        // Only the bin bytes are kept, in _binByteData, where SendComScanBdFile
                        // later reads them. The xml file is not read here.
                        _binByteData = File.ReadAllBytes(outFiles[1]);
                    }
                    else if (model == "bin" && silebin == "xml")
                    {
                        _binByteData = File.ReadAllBytes(outFiles[0]);
                    }
                    else
                    {
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("解压rcfgx失败，缺少rcfgx或bin文件");
                        return false;
                    }
                    return true;
                }
                // A non-rcfgx file returns false and leaves _binByteData as it was.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("载入文件非.rcfgx文件");
                return false;
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(ex.Message + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 发送rcfgx文件
        /// </summary>
        /// <param name="scanBdPos">扫描板位置</param>
        /// <returns>是否发送成功，true 成功 false 失败</returns>
        private bool SendComScanBdFile(string scanBdPos)
        {
            bool sendRet = false;
            int displayModuleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
            string firstSN = _serverProxy.EquipmentTable[_selectedPortName].FirstSenderSN;
            List<ScanBoardPosition> scanPosition = new List<ScanBoardPosition>(); ;
            // scanBdPos has the form sender-port-board. For example, "1-2-15" gives SenderIndex 1,
            // PortIndex 2 and ScanBdIndex 15. Null, an empty string, or any part count other than
            // three targets the broadcast addresses instead. Non-numeric parts, or values too
            // large for byte or ushort, make Parse throw, and this method does not catch it.
            if (string.IsNullOrEmpty(scanBdPos) == false)
            {
                string[] res = scanBdPos.Split('-');
                if (res.Count() == 3)
                {
                    scanPosition.Add(new ScanBoardPosition()
                    {
                        SenderIndex = byte.Parse(res[0]),
                        PortIndex = byte.Parse(res[1]),
                        ScanBdIndex = ushort.Parse(res[2]),
                    });
                }
                else
                {
                    scanPosition.Add(new ScanBoardPosition()
                    {
                        SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                        PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                        ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    });
                }
            }
            else
            {
                scanPosition.Add(new ScanBoardPosition()
                {
                    SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                    PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                    ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                });
            }

            //异步设置
            if (HardwareInfo.HardwareInfoList.IsAsynchronous(displayModuleID) && string.IsNullOrEmpty(firstSN) == false)
            {
                // On asynchronous hardware with a known first sender SN, the player business is
                // locked around the send. The same condition is checked again afterwards, so the
                // unlock pairs with this lock.
                AsyncProgramUpdateHelper.LockedTPlayerBusiness(firstSN, null);
            }

            ScanBoradParamAccessor paramAccessor = new ScanBoradParamAccessor(_serverProxy);
            // Sends the _binByteData filled by LoadComScanBdConfigFile, so that load must have
            // succeeded first.
            sendRet = paramAccessor.SendConfigArray(_selectedPortName, scanPosition, _binByteData, false);

            //异步恢复
            if (HardwareInfo.HardwareInfoList.IsAsynchronous(displayModuleID) && string.IsNullOrEmpty(firstSN) == false)
            {
                AsyncProgramUpdateHelper.UnLockedTPlayerBusiness(firstSN, null);
            }
            //返回结果
            if (sendRet)
            {
                //发送参数成功
                string strRecite = CustomTransform.GetLanguageStringDefault("SendParametersSuccessful", Frm_CorrectionConfig.HsLangTable, "发送参数成功！");
                // The result is also written to the communication list, using a localized text
                // with a built-in default.
                UpdateRecv(strRecite);
            }
            else
            {
                //发送参数失败！
                string strRecite = CustomTransform.GetLanguageStringDefault("SendParametersError", Frm_CorrectionConfig.HsLangTable, "发送参数失败！");
                UpdateRecv(strRecite);
            }
            return sendRet;
        }
        /// <summary>
        /// 读取指定区域的系数
        /// </summary>
        /// <param name="ledDisplayInfoList">所有屏的信息</param>
        /// <param name="screenIndex">当前屏的索引</param>
        /// <param name="rect">读取的区域</param>
        /// <returns>成功true 失败 false</returns>
        private bool ReadCoefsFromHW(List<ILEDDisplayInfo> ledDisplayInfoList, int screenIndex, Rectangle rect)
        {
            // Works in two steps. The selection is first split into per-board areas, and only then
            // read. A false from either step ends the method with false.
            List<ScanBoardSelectedAreaInfo> areaInfoList = new List<ScanBoardSelectedAreaInfo>();
            bool bRet = GetRequestAreaInfoList(ledDisplayInfoList, screenIndex, rect, ref areaInfoList);
            if (bRet == false)
            {
                return false;
            }
            bRet = ReadScannerRectCoef(areaInfoList);
            if (bRet == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 按屏幕区域实现多个底板的Range合并
        /// </summary>
        /// <param name="ledDisplayInfoList">要合并信息</param>
        /// <param name="screenIndex">当前屏索引</param>
        /// <param name="rect">屏的显示区域</param>
        /// <param name="areaInfoList">读后的区域信息</param>
        /// <returns>成功 true；失败 false</returns>
        private bool GetRequestAreaInfoList(List<ILEDDisplayInfo> ledDisplayInfoList, int screenIndex, Rectangle rect, ref List<ScanBoardSelectedAreaInfo> areaInfoList)
        {
            // Only the upper bound of screenIndex is checked, and a null list also returns false.
            if (ledDisplayInfoList == null || screenIndex >= ledDisplayInfoList.Count)
            {
                return false;
            }

            int nCount = ledDisplayInfoList[screenIndex].ScannerCount;//扫描板的数量
            Point screenLoc = ledDisplayInfoList[screenIndex].GetScreenPosition();
            for (int i = 0; i < nCount; i++)
            {
                ScanBoardRegionInfo scanBdRegionInfo = ledDisplayInfoList[screenIndex][i];
                //扫描板相对墙面的坐标
                Point scanBdPt = new Point(scanBdRegionInfo.X - screenLoc.X, scanBdRegionInfo.Y - screenLoc.Y);
                //扫描板相对墙面的像素区域
                Rectangle scanBdRect = new Rectangle(scanBdPt.X, scanBdPt.Y, (int)scanBdRegionInfo.Width, (int)scanBdRegionInfo.Height);
                // Worked example: screen at (100,50) and board at (164,50), 64x64, give scanBdPt
                // (64,0). A selection of (80,10,100,20) intersects to (80,10,48,20), which becomes
                // the board-local rectangle (16,10,48,20). Boards that do not intersect are
                // skipped.
                if (scanBdRect.IntersectsWith(rect))
                {
                    scanBdRect.Intersect(rect);
                    //计算所选矩形框在扫描板上坐标的矩形 
                    scanBdRect = new Rectangle(scanBdRect.X - scanBdPt.X, scanBdRect.Y - scanBdPt.Y, scanBdRect.Width, scanBdRect.Height);
                    List<Rectangle> rectList = new List<Rectangle>();
                    rectList.Add(scanBdRect);
                    ScanBoardSelectedAreaInfo saInfo = new ScanBoardSelectedAreaInfo(scanBdRegionInfo, rectList, scanBdPt);
                    areaInfoList.Add(saInfo);
                }
            }
            // Returns true even if no board intersects. The caller then reads with an empty area
            // list.
            return true;
        }
        /// <summary>
        /// 请求的坐标系数的列排序
        /// </summary>
        /// <param name="first">坐标</param>
        /// <param name="second">坐标</param>
        /// <returns>大于返回 1；等于返回 0:小于返回 -1 </returns>
        private int RequestCoefsSoft(PixelCoefsMatrixInfo first, PixelCoefsMatrixInfo second)
        {
            // Row-major order, suitable for List.Sort: Y is compared first and X only on a tie, so
            // (5,1) sorts before (0,2).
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
                return 0;
            }
        }
        /// <summary>
        /// 检查是否是非法的请求区域
        /// </summary>
        /// <param name="begPixelCol">起始列</param>
        /// <param name="begPixelRow">起始行</param>
        /// <param name="endPixelCol">结束列</param>
        /// <param name="endPixelRow">结束行</param>
        /// <returns></returns>
        private bool CheckRequsetAreaValid(int begPixelCol, int begPixelRow, int endPixelCol, int endPixelRow, int screenIndex)
        {
            // The screenIndex bound is checked first, then coordinate order. Begin values greater
            // than end values are rejected.
            if (_ledDisplayList == null || _ledDisplayList.Count <= screenIndex)
            {
                return false;
            }
            if (begPixelCol > endPixelCol || begPixelRow > endPixelRow)
            {
                return false;
            }
            Rectangle screenRect = CommonMethod.GetScreenRectangle(_screenOperationMode, screenIndex, _ledDisplayList, _phyDisplayInfoList);//每面屏的矩形边界  画布原始分辨率 
            // End coordinates are inclusive. Columns 0 to 9 give a width of 10. Contains requires
            // the whole requested area to lie inside the screen rectangle.
            Rectangle rectRead = new Rectangle(begPixelCol, begPixelRow, endPixelCol - begPixelCol + 1, endPixelRow - begPixelRow + 1);
            return screenRect.Contains(rectRead);
        }

        /// <summary> 
        /// 更新系数更新方式   
        /// </summary>
        /// <param name="mode"></param>
        private void UpdateCoefsUploadMode(UploadCoefsMode mode)
        {
            if (this.InvokeRequired == false)
            {
                // _uploadMode is only ever written on the UI thread. Other threads are routed here
                // through Invoke.
                _uploadMode = mode;
            }
            else
            {
                try
                {
                    UpdateCoefsUploadModeDele p = new UpdateCoefsUploadModeDele(UpdateCoefsUploadMode);
                    this.Invoke(p, new object[] { mode });
                }
                catch { }
            }
        }

        /// <summary>
        /// 以太网连接通知方法
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">空类</param>
        private void NetConnectedNotify(object sender, EventArgs e)
        {
            // The notify helpers forward the sender and args unchanged. The null check means
            // nothing happens when no handler is attached.
            if (NetConnectedEvent != null)
            {
                NetConnectedEvent(sender, e);
            }
        }

        /// <summary>
        /// 以太网连接断开通知方法
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">空类</param>
        private void NetDisconnectedNotify(object sender, EventArgs e)
        {
            if (NetDisconnectedEvent != null)
            {
                NetDisconnectedEvent(sender, e);
            }
        }

        /// <summary>
        /// 准备切换校正参数通知
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">空类</param>
        private void SwitchStateChangingNotify(object sender, SwitchStateChangingEventArgs e)
        {
            if (SwitchStateChangingEvent != null)
            {
                SwitchStateChangingEvent(sender, e);
            }
        }

        /// <summary>
        /// 屏幕显示方式改变通知方法(改变屏幕显示颜色的接口，外部模块通过此接口告知控制器需要显示什么颜色)
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">屏幕显示方式改变通知方法的事件体数据类</param>
        private void DisplayScreenMethodNotify(object sender, DisplayScreenMethodEventArgs e)
        {
            if (DisplayScreenMethodEvent != null)
            {
                DisplayScreenMethodEvent(sender, e);
            }
        }

        /// <summary>
        /// 屏幕索引改变通知方法
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">屏幕索引改变改变通知方法的事件体数据类</param>
        private void ScreenIndexChangingNotify(object sender, ScreenIndexChangingEventArgs e)
        {
            if (ScreenIndexChangingEvent != null)
            {
                ScreenIndexChangingEvent(sender, e);
            }
        }

        /// <summary>
        /// 写入接收日志
        /// </summary>
        /// <param name="res"></param>
        private void WriteRecvLogToUI(ReplyPackageResult res)
        {
            // The prefix and the fixed name tag the line as a receipt for the
            // set-correction-screen-name command.
            UpdateRecv(RecvInfo + "SetCorrectionScreenName" + ChangeCommuResultToString(res));
        }

        /// <summary>
        /// 写入响应日志
        /// </summary>
        /// <param name="res"></param>
        private void WriteResponseLogToUI(ReplyPackageResult res)
        {
            UpdateRecv(ResponseInfo + "SetCorrectionScreenName" + ChangeCommuResultToString(res));
        }

        /// <summary>
        /// 设置校正屏名称通知方法
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">设置校正屏名称通知方法的事件体数据类</param>
        private void OnSetCorrectionScreenNameEvent(object sender, SetCorrectionScreenNameEventArgs e)
        {
            // Every receipt is logged. Only a Success result is processed further; otherwise no
            // response line is written.
            WriteRecvLogToUI(e.EventRes);
            if (e.EventRes == ReplyPackageResult.Success)
            {
                string recvStr = Frm_CorrectionConfig.GetLanguageInfo("SetCorrScreenName") + e.CorrectionScreenName;
                UpdateRecv(recvStr);
                // Only asynchronous mode is handled. The name is matched case-insensitively
                // against PhysicalScreenName. A miss sets ParameterError and reports the screen
                // count, while synchronous mode sets ParameterError with no message. e.EventRes is
                // how the result goes back to the caller.
                if (_screenOperationMode == ScreenOperationMode.Asynchronous)
                {
                    int correctionScreenIndex = _phyDisplayInfoList.FindIndex(a => string.Compare(e.CorrectionScreenName, a.PhysicalScreenName, true) == 0);
                    if (correctionScreenIndex <= -1)
                    {
                        e.EventRes = ReplyPackageResult.ParameterError;
                        recvStr = Frm_CorrectionConfig.GetLanguageInfo("SetCorrScreenIndexOut") + _phyDisplayInfoList.Count.ToString();
                        UpdateRecv(recvStr);
                        return;
                    }
                    else
                    {
                        _currentScreenIndex = correctionScreenIndex;
                    }
                }
                else
                {
                    e.EventRes = ReplyPackageResult.ParameterError;
                    return;
                }
                // Correction is exited on all screens before the new screen is entered. Without a
                // new connection the screen is entered at once and shown black. Otherwise the
                // entry in _lastInfoList is only marked for later.
                AllExitCorrection(SetGammaType.SetGamma_ExitLast);
                if (_whetherConnectNew == false)
                {
                    EnterCorretion(_currentScreenIndex);
                    ShowScreenByScreenInfo(true, Color.Black);
                }
                else
                {
                    _lastInfoList[_currentScreenIndex].IsEnterCorrenct = true; 
                }
                // Listeners learn the new index before Success is set and the response is logged.
                ScreenIndexChangingNotify(this, new ScreenIndexChangingEventArgs(_currentScreenIndex));
                e.EventRes = ReplyPackageResult.Success;
                WriteResponseLogToUI(e.EventRes);
            }
        }

        /// <summary>
        /// 设置屏幕显示方式(同步/异步模式)通知方法
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">设置校正屏名称通知方法的事件体数据类</param>
        private void OnSetCurrentScreenUseModeEvent(object sender, SetCurrentScreenUseModeEventArgs e)
        {
            string recvStr = String.Empty;
            recvStr = Frm_CorrectionConfig.GetLanguageInfo("SetCurrentScreenUseMode") + e.ScreenOperationModeValue.ToString();
            UpdateRecv(recvStr);
            byte packId = 0;
            // The previous mode is recorded even when it does not change. An unchanged mode then
            // does nothing further.
            _lastScreenMode = _screenOperationMode;
            if (e.ScreenOperationModeValue == _screenOperationMode)
            {

            }
            else
            {
                // The new mode is stored at once, but the hardware commands and the mode-changing
                // notification run on a Task, so the notification arrives off the UI thread and
                // after this method returns.
                _screenOperationMode = e.ScreenOperationModeValue;
                Task.Factory.StartNew(() =>
                {
                      if (_phyDisplayInfoList != null)
                      {
                          foreach (PhysicalDisplayInfo item in _phyDisplayInfoList)
                          {
                              // The display switch is turned on for every physical display before
                              // the lock switch command is sent for _ScreenInfo.
                              _coefManger.SendAllScreenDisplaySwitchCmd(true, packId, item.LedInfoDic);
                          }
                      }
                      _coefManger.SendAllScreenLockSwitchCmd(false, 0, _ScreenInfo);
                      ScreenOperationModeChangingNotify(this, new ScreenOperationModeChangingEventArgs(_screenOperationMode));
                });
            }
        }
        /// <summary>
        /// 检查是否为显示屏
        /// </summary>
        /// <returns></returns>
        private bool IsHWDisplayScreen()
        {
            //获取指定屏的所有发向端
            Dictionary<string, List<byte>> dic = CommonMethod.GetScreenSenders(_screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList);
            // No senders for the current screen counts as not a display screen.
            if (dic == null || dic.Count == 0)
            {
                return false;
            }
            string tag = "ReadHwDisplayFlag";
            foreach (string com in dic.Keys)
            {
                foreach (byte send in dic[com])
                {
                    // Every sender on every port is queried. A null reply, or a first byte
                    // matching none of the four HWDisplayDefault constants, returns false at once.
                    // True requires all of them to pass.
                    byte[] response = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, com, send,
                        0x12010000, tag);
                    if (response != null)
                    {
                        if (response[0] != HWDisplayDefault1 && response[0] != HWDisplayDefault2 && response[0] != HWDisplayDefault3 && response[0] != HWDisplayDefault4)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// 显示屏通知方法
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="args">显示屏通知方法的事件体数据类</param>
        private void OnNotifyHWDisplayScreenEvent(object sender, NotifyHWDisplayScreenEventArgs args)
        {
            string recvStr = string.Empty;
            recvStr = RecvInfo + "OnNotifyHWDisplayScreenEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(recvStr);
            // Only a Success event is handled. With IsuseDvi set, true is reported without
            // querying the hardware and no response line is logged. Otherwise the hardware is
            // checked, and display data is written only when the check passes.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                bool isHWDisplayScreen = true;
                if (IsuseDvi)
                {
                    _CorrectionTransactor.NotifyReadHwDisplayFlag(true);
                    recvStr = Frm_CorrectionConfig.GetLanguageInfo("NotifyHWDisplayScreen") + isHWDisplayScreen.ToString();
                    UpdateRecv(recvStr);
                }
                else
                {
                    isHWDisplayScreen = IsHWDisplayScreen();
                    if (isHWDisplayScreen)
                    {
                        WriteHwDisplayData();
                    }
                    
                    _CorrectionTransactor.NotifyReadHwDisplayFlag(isHWDisplayScreen);
                    recvStr = Frm_CorrectionConfig.GetLanguageInfo("NotifyHWDisplayScreen") + isHWDisplayScreen.ToString();
                    UpdateRecv(recvStr);
                    recvStr = ResponseInfo + "OnNotifyHWDisplayScreenEvent" + ChangeCommuResultToString(args.EventRes);
                    UpdateRecv(recvStr);
                }
            }
        }
        /// <summary>
        /// 写硬件显示数据
        /// </summary>
        private void WriteHwDisplayData()
        {
            List<ScreenPortAreaInfo> areaInfo = CommonMethod.GetScreen(_screenOperationMode, _currentScreenIndex, _ledDisplayList, _phyDisplayInfoList);
            // The null-conditional makes a null list compare as not greater than zero, so null and
            // empty lists both skip the write.
            if (areaInfo?.Count > 0)
            {
                //发送端列表
                List<byte> senderList = new List<byte>();
                // Collects the distinct sender indices in first-seen order.
                foreach (ScreenPortAreaInfo item in areaInfo)
                {
                    if (senderList.Contains(item.SenderIndex) == false)
                    {
                        senderList.Add(item.SenderIndex);
                    }
                }

                //每个发送端的端口信息
                List<ScreenPortAreaInfo> portInfo = new List<ScreenPortAreaInfo>();
                for (int i = 0; i < senderList?.Count; i++)
                {
                    // One command is sent per sender, carrying only that sender's areas. For
                    // example, areas for senders 0, 0 and 1 give two commands, the first built
                    // from two entries. All are sent on _selectedPortName.
                    portInfo = areaInfo.FindAll(c => c.SenderIndex == senderList[i]);
                    byte[] data = CommonMethod.GetData(portInfo);
                    CorrectionGlobal.CommonSendCommand(_serverProxy, _selectedPortName, DeviceTypes.Cabinet, senderList[i],
                        0, 0,
                        0x12010039,
                        "WriteHwDisplayData"
                        , data);
                }
            }
        }

        /// <summary>
        /// 读DVI连接通知方法
        /// </summary>
        /// <param name="sender">方法的发送对象</param>
        /// <param name="e">DVI连接获取效正通知方法的事件体数据类</param>
        private void OnGetDVIConnectResEvent(object sender, GetDVIConnectResEventArgs e)
        {
            Rectangle rect = e.Rect;
            //获取指定区域的所有发向端
            Dictionary<string, List<byte>> dic = CommonMethod.GetSendersFromScreenWithSpecifArea(rect, _screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList);
            // The shared list in HardwareScreen is created or cleared before the sender check, so
            // a failed lookup still leaves it empty.
            if (HardwareScreen.Instance.CurruntRectDVIRectInfoList == null)
            {
                HardwareScreen.Instance.CurruntRectDVIRectInfoList = new List<SenderDVIRectInfo>();
            }
            else
            {
                HardwareScreen.Instance.CurruntRectDVIRectInfoList.Clear();
            }

            if (dic == null || dic.Count == 0)
            {
                // The failure is returned through e.DVIConnRes rather than a return value.
                e.DVIConnRes = DVIConnectRes.ConnectSenderError;
                return;
            }
            int countCom = dic.Count;
            string tag = "ReadDVIFlag";

            // Earlier connection results are discarded before new reads are issued.
            _dviConnResult.Clear();
            foreach (KeyValuePair<string, List<byte>> pa in dic)
            {
                // Both countdowns reach zero together only at the final sender, so the "_Complate"
                // suffix is added once. For example, with ports holding 2 and 1 senders, only the
                // single sender on the second port gets "ReadDVIFlag_Complate".
                countCom--;
                int senderCount = pa.Value.Count;
                foreach (byte senderIndex in pa.Value)
                {
                    senderCount--;
                    if (countCom == 0 && senderCount == 0)
                    {
                        tag += "_Complate";   //这是最后一个发送端
                    }
                    SystemLogCtrl.Info(string.Format("COM:{0} senderIndex:{1} tag:{2}", pa.Key, senderIndex, tag));
                    ReadDVIFlag(pa.Key, senderIndex, tag);
                }
            }
        }
        /// <summary>
        /// 读DVI标志
        /// </summary>
        /// <param name="commPort">端口</param>
        /// <param name="senderIndex">发送端索引</param>
        /// <param name="tag">标识</param>
        private void ReadDVIFlag(string commPort, byte senderIndex, string tag)
        {
            // Builds a read request with the sender command timeout, the tag, and
            // ReadSenderDviCompleteRequest as the completion callback. The result arrives through
            // that callback instead of a return value, so reads to several senders are sent
            // without waiting for one another.
            Nova.Message.Common.PackageRequestReadData request =
             Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadIsHasDVI(
             commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
             , tag
             , null
             , ReadSenderDviCompleteRequest);
            _serverProxy.SendRequestReadData(request);
        }
        #endregion
    }
}
