/*
 * Lets the user fine-tune two RT5958 timing values on a ScanBoardProperty, the afterglow control
 * end moment and the line feed moment, and sends them to the scan boards. On Load, values flow
 * from _scanBdProp into the two NumericUpDown controls. They flow back into _scanBdProp through
 * the ValueChanged handlers and SaveDecodeParam. The line feed range depends on the stored
 * afterglow moment, so each change to the first control recomputes the second control's maximum
 * and may clamp its value. The Send button saves both values, then runs SendDecodeParamToHW
 * through the shared asynchronous command template, which writes both moments as two bytes to one
 * register.
 */
using Nova.Control;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipFactory.RT5958.UI
{
    /// <summary>
    /// RT5958 解码芯片类型界面
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base))]
    public partial class UC_RT5958Decode : SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base
    {
        /// <summary>
        /// New内扩属性对象
        /// </summary>
        private ChipRT5958DecodeParam _decodeChipProperty = new ChipRT5958DecodeParam();

        /// <summary>
        /// New内扩属性对象
        /// </summary>
        public ChipRT5958DecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }
            set
            {
                // The setter stores a clone, so later edits made through this control leave the
                // caller's object unchanged. A null value throws when Clone is called on it.
                _decodeChipProperty = (ChipRT5958DecodeParam)value.Clone();
            }
        }

        /// <summary>
        /// 系统库对象
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// 系统库对象
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The getter copies the chip parameters into the board's extend property before
                // returning. When that property is not a ChipRT5958DecodeParam, the as-cast yields
                // null, CopyTo returns false, and that result is ignored.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipRT5958DecodeParam);
                return _scanBdProp;
            }
            set
            {
                if (value != null)
                {
                    // A null value is ignored entirely. A board whose extend property belongs to
                    // another chip type is still stored, but _decodeChipProperty keeps its
                    // previous parameters.
                    if (value.DecodeChipParamExtendProp is ChipRT5958DecodeParam)
                    {
                        ChipRT5958DecodeParam decodeParam = value.DecodeChipParamExtendProp as ChipRT5958DecodeParam;
                        _decodeChipProperty = (ChipRT5958DecodeParam)decodeParam.Clone();
                    }
                    _scanBdProp = value;
                }
            }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UC_RT5958Decode()
        {
            // ScanBdProp is set before InitializeComponent, so _scanBdProp already holds an object
            // by the time the designer wires the controls and their events.
            this.ScanBdProp = new ScanBoardProperty();
            InitializeComponent();
            this.DecodeType = DecodeType.DECODE_CHIP_RT5958;
        }

        #region 保存解码参数

        // 保存解码参数
        public override void SaveDecodeParam()
        {
            // Order matters here: saving the afterglow moment first recomputes the line feed
            // maximum, which may lower the line feed value before SaveRowChangePoint1 reads it.
            this.SaveCtrlEndPoint1();
            this.SaveRowChangePoint1();
        }

        #endregion

        #region IDE2.0

        /// <summary>
        /// Loaded
        /// </summary>
        private void UC_RT5958Decode_Load(object sender, EventArgs e)
        { 
            // The afterglow control is filled first because UpdateLineOccation1 adds
            // TinyAfterglowMoment to its maximum. Setting that control's Value can fire its
            // ValueChanged handler, which writes the value back and refreshes the second control.
            this.UpdateCtrlEndPoint1();
            this.UpdateLineOccation1(); // 第一块第一列行时刻点(扫描消隐期间第0行的上升沿)                       
        }

        #endregion

        #region 界面初始化

        /// <summary>
        /// 更新CP3
        /// </summary>
        private void UpdateCtrlEndPoint1()
        {
            // Example: BlankUnitNumPerScan 10, CtrlEndPoint 7 and GCLKDuty 3 give a range of 0 to
            // 9. TinyAfterglowMoment must already lie in that range, because NumericUpDown rejects
            // a Value outside Minimum and Maximum.
            int maxValue = (_scanBdProp.BlankUnitNumPerScan - _scanBdProp.CtrlEndPoint) * _scanBdProp.GCLKDuty;
            this.label_ctrlEndPointMax1.Text = string.Format("(0~{0})", maxValue);
            this.numericUpDown_ctrlEndPoint1.Maximum = maxValue;
            this.numericUpDown_ctrlEndPoint1.Value = decimal.Parse(_scanBdProp.TinyAfterglowMoment.ToString());
        }

        /// <summary>
        /// 更新行时刻点
        /// </summary>
        private void UpdateLineOccation1()
        {
            // Example: CtrlEndPoint 7, RowChangePoint 5, GCLKDuty 3 and TinyAfterglowMoment 2 give
            // (7 - 5) * 3 + 2 = 8, so a stored line feed moment of 12 is shown as 8.
            int maxValue = (_scanBdProp.CtrlEndPoint - _scanBdProp.RowChangePoint) * _scanBdProp.GCLKDuty
              + _scanBdProp.TinyAfterglowMoment;
            this.label_lineCPCount1.Text = string.Format("(0~{0})", maxValue);
            this.numericUpDown_lineOccation1.Maximum = maxValue;
            // The data flows from the model to the control: the stored TinyLineFeedMoment is shown
            // in the control, at the nearest bound when it lies outside the range.
            this.numericUpDown_lineOccation1.Value = Math.Max(this.numericUpDown_lineOccation1.Minimum, Math.Min(this.numericUpDown_lineOccation1.Maximum, _scanBdProp.TinyLineFeedMoment));
        }      

        #endregion

        #region 保存解码参数

        /// <summary>
        /// 保存Ctrl Point
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProp == null)
            {
                return;
            }
            // The decimal is truncated to int. The line feed range is then recomputed because it
            // depends on this value.
            _scanBdProp.TinyAfterglowMoment = (int)this.numericUpDown_ctrlEndPoint1.Value;
            this.UpdateLineOccation1();
        }

        /// <summary>
        /// 保存Row Change Point
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProp == null)
            {
                return;
            }         
            _scanBdProp.TinyLineFeedMoment = (int)this.numericUpDown_lineOccation1.Value;
        }
 
        /// <summary>
        /// CP3的值改变
        /// </summary>
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            this.SaveCtrlEndPoint1();
            this.UpdateLineOccation1(); // 更新行时刻点
        }
               
        /// <summary>
        /// Line CP1的值改变
        /// </summary>
        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            this.SaveRowChangePoint1();
        }

        #endregion

        #region 发送显存数据

        /// <summary>
        /// 发送数据
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            this.SendData();
        }
        
        /// <summary>
        /// 发送解码参数
        /// </summary>
        private void SendData()
        {
            if (this._decodeChipProperty == null)
            {
                return;
            }

            this.SaveDecodeParam();

            string sendingStr;
            // When the language table has no entry for the key, the built-in Chinese waiting
            // message is used instead.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", this.LanguageTable, out sendingStr))
            {
                sendingStr = "正在发送数据，请稍后...";
            }
            // The template arguments, in order: the commands to run, one waiting message per
            // command, and a converter that turns a ResultData into an array holding whether the
            // reply was SUCCESS. These are followed by an array with the server proxy and selected
            // port, the owner form, and a false flag.
            object[] objArray = new object[]
                {
                    new List<Func<object[],ResultData>>
                    {
                        SendDecodeParamToHW
                    },

                    new List<string>
                    {
                        sendingStr
                    },

                    new Func<ResultData,object[]>((res)=>
                    {                     
                        return new object[] { (res.ReplyPackageResult == ReplyPackageResult.SUCCESS) };
                    }),

                    new object[]
                    {
                        this.ServerProxy,
                        this.SelectedPortName
                    },

                    this.ParentForm,
                    false
                };
            Global.AsyncCommandTemplateMethod(objArray, AsyncCommandType.WithWaitForm);
        }
        #endregion

        #region 发送解码参数
        /// <summary>
        /// 发送解码参数
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private ResultData SendDecodeParamToHW(object[] args)
        {
            // All three position indices use the broadcast addresses, so no single board is
            // picked. The payload reads ScanBdProp, whose getter runs CopyTo first. Each moment is
            // cast to byte, which keeps only its low 8 bits, so 300 would be sent as 44.
            int regAddress = 0x02000165;
            ScanBoardPosition boardPos = new ScanBoardPosition
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };

            // 发送
            if (!HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(
                this.ServerProxy, this.SelectedPortName, DeviceTypes.SCANBOARD, boardPos, regAddress,"SendDecodeParamToHW",
                new byte[]
                {
                    (byte)this.ScanBdProp.TinyAfterglowMoment,
                    (byte)this.ScanBdProp.TinyLineFeedMoment
                }))
            {
                // Any false result from CommonSendCommand is reported as REPLY_TIMEOUT, whatever
                // the cause.
                return new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.REPLY_TIMEOUT,
                    ResultMsg = "SendDecodeParamToHW :" + ReplyPackageResult.REPLY_TIMEOUT.ToString()
                };
            }

            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.SUCCESS,
                ResultMsg = "SendData success: " + ReplyPackageResult.SUCCESS.ToString()
            };
        }
        #endregion
    }
}
