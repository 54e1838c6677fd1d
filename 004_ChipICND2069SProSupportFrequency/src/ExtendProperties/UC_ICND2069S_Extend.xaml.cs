using System.Windows.Controls;

namespace Chip_ICND2069S_Pro.ExtendProperties
{
    /// <summary>
    /// The ICND2069S extend page (the capability's ChipChild); its model is a UC_ICND2069S_ExtendViewModel.
    /// </summary>
    public partial class UC_ICND2069S_Extend : UserControl
    {
        public UC_ICND2069S_Extend()
        {
            InitializeComponent();
            DataContext = new UC_ICND2069S_ExtendViewModel();
        }
    }
}
