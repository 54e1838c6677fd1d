namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ColorDeviationDisplayState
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_Selected = new System.Windows.Forms.GroupBox();
            this.label_UserOperationRemark = new System.Windows.Forms.Label();
            this.label_UserOperationCount = new System.Windows.Forms.Label();
            this.checkBox_OK = new System.Windows.Forms.CheckBox();
            this.checkBox_NG = new System.Windows.Forms.CheckBox();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_Selected.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(140, 483);
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(140, 483);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_Selected);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(140, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(593, 483);
            this.panel1.TabIndex = 2;
            // 
            // groupBox_Selected
            // 
            this.groupBox_Selected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Selected.Controls.Add(this.label_UserOperationRemark);
            this.groupBox_Selected.Controls.Add(this.label_UserOperationCount);
            this.groupBox_Selected.Controls.Add(this.checkBox_OK);
            this.groupBox_Selected.Controls.Add(this.checkBox_NG);
            this.groupBox_Selected.Location = new System.Drawing.Point(17, 22);
            this.groupBox_Selected.Name = "groupBox_Selected";
            this.groupBox_Selected.Size = new System.Drawing.Size(558, 442);
            this.groupBox_Selected.TabIndex = 39;
            this.groupBox_Selected.TabStop = false;
            // 
            // label_UserOperationRemark
            // 
            this.label_UserOperationRemark.AutoEllipsis = true;
            this.label_UserOperationRemark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UserOperationRemark.ForeColor = System.Drawing.Color.Black;
            this.label_UserOperationRemark.Location = new System.Drawing.Point(32, 205);
            this.label_UserOperationRemark.Name = "label_UserOperationRemark";
            this.label_UserOperationRemark.Size = new System.Drawing.Size(467, 41);
            this.label_UserOperationRemark.TabIndex = 37;
            this.label_UserOperationRemark.Text = "请仔细核对屏上颜色，系统会根据您的选择的结果，进行计算优化，因此可能会出现顺序跳跃是正常现象。";
            // 
            // label_UserOperationCount
            // 
            this.label_UserOperationCount.AutoEllipsis = true;
            this.label_UserOperationCount.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UserOperationCount.ForeColor = System.Drawing.Color.Blue;
            this.label_UserOperationCount.Location = new System.Drawing.Point(32, 39);
            this.label_UserOperationCount.Name = "label_UserOperationCount";
            this.label_UserOperationCount.Size = new System.Drawing.Size(406, 41);
            this.label_UserOperationCount.TabIndex = 37;
            this.label_UserOperationCount.Text = "当前打屏效果是否满意？";
            // 
            // checkBox_OK
            // 
            this.checkBox_OK.AutoSize = true;
            this.checkBox_OK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_OK.ForeColor = System.Drawing.Color.Black;
            this.checkBox_OK.Location = new System.Drawing.Point(85, 106);
            this.checkBox_OK.Name = "checkBox_OK";
            this.checkBox_OK.Size = new System.Drawing.Size(59, 20);
            this.checkBox_OK.TabIndex = 0;
            this.checkBox_OK.Text = "满意";
            this.checkBox_OK.UseVisualStyleBackColor = true;
            this.checkBox_OK.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_NG
            // 
            this.checkBox_NG.AutoSize = true;
            this.checkBox_NG.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_NG.ForeColor = System.Drawing.Color.Black;
            this.checkBox_NG.Location = new System.Drawing.Point(305, 106);
            this.checkBox_NG.Name = "checkBox_NG";
            this.checkBox_NG.Size = new System.Drawing.Size(75, 20);
            this.checkBox_NG.TabIndex = 0;
            this.checkBox_NG.Text = "不满意";
            this.checkBox_NG.UseVisualStyleBackColor = true;
            this.checkBox_NG.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // UC_ColorDeviationDisplayState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UC_ColorDeviationDisplayState";
            this.Size = new System.Drawing.Size(733, 483);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_Selected.ResumeLayout(false);
            this.groupBox_Selected.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_NG;
        private System.Windows.Forms.CheckBox checkBox_OK;
        private System.Windows.Forms.Label label_UserOperationCount;
        private System.Windows.Forms.GroupBox groupBox_Selected;
        private System.Windows.Forms.Label label_UserOperationRemark;
    }
}
