namespace SyveTra.GigabitSystem.UI
{
    partial class FrmLoadModuleFromDB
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase moduleCabinetDataBase1 = new SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase();
            this.crystalButton_getSelectModules = new Nova.Control.CrystalButton();
            this.crystalButton_select = new Nova.Control.CrystalButton();
            this.uC_Module_selectModules = new Nova.Control.ModuleCabinetControl.UC_Module();
            this.SuspendLayout();
            // 
            // crystalButton_getSelectModules
            // 
            this.crystalButton_getSelectModules.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_getSelectModules.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_getSelectModules.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_getSelectModules.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_getSelectModules.ButtonCornorRadius = 3;
            this.crystalButton_getSelectModules.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_getSelectModules.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_getSelectModules.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_getSelectModules.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_getSelectModules.IsButtonFoucs = false;
            this.crystalButton_getSelectModules.Location = new System.Drawing.Point(514, 477);
            this.crystalButton_getSelectModules.Name = "crystalButton_getSelectModules";
            this.crystalButton_getSelectModules.Size = new System.Drawing.Size(120, 30);
            this.crystalButton_getSelectModules.TabIndex = 18;
            this.crystalButton_getSelectModules.Text = "载入选择的灯板";
            this.crystalButton_getSelectModules.Transparency = 50;
            this.crystalButton_getSelectModules.UseVisualStyleBackColor = false;
            this.crystalButton_getSelectModules.Click += new System.EventHandler(this.crystalButton_getSelectModules_Click);
            // 
            // crystalButton_select
            // 
            this.crystalButton_select.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_select.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_select.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_select.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_select.ButtonCornorRadius = 3;
            this.crystalButton_select.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_select.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_select.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_select.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_select.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_select.IsButtonFoucs = false;
            this.crystalButton_select.Location = new System.Drawing.Point(657, 477);
            this.crystalButton_select.Name = "crystalButton_select";
            this.crystalButton_select.Size = new System.Drawing.Size(120, 30);
            this.crystalButton_select.TabIndex = 19;
            this.crystalButton_select.Text = "取消";
            this.crystalButton_select.Transparency = 50;
            this.crystalButton_select.UseVisualStyleBackColor = false;
            this.crystalButton_select.Click += new System.EventHandler(this.crystalButton_select_Click);
            // 
            // uC_Module_selectModules
            // 
            this.uC_Module_selectModules.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_Module_selectModules.CustomSearch = null;
            this.uC_Module_selectModules.IsCustomSearch = false;
            this.uC_Module_selectModules.IsSupportMoreSelect = true;
            this.uC_Module_selectModules.Location = new System.Drawing.Point(13, 13);
            this.uC_Module_selectModules.Margin = new System.Windows.Forms.Padding(0);
            this.uC_Module_selectModules.ModuleCabinetDataBase = moduleCabinetDataBase1;
            this.uC_Module_selectModules.Name = "uC_Module_selectModules";
            this.uC_Module_selectModules.Size = new System.Drawing.Size(774, 458);
            this.uC_Module_selectModules.TabIndex = 20;
            // 
            // FrmLoadModuleFromDB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(798, 517);
            this.Controls.Add(this.uC_Module_selectModules);
            this.Controls.Add(this.crystalButton_select);
            this.Controls.Add(this.crystalButton_getSelectModules);
            this.Name = "FrmLoadModuleFromDB";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmLoadModuleFromDB";
            this.Load += new System.EventHandler(this.FrmLoadModuleFromDB_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_getSelectModules;
        private Nova.Control.CrystalButton crystalButton_select;
        public Nova.Control.ModuleCabinetControl.UC_Module uC_Module_selectModules;
    }
}
