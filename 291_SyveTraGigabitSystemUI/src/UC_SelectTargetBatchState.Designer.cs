namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SelectTargetBatchState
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_SelectBatch = new System.Windows.Forms.GroupBox();
            this.groupBox_CompleteBatchs = new System.Windows.Forms.GroupBox();
            this.listView_CompleteBatch = new System.Windows.Forms.ListView();
            this.label_PendingBatch = new System.Windows.Forms.Label();
            this.label_SelectedTarget = new System.Windows.Forms.Label();
            this.comboBox_PendingBatch = new System.Windows.Forms.ComboBox();
            this.comboBox_SelectTarget = new System.Windows.Forms.ComboBox();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_SelectBatch.SuspendLayout();
            this.groupBox_CompleteBatchs.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(0, 378);
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(0, 378);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_SelectBatch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 378);
            this.panel1.TabIndex = 2;
            // 
            // groupBox_SelectBatch
            // 
            this.groupBox_SelectBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SelectBatch.Controls.Add(this.groupBox_CompleteBatchs);
            this.groupBox_SelectBatch.Controls.Add(this.label_PendingBatch);
            this.groupBox_SelectBatch.Controls.Add(this.label_SelectedTarget);
            this.groupBox_SelectBatch.Controls.Add(this.comboBox_PendingBatch);
            this.groupBox_SelectBatch.Controls.Add(this.comboBox_SelectTarget);
            this.groupBox_SelectBatch.Location = new System.Drawing.Point(17, 19);
            this.groupBox_SelectBatch.Name = "groupBox_SelectBatch";
            this.groupBox_SelectBatch.Size = new System.Drawing.Size(491, 335);
            this.groupBox_SelectBatch.TabIndex = 2;
            this.groupBox_SelectBatch.TabStop = false;
            // 
            // groupBox_CompleteBatchs
            // 
            this.groupBox_CompleteBatchs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox_CompleteBatchs.Controls.Add(this.listView_CompleteBatch);
            this.groupBox_CompleteBatchs.Location = new System.Drawing.Point(82, 136);
            this.groupBox_CompleteBatchs.Name = "groupBox_CompleteBatchs";
            this.groupBox_CompleteBatchs.Size = new System.Drawing.Size(334, 162);
            this.groupBox_CompleteBatchs.TabIndex = 2;
            this.groupBox_CompleteBatchs.TabStop = false;
            this.groupBox_CompleteBatchs.Text = "已调节批次";
            // 
            // listView_CompleteBatch
            // 
            this.listView_CompleteBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_CompleteBatch.Location = new System.Drawing.Point(3, 17);
            this.listView_CompleteBatch.Name = "listView_CompleteBatch";
            this.listView_CompleteBatch.Size = new System.Drawing.Size(328, 142);
            this.listView_CompleteBatch.TabIndex = 0;
            this.listView_CompleteBatch.UseCompatibleStateImageBehavior = false;
            // 
            // label_PendingBatch
            // 
            this.label_PendingBatch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_PendingBatch.AutoEllipsis = true;
            this.label_PendingBatch.Location = new System.Drawing.Point(80, 92);
            this.label_PendingBatch.Name = "label_PendingBatch";
            this.label_PendingBatch.Size = new System.Drawing.Size(118, 23);
            this.label_PendingBatch.TabIndex = 1;
            this.label_PendingBatch.Text = "选择处理批次：";
            // 
            // label_SelectedTarget
            // 
            this.label_SelectedTarget.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_SelectedTarget.AutoEllipsis = true;
            this.label_SelectedTarget.Location = new System.Drawing.Point(80, 28);
            this.label_SelectedTarget.Name = "label_SelectedTarget";
            this.label_SelectedTarget.Size = new System.Drawing.Size(118, 23);
            this.label_SelectedTarget.TabIndex = 1;
            this.label_SelectedTarget.Text = "选择目标批次：";
            // 
            // comboBox_PendingBatch
            // 
            this.comboBox_PendingBatch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox_PendingBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PendingBatch.FormattingEnabled = true;
            this.comboBox_PendingBatch.Location = new System.Drawing.Point(204, 92);
            this.comboBox_PendingBatch.Name = "comboBox_PendingBatch";
            this.comboBox_PendingBatch.Size = new System.Drawing.Size(206, 20);
            this.comboBox_PendingBatch.TabIndex = 0;
            // 
            // comboBox_SelectTarget
            // 
            this.comboBox_SelectTarget.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox_SelectTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectTarget.FormattingEnabled = true;
            this.comboBox_SelectTarget.Location = new System.Drawing.Point(204, 28);
            this.comboBox_SelectTarget.Name = "comboBox_SelectTarget";
            this.comboBox_SelectTarget.Size = new System.Drawing.Size(206, 20);
            this.comboBox_SelectTarget.TabIndex = 0;
            this.comboBox_SelectTarget.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectTarget_SelectedIndexChanged);
            // 
            // UC_SelectTargetBatchState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UC_SelectTargetBatchState";
            this.Size = new System.Drawing.Size(523, 378);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_SelectBatch.ResumeLayout(false);
            this.groupBox_CompleteBatchs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBox_SelectTarget;
        private System.Windows.Forms.GroupBox groupBox_SelectBatch;
        private System.Windows.Forms.Label label_SelectedTarget;
        private System.Windows.Forms.Label label_PendingBatch;
        private System.Windows.Forms.ComboBox comboBox_PendingBatch;
        private System.Windows.Forms.GroupBox groupBox_CompleteBatchs;
        private System.Windows.Forms.ListView listView_CompleteBatch;
    }
}
