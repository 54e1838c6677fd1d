/*
 * A UserControl that shows a scrolling, read-only log of timestamped messages in a one-column grid
 * bound to a BindingSource of NetInfo items. Any thread may call WriteNetInfoToList; calls from
 * other threads are re-posted to the UI thread. Each call appends a row, colors it, moves the
 * current cell to it and trims the list to the newest 2000 entries. The Load handler binds the
 * grid, and the clear button empties the shared source.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 网络端的日志
    /// </summary>
    public partial class UC_OperInfoDisplay : UserControl
    {
        /// <summary>
        /// 列表中每一行的信息内容类
        /// </summary>
        private class NetInfo
        {
            private string strNetInfo;

            /// <summary>
            /// 网络端显示的信息内容
            /// </summary>
            public string StrNetInfo
            {
                get { return strNetInfo; }
                set { strNetInfo = value; }
            }
        }

        /// <summary>
        /// 网络信息源
        /// </summary>
        private BindingSource _netInfoSource = new BindingSource();

        /// <summary>
        /// 构造方法
        /// </summary>
        public UC_OperInfoDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 在日志列表的相关裔添加相关程序注入的信息
        /// </summary>
        /// <param name="strInfo"></param>
        /// <param name="infoClr"></param>
        public void WriteNetInfoToList(string strInfo, Color infoClr)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }

            try
            {
                // BeginInvoke posts asynchronously, so a call from a worker thread returns before
                // the row exists.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<string, Color>(WriteNetInfoToList), strInfo, infoClr);
                    return;
                }

                var info = new NetInfo();

                // The timestamp uses the current culture's default DateTime format.
                info.StrNetInfo = DateTime.Now.ToString() + "--" + strInfo;

                _netInfoSource.Add(info);

                // AllowUserToAddRows is false, so Rows.Count matches the item count and the last
                // row is the new one: after a fifth item, Count is 5 and index 4 is styled.
                int nNewRowIndex = doublebufferDataGridView_NetInfo.Rows.Count;

                // Before Load binds the grid, items still enter the source but Rows.Count is 0, so
                // styling is skipped.
                if (nNewRowIndex - 1 >= 0)
                {
                    var row = doublebufferDataGridView_NetInfo.Rows[nNewRowIndex - 1];
                    row.DefaultCellStyle.ForeColor = infoClr;
                    // Only Red keeps its color while selected; other colors use the default
                    // selection color.
                    if (infoClr == Color.Red)
                    {
                        row.DefaultCellStyle.SelectionForeColor = infoClr;
                    }
                    // Setting the current cell scrolls the grid so the newest row is visible.
                    doublebufferDataGridView_NetInfo.CurrentCell = doublebufferDataGridView_NetInfo[0, nNewRowIndex - 1];
                }

                // Each call adds one item, so normally one is removed: at 2001 items, nOffSet is 1
                // and the oldest goes.
                if (_netInfoSource.Count > 2000)
                {
                    int nOffSet = _netInfoSource.Count - 2000;
                    for (int i = 0; i < nOffSet; ++i)
                    {
                        _netInfoSource.RemoveAt(0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers never see an exception.
                SystemLogCtrl.Error(String.Format("异常:{0}", ex));
            }
        }

        private void InitDataGridView_NetInfo()
        {
            //先加入主机发送信息的列
            doublebufferDataGridView_NetInfo.Columns.Clear();

            var clmsNetInfo = new DataGridViewTextBoxColumn();
            clmsNetInfo.DataPropertyName = "StrNetInfo";
            clmsNetInfo.HeaderText = "";
            clmsNetInfo.Name = "StrNetInfo";
            clmsNetInfo.ReadOnly = true;

            doublebufferDataGridView_NetInfo.Columns.Add(clmsNetInfo);

            // Without this, binding would add a generated column for StrNetInfo beside the one
            // built above.
            doublebufferDataGridView_NetInfo.AutoGenerateColumns = false;
            doublebufferDataGridView_NetInfo.AllowUserToAddRows = false;
            doublebufferDataGridView_NetInfo.AllowUserToResizeRows = false;

            doublebufferDataGridView_NetInfo.DataSource = _netInfoSource;
            doublebufferDataGridView_NetInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        private void UC_OperInfoDisplay_Load(Object sender, EventArgs e)
        {
            InitDataGridView_NetInfo();
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ClearList_Click(Object sender, EventArgs e)
        {
            if (doublebufferDataGridView_NetInfo != null)
            {
                _netInfoSource.Clear();
            }
        }
    }
}
