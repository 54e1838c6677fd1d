/*
 * A WinForms control for adjusting hue, saturation and intensity for red, green and blue, one tab
 * each, where every component has a scroll bar, a number box and a value label. Callers set
 * AdjustHSIRange to bound the controls, then AdjustRGBValue to load values, and Coef plus
 * HsAdjustType to choose how a move becomes a coefficient. One ValueChanged handler serves all
 * nine scroll bars: it hands that colour's three values to AdjustCoefficient, which updates _coef
 * by ref, and then either reverts the bar or copies the value into the label, number box and
 * stored values. Number boxes move their bars through the same path, and ValueChangeEvent reports
 * _coef when a drag ends or a number box changes. The _isLoadValue and _isChangeHscrollBar flags
 * keep these controls from feeding back into one another.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.Algorithm;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_HSIAdjust : UC_Master
    {
        /// <summary>
        /// Raised with the current _coef, not the HSI values, when a scroll drag ends or a number
        /// box changes.
        /// </summary>
        public delegate void ValueChangeEventHandler(object sender, AdjustRGBValueEventArgs args);
        public event ValueChangeEventHandler ValueChangeEvent;

        /// <summary>
        /// Raised from the tab control's Selected handler with the colour of the tab that is now
        /// shown.
        /// </summary>
        public delegate void ColorChangeHandler(object sender, Color color);//颜色切换
        public event ColorChangeHandler ColorChangeEvent;
        /// <summary>
        /// Starts as red to match the designer's SelectedIndex of 0.
        /// </summary>
        private Color _currentDisColor = Color.Red;

        public UC_HSIAdjust()
        {
            InitializeComponent();
        }

        public Color CurrentDisColor
        {
            get
            {
                return _currentDisColor;
            }
            // Only red, green/lime and blue move the tab; any other colour is stored without
            // changing the tab. A change of SelectedIndex raises the tab control's Selected event,
            // which overwrites this field again (green becomes Lime) and raises ColorChangeEvent.
            // System.Drawing.Color equality also compares named-colour identity, so a red built
            // from ARGB values does not match Color.Red here.
            set
            {
                _currentDisColor = value;
                if (_currentDisColor == Color.Red)
                {
                    tabControl_RGB.SelectedIndex = 0;
                }
                if (_currentDisColor == Color.Green || _currentDisColor == Color.Lime)
                {
                    tabControl_RGB.SelectedIndex = 1;
                }
                if (_currentDisColor == Color.Blue)
                {
                    tabControl_RGB.SelectedIndex = 2;
                }
            }
        }

        public HSAdjustType HsAdjustType
        {
            get { return _hsAdjustType; }
            set { _hsAdjustType = value; }
        }
        private HSAdjustType _hsAdjustType;

        public Coefficient Coef
        {
            get
            {
                return _coef;
            }
            // Stores what CloneCoefficient returns for value; the scroll handler then updates
            // _coef in place by ref on every accepted or rejected move.
            set
            {
                _coef = CloneCoefficient(value);
            }
        }
        private Coefficient _coef;

        /// <summary>
        /// Exposes the stored per-channel values that the scroll handler writes back into, and that
        /// a rejected move reverts to.
        /// </summary>
        public AdjustHSIValue AdjustRGBValue
        {
            get
            {
                return _adjustHSIValue;
            }
            // AdjustHSIRange must be set first: ScrollBar.Value and NumericUpDown.Value throw
            // ArgumentOutOfRangeException for values outside their current limits, and the bars
            // start at the WinForms default of 0 to 100. For example, loading a RedI of 2048
            // before the range is set throws on the first bar assignment.
            set
            {
                _adjustHSIValue = value;
                // Set before touching any control so the ValueChanged handlers fired by these
                // assignments return at once, without running the coefficient step or raising
                // ValueChangeEvent.
                _isLoadValue = true;
                hScrollBar_RH.Value = _adjustHSIValue.RedH;
                hScrollBar_RS.Value = _adjustHSIValue.RedS;
                hScrollBar_RI.Value = _adjustHSIValue.RedI;
                // Labels are filled from the bar values after assignment, so they show exactly
                // what the bars hold.
                label_RH.Text = hScrollBar_RH.Value.ToString();
                label_RS.Text = hScrollBar_RS.Value.ToString();
                label_RI.Text = hScrollBar_RI.Value.ToString();
                numericUpDown_HSIRH.Value = _adjustHSIValue.RedH;
                numericUpDown_HSIRS.Value = _adjustHSIValue.RedS;
                numericUpDown_HSIRI.Value = _adjustHSIValue.RedI;

                hScrollBar_GH.Value = _adjustHSIValue.GreenH;
                hScrollBar_GS.Value = _adjustHSIValue.GreenS;
                hScrollBar_GI.Value = _adjustHSIValue.GreenI;
                label_GH.Text = hScrollBar_GH.Value.ToString();
                label_GS.Text = hScrollBar_GS.Value.ToString();
                label_GI.Text = hScrollBar_GI.Value.ToString();
                numericUpDown_HSIGH.Value = _adjustHSIValue.GreenH;
                numericUpDown_HSIGS.Value = _adjustHSIValue.GreenS;
                numericUpDown_HSIGI.Value = _adjustHSIValue.GreenI;

                hScrollBar_BH.Value = _adjustHSIValue.BlueH;
                hScrollBar_BS.Value = _adjustHSIValue.BlueS;
                hScrollBar_BI.Value = _adjustHSIValue.BlueI;
                label_BH.Text = hScrollBar_BH.Value.ToString();
                label_BS.Text = hScrollBar_BS.Value.ToString();
                label_BI.Text = hScrollBar_BI.Value.ToString();
                numericUpDown_HSIBH.Value = _adjustHSIValue.BlueH;
                numericUpDown_HSIBS.Value = _adjustHSIValue.BlueS;
                numericUpDown_HSIBI.Value = _adjustHSIValue.BlueI;
                // Cleared only after all nine controls are loaded; an exception part-way through
                // would leave the flag set and mute every handler.
                _isLoadValue = false;

            }
        }
        private AdjustHSIValue _adjustHSIValue;

        /// <summary>
        /// Copies one min/max pair per component onto both its scroll bar and its number box, so
        /// the two controls accept the same values.
        /// </summary>
        public AdjustHSIRange AdjustHSIRange
        {
            get { return _adjustHSIRange; }
            set
            {
                _adjustHSIRange = value;
                // Moving limits can pull a control's current value inside the new range and raise
                // ValueChanged; the flag makes those handlers return early.
                _isLoadValue = true;

                // Maximum is assigned before Minimum on each control; WinForms adjusts the other
                // limit whenever one would cross it, so the order decides the outcome when the new
                // range lies wholly outside the old one.
                hScrollBar_RH.Maximum = _adjustHSIRange.RedHMax;
                hScrollBar_RH.Minimum = _adjustHSIRange.RedHMin;

                hScrollBar_RS.Maximum = _adjustHSIRange.RedSMax;
                hScrollBar_RS.Minimum = _adjustHSIRange.RedSMin;

                hScrollBar_RI.Maximum = _adjustHSIRange.RedIMax;
                hScrollBar_RI.Minimum = _adjustHSIRange.RedIMin;




                numericUpDown_HSIRH.Maximum = _adjustHSIRange.RedHMax;
                numericUpDown_HSIRH.Minimum = _adjustHSIRange.RedHMin;

                numericUpDown_HSIRS.Maximum = _adjustHSIRange.RedSMax;
                numericUpDown_HSIRS.Minimum = _adjustHSIRange.RedSMin;

                numericUpDown_HSIRI.Maximum = _adjustHSIRange.RedIMax;
                numericUpDown_HSIRI.Minimum = _adjustHSIRange.RedIMin;


                hScrollBar_GH.Maximum = _adjustHSIRange.GreenHMax;
                hScrollBar_GH.Minimum = _adjustHSIRange.GreenHMin;

                hScrollBar_GS.Maximum = _adjustHSIRange.GreenSMax;
                hScrollBar_GS.Minimum = _adjustHSIRange.GreenSMin;

                hScrollBar_GI.Maximum = _adjustHSIRange.GreenIMax;
                hScrollBar_GI.Minimum = _adjustHSIRange.GreenIMin;



                numericUpDown_HSIGH.Maximum = _adjustHSIRange.GreenHMax;
                numericUpDown_HSIGH.Minimum = _adjustHSIRange.GreenHMin;

                numericUpDown_HSIGS.Maximum = _adjustHSIRange.GreenSMax;
                numericUpDown_HSIGS.Minimum = _adjustHSIRange.GreenSMin;

                numericUpDown_HSIGI.Maximum = _adjustHSIRange.GreenIMax;
                numericUpDown_HSIGI.Minimum = _adjustHSIRange.GreenIMin;



                hScrollBar_BH.Maximum = _adjustHSIRange.BlueHMax;
                hScrollBar_BH.Minimum = _adjustHSIRange.BlueHMin;

                hScrollBar_BS.Maximum = _adjustHSIRange.BlueSMax;
                hScrollBar_BS.Minimum = _adjustHSIRange.BlueSMin;

                hScrollBar_BI.Maximum = _adjustHSIRange.BlueIMax;
                hScrollBar_BI.Minimum = _adjustHSIRange.BlueIMin;



                numericUpDown_HSIBH.Maximum = _adjustHSIRange.BlueHMax;
                numericUpDown_HSIBH.Minimum = _adjustHSIRange.BlueHMin;

                numericUpDown_HSIBS.Maximum = _adjustHSIRange.BlueSMax;
                numericUpDown_HSIBS.Minimum = _adjustHSIRange.BlueSMin;

                numericUpDown_HSIBI.Maximum = _adjustHSIRange.BlueIMax;
                numericUpDown_HSIBI.Minimum = _adjustHSIRange.BlueIMin;
                _isLoadValue = false;

            }
        }
        private AdjustHSIRange _adjustHSIRange;
        /// <summary>
        /// True while a setter loads limits or values; both handlers ignore events while it is set.
        /// </summary>
        private bool _isLoadValue = false;
        /// <summary>
        /// True while the scroll handler writes the matching number box, so that number box's
        /// ValueChanged does not push the value back into the bar.
        /// </summary>
        private bool _isChangeHscrollBar;

        /// <summary>
        /// Adds nothing beyond the base language reload.
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }

        /// <summary>
        /// Shared Scroll handler for all nine bars. It only raises ValueChangeEvent once a drag or
        /// click sequence ends, so a drag sends one notification rather than one per step; the
        /// coefficient itself is already updated by the ValueChanged handler.
        /// </summary>
        private void hScrollBar_RS_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isLoadValue)
                return;

            if (e.Type == ScrollEventType.EndScroll)
            {
                if (ValueChangeEvent != null)
                {
                    ValueChangeEvent(sender, new AdjustRGBValueEventArgs(_coef));
                }
            }
        }

        /// <summary>
        /// Only writes a debug log entry and never cancels validation.
        /// </summary>
        private void hScrollBar_RI_Validating(object sender, CancelEventArgs e)
        {
            SystemLogCtrl.Debug("YL-HSI-hScrollBar Validating");

        }

        /// <summary>
        /// Shared ValueChanged handler for all nine bars, dispatched by the sender's Name, so
        /// renaming a bar in the designer silently stops its updates. Each branch builds an HSI
        /// from the three bars of that colour, asks AdjustCoefficient to update _coef for the
        /// component that moved, and on success mirrors the value into the label, number box and
        /// _adjustHSIValue.
        /// </summary>
        private void hScrollBar_RS_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoadValue)
                return;

            // Raised before the number box is written below, so the number box handler skips the
            // echo back into this bar.
            _isChangeHscrollBar = true;
            HSI hsi = new HSI();
            HScrollBar hsb = sender as HScrollBar;
            // The name checks are not chained with else, but each bar has one name, so at most one
            // branch runs.
            if (hsb.Name == "hScrollBar_RH")
            {
                hsi.H = hScrollBar_RH.Value;
                hsi.S = hScrollBar_RS.Value;
                hsi.I = hScrollBar_RI.Value;
                // When _hsAdjustType is neither Balance nor Visual, no coefficient is computed and
                // the new value is simply recorded.
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.RedH, hsi, ref _coef))
                    {
                        // On rejection the bar is set back to the last accepted value; when that
                        // differs from the current value, this raises ValueChanged again, so this
                        // handler re-enters with the old value and recomputes _coef for it before
                        // control returns here.
                        hsb.Value = _adjustHSIValue.RedH;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.RedH, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.RedH;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                // Reached only when the coefficient step accepted the value or was skipped.
                label_RH.Text = hsb.Value.ToString();
                numericUpDown_HSIRH.Value = hsb.Value;
                _adjustHSIValue.RedH = hsb.Value;
            }
            if (hsb.Name == "hScrollBar_RS")
            {
                hsi.H = hScrollBar_RH.Value;
                hsi.S = hScrollBar_RS.Value;
                hsi.I = hScrollBar_RI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.RedS, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.RedS;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.RedS, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.RedS;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_RS.Text = hsb.Value.ToString();
                numericUpDown_HSIRS.Value = hsb.Value;
                _adjustHSIValue.RedS = hsb.Value;
            }
            if (hsb.Name == "hScrollBar_RI")
            {
                hsi.H = hScrollBar_RH.Value;
                hsi.S = hScrollBar_RS.Value;
                hsi.I = hScrollBar_RI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.RedI, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.RedI;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.RedI, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.RedI;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_RI.Text = hsb.Value.ToString();
                numericUpDown_HSIRI.Value = hsb.Value;
                _adjustHSIValue.RedI = hsb.Value;
            }
            // Green and blue branches repeat the red logic with their own bars, labels, number
            // boxes and RodFlag members.
            if (hsb.Name == "hScrollBar_GH")
            {
                hsi.H = hScrollBar_GH.Value;
                hsi.S = hScrollBar_GS.Value;
                hsi.I = hScrollBar_GI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.GreenH, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.GreenH;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.GreenH, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.GreenH;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_GH.Text = hsb.Value.ToString();
                numericUpDown_HSIGH.Value = hsb.Value;
                _adjustHSIValue.GreenH = hsb.Value;
            }
            if (hsb.Name == "hScrollBar_GS")
            {
                hsi.H = hScrollBar_GH.Value;
                hsi.S = hScrollBar_GS.Value;
                hsi.I = hScrollBar_GI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.GreenS, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.GreenS;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.GreenS, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.GreenS;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_GS.Text = hsb.Value.ToString();
                numericUpDown_HSIGS.Value = hsb.Value;
                _adjustHSIValue.GreenS = hsb.Value;
            }
            if (hsb.Name == "hScrollBar_GI")
            {
                hsi.H = hScrollBar_GH.Value;
                hsi.S = hScrollBar_GS.Value;
                hsi.I = hScrollBar_GI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.GreenI, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.GreenI;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.GreenI, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.GreenI;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_GI.Text = hsb.Value.ToString();
                numericUpDown_HSIGI.Value = hsb.Value;
                _adjustHSIValue.GreenI = hsb.Value;
            }
            if (hsb.Name == "hScrollBar_BH")
            {
                hsi.H = hScrollBar_BH.Value;
                hsi.S = hScrollBar_BS.Value;
                hsi.I = hScrollBar_BI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.BlueH, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.BlueH;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.BlueH, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.BlueH;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_BH.Text = hsb.Value.ToString();
                numericUpDown_HSIBH.Value = hsb.Value;
                _adjustHSIValue.BlueH = hsb.Value;
            }
            if (hsb.Name == "hScrollBar_BS")
            {
                hsi.H = hScrollBar_BH.Value;
                hsi.S = hScrollBar_BS.Value;
                hsi.I = hScrollBar_BI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.BlueS, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.BlueS;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.BlueS, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.BlueS;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_BS.Text = hsb.Value.ToString();
                numericUpDown_HSIBS.Value = hsb.Value;
                _adjustHSIValue.BlueS = hsb.Value;
            }
            if (hsb.Name == "hScrollBar_BI")
            {
                hsi.H = hScrollBar_BH.Value;
                hsi.S = hScrollBar_BS.Value;
                hsi.I = hScrollBar_BI.Value;
                if (_hsAdjustType == HSAdjustType.Balance)
                {
                    if (!AdjustCoefficient.BalanceHSIAdjustCoefficient(RodFlag.BlueI, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.BlueI;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                else if (_hsAdjustType == HSAdjustType.Visual)
                {
                    if (!AdjustCoefficient.VisualHSIAdjustCoefficient(RodFlag.BlueI, hsi, ref _coef))
                    {
                        hsb.Value = _adjustHSIValue.BlueI;
                        _isChangeHscrollBar = false;
                        return;
                    }
                }
                label_BI.Text = hsb.Value.ToString();
                numericUpDown_HSIBI.Value = hsb.Value;
                _adjustHSIValue.BlueI = hsb.Value;
            }
            // Cleared on the normal path; every early return above clears it itself.
            _isChangeHscrollBar = false;

        }

        /// <summary>
        /// Matches the tab by Name and raises ColorChangeEvent on every selection, including one
        /// caused by the CurrentDisColor setter, with the tab control as sender.
        /// </summary>
        private void tabControl_RGB_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage.Name == tabPage_RH.Name)
            {
                _currentDisColor = Color.Red;
            }
            if (e.TabPage.Name == tabPage_GH.Name)
            {
                // Green is reported as Lime, which the CurrentDisColor setter also maps back to
                // the green tab.
                _currentDisColor = Color.Lime;
            }
            if (e.TabPage.Name == tabPage_BH.Name)
            {
                _currentDisColor = Color.Blue;
            }
            if (ColorChangeEvent != null)
            {
                ColorChangeEvent(sender, _currentDisColor);
            }
        }

        /// <summary>
        /// Shared ValueChanged handler for all nine number boxes. Setting the matching bar raises
        /// that bar's ValueChanged, which runs the coefficient step; the bar's own write back into
        /// this box is ignored because _isChangeHscrollBar is then set. For example, typing 300
        /// into the red intensity box moves hScrollBar_RI to 300, _coef is recomputed with
        /// RodFlag.RedI, and ValueChangeEvent follows.
        /// </summary>
        private void numericUpDown_HSIRI_ValueChanged(object sender, EventArgs e)
        {
            // Returns during loading, or when the scroll handler itself changed this box, which
            // prevents a loop between box and bar.
            if (_isLoadValue || _isChangeHscrollBar) return;
            NumericUpDown nud = sender as NumericUpDown;
            if ((sender as NumericUpDown).Name == "numericUpDown_HSIRI")
            {
                // The decimal-to-int cast truncates any fraction; the number boxes use the default
                // of zero decimal places, so their values are whole.
                hScrollBar_RI.Value = (int)numericUpDown_HSIRI.Value;
            }
            if (nud.Name == "numericUpDown_HSIRH")
            {
                hScrollBar_RH.Value = (int)numericUpDown_HSIRH.Value;
            }
            if (nud.Name == "numericUpDown_HSIRS")
            {
                hScrollBar_RS.Value = (int)numericUpDown_HSIRS.Value;
            }
            if (nud.Name == "numericUpDown_HSIGI")
            {
                hScrollBar_GI.Value = (int)numericUpDown_HSIGI.Value;
            }
            if (nud.Name == "numericUpDown_HSIGH")
            {
                hScrollBar_GH.Value = (int)numericUpDown_HSIGH.Value;
            }
            if (nud.Name == "numericUpDown_HSIGS")
            {
                hScrollBar_GS.Value = (int)numericUpDown_HSIGS.Value;
            }
            if (nud.Name == "numericUpDown_HSIBI")
            {
                hScrollBar_BI.Value = (int)numericUpDown_HSIBI.Value;
            }
            if (nud.Name == "numericUpDown_HSIBH")
            {
                hScrollBar_BH.Value = (int)numericUpDown_HSIBH.Value;
            }
            if (nud.Name == "numericUpDown_HSIBS")
            {
                hScrollBar_BS.Value = (int)numericUpDown_HSIBS.Value;
            }

            // Raised here because setting a bar's Value in code does not fire Scroll, so the
            // Scroll handler would never report this change. It fires even when the coefficient
            // step rejected the value and the bar was put back.
            if (ValueChangeEvent != null)
            {
                ValueChangeEvent(sender, new AdjustRGBValueEventArgs(_coef));
            }

        }

    }
}
