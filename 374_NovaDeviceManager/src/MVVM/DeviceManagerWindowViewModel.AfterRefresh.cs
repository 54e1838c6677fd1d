/*
 * Rebuilds the device manager's lists after each refresh or load, whether it succeeded or not. It
 * reads connection devices (controllers in controller mode, network adapters in direct mode) from
 * the EquipmentManagerService singleton, restores the previously chosen connection device and
 * receiver cards from the SelectedEquipmentManager singleton, and rebuilds EquipmentModelList from
 * the sorted equipment of the selected device. It then fills the child-card combo box, ports,
 * counts and the broadcast flag. Its finally block re-enables the window and closes the splash, so
 * a failed refresh never leaves the UI locked. The port helpers keep page-bound checkbox selection
 * consistent and need SetDataGridPort and cb_Port assigned first.
 */
using System;
using Authorizing = Nova.DMLayer.Object.Model.Authorizing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Nova.DeviceManager.Model;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.XxController;
using GalaSoft.MvvmLight;
using Common.Controls;
using Singleton;
using FrameWork.GlobalCommon.CommonMode.AuthorizeHelper;
using LangStrResource;
using Common.Log;
using Nova.Base.SplashToWPF;
using BRARARIO.ControllerMode._5G;

namespace Nova.DeviceManager.MVVM
{
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// 在刷新完成后无论成功失败都会回调此方法
        /// </summary>
        public void OnAfterRefreshOrLoad()
        {
            // Any exception below is caught and only its message is logged; the finally block
            // still runs, so buttons, the window and the splash are restored whatever fails
            // midway.
            try
            {
                //获取当前选中的子卡号,用于刷新控制柜列表
                int childCardIndex = DeviceManagerWindow.Instance.cmb_childCards.SelectedIndex;
                // The connection list is emptied and rebuilt from the service's current controller
                // or adapter list, so devices that disappeared since the last refresh drop out of
                // the combo box.
                _equipmentManagerModel.ClearConnectionDeviceList();

                // Authrized is refreshed from the current authorization on every refresh, not
                // cached from an earlier one.
                Authorizing authorizing = AuthorizingHelper.GetAuthorizing();
                Authrized = authorizing.CreateNCPEnable;

                DiscoveryNum = -1;

                // The list stays null when no connection device ends up selected; in that case
                // equips and EquipsAll are also set to null further down.
                List<AbstractEquipment> list = null;
                // Controller mode keys devices and their equipment by controller IP; the else
                // branch keys them by network adapter name. Both branches share the same three-way
                // choice: restore the remembered device, fall back to the first device when it is
                // gone, or take the first device when nothing was remembered.
                if (ControllerMode)//控制器模式
                {
                    // One UI row per controller; entries with a null LockState are skipped before
                    // any of their fields are read.
                    foreach (XxControllerInfo conn in NormalSingleton<EquipmentManagerService>.Instance.ControllerInfoList)
                    {
                        //代表老发送卡
                        if (conn.LockState == null) continue;
                        // The IP passed here ends up as the model's Info, which is later compared
                        // with LastSelectConnectionDevice and handed to GetEquipmentListByIp and
                        // GetControllerInfo.
                        ConnectionDeviceUIModel model =
                            new ConnectionDeviceUIModel(conn.ConnectionMode, conn.ControllerInfo.CustomName,
                            conn.ControllerInfo.IpAddress, conn.LockState.Locked, conn.LockState.Ip);
                        // IsUserver is copied separately because the constructor does not take it.
                        model.IsUserver = conn.IsUserver;
                        _equipmentManagerModel.AddConnectionDevice(model);
                    }
                    //在刷新时移除不存在的设备
                    _equipmentManagerModel.RemoveConnDevice
                        (NormalSingleton<EquipmentManagerService>.Instance.ControllerInfoList,NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice);
                    // A non-empty LastSelectConnectionDevice means a controller was chosen before
                    // this refresh and the code tries to select it again.
                    if (NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice != "")
                    {
                        // A null result sends control to the else branch below, which treats the
                        // remembered controller as gone and clears the remembered receiver IDs.
                        XxControllerInfo cInfo = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice);
                        if (cInfo != null)
                        {
                            //LastSelectConnectionDevice记录的不是设备的名称，而是IP地址
                            foreach (ConnectionDeviceUIModel conn in _equipmentManagerModel.ConnectionDeviceList)
                            {
                                // String equality in C# compares values, so the remembered IP
                                // matches the row even though the row object is new.
                                if (conn.Info == NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice)
                                {
                                    _equipmentManagerModel.SelectConnectionDeviceUIModel = conn;
                                    //控制器设备不存在直接返回
                                    if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null)
                                        return;
                                    // Stops at the first match; when no row matches,
                                    // SelectConnectionDeviceUIModel is not assigned in this loop.
                                    break;
                                }
                            }

                            //控制器的IP地址获取选中设备可到列表
                            list = NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByIp(cInfo.ControllerInfo.IpAddress);

                            //当刷新设备列表后，移除已经记录不存在的设备信息
                            NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList =
                                RemoveNotExistEquipmentFromList(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList,list);

                            //根据Id 进行排序
                            list.Sort(); //设备排序修改为根据Id排序，与刷新列表步骤相同

                            //迭代加载到刷新显示的设备列表
                            for (int i = 0; i < list.Count; i++)
                            {
                                // Each pass turns one sorted equipment into a display row; the row
                                // copies the fields the grid shows and keeps a reference to the
                                // source equipment.
                                AbstractEquipment equip = list[i];
                                EquipmentUIModel equipmentShow = new EquipmentUIModel();
                                // Number is the 1-based position after sorting by Id, so the third
                                // equipment in the sorted list shows 3.
                                equipmentShow.Number = i + 1;

                                // Controller-attached equipment shows sender, port and index; all
                                // three fields are zero-based and shown 1-based, e.g. SenderIndex
                                // 0, OutputId 1, Index 4 gives "S1-P2-5".
                                if (equip.ConnectionMode == EquipmentConnectionMode.MxController)
                                {
                                    equipmentShow.CabinetPosition = string.Format("S{0}-P{1}-{2}", equip.SenderIndex + 1, equip.OutputId + 1, equip.Index + 1);
                                }
                                else
                                {
                                    // Other modes omit the sender part, so OutputId 1 and Index 4
                                    // give "P2-5".
                                    equipmentShow.CabinetPosition = string.Format("P{0}-{1}", equip.OutputId + 1, equip.Index + 1);
                                }

                                equipmentShow.ReceiverCardModel = equip.ReceiverCardModel;
                                equipmentShow.FirmwareVersion = equip.FirmwareVersion;
                                equipmentShow.CumulativeErrorCode = equip.CumulativeErrorRate;
                                equipmentShow.IsSupportFlash = equip.IsSupportModuleFlash;
                                equipmentShow.Manufactor = equip.Manufactor;
                                // Id is the key later matched against LastSelectedEquipmentIdList,
                                // so selection survives a refresh even though every row object is
                                // recreated.
                                equipmentShow.Id = equip.GetId();
                                // RefeshCabinetName reads this reference to decide how to fetch
                                // the cabinet name.
                                equipmentShow.equipment = equip;

                                // The row is added before its selection is decided because
                                // IsSelectedOneEquip looks the row up in EquipmentModelList and in
                                // the page source.
                                _equipmentManagerModel.EquipmentModelList.Add(equipmentShow);

                                // With remembered IDs left after pruning, each row's IsSelected is
                                // set purely by ID match; with none left, the default rule selects
                                // only the first row.
                                if (NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Count > 0)
                                {
                                    //根据目标ID判断此设备是否是上次刷新选中设备之一，不要使用集合的Contains方法，它使用的是Object的Equals方法，是引用对象的比较
                                    if (CheckEquipmentIdExist(equip.GetId(), NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList))
                                    {
                                        // Matching is done by CheckEquipmentIdExist comparing Id
                                        // values, so a row is reselected when its Id matches a
                                        // remembered one.
                                        equipmentShow.IsSelected = true;
                                    }
                                    else
                                    {
                                        equipmentShow.IsSelected = false;
                                    }
                                }
                                else
                                {
                                    //默认选中方式 选择排序后的第一个(设置是否选择项必须在Collection添加之后进行设置才有效)
                                    //注：防止显示的设备序号为空的情况下设置第一个设备选中出错
                                    IsSelectedOneEquip(equipmentShow);
                                }

                                // The select-all state overrides both the restored and the default
                                // selection, so every row ends up selected.
                                if (isAllChecked)
                                {
                                    equipmentShow.IsSelected = true;
                                }
                                //右侧设备列表获取控制柜信息 (此方法在IsSelected属性初始化之后，应为RefeshCabinetName方法可能会影响IsSelected属性)
                                RefeshCabinetName(equipmentShow);
                            }

                            //只有刷新列表之后设备列表才进行了该属性更新通知才会立即进行更新
                            _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                            // Both button states are computed after the loop because they read the
                            // final IsSelected of every row in the new collection.
                            BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                            FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                        }
                        else
                        {
                            // The remembered controller is gone, so its receiver IDs are dropped
                            // to keep them from selecting rows on a different controller.
                            NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Clear();
                            if (_equipmentManagerModel.ConnectionDeviceList.Count > 0)
                            {
                                // The fallback is the first controller in the rebuilt list; with
                                // an empty list nothing is selected and the equipment list is not
                                // rebuilt.
                                _equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList[0];
                            }
                            else
                            {
                                _equipmentManagerModel.SelectConnectionDeviceUIModel = null;
                            }

                            // The log records whether a connection device ended up selected, which
                            // decides whether any receiver rows are shown.
                            Common.Log.LogHelper.WriteLog(new MsgInfo() { Content = string.Format("设备刷新完成展示接收卡列表：_equipmentManagerModel.SelectConnectionDeviceUIModel == null？{0}", _equipmentManagerModel.SelectConnectionDeviceUIModel == null) });

                            if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                            {
                                // The fallback controller's equipment is fetched by the row's
                                // Info, the controller IP set in the constructor above.
                                list = NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByIp(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
                                //根据Id 进行排序
                                list.Sort(); //设备排序修改为根据Id排序，与刷新列表步骤相同
                                // No remembered IDs apply here, so selection comes only from
                                // IsSelectedOneEquip and ends with just the first row selected.
                                for (int i = 0; i < list.Count; i++)
                                {
                                    // Rows are built the same way as in the restore branch, so
                                    // Number, CabinetPosition and Id agree across the three paths.
                                    AbstractEquipment equip = list[i];
                                    EquipmentUIModel equipmentShow = new EquipmentUIModel();
                                    equipmentShow.Number = i + 1;
                                    if (equip.ConnectionMode == EquipmentConnectionMode.MxController)
                                    {
                                        equipmentShow.CabinetPosition = string.Format("S{0}-P{1}-{2}", equip.SenderIndex + 1, equip.OutputId + 1, equip.Index + 1);
                                    }
                                    else
                                    {
                                        equipmentShow.CabinetPosition = string.Format("P{0}-{1}", equip.OutputId + 1, equip.Index + 1);
                                    }
                                    equipmentShow.ReceiverCardModel = equip.ReceiverCardModel;
                                    equipmentShow.FirmwareVersion = equip.FirmwareVersion;
                                    equipmentShow.CumulativeErrorCode = equip.CumulativeErrorRate;
                                    equipmentShow.IsSupportFlash = equip.IsSupportModuleFlash;
                                    equipmentShow.Manufactor = equip.Manufactor;
                                    equipmentShow.Id = equip.GetId();
                                    equipmentShow.equipment = equip;

                                    // Adding first matters because IsSelectedOneEquip indexes
                                    // EquipmentModelList[0] and would fail on an empty collection.
                                    _equipmentManagerModel.EquipmentModelList.Add(equipmentShow);

                                    //右侧设备列表获取控制柜信息
                                    RefeshCabinetName(equipmentShow);

                                    // The first call selects a row; every later call finds a
                                    // selected row and clears its own IsSelected.
                                    IsSelectedOneEquip(equipmentShow);
                                }

                                //只有刷新列表之后设备列表才进行了该属性更新通知才会立即进行更新
                                _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                                // Button states follow the single default selection made in the
                                // loop.
                                BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                                FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                            }
                        }
                    }
                    else
                    {
                        //清空LastSelectedEquipmentId
                        NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Clear();
                        // No controller was remembered, so any saved receiver IDs are discarded
                        // and the first controller, if one exists, is taken.
                        if (_equipmentManagerModel.ConnectionDeviceList.Count > 0)
                        {
                            _equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList[0];
                        }
                        else
                        {
                            _equipmentManagerModel.SelectConnectionDeviceUIModel = null;
                        }

                        // When no controllers were found, the equipment list is left untouched and
                        // the list variable stays null.
                        if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                        {
                            // The equipment for the first controller is looked up by its Info, the
                            // IP given to the constructor.
                            list = NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByIp(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
                            //根据Id 进行排序
                            list.Sort(); //设备排序修改为根据Id排序，与刷新列表步骤相同
                            // Same row construction and default-first selection as the fallback
                            // branch above.
                            for (int i = 0; i < list.Count; i++)
                            {
                                AbstractEquipment equip = list[i];
                                EquipmentUIModel equipmentShow = new EquipmentUIModel();
                                equipmentShow.Number = i + 1;
                                if (equip.ConnectionMode == EquipmentConnectionMode.MxController)
                                {
                                    equipmentShow.CabinetPosition = string.Format("S{0}-P{1}-{2}", equip.SenderIndex + 1, equip.OutputId + 1, equip.Index + 1);
                                }
                                else
                                {
                                    equipmentShow.CabinetPosition = string.Format("P{0}-{1}", equip.OutputId + 1, equip.Index + 1);
                                }
                                equipmentShow.ReceiverCardModel = equip.ReceiverCardModel;
                                equipmentShow.FirmwareVersion = equip.FirmwareVersion;
                                equipmentShow.CumulativeErrorCode = equip.CumulativeErrorRate;
                                equipmentShow.IsSupportFlash = equip.IsSupportModuleFlash;
                                equipmentShow.Manufactor = equip.Manufactor;
                                equipmentShow.Id = equip.GetId();
                                equipmentShow.equipment = equip;

                                _equipmentManagerModel.EquipmentModelList.Add(equipmentShow);

                                //右侧设备列表获取控制柜信息
                                RefeshCabinetName(equipmentShow);

                                // Only the first row remains selected once the loop ends.
                                IsSelectedOneEquip(equipmentShow);
                            }

                            //只有刷新列表之后设备列表才进行了该属性更新通知才会立即进行更新
                            _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                            // Button states are recomputed from that default selection.
                            BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                            FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                        }
                    }

                    // The connection combo box label is chosen by language key for controller
                    // mode.
                    SelectConnectionModeText = ModeBase.GetLangStrEx("控制器:", "Device_Controller");

                    // The cabinet position column is shown only in controller mode; the
                    // direct-mode branch hides it.
                    CabinetPositionColumnVisibility = Visibility.Visible;
                }
                else //无控制器模式 直连模式
                {
                    // Direct mode lists network adapters; each becomes a ClassicDirectConnect row
                    // whose Info is the adapter name.
                    foreach (FiveGbEAdapterInfo adapter in NormalSingleton<EquipmentManagerService>.Instance.AdapterList)
                    {
                        // The description is the display text and the adapter name is the key
                        // later used for GetEquipmentListByAdapterName.
                        ConnectionDeviceUIModel model = new ConnectionDeviceUIModel(EquipmentConnectionMode.ClassicDirectConnect, adapter.AdapterDescription, adapter.AdapterName);
                        _equipmentManagerModel.AddConnectionDevice(model);
                    }

                    // A non-empty value here is treated as a remembered adapter name, mirroring
                    // the controller branch.
                    if (NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice != "")
                    {
                        FiveGbEAdapterInfo adapter =
                            NormalSingleton<EquipmentManagerService>.Instance.GetAdapterInfo(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice);
                        // A null adapter means the remembered adapter is no longer listed, and the
                        // else branch falls back to the first adapter.
                        if (adapter != null)
                        {
                            foreach (ConnectionDeviceUIModel conn in _equipmentManagerModel.ConnectionDeviceList)
                            {
                                // Value comparison of the adapter name against the remembered key
                                // picks the matching row.
                                if (conn.Info == NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice)
                                {
                                    _equipmentManagerModel.SelectConnectionDeviceUIModel = conn;
                                    break;
                                }
                            }

                            // Equipment is fetched by the adapter's own name rather than by the
                            // row's Info, though both come from the same adapter.
                            list = NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByAdapterName(adapter.AdapterName);

                            //根据上次记录选中设备Id方式:当刷新设备列表后，移除已经记录不存在的设备信息
                            NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList =
                                RemoveNotExistEquipmentFromList(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList,list);

                            //根据Id 进行排序
                            list.Sort(); //设备排序修改为根据Id排序，与刷新列表步骤相同

                            //迭代加载到刷新显示的设备列表
                            for (int i = 0; i < list.Count; i++)
                            {
                                AbstractEquipment equip = list[i];
                                EquipmentUIModel equipmentShow = new EquipmentUIModel();
                                equipmentShow.Number = i + 1;

                                // CabinetPosition is still computed in direct mode even though
                                // that column is hidden.
                                if (equip.ConnectionMode == EquipmentConnectionMode.MxController)
                                {
                                    equipmentShow.CabinetPosition = string.Format("S{0}-P{1}-{2}", equip.SenderIndex + 1, equip.OutputId + 1, equip.Index + 1);
                                }
                                else
                                {
                                    equipmentShow.CabinetPosition = string.Format("P{0}-{1}", equip.OutputId + 1, equip.Index + 1);
                                }
                                equipmentShow.ReceiverCardModel = equip.ReceiverCardModel;
                                equipmentShow.FirmwareVersion = equip.FirmwareVersion;
                                equipmentShow.CumulativeErrorCode = equip.CumulativeErrorRate;
                                equipmentShow.IsSupportFlash = equip.IsSupportModuleFlash;
                                equipmentShow.Manufactor = equip.Manufactor;
                                equipmentShow.Id = equip.GetId();
                                equipmentShow.equipment = equip;

                                _equipmentManagerModel.EquipmentModelList.Add(equipmentShow);

                                // Same restore-by-Id rule as in controller mode; no isAllChecked
                                // override is applied on this path.
                                if (NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Count > 0)
                                {
                                    //根据目标ID判断此设备是否是上次刷新选中设备之一，不要使用集合的Contains方法，它使用的是Object的Equals方法，是引用对象的比较
                                    if (CheckEquipmentIdExist(equip.GetId(), NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList))
                                    {
                                        equipmentShow.IsSelected = true;
                                    }
                                    else
                                    {
                                        equipmentShow.IsSelected = false;
                                    }
                                }
                                else
                                {
                                    //默认选中方式 选择排序后的第一个(设置是否选择项必须在Collection添加之后进行设置才有效)
                                    //注：防止显示的设备序号为空的情况下设置第一个设备选中出错
                                    IsSelectedOneEquip(equipmentShow);
                                }

                                //右侧设备列表获取控制柜信息
                                RefeshCabinetName(equipmentShow);


                            }

                            //只有刷新列表之后设备列表才进行了该属性更新通知才会立即进行更新
                            _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                            // Button states reflect the restored or default selection.
                            BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                            FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                        }
                        else
                        {
                            //清空LastSelectedEquipmentId
                            NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Clear();

                            // The remembered adapter is gone; the first adapter becomes the
                            // selection, or none when no adapters exist.
                            if (_equipmentManagerModel.ConnectionDeviceList.Count > 0)
                            {
                                _equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList[0];
                            }
                            else
                            {
                                _equipmentManagerModel.SelectConnectionDeviceUIModel = null;
                            }

                            if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                            {
                                // Here the equipment is fetched by the selected row's Info, which
                                // holds the adapter name.
                                list = NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByAdapterName(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
                                //根据Id 进行排序
                                list.Sort(); //设备排序修改为根据Id排序，与刷新列表步骤相同
                                // Rows get only the default selection, so just the first row is
                                // selected.
                                for (int i = 0; i < list.Count; i++)
                                {
                                    AbstractEquipment equip = list[i];
                                    EquipmentUIModel equipmentShow = new EquipmentUIModel();
                                    equipmentShow.Number = i + 1;
                                    if (equip.ConnectionMode == EquipmentConnectionMode.MxController)
                                    {
                                        equipmentShow.CabinetPosition = string.Format("S{0}-P{1}-{2}", equip.SenderIndex + 1, equip.OutputId + 1, equip.Index + 1);
                                    }
                                    else
                                    {
                                        equipmentShow.CabinetPosition = string.Format("P{0}-{1}", equip.OutputId + 1, equip.Index + 1);
                                    }
                                    equipmentShow.ReceiverCardModel = equip.ReceiverCardModel;
                                    equipmentShow.FirmwareVersion = equip.FirmwareVersion;
                                    equipmentShow.CumulativeErrorCode = equip.CumulativeErrorRate;
                                    equipmentShow.IsSupportFlash = equip.IsSupportModuleFlash;
                                    equipmentShow.Manufactor = equip.Manufactor;
                                    equipmentShow.Id = equip.GetId();
                                    equipmentShow.equipment = equip;

                                    _equipmentManagerModel.EquipmentModelList.Add(equipmentShow);

                                    //右侧设备列表获取控制柜信息
                                    RefeshCabinetName(equipmentShow);

                                    // After the first row, every call finds a selected row and
                                    // clears the current one.
                                    IsSelectedOneEquip(equipmentShow);
                                }

                                //只有刷新列表之后设备列表才进行了该属性更新通知才会立即进行更新
                                _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                                // Button states follow that default selection.
                                BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                                FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                            }
                        }
                    }
                    else
                    {
                        //清空LastSelectedEquipmentId
                        NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Clear();

                        // With no adapter remembered, the first listed adapter is selected when
                        // there is one.
                        if (_equipmentManagerModel.ConnectionDeviceList.Count > 0)
                        {
                            _equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList[0];
                        }
                        else
                        {
                            _equipmentManagerModel.SelectConnectionDeviceUIModel = null;
                        }

                        // An empty adapter list leaves list null and the equipment collection
                        // unchanged.
                        if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                        {
                            // Equipment for the first adapter is looked up by its name stored in
                            // Info.
                            list = NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByAdapterName(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
                            //根据Id 进行排序
                            list.Sort(); //设备排序修改为根据Id排序，与刷新列表步骤相同
                            // Rows are built as in the other branches and given the default-first
                            // selection.
                            for (int i = 0; i < list.Count; i++)
                            {
                                AbstractEquipment equip = list[i];
                                EquipmentUIModel equipmentShow = new EquipmentUIModel();
                                equipmentShow.Number = i + 1;
                                if (equip.ConnectionMode == EquipmentConnectionMode.MxController)
                                {
                                    equipmentShow.CabinetPosition = string.Format("S{0}-P{1}-{2}", equip.SenderIndex + 1, equip.OutputId + 1, equip.Index + 1);
                                }
                                else
                                {
                                    equipmentShow.CabinetPosition = string.Format("P{0}-{1}", equip.OutputId + 1, equip.Index + 1);
                                }
                                equipmentShow.ReceiverCardModel = equip.ReceiverCardModel;
                                equipmentShow.FirmwareVersion = equip.FirmwareVersion;
                                equipmentShow.CumulativeErrorCode = equip.CumulativeErrorRate;
                                equipmentShow.IsSupportFlash = equip.IsSupportModuleFlash;
                                equipmentShow.Manufactor = equip.Manufactor;
                                equipmentShow.Id = equip.GetId();
                                equipmentShow.equipment = equip;

                                _equipmentManagerModel.EquipmentModelList.Add(equipmentShow);

                                //右侧设备列表获取控制柜信息
                                RefeshCabinetName(equipmentShow);

                                // Leaves exactly the first row selected once the loop ends.
                                IsSelectedOneEquip(equipmentShow);
                            }

                            //只有刷新列表之后设备列表才进行了该属性更新通知才会立即进行更新
                            _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                            // Recomputed after the loop for the same reason as the other branches.
                            BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                            FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                        }
                    }

                    // Label for direct mode, chosen by language key.
                    SelectConnectionModeText = ModeBase.GetLangStrEx("网卡:", "Device_NetCard");

                    //无控制器模式,隐藏控制柜、position列
                    CabinetPositionColumnVisibility = Visibility.Hidden;
                }

                // equips may be null when no connection device was selected.
                equips = list;

                // The controller lookup runs in both modes; the statistics and child-card steps
                // below run only when it returns a controller.
                XxControllerInfo ctrlInfo = null;
                if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                {
                    ctrlInfo = NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
                    if (ctrlInfo != null)
                    {
                        // The controller's hardware version is stored and passed to StartStatistic
                        // together with the equipment list built above.
                        controllerver = ctrlInfo.ControllerInfo.HwVersion;
                        StartStatistic(equips, ctrlInfo.ControllerInfo.HwVersion);

                        // A null Capability makes the comparison false, so IsMutiCard starts
                        // false; the cabinet check below may overwrite it.
                        IsMutiCard = ctrlInfo.ControllerInfo.Capability?.DeviceType == 1;
                        if (ctrlInfo.ControllerInfo.CardsInfo == null)
                        {
                            // A null CardsInfo is logged here, and the child-card list is then not
                            // rebuilt.
                            Common.Log.LogHelper.WriteLog(new MsgInfo() { Content = $"设备刷新，{_equipmentManagerModel.SelectConnectionDeviceUIModel},排查偶现刷新后设备列表网口号展示异常问题，如P2048" });
                        }
                        // Needs both the card info and at least one cabinet; a null
                        // CabinetInfoList makes the comparison false.
                        if (ctrlInfo.ControllerInfo.CardsInfo != null && ctrlInfo.CabinetInfoList?.Count > 0)
                        {
                            // When cabinets exist, the first cabinet's sub-card flag decides
                            // IsMutiCard, replacing the capability value set above.
                            IsMutiCard = ctrlInfo.CabinetInfoList[0].IsSubCardType;
                            // The list is rebuilt from scratch with the "all" entry at index 0,
                            // then one "OUT" entry per slot, sorted by SlotId, that has a cabinet
                            // on it; slots 3, 1, 2 with cabinets on 1 and 3 give all, OUT1, OUT3.
                            ChildCards.Clear();
                            ChildCards.Add(ModeBase.GetLangStrEx("全部", "Device_All"));
                            foreach (ChildCardInfo ci in ctrlInfo.ControllerInfo.CardsInfo.OrderBy(r => r.SlotId).ToList())
                            {
                                if (ctrlInfo.CabinetInfoList.Find(c => c.OutputCardID == ci.SlotId) != null)
                                {
                                    ChildCards.Add("OUT" + ci.SlotId);
                                }
                            }
                            // The index captured at the start is positional, so it selects
                            // whatever entry now sits at that position in the rebuilt list;
                            // otherwise "all" is selected.
                            if (IsUpdateCabinetListSelectAfterRefreshCommand)
                                DeviceManagerWindow.Instance.cmb_childCards.SelectedIndex = childCardIndex;
                            else
                                DeviceManagerWindow.Instance.cmb_childCards.SelectedIndex = 0;
                            // The change notification is raised explicitly so bindings re-read
                            // ChildCards after it is rebuilt.
                            RaisePropertyChanged("ChildCards");
                        }
                    }
                }

                //刷新数据源所有的数据分页刷新全选的时候需要从该集合中获取
                EquipsAll = list;
                // The following steps run after equips and EquipsAll are set, so ports, counts and
                // select-all work on the fresh list.
                ShowPorts();
                // Null-conditional, so a refresh before the command is created skips the count
                // update.
                UpdateEquipmentNumCommand?.Execute(null);
                ProcessLastSelect();
                ProcessSelectAll();

                // Broadcast follows the select-all flag but is forced off with zero or one rows;
                // one row plus select-all gives false.
                bool isBroadcast = _isSelectAllEquipMent;
                if (_equipmentManagerModel.EquipmentModelList.Count <= 1)
                {
                    //如果是只有一个设备共享标志为 false 直接选中单个设备
                    isBroadcast = false;
                }
                // Stored on the shared singleton so later operations read the same broadcast
                // choice.
                NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = isBroadcast; //是否选择全部共享


                //解决刷新时更改上次点击的设备类型的问题
                if (DeviceManagerWindow.Instance.DirectConnectionRadioButton != null && DeviceManagerWindow.Instance.ControllerRadioButton != null)
                {
                    // The radio buttons are set to match ControllerMode; this is skipped when
                    // either button has not been created yet.
                    if (ControllerMode)
                    {
                        DeviceManagerWindow.Instance.DirectConnectionRadioButton.IsChecked = false;
                        DeviceManagerWindow.Instance.ControllerRadioButton.IsChecked = true;
                    }
                    else
                    {
                        DeviceManagerWindow.Instance.DirectConnectionRadioButton.IsChecked = true;
                        DeviceManagerWindow.Instance.ControllerRadioButton.IsChecked = false;

                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not kept.
                Common.Log.LogHelper.WriteLog(new MsgInfo() { Content = "设备刷新完成展示接收卡列表：" + ex.Message });
            }
            finally
            {
                //连设备完成事件放此处回收解决 Bug 14515 连接服务器还未连设备时点击收集日志不会弹出是否连接控制器的弹框
                IsRefreshingButtonEnable = true;
                // Re-enabling happens in finally so the refresh button and controller combo box
                // come back even after an exception.
                IsControllerListComboxEnable = true;

                // Paging is reset after the collection may have been replaced above.
                _equipmentManagerModel.ResetPageControlIndex();
                if (_equipmentManagerModel.EquipmentModelList != null && _equipmentManagerModel.EquipmentModelList.Count > 0)
                {
                    // equipmentUIModel becomes the first row when one exists; with an empty or
                    // null list it keeps its previous value.
                    equipmentUIModel = _equipmentManagerModel.EquipmentModelList[0];
                }

                // The window is re-enabled before listeners of RefreshDeviceCompleteEvent run, so
                // they see an enabled window.
                DeviceManagerWindow.Instance.IsEnabled = true;
                UpdateReadFileButtonVisible();
                // Listeners are notified only after the lists, selection and paging are final.
                RefreshDeviceCompleteEvent?.Invoke();

                // Closing the splash is the last step, reached on both success and failure.
                Splasher.Close();
            }
        }

        /// <summary>
        /// 刷新控制柜名称
        /// </summary>
        /// <param name="equipmentUIModel"></param>
        private void RefeshCabinetName(EquipmentUIModel equipmentUIModel)
        {
            // Any exception is swallowed, leaving the row's CabinetName as it was, so one
            // unreadable cabinet never stops the refresh loop.
            try
            {
                AbstractEquipment equipment = equipmentUIModel.equipment as AbstractEquipment;

                //表是控制柜名称
                byte[] addrs = null;
                // The mode decides the source: direct connection reads bytes from the device
                // itself, while controller modes take a cached cabinet type.
                switch (equipment.ConnectionMode)
                {
                    // The equipment's Index is passed as the receiver's local index, narrowed to
                    // ushort.
                    case EquipmentConnectionMode.ClassicDirectConnect:
                        //参数依次为：设备的Flash地址、长度、接收卡本地索引(从0开始)
                        addrs = Nova.SampleFrameWork.Common.NormalSingleton<Nova.SILayer.HardwareWrapper.HWConfigAccessor.FourthGenerationScanBoardAccessor>.Instance.
                                ReadDataWithOffsetAndDevice(55u,
                                32, 0xC0, (ushort)equipment.Index);
                        //表是控制柜名称
                        if (addrs != null && addrs.Length > 0)
                        {
                            // The returned bytes are decoded as UTF-8 as they are, with no
                            // trimming.
                            equipmentUIModel.CabinetName = Encoding.UTF8.GetString(addrs);
                        }
                        else
                        {
                            //当原来展示了旧名称，读取oxC0失败之后要清空
                            equipmentUIModel.CabinetName = null;
                        }
                        // An empty or null read clears the name above, so a stale name from an
                        // earlier refresh is not kept.
                        break;
                    case EquipmentConnectionMode.ControllerConnModeSendReceive:
                    case EquipmentConnectionMode.MxController:
                    case EquipmentConnectionMode.Enumerate:
                        // These three modes are cast to MxControllerEquipment and show the cabinet
                        // type stored with the equipment; no device read happens.
                        MxControllerEquipment mxControllerEquipment = equipment as MxControllerEquipment;
                        equipmentUIModel.CabinetName = mxControllerEquipment.CabinetInfo.CabType;
                        break;
                    // Any other mode leaves CabinetName unchanged.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Header checkbox that SelectOnePort writes to; it must be assigned before SelectOnePort
        /// runs.
        /// </summary>
        public CheckBox cb_Port { get; set; }
        /// <summary>
        /// Recomputes the header checkbox from the ports on the current page: checked only when
        /// every one of them is selected, and also checked when the page holds no ports.
        /// </summary>
        public void SelectOnePort()
        {
            // While SelectAllPort is setting IsSelected on ports, per-port callbacks return here
            // instead of rewriting the header mid-loop.
            if (isSelectAlling) return;
            if (EquipPorts == null)
                return;
            // While this flag is set, SelectAllPort returns at once, so setting cb_Port.IsChecked
            // below cannot cascade into a select-all.
            isSelectOne = true;
            //一旦有一个设备未被选择就不需要做全选判定
            bool flag = true;
            // With page ports A selected and B not, the loop reaches B, sets flag false and stops.
            foreach (EquipPortModel port in EquipPorts)
            {
                //只判定当前分页中的数据
                if (dataGridPort.ItemSourceBeforePage.Contains(port))
                {
                    if (!port.IsSelected)
                    {
                        flag = false;
                        break;
                    }
                }

            }
            // The header is written even when the value is unchanged; the isSelectOne guard is
            // what keeps this from re-entering SelectAllPort.
            cb_Port.IsChecked = flag;
            // Unlike the refresh path, this call has no null check, so the command must exist
            // before a port checkbox is toggled.
            UpdateEquipmentNumCommand.Execute(null);
            isSelectOne = false;
        }

        /// <summary>
        /// Deselects every port outside the current page and leaves page ports as they are, so
        /// selection never reaches rows the user cannot see.
        /// </summary>
        public void FilterPort()
        {
            if (EquipPorts == null)
                return;
            foreach (EquipPortModel port in EquipPorts)
            {
                //不属于当前分页的数据取消选择
                if (!dataGridPort.ItemSourceBeforePage.Contains(port))
                {
                    port.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Sets each port on the current page to flag and deselects every other port, so selecting
        /// all with two pages affects only the visible page.
        /// </summary>
        public void SelectAllPort(bool flag)
        {
            // Returns while SelectOnePort is updating the header, so its own checkbox write is not
            // treated as a user select-all.
            if (isSelectOne)
                return;
            if (EquipPorts == null)
                return;
            // Raised for the whole loop so per-port change callbacks into SelectOnePort return
            // early.
            isSelectAlling = true;
            //处理全选的逻辑
            foreach (EquipPortModel port in EquipPorts)
            {
                //只判定当前分页中的数据
                if (dataGridPort.ItemSourceBeforePage.Contains(port))
                {
                    port.IsSelected = flag;
                }
                else
                {
                    //设备已经被取消选择不属于当前分页的数据
                    port.IsSelected = false;
                }
            }
            // Counts are updated once after all ports change, not once per port.
            UpdateEquipmentNumCommand.Execute(null);
            isSelectAlling = false;
        }

        /// <summary>
        /// Stores the grid whose page source the three port methods read; it must be set before any
        /// of them runs.
        /// </summary>
        public void SetDataGridPort(FilterDataGrid dataGrid)
        {
            dataGridPort = dataGrid;
        }

        /// <summary>
        /// 当前列表显示的设备中选择默认选中的设备为第一个
        /// </summary>
        /// <param name="equipmentUIModel"></param>
        public void IsSelectedOneEquip(EquipmentUIModel equipmentUIModel)
        {
            //判断是否已经存在选择的设备
            if (!_equipmentManagerModel.EquipmentModelList.ToList().Exists(r => r.IsSelected == true)) //当前有设备被选中则不覆盖原来的选择
            {
                //判断当前显示的数据中第一个数据是否在当前设备集合中
                if (DeviceManagerWindow.Instance.EquipmentList.ItemSourceBeforePage != null && DeviceManagerWindow.Instance.EquipmentList.ItemSourceBeforePage.Contains(equipmentUIModel))
                {
                    // The row is selected only if nothing else is selected and it appears in the
                    // current page source; the first call of a rebuild decides this for the first
                    // row.
                    equipmentUIModel.IsSelected = true;
                }
                else
                {
                    // A row that is not in the current page source is left unselected here; the
                    // fallback below may still select row 0.
                    equipmentUIModel.IsSelected = false;
                }
            }
            else
            {
                // Once any row is selected, each later row is cleared, so the default rule never
                // yields two selected rows.
                equipmentUIModel.IsSelected = false;
            }

            //当前设备列表第一条默认为选中
            if (!_equipmentManagerModel.EquipmentModelList.ToList().Exists(r => r.IsSelected == true))
            {
                // Guarantees a selection by choosing row 0; the callers add the row first, so
                // index 0 exists.
                _equipmentManagerModel.EquipmentModelList[0].IsSelected = true;
            }
        }
    }
}
