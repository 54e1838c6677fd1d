/*
 * Exposes the bindable state and button commands for a list of preset frame frequencies tied to a
 * chip configuration object held in chipCommon. Each command property builds its RelayCommand on
 * the first get and caches it in a backing field. Add, copy and edit open a dialog from
 * ChipFactoryHelper.CreateAddFrequency, set a ReturnResult callback on the dialog's
 * IAddFrequencyResult data context, and then show it modally. The callback checks the returned
 * AddFrequencyModel, updates frequencyDefaults and SelectFrequency, and passes the change on to
 * chipCommon. Sending checks the selected equipment and the current frame against SelectFrequency
 * before it pushes frequency data while a wait splash is shown.
 */
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Log;
using Common.Params;
using Common.Public.Enums;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using LangStrResource;
using Microsoft.Win32;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.Common;
using BRARARIO.ControllerMode.Equipment;
using Singleton;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class FrequencyMVVM : ViewModelBase,IDisposable
    {
        #region Item的Control绑定
        /// <summary>
        /// Register slot 1 follows this flag.
        /// </summary>
        public bool IsChecked0
        {
            get { return _IsChecked0; }
            // UpdateRegisterValue runs on every set, even when Set finds the value unchanged and
            // raises no notification, so assigning the same value still writes the register.
            set { Set(()=>IsChecked0,ref _IsChecked0,value);
                UpdateRegisterValue(1, _IsChecked0);
            }
        }

        public string DescInfo
        {
            get { return _DescInfo; }
            set { Set(() => DescInfo, ref _DescInfo, value); }
        }

        /// <summary>
        /// 全局
        /// </summary>
        public ObservableCollection<Control> Globals
        {
            get { return globals; }
            // MvvmLight's Set raises PropertyChanged only when a different collection instance is
            // assigned. Adds and removes inside the collection are reported by the
            // ObservableCollection itself.
            set { Set(()=>Globals,ref globals,value); }
        }
        /// <summary>
        /// 行译码
        /// </summary>
        public ObservableCollection<Control> RowDecodings
        {
            get { return rowDecodings; }
            set { Set(()=>RowDecodings,ref rowDecodings,value); }
        }
        /// <summary>
        /// 性能参数
        /// </summary>
        public ObservableCollection<Control> PerformanceParams
        {
            get { return performanceParams; }
            set { Set(()=>PerformanceParams,ref performanceParams,value); }
        }
        /// <summary>
        /// 预设频率
        /// </summary>
        public ObservableCollection<AddFrequencyModel> FrequencyDefaults
        {
            get { return frequencyDefaults; }
            set {
                // The add command also raises this property's notification by hand after it
                // inserts into the existing instance, so bindings to the property itself refresh
                // as well.
                Set(()=>FrequencyDefaults,ref frequencyDefaults,value); 
            }
        }
        /// <summary>
        /// 选中的预设频率-单选
        /// </summary>
        public AddFrequencyModel SelectFrequency
        {
            get { return selectFrequency; }
            // This setter has no equality check. Assigning the same item again still reruns
            // ParamBinding and raises the notification.
            set
            {
                selectFrequency = value;
                // ParamBinding runs before the notification, so views that react to
                // SelectFrequency see it only after the binding step has finished for the new
                // item.
                ParamBinding(selectFrequency);
                RaisePropertyChanged("SelectFrequency");
            }
        }
        /// <summary>
        /// 行译码
        /// </summary>
        public ObservableCollection<Control> DecodeChipPeformaces
        {
            get { return decodeChipPeformaces; }
            set { Set(()=>DecodeChipPeformaces,ref decodeChipPeformaces,value); }
        }

        /// <summary>
        /// 数据组扩展参数
        /// </summary>
        public ObservableCollection<Control> DataGroupExtendParams
        {
            get { return dataGroupExtendParams; }
            set { Set(()=>DataGroupExtendParams,ref dataGroupExtendParams,value); }
        }

        public bool IsEnableAddFre
        {
            get{
                return _isEnableAddFre;
            }
            set
            {
                // The notification is raised on every set, including when the value does not
                // change.
                _isEnableAddFre = value;
                RaisePropertyChanged("IsEnableAddFre");
            }
        }
        public IChipCommon ChipCommon
        {
            get { return chipCommon; }
            set
            {
                // Every command below reads and calls the chipCommon field directly. Replacing it
                // here changes which chip object later add, edit, copy and send operations act on.
                chipCommon = value;
                RaisePropertyChanged("ChipCommon");
            }
        }

        #endregion
        #region item的多个Button命令的约束
        public RelayCommand BtnTest
        {
            get
            {
                // Lazy creation means each getter call returns the same command instance. The
                // lambda reads the fields at run time, not at creation time.
                if (btnTest == null)
                {
                    btnTest = new RelayCommand(() =>
                    {
                        // With no preset list there is nothing to add to, so no dialog is created.
                        if(frequencyDefaults == null)
                        {
                            return;
                        }
                        // The factory picks the dialog type for chipCommon in Add mode. A null
                        // window means no dialog is available, and the command stops silently.
                        Window window = ChipFactoryHelper.CreateAddFrequency(chipCommon, FrequencyEnum.Add);
                        if (window == null)
                        {
                            return;
                        }
                        // The eight-preset limit is checked before the dialog opens only for an
                        // AddFrequencyMVVM dialog. For example, with 8 presets already listed,
                        // nothing is shown. Other dialog types open regardless and rely on
                        // IsNumOverCurrentFrequency in the callback.
                        if (window.DataContext != null && window.DataContext is AddFrequencyMVVM)
                        {
                            if(frequencyDefaults.Count>=8)
                            {
                                return;
                            }
                        }
                        ((IAddFrequencyResult)window.DataContext).ReturnResult = (res, result) =>
                        {
                            // The dialog reports a pair. True with a model adds the model. False
                            // with null is a cancel. True with null means the entered value was
                            // rejected and a warning is shown.
                            if (res && result!=null)
                            {
                                // Only dialogs other than AddFrequencyMVVM go through
                                // IsValidCurrentFrequency. A failure returns without closing, so
                                // the dialog stays open for correction, and the ActionFrequencys
                                // and max-load steps at the end are skipped.
                                if (!(window.DataContext is AddFrequencyMVVM))
                                {
                                    if (!IsValidCurrentFrequency(result))
                                    {
                                        return;
                                    }
                                }
                                // A duplicate shows a tip and returns with the dialog still open.
                                // No entry is added.
                                if(IsExistCurrentFrequency(result))
                                {
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("已经存在该预设帧频，不能重复添加！", "RepeatFrameFrequency"), MessageBoxButton.OK);
                                    return;
                                }
                                // Add passes null as the first argument, while edit passes
                                // SelectFrequency at the same point.
                                if(IsNumOverCurrentFrequency(null,result))
                                {
                                    return;
                                }
                                addFrequencyModel = result;
                                var data = addFrequencyModel;
                                
                                // A fixed value may not equal the maximum of any range preset. For
                                // example, adding fixed 60 while a 50–60 range exists shows an
                                // error and keeps the dialog open.
                                if (data.FrequencyType == FrequencyTypeEnum.Fixed)
                                {
                                    foreach (var item in frequencyDefaults)
                                    {
                                        if (item.FrequencyType == FrequencyTypeEnum.Range)
                                        {
                                            if (data.FixedValue == item.RangeValueMax)
                                            {
                                                NovaMessageBox.ShowError(ModeBase.GetLangStrEx("最大帧频不允许重复，请重新选择帧频", "Error_addFrequencyModelTip"));
                                                return;
                                            }
                                        }
                                    }
                                }
                                // VsFreqVersion is compared with the float literal 3.1f, so only
                                // that exact stored value selects the 3.1 rules. The same
                                // comparison appears again in edit and copy.
                                if(chipCommon.VsFreqVersion ==3.1f)
                                {
                                    if (IsExistAnchorFrequency(addFrequencyModel))
                                    {
                                        NovaMessageBox.ShowError(ModeBase.GetLangStrEx("锚点帧频不允许重复，请重新设置", "Error_addFrequencyModel3.1Tip"));
                                        return;
                                    }
                                }


                                if (chipCommon.VsFreqVersion == 3.1f)
                                {
                                    // In 3.1 mode the new entry goes in front of the first preset
                                    // whose open range strictly contains the new maximum. For
                                    // example, with presets 40–60 and 60–120 and a new maximum of
                                    // 90, the check gives index 1, so the entry lands before
                                    // 60–120. If no range contains it, the entry is appended.
                                    var index = frequencyDefaults.ToList().FindIndex(x => x.RangeValueMin < result.RangeValueMax && result.RangeValueMax < x.RangeValueMax);
                                    if (index >= 0)
                                    {
                                        frequencyDefaults.Insert(index, result);
                                    }
                                    else
                                    {
                                        frequencyDefaults.Add(result);
                                    }
                                }
                                else
                                {
                                    frequencyDefaults.Add(result);
                                }
                                // The shared real-time send flag is saved and set to false so
                                // AddItem runs with real-time sending of driver chip parameters
                                // switched off. It is then restored to whatever it was before, not
                                // forced back to true.
                                bool sendParam = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
                                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
                                chipCommon.AddItem(result);
                                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = sendParam;
                                // Assigning through the property, not the field, runs ParamBinding
                                // for the new entry and raises its notification.
                                SelectFrequency = result;
                                // Each successful add sends the Gamma invalid-function message
                                // through the messenger. The dialog then closes and the list
                                // notification follows.
                                Messenger.Default.Send<Nova.DMLayer.Common.DisplayMarkData.InvalidFunctionType>(Nova.DMLayer.Common.DisplayMarkData.InvalidFunctionType.Gamma, MessengerToken.InvalidFunctionType);
                                window.Close();
                                RaisePropertyChanged("FrequencyDefaults");
                            }
                            // This is the cancel case. The pending model is cleared and the dialog
                            // closes.
                            if (!res && result == null)
                            {
                                addFrequencyModel = null;
                                window.Close();
                            }
                            // Here the dialog confirmed but supplied no model. The warning appears
                            // and the dialog is not closed, so the user can enter another value.
                            if(res && result == null)
                            {
                                addFrequencyModel = null;
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("请检查场频数值！", "CabinetStr_CheckFre"), NovaMessageBoxImage.Warning);
                            }
                            // These two steps run after each callback that reaches the end,
                            // including cancel and the warning case. They are skipped by any early
                            // return from a failed check.
                            ActionFrequencys?.Invoke(frequencyDefaults);
                            Messenger.Default.Send<string>("","Notify.UpdatMaxLoad");
                        };
                        window.ShowDialog();
                    });
                }
                return btnTest;
            }
        }
        public RelayCommand BtnEdit
        {
            get
            {
                if (btnEdit == null)
                {
                    btnEdit = new RelayCommand(() =>
                    {
                        // No null check on frequencyDefaults is made here, but SelectFrequency is
                        // read without a guard below, so the command relies on a current selection
                        // existing.
                        Window window = ChipFactoryHelper.CreateAddFrequency(chipCommon, FrequencyEnum.Edit);
                        if (window == null)
                        {
                            return;
                        }
                        // The dialog is prefilled according to the concrete type of its view
                        // model. Any type not matched by the earlier branches is treated as
                        // AddFrequency_CPNZSY_VM in the final branch.
                        if (window.DataContext is AddFrequencyMVVM)
                        {
                            AddFrequencyMVVM add = window.DataContext as AddFrequencyMVVM;
                            // The combo entry is matched by comparing its Key with the preset's
                            // FrequencyType as an int. If no key matches, SelectItem becomes null.
                            add.SelectItem = add.ComBoxItemSource.FirstOrDefault(x => x.Key == ((int)SelectFrequency.FrequencyType));
                            // For a range preset, the single value field shows the range maximum.
                            // For example, a 50–120 range fills FixedValue with 120.
                            add.FixedValue = SelectFrequency.FrequencyType == FrequencyTypeEnum.Fixed ? SelectFrequency.FixedValue : SelectFrequency.RangeValueMax;
                            add.RangeValueMin = SelectFrequency.RangeValueMin;
                            add.RangeValueMax = SelectFrequency.RangeValueMax;
                        }
                        else if (window.DataContext is AddFrequency_CPNZSY_FixedVal_VM)
                        {
                            AddFrequency_CPNZSY_FixedVal_VM add = window.DataContext as AddFrequency_CPNZSY_FixedVal_VM;
                            // The fixed value is cast to int before matching the combo items, so a
                            // preset of 59.94 matches an item 59.
                            add.SelectedVsreq = add.ComBoxItemSource.FirstOrDefault(x => x == ((int)SelectFrequency.FixedValue));
                        }
                        else if (window.DataContext is AddFrequency_CPNZSY2_VM)
                        {
                            AddFrequency_CPNZSY2_VM add = window.DataContext as AddFrequency_CPNZSY2_VM;
                            // This dialog takes the fixed value as it is, with no lookup in a
                            // list.
                            add.SelectedVsreq = SelectFrequency.FixedValue;
                        }
                        else if (window.DataContext is AddFrequency_CPNZSY3_1_VM)
                        {
                            AddFrequency_CPNZSY3_1_VM add = window.DataContext as AddFrequency_CPNZSY3_1_VM;
                            // The 3.1 dialog only edits the range maximum, so only that field is
                            // prefilled.
                            add.RangeValueMax = SelectFrequency.RangeValueMax;
                        }
                        else
                        {
                           var  add = window.DataContext as AddFrequency_CPNZSY_VM;
                            // Each item's Value is converted to double and truncated, and the
                            // preset value is truncated too. For example, an item "60" and a
                            // preset of 60.5 both give 60 and match.
                            add.SelectedVsreq = add.ComBoxItemSource.FirstOrDefault(x =>
                                ((int)Convert.ToDouble(x.Value)) == ((int)SelectFrequency.FixedValue));
                        }
                     
                        ((IAddFrequencyResult)window.DataContext).ReturnResult = (res, result) =>
                        {
                            // Unlike add, every dialog type goes through IsValidCurrentFrequency
                            // here. Failures return and leave the dialog open.
                            if (res)
                            {
                                if (!IsValidCurrentFrequency(result))
                                {
                                    return;
                                }

                                // If the edited value already exists, the dialog closes with no
                                // message and the selected preset is left unchanged.
                                if (IsExistCurrentFrequency(result))
                                {
                                    window.Close();
                                    return;
                                }
                                // The current selection is passed as the entry being replaced,
                                // unlike the null passed by add and copy.
                                if (IsNumOverCurrentFrequency(SelectFrequency,result))
                                {
                                    return;
                                }
                                // In 3.1 mode an anchor clash returns with no message and the
                                // dialog stays open. Add and copy show an error in the same case.
                                if (chipCommon.VsFreqVersion == 3.1f && IsExistAnchorFrequency(result))
                                {                                  
                                    return;
                                }
                                // 把原来的备份下。
                                AddFrequencyModel _OldChipModel = new AddFrequencyModel
                                {
                                    FixedValue = this.SelectFrequency.FixedValue,
                                    FrequencyType = this.SelectFrequency.FrequencyType,
                                    RangeValueMax = this.SelectFrequency.RangeValueMax,
                                    RangeValueMin = this.SelectFrequency.RangeValueMin,
                                };


                                // SelectFrequency is changed in place, so the copy taken above
                                // keeps the old values for the Replace notification below. In 3.1
                                // mode only the maximum changes and the fixed value is set to
                                // match it, while the type and minimum stay. Other versions copy
                                // all four fields.
                                if (chipCommon.VsFreqVersion == 3.1f)
                                {
                                    SelectFrequency.RangeValueMax = result.RangeValueMax;
                                    SelectFrequency.FixedValue = result.RangeValueMax;
                                }
                                else
                                {
                                    SelectFrequency.FrequencyType = result.FrequencyType;
                                    SelectFrequency.FixedValue = result.FixedValue;
                                    SelectFrequency.RangeValueMax = result.RangeValueMax;
                                    SelectFrequency.RangeValueMin = result.RangeValueMin;
                                }
                                // The display text is refreshed in both branches so the list shows
                                // the edited value.
                                SelectFrequency.ShowText = result.ShowText;
                                // InitParam with TransferState.Load runs before EditItem. The send
                                // command uses the same call before it transmits.
                                chipCommon.InitParam(TransferState.Load);
                                chipCommon.EditItem(SelectFrequency);

                                // Listeners receive a Replace event keyed by chipCommon.ModeName,
                                // with the edited item as the new item and the backup as the old
                                // one. Since SelectFrequency is the same object that sits in the
                                // list, no list replacement is done here.
                                Messenger.Default.Send<Tuple<string, NotifyCollectionChangedEventArgs>>(
                                    new Tuple<string, NotifyCollectionChangedEventArgs>(chipCommon.ModeName,
                                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
                                            new List<AddFrequencyModel>() { SelectFrequency },
                                            new List<AddFrequencyModel>() { _OldChipModel })));
                                Messenger.Default.Send<string>("", "Notify.UpdatMaxLoad");
                                Messenger.Default.Send<Nova.DMLayer.Common.DisplayMarkData.InvalidFunctionType>(Nova.DMLayer.Common.DisplayMarkData.InvalidFunctionType.Gamma, MessengerToken.InvalidFunctionType);
                            }

                            // The dialog closes after a successful edit or when res is false.
                            // Failed checks above return before this line and keep it open.
                            window.Close();
                        };

                        window.ShowDialog();
                    });
                }
                return btnEdit;
            }
        }

        public RelayCommand BtnGammaConfig
        {
            get
            {
                if (btnGammaConfig == null)
                {
                    btnGammaConfig = new RelayCommand(() =>
                    {
                        
                        // The gamma configuration window opens modally, so the command returns
                        // only after it is closed.
                        GammaConfig gc = new GammaConfig();
                        gc.ShowDialog();
                    });
                }
                return btnGammaConfig;
            }
        }

        public RelayCommand BtnDelete
        {
            get
            {
                if (btnDelete == null)
                {
                    // The deletion itself lives in ButtonDeleteFrequencyCommand.
                    btnDelete = new RelayCommand(ButtonDeleteFrequencyCommand);
                    // This max-load message is sent once, when the command is first created by the
                    // getter, and not on each deletion.
                    Messenger.Default.Send<string>("","Notify.UpdatMaxLoad");
                }
                return btnDelete;
            }
        }

        public RelayCommand BtnCopy
        {
            get
            {
                if (btnCopy == null)
                {
                    btnCopy = new RelayCommand(() =>
                    {
                        if(frequencyDefaults==null)
                        {
                            return;
                        }
                        // Copy uses the same guards as add: a null list or a missing dialog ends
                        // the command, and the eight-preset limit applies only to
                        // AddFrequencyMVVM.
                        Window window = ChipFactoryHelper.CreateAddFrequency(chipCommon, FrequencyEnum.Copy);
                        if (window == null)
                        {
                            return;
                        }
                        if (window.DataContext != null && window.DataContext is AddFrequencyMVVM)
                        {
                            if (frequencyDefaults.Count >= 8)
                            {
                                return;
                            }
                        }
                        ((IAddFrequencyResult)window.DataContext).ReturnResult = (res, result) =>
                        {
                            // Any result with res false, even one carrying a model, is treated as
                            // a cancel. The pending model is cleared and the dialog closes.
                            if (res)
                            {
                                // Unlike add, every dialog type is validated here before the
                                // duplicate, count and anchor checks.
                                if (!IsValidCurrentFrequency(result))
                                {
                                    return;
                                }
                                if (IsExistCurrentFrequency(result))
                                {
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("已经存在该预设帧频，不能重复添加！", "RepeatFrameFrequency"), MessageBoxButton.OK);
                                    return;
                                }
                                if (IsNumOverCurrentFrequency(null,result))
                                {
                                    return;
                                }
                                if(chipCommon.VsFreqVersion == 3.1f && IsExistAnchorFrequency(result))
                                {
                                    NovaMessageBox.ShowError(ModeBase.GetLangStrEx("锚点帧频不允许重复，请重新设置", "Error_addFrequencyModel3.1Tip"));
                                    return;
                                }
                                addFrequencyModel = result;
                                // Copied entries use the same 3.1 ordering rule as add. They go
                                // before the first preset whose open range contains the new
                                // maximum, or at the end.
                                if (chipCommon.VsFreqVersion == 3.1f)
                                {
                                    var index = frequencyDefaults.ToList().FindIndex(x => x.RangeValueMin < result.RangeValueMax && result.RangeValueMax < x.RangeValueMax);
                                    if(index >= 0)
                                    {
                                        frequencyDefaults.Insert(index, result);
                                    }
                                    else
                                    {
                                        frequencyDefaults.Add(result);
                                    }
                                }
                                else
                                {
                                    frequencyDefaults.Add(result);
                                }
                               
                                // CopyItem runs with real-time parameter sending turned off, and
                                // the flag's previous value is restored afterwards.
                                bool sendParam = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
                                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
                                chipCommon.CopyItem(result);
                                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = sendParam;


                                // Unlike add, copy makes no fixed-versus-range-maximum check. It
                                // sends no Gamma or max-load message and raises no explicit
                                // FrequencyDefaults notification.
                                SelectFrequency = result;
                            }
                            else
                                addFrequencyModel = null;
                            // The dialog closes after a successful copy or a cancel. The early
                            // returns above leave it open and also skip ActionFrequencys.
                            window.Close();
                            ActionFrequencys?.Invoke(frequencyDefaults);
                        };

                        window.ShowDialog();
                    });
                }
                return btnCopy;
            }
        }

        public RelayCommand BtnReadFrequency
        {
            get
            {
                if (btnReadFrequency == null)
                {
                    btnReadFrequency = new RelayCommand(() =>
                     {
                         // The command needs a non-empty connection device id. With one, the
                         // current preset list is passed to ExportExcel.ExportToExcel together
                         // with boxName.
                         var deviceId = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice;
                         if (string.IsNullOrEmpty(deviceId))
                         {
                             NovaMessageBox.Show(ModeBase.GetLangStrEx("请先选择设备！", "CabinetStr_PleaseChooseEq"), NovaMessageBoxImage.Warning);
                             return;
                         }
                         Helper.ExportExcel.ExportToExcel(frequencyDefaults, boxName);
                     });
                }
                return btnReadFrequency;
            }
        }

        public RelayCommand BtnSendFrequency
        {
            get
            {
                if (btnSendFrequency == null)
                {
                    btnSendFrequency = new RelayCommand(() =>
                    {
                        // Without a receiver card instance the command does nothing and shows no
                        // message.
                        if (CommonConstValue.Instance.ReceiverCardInstance != null)
                        {
                            // Equipment chosen from another source needs a
                            // SelectedEquipmentFromOther. Otherwise the local selection list must
                            // be non-empty.
                            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsFromOther && Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentFromOther == null)
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("所选箱体未配置网口，无法发送", "Device_CabinetNoNetPort"), MessageBoxButton.OK);
                                return;
                            }
                            else if (!Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsFromOther && (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0))
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("请先选择设备!", "CabinetStr_PleaseSelectEq"), NovaMessageBoxImage.Warning);
                                return;
                            }
                            // In screen-add-cabinet mode, equipment that comes from another source
                            // is refused.
                            if (ConstValue.Instance.IsScreenAddCabinet)
                            {
                                if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsFromOther)
                                {
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("异形屏配置新建箱体,不支持参数发送", "Device_DisableSend"), MessageBoxButton.OK);
                                    return;
                                }
                            }
                            // The scan-cbb compatibility check only runs when the function list
                            // says the feature is supported.
                            if (ConstFunctionList.Instance.IsSupportScanCbb)
                            {
                               var isScanCbb= ScanBoardAccessor.Helper.GetSelectEquipIsScanCbb();
                                if (!isScanCbb)
                                {
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("所选接收卡的固件包版本与箱体文件驱动版本不一致，请升级固件", "Cabinet_IsNotSupportScancbb"), NovaMessageBoxImage.Error);
                                    return;
                                }
                            }
                            // The sender card's current frame must fit the selection. A fixed
                            // preset needs exact equality. A range is inclusive at both ends:
                            // 50–120 accepts 120 but rejects 121. Other preset types skip this
                            // check.
                            if (SelectFrequency.FrequencyType == FrequencyTypeEnum.Fixed)
                            {
                                if (Common.Params.ConstValue.Instance.CurrentFrame != SelectFrequency.FixedValue)
                                {
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("当前下发帧频与发送卡帧频不匹配，请调节后重试", "chip_FrequencyDiff"), MessageBoxButton.OK);
                                    return;
                                }
                            }
                            else if (SelectFrequency.FrequencyType == FrequencyTypeEnum.Range)
                            {
                                if ((Common.Params.ConstValue.Instance.CurrentFrame < SelectFrequency.RangeValueMin) || (Common.Params.ConstValue.Instance.CurrentFrame > SelectFrequency.RangeValueMax))
                                {
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("当前下发帧频与发送卡帧频不匹配，请调节后重试", "chip_FrequencyDiff"), MessageBoxButton.OK);
                                    return;
                                }
                            }

                            // The selection list is checked again without regard to IsFromOther,
                            // so equipment from another source also needs a non-empty list before
                            // anything is sent.
                            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("发送失败", "Device_SendFialPleaseLink"), MessageBoxButton.OK);
                                return;
                            }
                            else
                            {
                                // The wait splash is shown over the main view before sending.
                                // Every path below closes it in the finally block.
                                Splasher.Show(typeof(WaitWindow), true, ConstValue.MainView);
                                Splasher.Status = ModeBase.GetLangStrEx("开始下发场频参数...", "CabinetStr_SendFrame");
                                bool result = false;
                                try
                                {
                                    // Parameters are loaded into chipCommon before transmission,
                                    // the same order edit uses before EditItem.
                                    chipCommon.InitParam(TransferState.Load);
                                    // Only Ethernet and Wi-Fi card connections send anything. Any
                                    // other mode leaves result false, so the status reads as
                                    // failed.
                                    switch (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
                                    {
                                        case BRARARIO.ControllerMode.EquipmentConnectionMode.ConnectionByEthernetCard:
                                        case BRARARIO.ControllerMode.EquipmentConnectionMode.ConnectionByWifiCard:
                                            result = ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SendFrequencyData(true) == ProtocalLibComomon.PackageResult.Success ? true : false;
                                            break;
                                        default:
                                            break;
                                    }
                                    if (result)
                                    {
                                        // These status strings are set directly and are not looked
                                        // up as language strings. The splash closes right after,
                                        // so they may appear only briefly.
                                        Splasher.Status = "下发成功！";
                                    }
                                    else
                                    {
                                        Splasher.Status = "下发失败！";
                                    }
                                    Splasher.Close();
                                }
                                catch (Exception e)
                                {
                                    // An exception is logged twice: once at debug level with the
                                    // stack trace, and once at error level with the message only.
                                    // The splash status shows the message before finally closes
                                    // it.
                                    LogHelper.WriteLog(new Common.Log.MsgInfo()
                                    {
                                        Caption = "BtnSendFrequency",
                                        Content = $"执行异常: {e.Message}\n" +
                                          $"堆栈跟踪: {e.StackTrace}",
                                        ErrLevel = ErrLevel.Debug
                                    });
                                    Splasher.Status = $"下发出现异常," + e.Message;
                                    LogHelper.WriteLog(new Common.Log.MsgInfo
                                    {
                                        Content = "切换帧频异常" + e.Message,
                                        ErrLevel = ErrLevel.Error
                                    });
                                }
                                finally
                                {
                                    // This close runs on every path, including after the close
                                    // already done in the try block.
                                    Splasher.Close();
                                }
                            }
                        }
                    });
                }
                return btnSendFrequency;
            }
        }

        public RelayCommand UpdateDataFromRecvcardCommand
        {
            get
            {
                if (updateDataFromRecvcardCommand == null)
                {
                    updateDataFromRecvcardCommand = new RelayCommand(() =>
                    {
                        // The register entry at ChipCommon.SelectIndex is taken. If its
                        // UC_Resister data context implements IUCPropertyNotify,
                        // UpdateDataFromRecvcard is called on it; any other data context is
                        // ignored.
                        var ucPropertyNotify = ChipCommon.Register[ChipCommon.SelectIndex].UC_Resister.DataContext as IUCPropertyNotify;
                        ucPropertyNotify?.UpdateDataFromRecvcard();
                    });
                }
                return updateDataFromRecvcardCommand;
            }
        }
        #endregion
    }
}
