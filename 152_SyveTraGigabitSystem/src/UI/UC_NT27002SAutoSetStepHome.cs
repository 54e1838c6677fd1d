/*
 * Provides the home step of the automatic setup for the NT27002S chip type, exported through MEF
 * under its base type. Construction lays out the control, then sets the PWM flag from fresh chip
 * info.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_NT27002SAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region DEF

        public override ChipType SelectChipType { get { return ChipType.Chip_NT27002S; } }

        private ChipNT27002SInfo _chipInfo = null;

        private IContainer components = null;

        #endregion
        public UC_NT27002SAutoSetStepHome()
        {
            InitializeComponent();

            _chipInfo = new ChipNT27002SInfo();
            // Runs after InitializeComponent, so layout finishes before the PWM flag is set.
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not during finalization.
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
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            moduleAutoSetParam.ChipInfo = null;
            moduleAutoSetParam.DriverNumPerColor = 1;
            moduleAutoSetParam.IsNornalModule = true;
            moduleAutoSetParam.LogicalPixColsInMod = 0;
            moduleAutoSetParam.LogicalPixRowsInMod = 0;
            moduleAutoSetParam.NeedDiscernItem = needIntelligentDiscern;
            moduleAutoSetParam.SmartSetRunType = default(SmartSetRunMode);
            moduleAutoSetParam.TempParaData = tempParameterData;
            this.ModuleAutoSetParam = moduleAutoSetParam;
            this.Name = "UC_NT27002SAutoSetStepHome";
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
