using System.Drawing;
namespace SyveTra.GigabitSystem.UI
{
    partial class UC_TemperatureCoefs
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_return = new Nova.Control.CrystalButton();
            this.groupBox_container = new System.Windows.Forms.GroupBox();
            this.screenViewNew1 = new Nova.Control.ScreenViewLib.ScreenViewNew1();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bt_readFromHW = new Nova.Control.CrystalButton();
            this.label_databasePath = new System.Windows.Forms.Label();
            this.bt_openDB = new Nova.Control.CrystalButton();
            this.textBox_databaseName = new System.Windows.Forms.TextBox();
            this.cb_switch = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_saveToHW = new Nova.Control.CrystalButton();
            this.comboBox_Stepping = new System.Windows.Forms.ComboBox();
            this.bt_reduceBlue = new System.Windows.Forms.Button();
            this.bt_reduceGreen = new System.Windows.Forms.Button();
            this.bt_reduceRed = new System.Windows.Forms.Button();
            this.bt_addBlue = new System.Windows.Forms.Button();
            this.lb_blue = new System.Windows.Forms.Label();
            this.bt_addGreen = new System.Windows.Forms.Button();
            this.lb_green = new System.Windows.Forms.Label();
            this.bt_addRed = new System.Windows.Forms.Button();
            this.lb_red = new System.Windows.Forms.Label();
            this.lb_adjust = new System.Windows.Forms.Label();
            this.saveToFlash = new Nova.Control.CrystalButton();
            this.bt_clear = new Nova.Control.CrystalButton();
            this.bt_export = new Nova.Control.CrystalButton();
            this.crystalButton_Erase = new Nova.Control.CrystalButton();
            this.groupBox_container.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_return
            // 
            this.bt_return.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_return.AutoEllipsis = true;
            this.bt_return.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt_return.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.bt_return.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.bt_return.ButtonClickColor = System.Drawing.Color.Green;
            this.bt_return.ButtonCornorRadius = 5;
            this.bt_return.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.bt_return.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.bt_return.ForeColor = System.Drawing.Color.Black;
            this.bt_return.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_return.IsButtonFoucs = false;
            this.bt_return.Location = new System.Drawing.Point(744, 601);
            this.bt_return.Name = "bt_return";
            this.bt_return.Size = new System.Drawing.Size(80, 30);
            this.bt_return.TabIndex = 3;
            this.bt_return.Text = "返回";
            this.bt_return.Transparency = 50;
            this.bt_return.UseVisualStyleBackColor = false;
            this.bt_return.Click += new System.EventHandler(this.bt_return_Click);
            // 
            // groupBox_container
            // 
            this.groupBox_container.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_container.Controls.Add(this.screenViewNew1);
            this.groupBox_container.Controls.Add(this.panel2);
            this.groupBox_container.Controls.Add(this.panel1);
            this.groupBox_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_container.Location = new System.Drawing.Point(0, 0);
            this.groupBox_container.Name = "groupBox_container";
            this.groupBox_container.Size = new System.Drawing.Size(828, 634);
            this.groupBox_container.TabIndex = 0;
            this.groupBox_container.TabStop = false;
            // 
            // screenViewNew1
            // 
            this.screenViewNew1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.screenViewNew1.DataSouce = null;
            this.screenViewNew1.DrawRegionBackColor = System.Drawing.Color.White;
            this.screenViewNew1.IsDrawModuleGroupLine = false;
            this.screenViewNew1.IsDrawNum = true;
            this.screenViewNew1.IsMultipleSelect = true;
            this.screenViewNew1.LineColor = System.Drawing.Color.Black;
            this.screenViewNew1.Location = new System.Drawing.Point(8, 116);
            this.screenViewNew1.MaxValue = 255F;
            this.screenViewNew1.ModuleGroupColor = System.Drawing.Color.Red;
            this.screenViewNew1.ModuleGroupSize = new System.Drawing.Size(4, 4);
            this.screenViewNew1.ModuleHeight = 40;
            this.screenViewNew1.ModuleWidth = 40;
            this.screenViewNew1.Name = "screenViewNew1";
            this.screenViewNew1.NumColor = System.Drawing.Color.Blue;
            this.screenViewNew1.NumFont = new System.Drawing.Font("宋体", 8F);
            this.screenViewNew1.SelectRectColor = System.Drawing.Color.Yellow;
            this.screenViewNew1.Size = new System.Drawing.Size(814, 466);
            this.screenViewNew1.TabIndex = 45;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bt_readFromHW);
            this.panel2.Controls.Add(this.label_databasePath);
            this.panel2.Controls.Add(this.bt_openDB);
            this.panel2.Controls.Add(this.textBox_databaseName);
            this.panel2.Controls.Add(this.cb_switch);
            this.panel2.Location = new System.Drawing.Point(3, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(771, 42);
            this.panel2.TabIndex = 3;
            // 
            // bt_readFromHW
            // 
            this.bt_readFromHW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_readFromHW.AutoEllipsis = true;
            this.bt_readFromHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt_readFromHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.bt_readFromHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.bt_readFromHW.ButtonClickColor = System.Drawing.Color.Green;
            this.bt_readFromHW.ButtonCornorRadius = 5;
            this.bt_readFromHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.bt_readFromHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.bt_readFromHW.ForeColor = System.Drawing.Color.Black;
            this.bt_readFromHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_readFromHW.IsButtonFoucs = false;
            this.bt_readFromHW.Location = new System.Drawing.Point(361, 8);
            this.bt_readFromHW.Name = "bt_readFromHW";
            this.bt_readFromHW.Size = new System.Drawing.Size(87, 28);
            this.bt_readFromHW.TabIndex = 5;
            this.bt_readFromHW.Text = "硬件回读";
            this.bt_readFromHW.Transparency = 50;
            this.bt_readFromHW.UseVisualStyleBackColor = false;
            this.bt_readFromHW.Click += new System.EventHandler(this.bt_readFromHW_Click);
            // 
            // label_databasePath
            // 
            this.label_databasePath.AutoEllipsis = true;
            this.label_databasePath.Location = new System.Drawing.Point(3, 16);
            this.label_databasePath.Name = "label_databasePath";
            this.label_databasePath.Size = new System.Drawing.Size(79, 20);
            this.label_databasePath.TabIndex = 44;
            this.label_databasePath.Text = "选择数据源：";
            // 
            // bt_openDB
            // 
            this.bt_openDB.AutoEllipsis = true;
            this.bt_openDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt_openDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.bt_openDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.bt_openDB.ButtonClickColor = System.Drawing.Color.Green;
            this.bt_openDB.ButtonCornorRadius = 5;
            this.bt_openDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.bt_openDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.bt_openDB.ForeColor = System.Drawing.Color.Black;
            this.bt_openDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_openDB.IsButtonFoucs = false;
            this.bt_openDB.Location = new System.Drawing.Point(258, 8);
            this.bt_openDB.Name = "bt_openDB";
            this.bt_openDB.Size = new System.Drawing.Size(87, 28);
            this.bt_openDB.TabIndex = 3;
            this.bt_openDB.Text = "数据库导入";
            this.bt_openDB.Transparency = 50;
            this.bt_openDB.UseVisualStyleBackColor = false;
            this.bt_openDB.Click += new System.EventHandler(this.bt_openDB_Click);
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new System.Drawing.Point(108, 13);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new System.Drawing.Size(131, 21);
            this.textBox_databaseName.TabIndex = 2;
            // 
            // cb_switch
            // 
            this.cb_switch.AutoEllipsis = true;
            this.cb_switch.Location = new System.Drawing.Point(578, 8);
            this.cb_switch.Name = "cb_switch";
            this.cb_switch.Size = new System.Drawing.Size(176, 20);
            this.cb_switch.TabIndex = 3;
            this.cb_switch.Text = "温度校正系数开启";
            this.cb_switch.UseVisualStyleBackColor = true;
            this.cb_switch.Click += new System.EventHandler(this.cb_switch_CheckedClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_saveToHW);
            this.panel1.Controls.Add(this.comboBox_Stepping);
            this.panel1.Controls.Add(this.bt_reduceBlue);
            this.panel1.Controls.Add(this.bt_reduceGreen);
            this.panel1.Controls.Add(this.bt_reduceRed);
            this.panel1.Controls.Add(this.bt_addBlue);
            this.panel1.Controls.Add(this.lb_blue);
            this.panel1.Controls.Add(this.bt_addGreen);
            this.panel1.Controls.Add(this.lb_green);
            this.panel1.Controls.Add(this.bt_addRed);
            this.panel1.Controls.Add(this.lb_red);
            this.panel1.Controls.Add(this.lb_adjust);
            this.panel1.Location = new System.Drawing.Point(3, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(771, 42);
            this.panel1.TabIndex = 2;
            // 
            // bt_saveToHW
            // 
            this.bt_saveToHW.AutoEllipsis = true;
            this.bt_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.bt_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.bt_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.bt_saveToHW.ButtonCornorRadius = 5;
            this.bt_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.bt_saveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.bt_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.bt_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_saveToHW.IsButtonFoucs = false;
            this.bt_saveToHW.Location = new System.Drawing.Point(522, 6);
            this.bt_saveToHW.Name = "bt_saveToHW";
            this.bt_saveToHW.Size = new System.Drawing.Size(82, 30);
            this.bt_saveToHW.TabIndex = 4;
            this.bt_saveToHW.Text = "发送到硬件";
            this.bt_saveToHW.Transparency = 50;
            this.bt_saveToHW.UseVisualStyleBackColor = false;
            this.bt_saveToHW.Click += new System.EventHandler(this.bt_saveToHW_Click);
            // 
            // comboBox_Stepping
            // 
            this.comboBox_Stepping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Stepping.FormattingEnabled = true;
            this.comboBox_Stepping.Location = new System.Drawing.Point(42, 9);
            this.comboBox_Stepping.Name = "comboBox_Stepping";
            this.comboBox_Stepping.Size = new System.Drawing.Size(65, 20);
            this.comboBox_Stepping.TabIndex = 47;
            // 
            // bt_reduceBlue
            // 
            this.bt_reduceBlue.Location = new System.Drawing.Point(437, 6);
            this.bt_reduceBlue.Name = "bt_reduceBlue";
            this.bt_reduceBlue.Size = new System.Drawing.Size(35, 23);
            this.bt_reduceBlue.TabIndex = 46;
            this.bt_reduceBlue.Text = "-";
            this.bt_reduceBlue.UseVisualStyleBackColor = true;
            this.bt_reduceBlue.Click += new System.EventHandler(this.bt_adjust_Click);
            // 
            // bt_reduceGreen
            // 
            this.bt_reduceGreen.Location = new System.Drawing.Point(310, 6);
            this.bt_reduceGreen.Name = "bt_reduceGreen";
            this.bt_reduceGreen.Size = new System.Drawing.Size(35, 23);
            this.bt_reduceGreen.TabIndex = 46;
            this.bt_reduceGreen.Text = "-";
            this.bt_reduceGreen.UseVisualStyleBackColor = true;
            this.bt_reduceGreen.Click += new System.EventHandler(this.bt_adjust_Click);
            // 
            // bt_reduceRed
            // 
            this.bt_reduceRed.Location = new System.Drawing.Point(193, 7);
            this.bt_reduceRed.Name = "bt_reduceRed";
            this.bt_reduceRed.Size = new System.Drawing.Size(35, 23);
            this.bt_reduceRed.TabIndex = 46;
            this.bt_reduceRed.Text = "-";
            this.bt_reduceRed.UseVisualStyleBackColor = true;
            this.bt_reduceRed.Click += new System.EventHandler(this.bt_adjust_Click);
            // 
            // bt_addBlue
            // 
            this.bt_addBlue.Location = new System.Drawing.Point(396, 6);
            this.bt_addBlue.Name = "bt_addBlue";
            this.bt_addBlue.Size = new System.Drawing.Size(35, 23);
            this.bt_addBlue.TabIndex = 45;
            this.bt_addBlue.Text = "+";
            this.bt_addBlue.UseVisualStyleBackColor = true;
            this.bt_addBlue.Click += new System.EventHandler(this.bt_adjust_Click);
            // 
            // lb_blue
            // 
            this.lb_blue.AutoEllipsis = true;
            this.lb_blue.ForeColor = System.Drawing.Color.Blue;
            this.lb_blue.Location = new System.Drawing.Point(372, 9);
            this.lb_blue.Name = "lb_blue";
            this.lb_blue.Size = new System.Drawing.Size(27, 20);
            this.lb_blue.TabIndex = 44;
            this.lb_blue.Text = "蓝";
            // 
            // bt_addGreen
            // 
            this.bt_addGreen.Location = new System.Drawing.Point(269, 6);
            this.bt_addGreen.Name = "bt_addGreen";
            this.bt_addGreen.Size = new System.Drawing.Size(35, 23);
            this.bt_addGreen.TabIndex = 45;
            this.bt_addGreen.Text = "+";
            this.bt_addGreen.UseVisualStyleBackColor = true;
            this.bt_addGreen.Click += new System.EventHandler(this.bt_adjust_Click);
            // 
            // lb_green
            // 
            this.lb_green.AutoEllipsis = true;
            this.lb_green.ForeColor = System.Drawing.Color.Lime;
            this.lb_green.Location = new System.Drawing.Point(245, 9);
            this.lb_green.Name = "lb_green";
            this.lb_green.Size = new System.Drawing.Size(27, 20);
            this.lb_green.TabIndex = 44;
            this.lb_green.Text = "绿";
            // 
            // bt_addRed
            // 
            this.bt_addRed.Location = new System.Drawing.Point(152, 7);
            this.bt_addRed.Name = "bt_addRed";
            this.bt_addRed.Size = new System.Drawing.Size(35, 23);
            this.bt_addRed.TabIndex = 45;
            this.bt_addRed.Text = "+";
            this.bt_addRed.UseVisualStyleBackColor = true;
            this.bt_addRed.Click += new System.EventHandler(this.bt_adjust_Click);
            // 
            // lb_red
            // 
            this.lb_red.AutoEllipsis = true;
            this.lb_red.ForeColor = System.Drawing.Color.Red;
            this.lb_red.Location = new System.Drawing.Point(132, 9);
            this.lb_red.Name = "lb_red";
            this.lb_red.Size = new System.Drawing.Size(27, 20);
            this.lb_red.TabIndex = 44;
            this.lb_red.Text = "红";
            // 
            // lb_adjust
            // 
            this.lb_adjust.AutoEllipsis = true;
            this.lb_adjust.Location = new System.Drawing.Point(3, 12);
            this.lb_adjust.Name = "lb_adjust";
            this.lb_adjust.Size = new System.Drawing.Size(48, 17);
            this.lb_adjust.TabIndex = 44;
            this.lb_adjust.Text = "微调：";
            // 
            // saveToFlash
            // 
            this.saveToFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveToFlash.AutoEllipsis = true;
            this.saveToFlash.BackColor = System.Drawing.Color.DodgerBlue;
            this.saveToFlash.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.saveToFlash.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.saveToFlash.ButtonClickColor = System.Drawing.Color.Green;
            this.saveToFlash.ButtonCornorRadius = 5;
            this.saveToFlash.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.saveToFlash.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.saveToFlash.ForeColor = System.Drawing.Color.Black;
            this.saveToFlash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveToFlash.IsButtonFoucs = false;
            this.saveToFlash.Location = new System.Drawing.Point(658, 601);
            this.saveToFlash.Name = "saveToFlash";
            this.saveToFlash.Size = new System.Drawing.Size(80, 30);
            this.saveToFlash.TabIndex = 4;
            this.saveToFlash.Text = "固化";
            this.saveToFlash.Transparency = 50;
            this.saveToFlash.UseVisualStyleBackColor = false;
            this.saveToFlash.Click += new System.EventHandler(this.saveToFlash_Click);
            // 
            // bt_clear
            // 
            this.bt_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_clear.AutoEllipsis = true;
            this.bt_clear.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt_clear.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.bt_clear.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.bt_clear.ButtonClickColor = System.Drawing.Color.Green;
            this.bt_clear.ButtonCornorRadius = 5;
            this.bt_clear.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.bt_clear.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.bt_clear.ForeColor = System.Drawing.Color.Black;
            this.bt_clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_clear.IsButtonFoucs = false;
            this.bt_clear.Location = new System.Drawing.Point(5, 601);
            this.bt_clear.Name = "bt_clear";
            this.bt_clear.Size = new System.Drawing.Size(80, 30);
            this.bt_clear.TabIndex = 2;
            this.bt_clear.Text = "清除";
            this.bt_clear.Transparency = 50;
            this.bt_clear.UseVisualStyleBackColor = false;
            this.bt_clear.Click += new System.EventHandler(this.bt_clear_Click);
            // 
            // bt_export
            // 
            this.bt_export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_export.AutoEllipsis = true;
            this.bt_export.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt_export.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.bt_export.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.bt_export.ButtonClickColor = System.Drawing.Color.Green;
            this.bt_export.ButtonCornorRadius = 5;
            this.bt_export.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.bt_export.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.bt_export.ForeColor = System.Drawing.Color.Black;
            this.bt_export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_export.IsButtonFoucs = false;
            this.bt_export.Location = new System.Drawing.Point(91, 601);
            this.bt_export.Name = "bt_export";
            this.bt_export.Size = new System.Drawing.Size(80, 30);
            this.bt_export.TabIndex = 2;
            this.bt_export.Text = "导出";
            this.bt_export.Transparency = 50;
            this.bt_export.UseVisualStyleBackColor = false;
            this.bt_export.Click += new System.EventHandler(this.bt_export_Click);
            // 
            // crystalButton_Erase
            // 
            this.crystalButton_Erase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Erase.AutoEllipsis = true;
            this.crystalButton_Erase.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Erase.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Erase.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Erase.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Erase.ButtonCornorRadius = 5;
            this.crystalButton_Erase.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Erase.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Erase.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Erase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Erase.IsButtonFoucs = false;
            this.crystalButton_Erase.Location = new System.Drawing.Point(177, 601);
            this.crystalButton_Erase.Name = "crystalButton_Erase";
            this.crystalButton_Erase.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Erase.TabIndex = 5;
            this.crystalButton_Erase.Text = "擦除";
            this.crystalButton_Erase.Transparency = 50;
            this.crystalButton_Erase.UseVisualStyleBackColor = false;
            this.crystalButton_Erase.Click += new System.EventHandler(this.crystalButton_Erase_Click);
            // 
            // UC_TemperatureCoefs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.bt_clear);
            this.Controls.Add(this.bt_export);
            this.Controls.Add(this.saveToFlash);
            this.Controls.Add(this.crystalButton_Erase);
            this.Controls.Add(this.bt_return);
            this.Controls.Add(this.groupBox_container);
            this.Name = "UC_TemperatureCoefs";
            this.Size = new System.Drawing.Size(828, 634);
            this.Load += new System.EventHandler(this.UC_TemperatureCoefs_Load);
            this.groupBox_container.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton bt_return;
        private System.Windows.Forms.GroupBox groupBox_container;
        private Nova.Control.CrystalButton bt_clear;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cb_switch;
        private Nova.Control.CrystalButton bt_saveToHW;
        private System.Windows.Forms.Panel panel2;
        private Nova.Control.CrystalButton bt_openDB;
        private System.Windows.Forms.TextBox textBox_databaseName;
        private System.Windows.Forms.Label label_databasePath;
        private Nova.Control.CrystalButton bt_export;
        private Nova.Control.ScreenViewLib.ScreenViewNew1 screenViewNew1;
        private System.Windows.Forms.ComboBox comboBox_Stepping;
        private System.Windows.Forms.Button bt_reduceBlue;
        private System.Windows.Forms.Button bt_reduceGreen;
        private System.Windows.Forms.Button bt_reduceRed;
        private System.Windows.Forms.Button bt_addBlue;
        private System.Windows.Forms.Label lb_blue;
        private System.Windows.Forms.Button bt_addGreen;
        private System.Windows.Forms.Label lb_green;
        private System.Windows.Forms.Button bt_addRed;
        private System.Windows.Forms.Label lb_red;
        private System.Windows.Forms.Label lb_adjust;
        private Nova.Control.CrystalButton saveToFlash;
        private Nova.Control.CrystalButton bt_readFromHW;
        private Nova.Control.CrystalButton crystalButton_Erase;
    }
}
