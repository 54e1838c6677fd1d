/*
 * Adds a settable NovaToken to a standard WPF MenuItem to satisfy INovaTokenItem.
 */
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaContextMenuItem : MenuItem, INovaTokenItem
    {
        #region PublicProperty

        public NovaToken Token { get; set; }

        #endregion

    }
}
