/*
 * Shows one editable text column of per-chip, per-scan byte values, one row per index labelled
 * chip_scan, and hands them to callers as a byte array. The column, rows, styling and event hooks
 * are built on the first paint, after which resize events keep the row header and the single
 * column filling the width. On every change, typed text is checked against the range 0 to the
 * smaller of MaxInput and 255, and it reverts to the last accepted value if the check fails.
 * Entering a cell switches an open input method from full-width to half-width. The string array
 * _setValueData holds the last accepted value per row and is shared by typing, SetAllValue and
 * ResetAllRows, while the row count comes from a static length shared by all instances.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// Chip表格用于输入各芯片各扫描的数值
    /// </summary>
    public class CHIPDataGridView : Nova.Control.DataGridViewBaseEx
    {
        // 为了实现矩形区域
        private const int ROWSHEADERWIDTH = 60;
        /// <summary>
        /// Row of the cell being edited, refreshed from CurrentCellAddress on each text change and
        /// used to index _setValueData.
        /// </summary>
        private int _selectedRowIndex;
        /// <summary>
        /// Row header format; ResetAllRows fills it with index/4 and index%4, so row 9 reads 2_1.
        /// </summary>
        private const string CHIP_SCAN = "{0}_{1}";
        /// <summary>
        /// Bit tested in the IME conversion mode to detect full-width input.
        /// </summary>
        private const int IME_CMODE_FULLSHAPE = 0x0008;
        /// <summary>
        /// Hot key id passed to ImmSimulateHotKey to toggle the input method between full-width and
        /// half-width.
        /// </summary>
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;
        /// <summary>
        /// Win32 input method manager calls, used here by FromFullAngleToHalfAngle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern bool ImmReleaseContext(IntPtr hwnd, IntPtr himc);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern bool ImmGetOpenStatus(IntPtr himc);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        public static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);

        // 单元格输入框背景色
        private Color _cellInputBackColor = Color.Cyan;
        public Color CellInputBackColor
        {
            get { return _cellInputBackColor; }
            set { _cellInputBackColor = value; }
        }

        // 本模块内部参数
        private static int ValueArrayMaxLen = 256;
        /// <summary>
        /// With the default of 65536, the limit on typed input is 255, since CellTextChange takes
        /// the smaller of this and byte.MaxValue.
        /// </summary>
        private int _maxInput = 65536;
        /// <summary>
        /// This buffer belongs to each instance of the grid, although ValueArrayMaxLen is static
        /// and shared. A length change replaces the buffer of the grid it is set on.
        /// </summary>
        private string[] _setValueData = null;

        /// <summary>
        /// 最大输入不能大于此值
        /// </summary>
        public int MaxInput
        {
            get { return _maxInput; }
            set
            {
                _maxInput = value;
                // Existing cells above the new maximum are clamped down to it; non-empty cells
                // must hold integer text for Convert.ToInt32.
                if (RowCount != 0)
                {
                    for (int i = 0; i < ValueArrayMaxLen; i++)
                    {
                        if (this[0, i].Value != null && ((string)this[0, i].Value != "") &&
                            (Convert.ToInt32(this[0, i].Value) > _maxInput))
                        {
                            this[0, i].Value = _maxInput.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 进度值数组的最大长度，通常是chip的数目
        /// </summary>
        public int ValueArrayMaxLength
        {
            get { return ValueArrayMaxLen; }
            set
            {
                // Setting the static length changes the row count used by every grid of this type;
                // the new buffer's entries are null, so this grid's rows come back empty.
                ValueArrayMaxLen = value;
                _setValueData = new string[ValueArrayMaxLen];
                ResetAllRows();
            }
        }

        public CHIPDataGridView()
        {
            _setValueData = new string[ValueArrayMaxLen];
            // 本控件不允许多选
            MultiSelect = false;
            // 列表头颜色不跟随单元格颜色
            RowHeadersDefaultCellStyle.SelectionForeColor = RowHeadersDefaultCellStyle.ForeColor;
            // Entries start as empty strings so ResetAllRows shows blank cells and a rejected
            // first entry reverts to blank.
            for (int i = 0; i < _setValueData.Length; i++)
            {
                _setValueData[i] = "";
            }
        }

        /// <summary>
        /// 增加列
        /// </summary>
        private void AddColsAndRows()
        {
            // Clearing first makes the build start from exactly one column named Col, which
            // OnPaint checks for.
            Columns.Clear();
            DataGridViewColumn col1 = new DataGridViewTextBoxColumn();
            col1.Name = "Col";
            Columns.Add(col1);
            TopLeftHeaderCell.Value = "Chip";
            Columns[0].HeaderCell.Value = "Scan";
            // 设置行内容
            ResetAllRows();
            // 排列表格属性
            SetPortery();
        }

        /// <summary>
        /// 排列表格属性
        /// </summary>
        private void SetPortery()
        {
            // Header fonts are bold copies of the grid's current font.
            this.TopLeftHeaderCell.Style.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold); ;
            this.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnHeadersDefaultCellStyle.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold); ;//列头的字体
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//列头风格
            Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; ;// 列大小由人工确定
            Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;//表格不可排序
            //*********以下用于实现矩阵式grid************//
            GammaDataGridView_SizeChanged(null, null);

            //*********以下为常规需要实现项************//
            AllowUserToOrderColumns = false;//表格不可交互式移动列
            AllowUserToResizeColumns = false; ;//格列不可交互式改变各列宽度
            AllowUserToResizeRows = false; ;//格列不可交互式改变各行宽度
            AllowUserToAddRows = false;// (管理人员特权)不可增加行
            AllowUserToDeleteRows = false; ;// (管理人员特权)不可删除行
            ColumnHeadersVisible = true; ;// 显示各列的Header
            MultiSelect = false; ;// 只能选中一行
            // Clicking a row header selects the row, while clicking a cell selects just that cell.
            SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//格子中内容按中对齐
            //*********以下为方便编程事件************//
            EnableHeadersVisualStyles = false;//以便让columnheader可定制

            // Layout and editing handlers are hooked here, once the column they index as
            // Columns[0] exists.
            SizeChanged += new EventHandler(GammaDataGridView_SizeChanged);
            EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(GammaDataGridView_EditingControlShowing);
            RowHeadersWidthChanged += new EventHandler(GammaDataGridView_RowHeadersWidthChanged);
        }

        /// <summary>
        /// 设置表格的所有显示行
        /// </summary>
        private void ResetAllRows()
        {
            // Row count follows the static length, and each row's header and value are rewritten
            // from the buffer.
            RowCount = ValueArrayMaxLen;
            for (int i = 0; i < ValueArrayMaxLen; i++)
            {
                Rows[i].HeaderCell.Value = string.Format(CHIP_SCAN, i / 4, i % 4);
                if (i < _setValueData.Length)
                {
                    Rows[i].Cells[0].Value = _setValueData[i];
                }
                else
                {
                    // Rows past the end of this grid's buffer, which arise when the shared length
                    // grew through another grid, repeat the buffer's last entry.
                    Rows[i].Cells[0].Value = _setValueData[_setValueData.Length - 1];
                }
            }
        }

        /// <summary>
        /// 行头的各行更新后的参数施加
        /// </summary>
        private void GammaDataGridView_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            if (Width < 4)    // 不让控件小于4
            {
                Width = 4;
            }
            // The column takes the width left beside the row header but not less than its
            // MinimumWidth; e.g. Width 300 with a 60 pixel header gives 240.
            Columns[0].Width = Math.Max(Columns[0].MinimumWidth, Width - RowHeadersWidth);
            int i = 0;
            //以下这段必须得加，保证控件出现水平滚动时，依然保持完美的列头宽度格式
            while (HorizontalScrollBar.Visible)
            {
                // The column gives up one pixel at a time down to 5 before the row header starts
                // shrinking, until the horizontal scrollbar disappears.
                if (Columns[0].Width > 5)
                {
                    Columns[0].Width--;
                }
                else
                {
                    RowHeadersWidth--;
                }
                i++;
            }
        }

        /// <summary>
        /// 确保输入为半角数据
        /// </summary>
        private void FromFullAngleToHalfAngle()
        {
            // The context is taken for the grid's own window handle and released at the end even
            // when the input method is closed.
            IntPtr hWnd = ImmGetContext(Handle);
            if (ImmGetOpenStatus(hWnd))
            {
                int iMode = 0;
                int iSentence = 0;
                if (ImmGetConversionStatus(hWnd, ref iMode, ref iSentence))
                {
                    // Only a mode with the full-width bit set triggers the toggle, so a half-width
                    // mode is left as is.
                    if ((iMode & IME_CMODE_FULLSHAPE) > 0)
                        ImmSimulateHotKey(Handle, IME_CHOTKEY_SHAPE_TOGGLE);
                }
            }
            ImmReleaseContext(Handle, hWnd);
        }

        /// <summary>
        /// 单元格呈现事件のGammaDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(GammaDataGridView_EditingControlShowing)伴生方法
        /// </summary>
        private void GammaDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control takes the input background colour while the cell is being
            // edited.
            e.CellStyle.BackColor = _cellInputBackColor;
            // The cast holds because the only column is a DataGridViewTextBoxColumn.
            DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
            // The editing control is reused, so earlier handlers are removed before adding again.
            tb.TextChanged -= new EventHandler(CellTextChange);
            tb.Enter -= new EventHandler(CellTextEnter);
            // Removal works because delegates to the same instance method compare equal, so each
            // handler stays attached once.
            tb.TextChanged += new EventHandler(CellTextChange);
            tb.Enter += new EventHandler(CellTextEnter);
        }

        /// <summary>
        /// 显示准备
        /// </summary>
        private void CellTextEnter(object sender, EventArgs e)
        {
            // Runs when the editor gains focus, so each edit starts in half-width mode.
            FromFullAngleToHalfAngle();
        }

        /// <summary>
        /// 输入单元格中的值附属方法，相当于加在TextChange上的
        /// </summary>
        private void CellTextChange(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // The row comes from the current cell, not from the last mouse-down, so keyboard
            // navigation also indexes the right buffer entry.
            _selectedRowIndex = CurrentCellAddress.Y;
            int i;
            // int.TryParse accepts a sign and surrounding spaces, so " 12" is stored and shown as
            // 12 while "-3" parses but fails the range check; empty or non-numeric text fails
            // here.
            if (int.TryParse(tb.Text, out i))   //   转换为数字成功为真
            {
                // Example with MaxInput 100: 150 is over min(100, 255), so the text reverts to the
                // last accepted value, while 80 is accepted.
                if ((i > Math.Min(_maxInput, byte.MaxValue)) || (i < 0))
                {
                    // Restoring the text raises TextChanged once more with the last accepted
                    // value; the caret then goes to the end so typing continues after it.
                    tb.Text = _setValueData[_selectedRowIndex];
                    tb.Select(tb.Text.Length, 0);
                    tb.Focus();
                }
                else
                {
                    // The parsed value is stored and written back, so leading zeros are dropped,
                    // e.g. 007 becomes 7, and a later revert returns to it.
                    _setValueData[_selectedRowIndex] = i.ToString();
                    tb.Text = i.ToString();
                }
            }
            else
            {
                // Clearing a cell also lands here, so once a value has been accepted it can only
                // be replaced by another number, not erased.
                tb.Text = _setValueData[_selectedRowIndex];
                tb.Select(tb.Text.Length, 0);
                tb.Focus();
            }
        }

        /// <summary>
        /// 尺寸改变事件,GammaDataGridView.SizeChanged += new EventHandler(GammaDataGridView_SizeChanged)伴生方法
        /// </summary>
        private void GammaDataGridView_SizeChanged(object sender, EventArgs e)
        {
            if (Width < 4 && Width > 0)   // 不让控件小于4，但检测条件必须含>0,不然当控件不可见时无法赋值！==
            {
                Width = 4;
            }
            // Above 60 pixels the row header is pinned to 60 and the column gets the rest, e.g.
            // Width 200 gives a 140 pixel column before the scrollbar loop trims it.
            if (Width > ROWSHEADERWIDTH)
            {
                RowHeadersWidth = ROWSHEADERWIDTH;
                Columns[0].Width = Width - RowHeadersWidth;
                int i = 0;
                //以下这段必须得加，保证控件出现水平滚动时，依然保持完美的列头宽度格式
                while (HorizontalScrollBar.Visible)
                {
                    if (Columns[0].Width > 5)
                    {
                        Columns[0].Width--;
                    }
                    else
                    {
                        RowHeadersWidth--;
                    }
                    i++;
                }
            }
            else
            {
                // At 60 or less the row header takes the whole width; a zero width, as when
                // hidden, is left alone.
                if (Width > 0)
                {
                    RowHeadersWidth = Width;
                }
            }
        }

        /// <summary>
        /// 其主要用来判断是否是首次显示，如果是的话才加列和行
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Building on first paint means the layout uses the grid's real size and font; the
            // named column marks that the build is done.
            if (!Columns.Contains("Col"))
            {
                AddColsAndRows();
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 记录鼠标按下的行
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // CellTextChange takes its row from the current cell, so this value is not used there.
            _selectedRowIndex = e.RowIndex;

            base.OnCellMouseDown(e);
        }

        /// <summary>
        /// 外部程序取得表格数值
        /// </summary>
        /// <returns> 表格数值数组</returns>
        public byte[] GetAllValue()
        {
            // One byte per row; a grid not yet painted has no rows and yields an empty array.
            byte[] valueData = new byte[RowCount];
            for (int i = 0; i < RowCount; i++)
            {
                // Null and empty cells read as 0.
                if (this[0, i].Value == null || Convert.ToString(this[0, i].Value) == "")
                {
                    valueData[i] = 0;
                }
                else
                {
                    // Typed input stops at 255 whatever MaxInput says, so the value fits a byte.
                    valueData[i] = Convert.ToByte(this[0, i].Value);
                }
            }
            return valueData;
        }

        /// <summary>
        /// Results of SetAllValue: DataIsNull for a null array, IndexOutRange when it has more
        /// entries than rows, DataOutRange when a value exceeds MaxInput, Ok otherwise.
        /// </summary>
        public enum SetValueResult 
        {
            DataOutRange,
            IndexOutRange,
            Ok,
            DataIsNull
        }
         
        /// <summary>
        /// 外部程序给Grid赋值
        /// </summary>
        /// <returns> 赋值结果</returns>
        public SetValueResult SetAllValue(byte[] valueData)
        {
            if (valueData == null)
            {
                return SetValueResult.DataIsNull;
            }
            // Before the first paint RowCount is 0, so any non-empty array is refused here.
            if (valueData.Length > RowCount)
            {
                return SetValueResult.IndexOutRange;
            }
            if (RowCount != 0)
            {
                // Cells and buffer are written in order, and the loop stops at the first value
                // over MaxInput, leaving earlier entries already set; the buffer copy makes typing
                // revert to these values.
                for (int i = 0; i < valueData.Length; i++)
                {
                    // A byte is at most 255, so with the default MaxInput this test cannot fail;
                    // only a MaxInput below 255 can reject.
                    if (valueData[i] <= _maxInput)
                    {
                        this[0, i].Value = valueData[i].ToString();
                        _setValueData[i] = valueData[i].ToString();
                    }
                    else
                    {
                        return SetValueResult.DataOutRange;
                    }
                }
                return SetValueResult.Ok;
            }
            else    // 预先将该数据置入一个内部数组，直到可以赋值时再赋值
            {
                // Values go only into the buffer, which ResetAllRows loads into the cells when the
                // rows are built; entries past the buffer's end are skipped.
                for (int i = 0; i < valueData.Length; i++)
                {
                    if (i < _setValueData.Length)
                    {
                        _setValueData[i] = valueData[i].ToString();
                    }
                }
                return SetValueResult.Ok;
            }
        }
    }
}
