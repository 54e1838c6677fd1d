/*
 * UC_VideoSource is a tile showing a video source picture above a name label. A left click on the
 * picture raises UC_VideoSourceClickEvent with a UC_VideoSourceEventArgs whose Tag is the tile's
 * current string tag, so a listener can tell which source was chosen. The owner can highlight or
 * clear the tile with ChangeSelectUC_VideoSourceStyle. Assigning SourceImage resizes the tile to
 * fit the image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 视频源UC
    /// </summary>
    public class UC_VideoSource : UserControl
    {
        /// <summary>
        /// 源类型
        /// </summary>
        private string _tag;
        /// <summary>
        /// 定义视频源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void UC_VideoSourceEventHandler(object sender, UC_VideoSourceEventArgs e);
        /// <summary>
        /// 视频源点击事件
        /// </summary>
        public event UC_VideoSourceEventHandler UC_VideoSourceClickEvent;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 按钮
        /// </summary>
        public UC_VideoSource()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 视频源源点击事件改变样式
        /// </summary>
        /// <param name="isSelect"></param>
        public void ChangeSelectUC_VideoSourceStyle(bool isSelect)
        {
            // Selection shows a green background with a 3D border. Clearing it restores the light
            // gray, borderless look set in the designer.
            if (isSelect)
            {
                panel_BackGround.BorderStyle = BorderStyle.Fixed3D;
                panel_BackGround.BackColor = System.Drawing.Color.LimeGreen;
            }
            else
            {
                panel_BackGround.BackColor = System.Drawing.Color.LightGray;
                panel_BackGround.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// 点击事件的MouseEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks count, and only on the picture box, because the label and panel
            // margins have no click handler.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (UC_VideoSourceClickEvent != null)
            {
                // The tag is read at click time, so changing Tag later changes what subsequent
                // clicks report.
                UC_VideoSourceClickEvent(this, new UC_VideoSourceEventArgs() { Tag = _tag });
            }
        }

        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="font"></param>
        public void UpDataFont(Font font)
        {
            FontAdjuster.UpdateCtrlFont(this, font);
        }

        #region 控件的属性

        /// <summary>
        /// 视频源名称
        /// </summary>
        public string LabelText
        {
            get
            {
                return label.Text;
            }
            set
            {
                label.Text = value;
            }
        }

        /// <summary>
        /// 视频源图片
        /// </summary>
        public Image SourceImage
        {
            get
            {
                return pictureBox.Image;
            }
            set
            {
                pictureBox.Image = value;
                // The tile width becomes the image width plus 10, with the height fixed at 64. An
                // 80-pixel image gives the designer's 90x64. Assigning null throws here, after the
                // picture box image has already been cleared.
                Size = new Size(value.Size.Width + 10, 64);
                pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        /// <summary>
        /// 视频源类型
        /// </summary>
        public string Tag
        {
            // This string property hides the inherited Control.Tag. Code that holds the tile as a
            // Control reads the base object property, not this value.
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout anchors the picture to all four panel edges and the label to the
        /// bottom, and wires only the picture box's MouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.panel_BackGround = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panel_BackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label.AutoEllipsis = true;
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(29, 45);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(29, 12);
            this.label.TabIndex = 0;
            this.label.Text = "默认";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_BackGround
            // 
            this.panel_BackGround.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_BackGround.BackColor = System.Drawing.Color.LightGray;
            this.panel_BackGround.Controls.Add(this.pictureBox);
            this.panel_BackGround.Location = new System.Drawing.Point(0, 0);
            this.panel_BackGround.Name = "panel_BackGround";
            this.panel_BackGround.Size = new System.Drawing.Size(90, 42);
            this.panel_BackGround.TabIndex = 2;
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox.Location = new System.Drawing.Point(5, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(80, 32);
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseClick);
            // 
            // UC_VideoSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.panel_BackGround);
            this.Controls.Add(this.label);
            this.Name = "UC_VideoSource";
            this.Size = new System.Drawing.Size(90, 64);
            this.panel_BackGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label;
        private PictureBox pictureBox;
        private Panel panel_BackGround;
    }

    /// <summary>
    /// 视频源的EventArgs
    /// </summary>
    public class UC_VideoSourceEventArgs : EventArgs
    {
        /// <summary>
        /// 视频源类型
        /// </summary>
        public string Tag { get; set; }
    }
}
