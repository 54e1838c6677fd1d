using System;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 预览走线表：走线表(PointTableData)按(X,Y)两字节一项保存灯板上的点，
    /// 这里在灯板像素网格中按走线顺序标出每个点的序号（从1开始），空点(0xFF,0xFF)不标。
    /// </summary>
    public class Frm_PreviewRunLineTable : Form
    {
        private const byte EMPTY_POINT = 0xFF;

        private DataGridView dataGridView_RunLine;

        public Frm_PreviewRunLineTable(LEDModuleProperty moduleProperty)
        {
            InitializeComponent();
            FillRunLineTable(moduleProperty);
        }

        private void FillRunLineTable(LEDModuleProperty moduleProperty)
        {
            if (moduleProperty == null)
            {
                return;
            }
            int cols = moduleProperty.ModulePixelCols;
            int rows = moduleProperty.ModulePixelRows;
            byte[] table = moduleProperty.PointTableData ?? new byte[0];
            int pointCount = Math.Min(moduleProperty.TotalPointInTable, table.Length / 2);

            //走线表中超出灯板尺寸的点也要显示
            for (int i = 0; i < pointCount; i++)
            {
                byte x = table[2 * i];
                byte y = table[2 * i + 1];
                if (x == EMPTY_POINT && y == EMPTY_POINT)
                {
                    continue;
                }
                cols = Math.Max(cols, x + 1);
                rows = Math.Max(rows, y + 1);
            }

            dataGridView_RunLine.ColumnCount = cols;
            for (int c = 0; c < cols; c++)
            {
                dataGridView_RunLine.Columns[c].HeaderText = c.ToString();
                dataGridView_RunLine.Columns[c].Width = 32;
                dataGridView_RunLine.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView_RunLine.RowCount = rows;
            for (int r = 0; r < rows; r++)
            {
                dataGridView_RunLine.Rows[r].HeaderCell.Value = r.ToString();
            }

            for (int i = 0; i < pointCount; i++)
            {
                byte x = table[2 * i];
                byte y = table[2 * i + 1];
                if (x == EMPTY_POINT && y == EMPTY_POINT)
                {
                    continue;
                }
                DataGridViewCell cell = dataGridView_RunLine.Rows[y].Cells[x];
                //同一点多次出现时保留第一次的序号
                if (cell.Value == null)
                {
                    cell.Value = (i + 1).ToString();
                }
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView_RunLine = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RunLine)).BeginInit();
            this.SuspendLayout();
            //
            // dataGridView_RunLine
            //
            this.dataGridView_RunLine.AllowUserToAddRows = false;
            this.dataGridView_RunLine.AllowUserToDeleteRows = false;
            this.dataGridView_RunLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RunLine.Name = "dataGridView_RunLine";
            this.dataGridView_RunLine.ReadOnly = true;
            this.dataGridView_RunLine.RowHeadersWidth = 48;
            this.dataGridView_RunLine.TabIndex = 0;
            //
            // Frm_PreviewRunLineTable
            //
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.dataGridView_RunLine);
            this.Name = "Frm_PreviewRunLineTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "走线表预览";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RunLine)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
