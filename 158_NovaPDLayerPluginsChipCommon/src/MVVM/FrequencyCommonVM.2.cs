/*
 * Keeps a list of calibration modes for the driver chip, each mode owning its own IChipCommon and
 * frequency view. The pairing rule is that Modes[i].Index equals i and points at chipCommons[i].
 * The shared receiver card's ChipList and Modes array follow the same order. The commands create,
 * rename, delete and send modes, and every path that changes chips goes through InitChip. InitChip
 * with Default adds a chip, either fresh or cloned from the selected one. Update rebuilds
 * everything from the receiver card, Save writes every mode's settings back to the card, and Words
 * pushes only the selected chip. Setting SelectMode swaps SelectChipCommon and records the chosen
 * index on the receiver card.
 */
using ChipCommon;
using ChipCommon.Factory;
using ChipCommon.Interfaces;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using LangStrResource;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.PDLayer.Plugins.ChipCommon.Model;
using ProtocalLibComomon;
using Common.Params;
using ScanBoardAccessor;
using BRARARIO.ControllerMode.Equipment;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using Nova.SampleFrameWork.Utilities;
using MsgInfo = Common.Log.MsgInfo;
using LogHelper = Common.Log.LogHelper;
using ErrLevel = Common.Log.ErrLevel;
using Nova.ProductPlatform.Common.Helper;
using Common.Public.Enums;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// 底层芯片频率矫正界面
    /// </summary>
    public class FrequencyCommonVM : ViewModelBase
    {
        #region Attributes
        /// <summary>
        /// Holds the driver chip name last passed to InitChip, so the commands can call InitChip
        /// again with the same name.
        /// </summary>
        private string chip = string.Empty;
        /// <summary>
        /// Holds the decode chip name last passed to InitChip, kept for the same reason as chip.
        /// </summary>
        private string codeChip = string.Empty;
        /// <summary>
        /// Set from chipCommons by the SelectMode setter, not directly by the commands.
        /// </summary>
        private IChipCommon selectChipCommon;

        public IChipCommon SelectChipCommon
        {
            get { return selectChipCommon; }
            set
            {
                selectChipCommon = value;
                RaisePropertyChanged("SelectChipCommon");
            }
        }


        /// <summary>
        /// Holds one chip per mode, in mode order. InitChip with Default appends to it, Update
        /// clears and refills it, and the delete command removes the entry at the deleted mode's
        /// Index.
        /// </summary>
        private List<IChipCommon> chipCommons;

        private List<OneMutiModePreciseGrayscaleCoef> _mutiModeCablirationParam;
        /// <summary>
        /// Only stores the list it is given; nothing in this class reads or writes it.
        /// </summary>
        public List<OneMutiModePreciseGrayscaleCoef> MutiModeCablirationParam
        {
            get { return _mutiModeCablirationParam; }
            set
            {
                _mutiModeCablirationParam = value;
            }
        }

        #endregion Attributes
        #region 集合属性
        /// <summary>
        /// The setter also pushes the value to the FrequencyMVVM behind the selected chip's window.
        /// </summary>
        public bool IsLctView
        {
            get { return _isLctView; }
            // This needs SelectChipCommon to be set and its MainWindow to be a UC_FrequencyContent
            // whose DataContext is a FrequencyMVVM; otherwise the casts or the null access throw.
            set { _isLctView = value; RaisePropertyChanged("IsLctView"); ((FrequencyMVVM)((UC_FrequencyContent)SelectChipCommon.MainWindow).DataContext).IsLctView = IsLctView; }
        }
        #endregion
        //构造函数
        public FrequencyCommonVM()
        {
            // Stays empty until InitChip runs, so SelectMode must not be set before then.
            chipCommons = new List<IChipCommon>();
            // Every view model starts with one mode, "Mode1", at index 0, which InitChip with
            // Default uses as the first chip's name.
            Modes = new ObservableCollection<ModeModel> { new ModeModel() { Index = 0, ModeName = "Mode1" } };

            // The receiver card's names are seeded only when they are null, so names already
            // loaded are kept.
            if (CommonConstValue.Instance.ReceiverCardInstance.Modes == null)
            {
                CommonConstValue.Instance.ReceiverCardInstance.Modes = Modes.Select(a => a.ModeName).ToArray();
            }
        }

        #region 命令属性
        /// <summary>
        /// 创建新模式
        /// </summary>
        private RelayCommand btnCreateMode;
        public RelayCommand BtnCreateMode
        {
            get
            {
                if (btnCreateMode == null)
                {
                    btnCreateMode = new RelayCommand(() =>
                    {
                        // Caps the list at 20 modes; the null-conditional comparison is false when
                        // Modes is null.
                        if (Modes?.Count >= 20)
                        {
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("多模式个数不能超过20个！","ModeNo20"));
                        }
                        else
                        {
                            // Proposes "Mode" plus count+1, and bumps the number until no existing
                            // name matches. The comparison ignores case. With Mode1, Mode2 and
                            // Mode3 present, "Mode4" is tried first; if a mode named "mode4"
                            // exists, count becomes 1 and "Mode5" is tried.
                            string modelNameEnd = "Mode" + (Modes.Count + 1).ToString();
                            int count = 0;
                            while (true)
                            {

                                // Checks the backing field; when it is null the loop keeps the
                                // first candidate name.
                                if (this.modes != null)
                                {
                                    var model = this.Modes.Where(t => string.Compare(t.ModeName, modelNameEnd, true) == 0).ToList();
                                    if (model.Count > 0)
                                    {
                                        count++;
                                        modelNameEnd = "Mode" + (Modes.Count + 1 + count).ToString();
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
                            // Index 0 is a placeholder; the real index is assigned only after the
                            // dialog is confirmed.
                            ModeModel mode = new ModeModel { Index = 0, ModeName = modelNameEnd };
                            var obj = new ModeWindow(global::ChipCommon.Enums.TransferState.Default, mode);
                            var modeObj = (ModeVM)obj.DataContext;
                            // The dialog raises ReturnMode with res true on confirm. The window is
                            // closed at the end of the handler whether or not the user confirmed.
                            modeObj.ReturnMode += ((bool res, ModeModel result) =>
                            {
                                if (res)
                                {
                                    // This match is exact and case sensitive, unlike the
                                    // case-insensitive search that proposed the name. On a
                                    // duplicate the handler returns before obj.Close, so the
                                    // dialog is left open.
                                    var index = Modes?.ToList().FindIndex(x => x.ModeName == result.ModeName);
                                    if (index >= 0)
                                    {
                                        NovaMessageBox.Show(ModeBase.GetLangStrEx("不同模式名称不能重复，已存在该名称的模式!", "ModeNameRepeat"));
                                        return;
                                    }
                                    // IsDriverChipParamsSendRealTime is held false across the two
                                    // InitChip calls and then restored to the value it had before.
                                    bool flag = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
                                    CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
                                    //往模式列表中添加模式
                                    result.Index = Modes.Count;
                                    // Index was set to the count before Add, so the new mode's
                                    // Index equals its position. It also matches the chip that the
                                    // following InitChip call appends to chipCommons.
                                    Modes.Add(result);
                                    //UI修改
                                    RaisePropertyChanged("Modes");
                                    // Save first writes the currently selected chip and every
                                    // mode's settings into the receiver card. Default then finds
                                    // chipCommons non-empty, clones SelectChipCommon and names the
                                    // clone after the last mode, the one just added. The clone is
                                    // appended and selected.
                                    InitChip(chip, codeChip, global::ChipCommon.Enums.TransferState.Save); //将上一个界面的全部参数加载到这个界面
                                    InitChip(chip, codeChip, global::ChipCommon.Enums.TransferState.Default);
                                    CommonConstValue.Instance.IsDriverChipParamsSendRealTime = flag;
                                }
                                obj.Close();
                            });
                            // ShowDialog blocks until the ReturnMode handler closes the window.
                            obj.ShowDialog();
                        }
                    });
                }
                return btnCreateMode;
            }
        }


        /// <summary>
        /// 重命名模式
        /// </summary>
        private RelayCommand btnResetModeName;
        public RelayCommand BtnResetModeName
        {
            get
            {
                if (btnResetModeName == null)
                {
                    btnResetModeName = new RelayCommand(() =>
                    {
                        // Opens the same dialog in Update state, pre-filled with the selected
                        // mode; the selection is not checked for null here.
                        var obj = new ModeWindow(global::ChipCommon.Enums.TransferState.Update, selectMode);
                        var modeObj = (ModeVM)obj.DataContext;
                        modeObj.ReturnMode += ((bool res, ModeModel result) =>
                        {
                            if (res)
                            {
                                // The check leaves out the selected mode itself, so confirming the
                                // current name unchanged is accepted.
                                if (CheckModeNameIsSame(result))
                                {
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("不同模式名称不能重复，已存在该名称的模式!", "ModeNameRepeat"));
                                    return;
                                }

                                // The old name is captured before the mode is renamed in place,
                                // because MutiModeRenameFun needs both names.
                                var oldname = selectMode.ModeName;
                                var index = modes.ToList().FindIndex(x => x == selectMode);
                                // The ModeModel object itself is renamed, not replaced, and no
                                // "Modes" change is raised here. The new name is sent as a plain
                                // string through the default Messenger.
                                modes.First(x => x == selectMode).ModeName = result.ModeName;//修改指定index
                                Messenger.Default.Send(result.ModeName);

                                // selectMode is the same object renamed above, so this passes the
                                // old name and then the new one.
                                Common.Params.ConstValue.MutiModeRenameFun(oldname, selectMode.ModeName);



                            }
                            obj.Close();
                        });
                        obj.ShowDialog();
                    });
                }
                return btnResetModeName;
            }
        }

        /// <summary>
        /// 删除模式
        /// </summary>
        private RelayCommand btnDeleteMode;
        public RelayCommand BtnDeleteMode
        {
            get
            {
                if (btnDeleteMode == null)
                {
                    btnDeleteMode = new RelayCommand(() =>
                    {
                        // The empty-selection case and the last-mode case show a message in the
                        // splash window. Thread.Sleep then holds the calling thread for 2 seconds
                        // before the splash closes.
                        if (selectMode == null)
                        {
                            Splasher.Show(typeof(WaitWindow), false);
                            Splasher.Status = ModeBase.GetLangStrEx("请选择要删除的模式。", "pleaseDeleteMode");
                            Thread.Sleep(2000);
                            Splasher.Close();
                        }
                        else if (Modes.Count == 1)
                        {
                            Splasher.Show(typeof(WaitWindow), false);
                            Splasher.Status = ModeBase.GetLangStrEx("需要至少保留一个模式。", "leastOneMode");
                            Thread.Sleep(2000);
                            Splasher.Close();
                        }
                        else
                        {
                            // The YesNo result is used as a bool; true goes on to delete.
                            var res = NovaMessageBox.Show(ModeBase.GetLangStrEx("是否要删除当前选中的模式？", "IsDeleteSelMode"), MessageBoxButton.YesNo);
                            if (res)
                            {
                                // selectMode is still referenced after removal, so its Index can
                                // be used to drop the matching entries from chipCommons and the
                                // receiver card's ChipList. This keeps all three lists aligned.
                                Modes.Remove(selectMode);
                                RaisePropertyChanged("Modes");
                                ((FrequencyMVVM)((UC_FrequencyContent)selectChipCommon.MainWindow).DataContext).FrequencyDefaults.Clear();
                                ((FrequencyMVVM)((UC_FrequencyContent)selectChipCommon.MainWindow).DataContext)?.Dispose();
                                chipCommons.RemoveAt(selectMode.Index);//删除芯片
                                CommonConstValue.Instance.ReceiverCardInstance.ChipList.RemoveAt(selectMode.Index);//删除冗余的几芯片类
                                // Renumbers the remaining modes to their new positions. For
                                // example, deleting index 1 from 0, 1, 2 leaves indexes 0 and 1,
                                // matching chipCommons after the RemoveAt.
                                for (int i = 0; i < Modes.Count; i++)
                                {
                                    Modes[i].Index = i;//调整索引列表里的索引
                                }
                                // Selecting the last remaining mode runs the SelectMode setter,
                                // which replaces SelectChipCommon.
                                if (Modes.Count > 0) SelectMode = Modes[Modes.Count - 1];
                            }
                        }

                    });
                }
                return btnDeleteMode;
            }
        }


        private RelayCommand sendModeDataCommand;
        /// <summary>
        /// 发送模式数据命令
        /// </summary>
        public RelayCommand SendModeDataCommand
        {
            get
            {
                if (sendModeDataCommand == null)
                {
                    sendModeDataCommand = new RelayCommand(() =>
                    {
                        // The status text is set before the splash opens, so the first message
                        // shown is the start message.
                        Splasher.Status = ModeBase.GetLangStrEx("开始下发...", "Sending");
                        Splasher.Show(typeof(WaitWindow), false);
                        // Save runs first, so the receiver card holds every mode's parameters when
                        // SetMutiModeData is called.
                        InitChip(chip, codeChip, global::ChipCommon.Enums.TransferState.Save);

                        // A null Param is reported as a failed send and nothing is sent.
                        if (SendScanBoardParameters.Instance.Param == null)
                        {
                            Splasher.Status = ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink");
                            // Waits before closing, so the failure text stays on the splash for a
                            // moment.
                            ThreadNewUtils.Delay(1000, 20);
                            Splasher.Close();
                        }
                        else
                        {
                            PackageResult res = SendScanBoardParameters.Instance.Param.SetMutiModeData();
                            // Every result other than WriteSucesss falls into the shared branch
                            // through the default label. It shows the failure text and logs the
                            // result's Description.
                            switch (res)
                            {
                                case ProtocalLibComomon.PackageResult.SendFail:
                                case ProtocalLibComomon.PackageResult.RevSingleEWrong:
                                case ProtocalLibComomon.PackageResult.RevCheckSumWrong:
                                case ProtocalLibComomon.PackageResult.RevEWrong:
                                default:
                                    Splasher.Status = ModeBase.GetLangStrEx("发送失败", "CabinetStr_SendFail");
                                    LogHelper.WriteLog(new MsgInfo() { Caption = "多模式发送失败：", Content = $"异常类型为：{res.Description()}" });
                                    break;
                                case PackageResult.WriteSucesss:
                                    Splasher.Status = ModeBase.GetLangStrEx("发送成功", "CabinetStr_SendSucess");
                                    break;
                            }

                            // Only a failure waits before closing. Both outcomes then run Save
                            // again before the splash closes.
                            if (res != PackageResult.WriteSucesss) ThreadNewUtils.Delay(1000, 20);
                            InitChip(chip, codeChip, global::ChipCommon.Enums.TransferState.Save);
                            Splasher.Close();
                        }


                    });
                }
                return sendModeDataCommand;
            }
        }




        /// <summary>
        /// LCt频率矫正弹窗
        /// </summary>
        private RelayCommand _lCTFrequencyCommonCommand;
        public RelayCommand LCTFrequencyCommonCommand
        {
            get
            {
                if (_lCTFrequencyCommonCommand == null)
                {
                    // Only sets IsLctView; the property setter forwards the value to the selected
                    // chip's FrequencyMVVM.
                    _lCTFrequencyCommonCommand = new RelayCommand(() =>
                    {
                        IsLctView = true;
                    });
                }
                return _lCTFrequencyCommonCommand;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 模式列表
        /// </summary>
        private ObservableCollection<ModeModel> modes;
        /// <summary>
        /// Most commands change the collection in place and raise "Modes" themselves; this setter
        /// raises it only when the whole collection is replaced.
        /// </summary>
        public ObservableCollection<ModeModel> Modes
        {
            get { return modes; }
            set { modes = value; RaisePropertyChanged("Modes"); }
        }
        /// <summary>
        /// Backing field for IsLctView.
        /// </summary>
        private bool _isLctView = false;//判断LCT频率矫正界面是否展示

        private ModeModel selectMode;
        /// <summary>
        /// Switching mode calls InitParam with Words on the outgoing chip and with Save on the
        /// incoming chip. It also records the index on the receiver card and refreshes the incoming
        /// chip's extended data group.
        /// </summary>
        public ModeModel SelectMode
        {
            get { return selectMode; }
            set
            {
                // A null value is ignored, so the previous mode and chip stay selected.
                if (value == null) { return; }
                selectMode = value;

                if (SelectChipCommon != null)
                    SelectChipCommon.InitParam(global::ChipCommon.Enums.TransferState.Words);

                // The chip is taken by the mode's Index, so chipCommons must already hold an entry
                // at that index; InitChip appends the chip before it selects the mode.
                SelectChipCommon = chipCommons[value.Index];


                SelectChipCommon?.InitParam(global::ChipCommon.Enums.TransferState.Save);
                // InitChip with Update reads this index back to restore the selection.
                CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex = value.Index;
                if (SelectChipCommon != null)
                {
                    // Mirrors the selected chip into the global NowSelectChipCommon and gives it
                    // the mode's name.
                    global::ChipCommon.ConstValue.NowSelectChipCommon = SelectChipCommon;
                    SelectChipCommon.ModeName = value.ModeName;
                }
                RaisePropertyChanged("SelectMode");
                // Version 3 keeps a single BPDataGroupExtendV3; other versions use the
                // BPDataGroupExtend entry at SelectIndex. Any exception from this refresh, such as
                // a missing group, is logged and not rethrown.
                try
                {
                    //多模式设置之后重新刷新数据extendV3
                    if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.FREVersion3)
                    {
                        (SelectChipCommon.BPDataGroupExtendV3 as IBPDataGroupExtend).InitParam(global::ChipCommon.Enums.TransferState.Words);
                    }
                    else
                    {
                        ((IBPDataGroupExtend)SelectChipCommon.BPDataGroupExtend[SelectChipCommon.SelectIndex]).InitParam(global::ChipCommon.Enums.TransferState.Words);
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog(new MsgInfo { Caption = "模式切换，数据组扩展数据更新异常", Content = $"Exception = {ex.Message}" });
                }



            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Runs one of four branches chosen by transferState, then recomputes IsSupportFrequency
        /// for every chip. It returns false only when Default gets no chip from the factory or Save
        /// has no selected chip, and true in every other case.
        /// </summary>
        public bool InitChip(string chipName, string codeChipName, global::ChipCommon.Enums.TransferState transferState)
        {
            // The names are stored on every call, whatever the state.
            this.chip = chipName;
            this.codeChip = codeChipName;
            if (transferState == global::ChipCommon.Enums.TransferState.Default)
            {
                IChipCommon chipTmp = null;//芯片
                // With no chips yet, a new chip is built from the factory using the chip name and
                // the receiver card's frequency version.
                if (chipCommons == null || chipCommons.Count() == 0)
                {

                    chipTmp = ChipFactoryHelper.GetChip(chipName, CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value);
                    if (chipTmp == null) return false;

                    chipTmp.ModeName = Modes[0].ModeName;//初始化模式名称

                    // The decode chip list is reset, so it ends up holding at most this one decode
                    // chip.
                    IDecodeChipCommon decodeChipTmp = CodeChipFactoryHelper.GetDecodeChip(codeChipName);//解码芯片
                    if (chipTmp.CodeChipList == null)
                    {
                        chipTmp.CodeChipList = new List<object>();
                    }
                    else
                    {
                        chipTmp.CodeChipList.Clear();
                    }
                    if (decodeChipTmp != null)
                    {
                        chipTmp.CodeChipList.Add(decodeChipTmp);
                    }


                    if (chipTmp.BPDataGroupExtend == null)
                    {
                        chipTmp.BPDataGroupExtend = new List<object>();
                    }
                    //创建数据组扩展
                    var dataGroupExtendTmp = ChipBPExtendHelper.GeChipDataGroupExtend(CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value);
                    // Version 3 stores the data group extension as a single object and sets the
                    // list to null. Other versions append it to the list.
                    if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value == FreVerionEnum.FREVersion3)
                    {
                        chipTmp.BPDataGroupExtendV3 = dataGroupExtendTmp;
                        chipTmp.BPDataGroupExtend = null;
                    }
                    else
                    {
                        chipTmp.BPDataGroupExtendV3 = null;
                        chipTmp.BPDataGroupExtend.Add(dataGroupExtendTmp);
                    }

                    ((FrequencyMVVM)chipTmp.MainWindow.DataContext).LoadFrenquency(chipTmp, global::ChipCommon.Enums.TransferState.Default);
                }
                else
                {
                    // With chips already present, the new chip is a JSON round trip of the
                    // selected chip, so the new mode starts with a copy of the current mode's
                    // settings.
                    var jsonStr = JsonHelper.ToJson(this.SelectChipCommon); //转换类型
                    chipTmp = ChipFactoryHelper.GetChipByJson(jsonStr, chipName, codeChipName);

                    // Named after the last mode, which is the one BtnCreateMode has just appended.
                    chipTmp.ModeName = Modes[Modes.Count - 1].ModeName;//初始化模式名称

                    ((FrequencyMVVM)chipTmp.MainWindow.DataContext).LoadFrenquency(chipTmp, global::ChipCommon.Enums.TransferState.Update);

                    // The grayscale coefficients are copied entry by entry with Clone, so the new
                    // mode does not share coefficient objects with the selected one.
                    var grayFrequencyScaleCoefList = ((FrequencyMVVM)SelectChipCommon.MainWindow.DataContext).GrayscaleCoefList;
                    if (grayFrequencyScaleCoefList?.Count > 0)
                    {
                        var grayFrequencyScaleCoefListCopy = new List<PreciseGrayscaleCoef>();
                        foreach (var oneGrayFrequencyScaleCoef in grayFrequencyScaleCoefList)
                        {
                            grayFrequencyScaleCoefListCopy.Add(oneGrayFrequencyScaleCoef.Clone());
                        }
                        ((FrequencyMVVM)chipTmp.MainWindow.DataContext).GrayscaleCoefList = grayFrequencyScaleCoefListCopy;
                    }
                }




                // The clone path can also return null, so the append and selection happen only
                // when a chip exists.
                if (chipTmp != null)
                {
                    chipCommons.Add(chipTmp);

                    // The chip is appended before SelectMode is set, so the setter's
                    // chipCommons[value.Index] lookup finds it.
                    SelectMode = Modes[Modes.Count - 1];//设置选中Mode





                    if (CommonConstValue.Instance.ReceiverCardInstance.ChipList == null)
                    {
                        CommonConstValue.Instance.ReceiverCardInstance.ChipList = new List<object>();
                    }
                    // The receiver card's ChipList gets the same chip in the same order as
                    // chipCommons.
                    CommonConstValue.Instance.ReceiverCardInstance.ChipList.Add(chipTmp);//添加芯片进入列表

                    ((UC_FrequencyContent)chipTmp.MainWindow).UpdateHeaderText(chipName);

                    // AfterInitParam runs on the chip and then on its extension. For versions
                    // other than 3, the list entry is used only when it exists at SelectIndex.
                    chipTmp.AfterInitParam();

                    if (chipTmp.BPDataGroupExtendV3 != null)
                    {
                        (chipTmp.BPDataGroupExtendV3 as IBPDataGroupExtend).AfterInitParam();
                    }
                    if (chipTmp.BPDataGroupExtend != null && chipTmp.BPDataGroupExtend.Count > chipTmp.SelectIndex && chipTmp.BPDataGroupExtend[chipTmp.SelectIndex] != null)
                    {
                        (chipTmp.BPDataGroupExtend[chipTmp.SelectIndex] as IBPDataGroupExtend).AfterInitParam();
                    }

                }




            }
            else if (transferState == global::ChipCommon.Enums.TransferState.Update)
            {
                // Rebuilds Modes and chipCommons from scratch out of the receiver card's stored
                // data.
                Modes.Clear();
                chipCommons.Clear();
                ReceiverCard receiverCardTmp = CommonConstValue.Instance.ReceiverCardInstance;
                ImageQualityHelper.CheckImageEngineParam(CommonConstValue.Instance.ReceiverCardInstance);

                // A card with a single Chip but no ChipList becomes a one-mode setup, "Mode1",
                // whose chip is rebuilt from JSON and stored as the ChipList's only entry.
                if (receiverCardTmp.Chip != null && receiverCardTmp.ChipList == null)
                {
                    IChipCommon chipTmp = ChipFactoryHelper.GetChipByJson(receiverCardTmp.Chip.ToString(), receiverCardTmp.ConstData.CabinetConstructionInfo.ModuleDriverChipType, receiverCardTmp.ConstData.CabinetConstructionInfo.ModuleDecodeChipType.ToString());
                    receiverCardTmp.ChipList = new List<object>();
                    receiverCardTmp.ChipList.Add(chipTmp);

                    //初始化多模式参数
                    Modes.Add(new ModeModel() { Index = 0, ModeName = "Mode1" });
                    chipTmp.ModeName = Modes[0].ModeName;//初始化模式名称
                    ((FrequencyMVVM)chipTmp.MainWindow.DataContext).LoadFrenquency(chipTmp, transferState);
                    chipCommons.Add(chipTmp);

                    // For example, if PreciseGrayscalesList has entries and
                    // MutiModeCalibrationInfo is null, a new MutiModeCalibrationInfo is created
                    // with one entry for Mode1 holding that list.
                    if (receiverCardTmp.PreciseGrayscalesList != null && receiverCardTmp.PreciseGrayscalesList.Count > 0
                        && (receiverCardTmp.MutiModeCalibrationInfo == null || !(receiverCardTmp.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Count > 0)))
                    {
                        receiverCardTmp.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
                        receiverCardTmp.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(new OneMutiModePreciseGrayscaleCoef()
                        {
                            ModeName = Modes[0].ModeName,
                            PreciseGrayscaleCoefsList = receiverCardTmp.PreciseGrayscalesList
                        });
                    }
                    // When no per-mode overdrive data exists, one entry for Mode1 with a new
                    // BrightnessOverDive is created.
                    if (receiverCardTmp.MutiModeBrightnessOverDive == null || !(receiverCardTmp.MutiModeBrightnessOverDive.BrightnessOverDiveList.Count > 0))
                    {
                        receiverCardTmp.MutiModeBrightnessOverDive = new MutiModeBrightnessOverDive();
                        receiverCardTmp.MutiModeBrightnessOverDive.BrightnessOverDiveList.Add(new OneMutiModeBrightnessOverDive()
                        {
                            ModeName = Modes[0].ModeName,
                            BrightnessOverDive = new BrightnessOverDive()
                        });
                    }

                    //如果ChipList存在那么就直接读取相关的参数
                }
                else
                {
                    // Otherwise each stored ChipList entry is rebuilt from its ToString text. Its
                    // name is taken from the card's Modes at the same position.
                    for (int ii = 0; ii < receiverCardTmp.ChipList?.Count; ii++)
                    {
                        IChipCommon chipTmp = ChipFactoryHelper.GetChipByJson(receiverCardTmp.ChipList[ii].ToString(), receiverCardTmp.ConstData.CabinetConstructionInfo.ModuleDriverChipType, receiverCardTmp.ConstData.CabinetConstructionInfo.ModuleDecodeChipType.ToString());
                        // Entries that cannot be rebuilt are skipped. Index is taken from
                        // Modes.Count, so Modes and chipCommons stay aligned with each other.
                        if (chipTmp == null) { continue; }
                        // The stored entry is replaced in place by the rebuilt chip object.
                        receiverCardTmp.ChipList[ii] = chipTmp;
                        Modes.Add(new ModeModel() { Index = Modes.Count, ModeName = receiverCardTmp.Modes[ii] });
                        chipTmp.ModeName = Modes[Modes.Count - 1].ModeName;//初始化模式名称
                        ((FrequencyMVVM)chipTmp.MainWindow.DataContext).LoadFrenquency(chipTmp, transferState);

                        chipCommons.Add(chipTmp);
                    }
                }

                //更新UI
                RaisePropertyChanged("Modes");


                if (chipCommons.Count > 0)
                {
                    // Restores the saved selection; SelectChipModelIndex must be below
                    // Modes.Count.
                    SelectMode = Modes[receiverCardTmp.SelectChipModelIndex];//设置选中Mode
                }

                // Per-mode coefficients and overdrive data are matched by mode name, not by
                // position.
                for (int i = 0; i < chipCommons.Count; i++)
                {
                    var chip2 = chipCommons[i];
                    //读取多灰阶LCT大圆小圆分幅对应的参数
                    if (receiverCardTmp.MutiModeCalibrationInfo != null &&
                        receiverCardTmp.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList != null)
                    {
                        // A mode with no matching coefficient entry gets an empty list.
                        var oneData = receiverCardTmp.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Find(item => (item.ModeName == Modes[i].ModeName));
                        ((FrequencyMVVM)chip2.MainWindow.DataContext).GrayscaleCoefList = oneData?.PreciseGrayscaleCoefsList ?? new List<PreciseGrayscaleCoef>();
                    }

                    //读取过曝亮度相关参数
                    if (receiverCardTmp.MutiModeBrightnessOverDive != null &&
                        receiverCardTmp.MutiModeBrightnessOverDive.BrightnessOverDiveList != null)
                    {
                        var brightnessOverDiveTmp = receiverCardTmp.MutiModeBrightnessOverDive.BrightnessOverDiveList.Find(item => (item.ModeName == Modes[i].ModeName));
                        var brightnessOverDive = brightnessOverDiveTmp?.BrightnessOverDive;
                        // A mode with no matching overdrive entry keeps the values its view model
                        // already has.
                        if (brightnessOverDive != null)
                        {
                            ((FrequencyMVVM)chip2.MainWindow.DataContext).IsBrightnessOverDive = brightnessOverDive.IsBrightnessOverDive;
                            ((FrequencyMVVM)chip2.MainWindow.DataContext).BrightnessPre = brightnessOverDive.BrightnessPre;
                            ((FrequencyMVVM)chip2.MainWindow.DataContext).BrightnessAfter = brightnessOverDive.BrightnessAfter;
                            ((FrequencyMVVM)chip2.MainWindow.DataContext).BrightnessCur = brightnessOverDive.BrightnessCur;
                        }
                    }

                    ((UC_FrequencyContent)chip2.MainWindow).UpdateHeaderText(chipName);


                }




            }
            else if (transferState == global::ChipCommon.Enums.TransferState.Save)
            {
                // Save needs a selected chip and returns false without one.
                if (SelectChipCommon == null)
                {
                    return false;
                }
                SelectChipCommon.InitParam(transferState);


                // The card's Modes array is rewritten from the current names, in list order.
                CommonConstValue.Instance.ReceiverCardInstance.Modes = Modes.Select(a => a.ModeName).ToArray();
                // The decode chip at SelectIndex is cast to IDecodeChipCommon; this needs an entry
                // at that index.
                if (SelectChipCommon.CodeChipList?.Count > 0)
                {
                    (SelectChipCommon.CodeChipList[SelectChipCommon.SelectIndex] as IDecodeChipCommon).InitParam(transferState);
                }

                List<OneMutiModePreciseGrayscaleCoef> grayscaleCoefLists = new List<OneMutiModePreciseGrayscaleCoef>();
                List<OneMutiModeBrightnessOverDive> mutiModeBrightnessOverDiveLists = new List<OneMutiModeBrightnessOverDive>();
                // Builds fresh coefficient and overdrive lists from every mode's view model. These
                // lists replace the card's stored ones wholesale.
                for (int i = 0; i < chipCommons.Count; i++)
                {
                    var chip2 = chipCommons[i];
                    //获取每个窗口配置的多灰阶LCT大圆小圆分幅对应的参数
                    var grayscaleCoefs = ((FrequencyMVVM)chip2.MainWindow.DataContext).GetAllGrayFrequencyScaleCoefList();
                    OneMutiModePreciseGrayscaleCoef oneData = new OneMutiModePreciseGrayscaleCoef();
                    oneData.ModeName = Modes[i].ModeName;
                    oneData.PreciseGrayscaleCoefsList = grayscaleCoefs;
                    grayscaleCoefLists.Add(oneData);

                    //保存每个模式对应的过曝亮度相关内容。
                    mutiModeBrightnessOverDiveLists.Add(new OneMutiModeBrightnessOverDive()
                    {
                        ModeName = Modes[i].ModeName,
                        BrightnessOverDive = new BrightnessOverDive()
                        {
                            IsBrightnessOverDive = ((FrequencyMVVM)chip2.MainWindow.DataContext).IsBrightnessOverDive,
                            BrightnessPre = ((FrequencyMVVM)chip2.MainWindow.DataContext).BrightnessPre,
                            BrightnessAfter = ((FrequencyMVVM)chip2.MainWindow.DataContext).BrightnessAfter,
                            BrightnessCur = ((FrequencyMVVM)chip2.MainWindow.DataContext).BrightnessCur
                        }
                    });
                }

                if (CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo == null)
                {
                    CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
                }
                CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = grayscaleCoefLists;
                // The frequency version and IsVsFreqMode for the whole card are taken from the
                // selected chip's plugin only.
                CommonConstValue.Instance.ReceiverCardInstance.FreqVersion = SelectChipCommon.ChipPlugin.VsFreqVersion; //保存当前模式的频率版本
                if (CommonConstValue.Instance.ReceiverCardInstance.MutiModeBrightnessOverDive == null)
                {
                    CommonConstValue.Instance.ReceiverCardInstance.MutiModeBrightnessOverDive = new MutiModeBrightnessOverDive();
                }
                CommonConstValue.Instance.ReceiverCardInstance.MutiModeBrightnessOverDive.BrightnessOverDiveList = mutiModeBrightnessOverDiveLists;

                CommonConstValue.Instance.ReceiverCardInstance.IsVsFreqMode = SelectChipCommon.ChipPlugin.IsSupportFrequency;
            }
            else if (transferState == global::ChipCommon.Enums.TransferState.Words)
            {
                // Words pushes parameters for the selected chip only and does nothing when none is
                // selected.
                SelectChipCommon?.InitParam(transferState);
            }

            if (chipCommons == null || !(chipCommons.Count > 0))
            {
                foreach (IChipCommon item in chipCommons)
                {
                    ((FrequencyMVVM)item.MainWindow.DataContext).IsSupportFrequency = false;
                }
            }
            // A chip counts as supporting correction only when it has a plugin whose VsFreqVersion
            // is neither None nor UnSupport.
            foreach (var item in chipCommons)
            {
                if (item.ChipPlugin == null || item.ChipPlugin.VsFreqVersion == FreVerionEnum.None || item.ChipPlugin.VsFreqVersion == FreVerionEnum.UnSupport)
                {
                    ((FrequencyMVVM)item.MainWindow.DataContext).IsSupportFrequency = false;    //当前芯片不支持矫正
                    continue;
                }
                ((FrequencyMVVM)item.MainWindow.DataContext).IsSupportFrequency = true;
            }



            return true;
        }

        // 判断模式名是否一样
        private bool CheckModeNameIsSame(ModeModel mode)
        {
            // Returns true when another mode already has exactly this name. With Mode1 and Mode2
            // and Mode2 selected, "Mode1" gives true and "Mode2" gives false.
            var ls = new List<ModeModel>()
            {
                selectMode
            };
            // Leaves the selected mode out, so a rename can keep its own name.
            var exceptOld = Modes.Except(ls);
            int idx = exceptOld.ToList().FindIndex(item => item.ModeName == mode.ModeName);
            if (idx < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion Interface
    }
}
