using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_OperInfoDisplay
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除所有正在使用的资源。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();

            this.button_ClearList = new System.Windows.Forms.Button();
            this.doublebufferDataGridView_NetInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();

            ((System.ComponentModel.ISupportInitialize)(this.doublebufferDataGridView_NetInfo)).BeginInit();

            this.SuspendLayout();

            // 
            // button_ClearList
            // 
            this.button_ClearList.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_ClearList.Location = new System.Drawing.Point(480, 71);
            this.button_ClearList.Name = "button_ClearList";
            this.button_ClearList.Size = new System.Drawing.Size(30, 30);
            this.button_ClearList.TabIndex = 1;
            this.button_ClearList.UseVisualStyleBackColor = true;
            this.button_ClearList.Click += new System.EventHandler(this.button_ClearList_Click);
            // 
            // doublebufferDataGridView_NetInfo
            // 
            this.doublebufferDataGridView_NetInfo.AllowUserToAddRows = false;
            this.doublebufferDataGridView_NetInfo.AllowUserToDeleteRows = false;
            this.doublebufferDataGridView_NetInfo.AllowUserToResizeColumns = false;
            this.doublebufferDataGridView_NetInfo.AllowUserToResizeRows = false;
            this.doublebufferDataGridView_NetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.doublebufferDataGridView_NetInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.doublebufferDataGridView_NetInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doublebufferDataGridView_NetInfo.ColumnHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.doublebufferDataGridView_NetInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.doublebufferDataGridView_NetInfo.GridColor = System.Drawing.Color.MediumTurquoise;
            this.doublebufferDataGridView_NetInfo.Location = new System.Drawing.Point(0, 0);
            this.doublebufferDataGridView_NetInfo.Name = "doublebufferDataGridView_NetInfo";
            this.doublebufferDataGridView_NetInfo.ReadOnly = true;
            this.doublebufferDataGridView_NetInfo.RowHeadersVisible = false;
            this.doublebufferDataGridView_NetInfo.RowTemplate.Height = 23;
            this.doublebufferDataGridView_NetInfo.Size = new System.Drawing.Size(477, 104);
            this.doublebufferDataGridView_NetInfo.TabIndex = 0;
            // 
            // UC_OperInfoDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.doublebufferDataGridView_NetInfo);
            this.Controls.Add(this.button_ClearList);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_OperInfoDisplay";
            this.Size = new System.Drawing.Size(512, 104);
            this.Load += new System.EventHandler(this.UC_OperInfoDisplay_Load);

            ((System.ComponentModel.ISupportInitialize)(this.doublebufferDataGridView_NetInfo)).EndInit();

            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button button_ClearList;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView doublebufferDataGridView_NetInfo;
    }
}
