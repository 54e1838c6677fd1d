namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_ScreenAreaAcquirer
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_MultiSelect = new System.Windows.Forms.CheckBox();
            this.checkBox_HideView = new System.Windows.Forms.CheckBox();
            this.crystalButton_AddRegion = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.uC_ScreenAreaAcquirer_Exmplor = new SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirerSet();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.uC_ScreenAreaAcquirer_Exmplor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(649, 477);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox_MultiSelect);
            this.panel1.Controls.Add(this.checkBox_HideView);
            this.panel1.Controls.Add(this.crystalButton_AddRegion);
            this.panel1.Controls.Add(this.crystalButton_cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 426);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(643, 48);
            this.panel1.TabIndex = 1;
            // 
            // checkBox_MultiSelect
            // 
            this.checkBox_MultiSelect.AutoEllipsis = true;
            this.checkBox_MultiSelect.Location = new System.Drawing.Point(243, 9);
            this.checkBox_MultiSelect.Name = "checkBox_MultiSelect";
            this.checkBox_MultiSelect.Size = new System.Drawing.Size(186, 34);
            this.checkBox_MultiSelect.TabIndex = 7;
            this.checkBox_MultiSelect.Text = "选择多个区域";
            this.checkBox_MultiSelect.UseVisualStyleBackColor = true;
            // 
            // checkBox_HideView
            // 
            this.checkBox_HideView.AutoEllipsis = true;
            this.checkBox_HideView.Location = new System.Drawing.Point(10, 7);
            this.checkBox_HideView.Name = "checkBox_HideView";
            this.checkBox_HideView.Size = new System.Drawing.Size(217, 38);
            this.checkBox_HideView.TabIndex = 6;
            this.checkBox_HideView.Text = "隐藏画面(ESC)";
            this.checkBox_HideView.UseVisualStyleBackColor = true;
            this.checkBox_HideView.Click += new System.EventHandler(this.checkBox_HideView_Click);
            // 
            // crystalButton_AddRegion
            // 
            this.crystalButton_AddRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_AddRegion.AutoEllipsis = true;
            this.crystalButton_AddRegion.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AddRegion.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddRegion.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddRegion.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AddRegion.ButtonCornorRadius = 5;
            this.crystalButton_AddRegion.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddRegion.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddRegion.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AddRegion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AddRegion.IsButtonFoucs = false;
            this.crystalButton_AddRegion.Location = new System.Drawing.Point(435, 10);
            this.crystalButton_AddRegion.Name = "crystalButton_AddRegion";
            this.crystalButton_AddRegion.Size = new System.Drawing.Size(80, 31);
            this.crystalButton_AddRegion.TabIndex = 5;
            this.crystalButton_AddRegion.Text = "添加";
            this.crystalButton_AddRegion.Transparency = 50;
            this.crystalButton_AddRegion.UseVisualStyleBackColor = false;
            this.crystalButton_AddRegion.Click += new System.EventHandler(this.crystalButton_AddRegion_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(536, 10);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 31);
            this.crystalButton_cancel.TabIndex = 4;
            this.crystalButton_cancel.Text = "完成";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // uC_ScreenAreaAcquirer_Exmplor
            // 
            this.uC_ScreenAreaAcquirer_Exmplor.AllCommPortLedDisplayDic = null;
            this.uC_ScreenAreaAcquirer_Exmplor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_ScreenAreaAcquirer_Exmplor.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_Exmplor.Location = new System.Drawing.Point(3, 3);
            this.uC_ScreenAreaAcquirer_Exmplor.Name = "uC_ScreenAreaAcquirer_Exmplor";
            this.uC_ScreenAreaAcquirer_Exmplor.ScreenDisplayText = "显示屏";
            this.uC_ScreenAreaAcquirer_Exmplor.SelectedPortName = "";
            this.uC_ScreenAreaAcquirer_Exmplor.Size = new System.Drawing.Size(643, 417);
            this.uC_ScreenAreaAcquirer_Exmplor.TabIndex = 0;
            // 
            // Frm_ScreenAreaAcquirer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(649, 477);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "Frm_ScreenAreaAcquirer";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ScreenAreaAcquirer_FormClosed);
            this.Load += new System.EventHandler(this.Frm_ScreenAreaAcquirer_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_ScreenAreaAcquirer_KeyPress);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UC_ScreenAreaAcquirerSet uC_ScreenAreaAcquirer_Exmplor;
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_AddRegion;
        private System.Windows.Forms.CheckBox checkBox_HideView;
        private System.Windows.Forms.CheckBox checkBox_MultiSelect;
    }
}
