/*
 * Wraps the base Mars reader so that callers can work with physical screens, each made of one or
 * more virtual screens found on the sender cards. GetPhysicalLedDisplayInfo is the central step:
 * it builds the physical display list from the per-port LED configuration and the combine config
 * file, then rebuilds the virtual-to-physical SN map. It also feeds the smart-brightness support
 * list and drops physical screens with no display data. SetScreenBright and SetHardWareAdjust use
 * that map to fan a physical SN out to its virtual screens, so they depend on
 * GetPhysicalLedDisplayInfo having run first. GetAllPhysicalScreenInfo separately merges live
 * ScreenInfo data into combined and standalone LedBasicInfo entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Monitoring.HardwareMonitorInterface;
using Nova.Monitoring.MarsMonitorDataReader;
using Nova.Monitoring.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Monitoring.ColudSupport;
using Nova.Xml.Serialization;

namespace Nova.Monitoring.MarsDataAcquisition
{
    /// <summary>
    /// 具体的Mars设备的数据读取器
    /// </summary>
    public class PhysicalScreenDataReader : MarsHWMonitorDataReader
    {
        #region 字段区

        /// <summary>
        /// 联播文件监控器
        /// </summary>
        private CombineDisplayFileWatcher _combineFileMonitorWatcher;

        /// <summary>
        /// 联播情况下所有的屏体显示信息
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _ledInfos;

        /// <summary>
        /// 切换播放用的类
        /// </summary>
        private PhysicalScreen_SwithLed _physicalScreen_SwithLed;

        /// <summary>
        /// Serialises the rebuild of the virtual-to-physical SN map and the change notification
        /// raised with it.
        /// </summary>
        private object objLock;

        /// <summary>
        /// 虚拟屏体数据模型信息
        /// </summary>
        private List<PhysicalDisplayInfo> _physicalDisplayInfoList;
        /// <summary>
        /// 虚拟屏体数据模型信息
        /// </summary>
        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            // Returns the same list object that GetPhysicalLedDisplayInfo built and later pruned,
            // not a copy, so callers see the removals made in its step 3.
            get
            {
                return _physicalDisplayInfoList;
            }
        }

        /// <summary>
        /// 所有虚拟屏ID和其对应的物理屏ID
        /// </summary>
        private Dictionary<string, string> _dicScreenSn_PhysicalScreenSN;

        /// <summary>
        /// 所有虚拟屏ID和其对应的物理屏ID
        /// </summary>
        public Dictionary<string, string> DicScreenSn_PhysicalScreenSN
        {
            // Null until GetPhysicalLedDisplayInfo first reaches its mapping step; each rebuild
            // swaps in a new dictionary, so a reference taken earlier keeps the old contents.
            get
            {
                return _dicScreenSn_PhysicalScreenSN;
            }
        }

        #endregion 字段区

        #region 成员方法区

        /// <summary>
        /// 初始化类
        /// </summary>
        public PhysicalScreenDataReader()
        {
            // Must exist before anything that rebuilds the SN map under this lock.
            objLock = new object();
            //切屏播放
            _physicalScreen_SwithLed = new PhysicalScreen_SwithLed();
            // Plain assignment, so it replaces any handler already held by the switch helper
            // rather than adding to it.
            _physicalScreen_SwithLed.ReadOneSereenSwitchLedEvent = ReadSwitchLed;
            _physicalScreen_SwithLed.NoticeScreenSwitchEvent += OnNoticeScreenSwitchEvent;

            //监控联播配置文件
            _combineFileMonitorWatcher = new CombineDisplayFileWatcher(ServerProxy, ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, ConfigFile.SENDERSNMATCH_CONFIGFILE);
            // The watcher starts at once, so the change event can fire before any physical display
            // list has been built.
            _combineFileMonitorWatcher.CombineDisplayFileIsChangedEvent += CombineFileMonitorWatcher_FileIsChangedEvent;
            _combineFileMonitorWatcher.StartWatcher();
        }

        /// <summary>
        /// 设置平面（或物理）屏亮度
        /// </summary>
        /// <param name="screenUDID">显示装置唯一代号，可以是带虚拟屏标识的SN号，也可以是物理屏SN</param>
        /// <param name="brightness">亮度值</param>
        /// <returns>错误码值</returns>
        public HWSettingResult SetScreenBright(string screenUDID, byte brightness)
        {
            // Starts as FAILED and only moves away from it until a call succeeds: with per-screen
            // results FAILED, SUCCESS, FAILED the method returns SUCCESS, and with FAILED,
            // NOT_FOUND it returns NOT_FOUND, the last one seen.
            HWSettingResult SmartResult = HWSettingResult.RESULT_FAILED;

            //检查注册标志
            if (ServerProxy == null || !(ServerProxy.IsRegisted))
            {
                // Registration is checked before the SN map is touched.
                return HWSettingResult.RESULT_NO_REGIST;
            }
            //根据SN号找到对应的硬件
            if (DicScreenSn_PhysicalScreenSN.Values.Contains(screenUDID))
            {
                // A physical SN that maps to itself, as a screen without combine info does, yields
                // one pair whose key equals the SN, so the base call still gets a usable screen
                // id.
                var curScreenSn_PhysicalScreenSNs = DicScreenSn_PhysicalScreenSN.Where(w => w.Value.Equals(screenUDID));

                if (curScreenSn_PhysicalScreenSNs.Any())
                {
                    foreach (var curScreenSn in curScreenSn_PhysicalScreenSNs)
                    {
                        // Brightness is always applied per virtual screen through the base reader;
                        // the physical SN is never passed down itself.
                        HWSettingResult curSmartResult = base.SetScreenBright(curScreenSn.Key, brightness);
                        if (SmartResult != HWSettingResult.RESULT_SUCCESS)
                        {
                            SmartResult = curSmartResult;
                        }
                    }
                }
                else
                {
                    return HWSettingResult.RESULT_SCREEN_NOTFOUND;
                }
            }
            else if (DicScreenSn_PhysicalScreenSN.ContainsKey(screenUDID))
            {
                // A virtual screen SN that is not also a physical SN is set directly, and its
                // single result is returned as is.
                var curSmartResult = base.SetScreenBright(screenUDID, brightness);
                if (SmartResult != HWSettingResult.RESULT_SUCCESS)
                {
                    SmartResult = curSmartResult;
                }
            }
            else
            {
                // An SN in neither the keys nor the values of the map is rejected without
                // contacting hardware.
                return HWSettingResult.RESULT_SCREEN_NOTFOUND;
            }

            return SmartResult;
        }

        /// <summary>
        /// 检测并更新智能亮度支持列表
        /// </summary>
        public bool SetHardWareAdjust(string screenUDID)
        {
            // Both inputs are logged before any work so a failing lookup can be traced against the
            // current map.
            SystemLogCtrl.Info("screenUDID = " + screenUDID);
            SystemLogCtrl.Info("DicScreenSn_PhysicalScreenSN = " + JSONHelper.ToJson(DicScreenSn_PhysicalScreenSN));
            try
            {
                // Only a physical SN triggers writes; any other value falls through and still
                // returns true without touching hardware.
                if (DicScreenSn_PhysicalScreenSN.Values.Contains(screenUDID))
                {
                    var curScreenSn_PhysicalScreenSNs = DicScreenSn_PhysicalScreenSN.Where(w => w.Value.Equals(screenUDID));
                    if (curScreenSn_PhysicalScreenSNs.Any())
                    {
                        string commName = string.Empty;
                        ILEDDisplayInfo ledInfo = null;
                        List<string> commNameList = new List<string>();
                        foreach (var curScreenSn_PhysicalScreenSN in curScreenSn_PhysicalScreenSNs)
                        {
                            // Resolves each virtual screen to the comm port it is attached to;
                            // several virtual screens often share one port.
                            GetScreenInfoByUDID(curScreenSn_PhysicalScreenSN.Key, out commName, out ledInfo);
                            if (!string.IsNullOrEmpty(commName))
                            {
                                // Deduplicates ports so each sender port is written once even when
                                // many of its screens belong to this physical screen.
                                if (!commNameList.Contains(commName))
                                {
                                    commNameList.Add(commName);
                                }
                            }
                        }

                        // One parameter object with an empty easy config and the config-INI
                        // execution type is shared by every port write.
                        var paramFaild = new ReadSmartLightDataParams()
                        {
                            BrightHWExecType = BrightnessHWExecType.BrightHWExecConfigINI,
                            DisplayConfigBase = new DisplaySmartBrightEasyConfigBase()
                        };
                        SystemLogCtrl.Info("paramFaild = " + JSONHelper.ToJson(paramFaild));

                        commNameList.ForEach(comm =>
                        {
                            SystemLogCtrl.Info("comm = " + comm);
                            // The last argument is a caller tag; the 0xFF and the two null
                            // arguments are passed unchanged for every port.
                            _smartLightAccessor.WriteHWSmartLightData(comm, 0xFF, paramFaild, null, null, "PhysicalScreenDataReader->SetHardWareAdjust");
                        });
                        // Runs only after all port writes; this call is skipped when no virtual
                        // screen matched.
                        CustomTransform.Delay(1000, 5);
                    }
                }

                // Reached on success or when no matching physical SN exists.
                return true;
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the method returns false.
                SystemLogCtrl.Error(e.Message + ":" + e.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// 获取所有的物理屏信息
        /// </summary>
        /// <param name="displayInfoList">多组LED显示屏配置信息</param>
        /// <returns>错误码值</returns>
        public List<LedBasicInfo> GetAllPhysicalScreenInfo(LEDDisplayInfoCollection displayInfoList)
        {
            // An empty list, never null, is returned for every early exit.
            List<LedBasicInfo> res = new List<LedBasicInfo>();

            if (displayInfoList == null)
            {
                return res;
            }

            // Live screen data comes from the base reader; the combine list inside displayInfoList
            // only decides how those screens are grouped.
            List<ScreenInfo> screenInfos = this.GetAllScreenInfo();
            if (screenInfos == null || screenInfos.Count == 0)
            {
                return res;
            }

            return GetPhysicalScreenInfo(displayInfoList, screenInfos);
        }

        /// <summary>
        /// 获取物理LED屏显示装置信息
        /// </summary>
        /// <param name="isRefreshHW">是否需要刷新硬件，只有硬件上发生变化的时候，这个参数才会是true</param>
        /// <param name="displayInfoList">多组LED显示屏配置信息</param>
        /// <param name="phyDisplayInfoList">物理屏显示设备信息列表</param>
        /// <returns>是否获取到显示屏信息</returns>
        public bool GetPhysicalLedDisplayInfo(bool isRefreshHW, out LEDDisplayInfoCollection displayInfoList, out List<PhysicalDisplayInfo> phyDisplayInfoList)
        {
            // Both out values are fresh empty objects, so callers get non-null results even when
            // false is returned.
            displayInfoList = new LEDDisplayInfoCollection();
            phyDisplayInfoList = new List<PhysicalDisplayInfo>();

            #region 0. 枚举所有检测到的发送卡信息及对应配置信息

            //枚举所有发送卡对应显示配置信息
            Dictionary<string, List<ILEDDisplayInfo>> commLedDisplayInfos;
            // Only a hardware refresh re-enumerates the ports; otherwise the cached result of the
            // last refresh is reused, and that cache is null until the first call with true, which
            // then makes this method return false.
            if (isRefreshHW)
            {
                commLedDisplayInfos = GetAllCommPortLedDisplay();
                _ledInfos = commLedDisplayInfos;
            }
            else
            {
                commLedDisplayInfos = _ledInfos;
            }
            if (commLedDisplayInfos == null || commLedDisplayInfos.Count == 0)
            {
                //没有找到任何发送卡硬件
                return false;
            }

            //读取联播配置信息
            List<SupperDisplayInfo> supperDisplayInfoList = new List<SupperDisplayInfo>();
            // Combine (supper display) entries are loaded from the config file on every call, so
            // edits to the file take effect here even without a hardware refresh.
            SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out supperDisplayInfoList);
            displayInfoList.SupperDisplayInfoList = supperDisplayInfoList;

            displayInfoList.FirstSNOfCommList = this.CommSNList;

            //枚举所有Mars卡（发送卡）及连接的扫描卡信息
            List<ScreenInfo> screenInfoList = this.GetAllScreenInfo();

            #endregion 0. 枚举所有检测到的发送卡信息及对应配置信息

            #region 1. 根据获取的资料，将发送卡及对应的屏体解析出来 以及发送卡之间的冗余关系

            List<PhysicalDisplayInfo> res_phy_list = new List<PhysicalDisplayInfo>();
            // The combine configuration and the first-SN list of each port decide how per-port LED
            // entries are grouped into physical screens.
            phyDisplayInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(commLedDisplayInfos, supperDisplayInfoList, this.CommSNList);
            if (phyDisplayInfoList == null)
            {
                return false;
            }

            //获取 物理屏SN和虚拟屏SN 对应的字典表
            _physicalDisplayInfoList = phyDisplayInfoList;
            // The SN map is rebuilt here, before step 3, so it still includes physical screens
            // that are removed below.
            GetScreenSn_PhysicalScreenSN();

            // The switch helper gets the same list reference, so the removals in step 3 also show
            // through it.
            _physicalScreen_SwithLed.PhysicalDisplayInfoList = _physicalDisplayInfoList;

            #endregion 1. 根据获取的资料，将发送卡及对应的屏体解析出来 以及发送卡之间的冗余关系

            #region 2. 处理智能亮度，所有支持智能亮度的ID都进来

            // Reset per device below: stays true only when every LED entry of that device is null,
            // marking it for removal.
            bool isSmartScreenID = true;
            // The support list is rebuilt from scratch on every call.
            _supportList.Clear();

            foreach (var showDevice in phyDisplayInfoList)
            {
                // A device with no port entries at all is marked for removal and gets no
                // smart-brightness entry.
                if (showDevice.LedInfoDic.Count == 0)
                {
                    res_phy_list.Add(showDevice);
                    continue;
                }

                isSmartScreenID = true;
                foreach (var ledInfos in showDevice.LedInfoDic.Values)
                {
                    foreach (var ledInfo in ledInfos)
                    {
                        if (ledInfo != null)
                        {
                            isSmartScreenID = false;
                            // Leaves only the inner loop; the flag is already false, so later
                            // ports cannot set it back.
                            break;
                        }
                    }
                }
                if (isSmartScreenID)
                {
                    res_phy_list.Add(showDevice);
                }

                // Devices whose entries are all null still reach this point, so they may appear in
                // the smart-brightness list although they are removed later.
                var curSupperDisplay = GetSmartSupportList(showDevice);
                if (curSupperDisplay != null)
                {
                    _supportList.Add(curSupperDisplay);
                }
            }
            //枚举智能亮度可调节装置
            lock (lockSmartBright)
            {
                _smartBright.SetSupperDisplayList(_supportList);
            }

            #endregion 2. 处理智能亮度，所有支持智能亮度的ID都进来

            #region 3. 移除没有显示信息的物理屏体

            //移除没有显示信息的物理屏体及其联播配置
            if (res_phy_list.Count != 0)
            {
                foreach (var item in res_phy_list)
                {
                    // Finds the combine entry whose SN equals the physical SN so the config list
                    // and device list stay in step.
                    SupperDisplayInfo supperDisplayInfo = displayInfoList.SupperDisplayInfoList.Find(
                        a =>
                        {
                            return a.SupperDisplaySN == item.PhysicalScreenSN;
                        }
                        );
                    if (supperDisplayInfo != null)
                    {
                        displayInfoList.SupperDisplayInfoList.Remove(supperDisplayInfo);
                    }
                    // Removes from the same list object the field and the switch helper hold.
                    phyDisplayInfoList.Remove(item);
                }
            }

            #endregion 3. 移除没有显示信息的物理屏体

            #region 4. 将显示屏各段显示信息存储在StandardDic和ComplexDic中，便于访问

            foreach (var physicalDisplay in phyDisplayInfoList)
            {
                foreach (var item in physicalDisplay.LedInfoDic)
                {
                    // Every port name of every surviving device gets both a standard and a complex
                    // sub-dictionary, even if one of them stays empty.
                    if (!displayInfoList.LedStandards.ContainsKey(item.Key))
                    {
                        displayInfoList.LedStandards.Add(item.Key, new SerializableDictionary<int, StandardLEDDisplayInfo>());
                    }
                    if (!displayInfoList.LedComplex.ContainsKey(item.Key))
                    {
                        displayInfoList.LedComplex.Add(item.Key, new SerializableDictionary<int, ComplexLEDDisplayInfo>());
                    }

                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (item.Value[i] != null)
                        {
                            // Standard entries are stored and the loop moves on; Complex breaks
                            // out of the switch to reach the complex store below; any other type
                            // is skipped.
                            switch (item.Value[i].Type)
                            {
                                case LEDDisplyType.LED_Display_Standard:
                                    StandardLEDDisplayInfo standardInfo = item.Value[i] as StandardLEDDisplayInfo;
                                    // The key is the configured LED index for this position, not
                                    // the position: for port entries [standard, null, complex]
                                    // with indices [0, 2, 5], the standard one is stored under 0
                                    // and the complex one under 5.
                                    displayInfoList.LedStandards[item.Key].Add(physicalDisplay.CurConfigLedInfoIndexDic[item.Key][i], standardInfo);
                                    continue;
                                case LEDDisplyType.LED_Display_Complex:
                                    break;
                                default:
                                    continue;
                            }
                            ComplexLEDDisplayInfo complexInfo = item.Value[i] as ComplexLEDDisplayInfo;
                            displayInfoList.LedComplex[item.Key].Add(physicalDisplay.CurConfigLedInfoIndexDic[item.Key][i], complexInfo);
                        }
                    }
                }
            }

            #endregion 4. 将显示屏各段显示信息存储在StandardDic和ComplexDic中，便于访问

            #region 5. 获取冗余关系(第一次的)和发送卡信息

            // Both dictionaries are wrapped in new serializable dictionaries built from the base
            // reader's per-port results, so the collection can be serialized with the rest.
            displayInfoList.SenderRedundancys = new SerializableDictionary<string, List<SenderRedundancyInfo>>(this.GetAllCommPortReduInfos());

            //获取发送卡基本信息
            displayInfoList.SenderInfos = new SerializableDictionary<string, List<SenderInfoEx>>(this.GetAllCommPortSenderInfos());

            #endregion 5. 获取冗余关系(第一次的)和发送卡信息

            return true;
        }

        /// <summary>
        /// 获取DicScreenSn_PhysicalScreenSN
        /// </summary>
        private void GetScreenSn_PhysicalScreenSN()
        {
            // The whole rebuild and the change notification run under the lock, so a concurrent
            // rebuild cannot interleave.
            lock (objLock)
            {
                // A new dictionary replaces the old one rather than clearing it, so it is empty
                // but non-null when there are no displays.
                _dicScreenSn_PhysicalScreenSN = new Dictionary<string, string>();
                if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Any())
                {
                    foreach (var physicalInfo in _physicalDisplayInfoList)
                    {
                        if (physicalInfo != null)
                        {
                            // A physical screen with combine info maps each of its virtual screen
                            // SNs to its physical SN.
                            if ((physicalInfo.ScreenCombineInfo != null)
                            && physicalInfo.ScreenCombineInfo.ScreenCount > 0
                            && physicalInfo.ScreenCombineInfo.LedScreenInfoList != null
                            && physicalInfo.ScreenCombineInfo.LedScreenInfoList.Any())
                            {
                                foreach (var screenInfo in physicalInfo.ScreenCombineInfo.LedScreenInfoList)
                                {
                                    if (screenInfo != null)
                                    {
                                        if (string.IsNullOrEmpty(screenInfo.ScreenSN)) continue;

                                        // If a virtual SN appears under more than one physical
                                        // screen, the last one processed wins.
                                        if (_dicScreenSn_PhysicalScreenSN.ContainsKey(screenInfo.ScreenSN))
                                        {
                                            _dicScreenSn_PhysicalScreenSN[screenInfo.ScreenSN] = physicalInfo.PhysicalScreenSN;
                                        }
                                        else
                                        {
                                            _dicScreenSn_PhysicalScreenSN.Add(screenInfo.ScreenSN, physicalInfo.PhysicalScreenSN);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A physical screen without combine info maps its SN to itself,
                                // and there the first occurrence wins.
                                if (string.IsNullOrEmpty(physicalInfo.PhysicalScreenSN)) continue;

                                if (!_dicScreenSn_PhysicalScreenSN.ContainsKey(physicalInfo.PhysicalScreenSN))
                                {
                                    _dicScreenSn_PhysicalScreenSN.Add(physicalInfo.PhysicalScreenSN, physicalInfo.PhysicalScreenSN);
                                }
                            }
                        }
                    }
                }

                // Raised on every rebuild, including when the map comes out empty.
                this.OnDicScreenSn_PhysicalScreenSNChanged(_dicScreenSn_PhysicalScreenSN);
            }
        }

        /// <summary>
        /// 获取支持智能亮度调节的支持列表
        /// </summary>
        /// <param name="physicalInfo">物理屏信息</param>
        /// <returns>支持列表</returns>
        private SupperDisplay GetSmartSupportList(PhysicalDisplayInfo physicalInfo)
        {
            // Each entry carries only a screen SN; the returned SupperDisplay groups them under
            // the physical SN.
            List<OneScreenInSupperDisplay> screenList = new List<OneScreenInSupperDisplay>();
            if (physicalInfo != null)
            {
                // With no combine data the physical screen counts as a single screen identified by
                // its own SN.
                if (physicalInfo.ScreenCombineInfo == null || physicalInfo.ScreenCombineInfo.ScreenCount == 0)
                {
                    OneScreenInSupperDisplay ledInSupper = new OneScreenInSupperDisplay();
                    ledInSupper.ScreenUDID = physicalInfo.PhysicalScreenSN;
                    screenList.Add(ledInSupper);
                }
                else
                {
                    foreach (OneScreenInfoOfSupperDisplay screenInfo in physicalInfo.ScreenCombineInfo.LedScreenInfoList)
                    {
                        // Combine screens on a port the device has no configured indices for are
                        // skipped.
                        if (screenInfo != null &&
                            physicalInfo.CurConfigLedInfoIndexDic.ContainsKey(screenInfo.CommPortName))
                        {
                            // Finds where the screen's configured index sits in the port's index
                            // list: with indices [0, 2, 5] and ScreenIndex 2 this gives position
                            // 1, and an absent index gives -1.
                            int ledInfoIndex = physicalInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(a => a == screenInfo.ScreenIndex);
                            if (ledInfoIndex >= 0)
                            {
                                // The position must fall inside the port's LED entry list; with
                                // position 1 that list needs at least two entries.
                                if (physicalInfo.LedInfoDic[screenInfo.CommPortName].Count > ledInfoIndex)
                                {
                                    OneScreenInSupperDisplay ledInSupper = new OneScreenInSupperDisplay();
                                    ledInSupper.ScreenUDID = screenInfo.ScreenSN;
                                    screenList.Add(ledInSupper);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return null;
            }
            //发送卡没有连接任何屏（甚至于没有扫描卡）时，忽略此发送卡
            if (screenList.Count == 0)
            {
                return null;
            }

            return new SupperDisplay()
            {
                DisplayUDID = physicalInfo != null ? physicalInfo.PhysicalScreenSN : null,
                ScreenList = screenList
            };
        }

        #region 联播文件监控器相关

        /// <summary>
        /// 联播文件监控器的文件修改事件响应
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数类</param>
        private void CombineFileMonitorWatcher_FileIsChangedEvent(object sender, EventArgs e)
        {
            // Only reports a successful config update with empty content; nothing is re-read here,
            // so new combine data is picked up on the next GetPhysicalLedDisplayInfo call.
            OnNotifyUpdateCfgFileResEvent(this, new UpdateCfgFileResEventArgs()
            {
                UpdateParams = new TransferParams()
                {
                    TranType = TransferType.Transer_SendUpdateCfgFileRes,
                    Content = string.Empty
                },
                Result = UpdateCfgFileResType.UPDATECFGFILERES_SUCCESSED
            });
        }

        #endregion 联播文件监控器相关

        #region 私有方法区

        /// <summary>
        ///  数据格式转化
        /// </summary>
        /// <param name="sInfo">ScreenInfo</param>
        /// <returns>LedBasicInfo</returns>
        private LedBasicInfo DataConverter(ScreenInfo sInfo)
        {
            // A null screen produces a null entry, which callers may add to their lists as is.
            if (sInfo == null)
            {
                return null;
            }
            LedBasicInfo lbInfo = new LedBasicInfo()
            {
                Width = sInfo.LedWidth,
                Height = sInfo.LedHeight,
                Sn = sInfo.LedSN,
                PointCount = sInfo.PointCount,
                LedIndexOfCom = sInfo.LedIndexOfCom,
                Commport = sInfo.Commport,
                IsSupportPointDetect = sInfo.IsSupportPointDetect,
                PartInfos = new List<PartInfo>()
            };

            // The order sender, receive card, monitor matters: the combined overload updates these
            // parts by position 0, 1 and 2.
            lbInfo.PartInfos.Add(new PartInfo()
            {
                Type = DeviceType.DeviceType_Mars,
                Amount = sInfo.SenderCardCount
            });
            lbInfo.PartInfos.Add(new PartInfo()
            {
                Type = DeviceType.DeviceType_ReceiveCard,
                Amount = sInfo.ScannerCardCount
            });
            lbInfo.PartInfos.Add(new PartInfo()
            {
                Type = DeviceType.DeviceType_Monitor,
                Amount = sInfo.MonitorCardCount
            });

            return lbInfo;
        }

        /// <summary>
        /// 联播条屏数据转换
        /// </summary>
        /// <param name="sInfoList">条屏下屏体列表</param>
        /// <param name="supperInfo">联播条屏数据</param>
        /// <returns>联播数据转成通用LED显示对象</returns>
        private LedBasicInfo DataConverter(List<ScreenInfo> sInfoList, SupperDisplayInfo supperInfo)
        {
            // Returns null for no screens, so callers must check that the list is non-empty before
            // dereferencing the result.
            if (sInfoList == null || sInfoList.Count == 0)
            {
                return null;
            }
            LedBasicInfo lbInfo = new LedBasicInfo();

            lbInfo.AliaName = supperInfo.SupperDisplayName;
            lbInfo.Sn = supperInfo.SupperDisplaySN;
            lbInfo.IsSupperDisplay = true;
            lbInfo.IsSupportPointDetect = false;
            // A combined display has no single size, so width and height are set to -1.
            lbInfo.Width = -1;
            lbInfo.Height = -1;
            lbInfo.PartInfos = new List<PartInfo>();
            lbInfo.PartInfos.Add(new PartInfo()
            {
                Type = DeviceType.DeviceType_Mars,
                Amount = 0
            });
            lbInfo.PartInfos.Add(new PartInfo()
            {
                Type = DeviceType.DeviceType_ReceiveCard,
                Amount = 0
            });
            lbInfo.PartInfos.Add(new PartInfo()
            {
                Type = DeviceType.DeviceType_Monitor,
                Amount = 0
            });
            // Point and card counts are summed over member screens: screens of 1000 and 2000
            // points with one sender card each give 3000 points and a sender amount of 2.
            foreach (var item in sInfoList)
            {
                lbInfo.PointCount += item.PointCount;
                lbInfo.PartInfos[0].Amount += item.SenderCardCount;
                lbInfo.PartInfos[1].Amount += item.ScannerCardCount;
                lbInfo.PartInfos[2].Amount += item.MonitorCardCount;
            }

            return lbInfo;
        }

        /// <summary>
        /// 获取物理屏体信息
        /// </summary>
        /// <param name="displayInfoList">多组LED显示屏配置信息</param>
        /// <param name="screenInfos">屏体信息集合</param>
        /// <returns>物理屏信息集合</returns>
        private List<LedBasicInfo> GetPhysicalScreenInfo(LEDDisplayInfoCollection displayInfoList, List<ScreenInfo> screenInfos)
        {
            List<LedBasicInfo> res_list = new List<LedBasicInfo>();
            //条屏SN的集合
            List<string> snList = new List<string>(); ;
            //单个条屏中屏体列表
            List<ScreenInfo> sList;
            //所有屏体SN的集合
            List<string> SN = new List<string>();
            // Combine entries are handled first so that their member screens can be excluded from
            // the standalone pass below.
            if (displayInfoList.SupperDisplayInfoList != null && displayInfoList.SupperDisplayInfoList.Count != 0)
            {
                //转换联播屏体显示信息
                sList = new List<ScreenInfo>();
                foreach (var dspInfo in displayInfoList.SupperDisplayInfoList)
                {
                    if (dspInfo == null)
                        continue;
                    // Both working lists are reused for each combine entry and cleared first; the
                    // converter only reads sList, so reuse is harmless.
                    sList.Clear();
                    snList.Clear();
                    // Slots are read through a byte-indexed accessor up to ScreenCount; empty
                    // slots are skipped.
                    for (int i = 0; i < dspInfo.ScreenCount; i++)
                        if (dspInfo[(byte)i] != null)
                        {
                            // Every configured SN is recorded, even when no live screen matches
                            // it.
                            snList.Add(dspInfo[(byte)i].ScreenSN);
                            ScreenInfo si = screenInfos.Find(a => a.LedSN == dspInfo[(byte)i].ScreenSN);
                            if (si != null)
                                sList.Add(si);
                        }
                    // A combine entry with no live screen is dropped entirely and its SNs are not
                    // recorded, so nothing is excluded because of it.
                    if (sList.Count != 0)
                    {
                        // Recording all configured SNs, including unmatched ones, keeps member
                        // screens from being listed again as standalone.
                        SN.AddRange(snList);

                        LedBasicInfo lbInfo = DataConverter(sList, dspInfo);

                        // Sub-entries follow the configuration order of SNs and include only
                        // screens found in the live data.
                        lbInfo.SubLedBasicInfo = new List<LedBasicInfo>();
                        for (int i = 0; i < snList.Count; i++)
                        {
                            ScreenInfo si = screenInfos.Where(a => a.LedSN == snList[i]).FirstOrDefault();
                            if (si != null)
                            {
                                lbInfo.SubLedBasicInfo.Add(DataConverter(si));
                            }
                        }
                        res_list.Add(lbInfo);
                    }
                }
            }

            //转换无联播的屏体显示信息
            for (int i = 0; i < screenInfos.Count; i++)
            {
                if (SN.FindAll(a => a == screenInfos[i].LedSN).Count == 0)
                {
                    res_list.Add(DataConverter(screenInfos[i]));
                }
            }
            return res_list;
        }
        #endregion 私有方法区

        #endregion 成员方法区
    }
}
