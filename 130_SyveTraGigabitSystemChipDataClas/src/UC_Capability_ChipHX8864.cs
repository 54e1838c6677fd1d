/*
 * Provides a Windows Forms panel that edits the timing parameters of a ScanBoardProperty for one
 * driver chip. It also shows the refresh rate, gray depth, brightness efficiency and gray clock
 * that follow from those parameters. Assigning ScanBdProperty or SenderProperty runs
 * UpdateParameters, which fills the combo boxes and spinners from the model and shows or hides the
 * panel for the active decode type, and then UpdateCapability, which recomputes capacity and
 * raises CapValueChanged. Control events run Save* methods that copy UI values back into the model
 * and then recompute capacity. The _bInitControl flag makes several of those Save* paths skip
 * their write while code is filling controls. Each parameter's valid or invalid state is reported
 * through SetParametesValid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
// (unused using of Nova.Resource.Language.MultiLanguageUtils dropped: no part holds that namespace)
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Data;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base control type, so a host that composes UC_Capability_Base
    /// parts can find this panel without a direct reference.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipHX8864 : UC_Capability_Base, ICapabilityUserControl
    {
        #region   常用变量
        /// <summary>
        /// Capability calculator for this chip, created once in the constructor. Both
        /// ScanBdCapability and UpdateCapability work through its ScanBdCap.
        /// </summary>
        ChipHX8864Info _chipInfo = null;
        /// <summary>
        /// True while code fills controls from the model. SaveShiftClock, SavePhase, SaveOccupy,
        /// SavePMN, SaveLineScanTime and the elimination-mode handler check it and skip their
        /// write, so a control being filled does not overwrite the value it is showing. The spinner
        /// save paths for blank time, row change point and control end point do not check it.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// The model being edited. Most methods return early, or change nothing, while it is null.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Only its FieldRate is read, in UpdateCapability, which does nothing until both this and
        /// the scan board property are set.
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Only read in UpdateDClock, which divides its Clock by DclkUnitCycle to get the text
        /// shown when the stored cycle has no entry in the shift clock list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Exposes the same capacity object that UpdateCapability recomputes, so its figures are
        /// current only after that method has run with both properties set.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Assigning a model runs the full refresh: UpdateParameters fills every control from it
        /// (and calls UpdateCapability itself), then UpdateCapability runs once more. With null,
        /// almost nothing changes, since nearly every step checks for a missing model.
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

                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Write-only, and it triggers the same refresh as the ScanBdProperty setter, so capacity
        /// is first computed by whichever of the two properties is assigned second.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;

                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Only stored; nothing is refreshed here. UpdateDClock reads it during the refresh that
        /// ScanBdProperty triggers, so it has to be assigned before that for the fallback text to
        /// use it.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// Explicit interface implementation that simply forwards to the base class's IsUseDSignal.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        //默认消隐总时间为10us时,8倍频灰度时钟PMNR对应参数
        private PMNRStruct[] PMNRStruct8Data = new PMNRStruct[]{
                                                            new PMNRStruct(){R = 2.25f,P = 9,M = 1,N = 4},
                                                            new PMNRStruct(){R = 2.5f,P = 10,M = 1,N = 4},
                                                            new PMNRStruct(){R = 2.75f,P = 11,M = 1,N = 4},
                                                            new PMNRStruct(){R = 3f,P = 12,M = 1,N = 4},
                                                            new PMNRStruct(){R = 3.5f,P = 14,M = 1,N = 4},
                                                            new PMNRStruct(){R = 4f,P = 16,M = 1,N = 4},

                                                            new PMNRStruct(){R = 4.5f,P = 9,M = 1,N = 2},
                                                            new PMNRStruct(){R = 5f,P = 10,M = 1,N = 2},
                                                            new PMNRStruct(){R = 5.5f,P = 11,M = 1,N = 2},
                                                            new PMNRStruct(){R = 6f,P = 12,M = 1,N = 2},
                                                            new PMNRStruct(){R = 7f,P = 14,M = 1,N = 2},
                                                            new PMNRStruct(){R = 8f,P = 16,M = 1,N = 2},

                                                            new PMNRStruct(){R = 9f,P = 9,M = 1,N = 1},
                                                            new PMNRStruct(){R = 10f,P = 10,M = 1,N = 1},
                                                            };

        //默认消隐总时间为10us时,16倍频灰度时钟PMNR对应参数
        private PMNRStruct[] PMNRStruct16Data = new PMNRStruct[]{
                                                            new PMNRStruct(){R = 1.25f,P = 10,M = 2,N = 4},
                                                            new PMNRStruct(){R = 1.5f,P = 12,M = 2,N = 4},
                                                            new PMNRStruct(){R = 1.75f,P = 14,M = 2,N = 4},
                                                            new PMNRStruct(){R = 2f, P = 16,M = 2,N = 4},

                                                            new PMNRStruct(){R = 2.5f,P = 10,M = 2,N = 2},
                                                            new PMNRStruct(){R = 3f,P = 12,M = 2,N = 2},
                                                            new PMNRStruct(){R = 3.5f,P = 14,M = 2,N = 2},
                                                            new PMNRStruct(){R = 4f, P = 16,M = 2,N = 2},

                                                            new PMNRStruct(){R = 4.5f,P = 9,M = 2,N = 1},
                                                            new PMNRStruct(){R = 5f,P = 10,M = 2,N = 1},
                                                            new PMNRStruct(){R = 5.5f,P = 11,M = 2,N = 1},
                                                            new PMNRStruct(){R = 6f,P = 12,M = 2,N = 1},
                                                            new PMNRStruct(){R = 7f,P = 14,M = 2,N = 1},
                                                            new PMNRStruct(){R = 8f,P = 16,M = 2,N = 1},
                                                            };

        //默认消隐总时间为10us时,24倍频灰度时钟PMNR对应参数
        private PMNRStruct[] PMNRStruct24Data = new PMNRStruct[]{
                                                            new PMNRStruct(){R = 1.25f,P = 10,M = 2,N = 4},
                                                            new PMNRStruct(){R = 1.5f,P = 12,M = 2,N = 4},
                                                            new PMNRStruct(){R = 1.75f,P = 14,M = 2,N = 4},
                                                            new PMNRStruct(){R = 2f,P =  16,M = 2,N = 4},

                                                            new PMNRStruct(){R = 2.5f,P = 10,M = 2,N = 2},
                                                            new PMNRStruct(){R = 3f,P = 12,M = 2,N = 2},
                                                            new PMNRStruct(){R = 3.5f,P = 14,M = 2,N = 2},
                                                            new PMNRStruct(){R = 4f, P = 16,M = 2,N = 2},

                                                            new PMNRStruct(){R = 4.5f,P = 9,M = 2,N = 1},
                                                            new PMNRStruct(){R = 5f,P = 10,M = 2,N = 1},
                                                            };


        /// <summary>
        /// Static, so one list is shared by every instance of this control. InitDClockControl
        /// clears and refills it, and UpdateDClock and SaveShiftClock use it to map between a shown
        /// frequency and its DclkUnitCycle divisor.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Records which PMNR table backs cb_RPMN (8, 16 or 24), as chosen by InitRControl from the
        /// selected shift clock. It stays -1 until InitRControl first builds the list.
        /// </summary>
        private int _currentRStatus = -1;
        #endregion

        #region  构造函数

        /// <summary>
        /// Raised by UpdateCapability after ScanBdCap has been recomputed, so subscribers read
        /// capacity values for the current parameters.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// InitializeComponent has to run first because it creates every control the other members
        /// touch. DoubleBuffered reduces flicker when a refresh rewrites many controls at once.
        /// </summary>
        public UC_Capability_ChipHX8864()
        {
            InitializeComponent();

            base.ChipType = ChipType.ChipHX8864;
            _chipInfo = new ChipHX8864Info();

            this.DoubleBuffered = true;
        }

        #endregion

        #region   保存参数和更新参数
        /// <summary>
        /// Copies all UI values into the model in one pass. The shift clock goes first because
        /// SaveShiftClock rebuilds the phase list and SaveOccupy scales the duty by DclkUnitCycle.
        /// The blank time is saved before the row change and control end points because their
        /// ranges depend on it.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SavePMN();
            SavePartNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveCtrlEndPoint();
            SaveLineScanTime();
        }

        /// <summary>
        /// Pushes the model into the controls: the Init* calls rebuild item lists and ranges before
        /// the Update* calls select values in them. InitRControl finds no shift clock selection
        /// here, because InitDClockControl has just cleared that list. The ratio list is therefore
        /// built when UpdateDClock selects a frequency and cb_ShiftClock_SelectedIndexChanged runs.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            InitPhaseControl();
            InitRControl();
            IntiPartNumPerRef();
            InitLinkBlankControl();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdatePatrNumPerRef();
            UpdateLineBlank();

            UpdateCtrlEndPoint();
            UpdateRowChangePoint();

            // Capacity is recomputed before the decode-specific panels are updated, and the
            // property setters call UpdateCapability again after this method returns.
            UpdateCapability();

            //9739译码方式
            Update9739DecodeUIShow();

            //2019译码方式
            Update2018DecodeUIShow();

            //2012译码方式
            Updata2012DecodeUIShow();

            //5958译码方式
            Update5958DecodeUIShow();

            //扫描模式5266信号线延时模式
            Update5266SDelayDecodeUIShow();

            //7266消隐模式显示
            InitD7266EliminationMode();
        }

        /// <summary>
        /// Needs both the scan board property and the sender property; with either missing it
        /// changes nothing. It is not read-only: it also writes GCLKRate and the chip property's
        /// GrayDepth back into the model.
        /// </summary>
        public void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                #region 更新容量值
                // Recomputed first, so that BrightEfficiency below and every CapValueChanged
                // subscriber see values for the current parameters.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());
                #endregion

                #region 更新UI显示的参数值
                // The refresh figure is RefNumPerVs times the sender's FieldRate, shown without
                // decimals; for example, 4 x 60 gives 240.
                TB_RefreshRate1.Text = ((_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString("f0");//视觉刷新率
                TB_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();//灰度级数

                //亮度有效率
                float brightEfficiency = (_chipInfo.ScanBdCap.BrightEfficiency >= 0) ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // A negative efficiency has already been clamped to 0 just above. The label shows
                // it as a percentage with two decimals, so 0.8532 becomes 85.32%.
                lb_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

                //GCLK频率
                float PMNValue = ((_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqP /
                    (float)((_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqM * (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqN));
                // The GCLK frequency is 125 divided by DclkUnitCycle and rounded to one decimal,
                // then multiplied by P/(M*N) from the chip property. In every row of the three
                // PMNR tables, R equals P/(M*N), so this factor is the ratio picked in cb_RPMN.
                // For example, cycle 10 gives 12.5; with P 10, M 2, N 4 the factor is 1.25, so
                // 15.6 is shown.
                string nomalClock = (125f / _scanBdProperty.DclkUnitCycle).ToString("f1");
                TB_gclkFreq.Text = (float.Parse(nomalClock) * PMNValue).ToString("f1");

                //消隐时间单位
                _scanBdProperty.GCLKRate = (byte)(125f / float.Parse(TB_gclkFreq.Text));

                // GCLKRate was just set from the shown GCLK text, so it carries that text's
                // one-decimal rounding: 125 / 15.6 is 8.01, which the byte cast truncates to 8.
                // The blank time label is GCLKRate x BlankUnitNumPerScan x 8 / 1000, for example 8
                // x 10 x 8 / 1000 = 0.64.
                lb_blankTimeUnit.Text = "(=" + ((_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan * 8) / 1000f).ToString("f2") + "us)";

                // Keeps the chip property's GrayDepth equal to the scan board's on every capacity
                // refresh.
                SaveDateToReg();

                #endregion
            }
        }

        private void SaveDateToReg()
        {
            (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GrayDepth = _scanBdProperty.GrayDepth;
        }
        #endregion

        #region  事件处理

        /// <summary>
        /// A new shift clock changes DclkUnitCycle, which changes both the phase list and which
        /// PMNR table applies. The ratio list is therefore rebuilt after saving and before capacity
        /// is recomputed.
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            InitRControl();
            UpdateCapability();
        }

        /// <summary>
        /// A phase change only touches DclkPhase, so nothing needs rebuilding before capacity is
        /// recomputed.
        /// </summary>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// The occupy box is editable, so every typed change is saved through the same path as a
        /// selection. SaveOccupy copes with text that does not parse.
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Runs when focus leaves the box. Anything that is not an integer from 25 to 75 cancels
        /// the focus change and shows an error, looked up in _hsTable with a built-in text when the
        /// lookup fails. For example, both 80 and 50.5 keep focus in the box.
        /// </summary>
        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int id;
            if (!int.TryParse(cb_Occupy.Text, out id))
            {
                e.Cancel = true;
                string strTemp = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strTemp))
                {
                    strTemp = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }

            else if ((id > 75) || (id < 25))
            {
                e.Cancel = true;
                string strTemp = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strTemp))
                {
                    strTemp = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// The ratio box is a drop-down list, so only entries built by InitRControl can be chosen.
        /// While _bInitControl is set SavePMN writes nothing, but capacity is still recomputed.
        /// </summary>
        private void cb_RPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePMN();
            UpdateCapability();
        }

        /// <summary>
        /// Not gated by _bInitControl, so a selection made by code in UpdatePatrNumPerRef is
        /// written back to the model as well.
        /// </summary>
        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();

            UpdateCapability();
        }

        /// <summary>
        /// Every change, including ones made by code such as SetValidateControl, saves and
        /// recomputes capacity, because SaveLineBlank does not check _bInitControl.
        /// </summary>
        private void numUD_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();

            UpdateCapability();
        }

        private void numUD_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();

            UpdateCapability();
        }

        /// <summary>
        /// For the ChipTM1828 driver chip, SaveCtrlEndPoint returns without storing anything, yet
        /// capacity is still recomputed.
        /// </summary>
        private void numUD_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();

            UpdateCapability();
        }
        #endregion

        #region  内部函数
        /// <summary>
        /// 移位时钟频率
        /// </summary>
        private void InitDClockControl()
        {
            // Builds the shift clock list from divisor 31 down to 6, so frequencies appear in
            // rising order from 125/31 = 4.0 to 125/6 = 20.8. Each entry keeps its divisor and its
            // parsed one-decimal text, so a later lookup by that same text compares equal. A
            // divisor whose rounded text is already listed is skipped, which keeps the first,
            // larger divisor.
            if (ScanBdProperty != null)
            {
                byte low = 6;
                byte high = 31;
                cb_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();

                for (int index = high; index >= low; index--)
                {
                    //计算公式与点卡侧计算方式对齐
                    float clockValue = 125f / index;
                    string str = clockValue.ToString("f1");

                    if (!cb_ShiftClock.Items.Contains(str))
                    {
                        //注意:Items的值必须全为数字;否则字体缩放无效
                        cb_ShiftClock.Items.Add(str);

                        ShiftClockMapTable clockInfo = new ShiftClockMapTable();
                        clockInfo.Value = (byte)index;
                        clockInfo.UIValue = float.Parse(str);

                        stc_ShiftClockUnitCycle.Add(clockInfo);
                    }
                }
            }
        }

        private void UpdateDClock()
        {
            // Selects the entry whose divisor equals the model's DclkUnitCycle. That selection
            // raises cb_ShiftClock_SelectedIndexChanged: its save is skipped under this flag, but
            // its InitRControl call rebuilds the ratio list. InitRControl sets _bInitControl back
            // to false when it finishes.
            _bInitControl = true;
            //初始化异步接收参数
            if (ScanBdProperty != null)
            {
                bool bFindValis = false;

                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == ScanBdProperty.DclkUnitCycle)
                    {
                        cb_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFindValis = true;
                        break;
                    }
                }

                //如果找不到,使用原先的值
                if (!bFindValis)
                {
                    //计算公式与点卡侧计算方式对齐
                    float clockValue2 = _clkAndPhase.Clock / (float)ScanBdProperty.DclkUnitCycle;
                    // No divisor matched, for example a stored cycle of 40 outside 6..31. The text
                    // is then computed from _clkAndPhase.Clock instead, and the shift clock is
                    // flagged invalid.
                    cb_ShiftClock.Text = clockValue2.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Offers every phase from 0 to DclkUnitCycle - 1, for example 0..9 for a cycle of 10.
        /// SaveShiftClock and SavePhase rely on each item's index being equal to its phase value.
        /// </summary>
        private void InitPhaseControl()
        {
            if (ScanBdProperty != null)
            {
                cb_Phase.Items.Clear();

                for (byte index = 0; index < ScanBdProperty.DclkUnitCycle; index++)
                {
                    cb_Phase.Items.Add(index.ToString());
                }
            }
        }


        private void UpdatePhase()
        {
            _bInitControl = true;
            //初始化相位调整
            if (ScanBdProperty != null)
            {
                cb_Phase.Text = ScanBdProperty.DclkPhase.ToString();
                // A stored phase equal to or above DclkUnitCycle has no item in the list, so it is
                // flagged invalid; phase 10 with cycle 10 is one such case.
                if (ScanBdProperty.DclkPhase >= ScanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.ClockPhase, cb_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ClockPhase, cb_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateOccupy()
        {
            _bInitControl = true;
            //初始化DCLK占空比
            if (ScanBdProperty != null)
            {
                // The unary plus only widens DclkHighRatio to int. Out-of-range values are shown
                // as they are and flagged, not corrected here.
                int occupy = +_scanBdProperty.DclkHighRatio;

                cb_Occupy.Text = occupy.ToString();

                if ((occupy > 75) || (occupy < 25))
                {
                    SetParametesValid(SBCapNameType.ClockOccupy, cb_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ClockOccupy, cb_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void InitRControl()
        {
            // Rebuilds the ratio list for the selected shift clock. From 4 to 8 it uses the 8
            // table, above 8 up to 16 the 16 table, and above 16 up to 24 the 24 table. Items are
            // added in table-row order with each row's R as text, so index i stands for row i. For
            // example, divisor 25 gives 5.0 (8 table), divisor 10 gives 12.5 (16 table), and
            // divisor 6 gives 20.8 (24 table).
            if (ScanBdProperty != null)
            {
                // Does nothing while no shift clock is selected, which is the case right after
                // InitDClockControl clears its list.
                if ((cb_ShiftClock.Items != null) && (cb_ShiftClock.SelectedIndex > -1) && (cb_ShiftClock.Items != null))
                {
                    _bInitControl = true;

                    cb_RPMN.Items.Clear();

                    double shiftClock = Convert.ToDouble(cb_ShiftClock.SelectedItem);
                    if ((shiftClock >= 4) && (shiftClock <= 8))
                    {
                        //8倍频
                        cb_RPMN.Items.Add("2.25");
                        cb_RPMN.Items.Add("2.5");
                        cb_RPMN.Items.Add("2.75");
                        cb_RPMN.Items.Add("3");
                        cb_RPMN.Items.Add("3.5");
                        cb_RPMN.Items.Add("4");

                        cb_RPMN.Items.Add("4.5");
                        cb_RPMN.Items.Add("5");
                        cb_RPMN.Items.Add("5.5");
                        cb_RPMN.Items.Add("6");
                        cb_RPMN.Items.Add("7");
                        cb_RPMN.Items.Add("8");

                        cb_RPMN.Items.Add("9");
                        cb_RPMN.Items.Add("10");

                        // Selects the row whose P, M and N equal the chip property's current
                        // values. If no row matches, the check after the branches selects the
                        // first row.
                        for (int i = 0; i < PMNRStruct8Data.Length; i++)
                        {
                            if ((_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqP == PMNRStruct8Data[i].P
                                && (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqM == PMNRStruct8Data[i].M
                                && (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqN == PMNRStruct8Data[i].N)
                            {
                                cb_RPMN.SelectedIndex = i;
                            }
                        }
                        // Recorded so that SavePMN looks the selection up in the same table that
                        // filled the list.
                        _currentRStatus = 8;
                    }
                    else if ((shiftClock > 8) && (shiftClock <= 16))
                    {
                        //16倍频
                        cb_RPMN.Items.Add("1.25");
                        cb_RPMN.Items.Add("1.5");
                        cb_RPMN.Items.Add("1.75");
                        cb_RPMN.Items.Add("2");
                        cb_RPMN.Items.Add("2.5");
                        cb_RPMN.Items.Add("3");
                        cb_RPMN.Items.Add("3.5");
                        cb_RPMN.Items.Add("4");

                        cb_RPMN.Items.Add("4.5");
                        cb_RPMN.Items.Add("5");
                        cb_RPMN.Items.Add("5.5");
                        cb_RPMN.Items.Add("6");
                        cb_RPMN.Items.Add("7");
                        cb_RPMN.Items.Add("8");

                        for (int i = 0; i < PMNRStruct16Data.Length; i++)
                        {
                            if ((_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqP == PMNRStruct16Data[i].P
                                && (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqM == PMNRStruct16Data[i].M
                                && (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqN == PMNRStruct16Data[i].N)
                            {
                                cb_RPMN.SelectedIndex = i;
                            }
                        }
                        _currentRStatus = 16;
                    }
                    else if ((shiftClock > 16) && (shiftClock <= 24))
                    {
                        //24倍频
                        cb_RPMN.Items.Add("1.25");
                        cb_RPMN.Items.Add("1.5");
                        cb_RPMN.Items.Add("1.75");
                        cb_RPMN.Items.Add("2");
                        cb_RPMN.Items.Add("2.5");
                        cb_RPMN.Items.Add("3");
                        cb_RPMN.Items.Add("3.5");
                        cb_RPMN.Items.Add("4");

                        cb_RPMN.Items.Add("4.5");
                        cb_RPMN.Items.Add("5");

                        for (int i = 0; i < PMNRStruct24Data.Length; i++)
                        {
                            if ((_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqP == PMNRStruct24Data[i].P
                                && (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqM == PMNRStruct24Data[i].M
                                && (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqN == PMNRStruct24Data[i].N)
                            {
                                cb_RPMN.SelectedIndex = i;
                            }
                        }
                        _currentRStatus = 24;
                    }

                    // Covers a stored P, M, N combination that is in no row of the chosen table.
                    // Because the flag is still set, SavePMN does not write row 0 back, so the
                    // GCLK display keeps using the stored P, M, N.
                    if (-1 == cb_RPMN.SelectedIndex)
                    {
                        cb_RPMN.SelectedIndex = 0;
                    }

                    _bInitControl = false;
                }
            }
        }

        private void IntiPartNumPerRef()
        {
            // Offers 1, 2, 4 and 8 (2 to the powers 0..3) as boxed ints. SavePartNumPerRef casts
            // the selected item straight back to int, so the items have to stay ints.
            cb_partNumPerRef.Items.Clear();
            for (int index = 0; index < 4; index++)
            {
                int subFilelds = (int)Math.Pow(2, index);
                cb_partNumPerRef.Items.Add(subFilelds);
            }
        }

        /// <summary>
        /// 显示数据域重复的数量
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (ScanBdProperty == null)
                return;

            //数据域重复
            int index = cb_partNumPerRef.Items.IndexOf(ScanBdProperty.SubFields);
            // A SubFields value outside 1, 2, 4 and 8 selects the first item, 1. When that
            // actually changes the selection, the ungated save handler writes 1 back to the model.
            if (index != -1)
                cb_partNumPerRef.SelectedIndex = index;
            else
                cb_partNumPerRef.SelectedIndex = 0;

        }

        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
                return;

            //针对小间距仿真3MM模组,初始化3M模组;将行消隐时间设置为5,不可修改该值
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType39mm)
            {
                // Besides the fixed blank time, the control end point and row change point are
                // pinned to 4 and 3, the top values of their ranges 1..4 and 0..3. All three
                // spinners are then disabled.
                bool isValid = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;


                SetValidateBlinkTime(_scanBdProperty, 5, ref isValid);
                SetValidateControl(numUD_ctrlEndPoint, 1, 4, 4, ref isValid);
                SetValidateControl(numUD_lineOccation, 0, 3, 3, ref isValid);

                numUD_lineBlank.Enabled = false;
                numUD_ctrlEndPoint.Enabled = false;
                numUD_lineOccation.Enabled = false;
            }
            else
            {
                numUD_lineBlank.Enabled = true;
                numUD_lineOccation.Enabled = true;
                numUD_ctrlEndPoint.Enabled = true;

                if (_scanBdProperty != null)
                {
                    bool bValid = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref bValid);
                    SetParametesValid(SBCapNameType.KeepBright, numUD_lineBlank, bValid);

                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipTM1828)
                    {
                        // For the ChipTM1828 driver chip, the control end maximum is only raised
                        // to one above the current value rather than following the blank time; a
                        // value of 7 gives (1~8).
                        numUD_ctrlEndPoint.Maximum = numUD_ctrlEndPoint.Value + 1;
                        lb_ctrlEndPointMax.Text = "(1~" + numUD_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        lb_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    }



                    // For Decode_8010 and Decode_5958 the row change range ends two below the
                    // control end point instead of one, so control end 7 gives (0~5) instead of
                    // (0~6).
                    if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                        || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958))
                    {
                        //添加多一个不作为余辉控制标志的点
                        lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    }
                    else
                    {
                        lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    }
                    // Loaded through the clamping setter, so a stored value outside the spinner's
                    // current range is shown clamped instead of throwing.
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
            }

            //扫描模式5266信号线延时模式
            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Deocde_5266))
            {
                // For this decode type, the three ranges are recomputed from LineScanTime and
                // GCLKRate, overriding whatever the branches above set. Order matters: the control
                // end range uses RowChangePoint, and each step reads its stored value back from
                // the clamped spinner.
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// 信号线延时模式,发送卡换行时刻微调约束条件
        /// </summary>
        private void InitialLineMomentRange()
        {
            int minValue = 0;
            // Integer arithmetic, so each division truncates. With GCLKRate 8 and LineScanTime 1:
            // 1024 + (16 + 1 + 2) x 8 = 1176, then / 8 = 147, then / 8 = 18. The same expression
            // sets the lower limits for the blank time and the control end point in the other
            // signal-delay range methods.
            int minLowVoltageMoment = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            // The row change point may go up to the control end point minus that amount, for
            // example 25 - 18 = 7. If this comes out negative, SetControlValueRange collapses the
            // range to the single value 0.
            int maxValue = _scanBdProperty.CtrlEndPoint - minLowVoltageMoment;

            bool isValid = false;
            SetControlValueRange(numUD_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, ref isValid);
            lb_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";

            // Unlike SetLineMomentRange, this pushes the model value into the spinner instead of
            // reading the spinner back into the model.
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
                return;

            //将行消隐时间设置为5,不可修改该值
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType39mm)
            {
                // The model is corrected as well as the display, so in this scan type the blank
                // time validated below is always 5.
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool bIsValid = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref bIsValid);
            SetParametesValid(SBCapNameType.KeepBright, numUD_lineBlank, bIsValid);
        }

        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
                return;

            //该扫描类型参数固定,不可修改该值
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType39mm)
            {
                return;
            }


            // The row change point must lie from 0 to the control end point minus one, or minus
            // two for Decode_8010 and Decode_5958; control end 7 allows 0..6 or 0..5. A stored
            // value outside that range is still shown, in red, and flagged invalid unless the
            // driver chip is ChipTM1828.
            bool bIsValid = true;

            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                        || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958))
            {
                //添加多一个不作为余辉控制标志的点
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref bIsValid);
            }
            else
            {
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref bIsValid);
            }
            // The result is reported against the row-change control.
            SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation, bIsValid);
        }

        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
                return;

            //该扫描类型参数固定,不可修改该值
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType39mm)
            {
                return;
            }
            bool bIsValid = true;
            // The control end point must lie from 1 to one below the blank time; a blank time of
            // 10 allows 1..9, which matches the designer's initial (1~9).
            SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bIsValid);
            SetParametesValid(SBCapNameType.ControlEndPoint, numUD_ctrlEndPoint, bIsValid);

        }

        #region  从UI到软件的参数转换
        private void SaveShiftClock()
        {
            // Skipped while controls are being filled, and also when nothing is selected.
            if (!_bInitControl)
            {
                try
                {
                    if (cb_ShiftClock.SelectedIndex == -1)
                        return;

                    if (_scanBdProperty != null)
                    {
                        //解决输入浮点值时,Uervalue错误的问题
                        float UiValue = float.Parse(cb_ShiftClock.Text);

                        // UIValue was stored by parsing this very one-decimal text, so exact float
                        // equality finds the entry. If no entry matches, DclkUnitCycle keeps its
                        // previous value.
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == UiValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        //发送频率修改时,要通知相位控件修改
                        int clkPhase = cb_Phase.SelectedIndex;
                        // The phase list depends on the cycle, so it is rebuilt. The old phase is
                        // kept when it still fits, otherwise the last phase is chosen; for
                        // example, phase 12 with a new cycle of 10 becomes 9.
                        InitPhaseControl();

                        if (clkPhase < _scanBdProperty.DclkUnitCycle)
                        {
                            cb_Phase.SelectedIndex = clkPhase;
                        }
                        else
                        {
                            cb_Phase.SelectedIndex = cb_Phase.Items.Count - 1;
                        }

                        // Stored as the list index, which equals the phase value because
                        // InitPhaseControl lists phases from 0 upwards.
                        _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse or lookup failure marks the clock invalid and shows the exception
                    // message. Whatever had already been written to the model stays.
                    SetParametesValid(SBCapNameType.ShiftClock, cb_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
                }
            }
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float value;
                    if (float.TryParse(cb_Occupy.Text, out value))
                    {
                        // Unlike the model loading path, a saved duty outside 25..75 is replaced
                        // by 75 and flagged invalid. Unparsable text is flagged invalid and saves
                        // nothing.
                        if ((value > 75) || (value < 25))
                        {
                            value = 75;
                            SetParametesValid(SBCapNameType.ClockOccupy, cb_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.ClockOccupy, cb_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.ClockOccupy, cb_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        //准备更新XK
                        _scanBdProperty.DclkHighRatio = (byte)value;

                        // DclkHigh is the duty share of the cycle, rounded to the nearest value
                        // and capped at DclkUnitCycle - 1. For example, 50% of 10 gives 5; 75% of
                        // 2 gives 1.5, which rounds to 2 and is then capped at 1. The ratio itself
                        // is truncated by the byte cast above, so 50.7 is stored as 50.
                        byte high = Convert.ToByte(value * _scanBdProperty.DclkUnitCycle / 100.0f);
                        high = (byte)Math.Min(high, (_scanBdProperty.DclkUnitCycle - 1));
                        _scanBdProperty.DclkHigh = high;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SavePMN()
        {
            // Finds the row whose R, as text, equals the selected item's text, searching the table
            // that InitRControl recorded in _currentRStatus.
            if (!_bInitControl && cb_RPMN.SelectedItem != null)
            {
                PMNRStruct prmPMNRStuct;

                switch (_currentRStatus)
                {
                    case 8:
                        prmPMNRStuct = PMNRStruct8Data.Where(x => x.R.ToString() == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                        break;
                    case 16:
                        prmPMNRStuct = PMNRStruct16Data.Where(x => x.R.ToString() == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                        break;
                    case 24:
                        prmPMNRStuct = PMNRStruct24Data.Where(x => x.R.ToString() == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                        break;
                    default:
                        // Only reached while _currentRStatus is still -1.
                        prmPMNRStuct = PMNRStruct16Data.Where(x => x.R.ToString() == cb_RPMN.SelectedItem.ToString()).FirstOrDefault();
                        break;
                }

                // The chosen P, M and N are written both to the chip property and to the scan
                // board's own fields. If no row is found, nothing changes.
                if (prmPMNRStuct != null)
                {
                    (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqP = _scanBdProperty.GclkFreqP = prmPMNRStuct.P;
                    (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqM = _scanBdProperty.GclkFreqM = prmPMNRStuct.M;
                    (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).GclkFreqN = _scanBdProperty.GclkFreqN = prmPMNRStuct.N;
                }
            }
        }

        private void SavePartNumPerRef()
        {
            if (ScanBdProperty == null)
                return;

            // With no selection, the default of 1 is saved to both SubFields and the chip
            // property's SubField.
            int subField = 1;

            if (cb_partNumPerRef.SelectedIndex != -1)
            {
                subField = (int)cb_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = subField;

            //复制儿份，主要用于UpdataCapacity（）
            (_scanBdProperty.ChipPropey as ChipHX8864RGBVExtendProperty).SubField = (byte)subField;
        }

        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
                return;

            // Stored first, so that every range check below already uses the new blank time.
            _scanBdProperty.BlankUnitNumPerScan = NumericUpDown_lineBlankValue;

            //信号线延时模式需要重新校验 换行时刻微调及余辉控制结束时间
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Deocde_5266)
            {
                // The blank, control end and row change ranges are recomputed in that order, and
                // each step reads the value the previous step wrote back to the model.
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            //该译码方式直接返回
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeMCP910X)
            {
                // For DecodeMCP910X the blank time is stored, but every range is left as it is.
                return;
            }
            else
            {
                bool bIsValid = false;
                lb_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bIsValid);
                SetParametesValid(SBCapNameType.ControlEndPoint, numUD_ctrlEndPoint, bIsValid);

                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958))
                {
                    // For these two decodes the fine-tune ranges are in GCLKDuty steps. The
                    // control end fine-tune runs to (blank - control end) x GCLKDuty; the row
                    // change fine-tune runs to (control end - row change) x GCLKDuty +
                    // TinyAfterglowMoment. For example, blank 10, control end 7, row change 5,
                    // GCLKDuty 4 and afterglow 2 give 0..12 and 0..10.
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                    bool bIsValid1 = false;
                    SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref bIsValid1);
                    SetParametesValid(SBCapNameType.ControlEndPoint, numUD_ctrlEndPoint1, bIsValid1);

                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bIsValid1);
                    SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation1, bIsValid1);
                }
                else
                {
                    SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bIsValid);
                    SetParametesValid(SBCapNameType.ControlEndPoint, numUD_ctrlEndPoint, bIsValid);
                }
            }
        }

        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
                return;

            // A negative spinner value is reset to 0 in both the spinner and the model before any
            // range work.
            _scanBdProperty.RowChangePoint = (int)numUD_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            //信号线延时模式 余辉控制结束时刻自动关联换行时刻微调
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Deocde_5266)
            {
                // In this mode the control end point's lower limit is RowChangePoint plus
                // minLowVoltageMoment, so that range is recomputed and the stored value may move;
                // for example, 3 + 18 gives a minimum of 21.
                SetCtrEndPointRange();
            }
            //该译码方式直接返回
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeMCP910X)
            {
                return;
            }
            else
            {
                bool bIsValid = false;
                // The general range 0..CtrlEndPoint - 1 is applied first. For Decode_8010 and
                // Decode_5958 it is then applied again with CtrlEndPoint - 2, so the tighter range
                // is the one that remains.
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref bIsValid);
                SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation, bIsValid);

                bool bIsValid1 = false;
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958))
                {
                    SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref bIsValid);
                    SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation, bIsValid);

                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bIsValid1);
                    SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation1, bIsValid1);
                }
            }
        }

        private void SaveCtrlEndPoint()
        {
            //若是点陈IC，则存储时还是需要存储当前最顶端的点阵数，不然会出现换行时刻、余辉控制结束时间关联值不正确的情况
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipTM1828)
            {
                return;
            }
            // Stored before any range work, so every bound below uses the new value.
            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;

            //该译码方式直接返回
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeMCP910X)
            {
                return;
            }
            bool bIsValid = false;

            // This is the default row change label. Decode_8010 and Decode_5958 overwrite it with
            // the two-below variant, and the signal-delay decode overwrites it through
            // SetLineMomentRange.
            lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";

            //信号线延时模式需要重新校验 换行时刻微调及余辉控制结束时间
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Deocde_5266)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958))
                {
                    //添加多一个不作为余辉控制标志的点
                    lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";

                    //校验换行时刻
                    SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref bIsValid);
                    SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation, bIsValid);

                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                    bool bIsValid2 = false;
                    SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref bIsValid2);
                    SetParametesValid(SBCapNameType.ControlEndPoint, numUD_ctrlEndPoint1, bIsValid2);

                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bIsValid2);
                    SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation1, bIsValid2);
                }

                // The control end point is checked against 1..blank - 1 for every decode handled
                // in this branch. The row change range then follows it, except for Decode_8010 and
                // Decode_5958, whose tighter range was already set above.
                SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bIsValid);
                SetParametesValid(SBCapNameType.ControlEndPoint, numUD_ctrlEndPoint, bIsValid);

                //同理,当设置余辉控制时刻时,同时更改换行时刻控件的范围
                if ((_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.Decode_8010)
                    && (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.Decode_5958))
                {
                    SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref bIsValid);
                    SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation, bIsValid);
                }
            }
        }
        #endregion

        #region  参数约束范围

        /// <summary>
        /// The blank time's lower limit is 5, or, for serial decodes other than Decode_8010 and
        /// Decode_5958, the default blank time that CustomTransform gives for the scan type and
        /// repeat count. The upper limit is always 300, and the check always targets
        /// numUD_lineBlank.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            int minValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType)
                && (scanBdProp.StandardLedModuleProp.DecType != DecodeType.Decode_8010)
                && (scanBdProp.StandardLedModuleProp.DecType != DecodeType.Decode_5958))
            {
                minValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            SetValidateControl(numUD_lineBlank, minValue, 300, blankTime, ref isValid);
        }

        /// <summary>
        /// Sets only the spinner's range; callers read the possibly clamped Value back themselves.
        /// An inverted range collapses to a single value: min 20 with max 15 gives 15..15, and min
        /// 5 with max -3 gives 5..5.
        /// </summary>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                #region  修正数据
                NumericUpDown obj = (NumericUpDown)ctrl;

                if (minValue > maxValue)
                {
                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        maxValue = minValue;
                    }
                }

                // Maximum is set before Minimum. NumericUpDown clamps its Value into the new
                // range, which can raise ValueChanged and so run the matching save handler.
                obj.Maximum = maxValue;
                obj.Minimum = minValue;
                obj.ForeColor = Color.Black;

                #endregion
            }
        }

        /// <summary>
        /// Shows realValue in the spinner, widening the range instead of clamping when the value
        /// falls outside it. A value above maxValue becomes the new Maximum, a value below minValue
        /// becomes the new Minimum, and the other bound keeps its previous setting. Such a value is
        /// painted red and isValidate is set to false, except for the ChipTM1828 driver chip. For
        /// example, range 1..9 with value 12 gives Maximum 12, red, invalid.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isChange = false;

                #region  修正数据
                NumericUpDown obj = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    obj.Maximum = realValue;

                    //5958允许存在超出临界点的值
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ChipTM1828)
                        isChange = true;
                }
                else if (realValue < minValue)
                {
                    obj.Minimum = realValue;
                    //5958允许存在超出临界点的值
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ChipTM1828)
                        isChange = true;
                }
                else
                {
                    obj.Maximum = maxValue;
                    obj.Minimum = minValue;
                }

                if (isChange)
                {
                    obj.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    obj.ForeColor = Color.Black;
                }

                #endregion

                // Setting Value raises ValueChanged when the value actually differs, which reaches
                // the save handlers that do not check _bInitControl.
                obj.Value = realValue;
                obj.Text = obj.Value.ToString();
            }
        }

        /// <summary>
        /// Clamps to the spinner's current range before assigning, because NumericUpDown throws
        /// when Value is set outside Minimum..Maximum. An equal value does nothing, so no
        /// ValueChanged is raised.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)numUD_lineOccation.Value;
            }
            set
            {
                if (value != numUD_lineOccation.Value)
                {
                    if (value > numUD_lineOccation.Maximum)
                    {
                        numUD_lineOccation.Value = numUD_lineOccation.Maximum;
                    }
                    else if (value < numUD_lineOccation.Minimum)
                    {
                        numUD_lineOccation.Value = numUD_lineOccation.Minimum;
                    }
                    else
                    {
                        numUD_lineOccation.Value = value;
                    }
                    numUD_lineOccation.Text = numUD_lineOccation.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Same clamping as above, but Text is not refreshed afterwards.
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)numUD_lineBlank.Value;
            }
            set
            {
                if (value != numUD_lineBlank.Value)
                {
                    if (value > numUD_lineBlank.Maximum)
                    {
                        numUD_lineBlank.Value = numUD_lineBlank.Maximum;
                    }
                    else if (value < numUD_lineBlank.Minimum)
                    {
                        numUD_lineBlank.Value = numUD_lineBlank.Minimum;
                    }
                    else
                    {
                        numUD_lineBlank.Value = value;
                    }
                }
            }
        }

        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)numUD_ctrlEndPoint.Value;
            }
            set
            {
                if (value != numUD_ctrlEndPoint.Value)
                {
                    if (value > numUD_ctrlEndPoint.Maximum)
                    {
                        numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Maximum;
                    }
                    else if (value < numUD_ctrlEndPoint.Minimum)
                    {
                        numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Minimum;
                    }
                    else
                    {
                        numUD_ctrlEndPoint.Value = value;
                    }
                    numUD_ctrlEndPoint.Text = numUD_ctrlEndPoint.Value.ToString();
                }
            }
        }

        //9739译码 设备属性
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (byte)numUD_LineBlankVoltage.Value;
            }
            set
            {
                if (value != numUD_LineBlankVoltage.Value)
                {
                    if (value > numUD_LineBlankVoltage.Maximum)
                    {
                        numUD_LineBlankVoltage.Value = numUD_LineBlankVoltage.Maximum;
                    }
                    else if (value < numUD_LineBlankVoltage.Minimum)
                    {
                        numUD_LineBlankVoltage.Value = numUD_LineBlankVoltage.Minimum;
                    }
                    else
                    {
                        numUD_LineBlankVoltage.Value = value;
                    }
                    numUD_LineBlankVoltage.Text = numUD_LineBlankVoltage.Value.ToString();
                }
            }
        }

        /// <summary>
        /// The designer range for this spinner is 0..31, so any stored StartScan1 above 31 is shown
        /// as 31.
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (byte)numUD_StartScan1.Value;
            }
            set
            {
                if (value != numUD_StartScan1.Value)
                {
                    if (value > numUD_StartScan1.Maximum)
                    {
                        numUD_StartScan1.Value = numUD_StartScan1.Maximum;
                    }
                    else if (value < numUD_StartScan1.Minimum)
                    {
                        numUD_StartScan1.Value = numUD_StartScan1.Minimum;
                    }
                    else
                    {
                        numUD_StartScan1.Value = value;
                    }
                    numUD_StartScan1.Text = numUD_StartScan1.Value.ToString();
                }
            }
        }

        public byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (byte)numUD_StartScan2.Value;
            }
            set
            {
                if (value != numUD_StartScan2.Value)
                {
                    if (value > numUD_StartScan2.Maximum)
                    {
                        numUD_StartScan2.Value = numUD_StartScan2.Maximum;
                    }
                    else if (value < numUD_StartScan2.Minimum)
                    {
                        numUD_StartScan2.Value = numUD_StartScan2.Minimum;
                    }
                    else
                    {
                        numUD_StartScan2.Value = value;
                    }
                    numUD_StartScan2.Text = numUD_StartScan2.Value.ToString();
                }
            }
        }

        //5958译码 设备属性

        public UInt16 NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (UInt16)numUD_ctrlEndPoint1.Value;
            }
            set
            {
                if (value != numUD_ctrlEndPoint1.Value)
                {
                    if (value > numUD_ctrlEndPoint1.Maximum)
                    {
                        numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Maximum;
                    }
                    else if (value < numUD_ctrlEndPoint1.Minimum)
                    {
                        numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Minimum;
                    }
                    else
                    {
                        numUD_ctrlEndPoint1.Value = value;
                    }
                }
            }
        }

        public UInt16 NumericUpDown_lineOccation1Value
        {
            get
            {
                return (UInt16)numUD_lineOccation1.Value;
            }
            set
            {
                if (value != numUD_lineOccation1.Value)
                {
                    if (value > numUD_lineOccation1.Maximum)
                    {
                        numUD_lineOccation1.Value = numUD_lineOccation1.Maximum;
                    }
                    else if (value < numUD_lineOccation1.Minimum)
                    {
                        numUD_lineOccation1.Value = numUD_lineOccation1.Minimum;
                    }
                    else
                    {
                        numUD_lineOccation1.Value = value;
                    }
                }
            }
        }

        //2012译码 设备属性
        public UInt16 NumericUpDown_EliminateModeValue
        {
            get
            {
                return (UInt16)numUD_EliminateMode.Value;
            }
            set
            {
                if (value != numUD_EliminateMode.Value)
                {
                    if (value > numUD_EliminateMode.Maximum)
                    {
                        numUD_EliminateMode.Value = numUD_EliminateMode.Maximum;
                    }
                    else if (value < numUD_EliminateMode.Minimum)
                    {
                        numUD_EliminateMode.Value = numUD_EliminateMode.Minimum;
                    }
                    else
                    {
                        numUD_EliminateMode.Value = value;
                    }
                    numUD_EliminateMode.Text = numUD_EliminateMode.Value.ToString();
                }
            }
        }

        /// <summary>
        /// The designer range is 0..3, so larger stored values are shown as 3.
        /// </summary>
        public UInt16 NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (UInt16)numUD_EliminatePotential.Value;
            }
            set
            {
                if (value != numUD_EliminatePotential.Value)
                {
                    if (value > numUD_EliminatePotential.Maximum)
                    {
                        numUD_EliminatePotential.Value = numUD_EliminatePotential.Maximum;
                    }
                    else if (value < numUD_EliminatePotential.Minimum)
                    {
                        numUD_EliminatePotential.Value = numUD_EliminatePotential.Minimum;
                    }
                    else
                    {
                        numUD_EliminatePotential.Value = value;
                    }
                    numUD_EliminatePotential.Text = numUD_EliminatePotential.Value.ToString();
                }
            }
        }

        //2019译码 设备属性
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get
            {
                return checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
            set
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }

        /// <summary>
        /// The designer range is 0..7, so larger stored levels are shown as 7.
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)numUD_ShadowEliminationPotentialLevel.Value;
            }
            set
            {
                if (value != numUD_ShadowEliminationPotentialLevel.Value)
                {
                    if (value > numUD_ShadowEliminationPotentialLevel.Maximum)
                    {
                        numUD_ShadowEliminationPotentialLevel.Value = numUD_ShadowEliminationPotentialLevel.Maximum;
                    }
                    else if (value < numUD_ShadowEliminationPotentialLevel.Minimum)
                    {
                        numUD_ShadowEliminationPotentialLevel.Value = numUD_ShadowEliminationPotentialLevel.Minimum;
                    }
                    else
                    {
                        numUD_ShadowEliminationPotentialLevel.Value = value;
                    }
                    numUD_ShadowEliminationPotentialLevel.Text = numUD_ShadowEliminationPotentialLevel.Value.ToString();
                }
            }
        }

        //信号横延时（C-Lock扫描模式） 设备属性 LineScanTime
        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)numUD_TDelayNum.Value;
            }
            set
            {
                if (value != numUD_TDelayNum.Value)
                {
                    if (value > numUD_TDelayNum.Maximum)
                    {
                        numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
                    }
                    else if (value < numUD_TDelayNum.Minimum)
                    {
                        numUD_TDelayNum.Value = numUD_TDelayNum.Minimum;
                    }
                    else
                    {
                        numUD_TDelayNum.Value = value;
                    }
                    numUD_TDelayNum.Text = numUD_TDelayNum.Value.ToString();
                }
            }
        }
        #endregion

        #endregion

        #region  注意:为了方便替换中英文版ReadMe,这四个扫描模式先标记为未定义字符"SM"
        //SM5266
        private void Update5266SDelayDecodeUIShow()
        {
            // Returns early without a model. Otherwise it shows the delay controls only for the
            // signal-delay decode and hides them for every other type.
            if (_scanBdProperty == null)
                return;

            //扫描模式5266信号线延时模式
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Deocde_5266)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;

                //C-Luck扫描模式中，“信号线延时”参数
                label_TDelay.Visible = true;
                numUD_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;

                // The maximum delay is blank units x DclkUnitCycle - 63, minus 16 x (8 - ScanType
                // mod 8) when that mod is not 0, then limited to 1..64. For example, blank 10 with
                // cycle 10 gives 37 when the mod is 0; when the mod is 4 it gives 37 - 64 = -27,
                // which is raised to 1.
                int TDelayMax = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - ((int)(_scanBdProperty.StandardLedModuleProp.ScanType) % 8));
                if (((int)(_scanBdProperty.StandardLedModuleProp.ScanType) % 8) == 0)
                {
                    TDelayMax = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }
                if (TDelayMax < 1) TDelayMax = 1;
                if (TDelayMax > 64) TDelayMax = 64;
                numUD_TDelayNum.Maximum = TDelayMax;
                label_TDelayNum.Text = "(1~" + numUD_TDelayNum.Maximum.ToString() + ")";

                // Loaded through the clamping setter after the new maximum is in place. When the
                // value changes, SaveLineScanTime writes the clamped value back and recomputes the
                // ranges, unless _bInitControl is set.
                NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                //C-Luck扫描模式中，“信号线延时”参数
                label_TDelay.Visible = false;
                numUD_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
            }

        }

        private void InitLineScanTime()
        {
            // Loads LineScanTime into the delay spinner, clamped to its range so the Value setter
            // cannot throw.
            if (_scanBdProperty.LineScanTime > numUD_TDelayNum.Maximum)
            {
                numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
            }
            else if (_scanBdProperty.LineScanTime < numUD_TDelayNum.Minimum)
            {
                numUD_TDelayNum.Value = (int)numUD_TDelayNum.Minimum;
            }
            else
            {
                numUD_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
        }
        /// <summary>
        /// Nothing is saved for decodes other than the signal-delay one, but capacity is recomputed
        /// on every change.
        /// </summary>
        private void numUD_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
            UpdateCapability();
        }

        private void SaveLineScanTime()
        {
            // The three ranges are recomputed in blank, control end, row change order. Each one
            // depends on LineScanTime through minLowVoltageMoment, and the later ones read the
            // values the earlier ones wrote back.
            if (_scanBdProperty == null || _bInitControl)
                return;

            //C-Luck扫描模式中，“信号线延时”参数
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Deocde_5266)
            {
                _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
        }

        //信号线延时模式: 余辉控制结束时间
        private void SetCtrEndPointRange()
        {
            // The control end point range runs from minLowVoltageMoment + RowChangePoint up to
            // blank units - 1. For example, GCLKRate 8 and LineScanTime 1 give 18; row change 3
            // makes the minimum 21; blank 30 makes the maximum 29.
            int minLowVoltageMoment = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int minValue = minLowVoltageMoment;
            int maxValue = _scanBdProperty.BlankUnitNumPerScan - 1;

            int estimateMinValue = minValue + _scanBdProperty.RowChangePoint;
            bool isValid = false;
            SetControlValueRange(numUD_ctrlEndPoint, estimateMinValue, maxValue, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.ControlEndPoint, numUD_lineBlank, isValid);

            // The spinner may have clamped the value, so the model takes it back from the control.
            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;
            lb_ctrlEndPointMax.Text = "(" + numUD_ctrlEndPoint.Minimum.ToString() + "~" + numUD_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        //信号线延时模式:换行时刻的约束范围
        private void SetLineMomentRange()
        {
            // The row change range runs from 0 to CtrlEndPoint - minLowVoltageMoment, for example
            // 25 - 18 = 7. A negative maximum collapses the range to 0..0.
            int minValue = 0;
            int minLowVoltageMoment = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int maxValue = _scanBdProperty.CtrlEndPoint - minLowVoltageMoment;

            bool isValid = false;
            SetControlValueRange(numUD_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, ref isValid);

            // Read back through the wrapper, so the model matches the clamped spinner.
            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;
            lb_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";
        }

        //信号线延时模式: 行消隐总时间
        private void SetLineBlankValueRange()
        {
            // The blank time range runs from minLowVoltageMoment to 300, for example 18..300 with
            // GCLKRate 8 and LineScanTime 1.
            int maxValue = 300;

            int minLowVoltageMoment = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int minValue = minLowVoltageMoment;

            bool isValid = false;
            SetControlValueRange(numUD_lineBlank, minValue, maxValue, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
            SetParametesValid(SBCapNameType.KeepBright, numUD_lineBlank, isValid);

            _scanBdProperty.BlankUnitNumPerScan = (int)numUD_lineBlank.Value;
            // Uses the same formula as UpdateCapability, applied to the clamped value; for
            // example, 8 x 20 x 8 / 1000 = 1.28.
            lb_blankTimeUnit.Text = "(=" + ((_scanBdProperty.GCLKRate * (int)numUD_lineBlank.Value * 8) / 1000.0f).ToString("f2") + "us)";
        }
        #endregion

        private void Update9739DecodeUIShow()
        {
            // Shown only for DecodeMCP910X. The panel is moved to 5 pixels below the row decoding
            // group, the same spot the other decode panels are moved to.
            if (_scanBdProperty != null && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeMCP910X))
            {
                panel_9739Decode.Visible = true;

                panel_9739Decode.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                // Loaded through clamping setters. The ValueChanged events that follow write the
                // shown values back to the model.
                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;

            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        private void numUD_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            // Not gated by _bInitControl, so values loaded by Update9739DecodeUIShow are written
            // back too. Capacity is not recomputed.
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        private void numUD_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        private void numUD_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        private void Update2018DecodeUIShow()
        {
            if (_scanBdProperty != null)
            {
                // DecodeMBI5124GP_8H shows the shadow elimination panel. With no model, nothing
                // changes at all.
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeMBI5124GP_8H))
                {
                    panel_Decode2019.Visible = true;

                    panel_Decode2019.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);


                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numUD_ShadowEliminationPotentialLevel.Visible = true;


                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    panel_Decode2019.Visible = false;

                    label_ShadowEliminationEnhanced.Visible = false;
                    label_ShadowEliminationPotentialLevel.Visible = false;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    numUD_ShadowEliminationPotentialLevel.Visible = false;
                }
            }
        }

        private void cB_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                // Writes straight to the model without recomputing capacity.
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        private void numUD_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        private void Updata2012DecodeUIShow()
        {
            if (_scanBdProperty == null)
                return;

            // DecodeMBI5124GP_8E shows the elimination mode and potential spinners, each limited
            // to 0..3 by the designer.
            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeMBI5124GP_8E)
                )
            {
                panel_Decode2012.Visible = true;

                panel_Decode2012.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                NumericUpDown_EliminateModeValue = (UInt16)_scanBdProperty.EliminateMode;
                NumericUpDown_EliminatePotentialValue = (UInt16)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        private void numUD_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            // Writes back without recomputing capacity. EliminateMode is also the value that the
            // Decode_7266 elimination combo edits.
            _scanBdProperty.EliminateMode = (int)numUD_EliminateMode.Value;
        }

        private void numUD_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numUD_EliminatePotential.Value;
        }

        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
                return;
            // Decode_5958 and Decode_8010 share this panel. SaveCtrlEndPoint runs right after the
            // control end point is loaded, so the fine-tune ranges and labels are recomputed for
            // the current model.
            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958)
                || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                )
            {
                panel_5958Decode.Visible = true;

                panel_5958Decode.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                NumericUpDown_ctrlEndPointValue = (UInt16)_scanBdProperty.CtrlEndPoint;
                SaveCtrlEndPoint();
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }

        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
                return;

            // TinyAfterglowMoment is stored for every decode type, but ranges and labels are only
            // refreshed for Decode_8010 and Decode_5958.
            _scanBdProperty.TinyAfterglowMoment = (int)numUD_ctrlEndPoint1.Value;

            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958))
            {
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                bool bIsValid = false;
                SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref bIsValid);
                SetParametesValid(SBCapNameType.ControlEndPoint, numUD_ctrlEndPoint1, bIsValid);

                // Moving the afterglow fine-tune changes the row change fine-tune limit, control
                // end x GCLKDuty + TinyAfterglowMoment - row change x GCLKDuty, so that spinner is
                // checked again.
                SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bIsValid);
                SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation1, bIsValid);
            }
        }

        private void numUD_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        private void numUD_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
                return;

            // The fine-tune value is stored, then, for Decode_8010 and Decode_5958, checked again
            // and read back from the spinner after SetValidateControl.
            _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            bool bIsValid = false;
            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_8010)
                || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_5958))
            {
                SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref bIsValid);

                _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
                SetParametesValid(SBCapNameType.LineChangingMoment, numUD_lineOccation1, bIsValid);
            }
        }


        #region IC7266译码
        /// <summary>
        /// 7266消隐模式参数
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();


        /// <summary>
        /// 7266译码消隐模式显示 
        /// </summary>
        private void InitD7266EliminationMode()
        {
            // For Decode_7266 the list shows 1 to 4, mapped to stored modes 1, 4, 5 and 6: entry 1
            // keeps its own number and the others add 2. The static map is shared by every
            // instance, and both it and the combo are cleared for every other decode type as well.
            if (ScanBdProperty != null)
            {
                cb_EliminationMode.Items.Clear();

                stc_EliminationModeMap.Clear();

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode_7266)
                {
                    label_EliminationMode.Visible = true;
                    cb_EliminationMode.Visible = true;


                    for (int i = 1; i <= 4; i++)
                    {
                        byte nValue = (byte)(i + 2);
                        string strValue = i.ToString();

                        if (i == 1)
                        {
                            nValue = (byte)i;
                        }

                        // Skips an entry whose stored value is already mapped; with the values 1,
                        // 4, 5 and 6, none repeat.
                        bool isExist = false;
                        foreach (var info in stc_EliminationModeMap)
                        {
                            if (info.Value == nValue)
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)
                        {
                            //注意:Items的值必须全为数字;否则字体缩放无效
                            cb_EliminationMode.Items.Add(strValue);

                            EliminationModeMapTable info = new EliminationModeMapTable();
                            info.Value = nValue;
                            info.UIValue = strValue;

                            stc_EliminationModeMap.Add(info);
                        }
                    }

                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    cb_EliminationMode.Visible = false;
                }
            }
        }

        private void UpdateD7266EliminationMode()
        {
            // Selects the entry whose stored value equals EliminateMode. When none matches, for
            // example mode 2, the first entry is selected, but with the flag set the model is not
            // changed to 1.
            _bInitControl = true;
            //初始化异步接收参数
            if (ScanBdProperty != null)
            {
                bool bFindValis = false;

                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        cb_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        bFindValis = true;
                        break;
                    }
                }

                //如果找不到,使用原先的值
                if (!bFindValis)
                {
                    cb_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }

        private void cb_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the selected text back to its stored mode, so 3 becomes 5. Exceptions are only
            // written to debug output.
            if (!_bInitControl)
            {
                try
                {
                    if (cb_EliminationMode.SelectedIndex == -1)
                        return;

                    if (_scanBdProperty != null)
                    {
                        string UiValue = cb_EliminationMode.Text;

                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            if (stc_EliminationModeMap[i].UIValue == UiValue)
                            {
                                ScanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;

                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// The NumericUpDown ranges set in InitializeComponent are only starting ranges;
        /// SetValidateControl and SetControlValueRange replace them later.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip cb_partNumPerRef;
        private System.Windows.Forms.TextBox TB_RefreshRate1;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label lb_lineCPCount;
        private System.Windows.Forms.NumericUpDown numUD_ctrlEndPoint;
        private System.Windows.Forms.Label lb_ctrlEndPointMax;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.NumericUpDown numUD_lineOccation;
        private System.Windows.Forms.Label label_lineCP50;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label lb_blankTimeUnit;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip cb_Occupy;
        private Nova.Control.ComboBoxWithTooltip cb_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip cb_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_LineBlanking50;
        private System.Windows.Forms.GroupBox groupBox_RowDecoding;
        private System.Windows.Forms.NumericUpDown numUD_lineBlank;
        private System.Windows.Forms.TextBox TB_GrayScale;
        private System.Windows.Forms.TextBox TB_gclkFreq;
        private Nova.Control.ComboBoxWithTooltip cb_RPMN;
        private System.Windows.Forms.Label label_ICLKDIVNum;
        private System.Windows.Forms.Panel panel_Decode2019;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.NumericUpDown numUD_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.Panel panel_5958Decode;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.NumericUpDown numUD_ctrlEndPoint1;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numUD_lineOccation1;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numUD_LineBlankVoltage;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.NumericUpDown numUD_StartScan2;
        private System.Windows.Forms.Label label_SatrtScan2;
        private System.Windows.Forms.NumericUpDown numUD_StartScan1;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Panel panel_Decode2012;
        private System.Windows.Forms.NumericUpDown numUD_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.NumericUpDown numUD_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private Nova.Control.ComboBoxWithTooltip cb_EliminationMode;
        private System.Windows.Forms.Label label_EliminationMode;
        private System.Windows.Forms.Label label_TDelayNum;
        private System.Windows.Forms.Label label_TDelay;
        private System.Windows.Forms.NumericUpDown numUD_TDelayNum;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltip, before the base
        /// class disposes the controls.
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
        /// Creates and places every control and wires the event handlers above. cb_Occupy is the
        /// only editable combo, preset with 25, 50 and 75. The delay spinner starts at 1 with it
        /// and its labels hidden, and all four decode panels start hidden until an
        /// Update*DecodeUIShow method shows one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.TB_GrayScale = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.cb_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.TB_RefreshRate1 = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.lb_lineCPCount = new System.Windows.Forms.Label();
            this.numUD_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.lb_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.numUD_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.cb_RPMN = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.TB_gclkFreq = new System.Windows.Forms.TextBox();
            this.lb_blankTimeUnit = new System.Windows.Forms.Label();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.cb_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.cb_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.cb_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.numUD_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.panel_Decode2019 = new System.Windows.Forms.Panel();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numUD_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.panel_5958Decode = new System.Windows.Forms.Panel();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.numUD_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numUD_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numUD_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.numUD_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_SatrtScan2 = new System.Windows.Forms.Label();
            this.numUD_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.panel_Decode2012 = new System.Windows.Forms.Panel();
            this.numUD_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numUD_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.cb_EliminationMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_EliminationMode = new System.Windows.Forms.Label();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_TDelay = new System.Windows.Forms.Label();
            this.numUD_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).BeginInit();
            this.panel_Decode2019.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).BeginInit();
            this.panel_5958Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).BeginInit();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).BeginInit();
            this.panel_Decode2012.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.TB_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.TB_RefreshRate1);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(5, 108);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(301, 120);
            this.groupBox_PerformanceParameter.TabIndex = 66;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // TB_GrayScale
            // 
            this.TB_GrayScale.Enabled = false;
            this.TB_GrayScale.Location = new System.Drawing.Point(137, 73);
            this.TB_GrayScale.Name = "TB_GrayScale";
            this.TB_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.TB_GrayScale.TabIndex = 155;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 44);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_partNumPerRef
            // 
            this.cb_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_partNumPerRef.FormattingEnabled = true;
            this.cb_partNumPerRef.Location = new System.Drawing.Point(137, 44);
            this.cb_partNumPerRef.Name = "cb_partNumPerRef";
            this.cb_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.cb_partNumPerRef.TabIndex = 153;
            this.cb_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.cb_partNumPerRef_SelectedIndexChanged);
            // 
            // TB_RefreshRate1
            // 
            this.TB_RefreshRate1.Enabled = false;
            this.TB_RefreshRate1.Location = new System.Drawing.Point(137, 17);
            this.TB_RefreshRate1.Name = "TB_RefreshRate1";
            this.TB_RefreshRate1.Size = new System.Drawing.Size(82, 21);
            this.TB_RefreshRate1.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(228, 17);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 70);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(138, 100);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 96);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_lineCPCount
            // 
            this.lb_lineCPCount.AutoEllipsis = true;
            this.lb_lineCPCount.Location = new System.Drawing.Point(237, 45);
            this.lb_lineCPCount.Name = "lb_lineCPCount";
            this.lb_lineCPCount.Size = new System.Drawing.Size(50, 20);
            this.lb_lineCPCount.TabIndex = 145;
            this.lb_lineCPCount.Text = "(0~9)";
            this.lb_lineCPCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_ctrlEndPoint
            // 
            this.numUD_ctrlEndPoint.Location = new System.Drawing.Point(151, 71);
            this.numUD_ctrlEndPoint.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numUD_ctrlEndPoint.Name = "numUD_ctrlEndPoint";
            this.numUD_ctrlEndPoint.Size = new System.Drawing.Size(82, 21);
            this.numUD_ctrlEndPoint.TabIndex = 147;
            this.numUD_ctrlEndPoint.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint_ValueChanged);
            // 
            // lb_ctrlEndPointMax
            // 
            this.lb_ctrlEndPointMax.AutoEllipsis = true;
            this.lb_ctrlEndPointMax.Location = new System.Drawing.Point(237, 72);
            this.lb_ctrlEndPointMax.Name = "lb_ctrlEndPointMax";
            this.lb_ctrlEndPointMax.Size = new System.Drawing.Size(50, 20);
            this.lb_ctrlEndPointMax.TabIndex = 149;
            this.lb_ctrlEndPointMax.Text = "(1~9)";
            this.lb_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(8, 71);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 148;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation
            // 
            this.numUD_lineOccation.Location = new System.Drawing.Point(151, 45);
            this.numUD_lineOccation.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numUD_lineOccation.Name = "numUD_lineOccation";
            this.numUD_lineOccation.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineOccation.TabIndex = 143;
            this.numUD_lineOccation.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numUD_lineOccation.ValueChanged += new System.EventHandler(this.numUD_lineOccation_ValueChanged);
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(7, 44);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP50.TabIndex = 144;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 19);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(9, 18);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.cb_RPMN);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.TB_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(326, 5);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(312, 76);
            this.groupBox_GrayClock.TabIndex = 64;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // cb_RPMN
            // 
            this.cb_RPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RPMN.FormattingEnabled = true;
            this.cb_RPMN.Location = new System.Drawing.Point(151, 45);
            this.cb_RPMN.Name = "cb_RPMN";
            this.cb_RPMN.Size = new System.Drawing.Size(82, 20);
            this.cb_RPMN.TabIndex = 151;
            this.cb_RPMN.SelectedIndexChanged += new System.EventHandler(this.cb_RPMN_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(9, 44);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(84, 20);
            this.label_ICLKDIVNum.TabIndex = 150;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_gclkFreq
            // 
            this.TB_gclkFreq.Enabled = false;
            this.TB_gclkFreq.Location = new System.Drawing.Point(151, 15);
            this.TB_gclkFreq.Name = "TB_gclkFreq";
            this.TB_gclkFreq.Size = new System.Drawing.Size(82, 21);
            this.TB_gclkFreq.TabIndex = 149;
            // 
            // lb_blankTimeUnit
            // 
            this.lb_blankTimeUnit.AutoEllipsis = true;
            this.lb_blankTimeUnit.Location = new System.Drawing.Point(242, 22);
            this.lb_blankTimeUnit.Name = "lb_blankTimeUnit";
            this.lb_blankTimeUnit.Size = new System.Drawing.Size(47, 18);
            this.lb_blankTimeUnit.TabIndex = 142;
            this.lb_blankTimeUnit.Text = "ms";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(231, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_Occupy
            // 
            this.cb_Occupy.FormattingEnabled = true;
            this.cb_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.cb_Occupy.Location = new System.Drawing.Point(141, 71);
            this.cb_Occupy.Name = "cb_Occupy";
            this.cb_Occupy.Size = new System.Drawing.Size(83, 20);
            this.cb_Occupy.TabIndex = 97;
            this.cb_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.cb_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.cb_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // cb_Phase
            // 
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Location = new System.Drawing.Point(141, 44);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(82, 20);
            this.cb_Phase.TabIndex = 96;
            this.cb_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(233, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // cb_ShiftClock
            // 
            this.cb_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ShiftClock.FormattingEnabled = true;
            this.cb_ShiftClock.Location = new System.Drawing.Point(141, 18);
            this.cb_ShiftClock.Name = "cb_ShiftClock";
            this.cb_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.cb_ShiftClock.TabIndex = 94;
            this.cb_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.cb_Occupy);
            this.groupBox_DataClock.Controls.Add(this.cb_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.cb_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(5, 5);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(301, 100);
            this.groupBox_DataClock.TabIndex = 63;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(7, 19);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking50.TabIndex = 141;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.numUD_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.lb_ctrlEndPointMax);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineOccation);
            this.groupBox_RowDecoding.Controls.Add(this.lb_lineCPCount);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP50);
            this.groupBox_RowDecoding.Controls.Add(this.lb_blankTimeUnit);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineBlank);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineBlanking50);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(326, 85);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(312, 101);
            this.groupBox_RowDecoding.TabIndex = 65;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // numUD_lineBlank
            // 
            this.numUD_lineBlank.Location = new System.Drawing.Point(151, 19);
            this.numUD_lineBlank.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numUD_lineBlank.Name = "numUD_lineBlank";
            this.numUD_lineBlank.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineBlank.TabIndex = 140;
            this.numUD_lineBlank.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numUD_lineBlank.ValueChanged += new System.EventHandler(this.numUD_lineBlank_ValueChanged);
            // 
            // panel_Decode2019
            // 
            this.panel_Decode2019.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.panel_Decode2019.Controls.Add(this.numUD_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.panel_Decode2019.Location = new System.Drawing.Point(6, 332);
            this.panel_Decode2019.Name = "panel_Decode2019";
            this.panel_Decode2019.Size = new System.Drawing.Size(312, 54);
            this.panel_Decode2019.TabIndex = 338;
            this.panel_Decode2019.Visible = false;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(154, 7);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 240;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.cB_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numUD_ShadowEliminationPotentialLevel
            // 
            this.numUD_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(153, 28);
            this.numUD_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_ShadowEliminationPotentialLevel.Name = "numUD_ShadowEliminationPotentialLevel";
            this.numUD_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(82, 21);
            this.numUD_ShadowEliminationPotentialLevel.TabIndex = 239;
            this.numUD_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numUD_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(7, 28);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 237;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(9, 5);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 238;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_5958Decode
            // 
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPointMax1);
            this.panel_5958Decode.Controls.Add(this.numUD_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_lineCP51);
            this.panel_5958Decode.Controls.Add(this.numUD_lineOccation1);
            this.panel_5958Decode.Controls.Add(this.label_lineCPCount501);
            this.panel_5958Decode.Location = new System.Drawing.Point(321, 219);
            this.panel_5958Decode.Name = "panel_5958Decode";
            this.panel_5958Decode.Size = new System.Drawing.Size(312, 59);
            this.panel_5958Decode.TabIndex = 335;
            this.panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(8, 7);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 246;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(236, 4);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(48, 20);
            this.label_ctrlEndPointMax1.TabIndex = 247;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_ctrlEndPoint1
            // 
            this.numUD_ctrlEndPoint1.Location = new System.Drawing.Point(151, 4);
            this.numUD_ctrlEndPoint1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numUD_ctrlEndPoint1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_ctrlEndPoint1.Name = "numUD_ctrlEndPoint1";
            this.numUD_ctrlEndPoint1.Size = new System.Drawing.Size(82, 21);
            this.numUD_ctrlEndPoint1.TabIndex = 245;
            this.numUD_ctrlEndPoint1.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(10, 29);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 249;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation1
            // 
            this.numUD_lineOccation1.Location = new System.Drawing.Point(151, 33);
            this.numUD_lineOccation1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numUD_lineOccation1.Name = "numUD_lineOccation1";
            this.numUD_lineOccation1.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineOccation1.TabIndex = 248;
            this.numUD_lineOccation1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numUD_lineOccation1.ValueChanged += new System.EventHandler(this.numUD_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(238, 33);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(46, 20);
            this.label_lineCPCount501.TabIndex = 250;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numUD_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_SatrtScan2);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(323, 285);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(312, 84);
            this.panel_9739Decode.TabIndex = 336;
            this.panel_9739Decode.Visible = false;
            // 
            // numUD_LineBlankVoltage
            // 
            this.numUD_LineBlankVoltage.Location = new System.Drawing.Point(151, 53);
            this.numUD_LineBlankVoltage.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_LineBlankVoltage.Name = "numUD_LineBlankVoltage";
            this.numUD_LineBlankVoltage.Size = new System.Drawing.Size(84, 21);
            this.numUD_LineBlankVoltage.TabIndex = 211;
            this.numUD_LineBlankVoltage.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numUD_LineBlankVoltage_ValueChanged);
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(9, 53);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(80, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_StartScan2
            // 
            this.numUD_StartScan2.Location = new System.Drawing.Point(151, 27);
            this.numUD_StartScan2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_StartScan2.Name = "numUD_StartScan2";
            this.numUD_StartScan2.Size = new System.Drawing.Size(84, 21);
            this.numUD_StartScan2.TabIndex = 216;
            this.numUD_StartScan2.Value = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_StartScan2.ValueChanged += new System.EventHandler(this.numUD_StartScan2_ValueChanged);
            // 
            // label_SatrtScan2
            // 
            this.label_SatrtScan2.AutoEllipsis = true;
            this.label_SatrtScan2.Location = new System.Drawing.Point(10, 28);
            this.label_SatrtScan2.Name = "label_SatrtScan2";
            this.label_SatrtScan2.Size = new System.Drawing.Size(78, 20);
            this.label_SatrtScan2.TabIndex = 215;
            this.label_SatrtScan2.Text = "起始扫描2:";
            this.label_SatrtScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_StartScan1
            // 
            this.numUD_StartScan1.Location = new System.Drawing.Point(151, 3);
            this.numUD_StartScan1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_StartScan1.Name = "numUD_StartScan1";
            this.numUD_StartScan1.Size = new System.Drawing.Size(84, 21);
            this.numUD_StartScan1.TabIndex = 212;
            this.numUD_StartScan1.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_StartScan1.ValueChanged += new System.EventHandler(this.numUD_StartScan1_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(9, 2);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(76, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Decode2012
            // 
            this.panel_Decode2012.Controls.Add(this.numUD_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.label_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.numUD_EliminateMode);
            this.panel_Decode2012.Controls.Add(this.label_EliminateMode);
            this.panel_Decode2012.Location = new System.Drawing.Point(6, 272);
            this.panel_Decode2012.Name = "panel_Decode2012";
            this.panel_Decode2012.Size = new System.Drawing.Size(312, 56);
            this.panel_Decode2012.TabIndex = 337;
            this.panel_Decode2012.Visible = false;
            // 
            // numUD_EliminatePotential
            // 
            this.numUD_EliminatePotential.Location = new System.Drawing.Point(153, 30);
            this.numUD_EliminatePotential.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_EliminatePotential.Name = "numUD_EliminatePotential";
            this.numUD_EliminatePotential.Size = new System.Drawing.Size(82, 21);
            this.numUD_EliminatePotential.TabIndex = 245;
            this.numUD_EliminatePotential.ValueChanged += new System.EventHandler(this.numUD_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(5, 30);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(69, 20);
            this.label_EliminatePotential.TabIndex = 244;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_EliminateMode
            // 
            this.numUD_EliminateMode.Location = new System.Drawing.Point(153, 3);
            this.numUD_EliminateMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_EliminateMode.Name = "numUD_EliminateMode";
            this.numUD_EliminateMode.Size = new System.Drawing.Size(82, 21);
            this.numUD_EliminateMode.TabIndex = 243;
            this.numUD_EliminateMode.ValueChanged += new System.EventHandler(this.numUD_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(7, 5);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(80, 20);
            this.label_EliminateMode.TabIndex = 242;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_EliminationMode
            // 
            this.cb_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_EliminationMode.FormattingEnabled = true;
            this.cb_EliminationMode.Location = new System.Drawing.Point(142, 231);
            this.cb_EliminationMode.Name = "cb_EliminationMode";
            this.cb_EliminationMode.Size = new System.Drawing.Size(82, 20);
            this.cb_EliminationMode.TabIndex = 339;
            this.cb_EliminationMode.Visible = false;
            this.cb_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.cb_EliminationMode_SelectedIndexChanged);
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(14, 231);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 340;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminationMode.Visible = false;
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(565, 197);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 343;
            this.label_TDelayNum.Text = "(1~9)";
            this.label_TDelayNum.Visible = false;
            // 
            // label_TDelay
            // 
            this.label_TDelay.AutoEllipsis = true;
            this.label_TDelay.Location = new System.Drawing.Point(332, 197);
            this.label_TDelay.Name = "label_TDelay";
            this.label_TDelay.Size = new System.Drawing.Size(83, 12);
            this.label_TDelay.TabIndex = 342;
            this.label_TDelay.Text = "换行时刻微调:";
            this.label_TDelay.Visible = false;
            // 
            // numUD_TDelayNum
            // 
            this.numUD_TDelayNum.Location = new System.Drawing.Point(477, 194);
            this.numUD_TDelayNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_TDelayNum.Name = "numUD_TDelayNum";
            this.numUD_TDelayNum.Size = new System.Drawing.Size(82, 21);
            this.numUD_TDelayNum.TabIndex = 341;
            this.numUD_TDelayNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_TDelayNum.Visible = false;
            this.numUD_TDelayNum.ValueChanged += new System.EventHandler(this.numUD_TDelayNum_ValueChanged);
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(17, 254);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 344;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.Visible = false;
            // 
            // UC_Capability_ChipHX8864
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.checkBox_GclkMutiplier);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_TDelay);
            this.Controls.Add(this.numUD_TDelayNum);
            this.Controls.Add(this.panel_Decode2012);
            this.Controls.Add(this.cb_EliminationMode);
            this.Controls.Add(this.panel_Decode2019);
            this.Controls.Add(this.label_EliminationMode);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.panel_5958Decode);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Name = "UC_Capability_ChipHX8864";
            this.Size = new System.Drawing.Size(672, 391);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).EndInit();
            this.panel_Decode2019.ResumeLayout(false);
            this.panel_Decode2019.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).EndInit();
            this.panel_5958Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).EndInit();
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).EndInit();
            this.panel_Decode2012.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
