/*
 * Hosts a progress indicator that RunProcess starts and StopProcess stops. Whenever the control is
 * resized, the indicator is kept square and centred.
 */
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ShowProcess : UserControl
    {
        #region 构造函数

        public UC_ShowProcess()
        {
            InitializeComponent();
        }

        #endregion 构造函数

        #region 公共函数

        /// <summary>
        /// 显示进度条
        /// </summary>
        public void RunProcess()
        {
            this.progressIndicator_show.Start();
        }

        /// <summary>
        /// 停止进度条
        /// </summary>
        public void StopProcess()
        {
            this.progressIndicator_show.Stop();
        }

        #endregion 公共函数

        #region 窗体事件

        private void UC_ShowProcess_SizeChanged(object sender, EventArgs e)
        {
            // The side of the square is the smaller dimension, and the spare space on the longer
            // axis is split in half. For a 300 by 100 control, the indicator becomes 100 by 100 at
            // (100, 0).
            if (this.Width > this.Height)
            {
                this.progressIndicator_show.Size = new System.Drawing.Size(this.Height, this.Height);
                this.progressIndicator_show.Location = new System.Drawing.Point((this.Width - this.Height) / 2, 0);
            }
            else
            {
                this.progressIndicator_show.Size = new System.Drawing.Size(this.Width, this.Width);
                this.progressIndicator_show.Location = new System.Drawing.Point(0, (this.Height - this.Width) / 2);
            }
        }

        #endregion 窗体事件
    }
}
