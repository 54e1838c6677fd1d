/*
 * Provides a WinForms control with red, green and blue tabs, each holding three scroll bars paired
 * with numeric boxes and value labels, for editing nine RGB adjustment values and the Coefficient
 * computed from them. Callers set AdjustRGBRange before AdjustRGBValue, because the scroll bar and
 * numeric Value setters throw ArgumentOutOfRangeException for a value outside the control's range.
 * Every scroll bar change runs through one handler that asks AdjustCoefficient to recompute _coef
 * for that bar's rod. If the call returns false, the handler rolls the bar back; otherwise it
 * mirrors the value into the label, the numeric box and AdjustRGBValue. Numeric edits are pushed
 * into the matching scroll bar, and the flags _isLoadData and _isChangeHscrollBar stop these
 * updates from echoing back. Listeners receive the coefficient through ValueChangeEvent and the
 * displayed colour through ColorChangeEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
	public enum AdjustType
	{
		RGB,
		HSI,
	}

	public class UC_RGBAdjust : UC_Master
	{
		public UC_RGBAdjust()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The scroll handler passes this field by ref into the AdjustCoefficient routines, so
		/// those calls update it in place, and ValueChangeEvent hands its current state to
		/// listeners.
		/// </summary>
		private Coefficient _coef = null;

		public Coefficient Coef
		{
			get { return _coef; }

			set
			{
				// The setter stores whatever CloneCoefficient returns rather than the argument
				// itself, and the getter returns that stored instance.
				_coef = CloneCoefficient(value);
			}
		}

		/// <summary>
		/// Raised with the current _coef when a scroll drag ends or after a numeric box edit;
		/// values loaded through AdjustRGBValue do not raise it, because the numeric handler is
		/// muted by _isLoadData and the scroll bar ValueChanged handler never raises it.
		/// </summary>
		public event ValueChangeEventHandler ValueChangeEvent;

		public delegate void ValueChangeEventHandler(Object sender, AdjustRGBValueEventArgs args);


		/// <summary>
		/// Raised on tab selection with Red, Lime or Blue.
		/// </summary>
		public event ColorChangeHandler ColorChangeEvent;

		public delegate void ColorChangeHandler(Object sender, Color color);

		private Color _currentDisColor = Color.Red;

		public System.Drawing.Color CurrentDisColor
		{
			get { return _currentDisColor; }

			set
			{
				_currentDisColor = value;

				// Green and Lime both pick the second tab, since tab selection reports Lime; any
				// other colour is stored without moving the tab. When SelectedIndex actually
				// changes, tabControl_RGB_Selected runs, overwrites the field with that tab's
				// colour and raises ColorChangeEvent, so setting Green on another tab ends with
				// Lime stored.
				if (_currentDisColor == System.Drawing.Color.Red)
				{
					tabControl_RGB.SelectedIndex = 0;
				}

				if (_currentDisColor == System.Drawing.Color.Green || _currentDisColor == System.Drawing.Color.Lime)
				{
					tabControl_RGB.SelectedIndex = 1;
				}

				if (_currentDisColor == System.Drawing.Color.Blue)
				{
					tabControl_RGB.SelectedIndex = 2;
				}
			}
		}

		private HSAdjustType _hsAdjustType = HSAdjustType.NormalRGBW;

		/// <summary>
		/// Chooses which AdjustCoefficient routine the scroll handler calls: Balance uses
		/// BalanceRGBAdjustCoefficient and NormalRGBW uses VisualRGBAdjustCoefficient. Any other
		/// value skips recalculation, but the new bar value is still accepted and recorded.
		/// </summary>
		public HSAdjustType HsAdjustType
		{
			get
			{
				return _hsAdjustType;
			}
			set
			{
				_hsAdjustType = value;
			}
		}

		private AdjustType _adjustType = AdjustType.RGB;

		public AdjustType AdjustType
		{
			get { return _adjustType; }

			set
			{
				_adjustType = value;
			}
		}

		#region 

		private AdjustRGBRange _adjustRGBRange = null;

		public AdjustRGBRange AdjustRGBRange
		{
			get { return _adjustRGBRange; }
			set
			{
				// Copies the nine min/max pairs onto both the scroll bar and the numeric box of
				// each component, so a box and its bar always share bounds. The value must be
				// non-null because its members are read straight away.
				_adjustRGBRange = value;

				// Held true while bounds change, so numericUpDown_RGBRR_ValueChanged ignores any
				// value the numeric boxes clamp into the new range.
				_isLoadData = true;

				hScrollBar_RR.Maximum = _adjustRGBRange.RedRMax;
				hScrollBar_RR.Minimum = _adjustRGBRange.RedRMin;

				hScrollBar_RG.Maximum = _adjustRGBRange.RedGMax;
				hScrollBar_RG.Minimum = _adjustRGBRange.RedGMin;

				hScrollBar_RB.Maximum = _adjustRGBRange.RedBMax;
				hScrollBar_RB.Minimum = _adjustRGBRange.RedBMin;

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

				_isLoadData = false;
			}
		}

		#endregion

		#region RGB值
		private AdjustRGBValue _adjustRGBValue = null;

		public AdjustRGBValue AdjustRGBValue
		{
			get { return _adjustRGBValue; }
			set
			{
				// Assigned before the controls are filled, because each scroll bar assignment that
				// changes a value raises hScrollBar_RB_ValueChanged. That handler reads this
				// object to roll back and writes the accepted value into it. Each value must lie
				// inside the ranges set through AdjustRGBRange.
				_adjustRGBValue = value;

				_isLoadData = true;

				hScrollBar_RR.Value = _adjustRGBValue.RedR;
				hScrollBar_RG.Value = _adjustRGBValue.RedG;
				hScrollBar_RB.Value = _adjustRGBValue.RedB;

				label_RR.Text = hScrollBar_RR.Value.ToString();
				label_RG.Text = hScrollBar_RG.Value.ToString();
				label_RB.Text = hScrollBar_RB.Value.ToString();

				// The numeric boxes are filled while _isLoadData is true, so their handler returns
				// without pushing back into the scroll bars or raising ValueChangeEvent.
				numericUpDown_RGBRR.Value = _adjustRGBValue.RedR;
				numericUpDown_RGBRG.Value = _adjustRGBValue.RedG;
				numericUpDown_RGBRB.Value = _adjustRGBValue.RedB;

				hScrollBar_GR.Value = _adjustRGBValue.GreenR;
				hScrollBar_GG.Value = _adjustRGBValue.GreenG;
				hScrollBar_GB.Value = _adjustRGBValue.GreenB;

				label_GR.Text = hScrollBar_GR.Value.ToString();
				label_GG.Text = hScrollBar_GG.Value.ToString();
				label_GB.Text = hScrollBar_GB.Value.ToString();

				numericUpDown_RGBGR.Value = _adjustRGBValue.GreenR;
				numericUpDown_RGBGG.Value = _adjustRGBValue.GreenG;
				numericUpDown_RGBGB.Value = _adjustRGBValue.GreenB;

				hScrollBar_BR.Value = _adjustRGBValue.BlueR;
				hScrollBar_BG.Value = _adjustRGBValue.BlueG;
				hScrollBar_BB.Value = _adjustRGBValue.BlueB;

				label_BR.Text = hScrollBar_BR.Value.ToString();
				label_BG.Text = hScrollBar_BG.Value.ToString();
				label_BB.Text = hScrollBar_BB.Value.ToString();

				numericUpDown_RGBBR.Value = _adjustRGBValue.BlueR;
				numericUpDown_RGBBG.Value = _adjustRGBValue.BlueG;
				numericUpDown_RGBBB.Value = _adjustRGBValue.BlueB;

				_isLoadData = false;
			}
		}
		#endregion

		#region HSI
		private AdjustHSIRange _adjustHSIRange = null;

		public AdjustHSIRange AdjustHSIRange
		{
			get { return _adjustHSIRange; }
			set { _adjustHSIRange = value; }
		}

		#endregion
		public override void UpLoadLan()
		{
			base.UpLoadLan();
		}

		/// <summary>
		/// _isLoadData is true only inside the range and value setters, and _isChangeHscrollBar
		/// only while hScrollBar_RB_ValueChanged runs. numericUpDown_RGBRR_ValueChanged returns
		/// early on either flag, so a numeric update made by this code is never fed back into its
		/// scroll bar.
		/// </summary>
		bool _isLoadData = false;
		bool _isChangeHscrollBar = false;
		/// <summary>
		/// Shared Scroll handler for all nine bars. It raises ValueChangeEvent only on EndScroll,
		/// when the user lets go, rather than at each intermediate position.
		/// </summary>
		private void hScrollBar_RB_Scroll(object sender, ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.EndScroll)
			{
				if (ValueChangeEvent != null)
				{
					ValueChangeEvent(sender, new AdjustRGBValueEventArgs(_coef));
				}
			}
		}

		/// <summary>
		/// Shared ValueChanged handler for all nine scroll bars. It tells them apart by comparing
		/// Name strings, so a bar renamed in the designer matches no branch and is neither
		/// recalculated nor mirrored. sender must be an HScrollBar.
		/// </summary>
		private void hScrollBar_RB_ValueChanged(object sender, EventArgs e)
		{
			// Set first so that the numeric box writes below do not re-enter
			// numericUpDown_RGBRR_ValueChanged; every exit path clears it again.
			_isChangeHscrollBar = true;

			RGB rgb = new RGB();

			HScrollBar hs = sender as HScrollBar;

			// All three current bars of the sender's tab form the RGB triple given to
			// AdjustCoefficient, not just the moved one. Example: moving hScrollBar_GG to 300
			// while GR is 40 and GB is 20 gives rgb (40, 300, 20) and takes the G2ndRod branch.
			if (hs.Name == "hScrollBar_RR" || hs.Name == "hScrollBar_RG" || hs.Name == "hScrollBar_RB")
			{
				rgb.R = hScrollBar_RR.Value;
				rgb.G = hScrollBar_RG.Value;
				rgb.B = hScrollBar_RB.Value;
			}

			if (hs.Name == "hScrollBar_GR" || hs.Name == "hScrollBar_GG" || hs.Name == "hScrollBar_GB")
			{
				rgb.R = hScrollBar_GR.Value;
				rgb.G = hScrollBar_GG.Value;
				rgb.B = hScrollBar_GB.Value;
			}

			if (hs.Name == "hScrollBar_BR" || hs.Name == "hScrollBar_BG" || hs.Name == "hScrollBar_BB")
			{
				rgb.R = hScrollBar_BR.Value;
				rgb.G = hScrollBar_BG.Value;
				rgb.B = hScrollBar_BB.Value;
			}

			// Each of the nine branches follows this pattern with its own RodFlag and
			// AdjustRGBValue member. It recomputes _coef by ref; on a false result it puts the bar
			// back to the last accepted value and stops, and on success it mirrors and records the
			// value.
			if (hs.Name == "hScrollBar_RR")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.R1stRod, rgb, ref _coef))
					{
						// When the restored value differs, this assignment raises ValueChanged
						// again, so the handler re-enters with the old value before this call
						// returns.
						hs.Value = _adjustRGBValue.RedR;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.R1stRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.RedR;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_RR.Text = hs.Value.ToString();
				numericUpDown_RGBRR.Value = hs.Value;
				// _adjustRGBValue is the rollback target for later failures, so it changes only
				// after the coefficient call succeeds. It must be set through AdjustRGBValue
				// before any bar moves, since both the rollback and this path dereference it.
				_adjustRGBValue.RedR = hs.Value;

			}

			if (hs.Name == "hScrollBar_RG")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.R2ndRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.RedG;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.R2ndRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.RedG;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_RG.Text = hs.Value.ToString();
				numericUpDown_RGBRG.Value = hs.Value;
				_adjustRGBValue.RedG = hs.Value;

			}

			if (hs.Name == "hScrollBar_RB")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.R3rdRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.RedB;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.R3rdRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.RedB;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_RB.Text = hs.Value.ToString();
				numericUpDown_RGBRB.Value = hs.Value;
				_adjustRGBValue.RedB = hs.Value;
			}

			// The green tab's branches use the G rods and the Green members of AdjustRGBValue, in
			// the same pattern as the red tab.
			if (hs.Name == "hScrollBar_GR")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.G1stRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.GreenR;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.G1stRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.GreenR;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_GR.Text = hs.Value.ToString();
				numericUpDown_RGBGR.Value = hs.Value;
				_adjustRGBValue.GreenR = hs.Value;
			}

			if (hs.Name == "hScrollBar_GG")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.G2ndRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.GreenG;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.G2ndRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.GreenG;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_GG.Text = hs.Value.ToString();
				numericUpDown_RGBGG.Value = hs.Value;
				_adjustRGBValue.GreenG = hs.Value;
			}


			if (hs.Name == "hScrollBar_GB")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.G3rdRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.GreenB;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.G3rdRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.GreenB;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_GB.Text = hs.Value.ToString();
				numericUpDown_RGBGB.Value = hs.Value;
				_adjustRGBValue.GreenB = hs.Value;
			}

			// The blue tab's branches use the B rods and the Blue members, in the same pattern.
			if (hs.Name == "hScrollBar_BR")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.B1stRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.BlueR;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.B1stRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.BlueR;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_BR.Text = hs.Value.ToString();
				numericUpDown_RGBBR.Value = hs.Value;
				_adjustRGBValue.BlueR = hs.Value;
			}

			if (hs.Name == "hScrollBar_BG")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.B2ndRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.BlueG;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.B2ndRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.BlueG;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_BG.Text = hs.Value.ToString();
				numericUpDown_RGBBG.Value = hs.Value;
				_adjustRGBValue.BlueG = hs.Value;
			}

			if (hs.Name == "hScrollBar_BB")
			{
				if (HsAdjustType == HSAdjustType.Balance)
				{
					if (!AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.B3rdRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.BlueB;

						_isChangeHscrollBar = false;

						return;
					}
				}
				else if (HsAdjustType == HSAdjustType.NormalRGBW)
				{
					if (!AdjustCoefficient.VisualRGBAdjustCoefficient(RodFlag.B3rdRod, rgb, ref _coef))
					{
						hs.Value = _adjustRGBValue.BlueB;

						_isChangeHscrollBar = false;

						return;
					}
				}

				label_BB.Text = hs.Value.ToString();
				numericUpDown_RGBBB.Value = hs.Value;
				_adjustRGBValue.BlueB = hs.Value;
			}

			// Reached after a successful update, or when the sender's name matched none of the
			// nine bars.
			_isChangeHscrollBar = false;

		}

		/// <summary>
		/// Maps the selected page to the colour reported to listeners: the green page reports Lime
		/// rather than Green. The event is raised even for a page that matches no name, and then
		/// carries the previous colour.
		/// </summary>
		private void tabControl_RGB_Selected(object sender, TabControlEventArgs e)
		{
			if (e.TabPage.Name == "tabPage_R")
			{
				_currentDisColor = System.Drawing.Color.Red;
			}

			if (e.TabPage.Name == "tabPage_G")
			{
				_currentDisColor = System.Drawing.Color.Lime;
			}

			if (e.TabPage.Name == "tabPage_B")
			{
				_currentDisColor = System.Drawing.Color.Blue;
			}

			if (ColorChangeEvent != null)
			{
				ColorChangeEvent(sender, _currentDisColor);
			}
		}

		/// <summary>
		/// Shared handler for all nine numeric boxes. A user edit is pushed into the matching
		/// scroll bar, and that assignment runs hScrollBar_RB_ValueChanged, which recalculates
		/// _coef before ValueChangeEvent is raised below.
		/// </summary>
		private void numericUpDown_RGBRR_ValueChanged(object sender, EventArgs e)
		{
			if (_isLoadData || _isChangeHscrollBar)
			{
				return;
			}

			NumericUpDown nac = sender as NumericUpDown;

			if (nac.Name == "numericUpDown_RGBRR")
			{
				// The (int) cast drops any fraction, although with the default DecimalPlaces of 0
				// the box holds whole numbers. The bar accepts the value because AdjustRGBRange
				// gives the box and the bar the same bounds.
				hScrollBar_RR.Value = (int)numericUpDown_RGBRR.Value;
			}

			if (nac.Name == "numericUpDown_RGBRG")
			{
				hScrollBar_RG.Value = (int)numericUpDown_RGBRG.Value;
			}

			if (nac.Name == "numericUpDown_RGBRB")
			{
				hScrollBar_RB.Value = (int)numericUpDown_RGBRB.Value;
			}

			if (nac.Name == "numericUpDown_RGBGR")
			{
				hScrollBar_GR.Value = (int)numericUpDown_RGBGR.Value;
			}

			if (nac.Name == "numericUpDown_RGBGG")
			{
				hScrollBar_GG.Value = (int)numericUpDown_RGBGG.Value;
			}

			if (nac.Name == "numericUpDown_RGBGB")
			{
				hScrollBar_GB.Value = (int)numericUpDown_RGBGB.Value;
			}

			if (nac.Name == "numericUpDown_RGBBR")
			{
				hScrollBar_BR.Value = (int)numericUpDown_RGBBR.Value;
			}

			if (nac.Name == "numericUpDown_RGBBG")
			{
				hScrollBar_BG.Value = (int)numericUpDown_RGBBG.Value;
			}

			if (nac.Name == "numericUpDown_RGBBB")
			{
				hScrollBar_BB.Value = (int)numericUpDown_RGBBB.Value;
			}


			// Carries _coef as it stands after the scroll bar handler has run for this edit.
			if (ValueChangeEvent != null)
			{
				ValueChangeEvent(sender, new AdjustRGBValueEventArgs(_coef));
			}
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container when it exists, then lets the base control release its
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds three tab pages with the same layout. Every scroll bar is wired to the same
		/// Scroll and ValueChanged handlers, and every numeric box to
		/// numericUpDown_RGBRR_ValueChanged. The numeric Maximum of 15000, the Value of 6500 and
		/// the label texts are design-time values that AdjustRGBRange and AdjustRGBValue overwrite;
		/// the bars keep the HScrollBar default range until then. LargeChange is 1, so a click on
		/// the track moves a bar by one step, like the arrows.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl_RGB = new System.Windows.Forms.TabControl();
			this.tabPage_R = new System.Windows.Forms.TabPage();
			this.numericUpDown_RGBRB = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RGBRG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RGBRR = new System.Windows.Forms.NumericUpDown();
			this.label_RB = new System.Windows.Forms.Label();
			this.label_RG = new System.Windows.Forms.Label();
			this.label_RR = new System.Windows.Forms.Label();
			this.hScrollBar_RB = new System.Windows.Forms.HScrollBar();
			this.hScrollBar_RG = new System.Windows.Forms.HScrollBar();
			this.labelRB = new System.Windows.Forms.Label();
			this.labelRG = new System.Windows.Forms.Label();
			this.labelRR = new System.Windows.Forms.Label();
			this.hScrollBar_RR = new System.Windows.Forms.HScrollBar();
			this.tabPage_G = new System.Windows.Forms.TabPage();
			this.numericUpDown_RGBGB = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RGBGG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RGBGR = new System.Windows.Forms.NumericUpDown();
			this.label_GB = new System.Windows.Forms.Label();
			this.label_GG = new System.Windows.Forms.Label();
			this.label_GR = new System.Windows.Forms.Label();
			this.hScrollBar_GB = new System.Windows.Forms.HScrollBar();
			this.hScrollBar_GG = new System.Windows.Forms.HScrollBar();
			this.labelGB = new System.Windows.Forms.Label();
			this.labelGG = new System.Windows.Forms.Label();
			this.labelGR = new System.Windows.Forms.Label();
			this.hScrollBar_GR = new System.Windows.Forms.HScrollBar();
			this.tabPage_B = new System.Windows.Forms.TabPage();
			this.numericUpDown_RGBBB = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RGBBG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RGBBR = new System.Windows.Forms.NumericUpDown();
			this.label_BB = new System.Windows.Forms.Label();
			this.label_BG = new System.Windows.Forms.Label();
			this.label_BR = new System.Windows.Forms.Label();
			this.hScrollBar_BB = new System.Windows.Forms.HScrollBar();
			this.hScrollBar_BG = new System.Windows.Forms.HScrollBar();
			this.labelBB = new System.Windows.Forms.Label();
			this.labelBG = new System.Windows.Forms.Label();
			this.labelBR = new System.Windows.Forms.Label();
			this.hScrollBar_BR = new System.Windows.Forms.HScrollBar();
			this.tabControl_RGB.SuspendLayout();
			this.tabPage_R.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRR)).BeginInit();
			this.tabPage_G.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGR)).BeginInit();
			this.tabPage_B.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBR)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl_RGB
			// 
			this.tabControl_RGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl_RGB.Controls.Add(this.tabPage_R);
			this.tabControl_RGB.Controls.Add(this.tabPage_G);
			this.tabControl_RGB.Controls.Add(this.tabPage_B);
			this.tabControl_RGB.Location = new System.Drawing.Point(3, 3);
			this.tabControl_RGB.Name = "tabControl_RGB";
			this.tabControl_RGB.SelectedIndex = 0;
			this.tabControl_RGB.Size = new System.Drawing.Size(419, 133);
			this.tabControl_RGB.TabIndex = 0;
			this.tabControl_RGB.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_RGB_Selected);
			// 
			// tabPage_R
			// 
			this.tabPage_R.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPage_R.Controls.Add(this.numericUpDown_RGBRB);
			this.tabPage_R.Controls.Add(this.numericUpDown_RGBRG);
			this.tabPage_R.Controls.Add(this.numericUpDown_RGBRR);
			this.tabPage_R.Controls.Add(this.label_RB);
			this.tabPage_R.Controls.Add(this.label_RG);
			this.tabPage_R.Controls.Add(this.label_RR);
			this.tabPage_R.Controls.Add(this.hScrollBar_RB);
			this.tabPage_R.Controls.Add(this.hScrollBar_RG);
			this.tabPage_R.Controls.Add(this.labelRB);
			this.tabPage_R.Controls.Add(this.labelRG);
			this.tabPage_R.Controls.Add(this.labelRR);
			this.tabPage_R.Controls.Add(this.hScrollBar_RR);
			this.tabPage_R.Location = new System.Drawing.Point(4, 22);
			this.tabPage_R.Name = "tabPage_R";
			this.tabPage_R.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_R.Size = new System.Drawing.Size(411, 107);
			this.tabPage_R.TabIndex = 0;
			this.tabPage_R.Text = "红色系数";
			// 
			// numericUpDown_RGBRB
			// 
			this.numericUpDown_RGBRB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBRB.Location = new System.Drawing.Point(357, 75);
			this.numericUpDown_RGBRB.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBRB.Name = "numericUpDown_RGBRB";
			this.numericUpDown_RGBRB.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBRB.TabIndex = 41;
			this.numericUpDown_RGBRB.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBRB.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// numericUpDown_RGBRG
			// 
			this.numericUpDown_RGBRG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBRG.Location = new System.Drawing.Point(356, 43);
			this.numericUpDown_RGBRG.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBRG.Name = "numericUpDown_RGBRG";
			this.numericUpDown_RGBRG.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBRG.TabIndex = 40;
			this.numericUpDown_RGBRG.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBRG.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// numericUpDown_RGBRR
			// 
			this.numericUpDown_RGBRR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBRR.Location = new System.Drawing.Point(356, 12);
			this.numericUpDown_RGBRR.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBRR.Name = "numericUpDown_RGBRR";
			this.numericUpDown_RGBRR.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBRR.TabIndex = 39;
			this.numericUpDown_RGBRR.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBRR.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// label_RB
			// 
			this.label_RB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_RB.AutoSize = true;
			this.label_RB.Location = new System.Drawing.Point(358, 79);
			this.label_RB.Name = "label_RB";
			this.label_RB.Size = new System.Drawing.Size(23, 12);
			this.label_RB.TabIndex = 38;
			this.label_RB.Text = "512";
			// 
			// label_RG
			// 
			this.label_RG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_RG.AutoSize = true;
			this.label_RG.Location = new System.Drawing.Point(358, 47);
			this.label_RG.Name = "label_RG";
			this.label_RG.Size = new System.Drawing.Size(23, 12);
			this.label_RG.TabIndex = 37;
			this.label_RG.Text = "512";
			// 
			// label_RR
			// 
			this.label_RR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_RR.AutoSize = true;
			this.label_RR.Location = new System.Drawing.Point(358, 14);
			this.label_RR.Name = "label_RR";
			this.label_RR.Size = new System.Drawing.Size(29, 12);
			this.label_RR.TabIndex = 36;
			this.label_RR.Text = "2048";
			// 
			// hScrollBar_RB
			// 
			this.hScrollBar_RB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_RB.LargeChange = 1;
			this.hScrollBar_RB.Location = new System.Drawing.Point(84, 77);
			this.hScrollBar_RB.Name = "hScrollBar_RB";
			this.hScrollBar_RB.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_RB.TabIndex = 35;
			this.hScrollBar_RB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_RB.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// hScrollBar_RG
			// 
			this.hScrollBar_RG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_RG.LargeChange = 1;
			this.hScrollBar_RG.Location = new System.Drawing.Point(84, 45);
			this.hScrollBar_RG.Name = "hScrollBar_RG";
			this.hScrollBar_RG.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_RG.TabIndex = 34;
			this.hScrollBar_RG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_RG.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// labelRB
			// 
			this.labelRB.AutoEllipsis = true;
			this.labelRB.Location = new System.Drawing.Point(13, 79);
			this.labelRB.Name = "labelRB";
			this.labelRB.Size = new System.Drawing.Size(68, 18);
			this.labelRB.TabIndex = 33;
			this.labelRB.Text = "补蓝：";
			// 
			// labelRG
			// 
			this.labelRG.AutoEllipsis = true;
			this.labelRG.Location = new System.Drawing.Point(13, 47);
			this.labelRG.Name = "labelRG";
			this.labelRG.Size = new System.Drawing.Size(68, 18);
			this.labelRG.TabIndex = 32;
			this.labelRG.Text = "补绿：";
			// 
			// labelRR
			// 
			this.labelRR.AutoEllipsis = true;
			this.labelRR.Location = new System.Drawing.Point(13, 14);
			this.labelRR.Name = "labelRR";
			this.labelRR.Size = new System.Drawing.Size(68, 18);
			this.labelRR.TabIndex = 31;
			this.labelRR.Text = "主分量";
			// 
			// hScrollBar_RR
			// 
			this.hScrollBar_RR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_RR.LargeChange = 1;
			this.hScrollBar_RR.Location = new System.Drawing.Point(84, 12);
			this.hScrollBar_RR.Name = "hScrollBar_RR";
			this.hScrollBar_RR.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_RR.TabIndex = 30;
			this.hScrollBar_RR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_RR.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// tabPage_G
			// 
			this.tabPage_G.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPage_G.Controls.Add(this.numericUpDown_RGBGB);
			this.tabPage_G.Controls.Add(this.numericUpDown_RGBGG);
			this.tabPage_G.Controls.Add(this.numericUpDown_RGBGR);
			this.tabPage_G.Controls.Add(this.label_GB);
			this.tabPage_G.Controls.Add(this.label_GG);
			this.tabPage_G.Controls.Add(this.label_GR);
			this.tabPage_G.Controls.Add(this.hScrollBar_GB);
			this.tabPage_G.Controls.Add(this.hScrollBar_GG);
			this.tabPage_G.Controls.Add(this.labelGB);
			this.tabPage_G.Controls.Add(this.labelGG);
			this.tabPage_G.Controls.Add(this.labelGR);
			this.tabPage_G.Controls.Add(this.hScrollBar_GR);
			this.tabPage_G.Location = new System.Drawing.Point(4, 22);
			this.tabPage_G.Name = "tabPage_G";
			this.tabPage_G.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_G.Size = new System.Drawing.Size(411, 107);
			this.tabPage_G.TabIndex = 1;
			this.tabPage_G.Text = "绿色系数";
			// 
			// numericUpDown_RGBGB
			// 
			this.numericUpDown_RGBGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBGB.Location = new System.Drawing.Point(360, 74);
			this.numericUpDown_RGBGB.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBGB.Name = "numericUpDown_RGBGB";
			this.numericUpDown_RGBGB.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBGB.TabIndex = 50;
			this.numericUpDown_RGBGB.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBGB.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// numericUpDown_RGBGG
			// 
			this.numericUpDown_RGBGG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBGG.Location = new System.Drawing.Point(359, 42);
			this.numericUpDown_RGBGG.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBGG.Name = "numericUpDown_RGBGG";
			this.numericUpDown_RGBGG.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBGG.TabIndex = 49;
			this.numericUpDown_RGBGG.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBGG.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// numericUpDown_RGBGR
			// 
			this.numericUpDown_RGBGR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBGR.Location = new System.Drawing.Point(359, 11);
			this.numericUpDown_RGBGR.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBGR.Name = "numericUpDown_RGBGR";
			this.numericUpDown_RGBGR.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBGR.TabIndex = 48;
			this.numericUpDown_RGBGR.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBGR.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// label_GB
			// 
			this.label_GB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_GB.AutoSize = true;
			this.label_GB.Location = new System.Drawing.Point(369, 79);
			this.label_GB.Name = "label_GB";
			this.label_GB.Size = new System.Drawing.Size(29, 12);
			this.label_GB.TabIndex = 47;
			this.label_GB.Text = "2048";
			// 
			// label_GG
			// 
			this.label_GG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_GG.AutoSize = true;
			this.label_GG.Location = new System.Drawing.Point(369, 47);
			this.label_GG.Name = "label_GG";
			this.label_GG.Size = new System.Drawing.Size(29, 12);
			this.label_GG.TabIndex = 46;
			this.label_GG.Text = "2048";
			// 
			// label_GR
			// 
			this.label_GR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_GR.AutoSize = true;
			this.label_GR.Location = new System.Drawing.Point(369, 14);
			this.label_GR.Name = "label_GR";
			this.label_GR.Size = new System.Drawing.Size(29, 12);
			this.label_GR.TabIndex = 45;
			this.label_GR.Text = "2048";
			// 
			// hScrollBar_GB
			// 
			this.hScrollBar_GB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_GB.LargeChange = 1;
			this.hScrollBar_GB.Location = new System.Drawing.Point(84, 77);
			this.hScrollBar_GB.Name = "hScrollBar_GB";
			this.hScrollBar_GB.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_GB.TabIndex = 44;
			this.hScrollBar_GB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_GB.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// hScrollBar_GG
			// 
			this.hScrollBar_GG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_GG.LargeChange = 1;
			this.hScrollBar_GG.Location = new System.Drawing.Point(84, 45);
			this.hScrollBar_GG.Name = "hScrollBar_GG";
			this.hScrollBar_GG.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_GG.TabIndex = 43;
			this.hScrollBar_GG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_GG.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// labelGB
			// 
			this.labelGB.AutoEllipsis = true;
			this.labelGB.Location = new System.Drawing.Point(13, 79);
			this.labelGB.Name = "labelGB";
			this.labelGB.Size = new System.Drawing.Size(68, 18);
			this.labelGB.TabIndex = 42;
			this.labelGB.Text = "补蓝：";
			// 
			// labelGG
			// 
			this.labelGG.AutoEllipsis = true;
			this.labelGG.Location = new System.Drawing.Point(13, 47);
			this.labelGG.Name = "labelGG";
			this.labelGG.Size = new System.Drawing.Size(68, 18);
			this.labelGG.TabIndex = 41;
			this.labelGG.Text = "主分量：";
			// 
			// labelGR
			// 
			this.labelGR.AutoEllipsis = true;
			this.labelGR.Location = new System.Drawing.Point(13, 14);
			this.labelGR.Name = "labelGR";
			this.labelGR.Size = new System.Drawing.Size(68, 18);
			this.labelGR.TabIndex = 40;
			this.labelGR.Text = "补红：";
			// 
			// hScrollBar_GR
			// 
			this.hScrollBar_GR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_GR.LargeChange = 1;
			this.hScrollBar_GR.Location = new System.Drawing.Point(84, 12);
			this.hScrollBar_GR.Name = "hScrollBar_GR";
			this.hScrollBar_GR.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_GR.TabIndex = 39;
			this.hScrollBar_GR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_GR.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// tabPage_B
			// 
			this.tabPage_B.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPage_B.Controls.Add(this.numericUpDown_RGBBB);
			this.tabPage_B.Controls.Add(this.numericUpDown_RGBBG);
			this.tabPage_B.Controls.Add(this.numericUpDown_RGBBR);
			this.tabPage_B.Controls.Add(this.label_BB);
			this.tabPage_B.Controls.Add(this.label_BG);
			this.tabPage_B.Controls.Add(this.label_BR);
			this.tabPage_B.Controls.Add(this.hScrollBar_BB);
			this.tabPage_B.Controls.Add(this.hScrollBar_BG);
			this.tabPage_B.Controls.Add(this.labelBB);
			this.tabPage_B.Controls.Add(this.labelBG);
			this.tabPage_B.Controls.Add(this.labelBR);
			this.tabPage_B.Controls.Add(this.hScrollBar_BR);
			this.tabPage_B.Location = new System.Drawing.Point(4, 22);
			this.tabPage_B.Name = "tabPage_B";
			this.tabPage_B.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_B.Size = new System.Drawing.Size(411, 107);
			this.tabPage_B.TabIndex = 2;
			this.tabPage_B.Text = "蓝色系数";
			// 
			// numericUpDown_RGBBB
			// 
			this.numericUpDown_RGBBB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBBB.Location = new System.Drawing.Point(359, 75);
			this.numericUpDown_RGBBB.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBBB.Name = "numericUpDown_RGBBB";
			this.numericUpDown_RGBBB.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBBB.TabIndex = 53;
			this.numericUpDown_RGBBB.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBBB.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// numericUpDown_RGBBG
			// 
			this.numericUpDown_RGBBG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBBG.Location = new System.Drawing.Point(358, 43);
			this.numericUpDown_RGBBG.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBBG.Name = "numericUpDown_RGBBG";
			this.numericUpDown_RGBBG.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBBG.TabIndex = 52;
			this.numericUpDown_RGBBG.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBBG.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// numericUpDown_RGBBR
			// 
			this.numericUpDown_RGBBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_RGBBR.Location = new System.Drawing.Point(358, 12);
			this.numericUpDown_RGBBR.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
			this.numericUpDown_RGBBR.Name = "numericUpDown_RGBBR";
			this.numericUpDown_RGBBR.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown_RGBBR.TabIndex = 51;
			this.numericUpDown_RGBBR.Value = new decimal(new int[] { 6500, 0, 0, 0 });
			this.numericUpDown_RGBBR.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
			// 
			// label_BB
			// 
			this.label_BB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_BB.AutoSize = true;
			this.label_BB.Location = new System.Drawing.Point(369, 79);
			this.label_BB.Name = "label_BB";
			this.label_BB.Size = new System.Drawing.Size(29, 12);
			this.label_BB.TabIndex = 47;
			this.label_BB.Text = "2048";
			// 
			// label_BG
			// 
			this.label_BG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_BG.AutoSize = true;
			this.label_BG.Location = new System.Drawing.Point(369, 47);
			this.label_BG.Name = "label_BG";
			this.label_BG.Size = new System.Drawing.Size(29, 12);
			this.label_BG.TabIndex = 46;
			this.label_BG.Text = "2048";
			// 
			// label_BR
			// 
			this.label_BR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_BR.AutoSize = true;
			this.label_BR.Location = new System.Drawing.Point(369, 14);
			this.label_BR.Name = "label_BR";
			this.label_BR.Size = new System.Drawing.Size(29, 12);
			this.label_BR.TabIndex = 45;
			this.label_BR.Text = "2048";
			// 
			// hScrollBar_BB
			// 
			this.hScrollBar_BB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_BB.LargeChange = 1;
			this.hScrollBar_BB.Location = new System.Drawing.Point(84, 77);
			this.hScrollBar_BB.Name = "hScrollBar_BB";
			this.hScrollBar_BB.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_BB.TabIndex = 44;
			this.hScrollBar_BB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_BB.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// hScrollBar_BG
			// 
			this.hScrollBar_BG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_BG.LargeChange = 1;
			this.hScrollBar_BG.Location = new System.Drawing.Point(84, 45);
			this.hScrollBar_BG.Name = "hScrollBar_BG";
			this.hScrollBar_BG.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_BG.TabIndex = 43;
			this.hScrollBar_BG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_BG.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// labelBB
			// 
			this.labelBB.AutoEllipsis = true;
			this.labelBB.Location = new System.Drawing.Point(13, 79);
			this.labelBB.Name = "labelBB";
			this.labelBB.Size = new System.Drawing.Size(68, 18);
			this.labelBB.TabIndex = 42;
			this.labelBB.Text = "主分量：";
			// 
			// labelBG
			// 
			this.labelBG.AutoEllipsis = true;
			this.labelBG.Location = new System.Drawing.Point(13, 47);
			this.labelBG.Name = "labelBG";
			this.labelBG.Size = new System.Drawing.Size(68, 18);
			this.labelBG.TabIndex = 41;
			this.labelBG.Text = "补绿：";
			// 
			// labelBR
			// 
			this.labelBR.AutoEllipsis = true;
			this.labelBR.Location = new System.Drawing.Point(13, 14);
			this.labelBR.Name = "labelBR";
			this.labelBR.Size = new System.Drawing.Size(68, 18);
			this.labelBR.TabIndex = 40;
			this.labelBR.Text = "补红：";
			// 
			// hScrollBar_BR
			// 
			this.hScrollBar_BR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_BR.LargeChange = 1;
			this.hScrollBar_BR.Location = new System.Drawing.Point(84, 12);
			this.hScrollBar_BR.Name = "hScrollBar_BR";
			this.hScrollBar_BR.Size = new System.Drawing.Size(271, 17);
			this.hScrollBar_BR.TabIndex = 39;
			this.hScrollBar_BR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
			this.hScrollBar_BR.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
			// 
			// UC_RGBAdjust
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tabControl_RGB);
			this.Name = "UC_RGBAdjust";
			this.Size = new System.Drawing.Size(432, 154);
			this.tabControl_RGB.ResumeLayout(false);
			this.tabPage_R.ResumeLayout(false);
			this.tabPage_R.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRR)).EndInit();
			this.tabPage_G.ResumeLayout(false);
			this.tabPage_G.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGR)).EndInit();
			this.tabPage_B.ResumeLayout(false);
			this.tabPage_B.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBR)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Names end in a tab letter followed by a component letter; for example, hScrollBar_GB is
		/// the third bar on tabPage_G, feeding rgb.B and GreenB. The handlers match on these Name
		/// strings.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl_RGB;
		private System.Windows.Forms.TabPage tabPage_R;
		private System.Windows.Forms.TabPage tabPage_G;
		private System.Windows.Forms.TabPage tabPage_B;
		private System.Windows.Forms.Label label_RB;
		private System.Windows.Forms.Label label_RG;
		private System.Windows.Forms.Label label_RR;
		private System.Windows.Forms.HScrollBar hScrollBar_RB;
		private System.Windows.Forms.HScrollBar hScrollBar_RG;
		private System.Windows.Forms.Label labelRB;
		private System.Windows.Forms.Label labelRG;
		private System.Windows.Forms.Label labelRR;
		private System.Windows.Forms.HScrollBar hScrollBar_RR;
		private System.Windows.Forms.Label label_GB;
		private System.Windows.Forms.Label label_GG;
		private System.Windows.Forms.Label label_GR;
		private System.Windows.Forms.HScrollBar hScrollBar_GB;
		private System.Windows.Forms.HScrollBar hScrollBar_GG;
		private System.Windows.Forms.Label labelGB;
		private System.Windows.Forms.Label labelGG;
		private System.Windows.Forms.Label labelGR;
		private System.Windows.Forms.HScrollBar hScrollBar_GR;
		private System.Windows.Forms.Label label_BB;
		private System.Windows.Forms.Label label_BG;
		private System.Windows.Forms.Label label_BR;
		private System.Windows.Forms.HScrollBar hScrollBar_BB;
		private System.Windows.Forms.HScrollBar hScrollBar_BG;
		private System.Windows.Forms.Label labelBB;
		private System.Windows.Forms.Label labelBG;
		private System.Windows.Forms.Label labelBR;
		private System.Windows.Forms.HScrollBar hScrollBar_BR;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBRB;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBRG;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBRR;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBGB;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBGG;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBGR;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBBB;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBBG;
		private System.Windows.Forms.NumericUpDown numericUpDown_RGBBR;
	}
}
