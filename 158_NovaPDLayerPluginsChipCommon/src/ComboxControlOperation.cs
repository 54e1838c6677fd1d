/*
 * An extension method that enables or disables a NovaComboBox by setting its IsEnabled property
 * directly.
 */
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.SampleFrameWork.UI.Wpf.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    public static class ComboxControlOperation
    {
        public static void SetControlEnableValue(this NovaComboBox combox, bool enable)
        {
            combox.IsEnabled = enable;
        }
    }
}
