// Stand-in for the Messir TabStrip control library (not served by the package registry): one tab
// of a TabStrip, drawn with its selected font and colour while selected.
using System.Drawing;
using System.Windows.Forms;

namespace Messir.Windows.Forms
{
    /// <summary>A tab of a TabStrip.</summary>
    public class TabStripButton : ToolStripButton
    {
        public Color HotTextColor { get; set; }

        public Color SelectedTextColor { get; set; }

        public Font SelectedFont { get; set; }

        public bool IsSelected
        {
            get { return Checked; }
            set { Checked = value; }
        }
    }
}
