/*
 * Supplies the chip-specific page of the module auto-set wizard. It is exported through MEF as a
 * UC_AutoSetStepHomeBase and reports chip type 337. The constructor builds the chip info and
 * copies its PWM flag to the base. The overrides show the driver-count panel and push its numeric
 * value into both the auto-set parameters and the scan board properties. A button added to the
 * module info group copies a user-selected .xlsx file over a fixed file in the common data folder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Nova.Control;
using Nova.IO.Port;
using Nova.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_ICND2270AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        public override ChipType SelectChipType
        {
            get
            {
                return new ChipType(337);
            }
        }
        private ChipICND2270Info _chipInfo = null;
        public UC_ICND2270AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipICND2270Info();
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override void DecodeTypeChangedSpecial()
        {
            var standard = ScanBoardProp.StandardLedModuleProp;
        }
        public override void SetControlLocation()
        {
            this.panel_driverNumPerColor.Visible = true;
        }

        public override void SpecialDataSet()
        {
            // The same spinner value goes to both targets. The explicit decimal-to-byte cast drops
            // any fraction and throws OverflowException for values outside 0 to 255.
            ModuleAutoSetParam.DriverNumPerColor = (byte)this.numericUpDown_driverNumPerColor.Value;
            ScanBoardProp.ICNumber = (byte)this.numericUpDown_driverNumPerColor.Value;
        }

        #region Dispose
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not when called with disposing
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_ICND2055AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_ICND2055AutoSetStepHome";
            this.ResumeLayout(false);
            this.crystalButton_LoadXMConfig = new Nova.Control.CrystalButton();
            this.ResumeLayout(false);
            groupBox_ModuleInfo.Controls.Add(this.crystalButton_LoadXMConfig);
            groupBox_ModuleInfo.Controls.SetChildIndex(this.crystalButton_LoadXMConfig, 0);
            // 
            // crystalButton_LoadXMConfig
            // 
            this.crystalButton_LoadXMConfig.AutoEllipsis = true;
            this.crystalButton_LoadXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_LoadXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadXMConfig.IsButtonFoucs = false;
            this.crystalButton_LoadXMConfig.Location = new System.Drawing.Point(9, 171);
            this.crystalButton_LoadXMConfig.Name = "crystalButton_LoadXMConfig";
            this.crystalButton_LoadXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_LoadXMConfig.TabIndex = 349;
            this.crystalButton_LoadXMConfig.Text = "加载寄存器";
            this.crystalButton_LoadXMConfig.Transparency = 50;
            this.crystalButton_LoadXMConfig.UseVisualStyleBackColor =false;
            this.crystalButton_LoadXMConfig.Click += new System.EventHandler(this.crystalButton_LoadXMConfig_Click);

        }

        #endregion
        private CrystalButton crystalButton_LoadXMConfig;
        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dig = new OpenFileDialog())
            {
            dig.Filter = "Filter|*.xlsx;";
            if (dig.ShowDialog() == DialogResult.OK)
            {
                string file = dig.FileName;
                // Every load writes to this one name, whatever the source file was called,
                // replacing the previous copy.
                string filePath = ConstValue.COMMONDATA_PATH + "2270.xlsx";
                // A locked or unreadable file, or an unwritable target, is reported to the user and
                // the success message is not shown.
                try
                {
                    // The whole source is read before anything is written, so a failed read leaves
                    // the existing target untouched.
                    byte[] iconData = File.ReadAllBytes(file);
                    File.WriteAllBytes(filePath, iconData);
                }
                catch (IOException ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, ex.Message);
                    return;
                }
                catch (UnauthorizedAccessException ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, ex.Message);
                    return;
                }
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, "加载成功！");
            }
            }
        }

    }
}
