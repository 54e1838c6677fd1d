using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// gamma表表格：一列，每行一个gamma表值（0..MaxInput），共 ValueArrayMaxLength 行；
    /// 按 092 的 CHIPDataGridView 写成，值为 int。
    /// </summary>
    public class GammaDataGridView : Nova.Control.DataGridViewBaseEx
    {
        private int _maxInput = 65536;
        private int _valueArrayMaxLength = 256;

        public Color CellInputBackColor { get; set; } = Color.Cyan;

        public int MaxInput
        {
            get { return _maxInput; }
            set { _maxInput = value; }
        }

        public int ValueArrayMaxLength
        {
            get { return _valueArrayMaxLength; }
            set
            {
                _valueArrayMaxLength = value;
                ResetAllRows();
            }
        }

        public GammaDataGridView()
        {
            this.MultiSelect = false;
            this.RowHeadersDefaultCellStyle.SelectionForeColor = this.RowHeadersDefaultCellStyle.ForeColor;
        }

        private void ResetAllRows()
        {
            Rows.Clear();
            if (ColumnCount == 0)
            {
                Columns.Add("Value", "Value");
            }
            for (int i = 0; i < _valueArrayMaxLength; i++)
            {
                Rows.Add("0");
                Rows[i].HeaderCell.Value = i.ToString();
            }
        }

        public int[] GetAllValue()
        {
            int[] data = new int[RowCount];
            for (int i = 0; i < RowCount; i++)
            {
                data[i] = this[0, i].Value == null ? 0 : Convert.ToInt32(this[0, i].Value);
            }
            return data;
        }

        public void SetAllValue(int[] valueData)
        {
            if (valueData == null)
            {
                return;
            }
            if (RowCount == 0)
            {
                ResetAllRows();
            }
            for (int i = 0; i < valueData.Length && i < RowCount; i++)
            {
                this[0, i].Value = Math.Min(valueData[i], _maxInput).ToString();
            }
        }

        /// <summary>
        /// 选中行的值加一步（不超过 MaxInput）。
        /// </summary>
        public void MoveUp()
        {
            Step(1);
        }

        /// <summary>
        /// 选中行的值减一步（不低于0）。
        /// </summary>
        public void MoveDown()
        {
            Step(-1);
        }

        private void Step(int step)
        {
            if (CurrentCell == null)
            {
                return;
            }
            int value = Convert.ToInt32(this[0, CurrentCell.RowIndex].Value) + step;
            this[0, CurrentCell.RowIndex].Value = Math.Max(0, Math.Min(_maxInput, value)).ToString();
        }
    }
}
