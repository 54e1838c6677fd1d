namespace Nova.GigabitController
{
    partial class Form_PlutoDisplayTest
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PlutoDisplayTest));
            this.ledDispTest = new Nova.Pluto.UI.LEDDispTest();
            this.SuspendLayout();
            // 
            // ledDispTest
            // 
            this.ledDispTest.BackColor = System.Drawing.Color.AliceBlue;
            this.ledDispTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ledDispTest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ledDispTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ledDispTest.ICtrler = null;
            this.ledDispTest.LCTNetServer = null;
            this.ledDispTest.Location = new System.Drawing.Point(0, 0);
            this.ledDispTest.Name = "ledDispTest";
            this.ledDispTest.Size = new System.Drawing.Size(574, 190);
            this.ledDispTest.TabIndex = 0;
            // 
            // Form_PlutoDisplayTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(574, 190);
            this.Controls.Add(this.ledDispTest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PlutoDisplayTest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示屏测试工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_PlutoDisplayTest_FormClosing);
            this.Load += new System.EventHandler(this.Form_PlutoDisplayTest_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Pluto.UI.LEDDispTest ledDispTest;
    }
}
