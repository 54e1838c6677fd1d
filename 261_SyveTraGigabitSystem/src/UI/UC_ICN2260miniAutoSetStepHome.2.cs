/*
 * Serves as the home step of auto-setup for chip type 313. The constructor builds the chip info
 * and copies its PWM flag. SpecialDataSet writes the driver-count spinner into both the auto-set
 * parameters and the scan board's IC number. A button copies a chosen .xlsx file into the common
 * data folder.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICN2260miniAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Each read builds a new ChipType from 313.
        /// </summary>
        public override ChipType SelectChipType => new ChipType(313);

        ChipICN2260miniInfo _chipInfo;

        public UC_ICN2260miniAutoSetStepHome()
        {
            InitializeComponent();

            // The chip info must exist before its PWM flag is read on the next line.
            this._chipInfo = new ChipICN2260miniInfo();
            //*** 请确保在赋值SelectChipType之后再设置IsPWMChip属性值 ***//
            this.IsPWMChip = _chipInfo.IsPWMChip; //芯片点亮模式 
        }

        public override void DecodeTypeChangedSpecial()
        {
            RefPort_Standard stdModuleProp = base.ScanBoardProp.StandardLedModuleProp;
        }

        public override void SetControlLocation()
        {
            // Shows the panel holding the spinner that SpecialDataSet reads.
            this.panel_driverNumPerColor.Visible = true;
        }
        /**
        * @brief 芯片特殊参数赋值 幻彩同步不用显示通道数参数
        * @param none
        * @return none
        */
        public override void SpecialDataSet()
        {
            // The same spinner value feeds both fields, so 4 gives DriverNumPerColor 4 and
            // ICNumber 4.
            this.ModuleAutoSetParam.DriverNumPerColor = (byte)this.numericUpDown_driverNumPerColor.Value;
            this.ScanBoardProp.ICNumber = (byte)this.numericUpDown_driverNumPerColor.Value;
        }
        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Filter|*.xlsx;";
            // Cancelling the dialog leaves the stored file unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string path = dlg.FileName;
                // The fixed target name means each load replaces the previous copy, whatever the
                // source file was called.
                string dstPath = ConstValue.COMMONDATA_PATH + "2260s.xlsx";
                byte[] fileBuf = System.IO.File.ReadAllBytes(path);
                System.IO.File.WriteAllBytes(dstPath, fileBuf);

                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, "加载成功！");
            }
        }

    }
}
