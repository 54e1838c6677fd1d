using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 错点点总计
    /// </summary>
    public partial class UC_TotalErrorPoint : UserControl
    {

        #region 私有变量
        /// <summary>
        /// 错点对应的颜色
        /// </summary>
        private Color _errorPointColor = Color.Red;
        /// <summary>
        /// 错点总计 
        /// </summary>
        private int _errorPointCount = 0;
        /// <summary>
        /// 错点颜色名称
        /// </summary>
        private string _errorColorName = string.Empty;
        #endregion

        #region 公共接口
        /// <summary>
        /// 错点对应的颜色
        /// </summary>
        public Color ErrorPointColor
        {
            get { return this._errorPointColor; }
            // The label text is refreshed and the control is invalidated so the dot repaints
            // with the new colour.
            set
            {
                this._errorPointColor = value;
                this.ChangeErrorPointCountText();
                this.Invalidate(true);
            }
        }
        /// <summary>
        /// 错点总计
        /// </summary>
        public int ErrorPointCount
        {
            get { return this._errorPointCount; }
            // Any int is accepted, including negative values, and it is shown as it is.
            set
            {
                this._errorPointCount = value;
                this.ChangeErrorPointCountText();
            }
        }
        /// <summary>
        /// 错点颜色名称
        /// </summary>
        public string ErrorColorName
        {
            get { return this._errorColorName; }
            set
            {
                this._errorColorName = value;
                this.ChangeErrorPointCountText();
            }
        }
        #endregion

        #region 构造函数
        public UC_TotalErrorPoint()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件函数
        /// <summary>
        /// The dot is filled from the stored colour on every paint, using the picture box's client
        /// rectangle as the ellipse bounds. The brush is created and disposed within each paint.
        /// </summary>
        private void pictureBox_errorPointColor_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rectangle = ((Control)sender).ClientRectangle;
            using (Brush brushColor = new SolidBrush(this._errorPointColor))
            {
                e.Graphics.FillEllipse(brushColor, rectangle);
            }
        }


        #endregion

        #region 私有函数
        /// <summary>
        /// Every property setter calls this, so the label always reflects all three fields. The
        /// format is name, space, count, e.g. "Red 12". With an empty name the text starts with a
        /// space.
        /// </summary>
        private void ChangeErrorPointCountText()
        {
            this.label_errorPointCount.Text = this._errorColorName + " " + this._errorPointCount.ToString();
        }
        #endregion

    }
}
