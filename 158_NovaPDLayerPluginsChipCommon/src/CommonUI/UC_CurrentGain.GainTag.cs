using System.Windows;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    public partial class UC_CurrentGain : UserControl
    {
        /// <summary>
        /// Which gains the control sets: "GainBad" for the bad-point gains, anything else for the
        /// normal ones (UC_FrequencyContent.GetGainValue / SetGainValue read it).
        /// </summary>
        public static readonly DependencyProperty GainTagProperty = DependencyProperty.Register(
            "GainTag", typeof(object), typeof(UC_CurrentGain), new PropertyMetadata(null));

        public object GainTag
        {
            get { return GetValue(GainTagProperty); }
            set { SetValue(GainTagProperty, value); }
        }
    }
}
