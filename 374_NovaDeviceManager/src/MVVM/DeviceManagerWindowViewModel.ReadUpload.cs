/*
 * Handles the equipment-manager window's per-cabinet actions: toggling the locate tag, starting an
 * upgrade, reading cabinet parameters back into a chosen folder, and sending rcfgx configuration
 * files to selected receiver cards. Most actions read the shared SelectedEquipmentManager
 * singleton, check DirectConnectionMode and each equipment's connection mode, and then talk to
 * cards through SendScanBoardParameters.Instance or the self-test controller. Long operations show
 * a Splasher wait window and report through NovaMessageBox. Startup runs on a background task that
 * reads the UI cache, registers for controller discovery and creates the error-bit monitor, and
 * OnWindowsClosed stops that monitor's timer.
 */
#region using

using ProtocalLibComomon;
using ScanBoardAccessor;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.Event;
using BRARARIO.ControllerNetworkLayer;
using FourthGenProtocolLib;
using BRARARIO.ControllerMode.XxController;
using Commom.Helper;
using Common.Public.Models;
using GalaSoft.MvvmLight;
using Discovery;
using Nova.Base.SplashToWPF;
using Nova.DeviceManager.Comm;
using Nova.DeviceManager.Model;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using PDLayer.LibManage;
using Nova.DMLayer.Common.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using Microsoft.Win32;
using LangStrResource;
using Common.Params;
using Common.Log;
using Controls.MessageBox;
using System.Collections.ObjectModel;
using FrameWork.GlobalCommon;
using GalaSoft.MvvmLight.Command;
using BRARARIO.ControllerMode.Equipment;
using FileHelper = Nova.SampleFrameWork.Utilities.Helper.FileHelper;
using ScanProvider = PDLayer.LibManage.ScanProvider;

#endregion using

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// ViewModel 类分为 ClassNameViewModel.cs, ClassNameViewModel.Command.cs, ClassNameViewModel.Auxiliary.cs 文件
    /// <para>ClassNameViewModel.cs: 构造函数、属性</para> 
    /// <para>ClassNameViewModel.Command.cs: ICommand类型属性</para>
    /// <para>ClassNameViewModel.Auxiliary.cs: 非ICommand类型的其他行为支持</para>
    /// </summary>
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Writes tag 172 on one equipment through the self-test controller. It writes the opposite
        /// of the value passed in data[0], and IsCabLocPressed changes only if the write succeeds.
        /// For example, data[0] == 0 writes {1} and, on success, sets the pressed flag to true.
        /// data must have at least one byte.
        /// </summary>
        private static void SetLocate(EquipmentUIModel equipmentUIModel, AbstractEquipment selectEquipment, byte[] data)
        {
            // Holds the write result from whichever branch runs, and the pressed flag depends on
            // it.
            bool ret;
            //如果是关闭定位闪烁
            if (data[0] == 0)
            {
                SelfTestWriteRequestV1 selfTestWriteRequestV1 = new SelfTestWriteRequestV1(selectEquipment.OutputId, selectEquipment.Index, 172u, new byte[1] { 1 });
                ret = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.WriteV1(selectEquipment.IpAddress, selfTestWriteRequestV1);
                if (ret)
                {
                    equipmentUIModel.IsCabLocPressed = true;
                }
            }
            else
            {
                SelfTestWriteRequestV1 selfTestWriteRequestV1 = new SelfTestWriteRequestV1(selectEquipment.OutputId, selectEquipment.Index, 172u, new byte[1] { 0 });
                ret = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.WriteV1(selectEquipment.IpAddress, selfTestWriteRequestV1);
                if (ret)
                {
                    equipmentUIModel.IsCabLocPressed = false;
                }
            }
        }

        /// <summary>
        /// 箱体定位端口集合
        /// </summary>
        public void CellLinkLabelCabLocateClickedPort()
        {
            // Starts empty and is filled only when a port is selected, so without a port selection
            // every later check sees zero equipments.
            List<AbstractEquipment> equipments = new List<AbstractEquipment>();
            if (IsPortSelect && EquipPort != null)
            {
                // Keeps only the equipments whose OutputId matches the selected port's PortId.
                equipments = EquipsAll.FindAll(r => r.OutputId == EquipPort.PortId).ToList();
            }
            // A selected port with no equipment on it only closes the wait window and sends
            // nothing.
            if (IsPortSelect && equipments.Count == 0)
            {
                Nova.Base.SplashToWPF.Splasher.Close();
            }
            else if (DirectConnectionMode)
            {
                NovaMessageBox.Show(
                    ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip"),
                    NovaMessageBoxImage.Warning);
                return;
            }
            else if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Direct)
            {
                if (equipments.Count == 0)
                {
                    return;
                }
                // Reads one byte of tag 172 from the first equipment on the port, and that byte
                // decides which value is written to the whole port.
                var t = new SelfTestReadRequestV1(equipments[0].OutputId, equipments[0].Index,
                    172u, 1);
                // GetV1 returns a Base64 string, and a null return ends the click without writing
                // anything.
                var getData = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipments[0].IpAddress, t);
                byte[] data = null;
                if (getData != null)
                {
                    data = Convert.FromBase64String(getData);
                }
                else
                {
                    return;
                }

                if (data == null || data.Length == 0)
                {
                    return;
                }

                var res = false;
                // The toggle mirrors SetLocate: a read byte of 0 writes 1, and any other byte
                // writes 0, for every equipment on the port at once. The last SendData argument is
                // true only when the port's equipment count equals EquipsAll.Count.
                if (data[0] == 0)
                {
                    res = SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV4()
                    {
                        TagAddr = 172u,
                        DataFour = new byte[1] { 1 },
                        Offset = -1,
                    }, false, equipments, equipments.Count == EquipsAll.Count) == PackageResult.Success;

                    equipmentUIModel.IsCabLocPressed = res;
                }
                else
                {
                    res = SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV4()
                    {
                        TagAddr = 172u,
                        DataFour = new byte[1] { 0 },
                        Offset = -1,
                    }, false, equipments, equipments.Count == EquipsAll.Count) == PackageResult.Success;

                    // The flag is inverted here: a successful write of 0 gives false, and a failed
                    // write leaves the button shown as pressed (true).
                    equipmentUIModel.IsCabLocPressed = !res;
                }
            }
            else
            {
                NovaMessageBox.Show(
                    ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip"),
                    NovaMessageBoxImage.Warning);
                return;
            }
        }

        /// <summary>
        /// Cell升级按钮点击事件
        /// </summary>
        public void CellLinkLabelUpdateClickedBtn()
        {
            // With nothing selected, the method shows a two-second wait message asking for a
            // refresh and selection, then returns without opening the program dialog.
            if(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count==0)
            {
                Splasher.Show(typeof(WaitWindow), false);
                Splasher.Status = ModeBase.GetLangStrEx("请刷新并选择设备!", "Device_RefreshAndSelect");
                ThreadNewUtils.Delay(2000);
                Splasher.Close();
                return;
            }

            // Counts distinct ModelId values among the selected equipment. For example, three
            // cards with model ids A, A and B give 2, which blocks the upgrade.
            var sanBoardIdCount = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.DistinctBy(r => r.ModelId).Count();
            if (sanBoardIdCount > 1)
            {
                NovaMessageBox.Show(
                    ModeBase.GetLangStrEx("无法同时升级不同接收卡", "Device_UpgradeDiffCards"),
                    MessageBoxButton.OK);
                return;
            }
            // The first selected equipment supplies the Id and instance that SelectProgram uses,
            // while the full selected list is also passed to it.
            var selectEquipment = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
            if (selectEquipment == null)
            {
                return;
            }
            if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null)
            {
                return;
            }
            // The candidate program files come from the scan-file list held by
            // ScanProvider.Operation.
            var programFiles = ScanProvider.Operation.GetInstance().fileOp.ScanFiles;
            var selectProgram = new SelectProgram(programFiles, _equipmentManagerModel.SelectConnectionDeviceUIModel
                .Info, DirectConnectionMode, selectEquipment.Id, selectEquipment,
                (percent, isSuccess) =>
                {
                    // The progress callback can arrive off the UI thread, so its updates are
                    // marshalled through the window Dispatcher.
                    DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                    {
                        // In broadcast mode one shared percent and result are shown. Otherwise
                        // every row that is selected or brush-highlighted gets the same percent
                        // and result.
                        if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast)
                        {
                            BoardcastPercent = percent;
                            BoardSuccess = isSuccess;
                        }
                        else
                        {
                            foreach (var item in EquipmentManagerModel.EquipmentModelList)
                            {
                                if (item.IsSelected || item.IsSelectedBrush)
                                {
                                    item.IsSuccess = isSuccess;
                                    item.Percent = percent;
                                }
                            }
                        }
                    });
                }, false, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList, true)
            {
                // After a successful upgrade the network discovery command runs on the UI thread
                // to refresh the device list. A failed upgrade leaves the list as it is.
                ReturnResult = result =>
                {
                    //升级成功后刷新设备
                    if (result)
                    {
                        DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                        {
                            RefreshNetworkEquipemntDiscoverCommand?.Execute(null);
                        });
                    }
                }
            };

            // ShowDialog blocks until the upgrade dialog closes.
            selectProgram.ShowDialog();
        }

        /// <summary>
        /// Cell回读点击事件
        /// </summary>
        private void CellLinkLabelReadClicked()
        {
            // The finally block runs on every exit, including the early returns below. Every path
            // therefore waits 2000 ms and then closes the wait window.
            try
            {
                if (equipmentUIModel == null)
                {
                    return;
                }
                // Number is 1-based while GetEquipmentByIndex takes a 0-based index, so row 1 maps
                // to index 0.
                int index = equipmentUIModel.Number - 1;
                var equipment = GetEquipmentByIndex(index);
                if (equipment == null)
                {
                    return;
                }
                // Read-back is refused in direct mode or when the first selected equipment is
                // directly connected, and the window is re-enabled before the warning appears.
                if (DirectConnectionMode || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0].ConnectionMode == EquipmentConnectionMode.Direct)
                {
                    DeviceManagerWindow.Instance.IsEnabled = true;
                    NovaMessageBox.Show(
                        ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip"),
                        NovaMessageBoxImage.Warning);

                    return;
                }
                // Clearing the folder id first means that a stale id from an earlier read cannot
                // pass the empty check when the dialog closes without a pick.
                _selectFolderID = string.Empty;
                var ret = SelectTargetFolder();
                if (!ret)
                {
                    return;
                }
                if (string.IsNullOrEmpty(_selectFolderID))
                {
                    NovaMessageBox.ShowError(ModeBase.GetLangStrEx("未选中目标文件夹！", "Device_NotSelectCabinetFolder"));
                    return;
                }

                // IsEditing stays true only for the duration of the blocking ReadReceiverCardParam
                // call.
                ConstValue.Instance.IsEditing = true;
                Splasher.Show(typeof(WaitWindow), false);
                Splasher.Status = ModeBase.GetLangStrEx("正在回读箱体文件...", "Device_ReadCabinetFile");

                var r = SendScanBoardParameters.Instance.ParamRead.ReadReceiverCardParam();

                ConstValue.Instance.IsEditing = false;
                // On success the read-back data in the shared receiver-card instance is stamped
                // with the current time and the chosen folder id before the result event fires.
                if (r.State==ProtocalLibComomon.PackageResult.Success)
                {
                    //设置文件属性为回读的
                    CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.FilePropertySet.CreateTime = DateTime.Now;
                    CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.FilePropertySet.ModifiedTime = DateTime.Now;
                    CommonConstValue.Instance.ReceiverCardInstance.ConstData.FactoryInfo.FolderId = _selectFolderID;

                    Splasher.Status = ModeBase.GetLangStrEx("回读成功!", "Device_ReadCabinetFileSuccess");
                    ReadCabinetFileReaultEvent?.Invoke(true, _selectFolderID);
                }
                else
                {
                    // Failure raises the result event with false and then picks a message from
                    // ReadFailParamType. Any type not listed falls through to the generic
                    // read-failure text.
                    Splasher.Close();
                    ReadCabinetFileReaultEvent?.Invoke(false, _selectFolderID);
                    //回读接收卡性能参数失败
                    if (r.ReadFailParamType == ReadFailType.ReadReceiverCapabilityParamFail)
                    {
                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("回读接收卡性能参数失败", "Device_ReadCabinetCapabilityParamFail"));
                    }
                    else if(r.ReadFailParamType == ReadFailType.ChipNotSupported)
                    {
                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("芯片不支持", "CabinetStr_ChipNotSupported"));
                    }
                    else if (r.ReadFailParamType == ReadFailType.ReadIrCabinetInfoFail)
                    {
                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("回读异型箱体信息失败", "Device_ReadIrCabinetInfoFail"));
                    }
                    else if (r.ReadFailParamType == ReadFailType.ReadRunLineFail)
                    {
                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("回读大表数据失败", "Device_ReadScanBoardRunLineFail"));
                    }
                    else if (r.ReadFailParamType == ReadFailType.InterceptInfoAnalysisFail)
                    {
                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("解析箱体信息失败", "Device_CabinetInfoAnalysisFail"));
                    }
                    else if (r.ReadFailParamType == ReadFailType.ChipParamUpdateFail)
                    {
                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("芯片参数解析失败", "Device_ChipParamUpdateFail"));
                    }
                    else
                    {
                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("回读箱体文件失败!", "Device_ReadCabinetFileFail"));
                    }
                }
            }
            finally
            {
                // A success also reaches this delay, so the success status stays visible for two
                // seconds before the window closes.
                ThreadNewUtils.Delay(2000);
                Splasher.Close();
            }
        }

        /// <summary>
        /// 弹出箱体文件树，并选择目标文件夹
        /// </summary>
        /// <returns></returns>
        private bool SelectTargetFolder()
        {
            // Shows the cabinet folder tree and returns the dialog's result. The chosen folder id
            // reaches _selectFolderID only through the Action callback set below.
            var jsonData = string.Empty;
            var target = new TargetFolderSelect();
            // If the saved tree file can be read, its JSON becomes the dialog's tree.
            if (FileHelper.ReadFile(ConstPathValue.CabinteFolderPath, Encoding.UTF8, out jsonData))
            {
                var treeViewModel = JsonHelper.FromJson<TreeViewModel>(jsonData);
                ((TargetFolderSelectVM)target.DataContext).TreeViewModel = treeViewModel;
            }
            else
            {
                // When the file cannot be read, a root with new GUID ids and one localized
                // new-folder child is built. It is saved to the same path so that the next call
                // finds it.
                var rooterTree = new TreeViewModel { };
                var folderTree = new TreeViewModel { };
                rooterTree.Id = Guid.NewGuid().ToString();
                folderTree.Name = ModeBase.GetLangStrEx(@"新建文件夹", @"folder_NewFolder");
                folderTree.Id = Guid.NewGuid().ToString();
                rooterTree.Children.Add(folderTree);

                ((TargetFolderSelectVM)target.DataContext).TreeViewModel = rooterTree;
                JsonHelper.ToSaveFromJson(JsonHelper.ToJson(rooterTree), ConstPathValue.CabinteFolderPath);
            }

            ((TargetFolderSelectVM)target.DataContext).Action = (item) =>
            {
                // The callback stores the picked item's FileId, which CellLinkLabelReadClicked
                // then checks for emptiness.
                _selectFolderID = item.FileId;
            };
            // ShowDialog returns a nullable bool, and its Value is taken as the selection result.
            return target.ShowDialog().Value;
        }

        /// <summary>
        /// Raises PropertyChanged on every set, even when the same instance is assigned again.
        /// </summary>
        public ErrorBitViewModel ErrorBitVM
        {
            get { return errorBitVM; }
            set
            {
                errorBitVM = value;
                RaisePropertyChanged(nameof(ErrorBitVM));
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void OnWindowsClosed()
        {
            // Closes any open wait window and stops the monitor's error-bit refresh timer when a
            // monitor was created by OnStartupLoad.
            Splasher.Close();
            _equipmentMonitorInfo?.StopRefreshErrorBitTimer();
        }

        public EquipmentMonitorInfo GetEquipmentMonitorInfo()
        {
            // Returns null until the startup task has created the monitor.
            return this._equipmentMonitorInfo;
        }


        /// <summary>
        /// 修改误码提示语言
        /// </summary>
        public void ChangeLan()
        {
            // Replaces the label before the first colon of each row's error text with the
            // current-language label. For example, "误码数:5" has index 3, so "误码数" is replaced,
            // giving the translated label followed by ":5".
            foreach (var item in EquipmentManagerModel.EquipmentModelList)
            {
                // Skips a row without error text and carries on with the later rows.
                if (item.ErrorDetail == null) continue;
                int index = item.ErrorDetail.IndexOf(@":");
                // Falls back to the full-width colon when no ASCII colon is present.
                if (index == -1) index = item.ErrorDetail.IndexOf(@"：");
                string oldMessage = item.ErrorDetail.Substring(0, index);
                // Replace substitutes every occurrence of the old label in the text, not only the
                // prefix.
                item.ErrorDetail = item.ErrorDetail.Replace(oldMessage, LangStrResource.ModeBase.GetLangStrEx("误码数", "Device_ErrBitNum"));
            }
        }

        #region 缓存信息

        /// <summary>
        /// Persists _cache through CoreContext. Any exception is logged at DEBUG level and
        /// swallowed, so callers keep running.
        /// </summary>
        private void SaveCache()
        {
            try
            {
                NormalSingleton<CoreContext>.Instance.SaveEquipmentManagerUICacheModelCache(_cache);
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(new Common.Log.MsgInfo
                {
                    Caption = "设备发现",
                    Content = "保存缓存数据异常：" + exception.Message,
                    ErrLevel = ErrLevel.DEBUG
                });
            }
        }

        #endregion 缓存信息
        public void OnStartupLoad()
        {
            // Startup runs on a thread-pool task, so it returns before the equipment count, cache
            // and monitor are ready.
            Task.Run(() =>
            {
                // These initial flags drive only the count below. LoadFromCache, called later in
                // the task, resets both flags from the cache.
                _controllerMode =
                    true;
                _directConnectionMode =
                    false;
                if (ControllerMode)
                {
                    // An empty IP or adapter name is passed, and only the count of the returned
                    // list is kept.
                    var r = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByIp("");
                    _receiverCardNumUnderCurrentSelectController = r.Count;
                }
                else
                {
                    var
                        r = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipmentListByAdapterName("");
                    _receiverCardNumUnderCurrentSelectController = r.Count;
                }
                CabinetPositionColumnVisibility = Visibility.Hidden;
                SelectConnectionModeText =ModeBase.GetLangStrEx(@"网卡:",@"Device_NetCard");

                SelectedEquipmentNumText = "0";
                // Clears the last selection before LoadFromCache replaces it with the cached list.
                Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList.Clear();
                IsLoading = true;
                LoadFromCache();
                // Registers for new-controller discovery events after the cache has loaded.
                Singleton.NormalSingleton<Discovery.Discovery>.Instance.AddEventListener(CustomEventEnum.DiscoverNewControllerEvent,
                    OnDiscoverNewControllerHandler);
                // The monitor receives this view model, and OnWindowsClosed later stops its timer.
                _equipmentMonitorInfo = new EquipmentMonitorInfo(this);

                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "OnStartupLoad",
                    ErrLevel = ErrLevel.TRACE,
                });

            });

        }

        /// <summary>
        /// Loads the UI cache and falls back to a new default model when none is stored.
        /// </summary>
        private void LoadFromCache()
        {
            _cache = NormalSingleton<CoreContext>.Instance.LoadEquipmentManagerUICacheModelCache();
            if (_cache == null)
            {
                _cache = new EquipmentManagerUICacheModel();
            }
            // Only the string "0" selects direct mode. Any other value, including null, selects
            // controller mode.
            if (_cache.ConnectionMode == "0")
            {
                _directConnectionMode = true;
                _controllerMode = false;
            }
            else
            {
                _directConnectionMode = false;
                _controllerMode = true;
            }

            // Restores the previously selected equipment ids and connection device into the shared
            // selection manager.
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList = _cache.SelectedEquipmentIdList;
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice = _cache.SelectedConnectionDevice;

        }

        #region 文件上传

        /// <summary>
        /// 发送文件按钮是否启用（视图层数据绑定）。
        /// </summary>
        public bool FileUpLoadBtnUsed
        {
            // Bound enable state of the send button, which is normally derived in
            // FileUpLoadBtnEnable.
            get => fileUpLoadBtnUsed;
            set
            {
                fileUpLoadBtnUsed = value;
                RaisePropertyChanged(nameof(FileUpLoadBtnUsed));
            }
        }

        /// <summary>
        /// 发送文件按钮是否显示。（视图层数据绑定）
        /// </summary>
        public bool FileUpLoadBtnEnable
        {
            get => fileUpLoadBtnEnable;
            set
            {
                fileUpLoadBtnEnable = value;
                // The button is enabled only when it is shown and refreshing is allowed. For
                // example, value true with IsRefreshingButtonEnable false gives false.
                FileUpLoadBtnUsed = value && IsRefreshingButtonEnable;
                RaisePropertyChanged(nameof(FileUpLoadBtnEnable));
            }
        }

        /// <summary>
        /// 点击“提取文件到所有设备”
        /// </summary>
        public RelayCommand UpLoadFileToAllCommand
        {
            get
            {
                // Created on first access and reused afterwards.
                _upLoadFileToAllCommand = _upLoadFileToAllCommand ??
                                          new RelayCommand(() =>
                                          {
                                              UpLoadFileToSelectedAll();

                                          }, false);
                return _upLoadFileToAllCommand;
            }
        }

        /// <summary>
        /// Returns false for a null or empty list, and otherwise returns true when at least one row
        /// has IsSelected set.
        /// </summary>
        private bool IsSelectEquipment(ObservableCollection<EquipmentUIModel> equipmentModelList)
        {
            if (equipmentModelList == null || equipmentModelList.Count == 0)
            {
                return false;
            }
            var list = equipmentModelList.Where(r => r.IsSelected).ToList();
            if (list.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 群发
        /// </summary>
        private void UpLoadFileToSelectedAll()
        {


            // Every exit from this method re-enables the window, including the early returns.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null ||
                Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
            {
                DeviceManagerWindow.Instance.IsEnabled = true;
                return;
            }
            // Upload needs network mode, and only the first selected equipment's connection mode
            // is checked.
            if (DirectConnectionMode || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0].ConnectionMode !=
                EquipmentConnectionMode.Net)
            {
                DeviceManagerWindow.Instance.IsEnabled = true;
                NovaMessageBox.Show(
                   ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip") , NovaMessageBoxImage.Warning);
                return;
            }
            var fileSelectWindow = new UpLoadFileSelectWindow();
            bool dialogResult = false;
            // Defaults to Rcfgx, and dialogResult stays false unless the select window's callback
            // fires, so closing the window without a choice aborts.
            UpLoadFileType fileType = UpLoadFileType.Rcfgx;
            ((UpLoadFileSelectWindowVM) fileSelectWindow.DataContext).ReturnSelectResult +=
                (res, selectType) =>
                {
                    dialogResult = res;
                    fileType = selectType;
                    fileSelectWindow.Close();
                };
            fileSelectWindow.ShowDialog();
            if (!dialogResult)
            {
                DeviceManagerWindow.Instance.IsEnabled = true;
                return;
            }

            if (fileType == UpLoadFileType.Rcfgx)
            {
                // Passes false for isSingleCabinet, which becomes true in SendBinData's second
                // argument.
                RcfgxFileUpLoad(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList, false);
            }
            else if (fileType == UpLoadFileType.Vglcx)
            {
                VglcxFileUpLoad(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList, false);
            }
            DeviceManagerWindow.Instance.IsEnabled = true;
        }

        /// <summary>
        /// 单发
        /// </summary>
        private void CellLinkLabelUploadFile()
        {
            if (equipmentUIModel == null)
            {
                return;
            }
            // Maps the clicked row to its equipment through the 1-based Number. The upload itself
            // still goes to the whole selected list.
            var equipmentvm = equipmentUIModel;
            int index = equipmentvm.Number - 1;
            var equipment = GetEquipmentByIndex(index);
            if (equipment == null)
            {
                return;
            }
            if (DirectConnectionMode || equipment.ConnectionMode !=
                EquipmentConnectionMode.Net)
            {
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip"), NovaMessageBoxImage.Warning);
                return;
            }
            var fileSelectWindow = new UpLoadFileSelectWindow();
            bool dialogResult = false;
            UpLoadFileType fileType= UpLoadFileType.Rcfgx;
            ((UpLoadFileSelectWindowVM)fileSelectWindow.DataContext).ReturnSelectResult +=
                (res, selectType) =>
                {
                    dialogResult = res;
                    fileType=selectType;
                    fileSelectWindow.Close();
                };
            fileSelectWindow.ShowDialog();
            // Closing the chooser without a choice simply returns.
            if (!dialogResult) return;
            if (fileType == UpLoadFileType.Rcfgx)
            {
                // Omits the flag, so isSingleCabinet defaults to true and the send is not
                // broadcast.
                RcfgxFileUpLoad(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList);
            }else if (fileType == UpLoadFileType.Vglcx)
            {
                VglcxFileUpLoad(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList, true);
            }
        }

        /// <summary>
        ///  提取Rcfgx文件到所有设备
        /// </summary>
        private void RcfgxFileUpLoad(List<AbstractEquipment> equipmentList, bool isSingleCabinet = true)
        {
            try
            {
                // Reads the chosen .rcfgx file, unzips it as UTF-8 entries and sends the first
                // entry ending in ".bin" to the given equipment.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = $"{LangStrResource.ModeBase.GetLangStrEx(@"配置文件",@"CabinetStr_BoxFile")}(*.rcfgx)|*.rcfgx";

                // Cancelling the file dialog returns before IsRefreshingButtonEnable is set.
                if (openFileDialog.ShowDialog() != true) return;
                var fileContent = File.ReadAllBytes(openFileDialog.FileName);

                var fileDic = ZipUtils.DecompressionData(fileContent, null, Encoding.UTF8);
                bool binReady = false;
                byte[] binData = null;
                // Takes the first .bin entry in the dictionary's enumeration order and ignores any
                // other .bin entries.
                foreach (var i in fileDic)
                {
                    if (i.Key.EndsWith(@".bin"))
                    {
                        binData = i.Value;
                        binReady = true;
                        break;
                    }
                }
                // An archive without a non-empty .bin entry is reported as an invalid file and
                // nothing is sent.
                if (binReady && binData != null && binData.Length > 0)
                {
                    Splasher.Show(typeof(WaitWindow), false);
                    Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在下发rcfgx配置文件", "Device_Send_rcfgx");
                    // The second argument is !isSingleCabinet, so the bulk upload path passes true
                    // and the single-row path passes false.
                    binReady = SendScanBoardParameters.Instance.Accessor.SendBinData(new ThirdGenProtocolLib.PackageRequestV3()
                    {
                        DataThree = binData,
                    }, !isSingleCabinet, equipmentList) == PackageResult.Success;
                    if (binReady)
                    {
                        // The success message reports equipmentList.Count as the number of cards
                        // sent to.
                        NovaMessageBox.Show(
                            string.Format(LangStrResource.ModeBase.GetLangStrEx("发送成功！发送数量：{0}", ""), equipmentList.Count),
                            NovaMessageBoxImage.Information);
                    }
                    else
                    {
                        NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("发送失败", "CabinetStr_SendFail"), NovaMessageBoxImage.Warning);
                    }
                    Splasher.Close();
                }
                else
                {
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("所选文件非法，请选择其他文件", "Device_SelcetFileError"), NovaMessageBoxImage.Warning);
                }
                // Re-enables refreshing after both the sent and the invalid-file paths.
                IsRefreshingButtonEnable = true;
            }
            catch (Exception exception)
            {
                // Any exception, including a file that cannot be unzipped, shows the invalid-file
                // warning, closes the wait window, re-enables refreshing and logs the message at
                // DEBUG level.
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("所选文件非法，请选择其他文件", "Device_SelcetFileError"),
                    NovaMessageBoxImage.Warning);
                Splasher.Close();
                IsRefreshingButtonEnable = true;
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "设备管理Rcfgx文件上传",
                    Content = "refgc文件上传异常,异常信息为:" + exception.Message,
                    ErrLevel = ErrLevel.DEBUG,
                });
            }
        }
        #endregion

    }
}
