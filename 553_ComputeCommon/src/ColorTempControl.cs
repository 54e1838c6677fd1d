using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;

namespace ComputeCommon
{
    /// <summary>
    /// 色温表预览控件 (written for the build: the tree does not hold this control; the members 176's
    /// colour-temperature page calls). One grid row per brightness level of each colour-temperature
    /// segment; the row header (TDRowHeadWidth wide) shows the segment's colour temperature on its
    /// first row, the columns show ColumnHeadFiled[1..7]. Rows are kept in segment order, so a
    /// segment index is the same in the page's tables and here.
    /// </summary>
    public class ColorTempControl : UserControl
    {
        /// <summary>列头文字：色温标识、亮度值、R/G/B增益分量、R/G/B亮度分量 (the page sets them per language)</summary>
        public static string[] ColumnHeadFiled = new string[] { "色温标识", "亮度值", "R增益分量", "G增益分量", "B增益分量", "R亮度分量", "G亮度分量", "B亮度分量" };

        private readonly DataGridView _dgv = new DataGridView();
        private readonly List<ColorTempStrSegment> _segments = new List<ColorTempStrSegment>();

        /// <summary>左键/右键按在行头上 (sender is the grid)</summary>
        public event MouseEventHandler DGVCRowHeadMouseDown;

        public ColorTempControl()
        {
            _dgv.Dock = DockStyle.Fill;
            _dgv.AllowUserToAddRows = false;
            _dgv.AllowUserToDeleteRows = false;
            _dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgv.MultiSelect = false;
            _dgv.ReadOnly = true;
            _dgv.RowHeadersWidth = 115;
            _dgv.CellMouseDown += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    _dgv.ClearSelection();
                    _dgv.Rows[e.RowIndex].Selected = true;
                }
                if (e.ColumnIndex < 0 && DGVCRowHeadMouseDown != null)
                {
                    DGVCRowHeadMouseDown(_dgv, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
                }
            };
            Controls.Add(_dgv);
        }

        public DataGridView ColumnHeadDGV
        {
            get { return _dgv; }
        }

        /// <summary>行头宽度 (the colour-temperature column)</summary>
        public int TDRowHeadWidth
        {
            get { return _dgv.RowHeadersWidth; }
            set { _dgv.RowHeadersWidth = value; }
        }

        /// <summary>列头单击时是否按该列排序</summary>
        public bool IsOrder { get; set; }

        public bool ReadOnly
        {
            get { return _dgv.ReadOnly; }
            set { _dgv.ReadOnly = value; }
        }

        /// <summary>设计器保存的列数据 (kept as given)</summary>
        public ArrayList ListDataColumn { get; set; }

        /// <summary>建立七列 (亮度值及六个分量), 每列 columnWidth 宽</summary>
        public void InitiColorTempControl(int columnWidth)
        {
            _dgv.Columns.Clear();
            for (int i = 1; i < ColumnHeadFiled.Length; i++)
            {
                int col = _dgv.Columns.Add("Column" + i, ColumnHeadFiled[i]);
                _dgv.Columns[col].Width = columnWidth;
                _dgv.Columns[col].SortMode = IsOrder ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
            ShowSegments();
        }

        /// <summary>选中行所在色温段的序号; 无选中时为 -1</summary>
        public int SelectColorTempSegmentIndex
        {
            get
            {
                if (_dgv.SelectedRows.Count == 0)
                {
                    return -1;
                }
                int row = _dgv.SelectedRows[0].Index;
                for (int i = 0; i < _segments.Count; i++)
                {
                    int count = _segments[i].ColorTempBrightList.Count;
                    if (row < count)
                    {
                        return i;
                    }
                    row -= count;
                }
                return -1;
            }
        }

        public void UpdateColorTempTable(ColorTempStrTable table)
        {
            _segments.Clear();
            if (table != null && table.ColorTempSegmentList != null)
            {
                _segments.AddRange(table.ColorTempSegmentList);
            }
            ShowSegments();
        }

        /// <summary>按当前显示顺序取回色温表</summary>
        public void GetColorTempTable(ref ColorTempStrTable table)
        {
            table = new ColorTempStrTable();
            table.ColorTempSegmentList.AddRange(_segments);
        }

        public void AddColorTempInfo(ColorTempStrSegment segment)
        {
            _segments.Add(segment);
            ShowSegments();
        }

        public bool GetColorTempValueByIndex(int index, ref string colorTempValue)
        {
            if (index < 0 || index >= _segments.Count)
            {
                return false;
            }
            colorTempValue = _segments[index].ColorTempValue;
            return true;
        }

        /// <summary>改选中段的色温标识; 标识已被别的段使用或无选中时失败</summary>
        public bool ModifySelectColorTempValue(string colorTempValue)
        {
            int index = SelectColorTempSegmentIndex;
            if (index < 0 || _segments.Exists(s => s.ColorTempValue == colorTempValue))
            {
                return false;
            }
            _segments[index].ColorTempValue = colorTempValue;
            ShowSegments();
            return true;
        }

        public bool ModifyColorTempSegmentByIndex(int index, ColorTempStrSegment segment)
        {
            if (index < 0 || index >= _segments.Count || segment == null)
            {
                return false;
            }
            _segments[index] = segment;
            ShowSegments();
            return true;
        }

        public void DeleteSelectColorTempValue()
        {
            int index = SelectColorTempSegmentIndex;
            if (index >= 0)
            {
                _segments.RemoveAt(index);
                ShowSegments();
            }
        }

        public void ClearColorTempTable()
        {
            _segments.Clear();
            ShowSegments();
        }

        private void ShowSegments()
        {
            _dgv.Rows.Clear();
            if (_dgv.Columns.Count < 7)
            {
                return;
            }
            foreach (ColorTempStrSegment seg in _segments)
            {
                for (int i = 0; i < seg.ColorTempBrightList.Count; i++)
                {
                    OneBrightInfo b = seg.ColorTempBrightList[i];
                    int row = _dgv.Rows.Add(b.BrightValue.ToString(), b.RedGain, b.GreenGain, b.BlueGain, b.RedBright, b.GreenBright, b.BlueBright);
                    _dgv.Rows[row].HeaderCell.Value = i == 0 ? seg.ColorTempValue : "";
                }
            }
        }
    }
}
