/*
 * Shows a scrolling, time-stamped message log in a read-only, single-column grid bound to a
 * BindingSource. The Load handler builds the column and binds the source. WriteNetInfoToList
 * appends an entry, colors its row and makes it the current row. Pressing the clear button, or
 * growing past 2000 rows, empties the list.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.Properties;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OperInfoDisplay : UserControl
    {
        /// <summary>
        /// Row item for the grid; its StrNetInfo property matches the DataPropertyName of the
        /// single column.
        /// </summary>
        private class NetInfo
        {
            private string strNetInfo;

            public string StrNetInfo
            {
                get { return strNetInfo; }
                set { strNetInfo = value; }
            }
        }

        BindingSource _netInfoSource = new BindingSource();

        public UC_OperInfoDisplay()
        {
            InitializeComponent();
        }

        public void WriteNetInfoToList(string strInfo, Color infoClr)
        {
            if (this.IsDisposed || this.Disposing)
                return;

            try
            {
                NetInfo netInfo = new NetInfo();
                // Prefixes the message with the local time, in the current culture's default
                // format, and a double dash.
                netInfo.StrNetInfo = System.DateTime.Now.ToString() + "--" + strInfo;

                _netInfoSource.Add(netInfo);

                // Coloring and selection need at least one row, and the item just added is the
                // last row.
                if (doublebufferDataGridView_NetInfo.Rows.Count > 0)
                {
                    doublebufferDataGridView_NetInfo.Rows[doublebufferDataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.ForeColor = infoClr;
                    // Red rows also keep red text when selected, instead of the default highlight
                    // color.
                    if (infoClr == Color.Red)
                    {
                        doublebufferDataGridView_NetInfo.Rows[doublebufferDataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = infoClr;
                    }
                    // Making the last row current scrolls it into view.
                    this.doublebufferDataGridView_NetInfo.CurrentCell = doublebufferDataGridView_NetInfo[0, doublebufferDataGridView_NetInfo.Rows.Count - 1];
                }

                // Past 2000 rows the whole list is cleared rather than trimmed, so the entry just
                // added disappears too.
                if (doublebufferDataGridView_NetInfo.Rows.Count > 2000)
                {
                    _netInfoSource.Clear();
                }

            }
            catch (Exception ex)
            {
                // Exceptions go only to debug output and never reach the caller.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void InitDataGridView_NetInfo()
        {
            doublebufferDataGridView_NetInfo.Columns.Clear();
            DataGridViewTextBoxColumn clTime = new DataGridViewTextBoxColumn();
            clTime.DataPropertyName = "StrNetInfo";
            clTime.HeaderText = "";
            clTime.Name = "StrNetInfo";
            clTime.ReadOnly = true;
            this.doublebufferDataGridView_NetInfo.Columns.Add(clTime);

            // Turning off AutoGenerateColumns keeps binding from adding columns beyond the one
            // defined here.
            this.doublebufferDataGridView_NetInfo.AutoGenerateColumns = false;
            this.doublebufferDataGridView_NetInfo.AllowUserToAddRows = false;
            this.doublebufferDataGridView_NetInfo.AllowUserToResizeRows = false;
            this.doublebufferDataGridView_NetInfo.DataSource = _netInfoSource;
            doublebufferDataGridView_NetInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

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
