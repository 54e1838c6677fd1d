/*
 * Provides a module auto-setup start page for one fixed chip type. The constructor builds the
 * controls and then takes the PWM flag from a fresh chip info object. The base-class overrides
 * show the driver-count panel and copy its value into both the auto-set parameters and the scan
 * board properties. A button copies a user-chosen .xlsx file to a fixed name in the common data
 * folder.
 */
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICN2260miniAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipICN2260miniInfo _chipInfo;

        private IContainer components;

        private CrystalButton crystalButton_LoadingXMLConfiguration;

        public override ChipType SelectChipType => new ChipType(313, false);

        public UC_ICN2260miniAutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipICN2260miniInfo();
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override void DecodeTypeChangedSpecial()
        {
            _ = ScanBoardProp.StandardLedModuleProp;
        }

        public override void SetControlLocation()
        {
            panel_driverNumPerColor.Visible = true;
        }

        public override void SpecialDataSet()
        {
            // An explicit decimal-to-byte cast drops any fraction and throws OverflowException
            // above 255.
            ModuleAutoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
            // The same driver count also becomes the scan board's IC number, so the two values
            // stay equal.
            ScanBoardProp.ICNumber = (byte)numericUpDown_driverNumPerColor.Value;
        }

        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Filter|*.xlsx;";
            // Cancelling the dialog leaves everything unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var path = dialog.FileName;
                var desPath = ConstValue.COMMONDATA_PATH + "2260s_LVDS.xlsx";
                var ms = File.ReadAllBytes(path);
                // WriteAllBytes replaces any file already at the target path, so each load
                // overwrites the previous one.
                File.WriteAllBytes(desPath, ms);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, "加载成功！", "", MessageBoxButtons.OK, MessageBoxIconType.Info);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            crystalButton_LoadingXMLConfiguration = new Nova.Control.CrystalButton();
            panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_pixRowsInMod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_pixColsInMod).BeginInit();
            panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_driverNumPerColor).BeginInit();
            groupBox_ModuleInfo.SuspendLayout();
            SuspendLayout();
            // 
            // panel_PixelInfo
            // 
            panel_PixelInfo.Location = new System.Drawing.Point(3, 93);
            // 
            // numericUpDown_pixColsInMod
            // 
            numericUpDown_pixColsInMod.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // panel_driverNumPerColor
            // 
            panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            radioButton_abnormalModule.TabStop = false;
            // 
            // groupBox_ModuleInfo
            // 
            groupBox_ModuleInfo.Controls.Add(crystalButton_LoadingXMLConfiguration);
            groupBox_ModuleInfo.Controls.SetChildIndex(panel_driverNumPerColor, 0);
            groupBox_ModuleInfo.Controls.SetChildIndex(panel_PixelInfo, 0);
            groupBox_ModuleInfo.Controls.SetChildIndex(panel_RemoveChannel, 0);
            groupBox_ModuleInfo.Controls.SetChildIndex(crystalButton_LoadingXMLConfiguration, 0);
            // 
            // panel_RemoveChannel
            // 
            panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
            // 
            // crystalButton_LoadingXMLConfiguration
            // 
            crystalButton_LoadingXMLConfiguration.AutoEllipsis = true;
            crystalButton_LoadingXMLConfiguration.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_LoadingXMLConfiguration.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_LoadingXMLConfiguration.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_LoadingXMLConfiguration.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_LoadingXMLConfiguration.ButtonCornorRadius = 5;
            crystalButton_LoadingXMLConfiguration.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_LoadingXMLConfiguration.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_LoadingXMLConfiguration.ForeColor = System.Drawing.Color.Black;
            crystalButton_LoadingXMLConfiguration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_LoadingXMLConfiguration.IsButtonFoucs = false;
            crystalButton_LoadingXMLConfiguration.Location = new System.Drawing.Point(9, 171);
            crystalButton_LoadingXMLConfiguration.Name = "crystalButton_LoadingXMLConfiguration";
            crystalButton_LoadingXMLConfiguration.Size = new System.Drawing.Size(85, 28);
            crystalButton_LoadingXMLConfiguration.TabIndex = 349;
            crystalButton_LoadingXMLConfiguration.Text = "加载寄存器";
            crystalButton_LoadingXMLConfiguration.Transparency = 50;
            crystalButton_LoadingXMLConfiguration.UseVisualStyleBackColor = false;
            crystalButton_LoadingXMLConfiguration.Click += crystalButton_LoadXMConfig_Click;
            // 
            // UC_ICN2260miniAutoSetStepHome
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.AliceBlue;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Margin = new System.Windows.Forms.Padding(0);
            Name = "UC_ICN2260miniAutoSetStepHome";
            panel_PixelInfo.ResumeLayout(false);
            panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_pixRowsInMod).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_pixColsInMod).EndInit();
            panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numericUpDown_driverNumPerColor).EndInit();
            groupBox_ModuleInfo.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
