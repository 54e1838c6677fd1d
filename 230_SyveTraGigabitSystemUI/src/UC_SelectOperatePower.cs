/*
 * User control for editing the list of power supplies that a monitor control entry will operate
 * on. The owner supplies the available multifunction cards through CurFCList and the current
 * choice through SelectPowerList. The add button opens Frm_AllPowerList to choose again, and a
 * row's remove cell deletes one entry after confirmation. Grid rows and _selectedPowerList stay
 * index-aligned, so row i shows entry i. The hover handlers make the row under the mouse current,
 * and SelectionChanged shows the delete image only on the selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.Properties;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控控制-选择操作的电源
    /// </summary>
    public partial class UC_SelectOperatePower : UserControl
    {
        #region 属性
        /// <summary>
        /// 已选中电源配置列表
        /// </summary>
        public List<CtrlPowerAddrInfo> SelectPowerList
        {
            // Returns the internal list itself, so deletions made later in the grid show up in the
            // object the caller already holds.
            get { return _selectedPowerList; }
            // The setter stores clones of the caller's items, not the items themselves; see
            // UpdatePowerList.
            set { UpdatePowerList(value); }
        }

        /// <summary>
        /// 当前全部多功能卡
        /// </summary>
        public List<CtrlFCAddr> CurFCList
        {
            get
            {
                return _curAllFCList;
            }
            set
            {
                _curAllFCList = value;
            }
        }

        /// <summary>
        /// 是否可操作
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // This property hides Control.Enabled with new, so the extra steps below run only
                // when it is set through a UC_SelectOperatePower reference, not through a Control
                // reference.
                base.Enabled = value;
                dbfDataGridView_PowerList.CurrentCell = null;
                dbfDataGridView_PowerList.Enabled = value;
                button_AddPower.Enabled = value;
                if (value)
                {
                    dbfDataGridView_PowerList.ForeColor = Color.Black;
                }
                else
                {
                    dbfDataGridView_PowerList.ForeColor = Color.Gray;
                }
            }
        }
        #endregion

        #region 成员数据
        /// <summary>
        /// 当前已下发的多功能卡列表【由主界面设置】
        /// </summary>
        private List<CtrlFCAddr> _curAllFCList = null;

        /// <summary>
        /// 已选中的回路列表
        /// </summary>
        private List<CtrlPowerAddrInfo> _selectedPowerList = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SelectOperatePower()
        {
            InitializeComponent();
            InitPowerListDataGridView();
        }
        #endregion

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void InitPowerListDataGridView()
        {
            // 清空
            dbfDataGridView_PowerList.Columns.Clear();

            // 序号列
            DataGridViewTextBoxColumn columnIndex = new DataGridViewTextBoxColumn();
            // Columns are rebuilt in code, replacing the designer's. The order (index, address,
            // remove) matters because CellClick and SelectionChanged address the remove column as
            // index 2.
            columnIndex.DataPropertyName = "";
            columnIndex.HeaderText = "";
            columnIndex.Name = "";
            columnIndex.ReadOnly = true;
            columnIndex.Width = 30;
            columnIndex.Resizable = DataGridViewTriState.False;
            columnIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbfDataGridView_PowerList.Columns.Add(columnIndex);
            
            // 地址列
            DataGridViewTextBoxColumn columnAddress = new DataGridViewTextBoxColumn();
            columnAddress.DataPropertyName = "e";
            columnAddress.HeaderText = "";
            columnAddress.Name = "";
            columnAddress.ReadOnly = true;
            columnAddress.Width = 345;
            columnAddress.Resizable = DataGridViewTriState.False;
            columnAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbfDataGridView_PowerList.Columns.Add(columnAddress);

            // 删除
            DataGridViewImageLinkLabelColumn columnRemove = new DataGridViewImageLinkLabelColumn();
            columnRemove.DataPropertyName = "";
            columnRemove.HeaderText = "";
            columnRemove.Name = "";
            columnRemove.ReadOnly = true;
            columnRemove.Width = 40;
            // With Fill, this column takes the width left over beside the fixed 30 and 345 pixel
            // columns.
            columnRemove.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columnRemove.Resizable = DataGridViewTriState.False;
            columnRemove.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbfDataGridView_PowerList.Columns.Add(columnRemove);

            // Keeps binding from adding columns; rows are filled through SetValues.
            dbfDataGridView_PowerList.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 更新已选中电源列表
        /// </summary>
        /// <param name="powerList"></param>
        private void UpdatePowerList(List<CtrlPowerAddrInfo> powerList)
        {
            // A null list clears both the list and the grid, and the getter then returns null.
            if (powerList == null)
            {
                _selectedPowerList = null;
                dbfDataGridView_PowerList.Rows.Clear();
            }
            else
            {
                // A fresh list of clones is built, so deletions here never touch the caller's list
                // or objects.
                _selectedPowerList = new List<CtrlPowerAddrInfo>();
                // RowCount creates all rows at once. An empty input gives zero rows and an empty,
                // non-null list.
                dbfDataGridView_PowerList.RowCount = powerList.Count;
                for (int i = 0; i < powerList.Count; i++)
                {
                    _selectedPowerList.Add((CtrlPowerAddrInfo)powerList[i].Clone());

                    // Rows get 1-based numbers, so three entries show "1", "2", "3". The remove
                    // cell gets an empty value; its image comes only from SelectionChanged.
                    dbfDataGridView_PowerList.Rows[i].SetValues(new object[] { (i + 1).ToString(), MonitorCtrlStaticFunction.GetPowerDetailAddrStr(powerList[i]), "" });
                }
            }

            dbfDataGridView_PowerList.CurrentCell = null;
        }

        #region 事件处理
        /// <summary>
        /// 控件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_SelectOperatePower_Load(object sender, EventArgs e)
        {
            dbfDataGridView_PowerList.CurrentCell = null;
        }

        /// <summary>
        /// 选择回路点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AddPower_Click(object sender, EventArgs e)
        {
            // Without any multifunction card there is nothing to choose from, so a warning is
            // shown and the picker is not opened.
            if (_curAllFCList == null || _curAllFCList.Count <= 0)
            {
                string message = Frm_MonitorStatusDisplay.GetLangControlText("CurHasNoFuncCard", "当前未配置多功能卡,无电源!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // The picker receives both the card list and the current selection. Using disposes it
            // once ShowDialog returns. Only an OK result replaces the list, and UpdatePowerList
            // clones what it returns.
            using (Frm_AllPowerList allPowerForm = new Frm_AllPowerList(_curAllFCList, _selectedPowerList))
            {
                if (allPowerForm.ShowDialog(this) == DialogResult.OK)
                {
                    UpdatePowerList(allPowerForm.SelectedPowerList);

                }
            }
        }

        /// <summary>
        /// 单元格单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dbfDataGridView_PowerList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= dbfDataGridView_PowerList.RowCount)
                return;

            // Clicks in the number or address columns do nothing.
            if (e.ColumnIndex == 2)//点击删除时
            {
                string message = Frm_MonitorStatusDisplay.GetLangControlText("AreYouSureToRemoveSelectedItem", "确定需要删除选中项吗?");
                if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, message, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                    return;

                // Removing the row and the list entry at the same index keeps the two aligned.
                dbfDataGridView_PowerList.Rows.RemoveAt(e.RowIndex);
                _selectedPowerList.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// 鼠标移动至单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dbfDataGridView_PowerList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header cells, whose row or column index is -1.
            if (!(e.RowIndex >= 0 && e.RowIndex < dbfDataGridView_PowerList.RowCount && e.ColumnIndex >= 0 && e.ColumnIndex < dbfDataGridView_PowerList.ColumnCount))
                return;
            // With full-row selection, making the hovered row's first cell current selects that
            // row, and SelectionChanged then puts the delete image on it.
            dbfDataGridView_PowerList.CurrentCell = dbfDataGridView_PowerList[0, e.RowIndex];
        }

        /// <summary>
        /// 鼠标移出单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dbfDataGridView_PowerList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!(e.RowIndex >= 0 && e.RowIndex < dbfDataGridView_PowerList.RowCount && e.ColumnIndex >= 0 && e.ColumnIndex < dbfDataGridView_PowerList.ColumnCount))
                return;

            // Pairs with CellMouseEnter: no row stays current once the pointer leaves a cell.
            dbfDataGridView_PowerList.CurrentCell = null;
        }

        /// <summary>
        /// Walks every row and sets Resources.Delete as the back image on selected rows and null on
        /// the rest. With MultiSelect off, at most one row shows the icon.
        /// </summary>
        private void dbfDataGridView_PowerList_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewImageLinkLabelCell cell = null;

            for (int i = 0; i < dbfDataGridView_PowerList.RowCount; i++)
            {
                // The cast holds because column 2 is a DataGridViewImageLinkLabelColumn, whose
                // cell template is DataGridViewImageLinkLabelCell.
                cell = (DataGridViewImageLinkLabelCell)dbfDataGridView_PowerList[2, i];

                if (dbfDataGridView_PowerList.SelectedRows.Contains(dbfDataGridView_PowerList.Rows[i])) cell.BackImage = Resources.Delete;
                else cell.BackImage = null;
            }
        }
        #endregion
    }
}
