/*
 * Dialog code-behind that binds an AddFrequency_CPNZSY_FixedVal_VM, titled with the language
 * string under the FixedValue key, as its DataContext. Unlike the sibling dialogs, it sets no
 * FrequencyType here and leaves the view model's own default in place. Both argument constructors
 * chain to the XAML-loading one, and the close button just closes the window.
 */
using ChipCommon.Interfaces;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System.Windows;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs
{
    /// <summary>
    /// AddFrequency_CPNZSY_FixedVal.xaml 的交互逻辑
    /// </summary>
    public partial class AddFrequency_CPNZSY_FixedVal : Window
    {
        AddFrequency_CPNZSY_FixedVal_VM _viewModel;

        public AddFrequency_CPNZSY_FixedVal()
        {
            InitializeComponent();
        }

        public AddFrequency_CPNZSY_FixedVal(FrequencyTypeEnum frequencyType)
            : this()
        {
            // The frequency type is not passed to the view model; only the title string is.
            _viewModel = new AddFrequency_CPNZSY_FixedVal_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue"));
            
            this.DataContext = _viewModel;
        }

        public AddFrequency_CPNZSY_FixedVal(FrequencyTypeEnum frequencyType, IChipCommon chipCommon)
            : this()
        {
            // Same construction as the single-argument overload.
            _viewModel = new AddFrequency_CPNZSY_FixedVal_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue"));
            this.DataContext = _viewModel;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
