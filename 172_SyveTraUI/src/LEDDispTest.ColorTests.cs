/*
 * Drives the colour, grey-scale and grid test patterns shown on the debug display form and mirrors
 * each choice to a remote test data service. Radio buttons and scroll bars record the chosen
 * colour in `_selectColor` and the mode in `_curState`. `redrawStaticBmp` then redraws the form
 * for that mode and sends a matching info object. `timer_test` animates the display: in Pure mode
 * it steps the grey level on each tick, and in Grid mode it moves the grid and can step the grid
 * grey. Many handlers return early while `_bLoadConfigInfo` is set, so loading settings changes
 * the controls without sending anything or showing the form.
 */
using Nova.Control;
using Nova.Lct.Framework.Common.Log;
using SyveTra.UI;
using SyveTra.UI.NovaTestDataService;
using SyveTra.UI.Properties;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.UI
{
    public partial class LEDDispTest : UserControl
    {

        #region  可调颜色
        /// <summary>
        /// Maps the enum value in `_selectColor` to a `System.Drawing.Color` so it can be sent to
        /// the service; any value not listed below falls through to red.
        /// </summary>
        private Color GetSelectColorScale()
        {
            // Red is both the default and the result for `DispColorType.Red`, so an unknown enum
            // value behaves like red.
            Color resultColor = Color.Red;
            if (_selectColor == DispColorType.Red)
            {
                resultColor = Color.Red;
            }
            else if (_selectColor == DispColorType.Green)
            {
                resultColor = Color.Green;
            }
            else if (_selectColor == DispColorType.Blue)
            {
                resultColor = Color.Blue;
            }
            else if (_selectColor == DispColorType.White)
            {
                resultColor = Color.White;
            }
            else if (_selectColor == DispColorType.Yellow)
            {
                resultColor = Color.Yellow;
            }
            else if (_selectColor == DispColorType.Turquoise)
            {
                resultColor = Color.Turquoise;
            }
            else if (_selectColor == DispColorType.Purple)
            {
                resultColor = Color.Purple;
            }

            return resultColor;
        }

        #endregion

        #region 载入差分和老化配置

        /// <summary>
        /// Keeps the auto/manual grey radio buttons consistent with the current mode, since
        /// automatic grey stepping only runs in Pure mode.
        /// </summary>
        private void IsAutoChange()
        {
            // Outside Pure mode a running auto cycle is paused through the pause button's own
            // handler. If auto is not checked, manual is forced on instead.
            if ((_curState != CurStateType.Pure))
            {
                if (radioButton_auto.Checked)
                {
                    // The button text is compared with `StateType[1]`, the text `HandleClinePause`
                    // sets when it starts the timer. Calling the click handler toggles
                    // `timer_test` back off.
                    if (cbtn_cPause.Text == StateType[1])
                    {
                        crystalButton_cPause_Click(null, null);
                    }
                }
                else
                {
                    // The handler is detached while `Checked` is set in code so that
                    // `radioButton_manal_CheckedChanged` does not run for this programmatic
                    // change, then it is reattached.
                    radioButton_manal.CheckedChanged -= new EventHandler(radioButton_manal_CheckedChanged);
                    radioButton_manal.Checked = true;
                    radioButton_manal.CheckedChanged += new EventHandler(radioButton_manal_CheckedChanged);
                }
            }
            else
            {
                // In Pure mode with auto checked, only the button text is set to the running
                // label; `timer_test` itself is not touched here.
                if ((_curState == CurStateType.Pure) && radioButton_auto.Checked)
                {
                    cbtn_cPause.Text = StateType[1];
                }
            }
        }

        #endregion

        #region 窗体位置控制

        private void crystalButton_hide_Click(object sender, EventArgs e)
        {
            HideDebugDisFrm();
        }

        //测试时仍然隐藏窗口，不然动态背景占资源
        private void HideDebugDisFrm()
        {
            // Swaps which of the hide/show buttons is usable, hides the form, and reports the new
            // window state through `SetAsynWindInfo`.
            crystalButton_hide.Enabled = false;
            crystalButton_show.Enabled = true;
            _debugDispFrm.Hide();
            SetAsynWindInfo();
        }

        /// <summary>
        /// Stores the largest usable screen size, caps the position/size numeric boxes to it, and
        /// passes it to the debug form unless that form is missing or disposed.
        /// </summary>
        public void SetScreenThroeyMax(int maxWidth, int maxHeight)
        {
            _screenSize = new Size(maxWidth, maxHeight);
            SetNumericRealMaxmum(_screenSize);
            if (_debugDispFrm != null && _debugDispFrm.IsDisposed == false)
            {
                _debugDispFrm.SetMaxScreenSize(_screenSize);
            }
        }

        #endregion

        #region LEDDisDebugFrm 窗体外观变化触发

        /// <summary>
        /// Runs when the debug form moves, so the numeric boxes follow the form's new position.
        /// </summary>
        private void DebugFrmMoveEvent(object sender, EventArgs e)
        {
            //当移动的时候需要刷新
            RefreshFrmLocationNumericDown();
            // A static grid is redrawn after a move only while the grid animation is not running;
            // the running animation redraws the grid on each tick anyway.
            if (!_isRunGrid && _curState == CurStateType.Grid)
            {
                drawPreciseGrid(false);
                _isRunGrid = false;
            }
        }

        /// <summary>
        /// Copies the debug form's location and size into the four numeric boxes.
        /// </summary>
        private void RefreshFrmLocationNumericDown()
        {
            // Setting `NumericUpDown.Value` outside its Minimum/Maximum throws
            // `ArgumentOutOfRangeException`, for example when the form is dragged beyond the
            // limits set by `SetScreenThroeyMax`.
            try
            {
                this.numericUpDown_fX.Value = this._debugDispFrm.Location.X;
                this.numericUpDown_fY.Value = this._debugDispFrm.Location.Y;
                this.numericUpDown_fWidth.Value = this._debugDispFrm.Width;
                this.numericUpDown_fHeight.Value = this._debugDispFrm.Height;
                this.numericUpDown_fX.Refresh();
                this.numericUpDown_fY.Refresh();
                this.numericUpDown_fWidth.Refresh();
                this.numericUpDown_fHeight.Refresh();
            }
            catch (Exception)
            {
                // On that exception the form is moved and resized back to whatever the boxes hold,
                // so the form cannot stay outside the allowed area. Boxes assigned before the
                // throw already hold the new values.
                _debugDispFrm.Left = (int)numericUpDown_fX.Value;
                _debugDispFrm.Top = (int)numericUpDown_fY.Value;
                _debugDispFrm.Width = (int)numericUpDown_fWidth.Value;
                _debugDispFrm.Height = (int)numericUpDown_fHeight.Value;
            }

        }

        private void DebugFrmVisibleChangeEvent(object sender, System.EventArgs e)
        {
            HandleDebugFrmVisible();
        }

        /// <summary>
        /// Keeps this control in step with the debug form's visibility. Showing the form also
        /// redraws the current colour; hiding it goes through the same path as the hide button.
        /// </summary>
        private void HandleDebugFrmVisible()
        {
            if (_debugDispFrm.Visible)
            {
                ShowDebugDisFrm();
                redrawStaticBmp(_selectColor);
            }
            else
            {
                HideDebugDisFrm();
            }
        }

        #endregion

        #region mix阿页面画10种测试模型函数

        /// <summary>
        /// Draws one step of the mix test. Line patterns call `MultiplyGrid` with exactly one
        /// direction flag set; colour patterns fill the form with that colour at the grid grey
        /// level from `hScrollBar_gGrey`.
        /// </summary>
        private void DisMixTest(int _firstLineStartPos, bool bDynamic)
        {
            // A value of `_mixAgingType` not listed here draws nothing, but it still advances the
            // sequence below.
            switch (_mixAgingType)
            {
                case MixAgingType.HorizontalLine://mix
                    _debugDispFrm.MultiplyGrid(true, false, false, false, _firstLineStartPos);
                    break;
                case MixAgingType.VerticalLine:
                    _debugDispFrm.MultiplyGrid(false, true, false, false, _firstLineStartPos);
                    break;
                case MixAgingType.LeftSlanting:
                    _debugDispFrm.MultiplyGrid(false, false, true, false, _firstLineStartPos);
                    break;
                case MixAgingType.RightSlanting:
                    _debugDispFrm.MultiplyGrid(false, false, false, true, _firstLineStartPos);
                    break;
                case MixAgingType.Red:
                    _debugDispFrm.DispColor = DispColorType.Red;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.Green:
                    _debugDispFrm.DispColor = DispColorType.Green;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.Blue:
                    _debugDispFrm.DispColor = DispColorType.Blue;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.White:
                    _debugDispFrm.DispColor = DispColorType.White;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.Yellow:
                    _debugDispFrm.DispColor = DispColorType.Yellow;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.Turquoise:
                    _debugDispFrm.DispColor = DispColorType.Turquoise;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.Purple:
                    _debugDispFrm.DispColor = DispColorType.Purple;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
            }
            // Each pattern is held for ten calls before the next entry of `_mixTestList` is
            // chosen.
            if (bDynamic)
            {
                //动态下一个
                _timerTick++;
                // Example: with `_timerTick` at 25 and three entries, 25 / 10 = 2 and 2 % 3 = 2,
                // so the third entry is used. The list must not be empty, because its Count is the
                // divisor.
                _mixAgingType = _mixTestList[(_timerTick / 10) % _mixTestList.Count];
            }
        }

        #endregion

        #region aging界面画4种测试模型函数

        /// <summary>
        /// Draws one step of the aging test, which only fills the form with a solid colour at the
        /// grid grey level.
        /// </summary>
        private void DisAgingTest(bool bDynamic)
        {
            switch (_mixAgingType)
            {
                case MixAgingType.Red:
                    _debugDispFrm.DispColor = DispColorType.Red;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.Green:
                    _debugDispFrm.DispColor = DispColorType.Green;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.Blue:
                    _debugDispFrm.DispColor = DispColorType.Blue;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
                case MixAgingType.White:
                    _debugDispFrm.DispColor = DispColorType.White;
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_gGrey.Value);
                    break;
            }

            // Each colour is held for ten calls, then the next one is picked.
            if (bDynamic)
            {
                _timerTick++;
                // Cycles through `MixAgingType` values 4 to 7. For example, `_timerTick` 35 gives
                // 35 / 10 = 3, 3 % 4 = 3, plus 4 = 7. Only the four colour cases above draw
                // anything, so a value outside them shows nothing for that step.
                _mixAgingType = (MixAgingType)((_timerTick / 10) % 4 + 4);
            }

        }

        #endregion

        #region  比色或棋盘时相关按键初始化

        /// <summary>
        /// Enables only the colour radio group that belongs to `_curState` and disables the other
        /// two. Pitch mode changes none of the colour groups.
        /// </summary>
        private void InitColorRadioButton()
        {
            switch (_curState)
            {
                case CurStateType.Pure:
                    EnallePureColorButton(true);
                    EnalleGradualColorButton(false);
                    EnalleGridColorButton(false);
                    break;
                case CurStateType.Gradual:
                    EnalleGradualColorButton(true);
                    EnallePureColorButton(false);
                    EnalleGridColorButton(false);
                    break;
                case CurStateType.Grid:
                    EnalleGridColorButton(true);
                    EnallePureColorButton(false);
                    EnalleGradualColorButton(false);
                    break;
                case CurStateType.Pitch:
                    break;
                default:
                    break;
            }

            // Every mode except Pitch locks the module, scan, colour and background groups, the
            // scan direction buttons and the pitch set button.
            if (_curState != CurStateType.Pitch)
            {
                grp_module.Enabled = false;
                grp_scan.Enabled = false;
                grp_color.Enabled = false;
                this.groupBox_Back.Enabled = false;
                radioButton_LR.Enabled = false;
                radioButton_RL.Enabled = false;
                crystalButton_pset.Enabled = false;
            }
            // Only Grid mode keeps the grid grey/speed group usable.
            if (_curState != CurStateType.Grid)
            {
                //网格的灰度开关可用来调节计数方向
                groubox_gridGreySpeed.Enabled = false;
            }
        }

        /// <summary>
        /// Sets whether the pure colour group is usable. When enabled, it replays the click handler
        /// of the checked colour so the display and service are redrawn for the new mode.
        /// </summary>
        private void EnallePureColorButton(bool bEnable)
        {
            radioButton_pureRed.Enabled = bEnable;
            radioButton_pureGreen.Enabled = bEnable;
            radioButton_pureBlue.Enabled = bEnable;
            radioButton_pureWhite.Enabled = bEnable;
            radioButton_pureCyan.Enabled = bEnable;
            radioButton_pureYellow.Enabled = bEnable;
            radioButton_purePurple.Enabled = bEnable;

            // Every colour click handler checks the matching button in all three groups, so the
            // pure group always records the chosen colour. That is why the pure buttons are tested
            // here and in the two methods below.
            if (bEnable == true)
            {
                if (radioButton_pureRed.Checked == true)
                {
                    radioButton_red_Click(null, null);
                }
                if (radioButton_pureGreen.Checked == true)
                {
                    radioButton_green_Click(null, null);
                }
                if (radioButton_pureBlue.Checked == true)
                {
                    radioButton_blue_Click(null, null);
                }
                if (radioButton_pureWhite.Checked == true)
                {
                    radioButton_white_Click(null, null);
                }
                if (radioButton_pureCyan.Checked == true)
                {
                    radioButton_Turquoise_Click(null, null);
                }
                if (radioButton_pureYellow.Checked == true)
                {
                    radioButton_yellow_Click(null, null);
                }
                if (radioButton_purePurple.Checked == true)
                {
                    radioButton_purple_Click(null, null);
                }

            }

        }

        /// <summary>
        /// Same as the pure group, but for the grey-scale colour buttons. The colour is still found
        /// from the pure buttons, which are kept in sync with these.
        /// </summary>
        private void EnalleGradualColorButton(bool bEnable)
        {
            radioButton_GrayBlue.Enabled = bEnable;
            radioButton_GrayCyan.Enabled = bEnable;
            radioButton_GrayGreen.Enabled = bEnable;
            radioButton_GrayPink.Enabled = bEnable;
            radioButton_GrayRed.Enabled = bEnable;
            radioButton_GrayWhite.Enabled = bEnable;
            radioButton_GrayYellow.Enabled = bEnable;

            // The replay uses the pure buttons because they reflect the last colour click in any
            // group.
            if (bEnable == true)
            {
                if (radioButton_pureRed.Checked == true)
                {
                    radioButton_red_Click(null, null);
                }
                if (radioButton_pureGreen.Checked == true)
                {
                    radioButton_green_Click(null, null);
                }
                if (radioButton_pureBlue.Checked == true)
                {
                    radioButton_blue_Click(null, null);
                }
                if (radioButton_pureWhite.Checked == true)
                {
                    radioButton_white_Click(null, null);
                }
                if (radioButton_pureCyan.Checked == true)
                {
                    radioButton_Turquoise_Click(null, null);
                }
                if (radioButton_pureYellow.Checked == true)
                {
                    radioButton_yellow_Click(null, null);
                }
                if (radioButton_purePurple.Checked == true)
                {
                    radioButton_purple_Click(null, null);
                }

            }

        }

        /// <summary>
        /// Same as the pure group, but for the grid colour buttons, again replaying the colour
        /// recorded in the pure group.
        /// </summary>
        private void EnalleGridColorButton(bool bEnable)
        {
            radioButton_GridBlue.Enabled = bEnable;
            radioButton_GridCyan.Enabled = bEnable;
            radioButton_GridGreen.Enabled = bEnable;
            radioButton_GridPink.Enabled = bEnable;
            radioButton_GridRed.Enabled = bEnable;
            radioButton_GridWhite.Enabled = bEnable;
            radioButton_GridYellow.Enabled = bEnable;

            if (bEnable == true)
            {
                if (radioButton_pureRed.Checked == true)
                {
                    radioButton_red_Click(null, null);
                }
                if (radioButton_pureGreen.Checked == true)
                {
                    radioButton_green_Click(null, null);
                }
                if (radioButton_pureBlue.Checked == true)
                {
                    radioButton_blue_Click(null, null);
                }
                if (radioButton_pureWhite.Checked == true)
                {
                    radioButton_white_Click(null, null);
                }
                if (radioButton_pureCyan.Checked == true)
                {
                    radioButton_Turquoise_Click(null, null);
                }
                if (radioButton_pureYellow.Checked == true)
                {
                    radioButton_yellow_Click(null, null);
                }
                if (radioButton_purePurple.Checked == true)
                {
                    radioButton_purple_Click(null, null);
                }

            }
        }

        #endregion

        #region 颜色设置事件

        /// <summary>
        /// Each colour handler clears any gradient and updates the mode through `SetCurState`. It
        /// then redraws in the new colour, marks the colour in all three groups and resets
        /// `movecount`.
        /// </summary>
        private void radioButton_red_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            SetCurState();

            redrawStaticBmp(DispColorType.Red);

            // Checking the matching button in all three groups keeps them in agreement whichever
            // group was clicked.
            radioButton_pureRed.Checked = true;
            radioButton_GridRed.Checked = true;
            radioButton_GrayRed.Checked = true;
            movecount = 0;
        }

        private void radioButton_green_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            SetCurState();

            redrawStaticBmp(DispColorType.Green);

            radioButton_pureGreen.Checked = true;
            radioButton_GridGreen.Checked = true;
            radioButton_GrayGreen.Checked = true;
            movecount = 0;
        }

        private void radioButton_blue_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            SetCurState();

            redrawStaticBmp(DispColorType.Blue);

            radioButton_pureBlue.Checked = true;
            radioButton_GridBlue.Checked = true;
            radioButton_GrayBlue.Checked = true;
            movecount = 0;
        }

        private void radioButton_white_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            SetCurState();

            redrawStaticBmp(DispColorType.White);

            radioButton_pureWhite.Checked = true;
            radioButton_GridWhite.Checked = true;
            radioButton_GrayWhite.Checked = true;
            movecount = 0;
        }

        private void radioButton_yellow_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            SetCurState();

            redrawStaticBmp(DispColorType.Yellow);

            radioButton_pureYellow.Checked = true;
            radioButton_GridYellow.Checked = true;
            radioButton_GrayYellow.Checked = true;
            movecount = 0;
        }

        private void radioButton_Turquoise_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            SetCurState();

            redrawStaticBmp(DispColorType.Turquoise);

            radioButton_pureCyan.Checked = true;
            radioButton_GridCyan.Checked = true;
            radioButton_GrayCyan.Checked = true;
            movecount = 0;
        }

        private void radioButton_purple_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            SetCurState();

            redrawStaticBmp(DispColorType.Purple);

            radioButton_purePurple.Checked = true;
            // Purple is shown by the buttons named Pink in the grid and grey groups. Turquoise,
            // above, uses the buttons named Cyan.
            radioButton_GridPink.Checked = true;
            radioButton_GrayPink.Checked = true;
            movecount = 0;
        }

        #endregion

        #region 公共函数

        #region 纯色
        /// <summary>
        /// Central redraw for the chosen colour. It always records the colour on the form and in
        /// `_selectColor`, then draws and reports according to `_curState`, and finally shows the
        /// form unless settings are being loaded.
        /// </summary>
        private void redrawStaticBmp(DispColorType dispColor)
        {
            _debugDispFrm.DispColor = dispColor;
            _selectColor = dispColor;
            // In Pitch mode only the colour is stored; nothing is drawn, sent or shown.
            if (_curState == CurStateType.Pitch)
            {
                return;
            }

            if (_curState == CurStateType.Pure)
            {
                TestSolidColorInfo info = new TestSolidColorInfo();
                info.Color = GetSelectColorScale();

                // Manual mode displays and sends the manual scroll bar's grey level.
                if (radioButton_manal.Checked)
                {
                    _debugDispFrm.DisplaySpecificColorScale(hScrollBar_cManal.Value);
                    info.Auto = false;
                    info.GrayScale = hScrollBar_cManal.Value;
                }
                else if (radioButton_auto.Checked)
                {
                    // Auto mode displays the value in the auto grey box but sends
                    // `_autoGreyScale`. The two agree because
                    // `numericUpDown_autoCurGrey_ValueChanged` copies the box into that field.
                    _debugDispFrm.DisplaySpecificColorScale((int)numericUpDown_autoCurGrey.Value);
                    info.Auto = true;
                    info.GrayScale = _autoGreyScale;
                    info.AutoSpeed = hScrollBar_cSpeed.Value;
                }
                else
                {
                    // With neither radio button checked nothing is sent, and the form is not shown
                    // either, because this returns before the end of the method.
                    return;
                }
                SetAsynColorinfo(info);
            }
            else
              if (_curState == CurStateType.Gradual)
            {
                // Gradual mode draws the ramp, then sends the chosen colour with the number of
                // grey levels of the ramp. An unlisted ramp type counts as 32.
                _debugDispFrm.DisplayGradualColor(_curGradualType, (int)numericUpDown_Multiple.Value);
                //让无灰阶固态颜色显示片子的灰度级数
                int gradScale = 32;
                if (_curGradualType == ColorGradualType.Scale32)
                {
                    gradScale = 32;
                }
                else if (_curGradualType == ColorGradualType.Scale64)
                {
                    gradScale = 64;
                }
                else if (_curGradualType == ColorGradualType.Scale128)
                {
                    gradScale = 128;
                }
                else if (_curGradualType == ColorGradualType.Scale256)
                {
                    gradScale = 256;
                }

                SetAsynSolidColorInfo(GetSelectColorScale(), gradScale);
            }
            else
                  if (_curState == CurStateType.Grid)
            {
                // Grid mode applies the grid grey level, redraws the grid, and sends the grid
                // settings.
                _debugDispFrm.SetColorScale(hScrollBar_gGrey.Value);
                drawPreciseGrid(false);
                int multiple = 1;
                if (_gridTestType == GridTestType.HorizontalLine)
                {
                    multiple = 1;
                }
                else if (_gridTestType == GridTestType.VerticalLine)
                {
                    multiple = 2;
                }
                else if (_gridTestType == GridTestType.LeftSlopeLine)
                {
                    multiple = 4;
                }
                else if (_gridTestType == GridTestType.RightSlopeLine)
                {
                    multiple = 8;
                }
                // Passes the current `GridMultipleInfo`. In single-select mode it is simply kept;
                // in multi-select mode it is rebuilt from the four direction flags.
                SetGridMultipleInfo(GridMultipleInfo);

                SetGridColorInfo();
            }

            // While config is loading, the form stays as it is.
            if (!_bLoadConfigInfo)
            {
                ShowDebugDisFrm();
            }
        }

        //发送网格设置信息
        private void SetGridColorInfo()
        {
            // Nothing is sent until `_isBeforLoad` is true, so the state can be set up without
            // contacting the service.
            if (!_isBeforLoad)
            {
                return;
            }
            // All values are read from the controls and the form here, on the UI thread, before
            // the background task runs; the task itself touches only `info`.
            TestGridColorInfo info = new TestGridColorInfo();
            info.LineWidth = _debugDispFrm.GridInf.lineWidth;
            info.LineInterval = _debugDispFrm.GridInf.lineInterval;
            info.BgColor = _debugDispFrm.GridInf.bkColor;
            info.Color = GetSelectColorScale();
            info.IsMultiple = isMultiple;
            info.Multiple = GridMultipleInfo;
            //如果是mix模式，需要发送每个模组页面的颜色
            if (mixTestList != null && mixTestList.Count > 0)
            {
                info.MixtureModColors = mixTestList.ToArray();
            }
            // `Start` reports whether `timer_test` is running, so the service knows if the grid is
            // animating.
            info.GrayScale = hScrollBar_gGrey.Value;
            info.AutoSpeed = hScrollBar_gSpeed.Value;
            info.Start = timer_test.Enabled;
            // The call runs on a thread-pool task and this method does not wait for it. A failure
            // is only logged, and the client is disposed after each call.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    PrintLog.LogInfo("LEDDispTest >> 设置网格 >> " + Newtonsoft.Json.JsonConvert.SerializeObject(info));
                    using (NovaTestDataserviceClient client = new NovaTestDataserviceClient())
                    {
                        client.SetGridColorInfo(info);
                    }
                }
                catch (Exception ex)
                {
                    PrintLog.LogError("SetGridColorInfo >> " + ex.Message);

                }
            });

            // Skipped while loading settings, like the other service updates in this file.
            if (!_bLoadConfigInfo)
            {
                SetAsynWindInfo();
            }
        }


        #endregion

        #region 变灰阶
        /// <summary>
        /// Each grey-scale button clears the gradient, shows a ramp with the given number of steps
        /// and resets `movecount`.
        /// </summary>
        private void crystalButton_32_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            StaticScaleImg(ColorGradualType.Scale32);
            movecount = 0;
        }

        private void crystalButton_64_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            StaticScaleImg(ColorGradualType.Scale64);
            movecount = 0;
        }

        private void crystalButton_128_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            StaticScaleImg(ColorGradualType.Scale128);
            movecount = 0;
        }

        private void crystalButton_256_Click(object sender, EventArgs e)
        {
            _gradientType = GradientType.NoGradient;
            StaticScaleImg(ColorGradualType.Scale256);
            movecount = 0;
        }

        /// <summary>
        /// Switches to Gradual mode, draws the ramp in the current colour, and sends the colour
        /// with the step count.
        /// </summary>
        private void StaticScaleImg(ColorGradualType colorGradualType)
        {
            SetCurState(CurStateType.Gradual);
            _curGradualType = colorGradualType;

            _debugDispFrm.DispColor = _selectColor;
            _debugDispFrm.DisplayGradualColor(colorGradualType, (int)numericUpDown_Multiple.Value);
            //让无灰阶固态颜色显示片子灰度级别
            int gradScale = 32;
            // Example: `Scale128` sends 128. An unlisted type keeps the starting value 32.
            if (_curGradualType == ColorGradualType.Scale32)
            {
                gradScale = 32;
            }
            else if (_curGradualType == ColorGradualType.Scale64)
            {
                gradScale = 64;
            }
            else if (_curGradualType == ColorGradualType.Scale128)
            {
                gradScale = 128;
            }
            else if (_curGradualType == ColorGradualType.Scale256)
            {
                gradScale = 256;
            }

            SetAsynSolidColorInfo(GetSelectColorScale(), gradScale);
            if (!_bLoadConfigInfo)
            {
                ShowDebugDisFrm();
            }
        }

        /// <summary>
        /// Sends the current colour and the step count of `_curGradualType` without redrawing,
        /// using the same mapping as above.
        /// </summary>
        private void SetAsynSolidColorInfo()
        {
            int gradScale = 32;
            if (_curGradualType == ColorGradualType.Scale32)
            {
                gradScale = 32;
            }
            else if (_curGradualType == ColorGradualType.Scale64)
            {
                gradScale = 64;
            }
            else if (_curGradualType == ColorGradualType.Scale128)
            {
                gradScale = 128;
            }
            else if (_curGradualType == ColorGradualType.Scale256)
            {
                gradScale = 256;
            }

            SetAsynSolidColorInfo(GetSelectColorScale(), gradScale);
        }

        /// <summary>
        /// Selects the 256-step ramp, with the same effects as clicking the 256 button.
        /// </summary>
        private void GradeChecked()
        {
            StaticScaleImg(ColorGradualType.Scale256);
        }

        #endregion

        #region 常规任意调灰阶


        /// <summary>
        /// The scroll bar only writes its value to the numeric box; the redraw and send happen in
        /// that box's `ValueChanged` handler.
        /// </summary>
        private void hScrollBar_cManal_Scroll(object sender, ScrollEventArgs e)
        {
            numericUpDown_cManal.Value = this.hScrollBar_cManal.Value;
        }

        /// <summary>
        /// Box and bar are kept equal, so typing a value moves the bar and moving the bar arrives
        /// here.
        /// </summary>
        private void numericUpDown_cManal_ValueChanged(object sender, EventArgs e)
        {
            hScrollBar_cManal.Value = (int)numericUpDown_cManal.Value;
            _debugDispFrm.DispColor = _selectColor;
            _debugDispFrm.DisplaySpecificColorScale(hScrollBar_cManal.Value);

            // The form is redrawn even while loading or in auto mode, but only a user change in
            // manual mode is sent.
            if (_bLoadConfigInfo || !radioButton_manal.Checked)
            {
                return;
            }
            TestSolidColorInfo info = new TestSolidColorInfo();
            info.Color = GetSelectColorScale();
            info.Auto = false;
            info.GrayScale = hScrollBar_cManal.Value;
            info.AutoSpeed = 0;
            SetAsynColorinfo(info);
        }
        /// <summary>
        /// Changes the timer speed at once, then sends the speed with the current auto grey level
        /// unless settings are loading.
        /// </summary>
        private void hScrollBar_cSpeed_Scroll(object sender, ScrollEventArgs e)
        {
            AdjustTimerTestSpeed();
            if (_bLoadConfigInfo)
            {
                return;
            }

            TestSolidColorInfo info = new TestSolidColorInfo();
            info.Color = GetSelectColorScale();
            info.Auto = true;
            info.GrayScale = (int)numericUpDown_autoCurGrey.Value;
            info.AutoSpeed = hScrollBar_cSpeed.Value;
            SetAsynColorinfo(info);
        }

        /// <summary>
        /// `_autoGreyScale` is updated on every change, even when the rest is skipped, because
        /// `ClineRunning` steps from it.
        /// </summary>
        private void numericUpDown_autoCurGrey_ValueChanged(object sender, EventArgs e)
        {
            _autoGreyScale = (int)numericUpDown_autoCurGrey.Value;

            // During loading or in manual mode the value is stored but neither drawn nor sent.
            if (_bLoadConfigInfo || !radioButton_auto.Checked)
            {
                return;
            }
            _debugDispFrm.DisplaySpecificColorScale(_autoGreyScale);
            TestSolidColorInfo info = new TestSolidColorInfo();
            info.Color = GetSelectColorScale();
            info.Auto = true;
            info.GrayScale = (int)numericUpDown_autoCurGrey.Value;
            info.AutoSpeed = hScrollBar_cSpeed.Value;
            SetAsynColorinfo(info);
        }

        /// <summary>
        /// Converts the speed scroll bar of the current mode into the timer interval, where a
        /// higher value means faster. Other modes leave the interval as it is.
        /// </summary>
        private void AdjustTimerTestSpeed()
        {
            switch (_curState)
            {
                case CurStateType.Pure:
                    // Pure example: speed 1 gives (101 − 1) × 100 = 10000 ms per step; speed 100
                    // gives 100 ms. The value must stay below 101, because `Timer.Interval`
                    // rejects zero.
                    timer_test.Interval = (101 - hScrollBar_cSpeed.Value) * 100;
                    label_cspeed.Text = hScrollBar_cSpeed.Value.ToString();
                    break;
                case CurStateType.Grid:
                    // Grid steps are twenty times shorter: speed 1 gives 500 ms and speed 100
                    // gives 5 ms.
                    timer_test.Interval = (101 - hScrollBar_gSpeed.Value) * 5;
                    label_g100.Text = hScrollBar_gSpeed.Value.ToString();
                    break;
            }
        }

        #endregion

        #region 常规变灰
        private void crystalButton_cPause_Click(object sender, EventArgs e)
        {
            HandleClinePause();
        }

        /// <summary>
        /// Starts or stops the shared `timer_test`. Starting always resets grey stepping to
        /// increase and switches to Pure mode.
        /// </summary>
        private void HandleClinePause()
        {
            timer_test.Enabled = !timer_test.Enabled;

            // The button text `StateType[1]` marks the running state, and `IsAutoChange` relies on
            // it.
            if (timer_test.Enabled)
            {
                _bIncreaseClineGrey = true;
                cbtn_cPause.Text = StateType[1];
                _isRunGray = true;
                SetCurState(CurStateType.Pure);
            }
            else
            {
                cbtn_cPause.Text = StateType[0];
                _isRunGray = false;
            }
        }

        /// <summary>
        /// One animation step. It works on the form's current colour and branches on `_curState`,
        /// so the same timer serves both Pure and Grid modes.
        /// </summary>
        private void timer_test_Tick(object sender, EventArgs e)
        {
            //防止编辑状态设置了新的画面
            _debugDispFrm.DispColor = _selectColor;
            // Gradual mode draws nothing on ticks; its ramp is static.
            switch (_curState)
            {
                case CurStateType.Pure:
                    ClineRunning();
                    break;
                case CurStateType.Gradual:
                    //不处理
                    break;
                case CurStateType.Grid:
                    GridRunning();
                    HandleGridGrey();
                    break;
            }
        }

        /// <summary>
        /// When grid grey auto-change is on, moves the grid grey scroll bar one level every fifth
        /// tick, up or down according to `_bIncreaseGridGrey`.
        /// </summary>
        private void HandleGridGrey()
        {
            if (_bAutoChangeGridGrey)
            {
                if (_bIncreaseGridGrey)
                {
                    // The counter grows on every tick and is never reset, so only its remainder
                    // modulo 5 matters.
                    _adjustGridGreySpeed++;
                    if (_adjustGridGreySpeed % 5 == 0)
                    {
                        // Going up, 255 wraps to 0 and is then raised to 1, so the cycle is 1 to
                        // 255 and 0 is skipped.
                        if (hScrollBar_gGrey.Value == 255)
                        {
                            hScrollBar_gGrey.Value = 0;
                        }
                        hScrollBar_gGrey.Value = hScrollBar_gGrey.Value + 1;
                        label_GridGrey.Text = hScrollBar_gGrey.Value.ToString();
                    }
                }
                else
                {
                    _adjustGridGreySpeed++;

                    if (_adjustGridGreySpeed % 5 == 0)
                    {
                        // Going down, 0 wraps to 255 and is then lowered to 254, so 255 is skipped
                        // while descending.
                        if (hScrollBar_gGrey.Value == 0)
                        {
                            hScrollBar_gGrey.Value = 255;
                        }
                        hScrollBar_gGrey.Value = hScrollBar_gGrey.Value - 1;
                        label_GridGrey.Text = hScrollBar_gGrey.Value.ToString();
                    }

                }
            }
        }

        /// <summary>
        /// Pure-mode tick. It blinks the indicator picture, steps `_autoGreyScale` by one with
        /// wrap-around, then displays and sends the new level.
        /// </summary>
        private void ClineRunning()
        {
            Image img = null;
            // The indicator alternates between two images, so it blinks once for every two ticks.
            if (_bShining)
            {
                img = Resources.green1;
            }
            else
            {
                img = Resources.grey1;
            }
            UseNewPixBoxForeImg(pictureBox_cline, img);
            _bShining = !_bShining;

            // The level wraps both ways: 255 + 1 becomes 0 and 0 − 1 becomes 255, so all 256
            // levels are visited.
            if (_bIncreaseClineGrey)
            {
                _autoGreyScale++;
                if (_autoGreyScale > 255)
                {
                    _autoGreyScale = 0;
                }
            }
            else
            {
                _autoGreyScale--;
                if (_autoGreyScale < 0)
                {
                    _autoGreyScale = 255;
                }
            }
            // Setting the box raises `numericUpDown_autoCurGrey_ValueChanged`, which, with auto
            // checked and no loading, sends its own update with `Auto` true before the one sent
            // below.
            numericUpDown_autoCurGrey.Value = _autoGreyScale;
            _debugDispFrm.DisplaySpecificColorScale(_autoGreyScale);

            // Each step is sent as a fixed level with `Auto` false, because the stepping is done
            // here rather than by the receiver.
            TestSolidColorInfo info = new TestSolidColorInfo();
            info.Auto = false;
            info.AutoSpeed = 0;
            info.Color = GetSelectColorScale();
            info.GrayScale = _autoGreyScale;
            SetAsynColorinfo(info);
        }

        #endregion

        #region 棋盘类

        /// <summary>
        /// Selects the horizontal grid. Like the other three direction buttons, it updates the
        /// multi-select flags, sets the direction bit, starts the timer and draws the grid.
        /// </summary>
        private void crystalButton_horizonal_Click(object sender, EventArgs e)
        {
            // In multi-select mode the flag toggles only when another direction is already on. If
            // no direction is on, this one is switched on. If this one is the only direction on,
            // it stays on, so at least one direction always remains.
            if (checkBox_multiSelect.Checked)
            {
                //先判断是否已经有一个本身描述的选中状态，若有则改变本身描述的状态，模式不变；若没有则将状态改成本身状态（否则选中状态无法黑掉）
                if (_bVerticalGridEnable || _bLeftSlopeGridEnable || _bRightSlopeGridEnable)//只要有一个描述的状态为true，则证明已经有多模式下被选中了
                {
                    _bHorizontalGridEnable = !_bHorizontalGridEnable;
                }
                else
                {
                    if (!_bHorizontalGridEnable && !_bVerticalGridEnable && !_bLeftSlopeGridEnable && !_bRightSlopeGridEnable)
                    {
                        _bHorizontalGridEnable = true;
                    }
                }
            }
            // The order matters: the mode is updated first, the bit mask is rebuilt from the
            // flags, and only then does drawing use it.
            SetCurState();
            isMultiple = true;
            this.SetGridMultipleInfo(1);
            timer_test.Enabled = true;
            
            DrawGridPic(GridTestType.HorizontalLine);
        }

        private void crystalButton_vertical_Click(object sender, EventArgs e)
        {
            if (checkBox_multiSelect.Checked)
            {
                if (_bHorizontalGridEnable || _bLeftSlopeGridEnable || _bRightSlopeGridEnable)
                {
                    _bVerticalGridEnable = !_bVerticalGridEnable;
                }
                else
                {
                    if (!_bHorizontalGridEnable && !_bVerticalGridEnable && !_bLeftSlopeGridEnable && !_bRightSlopeGridEnable)
                    {
                        _bVerticalGridEnable = true;
                    }
                }
            }
            SetCurState();
            isMultiple = true;
            this.SetGridMultipleInfo(2);
            timer_test.Enabled = true;
            DrawGridPic(GridTestType.VerticalLine);
        }

        private void crystalButton_leftSlating_Click(object sender, EventArgs e)
        {
            if (checkBox_multiSelect.Checked)
            {
                if (_bHorizontalGridEnable || _bVerticalGridEnable || _bRightSlopeGridEnable)
                {
                    _bLeftSlopeGridEnable = !_bLeftSlopeGridEnable;
                }
                else
                {
                    if (!_bHorizontalGridEnable && !_bVerticalGridEnable && !_bLeftSlopeGridEnable && !_bRightSlopeGridEnable)
                    {
                        _bLeftSlopeGridEnable = true;
                    }
                }
            }
            SetCurState();
            isMultiple = true;
            this.SetGridMultipleInfo(4);
            timer_test.Enabled = true;
            DrawGridPic(GridTestType.LeftSlopeLine);
        }

        private void crystalButton_rightSlating_Click(object sender, EventArgs e)
        {
            if (checkBox_multiSelect.Checked)
            {
                if (_bHorizontalGridEnable || _bVerticalGridEnable || _bLeftSlopeGridEnable)
                {
                    _bRightSlopeGridEnable = !_bRightSlopeGridEnable;
                }
                else
                {
                    if (!_bHorizontalGridEnable && !_bVerticalGridEnable && !_bLeftSlopeGridEnable && !_bRightSlopeGridEnable)
                    {
                        _bRightSlopeGridEnable = true;
                    }
                }
            }
            SetCurState();
            isMultiple = true;
            this.SetGridMultipleInfo(8);
            timer_test.Enabled = true;
            
            DrawGridPic(GridTestType.RightSlopeLine);
        }

        #endregion

        #region 网格属性设置

        /// <summary>
        /// Builds the grid direction bit mask: 1 horizontal, 2 vertical, 4 left slope, 8 right
        /// slope. In multi-select mode it comes from the four flags; otherwise it is exactly the
        /// bit passed in.
        /// </summary>
        private void SetGridMultipleInfo(int multiple)
        {
            if (checkBox_multiSelect.Checked)//multiSelect
            {
                // Each clearing mask keeps the other three of the low four bits; for example, 14
                // is binary 1110. With horizontal and left slope on, the result is 1 | 4 = 5.
                if (this._bHorizontalGridEnable) GridMultipleInfo |= 1; else GridMultipleInfo &= 14;//GridTestType.HorizontalLine
                if (this._bVerticalGridEnable) GridMultipleInfo |= 2; else GridMultipleInfo &= 13;//GridTestType.VerticalLine
                if (this._bLeftSlopeGridEnable) GridMultipleInfo |= 4; else GridMultipleInfo &= 11;//GridTestType.LeftSlopeLine
                if (this._bRightSlopeGridEnable) GridMultipleInfo |= 8; else GridMultipleInfo &= 7;//GridTestType.RightSlopeLine
            }
            else
            {
                // Without multi-select, only the clicked direction's bit is kept, replacing any
                // earlier combination.
                GridMultipleInfo = multiple;
            }
        }
        #endregion

        #endregion
    }
}
