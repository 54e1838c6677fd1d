namespace Nova.GigabitController
{
    partial class Form_CommunicationMessage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows 窗体设计器支持所必需的方法 - 不要使用代码编辑器修改此方法
        /// 的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_Clear = new Nova.Control.CrystalButton();
            this.listView_Message = new System.Windows.Forms.ListView();
            this.columnHeader_Time = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Port = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Message = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // crystalButton_Clear
            // 
            this.crystalButton_Clear.Location = new System.Drawing.Point(8, 8);
            this.crystalButton_Clear.Name = "crystalButton_Clear";
            this.crystalButton_Clear.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Clear.Text = "清空";
            this.crystalButton_Clear.UseVisualStyleBackColor = false;
            this.crystalButton_Clear.Click += new System.EventHandler(this.crystalButton_Clear_Click);
            // 
            // columnHeader_Time
            // 
            this.columnHeader_Time.Text = "时间";
            this.columnHeader_Time.Width = 100;
            // 
            // columnHeader_Port
            // 
            this.columnHeader_Port.Text = "通讯口";
            this.columnHeader_Port.Width = 80;
            // 
            // columnHeader_Message
            // 
            this.columnHeader_Message.Text = "内容";
            this.columnHeader_Message.Width = 560;
            // 
            // listView_Message
            // 
            this.listView_Message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Message.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_Time, this.columnHeader_Port, this.columnHeader_Message });
            this.listView_Message.FullRowSelect = true;
            this.listView_Message.GridLines = true;
            this.listView_Message.Location = new System.Drawing.Point(8, 44);
            this.listView_Message.Name = "listView_Message";
            this.listView_Message.Size = new System.Drawing.Size(754, 348);
            this.listView_Message.UseCompatibleStateImageBehavior = false;
            this.listView_Message.View = System.Windows.Forms.View.Details;
            // 
            // Form_CommunicationMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(770, 400);
            this.Controls.Add(this.crystalButton_Clear);
            this.Controls.Add(this.listView_Message);
            this.Name = "Form_CommunicationMessage";
            this.Text = "通讯信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CommunicationMessage_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Clear;
        private System.Windows.Forms.ListView listView_Message;
        private System.Windows.Forms.ColumnHeader columnHeader_Time;
        private System.Windows.Forms.ColumnHeader columnHeader_Port;
        private System.Windows.Forms.ColumnHeader columnHeader_Message;
    }
}
