using System.Windows.Controls;
using Common.Params;
using ImageQualityEngine.MVVM;

namespace ImageQualityEngine
{
    /// <summary>
    /// 画质引擎左侧面板: the collection modes and the run; the chosen mode's right panel beside.
    /// </summary>
    public partial class ImageQualityLeft : UserControl
    {
        public ImageQualityLeft()
        {
            // As the right panel does: the cabinet tool's view model, else the window's.
            if (ConstValue.Instance.IsCabinetTool)
                DataContext = new ImageQualityLeft_VM();
            else
                DataContext = new ImageQualityLeft_VM_exe();
            InitializeComponent();
        }
    }
}
