namespace SyveTra.GigabitSystem.UI.Custom
{
    partial class NovaScroller
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnBlock = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLeft.Location = new System.Drawing.Point(-1, -1);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(17, 21);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.Text = "<";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRight.Location = new System.Drawing.Point(201, -1);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(17, 21);
            this.btnRight.TabIndex = 1;
            this.btnRight.Text = ">";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnBlock
            // 
            this.btnBlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnBlock.Location = new System.Drawing.Point(17, 0);
            this.btnBlock.Name = "btnBlock";
            this.btnBlock.Size = new System.Drawing.Size(18, 19);
            this.btnBlock.TabIndex = 2;
            this.btnBlock.UseVisualStyleBackColor = true;
            this.btnBlock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBlock_MouseClick);
            this.btnBlock.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBlock_MouseMove);
            this.btnBlock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBlock_MouseUp);
            // 
            // NovaScroller
            // 
            this.Controls.Add(this.btnBlock);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Name = "NovaScroller";
            this.Size = new System.Drawing.Size(217, 19);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnBlock;
        private System.Windows.Forms.Button btnLeft;


       
    }
}
