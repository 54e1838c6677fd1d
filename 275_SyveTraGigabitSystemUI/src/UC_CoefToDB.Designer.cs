namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CoefToDB
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseDatabase(true);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.seperatePanel_coefsToDB = new Nova.Control.Panel.SeperatePanel();
            this.label_databasePath = new System.Windows.Forms.Label();
            this.textBox_databaseName = new System.Windows.Forms.TextBox();
            this.crystalButton_openDB = new Nova.Control.CrystalButton();
            this.panel_dbType = new System.Windows.Forms.Panel();
            this.radioButton_screenDB = new System.Windows.Forms.RadioButton();
            this.radioButton_cabinetDB = new System.Windows.Forms.RadioButton();
            this.panel_layer = new System.Windows.Forms.Panel();
            this.radioButton_common = new System.Windows.Forms.RadioButton();
            this.radioButton_multiLayer = new System.Windows.Forms.RadioButton();
            this.radioButton_dynamic = new System.Windows.Forms.RadioButton();
            this.panel_dbType.SuspendLayout();
            this.panel_layer.SuspendLayout();
            this.SuspendLayout();
            // 
            // seperatePanel_coefsToDB
            // 
            this.seperatePanel_coefsToDB.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_coefsToDB.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_coefsToDB.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_coefsToDB.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_coefsToDB.Location = new System.Drawing.Point(0, 0);
            this.seperatePanel_coefsToDB.Name = "seperatePanel_coefsToDB";
            this.seperatePanel_coefsToDB.Size = new System.Drawing.Size(560, 25);
            this.seperatePanel_coefsToDB.TabIndex = 0;
            this.seperatePanel_coefsToDB.Text = "选择系数保存的文件";
            // 
            // label_databasePath
            // 
            this.label_databasePath.AutoEllipsis = true;
            this.label_databasePath.Location = new System.Drawing.Point(14, 44);
            this.label_databasePath.Name = "label_databasePath";
            this.label_databasePath.Size = new System.Drawing.Size(103, 20);
            this.label_databasePath.TabIndex = 1;
            this.label_databasePath.Text = "数据库文件：";
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new System.Drawing.Point(120, 41);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new System.Drawing.Size(300, 21);
            this.textBox_databaseName.TabIndex = 2;
            // 
            // crystalButton_openDB
            // 
            this.crystalButton_openDB.Location = new System.Drawing.Point(430, 38);
            this.crystalButton_openDB.Name = "crystalButton_openDB";
            this.crystalButton_openDB.Size = new System.Drawing.Size(80, 27);
            this.crystalButton_openDB.TabIndex = 3;
            this.crystalButton_openDB.Text = "浏览...";
            this.crystalButton_openDB.Click += new System.EventHandler(this.crystalButton_openDB_Click);
            // 
            // panel_dbType
            // 
            this.panel_dbType.Controls.Add(this.radioButton_screenDB);
            this.panel_dbType.Controls.Add(this.radioButton_cabinetDB);
            this.panel_dbType.Location = new System.Drawing.Point(14, 75);
            this.panel_dbType.Name = "panel_dbType";
            this.panel_dbType.Size = new System.Drawing.Size(500, 28);
            this.panel_dbType.TabIndex = 4;
            // 
            // radioButton_screenDB
            // 
            this.radioButton_screenDB.Checked = true;
            this.radioButton_screenDB.Location = new System.Drawing.Point(0, 4);
            this.radioButton_screenDB.Name = "radioButton_screenDB";
            this.radioButton_screenDB.Size = new System.Drawing.Size(150, 20);
            this.radioButton_screenDB.TabIndex = 0;
            this.radioButton_screenDB.TabStop = true;
            this.radioButton_screenDB.Text = "全屏数据库";
            // 
            // radioButton_cabinetDB
            // 
            this.radioButton_cabinetDB.Location = new System.Drawing.Point(160, 4);
            this.radioButton_cabinetDB.Name = "radioButton_cabinetDB";
            this.radioButton_cabinetDB.Size = new System.Drawing.Size(150, 20);
            this.radioButton_cabinetDB.TabIndex = 1;
            this.radioButton_cabinetDB.Text = "箱体数据库";
            // 
            // panel_layer
            // 
            this.panel_layer.Controls.Add(this.radioButton_common);
            this.panel_layer.Controls.Add(this.radioButton_multiLayer);
            this.panel_layer.Controls.Add(this.radioButton_dynamic);
            this.panel_layer.Location = new System.Drawing.Point(14, 110);
            this.panel_layer.Name = "panel_layer";
            this.panel_layer.Size = new System.Drawing.Size(500, 28);
            this.panel_layer.TabIndex = 5;
            // 
            // radioButton_common
            // 
            this.radioButton_common.Checked = true;
            this.radioButton_common.Location = new System.Drawing.Point(0, 4);
            this.radioButton_common.Name = "radioButton_common";
            this.radioButton_common.Size = new System.Drawing.Size(150, 20);
            this.radioButton_common.TabIndex = 0;
            this.radioButton_common.TabStop = true;
            this.radioButton_common.Text = "逐点校正";
            // 
            // radioButton_multiLayer
            // 
            this.radioButton_multiLayer.Location = new System.Drawing.Point(160, 4);
            this.radioButton_multiLayer.Name = "radioButton_multiLayer";
            this.radioButton_multiLayer.Size = new System.Drawing.Size(150, 20);
            this.radioButton_multiLayer.TabIndex = 1;
            this.radioButton_multiLayer.Text = "全灰阶校正";
            // 
            // radioButton_dynamic
            // 
            this.radioButton_dynamic.Location = new System.Drawing.Point(320, 4);
            this.radioButton_dynamic.Name = "radioButton_dynamic";
            this.radioButton_dynamic.Size = new System.Drawing.Size(150, 20);
            this.radioButton_dynamic.TabIndex = 2;
            this.radioButton_dynamic.Text = "全灰阶校正2.0";
            // 
            // UC_CoefToDB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_layer);
            this.Controls.Add(this.panel_dbType);
            this.Controls.Add(this.crystalButton_openDB);
            this.Controls.Add(this.textBox_databaseName);
            this.Controls.Add(this.label_databasePath);
            this.Controls.Add(this.seperatePanel_coefsToDB);
            this.Name = "UC_CoefToDB";
            this.Size = new System.Drawing.Size(560, 160);
            this.panel_dbType.ResumeLayout(false);
            this.panel_layer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Nova.Control.Panel.SeperatePanel seperatePanel_coefsToDB;
        private System.Windows.Forms.Label label_databasePath;
        private System.Windows.Forms.TextBox textBox_databaseName;
        private Nova.Control.CrystalButton crystalButton_openDB;
        private System.Windows.Forms.Panel panel_dbType;
        private System.Windows.Forms.RadioButton radioButton_screenDB;
        private System.Windows.Forms.RadioButton radioButton_cabinetDB;
        private System.Windows.Forms.Panel panel_layer;
        private System.Windows.Forms.RadioButton radioButton_common;
        private System.Windows.Forms.RadioButton radioButton_multiLayer;
        private System.Windows.Forms.RadioButton radioButton_dynamic;
    }
}
