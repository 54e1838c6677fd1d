/*
 * Code-behind for a page control whose layout and bindings come wholly from its XAML; it adds no
 * logic.
 */
#region namespace

using System.Windows.Controls;

#endregion

namespace Monitor.View.Configure.UC_Config
{
    /// <summary>
    /// UC_PointDetectPage.xaml 的交互逻辑
    /// </summary>
    public partial class UC_PointDetectPage : UserControl
    {
        public UC_PointDetectPage()
        {
            // Loads the markup's elements, so it must run before any of them are used.
            InitializeComponent();
        }
    }
}
