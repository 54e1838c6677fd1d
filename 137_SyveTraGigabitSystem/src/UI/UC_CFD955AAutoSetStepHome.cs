/*
 * A user control for the automatic-setup home step, fixed to the CFD955A chip. It reports that
 * chip type, builds the chip's info object at construction to set the PWM flag, and hands that
 * info to the base class's GetMinimumLaw when a channel is removed. The designer code gives it a
 * default ModuleAutoSetParam whose ChipInfo is null.
 */
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_CFD955AAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region --绘制相关--
        /// <summary>
        /// 选择芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            get
            {
                // A new ChipType is built on each read, so callers never share an instance.
                return new ChipType(Chip.CFD955A);
            }
        }
        #endregion

        #region --字段--
        ChipCFD955AInfo _chipInfo = null;//选择驱动IC的信息
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region --构造--
        public UC_CFD955AAutoSetStepHome()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the designer-built ModuleAutoSetParam keeps
            // its null ChipInfo; IsPWMChip is read from this object.
            _chipInfo = new ChipCFD955AInfo();
            //选中的IC的IC信息信息
            IsPWMChip = _chipInfo.IsPWMChip;
        }
        #endregion

        #region --方法--
        /// <summary>
        /// 移除通道
        /// </summary>
        public override void RemoveChannel()
        {
            // Channel removal here only calls the base GetMinimumLaw with this chip's info.
            GetMinimumLaw(_chipInfo);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam moduleAutoSetParam1 = new SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam();
            SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern needIntelligentDiscern1 = new SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern();
            SyveTra.GigabitSystem.UI.NewChip.TempParameterData tempParameterData1 = new SyveTra.GigabitSystem.UI.NewChip.TempParameterData();
            this.SuspendLayout();
            // 
            // moduleAutoSetParam1
            // 
            moduleAutoSetParam1.ChipInfo = null;
            moduleAutoSetParam1.DriverNumPerColor = 1;
            moduleAutoSetParam1.IsNornalModule = true;
            moduleAutoSetParam1.LogicalPixColsInMod = 0;
            moduleAutoSetParam1.LogicalPixRowsInMod = 0;
            moduleAutoSetParam1.NeedDiscernItem = needIntelligentDiscern1;
            moduleAutoSetParam1.SmartSetRunType = SyveTra.GigabitSystem.Common.SmartSetRunMode.AllRedGreenBlue;
            moduleAutoSetParam1.TempParaData = tempParameterData1;
            // 
            // UC_CFD955AAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ModuleAutoSetParam = moduleAutoSetParam1;
            this.Name = "UC_CFD955AAutoSetStepHome";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
