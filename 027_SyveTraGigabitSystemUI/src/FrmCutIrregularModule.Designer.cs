namespace SyveTra.GigabitSystem.UI
{
    partial class FrmCutIrregularModule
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_Tip = new System.Windows.Forms.Label();
            this.crystalButton_Redo = new Nova.Control.CrystalButton();
            this.crystalButton_Cut = new Nova.Control.CrystalButton();
            this.crystalButton_CutRetracement = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.moduleDrawCanvas = new SyveTra.GigabitSystem.UI.IrregularModule.ModuleDrawCanvas();
            this.crystalButton_Apply = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1028, 498);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.crystalButton_Apply);
            this.groupBox2.Controls.Add(this.label_Tip);
            this.groupBox2.Controls.Add(this.crystalButton_Redo);
            this.groupBox2.Controls.Add(this.crystalButton_Cut);
            this.groupBox2.Controls.Add(this.crystalButton_CutRetracement);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1022, 64);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作";
            // 
            // label_Tip
            // 
            this.label_Tip.AutoSize = true;
            this.label_Tip.BackColor = System.Drawing.Color.Orange;
            this.label_Tip.Location = new System.Drawing.Point(28, 47);
            this.label_Tip.Name = "label_Tip";
            this.label_Tip.Size = new System.Drawing.Size(881, 12);
            this.label_Tip.TabIndex = 42;
            this.label_Tip.Text = "追加选择: ↑↓←→; 行或列选择: Shift+↑↓←→; 取消选择: Ctrl+↑↓←→; 删除: Delete; 回撤: Ctrl+Z; 重做: Ctrl+Y; 缩放: Ctrl+鼠标选中+滚轮;";
            // 
            // crystalButton_Redo
            // 
            this.crystalButton_Redo.AutoEllipsis = true;
            this.crystalButton_Redo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Redo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Redo.ButtonCornorRadius = 5;
            this.crystalButton_Redo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Redo.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Redo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Redo.IsButtonFoucs = false;
            this.crystalButton_Redo.Location = new System.Drawing.Point(151, 14);
            this.crystalButton_Redo.Name = "crystalButton_Redo";
            this.crystalButton_Redo.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_Redo.TabIndex = 41;
            this.crystalButton_Redo.Text = "重做";
            this.crystalButton_Redo.Transparency = 50;
            this.crystalButton_Redo.UseVisualStyleBackColor = false;
            this.crystalButton_Redo.Click += new System.EventHandler(this.crystalButton_Redo_Click);
            // 
            // crystalButton_Cut
            // 
            this.crystalButton_Cut.AutoEllipsis = true;
            this.crystalButton_Cut.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cut.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cut.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cut.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cut.ButtonCornorRadius = 5;
            this.crystalButton_Cut.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cut.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cut.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cut.IsButtonFoucs = false;
            this.crystalButton_Cut.Location = new System.Drawing.Point(30, 14);
            this.crystalButton_Cut.Name = "crystalButton_Cut";
            this.crystalButton_Cut.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_Cut.TabIndex = 36;
            this.crystalButton_Cut.Text = "剪裁";
            this.crystalButton_Cut.Transparency = 50;
            this.crystalButton_Cut.UseVisualStyleBackColor = false;
            this.crystalButton_Cut.Click += new System.EventHandler(this.crystalButton_Cut_Click);
            // 
            // crystalButton_CutRetracement
            // 
            this.crystalButton_CutRetracement.AutoEllipsis = true;
            this.crystalButton_CutRetracement.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CutRetracement.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CutRetracement.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CutRetracement.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CutRetracement.ButtonCornorRadius = 5;
            this.crystalButton_CutRetracement.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CutRetracement.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CutRetracement.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_CutRetracement.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CutRetracement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CutRetracement.IsButtonFoucs = false;
            this.crystalButton_CutRetracement.Location = new System.Drawing.Point(90, 14);
            this.crystalButton_CutRetracement.Name = "crystalButton_CutRetracement";
            this.crystalButton_CutRetracement.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_CutRetracement.TabIndex = 28;
            this.crystalButton_CutRetracement.Text = "回撤";
            this.crystalButton_CutRetracement.Transparency = 50;
            this.crystalButton_CutRetracement.UseVisualStyleBackColor = false;
            this.crystalButton_CutRetracement.Click += new System.EventHandler(this.crystalButton_CutRetracement_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.moduleDrawCanvas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1022, 422);
            this.panel1.TabIndex = 5;
            // 
            // moduleDrawCanvas
            // 
            this.moduleDrawCanvas.BackColor = System.Drawing.Color.Gray;
            this.moduleDrawCanvas.Context = null;
            this.moduleDrawCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleDrawCanvas.DrawRegionBackColor = System.Drawing.Color.White;
            this.moduleDrawCanvas.ForeColor = System.Drawing.Color.Gray;
            this.moduleDrawCanvas.GridDrawLocationStyle = SyveTra.GigabitSystem.UI.IrregularModule.LedPointBasicGrid.DrawLoationType.Center;
            this.moduleDrawCanvas.GridHeight = 20F;
            this.moduleDrawCanvas.GridWidth = 20F;
            this.moduleDrawCanvas.IsAutoZoom = false;
            this.moduleDrawCanvas.IsDrawNum = true;
            this.moduleDrawCanvas.LastMousePoint = new System.Drawing.Point(0, 0);
            this.moduleDrawCanvas.LineColor = System.Drawing.Color.Black;
            this.moduleDrawCanvas.LineWidth = 1F;
            this.moduleDrawCanvas.Location = new System.Drawing.Point(0, 0);
            this.moduleDrawCanvas.ModuleHeight = 40;
            this.moduleDrawCanvas.ModuleWidth = 40;
            this.moduleDrawCanvas.MouseWheelUnitPixels = 1;
            this.moduleDrawCanvas.Name = "moduleDrawCanvas";
            this.moduleDrawCanvas.NumColor = System.Drawing.Color.Blue;
            this.moduleDrawCanvas.NumFont = new System.Drawing.Font("宋体", 8F);
            this.moduleDrawCanvas.Size = new System.Drawing.Size(1022, 422);
            this.moduleDrawCanvas.TabIndex = 7;
            this.moduleDrawCanvas.Zoom = 1F;
            // 
            // crystalButton_Apply
            // 
            this.crystalButton_Apply.AutoEllipsis = true;
            this.crystalButton_Apply.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Apply.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Apply.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Apply.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Apply.ButtonCornorRadius = 5;
            this.crystalButton_Apply.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Apply.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Apply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Apply.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Apply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Apply.IsButtonFoucs = false;
            this.crystalButton_Apply.Location = new System.Drawing.Point(215, 14);
            this.crystalButton_Apply.Name = "crystalButton_Apply";
            this.crystalButton_Apply.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_Apply.TabIndex = 43;
            this.crystalButton_Apply.Text = "应用";
            this.crystalButton_Apply.Transparency = 50;
            this.crystalButton_Apply.UseVisualStyleBackColor = false;
            this.crystalButton_Apply.Click += new System.EventHandler(this.crystalButton_Apply_Click);
            // 
            // FrmCutIrregularModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 498);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1044, 489);
            this.Name = "FrmCutIrregularModule";
            this.Text = "灯板剪裁设置";
            this.Load += new System.EventHandler(this.FrmCutIrregularModule_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_Tip;
        private Nova.Control.CrystalButton crystalButton_Redo;
        private Nova.Control.CrystalButton crystalButton_Cut;
        private Nova.Control.CrystalButton crystalButton_CutRetracement;
        private System.Windows.Forms.Panel panel1;
        private SyveTra.GigabitSystem.UI.IrregularModule.ModuleDrawCanvas moduleDrawCanvas;
        private Nova.Control.CrystalButton crystalButton_Apply;
    }
}
