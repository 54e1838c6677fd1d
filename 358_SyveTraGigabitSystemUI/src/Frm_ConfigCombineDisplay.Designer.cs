namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ConfigCombineDisplay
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

        private Nova.Control.CrystalButton NewButton(string name, string text, int x)
        {
            Nova.Control.CrystalButton button = new Nova.Control.CrystalButton();
            button.AutoEllipsis = true;
            button.BackColor = System.Drawing.Color.DodgerBlue;
            button.ForeColor = System.Drawing.Color.Black;
            button.Location = new System.Drawing.Point(x, 8);
            button.Name = name;
            button.Size = new System.Drawing.Size(93, 32);
            button.Text = text;
            this.panel_Buttons.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.tabControl_SupperDisplay = new System.Windows.Forms.TabControl();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.panel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_SupperDisplay
            // 
            this.tabControl_SupperDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_SupperDisplay.Name = "tabControl_SupperDisplay";
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(900, 48);
            this.crystalButton_Add = NewButton("crystalButton_Add", "添加", 12);
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            this.crystalButton_Delete = NewButton("crystalButton_Delete", "删除", 117);
            this.crystalButton_Delete.Click += new System.EventHandler(this.crystalButton_Delete_Click);
            this.crystalButton_Save = NewButton("crystalButton_Save", "保存", 690);
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            this.crystalButton_Close = NewButton("crystalButton_Close", "关闭", 795);
            this.crystalButton_Close.Click += new System.EventHandler(this.crystalButton_Close_Click);
            // 
            // Frm_ConfigCombineDisplay
            // 
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.tabControl_SupperDisplay);
            this.Controls.Add(this.panel_Buttons);
            this.KeyPreview = true;
            this.Name = "Frm_ConfigCombineDisplay";
            this.Text = "多屏管理";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ConfigCombineDisplay_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_ConfigCombineDisplay_KeyUp);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ConfigCombineDisplay_FormClosed);
            this.panel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl_SupperDisplay;
        private System.Windows.Forms.Panel panel_Buttons;
        private Nova.Control.CrystalButton crystalButton_Add;
        private Nova.Control.CrystalButton crystalButton_Delete;
        private Nova.Control.CrystalButton crystalButton_Save;
        private Nova.Control.CrystalButton crystalButton_Close;
    }
}
