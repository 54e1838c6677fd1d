using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>
    /// A column of a TreeViewAdv: its header, width, alignment and visibility. A column that is
    /// not visible takes no room.
    /// </summary>
    [ToolboxItem(false)]
    public class TreeColumn : Component
    {
        private int _width = 50;
        private bool _isVisible = true;
        private string _header = string.Empty;

        public TreeColumn()
        {
        }

        public TreeColumn(string header, int width)
        {
            _header = header;
            _width = width;
        }

        internal TreeViewAdv Owner { get; set; }

        public string Header
        {
            get { return _header; }
            set { _header = value; Owner?.Invalidate(); }
        }

        public string TooltipText { get; set; }

        public int Width
        {
            get { return _width; }
            set
            {
                _width = Math.Max(0, value);
                Owner?.Invalidate();
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; Owner?.Invalidate(); }
        }

        public HorizontalAlignment TextAlign { get; set; } = HorizontalAlignment.Left;

        public SortOrder SortOrder { get; set; } = SortOrder.None;

        public override string ToString()
        {
            return Header ?? string.Empty;
        }
    }
}
