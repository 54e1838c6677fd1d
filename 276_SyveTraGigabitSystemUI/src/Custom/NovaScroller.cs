/*
 * Three-button horizontal slider: the arrow buttons nudge the middle block by one pixel, and the
 * block can also be dragged, with SetBlockXPointValue clamping every move between minX and maxX.
 * Drag state is shared across the block's mouse-down, move and up handlers. ValueChanged reports
 * the block's offset from minX after each arrow click and on mouse release, not while dragging.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.Custom
{
    public partial class NovaScroller : UserControl
    {
        #region 变量

        /// <summary>
        /// 每点击一次，移动的距离
        /// </summary>
        private int oneStepSize = 1;

        /// <summary>
        /// 鼠标是否在块Btn上左键按下
        /// </summary>
        private bool mouseClicked;

        /// <summary>
        /// 鼠标左键点下时的X点坐标
        /// </summary>
        private int mouseOriginalPoint;

        /// <summary>
        /// 控件可操作区域的总长度
        /// </summary>
        private int controlTotalNumber;

        /// <summary>
        /// 最大的左边距
        /// </summary>
        private int maxX;

        /// <summary>
        /// 最小的左边距
        /// </summary>
        private int minX;

        private int totalTimes;
        #endregion

        /// <summary>
        /// 鼠标左键点击块后，Mouse Up时发生的事件
        /// </summary>
        public event OnValueChanged ValueChanged;

        /// <summary>
        /// value runs from 0 at the left stop to maxX - minX at the right stop.
        /// </summary>
        public delegate void OnValueChanged(object sender,int value);

        public NovaScroller(int totalSize)
        {
            InitializeComponent();
            this.totalTimes = totalSize;
            controlTotalNumber = this.btnRight.Width - this.btnLeft.Width - 5;
            // With the designer's 217-pixel width and 17-pixel arrows this is 180 - totalSize, so
            // totalSize 100 gives a block of 80, maxX 116 and minX 16: a travel of exactly
            // totalSize.
            this.btnBlock.Width = this.Width - 3 - this.btnRight.Width - this.btnLeft.Width -totalSize;
            // A totalSize of 180 or more falls back to a 10-pixel block, and the travel then
            // differs from totalSize.
            this.btnBlock.Width = this.btnBlock.Width <= 0 ? 10 : this.btnBlock.Width;
            maxX =  this.Width - btnRight.Width - btnBlock.Width-4;
            minX = btnLeft.Width-1;
            // Centred in the travel between minX and maxX, e.g. minX 16 and maxX 116 give 66 and a
            // first reported value of 50.
            btnBlock.Location = new Point(minX + (maxX - minX) / 2, 0);
        }

        /// <summary>
        /// Handles MouseDown for any button; e.X is relative to the block, so this is the grab
        /// point inside it.
        /// </summary>
        private void btnBlock_MouseClick(object sender, MouseEventArgs e)
        {
            mouseClicked = true;
            mouseOriginalPoint = e.X;
        }

        private void btnBlock_MouseUp(object sender, MouseEventArgs e)
        {
            mouseClicked = false;
            this.Enabled = false;
            Application.DoEvents();
            if (this.ValueChanged!=null)
            {
                this.ValueChanged.Invoke(this, btnBlock.Location.X-minX);
            }
            this.Enabled = true;
            Application.DoEvents();
        }

        private void btnBlock_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseClicked)//如果在上面按压着左键
            {
                // e.X is measured from the block's moving left edge, so this is the distance since
                // the last move: grabbed at 5 and now at 9 moves the block 4 right.
                SetBlockXPointValue(e.X - mouseOriginalPoint);
            }
        }

        /// <summary>
        /// 对块Btn进行坐标上的移动
        /// </summary>
        /// <param name="offsetValue">坐标变量的偏移量，向左传左偏移量，向右传右偏移量</param>
        private void SetBlockXPointValue(int offsetValue)
        {
            // E.g. at X 114 with maxX 116, an offset of 5 lands on 116, not 119.
            if (btnBlock.Location.X + offsetValue >= maxX)//如果要大于最大值
            {
                btnBlock.Location = new Point(maxX, 0);
            }
            else if (btnBlock.Location.X + offsetValue <= minX)//如果要小于最小值
            {
                btnBlock.Location = new Point(minX, 0);
            }
            else
            {
                btnBlock.Location = new Point(btnBlock.Location.X + offsetValue, 0);
            }
        }

        /// <summary>
        /// The event fires even when the block is already at a stop and did not move.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Application.DoEvents();
            SetBlockXPointValue(oneStepSize);
            if (this.ValueChanged != null)
            {
                this.ValueChanged.Invoke(this, btnBlock.Location.X - minX);
            }
            this.Enabled = true;
            Application.DoEvents();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Application.DoEvents();
            SetBlockXPointValue(-oneStepSize);
            if (this.ValueChanged != null)
            {
                this.ValueChanged.Invoke(this, btnBlock.Location.X - minX);
            }
            this.Enabled = true;
            Application.DoEvents();
        }
    }
}
