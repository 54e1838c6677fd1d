/*
 * Chip setup step for chip type 385, adding a row of two spinners, T1H and T0L, to the inherited
 * module group box and showing each value times 8 in nanoseconds. Spinner changes only refresh the
 * nanosecond labels. SpecialDataSet, ExtendParam and the SetExportExtend setters copy the values
 * into the scan board's ChipPropey, and SetExtendPropVal writes string key/value settings into
 * that same object. ExtendUIInitToHG2248 swaps in a freshly defaulted property object. Every write
 * casts ChipPropey to ChipHG2248RGBVExtendProperty, so a scan board holding any other chip
 * property type makes these calls throw InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_HG2248AutoSetStepHome : UC_AutoSetStepHomeBase
    {

        #region 参数变量
        //芯片规格
        private ChipHG2248Info _chipInfo = null;
        #endregion 参数变量
        /// <summary>
        /// The T1H and T0L spinners, their captions and their nanosecond result labels all sit in
        /// panel2. panel2 is docked to the top of groupBox_ModuleInfo.
        /// </summary>
        private Label label_auto0;
        private NumericUpDown numericUpDown_AutoT0L;
        private NumericUpDown numericUpDown_AutoT1H;
        private Label label_auto1;
        private Label label_AutoT0L;
        private Label label_AutoT1H;
        private Panel panel2;
        
        public override ChipType SelectChipType
        {
            get
            {
                // A new ChipType with the same two arguments is built on every read of this
                // property.
                return new ChipType(385, false);
            }
        }
        //退出窗体
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam moduleAutoSetParam1 = new SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam();
            SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern needIntelligentDiscern1 = new SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern();
            SyveTra.GigabitSystem.UI.NewChip.TempParameterData tempParameterData1 = new SyveTra.GigabitSystem.UI.NewChip.TempParameterData();
            this.label_AutoT0L = new System.Windows.Forms.Label();
            this.label_AutoT1H = new System.Windows.Forms.Label();
            this.label_auto0 = new System.Windows.Forms.Label();
            this.numericUpDown_AutoT0L = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AutoT1H = new System.Windows.Forms.NumericUpDown();
            this.label_auto1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Location = new System.Drawing.Point(3, 93);
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.TabStop = false;
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.panel2);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_driverNumPerColor, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_PixelInfo, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_RemoveChannel, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel2, 0);
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
            // 
            // label_AutoT0L
            // 
            this.label_AutoT0L.AutoEllipsis = true;
            this.label_AutoT0L.Location = new System.Drawing.Point(386, 9);
            this.label_AutoT0L.Name = "label_AutoT0L";
            this.label_AutoT0L.Size = new System.Drawing.Size(85, 20);
            this.label_AutoT0L.TabIndex = 397;
            this.label_AutoT0L.Text = "* 8 = 416 ns";
            this.label_AutoT0L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AutoT1H
            // 
            this.label_AutoT1H.AutoEllipsis = true;
            this.label_AutoT1H.Location = new System.Drawing.Point(139, 9);
            this.label_AutoT1H.Name = "label_AutoT1H";
            this.label_AutoT1H.Size = new System.Drawing.Size(81, 20);
            this.label_AutoT1H.TabIndex = 396;
            this.label_AutoT1H.Text = "* 8 = 832 ns";
            this.label_AutoT1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_auto0
            // 
            this.label_auto0.AutoEllipsis = true;
            this.label_auto0.Location = new System.Drawing.Point(231, 9);
            this.label_auto0.Name = "label_auto0";
            this.label_auto0.Size = new System.Drawing.Size(87, 20);
            this.label_auto0.TabIndex = 27;
            this.label_auto0.Text = "零码周期T0L:";
            this.label_auto0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_AutoT0L
            // 
            this.numericUpDown_AutoT0L.Location = new System.Drawing.Point(324, 9);
            this.numericUpDown_AutoT0L.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_AutoT0L.Name = "numericUpDown_AutoT0L";
            this.numericUpDown_AutoT0L.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_AutoT0L.TabIndex = 26;
            this.numericUpDown_AutoT0L.Value = new decimal(new int[] {
            52,
            0,
            0,
            0});
            this.numericUpDown_AutoT0L.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // numericUpDown_AutoT1H
            // 
            this.numericUpDown_AutoT1H.Location = new System.Drawing.Point(84, 9);
            this.numericUpDown_AutoT1H.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_AutoT1H.Name = "numericUpDown_AutoT1H";
            this.numericUpDown_AutoT1H.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_AutoT1H.TabIndex = 25;
            this.numericUpDown_AutoT1H.Value = new decimal(new int[] {
            104,
            0,
            0,
            0});
            this.numericUpDown_AutoT1H.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label_auto1
            // 
            this.label_auto1.AutoEllipsis = true;
            this.label_auto1.Location = new System.Drawing.Point(4, 9);
            this.label_auto1.Name = "label_auto1";
            this.label_auto1.Size = new System.Drawing.Size(77, 20);
            this.label_auto1.TabIndex = 24;
            this.label_auto1.Text = "一码周期T1H:";
            this.label_auto1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_auto0);
            this.panel2.Controls.Add(this.numericUpDown_AutoT0L);
            this.panel2.Controls.Add(this.label_auto1);
            this.panel2.Controls.Add(this.label_AutoT0L);
            this.panel2.Controls.Add(this.numericUpDown_AutoT1H);
            this.panel2.Controls.Add(this.label_AutoT1H);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 73);
            this.panel2.TabIndex = 400;
            // 
            // UC_HG2248AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Margin = new System.Windows.Forms.Padding(0);
            moduleAutoSetParam1.ChipInfo = null;
            moduleAutoSetParam1.DriverNumPerColor = 1;
            moduleAutoSetParam1.IsNornalModule = true;
            moduleAutoSetParam1.LogicalPixColsInMod = 0;
            moduleAutoSetParam1.LogicalPixRowsInMod = 0;
            moduleAutoSetParam1.NeedDiscernItem = needIntelligentDiscern1;
            moduleAutoSetParam1.SmartSetRunType = 0;
            moduleAutoSetParam1.TempParaData = tempParameterData1;
            this.ModuleAutoSetParam = moduleAutoSetParam1;
            this.Name = "UC_HG2248AutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region 构造函数
        public UC_HG2248AutoSetStepHome()
        {
            // The designer defaults of 104 and 52 already match the label texts 832 ns and 416 ns.
            // The ValueChanged handlers are attached only after those values are set, so building
            // the form does not need to call UpdateCapability.
            InitializeComponent();
            _chipInfo = new ChipHG2248Info();
            // IsPWMChip is copied once from the chip info, right after construction.
            IsPWMChip = _chipInfo.IsPWMChip;
        }
        #endregion

        public override void SpecialDataSet()
        {

            // Both save methods return without writing when ScanBoardProp is null.
            SaveAutoT1H();
            SaveAutoT0L();
        }



        public override void SetExportExtendT1HVal(ushort T1h)
        {
            ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RZ_T1H = T1h;
            // The spinner has a Maximum of 255, so a T1h above 255 makes NumericUpDown throw
            // ArgumentOutOfRangeException after the property was already written. A changed value
            // also raises ValueChanged, which refreshes the ns label.
            numericUpDown_AutoT1H.Value = T1h;
        }

        public override void SetExportExtendT0LVal(ushort T0l)
        {
            ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RZ_T0L = T0l;
            // Same as the T1H setter: the property is written first, then the spinner, which
            // refreshes its label or throws above 255.
            numericUpDown_AutoT0L.Value = T0l;
        }


        /// <summary>
        /// 比例调节寄存器配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public override void SetExtendPropVal(String key, String value)
        {
            // Numeric keys go through decimal.Parse, and the explicit decimal-to-integer cast
            // drops the fraction. For example, "12.7" becomes 12. A value out of the target type's
            // range throws OverflowException. Keys that match no case fall through to the
            // register-table handler.
            switch (key)
            {
                case "comboxBaudRateRZ_T":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RZ_T = (byte)decimal.Parse(value);
                    break;
                // Convert.ToBoolean accepts only "True" or "False" in any letter case.
                case "isOpenBaudRate":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Open_BTL = Convert.ToBoolean(value);
                    break;
                    //脉宽调节寄存器配置
                case "T0H":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RZ_T = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_TAll1":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Tall1 = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_TAll2":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Tall2 = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_groupLen":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).GroupLength = (ushort)decimal.Parse(value);
                    break;
                // The DataSeq values are parsed as hexadecimal. For example, "1F" gives 31, and a
                // value above 0xFFFF is cut to its low 16 bits by the ushort cast.
                case "DataSeqTextBox_one":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).One = (ushort)Convert.ToInt32(value, 16);
                    break;

                case "DataSeqTextBox_two":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Two = (ushort)Convert.ToInt32(value, 16);
                    break;

                case "DataSeqTextBox_three":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Three = (ushort)Convert.ToInt32(value, 16);
                    break;

                case "DataSeqTextBox_four":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Four = (ushort)Convert.ToInt32(value, 16);
                    break;

                case "DataSeqTextBox_five":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Five = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_six":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Six = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_seven":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Seven = (ushort)Convert.ToInt32(value, 16);
                    break;
                case "DataSeqTextBox_eight":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).Eight = (ushort)Convert.ToInt32(value, 16);
                    break;
                //亮度寄存器配置
                case "isOpenCurrentConfig":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).OpenGainConfig = (int.Parse(value) == 1);
                    // Only the integer 1 turns gain configuration on. Any other integer turns it
                    // off, and text that is not an integer throws FormatException.
                    break;
                case "numericUpDown_RedGainReg":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RedGainReg = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_GreenGainReg":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).GreenGainReg = (ushort)decimal.Parse(value); ;
                    break;
                case "numericUpDown_BlueGainReg":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).BlueGainReg = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_REndBit":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).REndBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_GEndBit":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).GEndBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_BEndBit":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).BEndBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_RStartBit":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RStartBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_GStartBit":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).GStartBit = (ushort)decimal.Parse(value);
                    break;
                case "numericUpDown_BStartBit":
                    ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).BStartBit = (ushort)decimal.Parse(value);
                    break;
                //寄存器配置
                default:
                    dealDataGridViewRegistorList(key, value);
                    break;
            }
        }
        /// <summary>
        /// The key must look like dataGridView_RegistorList_&lt;index&gt;_&lt;HighByte|LowByte&gt;.
        /// Split('_') then puts the row index at position 2 and the byte name at position 3.
        /// </summary>
        public void dealDataGridViewRegistorList(string key, string value)
        {
            //寄存器配置DataGridView特殊处理
            if (key.StartsWith("dataGridView_RegistorList_"))
            {
                string[] tempArray = key.Split('_');
                int index = int.Parse(tempArray[2]);
                string byteStr = tempArray[3];
                // Only rows 0 to 6 are written. Any other index is ignored silently.
                if (index >= 0 && index < 7)
                {
                    int highValue = 0;
                    int lowValue = 0;
                    ushort register = ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RegisterArray[index];
                    // An empty value, or a byte name other than the two handled, leaves the
                    // register unchanged.
                    if (byteStr == "HighByte" && !string.IsNullOrEmpty(value))
                    {
                        // Only the low 8 bits of the hex value are kept, and they replace the high
                        // byte. For example, register 0x1234 with "AB" becomes 0xAB34, and "1FF"
                        // counts as 0xFF.
                        highValue = Convert.ToInt32(value, 16);
                        ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RegisterArray[index] = (ushort)(((highValue & 0xff) << 8) | (register & 0xff));
                    }
                    else if (byteStr == "LowByte" && !string.IsNullOrEmpty(value))
                    {
                        // The low byte is replaced and the high byte kept. For example, 0x1234
                        // with "CD" becomes 0x12CD.
                        lowValue = Convert.ToInt32(value, 16);
                        ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RegisterArray[index] = (ushort)((register & 0xff00) | (lowValue & 0xff));
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the save methods, this writes into the scanBoard argument rather than
        /// ScanBoardProp.
        /// </summary>
        public override void ExtendParam(ScanBoardProperty scanBoard)
        {
            ((ChipHG2248RGBVExtendProperty)scanBoard.ChipPropey).RZ_T1H = (ushort)numericUpDown_AutoT1H.Value;
            ((ChipHG2248RGBVExtendProperty)scanBoard.ChipPropey).RZ_T0L = (ushort)numericUpDown_AutoT0L.Value;
        }
        public override void ExtendUIInitToHG2248(bool exportFlag, ScanBoardProperty scanBoard)
        {
            // The new property gets the chip's register defaults before it replaces
            // scanBoard.ChipPropey. Any values set earlier on the old object are dropped.
            ChipHG2248RGBVExtendProperty chipHG2248RGBVExtendProperty = new ChipHG2248RGBVExtendProperty();
            chipHG2248RGBVExtendProperty.SetChipRegisterDefaultValue();
            scanBoard.ChipPropey = chipHG2248RGBVExtendProperty;
        }
        #region 事件
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 更新控件功能
        /// </summary>
        private void UpdateCapability()
        {
            // Each spinner unit is shown as 8 ns. For example, 104 gives "* 8 = 832 ns", and the
            // range of 0 to 255 gives 0 to 2040 ns.
            label_AutoT1H.Text = "* 8 = " + (((int)(numericUpDown_AutoT1H.Value)) * 8) + " ns";
            label_AutoT0L.Text = "* 8 = " + (((int)(numericUpDown_AutoT0L.Value)) * 8) + " ns";
        }
        /// <summary>
        /// 保存AutoT1H
        /// </summary>
        private void SaveAutoT1H()
        {
            if (ScanBoardProp == null)
            {
                return;
            }
            // The spinner's 0 to 255 range means the byte cast below never changes the value.
            int scanModeValue = ((int)numericUpDown_AutoT1H.Value);
            ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RZ_T1H = (byte)scanModeValue;
        }
        /// <summary>
        /// 保存AutoT0L
        /// </summary>
        private void SaveAutoT0L()
        {
            if (ScanBoardProp == null)
            {
                return;
            }
            // As with T1H, the 0 to 255 spinner range fits the byte cast exactly.
            int scanModeValue = ((int)numericUpDown_AutoT0L.Value);
            ((ChipHG2248RGBVExtendProperty)ScanBoardProp.ChipPropey).RZ_T0L = (byte)scanModeValue;
        }     
        #endregion
    }
}
