using System.Windows.Controls;

namespace Chip_ICND2055_ND_Pro.ViewModel
{
    /// <summary>
    /// The ICND2055_ND extend page (the capability's ChipChild); its model is a UC_ICND2055_ND_ExtendViewModel.
    /// </summary>
    public partial class UC_ICND2055_ND_Extend : UserControl
    {
        public UC_ICND2055_ND_Extend()
        {
            InitializeComponent();
            DataContext = new UC_ICND2055_ND_ExtendViewModel();
        }
    }
}
