namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ShowProcess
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

        private void InitializeComponent()
        {
            this.progressIndicator_show = new ProgressControls.ProgressIndicator();
            this.SuspendLayout();
            // 
            // progressIndicator_show
            // 
            this.progressIndicator_show.AnimationSpeed = 60;
            this.progressIndicator_show.BackColor = System.Drawing.Color.AliceBlue;
            this.progressIndicator_show.CircleColor = System.Drawing.Color.Green;
            this.progressIndicator_show.Location = new System.Drawing.Point(0, 0);
            this.progressIndicator_show.Margin = new System.Windows.Forms.Padding(0);
            this.progressIndicator_show.Name = "progressIndicator_show";
            this.progressIndicator_show.Size = new System.Drawing.Size(150, 150);
            this.progressIndicator_show.TabIndex = 1;
            this.progressIndicator_show.Text = "progressIndicator1";
            // 
            // UC_ShowProcess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.progressIndicator_show);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_ShowProcess";
            this.SizeChanged += new System.EventHandler(this.UC_ShowProcess_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private ProgressControls.ProgressIndicator progressIndicator_show;
    }
}
