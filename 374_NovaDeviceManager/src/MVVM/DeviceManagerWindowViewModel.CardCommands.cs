/*
 * Runs per-card commands for a device-manager view model: rebooting the selected cards or a single
 * grid row, opening the program-update dialog for a row or an output port, locating a cabinet, and
 * switching box mapping on or off. Each command first branches on the connection style: direct
 * connection, a MarsV3 package write, or an XxController request. The reboot methods run two
 * background tasks that share one isSuccess flag. The first animates the progress bar on the UI
 * thread. The second sends the reboot, polls the scanner state, writes success or failure into the
 * wait-splash status, and then either refreshes discovery or re-enables the window. The row
 * handlers rely on the equipmentUIModel field, and Number - 1 maps a row to its equipment index.
 */
using System;
using PollingScannerLogic = Nova.SILayer.HardwareWrapper.HWConfigAccessor.PollingScannerAccessor;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Controls.MessageBox;
using FourthGenProtocolLib;
using FourthGenProtocolLib.Common;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using PDLayer.LibManage.ScanProvider;
using ProgramInfo.Entity;
using ProtocalLibComomon;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using Nova.SampleFrameWork.Common;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using LangStrResource;
using Nova.DeviceManager.Model;
using ThirdGenProtocolLib;
using Nova.Base.SplashToWPF;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 箱体接收卡检测工具ViewModel类
    /// 负责箱体接收卡检测工具的业务逻辑
    /// </summary>
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// 重启命令
        /// </summary>
        public RelayCommand RestartAllCommand
        {
            get
            {
                // The command is created on the first read and cached in _restartAllCommand, so
                // every binding shares one instance.
                if (_restartAllCommand == null)
                {
                    _restartAllCommand = new RelayCommand(() =>
                    {
                        RestartAll();
                    });
                }

                return _restartAllCommand;
            }
        }
        /// <summary>
        /// Reboots every card in SelectedEquipmentManager and shows progress on each grid row whose
        /// IsSelected is true. The work is done on background tasks, so the method returns before
        /// the reboot finishes.
        /// </summary>
        private void RestartAll()
        {
            // With nothing selected no task starts, so the window is re-enabled here. Otherwise it
            // is left disabled until the end of the reboot task.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
            {
                DeviceManagerWindow.Instance.IsEnabled = true;
                return;
            }
            // The wait splash stays open until the reboot task finishes, and the task closes it.
            Splasher.Show(typeof(Base.SplashToWPF.WaitWindow));
            Splasher.Status = ModeBase.GetLangStrEx("下发重启指令", "Device_SendRestart");
            // Both tasks capture this local. The reboot task sets it to false on failure, which
            // stops the progress loop early and is later written to each row's IsSuccess.
            bool isSuccess = true;

            // The loop is marshalled onto the window's dispatcher because it writes to row models
            // bound to the grid.
            Task.Run(() =>
            {
                DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                {
                    int progress = 0;
                    // Progress grows by 7 from 0: 7, 14 … 84, 91. At 91 the test fails, so at most
                    // 13 steps run. A failure reported by the reboot task ends the loop sooner.
                    while (progress <= 90 && isSuccess)
                    {
                        progress += 7;
                        foreach (EquipmentUIModel EquipmentUI in this.EquipmentManagerModel.EquipmentModelList)
                        {
                            if (EquipmentUI.IsSelected)
                            {
                                EquipmentUI.IsSuccess = isSuccess;
                                EquipmentUI.Percent = progress;
                            }
                        }
                        ThreadNewUtils.Delay(1 * 1000, 8);
                    }
                });
            });

            // Separate from isSuccess: this flag decides the final action (refresh or re-enable).
            // In the direct branch it stays false when SendReboot fails.
            bool rebootSuccess = false;
            Task.Run(() =>
            {
                if (DirectConnectionMode)
                {
                    // In direct connection the reboot targets one card, the first selected one, by
                    // its Index cast to ushort.
                    isSuccess = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.SendReboot("01", (ushort)Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0].Index);
                    if (isSuccess)
                    {
                        // Polls the scanner state after the reboot. The result of this poll, not
                        // of the send, decides success.
                        isSuccess = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(30, 100, 100, null);
                        if (!isSuccess)
                        {
                            Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                            rebootSuccess = false;
                        }
                        else
                        {
                            Splasher.Status = ModeBase.GetLangStrEx("重启成功!", "Burn_RestartSuccess");
                            rebootSuccess = true;
                        }
                    }
                    else
                    {
                        Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                    }
                }
                else
                {
                    // MarsV3 writes a raw package to the scan board instead of calling a reboot
                    // API.
                    if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.MarsV3)
                    {
                        IDataAccessor accessor = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor;
                        // One zero byte is written to address 0x01000080, with a 15 000 ms
                        // AfterTimeout (1000 * 15).
                        PackageRequestV3 requestV = new PackageRequestV3()
                        {
                            DataThree = new byte[1],
                            ScanboardAddr = 0x01000080,
                            AfterTimeout = 1000 * 15
                        };

                        // The package goes to all selected cards, broadcast or not according to
                        // IsBroadcast.
                        var ret = accessor.SendData(requestV, false, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast);
                        // The poll's return value is discarded. In this branch success depends
                        // only on the SendData result.
                        NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0], Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode, 15, 1000, 1000);
                        if (ret == ProtocalLibComomon.PackageResult.Success)
                        {
                            Splasher.Status = ModeBase.GetLangStrEx("重启成功!", "Burn_RestartSuccess");
                            rebootSuccess = true;
                        }
                        else
                        {
                            Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                            rebootSuccess = false;
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        // The XxController path addresses cards by their Id, so every selected
                        // card's Id is collected.
                        List<ulong> receiverCardIdList = new System.Collections.Generic.List<ulong>();
                        Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.ForEach(r => receiverCardIdList.Add(r.Id));
                        // Sends one reboot request for all collected Ids through the current
                        // ConnectionDevice.
                        isSuccess = Singleton.NormalSingleton<XxControllerCabinetController>.Instance.PutReboot(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice, receiverCardIdList);
                        if (isSuccess)
                        {
                            isSuccess = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(30, 100, 100, null);
                            if (!isSuccess)
                            {
                                Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                                rebootSuccess = false;
                            }
                            else
                            {
                                Splasher.Status = ModeBase.GetLangStrEx("重启成功!", "Burn_RestartSuccess");
                                rebootSuccess = true;
                            }
                            // Posted with value 1 after the poll, whether the poll succeeded or
                            // failed, but not when PutReboot itself failed.
                            Singleton.NormalSingleton<XxControllerCabinetController>.Instance.MxPostCabinetStateOp(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice, 1);
                        }
                        else
                        {
                            Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                            rebootSuccess = false;
                        }
                    }
                }

                // Each selected row is set to 100 with the final isSuccess. After the delay it is
                // set to 101.
                foreach (EquipmentUIModel EquipmentUI in this.EquipmentManagerModel.EquipmentModelList)
                {
                    if (EquipmentUI.IsSelected)
                    {
                        EquipmentUI.IsSuccess = isSuccess;
                        EquipmentUI.Percent = 100;
                    }
                }
                ThreadNewUtils.Delay(1 * 1000, 20);
                foreach (EquipmentUIModel EquipmentUI in this.EquipmentManagerModel.EquipmentModelList)
                {
                    if (EquipmentUI.IsSelected)
                    {
                        EquipmentUI.IsSuccess = isSuccess;
                        EquipmentUI.Percent = 101;
                    }
                }
                // The splash is closed before the final UI action in both outcomes.
                Splasher.Close();

                // On success the discovery refresh runs and this method does not re-enable the
                // window. On failure the window is re-enabled directly.
                if (rebootSuccess)
                {                   
                    DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                    {
                      //刷新状态
                     RefreshNetworkEquipemntDiscoverCommand?.Execute(null);
                    });
                }
                else
                {
                    DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                    {
                        DeviceManagerWindow.Instance.IsEnabled = true;
                    });
                }
            });
        }

        /// <summary>
        /// 表格中链接按钮的回调命令
        /// </summary>
        public RelayCommand<string> CellLinkLabelCallbackCommand => _cellLinkLabelCallbackCommand != null ? _cellLinkLabelCallbackCommand : (_cellLinkLabelCallbackCommand = new RelayCommand<string>(
            (msg) =>
            {
                // The string parameter carries a button tag from the grid cell. The selector maps
                // it to a handler.
                LinkLabelMessageSelector(msg);
            }));

        private void LinkLabelMessageSelector(string msg)
        {
            // A tag that matches no case is ignored.
            switch (msg)
            {
                case "btn_update":
                    CellLinkLabelUpdateClicked();
                    break;
                case "btn_restart":
                    CellLinkLabelResetClicked();
                    break;
                case "btn_cabinetLoc":
                    CellLinkLabelCabLocateClicked();
                    break;
                case "btn_readCabinetFile":
                    CellLinkLabelReadClicked();
                    break;
                case "Device_UploadFile":
                    CellLinkLabelUploadFile();
                    break;
            }
        }

        private void CellLinkLabelUpdateClicked()
        {
            // The row is taken from the element under the mouse, so this works only when it is
            // triggered by clicking inside a grid row.
            DataGridRow Row = UIHelper.GetElementUnderMouse<DataGridRow>();
            if (Row is null)
            {
                return;
            }
            EquipmentUIModel equipmentUIModel = Row.DataContext as EquipmentUIModel;

            // Number is 1-based while the equipment lookup is 0-based. For example, row Number 3
            // looks up index 2.
            int id = equipmentUIModel.Number - 1;
            AbstractEquipment selectEquipment = GetEquipmentByIndex(id);
            if (selectEquipment is null)
            {
                return;
            }
            // The dialog needs the info of the selected connection device, so nothing opens
            // without one.
            if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null)
            {
                return;
            }
            List<ProgramFile> programList = Operation.GetInstance().fileOp.ScanFiles;
            SelectProgram selectProgram = null;
            // The mode decides which card identifier the dialog receives: Xx and XxMrv200C pass
            // Index widened to ulong, while XxMrv35 and MarsV3 pass Id.
            switch (selectEquipment.ConnectionMode)
            {
                case EquipmentConnectionMode.Xx:
                case EquipmentConnectionMode.XxMrv200C:
                    selectProgram = new SelectProgram(programList, _equipmentManagerModel.SelectConnectionDeviceUIModel.Info, DirectConnectionMode, (ulong)selectEquipment.Index, selectEquipment, (percent, isSuccess) =>
                    {
                        // Progress reports can arrive off the UI thread, so they are marshalled
                        // before updating this row's model.
                        DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                        {
                            equipmentUIModel.IsSuccess = isSuccess;
                            equipmentUIModel.Percent = percent;
                        });
                    });
                    break;
                case EquipmentConnectionMode.XxMrv35:
                case EquipmentConnectionMode.MarsV3:
                    selectProgram = new SelectProgram(programList, _equipmentManagerModel.SelectConnectionDeviceUIModel.Info, DirectConnectionMode, selectEquipment.Id, selectEquipment, (percent, isSuccess) =>
                    {
                        DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                        {
                            equipmentUIModel.IsSuccess = isSuccess;
                            equipmentUIModel.Percent = percent;
                        });
                    });
                    break;
            }
            try
            {
                // The main window stays disabled while the modal update dialog is open. The
                // finally block re-enables it even if the dialog throws.
                DeviceManagerWindow.Instance.IsEnabled = false;
                // Set before ShowDialog so the dialog can report a successful update. A true
                // result triggers a discovery refresh on the UI thread.
                selectProgram.ReturnResult = result =>
                {
                    if (result)
                    {
                        DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                        {
                          //刷新状态
                         RefreshNetworkEquipemntDiscoverCommand?.Execute(null);
                        });
                    }
                };
                selectProgram.ShowDialog();
            }
            finally
            {
                DeviceManagerWindow.Instance.IsEnabled = true;
            }
           
            //刷新设备列表按钮的状态
            ConfirmSelectionsCommand?.Execute(null);

        }
        /// <summary>
        /// 通过端口按钮点击进行升级
        /// </summary>
        public void CellLinkLabelUpdateClickedPort()
        {
            // Port mode upgrades every card on one output. The list is built from EquipsAll by
            // matching OutputId to the selected port's PortId.
            List<AbstractEquipment> equipmentList = new List<AbstractEquipment>();
            if (IsPortSelect && EquipPort != null)
            {
                equipmentList = EquipsAll.FindAll(r => r.OutputId == EquipPort.PortId).ToList();
            }
            // With no port selected or no card on that port, the wait splash is closed and nothing
            // else happens.
            if (equipmentList.Count == 0)
            {
                Splasher.Close();
                return;
            }
            // The selection-state refresh below runs after the dialog has been closed.
            UpdatePort(equipmentList);
            //刷新设备列表按钮的状态
            ConfirmSelectionsCommand?.Execute(null);
        }
        /// <summary>
        /// 进度条根据端口号升级
        /// </summary>
        /// <param name="equipmentList"></param>
        private void UpdatePort(List<AbstractEquipment> equipmentList)
        {
            List<ProgramFile> programList = Operation.GetInstance().fileOp.ScanFiles;
            SelectProgram selectProgram = null;
            // The first card on the port sets the connection mode and identifier, and the whole
            // list is passed with isPortMode so the dialog can act on all of them.
            switch (equipmentList[0].ConnectionMode)
            {
                case EquipmentConnectionMode.Xx:
                case EquipmentConnectionMode.XxMrv200C:
                    selectProgram = new SelectProgram(programList, _equipmentManagerModel.SelectConnectionDeviceUIModel.Info, DirectConnectionMode, (ulong)equipmentList[0].Index, equipmentList[0], (percent, isSuccess) =>
                    {
                        // Progress goes to the equipmentUIModel field as it stands when each
                        // callback runs, not to a row captured here.
                        DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                        {
                            equipmentUIModel.IsSuccess = isSuccess;
                            equipmentUIModel.Percent = percent;
                        });
                    }, isPortMode: true, equipments: equipmentList);
                    break;
                case EquipmentConnectionMode.XxMrv35:
                case EquipmentConnectionMode.MarsV3:
                    selectProgram = new SelectProgram(programList, _equipmentManagerModel.SelectConnectionDeviceUIModel.Info, DirectConnectionMode, equipmentList[0].Id, equipmentList[0], (percent, isSuccess) =>
                    {
                        DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                        {
                            equipmentUIModel.IsSuccess = isSuccess;
                            equipmentUIModel.Percent = percent;
                        });
                    }, isPortMode: true, equipments: equipmentList);
                    break;
            }
            try
            {
                // Same window disable/re-enable and ReturnResult refresh handling as the
                // single-row update.
                DeviceManagerWindow.Instance.IsEnabled = false;
                selectProgram.ReturnResult = result =>
                {
                    if (result)
                    {
                        DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                        {
                          //刷新状态
                         RefreshNetworkEquipemntDiscoverCommand?.Execute(null);
                        });
                    }
                };
                selectProgram.ShowDialog();
            }
            finally
            {
                DeviceManagerWindow.Instance.IsEnabled = true;
            }
           
        }

        /// <summary>
        /// Reboots the card of the current row, or every card on the selected port when
        /// IsPortSelect is set. Progress is shown on the row in the equipmentUIModel field.
        /// </summary>
        private void CellLinkLabelResetClicked()
        {
            // The row model must already be set in the field. Without it, no splash or task
            // starts.
            if (equipmentUIModel is null)
            {
                return;
            }
            Splasher.Show(typeof(Base.SplashToWPF.WaitWindow));
            Splasher.Status = ModeBase.GetLangStrEx("下发重启指令", "Device_SendRestart");
            bool isSuccess = true;

            Task.Run(() =>
            {
                DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                {
                    int progress = 0;
                    // Same loop as RestartAll: steps of 7 up to 91, ending early once isSuccess
                    // turns false.
                    while (progress <= 90 && isSuccess)
                    {
                        progress += 7;
                        EquipmentUIModel EquipmentUI = equipmentUIModel;
                        EquipmentUI.Percent = progress;
                        EquipmentUI.IsSuccess = isSuccess;
                        ThreadNewUtils.Delay(1 * 1000, 8);
                    }
                });
            });

            // If the field is null this gives -1.
            int id = (equipmentUIModel?.Number ?? 0) - 1;
            AbstractEquipment selectEquipment = GetEquipmentByIndex(id);
            // A missing equipment aborts only outside port mode. Setting isSuccess to false also
            // stops the progress loop that has already started.
            if (selectEquipment is null && IsPortSelect == false)
            {
                isSuccess = false;
                Splasher.Close();
                return;
            }
            List<AbstractEquipment> equipmentList = new List<AbstractEquipment>();
            // In port mode the targets are all cards whose OutputId equals the selected port's
            // PortId.
            if (IsPortSelect && EquipPort != null)
            {
                equipmentList = EquipsAll.FindAll(r => r.OutputId == EquipPort.PortId).ToList();
            }
            // Port mode with an empty port aborts in the same way as a missing equipment.
            if (IsPortSelect && equipmentList.Count == 0)
            {
                isSuccess = false;
                Splasher.Close();
                return;
            }
            bool rebootSuccess = false;
            Task.Run(() =>
            {
                try
                {
                    // Direct connection reboots only the single selected equipment, even in port
                    // mode.
                    if (DirectConnectionMode)
                    {
                        ushort sortId = (ushort)selectEquipment.Index;
                        isSuccess = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.SendReboot("01", sortId);
                        if (isSuccess)
                        {
                            isSuccess = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(30, 100, 100, null);
                            if (!isSuccess)
                            {
                                Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                                rebootSuccess = false;
                            }
                            else
                            {
                                Splasher.Status = ModeBase.GetLangStrEx("重启成功!", "Burn_RestartSuccess");
                                rebootSuccess = true;
                            }
                        }
                        else
                        {
                            Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                        }
                    }
                    else
                    {
                        if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.MarsV3)
                        {
                            IDataAccessor accessor = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor;
                            PackageRequestV3 requestV = new PackageRequestV3()
                            {
                                DataThree = new byte[1],
                                ScanboardAddr = 0x01000080,
                                AfterTimeout = 1000 * 15
                            };
                            // Outside port mode the package targets just the selected card. In
                            // port mode it targets the whole port list, with broadcast off in both
                            // cases.
                            List<AbstractEquipment> abstractEquipments = new List<AbstractEquipment>();
                            if (!IsPortSelect)
                            {
                                abstractEquipments = new List<AbstractEquipment>();
                                abstractEquipments.Add(selectEquipment);
                            }
                            else
                                abstractEquipments = equipmentList;
                            var ret = accessor.SendData(requestV, false, abstractEquipments, false);
                            // Polls the first card on the port, or the selected card. The poll
                            // result is discarded, and success comes from SendData alone.
                            NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(IsPortSelect ? equipmentList[0] : selectEquipment, selectEquipment.ConnectionMode, 15, 1000, 1000);
                            rebootSuccess = ShowSuccessOrNot(ret);
                        }
                        else
                        {
                            // GetIdList returns the Ids of the port's cards or the single card's
                            // Id, depending on IsPortSelect.
                            List<ulong> receiverCardIdList = GetIdList(selectEquipment, equipmentList);
                            isSuccess = Singleton.NormalSingleton<XxControllerCabinetController>.Instance.PutReboot(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice, receiverCardIdList);
                            // The flags are passed by ref so RebootCard can update the locals the
                            // progress task and the finally block also read.
                            RebootCard(ref isSuccess, ref rebootSuccess, IsPortSelect ? equipmentList[0] : selectEquipment);
                        }
                    }
                    // Unlike RestartAll, the row's final IsSuccess comes from rebootSuccess rather
                    // than isSuccess.
                    EquipmentUIModel EquipmentUI = equipmentUIModel;
                    EquipmentUI.IsSuccess = rebootSuccess;
                    EquipmentUI.Percent = 100;
                    ThreadNewUtils.Delay(1 * 1000, 20);
                    EquipmentUI = equipmentUIModel;
                    EquipmentUI.IsSuccess = rebootSuccess;
                    EquipmentUI.Percent = 101;
                }
                finally
                {
                    // Runs even if the reboot code throws. Success triggers the discovery refresh;
                    // otherwise the splash is closed and the window re-enabled on the UI thread.
                    DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                    {
                      if (rebootSuccess)
                      {
                            //刷新状态
                            RefreshNetworkEquipemntDiscoverCommand?.Execute(null);
                      }
                      else
                      {
                        Splasher.Close();
                        DeviceManagerWindow.Instance.IsEnabled = true;
                      }
                    });
                }
            });
        }
        /// <summary>
        /// Maps a package result to success: only PackageResult.Success gives true. Either way, the
        /// matching message is written to the splash status.
        /// </summary>
        private static bool ShowSuccessOrNot(PackageResult result)
        {
            bool isSuccess;
            if (result == ProtocalLibComomon.PackageResult.Success)
            {
                Splasher.Status = ModeBase.GetLangStrEx("重启成功!", "Burn_RestartSuccess");
                isSuccess = true;
            }
            else
            {
                Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                isSuccess = false;
            }
            return isSuccess;
        }
        /// <summary>
        /// In port mode every card's Id is returned in list order; otherwise the list holds just
        /// the selected card's Id.
        /// </summary>
        private List<ulong> GetIdList(AbstractEquipment selectEquipment, List<AbstractEquipment> equipmentList)
        {
            List<ulong> receiverCardIdList = new System.Collections.Generic.List<ulong>();
            if (IsPortSelect)
            {
                equipmentList.ForEach(r => receiverCardIdList.Add(r.Id));
            }
            else
            {
                receiverCardIdList.Add(selectEquipment.Id);
            }

            return receiverCardIdList;
        }
        /// <summary>
        /// Runs after PutReboot and turns its result into the two flags. The poll result decides
        /// success only when the send succeeded.
        /// </summary>
        private void RebootCard(ref bool isSuccess, ref bool rebootSuccess, AbstractEquipment equipment)
        {
            if (isSuccess)
            {
                // Unlike RestartAll, the poll is given this equipment instead of null.
                isSuccess = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(30, 100, 100, equipment);
                if (!isSuccess)
                {
                    Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
                    rebootSuccess = false;
                }
                else
                {
                    Splasher.Status = ModeBase.GetLangStrEx("重启成功!", "Burn_RestartSuccess");
                    rebootSuccess = true;
                }
                // The cabinet state op with value 1 follows a successful send, whatever the poll
                // returned.
                Singleton.NormalSingleton<XxControllerCabinetController>.Instance.MxPostCabinetStateOp(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice, 1);
            }
            else
            {
                // A failed send skips both the poll and the state op.
                rebootSuccess = false;
                Splasher.Status = ModeBase.GetLangStrEx("重启失败!", "Burn_RestartFailed");
            }
        }

        /// <summary>
        /// Cabinet locate works only through an XxController connection in XxMrv200C mode. Direct
        /// connection and all other modes show a not-supported warning.
        /// </summary>
        private void CellLinkLabelCabLocateClicked()
        {
            if (equipmentUIModel is null)
            {
                return;
            }
            // Same 1-based Number to 0-based index mapping as the other row handlers.
            int id = equipmentUIModel.Number - 1;
            AbstractEquipment selectEquipment = GetEquipmentByIndex(id);
            if (selectEquipment is null)
            {
                return;
            }
            if (DirectConnectionMode)
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip"), NovaMessageBoxImage.Warning);
            }
            else
            {
                switch (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
                {
                    case EquipmentConnectionMode.XxMrv200C:
                        // A self-test read addressed by the card's output and index, with register
                        // 0xAC and the values 1 and -1 as given.
                        SelfTestReadRequestV1 findWay = new SelfTestReadRequestV1(selectEquipment.OutputId, selectEquipment.Index, 0xAC, 1, -1);
                        // The request goes to the card's IpAddress, and the reply is a Base64
                        // string.
                        string msg = Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(selectEquipment.IpAddress, findWay);
                        byte[] value;
                        if (msg != null)
                        {
                           value = System.Convert.FromBase64String(msg);
                        }
                        else
                            return;
                        // A null reply or empty data ends the method silently, with no message
                        // shown.
                        if (value is null || value.Length == 0)
                        {
                            return;
                        }

                        // The decoded bytes, together with the row model and the equipment, are
                        // handed to SetLocate.
                        SetLocate(equipmentUIModel, selectEquipment, value);
                        break;
                    default:
                        NovaMessageBox.Show(ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip"), NovaMessageBoxImage.Warning);
                        break;
                }
            }
        }
#region 箱体映射命令方法
        /// <summary>
        /// 箱体映射命令
        /// </summary>
        public RelayCommand<bool> MappingCommand
        {
            get
            {
                if (_mappingCommand == null)
                {
                    // The bool parameter selects the action: true switches mapping on and false
                    // switches it off. The command does nothing when no equipment is selected.
                    _mappingCommand = new RelayCommand<bool>(
                                           (isOpen) =>
                                           {
                                               if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
                                                   return;
                                               // The first selected card supplies the output and
                                               // index used by the XxMrv200C off request.
                                               var equipment = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
                                               SelfTestWriteRequestV1 selfTestWriteRequest = null;
                                               if (isOpen)
                                               {
                                                   switch (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
                                                   {
                                                       // Xx mode has no mapping action in either direction.
                                                       case EquipmentConnectionMode.Xx:

                                                           break;
                                                       case EquipmentConnectionMode.XxMrv200C:
                                                           // Creates one bucket per output 0–15 so that each
                                                           // output gets its own mapping packet.
                                                           Dictionary<byte, List<AbstractEquipment>> outputEquipmentList = new Dictionary<byte, List<AbstractEquipment>>();
                                                           for (byte output = 0; output < 16; output++)
                                                           {
                                                               outputEquipmentList.Add(output, new List<AbstractEquipment>());
                                                           }
                                                           try
                                                           {
                                                               // A card whose OutputId has no bucket makes the
                                                               // indexer throw. The empty catch ends the grouping
                                                               // at that card, so cards after it are not added.
                                                               foreach (var equip in Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList)
                                                               {
                                                                   outputEquipmentList[(byte)equip.OutputId].Add(equip);
                                                               }
                                                           }
                                                           catch { }
                                                           // Outputs with no selected cards get no packet.
                                                           foreach (var output in outputEquipmentList)
                                                           {
                                                               if (output.Value.Count > 0)
                                                               {
                                                                   // Payload is 1, 2, the output number, 255, then
                                                                   // MappingDic[output] entries 0–2 as 16-bit values,
                                                                   // low byte first. For example, 0x0123 becomes 0x23,
                                                                   // 0x01.
                                                                   byte[] data = new byte[] { 1, 2, output.Key, 255,
                                                                   (byte)MappingDic[output.Key][0],
                                                                   (byte)(MappingDic[output.Key][0]>>8),
                                                                   (byte)MappingDic[output.Key][1],
                                                                   (byte)(MappingDic[output.Key][1]>>8),
                                                                   (byte)MappingDic[output.Key][2],
                                                                   (byte)(MappingDic[output.Key][2]>>8)};
                                                                   // Written to tag 0x007A for just that output's
                                                                   // cards, with broadcast off.
                                                                   ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendBinData(new PackageRequestV4() { DataFour = data, Offset = -1, TagAddr = 0x007A }.ToBinPackage(), false, output.Value, false);
                                                               }
                                                           }
                                                           break;
                                                       case EquipmentConnectionMode.XxMrv35:
                                                       case EquipmentConnectionMode.MarsV3:
                                                           // MarsV3 and XxMrv35 switch mapping on by writing
                                                           // the single byte 0x05 to address 0x01000088. The
                                                           // off branch writes a zero byte there.
                                                           PackageRequestV3 request = new PackageRequestV3();
                                                           request.ScanboardAddr = 0x01000088;
                                                           request.Length = 1;
                                                           request.DataThree = new byte[] { 0x05 };
                                                           ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(request, true, null, true);
                                                           break;
                                                   }

                                               }
                                               else
                                               {
                                                   switch (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
                                                   {
                                                       case EquipmentConnectionMode.Xx:

                                                           break;
                                                       case EquipmentConnectionMode.XxMrv200C:
                                                           // Switching off in XxMrv200C writes a fixed ten-byte
                                                           // payload to the same 0x007A tag. It is addressed by
                                                           // the first selected card and uses the manager's
                                                           // IsBroadcast setting.
                                                           selfTestWriteRequest = new BRARARIO.ControllerMode.XxController.SelfTestWriteRequestV1(equipment.OutputId, equipment.Index, 0x007A, new byte[] { 0, 1, 0, 0, 0xFF, 0, 0xFF, 0, 0xFF, 0 }, -1, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast, 0);
                                                           // Unlike the on branch, the off write goes through
                                                           // the XxController self-test WriteV1 on the
                                                           // ConnectionDevice, not the scan-board accessor.
                                                           Singleton.NormalSingleton<XxControllerSelfTestToolController>.Instance.WriteV1(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice, selfTestWriteRequest);
                                                           break;
                                                       case EquipmentConnectionMode.XxMrv35:
                                                       case EquipmentConnectionMode.MarsV3:
                                                           PackageRequestV3 request = new PackageRequestV3();
                                                           request.ScanboardAddr = 0x01000088;
                                                           request.Length = 1;
                                                           request.DataThree = new byte[1];
                                                           // The second argument assigns true to the
                                                           // IsBoardCast member and passes that value, so every
                                                           // off request sets IsBoardCast to true.
                                                           ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(request, IsBoardCast = true, null, false);
                                                           break;
                                                   }

                                               }

                                           },
                                            false);
                }

                return _mappingCommand;
            }
        }
#endregion
    }
}
