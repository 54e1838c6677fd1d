/*
 * Code-behind for a window that edits a fixed frame-rate frequency. Each parameterised constructor
 * runs the XAML setup first, then builds an AddFrequency_CPNZSY_VM labelled with the localised
 * fixed-frame-rate text, sets its FrequencyType to FixedValue and makes it the data context.
 */
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System.Windows;

namespace Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs
{
    /// <summary>
    /// AddFrequency_CPNZSY.xaml 的交互逻辑
    /// </summary>
    public partial class AddFrequency_CPNZSY : Window
    {
        private AddFrequency_CPNZSY_VM _viewModel;

        /// <summary>
        /// 构造
        /// </summary>
        public AddFrequency_CPNZSY()
        {
            this.InitializeComponent();
        }

        public AddFrequency_CPNZSY(FrequencyTypeEnum frequencyType)
            : this()
        {
            _viewModel = new AddFrequency_CPNZSY_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedValue };
            this.DataContext = _viewModel;
        }

        public AddFrequency_CPNZSY(FrequencyTypeEnum frequencyType, global::ChipCommon.Interfaces.IChipCommon chipCommon)
            : this()
        {
            _viewModel = new AddFrequency_CPNZSY_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedValue };
            this.DataContext = _viewModel;
        }
        
        /// <summary>
        /// The close button only closes the window; nothing is written back from here.
        /// </summary>
        private void btnclose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
    }
}
