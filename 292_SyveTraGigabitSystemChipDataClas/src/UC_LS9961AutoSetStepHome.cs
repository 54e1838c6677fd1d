/*
 * Adds the LS9961 IC unit settings to the auto-setup module step: IC count per unit, IC order and
 * number of chained units, all stored on the scan board's chip extend property. SpecialUIInit
 * fills the read-only boxes from that property. The modify button edits the values through a modal
 * dialog, and the text-changed handlers copy box contents back into the property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the auto-setup step base type.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_LS9961AutoSetStepHome : UC_LSAutoSetStepHome
    {
        private System.Windows.Forms.GroupBox groupBox_ICUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_SerialConnectModualNum;
        private System.Windows.Forms.Label label5;
        private Nova.Control.CrystalButton crystalButton1;
        private System.Windows.Forms.TextBox textBox_UnitICOrder;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_IcCount;
        private System.ComponentModel.IContainer components = null;

        public UC_LS9961AutoSetStepHome()
        {
            InitializeComponent();
            SelectChipType = ChipType.Chip_LS9961;
            _chipInfo = new ChipLS9961Info();
        }

        public override void SpecialUIInit()
        {
            ChipLS9961ExtendProperty extendData = ScanBoardProp.ChipPropey as ChipLS9961ExtendProperty;
            // A unit IC count of zero is taken as not yet loaded, so parameters are read for the
            // board's decode type before they are shown.
            if (extendData.UnitIcCount == 0 )
            {
                extendData.ReadParamaters(true, ScanBoardProp.StandardLedModuleProp.DecType);
            }
            this.textBox_UnitICOrder.Text = extendData.ICNumberOrder;
            // Setting this text raises textBox_IcCount_TextChanged, which writes the same count
            // back to the extend property.
            this.textBox_IcCount.Text = extendData.UnitIcCount.ToString();
            numericUpDown_SerialConnectModualNum.SetNumericUpDownControlValueEx(extendData.ConnnectUnitCount);
        }
         

        private void crystalButton1_Click(object sender, EventArgs e)
        {
            using (Form_UnitICMagn frm = new Form_UnitICMagn())
            {
                frm.ShowInTaskbar = false;
                frm.StartPosition = FormStartPosition.CenterParent;

                ChipLSExtendProperty extendData = ScanBoardProp.ChipPropey as ChipLSExtendProperty;
                frm.IcCount = extendData.UnitIcCount;
                frm.UnitCount = extendData.ConnnectUnitCount;
                frm.IcOrder = extendData.ICNumberOrder;
         
                frm.DriveChipType = ScanBoardProp.StandardLedModuleProp.DriverChipType;
                // Only OK writes the edited values back; cancelling leaves the property and the
                // boxes unchanged. SetUnICcount runs after all three values are stored.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    extendData.UnitIcCount = frm.IcCount;
                    extendData.ConnnectUnitCount = frm.UnitCount;
                    extendData.ICNumberOrder = frm.IcOrder;

                    this.textBox_IcCount.Text = extendData.UnitIcCount.ToString();
                    this.textBox_UnitICOrder.Text = extendData.ICNumberOrder;
                    numericUpDown_SerialConnectModualNum.SetNumericUpDownControlValueEx(extendData.ConnnectUnitCount);

                    extendData.SetUnICcount();
                }

            }
        }

        private void textBox_UnitICOrder_TextChanged(object sender, EventArgs e)
        {
            ChipLS9961ExtendProperty extendData = ScanBoardProp.ChipPropey as ChipLS9961ExtendProperty;
            extendData.ICNumberOrder = this.textBox_UnitICOrder.Text;
        }

        private void textBox_IcCount_TextChanged(object sender, EventArgs e)
        {
            ChipLS9961ExtendProperty extendData = ScanBoardProp.ChipPropey as ChipLS9961ExtendProperty;
            // The box is disabled and filled only from code; text that is not a number makes
            // Convert.ToInt32 throw.
            extendData.UnitIcCount = Convert.ToInt32(this.textBox_IcCount.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The chained-unit spinner allows 0 to 15 and starts at 1. The new group box is moved to
        /// the front together with the base groups by SetChildIndex.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_ICUnit = new System.Windows.Forms.GroupBox();
            this.numericUpDown_SerialConnectModualNum = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.crystalButton1 = new Nova.Control.CrystalButton();
            this.textBox_UnitICOrder = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_IcCount = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.groupBox_ICUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SerialConnectModualNum)).BeginInit();
            this.SuspendLayout();
            this.groupBox_ICUnit.Controls.Add(this.numericUpDown_SerialConnectModualNum);
            this.groupBox_ICUnit.Controls.Add(this.label5);
            this.groupBox_ICUnit.Controls.Add(this.crystalButton1);
            this.groupBox_ICUnit.Controls.Add(this.textBox_UnitICOrder);
            this.groupBox_ICUnit.Controls.Add(this.label6);
            this.groupBox_ICUnit.Controls.Add(this.textBox_IcCount);
            this.groupBox_ICUnit.Location = new System.Drawing.Point(7, 350);
            this.groupBox_ICUnit.Name = "groupBox_ICUnit";
            this.groupBox_ICUnit.Size = new System.Drawing.Size(488, 76);
            this.groupBox_ICUnit.TabIndex = 9;
            this.groupBox_ICUnit.TabStop = false;
            this.numericUpDown_SerialConnectModualNum.Enabled = false;
            this.numericUpDown_SerialConnectModualNum.Location = new System.Drawing.Point(121, 44);
            this.numericUpDown_SerialConnectModualNum.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_SerialConnectModualNum.Name = "numericUpDown_SerialConnectModualNum";
            this.numericUpDown_SerialConnectModualNum.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_SerialConnectModualNum.TabIndex = 276;
            this.numericUpDown_SerialConnectModualNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(9, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 20);
            this.label5.TabIndex = 275;
            this.label5.Text = "串接单元个数:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton1.Location = new System.Drawing.Point(290, 39);
            this.crystalButton1.Name = "crystalButton1";
            this.crystalButton1.Size = new System.Drawing.Size(80, 26);
            this.crystalButton1.TabIndex = 274;
            this.crystalButton1.Text = "修改";
            this.crystalButton1.Transparency = 50;
            this.crystalButton1.UseVisualStyleBackColor = false;
            this.crystalButton1.Click += new System.EventHandler(this.crystalButton1_Click);
            this.textBox_UnitICOrder.Enabled = false;
            this.textBox_UnitICOrder.Location = new System.Drawing.Point(221, 12);
            this.textBox_UnitICOrder.Name = "textBox_UnitICOrder";
            this.textBox_UnitICOrder.Size = new System.Drawing.Size(219, 21);
            this.textBox_UnitICOrder.TabIndex = 273;
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(9, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 20);
            this.label6.TabIndex = 271;
            this.label6.Text = "单元IC个数:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox_IcCount.Enabled = false;
            this.textBox_IcCount.Location = new System.Drawing.Point(121, 12);
            this.textBox_IcCount.Name = "textBox_IcCount";
            this.textBox_IcCount.Size = new System.Drawing.Size(71, 21);
            this.textBox_IcCount.TabIndex = 272;
            this.textBox_IcCount.TextChanged += new System.EventHandler(this.textBox_IcCount_TextChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_ICUnit);
            this.Name = "UC_LS9961AutoSetStepHome";
            this.Size = new System.Drawing.Size(510, 430);
            this.Controls.SetChildIndex(this.groupBox_ModuleInfo, 0);
            this.Controls.SetChildIndex(this.groupBox_scanBdWorkMode, 0);
            this.Controls.SetChildIndex(this.groupBox_ICUnit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ModuleInfo.PerformLayout();
            this.groupBox_ICUnit.ResumeLayout(false);
            this.groupBox_ICUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SerialConnectModualNum)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
