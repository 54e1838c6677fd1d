/*
 * Builds default scan-board settings and the screen-configuration and reload dialogs, and handles
 * the completion callbacks that walk the connected sender ports one at a time. Screen-info and
 * redundancy reads alternate per port in _sysCOMReadList and advance _curReadComIndex. Only after
 * the last port are the per-port dictionaries turned into physical display info and published.
 * Sender-modulation reads follow the same pattern with _curReadModulationIndex, and
 * sender-inherent and HDMI reads alternate over _sysCOMNameList with _curReadSenderIndex. The
 * remaining methods report exceptions through an error-notice dialog and switch the window between
 * hardware, no-hardware and demo modes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.Diagnostics;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using System.Diagnostics;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ProtocolEnum;

using SyveTra.GigabitSystem;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using Nova.Lct.Framework.Common.Config;
using Nova.Lct.Framework.Global;
using Nova.Windows.Forms;
namespace Nova.GigabitController
{
    public partial class FormMain : Form,ILCTFunctionForm
    {
        #region 私有成员函数
        /// <summary>
        /// Fills a ScanBoardProperty in place with a fixed default setup: one 32×16 module with
        /// horizontal data direction, 16-scan, two data groups and 12-bit gray depth. Nothing is
        /// read from hardware or files, and every value is a literal or is derived from another
        /// field set here. The arrays on the object are written in place, so they must already be
        /// allocated. GroupSwapInfo is the exception, since it is replaced at the end.
        /// </summary>
        private void InitScanBDProp(ScanBoardProperty scanBDProp)
        {
            scanBDProp.GammaValue = WM_ACTIVATEAPP;
            // Overall brightness and each colour channel all start at the same value, 120.
            scanBDProp.Brightness = 120;
            scanBDProp.RedBright = 120;
            scanBDProp.GreenBright = 120;
            scanBDProp.BlueBright = 120;
            scanBDProp.VRedBright = 120;
            scanBDProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            scanBDProp.StandardLedModuleProp.ModulePixelCols = 32;
            scanBDProp.StandardLedModuleProp.ModulePixelRows = 16;
            scanBDProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_CommonBase;
            scanBDProp.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            scanBDProp.StandardLedModuleProp.OEPolarity = OEPolarityType.OE_Low;
            scanBDProp.StandardLedModuleProp.DecType = DecodeType.Decode_4812_BDD;
            scanBDProp.StandardLedModuleProp.DataGroup = 2;
            // Identity ordering: entry i holds i, so data group 0 maps to 0, group 1 to 1, and so
            // on across the whole array.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.DataGroupSequence.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.DataGroupSequence[i] = (byte)i;
            }
            scanBDProp.ModuleCols = 1;
            scanBDProp.ModuleRows = 1;
            // With a single module (ModuleCols and ModuleRows are 1), the board size equals the
            // module size: Width becomes 32 and Height 16. These lines copy the module values and
            // do not multiply them by the module counts.
            scanBDProp.Width = scanBDProp.StandardLedModuleProp.ModulePixelCols;
            scanBDProp.Height = scanBDProp.StandardLedModuleProp.ModulePixelRows;
            scanBDProp.PhysicalDataGroupNum = 2;
            scanBDProp.ModCascadeType = ModuleCascadeDiretion.LeftRight;
            // The point table size and the points per driver are both 128, the same value given to
            // ShiftUnitNum and TotalUnitNum below.
            scanBDProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBDProp.PointNumberPerDriver = 128;
            scanBDProp.IsIrRegular = false;
            scanBDProp.LogicalDataGroupNum = 8;
            scanBDProp.DriverFucntion = 0;
            scanBDProp.GrayDepth = 12;
            scanBDProp.GrayMode = GrayModeType.Gray_BL;
            scanBDProp.GrayRealize = GrayRealizeType.Gray_LS;
            scanBDProp.RefNumPerVs = 2;
            scanBDProp.IsLightFrom1stGray = false;
            scanBDProp.GhostRemoveType = GhostRemoveModeType.None;
            scanBDProp.BlankUnitNumPerScan = 15;
            scanBDProp.RowChangePoint = 3;
            scanBDProp.ABCDRollOver = false;
            scanBDProp.GclkNumPerScan = 4096;
            scanBDProp.LightTimeRatio = 100;
            scanBDProp.ShiftUnitNum = 128;
            scanBDProp.TotalUnitNum = 128;
            scanBDProp.LightTime = 5000;
            scanBDProp.DclkUnitCycle = 10;
            scanBDProp.DclkPhase = 6;
            scanBDProp.DclkHigh = 5;
            scanBDProp.CtrlEndPoint = 13;
            scanBDProp.DclkHighRatio = 50;
            scanBDProp.GCLKRate = 10;
            scanBDProp.GCLKPhase = 5;
            scanBDProp.GCLKDuty = 5;
            scanBDProp.SubFields = 4;
            // The four sub-field parts are 5, 5, 5 and 4, one entry for each of the four SubFields
            // set above.
            scanBDProp.SubFieldPart[0] = 5;
            scanBDProp.SubFieldPart[1] = 5;
            scanBDProp.SubFieldPart[2] = 5;
            scanBDProp.SubFieldPart[3] = 4;
            // Every data group is set to control 8 rows.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 8;
            }

            // Splitting on '-' yields 64 tokens that alternate a running number from 0 to 31 with
            // 0, that is 0,0,1,0,2,0,...,31,0.
            string[] strTableData =
                "0-0-1-0-2-0-3-0-4-0-5-0-6-0-7-0-8-0-9-0-10-0-11-0-12-0-13-0-14-0-15-0-16-0-17-0-18-0-19-0-20-0-21-0-22-0-23-0-24-0-25-0-26-0-27-0-28-0-29-0-30-0-31-0"
                    .Split('-');
            for (int i = 0; i < strTableData.Length; i++)
            {
                // Copying stops at the shorter of the token count and PointTableData, so a table
                // shorter than 64 entries is filled only partly and never overrun. byte.Parse
                // accepts every token, since each one is between 0 and 31.
                if (i >= scanBDProp.StandardLedModuleProp.PointTableData.Length)
                {
                    break;
                }

                scanBDProp.StandardLedModuleProp.PointTableData[i] = byte.Parse(strTableData[i]);
            }

            scanBDProp.TotalGclkUnitNumPerScan = 4096;
            scanBDProp.IsEnableCalibration = false;
            scanBDProp.CoefSourceType = CoefficientSourceType.ScanBoardFlash;
            scanBDProp.OfflineFrame = ShowTypeWhenPortDisconnected.LastFrame;

            // At most the first eight entries receive the values 0 to 7. Any entries beyond index
            // 7 keep the values they already had.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.ScanABCDCode.Length; i++)
            {
                if (i >= 8)
                {
                    break;
                }

                scanBDProp.StandardLedModuleProp.ScanABCDCode[i] = (byte)(0 + i);
            }

            // Parsed as base 2, "11100100" is 228 (0xE4).
            byte code = (Convert.ToByte("11100100", 2));

            // Each RGBCode entry takes two bits of that byte, starting from the low end: i=0 gets
            // bits 1–0 = 0, i=1 gets bits 3–2 = 1, i=2 gets 2 and i=3 gets 3. Any entry past i=3
            // shifts the byte out entirely and gets 0.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RGBCode.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.RGBCode[i] =
                    (byte)((code >> (2 * i)) & 0x03);
            }

            // Indices divisible by 5 (0, 5, 10, 15, ...) get 0x07ff and all others get 0. For a
            // 16-entry matrix stored four per row, this sets only the diagonal.
            for (int i = 0; i < scanBDProp.ColorMatrix.Length; i++)
            {
                if ((i % 5) == 0)
                {
                    scanBDProp.ColorMatrix[i] = 0x07ff;
                }
                else
                {
                    scanBDProp.ColorMatrix[i] = 0x0000;
                }
            }

         
            scanBDProp.SmartSetMode = SmartSetMode.ManualMode;
            scanBDProp.X = 0;
            scanBDProp.Y = 0;
            scanBDProp.LowGrayCompensation = 0;
            scanBDProp.LowGrayQuery = LowGrayQueryMode.None;
            scanBDProp.AddrExtend = 5;
            scanBDProp.TwentyDataGroupEnable = false;
            scanBDProp.GroupSwapEnable = false;
            // GroupSwapInfo is replaced with a new array of MaxValue.MAX_SCANNER_DATAGROUP bytes
            // and filled with identity values, so group i maps to itself.
            scanBDProp.GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];
            for (int i = 0; i < scanBDProp.GroupSwapInfo.Length; i++)
            {
                scanBDProp.GroupSwapInfo[i] = (byte)i;
            }
        }


        /// <summary>
        /// 创建屏参数表对话框
        /// </summary>
        private void CreateScreenConfigDialog(List<ILEDDisplayInfo> ledDisplayInfoList, String selectedPortName, List<SenderRedundancyInfo> senderReduList, Boolean isAsynchronous)
        {
            // Builds a fresh Form_LEDScreenConfig and stores it in _ledScreenConfig. It uses this
            // form's sender, scan-board, database, DVI-port and chip data plus the caller's
            // display list and port. The dialog is only constructed and wired here; it is not
            // shown.
            _ledScreenConfig = new Form_LEDScreenConfig(
                _proxy,
                _senderProp,
                _scanBoardProp,
                _moduleCabinetDB,
                _graphicsDVIPortInfo,
                ledDisplayInfoList,
                _chipInherentPropertyDict,
                _hwCardType,
                selectedPortName,
                _programConfig, isAsynchronous);
            _ledScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);

            _ledScreenConfig.NcpLangFileName = _proHDLangFile;
            _ledScreenConfig.UpdateFont(_softwareFont);
            _ledScreenConfig.SenderReduInfoList = senderReduList;
            _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;
            _ledScreenConfig.SaveDataToHW = this._saveDataToHWInfo;
            _ledScreenConfig.IsDemoMode = _isNoHardware;

            // These subscriptions are how the dialog reports back to this form. They cover
            // visibility changes, database edits, screen-info, modulation and redundancy changes,
            // and a request to return to quick config mode.
            _ledScreenConfig.VisibleChanged += new EventHandler(OnReShowMessageForm);
            _ledScreenConfig.DataBaseChangeEvent += new EventHandler(OnDataBaseChangeEvent);
            _ledScreenConfig.ScreenInfoChangedEvent += OnScreenInfoChangedEvent;
            _ledScreenConfig.SenderModulationInfoChangedEvent += OnSenderModulationInfoChangedEvent;
            _ledScreenConfig.ReduInformationChangeEvent += OnReduInformationChangeEvent;
            _ledScreenConfig.ReturnToQuickConfigModeEvent += OnReturnToQuickConfigScreenMode;

            _ledScreenConfig.StartPosition = FormStartPosition.CenterParent;
            _ledScreenConfig.ShowInTaskbar = false;
        }

        /// <summary>
        /// 创建pingboss连接屏系统读取信息窗口
        /// </summary>
        /// <param name="frmConfig"></param>
        private void CreatePingBossDialog(FrmSysConfigMode frmConfig, Boolean isAsynchronous)
        {
            // Any earlier reload window is disposed before a replacement is built, so
            // _ledScreenReload refers to one window at a time.
            if (_ledScreenReload != null)
            {
                _ledScreenReload.Dispose();
                _ledScreenReload.Close();
            }

            // The reload window's hardware data comes from the FrmSysConfigMode passed in, not
            // from this form's fields. The exceptions are the module/cabinet database, the
            // modulation list, the save-to-hardware info and the demo flag, which come from this
            // form.
            _ledScreenReload = new FrmLEDScreenReload(frmConfig.ServerProxy, frmConfig.SenderProp
                                            , frmConfig.ScanBoardProp, _moduleCabinetDB, frmConfig.GraphicsDVIInfo
                                            , frmConfig.LEDDisplayInfo, frmConfig.ChipBuildInAttributeDict, frmConfig.HWCardType, frmConfig.SelectedPortName,
                                            frmConfig.VersionConfigInfo, frmConfig.DirScannerPropertyGroupInfo, frmConfig.ExistSenderCfgFile, frmConfig.ExistScanCfgFile, frmConfig.ExistScreenCfgFile);
            _ledScreenReload.UpdateLanguage(_pingBossReloadLangFile, _protocalLangFile);
            _ledScreenReload.UpdateFont(_softwareFont);
            _ledScreenReload.SenderReduInfoList = frmConfig.SenderReduInfoList;
            _ledScreenReload.SenderModulationInfoList = _senderModulationInfoList;
            _ledScreenReload.SaveDataToHW = this._saveDataToHWInfo;
            _ledScreenReload.IsDemoMode = _isNoHardware;

            _ledScreenReload.StartPosition = FormStartPosition.CenterParent;
            _ledScreenReload.ShowInTaskbar = false;
            _ledScreenReload.IsFromWeb = frmConfig.IsFromWeb;
            _ledScreenReload.NodeStr = frmConfig.NodeStr;
            _ledScreenReload.FilePath = frmConfig.FilePath;
            // When the reload window closes it calls OnEquipmentChangeEvent on this form.
            _ledScreenReload.WhenCloseCall += OnEquipmentChangeEvent;
        }

        /// <summary>
        /// 读取当前设备的屏体信息的回调函数
        /// </summary>
        /// <param name="args"></param>
        private void OnReadScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            // Accessor callbacks may arrive on a worker thread. Invoke reruns this same handler
            // synchronously on the UI thread, so the else branch always runs there.
            if (InvokeRequired)
            {
                ReadSoftwareInfoCompeleteDele ds = new ReadSoftwareInfoCompeleteDele(OnReadScreenInfoCompelete);
                this.Invoke(ds, sender, args);
            }
            else
            {
                // The defaults come from the entry currently being read in _sysCOMReadList. When
                // the sender is a ScreenInfoAccessor they are replaced by its own port and card
                // type, so the result is filed under the port that was actually queried.
                String PortName = _sysCOMReadList[_curReadComIndex].PortName;
                NSCardType cardType = _sysCOMReadList[_curReadComIndex].HWCardType;
                SystemLogCtrl.Info("读取屏体信息完成");
                if (args.Result == CommonInfoCompeleteResult.SUCCESS && args.SoftwareSpaceObj is ScreenDviInfoObj)
                {
                    _lastDeviceSN = _curDeviceSN;
                    List<ILEDDisplayInfo> ledDisplayInfoList = (args.SoftwareSpaceObj as ScreenDviInfoObj).DisplayInfoList;
                    if (sender is ScreenInfoAccessor)
                    {
                        ScreenInfoAccessor accessor = sender as ScreenInfoAccessor;
                        PortName = accessor.SelectedPortName;
                        cardType = accessor.HWCardType;
                    }
                    // Add-or-replace keeps one display list per port. A repeated read for the same
                    // port overwrites the earlier list instead of throwing on a duplicate key.
                    if (_tempCommPortLedDisplayDict.ContainsKey(PortName))
                    {
                        _tempCommPortLedDisplayDict[PortName] = ledDisplayInfoList;
                    }
                    else
                    {
                        _tempCommPortLedDisplayDict.Add(PortName, ledDisplayInfoList);
                    }
                }
                else
                {
                    // On failure, or when the result has an unexpected type, nothing is stored for
                    // this port. The localized failure text, or a built-in fallback, is logged
                    // together with the result code.
                    String errorDesc = String.Empty;
                    if (!CustomTransform.GetLanguageString("ReadScreenInfoFault", _hsLangTable, out errorDesc))
                    {
                        errorDesc = "读取屏体信息失败！";
                    }
                    SystemLogCtrl.Info(errorDesc + ":" + args.Result.ToString());
                }

                // The read chain continues whether or not the screen read succeeded. The
                // redundancy read for the same port comes next, and its completion handler decides
                // whether to move on to the next port.
                ReadOneCommPortRedundancyInfo(PortName, cardType);
            }
        }

        /// <summary>
        /// 读取冗余参数完成响应函数
        /// </summary>
        /// <param name="args"></param>
        private void OnReadReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            // This uses the same UI-thread marshalling as the screen-info handler.
            if (InvokeRequired)
            {
                ReadSoftwareInfoCompeleteDele ds = new ReadSoftwareInfoCompeleteDele(OnReadReduInfoComplete);
                this.Invoke(ds, sender, args);
            }
            else
            {
                if (args.Result == CommonInfoCompeleteResult.SUCCESS
                    && args.SoftwareSpaceObj is RedundancyInfoObject)
                {
                    String portName = _sysCOMReadList[_curReadComIndex].PortName;
                    NSCardType cardType = _sysCOMReadList[_curReadComIndex].HWCardType;
                    // As in the screen-info handler, the accessor's own port and card type replace
                    // the list entry so the result is keyed by the port that was read.
                    if (sender is RedundancyInfoAccessor)
                    {
                        RedundancyInfoAccessor accessor = sender as RedundancyInfoAccessor;
                        portName = accessor.SelectedPortName;
                        cardType = accessor.HWCardType;
                    }

                    // The latest successful read also becomes the current SenderReduInfoList, in
                    // addition to being stored per port below.
                    SenderReduInfoList = (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList;

                    if (_tempRedundancyDict.ContainsKey(portName))
                    {
                        _tempRedundancyDict[portName] = (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList;
                    }
                    else
                    {
                        _tempRedundancyDict.Add(portName, (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList);
                    }
                }

                //继续读下一个发送卡
                if ((_sysCOMReadList.Count - 1) > _curReadComIndex)
                {
                    _curReadComIndex++;
                    String portName = _sysCOMReadList[_curReadComIndex].PortName;
                    NSCardType cardType = _sysCOMReadList[_curReadComIndex].HWCardType;
                    ReadOneCommPortScreenInfo(portName, cardType);
                }
                else
                {
                    // After the last port, the saved super-display info is loaded from its config
                    // file. It is combined with the per-port display lists and _commPortSNDic to
                    // build the physical display list.
                    List<SupperDisplayInfo> supperDisplayInfoList;
                    SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out supperDisplayInfoList);
                    List<PhysicalDisplayInfo> physicalDisplayInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_tempCommPortLedDisplayDict, supperDisplayInfoList, _commPortSNDic);
                    this.PhyDisplayInfoList = physicalDisplayInfoList;
                    // tmpPortName becomes the first key in the dictionary's enumeration order. If
                    // a key equals the port selected in an existing, undisposed config dialog,
                    // that port's redundancy list becomes current, or an empty list if none was
                    // read.
                    if (_tempCommPortLedDisplayDict.Count > 0)
                    {
                        Boolean isFind = false;
                        String tmpPortName = String.Empty;
                        foreach (String portName in _tempCommPortLedDisplayDict.Keys)
                        {
                            if (String.IsNullOrEmpty(tmpPortName))
                            {
                                tmpPortName = portName;
                            }
                            if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed && portName == _ledScreenConfig.SelectedPortName)
                            {
                                isFind = true;
                                if (_proxy.EquipmentTable.ContainsKey(tmpPortName))
                                {
                                    CustomTransform.ModelIdToNSCarType(_proxy.EquipmentTable[tmpPortName].ModuleID);
                                }
                                if (_tempRedundancyDict != null && _tempRedundancyDict.ContainsKey(portName))
                                {
                                    SenderReduInfoList = _tempRedundancyDict[portName];
                                }
                                else
                                {
                                    SenderReduInfoList = new List<SenderRedundancyInfo>();
                                }
                            }
                        }

                        // This branch runs when no key matched the dialog's port, which includes
                        // the case where no dialog exists, and the first port is in the proxy's
                        // equipment table. The first port then becomes SelectedPortName, and its
                        // redundancy and display lists become current.
                        if (!isFind && _proxy.EquipmentTable.ContainsKey(tmpPortName))
                        {
                            CustomTransform.ModelIdToNSCarType(_proxy.EquipmentTable[tmpPortName].ModuleID);

                            SelectedPortName = tmpPortName;
                            if (_tempRedundancyDict != null && _tempRedundancyDict.ContainsKey(tmpPortName))
                            {
                                SenderReduInfoList = _tempRedundancyDict[tmpPortName];
                            }
                            else
                            {
                                SenderReduInfoList = new List<SenderRedundancyInfo>();
                            }
                            LEDDisplayInfoList = _tempCommPortLedDisplayDict[tmpPortName];
                        }
                    }

                    // The whole per-port dictionaries are published whether or not a port was
                    // selected above. Ports whose reads failed simply have no entry.
                    AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
                    SenderReduInfoDic = _tempRedundancyDict;
                }
            }
        }
        /// <summary>
        /// 读取分线器参数完成响应函数
        /// </summary>
        /// <param name="args"></param>
        private void OnReadSenderModulationInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            // This uses the same UI-thread marshalling as the other read handlers.
            if (InvokeRequired)
            {
                ReadSoftwareInfoCompeleteDele ds = new ReadSoftwareInfoCompeleteDele(OnReadSenderModulationInfoComplete);
                this.Invoke(ds, sender, args);
            }
            else
            {
                if (args.Result == CommonInfoCompeleteResult.SUCCESS
                    && args.SoftwareSpaceObj is SenderModulationInfoObject)
                {
                    SenderModulationInfoList = (args.SoftwareSpaceObj as SenderModulationInfoObject).SenderModulationInfoList;

                    // Unlike the screen and redundancy handlers, the key here always comes from
                    // _sysCOMReadList at _curReadModulationIndex, never from the sender object.
                    if (_tempSenderModulationDict.ContainsKey(_sysCOMReadList[_curReadModulationIndex].PortName))
                    {
                        _tempSenderModulationDict[_sysCOMReadList[_curReadModulationIndex].PortName] =
                            (args.SoftwareSpaceObj as SenderModulationInfoObject).SenderModulationInfoList;
                    }
                    else
                    {
                        _tempSenderModulationDict.Add(_sysCOMReadList[_curReadModulationIndex].PortName,
                                                      (args.SoftwareSpaceObj as SenderModulationInfoObject).SenderModulationInfoList);
                    }
                }

                //继续读下一个发送卡
                if ((_sysCOMReadList.Count - 1) > _curReadModulationIndex)
                {
                    _curReadModulationIndex++;
                    String portName = _sysCOMReadList[_curReadModulationIndex].PortName;
                    NSCardType cardType = _sysCOMReadList[_curReadModulationIndex].HWCardType;
                    ReadOneCommPortSenderModulation(portName, cardType);
                }
                else
                {
                    // After the last port, the dictionary is published and _curReadModulationIndex
                    // is reset to 0 so the next pass starts at the first port. Then the user
                    // notice is checked.
                    SenderModulationInfoDic = _tempSenderModulationDict;
                    _curReadModulationIndex = 0;

                    NotifySenderModulationInfo();
                }
            }
        }

        /// <summary>
        /// Shows a notice the first time a port reports modulation entries. The loop stops at the
        /// first port with a non-empty list: if that port was already notified it stops without a
        /// notice; otherwise the port is added to _notifyList and the notice is shown. Example:
        /// {COM3: empty, COM4: one entry} shows the notice and records COM4. A later identical
        /// result finds COM4 in _notifyList and shows nothing.
        /// </summary>
        private void NotifySenderModulationInfo()
        {
            string  strMsg;
            Boolean bHasSenderModulation = false;
            if (SenderModulationInfoDic != null && SenderModulationInfoDic.Count > 0)
            {
                foreach (KeyValuePair<String, List<SenderModulationInfo>> item in SenderModulationInfoDic)
                {
                    if (item.Value.Count > 0)
                    {
                        if (_notifyList.Contains(item.Key))
                        {
                            break;
                        }
                        bHasSenderModulation = true;
                        _notifyList.Add(item.Key);
                        break;
                    }
                }
            }

            if (bHasSenderModulation)
            {
                // 检测到分线器已连接，V2100支持必须关掉
                strMsg = string.Empty;
                if (!CustomTransform.GetLanguageString("CanHasSenderModulatio",
                    _hsLangTable, out strMsg))
                {
                    strMsg = "本版本软件不支持分线器功能，如果要使用该功能，请使用以前版本!";
                }

                // The message box is shown modally over this form on the UI thread, using Invoke
                // when called from another thread.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => { CustomMessageBox.ShowCustomMessageBox(this, strMsg); }));
                }
                else
                {
                    CustomMessageBox.ShowCustomMessageBox(this, strMsg);
                }
            }
        }

        

        /// <summary>
        /// 接收发送卡内部信息完成的解析
        /// </summary>
        /// <param name="info"></param>
        /// <param name="userToken"></param>
        private void OnCompleteReadSenderInherent(SenderInherentCallBackInfo info, object userToken)
        {
            // userToken carries the port name as a string. On success, that port must already be a
            // key in _sysCOMSenderDict, or the indexer throws KeyNotFoundException.
            String portName = (String)userToken;

            if (info.ReadRes == ReadConfigRes.Succeed)
            {
                SenderProperty tempSenderProp = _sysCOMSenderDict[portName];
                tempSenderProp.CompanyID = info.CompanyID;
                tempSenderProp.ModalID = info.ModelID;
            }
            // The HDMI read for the same port follows regardless of the result, so inherent and
            // HDMI reads alternate for each port.
            ReadOneCommPortHDMIInfo(portName);
        }

        /// <summary>
        /// 接收HDMI状态完成的解析
        /// </summary>
        private void OnCompleteReadHDMISetting(HDMIConfigCallBackInfo info, object userToken)
        {
            if (info.ReadRes == ReadConfigRes.Succeed)
            {
                String portName = (String)userToken;

                SenderProperty tempSenderProp = _sysCOMSenderDict[portName];
                tempSenderProp.AudioControl = info.AudioControl;
                tempSenderProp.DviSelect = info.DviSelected;
                tempSenderProp.HDEnable = info.HDEnableType;
            }
            // The index advances even when the HDMI read failed, so one bad port does not stall
            // the chain. When the index reaches _sysCOMNameList.Count, the chain simply ends with
            // no completion step.
            _curReadSenderIndex++;
            if (_curReadSenderIndex < _sysCOMNameList.Count)
            {
                ReadOneCommPortSenderInherent(_sysCOMNameList[_curReadSenderIndex]);
            }
        }

        /// <summary>
        /// 根据异常文本获取是否需要弹出异常Dialog
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private bool GetIsAlert(Exception ex)
        {
            // The setting holds a comma-separated list of stack-trace texts. A missing setting
            // becomes an empty string, which splits into a single empty entry.
            string[] strTemp = (Config.GetSetting("NeedShowContinueRunExMessage") ?? string.Empty).Split(',');
            // Returns false only when the exception's whole stack trace exactly equals one entry.
            // Any trace that matches only partly, or is formatted differently, still alerts.
            return !strTemp.Contains(ex.StackTrace);
        }

        /// <summary>
        /// 异常处理类
        /// </summary>
        /// <param name="ex"></param>
        private void OnExceptionProcess(object sender, Exception ex, string exText)
        {
            OnClosedUIResumeMonitor(String.Empty, null);

            // ex may be null here, in which case only the dialog text exText reports the problem.
            if (ex != null)
            {
                SystemLogCtrl.Error("Error:" + ex.ToString());
            }

            Form_ErrorNotice dlgErrorNotice = InitErrorWindow(exText,true);
            // The flag in _stripBtLockState is cleared atomically before the modal dialog blocks
            // this thread.
            Interlocked.Exchange(ref _stripBtLockState, 0);
            // Abort from the dialog ends the program. The monitor client gets a KILLPROCESS
            // command for the advanced system type, resources are cleared, and the current process
            // is killed, so no code after Kill runs.
            if (dlgErrorNotice.ShowDialog(this) == DialogResult.Abort)
            {
                MonitorClient.Instance().SendCommand((int)Nova.Monitoring.Common.CommandCode.KILLPROCESS, SystemType.AdvancedType.ToString(), null);
                FinallyClearResource();
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 异常处理类，注意非UI线程必须调用该方法，否则会抛出异常
        /// </summary>
        /// <param name="ex"></param>
        private void OnExceptionProcessNonUI(object sender, Exception ex, string exText)
        {
            // Unlike OnExceptionProcess, this sends the KILLPROCESS command before the dialog,
            // whatever the user then chooses. ex must be non-null because ex.ToString() is called,
            // and the dialog's result is ignored.
            OnClosedUIResumeMonitor(String.Empty, null);

            MonitorClient.Instance().SendCommand((int)Nova.Monitoring.Common.CommandCode.KILLPROCESS, SystemType.AdvancedType.ToString(), null);

            SystemLogCtrl.Error("Error:" + ex.ToString());

            //替换为根据不同异常实例进行弹出限制
            bool bAlert = GetIsAlert(ex);
            // GetIsAlert decides whether the dialog alerts, so stack traces listed in the
            // NeedShowContinueRunExMessage setting get a non-alerting dialog. The dialog is shown
            // with no owner form.
            Form_ErrorNotice dlgErrorNotice = InitErrorWindow(exText, bAlert);
            dlgErrorNotice.ShowDialog();
        }

        /// <summary>
        /// 异常信息窗口，初始化数据
        /// </summary>
        /// <param name="ExceptionMsg"></param>
        /// <returns></returns>
        private Form_ErrorNotice InitErrorWindow(string ExceptionMsg,bool isAlert)
        {
            // Builds the dialog without showing it; the caller decides how to show it and what to
            // do with its result.
            Form_ErrorNotice dlgErrorNotice = new Form_ErrorNotice();
            dlgErrorNotice.bAlert = isAlert;
            dlgErrorNotice.ExceptionMsg = ExceptionMsg;
            dlgErrorNotice.SoftwareName = this.Text;
            dlgErrorNotice.RecipientEmailList.Add("support@mail.example");

            // Adding the developer recipient is guarded, so a failure there is logged and the
            // window is still returned.
            try
            {
                dlgErrorNotice.RecipientEmailListDeveloper.Add("support@mail.example");
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error("Error:" + ex.ToString());
            }
            
            dlgErrorNotice.LoadLanguageResource(_errorFrmHashTable);
            // The reported version is the version of the executing assembly.
            dlgErrorNotice.SoftVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return dlgErrorNotice;
        }

        /// <summary>
        /// Status-text setter that can be called from any thread. From a worker thread it
        /// re-invokes itself synchronously on the UI thread, then writes the server status label.
        /// </summary>
        private void ChangeProcessStatus(String strMsg)
        {
            if (InvokeRequired)
            {
                ChangeProcessStatusDele sd = new ChangeProcessStatusDele(ChangeProcessStatus);
                this.Invoke(sd, strMsg);
            }
            else
            {
                toolStripStatusLabel_ServerStatus.Text = strMsg;
            }
        }

        /// <summary>
        /// Enables or disables eight toolbar and menu entries together. It does not marshal, so
        /// callers must already be on the UI thread.
        /// </summary>
        private void EnabledControl(Boolean enable)
        {
            toolStripButton_Brightness.Enabled = enable;
            toolStripButton_LED.Enabled = enable;
            toolStripButton_dataBaseManager.Enabled = enable;
            toolStripButton_correction.Enabled = enable;
            toolStripButton_screenCotrol.Enabled = enable;
            toolStripMenuItem_control.Enabled = enable;
            toolStripButton_globalControl.Enabled = enable;
            toolStripButton_ProgramUpgrade.Enabled = enable;
        }

        /// <summary>
        /// Sets two separate flags: _isNoHardware from the argument, and _isDemoMode only when
        /// _curSystemType is DemoSystem. It then updates the title, the globals and each open child
        /// window. A call from another thread is re-invoked on the UI thread through the else
        /// branch.
        /// </summary>
        private void ChangeSoftwareMode(Boolean isNoHardware)
        {
            if (!InvokeRequired)
            {
                // Both demo indicators are reset first, so a system type other than DemoSystem
                // always leaves them off.
                _isDemoMode = false;
                Nova.Lct.Framework.Global.Global.ImagequityIsDemo = " ";
                _isNoHardware = isNoHardware;

                if (isNoHardware)
                {
                    String strNoHardware = "";
                    if (!CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out strNoHardware))
                    {
                        strNoHardware = "未检测到发送卡";
                    }
                    this.Text = _windowsName + "(" + strNoHardware + ")";
                }
                else
                {
                    this.Text = _windowsName;
                }

                // Demo mode overrides the title set above. A demo system without hardware
                // therefore shows only the demo suffix after a "--", not the no-hardware text in
                // parentheses.
                if (_curSystemType == SystemType.DemoSystem)
                {
                    String strDemoSystem = "";
                    if (!CustomTransform.GetLanguageString("DisplayDemoMode", _hsLangTable, out strDemoSystem))
                    {
                        strDemoSystem = "演示模式";
                    }
                    this.Text = _windowsName + "--" + strDemoSystem;
                    _isDemoMode = true;
                    Nova.Lct.Framework.Global.Global.ImagequityIsDemo = "Demo";
                }

                global::LCT.Global.Global.CommonGlobal.IsTest = _isDemoMode;

                if (_ledScreenConfig != null)
                {
                    // Under the proxy's equipment lock, an empty SelectedPortName is replaced by
                    // the first equipment key, and the Count check guarantees such a key exists. A
                    // null SelectedPortName is not equal to "" and is left unchanged.
                    lock (_proxy.EquimentObject)
                    {
                        if ((_proxy.EquipmentTable.Count > 0) && SelectedPortName == "")
                        {
                            SelectedPortName = _proxy.EquipmentTable.Keys.FirstOrDefault();
                        }
                    }
                    _ledScreenConfig.IsDemoMode = _isNoHardware;
                    _ledScreenConfig.IsTestMode = _isDemoMode;
                }


                // The flags are split across the child windows. The global-setting, correction,
                // store-setting, professor and 660-sender windows get isNoHardware as IsDemoMode.
                // The hardware-info, point-detect and display-adjustment windows get _isDemoMode
                // instead.
                if (_frmGlobalSetting != null)
                {
                    _frmGlobalSetting.IsDemoMode = isNoHardware;
                }

                if (_correctionFrm != null)
                {
                    _correctionFrm.IsDemoMode = isNoHardware;
                }

                if (_frmHwInfo != null)
                {
                    _frmHwInfo.IsDemoMode = _isDemoMode;
                    _frmHwInfo.IsNoHardware = isNoHardware;
                }

                if (_frmPointDetect != null)
                {
                    _frmPointDetect.IsDemoMode = _isDemoMode;
                    _frmPointDetect.IsNoHardWare = isNoHardware;
                }

                if (_frmStroeSetting != null)
                {
                    _frmStroeSetting.IsDemoMode = isNoHardware;
                }

                if (_frmProfessor != null)
                {
                    _frmProfessor.IsDemoMode = isNoHardware;
                }
                if (_frmSender660Setting != null)
                {
                    _frmSender660Setting.IsDemoMode = isNoHardware;
                }
                if (_displayAdjustment != null)
                {
                    _displayAdjustment.IsDemoMode = _isDemoMode;
                }
            }
            else
            {
                ChangeSoftwareModeDele ds = new ChangeSoftwareModeDele(ChangeSoftwareMode);
                this.Invoke(ds, isNoHardware);
            }
        }
        #endregion
    }
}
