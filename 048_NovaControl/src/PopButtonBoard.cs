/*
 * A WinForms user control that keeps a list of PopButton controls inside a scrolling panel and
 * lays them out in rows, left to right, starting a new row when a row is full. Any change to the
 * button count, size, spacing or top margin reruns Taxis. Taxis resets a shared insertion cursor
 * and asks getInsertPosition for each button's location in list order, and getLRBorder supplies a
 * side margin that centres each row within _effectiveWidth. _effectiveWidth starts as the panel
 * width and shrinks or grows by _verticalBarWidth when a layout pass makes the panel's vertical
 * scroll bar appear or vanish, after which layout runs again. Button clicks are forwarded as
 * PopButtonClick with the button's list index, and unless MultipleGroove is set, a sunken button
 * raises all the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Nova.Control.Button;

namespace Nova.Control
{
    /// <summary>
    /// PopButtonBoard控件，在控件上的PopButton
    /// </summary>
    public partial class PopButtonBoard : UserControl
    {
        /// <summary>
        /// 自定义PopButtonBoard控件事件句柄
        /// </summary>
        /// <param name="serder">发生事件的PopButton</param>
        /// <param name="e">包含发生事件的PopButton在PopButtonBoard的索引位置</param>
        public delegate void PopButtonClickEventHandler(object serder, PopButtonClickEventArgs e);

        /// <summary>
        /// 垂直滚动条宽度
        /// </summary>
        private int _verticalBarWidth = 0;

        /// <summary>
        /// 插入PopButton的坐标X
        /// </summary>
        private int _insertX = 0;

        /// <summary>
        /// 插入PopButton的坐标Y
        /// </summary>
        private int _insertY = 0;

        /// <summary>
        /// PopButtonBoard中的PopButton数据列表
        /// </summary>
        private List<PopButton> _listPopButton = new List<PopButton>();

        /// <summary>
        /// Panel的有效宽度，因为当垂直滚动条显示时,Panel的宽度会缩小，必须将缩小量减除
        /// </summary>
        private int _effectiveWidth = 0;

        /// <summary>
        /// 垂直滚动条是否可见
        /// </summary>
        private bool _bVerticalBarVisible = false; 

        #region 自定义属性变量
        /// <summary>
        /// Defaults that new buttons copy in AddButton and that the layout math reads; a 40x30
        /// button with 10 spacing and a 10 top margin is the starting arrangement.
        /// </summary>
        private Size _popButtonSize = new Size(40, 30);
        private Color _popButtonDownBackcolor = SystemColors.ButtonHighlight;
        private Color _popButtonUpBackcolor = SystemColors.ButtonFace;
        private Color _popButtonLightShadowColor = SystemColors.ControlLightLight;
        private Color _popButtonDarkShadowColor = SystemColors.ControlDarkDark;
        private int _popButtonBorderLineWidth = 4;
        private int _buttonInterval = 10;
        private int _topBoarder = 10;
        private bool _multipleGroove = false;
        #endregion
        #region 自定义属性
        /// <summary>
        /// PopButton按钮的尺寸
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮的尺寸")]
        public Size PopButtonSize
        {
            get
            {
                return _popButtonSize;
            }
            set
            {
                // A new size is taken only if it differs, is positive, and fits the panel: width
                // below panel width minus bar width minus 5 (the same bound PopButtonMaxWidth
                // reports) and height below panel height. Any other value is silently ignored.
                if (value != _popButtonSize)
                {
                    //当提升PopButton的宽度过大导致Panel右侧无法利用而触发垂直滚动条不显示时
                    //限制宽度小于Panel的宽度减去垂直滚动条的宽度
                    if (value.Width < this.panel_board.Width - _verticalBarWidth - 5 && value.Width > 0 && value.Height > 0
                        && value.Height < this.panel_board.Height)
                    {
                        panel_board.Invalidate();
                        // Scroll bar visibility is recorded before resizing so the check below can
                        // tell whether the new layout made the bar appear or disappear.
                        _bVerticalBarVisible = panel_board.VerticalScroll.Visible;
                        _popButtonSize = value;
                        for (int i = 0; i < _listPopButton.Count; i++)
                        {
                            // Every existing button gets the new size before layout, because Taxis
                            // places buttons using _popButtonSize.
                            _listPopButton[i].Size = _popButtonSize;
                        }
                        Taxis();
                        panel_board.Invalidate();
                        // If the bar just appeared, the usable width loses the bar width and
                        // layout reruns so no button sits under the bar. If the bar just vanished,
                        // the width is given back and layout reruns.
                        if (_bVerticalBarVisible != panel_board.VerticalScroll.Visible && _bVerticalBarVisible == false)
                        {
                            _effectiveWidth = _effectiveWidth - _verticalBarWidth;
                            Taxis();
                        }
                        else if (_bVerticalBarVisible != panel_board.VerticalScroll.Visible && _bVerticalBarVisible == true)
                        {
                            _effectiveWidth = _effectiveWidth + _verticalBarWidth;
                            Taxis();
                        }
                    }                   
                }
            }
        }

        /// <summary>
        /// PopButton按钮按下时的背景颜色
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮按下时的背景颜色")]
        public Color PopButtonDownBackColor
        {
            get
            {
                return _popButtonDownBackcolor;
            }
            set
            {
                // Colour setters push the new value to every existing button; new buttons read it
                // in AddButton.
                _popButtonDownBackcolor = value;
                for (int i = 0; i < _listPopButton.Count; i++)
                {
                    _listPopButton[i].DownStyleBackColor = _popButtonDownBackcolor;
                }
            }
        }

        /// <summary>
        /// PopButton按钮弹起时的背景颜色
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮弹起时的背景颜色")]
        public Color PopButtonUpBackColor
        {
            get
            {
                return _popButtonUpBackcolor;
            }
            set
            {
                _popButtonUpBackcolor = value;
                for (int i = 0; i < _listPopButton.Count; i++)
                {
                    _listPopButton[i].UpStyleBackColor = _popButtonUpBackcolor;
                }
            }
        }
        
        /// <summary>
        /// PopButton按钮边框线的浅阴影色
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮边框线的浅阴影色")]
        public Color PopButtonLightShadowColor
        {
            get
            {
                return _popButtonLightShadowColor;
            }
            set
            {
                _popButtonLightShadowColor = value;
                for (int i = 0; i < _listPopButton.Count; i++)
                {
                    _listPopButton[i].LightShadowColor = _popButtonLightShadowColor;
                }
            }
        }

        /// <summary>
        /// PopButton按钮边框线的深阴影色
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮边框线的深阴影色")]
        public Color PopButtonDarkShadowColor
        {
            get
            {
                return _popButtonDarkShadowColor;
            }
            set
            {
                _popButtonDarkShadowColor = value;
                for (int i = 0; i < _listPopButton.Count; i++)
                {
                    _listPopButton[i].DarkShadowColor = _popButtonDarkShadowColor;
                }
            }
        }

        /// <summary>
        /// PopButton按钮边框线的宽度
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮边框线的宽度")]
        public int PopButtonBorderLineWidth
        {
            get
            {
                return _popButtonBorderLineWidth;
            }
            set
            {
                // An unchanged width is skipped; it is only pushed to the buttons, with no
                // relayout.
                if (value != _popButtonBorderLineWidth)
                {
                    _popButtonBorderLineWidth = value;
                    for (int i = 0; i < _listPopButton.Count; i++)
                    {
                        _listPopButton[i].BorderLineWidth = _popButtonBorderLineWidth;
                    }
                }
            }
        }

        /// <summary>
        /// PopButton按钮的间距
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮的间距")]
        public int ButtonInterval
        {
            get
            {
                return _buttonInterval;
            }
            set
            {
                // The new spacing is accepted only if it differs and is smaller than the panel
                // width; otherwise it is ignored without error.
                if (value != _buttonInterval && value < this.panel_board.Width)
                {
                    _buttonInterval = value;
                    Taxis();
                }
            }
        }

        /// <summary>
        /// PopButton按钮到PopButtonBoard的上边距
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("PopButton按钮到PopButtonBoard的上边距")]
        public int TopBoarder
        {
            get
            {
                return _topBoarder;
            }
            set
            {
                // A changed top margin moves every row, because getInsertPosition uses it as the Y
                // of the first row.
                if (value != _topBoarder)
                {
                    _topBoarder = value;
                    Taxis();
                }
            }
        }

        /// <summary>
        /// 是否允许多个PopButton按钮同时处于按下状态
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("是否允许多个PopButton按钮同时处于按下状态")]
        public bool MultipleGroove
        {
            get
            {
                return _multipleGroove;
            }
            set
            {
                // Only read when a button is clicked; buttons that are already sunken are left as
                // they are.
                _multipleGroove = value;
            }
        }

        /// <summary>
        /// 当前PopButtonBoard可以添加的PopButton的最大宽度
        /// </summary>
        [Description("当前PopButtonBoard可以添加的PopButton的最大宽度")]
        public int PopButtonMaxWidth
        {
            get
            {
                // Before Load has run, _verticalBarWidth is still 0, so the value is then panel
                // width minus 5.
                return this.panel_board.Width - _verticalBarWidth - 5;
            }
        }

        /// <summary>
        /// 当前PopButtonBoard上的PopButton的个数
        /// </summary>
        [Description("当前PopButtonBoard上的PopButton的个数")]
        public int PopButtonCount
        {
            get
            {
                return _listPopButton.Count;
            }
        }
        #endregion
        #region 自定义事件
        /// <summary>
        /// 自定义点击事件
        /// </summary>
        [Browsable(true)]
        [Category("自定义")]
        [Description("点击控件上的按钮时发生")]
        public event PopButtonClickEventHandler PopButtonClick;
        #endregion

        #region API
        /// <summary>
        /// Win32 system metric lookup. It is called once in PoPButtonBoard_Load to fill
        /// _verticalBarWidth.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);
        const int SM_CYVSCROLL = 20;
        #endregion

        public PopButtonBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 在PopButtonBoard控件中添加一个PopButton按钮，并根据PopButton按钮和PopButtonBoard的高宽自动布局按钮
        /// </summary>
        /// <param name="text">要显示的文本</param>
        /// <param name="toolTip">提示信息，默认为空</param>
        public void AddButton(string text, string toolTip = "")
        {
            panel_board.Invalidate();
            // Visibility is recorded before the new button exists, so the check after layout can
            // detect that this button caused the scroll bar to show.
            _bVerticalBarVisible = panel_board.VerticalScroll.Visible;

            PopButton popButton = new PopButton();
            popButton.AutoEllipsis = true;
            popButton.AutoSize = false;
            // The new button copies every current appearance setting so it matches the buttons
            // already on the board.
            popButton.Size = _popButtonSize;
            popButton.Text = text;
            popButton.ToolTipText = toolTip;
            popButton.DownStyleBackColor = PopButtonDownBackColor;
            popButton.UpStyleBackColor = PopButtonUpBackColor;
            popButton.DarkShadowColor = PopButtonDarkShadowColor;
            popButton.LightShadowColor = PopButtonLightShadowColor;
            popButton.BorderLineWidth = PopButtonBorderLineWidth;
            // The board handles every button's click; DeleteButton detaches this handler again.
            popButton.Click += _popButton_Click;
            this.panel_board.Controls.Add(popButton);
            _listPopButton.Add(popButton);

            // _effectiveWidth is still 0 when buttons are added before Load. The panel width is
            // used then, and Load later overwrites it with the panel width again.
            if (_effectiveWidth == 0)
            {
                _effectiveWidth = this.panel_board.Width;
            }
            Taxis();
            panel_board.Invalidate();
            // Only the case where the bar appears is handled here. The width drops by the bar
            // width and the buttons are placed again.
            if (_bVerticalBarVisible != panel_board.VerticalScroll.Visible && _bVerticalBarVisible == false)
            {             
                _effectiveWidth = _effectiveWidth - _verticalBarWidth;
                Taxis();
            }           
        }

        /// <summary>
        /// 删除PopButtonBoard上索引位置为index的按钮并自动重新布局
        /// </summary>
        /// <param name="index">PopButton按钮的索引</param>
        /// <returns></returns>
        public bool DeleteButton(int index)
        {
            // An index outside 0..Count-1 returns false and changes nothing.
            if (index >= _listPopButton.Count || index < 0)
            {
                return false;
            }

            _bVerticalBarVisible = panel_board.VerticalScroll.Visible;
            PopButton removedButton = _listPopButton[index];
            // The button leaves both the panel and the list before it is disposed, so buttons
            // after it shift down one index, and so do the indexes reported by PopButtonClick.
            this.panel_board.Controls.Remove(removedButton);
            _listPopButton.RemoveAt(index);
            removedButton.Click -= _popButton_Click;
            removedButton.Dispose();
            Taxis();
            panel_board.Invalidate();
            // If removing the button hid the scroll bar, the bar's width is returned to the usable
            // width and layout reruns.
            if (_bVerticalBarVisible != panel_board.VerticalScroll.Visible && _bVerticalBarVisible == true)
            {
                _effectiveWidth = _effectiveWidth + _verticalBarWidth;
                Taxis();
            }
            
            return true;
        }

        /// <summary>
        /// 清除PopButtonBoard上的所有PopButton按钮
        /// </summary>
        public void Clear()
        {
            // There is no increment because each DeleteButton(0) shortens the list, so the loop
            // ends when Count reaches 0. Each removal also reruns layout.
            for (int i = 0; i < _listPopButton.Count; )
            {
                DeleteButton(0);
            }
            // The cursor is set to 0 here, but Taxis sets its own starting values before every
            // pass.
            _insertX = 0;
            _insertY = 0;
        }

        /// <summary>
        /// 获取索引位置为index的PopButton
        /// </summary>
        /// <param name="index">要获取的PopButton的索引</param>
        public PopButton GetPopButton(int index)
        {
            // An out-of-range index yields null rather than throwing.
            if (index >= 0 && index < _listPopButton.Count)
            {
                return _listPopButton[index];
            }

            return null;
        }

        /// <summary>
        /// 获取PopButtonBoard上处于凹陷状态的PopButton范围
        /// </summary>
        /// <param name="grooveButtonList">PopButton列表的引用</param>
        public void GetGrooveButtonRange(out List<PopButton> grooveButtonList)
        {
            // Sunken buttons are collected in board order.
            grooveButtonList = new List<PopButton>();
            foreach (PopButton popButton in _listPopButton)
            {
                if (popButton.ButtonBorderStyle == ButtonBorderStyleType.Groove)
                {
                    grooveButtonList.Add(popButton);
                }
            }

            // When no button is sunken, the out parameter is null, not an empty list, so callers
            // must check for null.
            if (grooveButtonList.Count == 0)
            {
                grooveButtonList = null;
            }
        }

        /// <summary>
        /// 将索引为index的按钮设为按下状态，其余按钮设为弹起状态
        /// </summary>
        /// <param name="index">按钮索引位置</param>
        /// <param name="sortOrder">排序类型</param>
        /// <returns>操作是否成功</returns>
        public bool ShowButtonFocus(int index, SortOrder sortOrder)
        {
            if (index >= 0 && index < _listPopButton.Count)
            {
                // Both branches set the same styles, so sortOrder does not change the result. The
                // button at index becomes sunken and every other button is raised, whatever
                // MultipleGroove is set to.
                if (sortOrder == SortOrder.Ascending || sortOrder == SortOrder.None)
                {
                    for (int i = 0; i < _listPopButton.Count; i++)
                    {
                        if (i == index)
                        {
                            _listPopButton[i].ButtonBorderStyle = ButtonBorderStyleType.Groove;
                        }
                        else
                        {
                            _listPopButton[i].ButtonBorderStyle = ButtonBorderStyleType.Raise;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < _listPopButton.Count; i++)
                    {
                        if (i == index)
                        {
                            _listPopButton[i].ButtonBorderStyle = ButtonBorderStyleType.Groove;
                        }
                        else
                        {
                            _listPopButton[i].ButtonBorderStyle = ButtonBorderStyleType.Raise;
                        }
                    }
                }
                // Repaints after the styles change. An out-of-range index returns false and leaves
                // every style as it was.
                panel_board.Invalidate();
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// 如果PopButtonBoard的垂直滚动条可见，则让其显示最上方的内容
        /// </summary>
        public void SetVerticalScrollValueMin()
        {
            // When the bar is hidden nothing is changed, so the call is harmless on a board that
            // fits without scrolling.
            if (panel_board.VerticalScroll.Visible)
            {
                panel_board.VerticalScroll.Value = panel_board.VerticalScroll.Minimum;
            }
        }

        #region 事件响应
        /// <summary>
        /// PopButtonBoard控件的Load响应
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">传递参数</param>
        private void PoPButtonBoard_Load(object sender, EventArgs e)
        {
            // Takes the panel width at load time and replaces any width set by an earlier
            // AddButton. It does not relayout buttons added before Load.
            _effectiveWidth = panel_board.Width;
            // The value is used as the scroll bar width in every width adjustment and in the size
            // bounds.
            _verticalBarWidth = GetSystemMetrics(SM_CYVSCROLL);
        }

        /// <summary>
        /// 按钮的点击响应
        /// </summary>
        /// <param name="sender">控件句柄</param>
        /// <param name="e">传递参数</param>
        private void _popButton_Click(object sender, EventArgs e)
        {
            // sender is taken to be one of this board's buttons, since only AddButton attaches
            // this handler.
            PopButton popButton = sender as PopButton;
            // The clicked button's style is read after its own click handling. If it is sunken and
            // multiple sunken buttons are not allowed, every other button is raised.
            if (_multipleGroove == false && popButton.ButtonBorderStyle == ButtonBorderStyleType.Groove)
            {
                foreach (PopButton pop in _listPopButton)
                {
                    if (!popButton.Equals(pop))
                    {
                        pop.ButtonBorderStyle = ButtonBorderStyleType.Raise;
                    }
                }
                // Focusing the button lets the AutoScroll panel bring it into view; without a
                // scroll bar every button is already visible.
                if (panel_board.VerticalScroll.Visible)
                {
                    popButton.Focus();
                }
            }

            if (PopButtonClick != null)
            {
                PopButtonClickEventArgs PopButtonClickEventArgs = new PopButtonClickEventArgs();
                // Index is the button's current position in the list, matching GetPopButton and
                // DeleteButton. It is -1 if the button is no longer in the list.
                PopButtonClickEventArgs.Index = _listPopButton.IndexOf(popButton);
                PopButtonClick(sender, PopButtonClickEventArgs);
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 获取插入到PopButtonBoard中PopButton的左右边距
        /// </summary>
        private int getLRBorder()
        {
            // Centres the rows. When the width divides exactly into (width + spacing) slots, the
            // margin is half the spacing. For example, width 150 with size 40 and spacing 10 gives
            // 150 % 50 = 0, so the margin is 5.
            if (_effectiveWidth % (PopButtonSize.Width + ButtonInterval) == 0)
            {
                return ButtonInterval / 2;
            }
            else if (_effectiveWidth > PopButtonSize.Width + ButtonInterval)
            {
                // The width left after whole slots, plus one spacing, is split over both sides.
                // For example, width 159 with size 40 and spacing 10 gives (9 + 10) / 2 = 9. Three
                // buttons then sit at X 9, 59 and 109, with a right gap of 10.
                return (_effectiveWidth % (PopButtonSize.Width + ButtonInterval) + ButtonInterval) / 2;
            }
            else
            {
                // The width is no more than one slot, so at most one button fits per row. For
                // example, width 45 and size 40 give a margin of 5 / 2 = 2.
                return (_effectiveWidth % PopButtonSize.Width) / 2;
            }
        }

        /// <summary>
        /// 获取插入的PopButton的位置
        /// </summary>
        private Point getInsertPosition()
        {
            int LRBorder = getLRBorder();
            // distance is the space left to the right of the button about to be placed at the
            // current X. With the margins from getLRBorder it comes to 0 or 1 once a row is full.
            int distance = _effectiveWidth - _insertX - _popButtonSize.Width - LRBorder;
            // A negative X marks the first button of a layout pass. Taxis resets it before every pass.
            if (_insertX < 0)
            {              
                _insertX = LRBorder;
                _insertY = _topBoarder;
            }
            else if (distance > -2 && distance < 2)
            {
                _insertX = LRBorder;
                _insertY = _insertY + PopButtonSize.Height + ButtonInterval;
            }
            else
            {
                // There is room, so the button goes one button width plus one spacing to the right
                // on the same row.
                _insertX = _insertX + ButtonInterval + PopButtonSize.Width;
            }
            return new Point(_insertX, _insertY);
        }
       
        /// <summary>
        /// 重新布局按钮
        /// </summary>
        private void Taxis()
        {
            // Setting X to -1 tells getInsertPosition that the next button is the first one, so it
            // goes at the left margin and top border.
            _insertX = -1;
            _insertY = 0;
            for (int i = 0; i < _listPopButton.Count; i++)
            {
                // Buttons are placed in list order, so a button's index is also its position in
                // reading order on the board.
                _listPopButton[i].Location = getInsertPosition();
            }
        }
        #endregion
    }

    /// <summary>
    /// 自定义PopButtonBoard事件参数
    /// </summary>
    public class PopButtonClickEventArgs : EventArgs
    {
        /// <summary>
        /// The position of the clicked button in the board's list; it is 0 until the click handler
        /// sets it.
        /// </summary>
        public int Index = 0;
    }
}
