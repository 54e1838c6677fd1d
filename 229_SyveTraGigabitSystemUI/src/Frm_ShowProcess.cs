/*
 * A borderless form that shows one progress indicator and keeps it square and centred whenever the
 * form is resized. The constructor builds the control, and the constructor's setup also wires the
 * resize handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 进度条显示窗口
    /// </summary>
    public class Frm_ShowProcess : Form
    {
        private ProgressControls.ProgressIndicator progressIndicator_show;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_ShowProcess()
        {
            InitializeComponent();
        }

        private void Frm_ShowProcess_SizeChanged(object sender, EventArgs e)
        {
            // The indicator's side equals the form's shorter dimension, centred along the longer
            // one. For example, a 400×284 form gives a 284×284 indicator at x = (400−284)/2 = 58.
            // When width equals height, neither branch runs and the indicator keeps its previous
            // size and location.
            if (this.Width > this.Height)
            {
                progressIndicator_show.Size = new Size(this.Height, this.Height);
                progressIndicator_show.Location = new Point((this.Width - this.Height) / 2, 0);
            }
            else if (this.Width < this.Height)
            {
                progressIndicator_show.Size = new Size(this.Width, this.Width);
                progressIndicator_show.Location = new Point(0, (this.Height - this.Width) / 2);
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">True：资源应被释放；否则为false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.progressIndicator_show = new ProgressControls.ProgressIndicator();
            this.SuspendLayout();
            // 
            // progressIndicator_show
            // 
            this.progressIndicator_show.BackColor = System.Drawing.Color.AliceBlue;
            this.progressIndicator_show.Location = new System.Drawing.Point(0, 0);
            this.progressIndicator_show.Name = "progressIndicator_show";
            this.progressIndicator_show.Size = new System.Drawing.Size(284, 284);
            this.progressIndicator_show.TabIndex = 0;
            this.progressIndicator_show.Text = "progressIndicator1";
            // 
            // Frm_ShowProcess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(284, 284);
            this.Controls.Add(this.progressIndicator_show);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm_ShowProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Frm_ShowProcess";
            this.SizeChanged += new System.EventHandler(this.Frm_ShowProcess_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
