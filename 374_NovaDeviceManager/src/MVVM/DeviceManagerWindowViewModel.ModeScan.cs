/*
 * Lets the user pick a picture-quality file and pushes its coefficient and colour data to scan
 * boards. Also re-localises the flash-status text of each equipment row and looks up equipment by
 * index in the selected connection device. Rebuilds the connection-device list for controller mode
 * or direct network-card mode, and starts a device scan. The selected connection device in
 * `_equipmentManagerModel` is the shared state most of these read. `DoScan` starts a scan through
 * the `Discovery` singleton and registers handlers that react when the scan completes.
 */
using System;
using Authorizing = Nova.DMLayer.Object.Model.Authorizing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using Nova.DeviceManager.Model;
using Nova.DMLayer.Object;
using Nova.Base.SplashToWPF;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.NetWork;
using ScanBoardAccessor;
using ProtocalLibComomon;
using ThirdGenProtocolLib;
using Common.Log;
using Common.Params;
using FrameWork.GlobalCommon.CommonMode.AuthorizeHelper;
using Controls.MessageBox;

namespace Nova.DeviceManager.MVVM
{
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        #region
        /// <summary>
        /// Static, so one slot is shared by every instance of the view model.
        /// </summary>
        private static DeviceManagerWindowViewModel _instance = null;
        #endregion

        #region

        /// <summary>
        /// Static table with keys 0 through 15, each holding exactly three short values, built once
        /// for all instances; reading it with the indexer and a key outside 0–15 throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<int, short[]> MappingDic = new Dictionary<int, short[]>()
        {
            {0,new short[] { 3008,528,528} },
            {1,new short[] { 3824,2416,1056} },
            {2,new short[] {3168,3136,192} },
            {3,new short[] {1520,3184,1344} },
            {4,new short[] {1776,2896,3952} },
            {5,new short[] { 1568,1824,3744} },
            {6,new short[] { 3536,1968,3776} },
            {7,new short[] { 256,1936,1840} },
            {8,new short[] { 3072,1936,2016} },
            {9,new short[] { 3152,2304,1552} },
            {10,new short[] { 2880,2864,2032} },
            {11,new short[] { 2080,3120,2432} },
            {12,new short[] { 2416,2784,3120} },
            {13,new short[] { 2832,2864,4016} },
            {14,new short[] { 2880,1888,3200} },
            {15,new short[] { 2288,3072,3072} }
        };

        /// <summary>
        /// 画质文件上传vglcx
        /// </summary>
        /// <param name="equipmentList"></param>
        /// <param name="isSingleCabinet"></param>
        private void VglcxFileUpLoad(List<AbstractEquipment> equipmentList, bool isSingleCabinet = true)
        {
            // The try spans the dialog, the file parse and every send, so any exception closes the
            // wait splash, shows the same invalid-file message and logs only the exception
            // message.
            try
            {
                var ofd = new Microsoft.Win32.OpenFileDialog();

                // Restricts the dialog to *.vglcx files, with a localised label in front of the
                // pattern.
                ofd.Filter = $"{LangStrResource.ModeBase.GetLangStrEx("画质文件", "Device_ImageConfig")}(*.vglcx)|*.vglcx";

                // ShowDialog returns a nullable bool, so both cancel and null leave here before
                // the splash is shown.
                if (ofd.ShowDialog() != true)
                {
                    return;
                }
                // Starts from the struct default; the loader fills it through the out argument.
                PreciseGrayscaleCoef preciseGrayscaleCoef = default(PreciseGrayscaleCoef);
                // When the loader returns false no data is sent and the invalid-file message
                // appears; Splasher.Close below still runs.
                if (ImageQualityHelper.LoadImageQualityFile(ofd.FileName, out preciseGrayscaleCoef))
                {
                    // The wait window stays up for every send and is closed after the result
                    // message or in the catch.
                    Splasher.Show(typeof(WaitWindow));
                    Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在下发画质文件文件", "Device_Send_ImageFile");
                    // flag stays false unless one of the two blocks below runs, and the last send
                    // of each block overwrites it. So when both blocks run, the one-byte trigger
                    // send alone decides the message.
                    bool flag = false;
                    // All four arrays must be present; if any one is null, none of the
                    // gray-coefficient tables is sent.
                    if (preciseGrayscaleCoef.RGrayCoefData != null && preciseGrayscaleCoef.GGrayCoefData != null && preciseGrayscaleCoef.BGrayCoefData != null && preciseGrayscaleCoef.Magnitude != null)
                    {
                        // The R, G and B tables go to three fixed scan-board addresses in that
                        // order, and the results of these three sends are not checked. The second
                        // argument is the inverse of isSingleCabinet, so the default call passes
                        // false.
                        SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3
                        {
                            ScanboardAddr = 553648128u,
                            DataThree = preciseGrayscaleCoef.RGrayCoefData
                        }, !isSingleCabinet, equipmentList, false, 30000, false);
                        SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3
                        {
                            ScanboardAddr = 570425344u,
                            DataThree = preciseGrayscaleCoef.GGrayCoefData
                        }, !isSingleCabinet, equipmentList, false, 30000, false);
                        SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3
                        {
                            ScanboardAddr = 587202560u,
                            DataThree = preciseGrayscaleCoef.BGrayCoefData
                        }, !isSingleCabinet, equipmentList, false, 30000, false);
                        // A send counts as successful only when it returns a value equal to
                        // default(PackageResult).
                        flag = (SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3
                        {
                            ScanboardAddr = 33554906u,
                            DataThree = preciseGrayscaleCoef.Magnitude
                        }, !isSingleCabinet, equipmentList, false, 30000, false) == default(PackageResult));
                    }
                    // Colour-management data is handled independently of the gray block, so a file
                    // may carry either, both or neither.
                    if (preciseGrayscaleCoef.ColorManageData != null)
                    {
                        SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3
                        {
                            ScanboardAddr = 301989888u,
                            DataThree = preciseGrayscaleCoef.ColorManageData
                        }, !isSingleCabinet, equipmentList, false, 30000, false);
                        // After the colour table, a single byte 7 goes to another fixed address,
                        // and that send's result becomes flag.
                        IDataAccessor accessor = SendScanBoardParameters.Instance.Accessor;
                        PackageRequestV3 packageRequest = new PackageRequestV3();
                        packageRequest.ScanboardAddr = 16777233u;
                        packageRequest.DataThree = new byte[]
                        {
                            7
                        };
                        flag = (accessor.SendData(packageRequest, !isSingleCabinet, equipmentList, false, 30000, false) == default(PackageResult));
                    }
                    // The count in the success text is the size of equipmentList, not a number of
                    // confirmed replies.
                    if (flag)
                    {
                        NovaMessageBox.Show(string.Format(LangStrResource.ModeBase.GetLangStrEx("发送成功！发送数量：{0}", ""), equipmentList.Count), NovaMessageBoxImage.Information);
                    }
                    else
                    {
                        NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("发送失败", "CabinetStr_SendFail"), NovaMessageBoxImage.Error);
                    }
                }
                else
                {
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("所选文件非法，请选择其他文件", "Device_SelcetFileError"), NovaMessageBoxImage.Error);
                }
                // Reached after either message branch, including the invalid-file one, so the
                // splash is closed on every path that did not throw.
                Splasher.Close();
            }
            catch (Exception ex)
            {
                Splasher.Close();
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("所选文件非法，请选择其他文件", "Device_SelcetFileError"), NovaMessageBoxImage.Error);
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "设备管理Vglcx文件上传",
                    Content = "Vglcx文件上传异常,异常信息为:" + ex.Message,
                    ErrLevel = ErrLevel.Default
                });
            }
        }

        /// <summary>
        ///     更新数据
        /// </summary>
        private void UpdateData()
        {
            // Two maps from the status text currently shown to its resource key: one for the
            // Chinese texts, one for the English texts.
            Dictionary<string, string> dicZhToEn = new Dictionary<string, string>();
            Dictionary<string, string> dicEnToZh = new Dictionary<string, string>();
            // Connection label follows the selected equipment's connection mode: network card or
            // controller.
            if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.NetworkCard)
                SelectConnectionModeText = LangStrResource.ModeBase.GetLangStrEx("网卡:", "Device_NetCard");
            else
                SelectConnectionModeText = LangStrResource.ModeBase.GetLangStrEx("控制器:", "Device_Controller");
            #region 字典设置
            dicZhToEn.Add("正常", "Device_FlashNormal");
            dicZhToEn.Add("故障", "Device_FlashNoWrong");
            dicZhToEn.Add("未配置", "Device_FlashNotConfig");
            dicZhToEn.Add("不支持", "Device_NotSupport");
            dicZhToEn.Add("失败", "Device_FlashNoFailed");
            dicEnToZh.Add("Normal", "Device_FlashNormal");
            dicEnToZh.Add("Fault", "Device_FlashNoWrong");
            dicEnToZh.Add("Unconfigured", "Device_FlashNotConfig");
            dicEnToZh.Add("Not supported", "Device_NotSupport");
            dicEnToZh.Add("Failed", "Device_FlashNoFailed");
            #endregion
            // Replacing the collection with a new ObservableCollection over a copy and raising
            // "EquipmentModelList" makes bound lists rebind rather than wait for item-level
            // notifications.
            EquipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(EquipmentManagerModel.EquipmentModelList.ToList());
            RaisePropertyChanged("EquipmentModelList");
            // The current row text is itself the lookup key, e.g. "故障" maps to
            // "Device_FlashNoWrong", which is then passed to GetLangStrEx together with that text.
            if (ConstValue.LastLang.Equals("zh-CN"))
            {
                if (_equipmentManagerModel.EquipmentModelList != null)
                    foreach (var equipmentUiModel in _equipmentManagerModel.EquipmentModelList)
                    {
                        try
                        {
                            // Text missing from the map, or a null text, makes the indexer throw;
                            // the error is logged as JSON and the loop moves on to the next row.
                            equipmentUiModel.IsSupportFlashStr = LangStrResource.ModeBase.GetLangStrEx(equipmentUiModel.IsSupportFlashStr, dicZhToEn[equipmentUiModel.IsSupportFlashStr]);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(new MsgInfo
                            {
                                Caption = "设备管理窗口切换语言",
                                Content = Commom.Helper.JsonHelper.ToJson(ex),
                                ErrLevel = ErrLevel.Default,
                                AddTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            });
                        }
                    }
            }
            // English branch, e.g. "Not supported" maps to "Device_NotSupport"; any language other
            // than "zh-CN" or "en" leaves every row untouched.
            if (ConstValue.LastLang == "en")
            {
                if (_equipmentManagerModel.EquipmentModelList != null)
                    foreach (var equipmentUiModel in _equipmentManagerModel.EquipmentModelList)
                    {
                        try
                        {
                            equipmentUiModel.IsSupportFlashStr = LangStrResource.ModeBase.GetLangStrEx(equipmentUiModel.IsSupportFlashStr, dicEnToZh[equipmentUiModel.IsSupportFlashStr]);
                        }

                        catch
                        {
                            // Unknown or null texts are skipped without logging here, unlike the
                            // Chinese branch.
                            continue;
                        }
                    }
            }
        }
        private AbstractEquipment GetEquipmentByIndex(int index)
        {
            // The empty list is always replaced by one of the two lookups below.
            List<AbstractEquipment> abstractEquipments = new List<AbstractEquipment>();
            // Direct connection looks equipment up by adapter name, otherwise by IP; both read
            // Info of the selected connection device, which must not be null.
            if (DirectConnectionMode)
            {
                abstractEquipments = EquipmentManagerService.Instance.GetEquipmentListByAdapterName(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
            }
            else
            {
                abstractEquipments = EquipmentManagerService.Instance.GetEquipmentListByIp(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
            }
            // Sorting with the default comparison means index refers to sorted order, not to the
            // order the service returned.
            abstractEquipments.Sort();
            // Out-of-range indexes return null instead of throwing: with three items, 0–2 are
            // valid and −1 or 3 give null.
            if (index < 0)
            {
                return null;
            }
            if (abstractEquipments.Count == 0)
            {
                return null;
            }
            if (index > abstractEquipments.Count - 1)
            {
                return null;
            }
            return abstractEquipments[index];
        }

        /// <summary>
        ///     选择控制器模式
        /// </summary>
        private void OnSelectControllerMode()
        {
            // If no controller list exists yet, the previous device list, selection and label are
            // all left as they were.
            if (EquipmentManagerService.Instance.ControllerInfoList == null)
                return;
            // The list is cleared and rebuilt from scratch, so entries from the direct-connection
            // mode do not remain.
            _equipmentManagerModel.ClearConnectionDeviceList();
            foreach (var controllerInfo in EquipmentManagerService.Instance.ControllerInfoList)
            {
                // Each controller becomes a row carrying its connection mode, custom name, IP
                // address and lock state with the locking IP.
                var connectionDeviceUiModel =
                    new ConnectionDeviceUIModel(controllerInfo.ConnectionMode, controllerInfo.ControllerInfo.CustomName, controllerInfo.ControllerInfo.IpAddress, controllerInfo.LockState.Locked, controllerInfo.LockState.Ip);
                connectionDeviceUiModel.IsUserver = controllerInfo.IsUserver;
                _equipmentManagerModel.AddConnectionDevice(connectionDeviceUiModel);
            }
            // The first device is auto-selected; an empty list clears the selection so later
            // lookups see null.
            if (_equipmentManagerModel.ConnectionDeviceList.Count > 0)
            {
                _equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList[0];
            }
            else
            {
                _equipmentManagerModel.SelectConnectionDeviceUIModel = null;
            }
            SelectConnectionModeText = LangStrResource.ModeBase.GetLangStrEx("控制器:", "Device_ControllerStr");
            // Controllers have cabinet positions, so that column is shown in this mode.
            CabinetPositionColumnVisibility = Visibility.Visible;
        }

        /// <summary>
        ///     选择直连模式
        /// </summary>
        private void OnSelectDirectConnectionMode()
        {
            // Same guard as controller mode: a null adapter list changes nothing.
            if (EquipmentManagerService.Instance.AdapterList == null)
                return;
            // Child-card state is reset before the rebuild, so the view starts with no child cards
            // and single-card mode.
            ChildCards = new ObservableCollection<string>();
            IsMutiCard = false;
            _equipmentManagerModel.ClearConnectionDeviceList();
            foreach (var adapterInfo in EquipmentManagerService.Instance.AdapterList)
            {
                // Each adapter becomes a network-card row with its description and adapter name.
                var connectionDeviceUiModel =
                    new ConnectionDeviceUIModel(EquipmentConnectionMode.NetworkCard, adapterInfo.AdapterDescription, adapterInfo.AdapterName);
                _equipmentManagerModel.AddConnectionDevice(connectionDeviceUiModel);
            }
            if (_equipmentManagerModel.ConnectionDeviceList.Count > 0)
            {
                _equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList[0];
            }
            else
            {
                _equipmentManagerModel.SelectConnectionDeviceUIModel = null;
            }
            SelectConnectionModeText = LangStrResource.ModeBase.GetLangStrEx("网卡:", "Device_NetCard");
            // Hidden keeps the column's layout space while hiding it, unlike Collapsed.
            CabinetPositionColumnVisibility = Visibility.Hidden;
        }


        /// <summary>
        ///     检测设备当前是否已存在
        /// </summary>
        /// <param name="checkEquipmentId"></param>
        /// <returns></returns>
        private bool CheckEquipmentExist(string checkEquipmentId, List<AbstractEquipment> equipmentList)
        {
            // Linear scan comparing GetId with ordinal string equality; an empty list returns
            // false.
            foreach (var equipment in equipmentList)
            {
                if (equipment.GetId() == checkEquipmentId)
                    return true;
            }
            return false;
        }

        /// <summary>
        ///     检测设备当前是否已存在
        /// </summary>
        /// <param name="checkEquipmentId"></param>
        /// <returns></returns>
        private bool CheckEquipmentIdExist(string checkEquipmentId, List<string> equipmentIdList)
        {
            // Same scan over a list of ids; null entries never match a non-null id.
            foreach (var equipmentId in equipmentIdList)
            {
                if (equipmentId == checkEquipmentId)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 更新读取配置文件按钮
        /// </summary>
        private void UpdateReadFileButtonVisible()
        {
            // The file-read button is shown only for Mars and Sdc5_0 connections; Collapsed
            // removes it from the layout for the others.
            if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Mars ||
                SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Sdc5_0)
            {
                FileReadVisibility = System.Windows.Visibility.Visible;
            }
            else
            {
                FileReadVisibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion

        #region

        /// <summary>
        ///     扫描设备
        /// </summary>
        private void DoScan()
        {
            NetWorkOperUtils.GetIpV4Strs();
            // Reads the current authorisation and keeps only its CreateNCPEnable flag in
            // Authrized.
            Authorizing currAuthorize = AuthorizingHelper.GetAuthorizing();
            Authrized = currAuthorize.CreateNCPEnable;
            // DiscoveryNum is set to −1 and the refresh button and controller combo are disabled
            // while the scan runs.
            DiscoveryNum = -1;
            IsRefreshing = true;
            IsRefreshingButtonEnable = false;
            IsControllerListComboxEnable = false;

            // The scan target defaults to the last selected connection device, but a selected Mars
            // device uses its description instead.
            var deviceName = SelectedEquipmentManager.Instance.LastSelectConnectionDevice;
            if (_equipmentManagerModel.SelectConnectionDeviceUIModel?.ConnectionMode == EquipmentConnectionMode.Mars)
            {
                deviceName = _equipmentManagerModel.SelectConnectionDeviceUIModel.Desc;
            }
            // When IsFindAllControl is false, only the Mars-controller refresh flag is raised and
            // a single-target scan is run.
            if (!Frame.CustomCommon.CommonApplication.ConstValue.IsFindAllControl)
            {
                IsRefreshingDirectConnectionReceiverCard = false;
                IsRefreshingControllerReceiverCard = false;
                IsRefreshingMarsControllerReceiverCard = true;

                // With nothing selected, the target falls back to ConstValue.DeviceName.
                if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null)
                {
                    deviceName = Frame.CustomCommon.CommonApplication.ConstValue.DeviceName;
                }
                // Removing before adding ensures repeated scans register the completion handler
                // once, so it runs once per completion.
                Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.ControllerScanCompleted, OnControllerScanCompletedUserver);
                Discovery.Discovery.Instance.AddEventListener(CustomEventEnum.ControllerScanCompleted, OnControllerScanCompletedUserver);
                
                Discovery.Discovery.Instance.DoScanLCTUserver(deviceName);
            }
            else
            {
                // Full scan: all three refresh flags are raised and three completion handlers are
                // registered, one per scan kind.
                IsRefreshingDirectConnectionReceiverCard = true;
                IsRefreshingControllerReceiverCard = true;
                IsRefreshingMarsControllerReceiverCard = true;
                // Each listener is removed before being added, for the same single-registration
                // reason as above.
                Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.ReceiverCardScanCompleted, OnReceiverCardScanCompleted);
                Discovery.Discovery.Instance.AddEventListener(CustomEventEnum.ReceiverCardScanCompleted, OnReceiverCardScanCompleted);

                Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.ControllerScanCompleted, OnControllerScanCompleted);
                Discovery.Discovery.Instance.AddEventListener(CustomEventEnum.ControllerScanCompleted, OnControllerScanCompleted);
                Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.MarsControllerScanCompleted, OnMarsControllerScanCompleted);
                Discovery.Discovery.Instance.AddEventListener(CustomEventEnum.MarsControllerScanCompleted, OnMarsControllerScanCompleted);
                // Starts the full scan with the chosen device name; results arrive through the
                // handlers registered just above.
                Discovery.Discovery.Instance.DoScan(deviceName);
            }
        }
        #endregion
    }
}
