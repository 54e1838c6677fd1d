namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_HBS1910AutoSetStepHome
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
            this.SuspendLayout();
            // 
            // UC_HBS1910AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Name = "UC_HBS1910AutoSetStepHome";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
