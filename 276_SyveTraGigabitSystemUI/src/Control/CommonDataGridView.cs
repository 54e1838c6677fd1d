using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Control
{
    public delegate object GetInitialObjectEventHandler(int colIndex, int rowIndex);

    public delegate void UpdateDisplayDataEventHandler(int col, int row, object info);

    public delegate void UpdateDisplayNoDataDataEventHandler(int col, int row, Dictionary<string, int> keyCount, object info, out string strDisplayColor);

    public delegate void ExecutionRightAfterEventHandler(string keyPostion, object info);

    /// <summary>
    /// 网格形式的对象排布表: 每个单元格持有一个对象与一种显示颜色. 单元格按组(如Bus号)分组并在组内编号;
    /// 左键点空格子把它加入当前组(UpdateDisplayNoDataDataEvent), 点已分配格子显示其数据
    /// (UpdateDisplayDataEvent), 右键已分配格子交给ExecutionRightAfterEvent. 分组与编号由派生类给出.
    /// </summary>
    public class CommonDataGridView : DataGridView
    {
        /// <summary>
        /// 未分配格子的颜色键
        /// </summary>
        public const string OldColorKey = "OldColor";

        public class DataGridViewObject
        {
            public string Key;

            public object Info;

            public string ColorKey;
        }

        private readonly Dictionary<string, DataGridViewObject> _objects = new Dictionary<string, DataGridViewObject>();
        private bool _ctrlDown;
        private float _zoom = 1.0f;

        public event GetInitialObjectEventHandler GetInitialObjectEvent;

        public event UpdateDisplayDataEventHandler UpdateDisplayDataEvent;

        public event UpdateDisplayNoDataDataEventHandler UpdateDisplayNoDataDataEvent;

        public event ExecutionRightAfterEventHandler ExecutionRightAfterEvent;

        /// <summary>
        /// 颜色键对应的格子底色
        /// </summary>
        public Dictionary<string, Color> ColorTable { get; } = new Dictionary<string, Color>
        {
            { OldColorKey, Color.White },
            { "SelectedColor", Color.LightGreen },
            { "SelectColor", Color.LightGreen },
        };

        public Color DivideLineColor { get; set; } = Color.RoyalBlue;

        public int DivideLineWidth { get; set; } = 1;

        public Color SelectCellBorderColor { get; set; } = Color.Transparent;

        public Color SelectCellHeaderColor { get; set; } = Color.Orange;

        public int SelectCellLineWidth { get; set; } = 3;

        public bool IsScannerGridAutoSize { get; set; }

        /// <summary>
        /// 格子文字的格式, 参数为派生类给出的组号与组内序号; null时为"{0}-{1}"
        /// </summary>
        public string StrDisplayFomat { get; set; }

        public int ScannerCols
        {
            get { return ColumnCount; }
            set
            {
                ColumnCount = value;
                foreach (DataGridViewColumn column in Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.HeaderText = (column.Index + 1).ToString();
                }
                FillNewCells();
            }
        }

        public int ScannerRows
        {
            get { return ColumnCount == 0 ? 0 : RowCount; }
            set
            {
                if (ColumnCount == 0)
                {
                    return;
                }
                RowCount = value;
                foreach (DataGridViewRow row in Rows)
                {
                    row.HeaderCell.Value = (row.Index + 1).ToString();
                }
                FillNewCells();
            }
        }

        public string GetPosKey(int col, int row)
        {
            return col + "_" + row;
        }

        public bool SetScannerRegionInfo(string key, string colorKey, object info)
        {
            int col, row;
            if (!TryParseKey(key, out col, out row))
            {
                return false;
            }
            _objects[key] = new DataGridViewObject { Key = key, Info = info, ColorKey = colorKey };
            ShowCell(col, row);
            return true;
        }

        public bool GetScannerRegionInfo(int col, int row, ref object info)
        {
            DataGridViewObject obj;
            if (!_objects.TryGetValue(GetPosKey(col, row), out obj))
            {
                return false;
            }
            info = obj.Info;
            return true;
        }

        /// <summary>
        /// 格子是否已分配(有对象且不是未分配颜色)
        /// </summary>
        public bool IsGridHasRegionInfo(int col, int row)
        {
            DataGridViewObject obj;
            return _objects.TryGetValue(GetPosKey(col, row), out obj) && obj.Info != null && obj.ColorKey != OldColorKey;
        }

        /// <summary>
        /// 设置当前选中格子的对象与颜色
        /// </summary>
        public bool SetObjectInfo(string colorKey, object info)
        {
            if (CurrentCell == null)
            {
                return false;
            }
            return SetScannerRegionInfo(GetPosKey(CurrentCell.ColumnIndex, CurrentCell.RowIndex), colorKey, info);
        }

        /// <summary>
        /// 某组的所有格子(位置键->对象)
        /// </summary>
        public bool FindScanerInfoList(string groupKey, out Dictionary<string, object> infos)
        {
            infos = _objects.Values.Where(o => o.Info != null && GetGroupKey(o.Info) == groupKey).ToDictionary(o => o.Key, o => o.Info);
            return infos.Count > 0;
        }

        /// <summary>
        /// 所有已分组的格子, 按组号
        /// </summary>
        public bool FindAllScanerInfoList(out Dictionary<string, List<DataGridViewObject>> infos)
        {
            infos = _objects.Values.Where(o => o.Info != null && IsGrouped(o.Info))
                .GroupBy(o => GetGroupKey(o.Info)).ToDictionary(g => g.Key, g => g.ToList());
            return infos.Count > 0;
        }

        /// <summary>
        /// 组内序号最大的格子
        /// </summary>
        public bool FindMaxInfo(string groupKey, out object info, out string key)
        {
            DataGridViewObject max = _objects.Values.Where(o => o.Info != null && GetGroupKey(o.Info) == groupKey)
                .OrderByDescending(o => GetSequence(o.Info)).FirstOrDefault();
            info = max == null ? null : max.Info;
            key = max == null ? null : max.Key;
            return max != null;
        }

        /// <summary>
        /// 组内按原顺序重新编号为1..n, 序号为0的格子排在最后
        /// </summary>
        public void UpdateSequenceNumber(string groupKey)
        {
            int seq = 1;
            foreach (DataGridViewObject obj in _objects.Values.Where(o => o.Info != null && GetGroupKey(o.Info) == groupKey)
                .OrderBy(o => GetSequence(o.Info) == 0 ? int.MaxValue : GetSequence(o.Info)).ToList())
            {
                SetSequence(obj.Info, seq++);
                int col, row;
                TryParseKey(obj.Key, out col, out row);
                ShowCell(col, row);
            }
        }

        /// <summary>
        /// 所有格子换成新的初始对象并显示为给定颜色
        /// </summary>
        public void ClearAllOperating(string colorKey)
        {
            _objects.Clear();
            for (int col = 0; col < ColumnCount; col++)
            {
                for (int row = 0; row < RowCount; row++)
                {
                    SetScannerRegionInfo(GetPosKey(col, row), colorKey, GetInitialObjectEvent?.Invoke(col, row));
                }
            }
        }

        /// <summary>
        /// 所有格子的对象, 逐列自上而下
        /// </summary>
        public List<object> GetAllObjectData()
        {
            List<object> list = new List<object>();
            for (int col = 0; col < ColumnCount; col++)
            {
                for (int row = 0; row < RowCount; row++)
                {
                    DataGridViewObject obj;
                    if (_objects.TryGetValue(GetPosKey(col, row), out obj) && obj.Info != null)
                    {
                        list.Add(obj.Info);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 按住Ctrl滚轮缩放格子
        /// </summary>
        public void CommonDataGridView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!_ctrlDown || ColumnCount == 0)
            {
                return;
            }
            _zoom = System.Math.Max(0.5f, System.Math.Min(3.0f, _zoom + (e.Delta > 0 ? 0.1f : -0.1f)));
            foreach (DataGridViewColumn column in Columns)
            {
                column.Width = (int)(60 * _zoom);
            }
            foreach (DataGridViewRow row in Rows)
            {
                row.Height = (int)(40 * _zoom);
            }
        }

        public void CommonDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            _ctrlDown = e.Control;
        }

        public void CommonDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            _ctrlDown = e.Control;
        }

        protected virtual string GetGroupKey(object info)
        {
            return string.Empty;
        }

        protected virtual bool IsGrouped(object info)
        {
            return false;
        }

        protected virtual int GetSequence(object info)
        {
            return 0;
        }

        protected virtual void SetSequence(object info, int sequence)
        {
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            string key = GetPosKey(e.ColumnIndex, e.RowIndex);
            DataGridViewObject obj;
            if (!_objects.TryGetValue(key, out obj) || obj.Info == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                if (IsGridHasRegionInfo(e.ColumnIndex, e.RowIndex))
                {
                    ExecutionRightAfterEvent?.Invoke(key, obj.Info);
                }
            }
            else if (IsGridHasRegionInfo(e.ColumnIndex, e.RowIndex))
            {
                UpdateDisplayDataEvent?.Invoke(e.ColumnIndex, e.RowIndex, obj.Info);
            }
            else if (UpdateDisplayNoDataDataEvent != null)
            {
                Dictionary<string, int> keyCount = _objects.Values.Where(o => o.Info != null && IsGrouped(o.Info))
                    .GroupBy(o => GetGroupKey(o.Info)).ToDictionary(g => g.Key, g => g.Count());
                string colorKey;
                UpdateDisplayNoDataDataEvent(e.ColumnIndex, e.RowIndex, keyCount, obj.Info, out colorKey);
                int count;
                keyCount.TryGetValue(GetGroupKey(obj.Info), out count);
                SetSequence(obj.Info, count + 1);
                SetScannerRegionInfo(key, colorKey, obj.Info);
            }
        }

        private void FillNewCells()
        {
            for (int col = 0; col < ColumnCount; col++)
            {
                for (int row = 0; row < RowCount; row++)
                {
                    string key = GetPosKey(col, row);
                    if (!_objects.ContainsKey(key))
                    {
                        _objects[key] = new DataGridViewObject { Key = key, Info = GetInitialObjectEvent?.Invoke(col, row), ColorKey = OldColorKey };
                    }
                    ShowCell(col, row);
                }
            }
            foreach (string key in _objects.Keys.ToList())
            {
                int col, row;
                if (TryParseKey(key, out col, out row) && (col >= ColumnCount || row >= RowCount))
                {
                    _objects.Remove(key);
                }
            }
        }

        private void ShowCell(int col, int row)
        {
            if (col >= ColumnCount || row >= RowCount)
            {
                return;
            }
            DataGridViewObject obj;
            _objects.TryGetValue(GetPosKey(col, row), out obj);
            DataGridViewCell cell = this[col, row];
            bool grouped = obj != null && obj.Info != null && obj.ColorKey != OldColorKey;
            cell.Value = grouped ? string.Format(StrDisplayFomat ?? "{0}-{1}", GetGroupKey(obj.Info), GetSequence(obj.Info)) : string.Empty;
            Color color;
            cell.Style.BackColor = obj != null && ColorTable.TryGetValue(obj.ColorKey ?? OldColorKey, out color) ? color : Color.White;
        }

        private static bool TryParseKey(string key, out int col, out int row)
        {
            col = row = -1;
            string[] parts = key == null ? new string[0] : key.Split('_');
            return parts.Length == 2 && int.TryParse(parts[0], out col) && int.TryParse(parts[1], out row);
        }
    }
}
