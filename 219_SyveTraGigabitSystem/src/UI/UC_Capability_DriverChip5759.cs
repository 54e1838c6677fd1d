/*
 * Hosts the settings panel for one driver chip. It reads clock, phase, duty, DLL, blanking,
 * gradient, gray-depth, sub-field and low-gray values from a ScanBoardProperty into the controls,
 * and writes user edits back into that property and its ChipMBI5759BExtendProperty. Setting
 * ScanBdProperty or SenderProperty runs UpdateParameters, which first fills the option lists (Init
 * steps) and then selects the stored values (Update steps); while the Update steps run,
 * _bInitControl keeps the Save methods from writing back. Most change handlers save one value and
 * then call UpdateCapability, which recomputes the internal GCLK frequency, refresh rate and
 * brightness efficiency, flags invalid fields and raises CapValueChanged. An embedded decode
 * control shares the same property object and calls UpdateCapability through its callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
	[System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
	public partial class UC_Capability_DriverChip5759 : UC_Capability_Base, ICapabilityUserControl
	{
		/// <summary>
		/// Static, so it is shared by every instance; InitClockControl clears and refills it,
		/// pairing each shift-clock text shown in comboBox_ShiftClock (UIValue) with the number
		/// stored as DclkUnitCycle (Value).
		/// </summary>
		private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
		/// <summary>
		/// Static like the list above; InitGclkClockControl rebuilds it, pairing each GCLK
		/// frequency text in comboBox_gclkFreq with the divisor that SaveGclkClock stores as
		/// GCLKRate.
		/// </summary>
		private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
		/// <summary>
		/// Supplies Clock for the fallback shift-clock text in UpdateShiftClock and PixelTime for
		/// the efficiency figure in UpdateCapability; set only through ClkAndPhase.
		/// </summary>
		private ClockAndPhaseValue _clkAndPhase;

		#region Properties

		/// <summary>
		/// 返回芯片能力类。
		/// </summary>
		public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
		{
			get
			{
				// Reads the capability object owned by _chipInfo; UpdateCapability refreshes it
				// from the current properties before raising CapValueChanged.
				return _chipInfo.ScanBdCap;
			}
		}

		private ScanBoardProperty _scanBdProperty = null;
		/// <summary>
		/// 扫描板属性。
		/// </summary>
		public ScanBoardProperty ScanBdProperty
		{
			get { return _scanBdProperty; }
			set
			{
				_scanBdProperty = value;
				// A missing extend property is replaced with a new ChipMBI5759BExtendProperty,
				// because the rest of the control reads chip fields through casts to that type.
				if (_scanBdProperty.ChipPropey == null)
				{
					_scanBdProperty.ChipPropey = new ChipMBI5759BExtendProperty();
				}

				// The decode control gets the same instance, so edits made on either side land in
				// one object.
				uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

				// Refills the controls before recomputing; UpdateCapability still returns early
				// until SenderProperty has also been set.
				UpdateParameters();
				UpdateCapability();
			}
		}

		/// <summary>
		/// 获取屏体参数。
		/// </summary>
		public ClockAndPhaseValue ClkAndPhase
		{
			set
			{
				_clkAndPhase = value;
			}
		}

		private SenderProperty _senderProperty = null;
		/// <summary>
		/// 发送卡属性。
		/// </summary>
		public SenderProperty SenderProperty
		{
			set
			{
				_senderProperty = value;
				// Assigning the sender property alone triggers a full refresh, since the refresh
				// rate and efficiency depend on its FieldRate.
				UpdateParameters();
				UpdateCapability();
			}
		}

		public bool IsParametersValidate
		{
			get
			{
				// Combines IsAllParasValid with the embedded decode control's own validity.
				return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
			}
		}

		#endregion Properties 

		#region Variable

		private ChipMBI5759BInfo _chipInfo = null;
		/// <summary>
		/// True while the Update steps push stored values into controls; the Save methods test it
		/// so the change events those assignments fire do not write the same values back.
		/// </summary>
		private bool _bInitControl = false;

		/// <summary>
		/// Raised by UpdateCapability after each recalculation, so listeners see capability changes
		/// made by any control here.
		/// </summary>
		public event EventHandler CapValueChanged = null;
		#endregion Variable

		/// <summary>
		/// 构造函数。
		/// </summary>
		public UC_Capability_DriverChip5759()
		{
			InitializeComponent();

			ChipType = new ChipType(269);

			_chipInfo = new ChipMBI5759BInfo();

			// Hands the language tables on to the embedded decode control.
			uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

			uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

			// Edits inside the decode control re-run UpdateCapability through
			// OnDecodeValueChanged.
			uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

			DoubleBuffered = true;
		}

		private void OnDecodeValueChanged()
		{
			UpdateCapability();
		}

		#region InterFace

		/// <summary>
		/// 界面显示数据。
		/// </summary>
		public virtual void UpdateParameters()
		{
			//以下两项更新和屏体配置无关，只和单卡配置相关
			InitClockControl();
			// Option lists are built before the Update steps select from them; InitPhaseControl
			// sizes its list by the current DclkUnitCycle.
			InitPhaseControl();
			InitParameters();

			InitPartNumPerRef();

			// Unlike the Update steps, this runs without _bInitControl set, so selecting the
			// stored frequency here passes through SaveGclkClock.
			InitGclkClockControl();

			updataDllUI();

			UpdateRefreshRate();
			UpdateShiftClock();
			UpdatePhaseControl();
			UpdateDutyControl();
			UpdateGclk();
			UpdatePatrNumPerRef();

			UpdateLowAshCompensation();

			// The decode control refreshes last so the final UpdateCapability sees its values too.
			uC_CapabilityDecode1.UpdateParameters();

			UpdateCapability();
		}

		public void Updata18BitModel()
		{
			    
		}

		/// <summary>
		/// 更新界面参数。
		/// </summary>
		public virtual void UpdateCapability()
		{
			// Both properties feed the formulas below, so nothing is computed or raised until each
			// has been set.
			if (_scanBdProperty == null || _senderProperty == null)
			{
				return;
			}

			// Refreshes the shared capability object before listeners are notified, so
			// CapValueChanged handlers read current values.
			_chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

			//触发屏体参数改变事件，以便主机监控能力改变，驱动视图
			if (CapValueChanged != null)
			{ CapValueChanged(this, new System.EventArgs()); }

			float fBrightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;

			//设置刷新率
			numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * (int)_senderProperty.FieldRate).ToString();

			// Keeps SubFields in step with the sub-field count stored in the extend property.
			ScanBdProperty.SubFields = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).subField;

			(_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.LineTime =(int)numericUpDown_BlankingTime.Value / 2;
			// The GCLK and efficiency math needs shift-clock text; with it empty the readouts and
			// unit labels keep their previous values.
			if (!string.IsNullOrWhiteSpace(comboBox_ShiftClock.Text))
			{
				//计算内部gclk频率
				if (numericUpDown__DLLMode.Value == 0)
				{
					// DLL mode 0 multiplies the shift clock by N, where index k of comboBox_DLL_N
					// holds 12+2k (12, 14, 16, 18, 20); e.g. 15.6 MHz with index 2 gives 15.6 × 16
					// = 249.6.
					int n = 12 + comboBox_DLL_N.SelectedIndex * 2;
					textBox__gclk.Text = (Convert.ToSingle(comboBox_ShiftClock.Text) * n).ToString();
				}
				else if (numericUpDown__DLLMode.Value == 1)
				{
					// Mode 1 doubles the shift clock.
					textBox__gclk.Text = (Convert.ToSingle(comboBox_ShiftClock.Text) * 2).ToString();
				}
				else if (numericUpDown__DLLMode.Value == 2)
				{
					// Mode 2 takes the selected GCLK frequency as it is.
					textBox__gclk.Text = Convert.ToSingle(comboBox_gclkFreq.Text).ToString();
				}
				else
				{
					// The remaining mode, 3 by the control's maximum, doubles the selected GCLK
					// frequency.
					textBox__gclk.Text = (Convert.ToSingle(comboBox_gclkFreq.Text) * 2).ToString();
				}

				//计算亮度有效率
				double FactorIndeed;
				// Mode 2 counts BlankUnitNumPerScan per refresh; the other modes count blanking
				// plus gradient from the extend property. Either sum, times RefNumPerVs, is added
				// to 2^GrayDepth and multiplied by the scan type.
				if (numericUpDown__DLLMode.Value == 2)
				{
				    FactorIndeed = (Math.Pow(2, _scanBdProperty.GrayDepth) + _scanBdProperty.RefNumPerVs * ScanBdProperty.BlankUnitNumPerScan) * (int)_scanBdProperty.StandardLedModuleProp.ScanType;
				}
				else
				{
			        FactorIndeed = (Math.Pow(2, _scanBdProperty.GrayDepth) + _scanBdProperty.RefNumPerVs * ((_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.BlankingTime +
				              (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.GradientTime)) * (int)_scanBdProperty.StandardLedModuleProp.ScanType;
				}
			    // The divisor scales the frame time 1/FieldRate by 10, PixelTime and the internal
			    // GCLK frequency read back from textBox__gclk; eff is FactorIndeed over it, shown
			    // with two decimals and a percent sign.
			    float fClk= (1.0f / _senderProperty.FieldRate) * 10 * _clkAndPhase.PixelTime * Convert.ToSingle(textBox__gclk.Text);
			    double eff = FactorIndeed / fClk;
				label_BrightEcyValue.Text = eff.ToString("f2")+"%";

				bool isPWMParams=true;
				// Only mode 0 has the extra blanking and gradient check, and any efficiency above
				// 100 marks the group invalid whatever the mode.
				if (numericUpDown__DLLMode.Value == 0)
				{
					isPWMParams= CheckPWMParamIsValid();
				}

				if (eff > 100)
				{
					isPWMParams = false;
				}

				SetParametesValidPWM5759B(isPWMParams);

				// Replaces the unit labels with the blanking and gradient counts divided by the
				// internal GCLK frequency, e.g. 4 / 249.6 shown as about (=0.016)us.
				label_BlankingTimeUnit.Text = "(=" + ((float)numericUpDown_BlankingTime.Value / Convert.ToSingle(textBox__gclk.Text)).ToString() + ")us";
				label_GradientTimeUnit.Text = "(=" + ((float)numericUpDown_GradientTime.Value / Convert.ToSingle(textBox__gclk.Text)).ToString() + ")us";
			}
		}

		private bool CheckPWMParamIsValid()
		{
			// Recomputes the mode 0 internal GCLK frequency the same way UpdateCapability does.
			int n = 12 + comboBox_DLL_N.SelectedIndex * 2;
			float f = Convert.ToSingle(comboBox_ShiftClock.Text) * n;
			// Each value must be at least f: with f = 249.6 a blanking time of 200 gives 0.8 and
			// fails, while 250 passes.
			if ((float)numericUpDown_BlankingTime.Value / f < 1 || (float)numericUpDown_GradientTime.Value / f < 1)
			{
				return false;
			}
			return true;
		}

		private void SetParametesValidPWM5759B(bool isPWMValid)
		{
			if (isPWMValid)
			{
				SetParametesValid(SBCapNameType.OutputClock, comboBox_ShiftClock, true);
				SetParametesValid(SBCapNameType.DLL_N, comboBox_DLL_N, true);
				SetParametesValid(SBCapNameType.BlankingTime, numericUpDown_BlankingTime, true);
				SetParametesValid(SBCapNameType.GradientTime, numericUpDown_GradientTime, true);
			}
			else
			{
				// On failure DLL_N is first flagged invalid, then cleared again unless the DLL
				// checkbox is on and the stored mode is 0, so N is flagged only in the mode that
				// uses it.
				SetParametesValid(SBCapNameType.DLL_N, comboBox_DLL_N, false);
				if (checkBox_dllmode.Checked == true && (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.DLLMode==0)
				{
					
				}
				else
				{SetParametesValid(SBCapNameType.DLL_N, comboBox_DLL_N, true);}
				
				// The shift clock, blanking and gradient fields are always flagged together on
				// failure.
				SetParametesValid(SBCapNameType.OutputClock, comboBox_ShiftClock, false);
				SetParametesValid(SBCapNameType.BlankingTime, numericUpDown_BlankingTime, false);
				SetParametesValid(SBCapNameType.GradientTime, numericUpDown_GradientTime, false);
			}
		}

		/// <summary>
		/// 需要回读存储的屏体配置。
		/// </summary>
		public void SaveParameter()
		{
			// Only the clock, duty and phase fields are gathered here; DLL, blanking, gradient,
			// gray-depth, sub-field and low-gray values are written by their change handlers as
			// soon as they change.
			SaveShiftClock();
			SaveOccupy();
			// Shift clock is saved before phase because SaveShiftClock rebuilds the phase list for
			// the new cycle.
			SavePhase();

			SaveGclkClock();
			SaveGclkOccupy();
			SaveGCLKPhase();

			uC_CapabilityDecode1.SaveParameter();
		}
		#endregion

		#region private

		#region Init

		/// <summary>
		/// 初始化时钟速度控件。
		/// </summary>
		private void InitClockControl()
		{
			if (_scanBdProperty != null)
			{
				byte nUnitCycleMin = 4;
				byte nUnitCycleMax = 64;//125M，8的整数倍

				if (IsUseDSignal)
				{
					nUnitCycleMin = 6;
				}

				comboBox_ShiftClock.Items.Clear();
				stc_ShiftClockUnitCycle.Clear();
				nUnitCycleMin = 8;
				// Walks divisors of 125 from 64 down to 8, so the list runs from the lowest
				// frequency upward.
				for (int nCPPDLCK = nUnitCycleMax; nCPPDLCK >= nUnitCycleMin; nCPPDLCK--)
				{
					float fFrequency = 125f / nCPPDLCK;
					string strPixelClock = fFrequency.ToString("f1");
					// Value comes from the rounded text, not the divisor: 64 gives 125/64 = 1.953,
					// text "2.0", and 125 / (2.0 × 2) = 31.25 truncated to 31.
					byte nCppdlck = (byte)(125d / (Convert.ToDouble(strPixelClock) * 2));//取一位小数，防止转换出错

					bool bExist = false;
					// Divisor 63 also rounds to "2.0" and yields 31 again, so it is skipped; each
					// Value appears at most once in the list and the combo box.
					foreach (ShiftClockMapTable sc in stc_ShiftClockUnitCycle)
					{
						if (sc.Value == nCppdlck)
						{
							bExist = true;
							break;
						}
					}

					if (!bExist)
					{
						comboBox_ShiftClock.Items.Add(strPixelClock);
						ShiftClockMapTable temp = new ShiftClockMapTable();
						temp.Value = nCppdlck;
						// UIValue is parsed from the same string shown in the list, so the exact
						// float comparison in SaveShiftClock matches the parsed selection.
						temp.UIValue = float.Parse(strPixelClock);
						stc_ShiftClockUnitCycle.Add(temp);
					}
				}
			}
		}


		private void InitPartNumPerRef()
		{
			if (_scanBdProperty == null)
			{
				return;
			}

			comboBox_partNumPerRef.Items.Clear();

			// Items are boxed ints, which SaveSubField casts back with (int) and
			// UpdatePatrNumPerRef finds with IndexOf.
			comboBox_partNumPerRef.Items.Add(1);
			comboBox_partNumPerRef.Items.Add(2);
		}

		/// <summary>
		/// 初始化相位控件。
		/// </summary>
		private void InitPhaseControl()
		{
			if (_scanBdProperty != null)
			{
				comboBox_Phase.Items.Clear();
				// One entry per unit cycle, so phases run 0 to DclkUnitCycle - 1 and the list
				// index equals the phase value.
				for (byte nDphase = 0; nDphase < _scanBdProperty.DclkUnitCycle; nDphase++)
				{
					comboBox_Phase.Items.Add(nDphase.ToString());
				}
			}
		}
		
		
		private void InitGclkClockControl()
		{
			if (_scanBdProperty != null)
			{
				byte nUnitCycleMin2 = 4;
				byte nUnitCycleMax2 = 32;//125M，8的整数倍

				comboBox_gclkFreq.Items.Clear();
				stc_GCLKlockUnitCycle.Clear();
				int selectIndexTemp = 10;
				int i = 0;
				// Divisors 32 down to 4 give frequencies from 125/32 up to 125/4; text already in
				// the list is not added twice.
				for (int nCPPDLCK = nUnitCycleMax2; nCPPDLCK >= nUnitCycleMin2; nCPPDLCK--)
				{
					float fFrequency = 125f / nCPPDLCK;
					string strPixelClock = fFrequency.ToString("f1");
					if (!comboBox_gclkFreq.Items.Contains(strPixelClock))
					{
						comboBox_gclkFreq.Items.Add(strPixelClock);
						ShiftClockMapTable temp = new ShiftClockMapTable();
						// Value keeps the divisor itself, unlike the shift-clock table, and the
						// first divisor to produce a given text is the one kept.
						temp.Value = (byte)nCPPDLCK;
						temp.UIValue = float.Parse(strPixelClock);
						stc_GCLKlockUnitCycle.Add(temp);

						// i counts every divisor tried, including those whose text was already
						// present, and selectIndexTemp stays 10 when GCLKRate matches none of
						// them.
						if (_scanBdProperty.GCLKRate == nCPPDLCK)//初始化选中频率
						{
							selectIndexTemp = i;
						}
					}
					i++;
				}

				// The selection is applied only when the list is long enough; setting it fires
				// comboBox_gclkFreq_SelectedIndexChanged.
				if (comboBox_gclkFreq.Items.Count > selectIndexTemp)
				{
					comboBox_gclkFreq.SelectedIndex = selectIndexTemp;
				}
			}
		}


		/// <summary>
		/// 初始化GCLK相关内容
		/// </summary>
		private void InitParameters()
		{
			// Without this chip's extend property there is nothing to load and the controls keep
			// their current values.
			if (_scanBdProperty == null || (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty) == null)
			{
				return;
			}
			checkBox_dllmode.Checked= (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.IsOpenDLLMode;
			comboBox_DLL_N.Items.Clear();
			comboBox_DLL_N.Items.Add(12);
			comboBox_DLL_N.Items.Add(14);
			comboBox_DLL_N.Items.Add(16);
			comboBox_DLL_N.Items.Add(18);
			comboBox_DLL_N.Items.Add(20);
			// The stored N is an index into the list above, not the multiplier itself.
			comboBox_DLL_N.SelectedIndex = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.N;
			// When a value differs, these assignments fire the ValueChanged handlers, which write
			// it back and rerun UpdateCapability; NumericUpDown rejects values outside its range
			// (blanking and gradient 3 to 1024, gray depth 13 to 16).
			numericUpDown__DLLMode.Value = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.DLLMode;
			numericUpDown_BlankingTime.Value = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.BlankingTime;
			numericUpDown_GradientTime.Value = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.GradientTime;
			
			numericUpDown_GrayDepth.Value = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GrayDepth;
		}

		private void UpdateLowAshCompensation()
		{
			if (_scanBdProperty == null)
			{
				return;
			}
			// Values of 0 or less are raised to 1 before display because both compensation
			// controls accept only 1 to 255.
			if (_scanBdProperty.LowAshCompensationOne <= 0)
			{
				_scanBdProperty.LowAshCompensationOne = 1;
			}
			if (_scanBdProperty.LowAshCompensationTwo <= 0)
			{
				_scanBdProperty.LowAshCompensationTwo = 1;
			}
			// Shows the compensation group, which starts hidden.
			panel_LowAshCompensation.Visible = true;
			checkBox_IsOpenLowAshCompensation.Visible = true;
			label_LowAshCompensationOne.Visible = true;
			numericUpDown_LowAshCompensationOne.Visible = true;
			label10.Visible = true;
			label_LowAshCompensationTwo.Visible = true;
			numericUpDown_LowAshCompensationTwo.Visible = true;
			label11.Visible = true;
			// When they change, Checked and Value fire the handlers below, which store the same
			// values back into _scanBdProperty.
			checkBox_IsOpenLowAshCompensation.Checked = _scanBdProperty.IsOpenLowAshCompensation;
			numericUpDown_LowAshCompensationOne.Value = _scanBdProperty.LowAshCompensationOne;
			numericUpDown_LowAshCompensationTwo.Value = _scanBdProperty.LowAshCompensationTwo;
			if (checkBox_IsOpenLowAshCompensation.Checked)
			{
				numericUpDown_LowAshCompensationOne.Enabled = true;
				numericUpDown_LowAshCompensationTwo.Enabled = true;
			}
			else
			{
				numericUpDown_LowAshCompensationOne.Enabled = false;
				numericUpDown_LowAshCompensationTwo.Enabled = false;
			}
		}
		
		/// <summary>
		/// 更新分频系数和刷新率。
		/// </summary>
		private void UpdateRefreshRate()
		{
			_bInitControl = true;
			if (_scanBdProperty != null && _senderProperty != null)
			{
				bool bSucceed = true;
				if (bSucceed)
				{
					bSucceed = _scanBdProperty.StandardLedModuleProp.ScanType != ScanType.Scan_static;
				}
			}
			_bInitControl = false;
		}
		/// <summary>
		/// 更新和时钟个数。
		/// </summary>
		private void UpdateShiftClock()
		{
			_bInitControl = true;
			if (_scanBdProperty != null)
			{
				bool bFound = false;
				for (int nIndex = 0; nIndex < stc_ShiftClockUnitCycle.Count; nIndex++)
				{
					// Looks up the stored DclkUnitCycle among the table's Value entries and shows
					// the matching text.
					if (stc_ShiftClockUnitCycle[nIndex].Value == _scanBdProperty.DclkUnitCycle)
					{
						comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[nIndex].UIValue.ToString("f1");
						bFound = true;
						break;
					}
				}

				if (!bFound)
				{
					// An unlisted cycle is shown as Clock / DclkUnitCycle from _clkAndPhase and
					// flagged invalid; e.g. a Clock of 125 with cycle 5 shows 25.0.
					float fPixClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
					comboBox_ShiftClock.Text = fPixClock.ToString("f1");
					
					SetParametesValid(SBCapNameType.OutputClock, comboBox_ShiftClock, false);
				}
				else
				{
					SetParametesValid(SBCapNameType.OutputClock, comboBox_ShiftClock, true);
				}
			}
			_bInitControl = false;
		}

		private void UpdatePatrNumPerRef()
		{
			if (_scanBdProperty == null)
			{
				return;
			}

			if (comboBox_partNumPerRef.Items.Count == 0)
			{
				return;
			}

			// Defaults to 1 sub-field when the extend property is missing; an unlisted count
			// selects the first entry, 1.
			int nIndex = 1;
			if ((_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty) != null)
			{
				nIndex = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).subField;
			}

			int selectIndex = comboBox_partNumPerRef.Items.IndexOf(nIndex);
			if (selectIndex == -1)
			{
				comboBox_partNumPerRef.SelectedIndex = 0;
			}
			else
			{
				comboBox_partNumPerRef.SelectedIndex = selectIndex;
			}
		}

		/// <summary>
		/// 更新和相位信息。
		/// </summary>
		private void UpdatePhaseControl()
		{
			_bInitControl = true;
			if (_scanBdProperty != null)
			{
				comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
				// Phase must be below DclkUnitCycle, matching the list InitPhaseControl builds.
				if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
				{
					SetParametesValid(SBCapNameType.Phase, comboBox_Phase, false);
				}
				else
				{
					SetParametesValid(SBCapNameType.Phase, comboBox_Phase, true);
				}
			}
			_bInitControl = false;
		}
		/// <summary>
		/// 更新占空比信息。
		/// </summary>
		private void UpdateDutyControl()
		{
			_bInitControl = true;
			if (_scanBdProperty != null)
			{
				int nOccupy = _scanBdProperty.DclkHighRatio;

				comboBox_Occupy.Text = nOccupy.ToString();
				// A duty outside 25 to 75 percent is still shown as stored, but flagged invalid.
				if (nOccupy > 75 || nOccupy < 25)
				{
					SetParametesValid(SBCapNameType.OutputClockDuty, comboBox_Occupy, false);
				}
				else
				{
					SetParametesValid(SBCapNameType.OutputClockDuty, comboBox_Occupy, true);
				}
			}
			_bInitControl = false;
		}
		#endregion Init

		#region Save

		/// <summary>
		/// 保存时钟速度控件。
		/// </summary>
		private void SaveShiftClock()
		{
			if (!_bInitControl)
			{
				try
				{
				    // With no selection this returns before any field is touched.
				    if (comboBox_ShiftClock.SelectedIndex == -1)
				    {
				        return;
				    }
				    if (_scanBdProperty != null)
				    {
				        float fClk = float.Parse(comboBox_ShiftClock.Text);

				        for (int nIndex = 0; nIndex < stc_ShiftClockUnitCycle.Count; nIndex++)
				        {
				            // Exact equality works because both sides come from float.Parse of the
				            // same one-decimal text; an unmatched value leaves DclkUnitCycle
				            // unchanged.
				            if (stc_ShiftClockUnitCycle[nIndex].UIValue == fClk)
				            {
				                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[nIndex].Value;
				                break;
				            }
				        }

				        // The phase list length equals DclkUnitCycle, so it is rebuilt after the
				        // cycle changes. A phase that no longer fits, or none, is clamped to the last entry.
				        int nPhaze = comboBox_Phase.SelectedIndex;

				        InitPhaseControl();
				        if (nPhaze >= _scanBdProperty.DclkUnitCycle || nPhaze < 0)
				        {
				            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
				        }
				        else
				        {
				            comboBox_Phase.SelectedIndex = nPhaze;
				        }


				        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

				        SetParametesValid(SBCapNameType.OutputClock, comboBox_ShiftClock, true);
				    }
				}
                catch (Exception err)
                {
                    // A parse or conversion failure marks the shift clock invalid and shows the
                    // exception message.
                    SetParametesValid(SBCapNameType.OutputClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
                }
			}
		}

		/// <summary>
		/// 保存时钟占空比控件。
		/// </summary>
		private void SaveOccupy()
		{
			if (!_bInitControl)
			{
				try
				{
					float nOccupy;
					// If the text does not parse, the field is flagged invalid and nothing is
					// stored.
					if (float.TryParse(comboBox_Occupy.Text, out nOccupy))
					{
						// Any out-of-range duty, above or below, is stored as 75 while the field
						// is flagged invalid.
						if (nOccupy > 75 || nOccupy < 25)
						{
						    nOccupy = 75;
						    SetParametesValid(SBCapNameType.OutputClockDuty, comboBox_Occupy, false);
						}
						else
						{
						    SetParametesValid(SBCapNameType.OutputClockDuty, comboBox_Occupy, true);
						}
					}
					else
					{
						SetParametesValid(SBCapNameType.OutputClockDuty, comboBox_Occupy, false);
						return;
					}

					if (_scanBdProperty != null)
					{
						_scanBdProperty.DclkHighRatio = (byte)nOccupy;
						// High count = duty × cycle / 100, rounded by Convert.ToByte to the
						// nearest whole number with ties to even: 50 × 31 / 100 = 15.5 gives 16.
						byte nHigh = Convert.ToByte((nOccupy * _scanBdProperty.DclkUnitCycle) / 100);
						
						//20130711防止Dclk=1
						nHigh = (byte)Math.Min(nHigh, _scanBdProperty.DclkUnitCycle - 1);
						// The cap keeps the high count below the whole cycle: with cycle 2 and 75
						// %, 1.5 rounds to 2 and is cut to 1.
						_scanBdProperty.DclkHigh = nHigh;
					}
					
				}
				catch (Exception err)
				{
					// Convert.ToByte throws when the product exceeds 255; by then DclkHighRatio is
					// written but DclkHigh is not.
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
				}
			}
		}
		/// <summary>
		/// 保存相位信息。
		/// </summary>
		private void SavePhase()
		{
			if (!_bInitControl)
			{
				if (_scanBdProperty != null && comboBox_Phase.SelectedIndex != -1)
				{
					// The list index is the phase value, as InitPhaseControl numbers entries from
					// 0.
					_scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
				}
			}
		}
		
		
		private void SaveGCLKPhase()
		{
			if (!_bInitControl)
			{
				if (_scanBdProperty != null)
				{
					// The control limits the value to 0 to 9, so the byte cast keeps it whole.
					_scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
				}
			}
		}
		
		private void UpdateGclk()
		{
			_bInitControl = true;
			if (_scanBdProperty != null)
			{
				int nGCLKPhase = _scanBdProperty.GCLKPhase;
				// A stored phase outside 0 to 9 is shown as 5, since the control would reject it.
				if (nGCLKPhase < 0 || nGCLKPhase > 9)
				{
					nGCLKPhase = 5;
				}
				numericUpDown_GCLKPhase.Value = nGCLKPhase;

				int nGclDuty = _scanBdProperty.GCLKDuty;
				// Duty as a percentage of GCLKRate, truncated and clamped to 25 to 75: duty 8 of
				// rate 32 gives 25; duty 30 of 32 gives 93, shown as 75.
				int nOccupy = (int)((float)nGclDuty / _scanBdProperty.GCLKRate * 100);
				if (nOccupy < 25)
				{
					nOccupy = 25;
				}
				if (nOccupy > 75)
				{
					nOccupy = 75;
				}
				comboBoxWithTooltip_GCLKOccupy.Text = nOccupy.ToString();
			}
			_bInitControl = false;
		}

		private void SaveGclkOccupy()
		{
			if (!_bInitControl)
			{
				if (_scanBdProperty != null)
				{
					float nOccupy;
					// A failed parse leaves nOccupy at 0, which is flagged invalid and then stored
					// as a duty of 0.
					float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out nOccupy);
					if (nOccupy > 75 || nOccupy < 25)
					{
					    SetParametesValid(SBCapNameType.GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, false);
					}
					else
					{
					    SetParametesValid(SBCapNameType.GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, true);
					}

					// The value is stored even when flagged invalid: 50 % of rate 32 gives 16.
					byte nHigh = Convert.ToByte((nOccupy * _scanBdProperty.GCLKRate) / 100);
					
					_scanBdProperty.GCLKDuty = nHigh;

				}
			}
			// Recalculates even when _bInitControl skipped the save.
			UpdateCapability();
		}

		private void SaveSubField()
		{
			if (_scanBdProperty == null)
			{
				return;
			}

			if (comboBox_partNumPerRef.Items == null || comboBox_partNumPerRef.Items.Count == 0)
			{
				return;
			}

			// The selected item is a boxed int from InitPartNumPerRef; both SubFields and the
			// extend property's subField receive it.
			int nIndex = (int)comboBox_partNumPerRef.SelectedItem;
			_scanBdProperty.SubFields = nIndex;

			if ((_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty) != null)
			{
				(_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).subField = (byte)nIndex;
			}
		}
		#endregion 

		#endregion

		private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
		{
			SaveGclkOccupy();
		}

		private void numericUpDown_LowAshCompensationTwo_ValueChanged(object sender, EventArgs e)
		{
			// Writes straight through with no null check, so these handlers rely on
			// _scanBdProperty being set before the controls change.
			_scanBdProperty.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo.Value;
		}

		private void numericUpDown_LowAshCompensationOne_ValueChanged(object sender, EventArgs e)
		{
			_scanBdProperty.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne.Value;
		}

		private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_IsOpenLowAshCompensation.Checked)
			{
				numericUpDown_LowAshCompensationOne.Enabled = true;
				numericUpDown_LowAshCompensationTwo.Enabled = true;
			}
			else
			{
				numericUpDown_LowAshCompensationOne.Enabled = false;
				numericUpDown_LowAshCompensationTwo.Enabled = false;
			}
			// Enabling follows the checkbox; the flag is stored on the scan property, not on the
			// extend property.
			_scanBdProperty.IsOpenLowAshCompensation = checkBox_IsOpenLowAshCompensation.Checked;
		}

		private void comboBox_Occupy_KeyUp(object sender, KeyEventArgs e)
		{
			string strnew = comboBox_Occupy.Text;

			// Typed text follows the SaveOccupy store path, except that unparsable text is
			// replaced with 25 and stored rather than rejected.
			if (!_bInitControl)
			{
				try
				{
					float nOccupy;
					if (!float.TryParse(comboBox_Occupy.Text, out nOccupy))
					{
						// Setting Text raises TextChanged, which runs SaveOccupy and
						// UpdateCapability on the new text.
						comboBox_Occupy.Text = 25.ToString();
						nOccupy = 25;
					}
					else
					{
						if (nOccupy > 75 || nOccupy < 25)
						{
							nOccupy = 75;
							SetParametesValid(SBCapNameType.OutputClockDuty, comboBox_Occupy, false);
						}
						else
						{
							SetParametesValid(SBCapNameType.OutputClockDuty, comboBox_Occupy, true);
						}
					}

					if (_scanBdProperty != null)
					{
						_scanBdProperty.DclkHighRatio = (byte)nOccupy;
						byte nHigh = Convert.ToByte((nOccupy * _scanBdProperty.DclkUnitCycle) / 100);
						//20130711防止Dclk=1
						nHigh = (byte)Math.Min(nHigh, _scanBdProperty.DclkUnitCycle - 1);
						_scanBdProperty.DclkHigh = nHigh;
					}

				}
				catch (Exception err)
				{
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
				}
			}
		}

		private void comboBoxWithTooltip_GCLKOccupy_KeyUp(object sender, KeyEventArgs e)
		{
			// Unlike the DCLK version this runs without checking _bInitControl and recalculates at
			// the end.
			try
			{
				float nOccupy;
				if (!float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out nOccupy))
				{
					// Non-numeric text becomes 25; out-of-range numbers become 75 and are flagged.
					comboBoxWithTooltip_GCLKOccupy.Text = 25.ToString();
					nOccupy = 25;
				}
				else
				{
					if (nOccupy > 75 || nOccupy < 25)
					{
						nOccupy = 75;
						SetParametesValid(SBCapNameType.GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, false);
					}
					else
					{
						SetParametesValid(SBCapNameType.GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, true);
					}
				}

				if (_scanBdProperty != null)
				{
					// Duty = percent × GCLKRate / 100, e.g. 25 % of 32 gives 8.
					byte nHigh = Convert.ToByte((nOccupy * _scanBdProperty.GCLKRate) / 100);
					_scanBdProperty.GCLKDuty = nHigh;
				}

				UpdateCapability();

			}
			catch (Exception err)
			{
				CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
			}
		}

		private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
		{
			SaveGCLKPhase();
		}

		private void UC_Capability_Sum2030_Load(object sender, EventArgs e)
		{
			
		}

		private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
		{			
			// Saving first lets UpdateCapability read the new DclkUnitCycle and phase.
			SaveShiftClock();
			UpdateCapability();
		}

		private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
		{
			// Routes typed text through the same save-and-recalculate path as a picked item.
			comboBox_Occupy_SelectedIndexChanged(null, null);
		}

		private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
		{
			SaveOccupy();
			UpdateCapability();
		}

		private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
		{			
			SavePhase();
			UpdateCapability();
		}

		private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
		{						
			SaveSubField();
			UpdateCapability();
		}

		private void checkBox_dllmode_CheckedChanged(object sender, EventArgs e)
		{
			if (_scanBdProperty == null)
			{
				return;
			}
			else
			{
				(this._scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.IsOpenDLLMode = checkBox_dllmode.Checked;
				// Visibility follows the checkbox before the figures are recomputed.
				updataDllUI();
				UpdateCapability();
			}
			
		}

		private void updataDllUI()
		{
			// With the DLL checkbox off, the mode, N and internal GCLK readout are all hidden.
			if (checkBox_dllmode.Checked==false)
			{
				numericUpDown__DLLMode.Visible = false;
				label_N.Visible = false;
				comboBox_DLL_N.Visible = false;
				label_InternalGclk.Visible = label_GclkMhz.Visible = textBox__gclk.Visible = false;
			}
			else
			{
				numericUpDown__DLLMode.Visible = true;
				label_InternalGclk.Visible = label_GclkMhz.Visible = textBox__gclk.Visible = true;
				// N is shown only in mode 0, the only mode whose formulas use it.
				if (numericUpDown__DLLMode.Value == 0)
				{
					label_N.Visible = true;
					comboBox_DLL_N.Visible = true;
				}
				else
				{
					label_N.Visible = false;
					comboBox_DLL_N.Visible = false;			                       
				}
			}
		}

		private void numericUpDown__DLLMode_ValueChanged(object sender, EventArgs e)
		{
			if (_scanBdProperty == null)
			{
				return;
			}
			else
			{
				(this._scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.DLLMode =(byte)numericUpDown__DLLMode.Value;
				(this._scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.N =(byte)comboBox_DLL_N.SelectedIndex;
				// The current N index is stored along with the mode before the view and figures
				// refresh.
				updataDllUI();
				UpdateCapability();
			}
		}

		private void comboBox_DLL_N_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_scanBdProperty == null)
			{
				return;
			}
			else
			{
				(this._scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.N = (byte)comboBox_DLL_N.SelectedIndex;
				// N feeds only the mode 0 formulas in UpdateCapability and CheckPWMParamIsValid.
				UpdateCapability();
			}
		}

		private void numericUpDown_BlankingTime_ValueChanged(object sender, EventArgs e)
		{
			if (_scanBdProperty == null)
			{
				return;
			}
			else
			{
				(this._scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.BlankingTime = (int)numericUpDown_BlankingTime.Value;
				// UpdateCapability also derives LineTime from this control as half its value,
				// rounded down: 5 gives 2.
				UpdateCapability();
			}
		}

		private void numericUpDown_GradientTime_ValueChanged(object sender, EventArgs e)
		{
			if (_scanBdProperty == null)
			{
				return;
			}
			else
			{
				(this._scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GRGBExtendProperty.GradientTime = (int)numericUpDown_GradientTime.Value;
				// The gradient time enters the efficiency formula in every mode but 2, and the
				// mode 0 validity check.
				UpdateCapability();
			}
		}

		private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Saving first gives UpdateCapability the new GCLKRate; modes 2 and 3 read the
			// frequency text directly.
			SaveGclkClock();	
			UpdateCapability();		
		}

		private void SaveGclkClock()
		{
			if (!_bInitControl)
			{
				try
				{
					if (comboBox_gclkFreq.SelectedIndex == -1)
					{
						return;
					}
					if (_scanBdProperty != null)
					{
						float fClk = float.Parse(comboBox_gclkFreq.Text);

						for (int nIndex = 0; nIndex < stc_GCLKlockUnitCycle.Count; nIndex++)
						{
							// Matching on the parsed text finds the divisor the table kept for it;
							// an unmatched text leaves GCLKRate as it was.
							if (stc_GCLKlockUnitCycle[nIndex].UIValue == fClk)
							{
								_scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[nIndex].Value;
								break;
							}
						}

					}
					// The field is marked under the GCLKOccupy name, the same one the GCLK duty
					// box uses.
					SetParametesValid(SBCapNameType.GCLKOccupy, comboBox_gclkFreq, true);
				}
				catch (Exception err)
				{
					SetParametesValid(SBCapNameType.GCLKOccupy, comboBox_gclkFreq, false);
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
				}
			}
		}

		private void numericUpDown_GrayDepth_ValueChanged(object sender, EventArgs e)
		{
			if (_scanBdProperty == null)
			{
				return;
			}

			// Stored on both the scan property and the extend property, which InitParameters reads
			// back; it is the exponent in 2^GrayDepth, e.g. 13 gives 8192.
			_scanBdProperty.GrayDepth = (_scanBdProperty.ChipPropey as ChipMBI5759BExtendProperty).GrayDepth = (byte)numericUpDown_GrayDepth.Value;
			UpdateCapability();
		}
	}
}
