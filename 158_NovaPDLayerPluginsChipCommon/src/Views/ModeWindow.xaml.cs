using System.Windows;
using ChipCommon.Enums;
using Nova.PDLayer.Plugins.ChipCommon.Model;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// The mode-name dialog of the chip page (new mode or rename); its model is a ModeVM. Cancel
    /// closes it; OK is answered by the page, which closes it once the name is accepted.
    /// </summary>
    public partial class ModeWindow : Window
    {
        public ModeWindow(TransferState state, ModeModel mode)
        {
            InitializeComponent();
            var vm = new ModeVM(state, mode);
            vm.ReturnMode += (ok, result) =>
            {
                if (!ok)
                {
                    Close();
                }
            };
            DataContext = vm;
        }
    }
}
