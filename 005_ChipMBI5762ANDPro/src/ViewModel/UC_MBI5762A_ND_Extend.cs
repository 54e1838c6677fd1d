/*
 * Code-behind for a WPF control that gives each instance a new UC_MBI5762A_ND_ExtendViewModel as
 * its DataContext, which register cleanup later reads back.
 */
using Chip_MBI5762A_ND_Pro.ExtendProperties;
using System.Windows.Controls;

namespace Chip_MBI5762A_ND_Pro.ViewModel
{
    /// <summary>
    /// UC_MBI5762A_ND_Extend.xaml 的交互逻辑
    /// </summary>
    public partial class UC_MBI5762A_ND_Extend : UserControl
    {
        public UC_MBI5762A_ND_Extend()
        {
            InitializeComponent();
            this.DataContext = new UC_MBI5762A_ND_ExtendViewModel();
        }
    }
}
