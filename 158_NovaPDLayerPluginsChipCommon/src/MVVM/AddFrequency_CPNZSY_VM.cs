/*
 * View model for a dialog that offers a preset list of frequencies in a combo box and reports the
 * chosen one back through a callback. The constructor turns the Frequency array into combo items
 * and preselects one. The OK command parses the selected item into a fixed frequency, updates the
 * bound properties and passes them to ReturnResult with true. Cancel passes false and no model.
 * The opener must assign ReturnResult for either result to reach it.
 */
using ChipCommon.Interfaces;
using ChipCommon.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Nova.DMLayer.Common.Enums;
using Nova.DMLayer.Object;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public class AddFrequency_CPNZSY_VM : ViewModelBase, IAddFrequencyResult
    {
        private ObservableCollection<KeyAndValue> comBoxItemSource;
        /// <summary>
        /// Each preset's array index becomes its combo item Key, so index 5 in the constructor
        /// selects 50.
        /// </summary>
        private float[] Frequency = new float[] {24, 25, 30, 48, 50, 60, 72, 75, 100, 120, 144, 240 };
        private FrequencyTypeEnum frequencyType = FrequencyTypeEnum.Fixed;
        public float fixedValue = (float)60;
        public float rangeValueMin = (float)60;
        public float rangeValueMax = (float)60;
        private KeyAndValue selectedVsreq;
        private RelayCommand btnOk;
        private RelayCommand btnCancel;
        private string title;
        public AddFrequency_CPNZSY_VM(string title)
        {
            this.title = title;
            var temp = new List<KeyAndValue>();
            for (int i = 0; i < Frequency.Length; i++)
            {

                // Value and DispalyName both hold two-decimal text, such as "60.00" for 60,
                // formatted with the current culture. The OK command parses it back with the same
                // culture.
                temp.Add(new KeyAndValue { Key = i, Value = Frequency[i].ToString("f2"), DispalyName = Frequency[i].ToString("f2") });
            }
            this.ComBoxItemSource = new ObservableCollection<KeyAndValue>(temp);
            // Preselects the sixth preset, 50.
            this.SelectedVsreq = ComBoxItemSource[5];
        }

        public FrequencyTypeEnum FrequencyType
        {
            get { return frequencyType; }
            set { Set<FrequencyTypeEnum>("FrequencyType", ref frequencyType, value); }
        }

        public float FixedValue
        {
            get { return fixedValue; }
            set { Set<float>("FixedValue", ref fixedValue, value); }
        }

        public float RangeValueMin
        {
            get { return rangeValueMin; }
            set { Set<float>("RangeValueMin", ref rangeValueMin, value); }
        }

        public float RangeValueMax
        {
            get { return rangeValueMax; }
            set { Set<float>("RangeValueMax", ref rangeValueMax, value); }
        }

        public ObservableCollection<KeyAndValue> ComBoxItemSource
        {
            get { return comBoxItemSource; }
            set { Set<ObservableCollection<KeyAndValue>>("ComBoxItemSource", ref comBoxItemSource, value); }
        }

        /// <summary>
        /// Unlike the Set-based properties, this setter raises a change notification even when the
        /// value is unchanged.
        /// </summary>
        public KeyAndValue SelectedVsreq
        {
            get { return this.selectedVsreq; }
            set
            {
                this.selectedVsreq = value;
                RaisePropertyChanged("SelectedVsreq");
            }
        }
        public RelayCommand BtnOk
        {
            get
            {
                if (btnOk == null)
                {
                    btnOk = new RelayCommand(() =>
                    {
                        // The dialog only produces fixed frequencies. The type is forced to Fixed
                        // and both range bounds copy the parsed value, so picking "60.00" yields
                        // 60 for fixed, min and max.
                        FrequencyType = FrequencyTypeEnum.Fixed;
                        FixedValue = float.Parse(SelectedVsreq?.Value.ToString());
                        RangeValueMax = FixedValue;
                        RangeValueMin = FixedValue;
                        // If no handler is assigned, the properties still change but no result is
                        // delivered.
                        ReturnResult?.Invoke(true, new AddFrequencyModel
                        {
                            FixedValue = this.FixedValue,
                            FrequencyType = this.FrequencyType,
                            RangeValueMax = this.RangeValueMax,
                            RangeValueMin = this.RangeValueMin
                        });
                    }
                     , false);
                }
                return btnOk;
            }
        }
        public RelayCommand BtnCancel
        {
            get
            {
                if (btnCancel == null)
                {
                    btnCancel = new RelayCommand(() =>
                    {
                        // Cancel reports false with a null model, so receivers must check the flag
                        // before reading the model.
                        ReturnResult?.Invoke(false, null);
                    }
                     , false);
                }
                return btnCancel;
            }
        }
        public string Title
        {
            get { return title; }
            set { Set<string>("Title", ref title, value); }
        }


        /// <summary>
        /// Assigned by the opener; it receives the success flag and the result model.
        /// </summary>
        public System.Action<bool, AddFrequencyModel> ReturnResult { get ; set ; }
    }
}
