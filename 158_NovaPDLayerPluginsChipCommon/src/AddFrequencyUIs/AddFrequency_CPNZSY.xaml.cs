/*
 * Dialog code-behind that loads the XAML, then builds an AddFrequency_CPNZSY_VM titled with the
 * language string looked up under the FixedValue key, puts it in FixedVal mode and binds it as the
 * DataContext. Both argument-taking constructors chain to the parameterless one first, so the
 * controls exist before binding starts. The close button just closes the window.
 */
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System.Windows;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs
{
    /// <summary>
    /// AddFrequency_CPNZSY.xaml 的交互逻辑
    /// </summary>
    public partial class AddFrequency_CPNZSY : Window
    {
        AddFrequency_CPNZSY_VM _viewModel;

        /// <summary>
        /// Only loads the XAML; the other constructors call this first so that DataContext is
        /// assigned after the visual tree exists.
        /// </summary>
        public AddFrequency_CPNZSY()
        {
            InitializeComponent();
        }

        public AddFrequency_CPNZSY(FrequencyTypeEnum frequencyType)
            : this()
        {
            // The view model always starts in FixedVal mode, whatever frequencyType is passed in.
            _viewModel = new AddFrequency_CPNZSY_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedVal };

            this.DataContext = _viewModel;
        }

        public AddFrequency_CPNZSY(FrequencyTypeEnum frequencyType, IChipCommon chipCommon)
            : this()
        {
            // Builds the same FixedVal view model as the single-argument constructor.
            _viewModel = new AddFrequency_CPNZSY_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedVal };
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
