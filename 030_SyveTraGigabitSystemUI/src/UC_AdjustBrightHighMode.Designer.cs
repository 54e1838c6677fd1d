using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_AdjustBrightHighMode
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_AdjustBright = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AdjustBright)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_AdjustBright
            // 
            this.dataGridView_AdjustBright.AllowUserToOrderColumns = true;
            this.dataGridView_AdjustBright.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_AdjustBright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_AdjustBright.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_AdjustBright.Name = "dataGridView_AdjustBright";
            this.dataGridView_AdjustBright.RowTemplate.Height = 23;
            this.dataGridView_AdjustBright.Size = new System.Drawing.Size(470, 211);
            this.dataGridView_AdjustBright.TabIndex = 0;
            this.dataGridView_AdjustBright.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_AdjustBright_CellValidated);
            this.dataGridView_AdjustBright.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_AdjustBright_CellValidating);
            this.dataGridView_AdjustBright.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_AdjustBright_CellValueChanged);
            this.dataGridView_AdjustBright.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_AdjustBright_DataError);
            this.dataGridView_AdjustBright.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_AdjustBright_RowPostPaint);
            this.dataGridView_AdjustBright.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView_AdjustBright_KeyPress);
            // 
            // UC_AdjustBrightHighMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.dataGridView_AdjustBright);
            this.Name = "UC_AdjustBrightHighMode";
            this.Size = new System.Drawing.Size(470, 211);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AdjustBright)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridView dataGridView_AdjustBright;
    }
}
