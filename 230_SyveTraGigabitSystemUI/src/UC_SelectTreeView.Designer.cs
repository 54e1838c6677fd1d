namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SelectTreeView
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
            this.SuspendLayout();
            // 
            // UC_SelectTreeView
            // 
            this.Name = "UC_SelectTreeView";
            this.Size = new System.Drawing.Size(321, 306);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
