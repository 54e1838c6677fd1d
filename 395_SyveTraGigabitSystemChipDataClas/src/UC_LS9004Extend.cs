/*
 * Edits the LS9004 chip parameters of a scan board and sends them to the hardware. Assigning
 * ScanBdProp copies the board's chip property into the private working copy extendProperty. On
 * Load the controls are filled from that copy while _isChangeValue is set, so the change events
 * fired by the filling do not write back. After that, each control handler pushes its value into
 * the working copy through the property's Update/Set methods, and some handlers refresh other
 * controls with recomputed values. The send button queues a thread-pool worker that gathers the
 * current gains and issues broadcast write requests; completion callbacks are marshalled to the UI
 * thread, and the blue gamma table's completion reports success. ApplyData and SaveDataParam copy
 * the working copy back into the board property.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SU = System.Convert;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9004Extend : UC_ChipExtendBase
    {
        #region 变量定义

        /// <summary>
        /// The board property last assigned through ScanBdProp. ApplyData copies into its
        /// ChipPropey, and SendData reads SubFields, SubFieldPart, RefNumPerVs and GammaValue from
        /// it, so it must be set before either runs.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// The working copy that every handler edits. The ScanBdProp setter copies into this same
        /// instance instead of replacing it, and ApplyData copies it back out to the board.
        /// </summary>
        private ChipLS9004ExtendProperty extendProperty = new ChipLS9004ExtendProperty();

        /// <summary>
        /// 是否加载参数
        /// </summary>
        private bool _isChangeValue = false;

        /// <summary>
        /// 本次发送中是否有写入失败
        /// </summary>
        private bool _isSendFailed = false;

        /// <summary>
        /// 该类的LangeTable
        /// </summary>
        private Hashtable _hsTable = null;

        #endregion       

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_LS9004Extend()
        {
            // InitializeComponent must run before Initialization, because AddEventHandlers
            // subscribes to the designer-created controls, which are null until then.
            InitializeComponent();
            Initialization();
        }

        /// <summary>
        /// 添加事件响应
        /// </summary>
        private void AddEventHandlers()
        {
            //选中框值变化
            this.Load += new System.EventHandler((s, e) => { OnLoad(); });
            // Most handlers below return early while _isChangeValue is set, so InitilizeUI can
            // assign control values without feeding them back into extendProperty. The Load
            // handler, the send button and the gamma-panel checkbox have no such guard.
            this.textBox_Frame.TextChanged += new System.EventHandler((s, e) => { WhenFrameTextChanged(); });
            this.numericUpDown_GammaStep.ValueChanged += new System.EventHandler((s, e) => { WhenGammaStepValueChanged(); });
            this.numericUpDown_GammaValue.ValueChanged += new System.EventHandler((s, e) => { WhenGammaValueChanged(); });
            this.textBox_minGama.TextChanged += new System.EventHandler((s, e) => { WhenMinGamaTextChanged(); });
            this.comboBox_highNumber.SelectedIndexChanged += new System.EventHandler((s, e) => { WhenHighNumberModeSelectedIndexChanged(); });
            this.comboBox_StartRefresh.SelectedIndexChanged += new System.EventHandler((s, e) => { WhenStartRefreshSelectedIndexChanged(); });
            // All three jump controls of a colour map to the same colour tag, so a change to any
            // one of them re-reads and stores all three values of that colour.
            this.numericUpDown_redJumpOne.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("red"); });
            this.numericUpDown_redJumpTwo.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("red"); });
            this.numericUpDown_redJumpThree.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("red"); });
            this.numericUpDown_greenJumpOne.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("green"); });
            this.numericUpDown_greenJumpTwo.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("green"); });
            this.numericUpDown_greenJumpThree.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("green"); });
            this.numericUpDown_blueJumpOne.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("blue"); });
            this.numericUpDown_blueJumpTwo.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("blue"); });
            this.numericUpDown_blueJumpThree.ValueChanged += new System.EventHandler((s, e) => { WhenMidCompsentionValueChanged("blue"); });
            this.numericUpDown_sysClkAndPhase.ValueChanged += new System.EventHandler((s, e) => { WhenSysClkAndPhaseValueChanged(); });
            this.crystalButton_SendData.Click += new System.EventHandler((s, e) => { WhenSendDataClick(); });
            this.crystalButton_DefaultGamma.Click += new System.EventHandler((s, e) => { WhenDefaultGammaClick(); });
            this.crystalButton_Conpensate.Click += new System.EventHandler((s, e) => { WhenConpensateClick(); });

            this.numericUpDown_MultiRate.ValueChanged += new System.EventHandler((s, e) => { WhenMultiValueChanged(); });
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler((s, e) => { WhenConpensateValueChanged(); });                        
            this.checkBox_CorrectionEnable.CheckedChanged += new System.EventHandler((s, e) => { WhenCorrectionEnableChanged(); });
            this.checkBox_Is9004New.CheckedChanged += new System.EventHandler((s, e) => { WhenIsNew9004Changed(); });
            this.checkBox_PassThrough.CheckedChanged += new System.EventHandler((s, e) => { WhenPassThroughCheckedChanged(); });
            this.checkBox_GammaParameter.CheckedChanged += new System.EventHandler((s, e) => { WhenGammaParameterCheckedChanged(); });

            this.numericUpDown_maxBrightValue.ValueChanged += new System.EventHandler((s, e) => { WhenMaxBrightValueChanged(); });

            this.numericUpDown_ROScale.ValueChanged += new System.EventHandler((s, e) => { WhenROScaleValueChanged(); });
        }
        #endregion

        #region 属性

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                // value must be non-null, because its ChipPropey is read before any check on value
                // itself.
                if(value.ChipPropey!=null)
                {
                    // Only a ChipLS9004ExtendProperty is copied. With any other chip property,
                    // extendProperty keeps its previous values while _scanBdProp still switches to
                    // the new board.
                    if(value.ChipPropey is ChipLS9004ExtendProperty)
                    {
                        (value.ChipPropey as ChipLS9004ExtendProperty).CopyTo(extendProperty);
                    }
                }
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// 检查扫描板属性是否有效
        /// </summary>
        public bool IsPropValid
        {
            get
            {
                // extendProperty is created with the control, so in practice this turns true once
                // a board property has been assigned.
                return extendProperty != null && _scanBdProp != null;
            }
        }
        #endregion

        #region 内部函数

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void Initialization()
        {
            // The chip type is set before the handlers are attached, so it is in place before any
            // event can fire.
            this.ChipType = ChipType.ChipLS9004;
            AddEventHandlers();
            
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // Only caches LanguageTable into _hsTable, which the message lookups in ShowSendFault,
            // OnWriteCompleteRequest and WhenSendDataClick read. Until Load runs, those lookups
            // receive null.
            this._hsTable = this.LanguageTable;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="extendProp"></param>
        private void InitilizeUI(ChipLS9004ExtendProperty extendProp)
        {
            // The flag stays raised for the whole fill and is lowered at the end, so every
            // ValueChanged, TextChanged and SelectedIndexChanged event raised by these assignments
            // is ignored by the guarded handlers.
            this._isChangeValue = true;
            // Nothing is filled until ScanBdProp has been assigned, even though every value is
            // read from extendProp.
            if (this.ScanBdProp != null)
            {
                this.numericUpDown_redJumpTwo.Text = extendProp.RedJumpTwo.ToString();
                this.numericUpDown_greenJumpTwo.Text = extendProp.GreenJumpTwo.ToString();
                this.numericUpDown_blueJumpTwo.Text = extendProp.BlueJumpTwo.ToString();
                this.numericUpDown_redJumpOne.Text = extendProp.RedJumpOne.ToString();
                this.numericUpDown_greenJumpOne.Text = extendProp.GreenJumpOne.ToString();
                this.numericUpDown_blueJumpOne.Text = extendProp.BlueJumpOne.ToString();
                this.numericUpDown_redJumpThree.Text = extendProp.RedJumpThree.ToString();
                this.numericUpDown_greenJumpThree.Text = extendProp.GreenJumpThree.ToString();
                this.numericUpDown_blueJumpThree.Text = extendProp.BlueJumpThree.ToString();
                // Assigning Value outside the control's range throws. The designer sets no range
                // here, so the NumericUpDown default of 0 to 100 applies, matching the percent
                // label.
                this.numericUpDown_maxBrightValue.Value = SU.ToDecimal(extendProp.MaxBrightness);
                this.textBox_minGama.Text = extendProp.GammaStartValue.ToString();
                this.textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();

                // GammaShift is accepted only within the step control's range of 1 to 256. An
                // out-of-range shift leaves the control at its previous value instead of throwing.
                if (extendProp.GammaShift >= this.numericUpDown_GammaStep.Minimum &&
                        extendProp.GammaShift <= this.numericUpDown_GammaStep.Maximum)
                {
                    this.numericUpDown_GammaStep.Value = extendProp.GammaShift;
                }

                // The gamma control's range is 1.0 to 4.0 with one decimal place. A GammaValue of
                // 2.8 is shown as is, while 5.0 is skipped and the control keeps its value.
                if ((decimal)extendProp.GammaValue >= this.numericUpDown_GammaValue.Minimum &&
                        (decimal)extendProp.GammaValue <= this.numericUpDown_GammaValue.Maximum)
                {
                    this.numericUpDown_GammaValue.Value = ((decimal)extendProp.GammaValue);
                }

                // Runs on every refill, re-attaching the gain callback and pushing the property's
                // current red, green and blue gains into the gain control.
                InitCurrentGain();

                this.textBox_Frame.Text = extendProp.FriedFreuquance.ToString();
                // Assigned directly, so a SystemClock outside the designer range of 0 to 9999
                // throws.
                this.numericUpDown_sysClkAndPhase.Value = extendProp.SystemClock;

                this.numericUpDown_Conpensate.Value = SU.ToDecimal(extendProp.CompensateValue);
                // Any nonzero PassThroughMode checks the box.
                this.checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0 ? false : true;

                //初始化“模式”选项
                int index = 0;
                // The combo is rebuilt from HighNumberList. index counts the entries before the
                // first one whose string matches HighNumber. For example, with list {8,16,32}, a
                // HighNumber of 16 gives 1. A value of 64 runs off the end to 3, and the last item
                // is selected. An empty list gives -1, which clears the selection.
                this.comboBox_highNumber.Items.Clear();
                foreach (int item in extendProp.HighNumberList)
                {
                    this.comboBox_highNumber.Items.Add(item.ToString());
                }
                foreach (int item in extendProp.HighNumberList)
                {
                    // Compared as strings, so the match uses the ToString forms of both values.
                    if (item.ToString() == extendProp.HighNumber.ToString())
                    {
                        break;
                    }
                    index++;
                }
                if (index == extendProp.HighNumberList.Count)
                {
                    this.comboBox_highNumber.SelectedIndex = index - 1;
                }
                else
                {
                    this.comboBox_highNumber.SelectedIndex = index;
                }

                //初始化起辉刷新率选项
                this.comboBox_StartRefresh.Items.Clear();
                int indexStarRefreshRate = 0;
                foreach (int item in extendProp.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(item.ToString());
                }
                foreach (int item in extendProp.StarRefreshRateList)
                {
                    if (item.ToString() == extendProp.StarRefreshRate.ToString())
                    {
                        break;
                    }
                    indexStarRefreshRate++;
                }
                // The count comes from the field rather than the parameter. Every shown caller
                // passes this.extendProperty, so both lists are the same object. A missing rate
                // falls back to the last entry, as with the mode combo.
                if (indexStarRefreshRate == extendProperty.StarRefreshRateList.Count)
                {
                    this.comboBox_StartRefresh.SelectedIndex = indexStarRefreshRate - 1;
                }
                else
                {
                    this.comboBox_StartRefresh.SelectedIndex = indexStarRefreshRate;
                }

                // GearCurrent feeds the multi-rate control, whose range is 0 to 7 in steps of 0.1.
                SetNumericUpDownControlValue(this.numericUpDown_MultiRate, SU.ToDecimal(extendProp.GearCurrent));
                this.checkBox_CorrectionEnable.Checked = extendProp.CorrectionState;
                // IsSimplyfy drives the 9004New box, the same flag that WhenIsNew9004Changed sets
                // through SetJianMode.
                this.checkBox_Is9004New.Checked = extendProp.IsSimplyfy;

                SetNumericUpDownControlValue(this.numericUpDown_ROScale, SU.ToDecimal(extendProp.ROScale));
            }
            this._isChangeValue = false;
        }

        #endregion

        #region 绑定事件的函数 外层card控件的变更事件
        /// <summary>
        /// Translate runs first so _hsTable is ready. The fill then uses whatever values the
        /// ScanBdProp setter copied into extendProperty before the control was shown.
        /// </summary>
        private void OnLoad()
        {
            Translate();
            InitilizeUI(this.extendProperty);
        }

        /// <summary>
        /// 红色通道起辉控制修改后的响应函数
        /// </summary>
        private void SetErrorRed(int flag)
        {
            // Repeats the caller's guard so the method is also a no-op during a refill when called
            // directly. flag is 0 for red, as passed by WhenMidCompsentionValueChanged.
            if (this.extendProperty == null || this._isChangeValue == true)
                return;

            double numerJumpTwo = (double)this.numericUpDown_redJumpTwo.Value;
            double numerJumpThree = (double)this.numericUpDown_redJumpThree.Value;
            double numerJumpOne = (double)this.numericUpDown_redJumpOne.Value;

            extendProperty.RedJumpTwo = numerJumpTwo;
            extendProperty.RedJumpOne = numerJumpOne;
            extendProperty.RedJumpThree = numerJumpThree;

            // The three values are passed in the order One, Three, Two, not the order they were
            // read, and flag fills both of the first two arguments. The read-only max-gamma box is
            // then refreshed from the property.
            extendProperty.UpdateSetError(flag, flag, numerJumpOne, numerJumpThree, numerJumpTwo, 0);


            this.textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }
        /// <summary>
        /// 绿色通道起辉控制修改后的响应函数
        /// </summary>
        private void SetErrorGreen(int flag)
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;


            double numerJumpTwo = (double)this.numericUpDown_greenJumpTwo.Value;
            double numerJumpThree = (double)this.numericUpDown_greenJumpThree.Value;
            double numerJumpOne = (double)this.numericUpDown_greenJumpOne.Value;

            extendProperty.GreenJumpTwo = numerJumpTwo;
            extendProperty.GreenJumpOne = numerJumpOne;
            extendProperty.GreenJumpThree = numerJumpThree;

            // Same pattern as red, with flag 1.
            extendProperty.UpdateSetError(flag, flag, numerJumpOne, numerJumpThree, numerJumpTwo, 0);
            this.textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 蓝色通道起辉控制修改后的响应函数
        /// </summary>
        private void SetErrorBlue(int flag)
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;

            double numerJumpTwo = (double)this.numericUpDown_blueJumpTwo.Value;
            double numerJumpThree = (double)this.numericUpDown_blueJumpThree.Value;
            double numerJumpOne = (double)this.numericUpDown_blueJumpOne.Value;

            extendProperty.BlueJumpTwo = numerJumpTwo;
            extendProperty.BlueJumpOne = numerJumpOne;
            extendProperty.BlueJumpThree = numerJumpThree;

            // Same pattern as red, with flag 2.
            extendProperty.UpdateSetError(flag, flag, numerJumpOne, numerJumpThree, numerJumpTwo, 0);
            this.textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// Asks the property for the default gamma start and shift and writes them into the
        /// controls. With _isChangeValue cleared, any change to the text or value fires
        /// WhenMinGamaTextChanged or WhenGammaStepValueChanged, which store the defaults back into
        /// extendProperty. A shift outside 1 to 256 throws on the Value assignment.
        /// </summary>
        private void UpdateGamma()
        {
            int nStart, nShift;
            extendProperty.GetGammaDefaultClock(out nStart, out nShift);
            this.textBox_minGama.Text = nStart.ToString();
            this.numericUpDown_GammaStep.Value = nShift;
        }

        /// <summary>
        /// Commits the working copy to the board property through ApplyData, then refills every
        /// control from the working copy.
        /// </summary>
        private void UpdateParam()
        {
            if (this._isChangeValue == true
                || this.extendProperty == null)
                return;


            ApplyData();
            InitilizeUI(this.extendProperty);
        }

        /// <summary>
        /// The callback is attached before SetCurrentGain. If setting the gains raises
        /// GainValueChanged during a refill, WhenGainValueChanged ignores it because _isChangeValue
        /// is still set.
        /// </summary>
        private void InitCurrentGain()
        {
            if (this.extendProperty == null)
            {
                return;
            }
            this.uC_ChipCurrentGain.GainValueChanged = WhenGainValueChanged;
            this.uC_ChipCurrentGain.GainStepInfo = extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain.SetCurrentGain(extendProperty.CurrentRed, extendProperty.CurrentGreen, extendProperty.CurrentBlue);
        }

        /// <summary>
        /// Runs on a thread-pool thread queued by WhenSendDataClick. It ignores state and uses the
        /// field. The gains are re-read from the gain control so the values sent match what the
        /// user sees, then UpdateParamaters(false) runs before SendData builds the requests.
        /// </summary>
        private void SendDataThreadCabllBack(object state)
        {
            if (this.extendProperty == null)
            {
                return;
            }

            int red, green, blue;
            this.uC_ChipCurrentGain.GetCurrentGain(out red, out green, out blue);
            extendProperty.CurrentRed = red;
            extendProperty.CurrentGreen = green;
            extendProperty.CurrentBlue = blue;

            extendProperty.UpdateParamaters(false);
            SendData();

        }
        #endregion

        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Same effect as ApplyData. This is the override the base class exposes for saving.
            ApplyData();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void ApplyData()
        {
            // Recomputes the parameters, re-initialises the property, then copies it into the
            // board's chip property. _scanBdProp must be set. If the board holds another chip
            // property type, the as-cast yields null as the copy target.
            this.extendProperty.UpdateParamaters(false);
            this.extendProperty.Initailize(true);
            this.extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9004ExtendProperty);
        }

        /// <summary>
        /// 发送参数
        /// </summary>
        private void SendData()
        {
            // Without a proxy, a port or a property, the fault message is shown and no request is
            // sent. _isSendFailed is reset only once the send actually starts, so each send starts
            // clean.
            if (this.ServerProxy == null ||
                        this.SelectedPortName == null ||
                        this.extendProperty == null)
            {
                ReportSendFault();
                return;
            }
            _isSendFailed = false;

            //PM数据
            if (extendProperty.PmData != null)
            {
                // The PM block has no completion callback, so its result never affects the success
                // or fault message.
                PackageRequestWriteData packageRequest = TGProtocolParser.SetScanner_DMSecond(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "Send9929PmData", false, this.extendProperty.PmData, null, null);
                this.ServerProxy.SendRequestWriteData(packageRequest);
            }

            //DMFirst数据
            if (extendProperty.DmFirstData != null)
            {
                // Each DM block is sent only when present and registers OnWriteCompleteRequest. A
                // failed acknowledgement from any of them marks the whole send as failed.
                PackageRequestWriteData packageRequest = TGProtocolParser.SetScanner_DMWSP(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMWSP", false, this.extendProperty.DmFirstData, null, OnWriteCompleteRequest);
                this.ServerProxy.SendRequestWriteData(packageRequest);
            }
            //DMSecond数据
            if (extendProperty.DmSecondData != null)
            {
                PackageRequestWriteData packageRequest = TGProtocolParser.SetScanner_DMThird(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMThird", false, this.extendProperty.DmSecondData, null, OnWriteCompleteRequest);
                this.ServerProxy.SendRequestWriteData(packageRequest);
            }
            //DMThird数据
            if (extendProperty.DmThridData != null)
            {
                PackageRequestWriteData packageRequest = TGProtocolParser.SetScanner_DMFirst(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMFirst", false, this.extendProperty.DmThridData, null, OnWriteCompleteRequest);
                this.ServerProxy.SendRequestWriteData(packageRequest);
            }

            // extendProperty was already checked above, so this block runs on every send that
            // passes the first check.
            if (extendProperty != null)
            {
                //相位模式
                PackageRequestWriteData packageRequest = TGProtocolParser.SetGclkPhase(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                        false, extendProperty.PositiveScan, null, null);
                // The positive and negative scan values go out through the phase and high commands
                // without callbacks.
                this.ServerProxy.SendRequestWriteData(packageRequest);
                packageRequest = TGProtocolParser.SetGclkHigh(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                        false, extendProperty.NegetiveScan, null, null);
                this.ServerProxy.SendRequestWriteData(packageRequest);

                // Sub-field and refresh-per-VS settings come from the board property, not from
                // extendProperty.
                packageRequest = TGProtocolParser.SetSubField(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                        false, this._scanBdProp.SubFields, this._scanBdProp.SubFieldPart, null, null);
                this.ServerProxy.SendRequestWriteData(packageRequest);

                packageRequest = TGProtocolParser.SetRefNumPerVs(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                        false, this._scanBdProp.RefNumPerVs, null, null);
                this.ServerProxy.SendRequestWriteData(packageRequest);

                //下传Gamma表
                if (extendProperty.GammaTable != null)
                {
                    // The board stores gamma as tenths in a byte, so a stored 28 becomes 2.8 here.
                    // The table is regenerated from the current start, shift and max values before
                    // it is split.
                    extendProperty.GetGamaTable((double)(this._scanBdProp.GammaValue / 10f), extendProperty.GammaStartValue, extendProperty.GammaShift, extendProperty.GammaMaxValue);
                    // The table is cut into 256-byte chunks, and chunks 0, 1 and 2 become the red,
                    // green and blue files. Indexing list[2] therefore needs more than 512 bytes,
                    // and any chunk beyond the third is not sent.
                    var list = extendProperty.GammaTable.SplitEnumerable<byte>(256);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, list[0].ToArray(), true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, list[1].ToArray(), true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, list[2].ToArray(), true);
                    // The tags given to the three file writes are the strings
                    // OnWriteCompleteRequest checks, so renaming a tag changes which completion
                    // ends the send.
                    PackageRequestWriteFile packageRequestFile = TGProtocolParser.SetRedGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable",
                        false, ConstValue.TEMP_GAMMA_FILE, 0, null, OnWriteCompleteRequest);
                    this.ServerProxy.SendRequestWriteFile(packageRequestFile);

                    packageRequestFile = TGProtocolParser.SetGreenGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable",
                        false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, OnWriteCompleteRequest);
                    this.ServerProxy.SendRequestWriteFile(packageRequestFile);

                    packageRequestFile = TGProtocolParser.SetBlueGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable",
                        false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, OnWriteCompleteRequest);
                    this.ServerProxy.SendRequestWriteFile(packageRequestFile);
                }
                else
                {
                    // With no gamma table, the fault message appears even though the earlier
                    // writes have already been sent.
                    ReportSendFault();
                }
            }
        }

        private void ReportSendFault()
        {
            // SendData runs on a worker thread, so the message is posted to the UI thread with
            // BeginInvoke, and the worker does not wait for it.
            this.BeginInvoke(new MethodInvoker(ShowSendFault));
        }

        private void ShowSendFault()
        {
            string showMsg;
            // Falls back to a built-in Chinese text when the language table lacks the key or is
            // still null before Load.
            if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out showMsg))
            {
                showMsg = "发送失败！";
            }
            // The progress form opened by WhenSendDataClick is closed before the error box
            // appears, so the box is not hidden behind it.
            this.CloseProcessForm();
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, showMsg, "",
                                        MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
        }

        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Callbacks arriving on another thread are re-run synchronously on the UI thread
            // through Invoke, so the branch below always runs on the UI thread.
            if (!InvokeRequired)
            {
                string showMsg = string.Empty;
                // A write counts as successful only when the ack code is 0, the communication
                // result is Success and the package result is ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    // Of the successful completions, only the blue gamma table, written last,
                    // closes the progress form and reports success, unless an earlier write failed.
                    // Other successful writes pass silently, while any failed write closes the
                    // form and shows an error.
                    if (e.Request.Tag == "SetBlueGammaTable" && !_isSendFailed)
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this._hsTable, out showMsg))
                        {
                            showMsg = "发送成功！";
                        }

                        this.CloseProcessForm();
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, showMsg, "",
                                                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                        return;
                    }
                }
                else
                {
                    // Marks the send as failed so a later successful blue-table completion is not
                    // reported as success. For example, if the DMWSP write fails and all three
                    // gamma tables succeed, only the error box appears. Each failing write shows
                    // its own box.
                    _isSendFailed = true;
                    ShowSendFault();
                    return;
                }
            }
            else
            {
                CompletePackageRequestEventHandler proc = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(proc, new object[] { sender, e });
            }
        }
        private void WhenROScaleValueChanged()
        {
            if (extendProperty == null || this._isChangeValue == true)
                return;

            // The range is 9.0 to 20.0 in steps of 0.1. The current FixValue is passed back
            // unchanged together with the new scale.
            double ro = (double)this.numericUpDown_ROScale.Value;
            this.extendProperty.ROScale = ro;

            this.extendProperty.UpdateFixvalueAndROScale(this.extendProperty.FixValue, ro);
        }

        /// <summary>
        /// 场频修改
        /// </summary>
        private void WhenFrameTextChanged()
        {
            // Empty text is ignored, so clearing the box does not reset it to 60.
            if (this.textBox_Frame.Text == "")
                return;

            if (this.extendProperty == null || this._isChangeValue == true)
                return;
            Int32 result = 0;
            // Non-integer text is replaced with 60. That assignment raises TextChanged again, and
            // the re-entry parses 60 and applies it, so typing "abc" results in 60 being stored.
            if (!Int32.TryParse(this.textBox_Frame.Text, out result))
            {
                this.textBox_Frame.Text = "60";
                return;
            }

            // Integers below 30 are accepted in the box but not stored. Typing "6" on the way to
            // "60" is ignored until the second digit makes 60.
            if (SU.ToInt32(this.textBox_Frame.Text) >= 30)
            {
                this.extendProperty.FriedFreuquance = SU.ToInt32(this.textBox_Frame.Text);
                this.extendProperty.UpdateFieldFrequency(SU.ToInt32(this.textBox_Frame.Text));
            }
        }
        /// <summary>
        /// 系统时钟和相位修改
        /// </summary>
        private void WhenSysClkAndPhaseValueChanged()
        {
            if (this._isChangeValue == true || this.extendProperty == null)
                return;
            // The system clock update is followed by the default gamma start and step, the
            // self-computed delta K and the compensation value. The Value assignment raises
            // WhenConpensateValueChanged when the value differs, and it throws if CompensateValue
            // is outside 0 to 9999.
            this.extendProperty.UpdateSystemClock((int)this.numericUpDown_sysClkAndPhase.Value);
            UpdateGamma();
            //解决修改系统时钟增益默认值也跟随着变化
            this.extendProperty.GetDeltaKSelf();
            //修改系统时钟偏色默认值也随着变化
            this.numericUpDown_Conpensate.Value = ((decimal)this.extendProperty.CompensateValue);
        }
        /// <summary>
        /// 模式修改
        /// </summary>
        private void WhenHighNumberModeSelectedIndexChanged()
        {
            if (this._isChangeValue == true || this.extendProperty == null)
                return;
            // SelectedItem holds the string added in InitilizeUI. Convert.ToInt32 parses it, and a
            // null selection gives 0.
            int value = Convert.ToInt32(this.comboBox_highNumber.SelectedItem);
            this.extendProperty.HighNumber = value;
            this.extendProperty.UpdateHighNumber(value);
            // The refill rebuilds the combo items with _isChangeValue set, so resetting
            // SelectedIndex does not re-enter this handler. UpdateGamma runs after the flag is
            // cleared, so its values reach extendProperty.
            InitilizeUI(this.extendProperty);
            UpdateGamma();
        }
        /// <summary>
        /// 起辉刷新率修改
        /// </summary>
        private void WhenStartRefreshSelectedIndexChanged()
        {
            if (this._isChangeValue == true || this.extendProperty == null)
                return;
            int value = Convert.ToInt32(this.comboBox_StartRefresh.SelectedItem);
            this.extendProperty.StarRefreshRate = value;
            this.extendProperty.UpdateStartRefresh(value);
            // Unlike the mode change, this path commits the working copy to the board property
            // through ApplyData before refilling the controls.
            UpdateParam();
            UpdateGamma();
        }

        /// <summary>
        /// 灰度偏色补偿修改
        /// </summary>
        /// <param name="tag"></param>
        private void WhenMidCompsentionValueChanged(string tag)
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;

            // The tag strings must match exactly, and any other tag is ignored. The colours map to
            // flags 0, 1 and 2.
            switch (tag)
            {
                case "red":
                    SetErrorRed(0);
                    break;
                case "green":
                    SetErrorGreen(1);
                    break;
                case "blue":
                    SetErrorBlue(2);
                    break;
                default:
                    break;
            }
        }

        private void WhenGainValueChanged(GainInfo obj)
        {
            if (this.extendProperty != null && this._isChangeValue == false)
            {
                // Gains are applied as soon as they change. SendDataThreadCabllBack also re-reads
                // them from the control before sending.
                this.extendProperty.UpdateCurrent(obj.RedGain, obj.GreenGain, obj.BlueGain);
            }
        }

        private void WhenSendDataClick()
        {
            // The worker is queued before the progress form is shown. The form is closed by
            // ShowSendFault or by the blue-table success branch in OnWriteCompleteRequest.
            if (extendProperty != null)
            {
                //发送数据
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.SendDataThreadCabllBack), extendProperty);
                string strValue;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", this._hsTable, out strValue))
                {
                    strValue = "正在发送数据，请稍后...";
                }
                this.ShowProcessForm(strValue, true);
            }
        }

        private void WhenMaxBrightValueChanged()
        {
            if (this._isChangeValue == true || this.extendProperty == null)
                return;

            // The control has no decimal places, so the cast to int loses nothing.
            this.extendProperty.UpdateMaxBright((int)this.numericUpDown_maxBrightValue.Value);

        }

        private void WhenGammaParameterCheckedChanged()
        {
            // Only toggles the panel's visibility and stores nothing, so it has no guard.
            this.panel_GammaParan.Visible = this.checkBox_GammaParameter.Checked;
        }

        private void WhenMinGamaTextChanged()
        {
            // Empty text is ignored.
            if ((this.extendProperty == null || this._isChangeValue == true)
                        || this.textBox_minGama.Text == "")
                return;

            Int32 result = 0;
            if (!Int32.TryParse(this.textBox_minGama.Text, out result))
            {
                // Non-integer text becomes 2, and the TextChanged it raises then stores 2 through
                // the normal path.
                this.textBox_minGama.Text = "2";
                return;
            }

            this.extendProperty.GammaStartValue = SU.ToInt32(this.textBox_minGama.Text);
            this.extendProperty.UpdateGammaStartValue(
                SU.ToInt32(this.textBox_minGama.Text));
        }

        private void WhenGammaStepValueChanged()
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;
            // The stored shift and the length update both take the step control's integer value,
            // within 1 to 256.
            this.extendProperty.GammaShift = SU.ToInt32(this.numericUpDown_GammaStep.Value);
            this.extendProperty.UpdateGammaLengthValue(
           SU.ToInt32(this.numericUpDown_GammaStep.Value));
        }

        private void WhenGammaValueChanged()
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;
            this.extendProperty.GammaValue =
                            (float)this.numericUpDown_GammaValue.Value;
            // The board keeps gamma in tenths as a byte, so 2.8 is stored as about 28. SendData
            // divides by 10 to recover it. _scanBdProp must be set.
            this.extendProperty.UpdateGammaPara((float)this.numericUpDown_GammaValue.Value);
            //更新扫描板中gamma值
            this._scanBdProp.GammaValue = ((byte)(this.extendProperty.GammaValue * 10));
        }

        private void WhenDefaultGammaClick()
        {
            if (this._isChangeValue == true || this.extendProperty == null)
                return;
            // Same reset as after a clock change. Through the control handlers, the defaults are
            // written into extendProperty.
            UpdateGamma();
        }

        private void WhenConpensateClick()
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;
            // The property is set first. The control assignment then raises
            // WhenConpensateValueChanged when the value differs, which passes the same value to
            // UpdateConpensate.
            double value = extendProperty.GetDefaultConpensate();
            this.extendProperty.CompensateValue = value;
            this.numericUpDown_Conpensate.Value = ((decimal)value);
        }

        private void WhenPassThroughCheckedChanged()
        {
            if ((this.extendProperty == null || this._isChangeValue == true))
                return;

            bool bln = this.checkBox_PassThrough.Checked;
            // The checked state goes straight to UpdateSet16to16Mode. PassThroughMode is what
            // InitilizeUI reads back on the next refill.
            this.extendProperty.UpdateSet16to16Mode(bln);
        }

        private void WhenMultiValueChanged()
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;
            // The control allows one decimal place, but the cast truncates. For example, 2.5 is
            // sent as gear 2.
            this.extendProperty.SetGearCurrent((int)this.numericUpDown_MultiRate.Value);
        }
        private void WhenCorrectionEnableChanged()
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;
            // The checkbox starts checked in the designer, but InitilizeUI overwrites it with
            // CorrectionState.
            extendProperty.SetCorrectionState(this.checkBox_CorrectionEnable.Checked);
        }
        private void WhenIsNew9004Changed()
        {
            if (this.extendProperty == null || this._isChangeValue == true)
                return;
            // After the mode switch, the defaults are recomputed and the controls refreshed.
            // Because _isChangeValue is clear, the minimum-gamma and step refreshes fire their
            // handlers and write the values back into extendProperty.
            extendProperty.SetJianMode(this.checkBox_Is9004New.Checked);

            //刷新界面上的参数值
            extendProperty.GetDefaultGammaParaSelf();
            extendProperty.GetDeltaKSelf();

            this.textBox_minGama.Text = extendProperty.GammaStartValue.ToString();
            this.textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
            SetNumericUpDownControlValue(this.numericUpDown_GammaStep, extendProperty.GammaShift);

            SetNumericUpDownControlValue(this.numericUpDown_Conpensate, (decimal)extendProperty.CompensateValue);
        }
        private void WhenConpensateValueChanged()
        {

            if (this.extendProperty == null || this._isChangeValue == true)
                return;

            // The control range is 0 to 9999. The value is passed through UpdateConpensate as a
            // double.
            this.extendProperty.UpdateConpensate((double)this.numericUpDown_Conpensate.Value);
        }
    }
}
