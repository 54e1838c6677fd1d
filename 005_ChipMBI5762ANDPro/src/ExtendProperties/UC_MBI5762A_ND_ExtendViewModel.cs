using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Chip_MBI5762A_ND_Pro.SupportFrequency;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using LangStrResource;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipCommonData;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.XxController;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.PDLayer.Plugins.ChipCommon.Abstracts;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.PDLayer.Plugins.ChipsLoader;
using ProtocalLibComomon;
using ScanBoardAccessor;
using BRARARIO.ControllerMode.Equipment;
using ThirdGenProtocolLib;
using Chip_MBI5762A_ND_Pro.SupportFrequency2_1;
using Chip_MBI5762A_ND_Pro.SupportFrequencyV3_1;
using Common.Log;

namespace Chip_MBI5762A_ND_Pro.ExtendProperties
{
    /// <summary>
    /// The per-colour settings repeat one layout over blocks of four register groups: red uses
    /// groups 4 to 7, green groups 8 to 11 and blue groups 12 to 15, with the same channel and bit
    /// range inside each block. Groups 0 to 3 hold the shared timing and mode fields. Every
    /// UCPropertyNotifyModel a setter emits addresses exactly the field that the matching case of
    /// SetUCPropertyValue reads, so reads and writes stay symmetric.
    /// </summary>
    public class UC_MBI5762A_ND_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
    {
        #region   变量
        /// <summary>
        /// Backing field for RemoveBadPointEn, one bit (blue bit 11 of group 0).
        /// RemoveBadPointsEnable reads it to pick the enable or disable bytes it sends.
        /// </summary>
        private bool _removeBadPointEn;
        /// <summary>
        /// Backing field for SynAdjustEnable. While it is true, setting any of RCurrentGain,
        /// GCurrentGain or BCurrentGain copies the value to the other two.
        /// </summary>
        private bool _synAdjustEnable;
        /// <summary>
        /// 接收卡对象的静态属性
        /// </summary>
        private readonly ReceiverCardConstData _recieverConstData = CommonConstValue.Instance.ReceiverCardInstance.ConstData;
        /// <summary>
        /// 计算器
        /// </summary>
        private readonly SupportFrequency2_1.Chip_MBI5762A_ND_Caculator Caculator = new SupportFrequency2_1.Chip_MBI5762A_ND_Caculator();
        /// <summary>
        /// 全局静态实例
        /// </summary>
        private readonly ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
        /// <summary>
        /// 去除坏点的帮助器
        /// </summary>
        private readonly GetBadPointHelper _getBadPointHelper = new GetBadPointHelper();
        /// <summary>
        /// Backing field for RemoveBadPointGainSync. While it is true, the three bad-point gains
        /// (RCurrentGainbad, GCurrentGainbad, BCurrentGainbad) mirror one another the same way the
        /// main gains do under SynAdjustEnable.
        /// </summary>
        private bool _removeBadPointGainSync;
        /// <summary>
        /// Raw timing counts and their display hints. The int fields hold the UI values, which for
        /// Tdummytime and Tdeadtime are register value plus 2. The string fields hold the "(N ns)"
        /// hints computed by CaclTdead.
        /// </summary>
        private int _Tdummytime;
        private string _tdeadtimse;
        private bool _BlankingError = false;
        private bool _startError = false;
        private int _Tvsyncdeadtime;
        private string _tbegainTimes;
        private int _tdeadtime;
        private string _tdead;
        /// <summary>
        /// Bad-point grade per colour. Each is a 3-bit field (blue bits 8..6 of groups 5, 9 and
        /// 13), so only 0 to 7 round-trip through the register.
        /// </summary>
        private byte rDislodgeBadPointsGrade;
        private byte gDislodgeBadPointsGrade;
        private byte bDislodgeBadPointsGrade;

        /// <summary>
        /// Backing fields for the many per-colour tuning values below. Each one caches the last
        /// value assigned, so a setter can skip notification when the same value comes back from a
        /// register reload.
        /// </summary>
        private bool _lineScannMode;
        private int _transitionOptimization;
        private bool _dynamicSaving;
        private bool _dynamicSaving1;
        private bool _dynamicSaving2;
        private int darkBlockR;
        private int darkBlockG;
        private int darkBlockB;
        private int darkBlock2R;
        private int darkBlock2G;
        private int darkBlock2B;
        private int darkBlock3R;
        private int darkBlock3G;
        private int darkBlock3B;
        private int lightBlockGradeR;
        private int lightBlockGradeG;
        private int lightBlockGradeB;
        private int theFirstScanDarkCompensationR;
        private int theFirstScanDarkCompensationG;
        private int theFirstScanDarkCompensationB;
        private int conditionTextR;
        private int conditionTextG;
        private int conditionTextB;
        private int refreshFanCheckFirstR;
        private int refreshFanCheckFirstG;
        private int refreshFanCheckFirstB;
        private int refreshFanCheck2R;
        private int refreshFanCheck2G;
        private int refreshFanCheck2B;
        private int refreshFanCheck3R;
        private int refreshFanCheck3G;
        private int refreshFanCheck3B;
        private int refreshFanCheck4R;
        private int refreshFanCheck4G;
        private int refreshFanCheck4B;
        private int refreshFanCheck5R;
        private int refreshFanCheck5G;
        private int refreshFanCheck5B;
        private int refreshFanCheckUp1R;
        private int refreshFanCheckUp2R;
        private int refreshFanCheckUp2G;
        private int refreshFanCheckUp2B;
        private bool gradientCompensation;
        private int grayUniformity1R;
        private int grayUniformity1G;
        private int grayUniformity1B;
        private int grayUniformity2R;
        private int grayUniformity2G;
        private int grayUniformity2B;
        private byte highGrayMissTimeOne;
        private byte highGrayMissTimeTwoR;
        private byte highGrayMissTimeTwoG;
        private byte highGrayMissTimeTwoB;
        /// <summary>
        /// Created lazily by their property getters, so each command instance is built once and
        /// then reused for the life of the view model.
        /// </summary>
        private RelayCommand _chkBoxBadPointRemoveEnCommond;
        private RelayCommand _btnBadPointRemoveCommond;
        /// <summary>
        /// Gain lookup tables mapping register step (0 to 127) to a current-gain fraction. The main
        /// table is built in the constructor; the bad-point table is built on first use by the
        /// Update*Percentbad methods.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;
        private CurrentGainStepInfo _currentGainStepInfobad;

        /// <summary>
        /// Raw 7-bit gain register values (bits 6..0). The setters only refresh the percent text
        /// and the slider value for inputs below 128.
        /// </summary>
        private byte _rCurrentGain = 0;
        private byte _rCurrentGainbad = 0;
        private byte _gCurrentGain = 0;
        private byte _gCurrentGainbad = 0;
        private byte _bCurrentGain = 0;
        private byte _bCurrentGainbad = 0;
        /// <summary>
        /// Formatted percentage strings shown next to each gain, for example "49.98%". They are
        /// refreshed by the Update*CurrentGainPercent methods whenever the matching byte gain
        /// changes.
        /// </summary>
        private string _rCurrentGainPercent = "0%";
        private string _rCurrentGainPercentbad = "0%";
        private string _gCurrentGainPercent = "0%";
        private string _gCurrentGainPercentbad = "0%";
        private string _bCurrentGainPercent = "0%";
        private string _bCurrentGainPercentbad = "0%";

        /// <summary>
        /// Slider-facing percentages, each rounded to two decimals. Their setters snap the value to
        /// the nearest table step and then push that step's register value into the byte gain.
        /// </summary>
        private double _RCurrentGainP = 0;
        private double _RCurrentGainPbad = 0;

        private double _GCurrentGainP = 0;
        private double _GCurrentGainPbad = 0;

        private double _BCurrentGainP = 0;
        private double _BCurrentGainPbad = 0;

        /// <summary>
        /// Last GainInfo received through SetGainInfo or created by GetGainInfo. The same object is
        /// reused and refilled rather than replaced.
        /// </summary>
        private GainInfo _gainInfo;
        #endregion   变量

        /// <summary>
        /// GainStepInfo starts null on every new instance, so the constructor always installs the
        /// default 128-step table before any gain setter can run.
        /// </summary>
        public UC_MBI5762A_ND_ExtendViewModel()
        {
            if (GainStepInfo == null)
            {
                GainStepInfo = CreateDefineCurrentGainStepInfo();
            }
            // Passes this instance to the static setExtendViewModel on the capability class, so
            // code there can reach the most recently constructed view model.
            SupportFrequency.Chip_MBI5762A_ND_Capability.setExtendViewModel(this);
        }

        #region   属性
        /// <summary>
        /// Entries whose UC_Resister.DataContext must be an instance of this class.
        /// SetUCPropertyValue casts each DataContext to this type to copy selected values across,
        /// so any other DataContext type would throw InvalidCastException.
        /// </summary>
        public List<RegisterModel> ListTransfer { get; set; }

        /// <summary>
        /// 存放芯片寄存器数据的列表
        /// </summary>
        public List<Register> RegisterList { get; set; }

        /// <summary>
        /// Drops the sibling list and the notification callback. Afterwards, property changes on
        /// this instance update only its own bindings and no longer reach other view models or the
        /// register writer.
        /// </summary>
        public void ClearReferences()
        {
            ListTransfer = null;
            UCPropertyNotify = null;
        }

        /// <summary>
        /// 消隐
        /// </summary>
        public bool BlankingError
        {
            get
            {
                return _BlankingError;
            }
            set
            {
                // The equality guard keeps PropertyChanged from firing on every recalculation,
                // since the timing setters reassign this flag on each register reload.
                if (_BlankingError != value)
                {
                    _BlankingError = value;
                    RaisePropertyChanged("BlankingError");
                }
            }
        }

        /// <summary>
        /// 重启
        /// </summary>
        public bool StartError
        {
            get
            {
                return _startError;
            }
            set
            {
                // Same guard as BlankingError. StartError is recomputed by Tdummytime and
                // UpdateTdummytime on every call, even when the count itself has not changed.
                if (_startError != value)
                {
                    _startError = value;
                    RaisePropertyChanged("StartError");
                }
            }
        }

        /// <summary>
        /// GCLK数据开始输入时刻
        /// </summary>
        public int Tdummytime
        {
            // The UI value is the register field plus 2: SetUCPropertyValue adds 2 when reading
            // blue bits 7..0 of group 0, and the setter subtracts 2 when notifying. For example,
            // register 98 shows as 100 and is written back as 98.
            get => _Tdummytime;
            set
            {
                // The hint and StartError are refreshed before the equality check, so a reload
                // with an unchanged count still recalculates them against the current receiver
                // card clock data. StartError flags any result of 700 ns or less.
                var t = CaclTdead(value);
                StartError = t <= 700;
                Tdeadtimse = $"({t}ns)";
                if (value == _Tdummytime) { return; }

                _Tdummytime = value;
                // The descriptor targets group 0 (Index), blue channel, bits 7 down to 0. The
                // subscriber receives the value already converted back to the register's scale.
                var list = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index =0,
                        RGBType=RGBType.BLUE,
                        StartBitIndex=7,
                        EndBitIndex =0,
                        //加2位还原设计值
                        Value =value-2
                    },
                };
                // With no subscriber attached (for example after ClearReferences), the change
                // stays local: only the binding refresh below happens.
                UCPropertyNotify?.Invoke(list);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 消隐时间
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private double CaclTdead(int value)
        {

            // Converts a count into nanoseconds with value / R * 8 * DclkUnitCycle, rounded to a
            // whole number, where R comes from the calculator for the current receiver card. For
            // example, if GetR returns 2 and DclkUnitCycle is 10, a count of 100 gives 100 / 2 * 8
            // * 10 = 4000, shown as "(4000ns)".
            if (CommonConstValue.Instance.ReceiverCardInstance != null)
            {
                var receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
                float R = Caculator.GetR(receiverCard);
                // value / R is a floating-point division because R is a float, so odd counts are
                // not truncated before the multiplication.
                var Tdead = Math.Round(value / R * 8 * receiverCard.ConstData.CapabilityParam.DclkUnitCycle, 0);
                return Tdead;
            }
            else
            {
                // Without a receiver card instance the time is 0. That makes StartError and
                // BlankingError true, because both flags test for "less than or equal".
                return 0;
            }
        }

        /// <summary>
        /// GCLK数据输出到输入使能时间提示
        /// </summary>
        public string Tdeadtimse
        {
            get => _tdeadtimse;
            set
            {
                // Only a changed string raises PropertyChanged, so repeated reloads with the same
                // timing do not refresh the binding.
                if (value == _tdeadtimse) { return; }

                _tdeadtimse = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 帧同步脉冲消隐
        /// </summary>
        public int Tvsyncdeadtime
        {
            // Frame-sync blanking count, stored unchanged in green bits 9..0 of group 2; unlike
            // the other two timing fields it has no +2 offset. It sets only the hint and raises no
            // error flag.
            get => _Tvsyncdeadtime;
            set
            {
                // As in Tdummytime, the hint is updated before the early return, so it follows
                // receiver card changes even when the count is the same.
                var t = CaclTdead(value);
                TbegainTimes = $"({t}ns)";
                if (value == _Tvsyncdeadtime) { return; }

                _Tvsyncdeadtime = value;
                var list = new List<UCPropertyNotifyModel>();
                // Group 2, green channel, bits 9..0: a 10-bit field, so counts from 0 to 1023 fit.
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 2,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 0,
                    Value = value
                });


                UCPropertyNotify?.Invoke(list);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 帧同步脉冲消隐提示
        /// </summary>
        public string TbegainTimes
        {
            // Display-only hint produced by Tvsyncdeadtime and UpdateTbegainTimes. It is never
            // written to a register.
            get => _tbegainTimes;
            set
            {
                if (value == _tbegainTimes) { return; }

                _tbegainTimes = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 行同步脉冲消隐
        /// </summary>
        public int Tdeadtime
        {
            // Line-sync blanking count, read from green bits 9..0 of group 0 plus 2. For example,
            // a register value of 48 shows as 50 and is written back as 48.
            get => _tdeadtime;
            set
            {
                // BlankingError is raised when the computed time is 500 ns or less, a lower
                // threshold than the 700 ns used for StartError.
                var t = CaclTdead(value);
                BlankingError = t <= 500;
                Tdead = $"({t}ns)";
                if (value == _tdeadtime) { return; }

                _tdeadtime = value;
                var list = new List<UCPropertyNotifyModel>();
                // Green bits 9..0 of group 0 share their word with LineScannMode (bit 15) and
                // HighGrayMissTimeOne (bits 14..10). Each descriptor names only its own bit range,
                // so the fields do not overlap.
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 0,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 0,
                    //加2位还原设计值
                    Value = value - 2
                });
                UCPropertyNotify?.Invoke(list);


                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 行同步脉冲消隐提示
        /// </summary>
        public string Tdead
        {
            get => _tdead;
            set
            {
                if (value == _tdead) { return; }

                _tdead = value;
                this.RaisePropertyChanged();
            }
        }

        public byte RDislodgeBadPointsGrade
        {
            // Red bad-point grade in blue bits 8..6 of group 5. When SetUCPropertyValue loads it,
            // it also copies it to every ListTransfer view model.
            get { return rDislodgeBadPointsGrade; }
            set
            {
                if (value != rDislodgeBadPointsGrade)
                {
                    rDislodgeBadPointsGrade = value;
                    var list = new List<UCPropertyNotifyModel>();
                    list.Add(new UCPropertyNotifyModel
                    {
                        Index = 5,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 8,
                        EndBitIndex = 6,
                        Value = value
                    });
                    UCPropertyNotify?.Invoke(list);

                    RaisePropertyChanged();
                }
            }
        }

        public byte GDislodgeBadPointsGrade
        {
            // Green counterpart of RDislodgeBadPointsGrade, stored in group 9. It is propagated to
            // sibling view models in case 9 of SetUCPropertyValue.
            get { return gDislodgeBadPointsGrade; }
            set
            {
                if (value != gDislodgeBadPointsGrade)
                {
                    gDislodgeBadPointsGrade = value;
                    var list = new List<UCPropertyNotifyModel>();
                    list.Add(new UCPropertyNotifyModel
                    {
                        Index = 9,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 8,
                        EndBitIndex = 6,
                        Value = value
                    });
                    UCPropertyNotify?.Invoke(list);
                    RaisePropertyChanged();
                }
            }
        }

        public byte BDislodgeBadPointsGrade
        {
            // Blue counterpart, stored in group 13 and propagated in case 13 of
            // SetUCPropertyValue.
            get { return bDislodgeBadPointsGrade; }
            set
            {
                if (value != bDislodgeBadPointsGrade)
                {
                    bDislodgeBadPointsGrade = value;
                    var list = new List<UCPropertyNotifyModel>();
                    list.Add(new UCPropertyNotifyModel
                    {
                        Index = 13,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 8,
                        EndBitIndex = 6,
                        Value = value
                    });
                    UCPropertyNotify?.Invoke(list);

                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// 逐行扫描模式开关
        /// </summary>
        public bool LineScannMode
        {
            // Single bit, green bit 15 of group 0. Any nonzero bit reads back as true, and true is
            // written as 1.
            get => _lineScannMode;
            set
            {
                if (_lineScannMode == value) { return; }

                _lineScannMode = value;
                var nodel = new UCPropertyNotifyModel
                {
                    Index = 0,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 15,
                    EndBitIndex = 15,
                    Value = value ? 1 : 0
                };
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>
                {
                    nodel
                });
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 中灰级亮度调节过度优化
        /// </summary>
        public int TransitionOptimization
        {
            // The UI value is one higher than the 2-bit field in red bits 1..0 of group 0. UI
            // values 1 to 4 map to register values 0 to 3; for example, register 2 shows as 3.
            get => _transitionOptimization;
            set
            {
                if (_transitionOptimization == value) { return; }

                _transitionOptimization = value;
                // value - 1 turns the UI value back into the 0-based register value before it is
                // handed to the subscriber.
                var node = new UCPropertyNotifyModel
                {
                    Index = 0,
                    RGBType = RGBType.RED,
                    StartBitIndex = 1,
                    EndBitIndex = 0,
                    Value = value - 1
                };
                this.UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>
                {
                    node
                });
                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// 动态节电OE开关
        /// </summary>
        public bool DynamicSaving
        {
            // Blue bit 2 of group 1. The three DynamicSaving flags share this word, each in its
            // own bit, and are read together in case 1 of SetUCPropertyValue.
            get => _dynamicSaving;
            set
            {
                if (_dynamicSaving == value) { return; }

                _dynamicSaving = value;
                var node = new UCPropertyNotifyModel
                {
                    Index = 1,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 2,
                    EndBitIndex = 2,
                    Value = value ? 1 : 0
                };
                this.UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>
                {
                    node
                });
                RaisePropertyChanged();
            }
        }

        public bool DynamicSaving1
        {
            // Blue bit 1 of group 1, next to DynamicSaving (bit 2) and DynamicSaving2 (bit 0).
            get => _dynamicSaving1;
            set
            {
                if (_dynamicSaving1 == value) { return; }

                _dynamicSaving1 = value;
                var node = new UCPropertyNotifyModel
                {
                    Index = 1,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 1,
                    EndBitIndex = 1,
                    Value = value ? 1 : 0
                };
                this.UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>
                {
                    node
                });
                RaisePropertyChanged();
            }
        }

        public bool DynamicSaving2
        {
            // Blue bit 0 of group 1, the lowest of the three dynamic saving bits.
            get => _dynamicSaving2;
            set
            {
                if (_dynamicSaving2 == value) { return; }

                _dynamicSaving2 = value;
                var node = new UCPropertyNotifyModel
                {
                    Index = 1,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 0,
                    EndBitIndex = 0,
                    Value = value ? 1 : 0
                };
                this.UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>
                {
                    node
                });
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 红色  暗场校正：黑场信号强校正力度调节
        /// </summary>
        public int DarkBlockR
        {
            // Red bits 14..10 of group 4, a 5-bit field holding 0 to 31. Green and blue use the
            // same bits in groups 8 and 12.
            get { return darkBlockR; }
            set
            {
                if (value == darkBlockR) { return; }
                darkBlockR = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.RED,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 绿色  暗场校正：黑场信号强校正力度调节
        /// </summary>
        public int DarkBlockG
        {
            // Same field as DarkBlockR, but in group 8, the first group of the green block.
            get { return darkBlockG; }
            set
            {
                if (value == darkBlockG) { return; }
                darkBlockG = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 8,
                    RGBType = RGBType.RED,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 蓝色  暗场校正：黑场信号强校正力度调节
        /// </summary>
        public int DarkBlockB
        {
            // Same field as DarkBlockR, but in group 12, the first group of the blue block.
            get { return darkBlockB; }
            set
            {
                if (value == darkBlockB) { return; }
                darkBlockB = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 12,
                    RGBType = RGBType.RED,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 红色  暗场校正：黑场信号弱校正力度调节
        /// </summary>
        public int DarkBlock2R
        {
            // Red bits 9..5 of group 4, the 5-bit field just below DarkBlockR in the same word.
            get { return darkBlock2R; }
            set
            {
                if (value == darkBlock2R) { return; }
                darkBlock2R = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.RED,
                    StartBitIndex = 9,
                    EndBitIndex = 5,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 绿色  暗场校正：黑场信号弱校正力度调节
        /// </summary>
        public int DarkBlock2G
        {
            // Green version of DarkBlock2R, in red bits 9..5 of group 8.
            get { return darkBlock2G; }
            set
            {
                if (value == darkBlock2G) { return; }
                darkBlock2G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 8,
                    RGBType = RGBType.RED,
                    StartBitIndex = 9,
                    EndBitIndex = 5,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 蓝色  暗场校正：黑场信号弱校正力度调节
        /// </summary>
        public int DarkBlock2B
        {
            // Blue version of DarkBlock2R, in red bits 9..5 of group 12.
            get { return darkBlock2B; }
            set
            {
                if (value == darkBlock2B) { return; }
                darkBlock2B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 12,
                    RGBType = RGBType.RED,
                    StartBitIndex = 9,
                    EndBitIndex = 5,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// 红色  暗场校正：暗场信号强弱零界值设定
        /// </summary>
        public int DarkBlock3R
        {
            // Red bits 4..0 of group 4. This completes the word together with DarkBlockR and
            // DarkBlock2R, giving three 5-bit fields.
            get { return darkBlock3R; }
            set
            {
                if (value == darkBlock3R) { return; }
                darkBlock3R = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.RED,
                    StartBitIndex = 4,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 绿色  暗场校正：暗场信号强弱零界值设定
        /// </summary>
        public int DarkBlock3G
        {
            // Green version of DarkBlock3R, in red bits 4..0 of group 8.
            get { return darkBlock3G; }
            set
            {
                if (value == darkBlock3G) { return; }
                darkBlock3G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 8,
                    RGBType = RGBType.RED,
                    StartBitIndex = 4,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 蓝色  暗场校正：暗场信号强弱零界值设定
        /// </summary>
        public int DarkBlock3B
        {
            // Blue version of DarkBlock3R, in red bits 4..0 of group 12.
            get { return darkBlock3B; }
            set
            {
                if (value == darkBlock3B) { return; }
                darkBlock3B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 12,
                    RGBType = RGBType.RED,
                    StartBitIndex = 4,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// 亮场校正：亮场无效响应时间设定(红）
        /// </summary>
        public int LightBlockGradeR
        {
            // Red bits 11..0 of group 5, a 12-bit field holding 0 to 4095. It shares the red word
            // with the upper part of RefreshFanCheck3R (bits 15..12).
            get { return lightBlockGradeR; }
            set
            {
                if (value == lightBlockGradeR) { return; }
                lightBlockGradeR = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.RED,
                    StartBitIndex = 11,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 亮场校正：亮场无效响应时间设定(绿）
        /// </summary>
        public int LightBlockGradeG
        {
            // Green version of LightBlockGradeR, in red bits 11..0 of group 9.
            get { return lightBlockGradeG; }
            set
            {
                if (value == lightBlockGradeG) { return; }
                lightBlockGradeG = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.RED,
                    StartBitIndex = 11,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 亮场校正：亮场无效响应时间设定(蓝）
        /// </summary>
        public int LightBlockGradeB
        {
            // Blue version of LightBlockGradeR, in red bits 11..0 of group 13.
            get { return lightBlockGradeB; }
            set
            {
                if (value == lightBlockGradeB) { return; }
                lightBlockGradeB = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.RED,
                    StartBitIndex = 11,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 暗场未扫描到LED补偿（红）
        /// </summary>
        public int TheFirstScanDarkCompensationR
        {
            // Green bits 14..10 of group 4, a 5-bit field. The same bits in groups 8 and 12 hold
            // the green and blue versions.
            get { return theFirstScanDarkCompensationR; }
            set
            {
                if (value == theFirstScanDarkCompensationR) { return; }
                theFirstScanDarkCompensationR = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 暗场未扫描到LED补偿（绿）
        /// </summary>
        public int TheFirstScanDarkCompensationG
        {
            // Green version of TheFirstScanDarkCompensationR, in green bits 14..10 of group 8.
            get { return theFirstScanDarkCompensationG; }
            set
            {
                if (value == theFirstScanDarkCompensationG) { return; }
                theFirstScanDarkCompensationG = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 8,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 暗场未扫描到LED补偿（蓝）
        /// </summary>
        public int TheFirstScanDarkCompensationB
        {
            // Blue version of TheFirstScanDarkCompensationR, in green bits 14..10 of group 12.
            get { return theFirstScanDarkCompensationB; }
            set
            {
                if (value == theFirstScanDarkCompensationB) { return; }
                theFirstScanDarkCompensationB = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 12,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 校正数据为暗场校正数据模式下，未扫描到LED时环境光的校正力度调节  （红）
        /// </summary>
        public int ConditionTextR
        {
            // Green bits 4..0 of group 4, the low 5-bit field of the word that also holds
            // RefreshFanCheckFirstR and TheFirstScanDarkCompensationR.
            get { return conditionTextR; }
            set
            {
                if (value == conditionTextR) { return; }
                conditionTextR = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 4,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 校正数据为暗场校正数据模式下，未扫描到LED时环境光的校正力度调节  （绿）
        /// </summary>
        public int ConditionTextG
        {
            // Green version of ConditionTextR, in green bits 4..0 of group 8.
            get { return conditionTextG; }
            set
            {
                if (value == conditionTextG) { return; }
                conditionTextG = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 8,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 4,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 校正数据为暗场校正数据模式下，未扫描到LED时环境光的校正力度调节  （蓝）
        /// </summary>
        public int ConditionTextB
        {
            // Blue version of ConditionTextR, in green bits 4..0 of group 12.
            get { return conditionTextB; }
            set
            {
                if (value == conditionTextB) { return; }
                conditionTextB = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 12,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 4,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花补偿（红）
        /// </summary>
        public int RefreshFanCheckFirstR
        {
            // Green bits 9..5 of group 4, a 5-bit field between ConditionTextR (bits 4..0) and
            // TheFirstScanDarkCompensationR (bits 14..10).
            get { return refreshFanCheckFirstR; }
            set
            {
                if (value == refreshFanCheckFirstR) { return; }
                refreshFanCheckFirstR = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 5,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花补偿（绿）
        /// </summary>
        public int RefreshFanCheckFirstG
        {
            // Green version of RefreshFanCheckFirstR, in green bits 9..5 of group 8.
            get { return refreshFanCheckFirstG; }
            set
            {
                if (value == refreshFanCheckFirstG) { return; }
                refreshFanCheckFirstG = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 8,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 5,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花补偿（蓝）
        /// </summary>
        public int RefreshFanCheckFirstB
        {
            // Blue version of RefreshFanCheckFirstR, in green bits 9..5 of group 12.
            get { return refreshFanCheckFirstB; }
            set
            {
                if (value == refreshFanCheckFirstB) { return; }
                refreshFanCheckFirstB = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 12,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 5,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向条屏拉花2（红）
        /// </summary>
        public int RefreshFanCheck2R
        {
            // Green bits 15..10 of group 5, a 6-bit field holding 0 to 63.
            get { return refreshFanCheck2R; }
            set
            {
                if (value == refreshFanCheck2R) { return; }
                refreshFanCheck2R = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 15,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向条屏拉花2（绿）
        /// </summary>
        public int RefreshFanCheck2G
        {
            // Green version of RefreshFanCheck2R, in green bits 15..10 of group 9.
            get { return refreshFanCheck2G; }
            set
            {
                if (value == refreshFanCheck2G) { return; }
                refreshFanCheck2G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 15,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向条屏拉花2（蓝）
        /// </summary>
        public int RefreshFanCheck2B
        {
            // Blue version of RefreshFanCheck2R, in green bits 15..10 of group 13.
            get { return refreshFanCheck2B; }
            set
            {
                if (value == refreshFanCheck2B) { return; }
                refreshFanCheck2B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 15,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向条屏拉花3（红）
        /// </summary>
        public int RefreshFanCheck3R
        {
            // A 5-bit value split across two words of group 5: its upper four bits go to red bits
            // 15..12, and its lowest bit goes to green bit 3. For example, 13 (binary 01101)
            // writes 6 to the red field and 1 to the green bit; reading back gives (6 << 1) + 1 =
            // 13.
            get { return refreshFanCheck3R; }
            set
            {
                if (value == refreshFanCheck3R) { return; }
                refreshFanCheck3R = value;
                var list = new List<UCPropertyNotifyModel>();
                // value >> 1 drops the lowest bit, which is sent separately by the second
                // descriptor.
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.RED,
                    StartBitIndex = 15,
                    EndBitIndex = 12,
                    Value = value >> 1
                });
                // Both descriptors go out in one list, so the subscriber receives the two halves
                // of the value together.
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 3,
                    EndBitIndex = 3,
                    Value = value & 0x1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向条屏拉花3（绿）
        /// </summary>
        public int RefreshFanCheck3G
        {
            // Same split as RefreshFanCheck3R, applied to group 9 for green.
            get { return refreshFanCheck3G; }
            set
            {
                if (value == refreshFanCheck3G) { return; }
                refreshFanCheck3G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.RED,
                    StartBitIndex = 15,
                    EndBitIndex = 12,
                    Value = value >> 1
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 3,
                    EndBitIndex = 3,
                    Value = value & 0x1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向条屏拉花3（蓝）
        /// </summary>
        public int RefreshFanCheck3B
        {
            // Same split as RefreshFanCheck3R, applied to group 13 for blue.
            get { return refreshFanCheck3B; }
            set
            {
                if (value == refreshFanCheck3B) { return; }
                refreshFanCheck3B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.RED,
                    StartBitIndex = 15,
                    EndBitIndex = 12,
                    Value = value >> 1
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 3,
                    EndBitIndex = 3,
                    Value = value & 0x1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横拉花拉花4（红）
        /// </summary>
        public int RefreshFanCheck4R
        {
            // A value spread over green bits 2..0 and blue bits 15..14 of group 5.
            // SetUCPropertyValue rebuilds it as (green field << 2) + blue field; for example,
            // green 5 and blue 3 read back as 23.
            get { return refreshFanCheck4R; }
            set
            {
                if (value == refreshFanCheck4R) { return; }
                refreshFanCheck4R = value;
                var list = new List<UCPropertyNotifyModel>();
                // value >> 2 keeps everything above the two lowest bits for the 3-bit green field;
                // for example, 23 sends 5.
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 2,
                    EndBitIndex = 0,
                    Value = value >> 2
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 15,
                    EndBitIndex = 14,
                    Value = value & 0xB
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横拉花拉花4（绿）
        /// </summary>
        public int RefreshFanCheck4G
        {
            // Green version of RefreshFanCheck4R, split across green bits 2..0 and blue bits
            // 15..14 of group 9.
            get { return refreshFanCheck4G; }
            set
            {
                if (value == refreshFanCheck4G) { return; }
                refreshFanCheck4G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 2,
                    EndBitIndex = 0,
                    Value = value >> 2
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 15,
                    EndBitIndex = 14,
                    Value = value & 0xB
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横拉花拉花4（蓝）
        /// </summary>
        public int RefreshFanCheck4B
        {
            // Blue version of RefreshFanCheck4R, split across the same bits of group 13.
            get { return refreshFanCheck4B; }
            set
            {
                if (value == refreshFanCheck4B) { return; }
                refreshFanCheck4B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 2,
                    EndBitIndex = 0,
                    Value = value >> 2
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 15,
                    EndBitIndex = 14,
                    Value = value & 0xB
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花5（红）
        /// </summary>
        public int RefreshFanCheck5R
        {
            // A value spread over two ranges of the blue word of group 5, bits 13..11 and bits
            // 2..1. It reads back as (bits 13..11 << 2) + bits 2..1; for example, 4 and 2 give 18.
            get { return refreshFanCheck5R; }
            set
            {
                if (value == refreshFanCheck5R) { return; }
                refreshFanCheck5R = value;
                var list = new List<UCPropertyNotifyModel>();
                // The upper part, value >> 2, goes to the 3-bit field at blue bits 13..11.
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 13,
                    EndBitIndex = 11,
                    Value = value >> 2
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 2,
                    EndBitIndex = 1,
                    Value = value & 0xB
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花5（绿）
        /// </summary>
        public int RefreshFanCheck5G
        {
            // Green version of RefreshFanCheck5R, using the same two blue ranges in group 9.
            get { return refreshFanCheck5G; }
            set
            {
                if (value == refreshFanCheck5G) { return; }
                refreshFanCheck5G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 13,
                    EndBitIndex = 11,
                    Value = value >> 2
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 2,
                    EndBitIndex = 1,
                    Value = value & 0xB
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花5（蓝）
        /// </summary>
        public int RefreshFanCheck5B
        {
            // Blue version of RefreshFanCheck5R, using the same two blue ranges in group 13.
            get { return refreshFanCheck5B; }
            set
            {
                if (value == refreshFanCheck5B) { return; }
                refreshFanCheck5B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 13,
                    EndBitIndex = 11,
                    Value = value >> 2
                });
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 2,
                    EndBitIndex = 1,
                    Value = value & 0xB
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 重要：横向条屏拉花  半周期 （红）
        /// </summary>
        public int RefreshFanCheckUp1R
        {
            // Red bits 3..0 of group 3, a 4-bit field. It exists only for red; no green or blue
            // counterpart is read or written.
            get { return refreshFanCheckUp1R; }
            set
            {
                if (value == refreshFanCheckUp1R) { return; }
                refreshFanCheckUp1R = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 3,
                    RGBType = RGBType.RED,
                    StartBitIndex = 3,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花动态优化（红）
        /// </summary>
        public int RefreshFanCheckUp2R
        {
            // Green bits 9..4 of group 5, a 6-bit field, read in case 5 of SetUCPropertyValue.
            get { return refreshFanCheckUp2R; }
            set
            {
                if (value == refreshFanCheckUp2R) { return; }
                refreshFanCheckUp2R = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 4,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花动态优化（绿）
        /// </summary>
        public int RefreshFanCheckUp2G
        {
            // Green version of RefreshFanCheckUp2R, in green bits 9..4 of group 9.
            get { return refreshFanCheckUp2G; }
            set
            {
                if (value == refreshFanCheckUp2G) { return; }
                refreshFanCheckUp2G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 9,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 4,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花动态优化（蓝）
        /// </summary>
        public int RefreshFanCheckUp2B
        {
            // Blue version of RefreshFanCheckUp2R, in green bits 9..4 of group 13.
            get { return refreshFanCheckUp2B; }
            set
            {
                if (value == refreshFanCheckUp2B) { return; }
                refreshFanCheckUp2B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 13,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 4,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 横向拉花渐变补偿
        /// </summary>
        public bool GradientCompensation
        {
            // Targets blue bit 5 of group 3. On load, case 3 of SetUCPropertyValue treats any
            // nonzero bit as true.
            get { return gradientCompensation; }
            set
            {
                if (value == gradientCompensation) { return; }
                gradientCompensation = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 3,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 5,
                    EndBitIndex = 5,
                    Value = value ? 5 : 0
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 适应颜色均匀度偏低情况调节（红）
        /// </summary>
        public int GrayUniformity1R
        {
            // The UI value is one above the 2-bit field at green bits 9..8 of group 7, so 1 to 4
            // maps to 0 to 3. For example, register 2 shows as 3.
            get { return grayUniformity1R; }
            set
            {
                if (value == grayUniformity1R) { return; }
                grayUniformity1R = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 7,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 8,
                    Value = value - 1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 适应颜色均匀度偏低情况调节（绿）
        /// </summary>
        public int GrayUniformity1G
        {
            // Green version of GrayUniformity1R, in group 11 with the same +1 and -1 offset.
            get { return grayUniformity1G; }
            set
            {
                if (value == grayUniformity1G) { return; }
                grayUniformity1G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 11,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 8,
                    Value = value - 1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 适应颜色均匀度偏低情况调节（蓝）
        /// </summary>
        public int GrayUniformity1B
        {
            // Blue version of GrayUniformity1R, in group 15 with the same offset.
            get { return grayUniformity1B; }
            set
            {
                if (value == grayUniformity1B) { return; }
                grayUniformity1B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 15,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 9,
                    EndBitIndex = 8,
                    Value = value - 1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 适应颜色均匀度偏高情况调节（红)
        /// </summary>
        public int GrayUniformity2R
        {
            // The UI value is one above the 2-bit field at blue bits 1..0 of group 7, using the
            // same 1-based convention as GrayUniformity1R.
            get { return grayUniformity2R; }
            set
            {
                if (value == grayUniformity2R) { return; }
                grayUniformity2R = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 7,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 1,
                    EndBitIndex = 0,
                    Value = value - 1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 适应颜色均匀度偏高情况调节（绿）
        /// </summary>
        public int GrayUniformity2G
        {
            // Green version of GrayUniformity2R, in blue bits 1..0 of group 11.
            get { return grayUniformity2G; }
            set
            {
                if (value == grayUniformity2G) { return; }
                grayUniformity2G = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 11,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 1,
                    EndBitIndex = 0,
                    Value = value - 1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 适应颜色均匀度偏高情况调节（蓝）
        /// </summary>
        public int GrayUniformity2B
        {
            // Blue version of GrayUniformity2R, in blue bits 1..0 of group 15.
            get { return grayUniformity2B; }
            set
            {
                if (value == grayUniformity2B) { return; }
                grayUniformity2B = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 15,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 1,
                    EndBitIndex = 0,
                    Value = value - 1
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 红绿颜色亮度跳变计数之后的恢复次数调节
        /// </summary>
        public byte HighGrayMissTimeOne
        {
            // Shared setting, not per colour: green bits 14..10 of group 0, a 5-bit field read in
            // case 0 of SetUCPropertyValue.
            get { return highGrayMissTimeOne; }
            set
            {
                if (value == highGrayMissTimeOne) { return; }
                highGrayMissTimeOne = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 0,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 红色下像素亮度跳变计数之前的恢复次数调节
        /// </summary>
        public byte HighGrayMissTimeTwoR
        {
            // Blue bits 14..10 of group 4, a 5-bit field. The green and blue versions use the same
            // bits in groups 8 and 12.
            get { return highGrayMissTimeTwoR; }
            set
            {
                if (value == highGrayMissTimeTwoR) { return; }
                highGrayMissTimeTwoR = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 绿色下像素亮度跳变计数之前的恢复次数调节
        /// </summary>
        public byte HighGrayMissTimeTwoG
        {
            // Green version of HighGrayMissTimeTwoR, in blue bits 14..10 of group 8.
            get { return highGrayMissTimeTwoG; }
            set
            {
                if (value == highGrayMissTimeTwoG) { return; }
                highGrayMissTimeTwoG = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 8,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 蓝色下像素亮度跳变计数之前的恢复次数调节
        /// </summary>
        public byte HighGrayMissTimeTwoB
        {
            // Blue version of HighGrayMissTimeTwoR, in blue bits 14..10 of group 12.
            get { return highGrayMissTimeTwoB; }
            set
            {
                if (value == highGrayMissTimeTwoB) { return; }
                highGrayMissTimeTwoB = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 12,
                    RGBType = RGBType.BLUE,
                    StartBitIndex = 14,
                    EndBitIndex = 10,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 去除坏点的使能
        /// </summary>
        public bool RemoveBadPointEn
        {
            // Blue bit 11 of group 0. Setting it only updates the register model; the scan board
            // is contacted when the checkbox command runs RemoveBadPointsEnable, which reads this
            // flag.
            get => _removeBadPointEn;
            set
            {
                if (_removeBadPointEn == value) { return; }

                _removeBadPointEn = value;
                UCPropertyNotify?.Invoke(new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 0,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 11,
                        EndBitIndex = 11,
                        Value = value ? 1 : 0
                    }
                });
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 调光调色开关
        /// </summary>
        public bool SynAdjustEnable
        {
            // Bit 1 of the REDV word of group 0, next to RemoveBadPointGainSync at bit 0. On load
            // it is pushed to sibling view models only when the selected chip is the
            // SupportFrequencyV3_1 type.
            get => _synAdjustEnable;
            set
            {
                if (_synAdjustEnable == value) { return; }

                _synAdjustEnable = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 0,
                    RGBType = RGBType.REDV,
                    StartBitIndex = 1,
                    EndBitIndex = 1,
                    Value = value ? 1 : 0
                });
                UCPropertyNotify?.Invoke(list);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 去除坏点红色增益倍数
        /// </summary>
        public byte RCurrentGainbad
        {
            // REDV bits 6..0 of group 3, the red bad-point gain; green and blue use groups 4 and
            // 5. After notifying, it refreshes the percent text from the bad-point table and, when
            // RemoveBadPointGainSync is on, copies the value to the other two channels.
            get => _rCurrentGainbad;
            set
            {
                if (value == _rCurrentGainbad) { return; }

                _rCurrentGainbad = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 3,
                    RGBType = RGBType.REDV,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged();
                // Must run after the field is stored: it sets RCurrentGainPbad, whose setter can
                // write back into RCurrentGainbad, and the equality check above only stops that
                // loop if the new value is already in place.
                UpdateRCurrentGainPercentbad(value);

                // The cascade ends because each setter stores its value before calling the others.
                // Setting red to 40 sets green, whose setter tries red again (already 40, so it
                // returns) and then blue; the remaining calls all hit the equality guard.
                if (RemoveBadPointGainSync)
                {
                    GCurrentGainbad = value;
                    BCurrentGainbad = value;
                }
            }
        }

        /// <summary>
        /// 去除坏点绿色增益倍数
        /// </summary>
        public byte GCurrentGainbad
        {
            // Green bad-point gain, REDV bits 6..0 of group 4. It mirrors into red and blue under
            // RemoveBadPointGainSync, following the same cascade as RCurrentGainbad.
            get => _gCurrentGainbad;
            set
            {
                if (value == _gCurrentGainbad) { return; }

                _gCurrentGainbad = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 4,
                    RGBType = RGBType.REDV,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged();
                UpdateGCurrentGainPercentbad(value);

                if (RemoveBadPointGainSync)
                {
                    RCurrentGainbad = value;
                    BCurrentGainbad = value;
                }
            }
        }

        /// <summary>
        /// 去除坏点蓝色增益倍数
        /// </summary>
        public byte BCurrentGainbad
        {
            // Blue bad-point gain, REDV bits 6..0 of group 5, with the same sync behaviour as the
            // red and green versions.
            get => _bCurrentGainbad;
            set
            {
                if (value == _bCurrentGainbad) { return; }

                _bCurrentGainbad = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 5,
                    RGBType = RGBType.REDV,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged();
                UpdateBCurrentGainPercentbad(value);

                if (RemoveBadPointGainSync)
                {
                    RCurrentGainbad = value;
                    GCurrentGainbad = value;
                }
            }
        }
        /// <summary>
        /// 传递增益对象
        /// </summary>
        /// <param name="gainInfo"></param>
        public void SetGainInfo(GainInfo gainInfo)
        {
            // A null argument is ignored and keeps the previous state. The order matters: the sync
            // flag is applied first, so with sync on each gain overwrites all three and the last
            // one wins. For example, RGain 10, GGain 20 and BGain 30 leave all three channels at
            // 30.
            if (gainInfo != null)
            {
                this._gainInfo = gainInfo;
                this.SynAdjustEnable = _gainInfo.IsSynAdjust;
                this.RCurrentGain = (byte)_gainInfo.RGain;
                this.GCurrentGain = (byte)_gainInfo.GGain;
                this.BCurrentGain = (byte)_gainInfo.BGain;
            }
        }

        /// <summary>
        /// 去除坏点红绿蓝增益倍数同步调节
        /// </summary>
        public bool RemoveBadPointGainSync
        {
            // Bit 0 of the REDV word of group 0. Changing the flag does not realign existing
            // gains; only later changes to a bad-point gain are mirrored.
            get => _removeBadPointGainSync;
            set
            {
                if (_removeBadPointGainSync == value) { return; }

                _removeBadPointGainSync = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 0,
                    RGBType = RGBType.REDV,
                    StartBitIndex = 0,
                    EndBitIndex = 0,
                    Value = value ? 1 : 0
                });
                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 红色增益倍数
        /// </summary>
        public byte RCurrentGain
        {
            get
            {
                return _rCurrentGain;
            }

            // Green bits 6..0 of group 6 hold the red gain; green uses group 10 and blue group 14.
            // After notifying, the percent display is refreshed, and under SynAdjustEnable the
            // value is copied to blue and green.
            set
            {
                if (value == _rCurrentGain) { return; }

                _rCurrentGain = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 6,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged();
                // UpdateRCurrentGainPercent sets RCurrentGainP, whose setter maps the percentage
                // back to a register value and assigns RCurrentGain again. With the default table
                // that is the same value, so the guard above ends the round trip.
                UpdateRCurrentGainPercent(value);
                // With sync on, setting red to 50 stores 50, then sets blue (whose setter sets
                // red, a no-op, and green to 50), then sets green, which already holds 50. All
                // three end at 50, and each channel notifies once.
                if (SynAdjustEnable)
                {
                    BCurrentGain = value;
                    GCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// 绿色增益倍数
        /// </summary>
        public byte GCurrentGain
        {
            get
            {
                return _gCurrentGain;
            }

            // Green gain, green bits 6..0 of group 10. It takes the same path as RCurrentGain:
            // notify, refresh the percent display, then mirror when SynAdjustEnable is on.
            set
            {
                if (value == _gCurrentGain) { return; }

                _gCurrentGain = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 10,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged();
                UpdateGCurrentGainPercent(value);

                if (SynAdjustEnable)
                {
                    RCurrentGain = value;
                    BCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// 蓝色增益倍数
        /// </summary>
        public byte BCurrentGain
        {
            get
            {
                return _bCurrentGain;
            }

            // Blue gain, green bits 6..0 of group 14, handled the same way as the red and green
            // gains.
            set
            {
                if (value == _bCurrentGain) { return; }

                _bCurrentGain = value;
                var list = new List<UCPropertyNotifyModel>();
                list.Add(new UCPropertyNotifyModel
                {
                    Index = 14,
                    RGBType = RGBType.GREEN,
                    StartBitIndex = 6,
                    EndBitIndex = 0,
                    Value = value
                });
                UCPropertyNotify?.Invoke(list);
                RaisePropertyChanged();
                UpdateBCurrentGainPercent(value);
                if (SynAdjustEnable)
                {
                    RCurrentGain = value;
                    GCurrentGain = value;
                }
            }
        }

        /// <summary>
        /// 去除坏点使能的Command
        /// </summary>
        public RelayCommand ChkBoxBadPointRemoveEnCommond
        {
            // The command's action runs RemoveBadPointsEnable, which uses the RemoveBadPointEn
            // value current at the moment of execution, so the bound checkbox value has to be set
            // before the command fires.
            get
            {
                if (_chkBoxBadPointRemoveEnCommond == null)
                {
                    _chkBoxBadPointRemoveEnCommond = new RelayCommand(() =>
                    {
                        RemoveBadPointsEnable();

                    }, false);
                }
                return _chkBoxBadPointRemoveEnCommond;
            }
        }


        /// <summary>
        /// 去除坏点使能的方法
        /// </summary>
        private void RemoveBadPointsEnable()
        {
            // Does nothing when no scan board accessor is available. Otherwise it pushes every
            // chip register group to the board, sends the enable or disable bytes, then the
            // concatenated bad-point data, and shows a result message when enabling.
            if (null == SendScanBoardParameters.Instance.Accessor)
                return;
            // Takes the register groups from the chip currently selected on the receiver card. The
            // cast requires that chip to be a ChipAbstract of this chip's capability type; any
            // other chip type throws here.
            List<RegisterModel> registers = ((ChipAbstract<SupportFrequency.Chip_MBI5762A_ND_Capability>)CommonConstValue.Instance.ReceiverCardInstance.ChipList[CommonConstValue.Instance.ReceiverCardInstance.SelectChipModelIndex]).Register;
            // Each group goes to its own address, 0x2000 apart from the base; for example, group
            // index 3 goes to 0x37000400 + 3 * 0x2000 = 0x37006400.
            for (int index = 0; index < registers.Count; index++)
            {
                List<Register> registerList = registers[index].Registers;//先获取寄存器组对象
                byte[] saveData = ChipRegisterHelper.GetSpecialGroupBytes(registerList);
                SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3()
                {
                    ScanboardAddr = (uint)(0x37000400 + index * 0x2000),
                    DataThree = saveData,
                });
            }
            // Two fixed six-byte commands whose last byte is overwritten below with the enable
            // state before sending.
            byte[][] wirteData = { new byte[] { 0x05, 0x00, 0x00, 0x1B, 0xF7, 0x00 },
            new byte[] { 0x85, 0x0E, 0x20, 0x37, 0xF7, 0x00 }
            };
            // Byte 5 of each command carries the switch: 8 when removal is enabled, 0 when it is
            // disabled.
            wirteData[0][5] = (byte)(this.RemoveBadPointEn == true ? 8 : 0);
            wirteData[1][5] = (byte)(this.RemoveBadPointEn == true ? 8 : 0);
            // The two commands go to the same address in order. The first failure stops the method
            // before any bad-point data is sent.
            foreach (byte[] dataBuffer in wirteData)
            {
                PackageResult resultCode_1 = SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3()
                {
                    ScanboardAddr = 0x10000B5,
                    DataThree = dataBuffer,
                });
                // On failure a wait window shows the localized send-failure text for about one
                // second. The Sleep blocks the calling thread for that time, and the method
                // returns without sending anything further.
                if (resultCode_1 != PackageResult.Success)
                {
                    Splasher.Status = ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink");
                    Splasher.Show(typeof(WaitWindow));
                    System.Threading.Thread.Sleep(1000);
                    Splasher.Close();
                    return;
                }
            }
            // The bad-point data arrives as a list of byte arrays and is flattened into one buffer
            // below.
            List<byte[]> badpointData = ChipHelper.GetBadPoint();
            // A single mode byte, 0x55 when enabling and 0x54 when disabling. Its result is not
            // examined.
            SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3()
            {
                ScanboardAddr = 0x20001A9,
                DataThree = new byte[] { (byte)(this.RemoveBadPointEn == true ? 0x55 : 0x54) },
            });
            // The arrays are copied end to end in list order. For example, arrays of 3 and 5 bytes
            // give an 8-byte buffer, with the second array starting at offset 3. An empty list
            // produces an empty buffer.
            int totalByteLength = badpointData.Sum(arr => arr.Length);
            var busearray0 = new byte[totalByteLength];
            int offset = 0;
            foreach (var array in badpointData)
            {
                Buffer.BlockCopy(array, 0, busearray0, offset, array.Length);
                offset += array.Length;
            }
            // This result is kept and checked only on the enable path, together with the final
            // trigger write.
            var resultCode = SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3()
            {
                ScanboardAddr = 0x37204C00,
                DataThree = busearray0,
            });
            // Only enabling sends the final trigger and shows a message. Disabling ends silently
            // after the bad-point data has been sent.
            if (this.RemoveBadPointEn == true)
            {
                // A 50 ms pause separates the bad-point upload from the trigger byte 0x02,
                // blocking the calling thread for that time.
                System.Threading.Thread.Sleep(50);
                var resultCode1 = SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3()
                {
                    ScanboardAddr = 0x100009E,
                    DataThree = new byte[] { 0x02 },
                });
                // Success is reported only if both the bad-point upload and the trigger write
                // returned PackageResult.Success.
                if (resultCode1 != PackageResult.Success || resultCode != PackageResult.Success)
                {
                    NovaMessageBox.ShowError(ModeBase.GetLangStrEx("去除坏点失败", "Chip_RemoveFail"));
                }
                else
                {
                    NovaMessageBox.ShowSuccess(ModeBase.GetLangStrEx("去除坏点成功", "Chip_RemoveSuccess"));
                }
            }
        }

        /// <summary>
        /// 去除坏点按钮Command
        /// </summary>
        public RelayCommand BtnBadPointRemoveCommond
        {
            // Passes a freshly fetched bad-point list, with null as the second argument, to
            // GetBadPointHelper.OnButtonSetConfig; what happens next is up to that helper.
            get
            {
                if (_btnBadPointRemoveCommond == null)
                {
                    _btnBadPointRemoveCommond = new RelayCommand(() =>
                    {
                        _getBadPointHelper.OnButtonSetConfig(ChipHelper.GetBadPoint(), null);
                    }, false);
                }
                return _btnBadPointRemoveCommond;
            }
        }

        /// <summary>
        /// 用于传递值给扩展XXController界面刷新OLED界面其它UC控件使用的
        /// </summary>
        public Action<List<UCPropertyNotifyModel>> UCPropertyNotify { get; set; }
        #endregion  属性
        #region   方法
        /// <summary>
        /// 当前某行芯片数据值发生改变时候，调用此方法
        /// </summary>
        /// <param name="register">Register对象</param>
        public void SetUCPropertyValue(Register register)
        {

            // Does nothing until RegisterList has been set by SetAllRegisterToNormalMode and a
            // register is supplied. register.Index is 1-based, so group n is handled as case n -
            // 1.
            if (RegisterList == null || register == null)
                return;
            // Index 0 or below would give a negative group number, so such registers are skipped.
            if ((register.Index - 1) < 0)
            {
                return;
            }
            // The three timing fields are re-read from RegisterList on every call, whatever group
            // changed, so RegisterList needs at least three entries. Their setters then refresh
            // the ns hints and error flags even when the counts are unchanged.
            Tdummytime = (int)UIntOperation.GetBitsValue(RegisterList[0].B, 7, 0) + 2;
            Tvsyncdeadtime = (int)UIntOperation.GetBitsValue(RegisterList[2].G, 9, 0);
            Tdeadtime = (int)UIntOperation.GetBitsValue(RegisterList[0].G, 9, 0) + 2;

            // Groups 2 and anything above 15 fall through to default and set no further
            // properties; group 2 only feeds Tvsyncdeadtime above.
            switch (register.Index - 1)
            {
                case 0:
                    // Any nonzero bit reads as true. This style is used for all the single-bit
                    // switches below.
                    LineScannMode = UIntOperation.GetBitsValue(register.G, 15, 15) != 0;
                    // The 2-bit field is stored 0-based and shown 1-based: register 0 shows as 1
                    // and register 3 as 4.
                    TransitionOptimization = (byte)UIntOperation.GetBitsValue(register.R, 1, 0) + 1;
                    HighGrayMissTimeOne = (byte)UIntOperation.GetBitsValue(register.G, 14, 10);
                    RemoveBadPointEn = (byte)UIntOperation.GetBitsValue(register.B, 11, 11) == 1;
                    // Copies the value just read to every sibling view model in ListTransfer. Each
                    // sibling's own setter then notifies its subscriber only if its value actually
                    // changes.
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.RemoveBadPointEn = RemoveBadPointEn;
                        }
                    }
                    RemoveBadPointGainSync = UIntOperation.GetBitsValue(register.V, 0, 0) != 0;
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.RemoveBadPointGainSync = RemoveBadPointGainSync;
                        }
                    }
                    SynAdjustEnable = UIntOperation.GetBitsValue(register.V, 1, 1) != 0;

                    // Sibling propagation of SynAdjustEnable, and of the main gains in cases 6, 10
                    // and 14, happens only when the globally selected chip is the
                    // SupportFrequencyV3_1 type; otherwise only this instance is updated.
                    if (ChipCommon.ConstValue.NowSelectChipCommon is SupportFrequencyV3_1.Chip_MBI5762A_ND)
                    {
                        if (ListTransfer != null)
                        {
                            for (int i = 0; i < ListTransfer.Count; i++)
                            {
                                var ucElement = ListTransfer[i].UC_Resister;
                                var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                                extendMode.SynAdjustEnable = SynAdjustEnable;
                            }
                        }
                    }
                    break;
                case 1:
                    // All three dynamic saving bits come from the blue word of group 1, bits 2, 1
                    // and 0.
                    DynamicSaving = UIntOperation.GetBitsValue(register.B, 2, 2) != 0;
                    DynamicSaving1 = UIntOperation.GetBitsValue(register.B, 1, 1) != 0;
                    DynamicSaving2 = UIntOperation.GetBitsValue(register.B, 0, 0) != 0;
                    break;
                case 3:
                    // Group 3 holds shared red-only fields plus the red bad-point gain, which is
                    // also pushed to sibling view models.
                    RefreshFanCheckUp1R = (byte)UIntOperation.GetBitsValue(register.R, 3, 0);
                    GradientCompensation = UIntOperation.GetBitsValue(register.B, 5, 5) != 0;
                    RCurrentGainbad = (byte)UIntOperation.GetBitsValue(register.V, 6, 0);
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.RCurrentGainbad = RCurrentGainbad;
                        }
                    }
                    break;
                case 4:
                    // Group 4 is the first group of the red block. Cases 8 and 12 read the same
                    // bit layout for green and blue.
                    DarkBlockR = (byte)UIntOperation.GetBitsValue(register.R, 14, 10);
                    DarkBlock2R = (byte)UIntOperation.GetBitsValue(register.R, 9, 5);
                    DarkBlock3R = (byte)UIntOperation.GetBitsValue(register.R, 4, 0);
                    TheFirstScanDarkCompensationR = (byte)UIntOperation.GetBitsValue(register.G, 14, 10);
                    ConditionTextR = (byte)UIntOperation.GetBitsValue(register.G, 4, 0);
                    RefreshFanCheckFirstR = (byte)UIntOperation.GetBitsValue(register.G, 9, 5);
                    GCurrentGainbad = (byte)UIntOperation.GetBitsValue(register.V, 6, 0);
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.GCurrentGainbad = GCurrentGainbad;
                        }
                    }
                    HighGrayMissTimeTwoR = (byte)UIntOperation.GetBitsValue(register.B, 14, 10);
                    break;
                case 5:
                    LightBlockGradeR = (int)UIntOperation.GetBitsValue(register.R, 11, 0);
                    RefreshFanCheck2R = (byte)UIntOperation.GetBitsValue(register.G, 15, 10);
                    // The 4-bit red field is shifted up one place and the green bit 3 added as the
                    // lowest bit. For example, red 6 and green bit 1 give (6 << 1) + 1 = 13,
                    // matching how RefreshFanCheck3R splits its value on write.
                    RefreshFanCheck3R = (byte)((UIntOperation.GetBitsValue(register.R, 15, 12) << 1) + UIntOperation.GetBitsValue(register.G, 3, 3));
                    // The 3-bit green field becomes the high part and blue bits 15..14 the low two
                    // bits. For example, green 5 and blue 3 give (5 << 2) + 3 = 23.
                    RefreshFanCheck4R = (byte)((UIntOperation.GetBitsValue(register.G, 2, 0) << 2) + UIntOperation.GetBitsValue(register.B, 15, 14));
                    // Both parts come from the same blue word: bits 13..11 shifted up two places
                    // plus bits 2..1. For example, 4 and 2 give 18.
                    RefreshFanCheck5R = (byte)((UIntOperation.GetBitsValue(register.B, 13, 11) << 2) + UIntOperation.GetBitsValue(register.B, 2, 1));
                    RefreshFanCheckUp2R = (byte)UIntOperation.GetBitsValue(register.G, 9, 4);
                    BCurrentGainbad = (byte)UIntOperation.GetBitsValue(register.V, 6, 0);
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.BCurrentGainbad = BCurrentGainbad;
                        }
                    }
                    RDislodgeBadPointsGrade = (byte)UIntOperation.GetBitsValue(register.B, 8, 6);
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.RDislodgeBadPointsGrade = RDislodgeBadPointsGrade;
                        }
                    }

                    break;
                case 6:
                    // Red gain; its setter also refreshes the percent display and may mirror the
                    // value into the other channels when SynAdjustEnable is already on.
                    RCurrentGain = (byte)UIntOperation.GetBitsValue(register.G, 6, 0);
                    if (ChipCommon.ConstValue.NowSelectChipCommon is SupportFrequencyV3_1.Chip_MBI5762A_ND)

                    {
                        if (ListTransfer != null)
                        {
                            for (int i = 0; i < ListTransfer.Count; i++)
                            {
                                var ucElement = ListTransfer[i].UC_Resister;
                                var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                                extendMode.RCurrentGain = RCurrentGain;
                            }
                        }
                    }
                    break;
                case 7:
                    // Adding 1 converts the 0-based 2-bit fields to the 1-based UI scale; for
                    // example, field value 3 shows as 4.
                    GrayUniformity1R = (byte)UIntOperation.GetBitsValue(register.G, 9, 8) + 1;
                    GrayUniformity2R = (byte)UIntOperation.GetBitsValue(register.B, 1, 0) + 1;

                    break;
                case 8:
                    DarkBlockG = (byte)UIntOperation.GetBitsValue(register.R, 14, 10);
                    DarkBlock2G = (byte)UIntOperation.GetBitsValue(register.R, 9, 5);
                    DarkBlock3G = (byte)UIntOperation.GetBitsValue(register.R, 4, 0);
                    TheFirstScanDarkCompensationG = (byte)UIntOperation.GetBitsValue(register.G, 14, 10);
                    ConditionTextG = (byte)UIntOperation.GetBitsValue(register.G, 4, 0);
                    RefreshFanCheckFirstG = (byte)UIntOperation.GetBitsValue(register.G, 9, 5);
                    HighGrayMissTimeTwoG = (byte)UIntOperation.GetBitsValue(register.B, 14, 10);
                    break;
                case 9:
                    LightBlockGradeG = (int)UIntOperation.GetBitsValue(register.R, 11, 0);
                    RefreshFanCheck2G = (byte)UIntOperation.GetBitsValue(register.G, 15, 10);
                    RefreshFanCheck3G = (byte)((UIntOperation.GetBitsValue(register.R, 15, 12) << 1) + UIntOperation.GetBitsValue(register.G, 3, 3));
                    RefreshFanCheck4G = (byte)((UIntOperation.GetBitsValue(register.G, 2, 0) << 2) + UIntOperation.GetBitsValue(register.B, 15, 14));
                    RefreshFanCheck5G = (byte)((UIntOperation.GetBitsValue(register.B, 13, 11) << 2) + UIntOperation.GetBitsValue(register.B, 2, 1));
                    RefreshFanCheckUp2G = (byte)UIntOperation.GetBitsValue(register.G, 9, 4);
                    GDislodgeBadPointsGrade = (byte)UIntOperation.GetBitsValue(register.B, 8, 6);
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.GDislodgeBadPointsGrade = GDislodgeBadPointsGrade;
                        }
                    }
                    break;
                case 10:
                    GCurrentGain = (byte)UIntOperation.GetBitsValue(register.G, 6, 0);
                    if (ChipCommon.ConstValue.NowSelectChipCommon is SupportFrequencyV3_1.Chip_MBI5762A_ND)
                    {
                        if (ListTransfer != null)
                        {
                            for (int i = 0; i < ListTransfer.Count; i++)
                            {
                                var ucElement = ListTransfer[i].UC_Resister;
                                var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                                extendMode.GCurrentGain = GCurrentGain;
                            }
                        }
                    }
                    break;
                case 11:
                    GrayUniformity1G = (byte)UIntOperation.GetBitsValue(register.G, 9, 8) + 1;
                    GrayUniformity2G = (byte)UIntOperation.GetBitsValue(register.B, 1, 0) + 1;
                    break;
                case 12:
                    DarkBlockB = (byte)UIntOperation.GetBitsValue(register.R, 14, 10);
                    DarkBlock2B = (byte)UIntOperation.GetBitsValue(register.R, 9, 5);
                    DarkBlock3B = (byte)UIntOperation.GetBitsValue(register.R, 4, 0);
                    // Same fields as case 4 but for blue. Reading them in a different order does
                    // not change the results, because each property has its own bit range.
                    ConditionTextB = (byte)UIntOperation.GetBitsValue(register.G, 4, 0);
                    RefreshFanCheckFirstB = (byte)UIntOperation.GetBitsValue(register.G, 9, 5);
                    HighGrayMissTimeTwoB = (byte)UIntOperation.GetBitsValue(register.B, 14, 10);
                    TheFirstScanDarkCompensationB = (byte)UIntOperation.GetBitsValue(register.G, 14, 10);

                    break;
                case 13:
                    RefreshFanCheckUp2B = (byte)UIntOperation.GetBitsValue(register.G, 9, 4);
                    RefreshFanCheck2B = (byte)UIntOperation.GetBitsValue(register.G, 15, 10);
                    RefreshFanCheck3B = (byte)((UIntOperation.GetBitsValue(register.R, 15, 12) << 1) + UIntOperation.GetBitsValue(register.G, 3, 3));
                    RefreshFanCheck4B = (byte)((UIntOperation.GetBitsValue(register.G, 2, 0) << 2) + UIntOperation.GetBitsValue(register.B, 15, 14));
                    RefreshFanCheck5B = (byte)((UIntOperation.GetBitsValue(register.B, 13, 11) << 2) + UIntOperation.GetBitsValue(register.B, 2, 1));
                    LightBlockGradeB = (int)UIntOperation.GetBitsValue(register.R, 11, 0);
                    BDislodgeBadPointsGrade = (byte)UIntOperation.GetBitsValue(register.B, 8, 6);
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            var ucElement = ListTransfer[i].UC_Resister;
                            var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                            extendMode.BDislodgeBadPointsGrade = BDislodgeBadPointsGrade;
                        }
                    }

                    break;
                case 14:
                    BCurrentGain = (byte)UIntOperation.GetBitsValue(register.G, 6, 0);
                    if (ChipCommon.ConstValue.NowSelectChipCommon is SupportFrequencyV3_1.Chip_MBI5762A_ND)
                    {
                        if (ListTransfer != null)
                        {
                            for (int i = 0; i < ListTransfer.Count; i++)
                            {
                                var ucElement = ListTransfer[i].UC_Resister;
                                var extendMode = ((UC_MBI5762A_ND_ExtendViewModel)ucElement.DataContext);
                                extendMode.BCurrentGain = BCurrentGain;
                            }
                        }
                    }
                    break;
                case 15:
                    // Same +1 conversion as in cases 7 and 11, applied to the blue uniformity
                    // fields.
                    GrayUniformity1B = (byte)(UIntOperation.GetBitsValue(register.G, 9, 8) + 1);
                    GrayUniformity2B = (byte)UIntOperation.GetBitsValue(register.B, 1, 0) + 1;
                    break;
                // Indices with no case, group 2 and any beyond 15, add nothing beyond the timing
                // refresh done before the switch.
                default:
                    break;
            }
        }
        #region 红色增益
        /// <summary>
        /// 红色增益倍数
        /// </summary>
        public string RCurrentGainPercent
        {
            // The percent-string setters raise PropertyChanged on every assignment, with no
            // equality check, because only the Update*Percent methods assign them.
            get
            {
                return this._rCurrentGainPercent;
            }
            set
            {
                this._rCurrentGainPercent = value;
                this.RaisePropertyChanged("RCurrentGainPercent");
            }
        }

        /// <summary>
        /// 去除坏点红色增益倍数
        /// </summary>
        public string RCurrentGainPercentbad
        {
            get
            {
                return this._rCurrentGainPercentbad;
            }
            set
            {
                this._rCurrentGainPercentbad = value;
                this.RaisePropertyChanged("RCurrentGainPercentbad");
            }
        }

        /// <summary>
        /// 绿色增益倍数
        /// </summary>
        public string GCurrentGainPercent
        {
            get
            {
                return this._gCurrentGainPercent;
            }
            set
            {
                this._gCurrentGainPercent = value;
                this.RaisePropertyChanged("GCurrentGainPercent");
            }
        }

        /// <summary>
        ///  去除坏点绿色增益倍数
        /// </summary>
        public string GCurrentGainPercentbad
        {
            get
            {
                return this._gCurrentGainPercentbad;
            }
            set
            {
                this._gCurrentGainPercentbad = value;
                this.RaisePropertyChanged("GCurrentGainPercentbad");
            }
        }

        /// <summary>
        /// 蓝色增益倍数
        /// </summary>
        public string BCurrentGainPercent
        {
            get
            {
                return this._bCurrentGainPercent;
            }
            set
            {
                this._bCurrentGainPercent = value;
                this.RaisePropertyChanged("BCurrentGainPercent");
            }
        }

        /// <summary>
        ///  去除坏点蓝色增益倍数
        /// </summary>
        public string BCurrentGainPercentbad
        {
            get
            {
                return this._bCurrentGainPercentbad;
            }
            set
            {
                this._bCurrentGainPercentbad = value;
                this.RaisePropertyChanged("BCurrentGainPercentbad");
            }
        }

        public Nova.DMLayer.Object.ChipCommonData.CurrentGainStepInfo GainStepInfo
        {
            // Replacing the table changes what every later percent lookup and GetNearIndex search
            // uses. No percent is recomputed until the next gain change.
            get { return this._currentGainStepInfo; }
            set
            {
                this._currentGainStepInfo = value;
                this.RaisePropertyChanged("GainStepInfo");
            }
        }
        public Nova.DMLayer.Object.ChipCommonData.CurrentGainStepInfo GainStepInfobad
        {
            // Assigning this property raises a change notification for the binding, but the
            // bad-point percent methods read their table from the private field, which is created
            // lazily when still null.
            get { return this._currentGainStepInfobad; }
            set
            {
                this._currentGainStepInfobad = value;
                this.RaisePropertyChanged("GainStepInfobad");
            }
        }

        /// <summary>
        /// Creates the default table if it is missing, then formats step rGain as a two-decimal
        /// percentage. For example, step 100 is 0.125 + 100 * 0.00694 = 0.819, shown as "81.90%".
        /// </summary>
        private void UpdateRCurrentGainPercent(byte rGain)
        {
            if (_currentGainStepInfo == null)
            {
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            }
            // A byte is never negative, so this only filters 128 and above. Those values were
            // already notified by the caller but leave the percent and slider unchanged.
            if (rGain < 0 || rGain >= 128)
                return;
            this.RCurrentGainPercent = (this._currentGainStepInfo.GainStepMapping[rGain].CurrentGain * 100.0f).ToString("f2") + "%";
            // Setting RCurrentGainP here feeds the slider; its setter snaps back to a table step,
            // which with the default table is rGain itself, so no further change follows.
            this.RCurrentGainP = Math.Round(this._currentGainStepInfo.GainStepMapping[rGain].CurrentGain * 100.0f, 2);
        }

        /// <summary>
        /// Same as UpdateRCurrentGainPercent, but it formats from the bad-point table and updates
        /// the bad-point percent string and slider value.
        /// </summary>
        private void UpdateRCurrentGainPercentbad(byte rGain)
        {
            if (_currentGainStepInfobad == null)
            {
                _currentGainStepInfobad = CreateDefineCurrentGainStepInfo();
            }
            if (rGain < 0 || rGain >= 128)
                return;
            //去除坏点红色增益倍数
            this.RCurrentGainPercentbad = (this._currentGainStepInfobad.GainStepMapping[rGain].CurrentGain * 100.0f).ToString("f2") + "%";
            this.RCurrentGainPbad = Math.Round(this._currentGainStepInfobad.GainStepMapping[rGain].CurrentGain * 100.0f, 2);
        }
        public double RCurrentGainP
        {
            get { return _RCurrentGainP; }
            // Snaps the slider value to the closest step in the main table. For example, 50 picks
            // step 54 (49.976), so the stored value becomes 49.98 and RCurrentGain becomes 54. The
            // percent update that follows sets 49.98 again, which IsEqual recognises, ending the
            // loop.
            set
            {
                if (IsEqual(value, this.RCurrentGainP))
                    return;

                var index = GetNearIndex(value);
                _RCurrentGainP = Math.Round(this._currentGainStepInfo.GainStepMapping[index].CurrentGain * 100.0f, 2);
                RaisePropertyChanged("RCurrentGainP");
                // The field is set and announced before the gain, so the re-entrant call through
                // UpdateRCurrentGainPercent sees a matching value and stops.
                this.RCurrentGain = (byte)this._currentGainStepInfo.GainStepMapping[index].RegistorValue;
            }
        }

        public double RCurrentGainPbad
        {
            get { return _RCurrentGainPbad; }
            // Same snapping as RCurrentGainP, but the result goes to RCurrentGainbad. The step is
            // looked up in _currentGainStepInfo, the same table GetNearIndex searches.
            set
            {
                if (IsEqual(value, this.RCurrentGainPbad))
                    return;

                var index = GetNearIndex(value);
                _RCurrentGainPbad = Math.Round(this._currentGainStepInfo.GainStepMapping[index].CurrentGain * 100.0f, 2);
                RaisePropertyChanged("RCurrentGainPbad");
                //去除坏点红色增益倍数
                this.RCurrentGainbad = (byte)this._currentGainStepInfo.GainStepMapping[index].RegistorValue;
            }
        }

        /// <summary>
        /// Linear search over keys 0 to Count - 1 for the step whose gain times 100 is closest to
        /// value. For example, 50 compares step 54 (49.976, distance 0.024) with step 55 (50.67),
        /// and returns 54. It returns 0 if the table is empty.
        /// </summary>
        private int GetNearIndex(double value)
        {
            int I = 0;
            var min = double.MaxValue;
            for (var i = 0; i < this._currentGainStepInfo.GainStepMapping.Count; i++)
            {
                var mapping = this._currentGainStepInfo.GainStepMapping[i];
                var tmp = Math.Abs(mapping.CurrentGain * 100.0f - value);
                // The strict comparison keeps the first step on a tie, so equal distances resolve
                // to the lower register value.
                if (min > tmp)
                {
                    min = tmp;
                    I = i;
                }
            }
            return I;
        }

        /// <summary>
        /// The 0.000001 tolerance lets a rounded double read back from the table count as equal to
        /// the stored slider value, which breaks the setter round trip.
        /// </summary>
        private bool IsEqual(double a, double b)
        {
            return Math.Abs(a - b) < 0.000001;
        }
        #endregion
        #region 绿色增益
        public double GCurrentGainP
        {
            get { return _GCurrentGainP; }
            // Green slider value, snapped to the nearest table step exactly as RCurrentGainP does;
            // it then sets GCurrentGain.
            set
            {
                if (IsEqual(value, this.GCurrentGainP))
                    return;
                var index = GetNearIndex(value);
                _GCurrentGainP = Math.Round(this._currentGainStepInfo.GainStepMapping[index].CurrentGain * 100.0f, 2);
                RaisePropertyChanged("GCurrentGainP");
                this.GCurrentGain = (byte)this._currentGainStepInfo.GainStepMapping[index].RegistorValue;
            }
        }

        public double GCurrentGainPbad
        {
            get { return _GCurrentGainPbad; }
            // Green bad-point slider value. It snaps through GetNearIndex and the main table, then
            // sets GCurrentGainbad.
            set
            {
                if (IsEqual(value, this.GCurrentGainPbad))
                    return;
                var index = GetNearIndex(value);
                _GCurrentGainPbad = Math.Round(this._currentGainStepInfo.GainStepMapping[index].CurrentGain * 100.0f, 2);
                RaisePropertyChanged("GCurrentGainPbad");
                //去除坏点绿色增益倍数
                this.GCurrentGainbad = (byte)this._currentGainStepInfo.GainStepMapping[index].RegistorValue;
            }
        }
        #endregion
        #region 蓝色增益
        public double BCurrentGainP
        {
            get { return _BCurrentGainP; }
            // Blue slider value, snapped like the red and green ones; it then sets BCurrentGain.
            set
            {
                if (IsEqual(value, this.BCurrentGainP))
                    return;
                var index = GetNearIndex(value);
                _BCurrentGainP = Math.Round(this._currentGainStepInfo.GainStepMapping[index].CurrentGain * 100.0f, 2);
                RaisePropertyChanged("BCurrentGainP");
                this.BCurrentGain = (byte)this._currentGainStepInfo.GainStepMapping[index].RegistorValue;
            }
        }

        public double BCurrentGainPbad
        {
            get { return _BCurrentGainPbad; }
            // Blue bad-point slider value. It snaps through the main table, then sets
            // BCurrentGainbad.
            set
            {
                if (IsEqual(value, this.BCurrentGainPbad))
                    return;
                var index = GetNearIndex(value);
                _BCurrentGainPbad = Math.Round(this._currentGainStepInfo.GainStepMapping[index].CurrentGain * 100.0f, 2);
                RaisePropertyChanged("BCurrentGainPbad");
                //去除坏点蓝色增益倍数
                this.BCurrentGainbad = (byte)this._currentGainStepInfo.GainStepMapping[index].RegistorValue;
            }
        }
        #endregion 
        /// <summary>
        /// Green version of UpdateRCurrentGainPercent: builds the default table if none exists,
        /// skips values of 128 and above, then updates the text and slider value.
        /// </summary>
        private void UpdateGCurrentGainPercent(byte gGain)
        {
            if (_currentGainStepInfo == null)
            {
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            }
            if (gGain < 0 || gGain >= 128)
                return;
            this.GCurrentGainPercent = (this._currentGainStepInfo.GainStepMapping[gGain].CurrentGain * 100.0f).ToString("f2") + "%";
            this.GCurrentGainP = Math.Round(this._currentGainStepInfo.GainStepMapping[gGain].CurrentGain * 100.0f, 2);

        }

        /// <summary>
        /// Creates the bad-point table if it is missing, then, for values below 128, formats the
        /// percent text and sets the slider value. The lookup itself reads _currentGainStepInfo.
        /// </summary>
        private void UpdateGCurrentGainPercentbad(byte gGain)
        {
            if (_currentGainStepInfobad == null)
            {
                _currentGainStepInfobad = CreateDefineCurrentGainStepInfo();
            }
            if (gGain < 0 || gGain >= 128)
                return;

            //去除坏点绿色增益倍数
            this.GCurrentGainPercentbad = (this._currentGainStepInfo.GainStepMapping[gGain].CurrentGain * 100.0f).ToString("f2") + "%";
            this.GCurrentGainPbad = Math.Round(this._currentGainStepInfo.GainStepMapping[gGain].CurrentGain * 100.0f, 2);

        }
        /// <summary>
        /// Blue version of UpdateRCurrentGainPercent, with the same lazy table creation and 128
        /// limit.
        /// </summary>
        private void UpdateBCurrentGainPercent(byte bGain)
        {
            if (_currentGainStepInfo == null)
            {
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            }
            if (bGain < 0 || bGain >= 128)
                return;
            this.BCurrentGainPercent = (this._currentGainStepInfo.GainStepMapping[bGain].CurrentGain * 100.0f).ToString("f2") + "%";
            this.BCurrentGainP = Math.Round(this._currentGainStepInfo.GainStepMapping[bGain].CurrentGain * 100.0f, 2);

        }

        /// <summary>
        /// Blue bad-point version: the bad-point table is created if missing, and the step is then
        /// looked up in _currentGainStepInfo for the text and slider value.
        /// </summary>
        private void UpdateBCurrentGainPercentbad(byte bGain)
        {
            if (_currentGainStepInfobad == null)
            {
                _currentGainStepInfobad = CreateDefineCurrentGainStepInfo();
            }
            if (bGain < 0 || bGain >= 128)
                return;

            //去除坏点蓝色增益倍数
            this.BCurrentGainPercentbad = (this._currentGainStepInfo.GainStepMapping[bGain].CurrentGain * 100.0f).ToString("f2") + "%";
            this.BCurrentGainPbad = Math.Round(this._currentGainStepInfo.GainStepMapping[bGain].CurrentGain * 100.0f, 2);
        }

        /// <summary>
        /// Builds a 128-entry table keyed 0 to 127, where key i has register value i. Steps 0 to
        /// 126 rise linearly from 12.5 percent in increments of 0.694 points: step 0 is 12.50%,
        /// step 54 is 49.98% and step 126 is 99.94%.
        /// </summary>
        public CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStep = new CurrentGainStepInfo();
            currentGainStep.TotalStep = 128;
            // The loop stops at 126 because TotalStep - 1 is exclusive. Step 127 is added
            // separately so it can be pinned.
            for (int i = 0; i < currentGainStep.TotalStep - 1; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping()
                { RegistorValue = i, CurrentGain = Convert.ToSingle(0.125 + i * 0.00694) };
                currentGainStep.GainStepMapping.Add(i, mapping);
            }
            // The top step is fixed at exactly 1.0; the linear formula would give 0.125 + 127 *
            // 0.00694 = 1.00638.
            var mapping2 = new RegistorGainMapping() { RegistorValue = 127, CurrentGain = 1.0f };
            currentGainStep.GainStepMapping.Add(127, mapping2);

            return currentGainStep;
        }

        public CurrentGainStepInfo GetGainStepInfo()
        {
            // Returns the live main table, not a copy, so changes made by a caller are seen by
            // every later lookup.
            return this._currentGainStepInfo;
        }
        #endregion



        #region 接口实现
        /// <summary>
        /// 根据驱动IC和接收卡的绑定类型信息获得接收卡的默认灰度值
        /// </summary>
        /// <returns></returns>
        public DefaultGain GetDefaultGain()
        {
            // Returns a fixed level of 27 for each of red, green and blue. Neither the receiver
            // card nor the chip binding is consulted.
            return new DefaultGain()
            {
                RLevel = 27,
                GLevel = 27,
                BLevel = 27
            };
        }

        /// <summary>
        /// 针对正常模式：将寄存器数据转化为UC扩展界面的属性绑定值
        /// </summary>
        /// <param name="registers"></param>
        public void SetAllRegisterToNormalMode(List<Register> registers)
        {
            // A null or empty list is ignored, and the previous RegisterList is kept.
            if (registers == null || registers.Count <= 0)
                return;

            // The list must be stored before the loop, because SetUCPropertyValue returns early
            // while RegisterList is null and reads the timing fields from entries 0 and 2.
            this.RegisterList = registers;
            foreach (var item in registers)
            {
                SetUCPropertyValue(item);
            }
        }

        public void UpdateDataFromRecvcard()
        {
        }

        /// <summary>
        /// GCLK数据开始输入时刻
        /// </summary>
        /// <param name="value"></param>
        public void UpdateTdummytime(int value)
        {
            // Refreshes only the start-time hint and StartError for a given count. It does not
            // store the count or notify a subscriber.
            var t = CaclTdead(value);
            StartError = t <= 700;
            Tdeadtimse = $"({t}ns)";
        }

        /// <summary>
        /// GCLK数据输出到输入使能时间提示
        /// </summary>
        /// <param name="value"></param>
        public void UpdateTdeadtimse(int value)
        {
            // Refreshes the line-sync hint Tdead and BlankingError, using the same 500 ns
            // threshold as the Tdeadtime setter, without storing anything.
            var t = CaclTdead(value);
            BlankingError = t <= 500;
            Tdead = $"({t}ns)";
        }

        /// <summary>
        /// 帧同步脉冲消隐提示
        /// </summary>
        /// <param name="value"></param>
        public void UpdateTbegainTimes(int value)
        {
            // Refreshes only the frame-sync hint; no error flag is tied to this value.
            var t = CaclTdead(value);
            TbegainTimes = $"({t}ns)";
        }
        #endregion
        /// <summary>
        /// 获得增益属性
        /// </summary>
        /// <returns></returns>
        public GainInfo GetGainInfo()
        {
            // Creates the GainInfo object on first use and then keeps refilling the same instance,
            // so every caller shares one object holding the current sync flag and raw gains.
            if (this._gainInfo == null)
            {
                this._gainInfo = new GainInfo();
            }
            this._gainInfo.IsSynAdjust = this.SynAdjustEnable;
            this._gainInfo.RGain = this.RCurrentGain;
            this._gainInfo.GGain = this.GCurrentGain;
            this._gainInfo.BGain = this.BCurrentGain;
            return this._gainInfo;
        }

        #region 恢复默认值

        private RelayCommand<string> _btnDefaultParamCmd;

        public RelayCommand<string> BtnDefaultParamCmd
        {
            get
            {
                if (this._btnDefaultParamCmd == null)
                {
                    // The string parameter reaches OnBtnDefaultParamCmd as paramType when the
                    // command runs.
                    this._btnDefaultParamCmd = new RelayCommand<string>(OnBtnDefaultParamCmd);
                }
                return this._btnDefaultParamCmd;
            }
        }
        /// <summary>
        /// 恢复默认值事件
        /// </summary>
        public void OnBtnDefaultParamCmd(string paramType)
        {
            // Captures the current output clock and input enable fields from the live receiver
            // card before anything is overwritten, so they can be written back after the defaults
            // are loaded. The data polarity value is the first module's scan type minus 1.
            var DataPolarity = (int)_recieverConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType - 1;
            int inputWidth = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].Red, 6, 5);
            int latchDelay = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[6].VRed, 15, 0);
            int pulseWidth = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].Red, 3, 2);
            int gck1Pulse = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].Blue, 12, 12);
            int mclk1Pulse = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].VRed, 8, 2);
            int gckDelayDclk = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[1].Red, 12, 10);
            int gckDelayHalfDclk = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8);
            int gckDelayOedClk = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[3].Blue, 2, 0);
            int mclkDelayOedClk = (int)UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[3].Green, 6, 0);
            int deviceType = CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            // The default card is looked up by the driver chip type of the first module, read from
            // the current card singleton rather than the cached _receiverCard.
            ReceiverCard defaultReceiverCard = FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse(deviceType));
            // When no default card is found, the method logs an error and returns before touching
            // RegisterList or the receiver card, so the current settings stay as they were.
            if (null == defaultReceiverCard)
            {
                var errorInfo= new MsgInfo() { Caption = "MBI5762A_ND芯片未拿到默认接收卡对象", Content = "Function = SetRegisterDefaultValue", ErrLevel = ErrLevel.Error };
                LogHelper.WriteLog(errorInfo);
                return;
            }
            var regValueGroups = defaultReceiverCard.ConstData.ChipRegisterGroups;
            // Copies only as many groups as both lists hold; extra entries on either side are left
            // alone. RegisterList must already be set by SetAllRegisterToNormalMode.
            int registerCount = Math.Min(RegisterList.Count, regValueGroups.Length);
            // Each group's four words (R, G, B and V) are replaced with the defaults. The method
            // does not call SetUCPropertyValue, so the bound properties keep their old values
            // until something reloads them.
            for (int index = 0; index < registerCount; index++)
            {
                RegisterList[index].R = regValueGroups[index].Red;
                RegisterList[index].G = regValueGroups[index].Green;
                RegisterList[index].B = regValueGroups[index].Blue;
                RegisterList[index].V = regValueGroups[index].VRed;
            }

            //输出时钟配置
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.RED, 0, 12, 8, (uint)DataPolarity);
            // Each call writes one captured value back into the same group, channel and bit range
            // it was read from, so the defaults loaded above do not replace the card's clock
            // timing.
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.RED, 0, 3, 2, (uint)pulseWidth);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.BLUE, 0, 12, 12, (uint)gck1Pulse);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.REDV, 0, 8, 2, (uint)mclk1Pulse);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.RED, 1, 12, 10, (uint)gckDelayDclk);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.BLUE, 0, 10, 8, (uint)gckDelayHalfDclk);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.BLUE, 3, 2, 0, (uint)gckDelayOedClk);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.GREEN, 3, 6, 0, (uint)mclkDelayOedClk);
            //输入使能配置
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.RED, 0, 6, 5, (uint)inputWidth);
            // Input enable settings are restored the same way: the input width in red bits 6..5 of
            // group 0 and the 16-bit latch delay in the REDV word of group 6.
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, ChipCommon.Interfaces.RGBType.REDV, 6, 15, 0, (uint)latchDelay);

            // The success message appears once the copy and the write-backs have run; none of the
            // write results are checked here.
            NovaMessageBox.Show(ModeBase.GetLangStrEx("恢复默认值成功！", "Chip_RestoreDefaultSuccess"), NovaMessageBoxImage.Complete);
            return;
        }
        #endregion
    }
}
