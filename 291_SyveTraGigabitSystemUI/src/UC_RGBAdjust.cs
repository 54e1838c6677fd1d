/*
 * Runs a tabbed user control in which each red, green, blue and white coefficient component has a
 * scroll bar and a number box, kept in step, and in which moves on the red, green and blue bars
 * become updates to a coefficient. AdjustRGBRange has to be set before AdjustRGBValue, because
 * incoming values are clamped to whatever bounds the bars hold at that moment. Both setters write
 * into the controls while _isLoadData is raised, so the ValueChanged handlers ignore those writes.
 * A user move on an RGB bar runs a Balance or Visual adjustment routine on _coef by ref. If the
 * routine refuses, the bar rolls back; otherwise the new value is recorded. Listeners get
 * ValueChangeEvent when a scroll ends or when a number box is edited, and ColorChangeEvent when
 * the selected tab changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Correct = Nova.Correct;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Resource.Language;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 调节RGB的用户控件
    /// 用于黑场调节中，进行RGB，W分量调节。
    /// 该控件相当于一个UI，至于Coef这个数据的计算，需要外部程序进行。
    /// </summary>
    public partial class UC_RGBAdjust : UC_Master
    {
        /// <summary>
        /// Raised with the tab control as sender and the colour chosen for the selected tab: Red,
        /// Lime, Blue or White.
        /// </summary>
        public delegate void ColorChangeHandler(object sender, Color color);
        /// <summary>
        /// Raised with an AdjustRGBValueEventArgs built from the current _coef, once a bar drag
        /// ends or after any number-box edit.
        /// </summary>
        public delegate void ValueChangeEventHandler(object sender, AdjustRGBValueEventArgs args);
        public event ValueChangeEventHandler ValueChangeEvent;
        public event ColorChangeHandler ColorChangeEvent;

        /// <summary>
        /// True while code, not the user, is writing Value, Minimum or Maximum on the bars and
        /// boxes; both ValueChanged handlers return at once while it is set.
        /// </summary>
        private bool _isLoadData;
        /// <summary>
        /// True while hScrollBar_RB_ValueChanged is running. The rollback and the number-box write
        /// inside that handler raise ValueChanged again, and this flag makes those nested calls
        /// return.
        /// </summary>
        private bool _isChangeHscrollBar;
        /// <summary>
        /// Picks which adjustment routine the bar handler calls. If the value is neither Balance
        /// nor Visual, no coefficient is computed, but the label, the box and the stored value are
        /// still updated.
        /// </summary>
        private HSAdjustType _hsAdjustType;
        /// <summary>
        /// Passed by ref to the adjustment routines, which may update it or replace it;
        /// NotifyValueChangedScrollEnd sends whatever it holds at that moment.
        /// </summary>
        private Correct.Algorithm.Common.Coefficient _coef;
        private AdjustRGBRange _adjustRGBRange;
        /// <summary>
        /// Holds the last accepted value of every bar; a rejected RGB move restores the bar from
        /// here.
        /// </summary>
        private AdjustRGBValue _adjustRGBValue;
        /// <summary>
        /// Starts as Red to match tab index 0, which the designer selects first.
        /// </summary>
        private Color _currentDisColor = Color.Red;

        public UC_RGBAdjust()
        {
            InitializeComponent();

            // Removes the white tab from the tab strip, so its controls are not shown and
            // CurrentDisColor cannot select it while it is absent.
            if (tabControl_RGB.TabPages.Contains(tabPage_W))
            {
                tabControl_RGB.TabPages.Remove(tabPage_W);
            }
            // Done after InitializeComponent so that the number boxes, not the value labels, are
            // the visible readout from the start.
            SyncRodValueDisplayMode();
        }

        /// <summary>
        /// 当前界面显示的颜色
        /// </summary>
        public Color CurrentDisColor
        {
            get { return _currentDisColor; }
            // Color's == compares the colour's name state as well as its ARGB value, so only the
            // named colours tested here match. Any other colour is stored but leaves the tab
            // unchanged.
            set
            {
                _currentDisColor = value;
                if (_currentDisColor == Color.Red)
                {
                    // Tab indices follow the order in which the designer adds the pages (R, G, B,
                    // then W). On a control whose handle exists, a changed index runs
                    // tabControl_RGB_Selected, which rewrites _currentDisColor and raises
                    // ColorChangeEvent.
                    tabControl_RGB.SelectedIndex = 0;
                    return;
                }
                // Green and Lime both select the green tab; if the selection changes, the Selected
                // handler stores Lime, so Green does not stick.
                if (_currentDisColor == Color.Green || _currentDisColor == Color.Lime)
                {
                    tabControl_RGB.SelectedIndex = 1;
                    return;
                }
                if (_currentDisColor == Color.Blue)
                {
                    tabControl_RGB.SelectedIndex = 2;
                    return;
                }
                // White is honoured only when the W page is back in TabPages, and its index is
                // looked up because it is not fixed.
                if (_currentDisColor == Color.White && tabControl_RGB.TabPages.Contains(tabPage_W))
                {
                    tabControl_RGB.SelectedIndex = tabControl_RGB.TabPages.IndexOf(tabPage_W);
                }
            }
        }

        /// <summary>
        /// RGB和色度条所使用的校正算法，由于色度条能调到负数，而RGB的补一般不调到负数。
        /// </summary>
        public HSAdjustType HsAdjustType
        {
            get { return _hsAdjustType; }
            set { _hsAdjustType = value; }
        }

        /// <summary>
        /// 调节时的系数结果，使用clone的方式进行赋值
        /// </summary>
        public Correct.Algorithm.Common.Coefficient Coef
        {
            get { return _coef; }
            set
            {
                // The getter returns the field, not another clone, so reading Coef after a drag
                // gives whatever the adjustment routines left in _coef.
                _coef = CloneCoefficient(value);
            }
        }

        /// <summary>
        /// 调节的类型，保留此数据
        /// </summary>
        public AdjustType AdjustType { get; set; }

        /// <summary>
        /// 调节范围
        /// </summary>
        public AdjustRGBRange AdjustRGBRange
        {
            get { return _adjustRGBRange; }
            set
            {
                // Storing and applying the range at once means later value writes are clamped
                // against these bounds.
                _adjustRGBRange = value;
                UpdateRGBWRange();
            }
        }

        /// <summary>
        /// 调节的值
        /// </summary>
        public AdjustRGBValue AdjustRGBValue
        {
            get { return _adjustRGBValue; }
            set
            {
                _adjustRGBValue = value;
                // Values are clamped to each bar's current range and written back, so the stored
                // value can differ from what was passed in.
                UpdateRGBWValue();
            }
        }

        /// <summary>
        /// Hides all thirteen value labels and shows all thirteen number boxes. The labels keep
        /// getting text from UpdateRGBWValue and the bar handler, but they are not visible.
        /// </summary>
        private void SyncRodValueDisplayMode()
        {
            label_RR.Visible = false;
            label_RG.Visible = false;
            label_RB.Visible = false;
            label_GR.Visible = false;
            label_GG.Visible = false;
            label_GB.Visible = false;
            label_BR.Visible = false;
            label_BG.Visible = false;
            label_BB.Visible = false;
            label_WMain.Visible = false;
            label_WR.Visible = false;
            label_WG.Visible = false;
            label_WB.Visible = false;

            numericUpDown_RGBRR.Visible = true;
            numericUpDown_RGBRG.Visible = true;
            numericUpDown_RGBRB.Visible = true;
            numericUpDown_RGBGR.Visible = true;
            numericUpDown_RGBGG.Visible = true;
            numericUpDown_RGBGB.Visible = true;
            numericUpDown_RGBBR.Visible = true;
            numericUpDown_RGBBG.Visible = true;
            numericUpDown_RGBBB.Visible = true;
            numericUpDown_WMain.Visible = true;
            numericUpDown_WRed.Visible = true;
            numericUpDown_WGreen.Visible = true;
            numericUpDown_WBlue.Visible = true;
        }

        /// <summary>
        /// 更新RGB的范围
        /// </summary>
        private void UpdateRGBWRange()
        {
            // Raised for the whole method because changing a bound can pull a control's Value
            // inside the new range, and that raises ValueChanged.
            _isLoadData = true;
            // Each control gets Maximum before Minimum. Both WinForms controls move the opposite
            // bound when one crosses it, so a new range above or below the old one still ends with
            // both bounds as given.
            hScrollBar_RR.Maximum = _adjustRGBRange.RedRMax;
            hScrollBar_RR.Minimum = _adjustRGBRange.RedRMin;
            hScrollBar_RG.Maximum = _adjustRGBRange.RedGMax;
            hScrollBar_RG.Minimum = _adjustRGBRange.RedGMin;
            hScrollBar_RB.Maximum = _adjustRGBRange.RedBMax;
            hScrollBar_RB.Minimum = _adjustRGBRange.RedBMin;
            // Each number box gets the same bounds as its bar, which the box handler relies on: a
            // bar's Value setter rejects numbers outside its range.
            numericUpDown_RGBRR.Maximum = _adjustRGBRange.RedRMax;
            numericUpDown_RGBRR.Minimum = _adjustRGBRange.RedRMin;
           
            numericUpDown_RGBRG.Maximum = _adjustRGBRange.RedGMax;
            numericUpDown_RGBRG.Minimum = _adjustRGBRange.RedGMin;
            numericUpDown_RGBRB.Maximum = _adjustRGBRange.RedBMax;
            numericUpDown_RGBRB.Minimum = _adjustRGBRange.RedBMin;
            hScrollBar_GR.Maximum = _adjustRGBRange.GreenRMax;
            hScrollBar_GR.Minimum = _adjustRGBRange.GreenRMin;
            hScrollBar_GG.Maximum = _adjustRGBRange.GreenGMax;
            hScrollBar_GG.Minimum = _adjustRGBRange.GreenGMin;
            hScrollBar_GB.Maximum = _adjustRGBRange.GreenBMax;
            hScrollBar_GB.Minimum = _adjustRGBRange.GreenBMin;
            numericUpDown_RGBGR.Maximum = _adjustRGBRange.GreenRMax;
            numericUpDown_RGBGR.Minimum = _adjustRGBRange.GreenRMin;
            numericUpDown_RGBGG.Maximum = _adjustRGBRange.GreenGMax;
            numericUpDown_RGBGG.Minimum = _adjustRGBRange.GreenGMin;
            numericUpDown_RGBGB.Maximum = _adjustRGBRange.GreenBMax;
            numericUpDown_RGBGB.Minimum = _adjustRGBRange.GreenBMin;
            hScrollBar_BR.Maximum = _adjustRGBRange.BlueRMax;
            hScrollBar_BR.Minimum = _adjustRGBRange.BlueRMin;
            hScrollBar_BG.Maximum = _adjustRGBRange.BlueGMax;
            hScrollBar_BG.Minimum = _adjustRGBRange.BlueGMin;
            hScrollBar_BB.Maximum = _adjustRGBRange.BlueBMax;
            hScrollBar_BB.Minimum = _adjustRGBRange.BlueBMin;
            numericUpDown_RGBBR.Maximum = _adjustRGBRange.BlueRMax;
            numericUpDown_RGBBR.Minimum = _adjustRGBRange.BlueRMin;
            numericUpDown_RGBBG.Maximum = _adjustRGBRange.BlueGMax;
            numericUpDown_RGBBG.Minimum = _adjustRGBRange.BlueGMin;
            numericUpDown_RGBBB.Maximum = _adjustRGBRange.BlueBMax;
            numericUpDown_RGBBB.Minimum = _adjustRGBRange.BlueBMin;
            // The designer gives every bar a LargeChange of 1, so the user can drag the thumb all
            // the way to the Maximum set here.
            hScrollBar_WMain.Maximum = _adjustRGBRange.WhiteMainMax;
            hScrollBar_WMain.Minimum = _adjustRGBRange.WhiteMainMin;
            hScrollBar_WRed.Maximum = _adjustRGBRange.WhiteRMax;
            hScrollBar_WRed.Minimum = _adjustRGBRange.WhiteRMin;
            hScrollBar_WGreen.Maximum = _adjustRGBRange.WhiteGMax;
            hScrollBar_WGreen.Minimum = _adjustRGBRange.WhiteGMin;
            hScrollBar_WBlue.Maximum = _adjustRGBRange.WhiteBMax;
            hScrollBar_WBlue.Minimum = _adjustRGBRange.WhiteBMin;
            numericUpDown_WMain.Maximum = _adjustRGBRange.WhiteMainMax;
            numericUpDown_WMain.Minimum = _adjustRGBRange.WhiteMainMin;
            numericUpDown_WRed.Maximum = _adjustRGBRange.WhiteRMax;
            numericUpDown_WRed.Minimum = _adjustRGBRange.WhiteRMin;
            numericUpDown_WGreen.Maximum = _adjustRGBRange.WhiteGMax;
            numericUpDown_WGreen.Minimum = _adjustRGBRange.WhiteGMin;
            numericUpDown_WBlue.Maximum = _adjustRGBRange.WhiteBMax;
            numericUpDown_WBlue.Minimum = _adjustRGBRange.WhiteBMin;

            // Cleared only after every bound is in place; a partial update is never seen by the
            // handlers.
            _isLoadData = false;
        }

        /// <summary>
        /// 更新RGB的值
        /// </summary>
        private void UpdateRGBWValue()
        {
            // Guards every bar and box write below. A programmatic Value change does not raise
            // Scroll, so nothing here reaches ValueChangeEvent.
            _isLoadData = true;
            // If no range has been set, the bars still have their default 0 to 100 range, so a
            // RedR of 2048 is clamped to 100 here and stored as 100.
            hScrollBar_RR.Value = ClampScrollValue(hScrollBar_RR, _adjustRGBValue.RedR);
            hScrollBar_RG.Value = ClampScrollValue(hScrollBar_RG, _adjustRGBValue.RedG);
            hScrollBar_RB.Value = ClampScrollValue(hScrollBar_RB, _adjustRGBValue.RedB);
            // The labels take the incoming number before the write-back below, so for an
            // out-of-range input they show the unclamped value.
            label_RR.Text = _adjustRGBValue.RedR.ToString();
            label_RG.Text = _adjustRGBValue.RedG.ToString();
            label_RB.Text = _adjustRGBValue.RedB.ToString();
            // The chained assignment sends the clamped bar value both into the record and into the
            // box. For example, with bounds 0 to 4095, an input of 5000 becomes 4095 in all three.
            numericUpDown_RGBRR.Value = _adjustRGBValue.RedR = hScrollBar_RR.Value;
            numericUpDown_RGBRG.Value = _adjustRGBValue.RedG = hScrollBar_RG.Value;
            numericUpDown_RGBRB.Value = _adjustRGBValue.RedB = hScrollBar_RB.Value;
            hScrollBar_GR.Value = ClampScrollValue(hScrollBar_GR, _adjustRGBValue.GreenR);
            hScrollBar_GG.Value = ClampScrollValue(hScrollBar_GG, _adjustRGBValue.GreenG);
            hScrollBar_GB.Value = ClampScrollValue(hScrollBar_GB, _adjustRGBValue.GreenB);
            label_GR.Text = _adjustRGBValue.GreenR.ToString();
            label_GG.Text = _adjustRGBValue.GreenG.ToString();
            label_GB.Text = _adjustRGBValue.GreenB.ToString();
            numericUpDown_RGBGR.Value = _adjustRGBValue.GreenR = hScrollBar_GR.Value;
            numericUpDown_RGBGG.Value = _adjustRGBValue.GreenG = hScrollBar_GG.Value;
            numericUpDown_RGBGB.Value = _adjustRGBValue.GreenB = hScrollBar_GB.Value;
            hScrollBar_BR.Value = ClampScrollValue(hScrollBar_BR, _adjustRGBValue.BlueR);
            hScrollBar_BG.Value = ClampScrollValue(hScrollBar_BG, _adjustRGBValue.BlueG);
            hScrollBar_BB.Value = ClampScrollValue(hScrollBar_BB, _adjustRGBValue.BlueB);
            label_BR.Text = _adjustRGBValue.BlueR.ToString();
            label_BG.Text = _adjustRGBValue.BlueG.ToString();
            label_BB.Text = _adjustRGBValue.BlueB.ToString();
            numericUpDown_RGBBR.Value = _adjustRGBValue.BlueR = hScrollBar_BR.Value;
            numericUpDown_RGBBG.Value = _adjustRGBValue.BlueG = hScrollBar_BG.Value;
            numericUpDown_RGBBB.Value = _adjustRGBValue.BlueB = hScrollBar_BB.Value;
            // Clamped against the white bars, which are loaded here even while the white tab is
            // not in the tab strip.
            hScrollBar_WMain.Value = ClampScrollValue(hScrollBar_WMain, _adjustRGBValue.WhiteMain);
            hScrollBar_WRed.Value = ClampScrollValue(hScrollBar_WRed, _adjustRGBValue.WhiteR);
            hScrollBar_WGreen.Value = ClampScrollValue(hScrollBar_WGreen, _adjustRGBValue.WhiteG);
            hScrollBar_WBlue.Value = ClampScrollValue(hScrollBar_WBlue, _adjustRGBValue.WhiteB);
            label_WMain.Text = _adjustRGBValue.WhiteMain.ToString();
            label_WR.Text = _adjustRGBValue.WhiteR.ToString();
            label_WG.Text = _adjustRGBValue.WhiteG.ToString();
            label_WB.Text = _adjustRGBValue.WhiteB.ToString();
            numericUpDown_WMain.Value = _adjustRGBValue.WhiteMain = hScrollBar_WMain.Value;
            numericUpDown_WRed.Value = _adjustRGBValue.WhiteR = hScrollBar_WRed.Value;
            numericUpDown_WGreen.Value = _adjustRGBValue.WhiteG = hScrollBar_WGreen.Value;
            numericUpDown_WBlue.Value = _adjustRGBValue.WhiteB = hScrollBar_WBlue.Value;
            // Cleared last, so every control holds its final value before the user-driven handlers
            // can run again.
            _isLoadData = false;
        }

        /// <summary>
        /// 将数值钳制至对应滚动条的范围内。
        /// </summary>
        private static int ClampScrollValue(HScrollBar bar, int value)
        {
            // A null bar has no bounds, so the value passes through unchanged.
            if (bar == null)
            {
                return value;
            }

            // Example: with bounds 100 to 200, 50 gives 100, 250 gives 200 and 150 gives 150.
            // Because the bar keeps Minimum no greater than Maximum, at most one of these branches
            // applies.
            if (value < bar.Minimum)
            {
                return bar.Minimum;
            }

            if (value > bar.Maximum)
            {
                return bar.Maximum;
            }

            return value;
        }

        /// <summary>
        /// 通知 ValueChangeEvent，携带当前系数。
        /// </summary>
        private void NotifyValueChangedScrollEnd(object sender)
        {
            // Does nothing when no listener is attached. The args carry _coef itself, not the
            // slider values.
            if (ValueChangeEvent != null)
            {
                ValueChangeEvent(sender, new AdjustRGBValueEventArgs(_coef));
            }
        }

        /// <summary>
        /// Shared by all thirteen bars.
        /// </summary>
        private void hScrollBar_RB_Scroll(object sender, ScrollEventArgs e)
        {
            // A scroll bar ends each drag or click with EndScroll, so listeners hear once per
            // gesture while ValueChanged keeps _coef current during the drag.
            if (e.Type == ScrollEventType.EndScroll)
            {
                NotifyValueChangedScrollEnd(sender);
            }
        }

        /// <summary>
        /// Shared by all thirteen bars and dispatched by control Name. Renaming a bar in the
        /// designer silently drops it from every branch below.
        /// </summary>
        private void hScrollBar_RB_ValueChanged(object sender, EventArgs e)
        {
            // Returns when the change came from a load or from this handler's own rollback or box
            // write, which keeps the handler from re-entering itself.
            if (_isLoadData || _isChangeHscrollBar)
            {
                return;
            }
            _isChangeHscrollBar = true;
            HScrollBar hsBar = sender as HScrollBar;
           
            #region 初始化数值
            // Holds the three bar values of the tab the moved bar belongs to, already including
            // the new position, as the target for the adjustment routine.
            Correct.Algorithm.Common.RGB TrueTarget;
            TrueTarget = new Correct.Algorithm.Common.RGB();

            // White bars match none of these groups or any branch below, so for them this handler
            // only sets and clears the flag.
            if (hsBar.Name == "hScrollBar_RR" || hsBar.Name == "hScrollBar_RG" || hsBar.Name == "hScrollBar_RB")
            {
                TrueTarget.R = hScrollBar_RR.Value;
                TrueTarget.G = hScrollBar_RG.Value;
                TrueTarget.B = hScrollBar_RB.Value;
            }
            if (hsBar.Name == "hScrollBar_GR" || hsBar.Name == "hScrollBar_GG" || hsBar.Name == "hScrollBar_GB")
            {
                TrueTarget.R = hScrollBar_GR.Value;
                TrueTarget.G = hScrollBar_GG.Value;
                TrueTarget.B = hScrollBar_GB.Value;
            }
            if (hsBar.Name == "hScrollBar_BR" || hsBar.Name == "hScrollBar_BG" || hsBar.Name == "hScrollBar_BB")
            {
                TrueTarget.R = hScrollBar_BR.Value;
                TrueTarget.G = hScrollBar_BG.Value;
                TrueTarget.B = hScrollBar_BB.Value;
            }
            #endregion

            #region RGB的调节值
            if (hsBar.Name == "hScrollBar_RR")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    // The RodFlag names which component moved. A false return means the routine
                    // refused the target.
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.RedR, TrueTarget, ref _coef) == false)
                    {
                        // Rolls the bar back to the last accepted value. The ValueChanged this
                        // raises is ignored because _isChangeHscrollBar is still set. For example,
                        // RedR accepted at 2000 and dragged to 2100 snaps back to 2000.
                        hsBar.Value = _adjustRGBValue.RedR;
                        // Has to be cleared before the early return; otherwise every later bar or
                        // box change would be ignored.
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.RedR, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.RedR;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                // Reached after a successful adjustment, or when HsAdjustType is neither mode. The
                // box write raises its ValueChanged, which returns because the flag is set.
                label_RR.Text = hsBar.Value.ToString();
                numericUpDown_RGBRR.Value = hsBar.Value;
                // Records the value as the new rollback point for this component.
                _adjustRGBValue.RedR = hsBar.Value;
            }
            // Same pattern as the red-main branch: adjust, roll back on refusal, or else record.
            // Only the RodFlag, the fallback field and the updated controls differ.
            if (hsBar.Name == "hScrollBar_RG")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.RedG, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.RedG;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.RedG, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.RedG;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_RG.Text = hsBar.Value.ToString();
                numericUpDown_RGBRG.Value = hsBar.Value;
                _adjustRGBValue.RedG = hsBar.Value;
            }
            if (hsBar.Name == "hScrollBar_RB")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.RedB, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.RedB;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.RedB, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.RedB;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_RB.Text = hsBar.Value.ToString();
                numericUpDown_RGBRB.Value = hsBar.Value;
                _adjustRGBValue.RedB = hsBar.Value;
            }
            // The green tab's branches follow the same adjust, roll back or record pattern, each
            // with its own RodFlag and fields.
            if (hsBar.Name == "hScrollBar_GR")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.GreenR, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.GreenR;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.GreenR, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.GreenR;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_GR.Text = hsBar.Value.ToString();
                numericUpDown_RGBGR.Value = hsBar.Value;
                _adjustRGBValue.GreenR = hsBar.Value;
            }
            if (hsBar.Name == "hScrollBar_GG")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.GreenG, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.GreenG;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.GreenG, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.GreenG;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_GG.Text = hsBar.Value.ToString();
                numericUpDown_RGBGG.Value = hsBar.Value;
                _adjustRGBValue.GreenG = hsBar.Value;
            }
            if (hsBar.Name == "hScrollBar_GB")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.GreenB, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.GreenB;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.GreenB, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.GreenB;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_GB.Text = hsBar.Value.ToString();
                numericUpDown_RGBGB.Value = hsBar.Value;
                _adjustRGBValue.GreenB = hsBar.Value;
            }
            // The blue tab's branches follow the same pattern as well.
            if (hsBar.Name == "hScrollBar_BR")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.BlueR, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.BlueR;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.BlueR, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.BlueR;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_BR.Text = hsBar.Value.ToString();
                numericUpDown_RGBBR.Value = hsBar.Value;
                _adjustRGBValue.BlueR = hsBar.Value;
            }
            if (hsBar.Name == "hScrollBar_BG")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.BlueG, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.BlueG;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.BlueG, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.BlueG;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_BG.Text = hsBar.Value.ToString();
                numericUpDown_RGBBG.Value = hsBar.Value;
                _adjustRGBValue.BlueG = hsBar.Value;
            }
            if (hsBar.Name == "hScrollBar_BB")
            {
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (Correct.Algorithm.AdjustCoefficient.BalanceRGBAdjustCoefficient(Correct.Algorithm.RodFlag.BlueB, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.BlueB;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (Correct.Algorithm.AdjustCoefficient.VisualRGBAdjustCoefficient(Correct.Algorithm.RodFlag.BlueB, TrueTarget, ref _coef) == false)
                    {
                        hsBar.Value = _adjustRGBValue.BlueB;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_BB.Text = hsBar.Value.ToString();
                numericUpDown_RGBBB.Value = hsBar.Value;
                _adjustRGBValue.BlueB = hsBar.Value;
            }
            #endregion

            // Reached only on success or for a bar no branch handles; it reopens the handler for
            // the next user change.
            _isChangeHscrollBar = false;
        }

        #region RGB的交互事件

        /// <summary>
        /// 选项卡绘制标题文字（各主分量标签页底色为纯色）。
        /// </summary>
        private void tabControl_RGB_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Skips indices outside the current pages, which can happen while pages are being
            // removed, such as the white tab in the constructor.
            if (tabControl_RGB == null || e.Index < 0 || e.Index >= tabControl_RGB.TabCount)
            {
                return;
            }

            TabPage page = tabControl_RGB.TabPages[e.Index];
            // The colour is chosen by page Name, so a renamed page falls back to the system
            // control colour.
            Color backColor = GetRgbTabHeaderBackColor(page.Name);
            bool selected = (e.State & DrawItemState.Selected) != 0;

            using (Brush brush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            using (Pen borderPen = new Pen(SystemColors.ControlDark))
            {
                // The width and height are reduced by one because GDI+ DrawRectangle covers one
                // pixel more than its size; this keeps the right and bottom edges inside the tab
                // bounds.
                e.Graphics.DrawRectangle(
                    borderPen,
                    e.Bounds.X,
                    e.Bounds.Y,
                    e.Bounds.Width - 1,
                    e.Bounds.Height - 1);
            }

            // Disabled tabs draw their text in GrayText so they match the rest of a disabled
            // control.
            Color textColor = tabControl_RGB.Enabled
                ? SystemColors.ControlText
                : SystemColors.GrayText;
            TextRenderer.DrawText(
                e.Graphics,
                page.Text,
                tabControl_RGB.Font,
                e.Bounds,
                textColor,
                TextFormatFlags.EndEllipsis
                | TextFormatFlags.HorizontalCenter
                | TextFormatFlags.SingleLine
                | TextFormatFlags.VerticalCenter);

            // Only the selected tab gets a focus rectangle, drawn over the fill and the text.
            if (selected)
            {
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// RGB 选项卡标题底色：R/G/B 纯色，W 白色，其余为系统控件色。
        /// </summary>
        /// <param name="tabPageName">选项卡页面的 Name。</param>
        /// <returns>标题栏背景色。</returns>
        private static Color GetRgbTabHeaderBackColor(string tabPageName)
        {
            // Ordinal comparison against the designer's page names; a null name matches none and
            // gets SystemColors.Control.
            if (string.Equals(tabPageName, "tabPage_R", StringComparison.Ordinal))
            {
                return Color.FromArgb(255, 0, 0);
            }

            if (string.Equals(tabPageName, "tabPage_G", StringComparison.Ordinal))
            {
                return Color.FromArgb(0, 255, 0);
            }

            if (string.Equals(tabPageName, "tabPage_B", StringComparison.Ordinal))
            {
                return Color.FromArgb(0, 0, 255);
            }

            if (string.Equals(tabPageName, "tabPage_W", StringComparison.Ordinal))
            {
                return Color.White;
            }

            return SystemColors.Control;
        }

        /// <summary>
        /// Runs for user clicks and for SelectedIndex changes made by CurrentDisColor. It bypasses
        /// that property's setter and writes the field directly.
        /// </summary>
        private void tabControl_RGB_Selected(object sender, TabControlEventArgs e)
        {
            #region 根据当前选项卡改变颜色
            if (e.TabPage.Name == "tabPage_R")
            {
                _currentDisColor = Color.Red;
            }
            if (e.TabPage.Name == "tabPage_G")
            {
                // The green tab maps to Lime, not Green, so listeners and CurrentDisColor report
                // Lime after this tab is selected.
                _currentDisColor = Color.Lime;
            }
            if (e.TabPage.Name == "tabPage_B")
            {
                _currentDisColor = Color.Blue;
            }
            if (e.TabPage.Name == "tabPage_W")
            {
                _currentDisColor = Color.White;
            }
            // Raised for every selection, even one whose page name matches none above, in which
            // case the previous colour is sent again.
            if (this.ColorChangeEvent != null)
            {
                this.ColorChangeEvent(sender, _currentDisColor);
            }
            #endregion
        }

        /// <summary>
        /// Sets the number box to its bar's value without re-entering the handlers.
        /// </summary>
        private void SyncNumberBoxToBar(NumericUpDown box, HScrollBar bar)
        {
            // Skipped when the values already match, which is the usual case after a successful
            // bar adjustment.
            if (box.Value != bar.Value)
            {
                // Raised so that the box's own ValueChanged returns instead of driving the bar
                // again. Example: a box typed to 2100 sets its bar to 2100, the adjustment routine
                // refuses, and the bar rolls back to 2000; this call then brings the box back to
                // 2000.
                _isLoadData = true;
                box.Value = bar.Value;
                _isLoadData = false;
            }
        }

        /// <summary>
        /// Shared by all thirteen number boxes and dispatched by Name. It returns during loads and
        /// while the bar handler is writing its own box update.
        /// </summary>
        private void numericUpDown_RGBRR_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoadData || _isChangeHscrollBar)
            {
                return;
            }
            NumericUpDown nudBar = sender as NumericUpDown;
            if ((sender as NumericUpDown).Name == "numericUpDown_RGBRR")
            {
                // Writing the bar raises the bar's ValueChanged, which runs the coefficient
                // adjustment synchronously before the next line executes.
                hScrollBar_RR.Value = (int)numericUpDown_RGBRR.Value;
                SyncNumberBoxToBar(numericUpDown_RGBRR, hScrollBar_RR);
            }
            if (nudBar.Name == "numericUpDown_RGBRG")
            {
                hScrollBar_RG.Value = (int)numericUpDown_RGBRG.Value;
                SyncNumberBoxToBar(numericUpDown_RGBRG, hScrollBar_RG);
            }
            if (nudBar.Name == "numericUpDown_RGBRB")
            {
                hScrollBar_RB.Value = (int)numericUpDown_RGBRB.Value;
                SyncNumberBoxToBar(numericUpDown_RGBRB, hScrollBar_RB);
            }
            if (nudBar.Name == "numericUpDown_RGBGR")
            {
                hScrollBar_GR.Value = (int)numericUpDown_RGBGR.Value;
                SyncNumberBoxToBar(numericUpDown_RGBGR, hScrollBar_GR);
            }
            if (nudBar.Name == "numericUpDown_RGBGG")
            {
                hScrollBar_GG.Value = (int)numericUpDown_RGBGG.Value;
                SyncNumberBoxToBar(numericUpDown_RGBGG, hScrollBar_GG);
            }
            if (nudBar.Name == "numericUpDown_RGBGB")
            {
                hScrollBar_GB.Value = (int)numericUpDown_RGBGB.Value;
                SyncNumberBoxToBar(numericUpDown_RGBGB, hScrollBar_GB);
            }
            if (nudBar.Name == "numericUpDown_RGBBR")
            {
                hScrollBar_BR.Value = (int)numericUpDown_RGBBR.Value;
                SyncNumberBoxToBar(numericUpDown_RGBBR, hScrollBar_BR);
            }
            if (nudBar.Name == "numericUpDown_RGBBG")
            {
                hScrollBar_BG.Value = (int)numericUpDown_RGBBG.Value;
                SyncNumberBoxToBar(numericUpDown_RGBBG, hScrollBar_BG);
            }
            if (nudBar.Name == "numericUpDown_RGBBB")
            {
                hScrollBar_BB.Value = (int)numericUpDown_RGBBB.Value;
                SyncNumberBoxToBar(numericUpDown_RGBBB, hScrollBar_BB);
            }

            // The white main box drives the three white component boxes and all four white bars to
            // the same number. For example, setting it to 1500 sets WRed, WGreen and WBlue and
            // every white bar to 1500, and raises one ValueChangeEvent.
            if (nudBar.Name == "numericUpDown_WMain")
            {
                // Raised so that writing the three component boxes does not run this handler again
                // for each of them.
                _isLoadData = true;
                numericUpDown_WRed.Value = numericUpDown_WMain.Value;
                numericUpDown_WGreen.Value = numericUpDown_WMain.Value;
                numericUpDown_WBlue.Value = numericUpDown_WMain.Value;
                _isLoadData = false;
                // These bar writes are not guarded, but the bar handler matches no white name, so
                // they change position only and leave _coef and _adjustRGBValue unchanged.
                hScrollBar_WMain.Value = (int)numericUpDown_WMain.Value;
                hScrollBar_WRed.Value = (int)numericUpDown_WMain.Value;
                hScrollBar_WGreen.Value = (int)numericUpDown_WMain.Value;
                hScrollBar_WBlue.Value = (int)numericUpDown_WMain.Value;
            }

            // A single white component box moves only its own bar, with no coefficient step.
            if (nudBar.Name == "numericUpDown_WRed")
            {
                hScrollBar_WRed.Value = (int)numericUpDown_WRed.Value;
            }
            if (nudBar.Name == "numericUpDown_WGreen")
            {
                hScrollBar_WGreen.Value = (int)numericUpDown_WGreen.Value;
            }
            if (nudBar.Name == "numericUpDown_WBlue")
            {
                hScrollBar_WBlue.Value = (int)numericUpDown_WBlue.Value;
            }

            // Reached for every box edit that passes the guard, so each step of a number box
            // notifies listeners, unlike a bar, which waits for EndScroll.
            NotifyValueChangedScrollEnd(sender);
        }

        #endregion


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing is true. Child controls
            // are released through base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
     
    }
}
