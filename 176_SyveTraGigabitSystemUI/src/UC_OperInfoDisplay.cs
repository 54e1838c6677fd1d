/*
 * Shows timestamped operation messages in a read-only, single-column grid bound to a
 * BindingSource. The Load event builds the column and binds the source. WriteNetInfoToList appends
 * a colored entry and scrolls to it, and the clear button empties the source.
 */
#region using

using SyveTra.GigabitSystem.Log;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion using


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 高级设置中的数据交互窗口
    /// </summary>
    public partial class UC_OperInfoDisplay : UserControl
    {
        public UC_OperInfoDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 收集用户对板卡操作信息并存储下来，以便操作日志查看
        /// </summary>
        /// <param name="strInfo">用户对板卡操作信息</param>
        public void WriteNetInfoToList(string strInfo, Color infoClr)
        {
            // Calls arriving after the control is disposed, or while it is being disposed, are
            // dropped.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            try
            {
                NetInfo netInfo = new NetInfo();
                // The timestamp uses the current culture's default format, joined to the message
                // with "--".
                netInfo.StrNetInfo = DateTime.Now.ToString() + "--" + strInfo;

                _netInfoSource.Add(netInfo);
                // The bound grid gains the new row through the BindingSource, so the last row is
                // the entry just added. It is colored, and making it the current cell scrolls it
                // into view.
                if (doublebufferDataGridView_NetInfo.Rows.Count > 0)
                {
                    doublebufferDataGridView_NetInfo.Rows[doublebufferDataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.ForeColor = infoClr;
                    if (infoClr == Color.Red)
                    {
                        // Red entries keep their red text even when selected.
                        doublebufferDataGridView_NetInfo.Rows[doublebufferDataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = infoClr;
                    }
                    doublebufferDataGridView_NetInfo.CurrentCell = doublebufferDataGridView_NetInfo[0, doublebufferDataGridView_NetInfo.Rows.Count - 1];
                }


                // Past 2000 rows the whole list is cleared, including the entry just added. For
                // example, the 2001st message empties the grid.
                if (doublebufferDataGridView_NetInfo.Rows.Count > 2000)
                {
                    _netInfoSource.Clear();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a display error never reaches the caller.
                SystemLogCtrl.Error(ex.ToString());
            }
        }


        /// <summary>
        /// 初始化操作日志框控件
        /// </summary>
        private void InitDataGridView_NetInfo()
        {
            doublebufferDataGridView_NetInfo.Columns.Clear();
            DataGridViewTextBoxColumn col_NetInfo = new DataGridViewTextBoxColumn();
            col_NetInfo.DataPropertyName = "StrNetInfo";
            col_NetInfo.HeaderText = "";
            col_NetInfo.Name = "StrNetInfo";
            col_NetInfo.ReadOnly = true;
            doublebufferDataGridView_NetInfo.Columns.Add(col_NetInfo);

            // With column generation off, only the StrNetInfo column is shown. Its
            // DataPropertyName matches the NetInfo property.
            doublebufferDataGridView_NetInfo.AutoGenerateColumns = false;
            doublebufferDataGridView_NetInfo.AllowUserToAddRows = false;
            doublebufferDataGridView_NetInfo.AllowUserToResizeRows = false;
            doublebufferDataGridView_NetInfo.DataSource = _netInfoSource;
            doublebufferDataGridView_NetInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        /// <summary>
        /// Shared by the writer and the clear button, so clearing it empties the grid.
        /// </summary>
        private BindingSource _netInfoSource = new BindingSource();

        /// <summary>
        /// 操作日志控件加载初始化
        /// </summary>
        private void UC_OperInfoDisplay_Load(object sender, EventArgs e)
        {
            InitDataGridView_NetInfo();
        }

        private void button_ClearList_Click(object sender, EventArgs e)
        {
            if (doublebufferDataGridView_NetInfo != null)
            {
                _netInfoSource.Clear();
            }
        }
    }
}
