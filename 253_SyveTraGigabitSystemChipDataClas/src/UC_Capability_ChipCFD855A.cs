/*
 * Edits one LED driver chip's scan-board settings through a WinForms panel: the data clock (DCLK)
 * divisor, phase and duty; the grayscale clock (GCLK) divisor, phase, duty and source; the refresh
 * multiple and grayscale options. It also hosts a decode sub-panel. The ScanBdProperty and
 * SenderProperty setters both call UpdateParameters, which does nothing until both are set. It
 * then rebuilds the choice lists, loads stored values into the controls and calls
 * UpdateCapability, which recomputes the chip capability, raises CapValueChanged and marks
 * controls valid or invalid. Control handlers write edits back into the ScanBoardProperty and its
 * chip extension, usually followed by a recompute. While values are pushed into controls,
 * _bInitControl makes most Save methods return early. The divisor tables are static, so every
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片能力界面[CFD855A]
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipCFD855A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// 芯片数据类
        /// </summary>
        private ChipCFD855AInfo _chipInfo;
        /// <summary>
        /// 扫描板能力数据类
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            // Exposes the capability object of the chip info created in the constructor, typed as
            // the interface.
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// Returns the same object as ScanBdCapability, cast to the concrete type so CFD855A
        /// members such as TotalGclkUnitNumPerScan can be read; the direct cast throws if ScanBdCap
        /// is of another type.
        /// </summary>
        private ChipCFD855AScannerCapability _scanBdCapability
        {
            get { return (ChipCFD855AScannerCapability)_chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 标志是否初始化控件完成
        /// </summary>
        private bool _bInitControl;
        /// <summary>
        /// 时钟移位时钟和相位表
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// GCLK时钟和相位表
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// 扫描板能力参数
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// 扫描板能力参数
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // A property without a chip extension gets a new CFD855A one, because the
                // subfield, grayscale and GCLK-source code casts ChipPropey to
                // ChipCFD855ARGBVExtendProperty without checking.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipCFD855ARGBVExtendProperty();
                }
                //解码能力界面使用
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // Refreshes the whole panel, but only has effect once SenderProperty has also been
                // set.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 设置时钟和换行参数值
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Write-only; UpdateShiftClock reads its Clock only when the stored DCLK divisor has no
        /// entry in the frequency table.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 发送参数
        /// </summary>
        private SenderProperty _senderProperty;
        /// <summary>
        /// 发送参数
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Either setter may come first; the refresh runs once both the scan-board and
                // sender objects are non-null.
                UpdateParameters();
            }
        }

        /// <summary>
        /// Explicit interface member forwarding to the base flag; InitDataClockControl reads it to
        /// raise the smallest DCLK divisor from 4 to 6.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// 参数值改变事件，用于通知外围测试计算
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 获取参数有效性
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Both the base check IsAllParasValid and the decode sub-panel's own flag must
                // hold.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// 初始构造函数
        /// </summary>
        public UC_Capability_ChipCFD855A()
        {
            InitializeComponent();

            //需要在初始化前设置芯片类型，以保证在初始化过程中获取信息方法能正确执行
            this.ChipType = new ChipType(336, false);
            _chipInfo = new ChipCFD855AInfo();
            // The decode sub-panel shares this control's language tables and chip traits;
            // IsDclkOrGclk is turned on here although the designer leaves it off.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.IsDclkOrGclk = true;
            // This is a plain delegate assignment, so it replaces any earlier handler; decode
            // edits then rerun UpdateCapability on this control.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            this.DoubleBuffered = true;
        }

        //译码卡的配置改变，更新自己
        private void OnDecodeValueChanged()
        {
            // Decode settings feed the capability figures, so they are recomputed and
            // CapValueChanged is raised.
            UpdateCapability();
        }
        #region 保存参数
        /// <summary>
        /// 参数保存
        /// </summary>
        public void SaveParameter()
        {
            // Order matters: the GCLK divisor is stored before the GCLK duty and the DCLK divisor
            // before the DCLK phase and duty, because SaveGclkOccupy and SaveOccupy scale by the
            // stored divisor and SaveShiftClock rebuilds the phase list.
            SaveGclkClock();
            SaveGCLKPhase();
            SaveGclkOccupy();
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePartNumPerRef();
            // The decode sub-panel saves last, after this control's own values are in the
            // property.
            uC_CapabilityDecode1.SaveParameter(); 
        }
        /// <summary>
        /// 保存GCLK时钟频率
        /// </summary>
        private void SaveGclkClock()
        {
            // Skipped while an update routine has _bInitControl raised.
            if (!_bInitControl)
            {
                try
                {
                    // With no selection nothing is stored and the validity mark is left as it was.
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // Parsing the item text again gives exactly the UIValue stored from the
                        // same text in InitGclkClockControl, so the float equality finds the
                        // entry; for example "12.5" maps back to divisor 10.
                        float fGclkClock = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == fGclkClock)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    // The field is marked valid even when _scanBdProperty is null and nothing was
                    // stored.
                    SetParametesValid(SBCapNameType.EN_SB_GCLK, this.comboBox_gclkFreq,true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.EN_SB_GCLK, this.comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// 更新参数（独立模块时）
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Both objects are needed because the capability math uses the sender field rate.
            if (_scanBdProperty != null && _senderProperty != null)
            {

                //根据时钟和换行数初始化数据时钟参数	
                InitGclkClockControl();

                // The lists are filled before the Update methods below select stored values in
                // them.
                InitDataClockControl();

                // The phase items depend on DclkUnitCycle, so they are rebuilt on each refresh.
                InitPhaseControl();
                // Setting the subfield selection here, and the GCLK source in InitGrayTimeChoice,
                // fires their handlers; these write the values back and recompute the capability
                // before the later steps run.
                IntiPartNumPerRef();
                InitGrayTimeChoice();
              
                // Changing Checked fires checkBox_lowGrayOptimize_CheckedChanged, which stores the
                // value again and recomputes.
                checkBox_lowGrayOptimize.Checked = ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).IsOpenLowGrayOptimize;

                //更新数据时钟的参数
                UpdateShiftClock();

                UpdatePhaseControl();

                UpdateOccupyControl();

                // The subfield handler fired here stores SubFields and the SubField index, which
                // SaveDateToReg later reads.
                UpdatePatrNumPerRef();
                UpdateGclk();//需要在SubField更新之后更新

                // The sub-panel refreshes before the final capability pass, so its values are
                // included.
                uC_CapabilityDecode1.UpdateParameters(); 
                UpdateCapability();
            }
        }
      
       
        /// <summary>
        /// 更新能力参数，独立模式下调用
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Recomputes the capability figures from the scan-board settings and the sender
                // field rate; every check below reads the result.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                
                // Subscribers run before the refresh-multiple clamp below.
                if(CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());
                // The unclamped value is kept for the displayed rate and the shared-clock check;
                // for example, 300 at a 60 Hz field rate shows 18000 Hz while RefNumPerVs becomes
                // 255.
                int tmpRef = _scanBdProperty.RefNumPerVs;
                _scanBdProperty.RefNumPerVs = _scanBdProperty.RefNumPerVs >= 255 ? 255 : _scanBdProperty.RefNumPerVs;//刷新倍率最大值限制
                this.numTextBox_RefreshRate1.Text = (tmpRef * _senderProperty.FieldRate).ToString("f0");

                Update18BitUI();


                // A negative efficiency is shown as zero; 0.8 is shown as "80.00%".
                float BrightEfficiency = (_chipInfo.ScanBdCap.BrightEfficiency >= 0)
                                              ? _chipInfo.ScanBdCap.BrightEfficiency
                                              : 0;
                label_BrightEcyValue.Text = (BrightEfficiency * 100).ToString("f2") + "%";

                ChipCFD855AScannerCapability cap = _scanBdCapability;
                double dGclkFreq;
                // GCLK is invalid when its text does not parse, when it exceeds 200 MHz, or when
                // the GCLK count per scan exceeds the chip's total.
                if (!double.TryParse(comboBox_gclkFreq.Text, out dGclkFreq) || dGclkFreq > 200 || ScanBdProperty.GclkNumPerScan > cap.TotalGclkUnitNumPerScan)
                {
                    SetParametesValid(SBCapNameType.EN_SB_GCLK, this.comboBox_gclkFreq, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.EN_SB_GCLK, this.comboBox_gclkFreq, true);
                }
                // The refresh controls are marked invalid only when the GCLK count is over the
                // total and the unclamped refresh multiple is above 255.
                if (cap != null && ScanBdProperty.GclkNumPerScan > cap.TotalGclkUnitNumPerScan && tmpRef > 255)
                {
                    SetParametesValid(SBCapNameType.EN_SBShareClockLockScanNumberMax, comboBox_partNumPerRef, false);
                    SetParametesValid(SBCapNameType.EN_SBShareClockLockScanNumberMax, numTextBox_RefreshRate1, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.EN_SBShareClockLockScanNumberMax, comboBox_partNumPerRef, true);
                    SetParametesValid(SBCapNameType.EN_SBShareClockLockScanNumberMax, numTextBox_RefreshRate1, true);
                }

                // SaveDateToReg also writes the chip gray-depth field, so that field is updated on
                // every recompute.
                SetParametesValid(SBCapNameType.EN_SBGrayScaleMax, this.comboBox_GrayScale, SaveDateToReg());
            }
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null) return;

            // 18-bit mode adds two bits to the shown depth, so GrayDepth 14 shows as 16.
            int BitExtened = _scanBdProperty.Enable18BitModel ? 2 : 0;
            this.comboBox_GrayScale.Text = (_scanBdProperty.GrayDepth + BitExtened).ToString();
        }

        #region 
        /// <summary>
        /// 把UI的值保存到_scanBdProperty里
        /// </summary>
        /// <returns>配置参数是否满足要求</returns>
        private bool SaveDateToReg()
        {
            bool bRes;

            // With grayscale enhancement on, one bit less is used, so depth 14 counts as 13.
            int UIGrayDepth = checkBox_GrayEhanced.Checked ? _scanBdProperty.GrayDepth - 1 : _scanBdProperty.GrayDepth;
         
            // SubField indexes the 2/4/8/16 subfield list, so 0 and 1 mean 2 or 4 subfields.
            if (((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).SubField < 2)
            {
                // With 2 or 4 subfields at least 13 bits are required and the chip field gets 16
                // minus the depth: 14 stores 2, and 12 is reported invalid but stored as 3.
                bRes = UIGrayDepth >= 13;
                UIGrayDepth = UIGrayDepth < 13 ? 13 : UIGrayDepth;
                ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (byte)(16 - UIGrayDepth);
            }
            else
            {
                // With 8 or 16 subfields at most 14 bits are allowed and the chip field gets 14
                // minus the depth: 12 stores 2, and 16 is reported invalid but stored as 0.
                bRes = UIGrayDepth <= 14;
                UIGrayDepth = UIGrayDepth > 14 ? 14 : UIGrayDepth;
                ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (byte)(14 - UIGrayDepth);
            }
            // A refresh multiple above 128 also fails; because UpdateCapability has already
            // clamped it to 255, values from 129 to 255 end here.
            if (!bRes || _scanBdProperty.RefNumPerVs > 128)
            {
                return false;
            }

            return bRes;
        }
        #endregion
        #endregion
        #region 界面初始化(gclk)
        /// <summary>
        /// 初始化GCLK时钟频率
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                float tmpClock;
                string strTmpClock;
                // Position used when the stored GCLKRate is not between 4 and 32: item 10, which
                // is divisor 22, shown as "5.7".
                int iIndex = 10;
                int iLoop = 0;
                byte ditf = 4;
                int maxDclk = 32;

                // The static table is cleared together with the list so that table positions match
                // item positions.
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                // Each divisor i of a 125 base gives 125/i MHz, e.g. divisor 10 gives 12.5; the
                // list runs from the slowest clock to the fastest.
                for (int i = maxDclk; i >= ditf; i--)
                {
                    tmpClock = 125f / i;
                    strTmpClock = tmpClock.ToString("f1");
                    // A divisor whose one-decimal text is already listed is skipped, keeping the
                    // larger divisor; between 32 and 4 no texts repeat, so each item position
                    // equals iLoop.
                    if (!comboBox_gclkFreq.Items.Contains(strTmpClock))
                    {
                        comboBox_gclkFreq.Items.Add(strTmpClock);
                        ShiftClockMapTable MapTable = default(ShiftClockMapTable);
                        MapTable.Value = (byte)i;
                        MapTable.UIValue = float.Parse(strTmpClock);
                        stc_GCLKlockUnitCycle.Add(MapTable);
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            iIndex = iLoop;
                        }
                    }
                    iLoop++;
                }

                if (comboBox_gclkFreq.Items.Count > iIndex)
                {
                    // With the flag down, this selection fires comboBox_gclkFreq_TextChanged, so
                    // SaveGclkClock writes the selected divisor to GCLKRate (an out-of-range rate
                    // becomes 22) and the capability is recomputed.
                    comboBox_gclkFreq.SelectedIndex = iIndex;
                }
            }
        }
        /// <summary>
        /// 时钟发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new divisor changes the phase range, so SaveShiftClock rebuilds the phase list;
            // the decode sub-panel then refreshes its ranges. During UpdateShiftClock the save
            // returns early, but the recompute still runs.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }
        #endregion
        #region 界面初始化(数据时钟相关)
        /// <summary>
        /// 相位发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the flag is up SavePhase writes nothing, but the capability is still
            // recomputed.
            SavePhase();
            UpdateCapability();
        }
        /// <summary>
        /// 占空比改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        /// <summary>
        /// 占空比改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text takes the same save-and-recompute path, so each keystroke that parses is
            // stored.
            ComboBox_Occupy_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Runs when focus leaves: text that is not an integer, or is outside 25..75, cancels the
        /// focus change and shows a localized message, or the built-in one if the key is missing.
        /// </summary>
        private void ComboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int Ret = 0;
            if (!int.TryParse(this.comboBox_Occupy.Text, out Ret))
            {
                e.Cancel = true;
                string strMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strMsg))
                {
                    strMsg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            else if (Ret < 25 || Ret > 75)
            {
                e.Cancel = true;
                string strMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strMsg))
                {
                    strMsg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
        }

        /// <summary>
        /// 刷新次数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SavePartNumPerRef has no flag check, so selections made from code are stored as
            // well.
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 初始化数据时钟
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                float tmpClock;
                string strTmpClock;
                // Divisors run from 64 down to 4, or down to 6 with the D signal; slow divisors
                // can share text, e.g. 64 and 63 both give "2.0", and only 64 is kept.
                int maxDclk = 64;
                byte ditf = 4;
                if (IsUseDSignal)
                {
                    ditf = 6;
                }
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxDclk; i >= ditf; i--)
                {
                    tmpClock = 125f / i;
                    strTmpClock = tmpClock.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(strTmpClock))
                    {
                        comboBox_ShiftClock.Items.Add(strTmpClock);
                        ShiftClockMapTable MapTable = default(ShiftClockMapTable);
                        MapTable.Value = (byte)i;
                        MapTable.UIValue = float.Parse(strTmpClock);
                        stc_ShiftClockUnitCycle.Add(MapTable);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化数据相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // One item per phase step: divisor 5 gives items 0 to 4, and a divisor of 0 leaves
                // the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; ++i)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }


        /// <summary>
        /// 更新数据时钟的参数
        /// </summary>
        private void UpdateShiftClock()
        {
            // Setting Text below can select an item and fire
            // comboBox_ShiftClock_SelectedIndexChanged; the raised flag makes SaveShiftClock
            // return, but that handler still recomputes.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool IsSelect = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        IsSelect = true;
                        break;
                    }
                }
                //为了保存文件时保证正确，所以即使无法整除，亦设置数据时钟
                if (!IsSelect)
                {
                    // A divisor missing from the table, such as 63 after de-duplication or any
                    // value outside the listed range, is shown as Clock divided by the divisor and
                    // marked invalid.
                    float tmpClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = tmpClock.ToString("f1");
                    SetParametesValid(SBCapNameType.EN_SB_DCLK, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.EN_SB_DCLK, this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新相位控件参数
        /// </summary>

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();
                // The phase must be below the divisor: phase 5 with divisor 5 is invalid.
                if (this._scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.EN_SB_DCLK5Phase, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.EN_SB_DCLK5Phase, this.comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新占空比控件参数
        /// </summary>
        private void UpdateOccupyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int iDclkHighRatio = this._scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = iDclkHighRatio.ToString();
                if (iDclkHighRatio > 75 || iDclkHighRatio < 25)
                {
                    SetParametesValid(SBCapNameType.EN_SBDCLKDutyCycle, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.EN_SBDCLKDutyCycle, this.comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存StrComClock参数
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float fClock = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // The old phase index is kept if it is still below the new divisor;
                        // otherwise the last phase is chosen, so phase 7 with a new divisor of 5
                        // becomes 4.
                        int iSelectIDx = this.comboBox_Phase.SelectedIndex;
                        // The phase list is rebuilt before reselecting because its item count
                        // equals the new divisor.
                        InitPhaseControl();
                        if (iSelectIDx < 0 || iSelectIDx >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = iSelectIDx;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.EN_SB_DCLK, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.EN_SB_DCLK, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// 保存Phase参数
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // With nothing selected, the index -1 converts to 255 in the default unchecked
                    // context.
                    _scanBdProperty.DclkPhase = (byte)(comboBox_Phase.SelectedIndex);
                }
            }
        }
        /// <summary>
        /// 保存Occupy参数
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float tmpValue;
                    if (float.TryParse(comboBox_Occupy.Text, out tmpValue))
                    {
                        // A number outside the range is marked invalid but still stored as 75;
                        // unparseable text stores nothing.
                        if (tmpValue > 75 || tmpValue < 25)
                        {
                            tmpValue = 75;
                            SetParametesValid(SBCapNameType.EN_SBDCLKDutyCycle, this.comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.EN_SBDCLKDutyCycle, this.comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.EN_SBDCLKDutyCycle, this.comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)tmpValue;
                        // The high time in divisor units is the percentage of the divisor, rounded
                        // half to even by Convert.ToByte and capped one below the divisor: 50% of
                        // 5 is 2.5, stored as 2; 75% of 2 is 1.5, rounded to 2 and capped to 1.
                        byte iHigh = Convert.ToByte(tmpValue * this._scanBdProperty.DclkUnitCycle / 100.0F);
                        iHigh = (byte)Math.Min(iHigh, this._scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = iHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        #endregion
        #region 界面初始化(line 50)
        /// <summary>
        /// The Red channel's stored source and enhancement flag drive the display; these selections
        /// fire handlers that write the values to all three colours.
        /// </summary>
        private void InitGrayTimeChoice()
        {
            this.numericUpDown_CouplingOptimizationSettingR.Items.Clear();
            this.numericUpDown_CouplingOptimizationSettingR.Items.Add("GCLK");
            this.numericUpDown_CouplingOptimizationSettingR.Items.Add("Dll2");
            this.numericUpDown_CouplingOptimizationSettingR.Items.Add("Dll4");
            this.numericUpDown_CouplingOptimizationSettingR.SelectedIndex =
                ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkSelection;
            this.checkBox_GrayEhanced.Checked = ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GrayScaleEnhancementEnable;
        }
        /// <summary>    
        /// 初始化PartNumPerRef控件  
        /// </summary>    
        private void IntiPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            // The items are the boxed integers 2, 4, 8 and 16, and SubField holds the index into
            // them.
            for (int i = 1; i < 5; i++)
            {
                int tmp = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(tmp);
            }

            this.comboBox_partNumPerRef.SelectedIndex = ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).SubField;
        }


        /// <summary>    
        /// 更新Byde控件的值  
        /// </summary>    
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // IndexOf compares boxed values, so SubFields 8 finds index 2; a value not in the list
            // falls back to index 0, and the selection handler then stores SubFields as 2.
            int iIndex = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            if (iIndex != -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = iIndex;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }

        }


        /// <summary>    
        /// 切换一片锁存器字块  
        /// </summary>    
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // With nothing selected SubFields becomes 1, and the index -1 is cast to byte for
            // SubField.
            int value = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                value = (int)comboBox_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = value;
            ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).SubField = (byte)this.comboBox_partNumPerRef.SelectedIndex;
        }

        private void checkBox_GrayScaleEnhancementEnable_CheckedChanged(object sender, EventArgs e)
        {
            ChipCFD855AExtendProperty ExtendProperty =
                ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty;
            // One checkbox sets all three colour channels: Blue and Green take the value in the
            // chained assignment, then Red, the channel InitGrayTimeChoice reads back.
            bool IsCheck = ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GrayScaleEnhancementEnable =
                           ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.GrayScaleEnhancementEnable =
                           this.checkBox_GrayEhanced.Checked;
            ExtendProperty.GrayScaleEnhancementEnable = IsCheck;

            UpdateCapability();
        }

        private void numericUpDown_CouplingOptimizationSettingR_ValueChanged(object sender, EventArgs e)
        {
            ChipCFD855AExtendProperty ExtendProperty =
                ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty;
            // The list index is the source for every channel: 0 GCLK, 1 Dll2, 2 Dll4.
            byte GclkSelection = ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty
                        .GclkSelection = ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.GclkSelection =
                                         (byte)(numericUpDown_CouplingOptimizationSettingR.SelectedIndex);
            ExtendProperty.GclkSelection = GclkSelection;

            UpdateCapability();
        }
        #endregion
        #region 界面初始化(line 60)
        /// <summary>    
        /// 保存GCLK频率
        /// </summary>    
        private void comboBox_gclkFreq_TextChanged(object sender, EventArgs e)
        {
            // Wired to SelectedIndexChanged despite its name; after the divisor is stored and the
            // capability recomputed, the decode sub-panel refreshes its ranges.
            SaveGclkClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }
        #endregion
        #region 界面初始化(GCLK相位)
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            // Only stores the value; a GCLK phase change is not followed by a recompute.
            SaveGCLKPhase();
        }

        /// <summary>
        /// 保存GCLK相位
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The control limits the value to 0..9, so it fits in a byte.
                    _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
                }
            }
        }

        /// <summary>
        /// 更新GCLK时钟频率和GCLK相位
        /// </summary>
        private void UpdateGclk()
        {
            // The raised flag makes the ValueChanged and TextChanged handlers fired by the writes
            // below return without saving.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                //更新GCLK相位
                int iGCLKPhase = this._scanBdProperty.GCLKPhase;
                // An out-of-range phase is displayed as 5, but because saving is suppressed the
                // property keeps its stored value.
                if (iGCLKPhase < 0 || iGCLKPhase > 9)
                {
                    iGCLKPhase = 5;
                }
                SetNumericUpDownControlValue(numericUpDown_GCLKPhase, iGCLKPhase);
                //更新GCLK占空比
                int iGCLKDuty = (int)(_scanBdProperty.GCLKDuty / (float)_scanBdProperty.GCLKRate * 100);
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == _scanBdProperty.GCLKDuty)
                    {
                        iGCLKDuty = v;
                    }
                }
                // A duty that SaveGclkOccupy stores for 25, 50 or 75 reads back as that choice, e.g.
                // duty 1 of rate 3 gives 25; any other duty is a truncated percentage snapped by GetRealValue.
                comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(iGCLKDuty).ToString();
            }

            _bInitControl = false;
        }
        #endregion
        #region 界面初始化(GCLK)
        /// <summary>
        /// 将外部设置的占空比值转换为内部真实的
        /// </summary>
        /// <param name="occupy"></param>
        /// <returns>24%-26%|25%;74%-76%|75%;其他|50%</returns>
        private int GetRealValue(int occupy)
        {
            // The windows 24..26, 49..51 and 74..76 do not overlap, so check order does not
            // matter; any other value, e.g. 33, keeps the default 50.
            int iRet = 50;

            if (occupy > 76 || occupy < 24)
            {
                iRet = 50;
            }
            if (occupy <= 76 && occupy >= 74)
            {
                iRet = 75;
            }
            if (occupy <= 51 && occupy >= 49)
            {
                iRet = 50;
            }
            if (occupy <= 26 && occupy >= 24)
            {
                iRet = 25;
            }
            return iRet;
        }
        private void comboBox_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            // Fires for typed changes and for list picks alike; both paths save without
            // recomputing the capability.
            SaveGclkOccupy();
        }
        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }
        /// <summary>
        /// 保存GCLK占空比
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    float tmpValue;
                    // Unparseable text leaves 0, which fails the range test and is marked invalid.
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out tmpValue);
                    if (tmpValue > 75 || tmpValue < 25)
                    {
                        SetParametesValid(SBCapNameType.EN_SB_GCLK_Duty, this.comboBoxWithTooltip_GCLKOccupy, false);
                        return;
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.EN_SB_GCLK_Duty, this.comboBoxWithTooltip_GCLKOccupy, true);
                    }
                    // The duty is in GCLK divisor units, rounded half to even: 25% of 10 is 2.5,
                    // stored as 2; 33% of 10 stores 3, which UpdateGclk later reads as 30% and
                    // shows as 50.
                    byte gclkDuty = Convert.ToByte(tmpValue * _scanBdProperty.GCLKRate / 100);
                    _scanBdProperty.GCLKDuty = gclkDuty;
                }
            }
        }
        #endregion

        private void checkBox_lowGrayOptimize_CheckedChanged(object sender, EventArgs e)
        {
            ChipCFD855ARGBVExtendProperty ExtendProperty =
                ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey);
            // The chained assignment and the next line write the same object; the capability is
            // then recomputed with the new flag.
            bool IsCheck = ((ChipCFD855ARGBVExtendProperty)_scanBdProperty.ChipPropey).IsOpenLowGrayOptimize =
                           this.checkBox_lowGrayOptimize.Checked;
            ExtendProperty.IsOpenLowGrayOptimize = IsCheck;

            UpdateCapability();
        }
    }
}
