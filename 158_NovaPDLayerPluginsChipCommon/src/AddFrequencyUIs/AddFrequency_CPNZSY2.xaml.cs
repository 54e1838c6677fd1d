/*
 * Dialog code-behind that binds an AddFrequency_CPNZSY2_VM in FixedVal mode, titled with the
 * FixedValue language string. The two-argument constructor also hands the chip object to the view
 * model, enables input mode and preselects the chip's current fixed frame rate. The combo box
 * rejects typed characters other than digits and '.'. Close just closes the window.
 */
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Nova.PDLayer.Plugins.ChipCommon.AddFrequencyUIs
{
    /// <summary>
    /// AddFrequency_CPNZSY2.xaml 的交互逻辑
    /// </summary>
    public partial class AddFrequency_CPNZSY2 : Window
    {
        AddFrequency_CPNZSY2_VM _viewModel;

        public AddFrequency_CPNZSY2()
        {
            InitializeComponent();
        }

        public AddFrequency_CPNZSY2(FrequencyTypeEnum frequencyType)
            : this()
        {
            _viewModel = new AddFrequency_CPNZSY2_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedVal };

            this.DataContext = _viewModel;
        }

        public AddFrequency_CPNZSY2(FrequencyTypeEnum frequencyType, IChipCommon chipCommon)
            : this()
        {
            _viewModel = new AddFrequency_CPNZSY2_VM(LangStrResource.ModeBase.GetLangStrEx("固定帧频", "FixedValue")) { FrequencyType = FrequencyTypeEnum.FixedVal };
            // The chip object is given to the view model before binding so that bindings evaluated
            // against it can already reach the chip.
            _viewModel.chipCommon = chipCommon;
            this.DataContext = _viewModel;
            // Turns on editing in the view model so the combo box accepts typed values as well as
            // list choices.
            _viewModel.IsInputModeEnable = true;

            //显示下拉列表的当前值
            _viewModel.SelectedVsreq = chipCommon.FrequencyDefaults[chipCommon.SelectIndex].FixedValue;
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

        /// <summary>
        /// Vets each piece of typed text before the combo box receives it.
        /// </summary>
        private void ComboBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Matches any character that is not a digit or '.'; for example "7" and "." pass,
            // while "a" or "-" match and are blocked by setting Handled. Only the newly typed
            // characters are checked, not the whole resulting value.
            Regex re = new Regex("[^0-9.]");
            e.Handled = re.IsMatch(e.Text);
        }
    }
}
