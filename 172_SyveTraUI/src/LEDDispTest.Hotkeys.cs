/*
 * Turns keyboard input, registered global hotkeys and control events into changes on a separate
 * test display form and its matching UI controls. It also mirrors the display state to an external
 * test data service. Response and WndProc are the entry points. Most paths first call
 * stopAutoSwitch so a manual action ends automatic grey stepping, then adjust numeric controls
 * whose ValueChanged handlers move, resize or redraw _debugDispFrm. Page Up/Down step
 * _functionTest through the test pattern sequence, switching tab, colour radios and pattern
 * together. Window, solid-colour and gradient info go to the service on background tasks gated by
 * _isBeforLoad, and solid-colour sends carry a sequence number so stale requests are dropped.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using Log = Nova.Lct.Framework.Common.Log;
using Nova.Resource.Language;
using Newtonsoft.Json;

namespace SyveTra.UI
{
    public partial class LEDDispTest : UserControl
    {
        #region 公共方法
        /// <summary>
        /// Reapplies translated text from langFile: control captions through UpdateLanguage, the
        /// display form's own text, then the run/pause captions, the ten test combo entries and the
        /// shortcut hint. Resource keys are looked up in lower case, so each key name is lowercased
        /// before both Contains and the indexer.
        /// </summary>
        public void ReloadLanguage(string langFile)
        {
            // Stored so that later calls, such as the display form reload below, use the same
            // file.
            _langFileName = langFile;
            MultiLanguageUtils.UpdateLanguage(langFile, "LEDDispTest", this);
            _debugDispFrm.ReloadLanguage(_langFileName);
            Hashtable result;
            MultiLanguageUtils.ReadLanguageResource(langFile, "LEDDispTestInfo", out result);
            // StateType[0] holds the run caption and StateType[1] the pause caption. Each is
            // replaced only when its key exists, so a missing key leaves the previous text in
            // place.
            if ((result != null) && result.Contains("Run".ToLower()))
            {
                StateType[0] = (string)result["Run".ToLower()];
            }
            if ((result != null) && result.Contains("Pause".ToLower()))
            {
                StateType[1] = (string)result["Pause".ToLower()];
            }
            // The button shows the action it will perform: while the grid test runs it offers
            // pause, otherwise run. The grey page button below follows the same rule with
            // _isRunGray.
            if (_isRunGrid)
            {
                crystalButton_gPause.Text = StateType[1];
            }
            else
            {
                crystalButton_gPause.Text = StateType[0];
            }
            if (_isRunGray)
            {
                cbtn_cPause.Text = StateType[1];
            }
            else
            {
                cbtn_cPause.Text = StateType[0];
            }

            // Recentres the help labels horizontally on the help tab after their text changed,
            // keeping Top. For example, a tab 600 wide and a label 200 wide gives X = (600 - 200)
            // / 2 = 200.
            label_HelpInfo1.Location = new Point((tabPage_help.Width - label_HelpInfo1.Width)/2,
                label_HelpInfo1.Top);
            label_HelpDetailInfo.Location = new Point((tabPage_help.Width - label_HelpDetailInfo.Width)/2,
                label_HelpDetailInfo.Top);
            label_phone.Location = new Point((tabPage_help.Width - label_phone.Width)/2,
                label_phone.Top);

            // The list is rebuilt with ten entries in a fixed order, ComboItem0 to ComboItem9,
            // each falling back to a built-in Chinese default. Item indices therefore stay the
            // same whatever the language file holds.
            cmb_test.Items.Clear();
            if ((result != null) && result.Contains("ComboItem0".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem0".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("正常显示");
            }

            if ((result != null) && result.Contains("ComboItem1".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem1".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("控制器第一测试点");
            }
            if ((result != null) && result.Contains("ComboItem2".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem2".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("控制器第二测试点");
            }
            if ((result != null) && result.Contains("ComboItem3".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem3".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("控制器第三测试点");
            }

            if ((result != null) && result.Contains("ComboItem4".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem4".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("分配器第一测试点");
            }
            if ((result != null) && result.Contains("ComboItem5".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem5".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("分配器第二测试点");
            }
            if ((result != null) && result.Contains("ComboItem6".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem6".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("分配器第三测试点");
            }

            if ((result != null) && result.Contains("ComboItem7".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem7".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("扫描板第一测试点");
            }
            if ((result != null) && result.Contains("ComboItem8".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem8".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("扫描板第二测试点");
            }
            if ((result != null) && result.Contains("ComboItem9".ToLower()))
            {
                cmb_test.Items.Add((string)result["ComboItem9".ToLower()]);
            }
            else
            {
                cmb_test.Items.Add("扫描板第三测试点");
            }

            // result is reused for a second table; the shortcut hint text is taken from the
            // display form's section.
            MultiLanguageUtils.ReadLanguageResource(langFile, "DebugDispForm", out result);
            if ((result != null) && result.Contains("label_shortKeyInfo".ToLower()))
            {
                label_info.Text = (string)result["label_shortKeyInfo".ToLower()];
            }
        }

        /// <summary>
        /// Central key handler. Branch order matters: Shift, Control and Alt combinations are
        /// tested before the bare arrow keys, so Shift+Up reaches only the height branch and never
        /// the plain Up branch. Shift+F and Shift+H are tested last, and no earlier branch matches
        /// those keys.
        /// </summary>
        public void Response(Object sender, KeyEventArgs e)
        {
            // Shift with an arrow resizes the display window by one unit through the height and
            // width controls.
            if (e.Shift && (e.KeyCode == Keys.Up))
            {
                stopAutoSwitch();
                ResponseShiftUp();
            }
            else if (e.Shift && (e.KeyCode == Keys.Down))
            {
                stopAutoSwitch();
                ResponseShiftDown();
            }
            else if (e.Shift && (e.KeyCode == Keys.Left))
            {
                stopAutoSwitch();
                ResponseShiftLeft();
            }
            else if (e.Shift && (e.KeyCode == Keys.Right))
            {
                stopAutoSwitch();
                ResponseShiftRight();
            }
            else if (e.Control && (e.KeyCode == Keys.Up))
            {
                // Control with an arrow moves the display window by one unit through the X and Y
                // controls.
                stopAutoSwitch();
                ResponseCtrlUp();
            }
            else if (e.Control && (e.KeyCode == Keys.Down))
            {
                stopAutoSwitch();
                ResponseCtrlDown();
            }
            else if (e.Control && (e.KeyCode == Keys.Left))
            {
                stopAutoSwitch();
                ResponseCtrlLeft();
            }
            else if (e.Control && (e.KeyCode == Keys.Right))
            {
                stopAutoSwitch();
                ResponseCtrlRight();
            }
            else if (e.Alt && (e.KeyCode == Keys.Up))
            {
                // Alt with an arrow nudges the mouse cursor by one pixel, but only while the
                // display window is visible and focused. These branches leave automatic switching
                // running.
                if (!initEn())
                    return;
                ResponseAltUp();
            }
            else if (e.Alt && (e.KeyCode == Keys.Down))
            {
                if (!initEn())
                    return;
                ResponseAltDown();
            }
            else if (e.Alt && (e.KeyCode == Keys.Left))
            {
                if (!initEn())
                    return;
                ResponseAltLeft();
            }
            else if (e.Alt && (e.KeyCode == Keys.Right))
            {
                if (!initEn())
                    return;
                ResponseAltRight();
            }

                // System
            else if (e.KeyCode == Keys.Up)
            {
                // Bare arrows step the current level: Up and Right both call ResponseUp, while
                // Down and Left both call ResponseDown.
                stopAutoSwitch();
                ResponseUp();
            }
            else if (e.KeyCode == Keys.Down)
            {
                stopAutoSwitch();
                ResponseDown();
            }
            else if (e.KeyCode == Keys.Left)
            {
                stopAutoSwitch();
                ResponseDown();
            }
            else if (e.KeyCode == Keys.Right)
            {
                stopAutoSwitch();
                ResponseUp();
            }
            else if (e.KeyCode == Keys.Prior)
            {
                // Page Up and Page Down walk the full test sequence, changing tab, colour and
                // pattern together.
                stopAutoSwitch();
                ResponsePageUp();
            }
            else if (e.KeyCode == Keys.Next)
            {
                stopAutoSwitch();
                ResponsePageDown();
            }
            else if (e.KeyCode == Keys.Insert)
            {
                // Insert and Delete start automatic grey stepping upward or downward, so they do
                // not call stopAutoSwitch.
                ResponseInsert();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                ResponseDelete();
            }
            else if (e.KeyCode == Keys.Home)
            {
                // Home and End toggle hint labels on the display window and persist the new
                // visibility at once. The flag is read back from the form after the toggle, so the
                // stored value matches what is shown.
                stopAutoSwitch();
                ResponseHome();
                _configInf.IsShowShortKeyInfoInDispForm = _debugDispFrm.IsShortKeyLabelVisible();
                _configDataAccessor.SaveInfo(_configInf);
            }
            else if (e.KeyCode == Keys.End)
            {
                stopAutoSwitch();
                ResponseEnd();
                _configInf.IsShowMouseInfoInDispForm = _debugDispFrm.IsMouseLabelVisible();
                _configDataAccessor.SaveInfo(_configInf);
            }
                // Shortcut
            else if (e.Shift && (e.KeyCode == Keys.F))
            {
                ResponseShiftF();
            }
            else if (e.Shift && (e.KeyCode == Keys.H))
            {
                ResponseShiftH();
            }
        }

        /// <summary>
        /// Returns true only when the display form exists, is visible and has focus; it gates the
        /// Alt cursor nudges.
        /// </summary>
        private bool initEn()
        {
            bool result = false;
            if (_debugDispFrm != null)
            {
                if (_debugDispFrm.Visible)
                {
                    if (_debugDispFrm.Focused)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Ends any automatic stepping. It clears the grid grey auto flag, and if pure-colour auto
        /// mode is checked with its timer running, it checks manual mode instead.
        /// </summary>
        private void stopAutoSwitch()
        {
            _bAutoChangeGridGrey = false;
            if (radioButton_auto.Checked && timer_test.Enabled)
            {
                radioButton_manal.Checked = true;
            }
        }

        /// <summary>
        /// Registers Shift+H and Shift+F as system-wide hotkeys on this control's window handle; 4
        /// is the Win32 Shift modifier flag. The ids come from HotKeyType and must match those
        /// passed to UnRegisterShorcut and read back in ProcessHotkey.
        /// </summary>
        public void RegisterShorcut()
        {
            RegisterHotKey(this.Handle, (int)HotKeyType.ShiftH, 4u, Keys.H);
            RegisterHotKey(this.Handle, (int)HotKeyType.ShiftF, 4u, Keys.F);
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            int value = m.Msg;

            // WM_HOTKEY arrives for the registered shortcuts even when another window has focus.
            // The message is still passed to the base handler afterwards.
            if (value == WM_HOTKEY)
            {
                stopAutoSwitch();
                ProcessHotkey(m);
            }

            base.WndProc(ref m);
        }
        public void UnRegisterShorcut()
        {
            UnregisterHotKey(this.Handle, (int)HotKeyType.ShiftH);
            UnregisterHotKey(this.Handle, (int)HotKeyType.ShiftF);
        }

        /// <summary>
        /// Stops the test timer, then hides and closes the display form.
        /// </summary>
        public void Destroy()
        {
            timer_test.Enabled = false;
            _debugDispFrm.Hide();
            _debugDispFrm.Close();
        }
        #endregion
        #region 内部消息响应实现
        private void ProcessHotkey(System.Windows.Forms.Message m)
        {
            // For WM_HOTKEY, WParam carries the id given to RegisterHotKey; ids other than the two
            // handled here are ignored.
            switch ((HotKeyType)(int)m.WParam)
            {
                case HotKeyType.ShiftH:
                    ResponseShiftH();
                    break;
                case HotKeyType.ShiftF:
                    ResponseShiftF();
                    break;
            }
        }
        /// <summary>
        /// Toggles the display window between shown and hidden.
        /// </summary>
        private void ResponseShiftH()
        {
            if (_debugDispFrm.Visible)
            {
                HideDebugDisFrm();
            }
            else
            {
                ShowDebugDisFrm();
            }
        }
        /// <summary>
        /// Steps the active test one level down. In Gradual state it moves to the next gradient
        /// type, wrapping to Scale256 when it reaches the ScaleCount sentinel. In Pure manual mode
        /// and in Grid state it lowers the grey value with wraparound.
        /// </summary>
        private void ResponseDown()
        {
            if (_curState == CurStateType.Gradual)
            {
                _curGradualType++;
                if (_curGradualType == ColorGradualType.ScaleCount)
                {
                    _curGradualType = ColorGradualType.Scale256;
                }
                StaticScaleImg(_curGradualType);
            }
            else if ((_curState == CurStateType.Pure)
                && radioButton_manal.Checked)
            {
                // Wraparound: at 0 the value is set to 255 and then decremented, so the next value
                // shown is 254.
                if (numericUpDown_cManal.Value == 0)
                {
                    numericUpDown_cManal.Value = 255;
                }
                numericUpDown_cManal.Value--;
            }
            else if (_curState == CurStateType.Grid)
            {
                if (hScrollBar_gGrey.Value == 0)
                {
                    hScrollBar_gGrey.Value = 255;
                }
                hScrollBar_gGrey.Value--;
                // The label is updated here because changing a scroll bar's Value in code does not
                // raise its Scroll event.
                label_GridGrey.Text = hScrollBar_gGrey.Value.ToString();
            }
        }
        /// <summary>
        /// Mirror of ResponseDown. In Gradual state it moves to the previous gradient type,
        /// wrapping to Scale32 when it reaches Unknown.
        /// </summary>
        private void ResponseUp()
        {
            if (_curState == CurStateType.Gradual)
            {
                _curGradualType--;
                if (_curGradualType == ColorGradualType.Unknown)
                {
                    _curGradualType = ColorGradualType.Scale32;
                }
                StaticScaleImg(_curGradualType);
            }
            else if ((_curState == CurStateType.Pure)
                && radioButton_manal.Checked)
            {
                // At 255 the value is set to 0 and then incremented, so the next value shown is 1.
                if (numericUpDown_cManal.Value == 255)
                {
                    numericUpDown_cManal.Value = 0;
                }
                numericUpDown_cManal.Value++;
            }
            else if (_curState == CurStateType.Grid)
            {
                if (hScrollBar_gGrey.Value == 255)
                {
                    hScrollBar_gGrey.Value = 0;
                }
                hScrollBar_gGrey.Value++;
                label_GridGrey.Text = hScrollBar_gGrey.Value.ToString();
            }
        }
        /// <summary>
        /// NumericUpDown throws when Value would leave Minimum..Maximum, so the catch clamps to the
        /// limit instead; a height already at Minimum stays there. The ValueChanged handler then
        /// resizes the display window, so Shift+Up shrinks the height.
        /// </summary>
        private void ResponseShiftUp()
        {
            try
            {
                numericUpDown_fHeight.Value--;
            }
            catch
            {
                numericUpDown_fHeight.Value = numericUpDown_fHeight.Minimum;
            }
        }
        /// <summary>
        /// Same clamping pattern, growing the height up to Maximum. The Left and Right variants
        /// below do the same for width.
        /// </summary>
        private void ResponseShiftDown()
        {
            try
            {
                numericUpDown_fHeight.Value++;
            }
            catch
            {
                numericUpDown_fHeight.Value = numericUpDown_fHeight.Maximum;
            }
        }
        private void ResponseShiftLeft()
        {
            try
            {
                numericUpDown_fWidth.Value--;
            }
            catch
            {
                numericUpDown_fWidth.Value = numericUpDown_fWidth.Minimum;
            }
        }
        private void ResponseShiftRight()
        {
            try
            {
                numericUpDown_fWidth.Value++;
            }
            catch
            {
                numericUpDown_fWidth.Value = numericUpDown_fWidth.Maximum;
            }
        }
        /// <summary>
        /// MousePosition is in screen coordinates, where Y grows downward, so Up subtracts one.
        /// </summary>
        private void ResponseAltUp()
        {
            Point lCursor = System.Windows.Forms.Control.MousePosition;
            SetCursorPos(lCursor.X, lCursor.Y - 1);

        }
        private void ResponseAltDown()
        {
            Point lCursor = System.Windows.Forms.Control.MousePosition;
            SetCursorPos(lCursor.X, lCursor.Y + 1);
        }
        private void ResponseAltLeft()
        {
            Point lCursor = System.Windows.Forms.Control.MousePosition;
            SetCursorPos(lCursor.X - 1, lCursor.Y);
        }
        private void ResponseAltRight()
        {
            Point lCursor = System.Windows.Forms.Control.MousePosition;
            SetCursorPos(lCursor.X + 1, lCursor.Y);
        }
        /// <summary>
        /// Moves the display window up one unit through the Y control. The catch keeps the value at
        /// the limit when a step would leave the range.
        /// </summary>
        private void ResponseCtrlUp()
        {
            try
            {
                numericUpDown_fY.Value--;
            }
            catch
            {
                numericUpDown_fY.Value = numericUpDown_fY.Minimum;
            }
        }
        private void ResponseCtrlDown()
        {
            try
            {
                numericUpDown_fY.Value++;
            }
            catch
            {
                numericUpDown_fY.Value = numericUpDown_fY.Maximum;
            }
        }
        /// <summary>
        /// Same pattern for X: Left moves the window one unit left and Right one unit right.
        /// </summary>
        private void ResponseCtrlLeft()
        {
            try
            {
                numericUpDown_fX.Value--;
            }
            catch
            {
                numericUpDown_fX.Value = numericUpDown_fX.Minimum;
            }
        }
        private void ResponseCtrlRight()
        {
            try
            {
                numericUpDown_fX.Value++;
            }
            catch
            {
                numericUpDown_fX.Value = numericUpDown_fX.Maximum;
            }
        }
        /// <summary>
        /// Steps back through FunctionTestType. A value of -1 or -2 after the decrement wraps to
        /// Buff; for example, 0 steps to -1 and is replaced by Buff.
        /// </summary>
        private void ResponsePageUp()
        {
            _functionTest--;
            if ((_functionTest == -1)
                || (_functionTest == -2))
            {
                _functionTest = (int)FunctionTestType.Buff;
            }
            ReponsePageUpDown((FunctionTestType)_functionTest);

        }
        /// <summary>
        /// Steps forward, and one past Buff wraps to PureRed. Buff itself is handed to
        /// ReponsePageUpDown, which has no case naming it and falls to default.
        /// </summary>
        private void ResponsePageDown()
        {
            _functionTest++;
            if (_functionTest == (int)FunctionTestType.Buff + 1)
            {
                _functionTest = (int)FunctionTestType.PureRed;
            }
            ReponsePageUpDown((FunctionTestType)_functionTest);
        }
        /// <summary>
        /// Pure state sets the step direction to increasing and checks auto mode if its timer is
        /// idle. Grid state enables automatic grid grey change, increasing. Gradual state does
        /// nothing.
        /// </summary>
        private void ResponseInsert()
        {
            switch (_curState)
            {
                case CurStateType.Pure:
                    _bIncreaseClineGrey = true;
                    if (!timer_test.Enabled)
                    {
                        radioButton_auto.Checked = true;
                    }
                    break;
                case CurStateType.Gradual:
                    break;
                case CurStateType.Grid:
                    _bAutoChangeGridGrey = true;
                    _bIncreaseGridGrey = true;
                    break;
            }
        }
        /// <summary>
        /// Same as ResponseInsert but with a decreasing direction.
        /// </summary>
        private void ResponseDelete()
        {
            switch (_curState)
            {
                case CurStateType.Pure:
                    _bIncreaseClineGrey = false;
                    if (!timer_test.Enabled)
                    {
                        radioButton_auto.Checked = true;
                    }
                    break;
                case CurStateType.Gradual:
                    break;
                case CurStateType.Grid:
                    _bAutoChangeGridGrey = true;
                    _bIncreaseGridGrey = false;
                    break;
            }
        }
        /// <summary>
        /// Toggles full screen for the display window. Entering saves the current bounds in
        /// _orgRectangle, fills _screenSize from the origin, and widens the position and size
        /// control ranges to that size. Leaving restores the saved bounds, and both paths refresh
        /// the numeric controls afterwards.
        /// </summary>
        private void ResponseShiftF()
        {
            if (!_debugDispFrm.ISFullScreenState)
            {
                // Saved before any change so the restore branch can return to exactly these
                // bounds; the ISFullScreenState check keeps a second entry from overwriting them.
                _orgRectangle = new Rectangle(_debugDispFrm.Left, _debugDispFrm.Top, _debugDispFrm.Width,
                    _debugDispFrm.Height);
                _debugDispFrm.Location = new Point(0, 0);
                _debugDispFrm.Width = _screenSize.Width;
                _debugDispFrm.Height = _screenSize.Height;
                _debugDispFrm.ISFullScreenState = true;
                Size maxSize = new Size(_debugDispFrm.Width, _debugDispFrm.Height);
                SetNumericRealMaxmum(maxSize);
                _debugDispFrm.Width = maxSize.Width;
                _debugDispFrm.Height = maxSize.Height;
            }
            else
            {
                _debugDispFrm.Left = _orgRectangle.X;
                _debugDispFrm.Top = _orgRectangle.Y;
                _debugDispFrm.Width = _orgRectangle.Width;
                _debugDispFrm.Height = _orgRectangle.Height;
                // The restore branch leaves the widened control ranges from full screen as they
                // are.
                _debugDispFrm.ISFullScreenState = false;
            }
            Refresh();
            RefreshFrmLocationNumericDown();
        }

        /// <summary>
        /// Sets the position ranges to plus or minus (size - 1) and the size maxima to the size
        /// itself. For a 1920x1080 area, X runs from -1919 to 1919 and Y from -1079 to 1079; width
        /// may reach 1920 and height 1080.
        /// </summary>
        private void SetNumericRealMaxmum(Size maxSize)
        {
            // Location
            hScrollBar_fX.Maximum = maxSize.Width - 1;
            // Scroll bars and numeric controls get the same limits, so the two-way sync between
            // them stays in range.
            numericUpDown_fX.Maximum = maxSize.Width - 1;
            hScrollBar_fX.Minimum = 1 - maxSize.Width;
            numericUpDown_fX.Minimum = 1 - maxSize.Width;
            hScrollBar_fY.Maximum = maxSize.Height - 1;
            numericUpDown_fY.Maximum = maxSize.Height - 1;
            hScrollBar_fY.Minimum = 1 - maxSize.Height;
            numericUpDown_fY.Minimum = 1 - maxSize.Height;
            // Size
            numericUpDown_fWidth.Maximum = maxSize.Width;
            hScrollBar_fWidth.Maximum = maxSize.Width;
            hScrollBar_fHeight.Maximum = maxSize.Height;
            numericUpDown_fHeight.Maximum = maxSize.Height;
            RefreshFrmLocationNumericDown();

        }

        private void ResponseHome()
        {
            _debugDispFrm.ShortKeyLableVisibleSwitchover();
        }
        private void ResponseEnd()
        {
            _debugDispFrm.MouseLableVisibleSwitchover();
        }

        /// <summary>
        /// Colour radios are set first so _selectColor matches before the pattern is drawn. The
        /// value then picks the test family: pure colour, 256-level gradient, or one of four line
        /// grids. Unknown and unlisted values do nothing.
        /// </summary>
        private void ReponsePageUpDown(FunctionTestType functionTest)
        {
            AdjustColorRadio(functionTest);
            switch (functionTest)
            {
                case FunctionTestType.Unknown:
                    break;
                case FunctionTestType.PureRed:
                case FunctionTestType.PureGreen:
                case FunctionTestType.PureBlue:
                case FunctionTestType.PureWrite:
                    PageRespPureColor();
                    break;
                case FunctionTestType.Red256:
                case FunctionTestType.Green256:
                case FunctionTestType.Blue256:
                case FunctionTestType.Write256:
                    PageRespScale256();
                    break;
                case FunctionTestType.RedHorizonalLine:
                case FunctionTestType.GreenHorizonalLine:
                case FunctionTestType.BlueHorizonalLine:
                case FunctionTestType.WriteHorizonalLine:
                    PageRespGrid(GridTestType.HorizontalLine);
                    break;
                case FunctionTestType.RedVerticalLine:
                case FunctionTestType.GreenVerticalLine:
                case FunctionTestType.BlueVerticalLine:
                case FunctionTestType.WriteVerticalLine:
                    PageRespGrid(GridTestType.VerticalLine);
                    break;
                case FunctionTestType.RedLeftSlopeLine:
                case FunctionTestType.GreenLeftSlopeLine:
                case FunctionTestType.BlueLeftSlopeLine:
                case FunctionTestType.WriteLeftSlopeLine:
                    PageRespGrid(GridTestType.LeftSlopeLine);
                    break;
                case FunctionTestType.RedRightSlopeLine:
                case FunctionTestType.GreenRightSlopeLine:
                case FunctionTestType.BlueRightSlopeLine:
                case FunctionTestType.WriteRightSlopeLine:
                    PageRespGrid(GridTestType.RightSlopeLine);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Each colour group checks the matching radio on the pure, gray and grid pages and sets
        /// _selectColor. Unknown and unlisted values leave everything unchanged.
        /// </summary>
        private void AdjustColorRadio(FunctionTestType function)
        {
            switch (function)
            {
                case FunctionTestType.Unknown:
                    break;
                case FunctionTestType.PureRed:
                case FunctionTestType.Red256:
                case FunctionTestType.RedHorizonalLine:
                case FunctionTestType.RedVerticalLine:
                case FunctionTestType.RedLeftSlopeLine:
                case FunctionTestType.RedRightSlopeLine:
                    radioButton_pureRed.Checked = true;
                    radioButton_GridRed.Checked = true;
                    radioButton_GrayRed.Checked = true;
                    _selectColor = DispColorType.Red;
                    break;
                case FunctionTestType.PureGreen:
                case FunctionTestType.Green256:
                case FunctionTestType.GreenHorizonalLine:
                case FunctionTestType.GreenVerticalLine:
                case FunctionTestType.GreenLeftSlopeLine:
                case FunctionTestType.GreenRightSlopeLine:
                    radioButton_pureGreen.Checked = true;
                    radioButton_GrayGreen.Checked = true;
                    radioButton_GridGreen.Checked = true;
                    _selectColor = DispColorType.Green;
                    break;
                case FunctionTestType.PureBlue:
                case FunctionTestType.Blue256:
                case FunctionTestType.BlueHorizonalLine:
                case FunctionTestType.BlueVerticalLine:
                case FunctionTestType.BlueLeftSlopeLine:
                case FunctionTestType.BlueRightSlopeLine:
                    radioButton_pureBlue.Checked = true;
                    radioButton_GrayBlue.Checked = true;
                    radioButton_GridBlue.Checked = true;
                    _selectColor = DispColorType.Blue;
                    break;
                case FunctionTestType.PureWrite:
                case FunctionTestType.Write256:
                case FunctionTestType.WriteHorizonalLine:
                case FunctionTestType.WriteVerticalLine:
                case FunctionTestType.WriteLeftSlopeLine:
                case FunctionTestType.WriteRightSlopeLine:
                    radioButton_pureWhite.Checked = true;
                    radioButton_GrayWhite.Checked = true;
                    radioButton_GridWhite.Checked = true;
                    _selectColor = DispColorType.White;
                    break;
                default:
                    break;
            }
        }
        private void PageRespPureColor()
        {
            // Tab 1 is the pure-colour page. The handler is called directly because setting
            // Checked to a value it already has raises no CheckedChanged event.
            tab_debug.SelectedIndex = 1;
            _debugDispFrm.Focus();
            radioButton_manal.Checked = true;
            radioButton_manal_CheckedChanged(null, null);
        }
        private void PageRespScale256()
        {
            // Tab 2 is the gradient page, and paging always starts it at Scale256.
            tab_debug.SelectedIndex = 2;
            _debugDispFrm.Focus();
            StaticScaleImg(ColorGradualType.Scale256);
        }
        private void PageRespGrid(GridTestType grid)
        {
            // Tab 3 is the grid page; multi-select is cleared before the overlay and drawing
            // calls.
            tab_debug.SelectedIndex = 3;
            _debugDispFrm.Focus();
            checkBox_multiSelect.Checked = false;
            GridOverlayManager(grid);
            DrawGridPic(grid);
        }

        #endregion
        #region 控件动作响应
        #region tab 页面操作

        /// <summary>
        /// Scroll bar and numeric control mirror each other. The Scroll event sets the numeric
        /// value, whose ValueChanged handler writes the bar and moves the window. Writing the value
        /// back to the bar does not loop, since Scroll is raised only by user input.
        /// </summary>
        private void hScrollBar_fX_Scroll(object sender, ScrollEventArgs e)
        {
            numericUpDown_fX.Value = hScrollBar_fX.Value;
        }
        private void numericUpDown_fX_ValueChanged(object sender, EventArgs e)
        {
            // The numeric control is the source here: the cast drops any decimal part, and the
            // form's Left follows the bar.
            hScrollBar_fX.Value = (int)numericUpDown_fX.Value;
            _debugDispFrm.Left = hScrollBar_fX.Value;
            // Window info is sent only while _isFistLoad is true.
            if (_isFistLoad)
            {
                SetAsynWindInfo();
            }
           
        }

        private void hScrollBar_fY_Scroll(object sender, ScrollEventArgs e)
        {
            numericUpDown_fY.Value = hScrollBar_fY.Value;
        }
        private void numericUpDown_fY_ValueChanged(object sender, EventArgs e)
        {
            hScrollBar_fY.Value = (int)numericUpDown_fY.Value;
            _debugDispFrm.Top = hScrollBar_fY.Value;
           
            if (_isFistLoad)
            {
                SetAsynWindInfo();
            }
            
           
           
        }

        private void hScrollBar_fWidth_Scroll(object sender, ScrollEventArgs e)
        {
            numericUpDown_fWidth.Value = hScrollBar_fWidth.Value;
        }
        /// <summary>
        /// After each width or height change, the current pattern is redrawn through
        /// DrawPicSizeChange.
        /// </summary>
        private void numericUpDown_fWidth_ValueChanged(object sender, EventArgs e)
        {
            hScrollBar_fWidth.Value = (int)numericUpDown_fWidth.Value;
            _debugDispFrm.Width = hScrollBar_fWidth.Value;
            DrawPicSizeChange();
            if (_isFistLoad)
            {
                SetAsynWindInfo();
            }
        }

        private void hScrollBar_fHeight_Scroll(object sender, ScrollEventArgs e)
        {
            numericUpDown_fHeight.Value = hScrollBar_fHeight.Value;
        }
        private void numericUpDown_fHeight_ValueChanged(object sender, EventArgs e)
        {
            hScrollBar_fHeight.Value = (int)numericUpDown_fHeight.Value;
            _debugDispFrm.Height = hScrollBar_fHeight.Value;
            DrawPicSizeChange();
            
            if (_isFistLoad)
            {
                SetAsynWindInfo();
            }
           
        }
        /// <summary>
        /// Redraws the active pattern after a size change. Pure state uses the manual or auto grey
        /// level, Gradual uses the current gradient with the multiple setting, and Pitch uses the
        /// location view. Grid state draws nothing here.
        /// </summary>
        private void DrawPicSizeChange()
        {
            switch (_curState)
            {
                case CurStateType.Pure:
                    if (radioButton_manal.Checked)
                    {
                        _debugDispFrm.DisplaySpecificColorScale(hScrollBar_cManal.Value);
                    }
                    else
                    {
                        _debugDispFrm.DisplaySpecificColorScale((int)numericUpDown_autoCurGrey.Value);
                    }
                    break;
                case CurStateType.Gradual:
                    _debugDispFrm.DisplayGradualColor(_curGradualType, (int)numericUpDown_Multiple.Value);
                    break;
                case CurStateType.Grid:
                    break;
                case CurStateType.Pitch:
                    _debugDispFrm.DisplayLocation();
                    break;
            }
        }
        #endregion
        #region 纯色
        private void crystalButton_show_Click(object sender, EventArgs e)
        {

            ShowDebugDisFrm();
        }
        /// <summary>
        /// This overload shows the form only if it is hidden and optionally reports window info.
        /// Unlike the parameterless version, it leaves the show/hide button states untouched.
        /// </summary>
        private void ShowDebugDisFrm(bool isSendAsyn)
        {
            IsAutoChange();
            if (!_debugDispFrm.Visible)
            {
                _debugDispFrm.Show();
            }
            if (isSendAsyn)
            {
                SetAsynWindInfo();
            }
        }
        private void ShowDebugDisFrm()
        {
            // The buttons are set before SetAsynWindInfo because it derives IsShow from
            // crystalButton_show.Enabled: a disabled show button means the window is shown.
            crystalButton_show.Enabled = false;
            crystalButton_hide.Enabled = true;
            IsAutoChange();
            _debugDispFrm.Show();
            SetAsynWindInfo();
        }
        //发送当前显示窗口信息
        private void SetAsynWindInfo()
        {
            // Nothing is reported until _isBeforLoad is true.
            if(!_isBeforLoad)
            {
                return;
            }
            
            // Bounds are read here on the UI thread and held in windInfo; the task only serialises
            // and sends them. A new service client is created and disposed per call, and failures
            // are logged, not rethrown.
            NovaTestDataService.TestWindowInfo windInfo = new SyveTra.UI.NovaTestDataService.TestWindowInfo();
            windInfo.X = _debugDispFrm.DesktopBounds.X;
            windInfo.Y = _debugDispFrm.DesktopBounds.Y;
            windInfo.Width = _debugDispFrm.DesktopBounds.Width;
            windInfo.Height = _debugDispFrm.DesktopBounds.Height;
            windInfo.IsShow = !crystalButton_show.Enabled;
             System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    Log.PrintLog.LogInfo("LEDDispTest >> 异步显示窗口 >> " + JsonConvert.SerializeObject(windInfo));
                    using (var client = new NovaTestDataService.NovaTestDataserviceClient())
                    {
                        client.SetWindowInfo(windInfo);
                    }
                }
                catch (Exception ex)
                {
                    Log.PrintLog.LogError("SetAsynWindInfo >> " + ex.Message);
                } 
            });
        }
        /// <summary>
        /// Applies the selected colour and grey level to the local display and sends the same state
        /// to the service, only in Pure state. Manual mode uses the manual scroll bar with speed 0.
        /// Auto mode uses the current auto grey value, records it in _autoGreyScale and sends the
        /// speed bar value. With neither radio checked, nothing is drawn or sent.
        /// </summary>
        private void SyncCurrentPureColorToDevice()
        {
            if (_curState != CurStateType.Pure)
            {
                return;
            }
            NovaTestDataService.TestSolidColorInfo info = new SyveTra.UI.NovaTestDataService.TestSolidColorInfo();
            info.Color = GetSelectColorScale();
            if (radioButton_manal.Checked)
            {
                int scale = hScrollBar_cManal.Value;
                _debugDispFrm.DispColor = _selectColor;
                _debugDispFrm.DisplaySpecificColorScale(scale);
                info.Auto = false;
                info.GrayScale = scale;
                info.AutoSpeed = 0;
            }
            else if (radioButton_auto.Checked)
            {
                int scale = (int)numericUpDown_autoCurGrey.Value;
                _autoGreyScale = scale;
                _debugDispFrm.DispColor = _selectColor;
                _debugDispFrm.DisplaySpecificColorScale(scale);
                info.Auto = true;
                info.GrayScale = scale;
                info.AutoSpeed = hScrollBar_cSpeed.Value;
            }
            else
            {
                return;
            }
            
            SetAsynColorinfo(info);
        }

        private void SetAsynColorinfo(NovaTestDataService.TestSolidColorInfo info)
        {
            // Sends are skipped before loading finishes and while configuration is being loaded.
            if(!_isBeforLoad || _bLoadConfigInfo)
            {
                return;
            }

            // A fresh copy is sent, so later changes to the caller's object do not reach the
            // background task.
            NovaTestDataService.TestSolidColorInfo sendInfo = new NovaTestDataService.TestSolidColorInfo();
            sendInfo.Color = info.Color;
            sendInfo.Auto = info.Auto;
            sendInfo.GrayScale = info.GrayScale;
            sendInfo.AutoSpeed = info.AutoSpeed;

            // Each call takes the next sequence number, and inside the lock a task sends only if
            // no newer call has started. With calls 5, 6 and 7 in quick succession, tasks 5 and 6
            // that reach the lock after 7 was issued return without sending. The lock also keeps
            // sends one at a time.
            int seq = System.Threading.Interlocked.Increment(ref _solidColorSendSeq);
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    lock (_solidColorSendLock)
                    {
                        if (seq != _solidColorSendSeq)
                        {
                            return;
                        }
                        Log.PrintLog.LogInfo("LEDDispTest >> 显示纯色 >> " + JsonConvert.SerializeObject(sendInfo));
                        using (var client = new NovaTestDataService.NovaTestDataserviceClient())
                        {
                            client.SetSolidColorInfo(sendInfo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.PrintLog.LogError("SetAsynColorinfo >> " + ex.Message);
                }
            });
        }

        /// <summary>
        /// 发送渐变显示信息
        /// </summary>
        /// <param name="color"></param>
        /// <param name="level"></param>
        private void SetAsynSolidColorInfo(Color color, int level)
        {
            // Builds gradient display info from the current radio, timer and speed settings and
            // sends it on a background task. Unlike solid-colour sends there is no sequence check,
            // so every call sends.
            if (!_isBeforLoad)
            {
                return;
            }

            NovaTestDataService.TestGradientColorInfo ginfo = new SyveTra.UI.NovaTestDataService.TestGradientColorInfo();
            ginfo.Color = color;
            ginfo.Level = level;
            // Each direction flag is 0 when the positive or level radio is checked and 1
            // otherwise.
            ginfo.GradientDirection = radioButton_GradientDirectionPositive.Checked ? 0 : 1;
            ginfo.GradientOrientation = radioButton_GradientLevel.Checked ? 0 : 1;
            ginfo.MoveDirection = radioButton_MoveDirectionPositive.Checked ? 0 : 1;
            // MoveEnable reports whether the movement timer is running at the moment of the call.
            ginfo.MoveEnable = timer_moveStart.Enabled;
            ginfo.Speed = hScrollBar_movingspeed.Value;
            ginfo.Type = _gradientType;

             System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    Log.PrintLog.LogInfo("LEDDispTest >> 异步渐变显示信息 >> " + JsonConvert.SerializeObject(ginfo));
                    using (var client = new NovaTestDataService.NovaTestDataserviceClient())
                    {
                        client.SetGradientColorInfo(ginfo);
                    }
                }
                catch (Exception ex)
                {
                    Log.PrintLog.LogError("SetAsynSolidColorInfo >> " + ex.Message);
                } 
            });
        }
        #endregion
       
        #endregion
    }
}
