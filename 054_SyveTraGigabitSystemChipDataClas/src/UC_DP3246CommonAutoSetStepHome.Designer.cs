namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_DP3246CommonAutoSetStepHome
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam moduleAutoSetParam = new SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam();
            SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern needIntelligentDiscern = new SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern();
            SyveTra.GigabitSystem.UI.NewChip.TempParameterData tempParameterData = new SyveTra.GigabitSystem.UI.NewChip.TempParameterData();
            this.SuspendLayout();
            // 
            // ModuleAutoSetParam
            // 
            moduleAutoSetParam.ChipInfo = null;
            moduleAutoSetParam.DriverNumPerColor = ((byte)(1));
            moduleAutoSetParam.IsNornalModule = true;
            moduleAutoSetParam.LogicalPixColsInMod = ((byte)(0));
            moduleAutoSetParam.LogicalPixRowsInMod = ((byte)(0));
            moduleAutoSetParam.NeedDiscernItem = needIntelligentDiscern;
            moduleAutoSetParam.SmartSetRunType = SyveTra.GigabitSystem.Common.SmartSetRunMode.NoRunSmart;
            moduleAutoSetParam.TempParaData = tempParameterData;
            this.ModuleAutoSetParam = moduleAutoSetParam;
            // 
            // UC_DP3246CommonAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Name = "UC_DP3246CommonAutoSetStepHome";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
