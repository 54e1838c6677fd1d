/*
 * Code-behind for a dialog window that adds a fixed frame-rate frequency. The parameterized
 * constructors bind a view model labelled with the localized fixed-value text, and the close
 * button shuts the window.
 */
using ChipCommon.Interfaces;
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Common;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.Log;
using System.Windows;

namespace Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs {
    /// <summary>
    /// AddFrequency_CPNZSY_FixedVal.xaml 的交互逻辑
    /// </summary>
    public partial class AddFrequency_CPNZSY_FixedVal : Window {
        private AddFrequency_CPNZSY_FixedVal_VM _viewModel = null;

        /// <summary>
        /// Used on its own, this leaves DataContext unset, so no view model is bound.
        /// </summary>
        public AddFrequency_CPNZSY_FixedVal() {
            InitializeComponent();
        }

        public AddFrequency_CPNZSY_FixedVal(FrequencyTypeEnum frequencyType) : this() {
            _viewModel = new AddFrequency_CPNZSY_FixedVal_VM("固定帧频".GetLangStrEx("FixedValue"));
            this.DataContext = _viewModel;
        }

        public AddFrequency_CPNZSY_FixedVal(FrequencyTypeEnum frequencyType, IChipCommon chipCommon) : this() {
            _viewModel = new AddFrequency_CPNZSY_FixedVal_VM("固定帧频".GetLangStrEx("FixedValue"));
            this.DataContext = _viewModel;
        }

        /// <summary>
        /// Only closes the window; nothing from the view model is read here.
        /// </summary>
        private void btnclose_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }
    }
}
