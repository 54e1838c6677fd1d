/*
 * A WinForms user control, exported through MEF as UC_AutoSetStepHomeBase, that supplies the
 * FM6518 chip to the auto-set step screen. The constructor applies designer defaults, then creates
 * one chip-info object, copies its PWM flag to the base, and keeps it for RemoveChannel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
// (unused usings of SyveTra.GigabitSystem.GlobeForSoft and Nova.Windows.Forms.CustomMsgBox dropped: nothing here
// names a type of theirs, and no part holds those namespaces)
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Importers of the base type can receive this control and tell it apart by SelectChipType.
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_FM6518AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Null until the constructor assigns it; RemoveChannel relies on that.
        /// </summary>
        ChipFM6518Info _chipInfo = null;

        public override ChipType SelectChipType
        {
            get { return Common.ChipType.Chip_FM6518; }
        }

        private System.ComponentModel.IContainer components = null;

        public UC_FM6518AutoSetStepHome()
            : base()
        {
            InitializeComponent();
            this._chipInfo = new ChipFM6518Info();

            // Must follow the assignment above, which supplies the flag.
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override void RemoveChannel()
        {
            base.GetMinimumLaw(this._chipInfo);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // The designer never sets components here, so the null check skips it.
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
            UI.NewChip.ModuleAutoSetParam moduleAutoSetParam2 = new UI.NewChip.ModuleAutoSetParam();
            UI.NewChip.NeedIntelligentDiscern needDiscernItem2 = new UI.NewChip.NeedIntelligentDiscern();
            UI.NewChip.TempParameterData tempParaData2 = new UI.NewChip.TempParameterData();
            this.SuspendLayout();
            // 
            // UC_FM6518AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            this.BackColor = System.Drawing.Color.AliceBlue;

            moduleAutoSetParam2.ChipInfo = null;
            moduleAutoSetParam2.DriverNumPerColor = 1;
            moduleAutoSetParam2.IsNornalModule = true;
            moduleAutoSetParam2.LogicalPixColsInMod = 0;
            moduleAutoSetParam2.LogicalPixRowsInMod = 0;
            moduleAutoSetParam2.NeedDiscernItem = needDiscernItem2;
            moduleAutoSetParam2.SmartSetRunType = SyveTra.GigabitSystem.Common.SmartSetRunMode.SelectLoad;
            moduleAutoSetParam2.TempParaData = tempParaData2;
            this.ModuleAutoSetParam = moduleAutoSetParam2;

            this.Name = "UC_FM6518AutoSetStepHome";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
