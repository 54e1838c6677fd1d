using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 周边区域选择：网格中画出更换的区域（不可选）和它周边的候选区域，用户选中的候选区域
    /// 作为系数参考（周边灯板、周边接收卡平均系数页面）。参考范围（几圈）由数值框选择，改变时
    /// 发出 RefValueChanged，由页面重新填充网格。
    /// </summary>
    public class UC_NearAreaSelect : UserControl
    {
        private readonly Label label_header = new Label();
        private readonly Label label_refRange = new Label();
        private readonly NumericUpDown numericUpDown_refValue = new NumericUpDown();
        private readonly Label label_changedColor = new Label();
        private readonly Label label_changedText = new Label();
        private readonly Label label_refColor = new Label();
        private readonly Label label_refText = new Label();
        private readonly RectangularGridLayout gridLayout = new RectangularGridLayout();
        private bool _isDrawGridNum = true;

        /// <summary>
        /// 参考范围改变
        /// </summary>
        public event EventHandler RefValueChanged;

        public UC_NearAreaSelect()
        {
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 56, WrapContents = true };
            label_header.AutoSize = true;
            label_header.Margin = new Padding(3, 6, 12, 3);
            label_refRange.AutoSize = true;
            label_refRange.Margin = new Padding(3, 6, 3, 3);
            numericUpDown_refValue.Width = 50;
            label_changedColor.Size = new Size(16, 16);
            label_changedColor.Margin = new Padding(12, 6, 3, 3);
            label_changedText.AutoSize = true;
            label_changedText.Margin = new Padding(3, 6, 3, 3);
            label_refColor.Size = new Size(16, 16);
            label_refColor.Margin = new Padding(12, 6, 3, 3);
            label_refText.AutoSize = true;
            label_refText.Margin = new Padding(3, 6, 3, 3);
            top.Controls.AddRange(new System.Windows.Forms.Control[] { label_header, label_refRange, numericUpDown_refValue,
                label_changedColor, label_changedText, label_refColor, label_refText });

            gridLayout.Dock = DockStyle.Fill;
            gridLayout.IsCanSelect = true;
            gridLayout.IsCanSelectMoreGrid = true;
            gridLayout.IsCtrlUse = false;
            gridLayout.AfterGridsPaint += GridLayout_AfterGridsPaint;

            Controls.Add(gridLayout);
            Controls.Add(top);
            numericUpDown_refValue.ValueChanged += (s, e) => RefValueChanged?.Invoke(this, EventArgs.Empty);
        }

        [Browsable(true)]
        public string HeaderText
        {
            get { return label_header.Text; }
            set { label_header.Text = value; }
        }

        public string RefRangeText
        {
            get { return label_refRange.Text; }
            set { label_refRange.Text = value; }
        }

        public string ChangedAreaText
        {
            get { return label_changedText.Text; }
            set { label_changedText.Text = value; }
        }

        public string RefAreaText
        {
            get { return label_refText.Text; }
            set { label_refText.Text = value; }
        }

        /// <summary>
        /// 更换区域的颜色
        /// </summary>
        public Color ChangeAreaColor
        {
            get { return label_changedColor.BackColor; }
            set { label_changedColor.BackColor = value; }
        }

        /// <summary>
        /// 选中的参考区域的颜色
        /// </summary>
        public Color RefAreaColor
        {
            get { return label_refColor.BackColor; }
            set { label_refColor.BackColor = value; }
        }

        public int MinRefValue
        {
            get { return (int)numericUpDown_refValue.Minimum; }
            set { numericUpDown_refValue.Minimum = value; }
        }

        public int MaxRefValue
        {
            get { return (int)numericUpDown_refValue.Maximum; }
            set { numericUpDown_refValue.Maximum = value; }
        }

        /// <summary>
        /// 当前参考范围：更换区域周围的圈数
        /// </summary>
        public int CurRefValue
        {
            get { return (int)numericUpDown_refValue.Value; }
            set { numericUpDown_refValue.Value = Math.Max(numericUpDown_refValue.Minimum, Math.Min(numericUpDown_refValue.Maximum, value)); }
        }

        /// <summary>
        /// 是否在网格上画出编号
        /// </summary>
        public bool IsDrawGridNum
        {
            get { return _isDrawGridNum; }
            set { _isDrawGridNum = value; gridLayout.InvalidateDrawArea(); }
        }

        public void ClearGrid()
        {
            gridLayout.ClearAllRectangularGrid();
        }

        public void AddNearBoardInfo(RectangularGridInfo gridInfo)
        {
            gridLayout.AddRectangularGrid(gridInfo);
        }

        public void UpdateDisplay()
        {
            gridLayout.InvalidateDrawArea();
        }

        /// <summary>
        /// 用户选中的参考区域
        /// </summary>
        public List<RectangularGridInfo> GetSelectedNearBoard()
        {
            return gridLayout.SelectedGrid;
        }

        private void GridLayout_AfterGridsPaint(object sender, PaintEventArgs e)
        {
            if (!_isDrawGridNum)
            {
                return;
            }
            int number = 1;
            foreach (RectangularGridInfo grid in gridLayout.GridDic.Values)
            {
                if (!grid.GridIsValid)
                {
                    continue;
                }
                e.Graphics.DrawString(number.ToString(), Font, Brushes.Black, grid.DrawRegion.Location);
                number++;
            }
        }
    }
}
