using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Controls.AdvanceTreeView.Tree.NodeControls;

namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>
    /// A tree with columns: its rows are the expanded nodes of an ITreeModel, each drawn by the
    /// node controls of the columns (check box, icon, texts). The first visible column holds the
    /// indentation and the expander. Click and DoubleClick carry MouseEventArgs, so handlers can
    /// find the row with GetNodeAt.
    /// </summary>
    public class TreeViewAdv : Control
    {
        private const int Indent = 20;
        private const int ExpanderSize = 9;

        private readonly TreeNodeAdv _root;
        private readonly List<TreeNodeAdv> _rowMap = new List<TreeNodeAdv>();
        private readonly VScrollBar _vScrollBar = new VScrollBar();
        private ITreeModel _model;
        private TreeNodeAdv _selectedNode;
        private Point _lastMouse;
        private int _rowHeight = 16;
        private BorderStyle _borderStyle = BorderStyle.Fixed3D;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            _root = new TreeNodeAdv(this, null);
            _root.IsLeaf = false;
            Columns = new TreeColumnCollection(this);
            NodeControls = new NodeControlCollection(this);
            _vScrollBar.Dock = DockStyle.Right;
            _vScrollBar.Visible = false;
            _vScrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_vScrollBar);
            BackColor = SystemColors.Window;
        }

        #region properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeColumnCollection Columns { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NodeControlCollection NodeControls { get; private set; }

        /// <summary>The invisible root; its children are the model's top nodes.</summary>
        [Browsable(false)]
        public TreeNodeAdv Root
        {
            get { return _root; }
        }

        public ITreeModel Model
        {
            get { return _model; }
            set
            {
                if (_model == value)
                {
                    return;
                }
                if (_model != null)
                {
                    _model.StructureChanged -= Model_StructureChanged;
                    _model.NodesChanged -= Model_NodesChanged;
                    _model.NodesInserted -= Model_NodesChanged;
                    _model.NodesRemoved -= Model_NodesChanged;
                }
                _model = value;
                if (_model != null)
                {
                    _model.StructureChanged += Model_StructureChanged;
                    _model.NodesChanged += Model_NodesChanged;
                    _model.NodesInserted += Model_NodesChanged;
                    _model.NodesRemoved += Model_NodesChanged;
                }
                ReloadRoot();
            }
        }

        /// <summary>The number of rows: the nodes that are shown, that is whose parents are all expanded.</summary>
        [Browsable(false)]
        public int ItemCount
        {
            get { return _rowMap.Count; }
        }

        [Browsable(false)]
        public TreeNodeAdv SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                _selectedNode = value;
                Invalidate();
            }
        }

        /// <summary>The node that was clicked or selected last.</summary>
        [Browsable(false)]
        public TreeNodeAdv CurrentNode
        {
            get { return _selectedNode; }
        }

        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                _rowHeight = Math.Max(1, value);
                FullUpdate();
            }
        }

        public bool UseColumns { get; set; }

        public bool ShowLines { get; set; } = true;

        public bool ShowPlusMinus { get; set; } = true;

        public bool HideSelection { get; set; }

        public bool LoadOnDemand { get; set; }

        public bool AllowColumnReorder { get; set; }

        public bool KeepColumWidth { get; set; }

        public bool DisplayDraggingNodes { get; set; }

        public float BottomEdgeSensivity { get; set; } = 0.3f;

        public object DefaultToolTipProvider { get; set; }

        public Color DragDropMarkColor { get; set; } = Color.Black;

        public Color LineColor { get; set; } = SystemColors.ControlDark;

        public GridLineStyle GridLineStyle { get; set; }

        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        private int ColumnHeaderHeight
        {
            get { return UseColumns ? Math.Max(_rowHeight, Font.Height + 6) : 0; }
        }

        #endregion

        #region model and nodes

        private void Model_StructureChanged(object sender, TreePathEventArgs e)
        {
            ReloadRoot();
        }

        private void Model_NodesChanged(object sender, TreeModelEventArgs e)
        {
            Invalidate();
        }

        private void ReloadRoot()
        {
            _root.Nodes.Clear();
            _root.IsExpandedOnce = false;
            _selectedNode = null;
            if (_model != null)
            {
                ReadChilds(_root);
                _root.IsExpanded = true;
            }
            FullUpdate();
        }

        private TreePath GetPath(TreeNodeAdv node)
        {
            if (node == null || node == _root)
            {
                return TreePath.Empty;
            }
            Stack<object> stack = new Stack<object>();
            while (node != null && node != _root)
            {
                stack.Push(node.Tag);
                node = node.Parent;
            }
            return new TreePath(stack.ToArray());
        }

        /// <summary>Reads the node's children from the model, once.</summary>
        internal void ReadChilds(TreeNodeAdv parent)
        {
            if (parent.IsExpandedOnce || _model == null)
            {
                return;
            }
            parent.IsExpandedOnce = true;
            parent.Nodes.Clear();
            IEnumerable items = _model.GetChildren(GetPath(parent));
            if (items == null)
            {
                return;
            }
            foreach (object obj in items)
            {
                TreeNodeAdv node = new TreeNodeAdv(this, obj) { Parent = parent };
                node.IsLeaf = _model.IsLeaf(GetPath(node));
                parent.Nodes.Add(node);
            }
        }

        public void ExpandAll()
        {
            _root.ExpandAll();
        }

        public void CollapseAll()
        {
            foreach (TreeNodeAdv node in _root.Nodes)
            {
                node.CollapseAll();
            }
        }

        /// <summary>Rebuilds the rows from the expanded nodes and repaints.</summary>
        internal void FullUpdate()
        {
            _rowMap.Clear();
            AddRows(_root);
            if (_selectedNode != null && !_rowMap.Contains(_selectedNode))
            {
                _selectedNode = null;
            }
            UpdateScrollBar();
            Invalidate();
        }

        private void AddRows(TreeNodeAdv parent)
        {
            if (parent != _root && !parent.IsExpanded)
            {
                return;
            }
            foreach (TreeNodeAdv node in parent.Nodes)
            {
                _rowMap.Add(node);
                AddRows(node);
            }
        }

        private int VisibleRowCount
        {
            get { return Math.Max(1, (ClientSize.Height - ColumnHeaderHeight) / _rowHeight); }
        }

        private void UpdateScrollBar()
        {
            int visible = VisibleRowCount;
            if (_rowMap.Count > visible)
            {
                _vScrollBar.Maximum = _rowMap.Count - 1;
                _vScrollBar.LargeChange = visible;
                _vScrollBar.SmallChange = 1;
                if (_vScrollBar.Value > _rowMap.Count - visible)
                {
                    _vScrollBar.Value = Math.Max(0, _rowMap.Count - visible);
                }
                _vScrollBar.Visible = true;
            }
            else
            {
                _vScrollBar.Value = 0;
                _vScrollBar.Visible = false;
            }
        }

        private int FirstVisibleRow
        {
            get { return _vScrollBar.Visible ? _vScrollBar.Value : 0; }
        }

        /// <summary>The node of the row under the point (client coordinates), or null.</summary>
        public TreeNodeAdv GetNodeAt(Point point)
        {
            int y = point.Y - ColumnHeaderHeight;
            if (y < 0)
            {
                return null;
            }
            int row = FirstVisibleRow + y / _rowHeight;
            if (row < 0 || row >= _rowMap.Count)
            {
                return null;
            }
            return _rowMap[row];
        }

        #endregion

        #region layout of a row

        private IEnumerable<TreeColumn> VisibleColumns()
        {
            if (!UseColumns || Columns.Count == 0)
            {
                yield return null;
                yield break;
            }
            foreach (TreeColumn column in Columns)
            {
                if (column.IsVisible && column.Width > 0)
                {
                    yield return column;
                }
            }
        }

        private int ColumnLeft(TreeColumn column)
        {
            int x = 0;
            foreach (TreeColumn c in VisibleColumns())
            {
                if (c == column)
                {
                    return x;
                }
                x += c == null ? 0 : c.Width;
            }
            return x;
        }

        private TreeColumn FirstColumn
        {
            get
            {
                foreach (TreeColumn c in VisibleColumns())
                {
                    return c;
                }
                return null;
            }
        }

        private int ContentWidth(TreeColumn column)
        {
            return column == null ? ClientSize.Width : column.Width;
        }

        /// <summary>The expander's square in the row of the node (first column), row-relative x.</summary>
        private Rectangle ExpanderBounds(TreeNodeAdv node, int rowTop)
        {
            int x = ColumnLeft(FirstColumn) + (node.Level - 1) * Indent + (Indent - ExpanderSize) / 2;
            return new Rectangle(x, rowTop + (_rowHeight - ExpanderSize) / 2, ExpanderSize, ExpanderSize);
        }

        /// <summary>Calls back each node control of the row with its bounds.</summary>
        private void LayoutRow(TreeNodeAdv node, int rowTop, Graphics g, Action<NodeControl, Rectangle> visit)
        {
            TreeColumn first = FirstColumn;
            foreach (TreeColumn column in VisibleColumns())
            {
                int left = ColumnLeft(column);
                int right = left + ContentWidth(column);
                int x = left;
                if (column == first)
                {
                    x += node.Level * Indent;
                }
                foreach (NodeControl control in NodeControls)
                {
                    bool inColumn = column == null || control.ParentColumn == column || (control.ParentColumn == null && column == first);
                    if (!inColumn)
                    {
                        continue;
                    }
                    x += control.LeftMargin;
                    int width = control.MeasureWidth(node, g, Font, _rowHeight) - control.LeftMargin;
                    bool isLast = control is NodeTextBox;
                    int w = isLast ? right - x : Math.Min(width, right - x);
                    if (w > 0)
                    {
                        visit(control, new Rectangle(x, rowTop, w, _rowHeight));
                    }
                    x += Math.Max(0, width);
                }
            }
        }

        #endregion

        #region painting and mouse

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int header = ColumnHeaderHeight;
            int width = ClientSize.Width - (_vScrollBar.Visible ? _vScrollBar.Width : 0);
            if (header > 0)
            {
                foreach (TreeColumn column in VisibleColumns())
                {
                    Rectangle rc = new Rectangle(ColumnLeft(column), 0, column.Width, header);
                    g.FillRectangle(SystemBrushes.Control, rc);
                    ControlPaint.DrawBorder3D(g, rc, Border3DStyle.Etched);
                    TextRenderer.DrawText(g, column.Header, Font, rc, ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                        | (column.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right
                        : column.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
                }
            }
            int first = FirstVisibleRow;
            int count = Math.Min(_rowMap.Count - first, VisibleRowCount + 1);
            using (Pen linePen = new Pen(LineColor))
            {
                for (int i = 0; i < count; i++)
                {
                    TreeNodeAdv node = _rowMap[first + i];
                    int top = header + i * _rowHeight;
                    bool selected = node == _selectedNode && (Focused || !HideSelection);
                    if (selected)
                    {
                        g.FillRectangle(SystemBrushes.Highlight, 0, top, width, _rowHeight);
                    }
                    Color fore = selected ? SystemColors.HighlightText : ForeColor;
                    if (!node.IsLeaf && ShowPlusMinus && (node.Nodes.Count > 0 || !node.IsExpandedOnce))
                    {
                        Rectangle ex = ExpanderBounds(node, top);
                        g.FillRectangle(Brushes.White, ex);
                        g.DrawRectangle(Pens.Gray, ex);
                        int mid = ex.Y + ex.Height / 2;
                        g.DrawLine(Pens.Black, ex.X + 2, mid, ex.Right - 2, mid);
                        if (!node.IsExpanded)
                        {
                            int cx = ex.X + ex.Width / 2;
                            g.DrawLine(Pens.Black, cx, ex.Y + 2, cx, ex.Bottom - 2);
                        }
                    }
                    LayoutRow(node, top, g, (control, bounds) => control.Draw(node, g, bounds, Font, fore));
                    if ((GridLineStyle & GridLineStyle.Horizontal) != 0)
                    {
                        g.DrawLine(linePen, 0, top + _rowHeight - 1, width, top + _rowHeight - 1);
                    }
                }
                if ((GridLineStyle & GridLineStyle.Vertical) != 0 && UseColumns)
                {
                    foreach (TreeColumn column in VisibleColumns())
                    {
                        int x = ColumnLeft(column) + column.Width - 1;
                        g.DrawLine(linePen, x, header, x, header + count * _rowHeight);
                    }
                }
            }
            if (_borderStyle != BorderStyle.None)
            {
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_vScrollBar.Visible)
            {
                int value = _vScrollBar.Value - Math.Sign(e.Delta) * 3;
                _vScrollBar.Value = Math.Max(0, Math.Min(value, _vScrollBar.Maximum - _vScrollBar.LargeChange + 1));
            }
        }

        /// <summary>
        /// Selects the row under the mouse; a click on the expander toggles the node, a click on
        /// a node control hands the click to it (a check box toggles).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            _lastMouse = e.Location;
            Focus();
            TreeNodeAdv node = GetNodeAt(e.Location);
            if (node != null && e.Button == MouseButtons.Left)
            {
                _selectedNode = node;
                int top = ColumnHeaderHeight + (_rowMap.IndexOf(node) - FirstVisibleRow) * _rowHeight;
                Rectangle ex = ExpanderBounds(node, top);
                ex.Inflate(2, 2);
                if (!node.IsLeaf && ex.Contains(e.Location))
                {
                    node.IsExpanded = !node.IsExpanded;
                }
                else
                {
                    using (Graphics g = CreateGraphics())
                    {
                        LayoutRow(node, top, g, (control, bounds) =>
                        {
                            if (bounds.Contains(e.Location))
                            {
                                control.MouseDown(node);
                            }
                        });
                    }
                }
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _lastMouse = e.Location;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e as MouseEventArgs ?? new MouseEventArgs(MouseButtons.Left, 1, _lastMouse.X, _lastMouse.Y, 0));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e as MouseEventArgs ?? new MouseEventArgs(MouseButtons.Left, 2, _lastMouse.X, _lastMouse.Y, 0));
        }

        #endregion

        /// <summary>The columns of a TreeViewAdv.</summary>
        public class TreeColumnCollection : Collection<TreeColumn>
        {
            private readonly TreeViewAdv _owner;

            internal TreeColumnCollection(TreeViewAdv owner)
            {
                _owner = owner;
            }

            protected override void InsertItem(int index, TreeColumn item)
            {
                base.InsertItem(index, item);
                item.Owner = _owner;
                _owner.Invalidate();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Owner = null;
                base.RemoveItem(index);
                _owner.Invalidate();
            }
        }

        /// <summary>The node controls of a TreeViewAdv, drawn in this order.</summary>
        public class NodeControlCollection : Collection<NodeControl>
        {
            private readonly TreeViewAdv _owner;

            internal NodeControlCollection(TreeViewAdv owner)
            {
                _owner = owner;
            }

            protected override void InsertItem(int index, NodeControl item)
            {
                base.InsertItem(index, item);
                item.Parent = _owner;
                _owner.Invalidate();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                _owner.Invalidate();
            }
        }
    }
}
