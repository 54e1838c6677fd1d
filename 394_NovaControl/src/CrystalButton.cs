/*
 * Draws a Windows Forms button entirely by hand, as layered, semi-transparent rounded rectangles
 * whose tint follows the mouse and focus state. The mouse and focus overrides only flip the
 * _IsMouseHover, _IsMouseDown and _IsGotFoucs flags and call Invalidate. OnPaint then reads those
 * flags, picks one colour, and sends it through the same layering helpers, all of which build
 * their shapes with CreateRoundRectangle. Size changes and the corner-radius setter rebuild the
 * cached _Region path. DrawButtonText sets _isNeedEllispis during painting, and OnMouseEnter reads
 * it later to decide whether to show the full text in a tooltip. Only Name and Text pass through
 * the custom serialization.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Nova.Control
{
    /// <summary>
    /// 水晶按钮控件
    /// </summary>
    [Serializable()]
    public class CrystalButton : Button,ISerializable
    {
        /// <summary>
        /// 设置仅一次的全局变量
        /// </summary>
        static private int border=3;//矩形与按钮边界的间隔
        /// <summary>
        /// Alpha 40 is used for both ends of the diagonal brush in DrawButtonBorderStatus, so the
        /// outer wash is a flat, faint tint of the state colour.
        /// </summary>
        static private int borderTrans =40;//边框线的透明度
        /// <summary>
        /// Used as the alpha for both ends of the top brush, so the inset is a uniform translucent
        /// fill rather than a real gradient.
        /// </summary>
        static private int topTrans = 120;//顶部渐变区的透明度
        /// <summary>
        /// Starting alpha at the top edge of the lower band, which fades to bottomTrans at its
        /// bottom edge.
        /// </summary>
        static private int MidTrans = 180;//中部过渡区的透明度
        static int bottomTrans = 20;//底部渐变区的透明度
        /// <summary>
        /// Share of the inset height given to the gloss and lower bands, whose top sits at
        /// Height*(1-scale). For a 33-pixel-high button, 33*(1-0.6f) truncates to 13, and the band
        /// height (33-6)*0.6f truncates to 16.
        /// </summary>
        static private float scale = 0.6f;//中部过渡区域占总区域的比例
        /// <summary>
        /// Created in InitializeComponent and registered with components, so it is disposed with
        /// that container. It is shown on mouse enter only when the text was shortened on the last
        /// paint.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_showMessage;//提示框
        //绘画所需要的变量
        private GraphicsPath _Region;//按钮的矩形对象
        /// <summary>
        /// These three flags are written only by the mouse and focus overrides and the
        /// IsButtonFoucs setter, and read only by OnPaint. OnPaint gives pressed priority over
        /// hover, and hover priority over focus.
        /// </summary>
        private bool _IsMouseHover;//鼠标是否停留在控件上
        private bool _IsMouseDown;//是否按下鼠标
        private bool _IsGotFoucs;//是否活动状态
        /// <summary>
        /// In OnPaint, the free border colour outlines the idle, focused and hovered states. The
        /// busy border colour outlines the pressed state, the disabled state and the fading hover
        /// ring.
        /// </summary>
        private Color _buttonFreeBorderColor;//按钮的边框颜色
        private Color _buttonBusyBorderColor;//按钮的边框颜色
        /// <summary>
        /// Going by OnPaint, this colour tints the hovered state, while _buttonSelectedColor tints
        /// the idle focused state and _buttonClickColor the pressed state.
        /// </summary>
        private Color _bottonActivatedColor;//按钮获得焦点时候的颜色
        private Color _buttonSelectedColor;//按钮空闲状态下候的颜色
        private Color _buttonClickColor;//按钮按下状态下的颜色
        
        #region 组件属性编辑器
        /// <summary>
        /// Disposing the container also disposes the tooltip registered with it in
        /// InitializeComponent. The base cleanup runs whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip_showMessage = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CrystalButton
            // 
            this.ResumeLayout(false);   
        }
        #endregion

        /// <summary>
        /// Assigned in InitializeComponent. Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 文本过长时是否自动添加...
        /// 默认值为false
        /// </summary>
        private bool _autoEllipsis = false;
        /// <summary>
        /// Hides Button.AutoEllipsis and keeps its own flag, which only DrawButtonText reads. The
        /// base property stays unchanged, and setting it through a Button-typed reference reaches
        /// the base member and skips this repaint.
        /// </summary>
        public new bool AutoEllipsis
        {
            get { return _autoEllipsis; }
            set 
            { 
                _autoEllipsis = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 矩形的角半径
        /// </summary>
        private int _radius=0;
        private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Passes straight through to Button.ImageAlign and only adds a repaint, because
        /// GetImagePoint reads this value during OnPaint to place the image.
        /// </summary>
        [Browsable(true)]
        public new ContentAlignment ImageAlign
        {
            get
            {
                return base.ImageAlign;
            }
            set
            {
                base.ImageAlign = value;
                this.Invalidate();
            }
        }

        //设置控件边距
        private int _restMagin = 2;
        //设置控件透明度
        private int _transparency = 50;
        //控件的最小单位
        private int _minHeight = 20;
        /// <summary>
        /// Together with _minHeight, this is the smallest client size that OnSizeChanged and the
        /// fill helpers allow. Smaller sizes are pushed back up to 20 pixels.
        /// </summary>
        private int _minWidth = 20;
        /// <summary>
        /// Alpha of the fading hover ring. Each hover repaint lowers it by 10 from 255 until it is
        /// no longer above 90; after that, OnPaint uses fixed alpha values.
        /// </summary>
        private int alpha = 255;
        /// <summary>
        /// Set by DrawButtonText when AutoEllipsis shortened the text on the latest paint, and read
        /// by OnMouseEnter. It therefore reflects the last painted text, not a fresh measurement.
        /// </summary>
        private bool _isNeedEllispis = false;
        #endregion

        #region 组件构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CrystalButton()
        {
            // Runs first so the tooltip exists before OnMouseEnter or OnMouseLeave can touch it.
            InitializeComponent();
            _IsMouseHover = false;
            _IsMouseDown = false;
            _IsGotFoucs = false;
            this._radius = 3;
            this._buttonFreeBorderColor = Color.LightSlateGray;
            this._buttonBusyBorderColor = Color.LightSlateGray;
            this._bottonActivatedColor = Color.DeepSkyBlue;
            this._buttonSelectedColor = Color.LimeGreen;
            this._buttonClickColor = Color.FromArgb(0, 192, 192);
            this.BackColor = Color.FromArgb(128,128,255);
            this.ForeColor = Color.MidnightBlue;
            // Setting Height and Width raises size-change handling, but _Region is still null
            // here, so OnSizeChanged returns early. The path is built right after, for the final
            // 90 by 30 client area.
            this.Height = 30;
            this.Width = 90;
            _Region = CreateRoundRectangle(this.ClientRectangle, this._radius);
            // UserPaint hands all drawing to OnPaint, and the double-buffer styles paint
            // off-screen, so the stacked translucent fills are not seen half drawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        #endregion

        #region 组件属性编辑器
        /// <summary>
        /// 按钮控件的圆角半径
        /// </summary>
        [DefaultValue("3")]
        [Category("水晶按钮专有属性")]
        [Description("设置按钮绘制时矩形的圆角半径")]
        public int ButtonCornorRadius
        {
            get { return _radius; }
            set
            {
                // Negative radii are ignored silently. Zero gives square corners in
                // CreateRoundRectangle.
                if (value < 0)
                {
                    return;
                }
                _radius = value;
                // Rebuilt from the current client rectangle because the cached outline depends on
                // the radius.
                _Region = CreateRoundRectangle(this.ClientRectangle, this._radius);
                this.Invalidate();
            }
        }
        /// <summary>
        /// 空闲时按钮边框线的颜色
        /// </summary>
        [DefaultValue("Color.LightSlateGray")]
        [Category("水晶按钮专有属性")]
        [Description("设置空闲时按钮边框线的颜色")]
        public Color ButtonFreeBorderColor
        {
            get { return _buttonFreeBorderColor; }
            set
            {
                _buttonFreeBorderColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 按钮是否被激活
        /// </summary>
        public bool IsButtonFoucs
        {
            get { return _IsGotFoucs; }
            // Changes the flag without calling Invalidate, so the new look appears only on the
            // next paint.
            set { _IsGotFoucs = value; }
        }
        /// <summary>
        /// 按钮按下状态时绘制矩形的边框的颜色
        /// </summary>
        [DefaultValue("Color.LightSlateGray")]
        [Category("水晶按钮专有属性")]
        [Description("设置按下时按钮边框线的颜色")]
        public Color ButtonBusyBorderColor
        {
            get { return _buttonBusyBorderColor; }
            set
            {
                _buttonBusyBorderColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 按钮获得焦点时按钮的背景色
        /// </summary>
        [DefaultValue("Color.LimeGreen")]
        [Category("水晶按钮专有属性")]
        [Description("设置按钮获得焦点时候的背景色")]
        public Color ButtonSelectedColor
        {
            get { return _buttonSelectedColor; }
            set
            {
                _buttonSelectedColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 鼠标停留在控件上时按钮的背景色
        /// </summary>
        [DefaultValue("Color.RoyalBlue")]
        [Category("水晶按钮专有属性")]
        [Description("设置按钮鼠标进入时候的背景色")]
        public Color BottonActivatedColor
        {
            get { return _bottonActivatedColor; }
            set
            {
                _bottonActivatedColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 按钮鼠标按下时按钮的背景色
        /// </summary>
        [DefaultValue("Color.LightSkyBlue")]
        [Category("水晶按钮专有属性")]
        [Description("设置按钮鼠标按下时候的背景色")]
        public Color ButtonClickColor
        {
            get { return _buttonClickColor; }
            set
            {
                _buttonClickColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 按钮的透明度
        /// </summary>
        [DefaultValue("100")]
        [Category("水晶按钮专有属性")]
        [Description("设置按钮的透明度")]
        public int Transparency
        {
            get { return _transparency; }
            set
            {
                // Negative values are dropped without notice. There is no upper bound check.
                if (value < 0)
                    return;
                else
                {
                    _transparency = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region 组件事件
        /// <summary>
        /// 按钮鼠标按下时发生的事件
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The base handler runs first for every button. Only the left button then changes the
            // drawn state.
            base.OnMouseDown(mevent);
            if (mevent.Button != MouseButtons.Left)
            {
                return;
            }
            this._IsMouseDown = true;
            this._IsMouseHover = true;
            // Focus is shown only for controls in the tab order; OnMouseUp and both focus
            // overrides use the same TabStop rule.
            if (this.TabStop)
            {
                this._IsGotFoucs = true;
            }
            this.Invalidate();
        }
        /// <summary>
        /// 按钮鼠标放开时候发生的事件
        /// </summary>
        /// <param name="mevent"></param>

        protected override void OnMouseUp(MouseEventArgs mevent)
        {           
            // Releasing ends the pressed look but keeps hover set, so the next paint shows the
            // hovered state until the pointer leaves.
            this._IsMouseDown = false;
            this._IsMouseHover = true;
            if (this.TabStop)
            {
                this._IsGotFoucs = true;                
            }
            this.Invalidate();
            base.OnMouseUp(mevent);
        }
        /// <summary>
        /// 鼠标经过按钮控件时发生的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // Entering clears pressed, so a press that began outside the button is drawn as plain
            // hover.
            this._IsMouseDown = false;
            this._IsMouseHover = true;
            this.Invalidate();
            base.OnMouseEnter(e);
            // The tooltip appears only when AutoEllipsis is on and the last paint had to shorten
            // the text. It shows the full Text.
            if (_isNeedEllispis && _autoEllipsis)
            {
                toolTip_showMessage.Show(this.Text, this);
            }
        }
        /// <summary>
        /// 鼠标离开按钮控件时发生的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Clearing both flags returns the next paint to the idle or focused look. The tooltip
            // is hidden whether or not it was shown.
            this._IsMouseHover = false;
            this._IsMouseDown = false;
            base.OnMouseLeave(e);      
            this.Invalidate();
            toolTip_showMessage.Hide(this);
        }
        /// <summary>
        /// 按钮获得焦点时发生的事件--活动状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            if (this.TabStop)
            {
                this._IsGotFoucs = true;
            }
            this.Invalidate();
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 按钮失去焦点时发生的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Controls outside the tab order do not clear the flag here, so they keep whatever a
            // mouse event or IsButtonFoucs last set.
            if (this.TabStop)
            {
                this._IsGotFoucs = false;
            }
            base.OnLostFocus(e);
            this.Invalidate();
        }
        /// <summary>
        /// 按钮大小发生变化时发生的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                Rectangle rect;
                // _Region is null only before the constructor builds it. The constructor's own
                // Height and Width assignments therefore land here and skip the rebuild and the
                // base call.
                if (_Region == null)
                {
                    return;
                }
                // Clamps the control to at least 20 by 20. For example, a 15 by 30 resize reaches
                // the width branch, sets Width to 20 and builds the outline for 20 by 30.
                // Assigning Height or Width here raises size-change handling again for the new
                // size.
                if (this.ClientRectangle.Width <= _minWidth
                    && this.ClientRectangle.Height <= _minHeight)
                {
                    rect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, _minWidth, _minHeight);
                    this.Height = _minHeight;
                    this.Width = _minWidth;
                }
                else if (this.ClientRectangle.Height <= _minHeight)
                {
                    this.Height = _minHeight;
                    rect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width, _minHeight);
                }
                else if (this.ClientRectangle.Width <= _minWidth)
                {
                    this.Width = _minWidth;
                    rect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, _minWidth, this.ClientRectangle.Height);
                }
                else
                {
                    rect = this.ClientRectangle;
                }
                // The outline uses the clamped rect, so it matches the enforced minimum size
                // rather than the too-small client rectangle.
                _Region = CreateRoundRectangle(rect, this._radius);
                base.OnSizeChanged(e);
            }
            catch
            {
                // Any exception in the block is swallowed. If it happens before the base call,
                // _Region keeps its old value and SizeChanged subscribers are not notified.
                ;//改变大小时出错
            }
        }
        #endregion

        #region 组件绘画方法
        /// <summary>
        /// 绘制按钮控件的边框
        /// </summary> 
        /// <param name="g">画图面</param>
        /// <param name="pen">绘画用的笔</param>       
        /// <param name="dispose">绘画是否完成</param>
        protected virtual void DrawButtonBorder(Graphics g,Pen pen,bool dispose)
        {
            if (dispose)
            {
                // _Region is only checked for null here. The outline itself is rebuilt from the
                // current client rectangle on each call.
                if (_Region != null)
                {
                    // Width and height are reduced by 1 so the right and bottom strokes fall
                    // inside the client area instead of on the first pixel outside it.
                    g.DrawPath(pen, CreateRoundRectangle(new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1), this._radius));
                }
            }
            else
            {
                if (_Region != null)
                {
                    g.DrawPath(pen, CreateRoundRectangle(new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1), this._radius));
                }
            }
            // This method takes ownership of the pen and disposes it, so every caller passes a
            // freshly created Pen and must not use it afterwards.
            pen.Dispose();
            pen = null;
        }    
        /// <summary>
        /// 绘制按钮控件顶部的渐变区起始色与终止色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="alphacolor"></param>
        protected virtual void DrawButtonTopStatus(Graphics g, Color alphacolor)
        {
            Rectangle rectTop;
            if (this.ClientRectangle.Width <= _minWidth
                && this.ClientRectangle.Height <= _minHeight)
            {
                // The inset is border (3) pixels on each side, with sizes at or below the 20-pixel
                // minimum treated as 20. For a 90 by 33 button, rectTop is (3,3,84,27).
                rectTop = new Rectangle(border, border, _minWidth - border * 2, _minHeight - border * 2);
            }
            else if (this.ClientRectangle.Height <= _minHeight)
            {
                rectTop = new Rectangle(border, border, this.ClientRectangle.Width - border * 2, _minHeight - border * 2);
            }
            else if (this.ClientRectangle.Width <= _minWidth)
            {
                rectTop = new Rectangle(border, border, _minWidth - border * 2, this.ClientRectangle.Height - border * 2);
            }
            else
            {
                rectTop = new Rectangle(border, border, this.ClientRectangle.Width - border * 2, this.ClientRectangle.Height - border * 2);
            }
            GraphicsPath topPath = CreateRoundRectangle(rectTop, _radius);
            // Both ends use alpha topTrans, giving a flat translucent fill over the whole inset.
            // The gloss and lower bands painted later cover its lower part.
            LinearGradientBrush topBrush = new LinearGradientBrush(rectTop, Color.FromArgb(topTrans, alphacolor), Color.FromArgb(topTrans, alphacolor), LinearGradientMode.Vertical);
            g.FillPath(topBrush, topPath);
        }
        /// <summary>
        /// 绘制按钮控件底部渐变部分
        /// </summary>
        /// <param name="g"></param>
        /// <param name="alphacolor"></param>
        protected virtual void DrawButtonBottomStatus(Graphics g,Color alphacolor)
        {
            #region 矩形框的位置变化
            // The gloss band normally starts (1-scale) of the way down the client height. In the
            // clamped-height branches it starts at 2*border and spans _minHeight-3*border instead.
            Rectangle glossRect;
            if (this.ClientRectangle.Width <= _minWidth
                && this.ClientRectangle.Height <= _minHeight)
            {
                // These assignments clamp the control size from inside a paint helper, which also
                // raises size-change handling.
                this.Height = _minHeight;
                this.Width = _minWidth;
                glossRect = new Rectangle(border, border * 2,_minWidth - border * 2, _minHeight - border * 3);
            }
            else if (this.ClientRectangle.Height <= _minHeight)
            {
                this.Height = _minHeight;
                glossRect = new Rectangle(border, border * 2, this.ClientRectangle.Width - border * 2, _minHeight - border * 3);
            }
            else if (this.ClientRectangle.Width <= _minWidth)
            {
                this.Width = _minWidth;
                int BY = (int)(this.ClientRectangle.Height * (1.0 - scale));
                int BHeight = (int)((this.ClientRectangle.Height - border * 2) * scale);
                glossRect = new Rectangle(border, BY, _minWidth - border * 2, BHeight);
            }
            else
            {
                // For a 90 by 33 button, BY = (int)(33*0.4) = 13 and BHeight = (int)(27*0.6) = 16,
                // so glossRect is (3,13,84,16).
                int BY = (int)(this.ClientRectangle.Height * (1 - scale));
                int BHeight = (int)((this.ClientRectangle.Height - border * 2) * scale);
                glossRect = new Rectangle(border, BY, this.ClientRectangle.Width - border * 2, BHeight);
            }
            #endregion
            GraphicsPath glossPath = CreateRoundRectangle(glossRect, this._radius);
            // Ramps from fully transparent to alpha 180 of the state colour across the band's
            // height.
            LinearGradientBrush glossBrush = new LinearGradientBrush(glossRect, Color.FromArgb(0, alphacolor), Color.FromArgb(180, alphacolor), LinearGradientMode.Vertical);
            // Concentrates the alpha ramp into a narrow bell around the middle of glossRect,
            // which gives the glossy band.
            glossBrush.SetSigmaBellShape(0.09f);
            g.FillPath(glossBrush, glossPath);
            #region 矩形框的位置变化
            // The lower band has the same height as the gloss band but is shifted down by border.
            Rectangle rectBottom;
            if (this.ClientRectangle.Width <= _minWidth
                && this.ClientRectangle.Height <= _minHeight)
            {
                this.Height = _minHeight;
                this.Width = _minWidth;
                rectBottom = new Rectangle(border, border, _minWidth - border * 2, _minHeight - border * 3);
            }
            else if (this.ClientRectangle.Height <= _minHeight)
            {
                this.Height = _minHeight;
                rectBottom = new Rectangle(border, border, this.ClientRectangle.Width - border * 2, _minHeight - border * 3);
            }
            else if (this.ClientRectangle.Width <= _minWidth)
            {
                this.Width = _minWidth;
                int BY = (int)(this.ClientRectangle.Height * (1.0 - scale)+border);
                int BHeight = (int)((this.ClientRectangle.Height - border * 2) * scale);
                rectBottom = new Rectangle(border, BY, _minWidth - border * 2, BHeight);
            }
            else
            {
                // For a 90 by 33 button, rectBottom is (3,16,84,16), ending at y 32, one pixel
                // above the bottom edge.
                int BY = (int)(this.ClientRectangle.Height * (1 - scale)) + border;
                int BHeight = (int)((this.ClientRectangle.Height - border * 2) * scale);
                rectBottom = new Rectangle(border, BY, this.ClientRectangle.Width - border * 2, BHeight);
            }
            #endregion
            GraphicsPath bottomPath = CreateRoundRectangle(rectBottom, this._radius);
            // Goes from alpha MidTrans at the top to bottomTrans at the bottom, so the colour
            // thins out towards the lower edge.
            LinearGradientBrush bottomBrush = new LinearGradientBrush(rectBottom, Color.FromArgb(MidTrans, alphacolor), Color.FromArgb(bottomTrans, alphacolor), LinearGradientMode.Vertical);
            g.FillPath(bottomBrush, bottomPath);
        }
        /// <summary>
        /// 绘制按钮边框的渐变效果
        /// </summary>
        /// <param name="g"></param>
        /// <param name="alphacolor"></param>
        protected virtual void DrawButtonBorderStatus(Graphics g, Color alphacolor)
        {
            // Covers the whole client rectangle, or 20 by 20 when both sides are at or below the
            // minimum. This produces the faint outer wash that shows around the 3-pixel inset.
            Rectangle rectBottom;
            if (this.ClientRectangle.Width <= _minWidth
                && this.ClientRectangle.Height <= _minHeight)
            {
                rectBottom = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, _minWidth, _minHeight);
            }
            else
            {
                rectBottom = this.ClientRectangle;
            }
            GraphicsPath borderPath = CreateRoundRectangle(rectBottom, this._radius);
            // With equal end colours, the ForwardDiagonal direction has no visible effect: the
            // fill is uniform at alpha borderTrans.
            LinearGradientBrush borderBrush = new LinearGradientBrush(rectBottom, Color.FromArgb(borderTrans, alphacolor), Color.FromArgb(borderTrans, alphacolor), LinearGradientMode.ForwardDiagonal);
            g.FillPath(borderBrush, borderPath);
        }
        /// <summary>
        /// 绘制按钮不可用时候的显示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="brush"></param>
        /// <param name="pen"></param>
        protected virtual void DrawButtonDisableStatus(Graphics g,Brush brush,Pen pen)
        {
            // Fills the cached _Region, so a disabled button shows only the solid brush colour and
            // outline, with none of the translucent layers.
            g.FillPath(brush, _Region);
            DrawButtonBorder(g, pen, true);
            // The method takes ownership of both the brush and the pen, so callers pass new
            // instances.
            brush.Dispose();
            pen.Dispose();
            brush = null;
            pen = null;
        }
        /// <summary>
        /// 绘制按钮的文字位置
        /// </summary>
        /// <param name="g"></param>
        protected virtual void DrawButtonText(Graphics g)
        {
            // Whitespace-only text draws nothing and leaves _isNeedEllispis as the previous paint
            // set it.
            if (this.Text.Trim() == "")  //按钮上没有文字则返回
            {
                return;
            }

            int tX =0,tY =0,w = 0,h = 0;
            // An unbounded proposed size makes MeasureText return the natural single-line size of
            // the text.
            Size s = new Size(Int32.MaxValue, Int32.MaxValue);
            TextFormatFlags flag = TextFormatFlags.NoPadding;

            Size sz = System.Windows.Forms.TextRenderer.MeasureText(g, this.Text, this.Font, s, flag);
            w = (sz.Width > this.Width ? this.Width : sz.Width);
            h = (sz.Height > this.Height ? this.Height : sz.Height);
            string _str = "...";

            if (_autoEllipsis)
            {

                // Shortening starts when the text overflows in either direction. The comparison
                // uses the full control size, not the 3-pixel inset.
                if (sz.Width > this.Width || sz.Height > this.Height)//文本长度大于控件长度或者高度大于控件高度
                {
                    _isNeedEllispis = true;
                    //显示省略号
                    for (int i = 0; i < this.Text.Length; i++)
                    {
                        string prefix = this.Text.Substring(0, i + 1);
                        string ellipsized = prefix + "...";
                        Size ellipsizedSize = System.Windows.Forms.TextRenderer.MeasureText(g, ellipsized, this.Font, s, flag);
                        if (ellipsizedSize.Width <= this.Width && ellipsizedSize.Height <= this.Height)
                        {
                            _str = ellipsized;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    _isNeedEllispis = false;
                    _str = this.Text;
                }
            }
            else
            {
                _str = this.Text;
            }

            // Offsets come from the full text size sz, not from the shortened string. Where the
            // text overflows, the margin _restMagin (2) replaces the centred or right offset. For
            // example, MiddleCenter with a 90 by 30 button and 40 by 15 text gives (25,7).
            switch (this.TextAlign)
            {
                case ContentAlignment.MiddleCenter:
                    tX = ((sz.Width > this.Width) ? _restMagin : ((this.Width - sz.Width) / 2));
                    tY = ((sz.Height > this.Height) ? _restMagin : ((this.Height - sz.Height) / 2));
                    break;

                case ContentAlignment.MiddleLeft:
                    tX = _restMagin;
                    tY = ((sz.Height > this.Height) ? _restMagin : ((this.Height - sz.Height) / 2));
                    break;

                case ContentAlignment.MiddleRight:
                    tX = ((sz.Width > this.Width) ? _restMagin : (this.Width - sz.Width - _restMagin));
                    tY = ((sz.Height > this.Height) ? _restMagin : ((this.Height - sz.Height) / 2));
                    break;

                case ContentAlignment.BottomCenter:
                    tX = ((sz.Width > this.Width) ? _restMagin : ((this.Width - sz.Width) / 2));
                    // Bottom alignments fall back to y 0, not the margin, when the text is taller
                    // than the button.
                    tY = ((sz.Height > this.Height) ? 0 : (this.Height - sz.Height - _restMagin));
                    break;

                case ContentAlignment.BottomLeft:
                    tX = _restMagin;
                    tY = ((sz.Height > this.Height) ? 0 : (this.Height - sz.Height - _restMagin));
                    break;

                case ContentAlignment.BottomRight:
                    tX = ((sz.Width > this.Width) ? _restMagin : (this.Width - sz.Width - _restMagin));
                    tY = ((sz.Height > this.Height) ? 0 : (this.Height - sz.Height - _restMagin));
                    break;

                case ContentAlignment.TopCenter:
                    tX = ((sz.Width > this.Width) ? _restMagin : ((this.Width - sz.Width) / 2));
                    tY = _restMagin;
                    break;

                case ContentAlignment.TopLeft:
                    tX = _restMagin;
                    tY = _restMagin;
                    break;

                case ContentAlignment.TopRight:
                    tX = ((sz.Width > this.Width) ? _restMagin : (this.Width - sz.Width - _restMagin));
                    tY = _restMagin;
                    break;

                // Values outside the nine listed alignments are positioned like MiddleCenter.
                default:
                    tX = ((sz.Width > this.Width) ? _restMagin : ((this.Width - sz.Width) / 2));
                    tY = ((sz.Height > this.Height) ? _restMagin : ((this.Height - sz.Height) / 2));
                    break;
            } 
            Color col = this.ForeColor;
            // Disabled text is drawn gray whatever ForeColor is.
            if (!this.Enabled)
            {
                col = Color.Gray;
            }
            // The same NoPadding flag as in the measurement keeps the drawn text consistent with
            // the computed offsets. No ellipsis flag is passed, so only the manual shortening
            // above applies.
            System.Windows.Forms.TextRenderer.DrawText(g, _str, this.Font, new Point(tX, tY), col, flag);
        }
        /// <summary>
        /// 创建绘图矩形
        /// </summary>
        /// <returns></returns>
        protected virtual GraphicsPath CreateRoundRectangle(Rectangle rect, int cornerRadius)
        {
            // some sugar for easier access to the rectangle coordinates
            int x = rect.X;
            int y = rect.Y;
            int w = rect.Width;
            int h = rect.Height;
            int r = cornerRadius;
            GraphicsPath path = new GraphicsPath();
            // A zero radius gives a plain rectangle made of four lines. The radius setter keeps
            // negative values out.
            if (cornerRadius == 0)
            {
                path.AddLine(x, y, x + w, y);
                path.AddLine(x + w, y, x + w, y + h);
                path.AddLine(x + w, y + h, x, y + h);
                path.AddLine(x, y + h, x, y);
            }
            else
            {
                // Each corner is an arc inside a square of side 2*radius. Within one figure,
                // GraphicsPath joins consecutive segments, so any gap between an arc and the next
                // line is bridged by a straight connector.
                path.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);//左上方半弧
                path.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);//上边
                path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);//右上方半弧
                path.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);//右边
                path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);//右下方半弧
                path.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);//下边
                path.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);//左下方半弧
                path.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);//左边
            }
            // Closing the figure lets the same path be both filled and stroked as one outline.
            path.CloseFigure();
            return path;
        }
        #endregion 

         #region ISerializable
        /// <summary>
        /// 获得序列化对象
        /// </summary>
        /// <param name="info"></param>
        /// <param name="text"></param>
        public CrystalButton(SerializationInfo info, StreamingContext text):base()
        {
            // Restores only the Name and Text entries written by GetObjectData. The parameterless
            // constructor does not run on this path, so other fields keep only their declared
            // initializers.
            this.Name = (string)info.GetValue("Name", typeof(string));
            this.Text = (string)info.GetValue("Text", typeof(string));
        }
        #endregion
        /// <summary>
        /// 控件绘画
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            // Anti-aliasing smooths the rounded paths and the diagonal edges of the arcs. The
            // interpolation mode applies to the DrawImage call below.
            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;//消除锯齿  
            pevent.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;//图像算法        
            // Clears to the system ButtonFace colour, not BackColor, so the area outside the
            // rounded outline shows ButtonFace.
            pevent.Graphics.Clear(System.Drawing.SystemColors.ButtonFace);//清空画布

            // Disabled buttons skip the translucent layers and the image. The new brush and pen
            // created here are disposed by the helper.
            if (!this.Enabled)
            {//按钮不可用
                DrawButtonDisableStatus(pevent.Graphics, new SolidBrush(SystemColors.Control), new Pen(this._buttonBusyBorderColor));

                DrawButtonText(pevent.Graphics);
            }
            else
            {
                // Each state chooses one colour and sends it through the same order: outer wash,
                // top inset, gloss and lower bands, then the outline. The outline is 1 pixel wide
                // when hovered and 1.5 pixels when pressed or idle.
                if (_IsMouseHover && !_IsMouseDown)
                {   //鼠标状态指向
                    #region 按钮区域填充色个边框线
                    DrawButtonBorderStatus(pevent.Graphics, _bottonActivatedColor);
                    DrawButtonTopStatus(pevent.Graphics, _bottonActivatedColor);
                    DrawButtonBottomStatus(pevent.Graphics, _bottonActivatedColor);
                    DrawButtonBorder(pevent.Graphics, new Pen(this._buttonFreeBorderColor, 1.0F), true);
                    #endregion 
                }
                else if (_IsMouseDown)
                {   //按钮按下                 
                    #region 按钮区域填充色及边框线
                    DrawButtonBorderStatus(pevent.Graphics, _buttonClickColor);
                    DrawButtonTopStatus(pevent.Graphics, _buttonClickColor);
                    DrawButtonBottomStatus(pevent.Graphics, _buttonClickColor);
                    DrawButtonBorder(pevent.Graphics, new Pen(this._buttonBusyBorderColor, 1.5F), true);
                    #endregion 
                }
                else
                {
                    if (!_IsGotFoucs)
                    {  //按钮空闲且失去焦点
                        DrawButtonBorderStatus(pevent.Graphics, BackColor);
                        DrawButtonTopStatus(pevent.Graphics, BackColor);
                        DrawButtonBottomStatus(pevent.Graphics, BackColor);
                        DrawButtonBorder(pevent.Graphics, new Pen(_buttonFreeBorderColor, 1.50F), true);
                    }
                    else
                    {    //按钮空闲且获得焦点
                        DrawButtonBorderStatus(pevent.Graphics, _buttonSelectedColor);
                        DrawButtonTopStatus(pevent.Graphics, _buttonSelectedColor);
                        DrawButtonBottomStatus(pevent.Graphics, _buttonSelectedColor);
                        DrawButtonBorder(pevent.Graphics, new Pen(_buttonFreeBorderColor, 1.50F), true);
                    }
                }
                #region 按钮图片绘制
                // The image is drawn over the fills and under the text, at its own size with no
                // scaling to the button.
                if (this.Image != null)
                {
                    Point point = GetImagePoint();
                    Image image = this.Image;
                    pevent.Graphics.DrawImage(image, point.X, point.Y, image.Width, image.Height);
                }
                #endregion
                DrawButtonText(pevent.Graphics);//在按钮上绘制文字
                // The hover ring is drawn after the text. It consists of a busy-colour outline
                // whose alpha drops by 10 per hover repaint, plus a white outline whose alpha is
                // 280 minus that value. Starting from 255, the first pass uses 245 and 35. Once
                // alpha reaches 85, the fixed pair 80 and 200 is used.
                if (_IsMouseHover && !_IsMouseDown)
                {//绘制按下时候聚光灯消失过程
                    if (alpha > 90)
                    {
                        alpha -= 10;
                        DrawButtonBorder(pevent.Graphics, new Pen(Color.FromArgb(this.alpha, this._buttonBusyBorderColor)), true);
                        DrawButtonBorder(pevent.Graphics, new Pen(Color.FromArgb(280 - this.alpha, Color.White), 1.25F), false);
                    }
                    else
                    {
                        DrawButtonBorder(pevent.Graphics, new Pen(Color.FromArgb(80, this._buttonBusyBorderColor)), true);
                        DrawButtonBorder(pevent.Graphics, new Pen(Color.FromArgb(200, Color.White), 1.25F), false);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制图片的坐标
        /// </summary>
        /// <returns></returns>
        private Point GetImagePoint()
        {
            // Places the image by the base ImageAlign, with _restMagin on the aligned edges. For a
            // 90 by 30 button and a 16 by 16 image, MiddleLeft gives (2,7) and MiddleCenter
            // (37,7). An image larger than the button gets negative coordinates and is clipped at
            // the edges.
            Image image = this.Image;
            Point point = new Point(0, 0);

            switch (ImageAlign)
            {
                case ContentAlignment.BottomCenter:
                    point.X = ((this.Width / 2) - (image.Width / 2));
                    point.Y = ((this.Height - image.Height) - _restMagin);
                    break;
                case ContentAlignment.BottomLeft:
                    point.X = _restMagin;
                    point.Y = ((this.Height - image.Height) - _restMagin);
                    break;
                case ContentAlignment.BottomRight:
                    point.X = ((this.Width - image.Width) - _restMagin);
                    point.Y = ((this.Height - image.Height) - _restMagin);
                    break;
                case ContentAlignment.MiddleCenter:
                    point.X = ((this.Width / 2) - (image.Width / 2));
                    point.Y = ((this.Height / 2) - (image.Height / 2));
                    break;
                case ContentAlignment.MiddleLeft:
                    point.X = _restMagin;
                    point.Y = ((this.Height / 2) - (image.Height / 2));
                    break;
                case ContentAlignment.MiddleRight:
                    point.X = ((this.Width - image.Width) - _restMagin);
                    point.Y = ((this.Height / 2) - (image.Height / 2));
                    break;
                case ContentAlignment.TopCenter:
                    point.X = ((this.Width / 2) - (image.Width / 2));
                    point.Y = _restMagin;
                    break;
                case ContentAlignment.TopLeft:
                    point.X = _restMagin;
                    point.Y = _restMagin;
                    break;
                case ContentAlignment.TopRight:
                    point.X = ((this.Width - image.Width) - _restMagin);
                    point.Y = _restMagin;
                    break;
                // Any other value is placed like MiddleLeft.
                default:
                    point.X = _restMagin;
                    point.Y = ((this.Height / 2) - (image.Height / 2));
                    break;
            }
            return point;
        }
        /// <summary>
        /// 序列化接口
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Writes the two entries that the serialization constructor reads back; the key names
            // in both places must match.
            info.AddValue("Name", Name);
            info.AddValue("Text", Text);
        }
        #region ISeriliazableMembers
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This is the explicit interface implementation, so a call made through ISerializable
            // lands here rather than on the public method above. Both write the same two entries
            // and must be kept in step.
            info.AddValue("Name", Name);
            info.AddValue("Text", Text);
        }
        #endregion
    }
}
