/*
 * Four dialog view models for adding a frame-rate entry share one result contract. ReturnResult is
 * their only output: each OK command builds an AddFrequencyModel and invokes it with true, and
 * each Cancel invokes it with false and null. AddFrequencyMVVM lets the user choose fixed or range
 * mode through a two-entry combo, edit range bounds that are clamped, and have them checked on OK.
 * The three CPNZSY variants offer only a fixed rate taken from the same twelve-value list, 24 to
 * 240. AddFrequency_CPNZSY2_VM and AddFrequency_CPNZSY_VM report that rate with both range bounds
 * equal to it. Every command is built the first time its property is read and then reused.
 */
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// Dialog state for entering a fixed or a range frame rate. FrequencyType, chosen through
    /// SelectItem, decides whether OK accepts equal bounds.
    /// </summary>
    public class AddFrequencyMVVM : ViewModelBase, IAddFrequencyResult
    {
        /// <summary>
        /// Receives (true, model) on a confirmed OK and (false, null) on Cancel. When it is null,
        /// both commands return without effect.
        /// </summary>
        public Action<bool, AddFrequencyModel> ReturnResult { get; set; }

        private ObservableCollection<KeyAndValue> comBoxItemSource;

        public ObservableCollection<KeyAndValue> ComBoxItemSource
        {
            get { return comBoxItemSource; }
            set { Set(ref comBoxItemSource, value); }
        }

        private KeyAndValue selectItem;

        public KeyAndValue SelectItem
        {
            get { return selectItem; }
            // Requires a non-null item whose Value holds a boxed FrequencyTypeEnum. The setter
            // pushes that value into FrequencyType, whose setter raises the change notification,
            // while SelectItem itself raises none.
            set
            {
                selectItem = value;
                FrequencyType = (FrequencyTypeEnum)value.Value;
            }
        }


        /// <summary>
        /// Defaults to range mode. The constructor then sets it again through SelectItem, using the
        /// last combo entry, which is also RangeValue.
        /// </summary>
        private FrequencyTypeEnum frequencyType = FrequencyTypeEnum.RangeValue;

        public FrequencyTypeEnum FrequencyType
        {
            get { return frequencyType; }
            set { Set(ref frequencyType, value); }
        }

        /// <summary>
        /// Unlike the range bounds, FixedValue is not clamped, so any float the binding supplies
        /// reaches the result.
        /// </summary>
        public float fixedValue = 60;
        /// <summary>
        /// 固定值
        /// </summary>
        public float FixedValue
        {
            get { return fixedValue; }
            set { Set(ref fixedValue, value);  }
        }

        public float rangeValueMin = 61;
        /// <summary>
        /// 范围最小值
        /// </summary>
        public float RangeValueMin
        {
            get { return rangeValueMin; }
            // Values are clamped to 23..512 before they are stored, e.g. 600 becomes 512 and 10
            // becomes 23. The notification is raised even when the stored value is unchanged, so a
            // bound field snaps back to the clamped number.
            set
            {
                if (value > 512)
                    value = 512;
                else if (value < 23)
                    value = 23;
                rangeValueMin = value;
                RaisePropertyChanged(nameof(RangeValueMin));
            }
        }

        public float rangeValueMax = 120;
        /// <summary>
        /// 范围最大值
        /// </summary>
        public float RangeValueMax
        {
            get { return rangeValueMax; }
            // Uses the same 23..512 clamp as RangeValueMin. The two bounds are clamped
            // independently, so only BtnOk checks their order.
            set
            {
                if (value > 512)
                    value = 512;
                else if (value < 23)
                    value = 23;
                rangeValueMax = value;
                RaisePropertyChanged(nameof(RangeValueMax));
            }
        }



        private string title;

        public string Title
        {
            get { return title; }
            set { Set(ref title, value); }
        }



        private RelayCommand btnOk;
        /// <summary>
        /// 确定按钮
        /// </summary>
        public RelayCommand BtnOk
        {
            get
            {
                if (btnOk == null)
                    btnOk = new RelayCommand((() =>
                    {
                        // This check runs in either mode, so even a fixed-value entry is refused
                        // when the bounds are inverted, e.g. Min 100 and Max 60.
                        if (RangeValueMax < RangeValueMin)
                        {
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("帧频段最小值不能大于最大值,请重新输入!", "MinNotGreaterThanMax"), NovaMessageBoxImage.Warning);
                            return;
                        }
                        // Equal bounds, e.g. 60 and 60, are refused only in range mode. In fixed
                        // mode they pass, and the model carries them alongside FixedValue.
                        if(RangeValueMax == RangeValueMin)
                        {
                            if(FrequencyType == FrequencyTypeEnum.RangeValue)
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("帧频段最小值不能等于最大值,请重新输入!", "MinNotEqualThanMax"), NovaMessageBoxImage.Warning);
                                return;
                            }
                        }
                        // The model copies all four properties whatever the mode, so the receiver
                        // has to read FrequencyType to know which fields apply.
                        ReturnResult?.Invoke(true,new AddFrequencyModel()
                        {
                            FixedValue = FixedValue,
                            FrequencyType = FrequencyType,
                            RangeValueMax = RangeValueMax,
                            RangeValueMin = RangeValueMin
                        });
                    }));
                return btnOk;
            }
        }

        private RelayCommand btnCancel;
        /// <summary>
        /// 取消按键
        /// </summary>
        public RelayCommand BtnCancel
        {
            get
            {
                if (btnCancel == null)
                    btnCancel = new RelayCommand((() =>
                    {
                        ReturnResult?.Invoke(false, null);
                    }));
                return btnCancel;
            }
        }

        /// <summary>
        /// Assigns the backing field directly, so no change notification fires for the list. The
        /// final SelectItem call starts the dialog in range mode and keeps FrequencyType in step
        /// with the displayed selection.
        /// </summary>
        public AddFrequencyMVVM(string title)
        {
            Title = title;
            this.comBoxItemSource = new ObservableCollection<KeyAndValue>
            {
                new KeyAndValue()
                {
                    // Key is a position only. The mode comes from Value, which the SelectItem
                    // setter casts.
                    Key= 0,
                    Value =FrequencyTypeEnum.FixedValue,
                    DispalyName = ModeBase.GetLangStrEx( FrequencyTypeEnum.FixedValue.Description(),"FixedValue"),
                },
                new KeyAndValue()
                {
                    Key = 1,
                    Value = FrequencyTypeEnum.RangeValue,
                    DispalyName = ModeBase.GetLangStrEx(FrequencyTypeEnum.RangeValue.Description(),"RangeValue") ,
                }
            };
            SelectItem = comBoxItemSource[comBoxItemSource.Count - 1];
        }
    }

    /// <summary>
    /// Fixed-rate-only dialog whose selection is an integer index rather than a rate. OK translates
    /// that index through vsreqArr.
    /// </summary>
    public class AddFrequency_CPNZSY_FixedVal_VM : ViewModelBase, IAddFrequencyResult
    {
        public Action<bool, AddFrequencyModel> ReturnResult { get; set; }

        private ObservableCollection<int> comBoxItemSource;

        public ObservableCollection<int> ComBoxItemSource
        {
            get { return comBoxItemSource; }
            set { Set(ref comBoxItemSource, value); }
        }

        private int selectedVsreq;

        /// <summary>
        /// Holds a position in the combo list, not a frequency. It must stay within 0..11, because
        /// BtnOk indexes vsreqArr with it.
        /// </summary>
        public int SelectedVsreq
        {
            get { return selectedVsreq ; }
            set
            {
                selectedVsreq = value;
                RaisePropertyChanged(nameof(SelectedVsreq));
            }
        }

        /// <summary>
        /// Must list the same rates in the same order as the combo source built in the constructor,
        /// since the selected index is looked up here. For example, index 5 gives 60.
        /// </summary>
        private int[] vsreqArr = new int[] { 24, 25, 30, 48, 50, 60, 72, 75, 100, 120, 144, 240 };

        private RelayCommand btnOk;
        /// <summary>
        /// 确定按钮
        /// </summary>
        public RelayCommand BtnOk
        {
            get
            {
                if (btnOk == null)
                    btnOk = new RelayCommand((() =>
                    {
                        // Sets only FixedValue and FrequencyType. The range bounds keep whatever
                        // defaults AddFrequencyModel gives them.
                        ReturnResult?.Invoke(true, new AddFrequencyModel()
                        {
                            FixedValue = vsreqArr[selectedVsreq],
                            FrequencyType = FrequencyTypeEnum.FixedValue,
                        });
                    }));
                return btnOk;
            }
        }

        private RelayCommand btnCancel;
        /// <summary>
        /// 取消按键
        /// </summary>
        public RelayCommand BtnCancel
        {
            get
            {
                if (btnCancel == null)
                    btnCancel = new RelayCommand((() =>
                    {
                        ReturnResult?.Invoke(false, null);
                    }));
                return btnCancel;
            }
        }

        private string title;

        public string Title
        {
            get { return title; }
            set { Set(ref title, value); }
        }

        public AddFrequency_CPNZSY_FixedVal_VM(string title)
        {
            Title = title;
            comBoxItemSource = new ObservableCollection<int>()
            { 24, 25, 30, 48, 50, 60, 72, 75, 100, 120, 144, 240}; 
            // Index 5 selects 60 in both lists as the initial rate.
            SelectedVsreq = 5;
        }
    }

    /// <summary>
    /// Fixed-rate dialog whose combo entries carry rates as two-decimal strings, while
    /// SelectedVsreq holds the rate itself as a float.
    /// </summary>
    public class AddFrequency_CPNZSY2_VM : ViewModelBase, IAddFrequencyResult
    {
        public Action<bool, AddFrequencyModel> ReturnResult { get; set; }

        private ObservableCollection<KeyAndValue> comBoxItemSource;

        public ObservableCollection<KeyAndValue> ComBoxItemSource
        {
            get { return comBoxItemSource; }
            set { Set(ref comBoxItemSource, value); }
        }
        /// <summary>
        /// Source for the combo entries. The constructor formats each element, so editing this
        /// array changes what the dialog offers.
        /// </summary>
        public float[] Frequency = new float[] { 24, 25, 30, 48, 50, 60, 72, 75, 100, 120, 144, 240 };
        private float selectedVsreq;

        public float SelectedVsreq
        {
            get { return selectedVsreq; }
            set
            {
                // Rounds to two decimals to match the "f2" entries, e.g. 59.996 becomes 60 and
                // 24.004 becomes 24.
                selectedVsreq = (float) Math.Round(value,2);
                RaisePropertyChanged(nameof(SelectedVsreq));
            }
        }

        public IChipCommon chipCommon = null;

        private float _InputVsreq;

        public float InputVsreq
        {
            get { return _InputVsreq; }
            set
            {
                _InputVsreq = value;
                RaisePropertyChanged(nameof(InputVsreq));
            }
        }

        private bool _IsInputModeEnable;

        public bool IsInputModeEnable
        {
            get { return _IsInputModeEnable; }
            set
            {
                _IsInputModeEnable = value;
                RaisePropertyChanged(nameof(IsInputModeEnable));
            }
        }

        private RelayCommand btnOk;
        /// <summary>
        /// 确定按钮
        /// </summary>
        public RelayCommand BtnOk
        {
            get
            {
                if (btnOk == null)
                    btnOk = new RelayCommand((() =>
                    {
                        // FixedValue and both range bounds take the selected rate.
                        FrequencyType = FrequencyTypeEnum.FixedValue;
                        // FixedValue is assigned first because both bounds copy it, and the model
                        // then reads the properties back. For example, selecting 60 yields a
                        // FixedValue-type model with 60, 60 and 60, and the bound fields show the
                        // same numbers.
                        FixedValue = SelectedVsreq;
                        RangeValueMax = FixedValue;
                        RangeValueMin = FixedValue;
                        ReturnResult?.Invoke(true, new AddFrequencyModel()
                        {
                            FixedValue = SelectedVsreq,
                            FrequencyType = FrequencyType,
                            RangeValueMax = RangeValueMax,
                            RangeValueMin = RangeValueMin
                        });
                    }));
                return btnOk;
            }
        }

        private RelayCommand btnCancel;
        /// <summary>
        /// 取消按键
        /// </summary>
        public RelayCommand BtnCancel
        {
            get
            {
                if (btnCancel == null)
                    btnCancel = new RelayCommand((() =>
                    {
                        ReturnResult?.Invoke(false, null);
                    }));
                return btnCancel;
            }
        }

        private string title;

        public string Title
        {
            get { return title; }
            set { Set(ref title, value); }
        }

        /// <summary>
        /// Starts in fixed mode with 60 for all three values, matching the rate the constructor
        /// selects, so the view is consistent before OK.
        /// </summary>
        private FrequencyTypeEnum frequencyType = FrequencyTypeEnum.FixedValue;
        public FrequencyTypeEnum FrequencyType { get => frequencyType; set => Set(ref frequencyType, value); }
        public float fixedValue = 60;
        /// <summary>
        /// 固定值
        /// </summary>
        public float FixedValue
        {
            get { return fixedValue; }
            set { Set(ref fixedValue, value); }
        }
        public float rangeValueMin = 60;
        /// <summary>
        /// 范围最小值
        /// </summary>
        public float RangeValueMin
        {
            get { return rangeValueMin; }
            set { Set(ref rangeValueMin, value); }
        }

        public float rangeValueMax = 60;
        /// <summary>
        /// 范围最大值
        /// </summary>
        public float RangeValueMax
        {
            get { return rangeValueMax; }
            set { Set(ref rangeValueMax, value); }
        }

        public AddFrequency_CPNZSY2_VM(string title)
        {
            Title = title;
            List<KeyAndValue> keyAndValues = new List<KeyAndValue>();
            for (int i = 0; i < Frequency.Length; i++)
            {
                // Value and display text are the same two-decimal string, e.g. 60 becomes "60.00"
                // when the culture uses a dot separator. Both this formatting and the later
                // Convert.ToSingle follow the current culture, so the round trip gives back the
                // same number.
                keyAndValues.Add(new KeyAndValue { Key = i, Value = Frequency[i].ToString("f2"), DispalyName=Frequency[i].ToString("f2") });
            }
            ComBoxItemSource = new ObservableCollection<KeyAndValue>(keyAndValues);
            // Parses entry 5 back into a float, giving 60 as the initial selection.
            SelectedVsreq = Convert.ToSingle(ComBoxItemSource[5].Value); ;
        }
    }

    /// <summary>
    /// Same fixed-rate dialog as AddFrequency_CPNZSY2_VM, except that the selection is the combo
    /// entry itself. Its string Value is parsed only when OK runs.
    /// </summary>
    public class AddFrequency_CPNZSY_VM : ViewModelBase, IAddFrequencyResult
    {
        public Action<bool, AddFrequencyModel> ReturnResult { get; set; }

        private ObservableCollection<KeyAndValue> comBoxItemSource;

        public ObservableCollection<KeyAndValue> ComBoxItemSource
        {
            get { return comBoxItemSource; }
            set { Set(ref comBoxItemSource, value); }
        }
        private float[] Frequency = new float[] { 24, 25, 30, 48, 50, 60, 72, 75, 100, 120, 144, 240 };
        private KeyAndValue selectedVsreq;

        /// <summary>
        /// Holds the KeyAndValue instance bound from the combo. The rate lives in its Value string.
        /// </summary>
        public KeyAndValue SelectedVsreq
        {
            get { return selectedVsreq ; }
            set
            {
                selectedVsreq = value;
                RaisePropertyChanged(nameof(SelectedVsreq));
            }
        }

        private RelayCommand btnOk;
        /// <summary>
        /// 确定按钮
        /// </summary>
        public RelayCommand BtnOk
        {
            get
            {
                if (btnOk == null)
                    btnOk = new RelayCommand(() =>
                    {
                        // Type and range bounds are forced to a fixed rate. FixedValue and
                        // both bounds take the selected entry.
                        FrequencyType = FrequencyTypeEnum.FixedValue;
                        // Requires a selection: when SelectedVsreq is null the expression yields
                        // null and float.Parse throws. Parsing uses the current culture, matching
                        // the "f2" formatting in the constructor, e.g. "120.00" becomes 120.
                        FixedValue = float.Parse(SelectedVsreq?.Value.ToString());
                        RangeValueMax = FixedValue;
                        RangeValueMin = FixedValue;
                        ReturnResult?.Invoke(true, new AddFrequencyModel()
                        {
                            FixedValue = FixedValue,
                            FrequencyType = FrequencyType,
                            RangeValueMax = RangeValueMax,
                            RangeValueMin = RangeValueMin
                        });
                    });
                return btnOk;
            }
        }
        
        

        private RelayCommand btnCancel;
        /// <summary>
        /// 取消按键
        /// </summary>
        public RelayCommand BtnCancel
        {
            get
            {
                if (btnCancel == null)
                    btnCancel = new RelayCommand((() =>
                    {
                        ReturnResult?.Invoke(false, null);
                    }));
                return btnCancel;
            }
        }


        private string title;

        public string Title
        {
            get { return title; }
            set { Set(ref title, value); }
        }

        private FrequencyTypeEnum frequencyType = FrequencyTypeEnum.FixedValue;
        public FrequencyTypeEnum FrequencyType { get => frequencyType; set => Set(ref frequencyType, value); }
        public float fixedValue=60;
        /// <summary>
        /// 固定值
        /// </summary>
        public float FixedValue
        {
            get { return fixedValue; }
            set { Set(ref fixedValue, value);  }
        }
        public float rangeValueMin = 60;
        /// <summary>
        /// 范围最小值
        /// </summary>
        public float RangeValueMin
        {
            get { return rangeValueMin; }
            set { Set(ref rangeValueMin, value);}
        }

        public float rangeValueMax = 60;
        /// <summary>
        /// 范围最大值
        /// </summary>
        public float RangeValueMax
        {
            get { return rangeValueMax; }
            set { Set(ref rangeValueMax, value); }
        }

        public AddFrequency_CPNZSY_VM(string title)
        {
            Title = title;
            List<KeyAndValue> keyAndValues = new List<KeyAndValue>();
            for (int i = 0; i < Frequency.Length; i++)
            {
                keyAndValues.Add(new KeyAndValue { Key = i, Value = Frequency[i].ToString("f2"),DispalyName = Frequency[i].ToString("f2")});
            }
            ComBoxItemSource = new ObservableCollection<KeyAndValue>( keyAndValues);
            // Selects the sixth entry, 60.00, by instance, so the combo shows it as the chosen
            // item.
            SelectedVsreq = ComBoxItemSource[5];
        }
    }
}
