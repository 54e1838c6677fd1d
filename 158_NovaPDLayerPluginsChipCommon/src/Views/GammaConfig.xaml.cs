using System.Windows;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// The custom gamma table window of the frequency page; its model is a GammaConfigVM.
    /// </summary>
    public partial class GammaConfig : Window
    {
        public GammaConfig()
        {
            InitializeComponent();
            DataContext = new GammaConfigVM();
        }
    }
}
