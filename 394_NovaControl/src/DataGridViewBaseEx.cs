using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 表格基类：双缓冲绘制，按设定的颜色和线宽画单元格分隔线，选中单元格画边框并把其行头、列头
    /// 标成选中色
    /// </summary>
    public class DataGridViewBaseEx : DataGridView
    {
        private Color _divideLineColor = Color.Gray;
        private int _divideLineWidth = 1;
        private Color _selectCellBorderColor = Color.Blue;
        private Color _selectCellHeaderColor = Color.Orange;
        private int _selectCellLineWidth = 1;

        public DataGridViewBaseEx()
        {
            this.DoubleBuffered = true;
            this.CellBorderStyle = DataGridViewCellBorderStyle.None;
        }

        /// <summary>
        /// 单元格分隔线颜色
        /// </summary>
        [Category("Appearance")]
        public Color DivideLineColor
        {
            get { return _divideLineColor; }
            set { _divideLineColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 单元格分隔线宽度
        /// </summary>
        [Category("Appearance")]
        public int DivideLineWidth
        {
            get { return _divideLineWidth; }
            set { _divideLineWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// 选中单元格边框颜色
        /// </summary>
        [Category("Appearance")]
        public Color SelectCellBorderColor
        {
            get { return _selectCellBorderColor; }
            set { _selectCellBorderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 选中单元格所在行头、列头的颜色
        /// </summary>
        [Category("Appearance")]
        public Color SelectCellHeaderColor
        {
            get { return _selectCellHeaderColor; }
            set { _selectCellHeaderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 选中单元格边框线宽
        /// </summary>
        [Category("Appearance")]
        public int SelectCellLineWidth
        {
            get { return _selectCellLineWidth; }
            set { _selectCellLineWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// 垂直滚动条是否显示
        /// </summary>
        [Browsable(false)]
        public bool IsVerScrollVisible
        {
            get { return this.VerticalScrollBar.Visible; }
        }

        /// <summary>
        /// 水平滚动条是否显示
        /// </summary>
        [Browsable(false)]
        public bool IsHorScrollVisible
        {
            get { return this.HorizontalScrollBar.Visible; }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled)
            {
                return;
            }
            bool isHeader = e.RowIndex < 0 || e.ColumnIndex < 0;
            bool isSelectedHeader = isHeader && this.CurrentCell != null
                && ((e.RowIndex < 0 && e.ColumnIndex == this.CurrentCell.ColumnIndex)
                    || (e.ColumnIndex < 0 && e.RowIndex == this.CurrentCell.RowIndex));
            if (isSelectedHeader)
            {
                using (SolidBrush headerBrush = new SolidBrush(_selectCellHeaderColor))
                {
                    e.Graphics.FillRectangle(headerBrush, e.CellBounds);
                }
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background);
            }
            else
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            }
            if (_divideLineWidth > 0)
            {
                using (Pen dividePen = new Pen(_divideLineColor, _divideLineWidth))
                {
                    e.Graphics.DrawLine(dividePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    e.Graphics.DrawLine(dividePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }
            }
            if (!isHeader && _selectCellLineWidth > 0 && (e.State & DataGridViewElementStates.Selected) != 0)
            {
                using (Pen selectPen = new Pen(_selectCellBorderColor, _selectCellLineWidth))
                {
                    Rectangle border = e.CellBounds;
                    border.Width -= 1;
                    border.Height -= 1;
                    e.Graphics.DrawRectangle(selectPen, border);
                }
            }
            e.Handled = true;
        }

        protected override void OnCurrentCellChanged(System.EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            // 行头、列头的选中色跟随当前单元格
            this.Invalidate();
        }
    }
}
