/*
 * Window for choosing a fixed frame-rate frequency, backed by an AddFrequency_CPNZSY2_VM as data
 * context. The constructor that takes a chip also hands that chip to the view model, turns on
 * typed input and preselects the chip's current fixed value. Text typed into the combo box is
 * filtered so that only digits and dots get through.
 */
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;

namespace Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs
{
    /// <summary>
    /// AddFrequency_CPNZSY2.xaml 的交互逻辑
    /// </summary>
    public partial class AddFrequency_CPNZSY2 : Window
    {
        private AddFrequency_CPNZSY2_VM _viewModel;

        /// <summary>
        /// 构造
        /// </summary>
        public AddFrequency_CPNZSY2()
        {
            this.InitializeComponent();
        }

        public AddFrequency_CPNZSY2(FrequencyTypeEnum frequencyType)
            : this()
        {
            _viewModel = new AddFrequency_CPNZSY2_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedValue };
            this.DataContext = _viewModel;
        }

        public AddFrequency_CPNZSY2(FrequencyTypeEnum frequencyType, global::ChipCommon.Interfaces.IChipCommon chipCommon)
            : this()
        {
            _viewModel = new AddFrequency_CPNZSY2_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedValue };
            _viewModel.chipCommon = chipCommon;
            this.DataContext = _viewModel;
            _viewModel.IsInputModeEnable = true;
            // SelectIndex must be a valid index into FrequencyDefaults, because the preselected
            // value is read from that entry.
            _viewModel.SelectedVsreq = chipCommon.FrequencyDefaults[chipCommon.SelectIndex].FixedValue;

        }

        private void btnclose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ComboBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Any character other than a digit or '.' marks the input as handled, so it is
            // dropped: '7' passes and 'k' does not.
            Regex re = new Regex("[^0-9.]");
            e.Handled = re.IsMatch(e.Text);
        }
    }
}
