using SyveTra.GigabitSystem.Common;
using System.Drawing;


namespace SyveTra.GigabitSystem.UI.NewChip
{
    partial class UC_DecodeMode_Base
    {
        #region 析构函数

        /// <summary>
        /// 清除正在使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
         
        }
        #endregion
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_DecodeMode_Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "UC_DecodeMode_Base";
            this.ResumeLayout(false);

        }

    }
}
