/*
 * Shows a read-only log of timestamped messages in a grid, with a button that empties it. On Load
 * the grid gets one text column bound to a BindingSource of NetInfo items. WriteNetInfoToList adds
 * an item to that source, then colors and selects the newest grid row. Text written before Load
 * still goes into the source, but no row color is set, since the grid has no rows until it is
 * bound. The list is emptied by the button, or automatically once it passes 2000 rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OperInfoDisplay : UserControl
    {
        #region 网络信息
            /// <summary>
            /// 网络信息类
            /// </summary>
            class NetInfo
            {
                /// <summary>
                /// 网络信息内容
                /// </summary>
                private string strNetInfo;
                /// <summary>
                /// 网络信息内容
                /// </summary>
                public string StrNetInfo
                {
                    get { return strNetInfo; }
                    set { strNetInfo = value; }
                }
            }
            /// <summary>
            /// 网络信息链表
            /// </summary>
            private System.Windows.Forms.BindingSource _netInfoSource = new System.Windows.Forms.BindingSource();                          //网络信息链表

            /// <summary>
            /// 写入网络信息到列表
            /// </summary>
            /// <param name="strInfo">信息内容</param>
            /// <param name="infoClr">信息颜色</param>
            public void WriteNetInfoToList(string strInfo, Color infoClr)
            {
                // Returns quietly once the control is being torn down, so late writes never touch
                // disposed controls.
                if (this.IsDisposed || this.Disposing)
                    return;

                // Any exception is swallowed, so a failed write just drops that message.
                try
                {
                    NetInfo netInfoItem = new NetInfo();
                    // The time uses the current culture's default format, followed by "--" and the
                    // caller's text.
                    netInfoItem.StrNetInfo = System.DateTime.Now.ToString() + "--" + strInfo;  
                    _netInfoSource.Add(netInfoItem);
                    // The new item appears as the last row through binding; the count check keeps
                    // the index valid while the grid is still unbound.
                    if (doublebufferDataGridView_NetInfo.Rows.Count > 0)
                    {
                        doublebufferDataGridView_NetInfo.Rows[doublebufferDataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.ForeColor = infoClr;
                        // Only red keeps its color when selected; other colors fall back to the
                        // default highlight text color.
                        if(infoClr == Color.Red)
                            doublebufferDataGridView_NetInfo.Rows[doublebufferDataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = infoClr;
                        System.Windows.Forms.DataGridViewCell selectedCell = doublebufferDataGridView_NetInfo[0, doublebufferDataGridView_NetInfo.Rows.Count - 1];
                        // Making the newest cell current selects it and scrolls it into view.
                        doublebufferDataGridView_NetInfo.CurrentCell = selectedCell;
                    }
                    //消息大于2000条记录，则删除所有记录
                    if (doublebufferDataGridView_NetInfo.Rows.Count > 2000)
                    {
                        // At 2001 rows every entry is removed, including the one just added.
                        _netInfoSource.Clear();
                    }
                }
                catch (System.Exception)
                {
                }
            }
        #endregion
        public UC_OperInfoDisplay()
        {
            InitializeComponent();
            this.button_ClearList.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.Clear;
        }
        /// <summary>
        /// Datagridview初始化
        /// </summary>
        private void InitDataGridView_NetInfo()
        {
            // AutoGenerateColumns is off, so only this column shows StrNetInfo.
            this.doublebufferDataGridView_NetInfo.Columns.Clear();
            System.Windows.Forms.DataGridViewTextBoxColumn txtColumnNetInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtColumnNetInfo.DataPropertyName = "StrNetInfo";
            txtColumnNetInfo.HeaderText = "";
            txtColumnNetInfo.Name = "StrNetInfo";
            txtColumnNetInfo.ReadOnly = true;
            this.doublebufferDataGridView_NetInfo.Columns.Add(txtColumnNetInfo);
            this.doublebufferDataGridView_NetInfo.AutoGenerateColumns = false;
            this.doublebufferDataGridView_NetInfo.AllowUserToAddRows = false;
            this.doublebufferDataGridView_NetInfo.AllowUserToResizeRows = false;
            // Rows first appear only after this binding, which runs from Load.
            this.doublebufferDataGridView_NetInfo.DataSource = _netInfoSource;
            this.doublebufferDataGridView_NetInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void UC_OperInfoDisplay_Load(object sender, EventArgs e)
        {
            InitDataGridView_NetInfo();
        }

        private void button_ClearList_Click(object sender, EventArgs e)
        {
            if (null != doublebufferDataGridView_NetInfo)
            {
                // Clearing the source empties the grid through the binding.
                _netInfoSource.Clear();
            }
        }
    }
}
