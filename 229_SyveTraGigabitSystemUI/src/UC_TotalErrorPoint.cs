/*
 * Shows one legend entry of a point-detection result: a filled circle in the error colour next to
 * a label reading "name count". Each property setter stores its value and rebuilds the label from
 * the current name and count, so the three can be set in any order. Only the colour setter also
 * invalidates the control, because the circle is drawn in the paint handler from the stored
 * colour.
 */
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TotalErrorPoint : UserControl
    {
        #region 属性
        public System.Drawing.Color ErrorPointColor
        {
            set
            {
                this._errorPointColor = value;
                ChangeErrorPointCountText();
                // Passing true invalidates child controls as well. This is what makes the picture
                // box raise Paint again and redraw the circle in the new colour.
                this.Invalidate(true);
            }
            get
            {
                return this._errorPointColor;
            }
        }
        private System.Drawing.Color _errorPointColor = System.Drawing.Color.Red;
        /// <summary>
        /// 错误点数量
        /// </summary>
        public int ErrorPointCount
        {
            set
            {
                this._errorPointCount = value;
                ChangeErrorPointCountText();
            }
            get
            {
                return this._errorPointCount;
            }
        }
        /// <summary>
        /// With the count at 0 and an empty name, the first rebuilt label reads " 0". The designer
        /// text is replaced only on the first setter call.
        /// </summary>
        private int _errorPointCount = 0;
        public string ErrorColorName
        {
            set
            {
                _errorColorName = value;
                ChangeErrorPointCountText();
            }
            get
            {
                return this._errorColorName;
            }
        }
        private String _errorColorName = string.Empty;
        #endregion

        #region 构造函数
        public UC_TotalErrorPoint()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件
        /// <summary>
        /// Fills a circle of the current color inside the picture box; the brush is disposed
        /// after every paint.
        /// </summary>
        private void pictureBox_errorPointColor_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rc = ((Control)sender).ClientRectangle;
            using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(this._errorPointColor))
            {
                e.Graphics.FillEllipse(brush, rc);
            }
        }
        #endregion

        #region 方法
        private void ChangeErrorPointCountText()
        {
            // Joins the name, a space and the count. For example, name "R" and count 12 give "R
            // 12", while an empty name leaves a leading space.
            this.label_errorPointCount.Text = String.Concat(this._errorColorName, " ", this._errorPointCount);
        }
        #endregion
    }
}
