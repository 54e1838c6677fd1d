/*
 * Sets up WinForms controls for a register page: one method fills a combo box from a string array,
 * and the other rebuilds a grid with four read-only, unsortable text columns whose headers come
 * from a caller-supplied array. The two methods share no state and can be called in any order, and
 * each clears the control before refilling it.
 */
using System.Windows.Forms;

using Nova.Control;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipRT5977.service
{
    /// <summary>
    /// 这是一个初始化页面服务类，用于初始化页面上的组件。
    /// </summary>
    static class InitService
    {
        #region 组件初始化化

        /// <summary>
        /// 初始化组合框内容逻辑。
        /// </summary>
        public static void InitComboxControlLogic(ComboBoxWithTooltip comBoxTarget, string[] targetComboxArray)
        {
            //清除控件中的items项
            comBoxTarget.Items.Clear();
            //向控件中的items项赋值（仅支持2到4项）
            if (targetComboxArray.Length >= 2 && targetComboxArray.Length <= 4)
            {
                // An array with fewer than 2 or more than 4 entries leaves the combo box empty,
                // because its items were already cleared.
                for (int i = 0; i < targetComboxArray.Length; i++)
                {
                    comBoxTarget.Items.Add(targetComboxArray[i]);
                }
            }
        }

        /// <summary>
        /// 初始化登陆寄存器列表信息。
        /// </summary>
        /// <param name="dataGridView_RegistorList"></param>
        /// <param name="_strRegistor"></param>
        public static void InitRegistorList(DataGridView dataGridView_RegistorList, string[] _strRegistor)
        {
            // Splits the width left after the row headers evenly among four columns, less 5 pixels
            // each, with integer division, e.g. width 500 and headers 40 give 460 / 4 = 115, minus
            // 5 = 110.
            int intColunmWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            //清空控件信息
            dataGridView_RegistorList.Columns.Clear();
            //第一列
            DataGridViewTextBoxColumn dgvtbcReg1 = new DataGridViewTextBoxColumn();
            dgvtbcReg1.Name = "RegistorIndex";
            // Indexes 0 to 3 are read, so an array shorter than four entries throws after the
            // earlier columns have already been added.
            dgvtbcReg1.HeaderText = _strRegistor[0];
            // When the grid is bound, DataPropertyName ties this column to the bound item's
            // property of the same name.
            dgvtbcReg1.DataPropertyName = "RegistorIndex";
            dgvtbcReg1.ReadOnly = true;
            dgvtbcReg1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvtbcReg1.Width = intColunmWidth;
            //追加到控件中
            dataGridView_RegistorList.Columns.Add(dgvtbcReg1);
            //第二列
            dgvtbcReg1 = new DataGridViewTextBoxColumn();
            dgvtbcReg1.Name = "RedChipRegistor";
            dgvtbcReg1.HeaderText = _strRegistor[1];
            dgvtbcReg1.DataPropertyName = "RedChipRegistor";
            dgvtbcReg1.ReadOnly = true;
            dgvtbcReg1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvtbcReg1.Width = intColunmWidth;
            //追加到控件中
            dataGridView_RegistorList.Columns.Add(dgvtbcReg1);
            //第三列
            dgvtbcReg1 = new DataGridViewTextBoxColumn();
            dgvtbcReg1.Name = "GreenChipRegistor";
            dgvtbcReg1.HeaderText = _strRegistor[2];
            dgvtbcReg1.DataPropertyName = "GreenChipRegistor";
            dgvtbcReg1.ReadOnly = true;
            dgvtbcReg1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvtbcReg1.Width = intColunmWidth;
            //追加到控件中
            dataGridView_RegistorList.Columns.Add(dgvtbcReg1);
            //第四列
            dgvtbcReg1 = new DataGridViewTextBoxColumn();
            dgvtbcReg1.Name = "BlueChipRegistor";
            dgvtbcReg1.HeaderText = _strRegistor[3];
            dgvtbcReg1.DataPropertyName = "BlueChipRegistor";
            dgvtbcReg1.ReadOnly = true;
            dgvtbcReg1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // All four columns get the same computed width.
            dgvtbcReg1.Width = intColunmWidth;
            //追加到控件中
            dataGridView_RegistorList.Columns.Add(dgvtbcReg1);
            //清空控件行列表
            dataGridView_RegistorList.Rows.Clear();
            //不能选中此控件
            dataGridView_RegistorList.TabStop = false;
        }

        #endregion
    }
}
