/*
 * A WinForms control that edits CFD2138S decode parameters and writes their three registers to
 * hardware. It keeps a working copy of the parameters separate from the scan board property. The
 * ScanBdProp setter clones the board's parameters in, and the getter copies the edited values back
 * out. On Load, InitUI fills the controls from the working copy, and SaveDecodeParam reads them
 * back into it. The Send button calls SaveDecodeParam and then issues three register writes
 * through ServerProxy; each completion goes to CompleteRequestDealing, which moves to the UI
 * thread and shows a result box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using IO = Nova.IO;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 解码设置
    /// </summary>
    [Export(typeof(UI.NewChip.UC_DecodeMode_Base))]
    public partial class UC_CFD2138SDecode : UC_DecodeMode_Base
    {
        //解码芯片属性设置界面
        /// <summary>
        /// 解码芯片属性
        /// </summary>
        public ChipCFD2138SDecodeParam DecodeChipProperty
        {
            get { return _decodeChipProperty; }
            // Stores a clone, so later edits in this control do not change the caller's object.
            set { _decodeChipProperty = (ChipCFD2138SDecodeParam)value.Clone(); }
        }

        /// <summary>
        /// This working copy is what the controls edit. It starts as a new object with all
        /// registers zero until DecodeChipProperty or ScanBdProp replaces it.
        /// </summary>
        private ChipCFD2138SDecodeParam _decodeChipProperty = new ChipCFD2138SDecodeParam();

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the edited values into the board's parameter object before returning the
                // board. If that object is not a ChipCFD2138SDecodeParam, the as-cast gives null,
                // CopyTo returns false and nothing is copied. On-screen edits reach the working
                // copy only through SaveDecodeParam.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipCFD2138SDecodeParam);
                return _scanBdProp;
            }

            set
            {
                // A null board is ignored, so the previous board and working copy are kept.
                if (value == null)
                {
                    return;
                }

                // The working copy is replaced, as a clone, only when the board carries this
                // parameter type; otherwise the previous working copy stays, while the board
                // reference is still updated.
                if (value.DecodeChipParamExtendProp is ChipCFD2138SDecodeParam)
                {
                    ChipCFD2138SDecodeParam decodeChipParam = value.DecodeChipParamExtendProp as ChipCFD2138SDecodeParam;
                    this._decodeChipProperty = (ChipCFD2138SDecodeParam)decodeChipParam.Clone();
                }
                this._scanBdProp = value;
            }
        }

        private ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// UC_DecodeMode_Base
        /// </summary>
        public UC_CFD2138SDecode()
        {
            this.InitializeComponent();

            // Marks this control as the editor for the CFD2138S decode type, the same value that
            // ChipCFD2138SDecodeParam.DecodeChipType returns.
            this.DecodeType = DecodeType.DECODE_TYPE_CFD2138S;

        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void UC_CFD2138SDecode_Load(object sender, EventArgs e)
        {
            // The controls are filled here, from whatever working copy is held when Load fires.
            InitUI();
        }

        /// <summary>
        /// 保存解码参数
        /// </summary>
        public override void SaveDecodeParam()
        {
            if (this._decodeChipProperty != null)
            {
                // Casts SelectedItem to ComboBoxDataSet, so InitUI must have bound the lists
                // first. Repeat decoding and the discount count share RegByteTwo but use separate
                // bit ranges, so the order of these writes does not matter.
                _decodeChipProperty.BlankVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_EliminationVoltage.SelectedItem).Data);
                _decodeChipProperty.BlankMoudle = Convert.ToByte(((ComboBoxDataSet)comboBox_BlankMoudle.SelectedItem).Data);

                _decodeChipProperty.RepeatDecodingEnable = checkBox_RepeatDecoding.Checked;
                // The NumericUpDown range of 1–16 keeps the stored minus-one fields within 0–15.
                // Both values are saved even while their controls are hidden.
                _decodeChipProperty.NumOfICsInSeries = (byte)numericUpDown_NumOfICsInSeries.Value;
                _decodeChipProperty.DiscountOfLightBoard = (byte)numericUpDown_DiscountOfBoard.Value;
            }
        }

        /// <summary>
        /// 初始化消隐电压数据源
        /// </summary>
        /// <returns>消隐电压数据列表</returns>
        private List<ComboBoxDataSet> InitBlankVoltageList()
        {
            List<ComboBoxDataSet> nameValueList = new List<ComboBoxDataSet>();

            // Eight entries, 0–7, cover every value of the three-bit blank voltage field.
            nameValueList.Add(new ComboBoxDataSet("0", (byte)0x00));
            nameValueList.Add(new ComboBoxDataSet("1", (byte)0x01));
            nameValueList.Add(new ComboBoxDataSet("2", (byte)0x02));
            nameValueList.Add(new ComboBoxDataSet("3", (byte)0x03));
            nameValueList.Add(new ComboBoxDataSet("4", (byte)0x04));
            nameValueList.Add(new ComboBoxDataSet("5", (byte)0x05));
            nameValueList.Add(new ComboBoxDataSet("6", (byte)0x06));
            nameValueList.Add(new ComboBoxDataSet("7", (byte)0x07));

            return nameValueList;
        }

        /// <summary>
        /// 初始化消隐模式数据源
        /// </summary>
        /// <returns>消隐模式数据列表</returns>
        private List<ComboBoxDataSet> InitBlankMoudleList()
        {
            List<ComboBoxDataSet> nameValueList = new List<ComboBoxDataSet>();
            string str = string.Empty;

            // Labels fall back to built-in text when the language table has no entry. Values 0 and
            // 1 are the only ones the one-bit blank mode field can hold.
            if(!CustomTransform.GetLanguageString("Low",LanguageTable,out str))
            {
                str = "弱";
            }
            nameValueList.Add(new ComboBoxDataSet(str, (byte)0x00));

            if (!CustomTransform.GetLanguageString("Enhancement", LanguageTable, out str))
            {
                str = "强";
            }
            nameValueList.Add(new ComboBoxDataSet(str, (byte)0x01));
            return nameValueList;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            //消隐电压
            List<ComboBoxDataSet> blankVoltageList = InitBlankVoltageList();

            this.comboBox_EliminationVoltage.DataSource = blankVoltageList;
            this.comboBox_EliminationVoltage.DisplayMember = "Name";
            this.comboBox_EliminationVoltage.ValueMember = "Data";

            // Selects the entry whose Data equals the current field value, falling back to index 0
            // if none matches.
            ComboBoxDataSet voltage = blankVoltageList.Where(x => Convert.ToByte(x.Data) == _decodeChipProperty.BlankVoltage).FirstOrDefault();
            if (voltage != null)
            {
                this.comboBox_EliminationVoltage.SelectedItem = voltage;
            }
            else
            {
                this.comboBox_EliminationVoltage.SelectedIndex = 0;
            }

            //消隐模式
            List<ComboBoxDataSet> blankDataList = InitBlankMoudleList();

            this.comboBox_BlankMoudle.DataSource = blankDataList;
            this.comboBox_BlankMoudle.DisplayMember = "Name";
            this.comboBox_BlankMoudle.ValueMember = "Data";

            // Same match-or-first selection for blank mode.
            ComboBoxDataSet dataItem = blankDataList.Where(x => Convert.ToByte(x.Data) == _decodeChipProperty.BlankMoudle).FirstOrDefault();
            if (dataItem != null)
            {
                this.comboBox_BlankMoudle.SelectedItem = dataItem;
            }
            else
            {
                this.comboBox_BlankMoudle.SelectedIndex = 0;
            }

            //重复译码使能
            this.checkBox_RepeatDecoding.Checked = _decodeChipProperty.RepeatDecodingEnable;

            //IC串联个数
            this.numericUpDown_NumOfICsInSeries.Value = _decodeChipProperty.NumOfICsInSeries;

            //灯板打折数
            this.numericUpDown_DiscountOfBoard.Value = _decodeChipProperty.DiscountOfLightBoard;

            // CheckedChanged fires only when the value actually changes. If repeat decoding is
            // off, the box stays unchecked and no event fires, so visibility is also set here.
            this.NumOfICsInSeries.Visible = this.numericUpDown_NumOfICsInSeries.Visible = this.checkBox_RepeatDecoding.Checked;
            this.DiscountOfBoard.Visible = this.numericUpDown_DiscountOfBoard.Visible = this.checkBox_RepeatDecoding.Checked;

        }

        /// <summary>
        /// RepeatDecoding CheckedChanged
        /// </summary>
        /// <param name="sender">source</param>
        /// <param name="e">EventArgs</param>
        private void checkBox_RepeatDecoding_CheckedChanged(object sender, EventArgs e)
        {
            // The IC-count and discount controls are visible only while repeat decoding is
            // checked.
            this.NumOfICsInSeries.Visible = this.numericUpDown_NumOfICsInSeries.Visible = this.checkBox_RepeatDecoding.Checked;
            this.DiscountOfBoard.Visible = this.numericUpDown_DiscountOfBoard.Visible = this.checkBox_RepeatDecoding.Checked;
        }

        /// <summary>
        /// 点击
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendData();
        }

        /// <summary>
        /// 发送解码数据
        /// </summary>
        private void SendData()
        {
            if (this._decodeChipProperty == null)
            {
                return;
            }
            // Saving first makes the bytes sent match what is on screen.
            SaveDecodeParam();

            byte[] byte0 = new byte[] { _decodeChipProperty.RegByteOne };
            byte[] byte1 = new byte[] { _decodeChipProperty.RegByteTwo };
            byte[] byte2 = new byte[] { _decodeChipProperty.RegByteThree };

            // The three writes go out back to back, each with its own tag. Only the last tag,
            // "SetRegConfigData", produces a success message in CompleteRequestDealing, while a
            // failure of any write shows an error box, so one click can show up to three error
            // boxes.
            SendRegDataToHW(0x0200018Eu, byte0, "SetRegConfigData0");
            SendRegDataToHW(0x02000060u, byte1, "SetRegConfigData1");
            SendRegDataToHW(0x020000D9u, byte2, "SetRegConfigData");
        }

        /// <summary>
        /// 发送扩展解码数据
        /// </summary>
        /// <param name="dataAddr">发送地址</param>
        /// <param name="data">发送数组</param>
        /// <param name="strTag">消息标识</param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address: 0x0200018E becomes high 0x0200 and low 0x018E, the same
            // high and low parts used by GetDecodeParamSendList.
            ushort HigPartAddr = (ushort)(dataAddr >> 16);
            ushort LowPartAddr = (ushort)(dataAddr);

            // data.Length is 1 for each call from SendData. Completion is routed to
            // CompleteRequestDealing.
            PackageRequestWriteData setRequest = new PackageRequestWriteData(
                                                   this.SelectedPortName,          //portName
                                                   0xFE,     //Addr
                                                   0xFF,     //Stat1
                                                   0x01,     //Stat2
                                                   0xFF,     //AddrExt
                                                   0xFFFF,   //Length
                                                   HigPartAddr,//DataAddrHigh
                                                   LowPartAddr,//DataAddrLow
                                                   0x00,     //Type
                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,// Timeout
                                                   strTag,// Tag
                                                   false,//IfUseFPGAVersion
                                                   data,
                                                   data.Length,
                                                   null,//BeginPackageRequestEventHandle
                                                   this.CompleteRequestDealing//CompletePackageRequestEventHandle
                                               );

            ServerProxy.SendRequestWriteData(setRequest);
        }

        /// <summary>
        /// 发送后处理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CompletePackageRequestEventArgs</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive off the UI thread. Invoke reruns this method on the UI thread
            // and waits for it, so the message boxes are shown from the UI thread.
            if (this.InvokeRequired == true)
            {
                CompletePackageRequestEventHandler cb = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(cb, new object[] { sender, e });
            }
            else
            {
                System.String tipMessage = System.String.Empty;

                // Success needs all three conditions: a zero ack code, an OK comm result and an ok
                // package result. Anything else counts as failure, whatever the tag.
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == IO.Port.CommResults.OK &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out tipMessage))
                        {
                            tipMessage = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipMessage, "", MessageBoxButtons.OK, MessageBoxIconType.NONE);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tipMessage))
                    {
                        tipMessage = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipMessage, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }
            }
        }
    }
}
