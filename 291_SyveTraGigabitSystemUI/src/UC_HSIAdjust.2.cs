/*
 * Lets the user tune hue, saturation and intensity for red, green and blue on three tab pages,
 * where each value appears on a scroll bar, a numeric box and a label that are kept in step.
 * AdjustHSIRange must be set before AdjustRGBValue, because bars and boxes throw on values outside
 * their current range; both setters load controls under _isLoadValue so no change handler reacts.
 * When a bar moves, hScrollBar_RS_ValueChanged passes that color's three bar values to a
 * coefficient routine chosen by HsAdjustType, which may update _coef or reject the move, in which
 * case the bar is rolled back. Numeric boxes route edits through their bar, ValueChangeEvent
 * reports _coef after a box edit or at the end of a drag, and ColorChangeEvent reports tab
 * switches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.PollingScannerRegisters;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.Algorithm;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_HSIAdjust : UC_Master
    {
        /// <summary>
        /// Only builds the controls; ranges, values, coefficients and mode stay at their defaults
        /// until the properties below are set.
        /// </summary>
        public UC_HSIAdjust()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Starts as Red to match tab index 0, which the designer selects first.
        /// </summary>
        private Color _currentDisColor = Color.Red;
        /// <summary>
        /// 当前显示的颜色
        /// </summary>
        public Color CurrentDisColor 
        {
            get
            {
                return _currentDisColor;
            }
            set
            {
                // The color is stored first, then a tab is chosen: Red gives 0, Green or Lime
                // gives 1, Blue gives 2, and any other color is stored but leaves the selected tab
                // unchanged.
                _currentDisColor = value;
                if (_currentDisColor == Color.Red)
                {
                    // Changing SelectedIndex can raise the tab control's Selected event, whose
                    // handler rewrites _currentDisColor from the tab name and raises
                    // ColorChangeEvent.
                    tabControl_RGB.SelectedIndex = 0;
                }
                if (_currentDisColor == Color.Green ||_currentDisColor == Color.Lime)
                {
                    // Because the Selected handler maps this tab to Lime, setting Green can read
                    // back as Lime once the tab actually changes.
                    tabControl_RGB.SelectedIndex = 1;
                }
                if (_currentDisColor == Color.Blue)
                {
                    tabControl_RGB.SelectedIndex = 2;
                }
            }
        }
        /// <summary>
        /// 调节HSI的模式
        /// </summary>
        private HSAdjustType _hsAdjustType = HSAdjustType.NormalRGBW;
        /// <summary>
        /// Read by hScrollBar_RS_ValueChanged on each bar change: Balance and NormalRGBW pick
        /// different coefficient routines, and any other value skips the check, so every bar move
        /// is accepted.
        /// </summary>
        public HSAdjustType HsAdjustType
        {
            get { return _hsAdjustType; }
            set { _hsAdjustType = value; }
        }

        Coefficient _coef = null;
        public Coefficient Coef
        {
            get { return _coef; }
            // Stores what CloneCoefficient returns for the given value; the bar handler later
            // passes this field by ref to the coefficient routines, and the getter hands back the
            // same field, so reads after a bar change see their result.
            set { _coef = CloneCoefficient(value); }
        }
        AdjustHSIValue _adjustHSIValue;
        /// <summary>
        /// 调节的HSI的数值
        /// </summary>
        public AdjustHSIValue AdjustRGBValue
        {
            get { return _adjustHSIValue; }
            set 
            {
                _adjustHSIValue = value;
                // Raising the flag first makes both ValueChanged handlers return at once, so
                // loading values neither recomputes coefficients nor raises ValueChangeEvent.
                _isLoadValue = true;
                // Each value must already lie within the bar's Minimum and Maximum or the
                // assignment throws, which is why AdjustHSIRange has to be set beforehand.
                hScrollBar_RH.Value = _adjustHSIValue.RedH;
                hScrollBar_RS.Value = _adjustHSIValue.RedS;
                hScrollBar_RI.Value = _adjustHSIValue.RedI;
                // Labels are read back from the bar, so they show the value the bar actually
                // holds.
                label_RH.Text = hScrollBar_RH.Value.ToString();
                label_RS.Text = hScrollBar_RS.Value.ToString();
                label_RI.Text = hScrollBar_RI.Value.ToString();
                // The boxes also throw outside their range; before AdjustHSIRange runs, the
                // designer limits them to 0 through 15000.
                numericUpDown_HSIRH.Value = (decimal)_adjustHSIValue.RedH;
                numericUpDown_HSIRS.Value = (decimal)_adjustHSIValue.RedS;
                numericUpDown_HSIRI.Value = (decimal)_adjustHSIValue.RedI;

                // Green and blue repeat the red steps: bar, then label, then numeric box.
                hScrollBar_GH.Value = _adjustHSIValue.GreenH;
                hScrollBar_GS.Value = _adjustHSIValue.GreenS;
                hScrollBar_GI.Value = _adjustHSIValue.GreenI;
                label_GH.Text = hScrollBar_GH.Value.ToString();
                label_GS.Text = hScrollBar_GS.Value.ToString();
                label_GI.Text = hScrollBar_GI.Value.ToString();
                numericUpDown_HSIGH.Value = (decimal)_adjustHSIValue.GreenH;
                numericUpDown_HSIGS.Value = (decimal)_adjustHSIValue.GreenS;
                numericUpDown_HSIGI.Value = (decimal)_adjustHSIValue.GreenI;

                hScrollBar_BH.Value = _adjustHSIValue.BlueH;
                hScrollBar_BS.Value = _adjustHSIValue.BlueS;
                hScrollBar_BI.Value = _adjustHSIValue.BlueI;
                label_BH.Text = hScrollBar_BH.Value.ToString();
                label_BS.Text = hScrollBar_BS.Value.ToString();
                label_BI.Text = hScrollBar_BI.Value.ToString();
                numericUpDown_HSIBH.Value = (decimal)_adjustHSIValue.BlueH;
                numericUpDown_HSIBS.Value = (decimal)_adjustHSIValue.BlueS;
                numericUpDown_HSIBI.Value = (decimal)_adjustHSIValue.BlueI;
                // Cleared only after all nine bars and boxes are loaded, so no partial set of
                // values triggers a coefficient calculation.
                _isLoadValue=false;
            }
        }

        AdjustHSIRange _adjustHSIRange;

        public AdjustHSIRange AdjustHSIRange
        {
            get { return _adjustHSIRange; }
            set {
                _adjustHSIRange = value;
                // Guarded because a new Maximum or Minimum can move a bar's or box's current Value
                // into the new range, and that move raises ValueChanged.
                _isLoadValue = true;
                // Maximum is written before Minimum on each control. The designer sets LargeChange
                // to 1, so a drag can reach Maximum itself; with a LargeChange of 10 the highest
                // reachable value would be Maximum minus 9.
                hScrollBar_RH.Maximum = _adjustHSIRange.RedHMax;
                hScrollBar_RH.Minimum = _adjustHSIRange.RedHMin;
                hScrollBar_RS.Maximum = _adjustHSIRange.RedSMax;
                hScrollBar_RS.Minimum = _adjustHSIRange.RedSMin;
                hScrollBar_RI.Maximum = _adjustHSIRange.RedIMax;
                hScrollBar_RI.Minimum = _adjustHSIRange.RedIMin;

                // Boxes get the same bounds as their bars, which keeps the bar-to-box and
                // box-to-bar copies in the change handlers inside range.
                numericUpDown_HSIRH.Maximum = (decimal)_adjustHSIRange.RedHMax;
                numericUpDown_HSIRH.Minimum = (decimal)_adjustHSIRange.RedHMin;
                numericUpDown_HSIRS.Maximum = (decimal)_adjustHSIRange.RedSMax;
                numericUpDown_HSIRS.Minimum = (decimal)_adjustHSIRange.RedSMin;
                numericUpDown_HSIRI.Maximum = (decimal)_adjustHSIRange.RedIMax;
                numericUpDown_HSIRI.Minimum = (decimal)_adjustHSIRange.RedIMin;

                hScrollBar_GH.Maximum = _adjustHSIRange.GreenHMax;
                hScrollBar_GH.Minimum = _adjustHSIRange.GreenHMin;
                hScrollBar_GS.Maximum = _adjustHSIRange.GreenSMax;
                hScrollBar_GS.Minimum = _adjustHSIRange.GreenSMin;
                hScrollBar_GI.Maximum = _adjustHSIRange.GreenIMax;
                hScrollBar_GI.Minimum = _adjustHSIRange.GreenIMin;

                numericUpDown_HSIGH.Maximum = (decimal)_adjustHSIRange.GreenHMax;
                numericUpDown_HSIGH.Minimum = (decimal)_adjustHSIRange.GreenHMin;
                numericUpDown_HSIGS.Maximum = (decimal)_adjustHSIRange.GreenSMax;
                numericUpDown_HSIGS.Minimum = (decimal)_adjustHSIRange.GreenSMin;
                numericUpDown_HSIGI.Maximum = (decimal)_adjustHSIRange.GreenIMax;
                numericUpDown_HSIGI.Minimum = (decimal)_adjustHSIRange.GreenIMin;

                hScrollBar_BH.Maximum = _adjustHSIRange.BlueHMax;
                hScrollBar_BH.Minimum = _adjustHSIRange.BlueHMin;
                hScrollBar_BS.Maximum = _adjustHSIRange.BlueSMax;
                hScrollBar_BS.Minimum = _adjustHSIRange.BlueSMin;
                hScrollBar_BI.Maximum = _adjustHSIRange.BlueIMax;
                hScrollBar_BI.Minimum = _adjustHSIRange.BlueIMin;

                numericUpDown_HSIBH.Maximum = (decimal)_adjustHSIRange.BlueHMax;
                numericUpDown_HSIBH.Minimum = (decimal)_adjustHSIRange.BlueHMin;
                numericUpDown_HSIBS.Maximum = (decimal)_adjustHSIRange.BlueSMax;
                numericUpDown_HSIBS.Minimum = (decimal)_adjustHSIRange.BlueSMin;
                numericUpDown_HSIBI.Maximum = (decimal)_adjustHSIRange.BlueIMax;
                numericUpDown_HSIBI.Minimum = (decimal)_adjustHSIRange.BlueIMin;
                // Cleared only after all eighteen controls have their bounds, matching the
                // AdjustRGBValue setter.
                _isLoadValue = false;
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public override void UpLoadLan()
        {
            // Defers entirely to UC_Master; the controls here add nothing to the refresh.
            base.UpLoadLan();
        }


        /// <summary>
        /// Carries _coef wrapped in AdjustRGBValueEventArgs; raised at the end of a bar drag and
        /// after each numeric box edit.
        /// </summary>
        public event ValueChangeEventHandler ValueChangeEvent;

        /// <summary>
        /// Carries the color chosen by switching tabs, with the tab control as sender.
        /// </summary>
        public event ColorChangeHandler ColorChangeEvent;

        /// <summary>
        /// Shared by all nine bars. Coefficients are already recomputed on every ValueChanged
        /// during a drag; this handler only informs listeners at EndScroll, so one drag yields one
        /// ValueChangeEvent rather than one per step.
        /// </summary>
        private void hScrollBar_RS_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isLoadValue == true)
            { 
            }
            else
            {
                if (e.Type == ScrollEventType.EndScroll)
                {
                    if (ValueChangeEvent != null)
                    {
                        ValueChangeEvent(sender, new AdjustRGBValueEventArgs(_coef));
                    }
                }
            }
        }
        /// <summary>
        /// Attached to the red intensity bar only; it writes a debug line and leaves e.Cancel
        /// untouched, so focus can always leave.
        /// </summary>
        private void hScrollBar_RI_Validating(object sender, CancelEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("ZK-HSI-hScrollBar Validating");
        }

        /// <summary>
        /// Shared by all nine bars; the sender's Name selects the color and component, and since
        /// names differ, at most one block below runs per call.
        /// </summary>
        private void hScrollBar_RS_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoadValue == true)
            {
            }
            else
            {
                // Set while this handler copies the bar value into its numeric box, so the box's
                // ValueChanged handler returns at once instead of writing back to the bar and
                // raising ValueChangeEvent a second time.
                _isChangeHscrollBar = true;
                // The HSI is built from the three bars of the sender's color, so it already
                // includes the value just moved.
                HSI hsi = new HSI();

                HScrollBar hscrollbar = sender as HScrollBar;
                if (hscrollbar.Name == "hScrollBar_RH")
                {
                    hsi.H = hScrollBar_RH.Value;
                    hsi.S = hScrollBar_RS.Value;
                    hsi.I = hScrollBar_RI.Value;
                    // The mode decides which routine may update _coef; both get the component flag
                    // so they know which of the three values changed.
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        // A false result rejects the move and the bar goes back to the last
                        // accepted value. That assignment raises ValueChanged again, so this
                        // method runs once more with the restored value and recomputes
                        // coefficients for it; if that also fails, the value is unchanged and no
                        // further event fires.
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.RedH, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.RedH;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if(_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.RedH, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.RedH;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    // On success the label, the box and the stored value all take the new bar
                    // value; the box assignment does not loop back because _isChangeHscrollBar is
                    // set.
                    label_RH.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIRH.Value = hscrollbar.Value;
                    // This stored value becomes the rollback target for the next rejected move.
                    _adjustHSIValue.RedH = hscrollbar.Value;
                }
                // Same steps for red saturation, again reading all three red bars.
                if (hscrollbar.Name == "hScrollBar_RS")
                {
                    hsi.H = hScrollBar_RH.Value;
                    hsi.S = hScrollBar_RS.Value;
                    hsi.I = hScrollBar_RI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.RedS, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.RedS;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.RedS, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.RedS;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_RS.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIRS.Value = hscrollbar.Value;
                    _adjustHSIValue.RedS = hscrollbar.Value;
                }
                // Same steps for red intensity.
                if (hscrollbar.Name == "hScrollBar_RI")
                {
                    hsi.H = hScrollBar_RH.Value;
                    hsi.S = hScrollBar_RS.Value;
                    hsi.I = hScrollBar_RI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.RedI, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.RedI;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.RedI, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.RedI;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_RI.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIRI.Value = hscrollbar.Value;
                    _adjustHSIValue.RedI = hscrollbar.Value;
                }
                // From here the green bars feed the HSI, with green component flags and green
                // stored values for rollback.
                if (hscrollbar.Name == "hScrollBar_GH")
                {
                    hsi.H = hScrollBar_GH.Value;
                    hsi.S = hScrollBar_GS.Value;
                    hsi.I = hScrollBar_GI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.GreenH, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.GreenH;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.GreenH, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.GreenH;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_GH.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIGH.Value = hscrollbar.Value;
                    _adjustHSIValue.GreenH = hscrollbar.Value;
                }
                if (hscrollbar.Name == "hScrollBar_GS")
                {
                    hsi.H = hScrollBar_GH.Value;
                    hsi.S = hScrollBar_GS.Value;
                    hsi.I = hScrollBar_GI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.GreenS, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.GreenS;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.GreenS, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.GreenS;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_GS.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIGS.Value = hscrollbar.Value;
                    _adjustHSIValue.GreenS = hscrollbar.Value;
                }
                if (hscrollbar.Name == "hScrollBar_GI")
                {
                    hsi.H = hScrollBar_GH.Value;
                    hsi.S = hScrollBar_GS.Value;
                    hsi.I = hScrollBar_GI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.GreenI, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.GreenI;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.GreenI, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.GreenI;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_GI.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIGI.Value = hscrollbar.Value;
                    _adjustHSIValue.GreenI = hscrollbar.Value;
                }
                // Blue follows the same pattern using the three blue bars.
                if (hscrollbar.Name == "hScrollBar_BH")
                {
                    hsi.H = hScrollBar_BH.Value;
                    hsi.S = hScrollBar_BS.Value;
                    hsi.I = hScrollBar_BI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.BlueH, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.BlueH;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.BlueH, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.BlueH;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_BH.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIBH.Value = hscrollbar.Value;
                    _adjustHSIValue.BlueH = hscrollbar.Value;
                }
                if (hscrollbar.Name == "hScrollBar_BS")
                {
                    hsi.H = hScrollBar_BH.Value;
                    hsi.S = hScrollBar_BS.Value;
                    hsi.I = hScrollBar_BI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.BlueS, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.BlueS;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.BlueS, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.BlueS;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_BS.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIBS.Value = hscrollbar.Value;
                    _adjustHSIValue.BlueS = hscrollbar.Value;
                }
                if (hscrollbar.Name == "hScrollBar_BI")
                {
                    hsi.H = hScrollBar_BH.Value;
                    hsi.S = hScrollBar_BS.Value;
                    hsi.I = hScrollBar_BI.Value;
                    if (_hsAdjustType == HSAdjustType.Balance)
                    {
                        if (AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.BlueI, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.BlueI;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    else if (_hsAdjustType == HSAdjustType.NormalRGBW)
                    {
                        if (AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.BlueI, hsi, ref _coef) == false)
                        {
                            hscrollbar.Value = _adjustHSIValue.BlueI;
                            _isChangeHscrollBar = false;
                            return;
                        }
                    }
                    label_BI.Text = hscrollbar.Value.ToString();
                    numericUpDown_HSIBI.Value = hscrollbar.Value;
                    _adjustHSIValue.BlueI = hscrollbar.Value;
                }
                // Cleared on the success path and on names that match no block; each rejection
                // path clears it before returning.
                _isChangeHscrollBar = false;
            }
        }

        /// <summary>
        /// Maps the selected tab's Name to a color; the green tab reports Lime, not Green, and a
        /// tab with another name keeps the previous color but still raises the event.
        /// </summary>
        private void tabControl_RGB_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage.Name == "tabPage_RH")
            { 
                _currentDisColor = Color.Red;
            }
            if (e.TabPage.Name == "tabPage_GH")
            {
                _currentDisColor = Color.Lime;
            }
            if (e.TabPage.Name == "tabPage_BH")
            {
                _currentDisColor = Color.Blue;
            }
            // Raised on every selection, including ones caused by the CurrentDisColor setter.
            if (ColorChangeEvent != null)
            {
                ColorChangeEvent(sender, _currentDisColor);
            }
        }

        /// <summary>
        /// 是否为加载值到控件
        /// </summary>
        private bool _isLoadValue = false;
        /// <summary>
        /// 是否改变HscrollBar
        /// </summary>
        private bool _isChangeHscrollBar = false;
        /// <summary>
        /// Shared by all nine numeric boxes: an edit is copied into the matching bar, and the bar's
        /// own ValueChanged handler then runs the coefficient check and updates the label and
        /// stored value.
        /// </summary>
        private void numericUpDown_HSIRI_ValueChanged(object sender, EventArgs e)
        {

            // Skipped while values load and while the bar handler mirrors a bar into its box,
            // which prevents a box-to-bar-to-box loop.
            if (_isLoadValue == true||_isChangeHscrollBar==true)
            {
            }
            else
            {
                NumericUpDown nupdown = sender as NumericUpDown;
                if (nupdown.Name == "numericUpDown_HSIRI")
                {
                    // The cast to int drops any fraction. If a coefficient routine rejects the
                    // value, the bar handler's rollback pass writes the previous value back into
                    // this box.
                    hScrollBar_RI.Value = (int)numericUpDown_HSIRI.Value;
                }
                if (nupdown.Name == "numericUpDown_HSIRH")
                    {
                        hScrollBar_RH.Value = (int)numericUpDown_HSIRH.Value;
                }
                if (nupdown.Name == "numericUpDown_HSIRS")
                    {
                        hScrollBar_RS.Value = (int)numericUpDown_HSIRS.Value;
                    }
                if (nupdown.Name == "numericUpDown_HSIGI")
                    {
                        hScrollBar_GI.Value = (int)numericUpDown_HSIGI.Value;
                    }
                if (nupdown.Name == "numericUpDown_HSIGH")
                    {
                        hScrollBar_GH.Value = (int)numericUpDown_HSIGH.Value;
                    }
                if (nupdown.Name == "numericUpDown_HSIGS")
                    {
                        hScrollBar_GS.Value = (int)numericUpDown_HSIGS.Value;
                    }
                if (nupdown.Name == "numericUpDown_HSIBI")
                    {
                        hScrollBar_BI.Value = (int)numericUpDown_HSIBI.Value;
                    }
                if (nupdown.Name == "numericUpDown_HSIBH")
                    {
                        hScrollBar_BH.Value = (int)numericUpDown_HSIBH.Value;
                    }
                if (nupdown.Name == "numericUpDown_HSIBS")
                    {
                        hScrollBar_BS.Value = (int)numericUpDown_HSIBS.Value;
                }
                // Raised after the bar handler has run synchronously, so it carries the updated
                // _coef; it is raised even when the typed value equals the bar's value and nothing
                // was recomputed.
                if (ValueChangeEvent != null)
                {
                    ValueChangeEvent(sender, new AdjustRGBValueEventArgs(_coef));
                }
            }
        }

        /// <summary>
        /// The listener receives the color chosen through the tabs, not an event-args object.
        /// </summary>
        public delegate void ColorChangeHandler(object sender, Color color);
        public delegate void ValueChangeEventHandler(object sender, AdjustRGBValueEventArgs args);
    }
}
