namespace SyveTra.GigabitSystem.UI
{
    partial class Form_IrregularCabinetBase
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_IrregularCabinetBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 199);
            this.Name = "Form_IrregularCabinetBase";
            this.Text = "Form_IrregularCabinetBase";
            this.ResumeLayout(false);
        }
    }
}
