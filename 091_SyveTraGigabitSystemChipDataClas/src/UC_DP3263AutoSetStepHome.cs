/*
 * Exported through MEF as a home-step control for the DP3263 chip. It reports that chip type, and
 * its constructor builds one chip-info object and copies that object's PWM flag. RemoveChannel
 * hands the same object to the base class's GetMinimumLaw.
 */
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3263芯片Step1
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_DP3263AutoSetStepHome : UC_AutoSetStepHomeBase
    {       
        /// <summary>
        /// Created once in the constructor and reused by RemoveChannel, so both calls read the same
        /// instance.
        /// </summary>
        private ChipDP3263Info _chipInfo;
        private System.ComponentModel.IContainer components;
        public override ChipType SelectChipType
        {
            get
            {
                return ChipType.Chip_DP3263;
            }
        }

        public UC_DP3263AutoSetStepHome()
        {
            InitializeComponent();
            // Runs after InitializeComponent, whose module parameters keep ChipInfo null.
            _chipInfo = new ChipDP3263Info();
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        /// <summary>
        ///  移除通道 
        /// </summary>
        public override void RemoveChannel()
        {
            GetMinimumLaw(_chipInfo);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check skips disposal when no component container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ModuleAutoSetParam moduleAutoSetParam = new ModuleAutoSetParam();
            NeedIntelligentDiscern needIntelligentDiscern = new NeedIntelligentDiscern();
            TempParameterData tempParameterData = new TempParameterData();
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            moduleAutoSetParam.ChipInfo = null;
            moduleAutoSetParam.DriverNumPerColor = 1;
            moduleAutoSetParam.IsNornalModule = true;
            moduleAutoSetParam.LogicalPixColsInMod = 0;
            moduleAutoSetParam.LogicalPixRowsInMod = 0;
            moduleAutoSetParam.NeedDiscernItem = needIntelligentDiscern;
            moduleAutoSetParam.SmartSetRunType = default(SmartSetRunMode);
            moduleAutoSetParam.TempParaData = tempParameterData;
            this.ModuleAutoSetParam = moduleAutoSetParam;
            this.Name = "UC_DP3263AutoSetStepHome";
            this.ResumeLayout(false);
        }
    }
}
