/*
 * Exposes driver-chip tuning values as bindable properties for a WPF view and turns most changes
 * into register updates. A typical setter stores its value and calls UpdateAdvanceUIValue with a
 * register index, a colour channel and a high and low bit position. That method hands a one-item
 * list to the UCPropertyNotify callback, and then the property-changed event is raised. The
 * constructor pulls the chip setting and receiver card from the CommonConstValue singleton, copies
 * chip constants such as K_CORNER and K_CHIP_ID into properties, and then builds the option lists
 * that read them. When batch adjustment is on, setting one channel's gain copies it to the other
 * two, and equality guards keep that copying from looping.
 */
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Params;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipCommonData;
using Nova.DMLayer.Object.XxController;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using ProtocalLibComomon;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

using LangStrResource;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
    {
        /// <summary>
        /// Taken from the CommonConstValue singleton in the constructor; the finalizer sets it back
        /// to null.
        /// </summary>
        protected Nova.DMLayer.Object.ScanBoard.ReceiverCard _receiverCard;
        /// <summary>
        /// Chip constants are read from this object once, in the constructor. When the singleton
        /// holds null, the constructor returns right after assigning it, so no constants, step
        /// infos or option lists are set up.
        /// </summary>
        protected readonly Nova.DMLayer.Object.ArrayOfDPChipsSetting.DPChipsSetting _chipSetting;
        private bool _failureLEDEliminationEn;
        /// <summary>
        /// UI-side current gains per channel. The setters pass them through
        /// UICurrentValueToRegValue before they reach register 6, so the value kept here is not the
        /// value sent.
        /// </summary>
        private ushort _rCurrentGain;
        private ushort _gCurrentGain;
        private ushort _bCurrentGain;
        private CurrentGainStepInfo _currentGainStepInfo;
        /// <summary>
        /// Resistor gains are sent unconverted as bits 7..0 of registers 7, 8 and 9.
        /// </summary>
        private byte _rResistorGain;
        private byte _gResistorGain;
        private byte _bResistorGain;
        private bool _resistorSynAdjustEnable;
        private CurrentGainStepInfo _resisorGainStepInfo;
        /// <summary>
        /// Error-path current gains, sent raw as bits 7..0 of registers 2, 3 and 12.
        /// </summary>
        private byte _rCurrentGainErr;
        private byte _gCurrentGainErr;
        private byte _bCurrentGainErr;
        private CurrentGainStepInfo _gainStepInfoErr;
        private int _iref;
        private int _ireferr;
        /// <summary>
        /// Backing fields for Reg0x14 and Reg0x0E. Their setters only ever store values derived
        /// from K_CHIP_ID, never the value assigned to them.
        /// </summary>
        private int _reg0x14;
        private int _reg0x0E;
        private string _selectedRKneeVoltageInfo;
        private string _selectedGKneeVoltageInfo;
        private string _selectedBKneeVoltageInfo;
        private int _kCorner;
        private int _rConstantCurrentOutputInflectionPointGrade;
        private int _gConstantCurrentOutputInflectionPointGrade;
        private int _bConstantCurrentOutputInflectionPointGrade;
        private string _rCurOutputRange;
        private string _gCurOutputRange;
        private string _bCurOutputRange;
        private int _rLowGreyPittingOptimization;
        private int _gLowGreyPittingOptimization;
        private int _bLowGreyPittingOptimization;
        private bool _gammaSmoothnessLowSync;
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
        private int _rShadowEliminationLevel;
        private int _gShadowEliminationLevel;
        private int _bShadowEliminationLevel;
        private bool _rShadowEliminationLevelEnable;
        private bool _gShadowEliminationLevelEnable;
        private bool _bShadowEliminationLevelEnable;
        private bool _couplingOptimizationEnableR;
        private bool _couplingOptimizationEnableG;
        private bool _couplingOptimizationEnableB;
        private int _couplingEnhanceModeR;
        private int _couplingEnhanceModeG;
        private int _couplingEnhanceModeB;
        private int _couplingModeR;
        private int _couplingModeG;
        private int _couplingModeB;
        private int _couplingOptimizationGradeR;
        private int _couplingOptimizationGradeG;
        private int _couplingOptimizationGradeB;
        private bool _couplingOptimizationGradeEnableR;
        private bool _couplingOptimizationGradeEnableG;
        private bool _couplingOptimizationGradeEnableB;
        private int _couplingCoefficientR;
        private int _couplingCoefficientG;
        private int _couplingCoefficientB;
        private int _coupledOptimization1R;
        private int _coupledOptimization1G;
        private int _coupledOptimization1B;
        private bool _coupledOptimization1EnableR;
        private bool _coupledOptimization1EnableG;
        private bool _coupledOptimization1EnableB;
        private int _coupledOptimization2R;
        private int _coupledOptimization2G;
        private int _coupledOptimization2B;
        private bool _coupledOptimization2EnableR;
        private bool _coupledOptimization2EnableG;
        private bool _coupledOptimization2EnableB;
        private int _K_PRECHA;
        private bool _coupledOptimization2Visibility;
        private bool _isExternalResistorEnable;
        private int _isExternalResistor;
        private KeyAndValue _isExternalResistorItem;
        private string _rCurOutput;
        private string _gCurOutput;
        private string _bCurOutput;
        /// <summary>
        /// Set true only when the chip's K_IR equals 1.
        /// </summary>
        private bool _isExternalResistorSupported;
        private int _k_ir;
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
        private bool _blackScreenEnergySavingEnable;
        private bool _blackScreenEnergySavingContraryEnable;
        private int _blackScreenEnergySaving;
        private KeyAndValue _BlackScreenEnergySavingItem;
        private byte _rBlackScreenPowerOptimization;
        private byte _gBlackScreenPowerOptimization;
        private byte _bBlackScreenPowerOptimization;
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
        /// <summary>
        /// Display strings that UpdateGainRG rebuilds whenever Iref or Ireferr changes, pairing
        /// each channel's gain with the reference value.
        /// </summary>
        private string gainsR;
        private string gainsG;
        private string gainsB;
        private string gainserrR;
        private string gainserrG;
        private string gainserrB;
        private GainInfo _gainInfo;
        private bool _synAdjustEnable;
        private string _rCurrentGainPercent;
        private string _gCurrentGainPercent;
        private string _bCurrentGainPercent;
        private RelayCommand _btnSettingConfig;
        private RelayCommand _checkSettingConfig;
        private RelayCommand _btnSettingDefault;

        /// <summary>
        /// Maps a grade key to its output-range text: keys 0 to 4 give upper limits of 18, 21, 25,
        /// 30 and 36 mA. Any other key, e.g. 7, falls through to the starting value and yields the
        /// same text as key 1.
        /// </summary>
        static string GetCurOutputRange(int key)
        {
            string curOutputRange = "0.5mA~21mA";
            switch (key)
            {
                case 0:
                    curOutputRange = "0.5mA~18mA";
                    break;
                case 1:
                    curOutputRange = "0.5mA~21mA";
                    break;
                case 2:
                    curOutputRange = "0.5mA~25mA";
                    break;
                case 3:
                    curOutputRange = "0.5mA~30mA";
                    break;
                case 4:
                    curOutputRange = "0.5mA~36mA";
                    break;
                default:
                    break;
            }
            return curOutputRange; ;
        }

        int _rShadowEliminationMoment = 0;
        int _gShadowEliminationMoment = 0;
        int _bShadowEliminationMoment = 0;
        int _rShadowEliminationTime = 4;
        int _gShadowEliminationTime = 4;
        int _bShadowEliminationTime = 4;

        /// <summary>
        /// Filled by InitCouplingModes, and stays empty if the constructor returns at the null
        /// chip-setting check.
        /// </summary>
        ObservableCollection<KeyAndValue> _couplingModes = new ObservableCollection<KeyAndValue>();

        /// <summary>
        /// Starts with two entries that carry only Key and a Chinese display name.
        /// InitIsExternalResistorList clears it and adds localized entries with Value set, so this
        /// first content survives only when the constructor returns early.
        /// </summary>
        ObservableCollection<KeyAndValue> _isExternalResistor_ItemSource= new ObservableCollection<KeyAndValue>() {
            new KeyAndValue(){Key =0 ,DispalyName="有外置电阻"},
            new KeyAndValue(){Key =1 ,DispalyName="无外置电阻"}
        };

        private float _rResistance = 5;

        private float _gResistance = 10;

        private float _bResistance = 15;

        /// <summary>
        /// Empty until InitBlackScreenEnergySaveList runs from the constructor or on a language
        /// switch.
        /// </summary>
        ObservableCollection<KeyAndValue> _blackScreenEnergySaving_ItemSource= new ObservableCollection<KeyAndValue>();

        int _rChannelOpenSpeed = 0;
        int _gChannelOpenSpeed = 0;
        int _bChannelOpenSpeed = 0;
        int _rChannelOpenSpeedEnhanced = 1;
        int _gChannelOpenSpeedEnhanced = 1;
        int _bChannelOpenSpeedEnhanced = 1;

        int _rInflectionVoltageErr = 1;
        int _gInflectionVoltageErr = 1;
        int _bInflectionVoltageErr = 1;



        Visibility _colorTemperatureAdjustmentVisibility = Visibility.Collapsed;


        /// <summary>
        /// 传递的值列表集合
        /// </summary>
        public List<RegisterModel> ListTransfer { get; set; }

        /// <summary>
        /// 界面相应的寄存器集合
        /// </summary>
        public List<Register> RegisterList { get; set; }

        /// <summary>
        /// Receives every register change built by UpdateAdvanceUIValue, and JsonIgnore keeps
        /// Json.NET from serializing the delegate. While it is null, the setters still update state
        /// and raise change events but send nothing.
        /// </summary>
        [JsonIgnore]
        public Action<List<UCPropertyNotifyModel>> UCPropertyNotify { get; set; }

        bool isRGetFromRegister = false;
        bool isGGetFromRegister = false;
        bool isBGetFromRegister = false;





        /// <summary>
        ///  所有数据的数据包集合
        ///  从硬件读取参数过程中产生
        ///  写入参数到硬件过程中产生
        ///  所有数据从数据包中获得
        /// </summary>
        public List<IPackage> listPackage = null;

        private readonly GetBadPointHelper _getBadPointHelper = new GetBadPointHelper();

        /// <summary>
        /// 批量调节
        /// </summary>
        bool _synAdjustEnableErr = false;
        /// <summary>
        /// Order matters here. K_CORNER must be assigned before InitConstantCurrentGrade, which
        /// reads it to choose between two and five grades. The list builders restore the current
        /// selections, so they run after the constants are copied.
        /// </summary>
        public UC_DP_ExtendViewModel()
        {
            _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
            _chipSetting = CommonConstValue.Instance.DPChipsSetting;
            if (_chipSetting == null)
            {
                // This early exit leaves the coupling, grade and black-screen lists empty, the
                // three step infos null, and the language handler unsubscribed.
                return;
            }
            K_ADD = _chipSetting.K_ADD;
            K_STEP = _chipSetting.K_STEP;
            // The chip value is stored one lower; e.g. a chip setting of 8 gives K_MAXDISSHD 7.
            K_MAXDISSHD = _chipSetting.K_MAXDISSHD - 1;
            K_PRECHA = _chipSetting.K_PRECHA;
            KColor = _chipSetting.K_COLOR;
            K_CORNER = _chipSetting.K_CORNER;
            IsExternalResistor = 0;
            K_IR = _chipSetting.K_IR;
            // This flag and CoupledOptimization2Visibility come from comparing a chip constant
            // with 1; any other value, including 0, turns them off.
            IsExternalResistorSupported = K_IR == 1;
            CoupledOptimization2Visibility = K_PRECHA == 1;
            K_CHIP_ID = _chipSetting.K_CHIP_ID;

            GainStepInfo = CreateDefineCurrentGainStepInfo();
            ResistorGainStepInfo = CreateDefineCurrentGainStepInfo2();
            GainStepInfoErr = CreateDefineCurrentGainStepInfoErr();
            InitConstantCurrentGrade();
            InitCouplingModes();
            InitBlackScreenEnergySaveList();
            InitIsExternalResistorList();
            // Removing the handler before adding it keeps it registered at most once for this
            // instance.
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
            ConstValue.SwitchLanguage += UpdateSwitchLanguage;

        }
        /// <summary>
        /// Drops the references this instance holds and removes its language-switch handler.
        /// </summary>
        ~UC_DP_ExtendViewModel()
        {
            RegisterList = null;
            UCPropertyNotify = null;
            _receiverCard = null;
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
        }

        /// <summary>
        /// Runs on every language switch. Rebuilding the grade and coupling lists re-assigns the R,
        /// G and B selections through their setters, which emit register notifications.
        /// IsDriverChipParamsSendRealTime is turned off for that span and then restored to its
        /// saved value, whatever that was. The black-screen and external-resistor lists are rebuilt
        /// after the restore.
        /// </summary>
        void UpdateSwitchLanguage() {
            var isSendRealTime = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
            CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
            InitConstantCurrentGrade();
            InitCouplingModes();
            CommonConstValue.Instance.IsDriverChipParamsSendRealTime = isSendRealTime;
            InitBlackScreenEnergySaveList();
            InitIsExternalResistorList();
        }
        /// <summary>
        /// Rebuilds the three black-screen options with localized names while keys 0 to 2 stay
        /// fixed. The selected object is captured before Clear and assigned back afterwards, so the
        /// selection is reapplied once the list has been refilled.
        /// </summary>
        void InitBlackScreenEnergySaveList() {
            var tempSelect = this.BlackScreenEnergySavingItem;
            BlackScreenEnergySaving_ItemSource.Clear();
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() {Key =0 ,Value= "EffectFirst", DispalyName = ModeBase.GetLangStrEx("效果优先", "chip_EffectFirst") });
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() {Key =1,Value= "BlackEnergySaving", DispalyName = ModeBase.GetLangStrEx("黑屏节能", "chip_BlackScreen1") });
            BlackScreenEnergySaving_ItemSource.Add(new KeyAndValue() {Key =2,Value="LowPowerPriority", DispalyName = ModeBase.GetLangStrEx("低功耗优先", "chip_LowPower") });
            BlackScreenEnergySavingItem = tempSelect;
        }
        /// <summary>
        /// Same pattern as the black-screen list: keys 0 and 1 stay fixed, the names are
        /// relocalized, and the captured selection is assigned back after Clear.
        /// </summary>
        void InitIsExternalResistorList()
        {
            var tempSelect = this.IsExternalResistorItem;
            IsExternalResistor_ItemSource.Clear();
            IsExternalResistor_ItemSource.Add(new KeyAndValue() { Key = 0, Value = "ExternalResistor", DispalyName = ModeBase.GetLangStrEx("有外置电阻", "chip_ExternalResistor") });
            IsExternalResistor_ItemSource.Add(new KeyAndValue() { Key = 1, Value = "NoExternalResistor", DispalyName = ModeBase.GetLangStrEx("无外置电阻", "chip_NoExternalResistor") });
            IsExternalResistorItem = tempSelect;
        }
        /// <summary>
        /// Rebuilds the inflection-point grade options from K_CORNER: 0 gives keys 3 and 4 only,
        /// and any other value gives keys 0 through 4. Each option is shown as the number plus the
        /// localized level word. The R and G setters that take back the saved selections have no
        /// equality guard. Each therefore resends register 9 bits 7..5, recomputes its output range
        /// and calls its SaveResistance method, even when the value is unchanged.
        /// </summary>
        void InitConstantCurrentGrade() {
            var tempSelectVlaueR = this.RConstantCurrentOutputInflectionPointGrade;
            var tempSelectVlaueG = this.GConstantCurrentOutputInflectionPointGrade;
            var tempSelectVlaueB = this.BConstantCurrentOutputInflectionPointGrade;
            if (K_CORNER == 0) {//折点 4级
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Clear();
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() { Key =3, DispalyName = 3.ToString() + ModeBase.GetLangStrEx("级", "chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() { Key =4, DispalyName = 4.ToString() + ModeBase.GetLangStrEx("级", "chip_level1") });

            }
            else {//折点 5级
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Clear();
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =0,DispalyName=0.ToString()+ ModeBase.GetLangStrEx("级","chip_level1")});
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =1, DispalyName=1.ToString()+ ModeBase.GetLangStrEx("级","chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =2,DispalyName=2.ToString()+ ModeBase.GetLangStrEx("级", "chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =3,DispalyName=3.ToString()+ ModeBase.GetLangStrEx("级", "chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =4,DispalyName=4.ToString()+ ModeBase.GetLangStrEx("级", "chip_level1") });

            }
            RConstantCurrentOutputInflectionPointGrade = tempSelectVlaueR;
            GConstantCurrentOutputInflectionPointGrade = tempSelectVlaueG;
            BConstantCurrentOutputInflectionPointGrade = tempSelectVlaueB;
        }
        /// <summary>
        /// Offers three coupling modes whose keys 0, 1 and 2 are shown as 1, 2 and 3 followed by
        /// the localized mode word. For example, key 0 appears as "1" plus that word. The saved
        /// selections are copied as ints before Clear and written back afterwards.
        /// </summary>
        void InitCouplingModes() {
            int tempSelectVlaueR =  CouplingModeR;
            int tempSelectVlaueG = CouplingModeG;
            int tempSelectVlaueB = CouplingModeB;
            CouplingModes.Clear();
            CouplingModes.Add(new KeyAndValue() { Key = 0, DispalyName = 1.ToString() + ModeBase.GetLangStrEx("模式", "Burn_Mode") });
            CouplingModes.Add(new KeyAndValue() { Key = 1, DispalyName = 2.ToString() + ModeBase.GetLangStrEx("模式", "Burn_Mode") });
            CouplingModes.Add(new KeyAndValue() { Key = 2, DispalyName = 3.ToString() + ModeBase.GetLangStrEx("模式", "Burn_Mode") });

            CouplingModeR = tempSelectVlaueR;
            CouplingModeG =tempSelectVlaueG ;
            CouplingModeB = tempSelectVlaueB;
        }

        /// <summary>
        /// Wraps one register change in a single-item list and passes it to UCPropertyNotify. index
        /// names the register and type the channel, while highBit and lowBit become StartBitIndex
        /// and EndBitIndex. For example, RConstantCurrentOutputInflectionPointGrade = 2 sends index
        /// 9, Red, 7, 5 with value 2, which places the value in bits 7 to 5.
        /// </summary>
        void UpdateAdvanceUIValue(int index, RGBType type, int highBit, int lowBit, int value)
        {
            var ev = new List<UCPropertyNotifyModel>
            {
                new UCPropertyNotifyModel
                {
                    Index = index,
                    RGBType =type,
                    StartBitIndex =highBit,
                    EndBitIndex = lowBit,
                    Value=value
                }
            };
            UCPropertyNotify?.Invoke(ev);

        }
        /// <summary>
        ///  故障LED消除
        /// </summary>
        public bool FailureLEDEliminationEn
        {
            get => _failureLEDEliminationEn;
            set
            {
                // An unchanged value returns before anything is sent. A change writes 1 or 0 into
                // bit 1 alone of register 10.
                if (value == _failureLEDEliminationEn)
                    return;
                _failureLEDEliminationEn = value;
                UpdateAdvanceUIValue(10, RGBType.RBG, 1, 1, value ? 1 : 0);
                RaisePropertyChanged(nameof(FailureLEDEliminationEn));
            }
        }

        /// <summary>
        /// Sends the converted value to bits 7..0 of register 6 for the red channel. With
        /// _synAdjustEnable on, the value is copied to green and blue, and their setters copy it
        /// back. The equality guard returns at once on those copies, so setting 10 ends with all
        /// three at 10 without looping.
        /// </summary>
        public ushort RCurrentGain
        {
            get => _rCurrentGain;
            set
            {
                if (value == _rCurrentGain)
                    return;
                _rCurrentGain = value;
                UpdateAdvanceUIValue(6, RGBType.Red, 7, 0, UICurrentValueToRegValue(value));
                RaisePropertyChanged(nameof(RCurrentGain));
                if (_synAdjustEnable) //批量调节
                {
                    GCurrentGain = value;
                    BCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// Green counterpart of RCurrentGain: same register 6 and bit range, told apart only by the
        /// channel type.
        /// </summary>
        public ushort GCurrentGain
        {
            get => _gCurrentGain;
            set
            {
                if (value == _gCurrentGain)
                    return;
                _gCurrentGain = value;
                UpdateAdvanceUIValue(6, RGBType.GREEN, 7, 0, UICurrentValueToRegValue(value));
                RaisePropertyChanged(nameof(GCurrentGain));
                if (_synAdjustEnable) //批量调节
                {
                    RCurrentGain = value;
                    BCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// Blue counterpart of RCurrentGain: same register 6 and bit range under the BLUE type.
        /// </summary>
        public ushort BCurrentGain
        {
            get => _bCurrentGain;
            set
            {
                if (value == _bCurrentGain)
                    return;
                _bCurrentGain = value;
                UpdateAdvanceUIValue(6, RGBType.BLUE, 7, 0, UICurrentValueToRegValue(value));
                RaisePropertyChanged(nameof(BCurrentGain));
                if (_synAdjustEnable) //批量调节
                {
                    RCurrentGain = value;
                    GCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// No equality guard: every assignment raises a change event, and no register is written.
        /// </summary>
        public CurrentGainStepInfo GainStepInfo
        {
            get => _currentGainStepInfo;
            set
            {
                _currentGainStepInfo = value;
                RaisePropertyChanged(nameof(GainStepInfo));
            }
        }

        /// <summary>
        /// The red resistor gain goes raw into bits 7..0 of register 7, typed RGB rather than Red.
        /// SaveResistanceRed runs before the batch copy, so green and blue call their own save
        /// methods from their own setters.
        /// </summary>
        public byte RResistorGain
        {
            get => _rResistorGain;
            set
            {
                if (value == _rResistorGain)
                    return;
                _rResistorGain = value;
                UpdateAdvanceUIValue(7, RGBType.RGB, 7, 0, value);
                RaisePropertyChanged(nameof(RResistorGain));
                SaveResistanceRed();
                if (_resistorSynAdjustEnable) //批量调节
                {
                    GResistorGain = value;
                    BResistorGain = value;
                }
            }
        }

        public byte GResistorGain
        {
            get => _gResistorGain;
            set
            {
                if (value == _gResistorGain)
                    return;
                _gResistorGain = value;
                UpdateAdvanceUIValue(8, RGBType.RGB, 7, 0, value);
                RaisePropertyChanged(nameof(GResistorGain));
                SaveResistanceGreen();
                if (_resistorSynAdjustEnable) //批量调节
                {
                    RResistorGain = value;
                    BResistorGain = value;
                }
            }
        }

        public byte BResistorGain
        {
            get => _bResistorGain;
            set
            {
                if (value == _bResistorGain)
                    return;
                _bResistorGain = value;
                UpdateAdvanceUIValue(9, RGBType.RGB, 7, 0, value);
                RaisePropertyChanged(nameof(BResistorGain));
                SaveResistanceBlue();
                if (_resistorSynAdjustEnable) //批量调节
                {
                    RResistorGain = value;
                    GResistorGain = value;
                }
            }
        }

        /// <summary>
        /// Stored without an equality guard, so assigning the same value again still resends bit 13
        /// of register 7. That register also carries the red resistor gain in bits 7..0.
        /// </summary>
        public bool ResistorSynAdjustEnable
        {
            get => _resistorSynAdjustEnable;
            set
            {
                _resistorSynAdjustEnable = value;
                UpdateAdvanceUIValue(7, RGBType.RGB, 13, 13, value == true ? 1 : 0);
                RaisePropertyChanged(nameof(ResistorSynAdjustEnable));
            }
        }

        public CurrentGainStepInfo ResistorGainStepInfo
        {
            get => _resisorGainStepInfo;
            set
            {
                _resisorGainStepInfo = value;
                RaisePropertyChanged(nameof(ResistorGainStepInfo));
            }
        }


        /// <summary>
        /// The error-path gains use registers 2, 3 and 12, all tagged RGB. Batch copying follows
        /// _synAdjustEnableErr and settles the same way as the current-gain setters.
        /// </summary>
        public byte RCurrentGainErr
        {
            get => _rCurrentGainErr;
            set
            {
                if (value == _rCurrentGainErr)
                    return;
                _rCurrentGainErr = value;
                UpdateAdvanceUIValue(2, RGBType.RGB, 7, 0, value);
                RaisePropertyChanged(nameof(RCurrentGainErr));
                if (_synAdjustEnableErr) //批量调节
                {
                    GCurrentGainErr = value;
                    BCurrentGainErr = value;
                }
            }
        }

        public byte GCurrentGainErr
        {
            get => _gCurrentGainErr;
            set
            {
                if (value == _gCurrentGainErr)
                    return;
                _gCurrentGainErr = value;
                UpdateAdvanceUIValue(3, RGBType.RGB, 7, 0, value);
                RaisePropertyChanged(nameof(GCurrentGainErr));
                if (_synAdjustEnableErr) //批量调节
                {
                    RCurrentGainErr = value;
                    BCurrentGainErr = value;
                }
            }
        }

        public byte BCurrentGainErr
        {
            get => _bCurrentGainErr;
            set
            {
                if (value == _bCurrentGainErr)
                    return;
                _bCurrentGainErr = value;
                // Register 12 is also written by Reg0x0E, at bits 7..6.
                UpdateAdvanceUIValue(12, RGBType.RGB, 7, 0, value);
                RaisePropertyChanged(nameof(BCurrentGainErr));
                if (_synAdjustEnableErr) //批量调节
                {
                    RCurrentGainErr = value;
                    GCurrentGainErr = value;
                }
            }
        }


        /// <summary>
        /// 批量调节
        /// </summary>
        public bool SynAdjustEnableErr
        {
            get => _synAdjustEnableErr;
            set
            {
                // No equality guard; each assignment resends bit 14 of register 7, next to the
                // resistor batch flag at bit 13.
                _synAdjustEnableErr = value;
                UpdateAdvanceUIValue(7, RGBType.RGB, 14, 14, value == true ? 1 : 0);
                RaisePropertyChanged(nameof(SynAdjustEnableErr));
            }
        }

        public CurrentGainStepInfo GainStepInfoErr
        {
            get => _gainStepInfoErr;
            set
            {
                _gainStepInfoErr = value;
                RaisePropertyChanged(nameof(GainStepInfoErr));
            }
        }

        /// <summary>
        /// Six-bit field at bits 14..9 of register 5. After sending, the three gain strings are
        /// rebuilt from the current gains and Iref cast to byte. This happens before the change
        /// event for Iref itself.
        /// </summary>
        public int Iref
        {
            get => _iref;
            set
            {
                if (value == _iref)
                    return;
                _iref = value;
                UpdateAdvanceUIValue(5, RGBType.RBG, 14, 9, value);

                GainsR = UpdateGainRG(RCurrentGain, (byte)Iref);
                GainsG = UpdateGainRG(GCurrentGain, (byte)Iref);
                GainsB = UpdateGainRG(BCurrentGain, (byte)Iref);

                RaisePropertyChanged(nameof(Iref));
            }
        }
        /// <summary>
        /// Writes the same register 5 bits 14..9 as Iref, differing only by the RGB type tag
        /// instead of RBG. It rebuilds the error gain strings from the error gains.
        /// </summary>
        public int Ireferr
        {
            get => _ireferr;
            set
            {
                if (value == _ireferr)
                    return;
                _ireferr = value;
                UpdateAdvanceUIValue(5, RGBType.RGB, 14, 9, value);


                GainserrR = UpdateGainRG(RCurrentGainErr, (byte)Ireferr);
                GainserrG = UpdateGainRG(GCurrentGainErr, (byte)Ireferr);
                GainserrB = UpdateGainRG(BCurrentGainErr, (byte)Ireferr);


                RaisePropertyChanged(nameof(Ireferr));
            }
        }

        /// <summary>
        /// Set once in the constructor from the chip setting; Reg0x14 and Reg0x0E derive their
        /// values from it.
        /// </summary>
        public int K_CHIP_ID {get; set; }

      
        /// <summary>
        /// Whatever value is assigned, the stored and sent value is K_CHIP_ID shifted right by two,
        /// written to bits 2..1 of register 18; e.g. K_CHIP_ID 6 gives 1. Assigning that same
        /// derived value returns without storing or sending, so the field can stay at its default.
        /// </summary>
        public int Reg0x14
        {
            get => _reg0x14;
            set
            {
                if (value == K_CHIP_ID >> 2)
                    return;
                _reg0x14 = K_CHIP_ID >> 2;
                UpdateAdvanceUIValue(18, RGBType.RBG, 2, 1, K_CHIP_ID >> 2);
                RaisePropertyChanged(nameof(Reg0x14));
            }
        }

        /// <summary>
        /// Keeps only the low two bits of K_CHIP_ID and writes them to bits 7..6 of register 12;
        /// e.g. K_CHIP_ID 6 gives 2. As with Reg0x14, the assigned value is only compared with the
        /// derived value, never stored.
        /// </summary>
        public int Reg0x0E
        {
            get => _reg0x0E;
            set
            {
                if (value == (K_CHIP_ID & 3))
                    return;
                _reg0x0E = K_CHIP_ID & 0x03;
                UpdateAdvanceUIValue(12, RGBType.RBG, 7, 6, K_CHIP_ID & 0x03);
                RaisePropertyChanged(nameof(Reg0x0E));
            }
        }

       
        /// <summary>
        /// 折点电压6.7
        /// </summary>
        ObservableCollection<KeyAndValue> _constantCurrentOutputInflectionPointGradeItemSource = new ObservableCollection<KeyAndValue>();
        /// <summary>
        /// The init methods call Clear and Add on the current collection instead of replacing it,
        /// so bindings keep the same instance. Assigning a new collection raises a change event.
        /// </summary>
        public ObservableCollection<KeyAndValue> ConstantCurrentOutputInflectionPointGrade_ItemSource
        {
            get => _constantCurrentOutputInflectionPointGradeItemSource;
            set
            {
                _constantCurrentOutputInflectionPointGradeItemSource = value;
                RaisePropertyChanged(nameof(ConstantCurrentOutputInflectionPointGrade_ItemSource));
            }
        }

        /// <summary>
        /// Plain notifying property without an equality guard; no register is written.
        /// </summary>
        public string SelectedRKneeVoltageInfo
        {
            get => _selectedRKneeVoltageInfo;
            set
            {
                _selectedRKneeVoltageInfo = value;
                RaisePropertyChanged(nameof(SelectedRKneeVoltageInfo));

            }
        }

        public string SelectedGKneeVoltageInfo
        {
            get => _selectedGKneeVoltageInfo;
            set
            {
                _selectedGKneeVoltageInfo = value;
                RaisePropertyChanged(nameof(SelectedGKneeVoltageInfo));

            }
        }

        public string SelectedBKneeVoltageInfo
        {
            get => _selectedBKneeVoltageInfo;
            set
            {
                _selectedBKneeVoltageInfo = value;
                RaisePropertyChanged(nameof(SelectedBKneeVoltageInfo));

            }
        }
        /// <summary>
        /// 需要控制折点等级
        /// </summary>
        public int K_CORNER
        {
            get => _kCorner;
            set
            {
                // Changing the value raises an event but does not rebuild the grade list.
                // InitConstantCurrentGrade reads it only when it runs.
                if (_kCorner == value) return;
                _kCorner = value;
                RaisePropertyChanged(nameof(K_CORNER));
            }
        }


        /// <summary>
        /// 折点等级R。
        /// </summary>
        public int RConstantCurrentOutputInflectionPointGrade
        {
            get=> _rConstantCurrentOutputInflectionPointGrade;
            set
            {
                // No equality guard, so every assignment, including the restore after a list
                // rebuild, sends bits 7..5 of register 9 for red. It then refreshes
                // RCurOutputRange and calls SaveResistanceRed. For example, key 4 shows
                // 0.5mA~36mA.
                _rConstantCurrentOutputInflectionPointGrade = value;
                UpdateAdvanceUIValue(9, RGBType.Red, 7, 5, value);
                RaisePropertyChanged(nameof(RConstantCurrentOutputInflectionPointGrade));
                RCurOutputRange = GetCurOutputRange(value);
                SaveResistanceRed();

            }
        }

        /// <summary>
        /// 折点等级G
        /// </summary>
        public int GConstantCurrentOutputInflectionPointGrade
        {
            get =>_gConstantCurrentOutputInflectionPointGrade;
            set
            {
                // Green counterpart: same register 9 bits 7..5 under the GREEN type, followed by
                // GCurOutputRange and SaveResistanceGreen.
                _gConstantCurrentOutputInflectionPointGrade = value;
                UpdateAdvanceUIValue(9, RGBType.GREEN, 7, 5, value);
                RaisePropertyChanged(nameof(GConstantCurrentOutputInflectionPointGrade));
                GCurOutputRange = GetCurOutputRange(value);
                SaveResistanceGreen();

            }
        }

    }
}
