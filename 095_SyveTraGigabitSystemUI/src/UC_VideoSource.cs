/*
 * A clickable thumbnail tile for one video source: an image in a bordered panel, with a caption
 * below. A left click raises UC_VideoSourceClickEvent carrying the tile's string Tag. The owner
 * can highlight the chosen tile with ChangeSelectUC_VideoSourceStyle.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System.Drawing;
    using System.Windows.Forms;
    using Nova.Drawing;

    public partial class UC_VideoSource : UserControl
    {
        private string _tag;

        public UC_VideoSource()
        {
            InitializeComponent();
        }
        
        #region 公共事件
        /// <summary>
        /// 视频画面变化代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void UC_VideoSourceEventHandler(object sender, UC_VideoSourceEventArgs e);

        /// <summary>
        /// 视频画面变化事件
        /// </summary>
        public event UC_VideoSourceEventHandler UC_VideoSourceClickEvent;
        #endregion

        /// <summary>
        /// 改变UC_VideoSource样式
        /// </summary>
        /// <param name="isSelect"></param>
        public void ChangeSelectUC_VideoSourceStyle(bool isSelect)
        {
            if (isSelect)
            {
                // Selected tiles get a green 3D border; the unselected branch restores the
                // designer's light gray, borderless look.
                this.panel_BackGround.BorderStyle = BorderStyle.Fixed3D;
                this.panel_BackGround.BackColor = Color.LimeGreen;
            }
            else
            {
                this.panel_BackGround.BackColor = Color.LightGray;
                this.panel_BackGround.BorderStyle = BorderStyle.None;
            }

        }

        /// <summary>
        /// pictureBox单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Other mouse buttons are ignored.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            if (UC_VideoSourceClickEvent != null)
            {
                // Sends this control as the sender, together with the string Tag field rather than
                // Control.Tag.
                UC_VideoSourceClickEvent(this, new SyveTra.GigabitSystem.UI.UC_VideoSourceEventArgs() { Tag = this._tag });
            }
        }

        /// <summary>
        /// 修改字体
        /// </summary>
        /// <param name="font"></param>
        public void UpDataFont(Font font)
        {
            FontAdjuster.UpdateCtrlFont(this, font);
        }

        #region 公共属性
        public string LabelText
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }

        public Image SourceImage
        {
            get { return this.pictureBox.Image; }
            set 
            {
                this.pictureBox.Image = value;
                // Resizes the tile to the image width plus 10, matching the 5-pixel margin on each
                // side of the picture, at a fixed height of 64; a 120-pixel-wide image gives a
                // 130x64 tile.
                this.Size = new Size(value.Size.Width + 10, 64);
                this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        /// <summary>
        /// Shares its name with Control.Tag, so code holding this tile as a Control reaches the
        /// inherited object property instead of this string.
        /// </summary>
        public string Tag
        {
            get { return this._tag; }
            set { this._tag = value; }
        }
        #endregion
        
    }
}
