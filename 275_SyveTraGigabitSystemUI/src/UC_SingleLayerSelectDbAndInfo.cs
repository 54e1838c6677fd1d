using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// One exposure layer's database and correction-info choice on the coefficient-source page
    /// (named uC_SingleLayerSelectDbAndInfo1, 2, ...). The page only enables it when its layer is
    /// selected for upload and disables it when the layer is removed.
    /// </summary>
    public class UC_SingleLayerSelectDbAndInfo : UserControl
    {
    }
}
