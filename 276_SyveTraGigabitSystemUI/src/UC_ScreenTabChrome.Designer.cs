using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_ScreenTabChrome : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Button btnMore;
        internal System.Windows.Forms.ToolTip toolTipMore;

        /// <summary>
        /// 「...」下拉按钮宽度（44px）。
        /// </summary>
        public const int MoreWidth = 44;

        public UC_ScreenTabChrome()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMore = new System.Windows.Forms.Button();
            this.toolTipMore = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            // btnMore  —  「...」下拉触发按钮（高度填满容器 24px）
            // Padding=0、Font 9F 粗体
            //
            this.btnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMore.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnMore.FlatAppearance.BorderSize = 1;
            this.btnMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnMore.Location = new System.Drawing.Point(0, 0);
            this.btnMore.Margin = new System.Windows.Forms.Padding(0);
            this.btnMore.Name = "btnMore";
            this.btnMore.Padding = new System.Windows.Forms.Padding(0);
            this.btnMore.Size = new System.Drawing.Size(MoreWidth, 24);
            this.btnMore.TabIndex = 0;
            this.btnMore.Text = "...";
            this.btnMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMore.UseCompatibleTextRendering = true;
            this.btnMore.UseVisualStyleBackColor = true;
            //
            // UC_ScreenTabChrome
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMore);
            this.Name = "UC_ScreenTabChrome";
            this.Size = new System.Drawing.Size(MoreWidth, 24);
            this.ResumeLayout(false);
        }
    }
}
