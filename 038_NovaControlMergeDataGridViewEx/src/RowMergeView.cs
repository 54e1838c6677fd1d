/*
 * Draws grouped rows in a read-only DataGridView, merging vertically adjacent cells that share the
 * same mirror values. Rows come from mirrorList, one grid row per entry, and the grid cells must
 * already hold matching text. UpdataUI then builds one DataGridState per column and row, using
 * GetMergeCount to find where the cell sits in its run. OnCellPainting passes each body cell to
 * DrawCell, which uses that state to paint one tall cell per run, with a check box or centred
 * text. A separate part records spanned column headers by column index and can invalidate them.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Nova.Control.MergeDataGridViewEx
{
    /// <summary>
    /// 多标题合并DataGridView
    /// </summary>
    public class RowMergeView : DataGridView
    {
        /// <summary>
        /// Holds one entry per column and row pair, rebuilt by UpdataUI and looked up by DrawCell
        /// through RowIndex and ColumnIndex; while it is empty, every cell keeps the default
        /// painting.
        /// </summary>
        private List<DataGridState> _dataGridState = new List<DataGridState>();

        /// <summary>
        /// Grid row y is described by mirrorList[y]; entries of one group should sit next to each
        /// other, because merging counts a contiguous run starting at the group's first match.
        /// </summary>
        public List<MirrorMode> mirrorList = new List<MirrorMode>();

        /// <summary>
        /// Prefixes of the text in columns 1 and 2, for example "Sender" + Send; DrawCell removes
        /// them when the text is too wide for the cell.
        /// </summary>
        public string[] _mirrorName =
        {
            "Com",
            "Sender",
            "Port",
            "State"
        };

        /// <summary>
        /// Number of columns UpdataUI builds states for; the last one is never merged, and the
        /// check box columns 1 to headCount - 2 index _mirrorName by column.
        /// </summary>
        public int headCount = 4;

        public RowMergeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新界面数据
        /// </summary>
        public void UpdataUI()
        {
            // Cleared first because DrawCell takes the first state whose row and column match, so
            // entries left over from an earlier list would be drawn instead of new ones.
            _dataGridState.Clear();
            for (int x = 0; x < headCount; x++)
            {
                for (int y = 0; y < mirrorList.Count; y++)
                {
                    DataGridState ui = new DataGridState();

                    if (x == headCount - 1)
                    {
                        ui.IsMerge = false;
                    }
                    else
                    {
                        ui.IsMerge = true;
                    }

                    // Columns 1 and 2 copy their check state from the row's SendIsCheck or
                    // PortIsCheck flag; the first and last columns get no check box.
                    if (x == 0 || x == headCount - 1)
                    {
                        ui.IsShowCheckBox = false;
                    }
                    else if (x == 1)
                    {
                        ui.CheckBoxState = mirrorList[y].SendIsCheck;
                    }
                    else if (x == 2)
                    {
                        ui.CheckBoxState = mirrorList[y].PortIsCheck;
                    }

                    ui.ColumnIndex = x;
                    ui.RowIndex = y;
                    // For ComName values A, A, A and row 1 in column 0, this gives downRows 2 and
                    // upRows 2.
                    GetMergeCount(x, y, out int downRows, out int upRows);
                    ui.UpRows = upRows;
                    ui.DownRows = downRows;
                    // Total rows in the run: with upRows 2 and downRows 2, RowsCount is 2 + 2 - 1
                    // = 3.
                    ui.RowsCount = upRows + downRows - 1;

                    // Sets the flag after the branches above, so every middle column shows a check
                    // box whatever those branches set.
                    if (x > 0 && x != headCount - 1)
                    {
                        ui.IsShowCheckBox = true;
                    }
                    _dataGridState.Add(ui);
                }
            }
            // Forces a repaint so OnCellPainting runs again with the new states.
            this.Refresh();
        }



        /// <summary>
        /// 获得当前行的重复行数
        /// </summary>
        /// <param name="columnIndex">当前列</param>
        /// <param name="rowIndex">当前行</param>
        private void GetMergeCount(int columnIndex, int rowIndex, out int downRows, out int upRows)
        {
            // Sets downRows to the rows from this one to the end of its run and upRows to its
            // 1-based position in the run. A column 0 run matches on ComName, a column 1 run on
            // ComName and Send, and a column 2 run on ComName, Send and Port.
            string cellValue = "";
            downRows = 0;
            upRows = 0;
            MirrorMode mirrorMode = mirrorList[rowIndex];
            int downCount = 0, firstIndex = 0;

            // Loops only to find firstIndex, the first row of the group; it breaks no later than
            // rowIndex itself, which always matches.
            for (int i = 0; i < mirrorList.Count; i++)
            {
                if (columnIndex == 0)
                {
                    cellValue = mirrorList[rowIndex].ComName;
                    downCount = mirrorList.FindAll(c => c.ComName == mirrorMode.ComName).Count;
                    if (mirrorList[i].ComName == mirrorList[rowIndex].ComName)
                    {
                        firstIndex = i;
                        break;
                    }

                }
                else if (columnIndex == 1)
                {
                    // cellValue must equal the text the grid holds in this cell, for example
                    // "Sender3", or downRows stays 0.
                    cellValue = _mirrorName[columnIndex] + mirrorList[rowIndex].Send.ToString();
                    downCount = mirrorList.FindAll(c => c.ComName == mirrorMode.ComName && c.Send == mirrorMode.Send).Count;
                    if (mirrorList[i].ComName == mirrorList[rowIndex].ComName && mirrorList[i].Send == mirrorList[rowIndex].Send)
                    {
                        firstIndex = i;
                        break;
                    }
                }
                else if (columnIndex == 2)
                {
                    cellValue = _mirrorName[columnIndex] + mirrorList[rowIndex].Port.ToString();
                    downCount = mirrorList.FindAll(c => c.ComName == mirrorMode.ComName && c.Send == mirrorMode.Send
                    && c.Port == mirrorMode.Port).Count;
                    if (mirrorList[i].ComName == mirrorList[rowIndex].ComName && mirrorList[i].Send == mirrorList[rowIndex].Send
                         && mirrorList[i].Port == mirrorList[rowIndex].Port)
                    {
                        firstIndex = i;
                        break;
                    }
                }
                else
                {
                    // Columns from 3 up are treated as one-row runs.
                    downRows = 1;
                    upRows = 1;
                    return;
                }
            }

            // Runs from rowIndex to the group's last row: ComName A, A, A with rowIndex 1 gives
            // downCount 3 and firstIndex 0, so counts 1 and 2 are checked.
            for (int count = rowIndex; count < downCount + firstIndex; count++)
            {
                // Reads Rows[rowIndex] on each pass, so the grid must already have that row with a
                // non-null value in this column; a match adds one per pass and a mismatch stops at
                // once.
                if (Rows[rowIndex].Cells[columnIndex].Value.ToString().Equals(cellValue))
                {
                    downRows = downRows + 1;
                }
                else
                {
                    break;
                }
            }
            // Continuing the trace, upRows = 3 + 1 - 2 = 2, so row 1 is the second row of its run.
            upRows = downCount + 1 - downRows;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have index -1 and keep the default painting.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DrawCell(e);
            }
            // The base call raises the CellPainting event after DrawCell, so handlers see
            // e.Handled already set for custom-drawn cells.
            base.OnCellPainting(e);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
        }
        /// <summary>
        /// 绘制合并行
        /// </summary>
        /// <param name="e"></param>
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            // These GDI objects are created for each cell and disposed at the end of the method.
            Brush gridLineBrush = new SolidBrush(this.GridColor);
            SolidBrush backGroundBrush = new SolidBrush(e.CellStyle.BackColor);
            SolidBrush backForeBrush = new SolidBrush(e.CellStyle.ForeColor);
            // Holds the cell width, which is used below for every fill rectangle and for centring.
            int _height = e.CellBounds.Width;
            Pen gridLinePen = new Pen(gridLineBrush);
            // Null or blank values skip the custom painting and fall back to the default.
            var value = (e.Value == null) ? "" : e.Value.ToString().Trim();

            if (!string.IsNullOrEmpty(value) && _dataGridState.Count > 0
                && _dataGridState.Exists(c => c.RowIndex == e.RowIndex && c.ColumnIndex == e.ColumnIndex))
            {
                DataGridState dataGridState = _dataGridState.Find(c => c.RowIndex == e.RowIndex && c.ColumnIndex == e.ColumnIndex);

                if (dataGridState.IsShowCheckBox)
                {
                    CheckBoxState checkBoxState = CheckBoxState.UncheckedNormal;
                    if (dataGridState.CheckBoxState)
                    {
                        checkBoxState = CheckBoxState.CheckedNormal;
                    }
                    int _dataCellHeight = e.CellBounds.Height;
                    // RowsCount 1 means the cell is not merged with any neighbour.
                    if (dataGridState.RowsCount == 1)//合并一行
                    {
                        e.Graphics.FillRectangle(backGroundBrush, new Rectangle(e.CellBounds.X, e.CellBounds.Y,
                        _height, e.CellBounds.Height * dataGridState.DownRows));
                        string text = e.Value.ToString();

                        // Removes the column prefix when the text plus 30 pixels would not fit,
                        // for example "Sender12" becomes "12".
                        if (GetStrSize(e.Graphics, text, this.Font).Width + 30 > _height)
                        {
                            text = text.Replace(_mirrorName[e.ColumnIndex], "");
                        }

                        int val = (int)e.Graphics.MeasureString(text, e.CellStyle.Font).Width;
                        // The box goes left of the centred text: width 100 and text width 40 put
                        // it at X + 30 - 15 = X + 15, vertically 5 pixels above the middle.
                        CheckBoxRenderer.DrawCheckBox(e.Graphics,
                                  new Point(e.CellBounds.X + (_height - val) / 2 -15, e.CellBounds.Y + _dataCellHeight / 2 - 5),
                        new Rectangle(e.CellBounds.X, e.CellBounds.Y, _height, e.CellBounds.Height), text, e.CellStyle.Font, false,
                            checkBoxState);

                    }
                    else//合并多行
                    {
                        // Fills from this row down to the end of the run, so the rows below are
                        // covered until their own painting.
                        e.Graphics.FillRectangle(backGroundBrush, new Rectangle(e.CellBounds.X, e.CellBounds.Y,
                      _height, e.CellBounds.Height * dataGridState.DownRows));
                        // In a multi-row run the check box is drawn only in the last row of the
                        // run.
                        if (dataGridState.DownRows == 1)
                        {
                            string text = e.Value.ToString();

                            if (GetStrSize(e.Graphics, text, this.Font).Width + 30 > _height)
                            {
                                text = text.Replace(_mirrorName[e.ColumnIndex], "");
                            }

                            int val = (int)e.Graphics.MeasureString(text, e.CellStyle.Font).Width;
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.CellBounds.X + (_height - val) / 2 - 15, e.CellBounds.Y + _dataCellHeight / 2 - 5),
                                new Rectangle(e.CellBounds.X, e.CellBounds.Y, _height, _dataCellHeight), text, e.CellStyle.Font, false,
                                checkBoxState);
                        }
                    }
                }
                else
                {
                    if (dataGridState.IsMerge)
                    {
                        // RowsCount - UpRows + 1 equals DownRows, for example 3 - 2 + 1 = 2, so
                        // the fill reaches the end of the run.
                        e.Graphics.FillRectangle(backGroundBrush,
                     new Rectangle(e.CellBounds.X, e.CellBounds.Y, _height, e.CellBounds.Height * (dataGridState.RowsCount - dataGridState.UpRows + 1)));
                        // Each row of the run draws the same text at the same spot, centred over
                        // the whole run.
                        PaintingFont(e, _height, dataGridState.UpRows, dataGridState.DownRows, dataGridState.RowsCount);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(backGroundBrush,
                    new Rectangle(e.CellBounds.X, e.CellBounds.Y, _height, e.CellBounds.Height));
                        PaintingFont(e, _height, 1, 1, 1);
                    }
                }

                // Only the last row of a run draws its bottom grid line, so a run looks like one
                // tall cell.
                if (dataGridState.DownRows == 1)//为 1 绘制 下线
                {
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }

                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                // Stops the grid from painting this cell over the custom drawing.
                e.Handled = true;
            }
            gridLinePen.Dispose();
            gridLineBrush.Dispose();
            backGroundBrush.Dispose();
            backForeBrush.Dispose();
        }
        /// <summary>
        /// 测量字符串的显示尺寸
        /// </summary>
        /// <param name="drawZoonGraphic"></param>
        /// <param name="drawStr"></param>
        /// <param name="drawFont"></param>
        /// <returns></returns>
        private SizeF GetStrSize(Graphics drawZoonGraphic, string drawStr, Font drawFont)
        {
            TextFormatFlags flags = TextFormatFlags.NoPadding;
            // Measures without padding and with no size limit, so long text is not wrapped or
            // clipped.
            return TextRenderer.MeasureText(drawZoonGraphic, drawStr, drawFont, new Size(int.MaxValue, int.MaxValue), flags);
        }
        /// <summary>
        /// 绘制合并行的文字
        /// </summary>
        /// <param name="e"></param>
        private void PaintingFont(DataGridViewCellPaintingEventArgs e, int cellwidth, int UpRows, int DownRows, int count)
        {
            SolidBrush backForeBrush = new SolidBrush(e.CellStyle.ForeColor);//画文字的刷子

            int _cellheight = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height; //获取字符串的高度
            int _cellwidth = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width; //获取字符串的宽度
            int _cellheight_def = e.CellBounds.Height;

            // Run top is Y - height * (UpRows - 1), plus half the spare height: height 23,
            // RowsCount 3 and text height 13 give top + 28. Nothing is drawn when this value is
            // below 40.
            if (e.CellBounds.Y - _cellheight_def * (UpRows - 1) + (_cellheight_def * count - _cellheight) / 2 < 40)
            {
            }
            else
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, backForeBrush, e.CellBounds.X + (cellwidth - _cellwidth) / 2, e.CellBounds.Y - _cellheight_def * (UpRows - 1) + (_cellheight_def * count - _cellheight) / 2); //绘制文字
            backForeBrush.Dispose();

        }

        #region 二维表头处理
        private List<string> _mergecolumnname = new List<string>();
        /// <summary>
        /// 设置或获取合并列的集合
        /// </summary>
        [Category("单元格合并"), Description("设置或获取合并列的集合")]
        [MergableProperty(false)]
        [Browsable(true), Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor)), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public List<string> MergeColumnNames
        {
            get { return _mergecolumnname; }
            set { _mergecolumnname = value; }
        }

        /// <summary>
        /// 存放二维表头的容器
        /// </summary>
        private Dictionary<int, SpanInfo> SpanRows = new Dictionary<int, SpanInfo>();
        /// <summary>
        /// 接收二维表头的结构
        /// </summary>
        private struct SpanInfo
        {
            /// <summary>
            /// 双行标题名称
            /// </summary>
            public string Text;
            /// <summary>
            /// 备用
            /// </summary>
            public int Position;
            /// <summary>
            /// 需要合并的左边第一列
            /// </summary>
            public int Left;
            /// <summary>
            /// 需要合并的右边最后一列
            /// </summary>
            public int Right;
            public SpanInfo(string Text, int Position, int Left, int Right)
            {
                this.Text = Text;
                this.Position = Position;
                this.Left = Left;
                this.Right = Right;
            }
        }
        private Color _mergecolumnheaderbackcolor = SystemColors.Control;
        /// <summary>
        /// 增加二维表头方法
        /// </summary>
        /// <param name="ColIndex">起始列</param>
        /// <param name="ColCount">合并列数</param>
        /// <param name="Text">二维表头标题</param>
        public void AddSpanHeader(int ColIndex, int ColCount, string Text)
        {
            // Only logs a message; the span is still stored.
            if (ColCount < 2)
            {
                SystemLogCtrl.Debug("行宽应大于等于2，合并1列无意义。");
            }
            // ColIndex 2 with ColCount 3 gives RightLen 4, so column 2 gets Position 1, column 3
            // Position 2 and column 4 Position 3.
            int RightLen = ColIndex + ColCount - 1;
            SpanRows[ColIndex] = new SpanInfo(Text, 1, ColIndex, RightLen);
            // With ColCount 1 this overwrites the entry just written, leaving one entry with
            // Position 3; keys shared with an earlier span are also overwritten.
            SpanRows[RightLen] = new SpanInfo(Text, 3, ColIndex, RightLen);
            for (int i = ColIndex + 1; i < RightLen; i++)
            {
                SpanRows[i] = new SpanInfo(Text, 2, ColIndex, RightLen);
            }
        }

        /// <summary>
        /// 清除所有二维表头，通常用不到，除非你要清除所有二维表头
        /// </summary>
        public void ClearSpanInfo()
        {
            // Removes every stored span.
            SpanRows.Clear();
        }

        /// <summary>
        /// 刷新二维表头，当你改变二维表头样式，标题等才需要使用
        /// 如果你只改变数据，就不需要调用这个方法
        /// </summary>
        public void ReDrawHead()
        {
            foreach (int i in SpanRows.Keys)
            {
                // Row -1 addresses the header, so only the header cells of stored span columns are
                // invalidated and repainted.
                this.Invalidate(this.GetCellDisplayRectangle(i, -1, true));

            }
        }

        /// <summary>
        /// 二维表头的背景颜色
        /// </summary>
        [Category("二维表头"), Description("二维表头的背景颜色")]
        [Browsable(true)]
        public Color MergeColumnHeaderBackColor
        {
            get { return _mergecolumnheaderbackcolor; }
            set { _mergecolumnheaderbackcolor = value; }
        }

        #endregion

        #region 释放自由行/列

        protected override void Dispose(bool disposing)
        {
            // components stays null unless set elsewhere, so this usually only calls the base
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Makes the grid read-only, with single selection, no added, deleted or resized rows and
        /// columns, and rows 23 pixels high; PaintingFont centres text using that height.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RowMergeView
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowTemplate.Height = 23;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
