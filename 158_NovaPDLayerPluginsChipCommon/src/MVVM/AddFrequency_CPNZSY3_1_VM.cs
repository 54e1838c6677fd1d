using System;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Nova.DMLayer.Object;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// Dialog model of the V3.1 frequency dialog (AddFrequency_CPNZSY3_1): a frame-rate range,
    /// as the V3.1 chips keep each preset as a range (ChipAbstract3 reads them back as
    /// FrequencyTypeEnum.Range). Written after AddFrequency_CPNZSY2_VM, as no model of this dialog
    /// stands in the tree. OK returns a Range model whose FixedValue is the range maximum;
    /// a minimum above the maximum is swapped.
    /// </summary>
    public class AddFrequency_CPNZSY3_1_VM : ViewModelBase, IAddFrequencyResult
    {
        public Action<bool, AddFrequencyModel> ReturnResult { get; set; }

        public IChipCommon chipCommon = null;

        private string title;

        public string Title
        {
            get { return title; }
            set { Set(ref title, value); }
        }

        private float rangeValueMin = 60;

        /// <summary>范围最小值</summary>
        public float RangeValueMin
        {
            get { return rangeValueMin; }
            set { Set(ref rangeValueMin, (float)Math.Round(value, 2)); }
        }

        private float rangeValueMax = 60;

        /// <summary>范围最大值</summary>
        public float RangeValueMax
        {
            get { return rangeValueMax; }
            set { Set(ref rangeValueMax, (float)Math.Round(value, 2)); }
        }

        private RelayCommand btnOk;

        /// <summary>确定按钮</summary>
        public RelayCommand BtnOk
        {
            get
            {
                if (btnOk == null)
                    btnOk = new RelayCommand(() =>
                    {
                        float min = Math.Min(RangeValueMin, RangeValueMax);
                        float max = Math.Max(RangeValueMin, RangeValueMax);
                        ReturnResult?.Invoke(true, new AddFrequencyModel()
                        {
                            FrequencyType = FrequencyTypeEnum.Range,
                            FixedValue = max,
                            RangeValueMin = min,
                            RangeValueMax = max,
                        });
                    });
                return btnOk;
            }
        }

        private RelayCommand btnCancel;

        /// <summary>取消按键</summary>
        public RelayCommand BtnCancel
        {
            get
            {
                if (btnCancel == null)
                    btnCancel = new RelayCommand(() => ReturnResult?.Invoke(false, null));
                return btnCancel;
            }
        }

        public AddFrequency_CPNZSY3_1_VM(string title)
        {
            Title = title;
        }
    }
}
