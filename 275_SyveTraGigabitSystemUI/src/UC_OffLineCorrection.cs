/*
 * Lets an operator pick a rectangle on the selected LED screen (start column and row, width,
 * height), a display mode, a colour and a brightness, then show that zone on a borderless topmost
 * window laid over the screen's desktop area, mirroring the same picture to logged-in asynchronous
 * devices. Every control change goes through OnDisplayInfoChange to ShowColorZoonWin, which checks
 * the inputs and calls ShowScreenByScreenInfo, which positions the window and calls
 * DisplayOneSubArea. The zone window is created in the Load handler and has to exist before any of
 * these run. A second path reads the average correction coefficients of the same rectangle: the
 * button starts an asynchronous read, opens a modal progress form, and the callback fills nine
 * labels and closes that form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Windows.Forms;
using Novc.Platform.DAL.Player.Access.SyveTra.Correction;
using Novc.Platform.DAL.Player.Access.SyveTra.CommonData;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;



namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 配置软件离线状态的校正
    /// </summary>
    public partial class UC_OffLineCorrection : UC_CorrectionUIBase
    {
        #region 私有字段
        private delegate void ShowScreenByScreenInfoDele(bool bShow, Color backColor, ColorZoneInfo zoneInfo);
        /// <summary>
        /// Used with BeginInvoke to post ShowMessageBox to the message queue instead of showing the
        /// warning inside the handler that found the problem.
        /// </summary>
        private delegate void ShowMessageBoxDel();
        /// <summary>
        /// True only after the display button succeeds, false after hide. Handlers pass it to
        /// ShowColorZoonWin, so edits redraw the zone while it is shown and re-send the hide while
        /// it is not.
        /// </summary>
        private bool _isShowColorZoon = false;
        /// <summary>
        /// Set by UpdateLanguage and used only for the progress text of the coefficient read. Until
        /// it is set, that text falls back to the built-in string.
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Modal progress form shown while coefficients are read. ShowProcessForm replaces it on
        /// each call and CloseProcessForm closes it.
        /// </summary>
        private Form_ProcessingEx _processForm = null;
        /// <summary>
        /// Records which dimension exceeded the screen, so the deferred ShowMessageBox can pick the
        /// matching warning.
        /// </summary>
        private enum ChangedNumBox { None = 0, Weidth = 1, Height = 2 };
        private ChangedNumBox _changedNumBox = ChangedNumBox.None;
        //Metux为0 表示没有进入状态  为1表示正在弹出窗口
        private int _metux = 0;
        /// <summary>
        /// Separate top-level window that paints the zone. It is null until the Load handler runs,
        /// which is why the property setters test for null before re-showing.
        /// </summary>
        private Frm_ColorZoneDisplay _colorZoneFrm = null;

        #endregion

        #region 构造函数，属性 
        /// <summary>
        /// Designer constructor; the screen list is supplied later through LEDDisplayInfoList.
        /// </summary>
        public UC_OffLineCorrection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the list. The screen label is not refreshed until LEDDisplayInfoList or
        /// CurrentScreenIndex is set.
        /// </summary>
        public UC_OffLineCorrection( List<ILEDDisplayInfo> ledDisplayList )
        {
            InitializeComponent();
            _ledDisplayList = ledDisplayList;
        }

        /// <summary>
        /// 屏列表
        /// </summary>
        [Browsable( false )]
        public override List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get
            {
                return _ledDisplayList;
            }
            set
            {
                _ledDisplayList = value;
                // Count - 1 < index is the out-of-range test: with 2 screens and index 2, 1 < 2
                // holds and the "no screen" text is shown.
                if( _ledDisplayList == null || _ledDisplayList.Count == 0 || _ledDisplayList.Count - 1 < _currentScreenIndex )
                {
                    //屏列表为空或选中的屏坐标排除界面   显示无屏信息
                    label_screenSize.Text = Frm_CorrectionConfig.GetLanguageInfo( "NoScreenInfo" );
                }
                else
                {
                    //获取选中的屏信息并其显示在界面
                    Size wantedScreenSize = _ledDisplayList[_currentScreenIndex].GetScreenSize();
                    Point wantedScreenPosition = _ledDisplayList[_currentScreenIndex].GetScreenPosition();
                    // Screen numbers shown to the user are 1-based. Index 0 at position (0,0) with
                    // size 256×128 gives the localized form of "Screen:1  Start X=0, Y=0
                    // Size256W×128H".
                    string str = Frm_CorrectionConfig.GetLanguageInfo( "ScreenText" ) + ":" + ( _currentScreenIndex + 1 ).ToString() + "  " + Frm_CorrectionConfig.GetLanguageInfo( "StartLocation" ) + "X=" + wantedScreenPosition.X.ToString() + ", Y=" + wantedScreenPosition.Y.ToString() + "  " + Frm_CorrectionConfig.GetLanguageInfo( "Size" ) + wantedScreenSize.Width.ToString() + "W×" + wantedScreenSize.Height.ToString() + "H";
                    label_screenSize.Text = str;

                    // Re-runs the show or hide with the current flag, so a visible zone moves to
                    // the newly chosen screen and a hidden one stays hidden.
                    if( _colorZoneFrm != null )
                    {
                        ShowColorZoonWin( _isShowColorZoon );
                    }

                }
            }
        }

        /// <summary>
        /// 当前屏号所在的下标
        /// </summary>
        [Browsable( false )]
        public override int CurrentScreenIndex
        {
            // Only the setter is overridden; it stores the index and rebuilds the same label text
            // as LEDDisplayInfoList.
            set
            {
                _currentScreenIndex = value;

                if( _ledDisplayList == null || _ledDisplayList.Count == 0 || _ledDisplayList.Count - 1 < _currentScreenIndex )
                {
                    //屏列表为空或选中的屏坐标排除界面   显示无屏信息
                    label_screenSize.Text = Frm_CorrectionConfig.GetLanguageInfo( "NoScreenInfo" );
                }
                else
                {
                    //获取选中的屏信息并其显示在界面
                    Size wantedScreenSize = _ledDisplayList[_currentScreenIndex].GetScreenSize();
                    Point wantedScreenPosition = _ledDisplayList[_currentScreenIndex].GetScreenPosition();
                    string str = Frm_CorrectionConfig.GetLanguageInfo( "ScreenText" ) + ":" + ( _currentScreenIndex + 1 ).ToString() + "  " + Frm_CorrectionConfig.GetLanguageInfo( "StartLocation" ) + "X=" + wantedScreenPosition.X.ToString() + ", Y=" + wantedScreenPosition.Y.ToString() + "  " + Frm_CorrectionConfig.GetLanguageInfo( "Size" ) + wantedScreenSize.Width.ToString() + "W×" + wantedScreenSize.Height.ToString() + "H";
                    label_screenSize.Text = str;
                    // Pumps pending messages so the label repaints before the zone window is
                    // re-shown. Queued handlers of this control can also run at this point.
                    Application.DoEvents();
                    if( _colorZoneFrm != null )
                    {
                        ShowColorZoonWin( _isShowColorZoon );
                    }
                }
            }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="hsTable">语言包</param>
        /// <param name="hsProtocalTable">没用到</param>
        public void UpdateLanguage( Hashtable hsTable, Hashtable hsProtocalTable )
        {
            // Assigning the index to itself runs the setter again, rebuilding the label with the
            // current language strings. The table is stored afterwards for the progress text only.
            int curIndex = this._currentScreenIndex;
            CurrentScreenIndex = curIndex;
            _hsLangTable = hsTable;
        }

        /// <summary>
        /// 根据配置显示屏信息
        /// </summary>
        /// <param name="bShow">是否显示</param>
        /// <param name="backColor">背景色</param>
        /// <param name="zoneInfo">zone屏信息 </param>
        public void ShowScreenByScreenInfo( bool bShow, Color backColor, ColorZoneInfo zoneInfo )
        {
            // Invoke is synchronous, so a worker-thread caller waits until the UI thread has
            // applied the change.
            if( this.InvokeRequired )
            {
                this.Invoke( new MethodInvoker( () =>
                {
                    this.ShowScreenByScreenInfo( bShow, backColor, zoneInfo );
                } ) );
            }
            else
            {
                if( bShow )
                {
                    // The window exactly covers the selected screen's desktop rectangle: a screen
                    // at (1920,0) sized 256×128 gives Location (1920,0) and Size 256×128.
                    Point pos = _ledDisplayList[_currentScreenIndex].GetScreenPosition();
                    Size size = _ledDisplayList[_currentScreenIndex].GetScreenSize();
                    _colorZoneFrm.Location = pos;
                    _colorZoneFrm.Size = size;
                    _colorZoneFrm.IsShowFrmEdge = false;
                    _colorZoneFrm.TopMost = true;
                    _colorZoneFrm.BackColor = backColor;
                    // Show is called only while the window is hidden, so later updates only change
                    // properties and the zone.
                    if( !_colorZoneFrm.Visible )
                    {
                        _colorZoneFrm.Show();
                    }
                    // With a null zone only the plain background window is shown.
                    if( zoneInfo != null )
                    {
                        //只有选中了行列才会显示彩色  但是桌面全黑是都会显示
                        DisplayOneSubArea( zoneInfo );
                    }

                    // 同步显示到已登录的异步设备
                    LCTServerMessageProxyAsyncDevice asyncProxy = _serverProxy as LCTServerMessageProxyAsyncDevice;
                    // Mirroring happens only when the server proxy is the asynchronous-device
                    // proxy. The early return ends the method, but this is its last step, so the
                    // local window is already updated.
                    if( asyncProxy != null )
                    {
                        Dictionary<string, LoginedAsyncDeviceInfo> loginedDevices = asyncProxy.LoginedDevices;
                        if( loginedDevices == null || loginedDevices.Count <= 0 )
                        {
                            return;
                        }
                        foreach( KeyValuePair<string, LoginedAsyncDeviceInfo> device in loginedDevices )
                        {
                            // A device is used only if its model is asynchronous and does not map
                            // to a TU device type; every other logged-in device is skipped.
                            bool isAsyncDevice = HardwareInfo.HardwareInfoList.IsAsynchronous( device.Value.ModelID ) && !CustomTransform.IsTUDevice( CustomTransform.ModelIdToNSCarType( device.Value.ModelID ) );
                            if( !isAsyncDevice )
                            {
                                continue;
                            }
                            string sn = device.Value.SN;
                            // Builds one payload per device: the whole screen rectangle with the
                            // background colour in DVI mode, plus one region from zoneInfo. This
                            // loop reads zoneInfo fields, so it needs a non-null zone;
                            // ShowColorZoonWin always passes one.
                            DisplayInfo playerDisplayInfo = new DisplayInfo();
                            CRectangle screenRect = new CRectangle();
                            screenRect.X = pos.X;
                            screenRect.Y = pos.Y;
                            screenRect.Width = size.Width;
                            screenRect.Height = size.Height;
                            playerDisplayInfo.Rect = screenRect;
                            // Colours travel as packed ARGB integers.
                            playerDisplayInfo.BackColor = backColor.ToArgb();
                            playerDisplayInfo.DisplayMode = DisplayType.Dvi;

                            DviRegionInfo regionInfo = new DviRegionInfo();
                            CRectangle regionRect = new CRectangle();
                            regionRect.X = zoneInfo.Location.X;
                            regionRect.Y = zoneInfo.Location.Y;
                            regionRect.Width = zoneInfo.Size.Width;
                            regionRect.Height = zoneInfo.Size.Height;
                            regionInfo.Rect = regionRect;
                            regionInfo.BackColor = zoneInfo.BackColor.ToArgb();
                            regionInfo.BrightPercent = zoneInfo.BrightPercent;
                            DviDisplayType regionMode = CommonMethod.ToDisplayType( zoneInfo.DisplayMode );
                            regionInfo.Mode = regionMode;
                            // Bitmap data is encoded and sent only for the Image display mode.
                            if( regionMode == DviDisplayType.Image )
                            {
                                regionInfo.ImageBase64Data = CommonMethod.GetBase64FromBitmap( zoneInfo.DrawBitMap );
                            }
                            playerDisplayInfo.DviRegionInfo = regionInfo;
                            // Sent per device serial number, with no completion callback.
                            AsyncCorrectionHelper.ShowDisplay( sn, playerDisplayInfo, null );
                        }
                    }
                }
                else
                {
                    // Hide path: hides the local window and sends CloseDisplay to each qualifying
                    // device, using the same filter as the show path.
                    _colorZoneFrm.Hide();

                    // 关闭已登录异步设备上的显示
                    LCTServerMessageProxyAsyncDevice asyncProxy = _serverProxy as LCTServerMessageProxyAsyncDevice;
                    if( asyncProxy != null )
                    {
                        Dictionary<string, LoginedAsyncDeviceInfo> loginedDevices = asyncProxy.LoginedDevices;
                        if( loginedDevices == null || loginedDevices.Count <= 0 )
                        {
                            return;
                        }
                        foreach( KeyValuePair<string, LoginedAsyncDeviceInfo> device in loginedDevices )
                        {
                            bool isAsyncDevice = HardwareInfo.HardwareInfoList.IsAsynchronous( device.Value.ModelID ) && !CustomTransform.IsTUDevice( CustomTransform.ModelIdToNSCarType( device.Value.ModelID ) );
                            if( !isAsyncDevice )
                            {
                                continue;
                            }
                            string sn = device.Value.SN;
                            AsyncCorrectionHelper.CloseDisplay( sn, null );
                        }
                    }
                }
            }
        }

        //显示一个zone
        private delegate void DisplayOneSubAreaDele(ColorZoneInfo zoneInfo);
        /// <summary>
        /// The window holds at most one zone, in slot 0. The first call adds it and repaints
        /// explicitly; later calls replace that zone in place.
        /// </summary>
        private void DisplayOneSubArea( ColorZoneInfo zoneInfo )
        {
            if( this.InvokeRequired==false )
            {
                if( _colorZoneFrm.ColorZoneCount > 0 )
                {
                    _colorZoneFrm.SetZoneInfo( 0, zoneInfo );
                }
                else
                {
                    _colorZoneFrm.AddZone( zoneInfo );
                    _colorZoneFrm.InvalidateDrawArea();
                }
            }
            else
            {
                // Called from another thread, it re-enters itself on the UI thread and waits for
                // it to finish.
                DisplayOneSubAreaDele pDele = new DisplayOneSubAreaDele( DisplayOneSubArea );
                this.Invoke( pDele, new object[] { zoneInfo } );
            }
        }
        /// <summary>
        /// 获取选中的Radiobutton的颜色
        /// </summary>
        /// <returns>选中的Radiobutton的颜色</returns>
        private Color GetSelectedColor()
        {
            // Returns the Tag of the checked colour button, or black if none is checked. The Tags
            // are assigned in the Load handler, so this must run after Load, because unboxing a
            // null Tag to Color throws.
            foreach( System.Windows.Forms.Control ctrl in groupBox_displayProperty.Controls )
            {
                if( ctrl is RadioButton )
                {
                    RadioButton tmpButton = ctrl as RadioButton;
                    if( tmpButton.Checked ) return ( Color )tmpButton.Tag;
                }
            }

            return Color.Black;
        }

        /// <summary>
        /// 颜色选择改变时，显示区域颜色改变
        /// </summary>
        private void OnDisplayInfoChange( object sender, EventArgs e )
        {
            // Keeps the scroll bar in step with the number box on every change. Setting Value in
            // code does not raise Scroll, so the two controls do not feed back into each other.
            hScrollBar_brightScale.Value = Convert.ToInt32( numericUpDown_brightScale.Value );
            // Switching radio buttons raises CheckedChanged twice, once for the unchecked button
            // and once for the checked one. Reacting only to the checked one redraws once per
            // switch.
            if( sender is RadioButton )
            {
                RadioButton Tmpbutton = sender as RadioButton;
                if( Tmpbutton.Checked )
                {
                    //更改亮度可以不改变颜色窗口
                    //更改颜色需改变
                    //RadioButton选中先选中后不选中各触发了一次
                    ShowColorZoonWin( _isShowColorZoon );
                }
            }
            else ShowColorZoonWin( _isShowColorZoon );
        }

        /// <summary>
        /// Right-click on the zone window opens the context menu at the click's screen point; its
        /// only item hides the zone.
        /// </summary>
        private void OnColorZoneFrmMouseDown( object sender, MouseEventArgs e )
        {
            if( e.Button == MouseButtons.Right )
            {
                Point pos = _colorZoneFrm.PointToScreen( e.Location );
                contextMenuStrip_colorZoneMenu.Show( pos );
            }
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 父窗体关闭时释放颜色显示窗口
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">不使用该参数</param>
        protected override void OnParentFormClosed( object sender, FormClosedEventArgs e )
        {
            // The zone window is not in this control's Controls collection, so it is disposed here
            // when the parent form closes.
            if( _colorZoneFrm != null && !_colorZoneFrm.IsDisposed )
            {
                _colorZoneFrm.Dispose();
            }
        }
        #endregion



        #region 点击事件处理
        private void UC_OffLineCorrection_Load( object sender, EventArgs e )
        {
            // Created first: the combo selection below raises OnDisplayInfoChange, which reaches
            // ShowColorZoonWin(false) and needs this window to hide.
            _colorZoneFrm = new Frm_ColorZoneDisplay();
            _colorZoneFrm.ShowInTaskbar = false;
            _colorZoneFrm.IsHideCursor = true;
            _colorZoneFrm.MouseDown += new MouseEventHandler( OnColorZoneFrmMouseDown );
            // Note: 初始化显示模式
            foreach( ZoneDisplayType typeItem in Enum.GetValues( typeof( ZoneDisplayType ) ) )
            {
                //只显示单区域  隔行隔列显示     棋盘型显示
                if( typeItem == ZoneDisplayType.Unkown ) continue;
                // Every ZoneDisplayType except Unkown is listed, in enum order. Selecting index 0
                // fires the change handler once with the zone not shown.
                comboBox_displayMode.Items.Add( typeItem );
            }
            comboBox_displayMode.SelectedIndex = 0;

            // 初始化颜色
            radioButton_colorWhite.Checked = true;
            // The Tags are set after white is checked; that check's handler runs with the flag
            // false and never reads a Tag. Green is (0,255,0) because the named Green is
            // (0,128,0).
            radioButton_colorRed.Tag = Color.Red;
            radioButton_colorGreen.Tag = Color.FromArgb( 0, 255, 0 );
            radioButton_colorBlue.Tag = Color.Blue;
            radioButton_colorWhite.Tag = Color.White;
            radioButton_colorBlack.Tag = Color.Black;

        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_display_Click( object sender, EventArgs e )
        {
            // The button states and the shown flag change only if showing succeeded. On a failed
            // check both buttons stay as they were.
            bool bRet = ShowColorZoonWin( true );
            if( bRet )
            {
                this.crystalButton_display.Enabled = false;
                this.crystalButton_hide.Enabled = true;
                _isShowColorZoon = true;
            }
        }

        /// <summary>
        /// Runs later from the message queue. The warning matches the dimension recorded in
        /// _changedNumBox.
        /// </summary>
        private void ShowMessageBox()
        {
           if(_changedNumBox == ChangedNumBox.Weidth )
            {
                var msg = Frm_CorrectionConfig.GetLanguageInfo( "OutWidthMuchSecreenWidth" );
                CustomMessageBox.ShowCustomMessageBox( this.ParentForm , msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning );
            }
            else if( _changedNumBox == ChangedNumBox.Height )
            {
                var msg = Frm_CorrectionConfig.GetLanguageInfo( "OutWidthMuchSecreenHieght" );
                CustomMessageBox.ShowCustomMessageBox( this.ParentForm , msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning );
            }
            // Re-opens the gate so the next oversize check can post a warning again.
            System.Threading.Interlocked.Exchange( ref _metux , 0 );
        }

        #region 新的显示校正窗口函数
        /// <summary>
        /// 显示校正窗口函数
        /// </summary>
        /// <param name="bShow">是显示和隐藏校正窗口</param>
        /// <returns>是否显示成功</returns>
        private bool ShowColorZoonWin( bool bShow )
        {
            // Only width and height are compared with the screen size, not the start offset. Width
            // is tested first, so at most one warning is raised: a 128-wide screen with width 200
            // records Weidth and returns false.
            if( bShow && _ledDisplayList != null && _ledDisplayList.Count > 0 && _ledDisplayList[_currentScreenIndex] != null )
            {
                var xx = _ledDisplayList[_currentScreenIndex].GetScreenSize();
                if( ( int )this.numericUpDown_displayWidth.Value > xx.Width )
                {
                    _changedNumBox = ChangedNumBox.Weidth;
                    // Exchange returns the old value, so only the first caller while the gate is 0
                    // posts a warning. Repeated ValueChanged events before the box is dismissed
                    // then produce no extra dialogs.
                    if( System.Threading.Interlocked.Exchange( ref _metux , 1 ) == 0 ) this.BeginInvoke( new ShowMessageBoxDel( ShowMessageBox ) );
                    return false;
                }
                else if( ( int )this.numericUpDown_displayHeight.Value > xx.Height )
                {
                    _changedNumBox = ChangedNumBox.Height;
                    if( System.Threading.Interlocked.Exchange( ref _metux , 1 ) == 0 ) this.BeginInvoke( new ShowMessageBoxDel( ShowMessageBox ) );
                    return false;
                }
            }
            // 1. 关闭窗口。
            if( !bShow )
            {
                // Hiding always succeeds. It also sends the close to the asynchronous devices
                // through ShowScreenByScreenInfo.
                _colorZoneFrm.Visible = false;
                ShowScreenByScreenInfo( false , Color.Black , new ColorZoneInfo() );
                return true;
            }



            // 2. 打开窗口，并检查信息正确。
            // 检查：是否存在屏。
            if( _ledDisplayList == null
                || _ledDisplayList.Count == 0 )
            {
                // Checks that any screen exists; shows a warning and returns false if none does.
                string msg = Frm_CorrectionConfig.GetLanguageInfo( "NoScreenNotDisplayForm" );
                CustomMessageBox.ShowCustomMessageBox( this.ParentForm , msg , "" , MessageBoxButtons.OK , MessageBoxIconType.Warning );
                return false;
            }
            // The number boxes start at 0 by default, so a zero size is rejected here rather than
            // drawn.
            int nWidth = ( int )numericUpDown_displayWidth.Value;
            int nHeight = ( int )numericUpDown_displayHeight.Value;
            // 检查：显示区域大小均不为0.
            if( nWidth == 0
                || nHeight == 0 )
            {
                string msg = Frm_CorrectionConfig.GetLanguageInfo( "HeightOrWidthIs0" );
                CustomMessageBox.ShowCustomMessageBox( this.ParentForm , msg , "" , MessageBoxButtons.OK , MessageBoxIconType.Warning );
                return false;
            }
            
            // 3. 设置颜色屏信息，显示窗口。
            ColorZoneInfo info = new ColorZoneInfo();
            // Location is (start column, start row), so X is the column. It is relative to the
            // screen, not the desktop. The window background is black and only the zone takes the
            // chosen colour.
            info.IsShowZoneEdgeLine = false;
            info.DisplayMode = ( ZoneDisplayType )comboBox_displayMode.SelectedItem;
            info.Location = new Point( ( int )numericUpDown_startColNum.Value , ( int )numericUpDown_startRowNum.Value );
            info.Size = new Size( nWidth , nHeight );
            info.BrightPercent = ( int )numericUpDown_brightScale.Value;
            info.BackColor = GetSelectedColor();                // 颜色，根据单选按钮选择结果决定。                   
            ShowScreenByScreenInfo( true , Color.Black , info );
            return true;
        }
        
        #endregion

        /// <summary>
        /// 点击隐藏按钮是会动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_hide_Click( object sender, EventArgs e )
        {
            // The flag is cleared before the call, so later control edits keep the zone hidden;
            // the buttons swap only on success.
            _isShowColorZoon = false;
            bool bRet = ShowColorZoonWin( _isShowColorZoon );
            if( bRet )
            {
                this.crystalButton_display.Enabled = true;
                this.crystalButton_hide.Enabled = false;
            }
        }

        /// <summary>
        /// 亮度滚动条发生改变时，通过该函数响应
        /// 目的让亮度值随着拖拉的值自动变动
        /// </summary>
        private void hScrollBar_brightScale_Scroll( object sender, ScrollEventArgs e )
        {
            //当完成拖动hscroolbar时，numericUpDown_brightScale的值才会相应改变；
            if( e != null )
            {
                // Only the final position of a drag is copied into the number box. Its
                // ValueChanged then redraws once, not at every step.
                if( e.Type == ScrollEventType.EndScroll )
                {
                    numericUpDown_brightScale.Value = hScrollBar_brightScale.Value;
                }
            }
        }

        private void numericUpDown_displayWidth_Validating( object sender, CancelEventArgs e )
        {
            // Shows a warning for values over 10000; setting Cancel keeps focus in the box until
            // the value is corrected.
            if( numericUpDown_displayWidth.Value > 10000 )
            {
                var msg = Frm_CorrectionConfig.GetLanguageInfo( "WidthOverLimit" );
                CustomMessageBox.ShowCustomMessageBox( this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning );

                e.Cancel = true;
                return;
            }
        }

        private void numericUpDown_displayHeight_Validating( object sender, CancelEventArgs e )
        {
            if( numericUpDown_displayHeight.Value > 10000 )
            {
                var msg = Frm_CorrectionConfig.GetLanguageInfo( "HeightOverLimit" );
                CustomMessageBox.ShowCustomMessageBox( this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning );

                e.Cancel = true;
                return;
            }
        }

        private void ToolStripMenuItem_hideColorZone_Click( object sender, EventArgs e )
        {
            // Reuses the hide button logic; that handler does not read its arguments, so null is
            // passed.
            this.crystalButton_hide_Click( null, null );
        }

        #endregion

        /// <summary>
        /// Reads the average coefficients of the chosen rectangle from hardware. An out-of-range
        /// index or a null screen entry returns silently.
        /// </summary>
        private void crystalButton_getAverCoefs_Click( object sender, EventArgs e )
        {
            //判断屏幕是否为空、
            if( null == _ledDisplayList || _ledDisplayList.Count <= _currentScreenIndex )
            {
                return;
            }

            ILEDDisplayInfo displayInfo = _ledDisplayList[_currentScreenIndex];
            if( null == displayInfo )
            {
                return;
            }

            int start_x = ( int )numericUpDown_startColNum.Value;            //获取UI任意选中框的起始点x坐标
            int start_y = ( int )numericUpDown_startRowNum.Value;            //获取UI任意选中框的起始点y坐标
            int widthRect = ( int )numericUpDown_displayWidth.Value;  //获取UI任意选中框的宽度
            int heightRect = ( int )numericUpDown_displayHeight.Value;   //获取UI任意选中框的高度

            //设置选中矩形框的的位置
            Rectangle rect = new Rectangle( start_x , start_y , widthRect , heightRect );

            //获取屏幕的矩形框
            Size wid = displayInfo.GetScreenSize();
            // The screen rectangle starts at the origin, so the selection must lie within the
            // screen's own pixel grid. On a 256×128 screen, (200,0,100,50) ends at x=300 and is
            // rejected.
            Rectangle recScreen = new Rectangle( new Point() , wid );

            //校验选中矩形框的位置不正确
            if( !recScreen.Contains( rect ) )
            {
                var msg = Frm_CorrectionConfig.GetLanguageInfo( "OutScreenRect" );
                ShowCustomMessageBox( this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning );
                return;
            }
            // The read runs asynchronously and reports to OnGetAverCoefs. Only if the request is
            // accepted does the modal progress form open; it blocks here until the callback closes
            // it.
            CorrectionDataAccessor dataAccessor = new CorrectionDataAccessor( this._serverProxy, this._selectedPortName );
            bool bRet = dataAccessor.GetSelectedRectAverCoefs( displayInfo, rect, OnGetAverCoefs );
            if( bRet )
            {
                string showStr = "";
                // Falls back to the built-in text when the language table has no entry.
                if( !CustomTransform.GetLanguageString( "GettingAverCoefs", _hsLangTable, out showStr ) )
                {
                    showStr = "正在读取平均校正系数，请稍后...";
                }

                ShowProcessForm( showStr, false );
            }
        }
#region 校正
        /// <summary>
        /// Completion callback, possibly on a worker thread, so each UI step marshals itself. The
        /// message joins the title and the result with "----".
        /// </summary>
        private void OnGetAverCoefs( CorrectionAverCoefsCallBackParams coefsParams )
        {
            var msg = Frm_CorrectionConfig.GetLanguageInfo( "GetSpecifiedRectAverCoefs" );
            string result = "";
            MessageBoxIconType type = MessageBoxIconType.Info;
            msg += "----";
            if( coefsParams.ReadRes != ReadConfigRes.Succeed )
            {
                type = MessageBoxIconType.Warning;
                result = Frm_CorrectionConfig.GetLanguageInfo( "GetSpecifiedRectAverCoefsFault" );
            }
            else
            {
                result = Frm_CorrectionConfig.GetLanguageInfo( "GetSpecifiedRectAverCoefsSucceed" );
            }
            msg += result;

            if( coefsParams.ReadRes == ReadConfigRes.Succeed )
            {
                // Labels are changed only on success; on failure they keep their previous values.
                UpdateUIAverCoefs( coefsParams.CoefsData );
            }

            ShowCustomMessageBox( this.ParentForm, msg, "", MessageBoxButtons.OK, type );
            CloseProcessForm();
        }

        private delegate void UpdateUIAverCoefsDele(ushort[] coefsData);
        /// <summary>
        /// Needs at least nine values, stored row by row: indices 0–2 fill A11–A13, 3–5 fill
        /// A21–A23, and 6–8 fill A31–A33.
        /// </summary>
        private void UpdateUIAverCoefs( ushort[] coefsData )
        {
            //如果是从异步线程中调用  换成主线程      不是从异步线程中调用
            if( this.InvokeRequired==false  )
            {

                label_averCoefsA11.Text = coefsData[0].ToString();
                label_averCoefsA12.Text = coefsData[1].ToString();
                label_averCoefsA13.Text = coefsData[2].ToString();
                label_averCoefsA21.Text = coefsData[3].ToString();
                label_averCoefsA22.Text = coefsData[4].ToString();
                label_averCoefsA23.Text = coefsData[5].ToString();
                label_averCoefsA31.Text = coefsData[6].ToString();
                label_averCoefsA32.Text = coefsData[7].ToString();
                label_averCoefsA33.Text = coefsData[8].ToString();
            }
            else
            {
                UpdateUIAverCoefsDele pDele = new UpdateUIAverCoefsDele( UpdateUIAverCoefs );
                this.Invoke( pDele , new object[] { coefsData } );
            }
        }

        private delegate void ShowProcessFormDele(string msg,bool isShowCancelButton);
        /// <summary>
        /// Every call ends with a fresh form, disposing any undisposed earlier one. ShowDialog
        /// blocks until CloseProcessForm runs, and a worker-thread caller is blocked through Invoke
        /// as well.
        /// </summary>
        private void ShowProcessForm( string msg, bool isShowCancelButton )
        {
            if( this.InvokeRequired ==false )
            {
                if( _processForm == null || _processForm.IsDisposed )
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
 
                }
                _processForm = new Form_ProcessingEx();
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.StartPosition = FormStartPosition.CenterScreen;
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele pDele = new ShowProcessFormDele( ShowProcessForm );
                this.Invoke( pDele , new object[] { msg, isShowCancelButton } );
            }

        }

        private delegate void CloseProcessFormDele();
        /// <summary>
        /// Closes and disposes the progress form; a null or already disposed form is left alone, so
        /// extra calls are harmless.
        /// </summary>
        private void CloseProcessForm()
        {
            if( this.InvokeRequired==false )
            {
                if( _processForm != null && !_processForm.IsDisposed )
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele pDele = new CloseProcessFormDele( CloseProcessForm );
                this.Invoke( pDele );
            }
        }
#endregion
    }
}
