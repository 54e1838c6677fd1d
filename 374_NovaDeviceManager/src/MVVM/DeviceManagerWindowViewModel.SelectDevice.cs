/*
 * Handles a new choice in the controller drop-down. It moves the hardware lock from the previously
 * chosen device to the new one, then discovers the new device's receiver cards through the Mars,
 * the direct network/Wi-Fi or the UServer path. After that it rebuilds the equipment rows, the
 * child-card filter and the statistics. One selection key (connectionMode) is computed at the
 * start and reused in every service lookup, so each path only finds its device if that key
 * matches. State that must survive between selections lives in the SelectedEquipmentManager
 * singleton. Once past the isSelectChanged guard, the finally block re-enables the drop-down and
 * closes the wait window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FrameWork.GlobalCommon;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Nova.Base.SplashToWPF;
using Nova.DeviceManager.Model;
using Nova.SampleFrameWork.Log;
using Common.Log;
using ProtocalLibComomon;
using Singleton;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerMode.XxController.UServer;
using BRARARIO.ControllerNetworkLayer.UServer;
using BRARARIO.ControllerMode.NetWork;
using System.Windows.Controls;
using System.Windows;
using Common.Params;
using BRARARIO.ControllerMode;
using Nova.SampleFrameWork.Utilities;
using EquipmentUIModel = Nova.DeviceManager.Model.EquipmentUIModel;
using BRARARIO.MarsProxy.Mars;
using BRARARIO.MarsProxy.Mode;
using Nova.DeviceManager;
using Frame.CustomCommon;
using SyveTra.GigabitSystem.Device;
using BackUpRestoreAccessor;
using ControllerParamOperate;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 设备管理VM
    /// </summary>
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// 下拉列表选中设备
        /// </summary>
        private void SelectConnectionDeviceCommandExecute()
        {
            // Returning here, before the try, also skips the finally block, so the wait window and
            // drop-down state are left untouched.
            if (!isSelectChanged) return;
            try
            {

                // The wait window stays up for the whole method; each discovery branch sets its
                // status again, and the single Close in the finally block dismisses it.
                Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在发现接收卡...", "Device_FoundCards");
                Splasher.Show(typeof(WaitWindow),false);

                // The drop-down is disabled during discovery and re-enabled in the finally block,
                // even when an exception escapes.
                IsControllerListComboxEnable = false;
                // The rows are cleared before discovery and rebuilt further down from
                // CurrentEquips.
                _equipmentManagerModel.EquipmentModelList.Clear();
                // If no device is selected, the key stays empty: the lock hand-over and discovery
                // are skipped, but the list rebuild below still runs with this empty key.
                string connectionMode = "";
                if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                {
                    // Mars controllers are keyed by Desc, which is later matched against a proxy
                    // equipment's PortName. Other controllers are keyed by Info, which is matched
                    // against an Ip in DeviceInfoList or a UServer ip.
                    if(_equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode == EquipmentConnectionMode.MarsController)
                    {
                        connectionMode = _equipmentManagerModel.SelectConnectionDeviceUIModel.Desc;
                    }
                    else
                    {
                        connectionMode = _equipmentManagerModel.SelectConnectionDeviceUIModel.Info;
                    }
                    NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice = connectionMode;

                    // The lock hand-over only happens when the device key actually differs from
                    // the last one. LastSelectConnectionDevice holds connectionMode, which for
                    // Mars is Desc rather than Info, so it is compared with connectionMode.
                    if (NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice != connectionMode)
                    {
                        // The previous device's lock is released only if it is still a known
                        // device, it reports a lock state, and that lock is held from one of this
                        // machine's local IPv4 addresses.
                        var lastDeviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList.Find(r => r.Ip.Equals(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice));
                        if (lastDeviceInfo != null)
                        {
                            var state = NormalSingleton<XxControllerInfoManagerService>.Instance.GetLockState(lastDeviceInfo.Ip);
                            if (state != null)
                            {
                                var info =NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList.Find(r => r.Ip.Equals(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice));
                                if (info != null && NetWorkOperUtils.GetLocalIpV4List().Contains(state.Ip))
                                {
                                    NormalSingleton<XxControllerHwController>.Instance.SetHwLock(info.Ip, HwlockMode.Unlock);

                                    // The previous device's drop-down item is found by its Tag,
                                    // which holds the same key as LastSelectConnectionDevice, and
                                    // made selectable again.
                                    foreach (ComboBoxItem item in DeviceManagerWindow.Instance.ControllerListCombox.Items)
                                    {
                                        if (item.Tag.ToString().Equals(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice))
                                        {
                                            item.IsEnabled = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            
                        }
                        // The new device is looked up by Ip, so this step runs only when the key
                        // is an Ip in DeviceInfoList. For a Mars controller it runs only if its
                        // Desc happens to equal such an Ip.
                        var last = NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList.Find(r => r.Ip.Equals(connectionMode));
                        if (last != null)
                        {
                            // The lock is set with the UnlockAndLockAppoint mode and a fixed
                            // appids JSON payload; the item for this device is then disabled in
                            // the drop-down.
                            NormalSingleton<XxControllerHwController>.Instance.SetHwLock(last.Ip, HwlockMode.UnlockAndLockAppoint, "{\"appids\":[\"CAC10.40.51.70\"]}");
                            foreach (ComboBoxItem item in DeviceManagerWindow.Instance.ControllerListCombox.Items)
                            {
                                if (item.Tag.ToString().Equals(connectionMode))
                                {
                                    item.IsEnabled = false;
                                    break;
                                }
                            }
                        }
                        // Changing device drops the remembered equipment selection, so the row
                        // loop below falls back to IsSelectedOneEquip instead of restoring old
                        // ids.
                        NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList = new List<string>();
                    }



                    // The key is stored even when unchanged, and the next selection compares
                    // against it.
                    NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice = connectionMode;
                }


                if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                {
                    if (_equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode == EquipmentConnectionMode.MarsController)
                    {
                        try
                        {
                            Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在发现接收卡...", "Device_FoundCards");
                            Splasher.Show(typeof(WaitWindow), false);
                            // Old Mars receiver cards are cleared before adding this controller's
                            // hardware info. First throws when no proxy equipment has a matching
                            // PortName; the catch logs this and the method continues with whatever
                            // CurrentEquips returns.
                            NormalSingleton<EquipmentManagerService>.Instance.ClearControllerReceiverCardMars();

                            NormalSingleton<EquipmentManagerService>.Instance.AddMarsController(NormalSingleton<XxControllerInfoManagerService>.Instance.GetMarsControllerHwInfo(LCTMarsServerProxy.Instance.Equipments.First((r) => r.PortName.Equals(connectionMode))));
                        }
                        catch(Exception ex)
                        {
                            DefaultLogger.Instance.LogException("下拉列表选中设备", ex);
                        }
                    }
                    else
                    {
                        // Only non-UServer Wi-Fi or network controllers take the direct
                        // hardware-info path; UServer devices and every other mode go to the
                        // UServer branch.
                        if (!_equipmentManagerModel.SelectConnectionDeviceUIModel.IsUserver && (_equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode == EquipmentConnectionMode.WifiController || _equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode == EquipmentConnectionMode.NetWorkController))
                        {
                            try
                            {
                                Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在发现接收卡...", "Device_FoundCards");
                                Splasher.Show(typeof(WaitWindow), false);
                                // The shared controllerInfo field is reset before the out call
                                // fills it again.
                                controllerInfo = null;

                                var deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList.Find(r => r.Ip.Equals(connectionMode));
                                NormalSingleton<XxControllerInfoManagerService>.Instance.GetXxControllerHwInfo(deviceInfo, out controllerInfo,true);
                                // The reported lock owner and state are copied onto the selected
                                // UI model before the controller's cards are registered through
                                // AddController.
                                _equipmentManagerModel.SelectConnectionDeviceUIModel.Locked = controllerInfo.LockState.Locked;
                                _equipmentManagerModel.SelectConnectionDeviceUIModel.LockedIp = controllerInfo.LockState.Ip;
                                AddController(controllerInfo);
                            }
                            catch (Exception ex)
                            {
                                DefaultLogger.Instance.LogException("下拉列表选中设备", ex);
                            }

                        }
                        else
                        {
                            try
                            {
                                Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在发现接收卡...", "Device_FoundCards");
                                Splasher.Show(typeof(WaitWindow), false);
                                // The UServer whose ip equals the key supplies the card list,
                                // which is registered with both the equipment service and the
                                // controller info service.
                                var newInfo = NormalSingleton<UServerService>.Instance.GetControllerCards(NormalSingleton<UServerService>.Instance.ControllerUServers.FirstOrDefault(r => r.ip == connectionMode));

                                NormalSingleton<EquipmentManagerService>.Instance.AddMxController(newInfo);
                                NormalSingleton<XxControllerInfoManagerService>.Instance.AddControllerInfo(newInfo);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog(new MsgInfo
                                {
                                    Caption = $"设备发现UServer",
                                    Content = ex.Message,
                                    ErrLevel = ErrLevel.Exception
                                });
                            }
                        }

                    }
                }

                // If this returns null, the row rebuild is skipped, but the selection reset,
                // paging reset and controller lookup below still run, and equips becomes null.
                List<AbstractEquipment> currentEquips = CurrentEquips(connectionMode);

                if (currentEquips != null)
                {
                    // List.Sort uses AbstractEquipment's default comparer, which sets the row
                    // order and so the Number values.
                    currentEquips.Sort();
                    // Ids of equipment no longer present are pruned, so a restored selection only
                    // refers to current rows.
                    NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList = RemoveNotExistEquipmentFromList(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList, currentEquips);
                    // Numbers are 1-based and follow the sorted order, so the row at index i gets
                    // i + 1.
                    int num = 1;
                    for (int i = 0; i < currentEquips.Count; i++)
                    {
                        AbstractEquipment equipment = currentEquips[i];
                        EquipmentUIModel equipmentUIModel = new EquipmentUIModel();
                        equipmentUIModel.Number = num;
                        if(equipment.ConnectionMode == EquipmentConnectionMode.MarsController)
                        {
                            // Indexes are shown 1-based. For example, SenderIndex 0, OutputId 2
                            // and Index 4 give "S1-P3-5"; for a non-Mars device the same output
                            // and index give "P3-5".
                            equipmentUIModel.CabinetPosition = string.Format("S{0}-P{1}-{2}", equipment.SenderIndex + 1, equipment.OutputId + 1, equipment.Index + 1);
                        }
                        else
                        {
                            equipmentUIModel.CabinetPosition = string.Format("P{0}-{1}", equipment.OutputId + 1, equipment.Index + 1);
                        }
                        equipmentUIModel.ReceiverCardModel = equipment.ReceiverCardModel;
                        equipmentUIModel.FirmwareVersion = equipment.FirmwareVersion;
                        equipmentUIModel.CumulativeErrorCode = equipment.CumulativeErrorRate;
                        equipmentUIModel.IsSupportFlash = equipment.IsSupportModuleFlash;
                        equipmentUIModel.Manufactor = equipment.Manufactor;
                        equipmentUIModel.Id = equipment.GetId();
                        equipmentUIModel.equipment = equipment;
                        _equipmentManagerModel.EquipmentModelList.Add(equipmentUIModel);
                        // When remembered ids exist, a row is selected exactly when its id is
                        // among them; otherwise IsSelectedOneEquip decides.
                        if(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Count > 0)
                        {
                            if(CheckEquipmentIdExist(equipment.GetId(), NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList))
                            {
                                equipmentUIModel.IsSelected = true;
                            }
                            else
                            {
                                equipmentUIModel.IsSelected = false;
                            }

                        }
                        else
                        {
                            IsSelectedOneEquip(equipmentUIModel);
                        }
                        RefeshCabinetName(equipmentUIModel);
                        num++;
                    }
                    // The collection instance is replaced by a new one holding the same rows in
                    // the same order.
                    _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                    // Both button states are computed from the rows' IsSelected values set in the
                    // loop above.
                    BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                    FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                }

                this.RaisePropertyChanged("SelectConnectionDeviceCommand");
                // The global selected-equipment list and its connection mode are reset after the
                // rows are rebuilt, and the displayed count is refreshed.
                NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Clear();
                NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.Unknown;
                UpdateEquipmentNumCommand?.Execute(null);

                // Select-all handling runs before the last-selection handling.
                ProcessSelectAll();
                ProcessLastSelect();


                _equipmentManagerModel.ResetPageControlIndex();



                equips = currentEquips;
                // Controller details are looked up with the same key; without them, the version,
                // statistics, multi-card flag and child-card list keep their previous values.
                var xccinfo = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(connectionMode);
                if(xccinfo != null)
                {
                    controllerver = xccinfo.ControllerInfo.HwVersion;
                    StartStatistic(equips, xccinfo.ControllerInfo.HwVersion);
                    // The multi-card flag is set only when a capability is reported and its
                    // DeviceType equals MutiUScreen.
                    IsMutiCard = (xccinfo.ControllerInfo.Capability != null && xccinfo.ControllerInfo.Capability.DeviceType == (int)DeviceType.MutiUScreen) ? true : false;
                    if (xccinfo.ControllerInfo.CardsInfo != null)
                    {
                        // The filter list always starts with the "All" entry, followed by one
                        // entry per card ordered by SlotId. Slot ids are shown 1-based, so SlotId
                        // 0 becomes "OUT1".
                        ChildCards.Clear();

                        ChildCards.Add(LangStrResource.ModeBase.GetLangStrEx("全部", "Device_All"));
                        foreach (var item in xccinfo.ControllerInfo.CardsInfo.OrderBy(r => r.SlotId).ToList())
                        {

                            ChildCards.Add($"OUT{item.SlotId + 1}");
                        }
                        // Index 0 is the "All" entry, so the filter resets to show every card.
                        DeviceManagerWindow.Instance.cmb_childCards.SelectedIndex = 0;
                        this.RaisePropertyChanged("ChildCards");

                    }
                }


                // EquipsAll keeps the full list for ShowPorts and the child-card filter to work
                // from.
                EquipsAll = equips;
                ShowPorts();
            }
            finally
            {
               
                // This runs on success and on failure alike; an exception from the try block still
                // propagates after the cleanup.
                IsControllerListComboxEnable = true;
                UpdateReadFileButtonVisible();
                Splasher.Close();
            }

        }
    }
}
