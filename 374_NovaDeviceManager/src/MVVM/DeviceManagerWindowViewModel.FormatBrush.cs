/*
 * Drives the screen-format brush workflow of the device manager: choosing an output card loads
 * that card's receiver equipment into the grid, a read-back command captures configuration
 * packages from one selected source unit, and a start command writes those packages to other
 * checked units of the same model. Read-back and write both run on a thread-pool task behind a
 * wait window, and their progress callbacks are marshalled to the window dispatcher before
 * touching row models. The shared packages field links the two steps, and the start button only
 * becomes visible after a successful read. Several enable flags are derived from one another
 * through property setters, and the statistics toggle reuses the equipment list and hardware
 * version cached when a card was selected.
 */
using GalaSoft.MvvmLight;
using SyveTra.GigabitSystem.ProtocolEnum;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ModeBase = Nova.Base.SplashToWPF.Splasher;
using Controls.MessageBox;
using Common.Controls;
using PDLayer.LibManage;
using System.Timers;
using SyveTra.GigabitSystem.HardwareUpdate;
using ThirdGenProtocolLib;
using ProtocalLibComomon;
using Common.Public;
using Nova.DMLayer.Common;
using Common.Params;
using ProgramInfo;
using BRARARIO.ControllerNetworkLayer;
using System.Net.NetworkInformation;
using Discovery;
using BRARARIO.MarsProxy;
using static LangStrResource.ModeBase;
using LangStrResource;
using Nova.DMLayer.Object;
using FormatBrush;
using MessageBox = Controls.MessageBox.NovaMessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = Controls.MessageBox.NovaMessageBoxImage;
using Nova.DeviceManager.Model;

namespace Nova.DeviceManager.MVVM
{
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Lazily created command that takes a card identifier such as "OUT3": removing "OUT" and
        /// parsing gives 3, so only units on that card are loaded, while an identifier that does
        /// not parse loads every unit under the selected connection device.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand<string> SelectChildCardCommand
        {
            get
            {
                if (selectChildCardCommand == null)
                {
                    selectChildCardCommand = new GalaSoft.MvvmLight.Command.RelayCommand<string>(new Action<string>(cardid =>
                    {
                        // Example: "OUT2" becomes "2" and parses to outCard = 2; text that is
                        // still non-numeric after the removal leaves boolFlag false and outCard 0.
                        bool boolFlag = int.TryParse(cardid.Replace("OUT", ""), out int outCard);
                        // The whole reload happens only while isSelectChanged is set; otherwise
                        // invoking the command does nothing.
                        if (isSelectChanged)
                        {
                            // Stays empty when no connection device is selected, so the equipment
                            // and controller lookups below are made with an empty key.
                            string selectedControllerConnectionDevice = "";
                             if (_equipmentManagerModel.SelectConnectionDeviceUIModel != null)
                            {
                                selectedControllerConnectionDevice = _equipmentManagerModel.SelectConnectionDeviceUIModel.Info;
                                SelectedEquipmentManager.Instance.ConnectionDevice = selectedControllerConnectionDevice;
                                // Switching to a different connection device discards the
                                // remembered selection ids, because they were taken from the
                                // previous device's units.
                                if (SelectedEquipmentManager.Instance.LastSelectConnectionDevice != _equipmentManagerModel.SelectConnectionDeviceUIModel.Info)
                                {
                                    SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList = new List<string>();
                                }
                                SelectedEquipmentManager.Instance.LastSelectConnectionDevice = selectedControllerConnectionDevice;
                            }
                            // Cleared before the lookup so that a null result leaves the grid
                            // empty instead of still showing the previous card's rows.
                            _equipmentManagerModel.EquipmentModelList.Clear(); 
                            List <AbstractEquipment> equips = null;
                            if (!boolFlag)
                            {
                                equips = EquipmentManagerService.Instance.GetEquipmentListByIp(selectedControllerConnectionDevice);
                            }
                            else
                            {
                                equips = EquipmentManagerService.Instance.GetEquipmentListByIpAndCardId(selectedControllerConnectionDevice, outCard);
                            }
                            if (equips != null)
                            {
                                // Sorting uses the equipment type's own comparison; the 1-based
                                // row Number assigned below follows this sorted order.
                                equips.Sort();
                                // The remembered selection is pruned against the freshly loaded
                                // units before the rows are rebuilt and ProcessLastSelect
                                // reapplies it.
                                SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList = RemoveNotExistEquipmentFromList(SelectedEquipmentManager.Instance.LastSelectedEquipmentIdList, equips);
                                XxControllerInfo controllerInfo = EquipmentManagerService.Instance.GetControllerInfo(selectedControllerConnectionDevice);
                                for (int j = 0; j < equips.Count; j++)
                                {
                                    // The cast assumes each unit returned here is an
                                    // MxControllerEquipment; any other type would throw
                                    // InvalidCastException.
                                    MxControllerEquipment equipment = (MxControllerEquipment)equips[j];

                                    EquipmentUIModel equipmentUIModel = new EquipmentUIModel();
                                    equipmentUIModel.Number = j + 1;
                                    // Output ids above 255 are printed through a byte cast, which
                                    // keeps only the low byte: OutputId 0x0102 gives 2 + 1, so the
                                    // port shows as P3.
                                    if (equipment.OutputId > 255)    //PDC05网口带载模块
                                    {
                                        // When the controller reports DeviceType 1, the label is
                                        // prefixed with the output card's slot, found by matching
                                        // the cabinet's output card id in the controller's card
                                        // list; slot 0 shows as OUT1, and with no match the
                                        // null-conditional yields null, which formats as empty
                                        // text, e.g. "OUT-P3-1".
                                        if (controllerInfo != null && controllerInfo.ControllerInfo.Capability != null && controllerInfo.ControllerInfo.Capability.DeviceType == 1)
                                        {
                                            equipmentUIModel.CabinetPosition = string.Format("OUT{0}-P{1}-{2}", equipment.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == equipment.CabinetInfo.OutputCardID)?.SlotId + 1, (byte)equipment.OutputId + 1, equipment.Index + 1);
                                        }
                                        else
                                        {
                                            equipmentUIModel.CabinetPosition = string.Format("P{0}-{1}", (byte)equipment.OutputId + 1, equipment.Index + 1);
                                        }

                                    }
                                    else
                                    {
                                        // Ordinary ports are printed directly and both parts are
                                        // 1-based: OutputId 0 with Index 4 gives "P1-5".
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
                                    IsSelectedOneEquip(equipmentUIModel);
                                    RefeshCabinetName(equipmentUIModel);
                                }
                                // Assigns a new collection holding the same rows, so anything
                                // bound to the property itself receives a new reference after the
                                // rows were rebuilt.
                                _equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
                                // Brushing is enabled only when exactly one row is selected and no
                                // read-back has completed; file upload uses its own selection
                                // check.
                                BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
                                FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                            }
                            RaisePropertyChanged("SelectChildCardCommand");
                            // The selected list is emptied and the mode fixed to MxMode before the
                            // select-all and last-selection passes rebuild the selection.
                            SelectedEquipmentManager.Instance.SelectedEquipmentList.Clear();
                            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.MxMode;
                            // The null-conditional skips the count update when that command has
                            // not been created.
                            UpdateEquipmentNumCommand?.Execute(null);
                            ProcessSelectAll();
                            ProcessLastSelect();
                            _equipmentManagerModel.ResetPageControlIndex();
                            // Cached for VerStatisticsCommand, which restarts statistics with this
                            // list and the controller hardware version stored below; a null lookup
                            // result is cached as it is.
                            this.equips = equips;
                            EquipsAll = equips;

                            ShowPorts();

                            XxControllerInfo controller = EquipmentManagerService.Instance.GetControllerInfo(selectedControllerConnectionDevice);
                            // With no controller info the statistics step is skipped and
                            // controllerver keeps whatever value it held before.
                            if (controller == null)
                            {
                                return;
                            }
                            controllerver = controller.ControllerInfo.HwVersion;
                            StartStatistic(equips, controller.ControllerInfo.HwVersion);
                        }
                        
                    }), false);
                }
                return selectChildCardCommand;
            }
        }
        /// <summary>
        /// 獲取當前選中控制器下的網口帶載模塊的數量.
        /// </summary>
        public int ReceiverCardNumUnderCurrentSelectController
        {
            get
            {
                return _receiverCardNumUnderCurrentSelectController;
            }
            set
            {
                _receiverCardNumUnderCurrentSelectController = value;
                RaisePropertyChanged("ReceiverCardNumUnderCurrentSelectController");
            }
        }

        public bool BrushBtnEnableUsed
        {
            get { return brushBtnEnableUsed; }
            set
            {
                // The stored value is the requested value ANDed with IsRefreshingButtonEnable, so
                // assigning true while refreshing is disabled still stores false.
                brushBtnEnableUsed = value && IsRefreshingButtonEnable;
                RaisePropertyChanged("BrushBtnEnableUsed");
            }
        }
        public bool BrushBtnEnable
        {
            get { return brushBtnEnable; }
            set
            {
                brushBtnEnable = value;
                // The raw flag is kept as given, while BrushBtnEnableUsed receives the value gated
                // by IsRefreshingButtonEnable.
                BrushBtnEnableUsed = IsRefreshingButtonEnable & value;
                RaisePropertyChanged("BrushBtnEnable");
            }
        }
        public bool BrushStartBtnEnable
        {
            get { return brushStartBtnEnable; }
            set
            {
                brushStartBtnEnable = value;
                RaisePropertyChanged("BrushStartBtnEnable");
            }
        }
        public bool IsBrushReadComplete
        {
            get { return isBrushReadComplete; }
            set
            {
                isBrushReadComplete = value;
                RaisePropertyChanged("IsBrushReadComplete");
            }
        }

        public Visibility StartBtnVisual
        {
            get { return startBtnVisual; }
            set
            {
                startBtnVisual = value;
                RaisePropertyChanged("StartBtnVisual");
            }
        }

        public int BrushSelectNum
        {
            get { return brushSelectNum; }
            set
            {
                brushSelectNum = value;
                // The start button follows the count: any count above zero enables it, zero or a
                // negative count disables it.
                if (value > 0)
                    BrushStartBtnEnable = true;
                else
                    BrushStartBtnEnable = false;
                RaisePropertyChanged("BrushSelectNum");
            }
        }
        /// <summary>
        /// 刷屏界面全选
        /// </summary>
        public bool IsAllChecked
        {
            get => isAllChecked;
            set
            {
                isAllChecked = value;
                RaisePropertyChanged("IsAllChecked");
            }
        }

        /// <summary>
        /// 设备管理界面是否选中了一个设备
        /// </summary>
        /// <param name="equipmentModelList"></param>
        /// <returns></returns>
        private bool IsSelectOneEquipment(ObservableCollection<EquipmentUIModel> equipmentModelList)
        {
            if (equipmentModelList == null || equipmentModelList.Count == 0)
            {
                return false;
            }
            // Exactly one selected row is required and no completed read-back: two selected rows
            // give false, and one selected row with IsBrushReadComplete true also gives false
            // until the exit command clears that flag.
            return equipmentModelList.Where(r => r.IsSelected).ToList().Count == 1 && !IsBrushReadComplete;
        }
        /// <summary>
        /// 刷屏回读
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand FormatBrushReadDataCommand   
        {
            get
            {
                if (formatBrushReadDataCommand == null)
                {
                    formatBrushReadDataCommand = new GalaSoft.MvvmLight.Command.RelayCommand(new Action(() =>
                    {
                        // The first selected row becomes the read-back source and is kept in the
                        // equipmentUIModel field, which the progress callback below updates.
                        equipmentUIModel = EquipmentManagerModel.EquipmentModelList.FirstOrDefault(r => r.IsSelected);
                        if (equipmentUIModel == null)
                            return;

                        // Refresh, controller choice and cancel are locked while reading so the
                        // list and the source cannot change mid-read; the callback re-enables them
                        // on success or on failure.
                        BrushBtnEnable = false;
                        IsRefreshingButtonEnable = false;
                        IsControllerListComboxEnable = false;
                        IsCancelEnable = false;
                        // Device reading runs off the UI thread; the wait window is shown and
                        // closed from inside this task.
                        Task.Run(() =>
                        {
                            ModeBase.Status = $"{LangStrResource.ModeBase.GetLangStrEx("正在读取", "SelfTest_Reading")}...";
                            ModeBase.Show(typeof(Nova.Base.SplashToWPF.WaitWindow), false, null);
                                // The returned packages are stored in a field that
                                // FormatBrushStartCommand later writes to the target units.
                                packages = FormatBrush.BrushCommon.Instance.FormatBrush.ReadData(equipmentUIModel.equipment as AbstractEquipment, (double val, bool isSuccess) =>
                                    {
                                        // The callback can be raised from the worker task, so row
                                        // and button state are changed only through Invoke on the
                                        // window dispatcher.
                                        DeviceManagerWindow.Instance.Dispatcher.Invoke(new Action(() =>
                                        {
                                            equipmentUIModel.Percent = val;
                                            equipmentUIModel.IsSuccess = isSuccess;
                                            // Three outcomes: 100 with success completes the read
                                            // and shows the start button, any failure restores the
                                            // controls and recomputes the brush flag, and anything
                                            // else is still in progress, e.g. 40 with success
                                            // shows the reading text.
                                            if (val >= 100 && isSuccess)
                                            {
                                                // The start button stays disabled until targets are
                                                // checked, since the BrushSelectNum setter is what
                                                // enables it.
                                                StartBtnVisual = Visibility.Visible;
                                                BrushStartBtnEnable = false;
                                                IsBrushReadComplete = true;
                                                equipmentUIModel.IsBrushOriginCab = true;
                                                equipmentUIModel.BrushReadState = LangStrResource.ModeBase.GetLangStrEx("回读完成", "Burn_ReadComp");
                                                IsRefreshingButtonEnable = true;
                                                IsControllerListComboxEnable = true;
                                                IsCancelEnable = true;

                                                // The source row must carry IsBrushOriginCab before
                                                // this call, because the method takes the model id
                                                // from that row.
                                                ChangeFormatBrushEquipState();
                                            }
                                            else if (!isSuccess)
                                            {
                                                equipmentUIModel.BrushReadState = "";
                                                IsRefreshingButtonEnable = true;
                                                IsControllerListComboxEnable = true;
                                                IsCancelEnable = true;
                                                BrushBtnEnable = EquipmentManagerModel.EquipmentModelList.Where(r => r.IsSelected).ToList().Count == 1;
                                            }
                                            else
                                            {
                                                equipmentUIModel.BrushReadState = LangStrResource.ModeBase.GetLangStrEx("回读中", "Device_Reading");
                                            }
                                        }));
                                    });
                            // Closes the wait window once ReadData has returned.
                            ModeBase.Close();
                        });
                    }), false);
                }
                return formatBrushReadDataCommand;
            }
        }

        //刷屏高亮选择
        void ChangeFormatBrushEquipState()
        {
            // The model id comes from the first row marked as read-back source; rows of any other
            // model cannot be brush targets and are disabled and unchecked below.
            ushort modelId = (EquipmentManagerModel.EquipmentModelList.FirstOrDefault(r => r.IsBrushOriginCab).equipment as AbstractEquipment).ModelId;
            foreach (EquipmentUIModel equipmentUIModel in EquipmentManagerModel.EquipmentModelList)
            {
                int? currentModelId = (equipmentUIModel.equipment as AbstractEquipment)?.ModelId;  //被修改的屏
                int formatBrushModelId = modelId;
                // A row without an AbstractEquipment gives a null id, which never equals the int,
                // so such rows are disabled as well.
                if (currentModelId != formatBrushModelId)
                {
                    equipmentUIModel.IsBrushEnabled = false;
                    equipmentUIModel.IsSelectedBrush = false;
                }
            }
            // The source row is excluded from the count: the source plus two matching checked rows
            // gives 2.
            BrushSelectNum = EquipmentManagerModel.EquipmentModelList.Where(r => r.IsSelectedBrush && !r.IsBrushOriginCab).Count();
        }

        /// <summary>
        /// 刷屏退出
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand FormatBrushExitCommand
        {
            get
            {
                if (formatBrushExitCommand == null)
                {
                    formatBrushExitCommand = new GalaSoft.MvvmLight.Command.RelayCommand(new Action(() =>
                    {
                        // Returns to the state before the read-back: the start button is hidden
                        // and the read-complete flag is cleared, so IsSelectOneEquipment can
                        // return true again.
                        StartBtnVisual = Visibility.Collapsed;
                        IsBrushReadComplete = false;
                        // Recomputed from the current selection, so brushing is offered again only
                        // when exactly one row is selected.
                        BrushBtnEnable = EquipmentManagerModel.EquipmentModelList.Where(r => r.IsSelected).ToList().Count == 1;
                        // Every row is re-enabled as a possible target and loses its source mark
                        // and both status texts.
                        foreach (EquipmentUIModel equipmentUIModel in EquipmentManagerModel.EquipmentModelList)
                        {
                            equipmentUIModel.IsBrushOriginCab = false;
                            equipmentUIModel.IsBrushEnabled = true;
                            equipmentUIModel.BrushReadState = "";
                            equipmentUIModel.BrushState = "";
                        }
                    }), false);
                }
                return formatBrushExitCommand;
            }
        }
        /// <summary>
        /// 刷屏开始
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand FormatBrushStartCommand
        {
            get
            {
                if (formatBrushStartCommand == null)
                {
                    formatBrushStartCommand = new GalaSoft.MvvmLight.Command.RelayCommand(new Action(() =>
                    {
                        // Targets are checked rows other than the source; both lists are filled
                        // together so selectList[0] and selectuiList[0] refer to the same unit.
                        List<AbstractEquipment> selectList = new List<AbstractEquipment>();
                        List<EquipmentUIModel> selectuiList = new List<EquipmentUIModel>();
                        foreach (EquipmentUIModel ui in _equipmentManagerModel.EquipmentModelList)
                        {
                            if (ui.IsSelectedBrush && !ui.IsBrushOriginCab)
                            {
                                selectList.Add(ui.equipment as AbstractEquipment);
                                selectuiList.Add(ui);
                            }
                        }
                        // With no target checked the command returns before any device access.
                        if (selectuiList.Count == 0)
                            return;
                        // MxMode and MxLMode skip the package check; other modes first read one
                        // value from the first target, waiting up to 30000, before writing.
                        if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.MxMode && SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.MxLMode)
                        {
                            //刷屏数据数量校验
                            ProtocalLibComomon.PackageReadResult result = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(new ThirdGenProtocolLib.PackageRequestV3() { ScanboardAddr = 0x03000780, Length = 1 }, false, selectList[0], 30000);
                            if (result.State == ProtocalLibComomon.PackageResult.Success)
                            {
                                // When the target returns 5 and the matching read-back package
                                // does not hold exactly 5 data bytes, the write is refused with an
                                // error box; with no matching package the null length also differs
                                // from 5 and the write is refused, while a failed read skips the
                                // check entirely.
                                if (result.Data[0] == 5 && (packages.FirstOrDefault(r => (r as ThirdGenProtocolLib.PackageRequestV3)?.ScanboardAddr == 0x01000082 || (r as ThirdGenProtocolLib.PackageRequestV3)?.ScanboardAddr == 0x0100000C) as ThirdGenProtocolLib.PackageRequestV3)?.DataThree.Length != 5)
                                {
                                    MessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("升级", "Device_Update"), LangStrResource.ModeBase.GetLangStrEx("固件程序包错误", "Device_ProgramError"), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                            }
                        }
                        // Start and cancel stay locked until the final callback at 100 re-enables
                        // them.
                        BrushStartBtnEnable = false;
                        IsCancelEnable = false;
                        Task.Run(() =>
                        {
                            ModeBase.Status = $"{LangStrResource.ModeBase.GetLangStrEx("正在下发", "SelfTest_Sending")}...";
                            ModeBase.Show(typeof(Nova.Base.SplashToWPF.WaitWindow), false, null);
                            // The same packages are written to every target, and the callback
                            // reports one shared percent and status that is applied to all target
                            // rows.
                            FormatBrush.BrushCommon.Instance.FormatBrush.BrushData(packages, selectList, false, (double val, bool isSuccess) =>
                            {
                                DeviceManagerWindow.Instance.Dispatcher.Invoke(new Action(() =>
                                {
                                    foreach (EquipmentUIModel ui in selectuiList)
                                    {
                                        // Only rows that are not the read-back source receive
                                        // progress and status text.
                                        if (ui.IsBrushOriginCab)
                                            continue;

                                        ui.Percent = val;
                                        ui.IsSuccess = isSuccess;
                                        // At 100 each target row gets success or failure text and
                                        // the buttons are released; below 100 only the percent and
                                        // success flag change.
                                        if (val >= 100)
                                        {
                                            if (isSuccess)
                                            {
                                                ui.BrushState = LangStrResource.ModeBase.GetLangStrEx("成功", "Device_Succeed");
                                            }
                                            else
                                            {
                                                ui.BrushState = LangStrResource.ModeBase.GetLangStrEx("失败", "Device_Failed");
                                            }
                                            BrushStartBtnEnable = true;
                                            IsCancelEnable = true;
                                        }
                                    }
                                    if (val >= 100)
                                    {
                                        if (isSuccess)
                                        {
                                            //刷了之后, 把brush中的箱体信息更新到所有brush中
                                            string brushOFV = string.Empty;

                                            if (packages?[0] is ThirdGenProtocolLib.PackageRequestV3)    //第三代
                                            {
                                                ThirdGenProtocolLib.PackageRequestV3 package = (ThirdGenProtocolLib.PackageRequestV3)packages.FirstOrDefault(r => ((ThirdGenProtocolLib.PackageRequestV3)r).ScanboardAddr == 0x8000000);
                                                brushOFV = $"{package.DataThree[4]}.{package.DataThree[5]}.{package.DataThree[6]}.{package.DataThree[7]}";
                                            }
                                            else if (packages?[0] is FourthGenProtocolLib.PackageRequestV4)    //第四代刷屏
                                            {
                                            }

                                            // Every checked row, including the source that stays
                                            // checked, copies the source's manufacturer, cabinet
                                            // name and firmware text, so the grid shows the
                                            // written data without reloading.
                                            EquipmentUIModel outItem = _equipmentManagerModel.EquipmentModelList.First(r => r.IsBrushOriginCab);
                                            if (outItem != null)
                                            {
                                                foreach (EquipmentUIModel item in _equipmentManagerModel.EquipmentModelList)
                                                {
                                                    if (item.IsSelectedBrush)
                                                    {
                                                        item.Manufactor = outItem.Manufactor;
                                                        item.CabinetName = outItem.CabinetName;
                                                        item.FirmwareVersion = outItem.FirmwareVersion;
                                                    }
                                                }
                                            }
                                            //主动请求箱体状态.
                                            XxControllerCabinetController.Instance.MxPostCabinetStateOp(SelectedEquipmentManager.Instance.SelectedEquipmentList[0].IpAddress, 1);
                                        }
                                    }
                                }));
                            });
                            // Closes the wait window once BrushData has returned.
                            ModeBase.Close();
                        });
                    }), false);
                }
                return formatBrushStartCommand;
            }
        }
        /// <summary>
        /// 刷屏时全选
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand<bool> FormatBrushSelectAllCommand
        {
            get
            {
                if (formatBrushSelectAllCommand == null)
                {
                    formatBrushSelectAllCommand = new GalaSoft.MvvmLight.Command.RelayCommand<bool>(new Action<bool>((isChecked) =>
                    {
                        // Only rows on the current page take the header checkbox value; rows on
                        // other pages are unchecked, so selecting all never reaches rows that are
                        // not shown.
                        foreach (EquipmentUIModel ui in _equipmentManagerModel.EquipmentModelList)
                        {
                            if (dataGrid.ItemSourceBeforePage.Contains(ui))//变更到当前页内容 只有当前页的内容会响应事件
                            {
                                ui.IsSelectedBrush = isChecked;
                            }
                            else
                            {
                                ui.IsSelectedBrush = false;
                            }

                            //抄收全选时，全选的回读数据可以改变，其余不能，刷屏模组回读标签自动等于刷屏状态
                            if (ui.IsBrushOriginCab)
                            {
                                // The source row is always kept checked, whatever the header value
                                // is.
                                ui.IsSelectedBrush = true;
                            }
                        }
                        // Afterwards rows of a different model are unchecked again and the target
                        // count is recomputed over all rows.
                        ChangeFormatBrushEquipState();
                    }), false);
                }
                return formatBrushSelectAllCommand;
            }
        }
        /// <summary>
        /// 刷屏时单选
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand FormatBrushSelectSingleCommand
        {
            get
            {
                if (formatBrushSelectSingleCommand == null)
                {
                    formatBrushSelectSingleCommand = new GalaSoft.MvvmLight.Command.RelayCommand(new Action(() =>
                    {
                        // The header checkbox stays true only if every enabled, non-source row on
                        // the current page is checked; an empty page leaves it true.
                        bool tempIsChecked = true;
                        int totalSelectNum = 0;
                        foreach (EquipmentUIModel equip in dataGrid.ItemSourceBeforePage)//只检查当前页  
                        {
                            if (!equip.IsSelectedBrush && equip.IsBrushEnabled && !equip.IsBrushOriginCab)
                            {
                                tempIsChecked = false;
                            }
                            if (equip.IsSelectedBrush && !equip.IsBrushOriginCab)
                            {
                                totalSelectNum++;
                            }

                        }
                        IsAllChecked = tempIsChecked;
                        // This count covers only the current page, whereas
                        // ChangeFormatBrushEquipState counts checked targets over all rows.
                        BrushSelectNum = totalSelectNum;
                    }), false);
                }
                return formatBrushSelectSingleCommand;
            }
        }
        /// <summary>
        /// 統計界面的ViewModel
        /// </summary>
        public DeviceStatisticsViewModel DeviceStatisticsVM
        {
            get => _DeviceStatisticsViewModel;
            set
            {
                _DeviceStatisticsViewModel = value;
            }
        }
        /// <summary>
        /// 是否顯示自檢統計界面
        /// </summary>
        public bool IsStatisticVisual
        {
            get => isStatisticVisual;
            set
            {
                isStatisticVisual = value;
                RaisePropertyChanged("IsStatisticVisual");
            }
        }
        /// <summary>
        /// 開始自檢統計的命令
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand VerStatisticsCommand
        {
            get
            {
                if (verStatisticsCommand == null)
                {
                    verStatisticsCommand = new GalaSoft.MvvmLight.Command.RelayCommand(new System.Action(() =>
                    {
                        // Toggles the statistics view: a second invocation hides it without
                        // stopping or restarting anything.
                        if (this.IsStatisticVisual)
                        {        //把統計數據界面種掉
                            this.IsStatisticVisual = false;
                        }
                        else
                        {        //開啟統計信息界面
                            this.IsStatisticVisual = true;
                            // Selections are confirmed first, then statistics restart with the
                            // equipment list and hardware version cached by
                            // SelectChildCardCommand; before any card is selected these still hold
                            // their initial values.
                            this.ConfirmSelectionsCommand.Execute(null);
                            this.StartStatistic(equips, controllerver);
                        }
                    }), false);
                }
                return verStatisticsCommand;
            }
        }

    }
}
