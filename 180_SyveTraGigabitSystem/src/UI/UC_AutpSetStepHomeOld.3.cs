/*
 * One part of a UserControl for an LED module auto-setup step that fills chip register presets,
 * default timing and output-enable polarity, and keeps LS9960 chain settings in sync with
 * ScanBoardProp. SpecialUIInit and ChipTypeChanged choose the layout: for an LS9960 chip the group
 * box built in InitializeComponent is shown and filled from ScanBoardProp.LS9960Data, and the
 * control is tall enough to reveal it. That data reaches the screen through Init9960Data and the
 * edit dialog, and the text-change handlers copy it back. ModuleAutoSetParam is replaced by
 * InitModuleAutoSetParam, and its ChipInfo comes from the shared Form_SmartSet chip dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HardwareCaculator;
using SyveTra.GigabitSystem.HardwareFiles;
using Nova.Control;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Common.DataClass;
using SyveTra.GigabitSystem.LEDConfigAccess;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI.Resources;
using SyveTra.GigabitSystem.UI.Serialization;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.UI.StringTransform;

namespace SyveTra.GigabitSystem.UI
{  
    public partial class UC_AutpSetStepHomeOld : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Copies the fixed 32-byte frame into the start of a 256-byte buffer; the remaining 224
        /// bytes stay zero.
        /// </summary>
        private byte[] GetGW6808Ram()
        {
            byte[] wr_data = new byte[] { 
                    0, 0, 0, 0,   //数据
                    0, 0, 0x43,   //1~3字节为测试地址
                    0x03, 0x05,   //第4字节为FUNCTION,第5字节为长度
                    0,    //第6字节为等级
                    0,    0,    //第7-8字节为读写应答地址
                    0,          //第9字节为IC采样深度
                    0, 0, 0,    //第10~12字节为读数校正值
                    10, 13, 18, 25, 32,
                    72, 137, 137, 137, 137, 137, 137, 140, 140, 140, 156 
                };
            byte[] wr_buff = new byte[256];
            Array.Copy(wr_data, 0, wr_buff, 0, wr_data.Length);
            return wr_buff;
        }

        private void init5253BAdvanceModelValue(ScanType scanType, ref Chip5253BRGBExtendPropety prop)
        {
            // The scan type's enum value minus one goes into the high byte. Example: value 16
            // gives 15, so 0x0F00 | 0xC061 = 0xCF61. A value of 0 wraps to 0xFFFF and the result
            // becomes 0xFF61.
            ushort unit_scan_type = (ushort)((ushort)scanType - 1);
            prop.RedRegValueConfigFirst = (ushort)((unit_scan_type << 8) | 0xC061);
            prop.GreenRegValueConfigFirst = (ushort)((unit_scan_type << 8) | 0x805B);
            prop.BlueRegValueConfigFirst = (ushort)((unit_scan_type << 8) | 0x805B);

            // The second through sixth register groups are fixed and do not depend on scan type.
            prop.RedRegValueConfigSecond = (ushort)0x360C;
            prop.GreenRegValueConfigSecond = (ushort)0x1606;
            prop.BlueRegValueConfigSecond = (ushort)0x360E;

            prop.RedRegValueConfigThird = (ushort)0xDABD;
            prop.GreenRegValueConfigThird = (ushort)0xC550;
            prop.BlueRegValueConfigThird = (ushort)0xB15B;

            prop.RedRegValueConfigFour = (ushort)0xCDE4;
            prop.GreenRegValueConfigFour = (ushort)0xA509;
            prop.BlueRegValueConfigFour = (ushort)0x9061;

            prop.RedRegValueConfigFive = (ushort)0x700C;
            prop.GreenRegValueConfigFive = (ushort)0x7001;
            prop.BlueRegValueConfigFive = (ushort)0x6FFD;

            prop.RedRegValueConfigSix = (ushort)0x0002;
            prop.GreenRegValueConfigSix = (ushort)0x0002;
            prop.BlueRegValueConfigSix = (ushort)0x001E;
        }

        /// <summary>
        /// Switches the chip out of advanced mode and sets the per-colour elimination levels to 31;
        /// the VRed channel gets only FirstSweepElimination.
        /// </summary>
        private void init5253BNormalModelValue(ref Chip5253BRGBExtendPropety prop)
        {
            prop.FailureLEDElimination = false;
            prop.IsAdvancedMode = false;
            prop.RedProperty.FirstSweepElimination = (byte)31;
            prop.GreenProperty.FirstSweepElimination = (byte)31;
            prop.BlueProperty.FirstSweepElimination = (byte)31;
            prop.VRedProperty.FirstSweepElimination = (byte)31;

            prop.RedProperty.UnderEliminateGhost = (byte)31;
            prop.GreenProperty.UnderEliminateGhost = (byte)31;
            prop.BlueProperty.UnderEliminateGhost = (byte)31;

            prop.RedProperty.UnderEliminateGhost = (byte)31;
            prop.GreenProperty.UnderEliminateGhost = (byte)31;
            prop.BlueProperty.UnderEliminateGhost = (byte)31;

            prop.EnShadeTransitOptimize = true;
            prop.EnGCLKMutiRate = true;
        }

        /// <summary>
        /// Both branches set syvoTixPolarity to true. Non-PWM driver chips get negative OE polarity
        /// and PWM chips get positive.
        /// </summary>
        protected override OEPolarityType GetOEpolarity()
        {
            ModuleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            if (!ChipInherentProperty.IsPWMChip(ScanBoardProp.StandardLedModuleProp.DriverChipType))
            {
                ModuleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                return OEPolarityType.OEPolNeg;
            }
            else
            {
                ModuleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                return OEPolarityType.OEPolPos;
            }
        }

        /// <summary>
        /// Returns 25 unless the decode type is serial. In that case it returns the serial default
        /// but never less than 25, so 18 becomes 25 and 40 stays 40.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int blinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blinkTime = Math.Max(blinkTime, 25);
            }
            return blinkTime;
        }

        /// <summary>
        /// UCS1912 resets the serial layout to 3 colours × 8 bits. LS9960 loads and shows its chain
        /// settings and returns early; every other chip hides the LS9960 group box.
        /// </summary>
        public override void SpecialUIInit()
        {
            //设置接口芯片亮灯方向和串口发送字节数反显，恰好起到对UCS1912的恢复作用；若是0,0会导致异常
            if (SelectChipType == ChipType.Chip_UCS1912)
            {
                ScanBoardProp.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.UCS1912;
                ScanBoardProp.StandardLedModuleProp.SerialColorNum = 3;  //RGB 三色
                ScanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor = 8;  //一row 8bit
                SetScreenDriveType(ScanBoardProp.StandardLedModuleProp.ScreenDriveType, ScanBoardProp.StandardLedModuleProp.SerialColorNum, ScanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
            }

            // The early return keeps the group box that Init9960Data made visible.
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                Init9960Data();
                return;
            }



            groupBox_sc6660.Visible = false;
        }

        /// <summary>
        /// Replaces the whole parameter object, so anything set on the previous one is lost.
        /// ChipInfo stays unset when ScanBoardProp is null.
        /// </summary>
        protected override void InitModuleAutoSetParam()
        {
            ModuleAutoSetParam = new ModuleAutoSetParam();
            ModuleAutoSetParam.IsNornalModule = true;
            ModuleAutoSetParam.DriverNumPerColor = 1;
            ModuleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();

            ModuleAutoSetParam.TempParaData = new TempParameterData();

            if (ScanBoardProp != null)
            {
                InitChipInfo(ScanBoardProp.StandardLedModuleProp.DriverChipType);
            }
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unknown chip type.
        /// ChipTypeChanged checks the key first; InitModuleAutoSetParam does not.
        /// </summary>
        private void InitChipInfo(ChipType chiptype)
        {
            if (ModuleAutoSetParam != null)
            {
                ModuleAutoSetParam.ChipInfo = Form_SmartSet.ChipBuildInAttributeDict[chiptype];
            }
        }

        /// <summary>
        /// 460 fits the LS9960 group box placed at y 381 with height 76 (381 + 76 = 457); at 384
        /// that box falls outside the visible area.
        /// </summary>
        private void ChipTypeChanged(ChipType chiptype)
        {
            if (chiptype == ChipType.Chip_LS9960)
            {
                this.Height = 460;
            }
            else
            {
                this.Height = 384;
            }

            // Holding the dictionary's lock makes the ContainsKey test and the later reads see the
            // same contents, for any code that locks the same object.
            lock (Form_SmartSet.ChipBuildInAttributeDict)
            {
                if (Form_SmartSet.ChipBuildInAttributeDict.ContainsKey(chiptype))
                {
                    IsPWMChip = !Form_SmartSet.ChipBuildInAttributeDict[chiptype].IsCommonChip;
                    InitChipInfo(chiptype);
                }
                else
                {
                    AutoSetLog.LogDebug(String.Format("chiptype[{0}] does not exist.", chiptype));
                }
            }
        }

        /// <summary>
        /// The order matters: ScanBoardProp's data goes into the helper, the helper reads its
        /// parameters, and the result is copied back before the controls are filled from
        /// ScanBoardProp.
        /// </summary>
        private void Init9960Data()
        {
            ScanBoardProp.LS9960Data.CopyTo(_ls9960Sepcial.LS9960Data);

            groupBox_sc6660.Visible = true;
            _ls9960Sepcial.ReadParamaters(true);
            _ls9960Sepcial.LS9960Data.CopyTo(ScanBoardProp.LS9960Data);

            // These assignments raise the TextChanged handlers, which write the same values back
            // into LS9960Data.
            textBox_UnitICOrder.Text = ScanBoardProp.LS9960Data.ICNumberOrder;
            textBox_IcCount.Text = ScanBoardProp.LS9960Data.UnitIcCount.ToString();
            // Throws ArgumentOutOfRangeException if the count is outside the control's 0..15
            // range.
            numericUpDown_SerialConnectModualNum.Value = ScanBoardProp.LS9960Data.ConnnectUnitCount;
        }

        private ChipInfo GetChipInfo(ChipType chipType)
        {
            return ChipBuildInAttributeDict[chipType];
        }

        /// <summary>
        /// Little-endian split: data 0x1234 with length 2 gives {0x34, 0x12}. C# masks int shift
        /// counts to 0–31, so a length above 4 repeats the low bytes.
        /// </summary>
        private byte[] ConvertToBytes(int data, int converLen)
        {
            byte[] decodeTypeArray = new byte[converLen];
            for (int i = 0; i < converLen; i++)
            {
                decodeTypeArray[i] = (byte)((data >> (i * 8)) & 0xFF);
            }

            return decodeTypeArray;
        }

        /// <summary>
        /// The abnormal-module radio button decides IsNornalModule on ModuleAutoSetting.
        /// </summary>
        public override void NormalModuleCheckedSpecial()
        {
            if (this.radioButton_abnormalModule.Checked)
            {
                ModuleAutoSetting.IsNornalModule = false;
            }
            else
            {
                ModuleAutoSetting.IsNornalModule = true;
            }
        }

        /// <summary>
        /// The decode type is written only when both ScanBoardProp and its module properties exist.
        /// </summary>
        public override void DecodeTypeChangedSpecial()
        {
            DecodeType decodeType = GetDecodeType();

            if (ScanBoardProp != null && ScanBoardProp.StandardLedModuleProp != null)
            {
                ScanBoardProp.StandardLedModuleProp.DecType = decodeType;
            }
        }

        /// <summary>
        /// The dialog is seeded with the current channel data. Only OK writes new values, through
        /// out arguments, straight into the StandardLedModuleProp fields; cancelling leaves them
        /// unchanged.
        /// </summary>
        public override void RemoveChannel()
        {
            using (Form_IcChannelInfo form = new Form_IcChannelInfo(ScanBoardProp.StandardLedModuleProp.ChannelEnableData,
                     ScanBoardProp.StandardLedModuleProp.ChannelData,
                    ScanBoardProp.StandardLedModuleProp.ChipMinLawRepeatNumber,
                    ModuleAutoSetParam.ChipInfo.ChannelNumPerChip,
                    (int)numericUpDown_driverNumPerColor.Value,
                    _lanFileName))
            {
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.GetMinimumLaw(out ScanBoardProp.StandardLedModuleProp.ChannelEnableData,
                          out ScanBoardProp.StandardLedModuleProp.ChannelData,
                          out ScanBoardProp.StandardLedModuleProp.ChipMinLawRepeatNumber);
                }
            }
        }


        /// <summary>
        /// Seeds the edit dialog with the four LS9960 chain values. On OK it stores the edited
        /// values and refreshes the three read-only displays.
        /// </summary>
        private void crystalButton1_Click(object sender, EventArgs e)
        {
            using (Form_UnitICMagn conectionForm = new Form_UnitICMagn())
            {
                conectionForm.UpdateLanguage(_lanFileName);
                conectionForm.ShowInTaskbar = false;
                conectionForm.StartPosition = FormStartPosition.CenterParent;
                conectionForm.IcCount = ScanBoardProp.LS9960Data.UnitIcCount;
                conectionForm.UnitCount = ScanBoardProp.LS9960Data.ConnnectUnitCount;
                conectionForm.IsSelfMode = ScanBoardProp.LS9960Data.IsSelfMode;
                conectionForm.IcOrder = ScanBoardProp.LS9960Data.ICNumberOrder;
                if (conectionForm.ShowDialog() == DialogResult.OK)
                {
                    ScanBoardProp.LS9960Data.ICNumberOrder = conectionForm.IcOrder;
                    ScanBoardProp.LS9960Data.UnitIcCount = conectionForm.IcCount;
                    ScanBoardProp.LS9960Data.IsSelfMode = conectionForm.IsSelfMode;
                    ScanBoardProp.LS9960Data.ConnnectUnitCount = conectionForm.UnitCount;
                    textBox_IcCount.Text = ScanBoardProp.LS9960Data.UnitIcCount.ToString();
                    textBox_UnitICOrder.Text = ScanBoardProp.LS9960Data.ICNumberOrder;
                    numericUpDown_SerialConnectModualNum.Value = ScanBoardProp.LS9960Data.ConnnectUnitCount;
                }
            }
        }

        /// <summary>
        /// The text becomes the stored IC order; the LS9960 check assigns the same text again.
        /// </summary>
        private void textBox_UnitICOrder_TextChanged(object sender, EventArgs e)
        {
            ScanBoardProp.LS9960Data.ICNumberOrder = textBox_UnitICOrder.Text;
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                ScanBoardProp.LS9960Data.ICNumberOrder = textBox_UnitICOrder.Text;
            }
        }

        private void textBox_IcCount_TextChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws FormatException for non-numeric text. The box is disabled, so
            // its text changes only through code in this class.
            ScanBoardProp.LS9960Data.UnitIcCount = Convert.ToInt32(textBox_IcCount.Text);
            if(ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                ScanBoardProp.LS9960Data.UnitIcCount = Convert.ToInt32(textBox_IcCount.Text);
            }
        }

        /// <summary>
        /// Disposes designer components before the base control's own disposal.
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
        /// Builds the LS9960 group box and adjusts several base-class controls. The group box sits
        /// at y 381, so only the 460-pixel height shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDown_SerialConnectModualNum = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.crystalButton1 = new Nova.Control.CrystalButton();
            this.textBox_UnitICOrder = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_IcCount = new System.Windows.Forms.TextBox();
            this.groupBox_sc6660 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SerialConnectModualNum)).BeginInit();

            this.groupBox_sc6660.SuspendLayout();
            this.SuspendLayout();
            ////
            //// numericUpDown_pixColsInMod
            ////
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            ////
            //// panel_driverNumPerColor
            ////
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
            ////
            //// radioButton_abnormalModule
            ////
            this.radioButton_abnormalModule.TabStop = false;
            ////
            //// panel_RemoveChannel
            ////
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
 
            this.numericUpDown_SerialConnectModualNum.Enabled = false;
            this.numericUpDown_SerialConnectModualNum.Location = new System.Drawing.Point(131, 42);
            this.numericUpDown_SerialConnectModualNum.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_SerialConnectModualNum.Name = "numericUpDown_SerialConnectModualNum";
            this.numericUpDown_SerialConnectModualNum.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_SerialConnectModualNum.TabIndex = 276;
            this.numericUpDown_SerialConnectModualNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            ////
            //// label5
            ////
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(11, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 275;
            this.label5.Text = "串接单元个数:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ////
            //// crystalButton1
            ////
            this.crystalButton1.AutoEllipsis = true;
            this.crystalButton1.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton1.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton1.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton1.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton1.ButtonCornorRadius = 5;
            this.crystalButton1.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton1.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton1.ForeColor = System.Drawing.Color.Black;
            this.crystalButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton1.IsButtonFoucs = false;
            this.crystalButton1.Location = new System.Drawing.Point(333, 39);
            this.crystalButton1.Name = "crystalButton1";
            this.crystalButton1.Size = new System.Drawing.Size(80, 30);
            this.crystalButton1.TabIndex = 274;
            this.crystalButton1.Text = "修改";
            this.crystalButton1.Transparency = 50;
            this.crystalButton1.UseVisualStyleBackColor = false;
            this.crystalButton1.Click += new System.EventHandler(this.crystalButton1_Click);
            ////
            //// textBox_UnitICOrder
            ////
            this.textBox_UnitICOrder.Enabled = false;
            this.textBox_UnitICOrder.Location = new System.Drawing.Point(233, 15);
            this.textBox_UnitICOrder.Name = "textBox_UnitICOrder";
            this.textBox_UnitICOrder.Size = new System.Drawing.Size(196, 21);
            this.textBox_UnitICOrder.TabIndex = 273;
            this.textBox_UnitICOrder.TextChanged += new System.EventHandler(this.textBox_UnitICOrder_TextChanged);
            ////
            //// label6
            ////
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(9, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 20);
            this.label6.TabIndex = 271;
            this.label6.Text = "单元IC个数:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ////
            //// textBox_IcCount
            ////
            this.textBox_IcCount.Enabled = false;
            this.textBox_IcCount.Location = new System.Drawing.Point(131, 15);
            this.textBox_IcCount.Name = "textBox_IcCount";
            this.textBox_IcCount.Size = new System.Drawing.Size(79, 21);
            this.textBox_IcCount.TabIndex = 272;
            this.textBox_IcCount.TextChanged += new System.EventHandler(this.textBox_IcCount_TextChanged);
            //// groupBox_sc6660
            this.groupBox_sc6660.Controls.Add(this.label6);
            this.groupBox_sc6660.Controls.Add(this.textBox_IcCount);
            this.groupBox_sc6660.Controls.Add(this.textBox_UnitICOrder);
            this.groupBox_sc6660.Controls.Add(this.crystalButton1);
            this.groupBox_sc6660.Controls.Add(this.numericUpDown_SerialConnectModualNum);
            this.groupBox_sc6660.Controls.Add(this.label5);
            this.groupBox_sc6660.Location = new System.Drawing.Point(8, 381);
            this.groupBox_sc6660.Name = "groupBox_sc6660";
            this.groupBox_sc6660.Size = new System.Drawing.Size(495, 76);
            this.groupBox_sc6660.TabIndex = 277;
            this.groupBox_sc6660.TabStop = false;
            //// 
            //// UC_AutpSetStepHomeOld
            //// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.groupBox_sc6660);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_AutpSetStepHomeOld";
            this.Size = new System.Drawing.Size(510, 460);
            this.Controls.SetChildIndex(this.groupBox_ModuleInfo, 0);
            this.Controls.SetChildIndex(this.groupBox_scanBdWorkMode, 0);
            this.Controls.SetChildIndex(this.groupBox_sc6660, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ModuleInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SerialConnectModualNum)).EndInit();
            this.groupBox_sc6660.ResumeLayout(false);
            this.groupBox_sc6660.PerformLayout();
            this.ResumeLayout(false);

        }

    }

}
