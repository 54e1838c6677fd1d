/*
 * Lets the user edit a table that pairs ambient brightness with screen brightness in a two-column
 * grid. The columns are built in code after InitializeComponent, and
 * InitDataGridView_AdjustBrightData fills the rows from an imported list. CellValidating rejects
 * non-integer or out-of-range text; after an ambient cell is validated, CheckData warns about
 * repeated ambient values. Every cell value change rebuilds the public
 * _environmentAndScreenBrightInfo list from the grid, so that list always mirrors the complete
 * rows currently shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AdjustBrightHighMode : UserControl
    {
        #region 字段
        //环境亮度列索引
        private const int EnvironmentBright_ColumnIndex = 0;
        //屏体亮度列索引
        private const int ScreenBright_ColumnIndex = 1;
        //存储环境亮度和屏体亮度对应信息的集合 
        public List<EnvironmentAndScreenBrightInfo> _environmentAndScreenBrightInfo = new List<EnvironmentAndScreenBrightInfo>();
        //临时存储环境亮度
        private List<int> _environmentBrights = null;
        //数据合法性判断
        private bool _isDataOK = true;
        #endregion

        #region 构造

        //构造函数
        public UC_AdjustBrightHighMode()
        {
            // Must run first, because it creates dataGridView_AdjustBright, which the column setup
            // below uses.
            InitializeComponent();
            InitGridView_AdjustBrightShow();
        }

        #endregion

        #region 方法

        //自动调节中显示环境亮度和屏体亮度数据的DataGridView进行初始化
        private void  InitGridView_AdjustBrightShow()
        {
            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            string str = string.Empty;
            // If the language table has no entry for the key, the built-in Chinese caption is used
            // instead.
            if (!CustomTransform.GetLanguageString("DATAGRIDVIEW_ADJUSTBRIGHT_COLUNM_NAME1", FrmMain_DisplayAdjustment.LangHashTable, out str))
            {
                str = "环境亮度";
            }
            column1.Name = str;
            column1.DataPropertyName = "EnvironmentBright";
            // The first column has a fixed width of 210; the second column set to Fill then takes
            // the remaining width.
            column1.Width = 210;
            dataGridView_AdjustBright.Columns.Add(column1);

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            if (!CustomTransform.GetLanguageString("DATAGRIDVIEW_ADJUSTBRIGHT_COLUNM_NAME2", FrmMain_DisplayAdjustment.LangHashTable, out str))
            {
                str = "屏体亮度";
            }
            column2.Name = str;
            column2.DataPropertyName = "ScreenBright";
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView_AdjustBright.Columns.Add(column2);
            _environmentBrights = new List<int>();
            // With auto-generation off, binding a data source will not add columns beyond these
            // two.
            dataGridView_AdjustBright.AutoGenerateColumns = false;           
        }

        // 把EnvironmentAndScreenBrightInfo内的对象数据添加到GridView显示（此处是导入的时候再显示）
        public void InitDataGridView_AdjustBrightData(List<EnvironmentAndScreenBrightInfo> environAndScreenBrightInfo)
        {
            // An empty list leaves the grid as it is, so existing rows are kept.
            if (0 != environAndScreenBrightInfo.Count)
            {
                // Because j is decremented after each removal, index 0 is removed every time until
                // only the last row is left, normally the user's new-row line. Trace: with 3 data
                // rows plus the new row, Count is 4, and three removals bring it to 1.
                for (int j = 0; j < dataGridView_AdjustBright.Rows.Count - 1; j++)
                {
                    dataGridView_AdjustBright.Rows.RemoveAt(j);
                    j--;
                }

                // Rows.Add inserts before the new-row line, so after the clearing above, Rows[i]
                // is the row just added.
                for (int i = 0; i < environAndScreenBrightInfo.Count; i++)
                {
                    dataGridView_AdjustBright.Rows.Add();
                    // Setting each value fires CellValueChanged, which rebuilds
                    // _environmentAndScreenBrightInfo on every assignment during loading.
                    dataGridView_AdjustBright.Rows[i].Cells[EnvironmentBright_ColumnIndex].Value = environAndScreenBrightInfo[i].EnvironmentBright;
                    // 显示屏体设置亮度
                    dataGridView_AdjustBright.Rows[i].Cells[ScreenBright_ColumnIndex].Value = environAndScreenBrightInfo[i].ScreenBright;
                }
            }
        }

        //重绘行标题（使行标题居中）       
        private void dataGridView_AdjustBright_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The text area is the row header's width less 4 pixels, which keeps the number off
            // the header's right edge.
            Rectangle container = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            // Draws a 1-based row number: row index 0 shows "1". It is vertically centred and
            // right-aligned in the header.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font, container, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        //维护环境亮度和屏体亮度对应关系集合
        private void SaveEnvironmentAndScreenBrightInfo()
        {
            // The list is rebuilt from scratch, so rows that were deleted or cleared drop out of
            // it.
            _environmentAndScreenBrightInfo.Clear();
            for (int nRowIndex = 0; nRowIndex < dataGridView_AdjustBright.RowCount; nRowIndex++)
            {
                // Rows with either cell empty are skipped, including the new-row line;
                // Convert.ToString turns a null value into an empty string.
                if (string.IsNullOrEmpty(Convert.ToString(dataGridView_AdjustBright.Rows[nRowIndex].Cells[EnvironmentBright_ColumnIndex].Value)) || string.IsNullOrEmpty(Convert.ToString(dataGridView_AdjustBright.Rows[nRowIndex].Cells[ScreenBright_ColumnIndex].Value)))
                {
                    continue;
                }
               
                // 环境亮度数据
                int InteAmbientBrightness = int.Parse(dataGridView_AdjustBright.Rows[nRowIndex].Cells[EnvironmentBright_ColumnIndex].Value.ToString());                
                // 屏体亮度数据            
                int InteScreenBrightness = int.Parse(dataGridView_AdjustBright.Rows[nRowIndex].Cells[ScreenBright_ColumnIndex].Value.ToString());
                // The values come from int.Parse on the cell text; CellValidating is what keeps
                // user-typed text parseable.
                _environmentAndScreenBrightInfo.Add(new EnvironmentAndScreenBrightInfo(InteAmbientBrightness, InteScreenBrightness));
            }
        }

        /// <summary>
        /// 单元格验证：检查输入数据的格式和取值范围
        /// </summary>
        private void dataGridView_AdjustBright_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string strTemp = "";
            // An index of -1 means a header cell, which is never validated.
            if (-1 == e.RowIndex || -1 == e.ColumnIndex)
            {
                return;
            }
            if (e.ColumnIndex == EnvironmentBright_ColumnIndex)
            {
                string data = e.FormattedValue.ToString();
                // Empty text is accepted so a cell can be cleared; rows with an empty cell are
                // left out when saving.
                if (data == "")
                {
                    return;
                }
                int valuedata = 0;
                // For example, "12a" fails to parse. A message is shown, and setting Cancel keeps
                // the user in the cell until the text is fixed.
                if (!int.TryParse(data, out valuedata))
                {
                    if (!CustomTransform.GetLanguageString("DataFomartError", FrmMain_DisplayAdjustment.LangHashTable, out strTemp))
                    {
                        strTemp = "数据格式错误!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
                else if (valuedata > 65534 || valuedata < 0)
                {
                    // The ambient range is 0 to 65534 inclusive, so 65535 is rejected.
                    if (!CustomTransform.GetLanguageString("SensorDataValueError", FrmMain_DisplayAdjustment.LangHashTable, out strTemp))
                    {
                        strTemp = "请输入0 ~65534的值";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
            }
            else if (e.ColumnIndex == ScreenBright_ColumnIndex)
            {
                string data = e.FormattedValue.ToString();
                if (data == "")
                {
                    return;
                }
                int valuedata = 0;
                // The screen column uses the same format check, but its range is 0 to 100
                // inclusive.
                if (!int.TryParse(data, out valuedata))
                {
                    if (!CustomTransform.GetLanguageString("DataFomartError", FrmMain_DisplayAdjustment.LangHashTable, out strTemp))
                    {
                        strTemp = "数据格式错误!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
                else if (valuedata > 100 || valuedata < 0)
                {
                    if (!CustomTransform.GetLanguageString("BrightDataValueError", FrmMain_DisplayAdjustment.LangHashTable, out strTemp))
                    {
                        strTemp = "请输入0 ~100的值";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }

            }
        }
        //检查数据是否存在重复
        private bool CheckData()
        {
            //环境亮度
            string strTemp = "";
            // Collects ambient values in row order and stops at the first repeat. For rows 10, 20,
            // 10, the third row triggers the error and the method returns false; empty cells are
            // skipped.
            List<int> environmentBrights = new List<int>();
            int rowsCount = dataGridView_AdjustBright.Rows.Count;
            for (int nRowIndex = 0; nRowIndex < rowsCount; nRowIndex++)
            {
                if (string.IsNullOrEmpty(Convert.ToString(dataGridView_AdjustBright[EnvironmentBright_ColumnIndex, nRowIndex].Value)))
                {
                    continue;
                }
                if (environmentBrights.Contains(int.Parse(dataGridView_AdjustBright[EnvironmentBright_ColumnIndex, nRowIndex].Value.ToString())))
                {
                    // The flag is set to false here; no code in this class sets it back to true.
                    _isDataOK = false;
                    if (!CustomTransform.GetLanguageString("DataDuplicateError", FrmMain_DisplayAdjustment.LangHashTable, out strTemp))
                    {
                        strTemp = "数据重复!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return false;
                }
                environmentBrights.Add(int.Parse(dataGridView_AdjustBright[EnvironmentBright_ColumnIndex, nRowIndex].Value.ToString()));
            }
            return true;
        }
        #endregion

        private void dataGridView_AdjustBright_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            string strTemp = "";
            if (-1 == e.RowIndex || -1 == e.ColumnIndex)
            {
                return;
            }
            if (e.ColumnIndex == EnvironmentBright_ColumnIndex)
            {
                // Only ambient-column edits are checked for duplicates. The return value is
                // ignored, so a duplicate shows a message but the edit stays in place.
                CheckData();
            }
        }

        // 把GridView中的数据保存EnvironmentAndScreenBrightInfo中
        private void dataGridView_AdjustBright_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell change, whether typed or set by code, triggers a full rebuild of the list.
            SaveEnvironmentAndScreenBrightInfo();
        }

        private void dataGridView_AdjustBright_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only an error whose message equals this exact localized text is handled, by clearing
            // the cell; this method does nothing for any other data error.
            if (e.Exception.Message == "类型“System.DBNull”的对象无法转换为类型“System.Int32”。")
            {
                dataGridView_AdjustBright.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            }
        }

        /// <summary>
        /// DataGridView  按退格键清空当前单元格数据
        /// </summary>
        private void dataGridView_AdjustBright_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 8 is backspace; it clears the current cell's value in one press.
            if (8 == e.KeyChar)
            {
                dataGridView_AdjustBright.CurrentCell.Value = null;
            }
        }
    }
}
