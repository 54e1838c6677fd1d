/*
 * Keeps the device manager's equipment selection in step with the shared SelectedEquipmentManager
 * singleton and with the cached last selection. ConfirmCommand is the main path. It records the
 * chosen connection device, reads or sets its hardware lock and controller info, then calls
 * ProcessSelect to rebuild the selected equipment list (by port or by checked rows) and
 * ProcessSelectAll to set the broadcast flag. It then refreshes other modules' commands and reads
 * the function list, video source format and low-effect state from the new selection.
 * ProcessLastSelect writes the current selection to the cache, and UpdateEquipmentNumCommand
 * refreshes counts and button states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common.Controls;
using Common.Log;
using Common.Params;

using Common.Public;
using ControllerParamOperate;
using FormatBrush;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using ImageQuality;
using LiveCharts.Helpers;
using Nova.DeviceManager.Model;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Utilities;
using ScanBoardAccessor;
using Singleton;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.NetWork;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using Commom.Helper;

using ConstFunctionList = Common.Params.ConstFunctionList;

namespace Nova.DeviceManager.MVVM {
    public partial class DeviceManagerWindowViewModel : ViewModelBase {
        /// <summary>
        /// Is multi-select when only one equip is selected
        /// </summary>
        public void SelectedOneEquip() {
            // With no rows there is nothing to toggle, and BrushBtnEnable is left as it was.
            if (_equipmentManagerModel.EquipmentModelList.Count == 0) {
                return;
            }

            // The Exists test is re-evaluated over the whole list on every pass, so rows changed
            // earlier in the loop affect later ones. Example: rows A, B, C with B and C on the
            // current page and none selected. A becomes false, B becomes true, and C is cleared
            // because B now counts as a selected page row.
            for (var i = 0; i < _equipmentManagerModel.EquipmentModelList.Count; i++) {
                if (!_equipmentManagerModel.EquipmentModelList.ToList().Exists(r => r.IsSelected
                                                                                   && DeviceManagerWindow.Instance
                                                                                       .EquipmentList
                                                                                       .ItemSourceBeforePage
                                                                                       .Contains(r))) {
                    // No selected row is on the current page, so this row's selection becomes
                    // whether it is on that page.
                    _equipmentManagerModel.EquipmentModelList[i].IsSelected =
                        DeviceManagerWindow.Instance.EquipmentList.ItemSourceBeforePage
                            .Contains(
                                _equipmentManagerModel.EquipmentModelList[
                                    i]);
                } else {
                    // A selected page row exists at this point, so this row is cleared. Once the
                    // earlier selected page row itself is cleared, later page rows can be selected
                    // again by the branch above.
                    _equipmentManagerModel.EquipmentModelList[i].IsSelected = false;
                }
            }

            // The brush button is enabled after every non-empty pass, whatever the resulting
            // selection.
            BrushBtnEnable = true;
        }


        /// <summary>
        /// select all equip
        /// </summary>
        private void ProcessSelectAll() {
            //change  _isSelectAllEquipMent
            _isSelectAllEquipMent =
                CheckSelectAllEquipment(_equipmentManagerModel.EquipmentModelList.ToList());

            // The backing field was set directly, so the property change is raised by hand for the
            // bound view.
            RaisePropertyChanged(() => IsSelectAllEquipMent);
            // Broadcast needs every row selected and more than one row. A single-row list never
            // broadcasts here.
            bool flag = _isSelectAllEquipMent;
            if (_equipmentManagerModel.EquipmentModelList.Count <= 1) {
                flag = false;
            }

            SelectedEquipmentManager.Instance.IsBroadcast = flag;

            // Overrides the rule above: exactly one selected XSERVER equipment with everything
            // selected still broadcasts. This relies on ProcessSelect having filled
            // SelectedEquipmentList first.
            if (SelectedEquipmentManager.Instance.SelectedEquipmentList.Count == 1 &&
                SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode ==
                EquipmentConnectionMode.XSERVER &&
                _isSelectAllEquipMent) {
                SelectedEquipmentManager.Instance.IsBroadcast = true; // 0616 tv单机版默认选中广播
            }
        }

        /// <summary>
        /// whether select all equip
        /// </summary>
        /// <param name="equipmentModelList">equipmentModelList</param>
        /// <returns></returns>
        private bool CheckSelectAllEquipment(List<EquipmentUIModel> equipmentModelList) {
            // A null or empty list never counts as all selected.
            if (equipmentModelList == null || equipmentModelList.Count == 0) {
                return false;
            }

            if (IsPortSelect)//port
            {
                // In port mode the row flags are ignored. All selected means the equipment picked
                // through ports covers every entry in EquipsAll, e.g. 4 of 4 gives true and 3 of 4
                // gives false.
                return SelectedEquipmentManager.Instance.SelectedEquipmentList.Count == EquipsAll.Count;
            }

            foreach (EquipmentUIModel equipmentUiModel in equipmentModelList) {
                // Any single unchecked row makes the answer false.
                if (!equipmentUiModel.IsSelected) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// save select
        /// </summary>
        public void ProcessLastSelect() {
            if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null) {
                // XSERVER devices are remembered by Desc, others by Info; ConfirmCommand compares
                // against the same value, so an unchanged selection keeps the remembered ids.
                if (_equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode ==
                    EquipmentConnectionMode.XSERVER) {
                    // The Desc or Info chosen here is what ConfirmCommand later compares with to
                    // decide whether the remembered ids survive.
                    SelectedEquipmentManager.Instance.LastSelectConnectionDevice =
                        _equipmentManagerModel.SelectConnectionDeviceUIModel.Desc;
                }
                else {
                    SelectedEquipmentManager.Instance.LastSelectConnectionDevice =
                        _equipmentManagerModel.SelectConnectionDeviceUIModel.Info;
                }

                // The id list is rebuilt from the rows checked right now, in list order.
                SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList.Clear();
                foreach (EquipmentUIModel equipment in _equipmentManagerModel.EquipmentModelList) {
                    if (equipment.IsSelected) {
                        SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList.Add(equipment.Id);
                    }
                }
            }
            else {
                // With no device chosen, the remembered ids are dropped but
                // LastSelectConnectionDevice keeps its old value.
                SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList.Clear();
            }

            // Cache fields are filled from the singleton, so the singleton must already hold the
            // current selection.
            _cache.SelectedEquipmentIdList = SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList;
            _cache.SelectedConnectionDevice = SelectedEquipmentManager.Instance.LastSelectConnectionDevice;
            // Controller mode is stored as "1" and any other mode as "0".
            if (_controllerMode) {
                _cache.ConnectionMode = "1";
            }
            else {
                _cache.ConnectionMode = "0";
            }

            // Persists the cache once all three fields are set.
            SaveCache();
        }

        /// <summary>
        /// select equip
        /// </summary>
        private void ProcessSelect() {
            if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null) {
                // Cleared first so the list holds only what this pass selects.
                SelectedEquipmentManager.Instance.SelectedEquipmentList.Clear();
                // Port mode and connection mode are published before the list is filled, because
                // the helpers below may overwrite the connection mode.
                SelectedEquipmentManager.Instance.IsPortMode = IsPortSelect;
                SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode =
                    _equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode;


                if (IsPortSelect) {
                    // Port ids of the checked ports are stored. SetPortEquips then adds every
                    // equipment in EquipsAll whose OutputId equals one of them.
                    SelectedEquipmentManager.Instance.SelectPorts = EquipPorts.Where(r => r.IsSelected)
                        .Select(r => r.PortId).ToList();
                    SetPortEquips();
                }
                else {
                    // Row mode: only checked rows that the equipment service still knows are
                    // added.
                    SetEquips();
                }

                //sort
                SelectedEquipmentManager.Instance.SelectedEquipmentList = SelectedEquipmentManager.Instance
                    .SelectedEquipmentList
                    .OrderBy(x => x.OutputId)
                    .ThenBy(x => x.Index).ToList();

                if (SelectedEquipmentManager.Instance.SelectedEquipmentList.Count > 0) {
                    // A first equipment that is not MxControllerEquipment gives null, which the
                    // null check below sends to the non multi-card branch.
                    var xx = SelectedEquipmentManager.Instance.SelectedEquipmentList[0] as MxControllerEquipment;
                    // A first equipment whose capability DeviceType is 1 is handled as multi-card.
                    // The card id comes from that equipment's cabinet OutputCardID.
                    if (xx != null && xx.ControllerInfo.ControllerInfo.Capability != null && xx.ControllerInfo.ControllerInfo.Capability.DeviceType == 1) {
                        SelectedEquipmentManager.Instance.CardId = xx.CabinetInfo.OutputCardID;
                        SelectedEquipmentManager.Instance.IsMultiCard = true;
                        // Single-card broadcast needs a child card other than the first combo
                        // entry and more than one selected equipment.
                        SelectedEquipmentManager.Instance.IsSingleCardBoardCast =
                            DeviceManagerWindow.Instance.cmb_childCards.SelectedIndex != 0 &&
                            SelectedEquipmentManager.Instance.SelectedEquipmentList.Count > 1;
                    }
                    else {
                        // Otherwise the connection mode is taken from the first equipment after
                        // sorting, and the card id is reset to -1.
                        SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode =
                            SelectedEquipmentManager.Instance.SelectedEquipmentList[0].ConnectionMode;
                        SelectedEquipmentManager.Instance.CardId = -1;
                        SelectedEquipmentManager.Instance.IsMultiCard = false;
                        SelectedEquipmentManager.Instance.IsSingleCardBoardCast = false;
                    }

                    // IsUServer is only written for an MxControllerEquipment. Other first
                    // equipment leaves the previous value in place.
                    if (xx != null) {
                        SelectedEquipmentManager.Instance.IsUServer = xx.ControllerInfo.IsUserver;
                    }
                }
                else {
                    // Nothing was selected, so the connection mode is reset to 0.
                    SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = 0;
                }
            }
            else {
                // With no connection device the selection is emptied as well.
                SelectedEquipmentManager.Instance.SelectedEquipmentList.Clear();
                SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = 0;
            }
        }

        /// <summary>
        /// set eqiup
        /// </summary>
        private void SetEquips() {
            // Row order decides the order of additions; ProcessSelect sorts the list afterwards.
            foreach (EquipmentUIModel equipmentUiModel in _equipmentManagerModel.EquipmentModelList) {
                AbstractEquipment equipment = EquipmentManagerService.Instance.GetEquipment(equipmentUiModel.Id);

                if (equipment == null) {
                    // Rows whose id the equipment service no longer returns are skipped, even when
                    // checked.
                    continue;
                }

                if (equipmentUiModel.IsSelected) {
                    SelectedEquipmentManager.Instance.SelectedEquipmentList.Add(equipment);
                    // Each selected equipment overwrites the mode, so the last selected row in
                    // list order wins here.
                    SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = equipment.ConnectionMode;
                }
            }
        }

        /// <summary>
        /// Builds the selection from checked ports instead of checked rows, matching equipment by
        /// OutputId against PortId.
        /// </summary>
        private void SetPortEquips() {
            if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null ||
                EquipPorts == null ||
                EquipPorts.Count == 0 ||
                !EquipPorts.ToList().Exists(r => r.IsSelected)) {
                // Returns untouched when there is no device, no ports or no checked port.
                // ProcessSelect has already cleared the list, so the selection stays empty.
                return;
            }

            //clear
            SelectedEquipmentManager.Instance.SelectedEquipmentList.Clear();

            //get port
            List<EquipPortModel> ports = EquipPorts.ToList();

            // EquipsAll is the list last set by CurrentEquips for the chosen device.
            foreach (var item in EquipsAll) {
                if (ports.Exists(r => r.PortId == item.OutputId && r.IsSelected)) {
                    SelectedEquipmentManager.Instance.SelectedEquipmentList.Add(item);
                }
            }

            // The guard above ensures at least one port, so the mode comes from the first entry in
            // EquipsAll, even when that entry sits on an unchecked port.
            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode =
                ports.Count() > 0 ? EquipsAll[0].ConnectionMode : 0;
        }

        /// <summary>
        /// Drops ids that no longer match any equipment. The caller's list is changed in place, and
        /// that same list is returned.
        /// </summary>
        private List<string> RemoveNotExistEquipmentFromList(List<string> selectedEquipmentListBefore,
            List<AbstractEquipment> equipmentList) {
            List<string> removeEquipList = new List<string>();
            // Ids to drop are gathered first, because removing from the list inside this foreach
            // would throw InvalidOperationException.
            foreach (string equipmentId in selectedEquipmentListBefore) {
                if (!CheckEquipmentExist(equipmentId, equipmentList)) {
                    removeEquipList.Add(equipmentId);
                }
            }

            foreach (string removedEquipId in removeEquipList) {
                // Remove deletes one occurrence per call. A missing id listed twice is gathered
                // twice, so both copies go.
                selectedEquipmentListBefore.Remove(removedEquipId);
            }

            return selectedEquipmentListBefore;
        }

        #region Command

        /// <summary>
        /// ConfirmSelectionsCommand
        /// </summary>
        public RelayCommand ConfirmSelectionsCommand {
            get {
                // The command is created on first access and the same instance is returned
                // afterwards.
                if (_confirmSelectionCommand == null) {
                    _confirmSelectionCommand = new RelayCommand(() => { ConfirmCommand(); });
                }

                return _confirmSelectionCommand;
            }
        }

        private void ConfirmCommand() {
            string deviceInfo = "";
            if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null) {
                if (_equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode ==
                    EquipmentConnectionMode.XSERVER) {
                    // For XSERVER the stored controller info is cleared, so the null check near
                    // the end fetches it again instead of reusing an earlier confirm's value.
                    controllerInfo = null;

                    deviceInfo = _equipmentManagerModel.SelectConnectionDeviceUIModel.Desc;

                }
                else {
                    deviceInfo = _equipmentManagerModel.SelectConnectionDeviceUIModel.Info;
                }

                // The current device is published before the lock checks, so it stays updated even
                // when the method returns early below.
                SelectedEquipmentManager.Instance.ConnectionDevice = deviceInfo;
                // The stored value is Desc for XSERVER and Info otherwise, matching deviceInfo.
                if (SelectedEquipmentManager.Instance.LastSelectConnectionDevice !=
                    deviceInfo) //device changed, clear last selection
                {
                    SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList = new List<string>();
                }


                // Remembered as Desc or Info, the same value ProcessLastSelect stores.
                SelectedEquipmentManager.Instance.LastSelectConnectionDevice = deviceInfo;

                // Device info is matched by IP against Info. Without a match the new-protocol flag
                // is false.
                var res =
                    XxDeviceInfoManagerService.Instance.DeviceInfoList.Find(r =>
                        r.Ip.Equals(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info));
                if (res != null) {
                    SelectedEquipmentManager.Instance.IsXserverNewProtocol =
                        XxControllerHwController.Instance.GetHwVersion(res);
                }
                else {
                    SelectedEquipmentManager.Instance.IsXserverNewProtocol = false;
                }

                // Lock state is read from the matching entry in the connection device list,
                // matched by Info.
                ConnectionDeviceUIModel hwInfo =
                    Instance.EquipmentManagerModel.ConnectionDeviceList.Find(
                        x => x.Info == this._equipmentManagerModel.SelectConnectionDeviceUIModel.Info);

                //锁定且不是本机ip
                if (!string.IsNullOrEmpty(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info) &&
                    hwInfo.Locked == 1 &&
                    !NetWorkOperUtils.GetLocalIpV4List().Contains(_equipmentManagerModel
                        .SelectConnectionDeviceUIModel.LockedIp)) {
                    // The device is locked by an address not among this machine's IPv4 addresses.
                    // The choice is dropped and the method returns before ProcessSelect, so the
                    // singleton keeps the previous selected equipment.
                    Instance.EquipmentManagerModel.SelectConnectionDeviceUIModel = null;
                    return;
                }

                //未锁定
                if (!string.IsNullOrEmpty(this._equipmentManagerModel.SelectConnectionDeviceUIModel.Info) &&
                    hwInfo.Locked == 0) {
                    // An unlocked device with a known IP is locked for this application before
                    // use.
                    XxDeviceInfo resInfo =
                        XxDeviceInfoManagerService.Instance.DeviceInfoList.Find(r =>
                            r.Ip.Equals(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info));
                    // The lock request is sent only when the device is found in DeviceInfoList.
                    if (resInfo != null)
                        XxControllerHwController.Instance.SetHwLock(resInfo.Ip, HwlockMode.Lock,
                            "{\"appids\":[\"CAC10.40.51.70\"]}");

                    //刷新锁定信息
                    XxDeviceInfo resInfo2 =
                        XxDeviceInfoManagerService.Instance.DeviceInfoList.Find(r =>
                            r.Ip.Equals(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info));
                    // Hardware info is re-read after locking, and the reported lock state and IP
                    // are copied onto the UI model.
                    if (resInfo2 != null) {
                        XxControllerInfoManagerService.Instance.GetXxControllerHwInfo(resInfo2,
                            out controllerInfo,
                            true);
                        _equipmentManagerModel.SelectConnectionDeviceUIModel.Locked =
                            controllerInfo.LockState.Locked;
                        _equipmentManagerModel.SelectConnectionDeviceUIModel.LockedIp =
                            controllerInfo.LockState.Ip;
                    }
                }

                // Reached with null for XSERVER, or when the unlocked branch did not run or found
                // no device info. Controller info is then read from the hardware.
                if (controllerInfo == null) {
                    XxDeviceInfo resInfo2 =
                        XxDeviceInfoManagerService.Instance.DeviceInfoList.Find(r =>
                            r.Ip.Equals(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info));
                    XxControllerInfoManagerService.Instance.GetXxControllerHwInfo(resInfo2, out controllerInfo,
                        true);
                }
            }

            //Select Equip
            ProcessSelect();
            //select all equip
            ProcessSelectAll();

            // Each module refreshes its commands after the new selection is in place.
            ScanBoardAccessor.SendScanBoardParameters.Instance.SetCommand();
            BrushCommon.Instance.SetCommand();
            BackUpRestoreAccessor.BackupCommon.Instance.SetCommand();
            ImageQualityCommon.Instance.SetCommand();
            ContrllerParamOperCommon.Instance.SetCommand();

            ScanBoardAccessor.SendScanBoardParameters.Instance.SetCommand();
            FormatBrush.BrushCommon.Instance.SetCommand();
            ImageQualityCommon.Instance.SetCommand();
            ContrllerParamOperCommon.Instance.SetCommand();

            // ControlName comes from the first equipment after sorting, i.e. the lowest OutputId.
            if (SelectedEquipmentManager.Instance.SelectedEquipmentList.Count > 0) {
                ConstValue.Instance.IsSelectControl = true;
                ConstValue.Instance.ControlName = SelectedEquipmentManager.Instance.SelectedEquipmentList[0]
                    .ControllerCustomName;
                //读取功能列表
                try {
                    // Exceptions from the function-list read or the capability lookup are logged
                    // and swallowed, so the confirm still reaches the video source read and the
                    // change event.
                    ReadFunctionList();
                    //读取abl支持信息
                    if (controllerInfo != null && controllerInfo.ControllerInfo != null &&
                        controllerInfo.ControllerInfo.Capability != null) {
                        // Luminance support follows the controller's ABL capability and is false
                        // when no capability is known.
                        ConstFunctionList.Instance.IsSupportLumUpSC =
                            controllerInfo.ControllerInfo.Capability.ABL;
                    }

                    else ConstFunctionList.Instance.IsSupportLumUpSC = false;
                }
                catch (Exception e) {
                    LogHelper.WriteLog(new MsgInfo {
                        Caption = "设备发现",
                        Content = "读取功能列表异常：" + e.Message,
                        ErrLevel = ErrLevel.NORMAL
                    });
                }
            }
            else {
                // With nothing selected the control flag is cleared and the name emptied.
                ConstValue.Instance.IsSelectControl = false;
                ConstValue.Instance.ControlName = "";
            }

            // Both reads return at once when nothing is selected.
            ReadVideoSourceFormat();
            ReadLow_Effect();
            // Listeners are notified last, after every shared value above has been set.
            DeviceChangeEvent?.Invoke();
        }

        private static void ReadFunctionList() {
            // The read goes through the selection just set in the singleton.
            var res = ScanBoardAccessor.SendScanBoardParameters.Instance.ParamRead.ReadFunctionList();

            // Function flags are decoded only from a successful, non-null result. The completion
            // log entry is written either way.
            if (res.Item1 == ProtocalLibComomon.PackageResult.Success && res.Item2 != null) {
                FunctionHelper.ConvertToFunctionByByte(res.Item2);
            }

            LogHelper.WriteLog(new MsgInfo() {
                Content = "接收卡功能列表读取完成。",
                FileNamePath = PathEnum.ERROR
            });
        }

        //视频源输入格式
        private static void ReadVideoSourceFormat() {
            if (SelectedEquipmentManager.Instance.SelectedEquipmentList.Count == 0) {
                return;
            }

            // Only the first data byte is used.
            var result = ScanBoardAccessor.SendScanBoardParameters.Instance.ParamRead.ReadVideoSourceFormat();

            if (result.State == ProtocalLibComomon.PackageResult.Success &&
                result.Data != null && result.Data.Length > 0) {
                // Low nibble selects the format and high nibble the gamma state. Example: 0x3A
                // gives format 10 and gamma state 3.
                VideoSourceList.Instance.VideoSourceFormat =
                    VideoSourceHelper.GetVideoSourceFormat(result.Data[0] & 0x0F);
                VideoSourceList.Instance.GammaState = VideoSourceHelper.GetGammaState((result.Data[0] >> 4) & 0x0F);
            }
        }

        //低效能模式
        private static void ReadLow_Effect() {
            if (SelectedEquipmentManager.Instance.SelectedEquipmentList.Count == 0) {
                return;
            }

            var result = ScanBoardAccessor.SendScanBoardParameters.Instance.ParamRead.ReadLow_Effect();

            if (result.State == ProtocalLibComomon.PackageResult.Success &&
                result.Data != null && result.Data.Length > 0) {
                // Bit 7 set means low-effect off. Example: 0x80 gives false and 0x7F gives true.
                ConstFunctionList.Instance.Low_effect = ((result.Data[0] & 0x80) == 0x80) ? false : true;
            }
        }

        /// <summary>
        /// UpdateEquipmentNumCommand
        /// </summary>
        public RelayCommand UpdateEquipmentNumCommand {
            get {
                if (_updateEquipmentNumCommand == null) {
                    // Recomputes the selected count shown and the receiver card count under the
                    // chosen device.
                    _updateEquipmentNumCommand = new RelayCommand(() => {
                        if (IsPortSelect) {
                            if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null &&
                                EquipPorts != null) {
                                // Port mode counts EquipsAll entries whose OutputId matches a
                                // checked port. The total is still the row count.
                                SelectedEquipmentNumText =
                                    $"{EquipsAll.Where(r => EquipPorts.ToList().Exists(m => m.IsSelected && m.PortId == r.OutputId)).Count()}";
                                ReceiverCardNumUnderCurrentSelectController = _equipmentManagerModel.EquipmentModelList.Count;
                            }
                            else {
                                SelectedEquipmentNumText = $"{0}";
                                ReceiverCardNumUnderCurrentSelectController = 0;
                            }
                        }
                        else {
                            if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null) {
                                int selectedCount = 0;
                                // Row mode counts only checked rows the equipment service still
                                // resolves, matching what SetEquips would add.
                                foreach (EquipmentUIModel equipment in _equipmentManagerModel.EquipmentModelList) {
                                    if (equipment.IsSelected) {
                                        AbstractEquipment equip =
                                            EquipmentManagerService.Instance.GetEquipment(equipment.Id);

                                        if (equip == null) {
                                            continue;
                                        }

                                        selectedCount++;
                                    }
                                }

                                SelectedEquipmentNumText = $"{selectedCount}";
                                ReceiverCardNumUnderCurrentSelectController =
                                    _equipmentManagerModel.EquipmentModelList.Count;
                            }
                            else {
                                SelectedEquipmentNumText = $"{0}";
                                ReceiverCardNumUnderCurrentSelectController = 0;
                            }

                            // Button states are recomputed only in row mode; port mode leaves them
                            // unchanged.
                            BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                            FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                        }
                    });
                }

                return _updateEquipmentNumCommand;
            }
        }

        /// <summary>
        /// select equip address
        /// </summary>
        public RelayCommand SelectConnectionDeviceCommand {
            get {
                if (_selectConnectionDeviceCommand == null) {
                    _selectConnectionDeviceCommand = new RelayCommand(SelectConnectionDeviceCommandExecute);
                }

                return _selectConnectionDeviceCommand;
            }
        }

        /// <summary>
        /// The string is used as an IP in controller mode and as an adapter name in direct
        /// connection mode. In neither mode the result is null.
        /// </summary>
        private System.Collections.Generic.List<AbstractEquipment> CurrentEquips(
            string connectionMode) {
            System.Collections.Generic.List<AbstractEquipment> equipments = null;
            if (ControllerMode) {
                equipments = EquipmentManagerService.Instance.GetEquipmentListByIp(connectionMode);
            }
            else if (DirectConnectionMode) {
                equipments =
                    EquipmentManagerService.Instance
                        .GetEquipmentListByAdapterName(connectionMode);
            }

            // EquipsAll is overwritten on every call, null included, and port selection reads from
            // it afterwards.
            EquipsAll = equipments;
            return equipments;
        }


        /// <summary>
        /// Needs a chosen connection device. TVOX adds an Mx controller and CX adds a Cx
        /// controller; any other mode adds no controller, but the info is registered in every case.
        /// </summary>
        private void AddController(XxControllerInfo controllerInfo) {
            if (this._equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode ==
                EquipmentConnectionMode.TVOX) {
                EquipmentManagerService.Instance.AddMxController(controllerInfo);
            }
            else if (this._equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode ==
                     EquipmentConnectionMode.CX) {
                EquipmentManagerService.Instance.AddCxController(controllerInfo);
            }

            XxControllerInfoManagerService.Instance.AddControllerInfo(controllerInfo);
        }

        #endregion
    }
}
