// Stand-in for the Messir TabStrip control library (not served by the package registry): a tool
// strip whose buttons act as tabs; the selected tab is the one button marked selected.
using System.Windows.Forms;

namespace Messir.Windows.Forms
{
    /// <summary>A tool strip whose buttons are tabs.</summary>
    public class TabStrip : ToolStrip
    {
        private TabStripButton selectedTab;

        /// <summary>Buttons drawn flipped (tabs on the bottom edge).</summary>
        public bool FlipButtons { get; set; }

        public bool UseVisualStyles { get; set; }

        public ToolStripRenderMode RenderStyle
        {
            get { return RenderMode; }
            set { RenderMode = value; }
        }

        /// <summary>The selected tab; null selects none.</summary>
        public TabStripButton SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                foreach (ToolStripItem item in Items)
                {
                    TabStripButton tab = item as TabStripButton;
                    if (tab != null) tab.IsSelected = tab == value;
                }
            }
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            TabStripButton tab = e.ClickedItem as TabStripButton;
            if (tab != null) SelectedTab = tab;
            base.OnItemClicked(e);
        }
    }
}
