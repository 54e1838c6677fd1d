namespace Nova.Control
{
    partial class PopButtonBoard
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
            this.panel_board = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_board
            // 
            this.panel_board.AutoScroll = true;
            this.panel_board.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_board.Location = new System.Drawing.Point(0, 0);
            this.panel_board.Name = "panel_board";
            this.panel_board.Size = new System.Drawing.Size(159, 118);
            this.panel_board.TabIndex = 0;
            // 
            // PopButtonBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_board);
            this.Name = "PopButtonBoard";
            this.Size = new System.Drawing.Size(159, 118);
            this.Load += new System.EventHandler(this.PoPButtonBoard_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_board;
    }
}
