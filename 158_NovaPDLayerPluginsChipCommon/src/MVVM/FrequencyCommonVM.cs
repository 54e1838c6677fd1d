/*
 * Keeps a list of named modes for a driver-chip frequency view, where each mode owns its own
 * IChipCommon chip object. The Modes collection, the chipCommons list and the receiver card's
 * ChipList all line up by position, and ModeModel.Index is the key into them. InitChip does the
 * main work in several states. Default creates the first chip or clones the selected one for a
 * newly added mode. OpenFile rebuilds all modes from the receiver card's stored data. Write
 * gathers per-mode calibration and brightness data back into the card, and Read or FirstRead
 * forward to the selected chip. The create, rename, delete and send commands all call InitChip and
 * keep the shared CommonConstValue.Instance.ReceiverCardInstance in step with the UI.
 */
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Helper;
using Common.Log;
using Common.Params;
using Common.Public.Enums;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using LangStrResource;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.DisplayMarkData;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.PDLayer.Plugins.ChipCommon.Model;
using Nova.ProductPlatform.Common.Helper;
using PDLayer.LibManage;
using PermissionManager;
using ProtocalLibComomon;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using static ScanBoardAccessor.SendScanBoardParameters;
using SendScanBoardParameters = ScanBoardAccessor.SendScanBoardParameters;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// View model behind the mode list. Selecting a mode swaps which chip object, and therefore
    /// which FrequencyMVVM-backed window, SelectChipCommon points at.
    /// </summary>
    public class FrequencyCommonVM : ViewModelBase
    {
        /// <summary>
        /// 是否是LCT 多点校正页面
        /// </summary>
        private bool _isLctExtendView = false;

        /// <summary>
        /// Chip and decode-chip names from the last InitChip call, so the commands can call
        /// InitChip again without being given the names.
        /// </summary>
        private string chip = string.Empty;
        private string codeChip = string.Empty;
        /// <summary>
        /// One chip object per mode, in the same order as Modes. The entry at position i belongs to
        /// the mode whose Index is i.
        /// </summary>
        private List<IChipCommon> chipCommons;
        private IChipCommon selectChipCommon;
        /// <summary>
        /// Backing field for MutiModeCablirationParam. Its setter raises no property change
        /// notification, unlike the other properties here.
        /// </summary>
        private List<OneMutiModePreciseGrayscaleCoef> _mutiModeCablirationParam;
        /// <summary>
        /// 是否是LCT页面
        /// </summary>
        private bool _isLctView = false;
        /// <summary>
        /// 是否允许效果权限按钮操作
        /// </summary>
        private bool _effectsAuthorityEnable = true;

        #region 属性

        /// <summary>
        /// Set by the SelectMode setter to chipCommons[SelectMode.Index]. Dispose and the window
        /// forwarding in IsLctView and IsLctExtendView rely on it.
        /// </summary>
        public IChipCommon SelectChipCommon
        {
            get { return selectChipCommon; }
            set
            {
                selectChipCommon = value;
                RaisePropertyChanged("SelectChipCommon");
            }
        }

        public List<OneMutiModePreciseGrayscaleCoef> MutiModeCablirationParam
        {
            get { return _mutiModeCablirationParam; }
            set
            {
                _mutiModeCablirationParam = value;
            }
        }

        /// <summary>
        /// Besides notifying the view, the setter copies the value into the FrequencyMVVM of the
        /// selected chip's window. SelectChipCommon must be set, and its MainWindow's DataContext
        /// must be a FrequencyMVVM, before this is assigned.
        /// </summary>
        public bool IsLctView
        {
            get { return _isLctView; }
            set
            {
                _isLctView = value;
                RaisePropertyChanged("IsLctView");
                (selectChipCommon.MainWindow.DataContext as FrequencyMVVM).IsLctView = IsLctView;
            }
        }

        /// <summary>
        /// LCT多点校正页面
        /// </summary>
        public bool IsLctExtendView
        {
            // Same forwarding as IsLctView: the value is pushed into the selected chip window's
            // FrequencyMVVM after the change notification.
            get { return _isLctExtendView; }
            set
            {
                _isLctExtendView = value;
                RaisePropertyChanged("IsLctExtendView");
                (selectChipCommon.MainWindow.DataContext as FrequencyMVVM).IsLctExtendView = IsLctExtendView;
            }
        }

        private bool _isIrrCab = false;
        /// <summary>
        /// 是否支持不规则显示
        /// </summary>
        public bool IsIrrCab
        {
            get { return _isIrrCab; }
            set
            {
                _isIrrCab = value;
                RaisePropertyChanged("IsIrrCab");
            }
        }
        #endregion

        /// <summary>
        /// Starts with the single mode "Mode1" at index 0 and no chips. InitChip later creates the
        /// chip that goes with this mode.
        /// </summary>
        public FrequencyCommonVM()
        {
            //默认添加基础Mode
            chipCommons = new List<IChipCommon>();
            Modes = new ObservableCollection<ModeModel> { new ModeModel { Index = 0, ModeName = "Mode1" } };
            // Mode names the card already holds, for example from loaded data, are kept. The
            // default name array is written only when the card has none.
            if (CommonConstValue.Instance.ReceiverCardInstance.Modes == null)
            {
                CommonConstValue.Instance.ReceiverCardInstance.Modes = Modes.Select(a => a.ModeName).ToArray(); ;
            }
            //是否支持不规则显示
            IsIrrCab = CommonConstValue.Instance.ReceiverCardInstance.Scanboard02Info.IsIrRegularNew;
            //注册更新监听
            UpdateNotificationCenter.MessageCenter.RegistedObservers(ObserveScannerFuntionChange);
            // Listens on the SetcabinetSolutionTypeIdMessage token for an int solution type id.
            // That id decides EffectsAuthorityEnable through SetcabinetSolutionTypeId.
            Messenger.Default.Register<int>(this, MessengerToken.SetcabinetSolutionTypeIdMessage, SetcabinetSolutionTypeId, false);
        }

        /// <summary>
        /// Asks the permission manager for the debug permission of the given cabinet solution type.
        /// Only the Normal level enables effect-related buttons; every other level disables them.
        /// </summary>
        private void SetcabinetSolutionTypeId(int tempcabinetSolutionTypeId)
        {
            var enumValue = PermissionManager.FuncPermissionManager.Instance.GetCabinetSolutionDebugPermission(tempcabinetSolutionTypeId);
            EffectsAuthorityEnable = enumValue == CabDebuggEffectsPermissionsEnum.Normal;
        }

        #region 业务

        #region 命令
        #region 增加启用模式命令
        private RelayCommand btnCreateMode;
        /// <summary>
        /// Built lazily on first access and reused afterwards, like the other commands in this
        /// class.
        /// </summary>
        public RelayCommand BtnCreateMode
        {
            get
            {
                if (btnCreateMode == null)
                {
                    btnCreateMode = new RelayCommand(() =>
                {
                    // Caps the list at 20 modes. At 20 or more, the dialog is not opened at all.
                    if (Modes?.Count >= 20)
                    {
                        NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("多模式个数不能超过20个！", "ModeNo20"), NovaMessageBoxImage.Warning, false);
                        return;
                    }
                    string modelNameEnd;
                    // Proposes a default name from the count and moves past taken ones using a
                    // case-insensitive match. Example: with Mode1, Mode2 and Mode4 present,
                    // "Mode4" is taken, index becomes 1, and the proposal becomes "Mode5".
                    string modelName = "Mode" + (Modes.Count + 1);
                    modelNameEnd = modelName;
                    int index = 0;

                    while (true)
                    {
                        if (modes != null)
                        {
                            List<ModeModel> findFirst = Modes.Where(t => string.Compare(t.ModeName, modelNameEnd, true) == 0).ToList();
                            if (findFirst.Count > 0)
                            {
                                index += 1;
                                modelNameEnd = "Mode" + (Modes.Count + 1 + index);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Index 0 is only a placeholder. The real index is assigned when the dialog
                    // confirms.
                    ModeModel mode = new ModeModel { Index = 0, ModeName = modelNameEnd };
                    var win = new ModeWindow(TransferState.Default, mode);
                    (win.DataContext as ModeVM).ReturnMode += (res, result) =>
                        {
                            if (res)
                            {
                                // Exact, case-sensitive duplicate check on the confirmed name. On
                                // a clash it returns before win.Close, so the dialog stays open
                                // for another name.
                                if (Modes.ToList().FindIndex(x => x.ModeName == result.ModeName) >= 0)
                                {
                                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("不同模式名称不能重复，已存在该名称的模式!", "ModeNameRepeat"), NovaMessageBoxImage.Warning, false);
                                    return;
                                }
                                // The real-time send flag is turned off for the two InitChip
                                // passes below and restored afterwards, so anything that reads it
                                // during those passes sees false.
                                bool isDriverChipParamsSendRealTime = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
                                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
                                // The new index equals the count before Add, so it matches the
                                // position the cloned chip will take when InitChip(Default)
                                // appends to chipCommons.
                                result.Index = Modes.Count;
                                Modes.Add(result);
                                this.RaisePropertyChanged("Modes");
                                // Write first stores the currently selected mode's data into the
                                // receiver card. Default then finds chipCommons non-empty, clones
                                // the selected chip for the new last mode, and selects that mode.
                                InitChip(chip, codeChip, TransferState.Write);
                                InitChip(chip, codeChip, TransferState.Default);
                                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = isDriverChipParamsSendRealTime;
                                Messenger.Default.Send(InvalidFunctionType.MultiCreateBtn_Click, MessengerToken.InvalidGlobalsMainWindow);
                                // Each stored ModelCommonParams entry is round-tripped through
                                // JSON into a (mode name, ModelCommonParam) tuple. A null entry is
                                // deserialized from "{}".
                                var modelParams = CommonConstValue.Instance.ReceiverCardInstance.ModelCommonParams?.Select(s => JsonConvert.DeserializeObject<Tuple<string, ModelCommonParam>>((s != null ? JsonHelper.ToJson(s) : null) ?? "{}")).ToList();
                                if (modelParams?.Any() == true)
                                {
                                    // Walks backwards so RemoveAt does not shift entries not yet
                                    // visited. Entries whose mode name matches no current mode are
                                    // dropped.
                                    for (int i = modelParams.Count - 1; i >= 0; i--)
                                    {
                                        if (Modes.Any(a => a.ModeName == modelParams[i].Item1))
                                        {
                                            continue;
                                        }

                                        modelParams.RemoveAt(i);
                                    }
                                    // The pruned list replaces the card's list only when there was
                                    // at least one entry to begin with.
                                    CommonConstValue.Instance.ReceiverCardInstance.ModelCommonParams = new List<object>(modelParams);
                                }
                            }
                            // Reached after a successful add or a cancel, but not after the
                            // duplicate-name warning.
                            win.Close();
                        };
                    win.ShowDialog();
                }, false);
                }
                return btnCreateMode;
            }
        }
        #endregion

        #region 重命名模式命令
        private RelayCommand btnResetModeName;
        public RelayCommand BtnResetModeName
        {
            get
            {
                if (btnResetModeName == null)
                {
                    btnResetModeName = new RelayCommand(() =>
                {
                    // Opens the same dialog in OpenFile state, prefilled with the currently
                    // selected mode. This command expects selectMode to be set.
                    var win = new ModeWindow(TransferState.OpenFile, selectMode);
                    (win.DataContext as ModeVM).ReturnMode += (res, result) =>
                        {
                            if (res)
                            {
                                //相等不用允许修改
                                if (selectMode.ModeName == result.ModeName)
                                {
                                    // An unchanged name closes the dialog without touching any
                                    // data.
                                    win.Close();
                                    return;
                                }

                                //判断名称是否有重名
                                if (CheckModeNameIsSame(result))
                                {
                                    // CheckModeNameIsSame compares against every mode except the
                                    // selected one, so keeping the current name is not counted as
                                    // a clash.
                                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("不同模式名称不能重复，已存在该名称的模式!", "ModeNameRepeat"), NovaMessageBoxImage.Warning, false);
                                    return;
                                }
                                // The old name is captured before the rename, because
                                // selectMode.ModeName holds the new name once the next line has
                                // run.
                                string oldMode = selectMode.ModeName;
                                // The object in Modes is selectMode itself, so this renames it in
                                // place. The chip's copy of the name is then updated through the
                                // mode's index.
                                Modes.First(x => x == selectMode).ModeName = result.ModeName;
                                chipCommons[selectMode.Index].ModeName = result.ModeName;
                                // Broadcasts the new name as a plain string message with no token.
                                Messenger.Default.Send<string>(result.ModeName);
                                // Hands the old and new names to ConstValue.MutiModeRenameFun
                                // after the local lists are updated.
                                ConstValue.MutiModeRenameFun(oldMode, selectMode.ModeName);
                            }
                            win.Close();
                        };
                    win.ShowDialog();
                }, false);
                }
                return btnResetModeName;
            }
        }
        #endregion

        #region 删除模式命令
        private RelayCommand btnDeleteMode;
        public RelayCommand BtnDeleteMode
        {
            get
            {
                if (btnDeleteMode == null)
                {
                    btnDeleteMode = new RelayCommand(() =>
                {
                    // Deleting needs a selection and must leave at least one mode. Each failed
                    // check shows an error and stops.
                    if (selectMode == null)
                    {
                        NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("请选择要删除的模式。", "pleaseDeleteMode"), NovaMessageBoxImage.Error, false);
                        return;
                    }
                    if (Modes.Count == 1)
                    {
                        NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("需要至少保留一个模式。", "leastOneMode"), NovaMessageBoxImage.Error, false);
                        return;
                    }

                    // Nothing changes unless the user confirms the Yes/No prompt.
                    bool yes = NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("是否要删除当前选中的模式？", "IsDeleteSelMode"), System.Windows.MessageBoxButton.YesNo);
                    if (!yes)
                    {
                        return;
                    }
                    Modes.Remove(selectMode);
                    this.RaisePropertyChanged("Modes");
                    (SelectChipCommon.MainWindow.DataContext as FrequencyMVVM).FrequencyDefaults.Clear();
                    (SelectChipCommon.MainWindow.DataContext as FrequencyMVVM)?.Dispose();
                    // Renumbers the remaining modes so each Index again equals its position. The
                    // removed selectMode keeps its old Index, which the RemoveAt calls below use.
                    for (int count = 0; count < Modes.Count; count++)
                    {
                        Modes[count].Index = count;
                    }
                    // The mode selected after deletion is the last remaining one. Example: with
                    // three modes and the middle one deleted, two remain and removeIndex is 1.
                    int removeIndex = Modes.Count > 0 ? Modes.Count - 1 : 0;
                    if (Modes.Count > 0)
                    {
                        CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex = removeIndex;
                        // chipCommons still holds the deleted mode's chip at this point, because
                        // it is removed only after this assignment.
                        if (chipCommons.Count > removeIndex)
                        {
                            global::ChipCommon.ConstValue.NowSelectChipCommon = chipCommons[removeIndex];
                        }
                    }
                    // Removes the deleted mode's chip and its ChipList entry at the old index, so
                    // Modes, chipCommons and the card's ChipList stay the same length.
                    chipCommons.RemoveAt(selectMode.Index);
                    CommonConstValue.Instance.ReceiverCardInstance.ChipList.RemoveAt(selectMode.Index);
                    if (Modes.Count > 0)
                    {
                        // Goes through the SelectMode setter, so the chip switch, card index
                        // update and re-initialisation all run.
                        SelectMode = Modes[removeIndex];
                    }

                    //处理OP多模式的移除 Start
                    var modelParams = CommonConstValue.Instance.ReceiverCardInstance.ModelCommonParams?.Select(s =>
                            JsonConvert.DeserializeObject<Tuple<string, ModelCommonParam>>((s != null ? JsonHelper.ToJson(s) : null) ?? "{}"))
                        .ToList();
                    if (modelParams?.Any() == true)
                    {
                        for (int i = modelParams.Count - 1; i >= 0; i--)
                        {
                            if (Modes.Any(a => a.ModeName == modelParams[i].Item1))
                            {
                                continue;
                            }

                            modelParams.RemoveAt(i);
                        }
                        CommonConstValue.Instance.ReceiverCardInstance.ModelCommonParams = new List<object>(modelParams);
                    }

                    //处理OP多模式的移除 End
                }, false);
                }
                return btnDeleteMode;
            }
        }
        #endregion

        #region 同步卡命令
        private RelayCommand sendModeDataCommand;
        public RelayCommand SendModeDataCommand
        {
            get
            {
                if (sendModeDataCommand == null)
                {
                    sendModeDataCommand = new RelayCommand(() =>
                    {

                        // Shows the wait splash, asks listeners to save through the "SaveData"
                        // message, then writes every mode's data into the receiver card before
                        // sending.
                        Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("开始下发...", "Sending");
                        Nova.Base.SplashToWPF.Splasher.Show(typeof(Nova.Base.SplashToWPF.WaitWindow), true, Common.Params.ConstValue.MainView);
                        Messenger.Default.Send("SaveData");
                        InitChip(chip, codeChip, TransferState.Write);
                        // With no parameter sender available, the failure text stays on screen for
                        // one second before the splash closes.
                        if (SendScanBoardParameters.Instance.Param == null)
                        {
                            Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink");
                            Nova.SampleFrameWork.Utilities.ThreadNewUtils.Delay(1000);
                            Nova.Base.SplashToWPF.Splasher.Close();
                            return;
                        }

                        // Reads the function list from the hardware. If
                        // ImageQualityHelper.CheckImage rejects it, the send stops here.
                        var tuple = SendScanBoardParameters.Instance.ParamRead.ReadFunctionList();
                        if (!ImageQualityHelper.CheckImage(tuple))
                        {
                            return;
                        }
                        Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("开始下发...", "Sending");
                        Nova.Base.SplashToWPF.Splasher.Show(typeof(Nova.Base.SplashToWPF.WaitWindow), true, Common.Params.ConstValue.MainView);
                        // Sends the multi-mode data and reports the result as a PackageResult.
                        // Only Success is treated as success; every other value is logged with its
                        // description.
                        PackageResult result = SendScanBoardParameters.Instance.Param.SetMutiModeData(false, true);
                        switch (result)
                        {
                            case PackageResult.Success:
                                {
                                    Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("发送成功", "CabinetStr_SendSucess");
                                    break;
                                }
                            default:
                                {
                                    Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("发送失败", "CabinetStr_SendFail");
                                    LogHelper.WriteLog(new MsgInfo { Caption = "多模式发送失败：", Content = $"异常类型为：{Nova.SampleFrameWork.Utilities.ExtensionUtils.Description(result)}", ErrLevel = Common.Log.ErrLevel.异常日志 });
                                    break;
                                }
                        }
                        // On failure the status text is left visible for one second before the
                        // splash closes.
                        if (result != PackageResult.Success)
                        {
                            Nova.SampleFrameWork.Utilities.ThreadNewUtils.Delay(1000);
                        }

                        // A second Write pass after sending stores the current state into the
                        // receiver card again.
                        InitChip(chip, codeChip, TransferState.Write);
                        Nova.Base.SplashToWPF.Splasher.Close();
                    }, false);
                }
                return sendModeDataCommand;
            }
        }
        #endregion

        #region 切换Lct多点校正界面
        /// <summary>
        /// 切换Lct多点校正界面
        /// </summary>
        private RelayCommand _lCTFrequencyCommonCommand;
        /// <summary>
        /// Shows the LCT page with the extended multi-point view turned off.
        /// </summary>
        public RelayCommand LCTFrequencyCommonCommand
        {
            get
            {
                if (_lCTFrequencyCommonCommand == null)
                {
                    _lCTFrequencyCommonCommand = new RelayCommand(() =>
                    {
                        IsLctView = true;
                        IsLctExtendView = false;
                    }, false);
                }
                return _lCTFrequencyCommonCommand;
            }
        }
        /// <summary>
        /// 切换Lct多点校正界面(新的)
        /// </summary>
        private RelayCommand _lCTExtendFrequencyCommonCommand;
        /// <summary>
        /// Shows the LCT page with the extended multi-point view turned on. Both flags are
        /// forwarded into the selected chip window's FrequencyMVVM.
        /// </summary>
        public RelayCommand LCTExtendFrequencyCommonCommand
        {
            get
            {
                if (_lCTExtendFrequencyCommonCommand == null)
                {
                    _lCTExtendFrequencyCommonCommand = new RelayCommand(() =>
                    {
                        IsLctView = true;
                        IsLctExtendView = true;
                    }, false);
                }
                return _lCTExtendFrequencyCommonCommand;
            }
        }
        #endregion

        #endregion
        #region 绑定
        /// <summary>
        /// 获取or设置多模式对象
        /// </summary>
        private ObservableCollection<ModeModel> modes;
        /// <summary>
        /// Ordered mode list. Position, Index and the chipCommons entry must stay aligned wherever
        /// modes are added, removed or reloaded.
        /// </summary>
        public ObservableCollection<ModeModel> Modes
        {
            get { return modes; }
            set
            {
                modes = value;
                RaisePropertyChanged("Modes");
            }
        }

        /// <summary>
        /// 多模式下发模式选中
        /// </summary>
        private ModeModel selectMode;
        /// <summary>
        /// 多模式下发模式选中
        /// </summary>
        public ModeModel SelectMode
        {
            // Switching modes runs a fixed order. The outgoing chip gets InitParam(Read), the
            // incoming chip is chosen by index and the card's SelectChipModelIndex updated, then
            // the incoming chip gets InitParam(Write) and becomes the global NowSelectChipCommon.
            get
            {
                return selectMode;
            }
            set
            {
                // Null is ignored, so assigning null leaves the previous selection in place.
                if (value == null)
                    return;
                try
                {
                    selectMode = value;
                    SelectChipCommon?.InitParam(TransferState.Read);
                    SelectChipCommon = chipCommons[value.Index];
                    CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex = value.Index;
                    SelectChipCommon?.InitParam(TransferState.Write);
                    if (SelectChipCommon != null)
                    {
                        global::ChipCommon.ConstValue.NowSelectChipCommon = SelectChipCommon;
                        SelectChipCommon.ModeName = value.ModeName;
                    }

                    RaisePropertyChanged("SelectMode");
                    // For the FreVerionEnum values 五代旧, 五代 and 六代帧, the single BPDataGroupExtendV3
                    // object is refreshed. For other versions, the BPDataGroupExtend entry at the
                    // chip's SelectIndex is refreshed.
                    if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.五代旧 ||
                        CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.五代 ||
                        CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.六代帧)
                    {
                        (SelectChipCommon.BPDataGroupExtendV3 as IBPDataGroupExtend)?.InitParam(TransferState.Read);
                    }
                    else
                    {
                        (SelectChipCommon.BPDataGroupExtend[SelectChipCommon.SelectIndex] as IBPDataGroupExtend)?.InitParam(TransferState.Read);
                    }

                    SelectChipCommon.AfterInitParam();
                    // The permission manager's IsFirstUpDateConfigureUI flag is set after every
                    // successful mode switch.
                    PermissionManager.FuncPermissionManager.Instance.IsFirstUpDateConfigureUI = true;
                }
                catch (System.Exception ex)
                {
                    // Errors are logged and swallowed. Because selectMode is assigned first, a
                    // failure part-way leaves the new mode selected even if later steps did not
                    // run.
                    LogHelper.WriteLog("模式切换，数据组扩展数据更新异常", ex);
                }
            }
        }
        #endregion
        #endregion

        #region 方法
        #region Dispose
        /// <summary>
        /// Releases the chips, calibration list, LCT commands and modes. It needs SelectChipCommon
        /// to be non-null when called, because its MainWindow is cleared before the chip reference.
        /// </summary>
        public void Dispose()
        {
            chipCommons?.Clear();
            chipCommons = null;
            SelectChipCommon.MainWindow = null;
            SelectChipCommon = null;
            _mutiModeCablirationParam?.Clear();
            _mutiModeCablirationParam = null;
            _lCTFrequencyCommonCommand = null;
            _lCTExtendFrequencyCommonCommand = null;
            Modes?.Clear();
            Modes = null;
            SelectMode = null;
        }
        #endregion

        #region InitChip
        /// <summary>
        /// 初始化芯片插件
        /// </summary>
        /// <param name="chipName"></param>
        /// <param name="codeChipName"></param>
        /// <param name="transferState"></param>
        /// <returns></returns>
        public bool InitChip(string chipName, string codeChipName, TransferState transferState)
        {
            // Dispatches on transferState. It returns false when the first chip cannot be created,
            // when Write runs with no selected chip, or when an exception is caught, and true
            // otherwise.
            LogHelper.WriteLog(new MsgInfo { Caption = $"FrequencyCommonVM.InitChip start", ErrLevel = Common.Log.ErrLevel.调试日志 });
            chip = chipName;
            codeChip = codeChipName;
            try
            {
                if (transferState == TransferState.Default)
                {
                    IChipCommon chipCommon = null;
                    // With no chips yet, a fresh chip is built from the factory using the card's
                    // FreqVersion and gets the first mode's name.
                    if (chipCommons == null || chipCommons.Count() == 0)
                    {
                        chipCommon = ChipFactoryHelper.GetChip(chipName, (FreVerionEnum)CommonConstValue.Instance.ReceiverCardInstance.FreqVersion);
                        if (chipCommon == null)
                        {
                            LogHelper.WriteLog(new MsgInfo { Caption = $"FrequencyCommonVM.InitChip end", Content = "GetChip chip is null", ErrLevel = Common.Log.ErrLevel.调试日志 });
                            return false;
                        }
                        chipCommon.ModeName = Modes[0].ModeName;
                        // This local decode chip hides the codeChip field inside this block. The
                        // field keeps holding the name.
                        IDecodeChipCommon codeChip = CodeChipFactoryHelper.GetDecodeChip(codeChipName);
                        // CodeChipList is reset so that it holds at most this one decode chip. It
                        // stays empty when the factory returns null.
                        if (chipCommon.CodeChipList == null)
                        {
                            chipCommon.CodeChipList = new List<Object>();
                        }
                        else
                        {
                            chipCommon.CodeChipList.Clear();
                        }
                        if (codeChip != null)
                        {
                            chipCommon.CodeChipList.Add(codeChip);
                        }
                        // When the decode chip implements IDecodeCbbInterface, its RAM table is
                        // fetched right away with arguments (null, true).
                        var ram = codeChip as Nova.SILayer.HardwareWrapper.IDecodeCbbInterface;
                        ram?.GetDecodeRamTable(null, true);
                        if (chipCommon.BPDataGroupExtend == null)
                        {
                            chipCommon.BPDataGroupExtend = new List<Object>();
                        }
                        // The version-specific extend object goes to BPDataGroupExtendV3 for 五代旧,
                        // 五代 and 六代帧, with the list nulled. For other versions it is appended to
                        // BPDataGroupExtend and the V3 slot is nulled.
                        var bp = ChipBPExtendHelper.GeChipDataGroupExtend((FreVerionEnum)CommonConstValue.Instance.ReceiverCardInstance.FreqVersion);
                        if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.五代旧 ||
                            CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.五代 ||
                            CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.六代帧)
                        {
                            chipCommon.BPDataGroupExtendV3 = bp;
                            chipCommon.BPDataGroupExtend = null;
                        }
                        else
                        {
                            chipCommon.BPDataGroupExtendV3 = null;
                            chipCommon.BPDataGroupExtend.Add(bp);
                        }

                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).LoadFrenquency(chipCommon, TransferState.Default);
                    }
                    else
                    {
                        // With chips present, the selected chip is serialized to JSON and rebuilt
                        // as a copy. The copy takes the last mode's name, because the create
                        // command has just added that mode.
                        var js = JsonHelper.ToJson(SelectChipCommon);
                        chipCommon = ChipFactoryHelper.GetChipByJson(js, chipName, codeChipName);
                        chipCommon.ModeName = Modes[Modes.Count - 1].ModeName;
                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).LoadFrenquency(chipCommon, TransferState.OpenFile);

                        //插件部分数据初始化(复制校正数值未复制，默认值)
                        var coefList = (SelectChipCommon.MainWindow.DataContext as FrequencyMVVM).GrayscaleCoefList;
                        // Grayscale coefficients are cloned item by item, so the new mode's list
                        // does not share coefficient objects with the source mode.
                        if (coefList?.Count > 0)
                        {
                            List<PreciseGrayscaleCoef> newList = new List<PreciseGrayscaleCoef>();
                            foreach (var item in coefList)
                            {
                                newList.Add(item.Clone());
                            }
                            (chipCommon.MainWindow.DataContext as FrequencyMVVM).GrayscaleCoefList = newList;
                        }

                    }

                    // The new chip is appended to both chipCommons and the card's ChipList,
                    // creating ChipList if needed, and then the last mode is selected.
                    if (chipCommon != null)
                    {
                        chipCommons.Add(chipCommon);
                        if (CommonConstValue.Instance.ReceiverCardInstance.ChipList == null)
                        {
                            CommonConstValue.Instance.ReceiverCardInstance.ChipList = new List<Object>();
                        }
                        CommonConstValue.Instance.ReceiverCardInstance.ChipList.Add(chipCommon);
                        SelectMode = Modes[Modes.Count - 1];
                        (chipCommon.MainWindow as UC_FrequencyContent).UpdateHeaderText(chipName);
                        chipCommon.AfterInitParam();
                        if (chipCommon.BPDataGroupExtendV3 != null)
                        {
                            (chipCommon.BPDataGroupExtendV3 as IBPDataGroupExtend).AfterInitParam();
                        }

                        // AfterInitParam runs on the extend entry and decode chip at SelectIndex
                        // only when that index exists in the list and holds a non-null entry.
                        if (chipCommon.BPDataGroupExtend != null && chipCommon.BPDataGroupExtend.Count > chipCommon.SelectIndex && chipCommon.BPDataGroupExtend[chipCommon.SelectIndex] != null)
                            (chipCommon.BPDataGroupExtend[chipCommon.SelectIndex] as IBPDataGroupExtend).AfterInitParam();
                        if (chipCommon.CodeChipList?.Count > 0 && chipCommon.SelectIndex < chipCommon.CodeChipList?.Count && chipCommon.CodeChipList[chipCommon.SelectIndex] != null)
                            (chipCommon.CodeChipList[chipCommon.SelectIndex] as IDecodeChipCommon).AfterInitParam();
                    }
                }
                else if (transferState == TransferState.OpenFile)
                {
                    // OpenFile discards all current modes and chips and rebuilds them from the
                    // receiver card model.
                    Modes.Clear();
                    chipCommons.Clear();
                    var model = CommonConstValue.Instance.ReceiverCardInstance;
                    ImageQualityHelper.CheckImageEngineParam(CommonConstValue.Instance.ReceiverCardInstance);
                    // A card that stores a single Chip and no ChipList is treated as one mode. The
                    // chip is wrapped into a new one-element ChipList named Mode1.
                    if (model.Chip != null && model.ChipList == null)
                    {
                        IChipCommon chipCommon = ChipFactoryHelper.GetChipByJson(ToChipJsonStringForDeserialize(model.Chip), (string)(Nova.DMLayer.Common.ModuleChipType)model.ConstData.CabinetConstructionInfo.ModuleDriverChipType, model.ConstData.CabinetConstructionInfo.ModuleDecodeChipType.ToString());
                        model.ChipList = new List<Object>();
                        model.ChipList.Add(chipCommon);
                        Modes.Add(new ModeModel { Index = 0, ModeName = "Mode1" });
                        chipCommon.ModeName = Modes[0].ModeName;

                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).LoadFrenquency(chipCommon, transferState);

                        chipCommons.Add(chipCommon);
                        // For that single-chip case, an existing PreciseGrayscalesList becomes
                        // Mode1's multi-mode calibration entry when no multi-mode entries exist. A
                        // default brightness entry for Mode1 is added the same way.
                        if (model.PreciseGrayscalesList != null && model.PreciseGrayscalesList.Count > 0 && (model.MutiModeCalibrationInfo == null || model.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Count <= 0))
                        {
                            model.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
                            model.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(new OneMutiModePreciseGrayscaleCoef
                            {
                                ModeName = Modes[0].ModeName,
                                PreciseGrayscaleCoefsList = model.PreciseGrayscalesList,
                            });
                        }
                        if (model.MutiModeBrightnessOverDive == null || model.MutiModeBrightnessOverDive.BrightnessOverDiveList.Count <= 0)
                        {
                            model.MutiModeBrightnessOverDive = new MutiModeBrightnessOverDive();
                            model.MutiModeBrightnessOverDive.BrightnessOverDiveList.Add(new OneMutiModeBrightnessOverDive
                            {
                                ModeName = Modes[0].ModeName,
                                BrightnessOverDive = new BrightnessOverDive()
                            });
                        }
                    }
                    else
                    {
                        // Otherwise each stored ChipList entry is deserialized in order. Entries
                        // that yield no chip are skipped, and Index stays dense because it is
                        // taken from Modes.Count.
                        for (int i = 0; i < model.ChipList?.Count; i++)
                        {
                            IChipCommon chipCommon = ChipFactoryHelper.GetChipByJson(ToChipJsonStringForDeserialize(model.ChipList[i]), (string)(Nova.DMLayer.Common.ModuleChipType)model.ConstData.CabinetConstructionInfo.ModuleDriverChipType, model.ConstData.CabinetConstructionInfo.ModuleDecodeChipType.ToString());
                            if (chipCommon == null)
                                continue;
                            // The raw stored entry is replaced by the live chip object, so later
                            // saves and deletes work on objects.
                            model.ChipList[i] = chipCommon;
                            // The mode name comes from the card's Modes array at the same stored
                            // position i, so that array must be at least as long as ChipList.
                            Modes.Add(new ModeModel { Index = Modes.Count, ModeName = model.Modes[i] });
                            chipCommon.ModeName = Modes[Modes.Count - 1].ModeName;
                            (chipCommon.MainWindow.DataContext as FrequencyMVVM).LoadFrenquency(chipCommon, transferState);
                            chipCommons.Add(chipCommon);
                        }
                    }

                    RaisePropertyChanged("Modes");
                    if (chipCommons.Count > 0)
                    {
                        // Restores the selection from the card's SelectChipModelIndex, which must
                        // be a valid position in the rebuilt Modes.
                        SelectMode = Modes[CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex];
                    }
                    // Calibration and brightness data are matched to each chip by its mode's name.
                    // A missing calibration entry becomes an empty list, while a missing
                    // brightness entry leaves the window's values as loaded.
                    for (int i = 0; i < chipCommons.Count; i++)
                    {
                        var chipCommon = chipCommons[i];
                        if (model.MutiModeCalibrationInfo != null && model.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList != null)
                        {
                            //将多模式校正值赋值给每个模式
                            OneMutiModePreciseGrayscaleCoef findFirst = model.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Find(item => item.ModeName == Modes[i].ModeName);
                            List<PreciseGrayscaleCoef> find = findFirst?.PreciseGrayscaleCoefsList;
                            (chipCommon.MainWindow.DataContext as FrequencyMVVM).GrayscaleCoefList = find != null ? find : new List<PreciseGrayscaleCoef>(); ;
                        }
                        if (model.MutiModeBrightnessOverDive != null && model.MutiModeBrightnessOverDive.BrightnessOverDiveList != null)
                        {
                            //将多模式提亮补偿赋值给每个模式
                            var brightness = model.MutiModeBrightnessOverDive.BrightnessOverDiveList.Find(item => item.ModeName == Modes[i].ModeName)?.BrightnessOverDive;
                            if (brightness != null)
                            {
                                (chipCommon.MainWindow.DataContext as FrequencyMVVM).IsBrightnessOverDive = brightness.IsBrightnessOverDive;
                                (chipCommon.MainWindow.DataContext as FrequencyMVVM).BrightnessPre = brightness.BrightnessPre;
                                (chipCommon.MainWindow.DataContext as FrequencyMVVM).BrightnessAfter = brightness.BrightnessAfter;
                                (chipCommon.MainWindow.DataContext as FrequencyMVVM).BrightnessCur = brightness.BrightnessCur;
                            }
                        }
                        (chipCommon.MainWindow as UC_FrequencyContent).UpdateHeaderText(chipName);
                    }
                }
                else if (transferState == TransferState.Write)
                {
                    // Write needs a selected chip. Without one it logs the problem and returns
                    // false before anything is stored.
                    if (SelectChipCommon == null)
                    {
                        LogHelper.WriteLog(new MsgInfo { Caption = $"FrequencyCommonVM.InitChip end", Content = "SelectChipCommon is null", ErrLevel = Common.Log.ErrLevel.调试日志 });
                        return false;
                    }
                    SelectChipCommon.InitParam(transferState);
                    // The card's mode-name array is refreshed from the current Modes in order.
                    CommonConstValue.Instance.ReceiverCardInstance.Modes = Modes.Select(a => a.ModeName).ToArray();
                    if (SelectChipCommon.CodeChipList?.Count > 0)
                    {
                        (SelectChipCommon.CodeChipList[SelectChipCommon.SelectIndex] as IDecodeChipCommon).InitParam(transferState);
                    }
                    // Builds one calibration entry and one brightness entry per chip. The name for
                    // each comes from Modes[i], which relies on chipCommons and Modes sharing the
                    // same order.
                    List<OneMutiModePreciseGrayscaleCoef> modes = new List<OneMutiModePreciseGrayscaleCoef>();
                    List<OneMutiModeBrightnessOverDive> modeBrightnessOverDives = new List<OneMutiModeBrightnessOverDive>();
                    for (int i = 0; i < chipCommons.Count; i++)
                    {
                        var chipCommon = chipCommons[i];
                        var imageInfo = Common.ImageQuality.Helper.ImageEngineHelper.GetFirstImageInfoFromCard();
                        var isSupportSMG =Common.ImageQuality.Helper.ImageEngineHelper.Is24bitLink();
                        var IsSupportMG20 = Common.Params.ConstFunctionList.Instance.IsSupportMG20;
                        // A grayscale extension bit of 0 is used when the card returns no image
                        // info.
                        var grayBit = imageInfo?.GrayExtendBit ?? 0;
                        var list = (chipCommon.MainWindow.DataContext as FrequencyMVVM).GetAllGrayFrequencyScaleCoefList(chipCommon.ModeName, isSupportSMG,IsSupportMG20, grayBit);
                        OneMutiModePreciseGrayscaleCoef m = new OneMutiModePreciseGrayscaleCoef();
                        m.ModeName = Modes[i].ModeName;
                        m.PreciseGrayscaleCoefsList = list;
                        modes.Add(m);
                        modeBrightnessOverDives.Add(new OneMutiModeBrightnessOverDive
                        {
                            ModeName = Modes[i].ModeName,
                            BrightnessOverDive = new BrightnessOverDive
                            {
                                IsBrightnessOverDive = (chipCommon.MainWindow.DataContext as FrequencyMVVM).IsBrightnessOverDive,
                                BrightnessPre = (chipCommon.MainWindow.DataContext as FrequencyMVVM).BrightnessPre,
                                BrightnessAfter = (chipCommon.MainWindow.DataContext as FrequencyMVVM).BrightnessAfter,
                                BrightnessCur = (chipCommon.MainWindow.DataContext as FrequencyMVVM).BrightnessCur
                            }
                        });
                    }
                    if (CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo == null)
                    {
                        CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
                    }
                    // The card's per-mode lists are replaced as a whole, so modes that no longer
                    // exist drop out.
                    CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = modes;
                    // The card's FreqVersion and IsVsFreqMode are taken from the selected chip's
                    // plugin, not from every chip.
                    CommonConstValue.Instance.ReceiverCardInstance.FreqVersion = SelectChipCommon.ChipPlugin.VsFreqVersion;
                    if (CommonConstValue.Instance.ReceiverCardInstance.MutiModeBrightnessOverDive == null)
                    {
                        CommonConstValue.Instance.ReceiverCardInstance.MutiModeBrightnessOverDive = new MutiModeBrightnessOverDive();
                    }
                    CommonConstValue.Instance.ReceiverCardInstance.MutiModeBrightnessOverDive.BrightnessOverDiveList = modeBrightnessOverDives;
                    CommonConstValue.Instance.ReceiverCardInstance.IsVsFreqMode = SelectChipCommon.ChipPlugin.IsSupportFrequency;
                }
                else if (transferState == TransferState.Read)
                {
                    // Read first copies the card's FreqVersion into the selected chip's plugin,
                    // but only when the chip, plugin, card and version are all present.
                    if (SelectChipCommon != null && SelectChipCommon.ChipPlugin != null && CommonConstValue.Instance.ReceiverCardInstance != null && CommonConstValue.Instance.ReceiverCardInstance.FreqVersion != null)
                    {
                        SelectChipCommon.ChipPlugin.VsFreqVersion = CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value;
                    }

                    SelectChipCommon?.InitParam(transferState);

                }
                else if (transferState == TransferState.FirstRead)
                {
                    SelectChipCommon?.InitParam(transferState);
                }



                if (!(chipCommons?.Count > 0))
                {
                    foreach (var chipCommon in chipCommons)
                    {
                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).IsSupportFrequency = false;
                    }
                }
                // After every state, each chip window's frequency support and add-frame button are
                // turned off when the chip has no plugin, its version is 无频控, or its version
                // equals 0xFF. Otherwise both are turned on.
                foreach (var chipCommon in chipCommons)
                {
                    if (chipCommon.ChipPlugin == null || chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.无频控 || (int)chipCommon.ChipPlugin.VsFreqVersion == 0xFF)
                    {
                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).IsSupportFrequency = false;
                        //不支持频控时,禁用新增预设帧按钮
                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).IsEnableAddFre = false;
                    }
                    else
                    {
                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).IsSupportFrequency = true;
                        (chipCommon.MainWindow.DataContext as FrequencyMVVM).IsEnableAddFre = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false. Steps already done before the
                // exception stay in effect.
                LogHelper.WriteLog(new MsgInfo { Caption = $"FrequencyCommonVM.InitChip error", Content = ex.ToString() });
                return false;
            }

            LogHelper.WriteLog(new MsgInfo { Caption = $"FrequencyCommonVM.InitChip end", ErrLevel = Common.Log.ErrLevel.调试日志 });
            return true;
        }
        #endregion

        #region 获取伽玛调节数据
        /// <summary>
        /// 获取伽玛调节数据
        /// </summary>
        /// <returns></returns>
        public GainValue GetGainValue()
        {
            // Reads the gain data from the selected mode's window. It returns null when there are
            // no chips, and expects selectMode to be set otherwise.
            if (chipCommons != null && chipCommons.Count > 0)
            {
                return (chipCommons[selectMode.Index].MainWindow as UC_FrequencyContent).GetGainValue();
            }

            return null;
        }
        #endregion

        #region SetGainValue
        /// <summary>
        /// 设置伽玛调节数据
        /// </summary>
        /// <param name="gainValue"></param>
        public void SetGainValue(GainValue gainValue)
        {
            (chipCommons[selectMode.Index].MainWindow as UC_FrequencyContent).SetGainValue(gainValue);
        }
        #endregion

        #region CheckModeNameIsSame
        /// <summary>
        /// Returns true when any mode other than the selected one already has the given name. Names
        /// are compared exactly and case-sensitively, and the selected mode is removed with Except
        /// using the default equality comparer.
        /// </summary>
        private bool CheckModeNameIsSame(ModeModel mode)
        {
            var selectedOnly = new List<ModeModel> { selectMode };
            // 筛选剔除需要比较的item后的list
            var otherModes = Modes.Except(selectedOnly);
            // 存储比较相同的项的索引
            int sameNameIndex = otherModes.ToList().FindIndex(item => item.ModeName == mode.ModeName);
            if (sameNameIndex < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region ToChipJsonStringForDeserialize
        /// <summary>
        /// Turns a stored chip entry into a JSON string for ChipFactoryHelper.GetChipByJson. Null
        /// gives an empty string, a string passes through unchanged, a JToken is written compactly,
        /// a live chip goes through JsonHelper, and anything else goes through JsonConvert.
        /// </summary>
        private static string ToChipJsonStringForDeserialize(object item)
        {
            if (item == null)
            {
                return string.Empty;
            }

            if (item is string jsonString)
            {
                return jsonString;
            }

            if (item is JToken token)
            {
                return token.ToString(Formatting.None);
            }

            if (item is IChipCommon chip)
            {
                // 避免接口/抽象类型直接反序列化失败，先序列化成具体JSON再返回
                return JsonHelper.ToJson(chip);
            }

            try
            {
                return JsonConvert.SerializeObject(item);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FrequencyCommonVM.ToChipJsonStringForDeserialize", ex);
                // If JsonConvert cannot serialize the item, the error is logged and the item's
                // ToString text is returned instead.
                return item.ToString() ?? string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// 将数据组扩展控件注册到 Globals。
        /// </summary>
        private static void EnsureBPDataGroupExtendControlsInGlobals(FrequencyMVVM frequencyMVVM)
        {
            // Adds each data-group extend control to the view model's Globals unless it is already
            // there, so repeated calls add no duplicates. It does nothing for a null view model or
            // when the IsBPDataGroupExtend function flag is off.
            if (frequencyMVVM == null)
                return;
            if (!ConstFunctionList.Instance.IsBPDataGroupExtend)
                return;
            foreach (Control ctrl in frequencyMVVM.DataGroupExtendParams)
            {
                if (!frequencyMVVM.Globals.Contains(ctrl))
                {
                    frequencyMVVM.Globals.Add(ctrl);
                }
            }
        }

        #region 功能模式切换调用
        /// <summary>
        /// Runs when the update notification centre reports a function change. For every chip it
        /// registers the extend controls and calls AfterInitParam on each extend object, whether
        /// that is the V3 object or the list entries.
        /// </summary>
        private void ObserveScannerFuntionChange(Object sender)
        {
            try
            {
                if (chipCommons == null || !(chipCommons.Count > 0))
                {
                    return;
                }
                foreach (var chipCommon in chipCommons)
                {
                    if (chipCommon.MainWindow?.DataContext is FrequencyMVVM vm)
                    {
                        EnsureBPDataGroupExtendControlsInGlobals(vm);
                    }

                    if (chipCommon.BPDataGroupExtendV3 != null)
                    {
                        (chipCommon.BPDataGroupExtendV3 as IBPDataGroupExtend).AfterInitParam();
                    }
                    if (chipCommon.BPDataGroupExtend != null && chipCommon.BPDataGroupExtend.Count > 0)
                        chipCommon.BPDataGroupExtend.ForEach(item => (item as IBPDataGroupExtend).AfterInitParam());
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged and then rethrown to the notifier.
                LogHelper.WriteLog(new MsgInfo { Caption = $"FrequencyCommonVM=>ObserveScannerFuntionChange", Content = "ex = " + ex.Message });
                throw;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Bound to enable or disable effect-related buttons, and set from the cabinet solution
        /// permission received in SetcabinetSolutionTypeId.
        /// </summary>
        public bool EffectsAuthorityEnable
        {
            get
            {
                return _effectsAuthorityEnable;
            }
            set
            {
                _effectsAuthorityEnable = value;
                this.RaisePropertyChanged("EffectsAuthorityEnable");
            }
        }
    }
}
