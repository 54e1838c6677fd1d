/*
 * A view model for a driver chip's extended settings. When a bound property changes, it keeps the
 * value in a backing field and packs it into a UCPropertyNotifyModel. That model names a register
 * index, a channel (R, G, B, All or Misc) and a bit range given from high bit to low bit. The list
 * goes to the UCPropertyNotify callback, and then PropertyChanged is raised for the UI. The
 * constructor reads chip constants from the shared CommonConstValue singleton, builds the
 * localized option lists and subscribes to language switches, which rebuild those lists but keep
 * the selected keys. Red, green and blue gains can mirror each other when a sync flag is on, and
 * their equality guards stop the mirroring from looping; gain display strings are recomputed
 * whenever a gain or its reference value changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipCommonData;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.XxController;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class UC_DP3370S_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
    {
        #region 字段
        /// <summary>
        /// Read from the singleton once, when the view model is built, so if the singleton's
        /// receiver card is replaced later this field still holds the earlier object.
        /// </summary>
        protected ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
        /// <summary>
        /// The constructor reads every chip constant from this object; when it is null the
        /// constructor stops at once and all derived settings keep their defaults.
        /// </summary>
        protected readonly ArrayOfDPChipsSetting.DPChipsSetting _chipSetting = CommonConstValue.Instance.DPChipsSetting;
        private List<ProtocalLibComomon.IPackage> listPackage = null;
		/// <summary>
		/// The driver type of the first module in the cabinet, set only in the constructor; a value
		/// of 1 forces K_CHIP_ID to 1.
		/// </summary>
		private readonly int _driverTypePro;

        private bool _failureLEDEliminationEn;
        private ushort _rCurrentGain;
        private ushort _gCurrentGain;
        private ushort _bCurrentGain;
        private CurrentGainStepInfo _currentGainStepInfo;

        private byte _rResistorGain;
        private byte _gResistorGain;
        private byte _bResistorGain;
        private bool _resistorSynAdjustEnable;
        private CurrentGainStepInfo _resisorGainStepInfo;

        private byte _rCurrentGainErr;
        private byte _gCurrentGainErr;
        private byte _bCurrentGainErr;

        private int _iref;
        private int _ireferr;
        private int _reg0x14;
        private int _reg0x0E;

        #region 各个通道固件批注电压与信息.
        private string _selectedRKneeVoltageInfo;
        private string _selectedGKneeVoltageInfo;
        private string _selectedBKneeVoltageInfo;
        #endregion

        private int _kCorner;//拐点
        private int _rConstantCurrentOutputInflectionPointGrade;//恒流输出拐点等级
        private int _gConstantCurrentOutputInflectionPointGrade;
        private int _bConstantCurrentOutputInflectionPointGrade;
        private string _rCurOutputRange;
        private string _gCurOutputRange;
        private string _bCurOutputRange;
        private ObservableCollection<KeyAndValue> _constantCurrentOutputInflectionPointGradeItemSource = new ObservableCollection<KeyAndValue>();

        private int _rLowGreyPittingOptimization;//小灰阶刷新优化
        private int _gLowGreyPittingOptimization;
        private int _bLowGreyPittingOptimization;

        private bool _gammaSmoothnessLowSync;//低浓度调平同步;
        private int _reg0x17R;
        private int _reg0x17G;
        private int _reg0x17B;

        private int _stepR;
        private int _stepG;
        private int _stepB;

        private int _maxRegSetR;
        private int _maxRegSetG;
        private int _maxRegSetB;

        private byte _rGammaSmoothingLevelToGrayLevelJumpingOptimization;
        private byte _gGammaSmoothingLevelToGrayLevelJumpingOptimization;
        private byte _bGammaSmoothingLevelToGrayLevelJumpingOptimization;
        private byte _rGammaSmoothingLevelLow;
        private byte _gGammaSmoothingLevelLow;
        private byte _bGammaSmoothingLevelLow;
        private bool _gammaSmoothEnableR;
        private bool _gammaSmoothEnableG;
        private bool _gammaSmoothEnableB;

        private int _rShadowEliminationMoment = 0;//拖影消除时刻
        private int _gShadowEliminationMoment = 0;
        private int _bShadowEliminationMoment = 0;
        private int _rShadowEliminationTime = 4;//拖影消除时间
        private int _gShadowEliminationTime = 4;
        private int _bShadowEliminationTime = 4;
        private int _rShadowEliminationLevel;
        private int _gShadowEliminationLevel;
        private int _bShadowEliminationLevel;
        private bool _rShadowEliminationLevelEnable;
        private bool _gShadowEliminationLevelEnable;
        private bool _bShadowEliminationLevelEnable;

        private bool _couplingOptimizationEnableR;//耦合优化
        private bool _couplingOptimizationEnableG;
        private bool _couplingOptimizationEnableB;

        private int _couplingEnhanceModeR;//耦合增强模式
        private int _couplingEnhanceModeG;
        private int _couplingEnhanceModeB;

        private int _couplingModeR;//耦合模式
        private int _couplingModeG;
        private int _couplingModeB;
        private ObservableCollection<KeyAndValue> _couplingModes = new ObservableCollection<KeyAndValue>();//耦合模式

        private int _couplingOptimizationGradeR;//耦合优化等级
        private int _couplingOptimizationGradeG;
        private int _couplingOptimizationGradeB;
        private bool _couplingOptimizationGradeEnableR;
        private bool _couplingOptimizationGradeEnableG;
        private bool _couplingOptimizationGradeEnableB;

        private int _couplingCoefficientR;//耦合系数
        private int _couplingCoefficientG;
        private int _couplingCoefficientB;

        private int _coupledOptimization1R;//耦合优化1
        private int _coupledOptimization1G;
        private int _coupledOptimization1B;
        private bool _coupledOptimization1EnableR;
        private bool _coupledOptimization1EnableG;
        private bool _coupledOptimization1EnableB;

        private int _coupledOptimization2R;//耦合优化2
        private int _coupledOptimization2G;
        private int _coupledOptimization2B;
        private bool _coupledOptimization2EnableR;
        private bool _coupledOptimization2EnableG;
        private bool _coupledOptimization2EnableB;
        /// <summary>
        /// When this is 1, the constructor makes the second coupled-optimization group visible.
        /// </summary>
        private int _K_PRECHA;//是否显示耦合优化
        private bool _coupledOptimization2Visibility;

        #region 是否有外置电阻
        private bool _isExternalResistorEnable;
        private int _isExternalResistor;
        /// <summary>
        /// These two entries are only a starting list. The constructor clears it and refills it
        /// with localized names, so they stay only when the chip settings are null and the
        /// constructor returns early.
        /// </summary>
        private ObservableCollection<KeyAndValue> _isExternalResistor_ItemSource = new ObservableCollection<KeyAndValue>()
        {
            new KeyAndValue() { Key = 0, DispalyName = "有外置电阻" },
            new KeyAndValue() { Key = 1, DispalyName = "无外置电阻" }
        };
        private KeyAndValue _isExternalResistorItem;
        private string _rCurOutput;
        private string _gCurOutput;
        private string _bCurOutput;
        private float _rResistance = 5;
        private float _gResistance = 10;
        private float _bResistance = 15;
        private bool _isExternalResistorSupported;
        /// <summary>
        /// The constructor sets IsExternalResistorSupported to true only when this constant is 1.
        /// </summary>
        private int _k_ir;
        #endregion

        #region 低灰增强显示
        private bool _lowGrayDisplayEnhanceR;
        private bool _lowGrayDisplayEnhanceG;
        private bool _lowGrayDisplayEnhanceB;
        private int _grayLevelR;
        private int _grayLevelG;
        private int _grayLevelB;

        private int _grayLevelR1;
        private int _grayLevelR2;
        private int _grayLevelR3;
        private int _grayLevelR4;

        private int _grayLevelG1;
        private int _grayLevelG2;
        private int _grayLevelG3;
        private int _grayLevelG4;

        private int _grayLevelB1;
        private int _grayLevelB2;
        private int _grayLevelB3;
        private int _grayLevelB4;
        private int _maxGrayLevel;
        #endregion

        #region 黑屏节能
        private bool _blackScreenEnergySavingEnable;
        private bool _blackScreenEnergySavingContraryEnable;

        private ObservableCollection<KeyAndValue> _blackScreenEnergySaving_ItemSource = new ObservableCollection<KeyAndValue>();
        private int _blackScreenEnergySaving;
        private KeyAndValue _BlackScreenEnergySavingItem;
        private byte _rBlackScreenPowerOptimization;
        private byte _gBlackScreenPowerOptimization;
        private byte _bBlackScreenPowerOptimization;
        #endregion

        #region 色温补偿
        //色温补偿
        private bool _colorTemperatureEnable;
        private int _kColor;
        private int _grayLevel1RedCompensation;
        private int _grayLevel1GreenCompensation;
        private int _grayLevel1BlueCompensation;
        private int _grayLevel2RedCompensation;
        private int _grayLevel2GreenCompensation;
        private int _grayLevel2BlueCompensation;
        private int _grayLevel3RedCompensation;
        private int _grayLevel3GreenCompensation;
        private int _grayLevel3BlueCompensation;
        private int _grayLevel4RedCompensation;
        private int _grayLevel4GreenCompensation;
        private int _grayLevel4BlueCompensation;
        private int _grayLevel5RedCompensation;
        private int _grayLevel5GreenCompensation;
        private int _grayLevel5BlueCompensation;
        private int _grayLevel6RedCompensation;
        private int _grayLevel6GreenCompensation;
        private int _grayLevel6BlueCompensation;
        private int _grayLevel7RedCompensation;
        private int _grayLevel7GreenCompensation;
        private int _grayLevel7BlueCompensation;
        private int _grayLevel8RedCompensation;
        private int _grayLevel8GreenCompensation;
        private int _grayLevel8BlueCompensation;
        private byte _rColorTemperatureCoefficientMode;
        private byte _gColorTemperatureCoefficientMode;
        private byte _bColorTemperatureCoefficientMode;
        #endregion

        #region 开通速度
        private int _rChannelOpenSpeed = 0;
        private int _gChannelOpenSpeed = 0;
        private int _bChannelOpenSpeed = 0;
        private int _rChannelOpenSpeedEnhanced = 1;
        private int _gChannelOpenSpeedEnhanced = 1;
        private int _bChannelOpenSpeedEnhanced = 1;
        #endregion

        /// <summary>
        /// Display strings from UpdateGainRG: the gains strings come from each channel's current
        /// gain and Iref, and the gainserr strings come from each gain error and Ireferr.
        /// </summary>
        private string gainsR, gainsG, gainsB;
        private string gainserrR, gainserrG, gainserrB;

        private GainInfo _gainInfo;
        #endregion 字段

        private bool _synAdjustEnable;
        private string _rCurrentGainPercent;
        private string _gCurrentGainPercent;
        private string _bCurrentGainPercent;

        private RelayCommand _btnSettingConfig;
        private RelayCommand _checkSettingConfig;
        private RelayCommand _btnSettingDefault;

        private Visibility _colorTemperatureAdjustmentVisibility = Visibility.Collapsed;//外置电阻色温调节可见性界面


		#region DLL Function

		/// <summary>
		/// A native gain-register calculation. REG08 and REG0F are passed by reference so the
		/// native code can write results back. CHIP_NAME is marshalled as a null-terminated ANSI
		/// string, and Cdecl must match the way the library exports the function.
		/// </summary>
		[DllImport("excel_dll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "IGAIN_REG_CALCULATION")]
		internal static extern int IGAIN_REG_CALCULATION(ref int REG08, ref int REG0F, [MarshalAs(UnmanagedType.LPStr)] string CHIP_NAME, double ISET, int CORNER);


		#endregion

        /// <summary>
        /// 修改参数，进行实时发送时使用(重要)
        /// </summary>
        public List<RegisterModel> ListTransfer { get; set; }

        public List<Register> RegisterList { get; set; }

        #region IUCPropertyNotify Members

        /// <summary>
        /// Left out of Newtonsoft.Json serialization so that saving the view model does not try to
        /// write the callback delegate.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Action<List<UCPropertyNotifyModel>> UCPropertyNotify { get; set; }

        #endregion

        #region Construct
        /// <summary>
        /// Initializes a new instance of the UC_DP3370S_ExtendViewModel class.
        /// </summary>
        public UC_DP3370S_ExtendViewModel()
        {
			// With no chip settings nothing after this runs: the option lists keep their field
			// initializers, no language handler is attached and _driverTypePro stays 0.
			if (_chipSetting == null)
                return;           

            K_ADD = _chipSetting.K_ADD;
            K_STEP = _chipSetting.K_STEP;
            // Stored one lower than the configured value, so a configured 8 is kept as 7.
            K_MAXDISSHD = _chipSetting.K_MAXDISSHD - 1;
            K_PRECHA = _chipSetting.K_PRECHA;
            KColor = _chipSetting.K_COLOR;
            K_CORNER = _chipSetting.K_CORNER;

            IsExternalResistor = 0;/*默认是0:有外置电阻*/
            K_IR = _chipSetting.K_IR;
            // Both flags test for exactly 1, so any other constant, such as 0 or 2, turns the
            // feature off.
            IsExternalResistorSupported = K_IR == 1;
            CoupledOptimization2Visibility = K_PRECHA == 1;
            K_CHIP_ID = _chipSetting.K_CHIP_ID;

            // The step-info objects for current gain and resistor gain are made once here by their
            // factory methods and are not rebuilt on a language switch.
            GainStepInfo = CreateDefineCurrentGainStepInfo();
            ResistorGainStepInfo = CreateDefineCurrentGainStepInfo2();

            #region 黑屏节能
            // The options are keyed 0 to 2, and the selection below is found by key, not by
            // position.
            BlackScreenEnergySaving_ItemSource.Clear();
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() { Key = 0, Value = "EffectFirst", DispalyName = LangStrResource.ModeBase.GetLangStrEx("效果优先", "chip_EffectFirst") });
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() { Key = 1, Value = "BlackEnergySaving", DispalyName = LangStrResource.ModeBase.GetLangStrEx("黑屏节能", "chip_BlackScreen1") });
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() { Key = 2, Value = "LowPowerPriority", DispalyName = LangStrResource.ModeBase.GetLangStrEx("低功耗优先", "chip_LowPower") });

            // The backing field is set directly and the change is raised by hand, so the selected
            // item's property setter does not run while the object is built; key 0 is the default.
            _BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(x => x.Key == 0);
            RaisePropertyChanged("BlackScreenEnergySavingItem");

            // Both of these lists are rebuilt again on every language switch.
            InitConstantCurrentGrade();
            InitCouplingModes();

            #endregion

            #region 是否有外置电阻
            IsExternalResistor_ItemSource.Clear();
            IsExternalResistor_ItemSource.Add(new KeyAndValue() { Key = 0, Value = "ExternalResistor", DispalyName = LangStrResource.ModeBase.GetLangStrEx("有外置电阻", "chip_ExternalResistor") });
            IsExternalResistor_ItemSource.Add(new KeyAndValue() { Key = 1, Value = "NoExternalResistor", DispalyName = LangStrResource.ModeBase.GetLangStrEx("无外置电阻", "chip_NoExternalResistor") });

            _isExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(e => e.Key == 0);
            RaisePropertyChanged("IsExternalResistorItem");
            #endregion

            // A static shared event; while subscribed, it holds a reference to this instance.
            Common.Params.ConstValue.SwitchLanguage += UpdateSwitchLanguage;
            // Only the first module is read, so an empty ModuleInfos makes this indexing throw.
            _driverTypePro = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro;
            // Driver type 1 overrides the chip ID that came from the settings.
            if (_driverTypePro == 1)
                K_CHIP_ID = 1;

        }
        #endregion Construct      

        /// <summary>
        /// Runs on a language switch. It rebuilds each localized option list and reselects the
        /// entry with the same key as before, so the user's choice survives the new display names.
        /// </summary>
        private void UpdateSwitchLanguage()
        {
            #region 选择内置电阻时，加载倍数如果为设置文件默认倍数将不下发到控制卡，此行为会影响加载不同语言改变值的UI，
            //将此值设置为False防止加载后下发。
            var value = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
            // The flag is shared, so it must be put back afterwards; leaving it false would keep
            // suppressing real-time sends for later edits too.
            CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
            InitConstantCurrentGrade();
            InitCouplingModes();
            CommonConstValue.Instance.IsDriverChipParamsSendRealTime = value;
            #endregion
            // The current selection is captured before Clear, and the new item with the same Key
            // is selected afterwards; for example, a previous Key 2 selects the rebuilt low-power
            // entry.
            var temp = BlackScreenEnergySavingItem;
            BlackScreenEnergySaving_ItemSource.Clear();
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() { Key = 0, Value = "EffectFirst", DispalyName = LangStrResource.ModeBase.GetLangStrEx("效果优先", "chip_EffectFirst") });
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() { Key = 1, Value = "BlackEnergySaving", DispalyName = LangStrResource.ModeBase.GetLangStrEx("黑屏节能", "chip_BlackScreen1") });
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() { Key = 2, Value = "LowPowerPriority", DispalyName = LangStrResource.ModeBase.GetLangStrEx("低功耗优先", "chip_LowPower") });
            _BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(x => x.Key == temp.Key);
            RaisePropertyChanged("BlackScreenEnergySavingItem");

            // The same capture-and-reselect-by-key step, applied to the external resistor list.
            var extItem = IsExternalResistorItem;
            IsExternalResistor_ItemSource.Clear();
            IsExternalResistor_ItemSource.Add(new KeyAndValue() { Key = 0, Value = "ExternalResistor", DispalyName = LangStrResource.ModeBase.GetLangStrEx("有外置电阻", "chip_ExternalResistor") });
            IsExternalResistor_ItemSource.Add(new KeyAndValue() { Key = 1, Value = "NoExternalResistor", DispalyName = LangStrResource.ModeBase.GetLangStrEx("无外置电阻", "chip_NoExternalResistor") });

            _isExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(e => e.Key == extItem.Key);
            RaisePropertyChanged("IsExternalResistorItem");
        }

        /// <summary>
        /// 按逐个值发送的更新
        /// </summary>
        private void UpdateAdvanceUIValue(int index, RGBType type, int highBit, int lowBit, int value)
        {
            // Wraps a single register field update. highBit and lowBit become StartBitIndex and
            // EndBitIndex, so a range such as (7, 0) covers a whole byte.
            List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();
            list.Add(new UCPropertyNotifyModel()
            {
                Index = index,
                RGBType = type,
                StartBitIndex = highBit,
                EndBitIndex = lowBit,
                Value = value
            });

            // With no subscriber the value is only kept here and nothing is sent.
            UCPropertyNotify?.Invoke(list);
        }


        /// <summary>
        /// 失效LED消隐
        /// </summary>
        public bool FailureLEDEliminationEn
        {
            get { return _failureLEDEliminationEn; }
            set
            {
                // The equality guard skips both the register write and the change notification
                // when the value has not changed.
                if (value == _failureLEDEliminationEn)
                    return;
                _failureLEDEliminationEn = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel()
                    {
                        // A single-bit field: bit 1 of register index 10, for all channels,
                        // written as 1 or 0.
                        Index = 10,
                        RGBType = RGBType.All,
                        StartBitIndex = 1,
                        EndBitIndex = 1,
                        Value = value ? 1 : 0
                    }
                };
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged("FailureLEDEliminationEn");
            }
        }

        /// <summary>
        /// 输出电流倍数（红）
        /// </summary>
        public ushort RCurrentGain
        {
            get
            {
                return this._rCurrentGain;
            }
            set
            {
                // This guard ends the sync chain. Example with sync on, all gains at 3, and R set
                // to 5. R stores 5, sends, and sets G to 5. G sends, sets R (equal, so it returns)
                // and sets B to 5. B sends, and its own sync calls return at once. Back in R,
                // setting B returns too, so each channel is sent exactly once.
                if (value == _rCurrentGain)
                    return;
                _rCurrentGain = value;
                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // Red channel, register index 6, bits 7..0; the UI value is converted by
                // UICurrentValueToRegValue before it is sent.
                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 6,
                    RGBType = RGBType.R,
                    StartBitIndex = 7,
                    EndBitIndex = 0,
                    Value = UICurrentValueToRegValue(value)
                });

                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged("RCurrentGain");

                // Mirroring comes after this channel's own send, so the other two channels update
                // through their own setters and send their own register writes.
                if (this._synAdjustEnable)
                {
                    GCurrentGain = value;
                    BCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// 输出电流倍数（绿）
        /// </summary>
        public ushort GCurrentGain
        {
            get
            {
                return this._gCurrentGain;
            }
            set
            {
                // Same layout as red (index 6, bits 7..0) on the green channel; it mirrors to red
                // and blue when sync is on.
                if (value == _gCurrentGain)
                    return;
                _gCurrentGain = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 6,
                    RGBType = RGBType.G,
                    StartBitIndex = 7,
                    EndBitIndex = 0,
                    Value = UICurrentValueToRegValue(value)
                });

                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged("GCurrentGain");

                if (this._synAdjustEnable)
                {
                    RCurrentGain = value;
                    BCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// 输出电流倍数（蓝）
        /// </summary>
        public ushort BCurrentGain
        {
            get
            {
                return this._bCurrentGain;
            }
            set
            {
                // Same layout on the blue channel; the guard also ends the chain when blue starts
                // the sync.
                if (value == _bCurrentGain)
                    return;
                _bCurrentGain = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 6,
                    RGBType = RGBType.B,
                    StartBitIndex = 7,
                    EndBitIndex = 0,
                    Value = UICurrentValueToRegValue(value)
                });

                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged("BCurrentGain");

                if (_synAdjustEnable)
                {
                    RCurrentGain = value;
                    GCurrentGain = value;
                }
            }
        }

        public CurrentGainStepInfo GainStepInfo
        {
            get
            {
                return this._currentGainStepInfo;
            }
            set
            {
                // There is no equality check, so assigning the same object again still raises the
                // notification.
                _currentGainStepInfo = value;
                RaisePropertyChanged("GainStepInfo");
            }
        }

        /// <summary>
        /// 输出电阻倍数（红）
        /// </summary>
        public byte RResistorGain
        {
            get { return _rResistorGain; }
            set
            {
                // Resistor gains use a separate register index for each channel (7 red, 8 green, 9
                // blue) with RGBType.Misc, not one shared index with a channel type.
                if (value == _rResistorGain)
                    return;
                _rResistorGain = value;
                UpdateAdvanceUIValue(7, RGBType.Misc, 7, 0, value);
                RaisePropertyChanged("RResistorGain");

                // Saving runs on every real change, including changes made by mirroring, so with
                // sync on each channel is saved once.
                SaveResistanceRed();

                // The equality guard at the top of each resistor setter ends this chain, just as
                // it does for the current gains.
                if (_resistorSynAdjustEnable)
                {
                    GResistorGain = value;
                    BResistorGain = value;
                }

            }
        }

        /// <summary>
        /// 输出电阻倍数（绿）
        /// </summary>
        public byte GResistorGain
        {
            get { return _gResistorGain; }
            set
            {
                if (value == _gResistorGain)
                    return;
                _gResistorGain = value;
                UpdateAdvanceUIValue(8, RGBType.Misc, 7, 0, value);
                RaisePropertyChanged("GResistorGain");

                SaveResistanceGreen();

                if (_resistorSynAdjustEnable)
                {
                    RResistorGain = value;
                    BResistorGain = value;
                }
            }
        }

        /// <summary>
        /// 输出电阻倍数（蓝）
        /// </summary>
        public byte BResistorGain
        {
            get { return _bResistorGain; }
            set
            {
                if (value == _bResistorGain)
                    return;
                _bResistorGain = value;
                UpdateAdvanceUIValue(9, RGBType.Misc, 7, 0, value);
                RaisePropertyChanged("BResistorGain");

                SaveResistanceBlue();

                if (_resistorSynAdjustEnable)
                {
                    RResistorGain = value;
                    GResistorGain = value;
                }
            }
        }

        /// <summary>
        /// 输出电阻倍数 - 同步开关
        /// </summary>
        public bool ResistorSynAdjustEnable
        {
            get { return _resistorSynAdjustEnable; }
            set
            {
                // There is no equality guard, so every assignment re-sends bit 13 of index 7 even
                // when the value has not changed.
                _resistorSynAdjustEnable = value;
                UpdateAdvanceUIValue(7, RGBType.Misc, 13, 13, value ? 1 : 0);
                RaisePropertyChanged("ResistorSynAdjustEnable");
            }
        }

        public CurrentGainStepInfo ResistorGainStepInfo
        {
            get
            {
                return this._resisorGainStepInfo;
            }
            set
            {
                _resisorGainStepInfo = value;
                RaisePropertyChanged("ResistorGainStepInfo");
            }
        }

        /// <summary>
        /// 输出电流倍数误差（红）
        /// </summary>
        public byte RCurrentGainErr
        {
            get
            {
                return this._rCurrentGainErr;
            }
            set
            {
                // Gain errors go to indices 2, 3 and 4 (red, green, blue) as a 7-bit field, bits
                // 6..0, which holds 0 to 127.
                if (value == _rCurrentGainErr)
                    return;
                _rCurrentGainErr = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 2,
                    RGBType = RGBType.Misc,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });

                UCPropertyNotify?.Invoke(list);

                // The error string depends on both this error and Ireferr; the byte cast keeps
                // only the low 8 bits of Ireferr.
                this.GainserrR = UpdateGainRG(value, (byte)this.Ireferr);

                RaisePropertyChanged("RCurrentGainErr");
            }
        }

        /// <summary>
        /// 输出电流倍数误差（绿）
        /// </summary>
        public byte GCurrentGainErr
        {
            get
            {
                return this._gCurrentGainErr;
            }
            set
            {
                if (value == _gCurrentGainErr)
                    return;
                _gCurrentGainErr = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 3,
                    RGBType = RGBType.Misc,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });

                UCPropertyNotify?.Invoke(list);

                this.GainserrG = UpdateGainRG(value, (byte)this.Ireferr);

                RaisePropertyChanged("GCurrentGainErr");
            }
        }

        /// <summary>
        /// 输出电流倍数误差（蓝）
        /// </summary>
        public byte BCurrentGainErr
        {
            get
            {
                return this._bCurrentGainErr;
            }
            set
            {
                if (value == _bCurrentGainErr)
                    return;
                _bCurrentGainErr = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 4,
                    RGBType = RGBType.Misc,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });

                UCPropertyNotify?.Invoke(list);
                this.GainserrB = UpdateGainRG(value, (byte)this.Ireferr);

                RaisePropertyChanged("BCurrentGainErr");
            }
        }

        public int Iref
        {
            get
            {
                return this._iref;
            }
            set
            {
                // A 6-bit field, bits 14..9 of index 5 (0 to 63), shared by all channels.
                if (value == _iref)
                    return;
                _iref = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 5,
                    RGBType = RGBType.All,
                    StartBitIndex = 14,
                    EndBitIndex = 9,
                    Value = value
                });

                UCPropertyNotify?.Invoke(list);

                // A new Iref changes all three gain display strings, so each is recomputed from
                // its channel's current gain; the cast keeps only the low 8 bits of Iref.
                this.GainsR = UpdateGainRG(this.RCurrentGain, (byte)this.Iref);
                this.GainsG = UpdateGainRG(this.GCurrentGain, (byte)this.Iref);
                this.GainsB = UpdateGainRG(this.BCurrentGain, (byte)this.Iref);

                RaisePropertyChanged("Iref");

            }
        }
        public int Ireferr
        {
            get
            {
                return this._ireferr;
            }
            set
            {
                // Same index and bit range as Iref, told apart from it only by RGBType.Misc.
                if (value == _ireferr)
                    return;
                _ireferr = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 5,
                    RGBType = RGBType.Misc,
                    StartBitIndex = 14,
                    EndBitIndex = 9,
                    Value = value
                });

                UCPropertyNotify?.Invoke(list);
                // The new value is used directly because the field has just been set, and all
                // three error strings are refreshed.
                this.GainserrR = UpdateGainRG(this.RCurrentGainErr, (byte)value);
                this.GainserrG = UpdateGainRG(this.GCurrentGainErr, (byte)value);
                this.GainserrB = UpdateGainRG(this.BCurrentGainErr, (byte)value);
                RaisePropertyChanged("Ireferr");
            }
        }
        /// <summary>
        /// The chip ID from the settings, forced to 1 when the first module's driver type is 1;
        /// Reg0x14 and Reg0x0E are both derived from it.
        /// </summary>
        public int K_CHIP_ID { get; set; }
        public int Reg0x14
        {
            get
            {
                return _reg0x14;
            }
            set
            {
                // The incoming value is only compared and never stored; any change stores and
                // sends K_CHIP_ID >> 2. Example: K_CHIP_ID 6 gives 1, sent as bits 2..1 of index
                // 18. Assigning a value equal to that result returns without storing or sending.
                if (value == K_CHIP_ID >> 2)
                    return;
                _reg0x14 = K_CHIP_ID >> 2;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 18,
                    RGBType = RGBType.All,
                    StartBitIndex = 2,
                    EndBitIndex = 1,
                    Value = K_CHIP_ID >> 2
                });

                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged("Reg0x14");
            }
        }
        public int Reg0x0E
        {
            get
            {
                return _reg0x0E;
            }
            set
            {
                // Uses the low two bits of K_CHIP_ID instead. With K_CHIP_ID 6 the stored and sent
                // value is 2, written to bits 7..6 of index 12; together with Reg0x14 this splits
                // the chip ID across two registers.
                if (value == (K_CHIP_ID & 0b11))
                    return;
                _reg0x0E = K_CHIP_ID & 0b11;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                list.Add(new UCPropertyNotifyModel()
                {
                    Index = 12,
                    RGBType = RGBType.All,
                    StartBitIndex = 7,
                    EndBitIndex = 6,
                    Value = K_CHIP_ID & 0b11
                });

                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged("Reg0x0E");
            }
        }

        public ObservableCollection<KeyAndValue> ConstantCurrentOutputInflectionPointGrade_ItemSource
        {
            get
            {
                return _constantCurrentOutputInflectionPointGradeItemSource;
            }
            set
            {
                // Replacing the whole collection raises a notification so that bound lists switch
                // to the new instance.
                _constantCurrentOutputInflectionPointGradeItemSource = value;
                RaisePropertyChanged("ConstantCurrentOutputInflectionPointGrade_ItemSource");
            }
        }
    }
}
