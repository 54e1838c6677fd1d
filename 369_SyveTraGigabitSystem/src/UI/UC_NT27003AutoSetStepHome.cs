/*
 * Exported through MEF as a setup-wizard home control fixed to the NT27003 chip; the constructor
 * builds the layout, creates the chip's info object and copies its PWM flag into the base class,
 * while InitializeComponent gives the base default module auto-set parameters.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 智能设置向导界面类
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_NT27003AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        public override ChipType SelectChipType
        {
            get { return ChipType.NT27003; }
        }
       private ChipNT27003Info _chipInfo;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 智能设置向导主界面（选择不同芯片信息进行赋值）
        /// </summary>
        public UC_NT27003AutoSetStepHome()
        {
            InitializeComponent();

            _chipInfo = new ChipNT27003Info();
            // Must follow creation of _chipInfo, whose value supplies the flag.
            IsPWMChip = _chipInfo.IsPWMChip;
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
        /// Defaults include no chip info, one driver per color and zero logical pixel rows and
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            var moduleAutoSetParam = new ModuleAutoSetParam();
            groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // This UserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);       

            moduleAutoSetParam.ChipInfo = null;
            moduleAutoSetParam.DriverNumPerColor = 1;
            moduleAutoSetParam.IsNornalModule = true;
            moduleAutoSetParam.LogicalPixColsInMod = 0;
            moduleAutoSetParam.LogicalPixRowsInMod = 0;
            moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();
            moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.Normal;
            moduleAutoSetParam.TempParaData = new TempParameterData();
            ModuleAutoSetParam = moduleAutoSetParam;

            this.Name = "UC_NT27003AutoSetStepHome";
            groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
