/*
 * Hosts the 5958 decode panel. Two numeric boxes edit the afterglow and line-feed fine-tune values
 * on the ScanBoardProperty, and the button broadcasts both values. The ScanBdProp setter takes in
 * a board property, clones its 5958 parameter and refreshes the PWM flag. That flag chooses
 * GCLKDuty or DclkUnitCycle as the multiplier for each box's upper bound. On load, and whenever
 * the afterglow value changes, both bounds are recomputed and both boxes are clamped.
 * SaveDecodeParam writes both box values back to the board property.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System.ComponentModel.Composition;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipMaker;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_5958Decode : UC_DecodeMode_Base
    {
        #region properties

        private Chip5958DecodeParam _decodeChipProperty = new Chip5958DecodeParam();

        public Chip5958DecodeParam DecodeChipProperty
        {
            get { return _decodeChipProperty; }
            // Stores a clone, so later edits to the caller's object do not reach this control.
            set { _decodeChipProperty = (Chip5958DecodeParam)value.Clone(); }
        }

        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Before returning the board property, pushes the decode parameter into its
                // extension slot. If that slot is not a Chip5958DecodeParam, the cast yields null,
                // CopyTo returns false and the slot is left as it was.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as Chip5958DecodeParam);

                return _scanBdProp;
            }
            set
            {
                if (value != null)
                {
                    // Only a 5958 extension replaces the local parameter; any other extension
                    // leaves the previous one in place.
                    if (value.DecodeChipParamExtendProp is Chip5958DecodeParam)
                    {
                        var decodeProperty = value.DecodeChipParamExtendProp as Chip5958DecodeParam;

                        _decodeChipProperty = (Chip5958DecodeParam)decodeProperty.Clone();
                    }

                    _scanBdProp = value;

                    var chipInfo = ChipDataMaker.GetChipInfo(_scanBdProp.StandardLedModuleProp.DriverChipType,
                        _scanBdProp.ConfigFileVersion.ChipLibVersion);

                    // When no chip info matches the driver chip and library version, _isPWM keeps
                    // its previous value.
                    if (chipInfo != null)
                    {
                        _isPWM = chipInfo.IsPWMChip;
                    }
                }
            }
        }

        /// <summary>
        /// Starts false; when true, both maximum calculations multiply by GCLKDuty instead of
        /// DclkUnitCycle.
        /// </summary>
        private bool _isPWM;
        #endregion

        #region constructor

        public UC_5958Decode()
        {
            // Runs before InitializeComponent, so the setter works on a default board property
            // before any box exists.
            ScanBdProp = new ScanBoardProperty();
            InitializeComponent();
            DecodeType = DecodeType.Chip_5958;
        }

        #endregion

        #region IReadWriteControlData 成员

        public override void SaveDecodeParam()
        {
            SaveCtrlEndPoint1();

            SaveRowChangePoint1();
        }

        #endregion

        #region 事件响应

        private void UC_5958Decode_Load(object sender, System.EventArgs e)
        {
            Update5958DecodeUIShow();
        }

        #endregion

        #region 私有方法

        #region 初始化界面显示

        private void Update5958DecodeUIShow()
        {
            if (_scanBdProp == null)
            {
                return;
            }

            UpdateCtrlEndPoint1();

            UpdateLineOccation1();

        }

        #endregion

        /// <summary>
        /// Saves first because the line-feed maximum adds TinyAfterglowMoment, so the refresh must
        /// see the new value.
        /// </summary>
        private void numUD_ctrlEndPoint1_ValueChanged(object sender, System.EventArgs e)
        {
            SaveCtrlEndPoint1();

            Update5958DecodeUIShow();
        }

        /// <summary>
        /// Only saves, because no bound depends on the line-feed value.
        /// </summary>
        private void numUD_lineOccation1_ValueChanged(object sender, System.EventArgs e)
        {
            SaveRowChangePoint1();
        }

        #region

        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProp == null)
            {
                return;
            }

            _scanBdProp.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
        }

        private void SaveRowChangePoint1()
        {
            if (_scanBdProp == null)
            {
                return;
            }

            _scanBdProp.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
        }

        #endregion

        #region
        
        /// <summary>
        /// Example: BlankUnitNumPerScan 10, CtrlEndPoint 7 and GCLKDuty 2 on a PWM chip give (10 −
        /// 7) × 2 = 6. The label then reads "(0~6)" and the box range is 0 to 6.
        /// </summary>
        private void UpdateCtrlEndPoint1()
        {
            int maxCP;

            #region 计算maxCP值==>BlankUnitNumPerScan - CtrlEndPoint

            
            if (_isPWM)
            {
                maxCP = (_scanBdProp.BlankUnitNumPerScan - _scanBdProp.CtrlEndPoint) * _scanBdProp.GCLKDuty;
            }
            else
            {
                maxCP = (_scanBdProp.BlankUnitNumPerScan - _scanBdProp.CtrlEndPoint) * _scanBdProp.DclkUnitCycle;
            }

            #endregion

            // Replaces the designer's "(1~9)" text; the minimum also drops from 1 to 0.
            label_ctrlEndPointMax1.Text = string.Format("(0~{0})", maxCP);

            numericUpDown_ctrlEndPoint1.Maximum = maxCP;

            numericUpDown_ctrlEndPoint1.Minimum = 0;

            SetValidateControl(numericUpDown_ctrlEndPoint1, _scanBdProp.TinyAfterglowMoment, 0, maxCP);
        }

        private void UpdateLineOccation1()
        {
            int maxCP;

            #region 计算CPMax值==>CtrlEndPoint - RowChangePoint+TinyAfterglowMoment


            if (_isPWM)
            {
                // Example: CtrlEndPoint 7, RowChangePoint 4, DclkUnitCycle 3 on a non-PWM chip,
                // and TinyAfterglowMoment 2 give (7 − 4) × 3 + 2 = 11.
                maxCP = (_scanBdProp.CtrlEndPoint - _scanBdProp.RowChangePoint) * _scanBdProp.GCLKDuty + _scanBdProp.TinyAfterglowMoment;
            }
            else
            {
                maxCP = (_scanBdProp.CtrlEndPoint - _scanBdProp.RowChangePoint) * _scanBdProp.DclkUnitCycle + _scanBdProp.TinyAfterglowMoment;
            }

            #endregion

            label_lineCPCount1.Text = string.Format("(0~{0})", maxCP);

            numericUpDown_lineOccation1.Maximum = maxCP;

            numericUpDown_lineOccation1.Minimum = 0;

            SetValidateControl(numericUpDown_lineOccation1, _scanBdProp.TinyLineFeedMoment, 0, maxCP);
        }


        /// <summary>
        /// Clamps before assigning because NumericUpDown.Value throws outside Minimum..Maximum. For
        /// example, a stored 15 with a maximum of 6 becomes 6.
        /// </summary>
        private void SetValidateControl(NumericUpDown ctrl, int realValue, int minValue, int maxValue)
        {
            if (realValue > maxValue)
            {
                realValue = maxValue;
            }
            else if (realValue < minValue)
            {
                realValue = minValue;
            }
            ctrl.Value = realValue;
            // Forces the displayed text to match the clamped Value.
            ctrl.Text = ctrl.Value.ToString();
        }
        #endregion

        #region 发送数据

        /// <summary>
        /// Blocks the UI thread for up to 3000 ms while waiting for the completion callback, then
        /// shows a localized success or failure message.
        /// </summary>
        private void crystalButton_Send_Click(object sender, System.EventArgs e)
        {
            AutoResetEvent autoEvent = new AutoResetEvent(false);

            bool bFlag = false;

            // Sends the stored board values rather than the boxes' current text. Each int keeps
            // only its low byte.
            byte[] sendData = new byte[2];
            sendData[0] = (byte)_scanBdProp.TinyAfterglowMoment;
            sendData[1] = (byte)_scanBdProp.TinyLineFeedMoment;

            // Addressed with the broadcast sender, port and scan board constants. The callback
            // sets bFlag true only when the ack code is 0, the communication result is Success and
            // the package result is ok.
            PackageRequestWriteData req = new PackageRequestWriteData(
                SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                0x01,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                0x200, //512
                0x165, //357
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                string.Empty,
                false,
                sendData,
                sendData.Length,
                null,
                (object s, CompletePackageRequestEventArgs d) =>
                {
                    if ((d.Request.AckCode == 0) &&
                        (d.Request.CommResult == Nova.IO.Port.CommResults.Success) &&
                        (d.Request.PackResult == Nova.Message.Common.PackageResults.ok))
                    {
                        bFlag = true;
                    }
                    else
                    {
                        bFlag = false;
                    }
                    // After a timeout the event may already be closed, so Set is guarded against
                    // ObjectDisposedException.
                    try
                    {
                        autoEvent.Set();
                    }
                    catch (System.ObjectDisposedException)
                    {
                    }
                });


            // If the request is not accepted, setting the event lets the wait below return at once
            // with failure.
            if (!ServerProxy.SendRequestWriteData(req))
            {
                bFlag = false;
                autoEvent.Set();
            }

            // A false return means no callback arrived within 3000 ms, so failure is reported.
            if (!autoEvent.WaitOne(3000))
            {
                bFlag = false;
                autoEvent.Set();
            }

            // A late callback can still run after this point, which is why its Set is wrapped in a
            // catch.
            autoEvent.Close();

            string strResult = string.Empty;
            if (bFlag)
            {
                strResult = CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd", LanguageTable, "发送成功！");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Normal);
            }
            else
            {
                strResult = CustomTransform.GetLanguageStringDefault("SendExtendDataFault", LanguageTable, "发送失败！");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #endregion

        #endregion
    }
}
