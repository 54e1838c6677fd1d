namespace SyveTra.GigabitSystem.UI
{
    partial class UC_UpLoadCoefficient
    {

        /// <summary>
        /// 上传系数。
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_uploadCoeficient;
        /// <summary>
        /// 保存到接收卡。
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_saveToScanner;
        /// <summary>
        /// 撤销上次操作。
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_undoLast;
        /// <summary>
        /// 擦除系数。
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_erasureCoef;

        /// <summary>
        /// 右键菜单
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_colorZoneMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_hideColorZone;

        public override int CurrentScreenIndex
        {
            set
            {
                _currentScreenIndex = value;
            }
        }

        #region 组件设计器生成的代码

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.crystalButton_uploadCoeficient = new Nova.Control.CrystalButton();
            this.crystalButton_saveToScanner = new Nova.Control.CrystalButton();
            this.crystalButton_undoLast = new Nova.Control.CrystalButton();
            this.crystalButton_erasureCoef = new Nova.Control.CrystalButton();
            this.contextMenuStrip_colorZoneMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_hideColorZone = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_operation = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_uploadAndSave = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip_colorZoneMenu.SuspendLayout();
            this.groupBox_operation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_uploadAndSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_uploadCoeficient
            // 
            this.crystalButton_uploadCoeficient.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_uploadCoeficient.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_uploadCoeficient.ButtonCornorRadius = 5;
            this.crystalButton_uploadCoeficient.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_uploadCoeficient.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_uploadCoeficient.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_uploadCoeficient.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_uploadCoeficient.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_uploadCoeficient.IsButtonFoucs = false;
            this.crystalButton_uploadCoeficient.Location = new System.Drawing.Point(10, 16);
            this.crystalButton_uploadCoeficient.Name = "crystalButton_uploadCoeficient";
            this.crystalButton_uploadCoeficient.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_uploadCoeficient.TabIndex = 0;
            this.crystalButton_uploadCoeficient.Text = "上传系数";
            this.crystalButton_uploadCoeficient.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_uploadCoeficient.Transparency = 50;
            this.crystalButton_uploadCoeficient.UseVisualStyleBackColor = false;
            this.crystalButton_uploadCoeficient.Click += new System.EventHandler(this.crystalButton_uploadCoeficient_Click);
            // 
            // crystalButton_saveToScanner
            // 
            this.crystalButton_saveToScanner.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToScanner.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToScanner.ButtonCornorRadius = 5;
            this.crystalButton_saveToScanner.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToScanner.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToScanner.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToScanner.Enabled = false;
            this.crystalButton_saveToScanner.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToScanner.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToScanner.IsButtonFoucs = false;
            this.crystalButton_saveToScanner.Location = new System.Drawing.Point(110, 16);
            this.crystalButton_saveToScanner.Name = "crystalButton_saveToScanner";
            this.crystalButton_saveToScanner.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_saveToScanner.TabIndex = 1;
            this.crystalButton_saveToScanner.Text = "保存到接收卡";
            this.crystalButton_saveToScanner.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToScanner.Transparency = 50;
            this.crystalButton_saveToScanner.UseVisualStyleBackColor = false;
            this.crystalButton_saveToScanner.Click += new System.EventHandler(this.crystalButton_saveToScanner_Click);
            // 
            // crystalButton_undoLast
            // 
            this.crystalButton_undoLast.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_undoLast.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_undoLast.ButtonCornorRadius = 5;
            this.crystalButton_undoLast.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_undoLast.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_undoLast.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_undoLast.Enabled = false;
            this.crystalButton_undoLast.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_undoLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_undoLast.IsButtonFoucs = false;
            this.crystalButton_undoLast.Location = new System.Drawing.Point(10, 20);
            this.crystalButton_undoLast.Name = "crystalButton_undoLast";
            this.crystalButton_undoLast.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_undoLast.TabIndex = 0;
            this.crystalButton_undoLast.Text = "撤销更改";
            this.crystalButton_undoLast.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_undoLast.Transparency = 50;
            this.crystalButton_undoLast.UseVisualStyleBackColor = false;
            this.crystalButton_undoLast.Click += new System.EventHandler(this.crystalButton_undoLast_Click);
            // 
            // crystalButton_erasureCoef
            // 
            this.crystalButton_erasureCoef.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_erasureCoef.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_erasureCoef.ButtonCornorRadius = 5;
            this.crystalButton_erasureCoef.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_erasureCoef.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_erasureCoef.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_erasureCoef.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_erasureCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_erasureCoef.IsButtonFoucs = false;
            this.crystalButton_erasureCoef.Location = new System.Drawing.Point(108, 20);
            this.crystalButton_erasureCoef.Name = "crystalButton_erasureCoef";
            this.crystalButton_erasureCoef.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_erasureCoef.TabIndex = 1;
            this.crystalButton_erasureCoef.Text = "擦除系数";
            this.crystalButton_erasureCoef.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_erasureCoef.Transparency = 50;
            this.crystalButton_erasureCoef.UseVisualStyleBackColor = false;
            this.crystalButton_erasureCoef.Click += new System.EventHandler(this.crystalButton_erasureCoef_Click);
            // 
            // contextMenuStrip_colorZoneMenu
            // 
            this.contextMenuStrip_colorZoneMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_hideColorZone});
            this.contextMenuStrip_colorZoneMenu.Name = "contextMenuStrip_colorZoneMenu";
            this.contextMenuStrip_colorZoneMenu.Size = new System.Drawing.Size(118, 26);
            // 
            // ToolStripMenuItem_hideColorZone
            // 
            this.ToolStripMenuItem_hideColorZone.Name = "ToolStripMenuItem_hideColorZone";
            this.ToolStripMenuItem_hideColorZone.Size = new System.Drawing.Size(117, 22);
            this.ToolStripMenuItem_hideColorZone.Text = "Hide(&H)";
            // 
            // groupBox_operation
            // 
            this.groupBox_operation.Controls.Add(this.groupBox1);
            this.groupBox_operation.Controls.Add(this.groupBox_uploadAndSave);
            this.groupBox_operation.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_operation.Location = new System.Drawing.Point(0, 0);
            this.groupBox_operation.Name = "groupBox_operation";
            this.groupBox_operation.Size = new System.Drawing.Size(392, 155);
            this.groupBox_operation.TabIndex = 0;
            this.groupBox_operation.TabStop = false;
            this.groupBox_operation.Text = "硬件操作";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.crystalButton_undoLast);
            this.groupBox1.Controls.Add(this.crystalButton_erasureCoef);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 61);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // groupBox_uploadAndSave
            // 
            this.groupBox_uploadAndSave.Controls.Add(this.crystalButton_uploadCoeficient);
            this.groupBox_uploadAndSave.Controls.Add(this.crystalButton_saveToScanner);
            this.groupBox_uploadAndSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_uploadAndSave.Location = new System.Drawing.Point(3, 17);
            this.groupBox_uploadAndSave.Name = "groupBox_uploadAndSave";
            this.groupBox_uploadAndSave.Size = new System.Drawing.Size(386, 57);
            this.groupBox_uploadAndSave.TabIndex = 0;
            this.groupBox_uploadAndSave.TabStop = false;
            // 
            // UC_UpLoadCoefficient
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_operation);
            this.Name = "UC_UpLoadCoefficient";
            this.Size = new System.Drawing.Size(392, 608);
            this.Load += new System.EventHandler(this.UC_UpLoadCoefficient_Load);
            this.contextMenuStrip_colorZoneMenu.ResumeLayout(false);
            this.groupBox_operation.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox_uploadAndSave.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 硬件操作
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_operation;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// 上传和保存
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_uploadAndSave;


        #endregion

        #endregion
    }
}
