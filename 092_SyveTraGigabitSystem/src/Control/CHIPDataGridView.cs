/*
 * Shows a single-column grid that holds one number per row, with row headers built from each row's
 * index. The column and rows are created on the first paint, and the row count comes from a static
 * length shared by every instance. A per-instance string buffer keeps the last accepted text of
 * each row. Typed edits are checked against that buffer and reverted to it when invalid, while
 * SetAllValue writes both the cells and the buffer and GetAllValue reads the cells back as bytes.
 * Size handlers fit the one column to the control's width, and entering an edit switches the input
 * method out of full-width mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Control
{
    public class CHIPDataGridView : Nova.Control.DataGridViewBaseEx
    {
        #region 常量

        
        /// <summary>
        /// Row header width, in pixels, used while the control is wider than this; a narrower
        /// control gives its whole width to the row headers.
        /// </summary>
        private const int ROWSHEADERWIDTH = 60;
        //芯片_扫描索引
        private const string CHIP_SCAN = "{0}_{1}";

        #region 导入输入法动态链接库

        /// <summary>
        /// Input method manager functions from imm32.dll, called by FromFullAngleToHalfAngle
        /// against this control's window handle.
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);
        [DllImport("imm32.dll")]
        public static extern bool ImmReleaseContext(IntPtr hwnd, IntPtr himc);
        [DllImport("imm32.dll")]
        public static extern bool ImmGetOpenStatus(IntPtr himc);
        [DllImport("imm32.dll")]
        public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);
        [DllImport("imm32.dll")]
        public static extern bool ImmGetConversionStatus(
              IntPtr himc, ref int lpdw, ref int lpdw2);
        [DllImport("imm32.dll")]
        public static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);
        //输入法全角状态
        private const int IME_CMODE_FULLSHAPE = 8;
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11; //全/半角模式切换的热键的虚拟码。 
        #endregion
        #endregion

        #region 属性


        /// <summary>
        /// Applied as the editing cell's background in the EditingControlShowing handler, so a
        /// change shows at the next edit.
        /// </summary>
        public Color CellInputBackColor
        {
            get { return _cellInputBackColor; }
            set { _cellInputBackColor = value; }
        }

        /// <summary>
        /// Setting this clamps existing cell values above the new limit, so MaxInput 100 turns a
        /// cell holding "200" into "100". Typed input is still capped at 255 by CellTextChange.
        /// </summary>
        public int MaxInput
        {
            get { return _maxInput; }
            set
            {
                _maxInput = value;

                if (RowCount != 0)
                {
                    for (int i = 0; i < ValueArrayMaxLen; i++)
                    {
          
                        if (this[0, i].Value != null && this[0, i].Value != (object)"" && Convert.ToInt32(this[0, i].Value) > _maxInput)
                        {                           
                                this[0, i].Value = _maxInput.ToString();                            
                      } 
                    }
                }
            }
        }
        /// <summary>
        /// The setter allocates a new buffer, whose entries are null rather than "", and rebuilds
        /// the rows, so earlier values are dropped. The length is static, so it also becomes the
        /// row count of any other grid the next time that grid resets its rows.
        /// </summary>
        public int ValueArrayMaxLength
        {
            get { return ValueArrayMaxLen; }
            set
            {
                ValueArrayMaxLen = value;
                _setValueData = new string[ValueArrayMaxLen];
                ResetAllRows();

            }
        }


        /// <summary>
        /// This buffer belongs to each instance of the grid, although ValueArrayMaxLen is
        /// shared. It holds the last accepted text of each row, and edits are restored
        /// from it.
        /// </summary>
        private string[] _setValueData = null;
        #endregion

        #region 字段

        private Color _cellInputBackColor = Color.Cyan;
        /// <summary>
        /// Buffer index that CellTextChange reads and writes.
        /// </summary>
        private int _selectedRowIndex = 0;
        private int _maxInput = 65536;
        private static int ValueArrayMaxLen = 256;
       
        #endregion
        #region 构造

        /// <summary>
        /// Fills the buffer with empty strings so the first rows start blank and a reverted edit
        /// always has text to restore. Columns and rows are only added at the first paint.
        /// </summary>
        public CHIPDataGridView()
        {
            _setValueData = new string[ValueArrayMaxLen];

            this.MultiSelect = false;
            //用来设置单击单元格时不加颜色
            this.RowHeadersDefaultCellStyle.SelectionForeColor = this.RowHeadersDefaultCellStyle.ForeColor;


            for (int i = 0; i < _setValueData.Length;i++ )
            {
                _setValueData[i] = "";
            }
        }        
        #endregion



        #region GUI

        /// <summary>
        /// The column name "Col" is the marker that OnPaint checks, so this build and the handler
        /// subscriptions in SetPortery happen once while that column exists.
        /// </summary>
        void AddColsAndRows()
        {
            this.Columns.Clear();
            DataGridViewColumn dataGridViewCol = new DataGridViewTextBoxColumn();
            dataGridViewCol.Name = "Col";
            this.Columns.Add(dataGridViewCol);

            TopLeftHeaderCell.Value = "Chip";
       
            Columns[0].HeaderCell.Value = "Scan";

            ResetAllRows();

            SetPortery();
        }

        void SetPortery()
        {

            this.TopLeftHeaderCell.Style.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
            this.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnHeadersDefaultCellStyle.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //禁止自动列宽
            this.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            // Called directly so the column fits the current width now. The SizeChanged
            // subscription below only covers later resizes.
            GammaDataGridView_SizeChanged(null, null);
            this.AllowUserToOrderColumns = false;
            //禁止拉伸单元格
            this.AllowUserToResizeColumns = false;            
            this.AllowUserToResizeRows = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;

            //用来设置列标题可见
            this.ColumnHeadersVisible = true;

            this.MultiSelect = false;
            //选择 一个单元格时，选择该行的标题列
            this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Turned off so the header fonts and alignment set here are drawn instead of the
            // system theme.
            this.EnableHeadersVisualStyles = false;

            this.SizeChanged += new EventHandler(GammaDataGridView_SizeChanged);
            this.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(GammaDataGridView_EditingControlShowing);

            this.RowHeadersWidthChanged += new EventHandler(GammaDataGridView_RowHeadersWidthChanged);

        }

        /// <summary>
        /// Sets the row count to the shared length and refills headers and values from the buffer.
        /// If another instance has raised the shared length past this buffer, the extra rows copy
        /// its last entry, so a 4-entry buffer with 6 rows gives rows 4 and 5 the value of entry 3.
        /// </summary>
        private void ResetAllRows()
        {
            this.RowCount = ValueArrayMaxLen;
            for (int i = 0; i < ValueArrayMaxLen; i++)
            {
                Rows[i].HeaderCell.Value = string.Format(CHIP_SCAN, i / 4, i % 4);

                if (i < _setValueData.Length)
                {
                    Rows[i].Cells[0].Value = _setValueData[i];
                }
                else
                {
                    Rows[i].Cells[0].Value = _setValueData[_setValueData.Length - 1];
                }
            }
        }

        //行标题宽度改变时的处理
        void GammaDataGridView_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            if (this.Width < 4)
            {
                this.Width = 4;
            }

            // The column takes the width left after the row headers, but never less than its
            // minimum width.
            Columns[0].Width = Math.Max(Columns[0].MinimumWidth, this.Width - this.RowHeadersWidth);

            int i = 0;

            // Shrinks one pixel per pass, first the column down to 5 pixels and then the row
            // headers, until no horizontal scroll bar is shown.
            while (this.HorizontalScrollBar.Visible)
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
        #endregion

        #region 事件回调

        /// <summary>
        /// When the input method is open and in full-width mode, sends the shape toggle hotkey so
        /// typed digits arrive as half-width characters.
        /// </summary>
        void FromFullAngleToHalfAngle()
        {
            IntPtr hIme = ImmGetContext(this.Handle);
            if (ImmGetOpenStatus(hIme))
            {
                int iMode = 0;
                int iSentence = 0;
                bool bSuccess = ImmGetConversionStatus(hIme, ref iMode, ref iSentence);
                if (bSuccess)
                {
                    if ((iMode & IME_CMODE_FULLSHAPE) > 0)
                    {
                        ImmSimulateHotKey(this.Handle, IME_CHOTKEY_SHAPE_TOGGLE);
                    }
                }
            }
            // The context is released on every path, including when the input method is closed.
            ImmReleaseContext(this.Handle, hIme);

        }

        void GammaDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.CellStyle.BackColor = _cellInputBackColor;

            // Every column here is a text box column, so the editing control is always a text box
            // editing control.
            DataGridViewTextBoxEditingControl t = (DataGridViewTextBoxEditingControl)e.Control;
            // A new control can be reused across edits, so any earlier handlers are removed
            // before they are added again.
            t.TextChanged -= new EventHandler(CellTextChange);
            t.Enter -= new EventHandler(CellTextEnter);
            t.TextChanged += new EventHandler(CellTextChange);
            t.Enter += new EventHandler(CellTextEnter);
        }
        private void CellTextEnter(object sender, EventArgs e)
        {
            FromFullAngleToHalfAngle();
        }
        /// <summary>
        /// Accepts text that parses as an integer from 0 to the lesser of MaxInput and 255.
        /// Anything else, including "", "abc", "-3" or "300", is replaced by the row's last
        /// accepted text with the caret at the end, so a cell can't be emptied by typing. Accepted
        /// text is stored and rewritten in its parsed form, so "007" becomes "7".
        /// </summary>
        void CellTextChange(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            // Taken from the current cell, so keyboard navigation also picks the right row.
            _selectedRowIndex = this.CurrentCellAddress.Y;
            int value=0;
            if (int.TryParse(t.Text, out value))
            {
                if (value>Math.Min(_maxInput, byte.MaxValue)||value<0)
                {

                    t.Text = _setValueData[_selectedRowIndex];
                    t.Select(t.Text.Length, 0);
                    t.Focus();
                    
                }
                else
                {
                    // The row comes from the current cell being edited.
                    _setValueData[_selectedRowIndex] = value.ToString();
                    t.Text = value.ToString();
                }
            }
            else
            {
                t.Text = _setValueData[_selectedRowIndex];
                t.Select(t.Text.Length, 0);
                t.Focus();
            }
        }
        /// <summary>
        /// A width from 1 to 3 is raised to 4. Above 60 pixels the headers are fixed at 60 and the
        /// column gets the rest, so a 200-pixel control starts with a 140-pixel column, less a
        /// pixel per pass while a horizontal scroll bar shows. A width of 0 is left alone.
        /// </summary>
        void GammaDataGridView_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width < 4 && this.Width > 0)
            {
                this.Width = 4;
            }

            if (this.Width > ROWSHEADERWIDTH)
            {
                this.RowHeadersWidth = ROWSHEADERWIDTH;
                Columns[0].Width = this.Width - this.RowHeadersWidth;

                int i = 0;

                while (this.HorizontalScrollBar.Visible)
                {
                    //防止宽度减到1，出现异常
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
                if (this.Width > 0)
                {
                    this.RowHeadersWidth = this.Width;
                }
            }
        }
        #endregion
        #region 重写部分

        protected override void OnPaint(PaintEventArgs e)
        {
            //判断是否已经添加列和行
            if (!Columns.Contains("Col"))
            {
                AddColsAndRows();
            }
            base.OnPaint(e);
        }
        /// <summary>
        /// CellTextChange replaces this with the current cell's row before using it.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {

            //记录鼠标选中行
            _selectedRowIndex = e.RowIndex;
            base.OnCellMouseDown(e);
        }

        #endregion


        #region 外围接口

        /// <summary>
        /// Returns one byte per row and an empty array while RowCount is zero.
        /// </summary>
        public byte[] GetAllValue()
        {


            byte[] data = new byte[RowCount];

            for (int i = 0; i < RowCount; i++)
            {
                if (this[0, i].Value==null || Convert.ToString(this[0, i].Value) == "")
                {
                    data[i] = 0;
                }
                else
                {
                    // Typed input stops at 255 whatever MaxInput says, so the value fits a byte.
                    // Null or empty cells are read as 0.
                    data[i] = Convert.ToByte(this[0, i].Value);
                }
            }

            return data;
        }


        /// <summary>
        /// Checks run in order: null, then an array longer than the row count. Values are written
        /// in order, and the first one above MaxInput returns DataOutRange with earlier rows
        /// already changed. With MaxInput 100, {5, 200, 7} sets row 0 to "5" and leaves row 2 as it
        /// was. Rows past a shorter array keep their values.
        /// </summary>
        public SetValueResult SetAllValue(byte[] valueData)
        {
            if (valueData == null)
            {
                return SetValueResult.DataIsNull;
            }
            else if (valueData.Length > RowCount)
            {
                return SetValueResult.IndexOutRange;
            }
            else if (RowCount != 0)
            {
                for (int i = 0; i < valueData.Length; i++)
                {
                    if (!(valueData[i] > _maxInput))
                    {
                        this[0, i].Value = valueData[i].ToString();
                        // The buffer is updated with the cell so a later invalid edit reverts to
                        // this value.
                        _setValueData[i] = valueData[i].ToString();
                    }
                    else
                    {
                        return SetValueResult.DataOutRange;
                    }
                }
                return SetValueResult.Ok;
            }
            else
            {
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


        /// <summary>
        /// Outcome of SetAllValue: a value above MaxInput, an array longer than the row count,
        /// success, or a null array.
        /// </summary>
        public enum SetValueResult
        {
            DataOutRange,
            IndexOutRange,
            Ok,
            DataIsNull
        }

        #endregion

    }

}
