namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CFD304AutoSetStepHome
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            NewChip.ModuleAutoSetParam moduleAutoSetParam1 = new NewChip.ModuleAutoSetParam();
            NewChip.NeedIntelligentDiscern needIntelligentDiscern1 = new NewChip.NeedIntelligentDiscern();
            NewChip.TempParameterData tempParameterData1 = new NewChip.TempParameterData();
            this.SuspendLayout();
            // 
            // UC_CFD304AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            moduleAutoSetParam1.ChipInfo = null;
            moduleAutoSetParam1.DriverNumPerColor = ((byte)(1));
            moduleAutoSetParam1.IsNornalModule = true;
            moduleAutoSetParam1.LogicalPixColsInMod = ((byte)(0));
            moduleAutoSetParam1.LogicalPixRowsInMod = ((byte)(0));
            moduleAutoSetParam1.NeedDiscernItem = needIntelligentDiscern1;
            moduleAutoSetParam1.SmartSetRunType = default(Common.SmartSetRunMode);
            moduleAutoSetParam1.TempParaData = tempParameterData1;
            this.ModuleAutoSetParam = moduleAutoSetParam1;
            this.Name = "UC_CFD304AutoSetStepHome";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
