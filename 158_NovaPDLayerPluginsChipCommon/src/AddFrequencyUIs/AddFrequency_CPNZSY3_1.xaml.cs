using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;

namespace Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs
{
    /// <summary>
    /// The V3.1 frequency dialog the V3.1 chip plug-ins name (AddFrequencyFullName
    /// "...AddFrequencyUIs.AddFrequency_CPNZSY3_1"): a frame-rate range. Written after
    /// AddFrequency_CPNZSY2, as the window stands in no file.
    /// </summary>
    public partial class AddFrequency_CPNZSY3_1 : Window
    {
        private AddFrequency_CPNZSY3_1_VM _viewModel;

        public AddFrequency_CPNZSY3_1()
        {
            InitializeComponent();
        }

        public AddFrequency_CPNZSY3_1(FrequencyTypeEnum frequencyType)
            : this()
        {
            _viewModel = new AddFrequency_CPNZSY3_1_VM(LangStrResource.ModeBase.GetLangStrEx("范围帧频", "RangeValue"));
            DataContext = _viewModel;
        }

        public AddFrequency_CPNZSY3_1(FrequencyTypeEnum frequencyType, IChipCommon chipCommon)
            : this(frequencyType)
        {
            _viewModel.chipCommon = chipCommon;
            if (chipCommon?.FrequencyDefaults != null && chipCommon.SelectIndex >= 0 && chipCommon.SelectIndex < chipCommon.FrequencyDefaults.Count)
            {
                _viewModel.RangeValueMin = chipCommon.FrequencyDefaults[chipCommon.SelectIndex].RangeValueMin;
                _viewModel.RangeValueMax = chipCommon.FrequencyDefaults[chipCommon.SelectIndex].RangeValueMax;
            }
        }

        private void btnclose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = new Regex("[^0-9.]").IsMatch(e.Text);
        }
    }
}
